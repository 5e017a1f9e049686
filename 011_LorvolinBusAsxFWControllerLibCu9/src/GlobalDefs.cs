using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// Whether a worker thread is inside or outside its work section.
    /// </summary>
    public enum ThreadStatus :int
    {
        Outside,
        Inside
    }
    /// <summary>
    /// Byte-backed listener lifecycle; the two error values follow the five normal states.
    /// </summary>
    internal enum TcpListenerStatus :byte
    {
        Closed,
        ListenStart,
        Listen,
        EstablishedStart,
        Established,
        PortNumberError,
        PortRepeatError
    }
}

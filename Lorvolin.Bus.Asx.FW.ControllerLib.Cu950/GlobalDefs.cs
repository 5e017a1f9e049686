using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// Whether a worker thread is inside or outside its work section.
    /// </summary>
    public enum ThreadStatus :int
    {
        Outside,
        Inside,
        /// <summary>
        /// Raised on the controller's own read thread, so a GUI handler must be posted to its form's
        /// thread (same value as Inside).
        /// </summary>
        NEW_THREAD = Inside
    }
    /// <summary>
    /// Controller error reported through Cu950Controller.Error.
    /// </summary>
    public enum ErrorType :int
    {
        /// <summary>No error.</summary>
        NONE,
        /// <summary>Communication with the controller failed (a broken or unreadable frame, a lost stream).</summary>
        CONTROLLER_CONECT_ERROR,
        /// <summary>The receive port is already in use by another listener.</summary>
        CONTROLLER_CONECT_REPEAT_ERROR,
        /// <summary>The receive port definition (constants.xml "Cu950_Port") is missing or invalid.</summary>
        CONTROLLER_XML_ERROR
    }
    /// <summary>
    /// State of the shift button when a key frame was sent.
    /// </summary>
    public enum KeyStatus :int
    {
        Off,
        On
    }
    /// <summary>
    /// State of the shuttle hold button when a key frame was sent.
    /// </summary>
    public enum ShuttleHoldStatus :int
    {
        Off,
        On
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

/*
 * Wraps a recorder control object behind the COM class, interface and event shapes that callers
 * expect. Constructing CRt416ControllerControlClass creates the inner object once, in a field
 * initializer. Every method, the Report property and all seven events then pass straight through
 * to it, so the wrapper keeps no state of its own beyond that reference.
 * _IRt416ControllerControlEvents_SinkHelper implements the event interface by calling one stored
 * delegate per notice, and the delegate types fix the argument lists those notices carry.
 */
namespace Rt416Controller
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM coclass for the recorder control. No COM runtime creates the native object here, so each
    /// member is handed to the object made from the class that constants.xml names for this CLSID
    /// (ComClass.{clsid}). Slots follow DispIds, so reordering or renumbering members breaks
    /// binding to the native component.
    /// </summary>
    [Guid("ACF317AF-C8C4-4C8E-A374-C1165E10FCBF")]
    [ComSourceInterfaces("Rt416Controller._IRt416ControllerControlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CRt416ControllerControlClass : IRt416ControllerControl, CRt416ControllerControl, _IRt416ControllerControlEvents_Event
    {
        /// <summary>
        /// Three steps run when the object is constructed, and any of them makes construction
        /// itself fail. Type.GetType with throwOnError true throws if the configured name can't be
        /// loaded. Activator.CreateInstance needs a parameterless constructor. The cast throws
        /// InvalidCastException if the type doesn't implement IRt416ControllerControl. Each wrapper
        /// gets its own inner object.
        /// </summary>
        private IRt416ControllerControl ocx = (IRt416ControllerControl)Activator.CreateInstance(Type.GetType(Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsString("ComClass.{ACF317AF-C8C4-4C8E-A374-C1165E10FCBF}"), true));

        /// <summary>
        /// Login is the only call returning int rather than bool, and the value is passed back
        /// unchanged from the inner object.
        /// </summary>
        [DispId(1)]
        public virtual int Login([In] [MarshalAs(UnmanagedType.BStr)] string ip, [In] ushort port, [In] [MarshalAs(UnmanagedType.BStr)] string password) { return ocx.Login(ip, port, password); }
        [DispId(2)]
        public virtual bool Logout() { return ocx.Logout(); }
        [DispId(3)]
        public virtual bool GetRecorderInfo([MarshalAs(UnmanagedType.BStr)] out string version, [MarshalAs(UnmanagedType.BStr)] out string mac) { return ocx.GetRecorderInfo(out version, out mac); }
        [DispId(4)]
        public virtual bool Search([In] DateTime start, [In] DateTime end, [In] int type, [In] int ch, [In] int max) { return ocx.Search(start, end, type, ch, max); }
        [DispId(5)]
        public virtual bool Download([In] DateTime start, [In] DateTime end, [In] int ch, [In] [MarshalAs(UnmanagedType.BStr)] string savePath) { return ocx.Download(start, end, ch, savePath); }
        [DispId(6)]
        public virtual bool CancelDownload() { return ocx.CancelDownload(); }
        [DispId(7)]
        public virtual bool ResetAlarm() { return ocx.ResetAlarm(); }
        [DispId(8)]
        public virtual bool ResetError() { return ocx.ResetError(); }
        [DispId(9)]
        public virtual bool StartRecording() { return ocx.StartRecording(); }
        [DispId(10)]
        public virtual bool StopRecording() { return ocx.StopRecording(); }
        /// <summary>
        /// ch travels both ways by reference: the caller's value reaches the inner object, and
        /// whatever that object writes back reaches the caller. GetAlarmErrorInfo below does the
        /// same with its two flags.
        /// </summary>
        [DispId(11)]
        public virtual bool GetRecordingChInfo(ref int ch) { return ocx.GetRecordingChInfo(ref ch); }
        /// <summary>
        /// Turns the recorder software's notices on or off.
        /// </summary>
        [DispId(12)]
        public virtual bool Report { get { return ocx.Report; } set { ocx.Report = value; } }
        [DispId(13)]
        public virtual bool GetAlarmErrorInfo(ref bool alarm, ref bool Error) { return ocx.GetAlarmErrorInfo(ref alarm, ref Error); }
        /// <summary>
        /// handle is passed through as a plain int, with no check or conversion here.
        /// </summary>
        [DispId(14)]
        public virtual void PlayerStartup([In] int handle) { ocx.PlayerStartup(handle); }
        [DispId(15)]
        public virtual void PlayerCleanup() { ocx.PlayerCleanup(); }
        [DispId(16)]
        public virtual void Close() { ocx.Close(); }

        // The events come from the same object.
        public virtual event _IRt416ControllerControlEvents_DownloadProgressEventHandler DownloadProgress { add { ((_IRt416ControllerControlEvents_Event)ocx).DownloadProgress += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).DownloadProgress -= value; } }
        /// <summary>
        /// Like DownloadProgress above, each accessor casts ocx to
        /// _IRt416ControllerControlEvents_Event at add or remove time, so handlers are attached to
        /// the inner object itself. If that object lacks the event interface, InvalidCastException
        /// is thrown at subscription, not at construction.
        /// </summary>
        public virtual event _IRt416ControllerControlEvents_DownloadCompletedEventHandler DownloadCompleted { add { ((_IRt416ControllerControlEvents_Event)ocx).DownloadCompleted += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).DownloadCompleted -= value; } }
        public virtual event _IRt416ControllerControlEvents_ErrorEventHandler Error { add { ((_IRt416ControllerControlEvents_Event)ocx).Error += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).Error -= value; } }
        public virtual event _IRt416ControllerControlEvents_SearchProgressEventHandler SearchProgress { add { ((_IRt416ControllerControlEvents_Event)ocx).SearchProgress += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).SearchProgress -= value; } }
        public virtual event _IRt416ControllerControlEvents_SearchCompletedEventHandler SearchCompleted { add { ((_IRt416ControllerControlEvents_Event)ocx).SearchCompleted += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).SearchCompleted -= value; } }
        public virtual event _IRt416ControllerControlEvents_ExceptionEventHandler Exception { add { ((_IRt416ControllerControlEvents_Event)ocx).Exception += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).Exception -= value; } }
        public virtual event _IRt416ControllerControlEvents_SignalEventHandler Signal { add { ((_IRt416ControllerControlEvents_Event)ocx).Signal += value; } remove { ((_IRt416ControllerControlEvents_Event)ocx).Signal -= value; } }
    }

    /// <summary>
    /// Each public method matches one event of _IRt416ControllerControlEvents by position, with a,
    /// b and c taking the interface's parameters in order. For DownloadProgress these are fileNo,
    /// maxFile and state. Each method raises its notice by calling the matching stored delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRt416ControllerControlEvents_SinkHelper : _IRt416ControllerControlEvents
    {
        /// <summary>
        /// The delegates are public fields, one handler chain per event. Plain assignment replaces
        /// the chain, so += is needed to keep handlers already set.
        /// </summary>
        public _IRt416ControllerControlEvents_DownloadProgressEventHandler m_DownloadProgressDelegate;
        public _IRt416ControllerControlEvents_DownloadCompletedEventHandler m_DownloadCompletedDelegate;
        public _IRt416ControllerControlEvents_ErrorEventHandler m_ErrorDelegate;
        public _IRt416ControllerControlEvents_SearchProgressEventHandler m_SearchProgressDelegate;
        public _IRt416ControllerControlEvents_SearchCompletedEventHandler m_SearchCompletedDelegate;
        public _IRt416ControllerControlEvents_ExceptionEventHandler m_ExceptionDelegate;
        public _IRt416ControllerControlEvents_SignalEventHandler m_SignalDelegate;
        public int m_dwCookie;

        public void DownloadProgress(int a, int b, int c)
        {
            // A null delegate means no handler, so the notice is dropped without an exception. The
            // same check guards every method below.
            if (this.m_DownloadProgressDelegate != null)
            {
                this.m_DownloadProgressDelegate(a, b, c);
            }
        }

        public void DownloadCompleted()
        {
            if (this.m_DownloadCompletedDelegate != null)
            {
                this.m_DownloadCompletedDelegate();
            }
        }

        public void Error(int a, int b)
        {
            if (this.m_ErrorDelegate != null)
            {
                this.m_ErrorDelegate(a, b);
            }
        }

        public void SearchProgress(DateTime a, int b, int c)
        {
            if (this.m_SearchProgressDelegate != null)
            {
                this.m_SearchProgressDelegate(a, b, c);
            }
        }

        public void SearchCompleted(int a, int b)
        {
            if (this.m_SearchCompletedDelegate != null)
            {
                this.m_SearchCompletedDelegate(a, b);
            }
        }

        /// <summary>
        /// The message is handed on as received, so a null string reaches the handler as null.
        /// </summary>
        public void Exception(string a)
        {
            if (this.m_ExceptionDelegate != null)
            {
                this.m_ExceptionDelegate(a);
            }
        }

        public void Signal(int a, int b)
        {
            if (this.m_SignalDelegate != null)
            {
                this.m_SignalDelegate(a, b);
            }
        }

        /// <summary>
        /// Only code in this assembly can create a sink. A new sink starts with cookie 0 and no
        /// handlers, so every notice is dropped until a delegate is set.
        /// </summary>
        internal _IRt416ControllerControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DownloadProgressDelegate = null;
            this.m_DownloadCompletedDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_SearchProgressDelegate = null;
            this.m_SearchCompletedDelegate = null;
            this.m_ExceptionDelegate = null;
            this.m_SignalDelegate = null;
        }
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees. They serve only on the
    /// .NET side, as the types of the wrapper's events and the sink's fields.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_DownloadCompletedEventHandler();

    /// <summary>
    /// Each delegate's parameters mirror, in order and type, the method of the same name in
    /// _IRt416ControllerControlEvents. The sink passes its arguments to them unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_DownloadProgressEventHandler([In] int fileNo, [In] int maxFile, [In] int state);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_ErrorEventHandler([In] int ctrlNum, [In] int sdkNum);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_ExceptionEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string message);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SearchCompletedEventHandler([In] int result, [In] int total);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SearchProgressEventHandler([In] DateTime start, [In] int ch, [In] int type);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SignalEventHandler([In] int ch, [In] int state);
}

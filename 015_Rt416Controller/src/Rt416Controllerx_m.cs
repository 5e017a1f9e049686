namespace Rt416Controller
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM coclass for the recorder control; the runtime creates the native object, so no member
    /// here has a managed body. Slots follow DispIds, so reordering or renumbering members breaks
    /// binding to the native component.
    /// </summary>
    [Guid("ACF317AF-C8C4-4C8E-A374-C1165E10FCBF")]
    [ComSourceInterfaces("Rt416Controller._IRt416ControllerControlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CRt416ControllerControlClass : IRt416ControllerControl, CRt416ControllerControl, _IRt416ControllerControlEvents_Event
    {
        /// <summary>
        /// Returns an int rather than a bool, unlike the other calls; its meaning comes from the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public extern virtual int Login([In] [MarshalAs(UnmanagedType.BStr)] string ip, [In] ushort port, [In] [MarshalAs(UnmanagedType.BStr)] string password);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public extern virtual bool Logout();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public extern virtual bool GetRecorderInfo([MarshalAs(UnmanagedType.BStr)] out string version, [MarshalAs(UnmanagedType.BStr)] out string mac);
        /// <summary>
        /// Results arrive through SearchProgress and SearchCompleted events; a true return here
        /// only reports the call itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public extern virtual bool Search([In] DateTime start, [In] DateTime end, [In] int type, [In] int ch, [In] int max);
        /// <summary>
        /// Progress and completion arrive through DownloadProgress and DownloadCompleted events.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool Download([In] DateTime start, [In] DateTime end, [In] int ch, [In] [MarshalAs(UnmanagedType.BStr)] string savePath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public extern virtual bool CancelDownload();
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool ResetAlarm();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool ResetError();
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool StartRecording();
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool StopRecording();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public extern virtual bool GetRecordingChInfo(out int ch);
        /// <summary>
        /// DispId 12 is skipped across the interface and coclass; keep these ids matching the type
        /// library, not sequential.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool GetAlarmErrorInfo(out bool alarm, out bool Error);
        /// <summary>
        /// The handle is passed as a 32-bit int, so a window handle wider than 32 bits cannot be
        /// passed whole.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void PlayerStartup([In] int handle);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void PlayerCleanup();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public extern virtual void Close();
    }

    /// <summary>
    /// Receives event calls from the connection point and forwards each to its delegate field; a
    /// null delegate means the event is dropped silently.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IRt416ControllerControlEvents_SinkHelper : _IRt416ControllerControlEvents
    {
        public _IRt416ControllerControlEvents_DownloadProgressEventHandler m_DownloadProgressDelegate;
        public _IRt416ControllerControlEvents_DownloadCompletedEventHandler m_DownloadCompletedDelegate;
        public _IRt416ControllerControlEvents_ErrorEventHandler m_ErrorDelegate;
        public _IRt416ControllerControlEvents_SearchProgressEventHandler m_SearchProgressDelegate;
        public _IRt416ControllerControlEvents_SearchCompletedEventHandler m_SearchCompletedDelegate;
        public _IRt416ControllerControlEvents_ExceptionEventHandler m_ExceptionDelegate;
        public _IRt416ControllerControlEvents_SignalEventHandler m_SignalDelegate;
        /// <summary>
        /// Connection point cookie; zero means not yet advised, and the same value must be handed
        /// back to unadvise.
        /// </summary>
        public int m_dwCookie;

        public void DownloadProgress(int a, int b, int c)
        {
            // Checked before every forward so an event with no subscriber does nothing instead of
            // throwing.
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
        /// Internal so only the event glue within the assembly creates sinks; all handlers start
        /// unset and the cookie at zero until advised.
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

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_DownloadCompletedEventHandler();

    /// <summary>
    /// Parameter order matches DispId 1 on the source interface; changing it shifts arguments
    /// between fields.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_DownloadProgressEventHandler([In] int fileNo, [In] int maxFile, [In] int state);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_ErrorEventHandler([In] int ctrlNum, [In] int sdkNum);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_ExceptionEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string message);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SearchCompletedEventHandler([In] int result, [In] int total);

    /// <summary>
    /// Reports each match found by Search, with its start time, channel and type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SearchProgressEventHandler([In] DateTime start, [In] int ch, [In] int type);

    [ComVisible(false)]
    public delegate void _IRt416ControllerControlEvents_SignalEventHandler([In] int ch, [In] int state);
}

/*
 * Binds a COM control class into managed code. Because the class is ComImport with a Guid,
 * creating it with new asks COM for the object registered under that class ID. Every method,
 * property accessor and event here is extern with no managed body, so the runtime forwards each
 * call to that object. State lives in the COM object rather than in this class, so a getter
 * returns whatever the object reports at that moment. The setters also store nothing here, and
 * this code does not enforce any order between setting values and calling StartLive or StartPlay.
 */
namespace Rt416Video
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate and FControl flag the coclass as creatable and as a control. ComSourceInterfaces
    /// names the event interface in a null-separated list that ends in a double null, and the
    /// runtime uses it to hook up the events declared at the bottom.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Rt416Video._IRt416VideoControlEvents\0\0"), Guid("334ABDE4-1207-410B-A227-DD91F3951213"), ComImport]
    public class CRt416VideoControlClass : IRt416VideoControl, CRt416VideoControl, _IRt416VideoControlEvents_Event
    {
        /// <summary>
        /// Each DispId fixes the dispatch number for its member. The numbers run without gaps from
        /// 1 to 26 and are written partly in hex, so 0x13 is 19 and is followed by decimal 20. A
        /// changed number no longer matches the object's member of that number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void StartLive();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern int StopLive();
        /// <summary>
        /// IPAddress, Port, Channel, Password and ExtendInfo have only setters, so code that reads
        /// them does not compile.
        /// </summary>
        [DispId(3)]
        public virtual extern string IPAddress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(4)]
        public virtual extern int Port { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(5)]
        public virtual extern short Channel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(6)]
        public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// The DateTime argument uses the default COM marshaling for dates, which passes it as an
        /// OLE Automation date.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StartPlay([In] DateTime playTime);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int StopPlay();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Pause();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FramePlay();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int skipType);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FastPlay([In] int step);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern int Resume();
        /// <summary>
        /// FrameDate comes back as a string, not a DateTime, so a caller that needs a date value
        /// has to parse it.
        /// </summary>
        [DispId(14)]
        public virtual extern string FrameDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetVolume([In] int lVolume);
        [DispId(16)]
        public virtual extern int PlayerState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CameraPanTilt([In] short sAction);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CameraFocus([In] short sAction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void CameraZoom([In] short sAction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void CameraIris([In] short sAction);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CameraAutoPan([In] short sAction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void CameraPreset([In] short sAction, [In] short sPoint);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CameraAUX([In] short sAction, [In] short sAUXNo);
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CameraPad([In] short sX, [In] short sY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        public virtual extern void CameraDirectControl([In, MarshalAs(UnmanagedType.BStr)] string strDirectCommand);
        [DispId(26)]
        public virtual extern short ExtendInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// -501 and -515 are the standard stock dispatch IDs for back colour and window handle.
        /// BackColor is typed uint but aliased to OLE_COLOR, and HWND is read-only and returned as
        /// an int.
        /// </summary>
        [DispId(-501), ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint BackColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(-515), ComAliasName("System.Int32")]
        public virtual extern int HWND { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        // The events of _IRt416VideoControlEvents_Event, also supplied by the runtime.
        public virtual extern event _IRt416VideoControlEvents_MouseDownEventEventHandler MouseDownEvent;
        public virtual extern event _IRt416VideoControlEvents_MouseMoveEventEventHandler MouseMoveEvent;
        public virtual extern event _IRt416VideoControlEvents_MouseUpEventEventHandler MouseUpEvent;
        public virtual extern event _IRt416VideoControlEvents_MouseWheelEventEventHandler MouseWheelEvent;
        public virtual extern event _IRt416VideoControlEvents_ClickEventEventHandler ClickEvent;
        public virtual extern event _IRt416VideoControlEvents_DblClickEventHandler DblClick;
        /// <summary>
        /// Its handler type is the same one that the sink helper's Error method invokes, with an
        /// int and a string.
        /// </summary>
        public virtual extern event _IRt416VideoControlEvents_ErrorEventHandler Error;
    }
}

/*
 * Declares the dual COM interface that managed code uses to drive a native video control, and the
 * runtime supplies every member body by forwarding each call to the native object. Connection
 * settings go in through set-only properties, while live view and recorded playback are started,
 * stopped and stepped through methods that mostly return an int chosen by the control. Camera
 * movement is sent as 16-bit codes. CRt416VideoControlClass implements this interface with the
 * same DispIds.
 */
namespace Rt416Video
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: early-bound calls go through the vtable, so member order here must match the
    /// native interface. Moving a member breaks calls even when the DispIds stay intact.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D29F7183-F0CB-4759-B554-EE0C85348FE4"), ComImport]
    public interface IRt416VideoControl
    {
        /// <summary>
        /// Returns nothing, so a failing HRESULT surfacing as COMException is the only error
        /// signal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void StartLive();
        /// <summary>
        /// There is no PreserveSig, so a failing HRESULT throws COMException. The int is the
        /// method's return value, not the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        int StopLive();
        /// <summary>
        /// Connection settings have no getter, so the managed side cannot read back what the
        /// control holds and must keep its own copy if it needs one.
        /// </summary>
        [DispId(3)]
        string IPAddress { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(4)]
        int Port { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// A 16-bit channel, so only values from -32768 to 32767 can be expressed.
        /// </summary>
        [DispId(5)]
        short Channel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// Goes across as a BSTR by default string marshaling for COM interfaces.
        /// </summary>
        [DispId(6)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// The time travels as a DATE that carries no time zone or DateTimeKind.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int StartPlay([In] DateTime playTime);
        /// <summary>
        /// The int result's meaning is set by the control; nothing here checks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        int StopPlay();
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Pause();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int FramePlay();
        /// <summary>
        /// The skip code is passed through unchanged.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Skip([In] int skipType);
        /// <summary>
        /// The step value is passed through unchanged; its units lie with the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        int FastPlay([In] int step);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Resume();
        /// <summary>
        /// Returned as text, not DateTime, so callers must parse it in whatever format the control
        /// produces.
        /// </summary>
        [DispId(14)]
        string FrameDate { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Volume passes as a 32-bit value with no range check on this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SetVolume([In] int lVolume);
        /// <summary>
        /// Read-only state code; the control alone defines its values.
        /// </summary>
        [DispId(16)]
        int PlayerState { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// DispIds continue without a gap as 17, 18, 19, 20, 21 and so on up to 26 at ExtendInfo,
        /// with 0x11 being 17 and 0x15 being 21; only the notation changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void CameraPanTilt([In] short sAction);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CameraFocus([In] short sAction);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CameraZoom([In] short sAction);
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CameraIris([In] short sAction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void CameraAutoPan([In] short sAction);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void CameraPreset([In] short sAction, [In] short sPoint);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void CameraAUX([In] short sAction, [In] short sAUXNo);
        /// <summary>
        /// X and Y travel as separate 16-bit values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void CameraPad([In] short sX, [In] short sY);
        /// <summary>
        /// BSTR marshaling; null arrives as a null BSTR.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CameraDirectControl([In, MarshalAs(UnmanagedType.BStr)] string strDirectCommand);
        /// <summary>
        /// Set-only, so the current value cannot be read back.
        /// </summary>
        [DispId(26)]
        short ExtendInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// -501 is the standard ambient back-color dispatch id; OLE_COLOR packs red in the low
        /// byte, so pure red is 0x000000FF.
        /// </summary>
        [DispId(-501), ComAliasName("stdole.OLE_COLOR")]
        uint BackColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        /// <summary>
        /// -515 is the standard dispatch id for a control's window handle, exposed here as a 32-bit
        /// int.
        /// </summary>
        [DispId(-515), ComAliasName("System.Int32")]
        int HWND { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}

namespace Rt416Video
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Source interface the video control fires its events through. The Guid must match the
    /// control's event interface IID, or subscribing through its connection point fails. Because
    /// the interface type is 2 (pure dispinterface), calls arrive through IDispatch::Invoke and are
    /// matched by DispId, not by declaration order. Reordering members is harmless, but changing a
    /// DispId silently disconnects that event.
    /// </summary>
    [Guid("1DE71461-06A5-4DFD-91A2-CC38C055F522"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    [ComImport]
    public interface _IRt416VideoControlEvents
    {
        /// <summary>
        /// DispId 1 must stay paired with the mouse-press notification. PreserveSig keeps the
        /// runtime from translating an HRESULT into an exception on these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(1)]
        void MouseDownEvent([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YSIZE_PIXELS")] int y);
        /// <summary>
        /// DispId 2 fires for pointer motion, possibly many times per second, so handlers should
        /// return quickly. sButton and sShift are 16-bit flag values from the control. Widening
        /// them to int would break argument matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(2)]
        void MouseMoveEvent([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// DispId 3 is the release counterpart of DispId 1. A handler pairing presses with releases
        /// should key on sButton.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void MouseUpEvent([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// DispId 4 adds sDelta after the position. Its sign gives the wheel direction. Since
        /// arguments are matched by position inside Invoke, sDelta must stay last and 16-bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(4)]
        void MouseWheelEvent([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y, [In] short sDelta);
        /// <summary>
        /// DispId 5 reports a completed click with the same button, modifier and pixel arguments as
        /// the press and release events.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void ClickEvent([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// DispId 6 reports a double click. The name has no Event suffix, and the generated
        /// delegate name follows it, so renaming it changes the public handler type.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void DblClick([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        /// <summary>
        /// DispId 7 carries the control's own error number and a BSTR text. The string is
        /// marshalled as BStr, so its layout must stay BStr to match what the control passes. An
        /// exception thrown by a handler here goes back across the COM boundary rather than to the
        /// control's caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        void Error([In] int lNumber, [In, MarshalAs(UnmanagedType.BStr)] string strDescription);
    }

    /// <summary>
    /// Représente la méthode qui gère l'événement Error de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="lNumber">Paramètre lNumber transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="strDescription">Paramètre strDescription transmis en tant que String à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_ErrorEventHandler([In] int lNumber, [In, MarshalAs(UnmanagedType.BStr)] string strDescription);

    /// <summary>
    /// Représente la méthode qui gère l'événement MouseMoveEvent de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_MouseMoveEventEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Représente la méthode qui gère l'événement DblClick de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_DblClickEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Représente la méthode qui gère l'événement MouseWheelEvent de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sDelta">Paramètre sDelta transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_MouseWheelEventEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y, [In] short sDelta);

    /// <summary>
    /// Représente la méthode qui gère l'événement MouseDownEvent de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_MouseDownEventEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YSIZE_PIXELS")] int y);

    /// <summary>
    /// Représente la méthode qui gère l'événement ClickEvent de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_ClickEventEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

    /// <summary>
    /// Représente la méthode qui gère l'événement MouseUpEvent de _IRt416VideoControlEvents.
    /// </summary>
    /// <param name="sButton">Paramètre sButton transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="sShift">Paramètre sShift transmis en tant que Int16 à partir de l'événement COM sous-jacent.</param>
    /// <param name="x">Paramètre x transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    /// <param name="y">Paramètre y transmis en tant que Int32 à partir de l'événement COM sous-jacent.</param>
    [ComVisible(false)]
    public delegate void _IRt416VideoControlEvents_MouseUpEventEventHandler([In] short sButton, [In] short sShift, [In, ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [In, ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}

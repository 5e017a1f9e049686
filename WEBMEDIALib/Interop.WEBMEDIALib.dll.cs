/*
 * Declares a COM interface that is reached only through IDispatch, because InterfaceType 2 is
 * InterfaceIsIDispatch. Every call from managed code therefore goes through IDispatch::Invoke and
 * is routed by the DispId on the member, not by the member's position. ComImport with the Guid
 * binds the interface to an existing COM interface identity instead of defining a new one, so that
 * Guid must match the interface the COM object exposes. At the boundary, strings are converted to
 * and from BSTRs, the picture result comes back as an interface pointer, and each int result is
 * handed to the caller as the object returns it.
 */
namespace WEBMEDIALib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;


  [ComImport()]
  [Guid("12F3AD0A-B928-4CDD-8B65-A6FE71FCBFAC")]
  [TypeLibType(((short)(4112)))]
  [InterfaceType(((short)(2)))]
  public partial interface _DWebMedia {
    /// <summary>
    /// Calls are matched by DispId, so reordering these members changes nothing. Editing a DispId
    /// sends the call to whatever member the COM object has under that number. The time string is
    /// an [In] BSTR: it goes to the object and is not copied back.
    /// </summary>
    [DispId(160)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartPlay([In()] [MarshalAs(UnmanagedType.BStr)] string time) ;
    
    /// <summary>
    /// Takes no arguments. The object defines what the int result means; this declaration only
    /// passes it through unchanged.
    /// </summary>
    [DispId(161)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopPlay() ;
    
    [DispId(162)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartAllPlay() ;
    
    [DispId(163)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopAllPlay() ;
    
    /// <summary>
    /// Passes its string as an input-only BSTR, the same way StartPlay does. Any format the value
    /// must follow is set by the COM object, not checked here.
    /// </summary>
    [DispId(164)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int JpegOneView([In()] [MarshalAs(UnmanagedType.BStr)] string val) ;
    
    [DispId(165)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int Suspend() ;
    
    [DispId(166)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int NextImage() ;
    
    [DispId(167)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int PrevImage() ;
    
    [DispId(168)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartFile() ;
    
    [DispId(169)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopFile() ;
    
    /// <summary>
    /// The string argument is input-only, so changes the object makes to it never reach the
    /// caller's variable.
    /// </summary>
    [DispId(170)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int Jump([In()] [MarshalAs(UnmanagedType.BStr)] string val) ;
    
    [DispId(171)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ClearBuffer() ;
    
    [DispId(172)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int Save() ;
    
    [DispId(173)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int Print() ;
    
    /// <summary>
    /// Both ints are passed by value in declared order. Querying several values means one call per
    /// argument pair.
    /// </summary>
    [DispId(174)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetVMDArea(int lAreaNo, int lPoint) ;
    
    /// <summary>
    /// Dispatch arguments are matched by position, not by name. Swapping lULX and lULY here would
    /// send each value to the other parameter on the COM side without any error.
    /// </summary>
    [DispId(175)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetVMDArea(int lAreaNo, int lULX, int lULY, int lDRX, int lDRY, 
                   int ptn) ;
    
    [DispId(176)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int DeleteVMDArea(int lAreaNo) ;
    
    /// <summary>
    /// Two ints go in the order X then Y. As with SetVMDArea, that order is what the object
    /// receives.
    /// </summary>
    [DispId(177)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetVMDScaleNum(int lXScaleNum, int lYScaleNum) ;
    
    [DispId(178)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAlarm(int lAlarmID, int lfileID) ;
    
    [DispId(179)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ViewFull(int mode) ;
    
    /// <summary>
    /// Declared void, so the caller gets no status value back from the object.
    /// </summary>
    [DispId(180)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ThinningOut() ;
    
    [DispId(181)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ShowImage() ;
    
    [DispId(182)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int ClearImage() ;
    
    /// <summary>
    /// Four positional ints, in the order minX, minY, maxX, maxY. Reordering them changes which
    /// value the object receives for each position.
    /// </summary>
    [DispId(183)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetVMDScaleMAX(int minX, int minY, int maxX, int maxY) ;
    
    /// <summary>
    /// The single int is passed by value like any other int here. The declaration gives it no
    /// pointer or buffer marshaling.
    /// </summary>
    [DispId(184)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetImageDataPrint(int Buffer) ;
    
    [DispId(185)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void OLEDrag() ;
    
    /// <summary>
    /// Two input-only BSTRs followed by an int mode. The method is void, so no result reaches the
    /// caller.
    /// </summary>
    [DispId(186)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    void ABRepeat([In()] [MarshalAs(UnmanagedType.BStr)] string TimeA, [In()] [MarshalAs(UnmanagedType.BStr)] string TimeB, 
                  int mode) ;
    
    [DispId(187)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int NextImageSync() ;
    
    [DispId(188)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int PrevImageSync() ;
    
    [DispId(189)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int CloseFile() ;
    
    /// <summary>
    /// Four ints in fixed positions. lReserved must still be supplied, because none of the
    /// parameters is optional.
    /// </summary>
    [DispId(190)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetVMDAreaPattern(int lAreaNo, int lPatternNo, int lOrder, int lReserved) ;
    
    /// <summary>
    /// startVal is sent before stopVal, and the object receives them in that order. Swapping the
    /// arguments at a call site is not caught.
    /// </summary>
    [DispId(191)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int MPEG4OneView([In()] [MarshalAs(UnmanagedType.BStr)] string startVal, [In()] [MarshalAs(UnmanagedType.BStr)] string stopVal) ;
    
    [DispId(192)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartLive2() ;
    
    [DispId(193)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopLive2() ;
    
    /// <summary>
    /// Nine ints passed by position. Each must land in the slot the object expects, since names
    /// play no part in dispatch calls.
    /// </summary>
    [DispId(194)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetMaskScale(int lULX, int lULY, int lXFCnt, int lYFCnt, int lXWdth, 
                     int lYWdth, int lHWdth, int lSWdth, int lMskPtn) ;

    [DispId(195)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetMaskArea(int lXFNum, int lYFNum, int lDspPtn) ;
    
    [DispId(196)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetMaskArea(int lXFNum, int lYFNum) ;
    
    [DispId(197)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int DeleteMaskArea() ;
    
    /// <summary>
    /// Sends an int identifier and an input-only BSTR. The string is not copied back.
    /// </summary>
    [DispId(198)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetMenuItem(int menuID, [In()] [MarshalAs(UnmanagedType.BStr)] string menuItem) ;
    
    /// <summary>
    /// The object's BSTR result is converted into a managed string by the marshaler, so the caller
    /// does not free anything.
    /// </summary>
    [DispId(199)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetMenuItem(int menuID) ;
    
    /// <summary>
    /// The file name crosses as an input-only BSTR. Path rules and what happens on a bad path are
    /// decided by the COM object.
    /// </summary>
    [DispId(200)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SaveFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName) ;
    
    [DispId(201)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartSend() ;
    
    [DispId(202)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopSend() ;
    
    /// <summary>
    /// No member in this interface uses DispId 203. That is harmless, because Invoke looks up each
    /// member by its own number rather than by sequence.
    /// </summary>
    [DispId(204)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StartLive() ;
    
    [DispId(205)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopLive() ;
    
    [DispId(206)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int Pause() ;
    
    /// <summary>
    /// The two ref BSTR parameters are copied to the object and then back. Values the object writes
    /// replace the caller's variables after the call. mode is a ref bool handled the same
    /// in-and-out way.
    /// </summary>
    [DispId(207)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetUserAuth([MarshalAs(UnmanagedType.BStr)] ref string UserName, [MarshalAs(UnmanagedType.BStr)] ref string PassWord, 
                    ref bool mode) ;
    
    /// <summary>
    /// Input-only counterpart of GetUserAuth. Neither string nor mode is copied back to the caller.
    /// </summary>
    [DispId(208)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetUserAuth([In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord, 
                    bool mode) ;
    
    [DispId(209)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int StopLiveCompel() ;
    
    /// <summary>
    /// Returns a COM picture object wrapped in a runtime callable wrapper. FrameDate and TimeMode
    /// are out-only, so whatever those variables held before the call is replaced by what the
    /// object writes. The picture's reference is released by the garbage collector unless the
    /// caller releases it earlier with Marshal.ReleaseComObject.
    /// </summary>
    [DispId(210)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    stdole.StdPicture GetImageData([MarshalAs(UnmanagedType.BStr)] out string FrameDate, out int TimeMode) ;
    
    [DispId(211)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdFrameConfig(int lFrameType, int lID) ;
    
    /// <summary>
    /// Width then height, both by value. GetAvmdSensingAreaFrontSize takes one int instead of
    /// returning both values through out parameters.
    /// </summary>
    [DispId(212)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdSensingAreaFrontSize(int lWidth, int lHeight) ;
    
    [DispId(213)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAvmdSensingAreaFrontSize(int lDirect) ;
    
    /// <summary>
    /// lApexNum and strApexPoint are passed separately, and this declaration does not check that
    /// they agree with each other.
    /// </summary>
    [DispId(214)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdSensingImageDraw(int lAreaNum, int lFigureNum, int lFigureType, int lApexNum, [In()] [MarshalAs(UnmanagedType.BStr)] string strApexPoint) ;
    
    [DispId(215)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int DeleteAvmdSensingFigure(int lFigureNum) ;
    
    [DispId(216)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAvmdSensingFigureCount(int lArea) ;
    
    /// <summary>
    /// Like GetMenuItem, the BSTR result becomes a managed string, and the native copy is freed by
    /// the marshaler.
    /// </summary>
    [DispId(217)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAvmdSensingDraw(int lAreaNum, int lFigureNum) ;
    
    /// <summary>
    /// Sixteen ints in fixed positions, starting with lArea1. Every one must be given on each call,
    /// since the declaration has no optional parameters or array form.
    /// </summary>
    [DispId(218)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdSensingValidArea(int lArea1, int lArea2, int lArea3, int lArea4, int lArea5, 
                                int lArea6, int lArea7, int lArea8, int lArea9, int lArea10, 
                                int lArea11, int lArea12, int lArea13, int lArea14, int lArea15, 
                                int lArea16) ;
    
    /// <summary>
    /// Returns a string converted from a BSTR. The meaning of lType is defined by the COM object.
    /// </summary>
    [DispId(219)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetAvmdSensingPaint(int lType) ;
    
    [DispId(220)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetDepthAreaFrontSize(int lWidth, int lHeight) ;
    
    [DispId(221)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetDepthAreaFrontSize(int lDirect) ;
    
    /// <summary>
    /// Five positional ints: a frame id, then position, then size. The object receives them in
    /// exactly this order.
    /// </summary>
    [DispId(222)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetDepthFrame(int lFrameID, int lLeftTopX, int lLeftTopY, int lWidth, int lHeight) ;
    
    /// <summary>
    /// Takes a frame id and a position selector and returns the object's int result unchanged.
    /// </summary>
    [DispId(223)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetDepthFrame(int lFrameID, int lPos) ;
    
    [DispId(224)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int DeleteDepthAllFrame() ;
    
    /// <summary>
    /// Six ints by position. Callers must keep this order, because dispatch does not match
    /// arguments by name.
    /// </summary>
    [DispId(225)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetDepthResult(int lDelPoint1, int lDelPoint2, int lPointX, int lPointY, int lWidth, 
                       int lHeight) ;
    
    [DispId(226)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdFrameAreaFrontSize(int lWidth, int lHeight) ;
    
    [DispId(227)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAvmdFrameAreaFrontSize(int lDirect) ;
    
    /// <summary>
    /// The color is a plain int. Any packing of its channels is up to the COM object, not this
    /// interface.
    /// </summary>
    [DispId(228)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdFrameColor(int lFrameType, int lColor) ;
    
    [DispId(229)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAvmdFrameColor(int lFrameType) ;
    
    [DispId(230)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) ;
    
    [DispId(231)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int GetAvmdFrameEdgeSize(int lFrameType) ;
    
    /// <summary>
    /// Three positional ints: area, color, then lTrans. SetAvmdSensingFillColor uses the same
    /// layout.
    /// </summary>
    [DispId(232)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdSensingEdgeColor(int lAreaNo, int lColor, int lTrans) ;
    
    [DispId(233)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetAvmdSensingFillColor(int lAreaNo, int lColor, int lTrans) ;
    
    /// <summary>
    /// Ten positional arguments that mix ints with two input-only BSTRs, text and font. Passing a
    /// string where an int is expected does not compile, but reordering two ints at a call site
    /// does.
    /// </summary>
    [DispId(234)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int SetTitle(int id, [In()] [MarshalAs(UnmanagedType.BStr)] string text, int x, int y, 
                 int align, [In()] [MarshalAs(UnmanagedType.BStr)] string font, int size, 
                 int foreColor, int borderColor, int style) ;
    
    /// <summary>
    /// Takes an int id, just as SetTitle's first argument is an int id.
    /// </summary>
    [DispId(235)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    int DeleteTitle(int id) ;
  }
}

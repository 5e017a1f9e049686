/*
 * Receives the WebMedia control's events and turns them into .NET delegate calls. _DWebMediaEvents
 * declares the eighteen events by DispId, and one delegate type per event mirrors each signature.
 * _DWebMediaEvents_SinkHelper implements the interface and forwards each call to its matching
 * delegate field when that field is set. The event provider holds the connection point and the
 * list of advised sinks. Its Finalize unadvises each sink by its cookie, then releases the point
 * and clears both fields.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace WEBMEDIALib {
  /// <summary>
  /// Source interface the control fires its events through. It is a pure dispinterface, so calls
  /// arrive through IDispatch::Invoke and are matched by DispId. The Guid is the one that
  /// _DWebMediaEvents_EventProvider.Init looks up as the connection point.
  /// </summary>
  [ComImport()]
  [Guid("1031E0BA-BFD0-449A-927C-14392B3BBBB5")]
  [TypeLibType(((short)(4096)))]
  [InterfaceType(((short)(2)))]
  public interface _DWebMediaEvents {
    /// <summary>
    /// Because data is a ref BSTR, whatever string a handler leaves in it is what the control reads
    /// back once the call returns.
    /// </summary>
    [DispId(1)]
    void OLEDragDrop(int dataFormat, [MarshalAs(UnmanagedType.BStr)] ref string data) ;
    /// <summary>
    /// effect is ref for the same reason: the value a handler leaves in it goes back to the
    /// control.
    /// </summary>
    [DispId(2)]
    void OLEDragOver(int dataFormat, [MarshalAs(UnmanagedType.BStr)] ref string data, ref int effect) ;
    /// <summary>
    /// The error code is the control's own number; it is passed through unchanged.
    /// </summary>
    [DispId(3)]
    void Err(int errCode) ;
    /// <summary>
    /// All three arguments are ref here, so a handler can change the format, the data and the
    /// allowed effects before the call returns to the control.
    /// </summary>
    [DispId(4)]
    void OLEStartDrag(ref int dataFormat, [MarshalAs(UnmanagedType.BStr)] ref string data, ref int allowedEffects) ;
    /// <summary>
    /// The mouse events share button and shift as short and the position as int; only the wheel
    /// event adds a fifth argument, a short delta.
    /// </summary>
    [DispId(5)]
    void MouseMove(short button, short shift, int x, int y) ;
    [DispId(6)]
    void MouseDown(short button, short shift, int x, int y) ;
    [DispId(7)]
    void MouseUp(short button, short shift, int x, int y) ;
    [DispId(8)]
    void DblClick(short button, short shift, int x, int y) ;
    /// <summary>
    /// ImageReady, FileTop, FileEnd and the record events carry no arguments, so their handlers
    /// learn only that the event happened.
    /// </summary>
    [DispId(9)]
    void ImageReady() ;
    [DispId(10)]
    void FileTop() ;
    [DispId(11)]
    void FileEnd() ;
    [DispId(12)]
    void RecordStart() ;
    [DispId(13)]
    void RecordEnd() ;
    [DispId(14)]
    void MenuSelect(int menuID) ;
    [DispId(15)]
    void MouseWheelEvent(short button, short shift, int x, int y, short delta) ;
    [DispId(16)]
    void RecordFinish() ;
    [DispId(17)]
    void Click(short button, short shift, int x, int y) ;
    /// <summary>
    /// AudioErr takes the same single int as Err but has its own DispId, 18, so the sink keeps the
    /// two apart.
    /// </summary>
    [DispId(18)]
    void AudioErr(int errCode) ;
  }

  // One delegate per event of _DWebMediaEvents, with the event's own arguments.
  [ComVisible(false)] public delegate void _DWebMediaEvents_OLEDragDropEventHandler(int dataFormat, ref string data);
  /// <summary>
  /// Each delegate must match its interface method argument for argument, ref included, or the
  /// sink's forwarding call will not compile.
  /// </summary>
  [ComVisible(false)] public delegate void _DWebMediaEvents_OLEDragOverEventHandler(int dataFormat, ref string data, ref int effect);
  [ComVisible(false)] public delegate void _DWebMediaEvents_ErrEventHandler(int errCode);
  [ComVisible(false)] public delegate void _DWebMediaEvents_OLEStartDragEventHandler(ref int dataFormat, ref string data, ref int allowedEffects);
  [ComVisible(false)] public delegate void _DWebMediaEvents_MouseMoveEventHandler(short button, short shift, int x, int y);
  [ComVisible(false)] public delegate void _DWebMediaEvents_MouseDownEventHandler(short button, short shift, int x, int y);
  [ComVisible(false)] public delegate void _DWebMediaEvents_MouseUpEventHandler(short button, short shift, int x, int y);
  [ComVisible(false)] public delegate void _DWebMediaEvents_DblClickEventHandler(short button, short shift, int x, int y);
  [ComVisible(false)] public delegate void _DWebMediaEvents_ImageReadyEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_FileTopEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_FileEndEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_RecordStartEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_RecordEndEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_MenuSelectEventHandler(int menuID);
  [ComVisible(false)] public delegate void _DWebMediaEvents_MouseWheelEventEventHandler(short button, short shift, int x, int y, short delta);
  [ComVisible(false)] public delegate void _DWebMediaEvents_RecordFinishEventHandler();
  [ComVisible(false)] public delegate void _DWebMediaEvents_ClickEventHandler(short button, short shift, int x, int y);
  [ComVisible(false)] public delegate void _DWebMediaEvents_AudioErrEventHandler(int errCode);

  /// <summary>
  /// The sink advised on the connection point for one handler: each sink carries a single
  /// delegate, and every event whose delegate is null is dropped.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class _DWebMediaEvents_SinkHelper : _DWebMediaEvents {
    /// <summary>
    /// The fields are public so that code outside the sink can set them; a sink forwards only the
    /// events whose field is set.
    /// </summary>
    public _DWebMediaEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
    public _DWebMediaEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
    public _DWebMediaEvents_ErrEventHandler m_ErrDelegate;
    public _DWebMediaEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
    public _DWebMediaEvents_MouseMoveEventHandler m_MouseMoveDelegate;
    public _DWebMediaEvents_MouseDownEventHandler m_MouseDownDelegate;
    public _DWebMediaEvents_MouseUpEventHandler m_MouseUpDelegate;
    public _DWebMediaEvents_DblClickEventHandler m_DblClickDelegate;
    public _DWebMediaEvents_ImageReadyEventHandler m_ImageReadyDelegate;
    public _DWebMediaEvents_FileTopEventHandler m_FileTopDelegate;
    public _DWebMediaEvents_FileEndEventHandler m_FileEndDelegate;
    public _DWebMediaEvents_RecordStartEventHandler m_RecordStartDelegate;
    public _DWebMediaEvents_RecordEndEventHandler m_RecordEndDelegate;
    public _DWebMediaEvents_MenuSelectEventHandler m_MenuSelectDelegate;
    public _DWebMediaEvents_MouseWheelEventEventHandler m_MouseWheelEventDelegate;
    public _DWebMediaEvents_RecordFinishEventHandler m_RecordFinishDelegate;
    public _DWebMediaEvents_ClickEventHandler m_ClickDelegate;
    public _DWebMediaEvents_AudioErrEventHandler m_AudioErrDelegate;
    /// <summary>
    /// Cookie from Advise; the provider hands it back to Unadvise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Passing data by ref through the delegate carries a handler's change back to the interface
    /// caller: if a handler sets data to another text, the control receives that text.
    /// </summary>
    public void OLEDragDrop(int dataFormat, ref string data) { if (m_OLEDragDropDelegate != null) m_OLEDragDropDelegate(dataFormat, ref data); }
    public void OLEDragOver(int dataFormat, ref string data, ref int effect) { if (m_OLEDragOverDelegate != null) m_OLEDragOverDelegate(dataFormat, ref data, ref effect); }
    /// <summary>
    /// With no delegate set, the method returns without doing any work, so the control's call still
    /// completes normally.
    /// </summary>
    public void Err(int errCode) { if (m_ErrDelegate != null) m_ErrDelegate(errCode); }
    public void OLEStartDrag(ref int dataFormat, ref string data, ref int allowedEffects) { if (m_OLEStartDragDelegate != null) m_OLEStartDragDelegate(ref dataFormat, ref data, ref allowedEffects); }
    public void MouseMove(short button, short shift, int x, int y) { if (m_MouseMoveDelegate != null) m_MouseMoveDelegate(button, shift, x, y); }
    public void MouseDown(short button, short shift, int x, int y) { if (m_MouseDownDelegate != null) m_MouseDownDelegate(button, shift, x, y); }
    public void MouseUp(short button, short shift, int x, int y) { if (m_MouseUpDelegate != null) m_MouseUpDelegate(button, shift, x, y); }
    public void DblClick(short button, short shift, int x, int y) { if (m_DblClickDelegate != null) m_DblClickDelegate(button, shift, x, y); }
    public void ImageReady() { if (m_ImageReadyDelegate != null) m_ImageReadyDelegate(); }
    public void FileTop() { if (m_FileTopDelegate != null) m_FileTopDelegate(); }
    public void FileEnd() { if (m_FileEndDelegate != null) m_FileEndDelegate(); }
    public void RecordStart() { if (m_RecordStartDelegate != null) m_RecordStartDelegate(); }
    public void RecordEnd() { if (m_RecordEndDelegate != null) m_RecordEndDelegate(); }
    public void MenuSelect(int menuID) { if (m_MenuSelectDelegate != null) m_MenuSelectDelegate(menuID); }
    /// <summary>
    /// This is five arguments against four for the other mouse events, so its delegate type must
    /// carry delta as well.
    /// </summary>
    public void MouseWheelEvent(short button, short shift, int x, int y, short delta) { if (m_MouseWheelEventDelegate != null) m_MouseWheelEventDelegate(button, shift, x, y, delta); }
    public void RecordFinish() { if (m_RecordFinishDelegate != null) m_RecordFinishDelegate(); }
    public void Click(short button, short shift, int x, int y) { if (m_ClickDelegate != null) m_ClickDelegate(button, shift, x, y); }
    public void AudioErr(int errCode) { if (m_AudioErrDelegate != null) m_AudioErrDelegate(errCode); }

    /// <summary>
    /// The constructor is internal, so only this assembly creates sinks; the cookie starts at 0 and
    /// holds a real value only once it is set from Advise.
    /// </summary>
    internal _DWebMediaEvents_SinkHelper() {
      m_dwCookie = 0;
    }
  }

  internal sealed partial class _DWebMediaEvents_EventProvider {
    /// <summary>
    /// The control object given to the constructor, seen as its connection point container.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Null until the first add and again after the last remove.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    /// <summary>
    /// One sink per added handler; null exactly when m_ConnectionPoint is null.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
    /// </summary>
    public void Finalize() {
      // Locks the provider instance, so the connection point and sink list are read and cleared as
      // one step for any other code taking the same lock.
      lock (this) {
        // A provider that has been released or never used has a null point, so the block is
        // skipped and the call does nothing.
        if (m_ConnectionPoint != null) {
          foreach (_DWebMediaEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
            // Every listed sink is unadvised with its own cookie, while the point is still held to
            // make the call.
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          }
          // The connection point is released only after all the unadvises, and nulling both fields
          // afterwards keeps them null together.
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
    }
  }
}

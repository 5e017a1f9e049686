/*
 * Exposes the Rt416 video control's COM events, which are mouse input and errors, as .NET events.
 * Handlers added through CRt416VideoControl go, via the ComEventInterface attribute, to
 * _IRt416VideoControlEvents_EventProvider. Its explicit accessors forward each add or remove to
 * its add_ or remove_ method. Finalize, under a lock on the provider, unadvises every listed sink,
 * releases the connection point and clears both fields, after which repeated calls do nothing.
 */
namespace Rt416Video
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IRt416VideoControlEvents as .NET events; the coclass and the event provider
    /// raise them.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IRt416VideoControlEvents), typeof(_IRt416VideoControlEvents_EventProvider))]
    public interface _IRt416VideoControlEvents_Event
    {
        /// <summary>
        /// The event names follow the control's source interface, so MouseDownEvent and DblClick
        /// keep their uneven suffixes; renaming one here breaks the match with its explicit
        /// accessor below.
        /// </summary>
        event _IRt416VideoControlEvents_MouseDownEventEventHandler MouseDownEvent;
        event _IRt416VideoControlEvents_MouseMoveEventEventHandler MouseMoveEvent;
        event _IRt416VideoControlEvents_MouseUpEventEventHandler MouseUpEvent;
        event _IRt416VideoControlEvents_MouseWheelEventEventHandler MouseWheelEvent;
        event _IRt416VideoControlEvents_ClickEventEventHandler ClickEvent;
        event _IRt416VideoControlEvents_DblClickEventHandler DblClick;
        event _IRt416VideoControlEvents_ErrorEventHandler Error;
    }

    /// <summary>
    /// The coclass interface: the control's methods and its events together.
    /// </summary>
    [ComImport, Guid("D29F7183-F0CB-4759-B554-EE0C85348FE4"), CoClass(typeof(CRt416VideoControlClass))]
    public interface CRt416VideoControl : IRt416VideoControl, _IRt416VideoControlEvents_Event
    {
    }

    internal sealed partial class _IRt416VideoControlEvents_EventProvider
    {
        /// <summary>
        /// Each accessor is a single call with no checks of its own; what happens with a null or
        /// repeated handler is decided by the add_ and remove_ methods.
        /// </summary>
        event _IRt416VideoControlEvents_MouseDownEventEventHandler _IRt416VideoControlEvents_Event.MouseDownEvent { add { add_MouseDownEvent(value); } remove { remove_MouseDownEvent(value); } }
        event _IRt416VideoControlEvents_MouseMoveEventEventHandler _IRt416VideoControlEvents_Event.MouseMoveEvent { add { add_MouseMoveEvent(value); } remove { remove_MouseMoveEvent(value); } }
        event _IRt416VideoControlEvents_MouseUpEventEventHandler _IRt416VideoControlEvents_Event.MouseUpEvent { add { add_MouseUpEvent(value); } remove { remove_MouseUpEvent(value); } }
        event _IRt416VideoControlEvents_MouseWheelEventEventHandler _IRt416VideoControlEvents_Event.MouseWheelEvent { add { add_MouseWheelEvent(value); } remove { remove_MouseWheelEvent(value); } }
        event _IRt416VideoControlEvents_ClickEventEventHandler _IRt416VideoControlEvents_Event.ClickEvent { add { add_ClickEvent(value); } remove { remove_ClickEvent(value); } }
        event _IRt416VideoControlEvents_DblClickEventHandler _IRt416VideoControlEvents_Event.DblClick { add { add_DblClick(value); } remove { remove_DblClick(value); } }
        event _IRt416VideoControlEvents_ErrorEventHandler _IRt416VideoControlEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IRt416VideoControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        // Cookies are unadvised one by one while the connection point is still
                        // held; releasing it first would leave nothing to unadvise through.
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    // Both fields go to null together, which keeps the rule that the sink list
                    // exists only while a connection point does.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}

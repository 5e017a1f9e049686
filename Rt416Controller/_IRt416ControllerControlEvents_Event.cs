/*
 * Exposes the Rt416 controller control's COM events as ordinary .NET events. Through the
 * ComEventInterface attribute, handlers added to a CRt416ControllerControl reach
 * _IRt416ControllerControlEvents_EventProvider. That provider's explicit event accessors pass each
 * handler to its add_ or remove_ method. Finalize tears the subscription down under a lock on the
 * provider: it unadvises each listed sink by its cookie, releases the connection point, then nulls
 * both the point and the sink list, so a later call finds nothing to do.
 */
namespace Rt416Controller
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The events of _IRt416ControllerControlEvents as .NET events; the coclass and the event
    /// provider raise them.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IRt416ControllerControlEvents), typeof(_IRt416ControllerControlEvents_EventProvider))]
    public interface _IRt416ControllerControlEvents_Event
    {
        /// <summary>
        /// Each event's delegate type fixes the arguments a handler gets, and the provider named in
        /// the attribute supplies the add and remove logic for all seven events.
        /// </summary>
        event _IRt416ControllerControlEvents_DownloadProgressEventHandler DownloadProgress;
        event _IRt416ControllerControlEvents_DownloadCompletedEventHandler DownloadCompleted;
        event _IRt416ControllerControlEvents_ErrorEventHandler Error;
        event _IRt416ControllerControlEvents_SearchProgressEventHandler SearchProgress;
        event _IRt416ControllerControlEvents_SearchCompletedEventHandler SearchCompleted;
        event _IRt416ControllerControlEvents_ExceptionEventHandler Exception;
        event _IRt416ControllerControlEvents_SignalEventHandler Signal;
    }

    /// <summary>
    /// The coclass interface: the control's methods and its events together.
    /// </summary>
    [ComImport, Guid("292511CE-13DA-4605-A9A4-4F7D3E9BBBEC"), CoClass(typeof(CRt416ControllerControlClass))]
    public interface CRt416ControllerControl : IRt416ControllerControl, _IRt416ControllerControlEvents_Event
    {
    }

    internal sealed partial class _IRt416ControllerControlEvents_EventProvider
    {
        /// <summary>
        /// The events are implemented explicitly, so they are reachable only through the interface;
        /// the accessors hold no state and hand the handler straight to the matching method.
        /// </summary>
        event _IRt416ControllerControlEvents_DownloadProgressEventHandler _IRt416ControllerControlEvents_Event.DownloadProgress { add { add_DownloadProgress(value); } remove { remove_DownloadProgress(value); } }
        event _IRt416ControllerControlEvents_DownloadCompletedEventHandler _IRt416ControllerControlEvents_Event.DownloadCompleted { add { add_DownloadCompleted(value); } remove { remove_DownloadCompleted(value); } }
        event _IRt416ControllerControlEvents_ErrorEventHandler _IRt416ControllerControlEvents_Event.Error { add { add_Error(value); } remove { remove_Error(value); } }
        event _IRt416ControllerControlEvents_SearchProgressEventHandler _IRt416ControllerControlEvents_Event.SearchProgress { add { add_SearchProgress(value); } remove { remove_SearchProgress(value); } }
        event _IRt416ControllerControlEvents_SearchCompletedEventHandler _IRt416ControllerControlEvents_Event.SearchCompleted { add { add_SearchCompleted(value); } remove { remove_SearchCompleted(value); } }
        event _IRt416ControllerControlEvents_ExceptionEventHandler _IRt416ControllerControlEvents_Event.Exception { add { add_Exception(value); } remove { remove_Exception(value); } }
        event _IRt416ControllerControlEvents_SignalEventHandler _IRt416ControllerControlEvents_Event.Signal { add { add_Signal(value); } remove { remove_Signal(value); } }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point. Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                // The null check inside the lock makes the method idempotent: once the point is
                // released, a second call skips the whole block.
                if (m_ConnectionPoint != null)
                {
                    foreach (_IRt416ControllerControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        // Unadvise needs the cookie each sink got at Advise, and the point must
                        // still be held to make that call, which is why this loop runs before the
                        // release.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}

/*
 * Lets .NET code subscribe delegates to the _DWebMediaEvents source interface of a COM object,
 * using the standard COM connection-point protocol. The constructor keeps the object's
 * IConnectionPointContainer, and the first add_ call runs Init to look up the connection point and
 * create the list of sinks. Each add_ call makes its own _DWebMediaEvents_SinkHelper, registers it
 * with Advise, and records the cookie and the one delegate it carries. Each remove_ call finds the
 * first sink holding an equal delegate for that event, unadvises it, and releases the connection
 * point once the list is empty, so a later add_ starts over through Init. All add_ and remove_
 * methods share the two fields and lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace WEBMEDIALib {
  // A wrapper for _DWebMediaEvents's connection point
  internal sealed partial class _DWebMediaEvents_EventProvider : IDisposable {
    /// <summary>
    /// Looks up the connection point for the event interface and starts an empty sink list. It is
    /// called only while m_ConnectionPoint is null: on first use, or after a remove_ call has
    /// released everything. It needs m_ConnectionPointContainer, which the constructor sets.
    /// </summary>
    private void Init() {
      IConnectionPoint tmpConnectionPoint = null;
      byte[] tmpIIDBytes = new byte[] { 186, 224, 49, 16, 208, 191, 154, 68, 146, 124, 20, 57, 43, 59, 187, 181 };
      // The Guid(byte[]) constructor needs exactly 16 bytes. The resulting IID selects which
      // outgoing interface the container returns a connection point for.
      Guid tmpIID = new Guid(tmpIIDBytes);
      // FindConnectionPoint throws a COMException if the container does not support this IID, so
      // the fields below are then left unset.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
      m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
      // The list is recreated on every Init, so sinks from a connection point that was already
      // released are never reused.
      m_aEventSinkHelpers = new ArrayList();
    }
    /// <summary>
    /// Each call advises a new sink, even for a handler that is already registered. Adding the same
    /// delegate twice therefore creates two sinks with two cookies, and the handler runs twice for
    /// each event.
    /// </summary>
    public void add_OLEDragDrop(_DWebMediaEvents_OLEDragDropEventHandler handler) {
      // Locking on the instance makes all add_ and remove_ calls take turns. The null check, Init,
      // Advise and the list update then happen as one step, so two first subscribers cannot both
      // run Init.
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        // Each sink sets exactly one delegate field. The other fields stay null, which is what the
        // null checks in the remove_ methods depend on.
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        // Advise hands the sink to the COM object and returns a cookie. If Advise throws, the sink
        // is never added to the list, so no later remove_ call tries to unadvise it.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        // The cookie is kept on the sink because Unadvise needs this exact value to detach that
        // one sink later.
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OLEDragDropDelegate = handler;
        // The list holds every live sink across all event types. Its count decides when the
        // connection point is released.
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Removes at most one registration. Only the m_OLEDragDropDelegate field is compared, so a
    /// delegate added through another event's add_ method is never matched here.
    /// </summary>
    public void remove_OLEDragDrop(_DWebMediaEvents_OLEDragDropEventHandler handler) {
      lock (this) {
        // The list is null before the first add_ and after the last sink has been removed.
        // Removing a handler in either state does nothing.
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          // Scans in insertion order, so when duplicates exist the oldest matching sink is the one
          // removed.
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            // Delegate.Equals compares the target and the method list. A new delegate built from
            // the same instance method therefore matches the stored one.
            if ((null != sinkHelper.m_OLEDragDropDelegate) && (sinkHelper.m_OLEDragDropDelegate.Equals(handler))) {
              // The sink is taken out of the list before Unadvise. If Unadvise throws, the list no
              // longer refers to a sink that is still connected.
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              // The count covers sinks for every event type. For example, with one Click sink and
              // one OLEDragDrop sink, removing the OLEDragDrop handler leaves a count of 1, so the
              // connection point stays open.
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              // Leaving the loop right after RemoveAt also avoids reading an index that has just
              // shifted.
              break; // WE FOUND IT GET OUT
            }
          }
          // Cleanup waits until the loop is done, so it only runs when the last sink of any kind
          // was just removed.
          if (shouldUnadvise) {
            // Releases the runtime wrapper's reference to the connection point. Setting the fields
            // to null next makes the following add_ call run Init for a new one.
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Works like add_OLEDragDrop but fills m_OLEDragOverDelegate. The same lazy Init, per-call
    /// Advise and cookie storage apply.
    /// </summary>
    public void add_OLEDragOver(_DWebMediaEvents_OLEDragOverEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OLEDragOverDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Matches only against m_OLEDragOverDelegate. A handler that was never added, or was already
    /// removed, leaves both the list and the connection point unchanged.
    /// </summary>
    public void remove_OLEDragOver(_DWebMediaEvents_OLEDragOverEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_OLEDragOverDelegate) && (sinkHelper.m_OLEDragOverDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Uses the same sink-per-subscription pattern for the Err event, storing the delegate in
    /// m_ErrDelegate after Advise returns the cookie.
    /// </summary>
    public void add_Err(_DWebMediaEvents_ErrEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ErrDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// For example, add handler H twice through add_Err, so there are two sinks with cookies c1 and
    /// c2. One remove_Err call drops only the c1 sink, and H still receives Err events through c2
    /// until a second remove_Err call.
    /// </summary>
    public void remove_Err(_DWebMediaEvents_ErrEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_ErrDelegate) && (sinkHelper.m_ErrDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers an OLEStartDrag handler on its own sink. The connection point is created here if
    /// no subscription of any kind is active.
    /// </summary>
    public void add_OLEStartDrag(_DWebMediaEvents_OLEStartDragEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OLEStartDragDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Unadvises only the one sink whose m_OLEStartDragDelegate equals the handler. Sinks for other
    /// events stay connected even if they hold the same delegate object.
    /// </summary>
    public void remove_OLEStartDrag(_DWebMediaEvents_OLEStartDragEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_OLEStartDragDelegate) && (sinkHelper.m_OLEStartDragDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a MouseMove handler. Each subscription costs one Advise call on the COM object,
    /// and the matching remove_ call undoes it with one Unadvise.
    /// </summary>
    public void add_MouseMove(_DWebMediaEvents_MouseMoveEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_MouseMoveDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Releases the connection point only when this removal empties the shared list. Otherwise
    /// m_ConnectionPoint stays set for the remaining sinks.
    /// </summary>
    public void remove_MouseMove(_DWebMediaEvents_MouseMoveEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_MouseMoveDelegate) && (sinkHelper.m_MouseMoveDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Adds a MouseDown subscription. The cookie is written to the sink before the sink is added to
    /// the list, so every listed sink carries the cookie that Unadvise needs.
    /// </summary>
    public void add_MouseDown(_DWebMediaEvents_MouseDownEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_MouseDownDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Looks only at m_MouseDownDelegate. Passing a handler registered for MouseUp or Click finds
    /// nothing and returns without changes.
    /// </summary>
    public void remove_MouseDown(_DWebMediaEvents_MouseDownEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_MouseDownDelegate) && (sinkHelper.m_MouseDownDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a MouseUp handler on a new sink under the instance lock, creating the connection
    /// point first if the list was emptied earlier.
    /// </summary>
    public void add_MouseUp(_DWebMediaEvents_MouseUpEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_MouseUpDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// For example, with only one MouseUp sink left, removing it drops the count to 0. The
    /// connection point is released and both fields are set to null, and the next add_ call of any
    /// event runs Init again.
    /// </summary>
    public void remove_MouseUp(_DWebMediaEvents_MouseUpEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_MouseUpDelegate) && (sinkHelper.m_MouseUpDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Subscribes a DblClick handler. Its sink carries only m_DblClickDelegate, so the sink helper
    /// can tell which delegate to invoke.
    /// </summary>
    public void add_DblClick(_DWebMediaEvents_DblClickEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_DblClickDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Removes the oldest DblClick registration equal to the handler and unadvises it with the
    /// cookie saved at add time.
    /// </summary>
    public void remove_DblClick(_DWebMediaEvents_DblClickEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_DblClickDelegate) && (sinkHelper.m_DblClickDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers an ImageReady handler, following the same Init, Advise, store-cookie,
    /// store-delegate and list-add order as every other add_ method.
    /// </summary>
    public void add_ImageReady(_DWebMediaEvents_ImageReadyEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ImageReadyDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// A null handler never matches, because the stored field is checked for null before Equals is
    /// called. The call then simply leaves everything in place.
    /// </summary>
    public void remove_ImageReady(_DWebMediaEvents_ImageReadyEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_ImageReadyDelegate) && (sinkHelper.m_ImageReadyDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Adds a FileTop subscription as its own connection. The COM object keeps one advised sink per
    /// registered handler.
    /// </summary>
    public void add_FileTop(_DWebMediaEvents_FileTopEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_FileTopDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Takes out the matching FileTop sink. The shared count decides whether the connection point
    /// is also released.
    /// </summary>
    public void remove_FileTop(_DWebMediaEvents_FileTopEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_FileTopDelegate) && (sinkHelper.m_FileTopDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a FileEnd handler, initializing the connection point if needed, with the same lock
    /// as every other subscription method.
    /// </summary>
    public void add_FileEnd(_DWebMediaEvents_FileEndEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_FileEndDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Matches against m_FileEndDelegate only, removing and unadvising at most one sink per call.
    /// </summary>
    public void remove_FileEnd(_DWebMediaEvents_FileEndEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_FileEndDelegate) && (sinkHelper.m_FileEndDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Subscribes a RecordStart handler through a new advised sink whose cookie is kept for later
    /// removal.
    /// </summary>
    public void add_RecordStart(_DWebMediaEvents_RecordStartEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RecordStartDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Removes one RecordStart registration. If other events still have sinks, the connection point
    /// is kept open for them.
    /// </summary>
    public void remove_RecordStart(_DWebMediaEvents_RecordStartEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_RecordStartDelegate) && (sinkHelper.m_RecordStartDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a RecordEnd handler. Like the other add_ methods, it never checks for an existing
    /// equal registration.
    /// </summary>
    public void add_RecordEnd(_DWebMediaEvents_RecordEndEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RecordEndDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Unadvises the first sink whose RecordEnd delegate equals the handler. It releases the
    /// connection point only if that was the last sink.
    /// </summary>
    public void remove_RecordEnd(_DWebMediaEvents_RecordEndEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_RecordEndDelegate) && (sinkHelper.m_RecordEndDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Adds a MenuSelect subscription on a fresh sink, running Init first if no connection point is
    /// held.
    /// </summary>
    public void add_MenuSelect(_DWebMediaEvents_MenuSelectEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_MenuSelectDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Looks only at m_MenuSelectDelegate, then unadvises and releases exactly as the other remove_
    /// methods do.
    /// </summary>
    public void remove_MenuSelect(_DWebMediaEvents_MenuSelectEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_MenuSelectDelegate) && (sinkHelper.m_MenuSelectDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a handler for the MouseWheelEvent event. Its delegate is stored in
    /// m_MouseWheelEventDelegate on its own sink.
    /// </summary>
    public void add_MouseWheelEvent(_DWebMediaEvents_MouseWheelEventEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_MouseWheelEventDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Removes the oldest matching MouseWheelEvent sink. Unmatched or already-removed handlers are
    /// ignored.
    /// </summary>
    public void remove_MouseWheelEvent(_DWebMediaEvents_MouseWheelEventEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_MouseWheelEventDelegate) && (sinkHelper.m_MouseWheelEventDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Subscribes a RecordFinish handler with one Advise call and keeps the returned cookie on the
    /// sink.
    /// </summary>
    public void add_RecordFinish(_DWebMediaEvents_RecordFinishEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_RecordFinishDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Unadvises one RecordFinish registration. An empty list afterwards triggers the release of
    /// the connection point.
    /// </summary>
    public void remove_RecordFinish(_DWebMediaEvents_RecordFinishEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_RecordFinishDelegate) && (sinkHelper.m_RecordFinishDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Registers a Click handler on a new sink. The list and connection point are recreated first
    /// if an earlier removal emptied them.
    /// </summary>
    public void add_Click(_DWebMediaEvents_ClickEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_ClickDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Only m_ClickDelegate is compared, so a Click handler has to be removed through this method
    /// to be unadvised.
    /// </summary>
    public void remove_Click(_DWebMediaEvents_ClickEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_ClickDelegate) && (sinkHelper.m_ClickDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// Adds an AudioErr subscription using the same lock, lazy Init and per-handler Advise as the
    /// rest of the class.
    /// </summary>
    public void add_AudioErr(_DWebMediaEvents_AudioErrEventHandler handler) {
      lock (this) {
        if (m_ConnectionPoint == null) {
          Init(); // IF m_ConnectionPoint = null Init();
        }
        _DWebMediaEvents_SinkHelper sinkHelper = new _DWebMediaEvents_SinkHelper();
        int cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);// Advise
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_AudioErrDelegate = handler;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      }
    }
    /// <summary>
    /// Removes the first AudioErr sink equal to the handler and releases the connection point if no
    /// sinks of any event remain.
    /// </summary>
    public void remove_AudioErr(_DWebMediaEvents_AudioErrEventHandler handler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          bool shouldUnadvise = false;
          for (int i = 0; i < m_aEventSinkHelpers.Count; ++i) { // FIND THE SINK TO REMOVE
            _DWebMediaEvents_SinkHelper sinkHelper = (_DWebMediaEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((null != sinkHelper.m_AudioErrDelegate) && (sinkHelper.m_AudioErrDelegate.Equals(handler))) {
              m_aEventSinkHelpers.RemoveAt(i); // REMOVE SINK
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie); // UNADVISE
              if (m_aEventSinkHelpers.Count < 1)  {
                shouldUnadvise = true;
              }
              break; // WE FOUND IT GET OUT
            }
          }
          if (shouldUnadvise) {
            Marshal.ReleaseComObject(m_ConnectionPoint); // CLEAN UP
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
          }
        }
      }
    }
    /// <summary>
    /// The cast throws InvalidCastException if the object does not implement
    /// IConnectionPointContainer. No connection point is requested until the first add_ call.
    /// </summary>
    public _DWebMediaEvents_EventProvider(Object container) {
      m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }
    /// <summary>
    /// Runs the class's Finalize cleanup directly, then tells the garbage collector not to run the
    /// finalizer again for this instance.
    /// </summary>
    public void Dispose() {
      Finalize();
      GC.SuppressFinalize(this);
    }
  }
}

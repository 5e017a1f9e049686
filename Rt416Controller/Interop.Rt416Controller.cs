/*
 * Exposes the control's COM outgoing events as .NET add/remove accessors by managing
 * connection-point subscriptions. The constructor stores the source object's connection-point
 * container. The first add of any event calls Init, which looks up the connection point for one
 * event interface and creates the sink list. Each add advises a fresh sink holding one delegate
 * and its cookie, and each remove unadvises the first sink whose delegate matches. All six event
 * kinds share one connection point and one list, guarded by locking on the instance, and removing
 * the last sink releases the connection point so the next add starts over.
 */
namespace Rt416Controller
{
	internal sealed partial class _IRt416ControllerControlEvents_EventProvider : _IRt416ControllerControlEvents_Event, System.IDisposable {
/// <summary>
/// Set only by the constructor. Init queries it again each time the connection point has been
/// dropped and must be found anew.
/// </summary>
private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

/// <summary>
/// Holds one sink helper per add call, for every event kind. It is null before the first add and
/// again after the last sink is removed, which is why each remove checks it first.
/// </summary>
private System.Collections.ArrayList m_aEventSinkHelpers;

/// <summary>
/// Null until the first add and reset to null when the last sink is removed. The add accessors test
/// this field, not the list, to decide whether Init must run.
/// </summary>
private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

/// <summary>
/// Called under the instance lock by each add. Because it can run again after a full teardown, it
/// also replaces the list with a new empty one.
/// </summary>
private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
			// Guid(byte[]) needs exactly 16 bytes, and these name the outgoing interface whose
			// connection point is looked up. Masking with 255 leaves each value unchanged, since
			// all are below 256.
			System.Guid eventsGuid = new System.Guid(new byte[] {
				(byte)(0x7a & 255),
				(byte)(0x89 & 255),
				(byte)(0x1 & 255),
				(byte)(0xe5 & 255),
				(byte)(0xaf & 255),
				(byte)(0x37 & 255),
				(byte)(0x1f & 255),
				(byte)(0x4c & 255),
				(byte)(0x89 & 255),
				(byte)(0x77 & 255),
				(byte)(0xe6 & 255),
				(byte)(0x58 & 255),
				(byte)(0x15 & 255),
				(byte)(0x6e & 255),
				(byte)(0x79 & 255),
				(byte)(0x9c & 255)
			});
			// The ComTypes signature returns void, so a failing HRESULT surfaces as an exception.
			// In that case this field stays null, no list is created, and the calling add throws.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out pConnectionPoint);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)pConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

/// <summary>
/// Each add advises its own sink. Adding the same handler twice yields two sinks and two cookies,
/// so it needs two removes.
/// </summary>
public void add_DownloadProgress(_IRt416ControllerControlEvents_DownloadProgressEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				// A new sink holds only this event's delegate. Its other delegate fields stay
				// null, so removes for other event kinds pass over it.
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise runs before the sink is stored. If it throws, the list is unchanged and
				// no cookie is kept.
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				// Unadvise accepts only this cookie, so the sink must carry it until removal.
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_DownloadProgressDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

/// <summary>
/// Removing a handler that was never added, or removing after teardown, finds no match and changes
/// nothing.
/// </summary>
public void remove_DownloadProgress(_IRt416ControllerControlEvents_DownloadProgressEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					// count is read before any removal. The loop breaks right after RemoveAt, so
					// indexes shifted by the removal are never visited.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Delegate equality compares targets and methods, so a separately
							// built but equal delegate also matches. Only the first match in list
							// order is removed.
							if (pEventSinkHelper.m_DownloadProgressDelegate != null && pEventSinkHelper.m_DownloadProgressDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								// count is the size before removal, so count <= 1 means the list
								// is now empty. For example, with one sink count is 1, so the
								// connection point is released and both fields are nulled, and the
								// next add calls Init.
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						} while (index < count);
					}
				}
			}
		}

/// <summary>
/// Shares the connection point with the other events, so a DownloadCompleted sink keeps the
/// subscription alive after every DownloadProgress handler is gone.
/// </summary>
public void add_DownloadCompleted(_IRt416ControllerControlEvents_DownloadCompletedEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_DownloadCompletedDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_DownloadCompleted(_IRt416ControllerControlEvents_DownloadCompletedEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// The null check skips sinks added for other event kinds, whose
							// DownloadCompleted field is null.
							if (pEventSinkHelper.m_DownloadCompletedDelegate != null && pEventSinkHelper.m_DownloadCompletedDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

/// <summary>
/// Error handlers interleave with the other kinds in the one list, in the order they were added.
/// </summary>
public void add_Error(_IRt416ControllerControlEvents_ErrorEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_ErrorDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_Error(_IRt416ControllerControlEvents_ErrorEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (pEventSinkHelper.m_ErrorDelegate != null && pEventSinkHelper.m_ErrorDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								// Release happens only when the removed sink was the last of any
								// kind. While sinks for other events remain, the connection point
								// stays advised.
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						} while (index < count);
					}
				}
			}
		}

/// <summary>
/// The null test makes a later add after full teardown rebuild both the connection point and the
/// list before advising.
/// </summary>
public void add_SearchProgress(_IRt416ControllerControlEvents_SearchProgressEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_SearchProgressDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_SearchProgress(_IRt416ControllerControlEvents_SearchProgressEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (pEventSinkHelper.m_SearchProgressDelegate != null && pEventSinkHelper.m_SearchProgressDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								// With two sinks listed, count is 2, so removing one leaves the
								// connection point and the list in place.
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

/// <summary>
/// Advise is called while the instance lock is held, so concurrent adds and removes on any event
/// are serialized.
/// </summary>
public void add_SearchCompleted(_IRt416ControllerControlEvents_SearchCompletedEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_SearchCompletedDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_SearchCompleted(_IRt416ControllerControlEvents_SearchCompletedEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// A SearchCompleted sink can match only through this field, never
							// through another event's delegate.
							if (pEventSinkHelper.m_SearchCompletedDelegate != null && pEventSinkHelper.m_SearchCompletedDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

/// <summary>
/// Same subscription steps as the other adds. The delegate is stored after the cookie, so both are
/// set before the sink enters the list.
/// </summary>
public void add_Exception(_IRt416ControllerControlEvents_ExceptionEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_ExceptionDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_Exception(_IRt416ControllerControlEvents_ExceptionEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							// When no Exception sink matches, index reaches count and the loop
							// exits without touching the connection point.
							if (pEventSinkHelper.m_ExceptionDelegate != null && pEventSinkHelper.m_ExceptionDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						}
						while (index < count);
					}
				}
			}
		}

/// <summary>
/// Signal handlers follow the same one-sink-per-add rule, so each Signal add costs one Advise call
/// on the shared connection point.
/// </summary>
public void add_Signal(_IRt416ControllerControlEvents_SignalEventHandler value) {
			lock (this) {
				if (m_ConnectionPoint == null) {
					Init();
				}
				_IRt416ControllerControlEvents_SinkHelper pEventSink = new _IRt416ControllerControlEvents_SinkHelper();
				int pdwCookie = 0;
				m_ConnectionPoint.Advise(pEventSink, out pdwCookie);
				pEventSink.m_dwCookie = pdwCookie;
				pEventSink.m_SignalDelegate = value;
				m_aEventSinkHelpers.Add(pEventSink);
			}
		}

public void remove_Signal(_IRt416ControllerControlEvents_SignalEventHandler value) {
			lock (this) {
				if (m_aEventSinkHelpers != null) {
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count) {
						do {
							_IRt416ControllerControlEvents_SinkHelper pEventSinkHelper = (_IRt416ControllerControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (pEventSinkHelper.m_SignalDelegate != null && pEventSinkHelper.m_SignalDelegate.Equals(value)) {
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pEventSinkHelper.m_dwCookie);
								// Releasing the runtime wrapper here ends this provider's use of
								// the connection point, so the field must be nulled to force Init
								// on the next add.
								if (count <= 1) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index++;
						} while (index < count);
					}
				}
			}
		}

/// <summary>
/// The cast throws InvalidCastException if the object lacks IConnectionPointContainer. A null
/// argument is accepted here and fails later, when Init calls FindConnectionPoint.
/// </summary>
public _IRt416ControllerControlEvents_EventProvider(object pUnk) {
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pUnk;
		}

/// <summary>
/// Runs the finalization cleanup directly, then SuppressFinalize stops the garbage collector from
/// running it a second time.
/// </summary>
public void Dispose() {
			Finalize();
			System.GC.SuppressFinalize(this);
		}
}
}

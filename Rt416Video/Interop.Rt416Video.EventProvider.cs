/*
 * Bridges COM connection-point events from a video control to .NET delegates. Every add method
 * lazily looks up one connection point on the container, advises it with a fresh sink helper that
 * carries the handler and its cookie, and records that helper in one list shared by all event
 * kinds. Remove methods find the first helper holding an equal delegate of their kind and unadvise
 * its cookie. When the last helper goes, the connection point is released and both fields are
 * reset to null, so the next add looks it up again. All of this runs under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rt416Video
{
	internal sealed partial class _IRt416VideoControlEvents_EventProvider : _IRt416VideoControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once in the constructor and kept for the object's life, so Init can look up the
		/// connection point again after a release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// One entry per successful add, for every event kind together. It is null before the first
		/// add and after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means not yet looked up, or released after the last handler was removed. Every add
		/// method tests this field to decide whether to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Only called from the add methods, under the lock, when no connection point is held.
		/// </summary>
		private void Init()
		{
			IConnectionPoint point = null;
			Guid riid = new Guid(new byte[] { 0x61, 0x14, 0xe7, 0x1d, 0xa5, 0x6, 0xfd, 0x4d, 0x91, 0xa2, 0xcc, 0x38, 0xc0, 0x55, 0xf5, 0x22 });
			// Asks the container for the connection point of the fixed event interface id built
			// just above.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
			this.m_ConnectionPoint = (IConnectionPoint) point;
			// The list is always replaced here, which is harmless because it is null whenever the
			// connection point is null.
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises the connection point separately, even for a handler already added.
		/// Adding the same handler twice gives two helpers and two cookies, so it needs two
		/// removes.
		/// </summary>
		public void add_MouseDownEvent(_IRt416VideoControlEvents_MouseDownEventEventHandler handler)
		{
			// Add and remove both lock this, so the null checks, Init, the list and the connection
			// point change together across threads.
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				// The cookie returned by Advise is the only thing Unadvise accepts later, so it is
				// stored on the helper.
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MouseDownEventDelegate = handler;
				// The helper is added only after Advise returns. If Advise throws, nothing is
				// recorded.
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// If no helper holds an equal delegate, or no handler was ever added, the list is left
		/// unchanged and no call is made.
		/// </summary>
		public void remove_MouseDownEvent(_IRt416VideoControlEvents_MouseDownEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// The count is read before removal. Because the loop breaks right after one
					// removal, the shrinking list never moves the index past its end.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						// Helpers added for other event kinds have this delegate null and are
						// skipped. Delegate equality is by value, so an equal delegate instance
						// also matches.
						if (sinkHelper.m_MouseDownEventDelegate != null && sinkHelper.m_MouseDownEventDelegate.Equals(handler))
						{
							// Dropped from the list before Unadvise. If Unadvise throws, the
							// helper is already gone from the list.
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// A count of 1 means the removed helper was the last of any kind.
							// Example: add MouseDown and Click gives count 2. Removing MouseDown
							// keeps the connection point. Removing Click then sees count 1,
							// releases the connection point and nulls both fields.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							// Only the first match is removed per call.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the MouseDown add, storing the handler in the MouseMove slot of the helper.
		/// </summary>
		public void add_MouseMoveEvent(_IRt416VideoControlEvents_MouseMoveEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MouseMoveEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Matches only helpers whose MouseMove delegate equals the handler. The release on the
		/// last helper counts helpers of every kind.
		/// </summary>
		public void remove_MouseMoveEvent(_IRt416VideoControlEvents_MouseMoveEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_MouseMoveEventDelegate != null && sinkHelper.m_MouseMoveEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Advises a new helper for MouseUp. It shares the one connection point and list with the
		/// other event kinds.
		/// </summary>
		public void add_MouseUpEvent(_IRt416VideoControlEvents_MouseUpEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MouseUpEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removes the first MouseUp helper with an equal delegate and unadvises its cookie.
		/// </summary>
		public void remove_MouseUpEvent(_IRt416VideoControlEvents_MouseUpEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_MouseUpEventDelegate != null && sinkHelper.m_MouseUpEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// MouseWheel handlers follow the same one-helper-per-add, one-cookie-per-helper rule.
		/// </summary>
		public void add_MouseWheelEvent(_IRt416VideoControlEvents_MouseWheelEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_MouseWheelEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// After this removes the final helper, m_aEventSinkHelpers is null, so any later remove
		/// returns at once until an add runs again.
		/// </summary>
		public void remove_MouseWheelEvent(_IRt416VideoControlEvents_MouseWheelEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_MouseWheelEventDelegate != null && sinkHelper.m_MouseWheelEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Click subscription. It calls Init first if a previous remove released the connection
		/// point.
		/// </summary>
		public void add_ClickEvent(_IRt416VideoControlEvents_ClickEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ClickEventDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Removing a handler that was never added for Click does nothing.
		/// </summary>
		public void remove_ClickEvent(_IRt416VideoControlEvents_ClickEventEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_ClickEventDelegate != null && sinkHelper.m_ClickEventDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Double-click subscription, stored in m_DblClickDelegate of its own helper.
		/// </summary>
		public void add_DblClick(_IRt416VideoControlEvents_DblClickEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_DblClickDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// Matches only the DblClick slot, so the same delegate registered under another kind is
		/// left alone.
		/// </summary>
		public void remove_DblClick(_IRt416VideoControlEvents_DblClickEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_DblClickDelegate != null && sinkHelper.m_DblClickDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Error handlers are advised like the others and count toward the same shared list.
		/// </summary>
		public void add_Error(_IRt416VideoControlEvents_ErrorEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_IRt416VideoControlEvents_SinkHelper sinkHelper = new _IRt416VideoControlEvents_SinkHelper();
				int pdwCookie = 0;
				this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_ErrorDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
		}

		/// <summary>
		/// The last remove of any kind, including Error, releases the shared connection point.
		/// </summary>
		public void remove_Error(_IRt416VideoControlEvents_ErrorEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						_IRt416VideoControlEvents_SinkHelper sinkHelper = (_IRt416VideoControlEvents_SinkHelper) this.m_aEventSinkHelpers[i];
						if (sinkHelper.m_ErrorDelegate != null && sinkHelper.m_ErrorDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The cast runs here, so an object that is not an IConnectionPointContainer throws at
		/// construction rather than at the first add.
		/// </summary>
		public _IRt416VideoControlEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
		}

		/// <summary>
		/// Calls Finalize directly, then GC.SuppressFinalize so the runtime does not run the
		/// finalizer again later.
		/// </summary>
		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}

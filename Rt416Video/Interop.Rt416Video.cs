/*
 * Receives calls on the control's event interface and forwards each one to the delegate field for
 * that event, so managed handlers run only after a delegate has been stored there. Every delegate
 * starts as null. Any method whose delegate is still null returns without doing anything, so that
 * event is dropped. Arguments pass through unchanged and in the same order.
 */
namespace Rt416Video
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden marks the type as hidden in type-library terms. ClassInterfaceType.None means COM
    /// sees only the implemented event interface, not a generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRt416VideoControlEvents_SinkHelper : _IRt416VideoControlEvents
    {
        /// <summary>
        /// The seven delegate fields are public, so code outside the class sets and clears them
        /// directly. If a combined delegate is stored, every handler in its invocation list runs on
        /// one call.
        /// </summary>
        public _IRt416VideoControlEvents_MouseDownEventEventHandler m_MouseDownEventDelegate;
        public _IRt416VideoControlEvents_MouseMoveEventEventHandler m_MouseMoveEventDelegate;
        public _IRt416VideoControlEvents_MouseUpEventEventHandler m_MouseUpEventDelegate;
        public _IRt416VideoControlEvents_MouseWheelEventEventHandler m_MouseWheelEventDelegate;
        public _IRt416VideoControlEvents_ClickEventEventHandler m_ClickEventDelegate;
        public _IRt416VideoControlEvents_DblClickEventHandler m_DblClickDelegate;
        public _IRt416VideoControlEvents_ErrorEventHandler m_ErrorDelegate;
        /// <summary>
        /// The constructor sets this to zero, and nothing else in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        public void MouseDownEvent(short a, short b, int c, int d)
        {
            if (this.m_MouseDownEventDelegate != null)
            {
                this.m_MouseDownEventDelegate(a, b, c, d);
                return;
            }
        }

        public void MouseMoveEvent(short a, short b, int c, int d)
        {
            if (this.m_MouseMoveEventDelegate != null)
            {
                this.m_MouseMoveEventDelegate(a, b, c, d);
                return;
            }
        }

        public void MouseUpEvent(short a, short b, int c, int d)
        {
            if (this.m_MouseUpEventDelegate != null)
            {
                this.m_MouseUpEventDelegate(a, b, c, d);
                return;
            }
        }

        /// <summary>
        /// Unlike the other mouse methods, this one has a fifth short argument, which is forwarded
        /// as the last delegate parameter.
        /// </summary>
        public void MouseWheelEvent(short a, short b, int c, int d, short e)
        {
            if (this.m_MouseWheelEventDelegate != null)
            {
                this.m_MouseWheelEventDelegate(a, b, c, d, e);
                return;
            }
        }

        public void ClickEvent(short a, short b, int c, int d)
        {
            if (this.m_ClickEventDelegate != null)
            {
                this.m_ClickEventDelegate(a, b, c, d);
                return;
            }
        }

        public void DblClick(short a, short b, int c, int d)
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate(a, b, c, d);
                return;
            }
        }

        public void Error(int a, string b)
        {
            if (this.m_ErrorDelegate != null)
            {
                this.m_ErrorDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the helper. The explicit null and
        /// zero assignments repeat the defaults the runtime already gives these fields.
        /// </summary>
        internal _IRt416VideoControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MouseDownEventDelegate = null;
            this.m_MouseMoveEventDelegate = null;
            this.m_MouseUpEventDelegate = null;
            this.m_MouseWheelEventDelegate = null;
            this.m_ClickEventDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ErrorDelegate = null;
        }
    }
}

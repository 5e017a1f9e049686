/*
 * Bridges callbacks from the COM video control's event interface to the Windows Forms wrapper
 * control. Each handler packs its raw arguments into an event-arguments object and passes it to
 * the matching raise method on the stored parent, with the parent as sender, so .NET subscribers
 * see the wrapper rather than this sink.
 */
namespace AxRt416Video {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// With no class interface generated, COM reaches this object only through the implemented
    /// event interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxCRt416VideoControlEventMulticaster : Rt416Video._IRt416VideoControlEvents {
        
        /// <summary>
        /// Set once by the constructor; every handler dereferences it, so a null parent makes each
        /// callback throw.
        /// </summary>
        private AxCRt416VideoControl parent;

        public AxCRt416VideoControlEventMulticaster(AxCRt416VideoControl parent) {
            this.parent = parent;
        }
        
        public virtual void MouseDownEvent(short sButton, short sShift, int x, int y) {
            _IRt416VideoControlEvents_MouseDownEventEvent e = new _IRt416VideoControlEvents_MouseDownEventEvent(sButton, sShift, x, y);
            this.parent.RaiseOnMouseDownEvent(parent, e);
        }
        
        public virtual void MouseMoveEvent(short sButton, short sShift, int x, int y) {
            _IRt416VideoControlEvents_MouseMoveEventEvent e = new _IRt416VideoControlEvents_MouseMoveEventEvent(sButton, sShift, x, y);
            this.parent.RaiseOnMouseMoveEvent(parent, e);
        }
        
        public virtual void MouseUpEvent(short sButton, short sShift, int x, int y) {
            _IRt416VideoControlEvents_MouseUpEventEvent e = new _IRt416VideoControlEvents_MouseUpEventEvent(sButton, sShift, x, y);
            this.parent.RaiseOnMouseUpEvent(parent, e);
        }
        
        /// <summary>
        /// Unlike the other mouse handlers, this one also forwards the wheel amount sDelta
        /// unchanged.
        /// </summary>
        public virtual void MouseWheelEvent(short sButton, short sShift, int x, int y, short sDelta) {
            _IRt416VideoControlEvents_MouseWheelEventEvent e = new _IRt416VideoControlEvents_MouseWheelEventEvent(sButton, sShift, x, y, sDelta); 
            this.parent.RaiseOnMouseWheelEvent(parent, e);
        }
        
        public virtual void ClickEvent(short sButton, short sShift, int x, int y) {
            _IRt416VideoControlEvents_ClickEventEvent e = new _IRt416VideoControlEvents_ClickEventEvent(sButton, sShift, x, y);
            this.parent.RaiseOnClickEvent(parent, e);
        }
        
        public virtual void DblClick(short sButton, short sShift, int x, int y) {
            _IRt416VideoControlEvents_DblClickEvent e = new _IRt416VideoControlEvents_DblClickEvent(sButton, sShift, x, y);
            this.parent.RaiseOnDblClick(parent, e);
        }
        
        /// <summary>
        /// Errors carry a number and description instead of button, shift and coordinates.
        /// </summary>
        public virtual void Error(int lNumber, string strDescription) {
            _IRt416VideoControlEvents_ErrorEvent e = new _IRt416VideoControlEvents_ErrorEvent(lNumber, strDescription);
            this.parent.RaiseOnError(parent, e);
        }
    }
}

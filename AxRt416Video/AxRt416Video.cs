/*
 * Hosts an ActiveX video control in a Windows Forms AxHost and exposes its properties, methods and
 * events as .NET members. AttachInterfaces gets the control as IRt416VideoControl and stores it in
 * ocx, which all the forwarding members share. Every member except BackColor checks ocx first and
 * throws InvalidActiveXStateException while it is null; otherwise it passes its arguments through
 * and returns the control's result unchanged. CreateHandle runs that attach step when ocx is still
 * null. CreateSink connects an event multicaster to the control's _IRt416VideoControlEvents
 * connection point and DetachSink disconnects it, while the internal RaiseOn methods invoke the
 * handler fields behind the public events.
 */
using Rt416Video;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxRt416Video
{
    /// <summary>
    /// The Clsid attribute and the string passed to the base constructor name the same class id.
    /// DefaultEvent makes MouseDownEvent the event a designer wires up when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("MouseDownEvent")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{334abde4-1207-410b-a227-dd91f3951213}")]
    public class AxCRt416VideoControl : AxHost
    {
        /// <summary>
        /// Set only in AttachInterfaces and null until that succeeds. A null here is what makes the
        /// forwarding members throw InvalidActiveXStateException.
        /// </summary>
        private IRt416VideoControl ocx;

        /// <summary>
        /// Created in CreateSink and handed to ConnectionPointCookie as the sink object for the
        /// control's event interface.
        /// </summary>
        private AxCRt416VideoControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection made in CreateSink and broken in DetachSink. It stays unset if CreateSink
        /// never runs or its constructor throws, and DetachSink's catch then absorbs the failed
        /// Disconnect call.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegate for the public MouseDownEvent. The six fields that follow do the same
        /// job for the other events, and each is read only by its matching RaiseOn method.
        /// </summary>
        private _IRt416VideoControlEvents_MouseDownEventEventHandler _IRt416VideoControlEvents_Event_MouseDownEvent;

        private _IRt416VideoControlEvents_MouseMoveEventEventHandler _IRt416VideoControlEvents_Event_MouseMoveEvent;

        private _IRt416VideoControlEvents_MouseUpEventEventHandler _IRt416VideoControlEvents_Event_MouseUpEvent;

        private _IRt416VideoControlEvents_MouseWheelEventEventHandler _IRt416VideoControlEvents_Event_MouseWheelEvent;

        private _IRt416VideoControlEvents_ClickEventEventHandler _IRt416VideoControlEvents_Event_ClickEvent;

        private _IRt416VideoControlEvents_DblClickEventHandler _IRt416VideoControlEvents_Event_DblClick;

        private _IRt416VideoControlEvents_ErrorEventHandler _IRt416VideoControlEvents_Event_Error;

        /// <summary>
        /// DispId -501 is the standard OLE dispatch id for a back color, and ComAliasName marks the
        /// COM side as an unsigned 32-bit OLE color rather than a Color.
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-501)]
        public override Color BackColor
        {
            get
            {
                // The live value is read from the control only when it exists (ocx is attached
                // once the control runs). Otherwise the value stored in the base Control is
                // returned. The OLE color is converted by ColorTranslator, as AxHost does (Mono's
                // AxHost implements neither PropsValid nor its color conversions).
                if ((object)this.ocx != null)
                    return ColorTranslator.FromOle(unchecked((int)this.ocx.BackColor));
                return base.BackColor;
            }
            set
            {
                // The base value is written first, so a color set before ocx exists is still
                // returned by the getter. That value is held only by the base Control.
                base.BackColor = value;
                // ToOle returns a signed int, and unchecked keeps its bits when it is stored as
                // the control's uint. For example, Color.Red becomes 0x000000FF, because the OLE
                // format puts red in the low byte and blue in the high byte.
                if ((object)this.ocx != null) this.ocx.BackColor = unchecked((uint)ColorTranslator.ToOle(value));
            }
        }

        /// <summary>
        /// DispId -515 is the standard OLE dispatch id for a window handle. The value is the
        /// control's own int, not the AxHost Handle.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [ComAliasName("System.Int32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-515)]
        public virtual int HWND
        {
            get
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("HWND", AxHost.ActiveXInvokeKind.PropertyGet);
                // This reads the control's reported handle directly, which can differ from the
                // handle the wrapper keeps, since CreateHandle makes no window here.
                return this.ocx.HWND;
            }
        }

        /// <summary>
        /// IPAddress, Port, Channel, Password and ExtendInfo have setters only, so callers can push
        /// these values but not read them back. Browsable(false) keeps them out of the property
        /// grid.
        /// </summary>
        [DispId(3)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string IPAddress
        {
            set
            {
                // For an interface-typed field this comparison is a reference check, the same as
                // the (object) casts used elsewhere.
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("IPAddress", AxHost.ActiveXInvokeKind.PropertySet);
                // The string goes to the control unchanged, with no format or null check on this
                // side.
                this.ocx.IPAddress = value;
            }
        }

        [Browsable(false)]
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Port
        {
            set
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("Port", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.Port = value;
            }
        }

        [DispId(5)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Channel
        {
            set
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("Channel", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.Channel = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string Password
        {
            set
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.Password = value;
            }
        }

        /// <summary>
        /// FrameDate and PlayerState are read-only and come straight from the control on each read,
        /// so nothing is cached here between calls.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FrameDate
        {
            get
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("FrameDate", AxHost.ActiveXInvokeKind.PropertyGet);
                return this.ocx.FrameDate;
            }
        }

        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PlayerState
        {
            get
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("PlayerState", AxHost.ActiveXInvokeKind.PropertyGet);
                // The int is returned as the control reports it; this wrapper gives its values no
                // meaning.
                return this.ocx.PlayerState;
            }
        }

        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short ExtendInfo
        {
            set
            {
                if ((object)this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ExtendInfo", AxHost.ActiveXInvokeKind.PropertySet);
                this.ocx.ExtendInfo = value;
            }
        }

        /// <summary>
        /// Each add and remove is marked Synchronized, which locks on this instance. Concurrent
        /// subscribe and unsubscribe calls therefore cannot lose a handler while the delegate field
        /// is being combined.
        /// </summary>
        public event _IRt416VideoControlEvents_MouseDownEventEventHandler MouseDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_MouseDownEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_MouseDownEvent -= value;
            }
        }

        public event _IRt416VideoControlEvents_MouseMoveEventEventHandler MouseMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_MouseMoveEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_MouseMoveEvent -= value;
            }
        }

        public event _IRt416VideoControlEvents_MouseUpEventEventHandler MouseUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_MouseUpEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_MouseUpEvent -= value;
            }
        }

        public event _IRt416VideoControlEvents_MouseWheelEventEventHandler MouseWheelEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_MouseWheelEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_MouseWheelEvent -= value;
            }
        }

        public event _IRt416VideoControlEvents_ClickEventEventHandler ClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_ClickEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_ClickEvent -= value;
            }
        }

        public event _IRt416VideoControlEvents_DblClickEventHandler DblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_DblClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_DblClick -= value;
            }
        }

        public event _IRt416VideoControlEvents_ErrorEventHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._IRt416VideoControlEvents_Event_Error += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._IRt416VideoControlEvents_Event_Error -= value;
            }
        }

        /// <summary>
        /// AxHost uses this class id to create the control. In this class the COM object itself is
        /// obtained later, in AttachInterfaces.
        /// </summary>
        public AxCRt416VideoControl() : base("334abde4-1207-410b-a227-dd91f3951213")
        {
        }

        /// <summary>
        /// StartLive and the setter-style camera methods return nothing. StopLive, StartPlay,
        /// StopPlay, Pause, FramePlay, Skip, FastPlay and Resume return the control's int as is.
        /// </summary>
        public virtual void StartLive()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartLive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.StartLive();
        }

        public virtual int StopLive()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopLive", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopLive();
        }

        public virtual int StartPlay(DateTime playTime)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StartPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The DateTime is marshalled to the control as it stands, with no range or time-zone
            // handling here.
            return this.ocx.StartPlay(playTime);
        }

        public virtual int StopPlay()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StopPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.StopPlay();
        }

        public virtual int Pause()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Pause();
        }

        public virtual int FramePlay()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FramePlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FramePlay();
        }

        public virtual int Skip(int skipType)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Skip", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // skipType goes through unchanged; its accepted values are defined by the control.
            return this.ocx.Skip(skipType);
        }

        public virtual int FastPlay(int step)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("FastPlay", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // step is passed as given, with no bounds check on this side.
            return this.ocx.FastPlay(step);
        }

        public virtual int Resume()
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Resume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Resume();
        }

        public virtual void SetVolume(int lVolume)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetVolume(lVolume);
        }

        public virtual void CameraPanTilt(short sAction)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraPanTilt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraPanTilt(sAction);
        }

        public virtual void CameraFocus(short sAction)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraFocus", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraFocus(sAction);
        }

        public virtual void CameraZoom(short sAction)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraZoom(sAction);
        }

        public virtual void CameraIris(short sAction)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraIris", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraIris(sAction);
        }

        public virtual void CameraAutoPan(short sAction)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraAutoPan", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraAutoPan(sAction);
        }

        /// <summary>
        /// Both shorts go to the control in the order received, the action first and the preset
        /// number second. CameraAUX and CameraPad follow the same pass-through pattern.
        /// </summary>
        public virtual void CameraPreset(short sAction, short sPoint)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraPreset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraPreset(sAction, sPoint);
        }

        public virtual void CameraAUX(short sAction, short sAUXNo)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraAUX", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraAUX(sAction, sAUXNo);
        }

        public virtual void CameraPad(short sX, short sY)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraPad", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CameraPad(sX, sY);
        }

        public virtual void CameraDirectControl(string strDirectCommand)
        {
            if ((object)this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CameraDirectControl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The command string is forwarded verbatim to the control.
            this.ocx.CameraDirectControl(strDirectCommand);
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster receives this wrapper, so the sink it represents is tied to this
                // instance.
                this.eventMulticaster = new AxCRt416VideoControlEventMulticaster(this);
                // This relies on ocx already being attached, because the connection point is
                // looked up on it. If ocx is null or the lookup fails, the exception is dropped
                // and cookie is left unset.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_IRt416VideoControlEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If cookie was never set, the resulting exception is caught here, so detaching
                // without a prior successful CreateSink has no visible effect.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If the cast or GetOcx fails, the exception is dropped and ocx stays null, so
                // every property and method below that checks ocx then throws
                // InvalidActiveXStateException instead of calling into the control.
                // Where AxHost made no COM object (Mono creates none), the control is the object
                // made from the class that constants.xml names for this CLSID (ComClass.{clsid}).
                this.ocx = (IRt416VideoControl)(GetOcx() ?? Activator.CreateInstance(Type.GetType(Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsString("ComClass.{334abde4-1207-410b-a227-dd91f3951213}"), true)));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mono's AxHost throws NotSupportedException here, since it creates no COM object and no
        /// window for it. The control is attached here instead and keeps no window of its own; no
        /// sink is made, as Mono's ConnectionPointCookie throws even from its finalizer.
        /// </summary>
        protected override void CreateHandle()
        {
            // The guard makes a later CreateHandle keep the control that is already attached
            // rather than replacing it. If attaching fails, ocx stays null and the next
            // CreateHandle tries again.
            if (this.ocx == null)
            {
                AttachInterfaces();
            }
        }

        /// <summary>
        /// These internal methods are the entry points for raising the wrapper's events from inside
        /// the assembly. Each one invokes its handler field with the sender and argument object it
        /// is given.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _IRt416VideoControlEvents_MouseDownEventEvent e)
        {
            // With no subscribers the field is null and the call does nothing, so raising an
            // unobserved event never throws.
            if (this._IRt416VideoControlEvents_Event_MouseDownEvent != null)
            {
                this._IRt416VideoControlEvents_Event_MouseDownEvent(sender, e);
            }
        }

        internal void RaiseOnMouseMoveEvent(object sender, _IRt416VideoControlEvents_MouseMoveEventEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_MouseMoveEvent != null)
            {
                this._IRt416VideoControlEvents_Event_MouseMoveEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _IRt416VideoControlEvents_MouseUpEventEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_MouseUpEvent != null)
            {
                this._IRt416VideoControlEvents_Event_MouseUpEvent(sender, e);
            }
        }

        internal void RaiseOnMouseWheelEvent(object sender, _IRt416VideoControlEvents_MouseWheelEventEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_MouseWheelEvent != null)
            {
                this._IRt416VideoControlEvents_Event_MouseWheelEvent(sender, e);
            }
        }

        internal void RaiseOnClickEvent(object sender, _IRt416VideoControlEvents_ClickEventEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_ClickEvent != null)
            {
                this._IRt416VideoControlEvents_Event_ClickEvent(sender, e);
            }
        }

        internal void RaiseOnDblClick(object sender, _IRt416VideoControlEvents_DblClickEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_DblClick != null)
            {
                this._IRt416VideoControlEvents_Event_DblClick(sender, e);
            }
        }

        internal void RaiseOnError(object sender, _IRt416VideoControlEvents_ErrorEvent e)
        {
            if (this._IRt416VideoControlEvents_Event_Error != null)
            {
                this._IRt416VideoControlEvents_Event_Error(sender, e);
            }
        }
    }
    /// <summary>
    /// Each handler delegate takes the sender plus one argument object from the classes below.
    /// Subscribers read the event data from that object's public fields.
    /// </summary>
    public delegate void _IRt416VideoControlEvents_MouseDownEventEventHandler(object sender, _IRt416VideoControlEvents_MouseDownEventEvent e);

    public delegate void _IRt416VideoControlEvents_MouseMoveEventEventHandler(object sender, _IRt416VideoControlEvents_MouseMoveEventEvent e);

    public delegate void _IRt416VideoControlEvents_MouseUpEventEventHandler(object sender, _IRt416VideoControlEvents_MouseUpEventEvent e);

    public delegate void _IRt416VideoControlEvents_MouseWheelEventEventHandler(object sender, _IRt416VideoControlEvents_MouseWheelEventEvent e);

    /// <summary>
    /// MouseDown, MouseMove, MouseUp, Click and DblClick all carry the same four fields: a button
    /// value, a shift value and x and y coordinates. Each constructor copies its parameters into
    /// the fields in that order.
    /// </summary>
    public class _IRt416VideoControlEvents_MouseDownEventEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;

        public _IRt416VideoControlEvents_MouseDownEventEvent(short sButton, short sShift, int x, int y)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IRt416VideoControlEvents_MouseMoveEventEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;

        public _IRt416VideoControlEvents_MouseMoveEventEvent(short sButton, short sShift, int x, int y)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IRt416VideoControlEvents_MouseUpEventEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;

        public _IRt416VideoControlEvents_MouseUpEventEvent(short sButton, short sShift, int x, int y)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// This is the same shape as the other mouse argument classes, with sDelta added as the last
    /// constructor parameter for the wheel amount.
    /// </summary>
    public class _IRt416VideoControlEvents_MouseWheelEventEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;
        public short sDelta;

        public _IRt416VideoControlEvents_MouseWheelEventEvent(short sButton, short sShift, int x, int y, short sDelta)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
            this.sDelta = sDelta;
        }
    }

    public delegate void _IRt416VideoControlEvents_ClickEventEventHandler(object sender, _IRt416VideoControlEvents_ClickEventEvent e);

    public class _IRt416VideoControlEvents_ClickEventEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;

        public _IRt416VideoControlEvents_ClickEventEvent(short sButton, short sShift, int x, int y)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _IRt416VideoControlEvents_DblClickEventHandler(object sender, _IRt416VideoControlEvents_DblClickEvent e);

    public class _IRt416VideoControlEvents_DblClickEvent
    {
        public short sButton;
        public short sShift;
        public int x;
        public int y;

        public _IRt416VideoControlEvents_DblClickEvent(short sButton, short sShift, int x, int y)
        {
            this.sButton = sButton;
            this.sShift = sShift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _IRt416VideoControlEvents_ErrorEventHandler(object sender, _IRt416VideoControlEvents_ErrorEvent e);

    /// <summary>
    /// This carries the control's error number and description exactly as they are given to the
    /// constructor.
    /// </summary>
    public class _IRt416VideoControlEvents_ErrorEvent
    {
        public int lNumber;
        public string strDescription;

        public _IRt416VideoControlEvents_ErrorEvent(int lNumber, string strDescription)
        {
            this.lNumber = lNumber;
            this.strDescription = strDescription;
        }
    }
}

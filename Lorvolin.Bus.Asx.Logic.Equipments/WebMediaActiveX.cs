/*
 * Wraps the WEBMEDIA ActiveX player as an IVideoActiveX for the screens. The constructor re-raises
 * the control's COM click and mouse events as ordinary Control events, and turns its RecordEnd
 * event into a Gap state followed by a BlackImage event. Display settings such as volume, mute and
 * zoom are plain auto-properties that other code reads and writes; this class does not push them
 * to the control. ShowStreamStatus is held in a field and copied into the control during
 * AttachInterfaces. FrameDate turns the control's time string into an AsDateTime using
 * FrameTimeZone.
 */
using System;
using System.Windows.Forms;

using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// WEBMEDIAの映像コントロール。表示する機器・カメラの情報を持ち、<see cref="IVideoActiveX"/>として画面に渡す。
    /// </summary>
    //-------------------------------------------------------------------------
    public class WebMediaActiveX : AxWebMedia, IVideoActiveX
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// ShowStreamStatus is kept here until the control is attached, since drivers set it right
        /// after the control is made.
        /// </summary>
        private int _showStreamStatus;

        //---------------------------------------------------------------------
        public WebMediaActiveX()
        //---------------------------------------------------------------------
        {
            // コントロールのマウス操作を画面のイベント(Click, MouseDown...)として通知する
            ClickEvent += delegate(object sender, _DWebMediaEvents_ClickEvent e) { OnClick(EventArgs.Empty); };
            // Each handler throws away the ActiveX event arguments and raises the matching Control
            // event. Only the mouse events carry a button and a position, and ToMouseEventArgs
            // converts those.
            DblClick += delegate(object sender, _DWebMediaEvents_DblClickEvent e) { OnDoubleClick(EventArgs.Empty); };
            MouseDownEvent += delegate(object sender, _DWebMediaEvents_MouseDownEvent e) { OnMouseDown(ToMouseEventArgs(e.button, e.x, e.y, 0)); };
            MouseMoveEvent += delegate(object sender, _DWebMediaEvents_MouseMoveEvent e) { OnMouseMove(ToMouseEventArgs(e.button, e.x, e.y, 0)); };
            MouseUpEvent += delegate(object sender, _DWebMediaEvents_MouseUpEvent e) { OnMouseUp(ToMouseEventArgs(e.button, e.x, e.y, 0)); };
            // Only the wheel event has a delta; the other mouse events pass 0.
            MouseWheelEvent += delegate(object sender, _DWebMediaEvents_MouseWheelEventEvent e) { OnMouseWheel(ToMouseEventArgs(e.button, e.x, e.y, e.delta)); };
            // 録画の途切れ(UseRecordGapEvent)は黒画像として通知する
            RecordEnd += delegate(object sender, EventArgs e)
            {
                // The state becomes Gap before BlackImage is raised, so handlers that read
                // IsRecordGap already see Gap.
                IsRecordGap = RecordStatus.Gap;
                // Skipped when there are no subscribers, because invoking a null delegate would
                // throw NullReferenceException.
                if (BlackImage != null)
                {
                    BlackImage(this, EventArgs.Empty);
                }
            };
        }

        /// <summary>機器ID</summary>
        public int EquipmentId { get; set; }

        /// <summary>カメラID</summary>
        public int CameraId { get; set; }

        /// <summary>
        /// 機器上のチャネル番号。機器IDとカメラIDから登録済みのカメラを引いて返す。
        /// </summary>
        public short ChannelNo
        {
            // Looked up again on every read instead of being cached, so a change to EquipmentId or
            // CameraId takes effect at once.
            get { return EquipmentManager.GetCameraKeyFromId(EquipmentId, CameraId).ChannelNo; }
        }

        /// <summary>このコントロール自身</summary>
        public AxHost AxHost
        {
            // Returns this same object, so code that holds only the interface can still reach the
            // hosting control.
            get { return this; }
        }

        /// <summary>
        /// 表示中画像の時刻。コントロールの時刻(機器のローカル時刻)とタイムゾーンから作る。
        /// </summary>
        AsDateTime IVideoActiveX.FrameDate
        {
            get
            {
                // Reads the control's own FrameDate string. A null or empty string means no frame
                // time is available, and the interface value is then null.
                string frameDate = FrameDate;
                if (string.IsNullOrEmpty(frameDate))
                {
                    return null;
                }
                // Parses the string, then builds the AsDateTime from it together with the
                // control's FrameTimeZone.
                return AsDateTime.FromLocalTime(AsDateTime.GetDateTimeFromString(frameDate, true), FrameTimeZone, false);
            }
        }

        /// <summary>状態(ライブ・再生)</summary>
        public VideoActiveXStatus Status { get; set; }

        /// <summary>電子ズームの倍率</summary>
        public ElectronicZoomValue ElectronicZoom { get; set; }

        /// <summary>音量(ライブ開始時に各機器がコントロールのVolumeに渡す)</summary>
        public int VolumeLevel { get; set; }

        /// <summary>カメラが音声に対応しているか</summary>
        public bool AudioPossibleScreen { get; set; }

        /// <summary>音声アイコンを表示するか</summary>
        public bool AudioIconDisplayMonitor { get; set; }

        /// <summary>ミュート(ライブ開始時に各機器がコントロールのMuteに渡す)</summary>
        public int MuteLevel { get; set; }

        /// <summary>表示の更新</summary>
        public int Monitor { get; set; }

        /// <summary>シーケンス表示中か</summary>
        public bool Sequence { get; set; }

        /// <summary>画像領域の拡大を使うか</summary>
        public bool DragZoomEnable { get; set; }

        /// <summary>SD情報</summary>
        public int SDStatus { get; set; }

        /// <summary>
        /// 録画の途切れの状態。再生開始時に各機器が戻し、途切れの通知(RecordEnd)でGapになる。
        /// </summary>
        public RecordStatus IsRecordGap { get; set; }

        /// <summary>
        /// ストリーム状態の表示(デバッグ用)。コントロールが付いた時に渡す。
        /// </summary>
        public override int ShowStreamStatus
        {
            // Reads return the held field and not the control's value, both before and after
            // attachment.
            get { return _showStreamStatus; }
            set { _showStreamStatus = value; }
        }

        /// <summary>映像が黒画像になった(録画の途切れ)</summary>
        public event EventHandler BlackImage;

        // AxHost では Click などのマウスイベントの登録が NotSupportedException になるため、
        // 画面へは Control のイベント(コンストラクタで OnClick などから発行)として渡す
        event EventHandler IVideoActiveX.Click { add { ((Control)this).Click += value; } remove { ((Control)this).Click -= value; } }
        event EventHandler IVideoActiveX.DoubleClick { add { ((Control)this).DoubleClick += value; } remove { ((Control)this).DoubleClick -= value; } }
        event MouseEventHandler IVideoActiveX.MouseDown { add { ((Control)this).MouseDown += value; } remove { ((Control)this).MouseDown -= value; } }
        event MouseEventHandler IVideoActiveX.MouseMove { add { ((Control)this).MouseMove += value; } remove { ((Control)this).MouseMove -= value; } }
        event MouseEventHandler IVideoActiveX.MouseUp { add { ((Control)this).MouseUp += value; } remove { ((Control)this).MouseUp -= value; } }
        /// <summary>
        /// MouseWheel subscribers receive the delta taken from the control's wheel event.
        /// </summary>
        event MouseEventHandler IVideoActiveX.MouseWheel { add { ((Control)this).MouseWheel += value; } remove { ((Control)this).MouseWheel -= value; } }

        /// <summary>
        /// VMDを使うかをコントロールに設定する。
        /// </summary>
        public bool SetVmdEnable(bool flag)
        {
            // The control takes an int flag, so true becomes 1 and false becomes 0. The method
            // always reports success.
            VmdEnable = flag ? 1 : 0;
            return true;
        }

        /// <summary>
        /// 遺留画像の位置。コントロールから位置は得られないため取得できない(false)。
        /// </summary>
        public bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey)
        {
            // The ref arguments are left untouched, so callers keep whatever values they passed
            // in.
            return false;
        }

        /// <summary>
        /// Attaches the control, then hands it the stream status setting kept so far.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // The base attach has to run first, because the generated wrapper throws
            // InvalidActiveXStateException when a property is used before its interface is
            // attached.
            base.AttachInterfaces();
            // Writing through base sends the held value to the control itself and not back into
            // this override's field.
            base.ShowStreamStatus = _showStreamStatus;
        }

        /// <summary>
        /// ActiveXのボタン(1:左 2:右 4:中)を画面のマウスイベントにする。
        /// </summary>
        private static MouseEventArgs ToMouseEventArgs(short button, int x, int y, int delta)
        {
            // MouseButtons.Left, Right and Middle are 0x100000, 0x200000 and 0x400000, so shifting
            // the ActiveX code left by 20 bits maps 1, 2 and 4 onto them. For example, button 2
            // gives 0x200000, which is Right. Clicks is always 1.
            return new MouseEventArgs((MouseButtons)(button << 20), 1, x, y, delta);
        }
    }
}

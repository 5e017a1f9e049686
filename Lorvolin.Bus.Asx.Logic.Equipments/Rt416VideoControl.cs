/*
 * Wraps the Rt416 ActiveX video control so screens can use it as an IVideoActiveX, and carries the
 * equipment and camera IDs of the picture it shows. The constructor turns each ActiveX click and
 * mouse event into the matching Control event. The explicit IVideoActiveX events subscribe to
 * those same Control events, so screen handlers are reached through OnClick, OnMouseDown and the
 * others. ChannelNo and FrameDate are worked out on every read, from EquipmentManager and from the
 * ActiveX frame time. The AVMD, trace-line, title, position and VMD members keep no state: setters
 * drop the value, and methods return -1 or false.
 */
using System;
using System.Windows.Forms;

using AxRt416Video;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// Rt416の映像コントロール。表示する機器・カメラの情報を持ち、<see cref="IVideoActiveX"/>として画面に渡す。
    /// AVMD枠・動線・タイトルの描画はこのコントロールにないため、その設定は受け取るだけで失敗(-1)を返す。
    /// </summary>
    //-------------------------------------------------------------------------
    public class Rt416VideoControl : AxCRt416VideoControl, IVideoActiveX
    //-------------------------------------------------------------------------
    {
        /// <summary>設定の失敗を表す戻り値</summary>
        private const int RESULT_NG = -1;

        //---------------------------------------------------------------------
        public Rt416VideoControl()
        //---------------------------------------------------------------------
        {
            // コントロールのマウス操作を画面のイベント(Click, MouseDown...)として通知する
            ClickEvent += delegate(object sender, _IRt416VideoControlEvents_ClickEventEvent e) { OnClick(EventArgs.Empty); };
            DblClick += delegate(object sender, _IRt416VideoControlEvents_DblClickEvent e) { OnDoubleClick(EventArgs.Empty); };
            // Mouse down, move and up go through ToMouseEventArgs with a wheel delta of 0; only
            // MouseWheelEvent below passes its sDelta.
            MouseDownEvent += delegate(object sender, _IRt416VideoControlEvents_MouseDownEventEvent e) { OnMouseDown(ToMouseEventArgs(e.sButton, e.x, e.y, 0)); };
            MouseMoveEvent += delegate(object sender, _IRt416VideoControlEvents_MouseMoveEventEvent e) { OnMouseMove(ToMouseEventArgs(e.sButton, e.x, e.y, 0)); };
            MouseUpEvent += delegate(object sender, _IRt416VideoControlEvents_MouseUpEventEvent e) { OnMouseUp(ToMouseEventArgs(e.sButton, e.x, e.y, 0)); };
            MouseWheelEvent += delegate(object sender, _IRt416VideoControlEvents_MouseWheelEventEvent e) { OnMouseWheel(ToMouseEventArgs(e.sButton, e.x, e.y, e.sDelta)); };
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
            // The camera is looked up on every read rather than cached, so a change to EquipmentId
            // or CameraId shows in the next read; what happens when no camera matches depends on
            // GetCameraKeyFromId.
            get { return EquipmentManager.GetCameraKeyFromId(EquipmentId, CameraId).ChannelNo; }
        }

        /// <summary>このコントロール自身</summary>
        public AxHost AxHost
        {
            // Returning this compiles as AxHost because the class derives from AxHost through the
            // ActiveX wrapper base class.
            get { return this; }
        }

        /// <summary>
        /// 表示中画像の時刻(このPCのローカル時刻)。時刻がなければnull。
        /// </summary>
        public new AsDateTime FrameDate
        {
            get
            {
                // This property hides the base string property of the same name, so the raw
                // ActiveX value has to be read through base.
                string frameDate = base.FrameDate;
                // Null and empty both mean there is no frame time, so callers must handle a null
                // AsDateTime rather than a parse failure.
                if (string.IsNullOrEmpty(frameDate))
                {
                    return null;
                }
                // A new AsDateTime is built from AsDateTime.GetDateTimeFromString on every read;
                // nothing is cached between reads.
                return new AsDateTime(AsDateTime.GetDateTimeFromString(frameDate, true));
            }
        }

        /// <summary>状態(ライブ・再生)</summary>
        public VideoActiveXStatus Status { get; set; }

        /// <summary>電子ズームの倍率</summary>
        public ElectronicZoomValue ElectronicZoom { get; set; }

        /// <summary>音量</summary>
        public int VolumeLevel { get; set; }

        /// <summary>カメラが音声に対応しているか</summary>
        public bool AudioPossibleScreen { get; set; }

        /// <summary>音声アイコンを表示するか</summary>
        public bool AudioIconDisplayMonitor { get; set; }

        /// <summary>ミュート</summary>
        public int MuteLevel { get; set; }

        /// <summary>表示の更新</summary>
        public int Monitor { get; set; }

        /// <summary>シーケンス表示中か</summary>
        public bool Sequence { get; set; }

        /// <summary>遺留画像を描くか</summary>
        public int LeaveImageEnable { get; set; }

        /// <summary>画像領域の拡大を使うか</summary>
        public bool DragZoomEnable { get; set; }

        /// <summary>SD情報</summary>
        public int SDStatus { get; set; }

        /// <summary>映像が黒画像になった</summary>
        public event EventHandler BlackImage;

        // AxHost では Click などのマウスイベントの登録が NotSupportedException になるため、
        // 画面へは Control のイベント(コンストラクタで OnClick などから発行)として渡す
        event EventHandler IVideoActiveX.Click { add { ((Control)this).Click += value; } remove { ((Control)this).Click -= value; } }
        /// <summary>
        /// Each add and remove casts to Control, so handlers registered through IVideoActiveX and
        /// through Control share one list and are raised by the same On... calls.
        /// </summary>
        event EventHandler IVideoActiveX.DoubleClick { add { ((Control)this).DoubleClick += value; } remove { ((Control)this).DoubleClick -= value; } }
        event MouseEventHandler IVideoActiveX.MouseDown { add { ((Control)this).MouseDown += value; } remove { ((Control)this).MouseDown -= value; } }
        event MouseEventHandler IVideoActiveX.MouseMove { add { ((Control)this).MouseMove += value; } remove { ((Control)this).MouseMove -= value; } }
        event MouseEventHandler IVideoActiveX.MouseUp { add { ((Control)this).MouseUp += value; } remove { ((Control)this).MouseUp -= value; } }
        event MouseEventHandler IVideoActiveX.MouseWheel { add { ((Control)this).MouseWheel += value; } remove { ((Control)this).MouseWheel -= value; } }

        // このコントロールにない描画の設定
        int IVideoActiveX.AvmdFrameValid { set { } }
        int IVideoActiveX.TraceLineValid { set { } }
        int IVideoActiveX.TraceLineColor { set { } }
        int IVideoActiveX.TraceLineSize { set { } }
        int IVideoActiveX.VMREnable { set { } }

        public int SetAvmdFrameConfig(int lFrameType, int lID) { return RESULT_NG; }
        public int SetAvmdFrameColor(int lFrameType, int lColor) { return RESULT_NG; }
        public int SetAvmdFrameEdgeSize(int lFrameType, int lWidth) { return RESULT_NG; }
        public int SetTitle(int id, string text, int x, int y, int align, string font, int size, int foreColor, int borderColor, int style) { return RESULT_NG; }
        public int DeleteTitle(int id) { return RESULT_NG; }
        /// <summary>
        /// GetPosition never writes the four ref coordinates, so after the false result callers
        /// still hold the values they passed in.
        /// </summary>
        public bool GetPosition(ref int sx, ref int sy, ref int ex, ref int ey) { return false; }
        public bool SetVmdEnable(bool flag) { return false; }

        /// <summary>
        /// ActiveXのボタン(1:左 2:右 4:中)を画面のマウスイベントにする。
        /// </summary>
        private static MouseEventArgs ToMouseEventArgs(short button, int x, int y, int delta)
        {
            // Shifting by 20 maps the ActiveX bits onto MouseButtons: 1<<20 is Left, 2<<20 is
            // Right and 4<<20 is Middle, and a combined value such as 3 becomes Left|Right. The
            // click count is always 1.
            return new MouseEventArgs((MouseButtons)(button << 20), 1, x, y, delta);
        }
    }
}

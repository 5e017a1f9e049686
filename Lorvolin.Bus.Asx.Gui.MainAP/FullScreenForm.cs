/*
 * Shows camera video in a borderless window that starts minimized and maximizes when first shown,
 * and hands all drawing and device commands to one ImageAreaUC. One constructor opens the window
 * for a single view. The other filters a sequence list into SeqImageInfoDictionary, and
 * tmrSequence_Tick then steps through that dictionary using _sequenceCount. Public alarm,
 * hardware-error and network-error handlers keep at most two AlarmMessageForm children stacked at
 * the bottom-right, play buzzer files and update icons in the main form's trees. CU950 and button
 * handlers send commands to the selected pane with the event manager's JudgmentFlag held false,
 * and most of them write an operation-log entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using System.Resources;
using System.Text;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// フルスクリーン表示する為のウィンドウクラス
    /// </summary>
    public class FullScreenForm : System.Windows.Forms.Form
    {
        #region 定数の定義
        /// <summary>タイプ　ライブ</summary>
        private const string COMMAND_TYPE_LIVE = "NW";
        /// <summary>コマンド機器情報</summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>コマンド機器情報</summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        /// <summary>カテゴリタイプ デフォルト</summary>
        private const String CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>カテゴリタイプ コントロール</summary>
        private const String CATEGORY_TYPE_CONTROL = "control";
        /// <summary> カテゴリタイプ ダウンロード</summary>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        /// <summary> カテゴリタイプ 再生</summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary> カテゴリタイプ アラームログ</summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        /// <summary> カテゴリタイプ ハードウェアエラーログ</summary>
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";
        /// <summary> カテゴリタイプ ネットワークエラーログ</summary>
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";
        /// <summary> カテゴリタイプ アラームリセット</summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";
        /// <summary> カテゴリタイプ 手動録画</summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        /// <summary> カテゴリタイプ 印刷</summary>
        private const string CATEGORY_TYPE_PRINT = "print";
        /// <summary> カテゴリタイプ プリセット</summary>
        private const string CATEGORY_TYPE_PRESET = "preset";
        /// <summary> icon状態　HD300 のイメージ番号</summary>
        private const int HD300_IMAGE_INDEX = 0;
        /// <summary> icon状態　ND300 のイメージ番号</summary>
        private const int ND300_IMAGE_INDEX = 1;
        /// <summary> icon状態　ND200 のイメージ番号</summary>
        private const int ND200_IMAGE_INDEX = 2;
        /// <summary> icon状態　PAN-TILTのイメージ番号 PAN-TILT可能</summary>
        private const int PAN_TILT_POSSIBLE_IMAGE_INDEX = 3;
        /// <summary> icon状態　PAN-TILTのイメージ番号 PAN-TILT不可</summary>
        private const int PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX = 4;
        /// <summary> icon状態　HD300× のイメージ番号</summary>
        private const int HD300_X_IMAGE_INDEX = 5;
        /// <summary> icon状態　ND300× のイメージ番号</summary>
        private const int ND300_X_IMAGE_INDEX = 6;
        /// <summary> icon状態　ND200× のイメージ番号</summary>
        private const int ND200_X_IMAGE_INDEX = 7;
        /// <summary> icon状態　PAN-TILTのイメージ番号 PAN-TILT可能×</summary>
        private const int PAN_TILT_POSSIBLE_X_IMAGE_INDEX = 8;
        /// <summary> icon状態　PAN-TILTのイメージ番号 PAN-TILT不可×</summary>
        private const int PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX = 9;
        /// <summary> icon状態　NT304のイメージ番号</summary>
        private const int NT304_IMAGE_INDEX = 10;
        /// <summary> icon状態　NT304×のイメージ番号</summary>
        private const int NT304_X_IMAGE_INDEX = 11;
        /// <summary> icon状態　rt416のイメージ番号</summary>
        private const int RT416_IMAGE_INDEX = 12;
       /// <summary> icon状態　rt416×のイメージ番号</summary>
        private const int RT416_X_IMAGE_INDEX = 13;
        /// <summary> icon状態　ND400のイメージ番号</summary>
        private const int ND400_IMAGE_INDEX = 14;
        /// <summary> icon状態　ND400×のイメージ番号</summary>
        private const int ND400_X_IMAGE_INDEX = 15;
        /// <summary> icon状態　HD600のイメージ番号</summary>
        private const int HD600_IMAGE_INDEX = 16;
        /// <summary> icon状態　HD600×のイメージ番号</summary>
        private const int HD600_X_IMAGE_INDEX = 17;
        /// <summary> icon状態　NV200のイメージ番号</summary>
        private const int NV200_IMAGE_INDEX = 18;
        /// <summary> icon状態　NV200×のイメージ番号</summary>
        private const int NV200_X_IMAGE_INDEX = 19;

        private const int FIRST_AUX = 1;
        private const int SECOND_AUX = 2;

        /// <summary>録画/再生状態時の再生状態設定時Playコマンド文字列</summary>
        private const string COMMANDNAME_PLAY = "Play";

        /// <summary>音の鳴り方選択　アラーム通知音</summary>
        private const int ALARM_SOUND = 0;
        /// <summary>音の鳴り方選択　トラブル通知音</summary>
        private const int TROUBLE_SOUND = 1;

        /// <summary>機種の識別子</summary>
        private const string ICON_TYPE = "IconType";

        /// <summary>一画面</summary>
        private const int ONE_SCREEN = 1;
        /// <summary>四画面</summary>
        private const int FOUR_SCREEN = 4;
        /// <summary>九画面</summary>
        private const int NINE_SCREEN = 9;
        /// <summary>十六画面</summary>
        private const int SIXTEEN_SCREEN = 16;

        #endregion
        #region メンバー変数
        /// <summary>デザイナ変数</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>画像表示エリア</summary>
        private ImageAreaUC uiaImageArea;
        /// <summary>シーケンスタイマ</summary>
        private System.Windows.Forms.Timer tmrSequence;
        /// <summary>ポップアップメニュー</summary>
        private System.Windows.Forms.ContextMenuStrip mnuPopUp;
        /// <summary>閉じるメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuCloseToolStripMenuItem;
        /// <summary>ダミー画面</summary>
        private System.Windows.Forms.PictureBox picDummyScreen;

        /// <summary>フォームのリソースマネージャ</summary>
        private System.Resources.ResourceManager _mainRM = new
            System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString",
                                           typeof(FullScreenForm).Assembly);

        /// <summary>画面の枚数</summary>
        private int _sequenceCount;

        /// <summary>シーケンス情報のリスト</summary>
        private SequenceListModel _seqListModel;
        /// <summary>画像表示の時間</summary>
        private int _seqInterval;

        /// <summary>
        /// シーケンス開始フラグ<br />
        /// true：シーケンス開始直後の状態<br />
        /// false : 通常時の状態
        /// </summary>
        private bool _sequenceStartFlag;

        ///<summary>シーケンスリストの情報格納用Dictionary</summary>
        private Dictionary<int, ImageAreaUC.ImageInfo[]> SeqImageInfoDictionary = new Dictionary<int, ImageAreaUC.ImageInfo[]>();

        /// <summary>再生中の機器モデル</summary>
        private FullScreenModeType _fullScreenMode;

        /// <summary>アラームメッセージの表示状態を示すフラグ</summary>
        private bool _displayAlarmMessageState;

        /// <summary>トラブルメッセージの表示状態を示すフラグ</summary>
        private bool _displayTroubleMessageState;

        /// <summary>全画面アラームメッセージフォーム</summary>
        private AlarmMessageForm _fullScreenAlarmPopupMessageForm;

        /// <summary>全画面トラブルメッセージフォーム</summary>
        private AlarmMessageForm _fullScreenTroublePopupMessageForm;
        /// <summary>アラーム発生タイプ</summary>
        private AsDateTime _alarmGenerationDate;

        /// <summary>トラブル発生タイプ</summary>
        private AsDateTime _troubleGenerationDate;

        /// <summary>アラームメッセージフォームで表示されるメッセージのメッセージ番号</summary>
        private string _alarmPopupMessageId;
        /// <summary>トラブルメッセージフォームで表示されるメッセージのメッセージ番号</summary>
        private string _troublePopupMessageId;

        /// <summary>最後に消した通知メッセージのフォームの種類</summary>
        private ClosePopupMessage _closePopupMessage = ClosePopupMessage.None;

        /// <summary>カメラ設定モード</summary>
        private CameraSetModeType _cameraSetMode;

        /// <summary>全画面表示を要求したカメラ情報</summary>
        private CameraModel _alarmCameraInfo = null;

        /// <summary>cu950表示画面にセットしたときに発生したイベントのイベントハンドラ</summary>
        private Cu950ControllerEventManager _cu950ControllerEventManager;

        /// <summary>
        /// Built once, when the form is created, from the date format and time notation in
        /// SettingData. ShowPopUpAlarmMessage uses it to turn an alarm time into the text shown on
        /// a popup that is already open. A settings change therefore reaches only forms created
        /// after it.
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary> ポップアップ表示の個数</summary>
        private int _dispPopupMessageCount = 1;

        /// <summary> ジャンプの間隔</summary>
        private int _JumpInterval;

        /// <summary>Autoドロップダウンリストのコントロールセレクトインデックス値</summary>
        private int _cboAuto;
        #endregion

        #region フルスクリーンモードの敵用

        /// <summary>フルスクリーンの再生のタイプ</summary>
        public enum FullScreenModeType
        {
            /// <summary>ライブ</summary>
            Live = 0,
            /// <summary>シーケンスライブ</summary>
            SequenceLive = 1,
            /// <summary>再生</summary>
            Play = 2,
            /// <summary>SD画像再生</summary>
            SDPlay = 3,
        }

        #endregion

        #region カメラの設定の敵用

        /// <summary>カメラの設定のタイプ</summary>
        public enum CameraSetModeType
        {
            /// <summary>選択エリアのみに設定</summary>
            SelectArea = 0,
            /// <summary>選択画面のみに設定</summary>
            OneArea = 1,
        }

        #endregion

        #region クローズポップアップメッセ−ジの敵用
        /// <summary>クローズポップアップ</summary>
        public enum ClosePopupMessage
        {
            /// <summary>なし</summary>
            None = 0,
            /// <summary>アラーム</summary>
            Alarm = 1,
            /// <summary>ハードウェアエラー</summary>
            HardwareError = 2,
            /// <summary>ネットワークエラー</summary>
            NetworkError = 3,
        }

        #endregion

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Popup forms added with Controls.Add
            // are child controls, so the base Form disposal of its control tree handles them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Calling the base last lets Form release its handle and child controls after the
            // designer components have been disposed.
            base.Dispose(disposing);
        }

        /// <summary>デザインのInitialize</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrSequence = new System.Windows.Forms.Timer(this.components);
            this.mnuPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uiaImageArea = new ImageAreaUC();
            this.picDummyScreen = new System.Windows.Forms.PictureBox();
            this.mnuPopUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrSequence
            // 
            this.tmrSequence.Tick += new System.EventHandler(this.tmrSequence_Tick);
            // 
            // mnuPopUp
            // 
            this.mnuPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuCloseToolStripMenuItem});
            this.mnuPopUp.Name = "mnuPopUp";
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FullScreenForm));
            resources.ApplyResources(this.mnuPopUp, "mnuPopUp");
            // 
            // mnuCloseToolStripMenuItem
            // 
            this.mnuCloseToolStripMenuItem.Name = "mnuCloseToolStripMenuItem";
            resources.ApplyResources(this.mnuCloseToolStripMenuItem, "mnuCloseToolStripMenuItem");
            this.mnuCloseToolStripMenuItem.Click += new System.EventHandler(this.mnuCloseToolStripMenuItem_Click);
            // 
            // uiaImageArea
            // 
            this.uiaImageArea.AreaPosition = ImageAreaUC.AreaPositionType.Left; 
            this.uiaImageArea.Monitor = AsLogicMain.AppType.MAIN_AP_APPTYPE; 
            this.uiaImageArea.BackColor = System.Drawing.Color.Black;
            this.uiaImageArea.ClickScreenChanges = false;
            this.uiaImageArea.ContextMenuStrip = this.mnuPopUp;
            this.uiaImageArea.DateFormat = Lorvolin.Bus.Asx.FW.DateLib.AsDateFormat.Numeric;
            resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
            this.uiaImageArea.Name = "uiaImageArea";
            this.uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;
            this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.PlayTime")));
            this.uiaImageArea.SelectAreaElectronicZoom = ImageAreaUC.ElectronicZoomType.OneTimes;
            this.uiaImageArea.SelectFrame = false;
            this.uiaImageArea.AreaModeChange += new ImageAreaUC.NumberOfAreaChange(this.uiaImageArea_AreaModeChange);
            this.uiaImageArea.SelectAreaChanging += new System.EventHandler(this.uiaImageArea_SelectAreaChanging);
            this.uiaImageArea.AreaPanTiltClick +=new Logic.Equipments.ImageClickEventHandler(this.uiaImageArea_AreaPanTiltClick);
            this.uiaImageArea.Load += new System.EventHandler(this.uiaImageArea_Load);
            this.uiaImageArea.AreaDoubleClick += new System.EventHandler(this.uiaImageArea_AreaDoubleClick);
            this.uiaImageArea.AreaDragAndZoom += new ImageAreaUC.AreaDragAndZoomDelegate(uiaImageArea_DragAndZoom);

            // 
            // picDummyScreen
            // 
            this.picDummyScreen.BackColor = System.Drawing.Color.Transparent;
            this.picDummyScreen.ErrorImage = null;
            resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
            this.picDummyScreen.Name = "picDummyScreen";
            this.picDummyScreen.TabStop = false;
            // 
            // _FullScreenForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Drawing.Color)(System.Drawing.Color.FromArgb(48, 47, 47))).ToArgb());
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.mnuPopUp;
            this.Controls.Add(this.picDummyScreen);
            this.Controls.Add(this.uiaImageArea);
              this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
              this.KeyPreview = true;
              this.MaximizeBox = false;
              this.MinimizeBox = false;
              this.Name = "FullScreenForm";
              this.ShowIcon = false;
              this.ShowInTaskbar = false;
              this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
              this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FullScreenForm_FormClosed);
              this.Shown += new System.EventHandler(this.FullScreenForm_Shown);
              this.KeyPress += new KeyPressEventHandler(FullScreenForm_KeyPress);
              this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullScreenForm_FormClosing);
              this.mnuPopUp.ResumeLayout(false);
              ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
              this.ResumeLayout(false);

        }

        /// <summary>
        /// デザインを変更するメソッド
        /// </summary>
        private void ChageDesigner()
        {
            //色を変更する
            switch (SettingData.Instance.Design)
            {
                // Blue keeps the dark grey set in InitializeComponent, and unknown design values
                // fall through the same way, so only Silver changes anything.
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    //銀色に変更する
                    this.BackColor = Color.FromArgb(95, 95, 95);
                    // Silver uses (95,95,95) instead of the designer's (48,47,47). Only the form
                    // background changes; the image area keeps the black set in
                    // InitializeComponent.
                    break;
                default:
                    break;
            }
        }


        #region プロパティ

        #region FormClosedBeforeイベント

        /// <summary>FormClosedBefore発生時に発行されるイベントハンドラ</summary>
        private EventHandler formClosedBefore = null;
        /// <summary>FormClosedBefore イベントハンドラ</summary>
        public event EventHandler FormClosedBefore
        {
            // Handlers are stored in the private formClosedBefore delegate instead of a field-like
            // event. FullScreenForm_FormClosed is the one place in this class that invokes it,
            // after the operation-log entry.
            add
            {
                // Delegate.Combine returns a new multicast delegate. Adding the same handler twice
                // makes it run twice when the form closes.
                formClosedBefore = (EventHandler)Delegate.Combine(formClosedBefore, value);
            }
            remove
            {
                // Delegate.Remove takes out only the last matching entry. Removing a handler that
                // was never added leaves the list as it was.
                formClosedBefore = (EventHandler)Delegate.Remove(formClosedBefore, value);
            }
        }

        #endregion

        /// <summary> 情報バー表示、非表示 </summary>
        public bool InformationBar
        {
            get
            {
                // Passes straight through to the image area, so the form keeps no copy of the
                // information-bar state.
                return this.uiaImageArea.ImageInformation;
            }
            set
            {
                this.uiaImageArea.ImageInformation = value;
            }
        }

        /// <summary>フルスクリーンの表示タイプ</summary>
        public FullScreenModeType FullScreenMode
        {
            get
            {
                // Read-only from outside and changed only by this class's start, play, alarm and
                // controller methods. The single-view constructor never sets it, so it starts as
                // Live, the enum's zero value.
                return this._fullScreenMode;
            }
        }

        /// <summary>エリア情報</summary>
        public ImageAreaUC.AreaInfo[] AreaImageData
        {
            get
            {
                // Whole-area pane data read from the image area. Setting it replaces what the
                // image area holds and leaves _fullScreenMode unchanged.
                return this.uiaImageArea.AreaImageData;
            }
            set
            {
                this.uiaImageArea.AreaImageData = value;
            }
        }

        /// <summary>選択エリアモード</summary>
        public ImageAreaUC.AreaModeType AreaMode
        {
            get
            {
                // The layout enum lives in the image area. CuController_DisplayScreenChange calls
                // Restart after each of its own layout changes, but assigning through this
                // property does not.
                return this.uiaImageArea.AreaMode;
            }
            set
            {
                this.uiaImageArea.AreaMode = value;
            }
        }

        /// <summary>　選択エリア 種類</summary>
        public int SelectAreaNo
        {
            get
            {
                // Maps to the image area's SelectPositon. Every camera-control handler in this
                // class passes this same index as the target pane.
                return this.uiaImageArea.SelectPositon;
            }
            set
            {
                this.uiaImageArea.SelectPositon = value;
            }
        }

        /// <summary>再生時の日付と時間</summary>
        public AsDateTime Playtime
        {
            get
            {
                // Stored only in the image area. StartPlay receives its own time argument and does
                // not read this value.
                return this.uiaImageArea.Playtime;
            }
            set
            {
                this.uiaImageArea.Playtime = value;
            }
        }

        /// <summary>カメラの設定モード</summary>
        public CameraSetModeType CameraSetMode
        {
            get
            {
                // Read only by the camera-argument StartLive, which picks the single-image call
                // for SelectArea and the array call for OneArea. Its default is SelectArea, the
                // zero value.
                return this._cameraSetMode;
            }
            set
            {
                this._cameraSetMode = value;
            }
        }
        ///<summary>アラーム通知の状態</summary>
        public AlarmMessageForm AlarmPopupMessageForm
        {
            get
            {
                // Null until the first alarm popup is built. After that popup closes, the
                // reference is kept; it is disposed and replaced only when ShowPopUpAlarmMessage
                // builds the next alarm popup.
                return this._fullScreenAlarmPopupMessageForm;
            }
        }

        ///<summary>トラブル通知の状態</summary>
        public AlarmMessageForm TroublePopupMessageForm
        {
            get
            {
                // Holds the shared trouble slot, used for both hardware and network errors. Like
                // the alarm reference, it survives a close and is replaced only by the next new
                // trouble popup.
                return this._fullScreenTroublePopupMessageForm;
            }
        }

        /// <summary>全画面表示要求時のカメラモデル</summary>
        public CameraModel AlarmCameraInfo
        {
            get
            {
                // Filled either by AlarmEventHandler when the alarm's camera resolves, or by
                // ShowPopUpAlarmMessage while the field is still null. amf_Closed reads it to
                // start live or play for that camera.
                return this._alarmCameraInfo;
            }
        }

        /// <summary>ポップアップ表示メッセージの ID</summary>
        public string AlarmPopupMessageId
        {
            get
            {
                // Holds the raw message ID, not the translated text from
                // SetPopupDisplayAlarmMessage. It is stored every time an alarm-type popup is
                // created or updated.
                return this._alarmPopupMessageId;
            }
        }

        /// <summary>ポップアップ表示メッセージの ID</summary>
        public string TroublePopupMessageId
        {
            get
            {
                // Network and hardware errors both write this, because both go through the trouble
                // branch of ShowPopUpAlarmMessage.
                return this._troublePopupMessageId;
            }
        }
        /// <summary>アラームポップアップ表示状態</summary>
        public bool DisplayAlarmPopupMessageState
        {
            get
            {
                // True from the creation of an alarm popup until amf_Closed handles its close.
                // Updating an open popup leaves it true.
                return this._displayAlarmMessageState;
            }
        }

        /// <summary>トラブルポップアップ表示状態</summary>
        public bool DisplayTroublePopupMessageState
        {
            get
            {
                // Same life cycle as the alarm flag, but for the shared trouble slot.
                return this._displayTroubleMessageState;
            }
        }

        /// <summary>アラームのポップアップ表示の発生日時</summary>
        public AsDateTime AlarmGenerationDate
        {
            get
            {
                // The raw AsDateTime of the latest alarm shown or updated, kept beside the
                // formatted text on the popup.
                return this._alarmGenerationDate;
            }
        }

        /// <summary>トラブルのポップアップ表示の発生日時</summary>
        public AsDateTime TroubleGenerationDate
        {
            get
            {
                // Latest hardware or network error time. For network errors it comes from
                // RiseNetworkErrorTime.
                return this._troubleGenerationDate;
            }
        }

        /// <summary>アラームポップアップのトップか格納するもの</summary>
        public int AlarmPopupMessageFormLocation
        {
            get
            {
                // Reads the alarm popup directly, so it throws NullReferenceException before any
                // alarm popup exists. Because the popup is a child control, Y is measured from the
                // top of this form's client area.
                return this._fullScreenAlarmPopupMessageForm.Location.Y;
            }
        }

        /// <summary>最後に消した通知メッセージのフォームの種類</summary>
        public FullScreenForm.ClosePopupMessage LastClosePopupMessage
        {
            get
            {
                // amf_Closed sets this to Alarm for type 0 popups, HardwareError for type 1 and
                // NetworkError for any other type. It stays None until the first popup closes.
                return this._closePopupMessage;
            }
        }

        /// <summary>ジャンプの間隔</summary>
        public int JumpInterval
        {
            get 
            { 
                // Holds an index from 0 to 5 that ChangesCboJumpIntervalTextIntoTime turns into a
                // span. Any other value produces a zero-length jump.
                return this._JumpInterval; 
            }
            set 
            { 
                // Not range-checked; the conversion method decides what each value means.
                _JumpInterval = value; 
            }
        }

        /// <summary>Autoドロップダウンリストのコントロールセレクトインデックス値</summary>
        public int CboAuto
        {
            get 
            { 
                // Index read by picStartAuto_MouseClick to choose among eight automatic camera
                // modes, 0 to 7.
                return _cboAuto;
            }
            set 
            { 
                // Values outside 0 to 7 make the auto-start handler send nothing, though it still
                // toggles the cursor and JudgmentFlag.
                _cboAuto = value;
            }
        }

        /// <summary>フルスクリーンの再生中のタイプ</summary>
        public ImageAreaUC.PlayStateType GetPlayStateTypeObject
        {
            get
            {
                // This is the image area's own play state, kept apart from _fullScreenMode.
                // Handlers in this class test one or the other, so the two are not
                // interchangeable.
                return this.uiaImageArea.PlayState;
            }
        }

        #endregion        

        #region コンストラクタ

        /// <summary>再生モードのフルスクリーン</summary>
        /// <param name="cu950ControllerEventManager">cu950コントローラのManagerオブジェクト</param>
        public FullScreenForm(Cu950ControllerEventManager cu950ControllerEventManager)
            
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm()");

            //現在のユーザーインターフェースのカルチャーを変更
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
            // The UI culture is set just before this call so that ApplyResources loads layout and
            // text for the configured culture. Calling InitializeComponent first would load the
            // thread's previous culture.
            InitializeComponent();

            //Uc_imageAreaにシーケンスプロパティの設定
            this.uiaImageArea.Sequence = false;

            // ボリューム情報の設定
            uiaImageArea.Volume = MainForm.MainFormInstance.Volume;

            // ミュート情報の設定
            uiaImageArea.Mute = MainForm.MainFormInstance.Mute;

            // ズーム操作
            uiaImageArea.MouseWheel += new MouseEventHandler(uiaImageArea_AreaMouseWheel);

            // デザインの変更
            ChageDesigner();

            //Uc_ImageAreaのフォント情報
            this.uiaImageArea.DateFormat = SettingData.Instance.DateFormat; 

            //Uc_ImageAreaの時間表示情報
            this.uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;



            //エリア枠線表示のプロパティの設定
            this.uiaImageArea.SelectFrame = true;

            // Kept for the CU950 handlers, which set its JudgmentFlag around each command and
            // clear it when the selected pane changes. ShowPopUpAlarmMessage also hands new alarm
            // popups to it.
            this._cu950ControllerEventManager = cu950ControllerEventManager;

            // Both display toggles are copied from the main form once, here. Later changes on the
            // main form do not reach an open full-screen window through this code.
            this.uiaImageArea.AvmdFrameValid = MainForm.MainFormInstance.AvmdFrameValid;
            this.uiaImageArea.TraceLineValid = MainForm.MainFormInstance.TraceLineValid;

            // Each AVMD setting is read from ConstantManager by key as an int. The sequence
            // constructor reads the same keys the same way, so a new setting must be added in both
            // places.
            this.uiaImageArea.VmrModeOff = ConstantManager.Instance.GetAsInt("Operation_VMRmodeOFF");
            this.uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");

            // The before and after frame colours are passed through as raw integers, without
            // conversion.
            this.uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
            this.uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");

            // Frame size is passed through unchanged.
            this.uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");

            this.uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
            // Integer division by 1000: a stored 2500 becomes 2, and any value under 1000 becomes
            // 0.
            this.uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;
            this.uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

            // AVMD関連 表示方法（動き検知枠のみ　動体軌跡のみ　両方）　動き検知枠のタイプ（背景グレー枠付き　「に」枠付き）設定
            if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
            {
                // The two constants combine into four values: Category 1 with Id 1 gives 0,
                // Category 1 with another Id gives 1, another Category with Id 1 gives 2, and all
                // remaining cases give 3.
                if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                {
                    this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
                }
                else
                {
                    this.uiaImageArea.AvmdFrameConfigIdCategory = 1;
                }
            }
            else if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
            {
                // Reached when AvmdFrameCategory is anything other than 1 and AvmdFrameId is 1.
                this.uiaImageArea.AvmdFrameConfigIdCategory = 2;
            }
            else
            {
                // Both constants differ from 1.
                this.uiaImageArea.AvmdFrameConfigIdCategory = 3;
            }
        }

        /// <summary>　シーケンスのフルスクリーン</summary>
        /// <param name="seqListModel">シーケンスモデル</param>
        /// <param name="seqInterval">画像の表示間隔の時間</param>
        /// <param name="cu950ControllerEventManager">cu950コントローラのManagerオブジェクト</param>
        public FullScreenForm(SequenceListModel seqListModel, int seqInterval, Cu950ControllerEventManager cu950ControllerEventManager)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm() シーケンス");

            //現在のユーザーインターフェースのカルチャーを変更
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
            // Culture is set before resources here as well. Unlike the single-view constructor,
            // this one never sets SelectFrame to true, so it keeps the designer value false.
            InitializeComponent();

            //Uc_imageAreaにシーケンスプロパティの設定
            this.uiaImageArea.Sequence = true;
            // シーケンス時のAudioエリア番号、Audioエリアの俺画面でのオーデｈイオ停止
            this.uiaImageArea.AudioAreaStop = ConstantManager.Instance.GetAsInt("SequenceAudioStop");

            // ボリューム情報の設定
            uiaImageArea.Volume = MainForm.MainFormInstance.Volume;

            // ミュート情報の設定
            uiaImageArea.Mute = MainForm.MainFormInstance.Mute;

            // ズーム操作
            uiaImageArea.MouseWheel +=new MouseEventHandler(uiaImageArea_AreaMouseWheel);

            // デザインの変更
            ChageDesigner();

            //Uc_ImageAreaのフォント情報
            this.uiaImageArea.DateFormat = SettingData.Instance.DateFormat;

            //Uc_ImageAreaの時間表示情報
            this.uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;

            //画像表示の時間の設定
            this._seqInterval = seqInterval;

            //フルスクリーンの再生タイプのプロパティの設定
            this._fullScreenMode = FullScreenModeType.SequenceLive;

            //画面クリックよる分割画面切り替えプロパティの設定
            this.uiaImageArea.ClickScreenChanges = false;

            //シーケンス出力判定に使用するプロパティの設定
            this._sequenceStartFlag = true;

            //シーケンスリストの判定
            if (this.DecisionSequenceList(seqListModel))
            {
                //シーケンスタイマの開始
                this.tmrSequence.Enabled = true;
            }
            else
            {
                //タイマーの停止
                this.tmrSequence.Enabled = false;
            }

            // Assigned after the timer was enabled. That order is harmless because a Forms timer
            // ticks through the UI thread's message loop, which cannot run before the constructor
            // returns.
            this._cu950ControllerEventManager = cu950ControllerEventManager;


            // The AVMD setup below repeats the single-view constructor exactly, including the
            // four-way frame category mapping.
            this.uiaImageArea.AvmdFrameValid = MainForm.MainFormInstance.AvmdFrameValid;
            this.uiaImageArea.TraceLineValid = MainForm.MainFormInstance.TraceLineValid;

            this.uiaImageArea.VmrModeOff = ConstantManager.Instance.GetAsInt("Operation_VMRmodeOFF");
            this.uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");

            this.uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
            this.uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");

            this.uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");

            this.uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
            // As in the other constructor, 2500 becomes 2 after integer division.
            this.uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000; 
            this.uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

            // AVMD関連 表示方法（動き検知枠のみ　動体軌跡のみ　両方）　動き検知枠のタイプ（背景グレー枠付き　「に」枠付き）設定
            if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
            {
                // Category 1 with Id 1 gives 0; with any other Id it gives 1.
                if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                {
                    this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
                }
                else
                {
                    this.uiaImageArea.AvmdFrameConfigIdCategory = 1;
                }
            }
            else if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
            {
                // A Category other than 1 with Id 1 gives 2; any other pair gives 3.
                this.uiaImageArea.AvmdFrameConfigIdCategory = 2;
            }
            else
            {
                this.uiaImageArea.AvmdFrameConfigIdCategory = 3;
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>前処理なしのLoadイベント</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void uiaImageArea_Load(object sender, EventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "uiaImageArea_Load()");
       
        }

        /// <summary>初回が以前 シーンのイベント処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void FullScreenForm_Shown(object sender, EventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_Shown()");
            //ウィンドウ状態の変更(最大化)
            this.WindowState = FormWindowState.Maximized;
            //アラームメッセージ、トラブルメッセージの表示状態を判定
            if ((_fullScreenTroublePopupMessageForm != null) && (_fullScreenAlarmPopupMessageForm != null))
            {
                //システム通知の表示位置を変更する
                if (MainForm.MainFormInstance.PopupMsgTopState) 
                {    
                    // Shown fires once, after the form first appears. It maximizes the window,
                    // which the designer starts minimized, and then moves any existing popups,
                    // whose positions were computed from the smaller size. With both popups
                    // present, PopupMsgTopState decides which one gets the upper slot (top edge at
                    // Height - 342) and which the lower slot (Height - 171). Both sit 276 pixels
                    // in from the right edge.
                    this._fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 276, 
                                                                      this.Height - 342);
                    this._fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 276,
                                                                      this.Height - 171);
                }
                else
                {
                    // Opposite stacking: trouble on top, alarm below. This test checks for
                    // non-null references, so a popup that closed but was never replaced still
                    // counts.
                    this._fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 276, 
                                                                      this.Height - 342);
                    this._fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 276, 
                                                                      this.Height - 171);
                }
            }
            else
            {
                // At most one reference is set here. The display flags choose which popup moves to
                // the lower slot, and if neither flag is true nothing moves.
                if (this._displayAlarmMessageState)
                {
                    //アラームのポップアップの位置を変更する
                    this._fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 276, 
                                                                      this.Height - 171);
                }
                else if (this._displayTroubleMessageState)
                {
                    //トラブルのポップアップの位置を変更する
                    this._fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 276, 
                                                                      this.Height - 171);
                }
            }
        }

        /// <summary>キープレス時の処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void FullScreenForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_KeyPress()");
            // Character 27 is the ASCII Escape code. KeyPreview, set in InitializeComponent, lets
            // the form see the key even while the image area has focus.
            if ((Char)27 == e.KeyChar)
            {
                // Close runs FormClosing, which stops all panes, and then FormClosed, which logs
                // and raises FormClosedBefore. Handled marks the key as consumed.
                this.Close();
                e.Handled = true;
            }
        }

        /// <summary>終了直前の処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void FullScreenForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_FormClosing() Start");
            // Stopping every pane here runs before the window and its child controls are
            // destroyed. FormClosed follows only after this handler returns.
            this.uiaImageArea.StopAllArea();

            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_FormClosing() End");
        }

        /// <summary>終了時のイベント処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void FullScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_FormClosed() Start");

            // The log entry depends only on the mode at close time. A sequence form that an alarm
            // popup switched to live or play logs the back entry, not the sequence-stop entry.
            if (this._fullScreenMode == FullScreenModeType.SequenceLive)
            {
                //シーケンス終了
                OperationLogWriter.Write("OPE_LOG_SEQ_CLICK_SEQ_STOP", 0, 0, "OPE_LOG_FORMNAME_MAIN");
            }
            else
            {
                //戻る
                OperationLogWriter.Write("OPE_LOG_BACK_FULLSCREEN", 0, 0, "OPE_LOG_FORMNAME_MAIN");
            }

            //登録されているイベントの実行
            if (this.formClosedBefore != null)
            {
                // Subscribers run after the log line, while the form is still closing. Without the
                // null check, a form with no subscribers would throw here.
                formClosedBefore(this, EventArgs.Empty);
            }

            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "FullScreenForm_FormClosed() End");
        }

        /// <summary>終了の処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        public void mnuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "mnuCloseToolStripMenuItem_Click() Start");

            // Public so other code can close the form the same way the context menu does. It goes
            // through the same FormClosing and FormClosed steps as Escape.
            this.Close();

            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "mnuCloseToolStripMenuItem_Click() End");
        }

        /// <summary>シーケンステイマーのイベント処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void tmrSequence_Tick(object sender, EventArgs e)
        {
            // Each tick shows one group from SeqImageInfoDictionary and then advances
            // _sequenceCount. The designer leaves Interval at the Forms timer default of 100 ms,
            // so the first tick comes shortly after the form opens. Each tick then sets Interval
            // to _seqInterval. The timer is disabled during the work and re-enabled at the end, so
            // the next tick is counted from when this one finishes.
            int s_time = Environment.TickCount;
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "tmrSequence_Tick() Start");

            //シーケンス情報の判定
            if (this._seqListModel == null)
            {
                // Returning here also skips the disable and re-enable below, so the timer's
                // enabled state is left as it was.
                return;
            }
            //タイマを一時停止
            this.tmrSequence.Enabled = false;

            //画像表示の時間の再設定
            this.tmrSequence.Interval = this._seqInterval;

            // Read on every tick, so a changed constant applies from the next group. A value of 0
            // turns off the screenshot overlay path entirely.
            int sequenceChangingSleepTime = ConstantManager.Instance.GetAsInt("SequenceChangingSleepTime");
            // After DecisionSequenceList the keys run from 0 to Count - 1, matching the range of
            // _sequenceCount. A missing key would throw KeyNotFoundException.
            ImageAreaUC.ImageInfo[] infoArray = SeqImageInfoDictionary[_sequenceCount];

            // The overlay path is skipped on the first tick, when there is no earlier picture to
            // capture, and whenever the sleep time is 0.
            if ((sequenceChangingSleepTime == 0) || this._sequenceStartFlag == true)
            {
                // The first tick, or a change in image count, takes the full multi-image call.
                // Example: going from a 4-image group to a 9-image group takes the full call;
                // going from one 4-image group to another takes the speed-up call.
                if (this._sequenceStartFlag == true || this.uiaImageArea.ImageCount != infoArray.Length)
                {
                    //複数の分割画面の描画
                    this.uiaImageArea.StartLiveMultitudeImage(infoArray);
                }
                else
                {
                    // Used when this is not the first tick and the image count matches what the
                    // area already shows.
                    this.uiaImageArea.StartLiveMultiForSequenceSpeedup(infoArray);
                }

                //フラグを元に戻す
                this._sequenceStartFlag = false;
            }
            else
            {
                //エリアの再構築
                try
                {
                    // Bounds is in the form's client coordinates, so it is converted to screen
                    // coordinates for CopyFromScreen. That call reads pixels from the screen, not
                    // from the control.
                    Rectangle rect = this.RectangleToScreen(this.uiaImageArea.Bounds);

                    // The bitmap is exactly the area's size. A failure anywhere in this block is
                    // only logged; the rebuild below still runs, and the overlay may stay hidden.
                    Bitmap screenImage = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    // The Graphics object is released by using, while the bitmap itself outlives
                    // this block as the overlay image.
                    using (Graphics graph = Graphics.FromImage(screenImage))
                    {
                        //透過処理 ダミー画面下にメイン画面の一部をコピー
                        graph.CopyFromScreen(rect.X, rect.Y, 0, 0, rect.Size, CopyPixelOperation.SourceCopy);
                    }
                    // picDummyScreen was added to Controls before uiaImageArea, so it sits above
                    // it in the z-order. Once it is sized, moved onto the area's bounds and made
                    // visible, it covers the panes during the rebuild.
                    this.picDummyScreen.Image = screenImage;
                    //サイズ調整
                    this.picDummyScreen.Size = this.uiaImageArea.Size;
                    //位置調整
                    this.picDummyScreen.Location = this.uiaImageArea.Location;
                    //ダミー画面を前面に
                    this.picDummyScreen.Visible = true;
                }
                catch
                {
                    //デバッグ用
                    APLog.Print("FullScreenForm",
                                APLog.LogLevel.Information,
                                "tmrSequence_Tick() catch");                
                }

                // This follows the same rule as the first branch: a change in pane count forces a
                // full rebuild, and equal counts reuse the panes. The Sleep that follows runs on
                // the UI thread, so for sequenceChangingSleepTime milliseconds the form does not repaint and keeps
                // showing the overlay.
                if (this.uiaImageArea.ImageCount != infoArray.Length)
                {
                    //複数の分割画面の描画
                    this.uiaImageArea.StartLiveMultitudeImage(infoArray);
                }
                else
                {
                    // Same choice as the first branch, made without the first-tick condition
                    // because the start flag is already false here.
                    this.uiaImageArea.StartLiveMultiForSequenceSpeedup(infoArray);
                }
                //画像更新中はPictureBox越しに見えるように対処
                Thread.Sleep(sequenceChangingSleepTime);
                //ダミー画面を非表示にしておく
                this.picDummyScreen.Visible = false;
                // The image is detached before disposal so the PictureBox never holds a disposed
                // bitmap. Disposing frees the full-screen capture made on this tick.
                Image oldImage = this.picDummyScreen.Image;
                this.picDummyScreen.Image = null;
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }

            //表示番号のインクリメント
            if (this._sequenceCount < this._seqListModel.SeqCameraGroupData.Count - 1)
            {
                // Wraps around: with three groups the index runs 0, 1, 2, 0, 1 and so on. The
                // bound is the filtered group count, which equals the number of dictionary
                // entries.
                this._sequenceCount = this._sequenceCount + 1;
            }
            else
            {
                this._sequenceCount = 0;
            }

            // Re-enabling restarts the countdown, so the gap between groups is _seqInterval plus
            // however long this tick took, including the sleep.
            this.tmrSequence.Enabled = true;
            infoArray = null;

            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "tmrSequence_Tick() End time=" + (Environment.TickCount - s_time));
        }

        /// <summary>画像をドラッグドロップして電子ズームする</summary>
        /// <param name="info">ドラッグドロップの座標</param>
        void uiaImageArea_DragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {
            // コントロール権限
            if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_CONTROL) == false)
            {
                // A drag zoom needs five gates to pass: control permission, the image area in Live
                // state, one-times selected zoom, the single-pane layout, and no sequence. Unlike
                // the click and wheel handlers, this one tests the image area's PlayState, not
                // _fullScreenMode.
                return;
            }

            // ライブ以外では操作しない
            if (uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
            {
                // Tests the image area's PlayState, which can be live even when _fullScreenMode
                // says otherwise.
                return;
            }

            // 選択電子ズームでなければ動作しない。
            if (uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
            {
                // Drag zoom applies only from the one-times zoom state.
                return;
            }

            // 分割モードの場合動作しない
            if (uiaImageArea.AreaMode != ImageAreaUC.AreaModeType.OneMode)
            {
                // Any split layout, including the four-pane variants, blocks the drag.
                return;
            }

            // シーケンスのときは動作しない
            if (uiaImageArea.Sequence == true)
            {
                // Sequence here is the flag set by the constructors: true only for the sequence
                // constructor.
                return;
            }

            // 実行
            uiaImageArea.DragAndZoom(uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
            //操作ログ出力
            this.OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true,false);
        }
        /// <summary>画像をダブルクリックした時のイベント（なにもしません）</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        void uiaImageArea_AreaDoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>お絵かきカーソル機能を実現するためのイベントハンドラー</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントの引数</param>
        private void uiaImageArea_AreaPanTiltClick(object sender, Logic.Equipments.ImageClickEventArgs e)
        {
            //コントロール権限
            if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_CONTROL) == false)
            {
                // Gates are control permission, the left button, _fullScreenMode Live and
                // one-times zoom. A form opened for play or sequence ignores these clicks.
                return;
            }

            //左クリック以外は処理を行わない
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                // Right and middle clicks return here, leaving the context menu to the right
                // button.
                return;
            }

            //ライブ以外は何もしない。
            if (this._fullScreenMode != FullScreenModeType.Live)
            {
                // Tests this form's mode field, which StartLive, OperateAux and the alarm Live
                // action set to Live.
                return;
            }

            // 選択電子ズーム条件
            if (this.uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
            {
                return;
            }

            // The click is mapped to pan and tilt with integer arithmetic. X = 0 gives 32, X = 50
            // gives 32 - 1600/100 = 16, X = 100 gives 0, and X = 33 gives 32 - 10 = 22 because the
            // division truncates. Tilt uses Y the same way, and orgX and orgY are passed along
            // unchanged.
            try
            {
                //お絵かきカーソル操作
                //Pan
                int pan = 32 - (32 * e.X / 100);
                //Tilt                                        
                int tilt = 32 - (32 * e.Y / 100);
                this.uiaImageArea.OperatesCameraPanTiltScreen(this.uiaImageArea.SelectPositon, pan, tilt, e.orgX, e.orgY);

                // Logs the selected pane's equipment and camera. Nothing is logged if that pane
                // has camera ID 0.
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
            }
            catch
            {
                // A bare throw rethrows with the original stack trace; this catch adds no handling
                // of its own.
                throw;
            }
        }

        /// <summary>マウスホイール処理</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        void uiaImageArea_AreaMouseWheel(object sender, MouseEventArgs e)
        {
            // コントロール権限
            if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_CONTROL) == false)
            {
                // Same gates as the click handler, except the button, and it also uses
                // _fullScreenMode.
                return;
            }

            //ライブ以外は何もしない。
            if (this._fullScreenMode != FullScreenModeType.Live)
            {
                // Play, SD play and sequence forms all stop here.
                return;
            }

            // 選択電子ズーム条件
            if (uiaImageArea.SelectAreaElectronicZoom != ImageAreaUC.ElectronicZoomType.OneTimes)
            {
                // Wheel zoom, like drag zoom, is allowed only from the one-times zoom state.
                return;
            }

            // ズーム操作
            if (e.Delta > 0)
            {
                // A positive Delta means the wheel rolled away from the user. Every other value,
                // including 0, takes the zoom-minus branch.
                uiaImageArea.OperatesCameraZoomPlus(uiaImageArea.SelectPositon);
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
            }
            else
            {
                // Zoom-minus is sent for a negative or zero Delta.
                uiaImageArea.OperatesCameraZoomMinus(uiaImageArea.SelectPositon);
                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
            }
            
            // Zoom end follows right after plus or minus, so each wheel event sends a
            // start-and-stop pair to the selected pane.
            uiaImageArea.OperatesCameraZoomEnd(uiaImageArea.SelectPositon);
        }

        /// <summary>分割表示のイベント</summary>
        /// <param name="areMode"></param>
        private void uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType areMode)
        {
        }

        #endregion

        #region カメラ制御をするときのメソッド
        /// <summary> ライブスタート </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        public void StartLive(int cameraId,int cameraCh, int equipmentId, int equipmentType, string equipmentName, string cameraName)
        {
            //デバッグ用
            APLog.Print( "FullScreenForm",
                         APLog.LogLevel.Information,
                         "StartLive() ch=" + cameraCh.ToString() );

            //シーケンス中は何もしない
            if (this._fullScreenMode == FullScreenModeType.SequenceLive)
            {
                // While a sequence is running this request is dropped and the mode stays
                // SequenceLive, so the timer keeps cycling through groups.
                return;
            }

            // The image info is built from the arguments. Only iconType is looked up, from
            // EquipmentManager by equipment ID under the IconType key.
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            imageInfo.equipmentID = equipmentId;
            imageInfo.equipmentName = equipmentName;
            imageInfo.equipmentType = equipmentType;
            imageInfo.cameraID = cameraId;
            imageInfo.cameraCH = cameraCh;
            imageInfo.cameraName = cameraName;
            imageInfo.type = COMMAND_TYPE_LIVE;
            // GetInfo is given null as its last argument here and in every other IconType lookup
            // in this class.
            imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null);
            imageInfo.additionImageInfo.alarmMessage = "";
            //動体表示状態設定
            imageInfo.getTarget = 0;

            // SelectArea passes the image to the single-image call. OneArea wraps it in a
            // one-element array for the multi-image call, the same call the sequence timer uses.
            switch (this._cameraSetMode)
            {
                case CameraSetModeType.SelectArea:
                    //単数の分割画面を描画
                    uiaImageArea.StartLiveSingularImage(imageInfo);
                    break;
                case CameraSetModeType.OneArea:
                    //複数の分割画面の描画
                    this.uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { imageInfo });
                    break;
                default:
                    // Reachable because an enum field can hold any cast integer, and the
                    // CameraSetMode setter accepts any value.
                    throw new Exception("CameraSetModeTypeが不正");
            }

            //フルスクリーンの再生タイプのプロパティの変更
            this._fullScreenMode = FullScreenModeType.Live;

        }
        /// <summary> Auxリレーの制御</summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="auxNo">AUXのNO</param>
        /// <param name="auxOperateType">AUXの状態(true:リレーオン　false:リレーオフ)</param>
        public void OperateAux(int cameraId, int cameraCh, int equipmentId, int equipmentType, string equipmentName, string cameraName, int auxNo, bool auxOperateType)
        {

            // Unlike StartLive, this always uses the single-image call, whatever CameraSetMode
            // says. It then sends the AUX command to the selected pane.
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "OperateAux()");
            //シーケンス中は何もしない
            if (this._fullScreenMode == FullScreenModeType.SequenceLive)
            {
                // Same sequence guard as StartLive: AUX requests are ignored while the sequence is
                // rotating.
                return;
            }

            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            imageInfo.equipmentID = equipmentId;
            imageInfo.equipmentName = equipmentName;
            imageInfo.equipmentType = equipmentType;
            imageInfo.cameraID = cameraId;
            imageInfo.cameraCH = cameraCh;
            imageInfo.cameraName = cameraName;
            imageInfo.type = COMMAND_TYPE_LIVE;
            // iconType comes from EquipmentManager; every other field comes straight from the
            // arguments.
            imageInfo.iconType = EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null);
            imageInfo.additionImageInfo.alarmMessage = "";
            //動体表示状態設定
            imageInfo.getTarget = 0;

            //単数の分割画面を描画
            uiaImageArea.StartLiveSingularImage(imageInfo);
            //フルスクリーンの再生タイプのプロパティの変更
            this._fullScreenMode = FullScreenModeType.Live;
            //Auxの状態設定
            if (auxOperateType)
            {
                // auxNo goes to the image area unchecked; the CU950 handlers below pass the
                // constants 1 and 2.
                this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, auxNo);
            }
            else
            {
                // A false auxOperateType sends the close command for the same pane and AUX number.
                this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, auxNo);
            }
        }
        /// <summary> ライブスタート(前回のライブ状態に戻す)</summary>
        public void StartLive()
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "StartLive()");

            // Calls Restart on the image area and sets the mode to Live. The sequence timer's
            // enabled state is not changed here.
            this.uiaImageArea.Restart();
            this._fullScreenMode = FullScreenModeType.Live;
        }

        /// <summary> 標準画再生開始する時のメソッド</summary>
        public void StartPlay(AsDateTime gotoTime, ImageAreaUC.PlayMode playMode)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "StartPlay()");

            // Normal selects the Normal search status and the Play mode. Every other PlayMode
            // value uses the Sd search status and the SDPlay mode.
            if (playMode == ImageAreaUC.PlayMode.Normal)
            {
                uiaImageArea.GoToPlayForSearch(gotoTime, SdSearchStatus.Normal);
                this._fullScreenMode = FullScreenModeType.Play;
            }
            else
            {
                uiaImageArea.GoToPlayForSearch(gotoTime, SdSearchStatus.Sd);
                this._fullScreenMode = FullScreenModeType.SDPlay;
            }
        }
        #endregion

        #region その他のメソッド

        /// <summary> 機器IDとカメラIDの検査
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <return> true 正常</return>
        /// </summary>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "IsValidEquipmentAndCamera()");
            // Three checks in order, each returning false on failure: the equipment ID is valid in
            // EquipmentManager, a camera key exists for the pair, and the logged-on user's camera
            // partition contains the equipment ID (paired with 0) and the camera ID (paired with
            // 1).
            if (EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                CameraKey cameraKey = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);

                if (cameraKey != null)
                {
                    // The same pair of Contains checks appears in DecisionSequenceList and
                    // CuController_GroupSelect.
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId) &&
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        ///  シーケンス情報のリストを制限する<br />
        ///  （シーケンス情報が表示要求したカメラを含まない情報は削除する）
        /// </summary>
        /// <param name="seqListModelTmp"> 変更前シーケンスモデル</param>
        /// <returns> 条件を満たした場合true どれも満たなかったらfalse</returns>
        private bool DecisionSequenceList(SequenceListModel seqListModelTmp)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "DecisionSequenceList()");
            // Returns false only when no group survives the filter; otherwise it fills
            // SeqImageInfoDictionary and returns true. Both the model and the dictionary are reset
            // first, so nothing from a previous sequence remains.
            bool flag = false;

            //シーケンスリストの新規インスタンス化（設定変更前の物が残ってしまう為インスタンス化がここで設定する）
            this._seqListModel = new SequenceListModel();

            //シーケンスリストの情報格納用Dictionary
            this.SeqImageInfoDictionary.Clear();

            // The group list is taken from the argument as it is; the blanking and removals below
            // act on that list.
            this._seqListModel.SequenceSeq = seqListModelTmp.SequenceSeq;
            this._seqListModel.SequenceName = seqListModelTmp.SequenceName;
            this._seqListModel.SeqCameraGroupData = seqListModelTmp.SeqCameraGroupData;


            // Groups are walked from the end, so removing group i leaves the indexes of groups 0
            // to i - 1, which are still to be visited, unchanged.
            for (int i = this._seqListModel.SeqCameraGroupData.Count - 1; i >= 0; i--)
            {
                //画像が表示されているか確認する
                flag = false;

                // An entry the user may not view is blanked in place, not removed, so each group
                // keeps its slot count. Example: a 4-camera group with one permitted camera still
                // yields 4 images, 3 of them blank.
                for (int num = this._seqListModel.SeqCameraGroupData[i].CameraGroupData.Count - 1; num >= 0; num--)
                {
                    //条件1　権限のないカメラの情報はクリアする
                    if (!(
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains
                        (0, this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].EquipmentId) &&
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains
                        (1, this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CameraId)
                       ))
                    {
                        // CameraId 0 serves as the blank marker: the test just below and the
                        // getTarget lookup in the second pass both treat it as no camera.
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CameraId = 0;
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CameraName = "";
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CompressType = 0;
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].ChannelId = 0;
                        // EquipmentId 0 makes the second pass fill empty names and type 0 without
                        // any lookup.
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].EquipmentId = 0;
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].GroupInfoSeq = 0;
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].GroupSeq = 0;
                        this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CatalogName = "";
                    }

                    //条件2　表示するカメラを含むか
                    if (this._seqListModel.SeqCameraGroupData[i].CameraGroupData[num].CameraId != 0)
                    {
                        // One visible camera is enough to keep the group.
                        flag = true;
                    }
                }

                // flag is reset before each inner loop, so it reflects this group only.
                if (flag == false)
                {
                    //シーケンスから削除する 
                    this._seqListModel.SeqCameraGroupData.Remove(this._seqListModel.SeqCameraGroupData[i]);
                }
            }

            //フィルターを終えて情報が有るか
            if (this._seqListModel.SeqCameraGroupData.Count == 0)
            {
                // The sequence constructor then leaves the timer disabled.
                return false;
            }


            //シーケンス情報を格納する
            for (int i = 0; i < _seqListModel.SeqCameraGroupData.Count; i++)
            {
                //カメラ情報格納用インスタンスの作成
                int cnt = 0;//ループカウント用
                // Second pass: one ImageInfo array per surviving group, stored under its position
                // from 0 to Count - 1, the same index tmrSequence_Tick reads from _sequenceCount.
                int cameraDatacunt = this._seqListModel.SeqCameraGroupData[i].CameraGroupData.Count;
                // Array length equals the group's entry count, blank entries included.
                ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[cameraDatacunt];

                foreach (CameraGroupDataModel cameraGroupDataModelInfo in this._seqListModel.SeqCameraGroupData[i].CameraGroupData)
                {
                    imageInfo[cnt].equipmentID = cameraGroupDataModelInfo.EquipmentId;
                    imageInfo[cnt].cameraID = cameraGroupDataModelInfo.CameraId;
                    imageInfo[cnt].cameraCH = cameraGroupDataModelInfo.ChannelId;
                    imageInfo[cnt].cameraName = cameraGroupDataModelInfo.CameraName;
                    imageInfo[cnt].type = COMMAND_TYPE_LIVE;
                    if (cameraGroupDataModelInfo.EquipmentId != 0)
                    {
                        //機器モデルの取得
                        EquipmentModel equipmId = null;
                        // A fresh EquipmentInfo per entry supplies the equipment name and type for
                        // the pane.
                        EquipmentInfo equipment = new EquipmentInfo();
                        equipment.GetEquipmentInfo(cameraGroupDataModelInfo.EquipmentId, out equipmId);
                        imageInfo[cnt].equipmentName = equipmId.EquipmentName;
                        imageInfo[cnt].equipmentType = equipmId.EquipmentType;
                        imageInfo[cnt].iconType = EquipmentManager.Instance.GetInfo(cameraGroupDataModelInfo.EquipmentId, ICON_TYPE, null);
                    }
                    else
                    {
                        // Blank entries get empty strings for name and icon type, unlike
                        // CuController_GroupSelect, which uses null names.
                        imageInfo[cnt].equipmentName = "";
                        imageInfo[cnt].equipmentType = 0;
                        imageInfo[cnt].iconType = "";
                    }

                    //動体表示状態をコマンドから取得して設定
                    if (imageInfo[cnt].cameraID != 0)
                    {
                        // getTarget comes from a fresh camera lookup. If GetCameraInfo returns
                        // anything other than 0, the field keeps its default.
                        Camera camera = new Camera();
                        CameraModel cameraModel = null;
                        int ret = camera.GetCameraInfo(imageInfo[cnt].cameraID, out cameraModel);
                        if (ret == 0)
                        {
                            imageInfo[cnt].getTarget = cameraModel.GetTarget;
                        }
                    }
                    // cnt tracks the slot index because foreach provides none.
                    cnt++;
                } // end foreached
                //カメラ情報格納用インスタンスの作成をDictionaryに格納する
                SeqImageInfoDictionary.Add(i, imageInfo);
            }
            //画像が表示されているか確認する
            return true;
        }

        #region アラームのメソッド

        /// <summary> アラームのイベントハンドラ
        ///<para > アプリケーションの起動後名アラームが発生する</para>
        ///<para>発生したアラームの通知(ポップアップ表示、音の鳴らし)</para>
        /// </summary>
        /// <param name="sender">アラーム発生したイベント元</param>
        /// <param name="e">アラームの情報</param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // Called from outside with alarm events. Without the alarm-log category nothing
            // happens. With it, the buzzer always sounds, and the popup appears only when
            // AlarmDispFlag is on.
            APLog.Print("FullScreenForm",
                       APLog.LogLevel.Information,
                       "AlarmEventHandler()");

            // A null argument is dropped after the entry log line, before any of its fields are
            // read.
            if (e == null)
            {
                return;
            }

            // IDs and message are logged before the permission check, so every non-null alarm is
            // recorded in the application log.
            APLog.Print("FullScreenForm",
                APLog.LogLevel.Information,
                "AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);

            //権限
            if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_ALARMLOG))
            {
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    //機器の名前を取得
                    String equipmentName = FullScreenForm.GetEquipmentName(e.EquipmentId);

                    //カメラの情報を取得しポップアップ表示
                    String cameraName = "";
                    // The camera lookup goes through the permission controller's CameraInfo
                    // command. If the command fails or the camera ID is 0, the popup shows an
                    // empty camera name.
                    CommandInfo backCommand;
                    PermissionController.Instance.QueryCommand(
                        FullScreenForm.COMMAND_TYPE_CAMERAINFO, null, out backCommand);

                    //カメラ情報が取得できたか
                    if (backCommand.CommandStatus == CommandStatus.Success)
                    {
                        ICameraInfo cameraInfo = (ICameraInfo)backCommand.Command;
                        CameraModel cameraModel = null;

                        if (e.CameraId != 0)
                        {
                            if (cameraInfo.GetCameraInfo(e.CameraId, out cameraModel) == AsResult.Success)
                            {
                                // Overwritten whenever an alarm's camera resolves, so the Live and
                                // Play actions in amf_Closed use the latest such alarm. For an
                                // unresolved camera the previous value stays.
                                this._alarmCameraInfo = cameraModel;
                                cameraName = cameraModel.CameraName;
                            }
                        }
                    }

                    //全画面専用のアラーム通知フォームの作成と表示
                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, ALARM_SOUND, this._dispPopupMessageCount);
                }

                // アラーム通知音を鳴らす
                this.SoundBuzzer(ALARM_SOUND);
            }
        }

        #endregion

        #region ハードウェアエラーのメソッド

        /// <summary> ハードエラーのイベントハンドラ<br />
        /// アプリケーションの起動後、ハードウェアエラーが発生する<br />
        /// 発生したハードウェアエラーの通知(ポップアップ表示と音の鳴らし)
        /// </summary>
        /// <param name="sender">ハードウェアエラー発生したイベント元</param>
        /// <param name="e">ハードウェアエラーの情報</param>
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            // Same shape as the alarm handler, but gated by the hardware-error-log category and
            // TroubleDispFlag, and it uses the trouble buzzer. It passes TROUBLE_SOUND (1) as the
            // popup type, which amf_Closed later records as HardwareError.
            APLog.Print("FullScreenForm",
                       APLog.LogLevel.Information,
                       "HardwareErrorEventHandler()");

            // Null arguments are dropped before any field is read, so the icon update is skipped
            // as well.
            if (e == null)
            {
                return;
            }

            // Logged before the permission check, like the alarm handler.
            APLog.Print("FullScreenForm",
                APLog.LogLevel.Information,
                "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);

            //権限
            if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_HARDWAREERRORLOG))
            {
                // Names come from the static helpers, which return an empty string for ID 0 or a
                // failed lookup.
                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    //機器の名前を取得
                    String equipmentName = FullScreenForm.GetEquipmentName(e.EquipmentId);

                    //カメラの名前を取得
                    String cameraName = FullScreenForm.GetCameraName(e.CameraId);
                    //アラームポップフォームの処理を行う　NT304以外は機器ID=0
                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, TROUBLE_SOUND, this._dispPopupMessageCount);
                }

                //トラブル通知音を鳴らす
                this.SoundBuzzer(TROUBLE_SOUND);
            }

            //アイコンの更新
            if (HardwareErrorEventArgs.CameraConnectionState.None != e.CameraState)
            {
                // Icon updates run even when the user lacks the log permission. A state of None
                // leaves the tree unchanged.
                FullScreenForm.SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId);
            }
        }

        #endregion

        #region ネットワークエラーのメソッド

        /// <summary> ネットワークエラーのイベントハンドラ
        ///  アプリケーションの起動後、ネットワークエラーが発生する　 
        ///  発生したネットワークエラーの通知(ポップアップ表示と音の鳴らし)
        ///  現在は予期せぬエラー、予期せぬシャットダウンはトラブル通知の音しか鳴らさない
        /// </summary>
        /// <param name="sender">ハードウェアエラー発生したイベント元</param>
        /// <param name="e">ハードウェアエラーの情報</param>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Three steps in order: recover or stop panes, show a trouble popup with the trouble
            // buzzer, then update icons in both the equipment tree and the download tree. The pane
            // step runs regardless of permission.
            APLog.Print("FullScreenForm",
                       APLog.LogLevel.Information,
                       "NetworkErrorEventHandler()");

            // A null argument skips all three steps.
            if (e == null)
            {
                return;
            }

            // Logs both the status and the message ID, because the branches below test both.
            APLog.Print("FullScreenForm",
                APLog.LogLevel.Information,
                "NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

            //ライブ状態の画面から予期せぬエラー、予期せぬシャットダウンを除いた「マルチキャスト認証失敗」「マルチキャスト配信失敗」「カメラの認証失敗」を受けたら、
            //停止と再開を行う
                if (e.NetworkErrorInfo == NetworkErrorStatus.NT304)
                {
                    //NT304の障害が発生したら該当端末を再起動する
                    this.uiaImageArea.DeleteAreaAndRestart(e.EquipmentId, e.CameraId);
                }
                else if (e.NetworkErrorInfo == NetworkErrorStatus.Rt416)
                {
                    //RT416の障害が発生したら再起動を行う
                    this.uiaImageArea.Rt416Restart(e.EquipmentId);
                }
                else
                {
                    //アプリケーション実行中でない場合のみ処理を行う
                    if (e.ApplicationExecutionStatus == false)
                    {
                        // Reached only when ApplicationExecutionStatus is false. No-response,
                        // camera-authentication and camera-timeout statuses restart the pane; the
                        // RT416 video-loss recovery message does so only while the area is live.
                        if (e.NetworkErrorInfo == NetworkErrorStatus.NoResponse ||
                            e.NetworkErrorInfo == NetworkErrorStatus.CameraAuthentication ||
                            e.NetworkErrorInfo == NetworkErrorStatus.CameraTimeOut)
                        {
                            //RT416のビデオロス復旧はライブ中のみ再開する
                            if (e.MessageId == "NW_LOG_RT416_VIDEOLOSS_RECOVERY")
                            {
                                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live)
                                {
                                    this.uiaImageArea.RestartFromNoGood(e.EquipmentId, e.CameraId);
                                }
                            }
                            else
                            {
                                // Any other message under these three statuses restarts the pane
                                // in every play state.
                                this.uiaImageArea.RestartFromNoGood(e.EquipmentId, e.CameraId);
                            }
                        }
                        else if (e.MessageId == "NW_LOG_RT416_VIDEOLOSS_ERR")
                        {
                            //RT416のビデオロスはライブ中のみ停止する
                            if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live)
                            {
                                // RT416 video loss stops the pane only in the Live state; during
                                // playback it is ignored.
                                this.uiaImageArea.StopArea(e.EquipmentId, e.CameraId, e.NetworkErrorInfo);
                            }
                        }
                        else
                        {

                            // Every other status stops the matching pane and passes the status
                            // along.
                            this.uiaImageArea.StopArea(e.EquipmentId, e.CameraId, e.NetworkErrorInfo);
                        }
                    }
                }

                //権限
                if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_NETWORKERRORLOG))
                {
                    //メッセージＩＤが""以外を全て　またRT416のビデオロスは出さない
                    if (e.MessageId != "" && e.MessageId != "NW_LOG_CAMERAUID_OK" && e.MessageId != "NW_LOG_RT416_VIDEOLOSS_ERR" && e.MessageId != "NW_LOG_RT416_VIDEOLOSS_RECOVERY")
                    {
                        // The popup type here is 2, which is neither ALARM_SOUND nor
                        // TROUBLE_SOUND, so ShowPopUpAlarmMessage puts it in the trouble slot and
                        // amf_Closed records NetworkError. Empty IDs, the camera UID OK message
                        // and both RT416 video-loss messages get neither a popup nor a sound.
                        if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                        {
                            //機器の名前を取得
                            String equipmentName = FullScreenForm.GetEquipmentName(e.EquipmentId);

                            //カメラの名前を取得
                            String cameraName = FullScreenForm.GetCameraName(e.CameraId);

                            //ネットワークエラーとしてアラームポップフォームの処理を行う
                            this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.MessageId, e.RiseNetworkErrorTime, 2, this._dispPopupMessageCount);
                        }

                        //トラブル通知音を鳴らす
                        this.SoundBuzzer(TROUBLE_SOUND);
                    }
                }

                //アイコンの更新
                FullScreenForm.SetRecorderAndCameraIcon(e.MessageId, e.EquipmentId, e.CameraId, MainForm.MainFormInstance.EquipmentTree);
                //アイコンの更新
                FullScreenForm.SetRecorderAndCameraIcon(e.MessageId, e.EquipmentId, e.CameraId, MainForm.MainFormInstance.DownloadTree);
        }

        #endregion

        #region 共通のメソッド

        /// <summary> アラーム音を鳴らす
        /// </summary>
        private void SoundBuzzer(int soundType)
        {
            // Chooses the alarm or error buzzer file from SettingData and the output setting for
            // that type: 0 silent, 1 play once, 2 loop, any other value silent. Exceptions, such
            // as the FileNotFoundException SoundPlayer raises for a missing file, are caught so
            // they do not reach the event handler that called this.
            try
            {
                //デバッグ用
                APLog.Print("FullScreenForm",
                            APLog.LogLevel.Information,
                            "SoundBuzzer()");

                // A new SoundPlayer is created on every call.
                SoundPlayer sp = new SoundPlayer();
                // ALARM_SOUND and TROUBLE_SOUND also serve as popup types elsewhere. Here 0 picks
                // the alarm file, 1 the error file, and any other value plays nothing.
                switch (soundType)
                {
                    case ALARM_SOUND:

                        sp.SoundLocation = SettingData.Instance.AlarmBuzzerFilePath;
                        // Alarm output setting: 0 silent, 1 once, 2 looping, anything else silent.
                        switch (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus)
                        {
                            case 0:
                                //鳴らさない
                                break;
                            case 1:
                                //１回鳴らす
                                sp.Play();
                                break;
                            case 2:
                                //繰り返し鳴らす
                                sp.PlayLooping();
                                break;
                            default:
                                break;
                        }
                        break;
                    case TROUBLE_SOUND:

                        sp.SoundLocation = SettingData.Instance.ErrorBuzzerFilePath;

                        // Trouble output setting, with the same three values as the alarm setting.
                        switch (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus)
                        {
                            case 0:
                                //鳴らさない
                                break;
                            case 1:
                                //１回鳴らす
                                sp.Play();
                                break;
                            case 2:
                                //繰り返し鳴らす
                                sp.PlayLooping();
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                sp.Dispose();
                sp = null;
            }
            catch
            {
                //なにもしない
            }
        }

        /// <summary> アラーム音を止める
        /// </summary>
        private void StopBuzzer()
        {
            // Called from amf_Closed whenever either popup closes. Errors are swallowed the same
            // way as in SoundBuzzer.
            try
            {
                //デバッグ用
                APLog.Print("FullScreenForm",
                            APLog.LogLevel.Information,
                            "StopBuzzer()");

                SoundPlayer sp = new SoundPlayer();
                sp.Stop();
                sp.Dispose();
                sp = null;
            }
            catch
            {
                //なにもしない
            }
        }
        /// <summary> 機器タイプを取得する </summary>
        /// <param name="equipmentId">機器id</param>
        /// <return>機器タイプ</return>
        private static int GetEquipmentType(int equipmentId)
        {
            // Returns -1 when the EquipmentInfo command is unavailable, the ID is 0, or the lookup
            // fails. amf_Closed uses the result to fill equipmentType for the alarm camera.
            CommandInfo backCommand;
            PermissionController.Instance.QueryCommand(
                FullScreenForm.COMMAND_TYPE_EQUIPMENTINFO, null, out backCommand);

            if (backCommand.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)backCommand.Command;
                EquipmentModel equipmentModel = null;

                // ID 0 skips the lookup and falls through to -1.
                if (equipmentId != 0)
                {
                    if (equipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == AsResult.Success)
                    {

                        return equipmentModel.EquipmentType;
                    }
                }
            }

            return -1;
        }
        /// <summary> 機器名を取得する </summary>
        /// <param name="equipmentId">機器id</param>
        /// <return>機器名</return>
        private static string GetEquipmentName(int equipmentId)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "GetEquipmentName()");
            // Same lookup as GetEquipmentType but returns the name. Every failure case returns an
            // empty string, so callers can place the result straight into a popup.
            CommandInfo backCommand;
            PermissionController.Instance.QueryCommand(
                FullScreenForm.COMMAND_TYPE_EQUIPMENTINFO, null, out backCommand);

            if (backCommand.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)backCommand.Command;
                EquipmentModel equipmentModel = null;

                // ID 0 returns an empty string without a lookup.
                if (equipmentId != 0)
                {
                    if (equipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == AsResult.Success)
                    {
                        return equipmentModel.EquipmentName;
                    }
                }


            }
            return "";
        }
        /// <summary>カメラ名を取得する</summary>
        /// <param name="cameraId">カメラID</param>
        /// <return>カメラ名</return>
        private static string GetCameraName(int cameraId)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "GetCameraName()");

            // Mirrors GetEquipmentName for cameras, through the CameraInfo command. Camera ID 0
            // returns an empty string without a lookup.
            CommandInfo backCommand;
            PermissionController.Instance.QueryCommand(
                FullScreenForm.COMMAND_TYPE_CAMERAINFO, null, out backCommand);

            if (backCommand.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)backCommand.Command;
                CameraModel cameraModel = null;

                if (cameraId != 0)
                {
                    if (cameraInfo.GetCameraInfo(cameraId, out cameraModel) == AsResult.Success)
                    {
                        return cameraModel.CameraName;
                    }
                }
            }
            return "";
        }
        /// <summary>アラームポップフォームの処理を行う</summary>
        /// <param name="equipmentId">機器Id</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名を示す文字列</param>
        /// <param name="cameraName">機器名を示す文字列</param>
        /// <param name="alarmMessageId">アラームメッセージID</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="alarmType">アラームタイプ（アラーム、ハードウェアエラー、ネットワークエラー） </param>
        /// <param name="alarmCount">アラーム表示番号</param>
        public void ShowPopUpAlarmMessage(int equipmentId, int cameraId, String equipmentName, String cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount)
        {
            // Keeps at most one alarm popup and one trouble popup. Type 0 uses the alarm slot; any
            // other value, such as 1 for hardware or 2 for network errors, uses the trouble slot.
            // An open popup is updated in place and its counter incremented; otherwise a new
            // AlarmMessageForm is built, positioned and shown. alarmCount is used only when a new
            // popup is built.
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "ShowPopUpAlarmMessage()");

            //アラームメッセージに表示するメッセージを表示言語設定にあわせて変更する
            String popupModifiedDisplayString = this.SetPopupDisplayAlarmMessage(alarmMessageId);
            // Fetched only while _alarmCameraInfo is null, whatever the popup type. After that,
            // only AlarmEventHandler replaces it.
            if (this._alarmCameraInfo == null)
            {
                //カメラ情報を取得する
                CommandInfo backCommand;
                PermissionController.Instance.QueryCommand(
                    FullScreenForm.COMMAND_TYPE_CAMERAINFO, null, out backCommand);

                if (backCommand.CommandStatus == CommandStatus.Success)
                {
                    ICameraInfo cameraInfo = (ICameraInfo)backCommand.Command;
                    CameraModel cameraModel = null;

                    if (cameraId != 0)
                    {
                        if (cameraInfo.GetCameraInfo(cameraId, out cameraModel) == AsResult.Success)
                        {
                            this._alarmCameraInfo = cameraModel;
                        }
                    }
                }
            }
            if (alarmType == ALARM_SOUND)
            {
                // Stored before the open-or-new decision, so the public properties report the
                // latest alarm even when an existing popup was only updated.
                this._alarmPopupMessageId = alarmMessageId;
                this._alarmGenerationDate = alarmGenerationDate;

                if (this._displayAlarmMessageState)
                {
                    //アラーム通知のフォームが開いていた場合の処理
                    //機器名、カメラ名、メッセージ 、表示した時間は常に上書き
                    this._fullScreenAlarmPopupMessageForm.AlarmEquipmentName = equipmentName;
                    // AlarmPlaytime keeps the raw time for the Play action in amf_Closed, which
                    // starts playback 5 seconds earlier; GenerationDate holds only the formatted
                    // text.
                    this._fullScreenAlarmPopupMessageForm.AlarmCameraName = cameraName;
                    this._fullScreenAlarmPopupMessageForm.PopupMessage = popupModifiedDisplayString;
                    this._fullScreenAlarmPopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                    this._fullScreenAlarmPopupMessageForm.AlarmPlaytime = alarmGenerationDate;

                    //Liveボタン＆Playボタンの表示制御を行う
                    if (PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_PLAY) &&
                        (FullScreenForm.IsValidEquipmentAndCamera(equipmentId, cameraId)))
                    {

                        //Playカテゴリの権限がある上に機器とカメラが正常の場合にボタンを表示する
                        this._fullScreenAlarmPopupMessageForm.PicAlarmLiveVisible = true;
                        // Play permission and a valid equipment-camera pair show both Live and
                        // Play.
                        this._fullScreenAlarmPopupMessageForm.LblAlarmLiveVisible = true;
                        this._fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = true;
                        this._fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = true;
                    }
                    else if (!PermissionController.Instance.QueryCommandCategory(FullScreenForm.CATEGORY_TYPE_PLAY) &&
                             (FullScreenForm.IsValidEquipmentAndCamera(equipmentId, cameraId)))
                    {
                        //Playカテゴリの権限がない場合 Liveボタンだけ表示
                        this._fullScreenAlarmPopupMessageForm.PicAlarmLiveVisible = true;
                        // A valid pair without play permission shows Live only.
                        this._fullScreenAlarmPopupMessageForm.LblAlarmLiveVisible = true;
                        //非表示
                        this._fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = false;
                        this._fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }
                    else
                    {
                        //機器とカメラが正常でない場合 全ボタン非表示
                        this._fullScreenAlarmPopupMessageForm.PicAlarmLiveVisible = false;
                        // An invalid pair hides every button, whatever the permissions.
                        this._fullScreenAlarmPopupMessageForm.LblAlarmLiveVisible = false;
                        this._fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = false;
                        this._fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }

                    //機器がレコーダーか、RT416の場合は再生ボタンを付加しない
                    if ("Recorder" != EquipmentManager.Instance.GetInfo(equipmentId, "Type", null))
                    {
                        // Second pass over Play: whatever the permission test chose, Play stays
                        // visible only when the equipment Type is Recorder and its IconType is not
                        // RT416. Example: a user with play permission looking at a non-recorder
                        // camera sees Live only.
                        this._fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = false;
                        this._fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }
                    else
                    {
                        if ("RT416" == EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null))
                        {
                            this._fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = false;
                            this._fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = false;
                        }
                    }

                    //メッセージ受付数の処理
                    if (this._fullScreenAlarmPopupMessageForm.PopupMessageCount == "1000<")
                    {
                        //フォームの表示を更新する
                        this._fullScreenAlarmPopupMessageForm.PopupMessageCount = "1000<";
                    }
                    else if (Convert.ToInt32(this._fullScreenAlarmPopupMessageForm.PopupMessageCount) >= 1000)
                    {
                        // The counter is held as text. "998" becomes "999" and "999" becomes
                        // "1000"; the next alarm finds 1000 and switches to "1000<", which the
                        // first test then keeps. Convert.ToInt32 throws on any other non-numeric
                        // text.
                        this._fullScreenAlarmPopupMessageForm.PopupMessageCount = "1000<";
                    }
                    else
                    {
                        // alarmCount is reused only to build the new text; the caller's value
                        // plays no part for an open popup.
                        alarmCount = Convert.ToInt32(this._fullScreenAlarmPopupMessageForm.PopupMessageCount) + 1;
                        this._fullScreenAlarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                    }

                    
                }
                else
                {
                    //アラーム通知のフォームを作成する
                    AlarmMessageForm amf = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupModifiedDisplayString, alarmGenerationDate, alarmType, this._displayAlarmMessageState, this._displayTroubleMessageState, alarmCount);

                    //クローズ時のイベントハンドラ
                    amf.Closed += new EventHandler(this.amf_Closed);

                    //最前面に表示する為に　子に所属させる
                    amf.TopLevel = false;

                    //アラーム位置
                    if (this._displayTroubleMessageState)
                    {
                        // If a trouble popup is already showing, the new alarm popup takes the
                        // upper slot (top edge at Height - 342), leaving the trouble popup in the
                        // lower slot at Height - 171.
                        amf.Location = new Point(this.Width - 276, this.Height - 342);
                    }
                    else
                    {
                        // Without a trouble popup, the alarm popup sits in the lower slot.
                        amf.Location = new Point(this.Width - 276, this.Height - 171);
                    }

                    //Locationの座標依存関係がなくなるようにAnchorを指定する
                    amf.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);

                    //全画面フォームに追加する
                    this.Controls.Add(amf);

                    //アラーム通知のフォームの表示状態する
                    amf.Show();
                    // TopLevel was cleared above because a top-level form cannot be added to
                    // another control's Controls. BringToFront places the popup above the image
                    // area in the z-order.
                    amf.BringToFront();

                    //以前のアラームメッセージがある場合の処理
                    if (this._fullScreenAlarmPopupMessageForm != null)
                    {
                        //メモリーの解放
                        this._fullScreenAlarmPopupMessageForm.Dispose();
                        // The old popup is disposed only after the new one is added and shown.
                        // Control.Dispose also removes it from this form's Controls.
                        this._fullScreenAlarmPopupMessageForm = null;
                    }

                    //アラーム通知のフォームを参照する
                    this._fullScreenAlarmPopupMessageForm = amf;

                    //アラーム通知の状態を「表示中」に変更する
                    this._displayAlarmMessageState = true;

                    //検知メッセージフォームのオブジェクトをシステムクラスに登録する
                    this._cu950ControllerEventManager.SetAlarmMessageFormObject = amf;
                }
            }
            else
            {
                // Hardware and network errors share this slot. A network error updates an open
                // hardware popup and the other way round, with AlarmType rewritten to the newest
                // type.
                this._troublePopupMessageId = alarmMessageId;
                this._troubleGenerationDate = alarmGenerationDate;

                if (this._displayTroubleMessageState)
                {
                    //トラブル通知のフォームが開いていた場合の処理
                    //機器名、カメラ名、メッセージ 、表示した時間は常に上書き
                    this._fullScreenTroublePopupMessageForm.AlarmEquipmentName = equipmentName;
                    this._fullScreenTroublePopupMessageForm.AlarmCameraName = cameraName;
                    this._fullScreenTroublePopupMessageForm.PopupMessage = popupModifiedDisplayString;
                    // This branch sets no play time and no buttons; it updates text, time, type
                    // and counter only.
                    this._fullScreenTroublePopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);

                    //トラブル表示形を更新
                    this._fullScreenTroublePopupMessageForm.AlarmType = alarmType;

                    //メッセージ受付数の処理
                    if (this._fullScreenTroublePopupMessageForm.PopupMessageCount == "2000<")
                    {
                        //フォームの表示を更新する
                        this._fullScreenTroublePopupMessageForm.PopupMessageCount = "2000<";
                    }
                    else if (Convert.ToInt32(this._fullScreenTroublePopupMessageForm.PopupMessageCount) >= 2000)
                    {
                        // Same text counter as the alarm popup but capped at 2000: "1999" becomes
                        // "2000", and the next error makes it "2000<".
                        this._fullScreenTroublePopupMessageForm.PopupMessageCount = "2000<";
                    }
                    else
                    {
                        // As in the alarm branch, alarmCount is reused only to build the text.
                        alarmCount = Convert.ToInt32(this._fullScreenTroublePopupMessageForm.PopupMessageCount) + 1;
                        this._fullScreenTroublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                    }
                }
                else
                {
                    //トラブル通知のフォームを作成する
                    AlarmMessageForm amf = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupModifiedDisplayString, alarmGenerationDate, alarmType, this._displayAlarmMessageState, this._displayTroubleMessageState, alarmCount);

                    //クローズ時のイベントハンドラ
                    amf.Closed += new EventHandler(this.amf_Closed);

                    //最前面に表示する為に　子に所属させる
                    amf.TopLevel = false;

                    //トラブル位置データ
                    if (this._displayAlarmMessageState)
                    {
                        // Mirrors the alarm placement: upper slot when an alarm popup is showing,
                        // otherwise the lower slot. Unlike the alarm branch, the new trouble popup
                        // is not passed to the CU950 event manager.
                        amf.Location = new Point((this.Width - 276), (this.Height - 342));
                    }
                    else
                    {
                        amf.Location = new Point((this.Width - 276), (this.Height - 171));
                    }

                    //Locationの座標依存関係がなくなるようにAnchorを指定する
                    amf.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);

                    //全画面フォームに追加する
                    this.Controls.Add(amf);

                    //トラブル通知のフォームの表示状態する
                    amf.Show();
                    amf.BringToFront();

                    //以前のトラブルメッセージがある場合の処理
                    if (this._fullScreenTroublePopupMessageForm != null)
                    {
                        //メモリーの解放
                        this._fullScreenTroublePopupMessageForm.Dispose();
                        // The previous trouble popup is disposed after the new one is shown, just
                        // as in the alarm branch.
                        this._fullScreenTroublePopupMessageForm = null;
                    }

                    //トラブル通知のフォームを参照する
                    this._fullScreenTroublePopupMessageForm = amf;

                    //トラブル通知の状態を「表示中」に変更する
                    this._displayTroubleMessageState = true;
                }
            }
        }

        /// <summary>ポップアップに表示するメッセージを表示言語設定にあわせて変更するメソッド</summary>
        /// <param name="alarmMessageId">アラームメッセージ番号</param>
        /// <returns>ポップアップの表示メッセージ</returns>
        private string SetPopupDisplayAlarmMessage(string alarmMessageId)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "SetPopupDisplayAlarmMessage()");
            //Popup用に変更されたメッセージ
            string modifiedDisplayString = alarmMessageId;

            //メッセージ番号で分岐する
            switch (modifiedDisplayString)
            {
                //正常メッセージ
                case "NW_LOG_HEALTH_OK":
                    // Each known network message ID maps to a resource key with POPUP_ inserted
                    // after NW_LOG_, looked up in MainAPString for the current UI culture. IDs not
                    // listed here, such as alarm messages, come back unchanged through the default
                    // case.
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_OK");
                case "NW_LOG_HEALTH_ENCODER_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_OK");
                case "NW_LOG_HEALTH_CAMERA_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_OK");
                //異常メッセージ
                case "NW_LOG_HEALTH_NG":
                    // ResourceManager.GetString returns null when a key is missing from the
                    // resources, and the popup would receive that null.
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_NG");
                case "NW_LOG_HEALTH_ENCODER_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_NG");
                case "NW_LOG_HEALTH_CAMERA_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_NG");
                case "NW_LOG_UID_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_UID_OK");
                case "NW_LOG_UID_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_UID_NG");
                case "NW_LOG_EXCESS_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_EXCESS_ERR");
                case "NW_LOG_USER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_USER_ERR");
                case "NW_LOG_NWIMPOSSIBLE_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_NWIMPOSSIBLE_ERR");
                case "NW_LOG_HOST_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_HOST_ERR");
                case "NW_LOG_CONFIG_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIG_ERR");
                case "NW_LOG_MEASUREMENT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_MEASUREMENT_ERR");
                case "NW_LOG_CONFIGUSER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIGUSER_ERR");
                case "NW_LOG_REBOOTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_REBOOTING_ERR");
                case "NW_LOG_SLEEP_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_SLEEP_ERR");
                case "NW_LOG_PLAYONLY_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_PLAYONLY_ERR");
                case "NW_LOG_NODISK_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_NODISK_ERR");
                case "NW_LOG_IPEASYSETTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_IPEASYSETTING_ERR");
                case "NW_LOG_CHANGESETTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CHANGESETTING_ERR");
                case "NW_LOG_BLACKOUT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_BLACKOUT_ERR");
                case "NW_LOG_NORESPONSE":
                    return _mainRM.GetString("NW_LOG_POPUP_NORESPONSE");
                // Translated here even though NetworkErrorEventHandler never shows a popup for
                // this ID; ShowPopUpAlarmMessage is public and can still receive it from
                // elsewhere.
                case "NW_LOG_CAMERAUID_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUID_OK");
                case "NW_LOG_CAMERAUSER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUSER_ERR");
                case "NW_LOG_CAMERA_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_NG");
                case "NW_LOG_PORT_COMPOSITE":
                    return _mainRM.GetString("NW_LOG_POPUP_PORT_COMPOSITE");
                case "NW_LOG_CAMERA_TIMEOUT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_TIMEOUT_ERR");
                case "NW_LOG_CU_CONNECTION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CU_CONNECTION_ERR");
                case "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR");
                case "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR");
                case "NW_LOG_CAMERA_RESOLUTION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_ERR");
                case "NW_LOG_CH_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CH_ERR");
                case "NW_LOG_JPEG_D1_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_JPEG_D1_ERR");
                case "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR");
                case "NW_LOG_G711_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_G711_ERR");
                case "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR");
                default:
                    // Falling back to the ID itself means an unmapped message still shows text
                    // instead of an empty popup.
                    return alarmMessageId;
            }
        }

        /// <summary> レコーダー、カメラのアイコン状態を設定する
        /// </summary>
        /// <param name="errWord">アラームキーワード</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="tv">対象のTreeView</param>
        public static void SetRecorderAndCameraIcon(
            string errWord, int equipmentId, int cameraId, TreeView tv)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "SetRecorderAndCameraIcon()");

            // Only the three health OK IDs and the three health NG IDs change icons; every other
            // ID leaves the tree untouched. Each top-level node is cast to EquipmentTreeNode, so
            // that level must hold only that type, and in the NG branch the second level must as
            // well.
            switch (errWord)
            {
                // OK matches by equipment only. The equipment node's crossed icon goes back to its
                // normal form, and every child with a crossed pan-tilt icon is restored, whatever
                // cameraId is.
                case "NW_LOG_HEALTH_OK":
                case "NW_LOG_HEALTH_ENCODER_OK":
                case "NW_LOG_HEALTH_CAMERA_OK":
                    //正常　NT304　codec障害　カメラ異常復旧
                    foreach (TreeNode node in tv.Nodes)
                    {
                        EquipmentTreeNode etNode = (EquipmentTreeNode)node;

                        // Every matching equipment node is processed; the loop does not stop at
                        // the first match.
                        if (etNode.EquipmentId == equipmentId)
                        {
                            switch (etNode.ImageIndex)
                            {
                                case (HD300_X_IMAGE_INDEX):
                                    etNode.ImageIndex = HD300_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = HD300_IMAGE_INDEX;
                                    break;
                                case (ND300_X_IMAGE_INDEX):
                                    etNode.ImageIndex = ND300_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = ND300_IMAGE_INDEX;
                                    break;
                                case (ND200_X_IMAGE_INDEX):
                                    etNode.ImageIndex = ND200_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = ND200_IMAGE_INDEX;
                                    break;
                                case (NT304_X_IMAGE_INDEX):
                                    etNode.ImageIndex = NT304_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = NT304_IMAGE_INDEX;
                                    break;
                                case (PAN_TILT_POSSIBLE_X_IMAGE_INDEX):
                                    etNode.ImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;
                                    break;
                                case (PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX):
                                    etNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;
                                    break;
                                //以下新規追加(ND400,HD600,NV200)
                                case (ND400_X_IMAGE_INDEX):
                                    etNode.ImageIndex = ND400_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = ND400_IMAGE_INDEX;
                                    break;
                                // An equipment node showing the normal RT416 icon, index 12, ends
                                // the whole method, so later nodes and this node's children are
                                // not visited. A crossed RT416 icon, 13, matches no case and falls
                                // through to the children loop.
                                case (RT416_IMAGE_INDEX):
                                    //RT416はアイコンを変更しない
                                    return;
                                case (HD600_X_IMAGE_INDEX):
                                    etNode.ImageIndex = HD600_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = HD600_IMAGE_INDEX;
                                    break;
                                case (NV200_X_IMAGE_INDEX):
                                    etNode.ImageIndex = NV200_IMAGE_INDEX;
                                    etNode.SelectedImageIndex = NV200_IMAGE_INDEX;
                                    break;
                                default:
                                    break;
                            }
                            // Children are not cast in this branch, so they may be any TreeNode.
                            foreach (TreeNode subNode in etNode.Nodes)
                            {
                                switch (subNode.ImageIndex)
                                {
                                    case (PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX):
                                        subNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;
                                        subNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;
                                        break;
                                    case (PAN_TILT_POSSIBLE_X_IMAGE_INDEX):
                                        subNode.ImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;
                                        subNode.SelectedImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    break;
                // NG with cameraId 0 crosses the equipment node and all of its camera children.
                // Otherwise only nodes whose CameraId matches are crossed, and that includes an
                // equipment node whose own CameraId matches.
                case "NW_LOG_HEALTH_NG":
                case "NW_LOG_HEALTH_ENCODER_NG":
                case "NW_LOG_HEALTH_CAMERA_NG":
                    //異常　NT304　codec障害　カメラ異常
                    foreach (TreeNode node in tv.Nodes)
                    {
                        EquipmentTreeNode etNode = (EquipmentTreeNode)node;

                        if (etNode.EquipmentId == equipmentId)
                        {
                            // カメラIDが0ならレコーダーアイコンをカメラIDと機器IDが一致するならカメラアイコンを×状態に変更する
                            if ((cameraId == 0) || (cameraId == etNode.CameraId))
                            {
                                switch (etNode.ImageIndex)
                                {
                                    case (HD300_IMAGE_INDEX):
                                        etNode.ImageIndex = HD300_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = HD300_X_IMAGE_INDEX;
                                        break;
                                    case (ND300_IMAGE_INDEX):
                                        etNode.ImageIndex = ND300_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = ND300_X_IMAGE_INDEX;
                                        break;
                                    case (ND200_IMAGE_INDEX):
                                        etNode.ImageIndex = ND200_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = ND200_X_IMAGE_INDEX;
                                        break;
                                    case (NT304_IMAGE_INDEX):
                                        etNode.ImageIndex = NT304_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = NT304_X_IMAGE_INDEX;
                                        break;
                                    case (PAN_TILT_POSSIBLE_IMAGE_INDEX):
                                        etNode.ImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;
                                        break;
                                    case (PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX):
                                        etNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;
                                        break;
                                    //以下新規追加(ND400,HD600,NV200)
                                    case (ND400_IMAGE_INDEX):
                                        etNode.ImageIndex = ND400_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = ND400_X_IMAGE_INDEX;
                                        break;
                                    // The same RT416 early return as in the OK branch, taken
                                    // before any children are touched.
                                    case (RT416_IMAGE_INDEX):
                                        //RT416はアイコンを変更しない
                                        return;
                                    case (HD600_IMAGE_INDEX):
                                        etNode.ImageIndex = HD600_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = HD600_X_IMAGE_INDEX;
                                        break;
                                    case (NV200_IMAGE_INDEX):
                                        etNode.ImageIndex = NV200_X_IMAGE_INDEX;
                                        etNode.SelectedImageIndex = NV200_X_IMAGE_INDEX;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            foreach (TreeNode subNode in etNode.Nodes)
                            {
                                // カメラIDが0なら全てのTreeNode、違うならひもづけされているCameraIdと
                                // 一致するTreeNodeのアイコンを×状態に変更する
                                EquipmentTreeNode subEtNode = (EquipmentTreeNode)subNode;
                                // Example: cameraId 7 crosses only the child whose CameraId is 7
                                // and leaves its siblings as they were.
                                if ((cameraId == 0) || (cameraId == subEtNode.CameraId))
                                {
                                    switch (subNode.ImageIndex)
                                    {
                                        case (PAN_TILT_POSSIBLE_IMAGE_INDEX):
                                            subNode.ImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;
                                            subNode.SelectedImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;
                                            break;
                                        case (PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX):
                                            subNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;
                                            subNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>点灯状態に応じて、カメラのアイコン状態を設定する</summary>
        /// <param name="cameraConnectionState">点灯状態</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public static void SetCameraIcon(HardwareErrorEventArgs.CameraConnectionState cameraConnectionState, int equipmentId, int cameraId)
        {
            //デバッグ用
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "SetCameraIcon()");

            // Works only on the main form's equipment tree and only on camera children whose
            // CameraId matches. NoConnection turns a normal pan-tilt icon (3 or 4) into its
            // crossed form (8 or 9), and Normal turns it back. Any other state, or an icon outside
            // these four, changes nothing.
            foreach (TreeNode node in MainForm.MainFormInstance.EquipmentTree.Nodes)
            {
                EquipmentTreeNode etNode = (EquipmentTreeNode)node;

                if (etNode.EquipmentId == equipmentId)
                {
                    foreach (TreeNode subNode in etNode.Nodes)
                    {
                        EquipmentTreeNode subEtNode = (EquipmentTreeNode)subNode;

                        // カメラIDが一致するのを判断
                        if (subEtNode.CameraId == cameraId)
                        {
                            switch (subNode.ImageIndex)
                            {
                                case (PAN_TILT_POSSIBLE_IMAGE_INDEX):    //3
                                    // A normal icon changes only on NoConnection; other states
                                    // break out and leave it as it is.
                                    if (cameraConnectionState != HardwareErrorEventArgs.CameraConnectionState.NoConnection)
                                    {
                                        break;
                                    }

                                    subNode.ImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;      //8
                                    subNode.SelectedImageIndex = PAN_TILT_POSSIBLE_X_IMAGE_INDEX;//8
                                    break;
                                case (PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX):    //4
                                    if (cameraConnectionState != HardwareErrorEventArgs.CameraConnectionState.NoConnection)
                                    {
                                        break;
                                    }

                                    subNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;   //9
                                    subNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX;//9
                                    break;
                                case (PAN_TILT_POSSIBLE_X_IMAGE_INDEX):              //8
                                    // A crossed icon is restored only on Normal.
                                    if (cameraConnectionState != HardwareErrorEventArgs.CameraConnectionState.Normal)
                                    {
                                        break;
                                    }

                                    subNode.ImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;    //3
                                    subNode.SelectedImageIndex = PAN_TILT_POSSIBLE_IMAGE_INDEX;//3
                                    break;
                                case (PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX):  //9
                                    if (cameraConnectionState != HardwareErrorEventArgs.CameraConnectionState.Normal)
                                    {
                                        break;
                                    }

                                    subNode.ImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;     //4
                                    subNode.SelectedImageIndex = PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX;//4
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>アラーム通知音を止めるメソッド</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void amf_Closed(object sender, EventArgs e)
        {
            // Runs when either popup closes, and stops the buzzer in both cases. For the alarm
            // popup it then acts on the choice read from the popup: Live shows the alarm camera
            // live, and Play starts playback 5 seconds before the alarm; both stop the sequence
            // timer. A trouble popup only resets state and moves the remaining alarm popup.
            APLog.Print("FullScreenForm",
                        APLog.LogLevel.Information,
                        "amf_Closed()");

            //音を止める
            StopBuzzer();

            // 0 is the alarm slot and every other type the trouble slot, matching
            // ShowPopUpAlarmMessage.
            if (((AlarmMessageForm)sender).AlarmType == FullScreenForm.ALARM_SOUND)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    //通知の状態消去
                    this._displayAlarmMessageState = false;
                    //通知フォームのシステムクラス参照を消去する
                    this._cu950ControllerEventManager.SetSequenceObject = null;

                    // Both actions use _alarmCameraInfo, filled earlier by AlarmEventHandler or
                    // ShowPopUpAlarmMessage, together with the popup's equipment name.
                    if (this._fullScreenAlarmPopupMessageForm.AlarmLiveState)
                    {
                        //Live
                        OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_LIVE_START", this._alarmCameraInfo.EquipmentId, this._alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                        //全画面専用　アラーム通知フォームからライブ表示要求の処理
                        ImageAreaUC.ImageInfo[] infoarry = new ImageAreaUC.ImageInfo[1];

                        // A one-element array passed to the multi-image call, the same call
                        // CameraSetMode OneArea uses.
                        infoarry[0].equipmentID = this._alarmCameraInfo.EquipmentId;
                        infoarry[0].equipmentName = this._fullScreenAlarmPopupMessageForm.AlarmEquipmentName;
                        // GetEquipmentType returns -1 when its lookup fails, and that value is
                        // stored as the type.
                        infoarry[0].equipmentType = GetEquipmentType(this._alarmCameraInfo.EquipmentId);
                        infoarry[0].cameraID = this._alarmCameraInfo.CameraId;
                        infoarry[0].cameraCH = this._alarmCameraInfo.ChannelId;
                        infoarry[0].cameraName = this._alarmCameraInfo.CameraName;
                        infoarry[0].type = FullScreenForm.COMMAND_TYPE_LIVE;
                        infoarry[0].iconType = EquipmentManager.Instance.GetInfo(this._alarmCameraInfo.EquipmentId, ICON_TYPE, null);

                        //シーケンス処理を止める
                        this.tmrSequence.Enabled = false;

                        //単数の分割画面を描画
                        this.uiaImageArea.StartLiveMultitudeImage(infoarry);

                        //フルスクリーンの再生タイプのプロパティの変更
                        this._fullScreenMode = FullScreenModeType.Live;
                    }
                    else if (this._fullScreenAlarmPopupMessageForm.AlarmPlayState)
                    {
                        //Play
                        OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_PLAY_START", this._alarmCameraInfo.EquipmentId, this._alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                        //全画面専用　アラーム通知フォームから再生表示要求の処理
                        //画面の再構築
                        this.uiaImageArea.Clear();
                        // Play first clears the area and forces a single pane at position 0, then
                        // starts a single recorded image there.
                        this.uiaImageArea.SelectPositon = 0;
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;

                        ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();
                        info.equipmentID = this._alarmCameraInfo.EquipmentId;
                        info.equipmentName = this._fullScreenAlarmPopupMessageForm.AlarmEquipmentName;
                        info.equipmentType = GetEquipmentType(this._alarmCameraInfo.EquipmentId);
                        info.cameraID = this._alarmCameraInfo.CameraId;
                        info.cameraCH = this._alarmCameraInfo.ChannelId;
                        info.cameraName = this._alarmCameraInfo.CameraName;
                        info.type = FullScreenForm.COMMAND_TYPE_LIVE;
                        // The start time takes the popup's AlarmPlaytime, subtracts 5 seconds from
                        // its GMT value, and keeps its time zone and summer-time flag. An alarm at
                        // 10:00:05 therefore plays from 10:00:00.
                        info.iconType = EquipmentManager.Instance.GetInfo(this._alarmCameraInfo.EquipmentId, ICON_TYPE, null);
                        //発生時刻の5秒前から再生する
                        AsDateTime time = new AsDateTime(this._fullScreenAlarmPopupMessageForm.AlarmPlaytime.Gmt.AddSeconds(-5), this._fullScreenAlarmPopupMessageForm.AlarmPlaytime.TimeZone, this._fullScreenAlarmPopupMessageForm.AlarmPlaytime.Summertime);

                        //シーケンス処理を止める
                        this.tmrSequence.Enabled = false;

                        //単数の分割画面を表示する
                        this.uiaImageArea.StartPlaySingularImage(info, time, SdSearchStatus.Normal, 0);

                        //フルスクリーンの再生タイプのプロパティの変更
                        this._fullScreenMode = FullScreenModeType.Play;
                    }

                    //トラブルの通知が表示されているなら表示位置を整える
                    if (this._displayTroubleMessageState)
                    {
                        // With the alarm popup gone, a trouble popup that is showing drops to the
                        // lower slot.
                        this._fullScreenTroublePopupMessageForm.Location = new Point((this.Width - 276), (this.Height - 171));
                    }

                    //どのフォームを最後に消したか登録しておく
                    this._closePopupMessage = ClosePopupMessage.Alarm;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The finally block restores the cursor even when the rethrown exception
                    // leaves the method.
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                try
                {
                    // Trouble popups start nothing. They clear the flag and, if an alarm popup
                    // remains, move it to the bottom-right corner using its own size instead of
                    // the fixed offsets used elsewhere.
                    this.Cursor = Cursors.WaitCursor;
                    //通知の状態消去
                    this._displayTroubleMessageState = false;

                    //アラームメッセの表示位置を整える
                    if (this._displayAlarmMessageState)
                    {
                        //サイズを用いて表示座標を求める
                        this._fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - this._fullScreenAlarmPopupMessageForm.Width, this.Height - this._fullScreenAlarmPopupMessageForm.Height);
                    }

                    // Type 1 is recorded as HardwareError; 2 and any other non-zero type are
                    // recorded as NetworkError.
                    if (((AlarmMessageForm)sender).AlarmType == TROUBLE_SOUND)
                    {
                        //どのフォームを最後に消したか登録しておく
                        this._closePopupMessage = ClosePopupMessage.HardwareError;
                    }
                    else
                    {
                        //どのフォームを最後に消したか登録しておく
                        this._closePopupMessage = ClosePopupMessage.NetworkError;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        #endregion
        //以下からはCU950操作
        #region CU950処理
        /// <summary>エリア切り替わり直前のイベントハンドラ</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        private void uiaImageArea_SelectAreaChanging(object sender, EventArgs e)
        {
            //キャンセル判断
            if (this._cu950ControllerEventManager != null)
            {
                // Runs before every pane switch and clears the CU950 event manager when one was
                // supplied.
                this._cu950ControllerEventManager.Clear();
            }
        }

        /// <summary> cu950 パンチルトを開始</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        /// <remarks> パンチルトのスイッチが押された時のメソッド</remarks>
        public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e)
        {
            // Controller pan-tilt goes to the selected pane with no play-state check and no
            // JudgmentFlag change. A null argument shows the wait cursor briefly but sends
            // nothing. The log entry is written by ControllerPanTiltEnd.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e != null)
                {
                    this.uiaImageArea.ControllerCameraPanTiltStart(this.uiaImageArea.SelectPositon, e.Pan, e.Tilt, e.Zoom, e.Direct);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>cu950 パンチルトを停止する</summary>
        public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e)
        {
            // Stops the movement on the selected pane and writes one pan-tilt log entry for the
            // whole stick movement. It has no play-state check.
            try
            {
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.ControllerCameraPanTiltEnd(this.uiaImageArea.SelectPositon);
                this.OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>プリセットを設定する</summary>
        /// <param name="sender">プリセット呼出ボタン</param>
        /// <param name="e">イベントの引数(プリセットID)</param>
        public void picSetPresetForController(object sender, Cu950KeyEventArgs e)
        {
            // The early returns happen before JudgmentFlag is cleared, yet finally still sets it
            // true and resets the cursor, because finally runs on every exit from try.
            try
            {
                if (e == null)
                {
                    return;
                }

                //ライブ以外ではプリセットは実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                // JudgmentFlag is false only while the command runs and is restored in finally.
                // Nearly every controller handler below uses this same pattern.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                // The preset number from the key goes to the selected pane unchanged.
                this.uiaImageArea.OperatesCameraPreset(this.uiaImageArea.SelectPositon, e.Number);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>プリセットを登録する</summary>
        /// <param name="sender">プリセ登録ボタン</param>
        /// <param name="e">イベントの引数(プリセットID)</param>
        public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }

                //ライブ以外ではプリセットは実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                // Nothing is registered unless the selected pane currently passes
                // JudgeAcquireImage.
                if (!this.uiaImageArea.JudgeAcquireImage(this.uiaImageArea.SelectPositon))
                {
                    return;
                }

                // Number 0 is refused before the confirmation dialog, so no dialog appears for it.
                if (e.Number == 0)
                {
                    return;
                }

                // プリセット登録が実施された場合の確認メッセージ表示
                this._cu950ControllerEventManager.JudgmentFlag = false;
                // The dialog blocks until answered while JudgmentFlag is false. Only OK saves the
                // preset; the log entry below is written for either answer.
                DialogResult result = MessageBox.Show(this._mainRM.GetString("MF_MSG_PRESET_REGISTRATION"),
                                       this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                       MessageBoxButtons.OKCancel,
                                       MessageBoxIcon.Question,
                                       MessageBoxDefaultButton.Button1,
                                       0);

                if (result == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.OperatesCameraPresetSave(this.uiaImageArea.SelectPositon, e.Number);
                }

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary> AUX1オープンの制御（第一ドアを開ける）</summary>
        /// <param name="sender">AUX1オープンボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e)
        {
            // Opens AUX 1 on the selected pane, in Live state only. The constant 1 matches what
            // OperateAux receives as auxNo.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, 1);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary> AUX1クローズの制御（第一ドアを閉じる）</summary>
        /// <param name="sender">AUX1クローズボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Closes AUX 1, with the same live-only gate and flag handling as the open handler.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, 1);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary> AUX2オープンの制御（第二ドアを開ける）</summary>
        /// <param name="sender">AUX2オープンボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e)
        {
            // Opens AUX 2 on the selected pane, in Live state only.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, 2);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary> AUX2クローズの制御（第二ドアを閉じる)</summary>
        /// <param name="sender">AUX2クローズボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e)
        {
            // Closes AUX 2; the log key names AUX2_CLOSE.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, 2);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>明るさのアップを開始する</summary>
        /// <param name="sender">明るさアップスタートボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picUpLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts brightening the selected pane. The matching end comes from
            // picLuminosity_MouseUp, which writes no log entry of its own.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraLuminosityUp(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>明るさのダウンを開始する</summary>
        /// <param name="sender">明るさダウンスタートボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picDownLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts darkening; the same picLuminosity_MouseUp handler ends both directions.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraLuminosityDown(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_DARK", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>近距離のピント調整を開始する</summary>
        /// <param name="sender">近距離ピントスタートボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts near focus. picFocus_MouseUp ends it.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraFocusNear(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>遠距離のピント調整を開始する</summary>
        /// <param name="sender">遠距離ピントスタートボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts far focus; the log key uses FOCUS_LONG for this direction.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraFocusFar(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>明るさの調整を終了する</summary>
        /// <param name="sender">明るさエンド</param>
        /// <param name="e">イベントの引数</param>
        public void picLuminosity_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends either brightness direction. It writes no log entry, because the start handler
            // already logged.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraLuminosityEnd(this.uiaImageArea.SelectPositon);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>ピントを調整を終了する</summary>
        /// <param name="sender">ピントエンド</param>
        /// <param name="e">イベントの引数</param>
        public void picFocus_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends either focus direction, also without a log entry.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraFocusEnd(this.uiaImageArea.SelectPositon);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>Autoを開始する</summary>
        /// <param name="sender">Autoスタートボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // endを除いて実行が可能な操作は左クリックのみとする
            // また、endは右クリックでも実行が可能とするため条件を加えた
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    // The button and live checks sit outside the try, so returning here leaves
                    // JudgmentFlag and the cursor untouched. A null argument counts as a left
                    // click, so callers can use this without a mouse event.
                    return;
                }

                try
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    // _cboAuto selects the mode: 0 chase, 1 pan, 2 preset sequence, 3 sort, 4
                    // patrol, and 5 to 7 the extended patrol with numbers 2 to 4. Other values
                    // send nothing.
                    switch (this._cboAuto)
                    {
                        case 0: //Auto Chase
                            //カメラオートコマンドの実行
                            this.uiaImageArea.OperatesCameraAutoAutoTrack(this.uiaImageArea.SelectPositon);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
                            break;
                        case 1: //Auto Pan
                            //カメラオートコマンドの実行
                            this.uiaImageArea.OperatesCameraAutoStart(this.uiaImageArea.SelectPositon);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN", true, true, false);
                            break;
                        case 2: //Preset Sequence
                            this.uiaImageArea.OperatesCameraAutoPresetSequence(this.uiaImageArea.SelectPositon);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", true, true, false);
                            break;
                        case 3: //Auto Sort
                            this.uiaImageArea.OperatesCameraAutoSort(this.uiaImageArea.SelectPositon);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT", true, true, false);
                            break;
                        case 4: //Auto Patrol1
                            this.uiaImageArea.OperatesCameraAutoPatrol(this.uiaImageArea.SelectPositon);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1", true, true, false);
                            break;
                        case 5: //Auto Patrol2
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 2);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2", true, true, false);
                            break;
                        case 6: //Auto Patrol3
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 3);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3", true, true, false);
                            break;
                        case 7: //Auto Patrol4
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 4);

                            this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4", true, true, false);
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this._cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }

        /// <summary>Autoを停止する</summary>
        /// <param name="sender">Autoストップボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picEndAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // Ends whichever auto mode is running. It never reads e, so any button and a null
            // argument behave the same.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraAutoEnd(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_END_AUTO", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>オートフォーカスのイベントハンドラ</summary>
        /// <param name="sender">オートフォーカスボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
        {
            // Auto focus on the selected pane, in Live state only; the log records equipment and
            // camera.
            try
            {
                //ライブ以外では実施しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    return;
                }

                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.OperatesCameraFocusAuto(this.uiaImageArea.SelectPositon);

                this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>再生制御開始</summary>
        /// <param name="sender">再生ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // No play-state check: play can start from live, and the mode becomes Play. allInfo is
            // true, so one log entry is written per displayed pane.
            try
            {
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.StartPlay();
                this._fullScreenMode = FullScreenModeType.Play;

                this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>再生制御停止</summary>
        /// <param name="sender">停止ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            // Reversed gate: the stop runs only when the area is not live, and then sets the mode
            // back to Live. From live, finally still resets the flag and cursor.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.StopPlay();
                    this._fullScreenMode = FullScreenModeType.Live;

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>一時停止 </summary>
        /// <param name="sender">一時の停止ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            // Pause leaves _fullScreenMode unchanged.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.Pause();

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>最新の画像をみる</summary>
        /// <param name="sender">最近の画像をみるボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            // Goes to the latest recording and sets Play without checking the current state.
            try
            {
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.GoToLast();
                this._fullScreenMode = FullScreenModeType.Play;

                this.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", true, true, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>順方向ジャンプ制御</summary>
        /// <param name="sender">ジャンプボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picJump_MouseClick(object sender, MouseEventArgs e)
        {
            // The span comes from JumpInterval; index 2, for example, jumps 5 minutes forward.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.Jump(this.ChangesCboJumpIntervalTextIntoTime());

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>逆方向ジャンプ制御</summary>
        /// <param name="sender">逆向ジャンプボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picReverseJump_MouseClick(object sender, MouseEventArgs e)
        {
            // The same span applied backwards. An out-of-range JumpInterval sends a zero span.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.BackJump(this.ChangesCboJumpIntervalTextIntoTime());

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>ｿｰﾄﾞﾀｲﾑｽｷｯﾌﾟ（ComboBoxのSelectIndex値に依存）
        /// <para> (0:30秒,1:1分,2:5分,3:10分,4:30分,5:60分)  </para>
        /// </summary>
        /// <param name="sender">ｿｰﾄﾞﾀｲﾑｽｷｯﾌﾟボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picSkip_MouseClick(object sender, MouseEventArgs e)
        {
            // No length is passed here; unlike the jump handlers, JumpInterval is not read.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.Skip();
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>ﾘﾊﾞｿｰﾄﾞﾀｲﾑｽｷｯﾌﾟ（ComboBoxのSelectIndex値に依存）
        /// <para> (0:-30秒,1:-1分,2:-5分,3:-10分,4:-30分,5:-60分)  </para>
        /// </summary>
        /// <param name="sender">ﾘﾊﾞｿｰﾄﾞﾀｲﾑｽｷｯﾌﾟボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picReverseSkip_MouseClick(object sender, MouseEventArgs e)
        {
            // Backward counterpart of the skip handler, with the same gate and log.
            try
            {
                //録画再生中でなければ実行しない
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.BackSkip();

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>フレーム送り</summary>
        /// <param name="sender">シーンの送りボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            // Steps one frame forward, outside live only.
            try
            {
                //録画再生のみ実行する
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.FramePlay();
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>戻るフレーム検索</summary>
        /// <param name="sender">逆向きｼｰﾝ送りボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            // Steps one frame backward, outside live only.
            try
            {
                //録画再生のみ実行する
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.uiaImageArea.BackFramePlay();

                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>録画開始</summary>
        /// <param name="sender">録画開始ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picRecordingStart_MouseClick(object sender, MouseEventArgs e)
        {
            // The log is written before the command, once per distinct equipment shown, so the
            // entry exists even if RecordingStart throws.
            try
            {
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");

                this.uiaImageArea.RecordingStart();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>録画停止</summary>
        /// <param name="sender">録画停止ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picRecordingStop_MouseClick(object sender, MouseEventArgs e)
        {
            // Same order as recording start: log each distinct equipment, then send the stop.
            try
            {
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                this.uiaImageArea.RecordingStop();
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>アラームの解除ボタンの制御（選択エリア）</summary>
        /// <param name="sender">アラーム解除ボタン</param>
        /// <param name="e">イベントの引数</param>
        public void picAlarm_MouseClick(object sender, MouseEventArgs e)
        {
            // Resets alarms on the selected area. camera is false, so the log carries the
            // equipment ID with camera 0.
            try
            {
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                this.uiaImageArea.AlarmResetSelectArea();

                this.OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true, false, false);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>早送り制御</summary>
        /// <param name="directStep">制御段階レベル</param>
        public void picDirectFastPlayForController(int directStep)
        {
            // directStep is passed through unchanged; DirectFastPlaySetting sends it for every
            // pane's equipment.
            try
            {
                //録画再生のみ実行する
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.DirectFastPlaySetting(true, directStep);
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>巻き戻し制御</summary>
        /// <param name="directStep">制御段階レベル</param>
        public void picDirectBackFastPlayForController(int directStep)
        {
            // Same as fast play but sends false for the reverse direction.
            try
            {
                //録画再生のみ実行する
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.Live)
                {
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;

                    this.DirectFastPlaySetting(false, directStep);
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>ジャンプ間隔の選択値からTimeSpanを作ります</summary>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime()
        {

            // Index to span: 0 is 30 s, 1 is 1 min, 2 is 5 min, 3 is 10 min, 4 is 30 min and 5 is
            // 60 min, which TimeSpan stores as one hour. Any other index gives a zero span.
            TimeSpan time;

            switch (_JumpInterval)
            {
                case 0: //30秒
                    time = new TimeSpan(0, 0, 30);
                    break;
                case 1: //1分
                    time = new TimeSpan(0, 1, 0);
                    break;
                case 2: //5分
                    time = new TimeSpan(0, 5, 0);
                    break;
                case 3: //10分
                    time = new TimeSpan(0, 10, 0);
                    break;
                case 4: //30分
                    time = new TimeSpan(0, 30, 0);
                    break;
                case 5: //60分
                    time = new TimeSpan(0, 60, 0);
                    break;
                default:
                    time = new TimeSpan(0, 0, 0);
                    break;
            }
            return time;
        }

        /// <summary>早送り制御</summary>
        /// <param name="playFlags">true:早送り制御　false:戻る早送り制御</param>
        /// <param name="directStep">制御段階レベル</param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {

            //個別操作対象選択エリアの識別番号リストを受け取る
            List<VideoCtrs> videoCtrsArry = this.uiaImageArea.GetVideoCtrList();

            // One Play command is queried per VideoCtrs entry, keyed by its equipment ID. Entries
            // whose command fails are skipped; the others get all of their video controls in a
            // single call.
            foreach (VideoCtrs videoCtrs in videoCtrsArry)
            {
                //コマンドのパラメータ作成
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId; //機器ID

                //コマンドの呼出
                CommandInfo cmdPlay = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);

                if (cmdPlay.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdPlay.Command;
                    //再生方向で分岐
                    if (playFlags == true)
                    {
                        play.DirectFastPlay(videoCtrs.iVideoActiveX.ToArray(), directStep);
                    }
                    else
                    {
                        play.DirectBackFastPlay(videoCtrs.iVideoActiveX.ToArray(), directStep);
                    }
                }
            }
        }
        #region CU950 キー番号操作
        /// <summary>[キー番号選択モード]カメラ選択状態にする　　カメラ選択操作</summary>
        public void CuController_CameraSelect(object sender, Cu950KeyEventArgs e)
        {
            // Shows the camera registered under the controller number as a one-element multi-image
            // call. Only the camera ID is checked against the partition, not the equipment ID. A
            // camera that fails the lookup or the check leaves the screen as it was.
            this.Cursor = Cursors.WaitCursor;

            CameraModel cameraModel;
            EquipmentModel equipmentModel = null;
            ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();

            ControllerNumberInfo user = new ControllerNumberInfo();
            if (user.GetControllerCameraInfo(e.Number, out cameraModel) == AsResult.Success)
            {
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraModel.CameraId))
                {
                    equipmentModel = null;
                    EquipmentInfo equipment = new EquipmentInfo();
                    equipment.GetEquipmentInfo(cameraModel.EquipmentId, out equipmentModel);

                    info.equipmentID = equipmentModel.EquipmentId;
                    info.equipmentName = equipmentModel.EquipmentName;
                    info.equipmentType = equipmentModel.EquipmentType;
                    info.cameraID = cameraModel.CameraId;
                    info.cameraCH = cameraModel.ChannelId;
                    info.cameraName = cameraModel.CameraName;
                    info.type = FullScreenForm.COMMAND_TYPE_LIVE;
                    info.iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, ICON_TYPE, null);

                    this.uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { info });

                    // Uses the static three-argument logger, with IDs taken from the new image
                    // instead of the selected pane.
                    OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", info.equipmentID, info.cameraID);

                    this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);

                    this._fullScreenMode = FullScreenModeType.Live;
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>[キー番号選択モード]カメラ切替を行う</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        public void CuController_CameraSwitching(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // Picks the next or previous camera relative to the one in the selected pane:
                // Multi searches forward, any other code backward. The key's own number is
                // replaced by the search result, and the new camera goes through the single-image
                // call.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;

                CameraModel cameraModel;
                EquipmentModel equipmentModel = null;
                ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();

                ControllerNumberInfo user = new ControllerNumberInfo();
                int no = e.Number;
                ImageAreaUC.ImageInfo infoTemp = this.uiaImageArea.SelectAreaInfo;
                if (e.Code == Cu950Function.Multi)
                {
                    no = ControllerCollection.Instance.Search(infoTemp.cameraID, ControllerCollection.SearchDirection.Forward);
                }
                else
                {
                    no = ControllerCollection.Instance.Search(infoTemp.cameraID, ControllerCollection.SearchDirection.Reverse);
                }

                if (user.GetControllerCameraInfo(no, out cameraModel) == AsResult.Success)
                {
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraModel.CameraId))
                    {
                        equipmentModel = null;
                        EquipmentInfo equipment = new EquipmentInfo();
                        equipment.GetEquipmentInfo(cameraModel.EquipmentId, out equipmentModel);

                        info.equipmentID = equipmentModel.EquipmentId;
                        info.equipmentName = equipmentModel.EquipmentName;
                        info.equipmentType = equipmentModel.EquipmentType;
                        info.cameraID = cameraModel.CameraId;
                        info.cameraCH = cameraModel.ChannelId;
                        info.cameraName = cameraModel.CameraName;
                        info.type = FullScreenForm.COMMAND_TYPE_LIVE;
                        info.iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, ICON_TYPE, null);

                        this.uiaImageArea.StartLiveSingularImage(info);

                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", info.equipmentID, info.cameraID);

                        this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);

                        this._fullScreenMode = FullScreenModeType.Live;
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>[キー番号選択モード]カメラグループ選択を行う</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            // Builds one slot per ScreenCount and fills the slots from the group's cameras in
            // order. Permitted cameras get full details; others are blanked with zero IDs and null
            // names. A group larger than OperationMaxScreenNumber is ignored. Example: a 4-screen
            // group with a maximum of 9 fills 4 slots, and with a maximum of 1 nothing changes.
            this.Cursor = Cursors.WaitCursor;

            int cnt = 0;    //ループカウント用
            CameraGroupModel cameraGroupModel;
            ControllerNumberInfo user = new ControllerNumberInfo();
            if (user.GetControllerGroupInfo(e.Number, out cameraGroupModel) == AsResult.Success)
            {
                //新規にカメラ情報格納用インスタンスを作成
                ImageAreaUC.ImageInfo[] info = new ImageAreaUC.ImageInfo[cameraGroupModel.ScreenCount];

                //権限により数が異なる　　メンバーが選択したカメラグループに含まれるカメラ数が「ScreenCount」より少ない場合でも
                //「ScreenCount」枚の画像枠を描画する
                //ScreenCount＝今選択しているカメラグループに含まれるカメラ数
                if (cameraGroupModel.ScreenCount <= SettingData.Instance.OperationMaxScreenNumber)
                {
                    // Logged before the slots are built, with no equipment or camera ID.
                    this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);

                    //カメラ権限判定
                    foreach (CameraGroupDataModel cameraGroupDataModel in cameraGroupModel.CameraGroupData)
                    {
                        //権限を持っているか判断する　持っていたら データの作成を行う
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cameraGroupDataModel.EquipmentId) &&
                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraGroupDataModel.CameraId))
                        {
                            //機器名を取る為に使用
                            CommandInfo backCommand;
                            PermissionController.Instance.QueryCommand(
                                FullScreenForm.COMMAND_TYPE_EQUIPMENTINFO, null, out backCommand);

                            if (backCommand.CommandStatus == CommandStatus.Success)
                            {
                                IEquipmentInfo equipmentInfo = (IEquipmentInfo)backCommand.Command;
                                EquipmentModel equipmentModel = null;

                                // If the command or the lookup fails, the slot keeps its default
                                // values, just like a blank slot.
                                if (equipmentInfo.GetEquipmentInfo(cameraGroupDataModel.EquipmentId, out equipmentModel) == AsResult.Success)
                                {
                                    //カメラ情報格納用インスタンスの作成
                                    info[cnt].equipmentID = equipmentModel.EquipmentId;
                                    info[cnt].equipmentName = equipmentModel.EquipmentName;
                                    info[cnt].equipmentType = equipmentModel.EquipmentType;
                                    info[cnt].cameraID = cameraGroupDataModel.CameraId;
                                    info[cnt].cameraCH = cameraGroupDataModel.ChannelId;
                                    info[cnt].cameraName = cameraGroupDataModel.CameraName;
                                    info[cnt].type = FullScreenForm.COMMAND_TYPE_LIVE;
                                    info[cnt].iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, ICON_TYPE, null);
                                }


                            }


                        }
                        else
                        {
                            //カメラ情報格納用インスタンスの作成
                            info[cnt].equipmentID = 0;
                            info[cnt].equipmentType = 0;
                            info[cnt].equipmentName = null;
                            info[cnt].cameraID = 0;
                            info[cnt].cameraCH = 0;
                            info[cnt].cameraName = null;
                            info[cnt].type = "";
                            info[cnt].iconType = "";

                        }
                        // cnt advances for every member, blank or not, so slot order follows the
                        // group's member order.
                        cnt++;
                    } // end foreached


                    //複数の分割画面の描画
                    this.uiaImageArea.StartLiveMultitudeImage(info);

                    this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);

                    //フルスクリーンの再生タイプのプロパティの変更
                    this._fullScreenMode = FullScreenModeType.Live;
                } // end scr<9

                //インスタンスの破棄
                info = null;

            }// end getcontoroler group

            //インスタンスの破棄
            cameraGroupModel = null;

            user = null;

            this.Cursor = Cursors.Default;
        }

        /// <summary>[キー番号選択モード]シーケンスを選択を行う　　基本的に操作をしない </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
        }

        /// <summary>[キー番号選択モード]表示画面を変更する</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベントのパラメータ</param>
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // In SD play only Screen1 is accepted; every other code returns before any change.
            // Restart is called afterwards in every case, even when nothing matched and the layout
            // is unchanged. The log is written only when a branch chose a message.
            this.Cursor = Cursors.WaitCursor;

            string logMessage = null;
            if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.PlaySD)
            {
                if (e.Code != Cu950Function.Screen1) //画面１以外の画面選択があったら抜ける
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            switch (e.Code)
            {
                case Cu950Function.Screen1:

                    logMessage = "OPE_LOG_DISP_SCREEN_1";//ログのメッセージID
                    this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;

                    break;
                case Cu950Function.Screen4:

                    // With a maximum of 4 or 9, Screen4 goes to the four-pane layout FourA. With
                    // 16, each press steps A, B, C, D and back to A, and from any non-four layout
                    // it starts at A. With a maximum of 1 nothing is set.
                    if (SettingData.Instance.OperationMaxScreenNumber == FOUR_SCREEN ||
                     SettingData.Instance.OperationMaxScreenNumber == NINE_SCREEN)
                    {
                        //操作ログの設定
                        logMessage = "OPE_LOG_DISP_SCREEN_4";
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                    }
                    else if (SettingData.Instance.OperationMaxScreenNumber == SIXTEEN_SCREEN)
                    {
                        switch (this.uiaImageArea.AreaMode)
                        {
                            case ImageAreaUC.AreaModeType.FourAMode:
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4B";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
                                break;
                            case ImageAreaUC.AreaModeType.FourBMode:
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4C";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
                                break;
                            case ImageAreaUC.AreaModeType.FourCMode:
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4D";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
                                break;
                            case ImageAreaUC.AreaModeType.FourDMode:
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4A";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                            default:
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4A";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                        }
                    }
                    break;
                case Cu950Function.Screen9:
                    // Nine and sixteen panes are allowed only up to the configured maximum;
                    // otherwise the press changes nothing, but Restart still runs.
                    if (SettingData.Instance.OperationMaxScreenNumber >= NINE_SCREEN)
                    {
                        //操作ログの設定
                        logMessage = "OPE_LOG_DISP_SCREEN_9";
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                    }
                    break;
                case Cu950Function.Screen16:
                    if (SettingData.Instance.OperationMaxScreenNumber >= SIXTEEN_SCREEN)
                    {
                        //操作ログの設定
                        logMessage = "OPE_LOG_DISP_SCREEN_16";
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    }
                    break;
                case Cu950Function.ScreenChange:

                    // ScreenChange cycles through the layouts the maximum allows. Maximum 16: One,
                    // FourA, FourB, FourC, FourD, Nine, Sixteen, then One. Maximum 9: One, FourA,
                    // Nine, One. Maximum 4: One, FourA, One. Maximum 1 stays on One.
                    switch (this.uiaImageArea.AreaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:

                            if (SettingData.Instance.OperationMaxScreenNumber == ONE_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_1";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                if ((SettingData.Instance.OperationMaxScreenNumber == FOUR_SCREEN) ||
                                    (SettingData.Instance.OperationMaxScreenNumber == NINE_SCREEN))
                                {
                                    logMessage = "OPE_LOG_DISP_SCREEN_4";
                                }
                                else
                                {
                                    // With a maximum of 16 the same FourA layout is logged as 4A,
                                    // because it starts the A to D cycle.
                                    logMessage = "OPE_LOG_DISP_SCREEN_4A";
                                }
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                            }


                            break;

                        case ImageAreaUC.AreaModeType.FourAMode:

                            if (SettingData.Instance.OperationMaxScreenNumber == FOUR_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_1";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == NINE_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_9";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == SIXTEEN_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_4B";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
                            }


                            break;

                        case ImageAreaUC.AreaModeType.FourBMode:

                            //操作ログの設定
                            logMessage = "OPE_LOG_DISP_SCREEN_4C";
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode:

                            //操作ログの設定
                            logMessage = "OPE_LOG_DISP_SCREEN_4D";
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
                            break;

                        case ImageAreaUC.AreaModeType.FourDMode:

                            //操作ログの設定
                            logMessage = "OPE_LOG_DISP_SCREEN_9";
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                            break;

                        case ImageAreaUC.AreaModeType.NineMode:

                            if (SettingData.Instance.OperationMaxScreenNumber == NINE_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_1";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == SIXTEEN_SCREEN)
                            {
                                //操作ログの設定
                                logMessage = "OPE_LOG_DISP_SCREEN_16";
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            }
                            break;

                        case ImageAreaUC.AreaModeType.SixteenMode:

                            //操作ログの設定
                            logMessage = "OPE_LOG_DISP_SCREEN_1";
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;

                        default:

                            //操作ログの設定
                            logMessage = "OPE_LOG_DISP_SCREEN_1";
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            break;
                    }

                    break;
                default:
                    break;
            }

            // Called for every code, including one that changed nothing.
            this.uiaImageArea.Restart();

            if (logMessage != null)
            {
                //操作ログの書き込み
                this.OperationLogWriterLap(logMessage, false, false, false);
            }

            this.Cursor = Cursors.Default;
        }

        #endregion

        #endregion

        #region 操作ログメソッド

        /// <summary>
        /// 操作ログ出力
        /// </summary>
        /// <param name="logMasseg"></param>
        /// <param name="equipmentID"></param>
        /// <param name="cameraID"></param>
        private static void OperationLogWriterLap(string logMasseg, int equipmentID, int cameraID)
        {
            // Writes one entry for the IDs given; the form-name key is fixed to the full-screen
            // form.
            string formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }

        /// <summary>
        /// 操作ログ出力　状態で　すぐ使えるように
        /// </summary>
        /// <param name="logMasseg">ログメッセ</param>
        /// <param name="equipment">機器操作を行うか</param>
        /// <param name="camera">カメラ操作なのか</param>
        /// <param name="allInfo">機器＆カメラのIDを全て参照したい時</param>
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo)
        {
            // With allInfo, one entry is written per displayed image, with the IDs each flag
            // selects. Without it, one entry is written for the selected pane. Example: flags
            // true, true, false on a pane showing equipment 3 and camera 12 write (3, 12).
            int equipmentID = 0;

            int cameraID = 0;
            string formName = "OPE_LOG_FORMNAME_FULLSCREEN";

            if (allInfo)
            {
                foreach (ImageAreaUC.ImageInfo info in this.uiaImageArea.DisplayedImageInfoInfo)
                {
                    // Reset for each image, so a flag left false always yields 0 for that ID.
                    equipmentID = 0;

                    cameraID = 0;

                    if (equipment)
                    {
                        equipmentID = info.equipmentID;
                    }
                    if (camera)
                    {
                        cameraID = info.cameraID;
                    }
                    OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);

                }
            }
            else
            {
                if (equipment)
                {
                    equipmentID = this.uiaImageArea.SelectAreaInfo.equipmentID;
                }
                if (camera)
                {
                    cameraID = this.uiaImageArea.SelectAreaInfo.cameraID;

                    // When a camera ID is wanted but the selected pane is blank (camera 0),
                    // nothing is logged. The allInfo path has no such check.
                    if (cameraID == 0)
                    {
                        return;
                    }
                }
                OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);

            }
        }

        /// <summary>
        /// 録画ボタン　録画中の機器ID分ログ出力する
        /// </summary>
        /// <param name="logMasseg">ログメッセ</param>
        private void OperationLogWriterLapForRec(string logMasseg)
        {
            // Collects distinct non-zero equipment IDs from the displayed images in first-seen
            // order, then writes one entry each with camera 0. Example: images on equipment 3, 0,
            // 3, 5 give entries for 3 and 5.
            int equipmentID = 0;

            List<int> allredyEquipmentWord = new List<int>();
            bool reloadFlag = false;

            string formName = "OPE_LOG_FORMNAME_FULLSCREEN";

            foreach (ImageAreaUC.ImageInfo info in this.uiaImageArea.DisplayedImageInfoInfo)
            {
                equipmentID = info.equipmentID;
                if (equipmentID != 0)
                {
                    //ログ出力済の機器かどうかの判定
                    if (allredyEquipmentWord.Count == 0)
                    {
                        allredyEquipmentWord.Add(equipmentID);
                    }
                    else
                    {
                        // reloadFlag starts true and any match clears it, so it ends true only for
                        // an ID not yet in the list.
                        reloadFlag = true;
                        for (int i = 0; i < allredyEquipmentWord.Count; i++)
                        {
                            if (allredyEquipmentWord[i] == equipmentID)
                            {
                                reloadFlag = false;
                            }
                        }
                        if (reloadFlag)
                        {
                            allredyEquipmentWord.Add(equipmentID);
                        }
                    }
                }
            }


            //ログの出力を行う
            for (int i = 0; i < allredyEquipmentWord.Count; i++)
            {
                OperationLogWriter.Write(logMasseg, allredyEquipmentWord[i], 0, formName);
            }



        }

        #endregion
    }
}

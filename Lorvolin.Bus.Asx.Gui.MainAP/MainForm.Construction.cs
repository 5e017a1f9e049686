/*
 * Builds the main window: field initializers load images, resource managers, a date formatter and
 * limits from ConstantManager and SettingData, and then the constructor sets the UI culture,
 * creates the designer controls and applies saved settings in a fixed sequence. Settings flow from
 * SettingData, MaintenanceData and ConstantManager into the image area control, the menus, the
 * toolbar and the window's position and size. The configured maximum screen count is stored early.
 * It then decides which layout buttons stay visible and how wide a UDP port range is handed to
 * RandomUdpPort. Two helpers report this process's GDI and USER object counts and return 0 when
 * the native entry point or library cannot be found.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ListViewSort;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form {
        #region API
        /// <summary> GDIhandleCount取得 </summary>
        /// <returns>GDIhandleCount数</returns>
        private static int GetGuiResourcesGDICount() {
            // The value 0 requests the GDI object count for this process.
            // Porting: without user32 (Mono on Linux) the count is logged as 0.
            try { return GetGuiResources(Process.GetCurrentProcess().Handle, 0); }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }

        /// <summary> Userhandle 取得 </summary>
        /// <returns>userhandle 数</returns>
        private static int GetGuiResourcesUserCount() {
            // The value 1 requests the USER object count for this process.
            // Porting: without user32 (Mono on Linux) the count is logged as 0.
            try { return GetGuiResources(Process.GetCurrentProcess().Handle, 1); }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }
        #endregion

        //hitcheck用bitmap画像
        private Bitmap _hitcheckBmp = Resources.control_color;

        /// <summary>
        /// リソースから文字列情報取得（Main用）
        /// </summary>
        private System.Resources.ResourceManager _mainRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

        /// <summary>
        /// リソースから文字列情報取得（ログ用）
        /// </summary>
        private System.Resources.ResourceManager _logRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LogString", typeof(MainForm).Assembly);

        /// <summary>
        /// ３rdParty製　ListViewItemのソートクラス
        /// </summary>
        ListViewItemComparer _itemSorter = new ListViewItemComparer();

        /// <summary>
        /// 日付フォーマッター
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary>
        /// パネルが開かれているインデックスです
        /// </summary>
        private int _panelOpenRowNo = -1;

        /// <summary>
        /// 前回にパネルが開かれているインデックスです
        /// </summary>
        private int _lastTimePanelOpenRowNo = -1;

        /// <summary>
        /// 非表示のカメラの個数です
        /// </summary>
        private int _nonDisplayPanelCount = 1;

        /// <summary>
        /// シーケンス監視のインスタンスです（マルチシーケンス対応で追加致しました）
        /// </summary>
        private Collection<SequenceListModel> _sequenceListModel = new Collection<SequenceListModel>();

        /// <summary>
        /// 最後に追加したアラーム情報の日付
        /// </summary>
        private DateTime _latestLogDate = DateTime.Now;

        /// <summary>
        /// 表示中のポップアップメッセージ数
        /// </summary>
        private int _dispPopupMessageCount = 1;

        /// <summary>
        /// ポップアップメッセージの最大表示ウィンドウ数
        /// </summary>
        private int _maxDispAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispAlarmLog");
        /// <summary>
        /// Field initializers run before the constructor body, so this read and the other
        /// ConstantManager and SettingData reads in initializers happen as soon as a MainForm is
        /// created. Both sources must already be loaded by then, and a later change to the constant
        /// is not seen by this field.
        /// </summary>
        private int _maxDispHardwareErrorLog = ConstantManager.Instance.GetAsInt("MaxDispHardwareErrorLog");
        /// <summary>
        /// Read once at creation, like the alarm and hardware error limits above it.
        /// </summary>
        private int _maxDispNetworkErrorLog = ConstantManager.Instance.GetAsInt("MaxDispNetworkErrorLog");


        /// <summary>
        /// リストから外したアイテム
        /// </summary>
        private Collection<ListViewItem> _lvwRemoveItems = new Collection<ListViewItem>();
        /// <summary>
        /// A SortedList keyed by string keeps its items ordered by key; Add with a key already
        /// present throws ArgumentException, while assigning through the indexer replaces the
        /// entry.
        /// </summary>
        private SortedList<string, ListViewItem> _removeList = new SortedList<string, ListViewItem>();

        //Download用Dir格納変数
        private String _downloadSelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        //アラームを_numberOfUpdateMainPerAlarmReceived回受信する度にUpdateMainを実行
        private int _numberOfUpdateMainPerAlarmReceived = ConstantManager.Instance.GetAsInt("NumberOfUpdateMainPerAlarmReceived");


        //アラームマップ自動切替
        private int _alaramAutoMapMonitor = ConstantManager.Instance.GetAsInt("AlaramAutoMapMonitor");

        //表示させるマップ格納変数
        List<int> _mapIconCameraList = new List<int>();

        /// <summary>
        /// Tab and panel toggle images are read from the generated Resources class when the form is
        /// created and kept in fields, so later code assigns them from the fields.
        /// </summary>
        private Image imgTab01CamOn = Resources.b_tab01_cam_on;
        private Image imgTab01CamOff = Resources.b_tab01_cam_off;
        private Image imgTab02HddOn = Resources.b_tab02_hdd_on;
        private Image imgTab02HddOff = Resources.b_tab02_hdd_off;
        private Image imgTab01NoneOff = Resources.b_tab01_none_off;
        private Image imgTab02NoneOff = Resources.b_tab02_none_off;
        private Image imgOpenpanelOpen = Resources.b_openpanel_open;
        private Image imgOpenpanelClose = Resources.b_openpanel_close;

        /// <summary>
        /// These twelve title images are the choices for picTitleAS100; the constructor picks one
        /// by demo status and ConstantManager.Lineup.
        /// </summary>
        private Image imgTittleWvAsm100E1 = Resources.b_tittle_WV_ASM100;
        private Image imgTittleWvAsm100E2 = Resources.b_tittle_WV_ASM100L;
        private Image imgTittleDgAsm100L1 = Resources.b_tittle_DG_ASM100_L1;
        private Image imgTittleDgAsm100L2 = Resources.b_tittle_DG_ASM100_L2;
        private Image imgTittleDgAsm100L3 = Resources.b_tittle_DG_ASM100_L3;
        private Image imgTittleDgAsm100L4 = Resources.b_tittle_DG_ASM100_L4;
        private Image imgTittleWvAsm100E1Demo = Resources.demo_b_tittle_wvasm100;
        private Image imgTittleWvAsm100E2Demo = Resources.demo_b_tittle_asm100L;
        private Image imgTittleDgAsm100L1Demo = Resources.demo_b_tittle_dgasm100L1;
        private Image imgTittleDgAsm100L2Demo = Resources.demo_b_tittle_dgasm100L2;
        private Image imgTittleDgAsm100L3Demo = Resources.demo_b_tittle_dgasm100L3;
        private Image imgTittleDgAsm100L4Demo = Resources.demo_b_tittle_dgasm100L4;
        /// <summary>
        /// imgT4, imgT16a, imgT0901 and imgT0902 are the layout button images that
        /// ScreenRestrictionSetting swaps in for the 4, 9 and 16 screen limits.
        /// </summary>
        private Image imgT4 = Resources.b_t_4;
        private Image imgT16a = Resources.b_t_16a;
        private Image img3StaLive = Resources.b_3_sta_live;
        private Image img3StaPlay = Resources.b_3_sta_play;
        private Image img3StaPlay2 = Resources.b_3_sta_play2;
        private Image img3StaFf = Resources.b_3_sta_ff;
        private Image img3StaFf2 = Resources.b_3_sta_ff2;
        private Image img3StaPause = Resources.b_3_sta_pause;
        private Image imgsdPlay = Resources.b_sd_play;
        private Image imgsdPlay2 = Resources.b_sd_play2;
        private Image imgsdFf = Resources.b_sd_ff;
        private Image imgsdFf2 = Resources.b_sd_ff2;
        private Image imgsdPause = Resources.b_sd_pause;
        private Image img3StaStep0 = Resources.b_3_sta_step0;
        private Image img3StaStep1 = Resources.b_3_sta_step1;
        private Image img3StaStep2 = Resources.b_3_sta_step2;
        private Image img3StaStep3 = Resources.b_3_sta_step3;
        private Image img3StaStep4 = Resources.b_3_sta_step4;
        private Image img3StaStep5 = Resources.b_3_sta_step5;
        private Image img3StaStep6 = Resources.b_3_sta_step6;
        private Image img3StaStep7 = Resources.b_3_sta_step7;
        private Image img3StaCopyOff = Resources.b_3_sta_copy_off;
        private Image img3StaCopy = Resources.b_3_sta_copy;
        private Image img3StaDeleOff = Resources.b_3_sta_dele_off;
        private Image img3StaDele = Resources.b_3_sta_dele;
        private Image img3StaRecOff = Resources.b_3_sta_rec_off;
        private Image img3StaRec01 = Resources.b_3_sta_rec_01;
        private Image imgALMg = Resources.b_ALM_g;
        private Image imgALM = Resources.b_ALM;
        private Image imgERRg = Resources.b_ERR_g;
        private Image imgERR = Resources.b_ERR;
        private Image imgSDblue = Resources.b_SD_blue;
        private Image imgSDred = Resources.b_SD_red;
        private Image img3Sta = Resources.b_3_sta;
        private Image img3DateAm = Resources.b_3_date_am;
        private Image img3DatePm = Resources.b_3_date_pm;
        private Image imgMic = Resources.b_mic;
        private Image imgMicMute = Resources.b_mic_mute;
        private Image imgMicMuteg = Resources.b_mic_mute_gout;
        private Image imgSound = Resources.b_sound;
        private Image imgSoundMute = Resources.b_sound_mute;
        private Image imgSoundMuteg = Resources.b_sound_mute_gout;
        private Image imgT0901 = Resources.b_t_09_01;
        private Image imgT0902 = Resources.b_t_09_02;
        /// <summary>
        /// Opaque colour: alpha 255 with red 54, green 84 and blue 118.
        /// </summary>
        private Color clrPaneleBase = Color.FromArgb(255, 54, 84, 118);

        /// <summary>
        /// 機器ツリー
        /// </summary>
        public TreeView EquipmentTree {
            // The setter only replaces the field reference and does not put the new tree into the
            // form's Controls collection, so the tree already on screen stays there.
            get { return tvwEquipments; }
            set { tvwEquipments = value; }
        }

        /// <summary>
        /// ダウンロードツリー
        /// </summary>
        public TreeView DownloadTree {
            // Same pattern as EquipmentTree, applied to the download tree.
            get { return tvwDownload; }
            set { tvwDownload = value; }
        }

        /// <summary>
        /// ポップアップメッセージの表示非表示
        /// </summary>
        public bool PopupMsgTopState {
            // Read-only; nothing in the constructor changes this flag.
            get { return _popupMsgTopState; }
        }

        /// <summary>
        /// MainFormのインスタンス
        /// </summary>
        public static MainForm MainFormInstance {
            // A single static slot shared by all callers; the constructor does not assign it, so
            // whoever creates the form must set it before other code can reach this instance
            // through it.
            get { return _frmMainInstance; }
            set { _frmMainInstance = value; }
        }

        /// <summary>
        /// API通信のイベントマネージャーインスタンス
        /// </summary>
        public Cu950ControllerEventManager Cu950ControllerEventManagerInstance {
            // Write-only: the event manager can be injected but not read back through this
            // property.
            set { _cu950ControllerEventManager = value; }
        }

        /// <summary>
        /// 音量　プロパティ
        /// </summary>
        public int Volume {
            // Mirrors the volume given to uiaImageArea in the constructor: 9 when SettingData
            // enables audio live play, otherwise 0.
            get { return _volume; }
        }

        /// <summary>
        /// ミュート　プロパティ
        /// </summary>
        public int Mute {
            // Mirrors the mute state set in the constructor: 0 when audio live play is enabled, 1
            // when it is not.
            get { return _mute; }
        }
        /// <summary>
        /// AVMDフレーム表示か　プロパティ
        /// </summary>
        public int AvmdFrameValid {
            // Reads straight from the image area, so right after construction it is 0 for lineup
            // Wj100L and otherwise the value restored from MaintenanceData.
            get { return this.uiaImageArea.AvmdFrameValid; }
        }
        /// <summary>
        /// トレースライン表示か　プロパティ
        /// </summary>
        public int TraceLineValid {
            // Same source and startup values as AvmdFrameValid, applied to the trace line flag.
            get { return this.uiaImageArea.TraceLineValid; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="startMonitorStatus">起動時の監視モードフラグ 0:CAM、1:HDD</param>
        /// <param name="startGroupSeq">起動時の表示グループSEQNO</param>
        /// <param name="startSequenceSeq">起動時の表示シーケンスSEQNO</param>
        public MainForm(int startMonitorStatus, int startGroupSeq, int startSequenceSeq) {

            // Logs at CONST level when construction begins.
            APLog.Print("MainForm",
                                    APLog.LogLevel.CONST,
                                    "MainForm()");
            // The UI culture is set before InitializeComponent so that localized designer
            // resources, and strings later read through _mainRM, load in SettingData's culture. A
            // culture name that CultureInfo does not accept throws here and the form is not built.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
            // InitializeComponent creates every designer control, so each later step that touches
            // a control must stay below this call.
            InitializeComponent();
            ChageDesigner();
            //表示可能なマップカメラリスト作成
            this.MakeMapCameraList();
            //AreaプロパティをSettingから持ってきたものに設定
            uiaImageArea.Monitor = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType.ASM;
            // The form starts outside sequence mode, with the ASM monitor type.
            uiaImageArea.Sequence = false;
            // Audio live play decides the starting audio state, and _volume and _mute get the same
            // values so that the Volume and Mute properties agree with the image area.
            if (SettingData.Instance.AudioLivePlay) {
                uiaImageArea.Volume = 9;
                uiaImageArea.Mute = 0;
                this._volume = 9;
                this._mute = 0;
            } else {
                uiaImageArea.Volume = 0;
                uiaImageArea.Mute = 1;
                this._volume = 0;
                this._mute = 1;
            }

            uiaImageArea.CameraTextVisible = SettingData.Instance.SystemSettingData.CameraTitleUseFlag;
            uiaImageArea.CameraTextSize = SettingData.Instance.SystemSettingData.CameraTitleFontSize;
            // The stored integer is cast straight to the enum; a number that matches no member is
            // kept as an unnamed value rather than rejected.
            uiaImageArea.CameraTextPosition =
                (ImageAreaUC.CameraTextPositionType)SettingData.Instance.SystemSettingData.CameraTitlePosition;
            // Position and size come from MaintenanceData, and the position is also kept in
            // _mainFormSaveLocation as its starting value.
            Location = MaintenanceData.Instance.MainFormWindowPoint;
            _mainFormSaveLocation = MaintenanceData.Instance.MainFormWindowPoint;
            Size = MaintenanceData.Instance.MainFormWindowSize;
            //撮像日時フォーマット設定
            uiaImageArea.DateFormat = SettingData.Instance.DateFormat;
            uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;
            // This must be set before ScreenRestrictionSetting and the port range switch below,
            // because both read it.
            this._operationMaxScreenNumber = SettingData.Instance.OperationMaxScreenNumber;
            Asx.Gui.GuiLib.SystemCursorChanger.Instance.SetAppStartint();
            // 起動時の監視モードフラグ 0:CAM、1:HDD、2:なし
            this._startMonitorStatus = startMonitorStatus;
            this._startGroupSeq = startGroupSeq;
            this._startSequenceSeq = startSequenceSeq;

            // pnl is placed 10 pixels from the left and 100 pixels from the top of its parent.
            this.pnl.Location = new Point(10, 100);

            // Only the interval of alarmUpdateTimer is set here, while tmrStatus is enabled; an
            // enabled WinForms timer ticks on the UI thread once the message loop is running.
            this.alarmUpdateTimer.Interval = ALARM_UPDATE_TIMING;
            tmrStatus.Enabled = true;
            // Height of the equipment panel when collapsed: its title bar plus the vertical margin
            // of tlpControl, so a 24-pixel title with margins of 3 and 3 gives 30.
            this._panelCloseHeight = this.pnlEquipmentTreeTitle.Height + this.tlpControl.Margin.Vertical;

            // Both operation panels take up the whole area of their parent.
            this.pnlCamOperation.Dock = DockStyle.Fill;
            this.pnlHddOperation.Dock = DockStyle.Fill;

            // Menu checks are reset to the single-screen layout before ScreenRestrictionSetting
            // hides any layout items; that method never hides the single-screen item, so the
            // checked item stays visible under every limit.
            this.SetCheckStateMenuItem();

            this.SetControlTabStop();
            this.SetMarkAtDateTime();
            this.KeepTransparentBackgroundColor();
            this.SetAutoComboBoxDropDownWidth();
            // Runs after the culture is set, so the resource strings it loads follow that culture.
            this.ScreenRestrictionSetting();
            this.SetOperationAuthority();

            // The flag is read as it stands at this point in construction.
            if (this._setRt416ControllerFlag) {
                this.SetRT416Controller();
            }

            #region  デモ版タイトル表示
            // Demo builds append a fixed suffix to the caption and use the demo title images. A
            // lineup that neither switch matches leaves the designer's title image in place.
            if (ConstantManager.Version == ConstantManager.VersionType.Demo) {
                this.Text += " [90 days demo version]";
                //タイトル描画処理の追加
                switch (ConstantManager.Lineup) {
                    case ConstantManager.LineupValue.Wj100:
                        this.picTitleAS100.Image = imgTittleWvAsm100E1Demo;
                        break;
                    case ConstantManager.LineupValue.Wj100L:
                        this.picTitleAS100.Image = imgTittleWvAsm100E2Demo;
                        break;
                    case ConstantManager.LineupValue.Dj100_L1:
                        this.picTitleAS100.Image = imgTittleDgAsm100L1Demo;
                        break;
                    case ConstantManager.LineupValue.Dj100_L2:
                        this.picTitleAS100.Image = imgTittleDgAsm100L2Demo;
                        break;
                    case ConstantManager.LineupValue.Dj100_L3:
                        this.picTitleAS100.Image = imgTittleDgAsm100L3Demo;
                        break;
                    case ConstantManager.LineupValue.Dj100_L4:
                        this.picTitleAS100.Image = imgTittleDgAsm100L4Demo;
                        break;
                }
            } else {
                //タイトル描画処理の追加
                switch (ConstantManager.Lineup) {
                    case ConstantManager.LineupValue.Wj100:
                        this.picTitleAS100.Image = imgTittleWvAsm100E1;
                        break;
                    case ConstantManager.LineupValue.Wj100L:
                        this.picTitleAS100.Image = imgTittleWvAsm100E2;
                        break;
                    case ConstantManager.LineupValue.Dj100_L1:
                        this.picTitleAS100.Image = imgTittleDgAsm100L1;
                        break;
                    case ConstantManager.LineupValue.Dj100_L2:
                        this.picTitleAS100.Image = imgTittleDgAsm100L2;
                        break;
                    case ConstantManager.LineupValue.Dj100_L3:
                        this.picTitleAS100.Image = imgTittleDgAsm100L3;
                        break;
                    case ConstantManager.LineupValue.Dj100_L4:
                        this.picTitleAS100.Image = imgTittleDgAsm100L4;
                        break;
                }
            }
            #endregion

            // The save dialog directory starts at the user's desktop, the same default as
            // _downloadSelectedPath.
            _saveFileDialogSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            //ホイールイベント追加
            this.uiaImageArea.MouseWheel += new MouseEventHandler(uiaImageArea_AreaMouseWheel);

            //WJを利用する場合に音声アイコン非表示
            NonDisplayAudioIcon();

            // AVMD
            // Checkboxに表示状態を反映する。
            // ※checkedChangedイベント呼ばないように
            if (ConstantManager.Lineup == ConstantManager.LineupValue.Wj100L) {
                //WVなら非表示
                this.mnuAvmdInfo.Visible = false;
                // For lineup Wj100L the frame and trace overlays are forced off, yet the VMR and
                // area mode constants are still applied as in the other branch.
                this.uiaImageArea.AvmdFrameValid = 0;
                this.uiaImageArea.TraceLineValid = 0;
                this.uiaImageArea.VmrModeOff = ConstantManager.Instance.GetAsInt("Operation_VMRmodeOFF");
                this.uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");
            } else {
                // Other lineups restore the overlay flags saved in MaintenanceData; only the value
                // 1 checks a menu item, so any other stored value shows it unchecked.
                this.uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.OpeFrameDisplay;
                this.uiaImageArea.TraceLineValid = MaintenanceData.Instance.OpeTraceDisplay;
                // These two flags are true only while the two Checked assignments below run, which
                // is where CheckedChanged can fire, and they are cleared right after.
                this._firstAvmdFrame = true;
                this._firstAvmdTraceLine = true;

                // Assigning Checked a value equal to its current one raises no CheckedChanged; the
                // event fires only when the state actually changes.
                if (this.uiaImageArea.AvmdFrameValid == 1) {
                    this.mnuAvmdFrame.Checked = true;
                } else {
                    this.mnuAvmdFrame.Checked = false;
                }

                if (this.uiaImageArea.TraceLineValid == 1) {
                    this.mnuAvmdTraceLine.Checked = true;
                } else {
                    this.mnuAvmdTraceLine.Checked = false;
                }
                this._firstAvmdFrame = false;
                this._firstAvmdTraceLine = false;

                this.uiaImageArea.VmrModeOff = ConstantManager.Instance.GetAsInt("Operation_VMRmodeOFF");
                this.uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");
                this.uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
                this.uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");
                this.uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");
                this.uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
                // Integer division drops the remainder: a constant of 2500 gives 2, and any value
                // below 1000 gives 0.
                this.uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;
                this.uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");
                //FrameCategoryが1（コンフィグファイル）の場合
                if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1) {
                    // There are four outcomes: category 1 with id 1 gives 0, category 1 with any
                    // other id gives 1, any other category with id 1 gives 2, and any other
                    // category with any other id gives 3. So a category other than 0 or 1 is
                    // treated like 0.
                    if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1) {
                        //AVMDなら
                        this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
                    } else {
                        //EVAなら
                        this.uiaImageArea.AvmdFrameConfigIdCategory = 1;
                    }
                } else {
                    //FrameCategoryが０（定数ファイル）の場合
                    if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1) {
                        //AVMDなら
                        this.uiaImageArea.AvmdFrameConfigIdCategory = 2;
                    } else {
                        //EVAなら
                        this.uiaImageArea.AvmdFrameConfigIdCategory = 3;
                    }
                }
            }
            #region 　ポート番号初期化
            //UDPポート番号　最小値<> 最大値 初期化
            int duration = ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            // The port span shrinks with the screen limit: limits of 1 or 4 keep 20 percent, 9
            // keeps half and 16 keeps 80 percent, and any other limit keeps the full span. The
            // cast truncates toward zero.
            switch (this._operationMaxScreenNumber) {
                case 1:
                case 4:
                    duration = (int)(duration * 0.2);
                    break;
                case 9:
                    duration = (int)(duration * 0.5);
                    break;
                case 16:
                    duration = (int)(duration * 0.8);
                    break;
                default:
                    break;
            }
            // An odd span loses one so the span is even; for example, a span of 9999 with a limit
            // of 4 becomes 1999 after truncation and then 1998.
            if (duration % 2 == 1) {
                //port番号は偶数
                duration--;
            }

            // The range passed runs from the minimum up to two below the minimum plus the span.
            // With minimum 10000, maximum 20000 and a limit of 9, the span is 5000 and the bounds
            // are 10000 and 14998.
            RandomUdpPort.setPortDuration(ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"), duration + ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue") - 2);
            #endregion

        }


        /// <summary>
        /// オートコンボボックスのプロパティを変更する
        /// </summary>
        private void SetAutoComboBoxDropDownWidth() {
            // Only the exact culture name "ru" gives both drop-downs fixed widths. A name such as
            // "ru-RU" falls to the default, which sets cboAuto's drop-down to the box's own width
            // and leaves cboPreset unchanged.
            string culture = SettingData.Instance.Culture;
            switch (culture) {
                case "ru":
                    cboAuto.DropDownWidth = 120;
                    cboPreset.DropDownWidth = 100;
                    break;
                default:
                    cboAuto.DropDownWidth = cboAuto.Width;
                    break;
            }
        }


        /// <summary>
        /// タブオーダーを設定する
        /// </summary>
        private void SetControlTabStop() {
            // Turns on keyboard tab focus for these four controls only; the order in which focus
            // moves comes from TabIndex, not from this method.
            tvwEquipments.TabStop = true;
            cboPreset.TabStop = true;
            cboAuto.TabStop = true;
            cboAux.TabStop = true;
        }

        /// <summary>
        /// 4/9/16分割のチェック状態を設定する
        /// </summary>
        private void SetCheckStateMenuItem() {
            #region 初期値設定
            // Menu and toolbar both start with the single-screen layout checked and every split
            // layout unchecked; the two zoom menu items start unchecked too.
            mnuStrokesSwitch1.Checked = true;
            mnuStrokesSwitch4A.Checked = false;
            mnuStrokesSwitch4B.Checked = false;
            mnuStrokesSwitch4C.Checked = false;
            mnuStrokesSwitch4D.Checked = false;
            mnuStrokesSwitch9.Checked = false;
            mnuStrokesSwitch16.Checked = false;
            cmnElectronicZoom2.Checked = false;
            cmnElectronicZoom4.Checked = false;

            // The toolbar buttons repeat the menu states above; changing one set without the other
            // leaves the two disagreeing.
            tbrStrokesSwitch1.Checked = true;
            tbrStrokesSwitch4A.Checked = false;
            tbrStrokesSwitch4B.Checked = false;
            tbrStrokesSwitch4C.Checked = false;
            tbrStrokesSwitch4D.Checked = false;
            tbrStrokesSwitch9.Checked = false;
            tbrStrokesSwitch16.Checked = false;
            #endregion
        }

        /// <summary>
        /// 運用時の画面制限処理（設定データから取得した最大画面数：1、4、9、16）
        /// </summary>
        private void ScreenRestrictionSetting() {
            // Hides layout choices above the configured limit in both the toolbar and the menu so
            // the two stay consistent. Under limits 4 and 9 the 4A item is the only four-way entry
            // left and gets the 4A resource text and tooltip.
            switch (this._operationMaxScreenNumber) {
                case 1:
                    tbrStrokesSwitch4A.Visible = false;
                    tbrStrokesSwitch4B.Visible = false;
                    tbrStrokesSwitch4C.Visible = false;
                    tbrStrokesSwitch4D.Visible = false;
                    tbrStrokesSwitch9.Visible = false;
                    tbrStrokesSwitch16.Visible = false;

                    mnuStrokesSwitch4A.Visible = false;
                    mnuStrokesSwitch4B.Visible = false;
                    mnuStrokesSwitch4C.Visible = false;
                    mnuStrokesSwitch4D.Visible = false;
                    mnuStrokesSwitch9.Visible = false;
                    mnuStrokesSwitch16.Visible = false;
                    break;
                // With a limit of 4, only the single and 4A layouts remain, and the 4A button
                // takes the four-screen image.
                case 4:
                    tbrStrokesSwitch4B.Visible = false;
                    tbrStrokesSwitch4C.Visible = false;
                    tbrStrokesSwitch4D.Visible = false;
                    tbrStrokesSwitch9.Visible = false;
                    tbrStrokesSwitch16.Visible = false;

                    mnuStrokesSwitch4B.Visible = false;
                    mnuStrokesSwitch4C.Visible = false;
                    mnuStrokesSwitch4D.Visible = false;
                    mnuStrokesSwitch9.Visible = false;
                    mnuStrokesSwitch16.Visible = false;
                    tbrStrokesSwitch4A.Image = imgT4;
                    mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");
                    tbrStrokesSwitch4A.ToolTipText = _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
                    break;
                // With a limit of 9, the single, 4A and 9 layouts remain; 4A takes imgT0902 and
                // the 9 button takes imgT0901.
                case 9:
                    tbrStrokesSwitch4B.Visible = false;
                    tbrStrokesSwitch4C.Visible = false;
                    tbrStrokesSwitch4D.Visible = false;
                    tbrStrokesSwitch16.Visible = false;

                    mnuStrokesSwitch4B.Visible = false;
                    mnuStrokesSwitch4C.Visible = false;
                    mnuStrokesSwitch4D.Visible = false;
                    mnuStrokesSwitch16.Visible = false;
                    tbrStrokesSwitch4A.Image = imgT0902;
                    tbrStrokesSwitch9.Image = imgT0901;
                    mnuStrokesSwitch4A.Text = _mainRM.GetString("MF_STROKESWITCH_4A_TEXT");
                    tbrStrokesSwitch4A.ToolTipText = _mainRM.GetString("MF_STROKESWITCH_4A_TOOLTIP_TEXT");
                    break;
                // A limit of 16 keeps every layout and only changes the 4A image; any other value
                // leaves the designer state untouched.
                case 16:
                    tbrStrokesSwitch4A.Image = imgT16a;
                    break;
                default:
                    break;
            }
        }
    }
}

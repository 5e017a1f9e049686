/*
 * Hosts the live-only monitor window. It fills a right-click menu with the camera groups and
 * sequences the logged-on user may view, plays their live streams in an ImageAreaUC grid, and
 * steps through sequences on a timer. The public alarm handler switches the form into an alarm
 * mode. In that mode each alarmed camera is shown in a rotating area, and after a configured idle
 * time the form goes back to the group or sequence that was checked before. The public
 * network-error handler restarts or stops the affected areas and forwards most errors to MainAP
 * through a remote object. Startup runs in a fixed order: the constructor reads settings, saved
 * window state and the port range; Load fills the menus and opens the RT-416C controller only if a
 * group uses RT416 equipment; Shown starts the configured view and only then lets alarms through.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using MessageReceived = Lorvolin.Bus.Asx.FW.LogicResult;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.Properties;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Rt416Controller;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ単体モニタ　フォーム
    /// </summary>
    public class LiveMainForm : Form
    {
        #region " 定数 "

        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_PRINT = "print";
        /// <summary>機能分類文字列</summary>
        private const string CATEGORY_TYPE_PRESET = "preset";

        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_LIVE = "NW";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_STATUS = "Status";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";
        /// <summary>コマンド種別文字列</summary>
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";

        /// <summary>操作履歴フォーム名文字列</summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";

        /// <summary>機器の種類 文字列</summary>
        private const string ICON_TYPE = "IconType";

        /// <summary>カメラパーティション種別：機器</summary>
        private const int PARTITION_TYPE_EQUIPMENT = 0;
        /// <summary>カメラパーティション種別：カメラ</summary>
        private const int PARTITION_TYPE_CAMERA = 1;

        /// <summary>モニタ状態種別</summary>
        public enum MonitaStateType
        {
            /// <summary>未モニタ状態</summary>
            NothingState = 0,
            /// <summary>カメラグループモニタ中</summary>
            GroupState = 1,
            /// <summary>シーケンスモニタ中</summary>
            SequenceState = 2,
            /// <summary>アラームモニタ中</summary>
            AlarmState = 3
        };
        #endregion

        #region " デザイナ変数 "

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid that plays every stream, whether it comes from a group, a sequence step or an
        /// alarm. Besides the layout from the designer, the information-bar handler moves its
        /// Location and resizes it relative to its current bounds.
        /// </summary>
        private Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC uiaImageArea;
        private System.Windows.Forms.ContextMenuStrip mnuLiveMainPopUp;
        private System.Windows.Forms.ToolStripMenuItem mnuGroupChangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceChangToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuSequenceStartStopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenToolStripMenuItem;
        private System.Windows.Forms.Panel pnlInfomation;
        private System.Windows.Forms.Label lblGroupName;
        /// <summary>
        /// Drives sequence stepping. The 5000 ms set by the designer applies only until a sequence
        /// is chosen. The sequence click sets the interval to 1 ms so the first step appears at
        /// once, and each tick then resets it to the configured SequenceInterval.
        /// </summary>
        private System.Windows.Forms.Timer tmrSequence;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInfomationCameraToolStripMenuItem;
        private System.Windows.Forms.PictureBox picSecState;
        private System.Windows.Forms.ToolStripMenuItem mnuEndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAlarmModeCancelToolStripMenuItem;
        /// <summary>
        /// Counts toward the automatic return from alarm mode. tmrAlarm_Tick multiplies the tick
        /// counter by this 1000 ms interval and compares the result with AutoRetTime. A different
        /// interval changes how long each counted step lasts but not the configured limit.
        /// </summary>
        private System.Windows.Forms.Timer tmrAlarm;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
        private System.Windows.Forms.ToolStripMenuItem mnuAllScreenClearToolStripMenuItem;
        /// <summary>
        /// Holds a screenshot of the image area during a masked sequence switch. It is added to
        /// Controls before uiaImageArea, which puts it above the area in the z-order, so it hides
        /// the area while the new streams start.
        /// </summary>
        private System.Windows.Forms.PictureBox picDummyScreen;
        #endregion

        #region " プライベート変数 "

        /// <summary>リソース</summary>
        private readonly System.Resources.ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitor.StringResources.LiveMonitorString", typeof(LiveMainForm).Assembly);

        /// <summary>シーケンス停止再開時カウント</summary>
        private int _sequenceCount;

        /// <summary>シーケンスデータ保管</summary>
        private SequenceListMenuItem _sequenceListMenuItem;

        /// <summary>シーケンス初起動時フラグ</summary>
        private bool _sequenceStartFlag;

        /// <summary>表示画像格納領域（初期作成）</summary>
        private readonly Dictionary<Int32, ImageAreaUC.ImageInfo[]> SeqImageInfoDictionary = new Dictionary<int, ImageAreaUC.ImageInfo[]>();

        /// <summary>フルスクリーン開始時状態保管用</summary>
        private FormBorderStyle _formBorderStyleFullScreenBefor;

        /// <summary>フルスクリーン開始時状態保管用</summary>
        private FormWindowState _windowStateFullScreenBefor;

        /// <summary>フルスクリーン開始時状態保管用</summary>
        private Size _formSizeFullScreenBefor;

        /// <summary>フルスクリーン開始時状態保管用</summary>
        private Point _formPointFullScreenBefor;

        /// <summary>フルスクリーン判定用フラグ</summary>
        private bool _formMaxBreforFlag;

        /// <summary>モニタ状態</summary>
        private MonitaStateType _monitaStateType;

        /// <summary>システム設定</summary>
        private SystemSettingModel _systemSettingModel;

        /// <summary>アラーモードタイマーカウンタ</summary>
        private int _alarmTimerCoutn;

        ///<summary>最後に使用していたエリア</summary>
        private int _displayedLastAreaNo;

        ///<summary>インフォメーションのグループメニューのチェック状態</summary>
        private bool _infomationGroupMenuState;

        ///<summary>インフォメーションのカメラメニューのチェック状態</summary>
        private bool _infomationCameraMenuState;

        ///<summary>ライブフォームのWindowState</summary>
        private FormWindowState _liveFormWindowState;

        ///<summary>起動時フラグ</summary>
        private bool _startupFlag;
        /// <summary>ライブ最大画面数</summary>
        private int _liveMaxScreenNumber;
        /// <summary>最大値チェック用のタイマー</summary>
        private System.Timers.Timer _releaseMemorytimer;
        
        ///<summary>制御コントローラ</summary>
        private CRt416ControllerControlClass _rt416Controller;

        ///<summary>RT-416Cを使用していた場合TRUE</summary>
        private bool _setRt416ControllerFlag;

        /// <summary>AVMD枠表示の最初のイベントチェック用</summary>
        private bool _firstAvmdFrame;

        /// <summary>AVMD軌跡表示の最初のイベントチェック用</summary>
        private bool _firstAvmdTraceLine;
        #endregion

        #region　GDI,USERキャプチャ取得

        /// <summary>
        /// Win32 GetGuiResources. The two wrappers below call it with flag 0 for this process's GDI
        /// object count and flag 1 for its USER object count. Only the ten-minute memory timer uses
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);

        #endregion

        /// <summary>
        ///  Releaseされていないオブジェクトを解放します。
        /// </summary>
        /// <param name="disposing">マネージ, アンマネージ双方のリソースを解放する場合は true。アンマネージ リソースだけを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the designer timers and the context menu. The memory timer created
            // in the constructor is not part of it; FormClosed stops and disposes that timer
            // instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        ///  このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveMainForm));
            this.mnuLiveMainPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceStartStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlarmModeCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlInfomation = new System.Windows.Forms.Panel();
            this.picSecState = new System.Windows.Forms.PictureBox();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.tmrSequence = new System.Windows.Forms.Timer(this.components);
            this.uiaImageArea = new Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC();
            this.tmrAlarm = new System.Windows.Forms.Timer(this.components);
            this.picDummyScreen = new System.Windows.Forms.PictureBox();
            this.mnuLiveMainPopUp.SuspendLayout();
            this.pnlInfomation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSecState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuLiveMainPopUp
            // 
            this.mnuLiveMainPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupChangToolStripMenuItem,
            this.mnuSequenceChangToolStripMenuItem,
            this.mnuSequenceStartStopToolStripMenuItem,
            this.mnuInfomationToolStripMenuItem,
            this.mnuAvmdInfo,
            this.mnuAlarmModeCancelToolStripMenuItem,
            this.mnuAllScreenToolStripMenuItem,
            this.mnuAllScreenClearToolStripMenuItem,
            this.mnuEndToolStripMenuItem});
            this.mnuLiveMainPopUp.Name = "mnuLiveMain";
            resources.ApplyResources(this.mnuLiveMainPopUp, "mnuLiveMainPopUp");
            this.mnuLiveMainPopUp.Opening += new System.ComponentModel.CancelEventHandler(this.mnuLiveMainPopUp_Opening);
            // 
            // mnuGroupChangToolStripMenuItem
            // 
            this.mnuGroupChangToolStripMenuItem.Name = "mnuGroupChangToolStripMenuItem";
            resources.ApplyResources(this.mnuGroupChangToolStripMenuItem, "mnuGroupChangToolStripMenuItem");
            // 
            // mnuSequenceChangToolStripMenuItem
            // 
            this.mnuSequenceChangToolStripMenuItem.Name = "mnuSequenceChangToolStripMenuItem";
            resources.ApplyResources(this.mnuSequenceChangToolStripMenuItem, "mnuSequenceChangToolStripMenuItem");
            // 
            // mnuSequenceStartStopToolStripMenuItem
            // 
            resources.ApplyResources(this.mnuSequenceStartStopToolStripMenuItem, "mnuSequenceStartStopToolStripMenuItem");
            this.mnuSequenceStartStopToolStripMenuItem.Name = "mnuSequenceStartStopToolStripMenuItem";
            this.mnuSequenceStartStopToolStripMenuItem.Click += new System.EventHandler(this.mnuSequenceStartStopToolStripMenuItem_Click);
            // 
            // mnuInfomationToolStripMenuItem
            // 
            this.mnuInfomationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInfomationGroupToolStripMenuItem,
            this.mnuInfomationCameraToolStripMenuItem});
            this.mnuInfomationToolStripMenuItem.Name = "mnuInfomationToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationToolStripMenuItem, "mnuInfomationToolStripMenuItem");
            // 
            // mnuInfomationGroupToolStripMenuItem
            // 
            this.mnuInfomationGroupToolStripMenuItem.Checked = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckOnClick = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuInfomationGroupToolStripMenuItem.Name = "mnuInfomationGroupToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationGroupToolStripMenuItem, "mnuInfomationGroupToolStripMenuItem");
            this.mnuInfomationGroupToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationGroupToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_Click);
            // 
            // mnuInfomationCameraToolStripMenuItem
            // 
            this.mnuInfomationCameraToolStripMenuItem.CheckOnClick = true;
            this.mnuInfomationCameraToolStripMenuItem.Name = "mnuInfomationCameraToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationCameraToolStripMenuItem, "mnuInfomationCameraToolStripMenuItem");
            this.mnuInfomationCameraToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationCameraToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_Click);
            // 
            // mnuAvmdInfo
            // 
            this.mnuAvmdInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAvmdFrame,
            this.mnuAvmdTraceLine});
            this.mnuAvmdInfo.Name = "mnuAvmdInfo";
            resources.ApplyResources(this.mnuAvmdInfo, "mnuAvmdInfo");
            // 
            // mnuAvmdFrame
            // 
            this.mnuAvmdFrame.Checked = true;
            this.mnuAvmdFrame.CheckOnClick = true;
            this.mnuAvmdFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuAvmdFrame.Name = "mnuAvmdFrame";
            resources.ApplyResources(this.mnuAvmdFrame, "mnuAvmdFrame");
            this.mnuAvmdFrame.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame_CheckedChanged);
            // 
            // mnuAvmdTraceLine
            // 
            this.mnuAvmdTraceLine.Checked = true;
            this.mnuAvmdTraceLine.CheckOnClick = true;
            this.mnuAvmdTraceLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuAvmdTraceLine.Name = "mnuAvmdTraceLine";
            resources.ApplyResources(this.mnuAvmdTraceLine, "mnuAvmdTraceLine");
            this.mnuAvmdTraceLine.CheckedChanged += new System.EventHandler(this.mnuAvmdTraceLine_CheckedChanged);
            // 
            // mnuAlarmModeCancelToolStripMenuItem
            // 
            this.mnuAlarmModeCancelToolStripMenuItem.Name = "mnuAlarmModeCancelToolStripMenuItem";
            resources.ApplyResources(this.mnuAlarmModeCancelToolStripMenuItem, "mnuAlarmModeCancelToolStripMenuItem");
            this.mnuAlarmModeCancelToolStripMenuItem.Click += new System.EventHandler(this.mnuAlarmModeCancelToolStripMenuItem_Click);
            // 
            // mnuAllScreenToolStripMenuItem
            // 
            this.mnuAllScreenToolStripMenuItem.CheckOnClick = true;
            this.mnuAllScreenToolStripMenuItem.Name = "mnuAllScreenToolStripMenuItem";
            resources.ApplyResources(this.mnuAllScreenToolStripMenuItem, "mnuAllScreenToolStripMenuItem");
            this.mnuAllScreenToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_CheckStateChanged);
            this.mnuAllScreenToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
            // 
            // mnuAllScreenClearToolStripMenuItem
            // 
            this.mnuAllScreenClearToolStripMenuItem.Name = "mnuAllScreenClearToolStripMenuItem";
            resources.ApplyResources(this.mnuAllScreenClearToolStripMenuItem, "mnuAllScreenClearToolStripMenuItem");
            this.mnuAllScreenClearToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenClearToolStripMenuItem_Click);
            // 
            // mnuEndToolStripMenuItem
            // 
            this.mnuEndToolStripMenuItem.Name = "mnuEndToolStripMenuItem";
            resources.ApplyResources(this.mnuEndToolStripMenuItem, "mnuEndToolStripMenuItem");
            this.mnuEndToolStripMenuItem.Click += new System.EventHandler(this.mnuEndToolStripMenuItem_Click);
            // 
            // pnlInfomation
            // 
            resources.ApplyResources(this.pnlInfomation, "pnlInfomation");
            this.pnlInfomation.BackColor = System.Drawing.Color.Transparent;
            this.pnlInfomation.Controls.Add(this.picSecState);
            this.pnlInfomation.Controls.Add(this.lblGroupName);
            this.pnlInfomation.Name = "pnlInfomation";
            // 
            // picSecState
            // 
            this.picSecState.Image = global::Lorvolin.Bus.Asx.Gui.LiveMonitor.Properties.Resources.SEC_OFF;
            resources.ApplyResources(this.picSecState, "picSecState");
            this.picSecState.Name = "picSecState";
            this.picSecState.TabStop = false;
            // 
            // lblGroupName
            // 
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lblGroupName.ForeColor = System.Drawing.Color.White;
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.UseMnemonic = false;
            // 
            // tmrSequence
            // 
            this.tmrSequence.Interval = 5000;
            this.tmrSequence.Tick += new System.EventHandler(this.tmrSequence_Tick);
            // 
            // uiaImageArea
            // 
            resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
            this.uiaImageArea.AreaPosition = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaPositionType.Normal;
            this.uiaImageArea.AvmdFrameValid = 0;
            this.uiaImageArea.BackColor = System.Drawing.Color.Black;
            this.uiaImageArea.CameraTextPosition = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.CameraTextPositionType.Normal;
            this.uiaImageArea.ClickScreenChanges = false;
            this.uiaImageArea.ContextMenuStrip = this.mnuLiveMainPopUp;
            this.uiaImageArea.DateFormat = Lorvolin.Bus.Asx.FW.DateLib.AsDateFormat.NotSet;
            this.uiaImageArea.Monitor = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType.Live;
            this.uiaImageArea.Mute = 0;
            this.uiaImageArea.Name = "uiaImageArea";
            this.uiaImageArea.PlayState = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.PlayStateType.Normal;
            this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.PlayTime")));
            this.uiaImageArea.SelectAreaElectronicZoom = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.ElectronicZoomType.ElectronicZoomOn;
            this.uiaImageArea.SelectFrame = false;
            this.uiaImageArea.TraceLineValid = 0;
            this.uiaImageArea.Volume = 0;
            // 
            // tmrAlarm
            // 
            this.tmrAlarm.Interval = 1000;
            this.tmrAlarm.Tick += new System.EventHandler(this.tmrAlarm_Tick);
            // 
            // picDummyScreen
            // 
            this.picDummyScreen.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
            this.picDummyScreen.Name = "picDummyScreen";
            this.picDummyScreen.TabStop = false;
            // 
            // LiveMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.ContextMenuStrip = this.mnuLiveMainPopUp;
            this.Controls.Add(this.picDummyScreen);
            this.Controls.Add(this.uiaImageArea);
            this.Controls.Add(this.pnlInfomation);
            this.KeyPreview = true;
            this.Name = "LiveMainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveMainForm_FormClosed);
            this.Resize += new System.EventHandler(this.LiveMainForm_Resize);
            this.Shown += new System.EventHandler(this.LiveMainForm_Shown);
            this.Move += new System.EventHandler(this.LiveMainForm_Move);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LiveMainForm_KeyPress);
            this.Load += new System.EventHandler(this.LiveMainForm_Load);
            this.mnuLiveMainPopUp.ResumeLayout(false);
            this.pnlInfomation.ResumeLayout(false);
            this.pnlInfomation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSecState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
            this.ResumeLayout(false);

        }

        #region GDI,USERキャプチャ取得
        private static int GetGuiResourcesGDICount()
        {
            // Porting: without user32 (Mono on Linux) the count is logged as 0.
            try { return GetGuiResources(Process.GetCurrentProcess().Handle, 0); }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }
        private static int GetGuiResourcesUserCount()
        {
            // Porting: without user32 (Mono on Linux) the count is logged as 0.
            try { return GetGuiResources(Process.GetCurrentProcess().Handle, 1); }
            catch (EntryPointNotFoundException) { return 0; }
            catch (DllNotFoundException) { return 0; }
        }
        #endregion

        /// <summary>
        /// LiveMonitor基本画面Constructor
        /// </summary>
        public LiveMainForm()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.LiveMainForm()");

            // Must run first, because every later line reads or sets controls that it creates.
            InitializeComponent();

            // Makes the first sequence tick do a full StartLiveMultitudeImage instead of the
            // speed-up call or the masked switch.
            _sequenceStartFlag = true;
            // Live monitoring plays without sound: volume off and muted, whatever the designer
            // values were.
            uiaImageArea.Volume = (int)ImageAreaUC.VolumeType.Off;
            uiaImageArea.Mute = (int)ImageAreaUC.MuteType.Mute;
            uiaImageArea.Monitor = AsLogicMain.AppType.Live;
            uiaImageArea.Sequence = false;
            // While this flag is true, AlarmEventHandler drops every alarm. Shown clears it in its
            // finally block once the configured group or sequence has been started.
            _startupFlag = true;
            uiaImageArea.DateFormat = (AsDateFormat)SettingData.Instance.DateFormat;
            uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;
            // This screen limit reaches far. Groups and sequence steps with more cameras than it
            // are left out of the menus, the alarm grid is capped to it, it chooses the share of
            // the UDP port range below, and a value of zero ends the process at the end of the
            // constructor.
            _liveMaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
            picSecState.Image = null;
            lblGroupName.Text = "";
            // Seeds the pre-full-screen snapshot with the designer values, so FormClosed has
            // bounds to save even if the window was never resized or moved.
            _formBorderStyleFullScreenBefor = FormBorderStyle;
            _windowStateFullScreenBefor = WindowState;
            _formSizeFullScreenBefor = Size;
            _formPointFullScreenBefor = Location;
            ChageMonitaState(MonitaStateType.NothingState);
            // Must come before the reads below, which all take their values from the loaded
            // maintenance data.
            MaintenanceData.Instance.ReadMaintenanceData();
            // The saved bounds are restored before the full-screen check below. Checking that item
            // snapshots the current bounds, so the restored values become the ones to return to.
            this.Location = MaintenanceData.Instance.LiveMonitorLocation;
            this.Size = MaintenanceData.Instance.LiveMonitorSize;
            if (MaintenanceData.Instance.LiveMonitorWindowState == FormWindowState.Maximized)
            {
                // Setting Checked raises CheckStateChanged, which makes the form borderless and
                // maximized right away. Click is not raised, so no operation-log entry is written
                // for this restore.
                mnuAllScreenToolStripMenuItem.Checked = true;
            }
            mnuInfomationGroupToolStripMenuItem.Checked =
                MaintenanceData.Instance.InfomationGroupBar;
            mnuInfomationCameraToolStripMenuItem.Checked =
                MaintenanceData.Instance.InfomationCameraBar;

            #region メモリチェックオブジェクト
            // A System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
            // Its handler only calls GC and writes logs. 600000 ms is ten minutes.
            _releaseMemorytimer = new System.Timers.Timer();
            _releaseMemorytimer.Elapsed += new ElapsedEventHandler(_releaseMemorytimer_Elapsed);
            _releaseMemorytimer.Interval = 600000;
            _releaseMemorytimer.Start();
            #endregion

            SystemSetting systemSetting = new SystemSetting();

            // The system settings supply the startup mode, the sequence interval, the alarm
            // switching options and the auto-return time. The form throws rather than run without
            // them.
            if (systemSetting.GetSystemSetting(out _systemSettingModel) != MessageReceived.SUCCESS)
            {
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }

            #region "AVMD情報初期化"

            // On the NFBP3 lineup the AVMD submenu is hidden and none of the AVMD settings below
            // are applied to the image area.
            if (ConstantManager.Lineup == ConstantManager.LineupValue.NFBP3)
            {
                mnuAvmdInfo.Visible = false;
            }
            else
            {
                uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.LiveFrameDisplay;
                uiaImageArea.TraceLineValid = MaintenanceData.Instance.LiveTraceDisplay;
                // While these two flags are true, the CheckedChanged handlers ignore changes to
                // Checked. Restoring the menu checks from saved values below therefore writes
                // nothing back to uiaImageArea and adds no operation-log entries. The flags are
                // cleared right after.
                _firstAvmdFrame = true;
                _firstAvmdTraceLine = true;
                if (uiaImageArea.AvmdFrameValid == 1)
                {
                    mnuAvmdFrame.Checked = true;
                }
                else
                {
                    mnuAvmdFrame.Checked = false;
                }

                if (uiaImageArea.TraceLineValid == 1)
                {
                    mnuAvmdTraceLine.Checked = true;
                }
                else
                {
                    mnuAvmdTraceLine.Checked = false;
                }
                _firstAvmdFrame = false;
                _firstAvmdTraceLine = false;
                uiaImageArea.VmrModeOff = ConstantManager.Instance.GetAsInt("LiveMonitor_VMRmodeOFF");
                uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("LiveMonitor_AvmdAreaMode");
                uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
                uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");
                uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");
                uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
                // Integer division by 1000: a configured 5000 gives 5, and 1500 gives 1.
                uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;
                uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

                // Maps two configuration values to one category number. Category 1 with id 1 gives
                // 0, category 1 with any other id gives 1, any other category with id 1 gives 2,
                // and everything else gives 3.
                if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
                {
                    if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                    {
                        // 画像エリア枠AVMD状態取得(単色/Beforeカテゴリ)
                        uiaImageArea.AvmdFrameConfigIdCategory = 0; //Before単色
                    }
                    else
                    {
                        // 画像エリア枠AVMD状態取得(単色／Afterカテゴリ)
                        uiaImageArea.AvmdFrameConfigIdCategory = 1; //After単色
                    }
                }
                else
                {
                    if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                    {
                        // 画像エリア枠AVMD状態取得(Before／Afterカテゴリ)
                        uiaImageArea.AvmdFrameConfigIdCategory = 2; //Before/After
                    }
                    else
                    {
                        uiaImageArea.AvmdFrameConfigIdCategory = 3;
                    }
                }

                // A demo build adds a marker to the window title.
                if (ConstantManager.Version == ConstantManager.VersionType.Demo)
                {
                    this.Text += " [90 days demo version]";
                }
            }
            #endregion

            // Chooses the lower bound of the UDP port range given to RandomUdpPort as the minimum
            // plus a share of the configured span; the upper bound is always the maximum minus 2.
            // Example with a span of 4000 starting at 6000: a limit of 9 keeps 2000, so ports run
            // from 8000; a limit of 16 keeps 800, so from 6800; a limit of 1 or 4 keeps 3200, so
            // from 9200. Any other limit keeps the span unchanged.
            int playPortDifference = ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            switch (_liveMaxScreenNumber)
            {
                case 1:
                case 4:
                    playPortDifference = (int)(playPortDifference * 0.8);
                    break;
                case 9:
                    playPortDifference = (int)(playPortDifference * 0.5);
                    break;
                case 16:
                    playPortDifference = (int)(playPortDifference * 0.2);
                    break;
            }
            // An odd offset is rounded up to even, so the lower bound has the same parity as the
            // minimum: an offset of 2001 becomes 2002.
            if (playPortDifference % 2 == 1)
            {
                playPortDifference++;
            }
            RandomUdpPort.setPortDuration(playPortDifference + ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"), ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - 2);
            // A limit of zero ends the whole process through Environment.Exit, after the settings
            // and the port range above have already been applied.
            if (_liveMaxScreenNumber == 0)
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void LiveMainForm_Load(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.LiveMainForm_Load()");

            // Publishes this form on LiveMonitorRemoteObject; FormClosed sets it back to null.
            LiveMonitorRemoteObject.MainForm = (Form)this;

            // Without the default command category, neither SetGroupList nor SetSequenceList runs.
            // Both submenus then stay empty, without even the placeholder item, and Shown finds
            // nothing to start.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                // カメラグループを設定する。
                SetGroupList();

                // RT-416Cを使用する場合分岐
                if (_setRt416ControllerFlag)
                {
                    // Must come after SetGroupList, which sets the flag when a permitted camera
                    // belongs to equipment whose catalog name is RT416.
                    SetRT416Controller();
                }

                // シーケンスを設定する。
                SetSequenceList();
            }
        }

        /// <summary>
        /// メイン画面Shownイベント
        /// ※「Load」が、画面表示前に実行されるのに対し、「Shown」は、画面表示後に実行されます。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void LiveMainForm_Shown(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.LiveMainForm_Shown()");

            try
            {
                this.Cursor = Cursors.WaitCursor;

                //モニタ起動時の状態設定
                switch (_systemSettingModel.StartMonitorStatus)
                {
                    case (int)SystemSettingModel.StartMonitorStatusType.Group:
                        //システム設定で指定されているグループを選択する
                        if (_systemSettingModel.StartGroupSeq != 0)
                        {
                            // Calls the click handler for every group item whose GroupSeq matches
                            // the configured start group; the loop does not stop at the first
                            // match. Items that are not GroupListMenuItem, such as the disabled
                            // placeholder, become null through the as cast and are skipped. The
                            // handler also writes the same operation-log entry a user click would.
                            for (Int32 cnt = 0; cnt < mnuGroupChangToolStripMenuItem.DropDownItems.Count; cnt++)
                            {
                                GroupListMenuItem groupListMenuItem = mnuGroupChangToolStripMenuItem.DropDownItems[cnt] as GroupListMenuItem;
                                if ((groupListMenuItem != null) && (groupListMenuItem.GroupSeq == _systemSettingModel.StartGroupSeq))
                                {
                                    mnuGroupToolStripMenuItem_Click(groupListMenuItem, null);
                                }
                            }
                        }
                        break;

                    case (int)SystemSettingModel.StartMonitorStatusType.Sequence:
                        //システム設定で指定されているシーケンスを選択する
                        uiaImageArea.Sequence = true;
                        // The image area is put into sequence mode before the start sequence is
                        // looked up, even when StartSequenceSeq is 0 and nothing is started.
                        if (_systemSettingModel.StartSequenceSeq != 0)
                        {
                            for (Int32 cnt = 0; cnt < mnuSequenceChangToolStripMenuItem.DropDownItems.Count; cnt++)
                            {
                                SequenceListMenuItem seqListMenuItem = mnuSequenceChangToolStripMenuItem.DropDownItems[cnt] as SequenceListMenuItem;
                                if ((seqListMenuItem != null) && (seqListMenuItem.SequenceSeq == _systemSettingModel.StartSequenceSeq))
                                {
                                    // The handler enables the sequence timer with a 1 ms interval.
                                    // The first step is therefore drawn by a timer tick handled
                                    // after Shown returns, not inside this loop.
                                    mnuSequenceToolStripMenuItem_Click(seqListMenuItem, null);
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Cleared in finally, so alarms are accepted from this point on even if starting
                // the configured view threw.
                _startupFlag = false;
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// メインフォーム Closedイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void LiveMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.LiveMainForm_FormClosed()");

            // Stopped and disposed first, so no further ten-minute logging runs once closing has
            // started.
            _releaseMemorytimer.Stop();
            _releaseMemorytimer.Dispose();

            this.Cursor = Cursors.WaitCursor;
            // Stops every playing area before the settings are saved and MainAP is notified.
            uiaImageArea.StopAllArea();

            //メンテデータ整理
            MaintenanceData.Instance.LiveMonitorWindowState = WindowState;
            // When the window is maximized, full screen or minimized, its current bounds are not
            // its normal ones. In that case the last normal size and location tracked by Resize,
            // Move and the full-screen toggle are saved instead.
            if (WindowState == FormWindowState.Normal)
            {
                MaintenanceData.Instance.LiveMonitorSize = Size;
                MaintenanceData.Instance.LiveMonitorLocation = Location;
            }
            else
            {
                MaintenanceData.Instance.LiveMonitorSize = _formSizeFullScreenBefor;
                MaintenanceData.Instance.LiveMonitorLocation = _formPointFullScreenBefor;
            }
            MaintenanceData.Instance.InfomationGroupBar =
                mnuInfomationGroupToolStripMenuItem.Checked;
            MaintenanceData.Instance.InfomationCameraBar =
                mnuInfomationCameraToolStripMenuItem.Checked;
            MaintenanceData.Instance.LiveFrameDisplay = uiaImageArea.AvmdFrameValid;
            MaintenanceData.Instance.LiveTraceDisplay = uiaImageArea.TraceLineValid;
            // Writes back everything the constructor restored: window state and bounds, both
            // information-bar checks, and the AVMD frame and trace-line flags.
            MaintenanceData.Instance.WriteMaintenanceData();

            //MainAPにModeChangeの旨を伝える。
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                // If setting DisplayLiveMonitorState on MainAP throws, the error is logged and
                // closing goes on.
                Lorvolin.Bus.Asx.Gui.MainAP.MainAPRemoteObject obj = (Lorvolin.Bus.Asx.Gui.MainAP.MainAPRemoteObject)(RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"));
                try
                {
                    obj.DisplayLiveMonitorState = false;
                }
                catch (Exception)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.LiveMainForm_FormClosed(){MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(MainAPRemoteObject)}でエラー");
                }
            }

            // Cleared so that LiveMonitorRemoteObject no longer refers to this closed form.
            LiveMonitorRemoteObject.MainForm = null;

            this.Cursor = Cursors.Default;

            // Runs last; PlayerCleanup is called only if Load created a controller.
            ResetRT416Controller();
        }

        /// <summary>
        /// メインフォーム フルスクリーン解除イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void LiveMainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.LiveMainForm_KeyPress()");

            // 0x1B is the Escape character. KeyPreview is on, so the form receives it even when a
            // child control has focus. Unchecking the full-screen item raises CheckStateChanged,
            // which restores the border style and window state saved when full screen began. This
            // happens only while the window is maximized.
            if (e.KeyChar == 0x1B)
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    mnuAllScreenToolStripMenuItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// 右クリックメニューを出す前にオープンイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuLiveMainPopUp_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool displayImage = false;
            // The loop only tests whether DisplayedImageInfoInfo yields any element. One displayed
            // image enables All Clear; an empty enumeration disables it.
            foreach (ImageAreaUC.ImageInfo ssi in uiaImageArea.DisplayedImageInfoInfo)
            {
                displayImage = true;
            }

            if (displayImage)
            {
                mnuAllScreenClearToolStripMenuItem.Enabled = true;
            }
            else
            {
                mnuAllScreenClearToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// グループ選択イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuGroupToolStripMenuItem_Click()");

            try
            {
                Cursor = Cursors.WaitCursor;

                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_GROUP", 0, 0, OPELOG_FORM_LIVE);

                // Shown and ChageMonitaState also call this handler directly, with e set to null.
                // The cast to ToolStripMenuItem below requires sender to be one, and only a
                // GroupListMenuItem actually starts images.
                _monitaStateType = MonitaStateType.GroupState;

                // Choosing a group stops any running sequence and disables the start/stop item.
                // Its text is reset to the stop label, ready for the next sequence.
                tmrSequence.Enabled = false;
                picSecState.Image = Resources.SEC_OFF;
                picSecState.Visible = false;
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                mnuSequenceStartStopToolStripMenuItem.Enabled = false;

                // Every group and sequence item is unchecked before the sender is checked, so only
                // the sender stays checked. ChageMonitaState relies on this when deciding what to
                // show again after an alarm.
                ClearsCheckingOfGroupMnue();
                ClearsCheckingOfGroupSequence();

                ((ToolStripMenuItem)(sender)).Checked = true;

                GroupListMenuItem groupListMenuItem = sender as GroupListMenuItem;
                if (groupListMenuItem != null)
                {
                    ImageAreaUC.ImageInfo[] imageInfo;
                    // One ImageInfo per area of the group, in the same slot order as the arrays
                    // built by SetGroupList.
                    imageInfo = new ImageAreaUC.ImageInfo[groupListMenuItem.ScreenCount];

                    for (int cnt = 0; cnt < groupListMenuItem.ScreenCount; cnt++)
                    {
                        imageInfo[cnt].equipmentID = groupListMenuItem.EquipmentId[cnt];
                        imageInfo[cnt].equipmentName = groupListMenuItem.EquipmentName[cnt];
                        imageInfo[cnt].equipmentType = groupListMenuItem.EquipmentType[cnt];
                        imageInfo[cnt].cameraID = groupListMenuItem.CameraId[cnt];
                        imageInfo[cnt].cameraCH = groupListMenuItem.CameraCh[cnt];
                        imageInfo[cnt].cameraName = groupListMenuItem.CameraName[cnt];
                        imageInfo[cnt].type = COMMAND_TYPE_LIVE;
                        // Equipment id 0 marks a slot that SetGroupList blanked because the user
                        // may not see that camera. Such a slot gets an empty icon type and no
                        // EquipmentManager lookup.
                        if (groupListMenuItem.EquipmentId[cnt] == 0)
                        {
                            imageInfo[cnt].iconType = "";
                        }
                        else
                        {
                            imageInfo[cnt].iconType = EquipmentManager.Instance.GetInfo(groupListMenuItem.EquipmentId[cnt], ICON_TYPE, null);
                        }
                    }

                    // Reverses the && escaping applied by SetGroupList. The label has UseMnemonic
                    // off, so a single & is shown as written.
                    lblGroupName.Text = ((ToolStripMenuItem)(sender)).Text.Replace("&&", "&");
                    // Repaints the form, including the new label, before the image area starts its
                    // streams.
                    this.Refresh();
                    uiaImageArea.StartLiveMultitudeImage(imageInfo);
                    imageInfo.Initialize();
                    imageInfo = null;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// シーケンス選択イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuSequenceToolStripMenuItem_Click()");

            try
            {
                Cursor = Cursors.WaitCursor;

                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);

                ClearsCheckingOfGroupMnue();
                ClearsCheckingOfGroupSequence();

                ((ToolStripMenuItem)(sender)).Checked = true;

                _monitaStateType = MonitaStateType.SequenceState;
                // Direct cast, so sender must be a SequenceListMenuItem. The chosen item is the
                // source of both the per-step image arrays and the group names shown by each tick.
                _sequenceListMenuItem = (SequenceListMenuItem)sender;
                // All per-step ImageInfo arrays are built once here, so each tick only looks up
                // the current step in the dictionary.
                SetSeqImageInfoDictionary();
                uiaImageArea.ClickScreenChanges = false;
                // Every selection restarts the sequence at its first step.
                _sequenceCount = 0;
                picSecState.Image = Resources.SEC_ON;
                picSecState.Visible = true;
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                mnuSequenceStartStopToolStripMenuItem.Enabled = true;
                // A 1 ms interval makes the first step appear almost at once; the tick then sets
                // the configured SequenceInterval for the steps that follow.
                tmrSequence.Interval = 1;
                _sequenceStartFlag = true;
                tmrSequence.Enabled = true;
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// シーケンス起動停止イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuSequenceStartStopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuSequenceStartStopToolStripMenuItem_Click()");

            // The timer's Enabled flag serves as the running state. Stopping leaves _sequenceCount
            // unchanged. Resuming therefore shows the step after the last one displayed, one full
            // SequenceInterval later, because the timer keeps the interval its last tick set.
            if (tmrSequence.Enabled)
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_STOP_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);

                tmrSequence.Enabled = false;
                picSecState.Image = Resources.SEC_OFF;
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCERESUMPTION");
            }
            else
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_START_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);

                tmrSequence.Enabled = true;
                picSecState.Image = Resources.SEC_ON;
                mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
            }
        }

        /// <summary>
        /// インフォメーション　カメラグループチェック変更イベント(ライブ上のイベント)
        /// メニュー上のイベントの場合MenuItem_Clickを使用する。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuInfomationGroupToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuInfomationGroupToolStripMenuItem_CheckStateChanged()");

            // Moves the image area below the panel and shrinks it by the panel height, or does the
            // reverse. Both changes are relative to the current bounds, so they depend on this
            // event firing only on a real change. Example with a 30-pixel panel and a 600-pixel
            // area: checking gives y 30 and height 570, unchecking gives y 0 and height 600 again.
            if(mnuInfomationGroupToolStripMenuItem.Checked)
            {
                pnlInfomation.Visible = true;
                uiaImageArea.Location = new System.Drawing.Point(0, pnlInfomation.Height);
                uiaImageArea.Size = new System.Drawing.Size(uiaImageArea.Width,(uiaImageArea.Height-pnlInfomation.Height));
            }
            else
            {
                pnlInfomation.Visible = false;
                uiaImageArea.Location = new System.Drawing.Point(0, 0);
                uiaImageArea.Size = new System.Drawing.Size(uiaImageArea.Width, (uiaImageArea.Height+pnlInfomation.Height));
            }
        }

        /// <summary>
        /// インフォメーション　カメラ情報チェック変更イベント(ライブ上のイベント)
        /// メニュー上のイベントの場合MenuItem_Clickを使用する。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuInfomationCameraToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuInfomationCameraToolStripMenuItem_CheckStateChanged()");

            // Passes the camera-information check through to uiaImageArea.ImageInformation.
            // Entering and leaving alarm mode change this check too, and they reach the image area
            // through this handler.
            if (mnuInfomationCameraToolStripMenuItem.Checked)
            {
                uiaImageArea.ImageInformation = true;
            }
            else
            {
                uiaImageArea.ImageInformation = false;
            }
        }

        /// <summary>
        /// インフォメーション　カメラグループチェック変更イベント
        /// (メニュー上のイベントが発生した場合)
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuInfomationGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With CheckOnClick set, the item flips Checked before Click is raised, so this logs
            // the new state. Setting Checked from code does not raise Click, so the changes made
            // by alarm mode and by the constructor are not logged.
            if (mnuInfomationGroupToolStripMenuItem.Checked)
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_GROUP_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        /// インフォメーション　カメラ情報チェック変更イベント
        /// (メニュー上のイベントが発生した場合)
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuInfomationCameraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // As with the group item, Checked already holds the new state when Click is raised.
            if (mnuInfomationCameraToolStripMenuItem.Checked)
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_ON", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_INFORMATION_CAMERA_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        /// フルスクリーン切り替えイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuAllScreenToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuAllScreenToolStripMenuItem_CheckStateChanged()");

            // Takes a snapshot of the window so that unchecking can restore it. Location is taken
            // only from a normal window, because a maximized window's Location is not where it
            // should return to; at other times Move keeps that value current.
            if (mnuAllScreenToolStripMenuItem.Checked)
            {
                _formBorderStyleFullScreenBefor = FormBorderStyle;
                _windowStateFullScreenBefor = WindowState;
                _formSizeFullScreenBefor = Size;
                if (WindowState == FormWindowState.Normal)
                {
                    _formPointFullScreenBefor = Location;
                }
                // Set before the style and state change, so the Resize events those changes raise
                // do not overwrite the saved normal size with the full-screen size.
                _formMaxBreforFlag = true;
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Only the border style and window state are restored here; size and location are
                // not set. The flag is cleared after the restore, so Resize events raised during
                // it still leave the saved size alone.
                FormBorderStyle = _formBorderStyleFullScreenBefor;
                WindowState = _windowStateFullScreenBefor;
                _formMaxBreforFlag = false;
            }
        }

        /// <summary>
        /// アラームモード中断（アラーム自動切り替えイベント）
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuAlarmModeCancelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuAlarmModeCancelToolStripMenuItem_Click()");

            //操作履歴
            OperationLogWriter.Write("OPE_LOG_LIVE_CANCEL_ALARM", 0, 0, OPELOG_FORM_LIVE);

            // Leaving alarm mode through NothingState brings back the group or sequence that was
            // checked before the alarm, or clears the area if none was.
            ChageMonitaState(MonitaStateType.NothingState);
        }

        /// <summary>
        /// フルスクリーンイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuAllScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mnuAllScreenToolStripMenuItem.Checked)
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_FULL_SCREEN", 0, 0, OPELOG_FORM_LIVE);
            }
            else
            {
                //操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_FULL_SCREEN_OFF", 0, 0, OPELOG_FORM_LIVE);
            }
        }

        /// <summary>
        /// 画像表示エリア全クリア
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void mnuAllScreenClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuGroupToolStripMenuItem_Click()");

            //操作履歴
            OperationLogWriter.Write("OPE_LOG_ALLCLEAR", 0, 0, OPELOG_FORM_LIVE);

            try
            {
                Cursor = Cursors.WaitCursor;

                // Only a running sequence needs stopping, since a group uses no timer. The
                // start/stop item is reset and disabled until another sequence is chosen.
                if (_monitaStateType == MonitaStateType.SequenceState)
                {
                    tmrSequence.Enabled = false;
                    picSecState.Image = Resources.SEC_OFF;
                    picSecState.Visible = false;
                    mnuSequenceStartStopToolStripMenuItem.Text = LocRM.GetString("LIV_MNU_SEQUENCESTOP");
                    mnuSequenceStartStopToolStripMenuItem.Enabled = false;
                }

                // Unchecking matters beyond the menu itself: ChageMonitaState shows a checked
                // group or sequence again after an alarm, and with nothing checked it leaves the
                // area clear.
                ClearsCheckingOfGroupMnue();
                ClearsCheckingOfGroupSequence();

                lblGroupName.Text = "";
                uiaImageArea.Clear();
                this.Refresh();
                _monitaStateType = MonitaStateType.NothingState;
            }
            catch
            {
                throw;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 終了イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void mnuEndToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuEndToolStripMenuItem_Click()");
            // Close raises FormClosed, which saves the settings, notifies MainAP and releases the
            // RT-416C controller.
            Close();
        }

        /// <summary>
        /// シーケンスタイマー経過イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tmrSequence_Tick(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.tmrSequence_Tick()");

         
               // The timer stays disabled for the whole tick, including the Sleep below, so no
               // further ticks pile up during a long switch. It is enabled again at the end.
               tmrSequence.Enabled = false;
            
               // Every interval after the first is the configured SequenceInterval, read by
               // Timer.Interval as milliseconds.
               tmrSequence.Interval = _systemSettingModel.SequenceInterval;
            
               // A non-zero value selects the masked switch below. It is also the number of
               // milliseconds the UI thread sleeps while the new streams start.
               int tempSequenceChangingSleepTime = ConstantManager.Instance.GetAsInt("SequenceChangingSleepTime");
               // _sequenceCount serves both as the dictionary key and as the index into
               // SeqCameraGroupData, because SetSeqImageInfoDictionary keys each step's array by
               // its index, starting at 0.
               ImageAreaUC.ImageInfo[] TempSeqImageInfoDictionary = SeqImageInfoDictionary[_sequenceCount];
            
               // The first tick after a sequence is chosen always takes this direct path, even
               // when a sleep time is configured.
               if ((tempSequenceChangingSleepTime == 0) || (_sequenceStartFlag))
               {
                   lblGroupName.Text = "";

                   // StartLiveMultitudeImage rebuilds the areas. The speed-up call is used only
                   // when this is not the first tick and the current area count already equals the
                   // step's camera count.
                   if (_sequenceStartFlag || uiaImageArea.ImageCount != TempSeqImageInfoDictionary.Length)
                   {
                      uiaImageArea.StartLiveMultitudeImage(TempSeqImageInfoDictionary);
                   }
                   else
                   {
                      uiaImageArea.StartLiveMultiForSequenceSpeedup(TempSeqImageInfoDictionary);
                   }
                   // Cleared so that later ticks may use the speed-up call and, when a sleep time
                   // is set, the masked switch.
                   _sequenceStartFlag = false;
                   // The label is blanked before the switch and shows the step's group name after
                   // it.
                   lblGroupName.Text = _sequenceListMenuItem.SeqCameraGroupData[_sequenceCount].GroupName;
               }
               else
               {
                  try
                  {
                      // Converted to screen coordinates because CopyFromScreen reads from the
                      // desktop.
                      System.Drawing.Rectangle bounds = RectangleToScreen(uiaImageArea.Bounds);

                      // The bitmap is given to picDummyScreen. Each masked switch replaces the
                      // previous Image, and the previous bitmap is disposed at that point.
                      // The ten-minute GC/GDI logging timer reports GDI use.
                      Bitmap bmp = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                      using (Graphics g = Graphics.FromImage(bmp))
                      {
                          g.CopyFromScreen(bounds.X, bounds.Y, 0, 0, bounds.Size, CopyPixelOperation.SourceCopy);
                      }
                      Image oldImage = picDummyScreen.Image;
                      picDummyScreen.Image = bmp;
                      if (oldImage != null)
                      {
                          oldImage.Dispose();
                      }
                      // The overlay takes the image area's exact bounds, so it covers the area
                      // completely while the streams change underneath.
                      picDummyScreen.Size = uiaImageArea.Size;
                      picDummyScreen.Location = uiaImageArea.Location;
                      picDummyScreen.Visible = true;
                  }
                  catch
                  {//例外は無視する事にします（必ずしも必要ではない）
                      // A failed capture only means there is no mask; the switch below still
                      // happens.
                      APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.tmrSequence_Tick() catch");
                  }

                   //シーケンスが２回転目以降のときエリア数の変更をしない場合、
                   if (uiaImageArea.ImageCount != TempSeqImageInfoDictionary.Length)
                   {
                      uiaImageArea.StartLiveMultitudeImage(TempSeqImageInfoDictionary);
                   }
                   else
                   {
                      uiaImageArea.StartLiveMultiForSequenceSpeedup(TempSeqImageInfoDictionary);
                   }
                   // Blocks the UI thread for the configured time while the screenshot covers the
                   // area, then uncovers it and shows the new group name.
                   System.Threading.Thread.Sleep(tempSequenceChangingSleepTime);
                   lblGroupName.Text = "";
                   picDummyScreen.Visible = false;
                   lblGroupName.Text = _sequenceListMenuItem.SeqCameraGroupData[_sequenceCount].GroupName;
               }
            
               // The step index wraps around: with three steps it runs 0, 1, 2, 0.
               if (_sequenceCount < (_sequenceListMenuItem.SeqCameraGroupData.Count - 1))
               {
                   _sequenceCount++;
               }
               else
               {
                   _sequenceCount = 0;
               }
            
               tmrSequence.Enabled = true;
           
        }

        /// <summary>
        /// アラーム自動切り替えタイマー経過イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void tmrAlarm_Tick(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.tmrAlarm_Tick()");

            _alarmTimerCoutn++;
            // Example with the 1000 ms interval and an AutoRetTime of 30000: the 31st tick gives
            // 31000, which is above the limit, so the form returns to the pre-alarm view. Each
            // further alarm during alarm mode resets the counter, so the time is counted from the
            // latest alarm.
            if ((_alarmTimerCoutn*tmrAlarm.Interval) > _systemSettingModel.AutoRetTime)
            {
                ChageMonitaState(MonitaStateType.NothingState);
            }
        }

        ///<summary>ライブフォームのWindowStateを記憶する</summary>
        private void LiveMainForm_Resize(object sender, EventArgs e)
        {
            // The last non-minimized state is what AlarmEventHandler restores, so an alarm brings
            // a minimized window back as normal or maximized.
            if (WindowState != FormWindowState.Minimized)
            {
                _liveFormWindowState = WindowState;
            }
            // The saved normal size follows the user's resizing, but not while full screen is
            // being entered or is active.
            if (WindowState == FormWindowState.Normal && !_formMaxBreforFlag)
            {
                _formSizeFullScreenBefor = Size;
            }
        }
        ///<summary>ライブフォームの位置を記憶する</summary>
        private void LiveMainForm_Move(object sender, EventArgs e)
        {
            // Only normal-window positions are kept; FormClosed and the full-screen toggle both
            // read this value.
            if (WindowState == FormWindowState.Normal)
            {
                _formPointFullScreenBefor = Location;
            }
        }
        /// <summary>
        /// メモリ監視タイマー
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        private void _releaseMemorytimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs every ten minutes on a thread-pool thread and only reads memory figures and
            // writes logs.
            APLog.Print("LiveMonitorMEMORY", APLog.LogLevel.Trace, "★ReleaseMemory Before= " + GC.GetTotalMemory(false));
            // A full collection between the two GetTotalMemory readings shows in the log how much
            // memory it reclaimed.
            GC.Collect();
            APLog.Print("LiveMonitorMEMORY", APLog.LogLevel.Trace, "☆ReleaseMemory After= " + GC.GetTotalMemory(false));

            // Logged next to the memory figures so a steady rise in GDI or USER objects over a
            // long session shows in the trace.
            int gdiCount = GetGuiResourcesGDICount();
            int userCount = GetGuiResourcesUserCount();
            APLog.Print("LiveMonitorResource", APLog.LogLevel.Trace, "■GDI Resource:" + gdiCount + " ■USER Resource:" + userCount);
        }

        ///<summary>AVMD枠表示イベント</summary>
        private void mnuAvmdFrame_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while the constructor sets the initial check from saved data. A user toggle
            // writes 1 or 0 to the image area, and FormClosed saves that value as
            // LiveFrameDisplay.
            if (!_firstAvmdFrame)
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuAvmdFrame_CheckedChanged");

                if (mnuAvmdFrame.Checked)
                {
                    uiaImageArea.AvmdFrameValid = 1;
                    OperationLogWriter.Write("OPE_LOG_AVMD_FRAME", 0, 0, OPELOG_FORM_LIVE);
                }
                else
                {
                    uiaImageArea.AvmdFrameValid = 0;
                    OperationLogWriter.Write("OPE_LOG_AVMD_NOT_FRAME", 0, 0, OPELOG_FORM_LIVE);
                }
            }
        }

        ///<summary>AVMD軌跡表示イベント</summary>
        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the frame handler; the value written here is saved as LiveTraceDisplay
            // when the form closes.
            if (!_firstAvmdTraceLine)
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.mnuAvmdTraceLine_CheckedChanged");

                if (mnuAvmdTraceLine.Checked)
                {
                    uiaImageArea.TraceLineValid = 1;
                    OperationLogWriter.Write("OPE_LOG_AVMD_TRACE", 0, 0, OPELOG_FORM_LIVE);
                }
                else
                {
                    uiaImageArea.TraceLineValid = 0;
                    OperationLogWriter.Write("OPE_LOG_AVMD_NOT_TRACE", 0, 0, OPELOG_FORM_LIVE);
                }
            }
        }

        /// <summary>
        /// グループ初期化
        /// </summary>
        private void SetGroupList()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.SetGroupList()");

            CommandInfo commandInfo;
            // Each command is obtained through the permission controller. If the status is not
            // Success, no groups are added and only the placeholder at the end appears.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraGroup cameraGroup = (ICameraGroup)(commandInfo.Command);
                Collection<CameraGroupModel> groupListModels; //②グループリスト取得用

                //②グループリスト取得
                if (cameraGroup.GetGroupList(out groupListModels) == MessageReceived.SUCCESS)
                {
                    int[] equipmentId;
                    int[] equipmentType;
                    string[] equipmentName;
                    int[] cameraId;
                    int[] cameraCh;
                    string[] cameraName;
                    bool hasPermissionAll;
                    int index;
                    foreach (CameraGroupModel groupModel in groupListModels)
                    {
                        // The arrays are sized by ScreenCount and filled by position in
                        // CameraGroupData, so a slot keeps its area position even when its camera
                        // is hidden.
                        equipmentId = new int[groupModel.ScreenCount];
                        equipmentType = new int[groupModel.ScreenCount];
                        equipmentName = new string[groupModel.ScreenCount];
                        cameraId = new int[groupModel.ScreenCount];
                        cameraCh = new int[groupModel.ScreenCount];
                        cameraName = new string[groupModel.ScreenCount];
                        // Becomes true as soon as one camera in the group is permitted; a group
                        // without any permitted camera gets no menu item.
                        hasPermissionAll = false;
                        index = 0;

                        //③グループデータ取得(表示カメラ数分)
                        foreach (CameraGroupDataModel groupDataModel in groupModel.CameraGroupData)
                        {
                            // A group with more cameras than the screen limit skips every slot,
                            // leaves the flag false and is left out. With a limit of 4, a group of
                            // 9 cameras never appears in the menu.
                            if (groupModel.CameraGroupData.Count <= _liveMaxScreenNumber)
                            {
                                // A camera is usable only when both its equipment id and its
                                // camera id are enabled in the logged-on user's camera partition.
                                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_EQUIPMENT, groupDataModel.EquipmentId) &&
                                    PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_CAMERA, groupDataModel.CameraId))
                                    {
                                    //③機器情報取得
                                    CommandInfo commandInfo2;
                                    // The equipment-info command is queried again for each
                                    // permitted camera.
                                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo2);
                                    if (commandInfo2.CommandStatus == CommandStatus.Success)
                                    {
                                        EquipmentInfo equipmentInfo = (EquipmentInfo)(commandInfo2.Command);
                                        EquipmentModel equipmentModel;
                                        if (equipmentInfo.GetEquipmentInfo(groupDataModel.EquipmentId, out equipmentModel) == MessageReceived.SUCCESS)
                                        {
                                            // Any permitted camera on RT416 equipment makes Load
                                            // start the RT-416C controller.
                                            if (equipmentModel.CatalogName.Equals("RT416"))
                                            {
                                                _setRt416ControllerFlag = true;
                                            }
                                            cameraId[index] = groupDataModel.CameraId;
                                            cameraCh[index] = groupDataModel.ChannelId;
                                            equipmentId[index] = groupDataModel.EquipmentId;
                                            cameraName[index] = groupDataModel.CameraName;
                                            equipmentName[index] = equipmentModel.EquipmentName;
                                            equipmentType[index] = equipmentModel.EquipmentType;
                                        }
                                    }
                                    // Set even when the equipment lookup failed; in that case the
                                    // slot keeps its default values.
                                    hasPermissionAll = true;
                                }
                                else
                                {
                                    // A denied camera becomes an empty slot, and the click handler
                                    // recognizes that slot by its equipment id of 0.
                                    equipmentId[index] = 0;
                                    equipmentType[index] = 0;
                                    equipmentName[index] = null;
                                    cameraId[index] = 0;
                                    cameraCh[index] = 0;
                                    cameraName[index] = null;
                                }
                            }
                            index++;
                        }

                        if (hasPermissionAll)
                        {
                            GroupListMenuItem groupListMenuItem = new GroupListMenuItem(equipmentId, equipmentType, equipmentName, cameraId, cameraCh, cameraName, groupModel.GroupSeq, groupModel.ScreenCount);
                            // A single & would be read as a menu mnemonic, so it is doubled to
                            // show as written; the click handler undoes this for the label.
                            groupListMenuItem.Text = groupModel.GroupName.Replace("&", "&&");
                            groupListMenuItem.CheckOnClick = true;
                            groupListMenuItem.Click += new EventHandler(mnuGroupToolStripMenuItem_Click);
                            mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { groupListMenuItem });
                        }
                    }
                }
            }

            //選択できるグループがない場合、選択不可の項目を追加する。
            if (mnuGroupChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                // A disabled placeholder keeps the submenu from being empty. It is a plain
                // ToolStripMenuItem, so the lookups that cast with as skip it.
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = LocRM.GetString("LIV_MNU_NOTING");
                toolStripMenuItem.Enabled = false;
                mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem });
            }
        }

        /// <summary>
        /// シーケンス初期化
        /// </summary>
        private void SetSequenceList()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.SetSequenceList()");

            SequenceListMenuItem sequenceListMenuItem;
            CommandInfo commandInfo;
            bool hasPermissionAll = false;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                SequenceList sequenceList = (SequenceList)(commandInfo.Command);
                Collection<SequenceListModel> sequenceListModels;

                if (sequenceList.GetSequenceList(out sequenceListModels) == MessageReceived.SUCCESS)
                {
                    foreach (SequenceListModel sequenceListModel in sequenceListModels)
                    {
                        // The masking and removal below work on the SeqCameraGroupData collection
                        // held by this item.
                        sequenceListMenuItem = new SequenceListMenuItem(sequenceListModel.SequenceSeq, sequenceListModel.SequenceName, sequenceListModel.SeqCameraGroupData);

                        // シーケンス区間管理取得
                        for (int cntSeq = sequenceListMenuItem.SeqCameraGroupData.Count - 1; cntSeq >= 0; cntSeq--)
                        {
                            // Steps are visited from last to first, so removing one does not shift
                            // the indices of steps still to be checked. Both flags start false for
                            // each step.
                            hasPermissionAll = false;
                            bool partialAuthorityFalg = false;
                            for (int cntGrp = sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData.Count - 1; cntGrp >= 0; cntGrp--)
                            {
                                // A step with more cameras than the screen limit skips all of
                                // them, keeps both flags false and is removed below.
                                if (sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData.Count <= _liveMaxScreenNumber)
                                {
                                    // A camera whose equipment or camera id is not enabled in the
                                    // user's partition is blanked in place, so the step keeps its
                                    // slot layout.
                                    if ((!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_EQUIPMENT, sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].EquipmentId)) ||
                                        (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_CAMERA, sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CameraId)))
                                    {
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CameraId = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CameraName = "";
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CompressType = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].ChannelId = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].EquipmentId = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].GroupInfoSeq = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].GroupSeq = 0;
                                        sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CatalogName = "";
                                    }
                                    // Both flags are set together, so a step survives exactly when
                                    // at least one camera id is non-zero after masking.
                                    if (sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData[cntGrp].CameraId != 0)
                                    {
                                        hasPermissionAll = true;
                                        partialAuthorityFalg = true;
                                    }
                                }
                            }
                            if (!hasPermissionAll)
                            {
                                if (!partialAuthorityFalg)
                                {
                                    // Example: a step whose three cameras are all denied is
                                    // removed, while a step with one allowed camera stays, with
                                    // two blank slots.
                                    sequenceListMenuItem.SeqCameraGroupData.Remove(sequenceListMenuItem.SeqCameraGroupData[cntSeq]);
                                }
                            }
                        }
                        // A sequence with no remaining step gets no menu item.
                        if (sequenceListMenuItem.SeqCameraGroupData.Count != 0)
                        {
                            sequenceListMenuItem.CheckOnClick = true;
                            sequenceListMenuItem.Text = sequenceListModel.SequenceName.Replace("&", "&&");
                            sequenceListMenuItem.Click += new EventHandler(mnuSequenceToolStripMenuItem_Click);
                            mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { sequenceListMenuItem });
                        }
                    }
                }
            }

            //選択できるシーケンスがない場合、選択不可の項目を追加する。
            if (mnuSequenceChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                // As for groups, a disabled placeholder keeps the submenu from being empty, and
                // the as casts skip it.
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Text = LocRM.GetString("LIV_MNU_NOTING");
                toolStripMenuItem.Enabled = false;
                mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem });
            }

        }

        /// <summary>
        /// シーケンス表示画面初期化用画像情報取得
        /// </summary>
        private void SetSeqImageInfoDictionary()
        {
            // Rebuilt on each sequence selection. Keys run from 0 to n-1 and match the step
            // indices used by tmrSequence_Tick.
            SeqImageInfoDictionary.Clear();

            for (int cntSeq = 0; cntSeq < _sequenceListMenuItem.SeqCameraGroupData.Count; cntSeq++)
            {
                int screenCnt = 0;
                int screenCount = _sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData.Count;
                ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[screenCount];

                //③グループデータ取得(表示カメラ数分)
                foreach (CameraGroupDataModel groupDataModel in _sequenceListMenuItem.SeqCameraGroupData[cntSeq].CameraGroupData)
                {
                    // Slots blanked by SetSequenceList have equipment id 0 and camera id 0, so
                    // they skip both lookups below.
                    imageInfo[screenCnt].equipmentID = groupDataModel.EquipmentId;
                    imageInfo[screenCnt].cameraID = groupDataModel.CameraId;
                    imageInfo[screenCnt].cameraCH = groupDataModel.ChannelId;
                    imageInfo[screenCnt].cameraName = groupDataModel.CameraName;
                    imageInfo[screenCnt].type = COMMAND_TYPE_LIVE;
                    if (groupDataModel.EquipmentId != 0)
                    {
                        //③機器情報取得
                        EquipmentModel equipmentModel = null;
                        // Unlike SetGroupList, this lookup uses a directly created EquipmentInfo
                        // instead of a command from the permission controller.
                        EquipmentInfo equipmentInfo = new EquipmentInfo();
                        // If the lookup fails, the name and type are left blank.
                        if (equipmentInfo.GetEquipmentInfo(groupDataModel.EquipmentId, out equipmentModel) == MessageReceived.SUCCESS)
                        {
                            imageInfo[screenCnt].equipmentName = equipmentModel.EquipmentName;
                            imageInfo[screenCnt].equipmentType = equipmentModel.EquipmentType;
                        }
                        else
                        {
                            imageInfo[screenCnt].equipmentName = "";
                            imageInfo[screenCnt].equipmentType = 0;
                        }
                        imageInfo[screenCnt].iconType =
                            EquipmentManager.Instance.GetInfo(groupDataModel.EquipmentId, ICON_TYPE, null);
                    }
                    else
                    {
                        imageInfo[screenCnt].equipmentName="";
                        imageInfo[screenCnt].equipmentType=0;
                        imageInfo[screenCnt].iconType= "";
                    }
                    // getTarget comes from the camera record; if the lookup fails it keeps its
                    // default value.
                    if (imageInfo[screenCnt].cameraID!=0)
                    {
                        Camera camera = new Camera();
                        CameraModel cameraModel = null;
                        if (camera.GetCameraInfo(imageInfo[screenCnt].cameraID, out cameraModel) == (int)MessageReceived.SUCCESS)
                        {
                            imageInfo[screenCnt].getTarget = cameraModel.GetTarget;
                        }
                    }
                    screenCnt++;
                }
                SeqImageInfoDictionary.Add(cntSeq, imageInfo);
            }
        }

        /// <summary>
        /// グループメニューのチェック解除
        /// </summary>
        private void ClearsCheckingOfGroupMnue()
        {
            //メニューのチェック状態解除
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.ClearsCheckingOfGroupMnue()");

            // The foreach casts each drop-down entry to ToolStripMenuItem. The placeholder is one
            // too, so it is unchecked along with the rest.
            foreach (ToolStripMenuItem CheckMenuItem in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                CheckMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// シーケンスメニューのチェック解除
        /// </summary>
        private void ClearsCheckingOfGroupSequence()
        {
            //メニューのチェック状態解除
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.ClearsCheckingOfGroupSequence()");

            foreach (ToolStripMenuItem CheckMenuItem in mnuSequenceChangToolStripMenuItem.DropDownItems)
            {
                CheckMenuItem.Checked = false;
            }

        }

        /// <summary>
        /// モニタ状態変更イベント
        /// </summary>
        /// <param name="monitaStateType">モニタ状態</param>
        private void ChageMonitaState(MonitaStateType monitaStateType)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.ChageMonitaState()");

            // Stored before the switch. The group and sequence click handlers called below then
            // set their own state over it.
            _monitaStateType = monitaStateType;

            switch (_monitaStateType)
            {
                case MonitaStateType.NothingState:
                case MonitaStateType.GroupState:
                case MonitaStateType.SequenceState:
                    {
                        mnuGroupChangToolStripMenuItem.Visible = true;
                        mnuSequenceChangToolStripMenuItem.Visible = true;
                        mnuSequenceStartStopToolStripMenuItem.Visible = true;
                        mnuInfomationToolStripMenuItem.Visible = true;
                        mnuInfomationGroupToolStripMenuItem.Visible = true;
                        mnuInfomationCameraToolStripMenuItem.Visible = true;
                        //① アラーム状態解除メニューを非表示にする。
                        mnuAlarmModeCancelToolStripMenuItem.Visible = false;
                        mnuAllScreenClearToolStripMenuItem.Visible = true;
                        // As in the constructor, the AVMD submenu is shown again only outside the
                        // NFBP3 lineup.
                        if (ConstantManager.Lineup != ConstantManager.LineupValue.NFBP3)
                        {
                            mnuAvmdInfo.Visible = true;
                        }

                        // Leaving alarm mode also stops the auto-return countdown.
                        uiaImageArea.AlarmMode = false;
                        tmrAlarm.Enabled = false;

                        //インフォメーション状態をアラーム状態以前の状態にする。
                        mnuInfomationGroupToolStripMenuItem.Checked = _infomationGroupMenuState;
                        mnuInfomationCameraToolStripMenuItem.Checked = _infomationCameraMenuState;


                        //チェックされているグループがあれば、そのグループを再表示する。
                        int count;
                        // The first checked group wins and the method returns at once, so the
                        // sequence search, the clear and mnuLiveMainPopUp.Close below are not
                        // reached.
                        for (count = 0; count < mnuGroupChangToolStripMenuItem.DropDownItems.Count; count++)
                        {
                            GroupListMenuItem groupListMenuItem = mnuGroupChangToolStripMenuItem.DropDownItems[count] as GroupListMenuItem;
                            if (groupListMenuItem != null)
                            {
                                if (groupListMenuItem.Checked)
                                {
                                    mnuGroupToolStripMenuItem_Click(groupListMenuItem, null);
                                    return;
                                }
                            }
                        }

                        //チェックされているシーケンスがあれば、そのシーケンスを再開する。
                        for (count = 0; count < mnuSequenceChangToolStripMenuItem.DropDownItems.Count; count++)
                        {
                            // A checked sequence restarts at its first step, because its click
                            // handler resets the step counter.
                            SequenceListMenuItem sequenceListMenuItem = mnuSequenceChangToolStripMenuItem.DropDownItems[count] as SequenceListMenuItem;
                            if (sequenceListMenuItem != null)
                            {
                                if (sequenceListMenuItem.Checked)
                                {
                                    mnuSequenceToolStripMenuItem_Click(sequenceListMenuItem, null);
                                    return;
                                }
                            }
                        }

                        //表示状態をクリアする。
                        uiaImageArea.Clear();
                        // Only NothingState resets to a single screen at area 0. A group or
                        // sequence state with nothing checked keeps its area mode after the clear.
                        if (_monitaStateType == MonitaStateType.NothingState)
                        {
                            uiaImageArea.SelectPositon = 0;
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SingularScreen;
                        }
                        //メニューを閉じる。
                        mnuLiveMainPopUp.Close();
                    }
                    break;
                case MonitaStateType.AlarmState:
                    {
                        // In alarm mode the menu shows only alarm cancel, full screen and end.
                        mnuGroupChangToolStripMenuItem.Visible = false;
                        mnuSequenceChangToolStripMenuItem.Visible = false;
                        mnuSequenceStartStopToolStripMenuItem.Visible = false;
                        mnuInfomationToolStripMenuItem.Visible = false;
                        mnuInfomationGroupToolStripMenuItem.Visible = false;
                        mnuInfomationCameraToolStripMenuItem.Visible = false;
                        //① アラーム状態解除メニューを表示する。
                        mnuAlarmModeCancelToolStripMenuItem.Visible = true;
                        mnuAllScreenClearToolStripMenuItem.Visible = false;
                        mnuAvmdInfo.Visible = false;

                        //選択中のシーケンスを停止する。
                        tmrSequence.Enabled = false;

                        //自動画面切り替えはグループ状態中の表示状態が帰るので表示されている画像をクリア
                        uiaImageArea.Clear();

                        //アラーム自動切替え開始時にインフォメーションバーの表示状態を記憶する。
                        _infomationGroupMenuState = mnuInfomationGroupToolStripMenuItem.Checked;
                        // The information-bar choices are saved so leaving alarm mode can restore
                        // them. The group bar is then forced off and camera information on while
                        // alarms are shown. The sequence is stopped above without unchecking it,
                        // so it can resume afterwards.
                        _infomationCameraMenuState = mnuInfomationCameraToolStripMenuItem.Checked;
                        mnuInfomationGroupToolStripMenuItem.Checked = false;
                        mnuInfomationCameraToolStripMenuItem.Checked = true;

                        uiaImageArea.AlarmMode = true;

                        //①自動立ち上げの場合は必ず先頭のエリアから呼び出す。
                        uiaImageArea.SelectPositon = 0;

                        // Capped by the screen limit: a setting of 16 with a limit of 9 uses 9.
                        // The capped value must equal one of the four AutoLiveScreenCountType
                        // values, or the exception below is thrown.
                        int autoLiveScreenCount = _systemSettingModel.AutoLiveScreenCount;
                        if (_liveMaxScreenNumber <= autoLiveScreenCount)
                        {
                            autoLiveScreenCount = _liveMaxScreenNumber;
                        }


                        //起動時同時表示数を抽出
                        switch (autoLiveScreenCount)
                        {
                            case (int)SystemSettingModel.AutoLiveScreenCountType.SingularScreen:
                                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SingularScreen;
                                break;
                            case (int)SystemSettingModel.AutoLiveScreenCountType.QuadScreen:
                                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.QuadScreen;
                                break;
                            case (int)SystemSettingModel.AutoLiveScreenCountType.NineScreen:
                                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TesseractScreen;
                                break;
                            case (int)SystemSettingModel.AutoLiveScreenCountType.SixteenScreen:
                                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenScreen;
                                break;
                            default:
                                throw new Exception("ライブ自動切替時同時表示画数が不正です");
                        }

                        //アラーム自動切替え中断時間無効を判定
                        if (_systemSettingModel.AutoRetTime == 0)
                        {
                            // An AutoRetTime of 0 keeps alarm mode until it is cancelled from the
                            // menu.
                            tmrAlarm.Enabled = false;
                        }
                        else
                        {
                            tmrAlarm.Enabled = true;
                        }
                        //アラーム自動切替え中断タイマー初期化
                        _alarmTimerCoutn = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// 機器の種類取得
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器の種類</returns>
        private static int GetEquipmentType(int equipmentId)
        {
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)(commandInfo.Command);
                EquipmentModel equipmentModel;
                // -1 is returned for id 0, for an unavailable command and for a failed lookup.
                if (equipmentId != 0)
                {
                    if (equipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == MessageReceived.SUCCESS)
                    {
                        return equipmentModel.EquipmentType;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 機器名称取得
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器名称</returns>
        private string GetEquipmentName(int equipmentId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.GetEquipmentName()");

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)(commandInfo.Command);
                EquipmentModel equipmentModel;
                // A failed command or lookup gives an empty string; id 0 is passed to the lookup
                // unchanged.
                if (equipmentInfo.GetEquipmentInfo(equipmentId, out equipmentModel) == MessageReceived.SUCCESS)
                {
                    return equipmentModel.EquipmentName;
                }
            }
            return "";
        }

        /// <summary>
        /// カメラ名称取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラ名称</returns>
        private string GetCameraName(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.GetCameraName()");

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)(commandInfo.Command);
                CameraModel cameraModel;
                // Id 0 skips the lookup and, like a failure, gives an empty name.
                if (cameraId != 0)
                {
                    if (cameraInfo.GetCameraInfo(cameraId, out cameraModel) == MessageReceived.SUCCESS)
                    {
                        return cameraModel.CameraName;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// カメラチャンネル取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラチャンネル</returns>
        private int GetCameraCh(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.GetCameraCh()");

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)(commandInfo.Command);
                CameraModel cameraModel;
                // Id 0 or any failure gives channel 0.
                if (cameraId != 0)
                {
                    if (cameraInfo.GetCameraInfo(cameraId, out cameraModel) == MessageReceived.SUCCESS)
                    {
                        return cameraModel.ChannelId;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// アラームイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.AlarmEventHandler()");
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            // Alarms that arrive before Shown has started the configured view are dropped, not
            // queued.
            if (_startupFlag == true)
            {
                //起動中は処理しない
                APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.AlarmEventHandler(return)");
                return;
            }


            #region 自動切り替え無しの場合
            // An alarm without Popup is only logged.
            if (e.Popup == false)
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.AlarmEventHandler() 自動ライブ切り替えなし");
                return;
            }
            #endregion


            //アラーム受信のお知らせ
            LiveMonitorRemoteObject.NotifyEnteredAlarmHandler();

            //アラムログ使用可否判定
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
            {
                return;
            }
            // The remote notification above is sent for every popup alarm. The alarm-log
            // permission and the AutoLiveSwitchFlag setting only decide whether the display
            // switches.
            if (!_systemSettingModel.AutoLiveSwitchFlag)
            {
                return;
            }

            // The cursor is set after the early returns, on the path that resets it at the end.
            this.Cursor = Cursors.WaitCursor;
            //①CheckUsableEquipmentAndCameraでカメラを抽出
            if (CheckUsableEquipmentAndCamera(e.EquipmentId, e.CameraId))
            {
                //①アラームモードへ移行する前にカメラ判定を行なうようにした。
                if ((_monitaStateType == MonitaStateType.NothingState) ||(_monitaStateType == MonitaStateType.GroupState) || (_monitaStateType == MonitaStateType.SequenceState))
                {

               
                    //アラームモードへ移行
                    ChageMonitaState(MonitaStateType.AlarmState);
                    // A new alarm mode always starts at area 0 and closes the context menu.
                    uiaImageArea.SelectPositon = 0;
                    mnuLiveMainPopUp.Close();
                }
                else
                {
                    //アラーム自動切替え中断タイマー初期化
                    _alarmTimerCoutn = 0;
                    // Already in alarm mode: the auto-return countdown restarts and the area after
                    // the one used by the previous alarm is selected.
                    uiaImageArea.SelectPositon = SpecifiedAramImageDisplayArea();
                }


                //カメラが画像エリアに表示されているか判定
                if (CheckPossibleToAdd(e.CameraId) == false)
                {
                    //既に表示ずみのアラームが来ている場合には実行しない。
                    if (LiveMonitorRemoteObject.IsAlarmBusy() == false)
                    {
                        //カメラ情報構造体に機器名・カメラ名を入れる。後は機器IDとカメラIDで処理
                        imageInfo.equipmentID = e.EquipmentId;
                        // Name, type, channel and camera name are looked up here, so the event
                        // only needs to carry the two ids.
                        imageInfo.equipmentName = GetEquipmentName(e.EquipmentId);
                        imageInfo.equipmentType = GetEquipmentType(e.EquipmentId);
                        imageInfo.cameraID = e.CameraId;
                        imageInfo.cameraCH = GetCameraCh(e.CameraId);
                        imageInfo.cameraName = GetCameraName(e.CameraId);
                        imageInfo.type = COMMAND_TYPE_LIVE;
                        imageInfo.iconType = EquipmentManager.Instance.GetInfo(e.EquipmentId, ICON_TYPE, null);
                        imageInfo.additionImageInfo.alarmMessage = e.Message;
                        imageInfo.getTarget = 0;

                        //ライブ画像取得処理
                        uiaImageArea.StartLiveSingularImage(imageInfo);
                        // Stored for SpecifiedAramImageDisplayArea, which picks the next area from
                        // it.
                        _displayedLastAreaNo = uiaImageArea.SelectPositon;
                    }
                    else
                    {
                        // While LiveMonitorRemoteObject reports busy, the alarm's camera is not
                        // started.
                        APLog.Print("LiveMainForm.AlarmEventHandler", APLog.LogLevel.Trace, "アラーム自動切換え間引き実行");
                    }
                }
                // Brings a minimized window back to the last non-minimized state recorded by
                // Resize, even when the camera was already on screen.
                WindowState = _liveFormWindowState;
            }
            this.Cursor = Cursors.Default;
        }
       
        /// <summary>
        /// 自動切り替えするカメラが利用可能か判定
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>自動切り替えカメラ判定</returns>
        private bool CheckUsableEquipmentAndCamera(int equipmentId, int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.CheckUsableEquipmentAndCamera()");

            // Same rule as the menus: both the equipment id and the camera id must be enabled in
            // the user's partition.
            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_EQUIPMENT, equipmentId) &&
                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(PARTITION_TYPE_CAMERA, cameraId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// アラーム自動切り替えするカメラが画像エリア内にあるかチェック
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>自動切り替えカメラ判定</returns>
        private bool CheckPossibleToAdd(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.CheckPossibleToAdd()");

            // Returns true when the camera id is already shown in any area; AlarmEventHandler
            // starts a stream only when this returns false.
            foreach (ImageAreaUC.ImageInfo ssi in uiaImageArea.DisplayedImageInfoInfo)
            {
                if (ssi.cameraID == cameraId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// アラーム自動立ち上げ画像表示エリア指定
        /// </summary>
        /// <returns>アラーム表示エリア</returns>
        private int SpecifiedAramImageDisplayArea()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.SpecifiedAramImageDisplayArea()");

            int areaPosition = 0;
            // Picks the area that follows _displayedLastAreaNo among the numbers the current mode
            // uses. QuadScreen uses 0, 1, 4, 5; TesseractScreen uses 0 to 2, 4 to 6 and 8 to 10;
            // SixteenScreen uses 0 to 15. The last number wraps to 0. Any number outside the
            // mode's set, such as 3 in QuadScreen after a mode change, also gives 0. Example:
            // TesseractScreen with last area 6 gives 8.
            switch (uiaImageArea.AreaMode)
            {
                case ImageAreaUC.AreaModeType.SingularScreen:
                    areaPosition = 0;//①一画面の場合はエリア０で固定
                    break;
                case ImageAreaUC.AreaModeType.QuadScreen:
                    switch (_displayedLastAreaNo)
                    {
                        case 0: areaPosition = 1; break;
                        case 1: areaPosition = 4; break;
                        case 4: areaPosition = 5; break;
                        case 5: areaPosition = 0; break;
                    }
                    break;
                case ImageAreaUC.AreaModeType.TesseractScreen:
                    switch (_displayedLastAreaNo)
                    {
                        case 0: areaPosition = 1; break;
                        case 1: areaPosition = 2; break;
                        case 2: areaPosition = 4; break;
                        case 4: areaPosition = 5; break;
                        case 5: areaPosition = 6; break;
                        case 6: areaPosition = 8; break;
                        case 8: areaPosition = 9; break;
                        case 9: areaPosition = 10; break;
                        case 10: areaPosition = 0; break;
                    }
                    break;
                case ImageAreaUC.AreaModeType.SixteenScreen:
                    switch (_displayedLastAreaNo)
                    {
                        case 0: areaPosition = 1; break;
                        case 1: areaPosition = 2; break;
                        case 2: areaPosition = 3; break;
                        case 3: areaPosition = 4; break;
                        case 4: areaPosition = 5; break;
                        case 5: areaPosition = 6; break;
                        case 6: areaPosition = 7; break;
                        case 7: areaPosition = 8; break;
                        case 8: areaPosition = 9; break;
                        case 9: areaPosition = 10; break;
                        case 10: areaPosition = 11; break;
                        case 11: areaPosition = 12; break;
                        case 12: areaPosition = 13; break;
                        case 13: areaPosition = 14; break;
                        case 14: areaPosition = 15; break;
                        case 15: areaPosition = 0; break;
                    }
                    break;
            }
            return areaPosition;
        }

        /// <summary>
        /// 通信路エラーイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.NetworkErrorEventHandler()");
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", ErrInfo=" + e.NetworkErrorInfo + ", MessageId=" + e.MessageId);

            // Timeout and NetworkErr trigger a restart and return early, so they are never
            // forwarded to MainAP.
            if (e.NetworkErrorInfo == NetworkErrorStatus.Timeout)
            {
                uiaImageArea.DeleteAreaAndRestart(e.EquipmentId, e.CameraId);
                return;
            }

            if (e.NetworkErrorInfo == NetworkErrorStatus.NetworkErr)
            {
                // For this status the restart uses only the equipment id; the camera id is not
                // used.
                uiaImageArea.Rt416Restart(e.EquipmentId);
                return;
            }

            // These three statuses restart the area; every other status stops it and passes the
            // status along.
            if (e.NetworkErrorInfo == NetworkErrorStatus.NoGoodArea
                || e.NetworkErrorInfo == NetworkErrorStatus.CameraTimeout
                || e.NetworkErrorInfo == NetworkErrorStatus.CameraNoGoodArea)
            {
                uiaImageArea.RestartFromNoGood(e.EquipmentId, e.CameraId);
            }
            else
            {
                //通信エラーイベント発生（エリアのライブ表示中止）
                uiaImageArea.StopArea(e.EquipmentId, e.CameraId, e.NetworkErrorInfo);
            }

            //ヘルスチェックのメッセージidの場合は通知しない
            if (e.MessageId == "NW_LOG_HEALTH_OK"
                                   || e.MessageId == "NW_LOG_HEALTH_ENCODER_OK"
                                   || e.MessageId == "NW_LOG_HEALTH_CAMERA_OK"
                                   || e.MessageId == "NW_LOG_HEALTH_NG"
                                   || e.MessageId == "NW_LOG_HEALTH_ENCODER_NG"
                                   || e.MessageId == "NW_LOG_HEALTH_CAMERA_NG")
            {
                // Health-check messages still update the areas above but are not forwarded to
                // MainAP.
                return;
            }

            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                Lorvolin.Bus.Asx.Gui.MainAP.MainAPRemoteObject obj = (Lorvolin.Bus.Asx.Gui.MainAP.MainAPRemoteObject)(RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"));
                try
                {
                    // If notifying MainAP throws, the exception is logged and otherwise ignored.
                    obj.NotifyNetworkError(e.EquipmentId, e.CameraId, e.MessageId, e.NetworkErrorInfo, e.RiseNetworkErrorTime, true);
                }
                catch (Exception ex)
                {
                    APLog.Print("LiveMainForm.NetworkErrorEventHandler()", APLog.LogLevel.Trace, ex.ToString());
                }
            }
            return;
        }

        /// <summary>
        /// ハードウェアエラーイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント引数</param>
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            // Hardware errors are only written to the trace log; the display does not change.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.HardwareErrorEventHandler()");
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitor.HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);
        }

        ///<summary>
        /// 最大化時フルスクリーン切り替えのオーバーライド
        ///</summary>
        protected override void WndProc(ref Message m)
        {
            // 0x0112 is WM_SYSCOMMAND and 0xF030 is SC_MAXIMIZE; 0xF032 is handled the same way.
            // Either one checks the full-screen item. Returning without calling base.WndProc stops
            // the normal maximize, so a maximize system command becomes borderless full screen
            // instead.
            if (m.Msg == 0x0112)
            {
                if (m.WParam.ToInt32() == 0xF030 || m.WParam.ToInt32() == 0xF032)
                {
                    mnuAllScreenToolStripMenuItem.Checked = true;
                    //操作履歴
                    OperationLogWriter.Write("OPE_LOG_LIVE_FULL_SCREEN", 0, 0, OPELOG_FORM_LIVE);
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #region RT-416C

        /// <summary>
        /// RT-416C起動
        /// </summary>
        private void SetRT416Controller()
        {
            _rt416Controller = new CRt416ControllerControlClass();
            // The form's window handle is passed to PlayerStartup; Load calls this once the handle
            // exists.
            int handle = Handle.ToInt32();
            _rt416Controller.PlayerStartup(handle);
        }

        /// <summary>
        /// RT-416C停止
        /// </summary>
        private void ResetRT416Controller()
        {
            if (_rt416Controller != null)
            {
                _rt416Controller.PlayerCleanup();
            }
            // After this, only a later SetGroupList that finds RT416 equipment sets the flag
            // again.
            _setRt416ControllerFlag = false;
        }
        #endregion
    }

}

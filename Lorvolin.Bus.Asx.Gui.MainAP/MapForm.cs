/*
 * Shows one map image at a time with camera icons and map-link icons laid on it, and changes the
 * icons' status when alarm, hardware error or network error notices arrive. The constructor fills
 * the map combo box, and every change of its selection runs CreateMap, which clears picMap and
 * builds the icons the logged-on user may see. Resize and the status handlers reach the icons by
 * walking the form, its panels and their children three levels deep, which lands on picMap's
 * children. A right-click records the icon in _cameraIconMnueItem, and the AUX menu items then
 * raise CameraIconOperateAux for it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// マップフォーム
    /// </summary>
    public partial class MapForm : Form
    {
        #region 列挙型

        /// <summary>
        /// カメラアイコンのリセット種類
        /// </summary>
        public enum CamreIconResetType
        {
            /// <summary>
            /// Within this form only AlarmReset is passed, by the AUX menu handlers;
            /// ResetCameraIcon compares each value against the icon's current status before
            /// changing it.
            /// </summary>
            AlarmReset,         // アラームリセット
            ErrorReset,         // 異常リセット
            AllReset            // 全てリセット
        }

        #endregion

        #region コンスト

        /// <summary>
        /// アイコン全体の状態（通常）
        /// </summary>
        private const int CAMERAICON_NORMALLY = 0;

        /// <summary>
        /// アイコン全体の状態（異常）
        /// </summary>
        private const int CAMERAICON_ERROR = 1;

        /// <summary>
        /// アイコン全体の状態（アラーム）
        /// </summary>
        private const int CAMERAICON_ALARM = 2;

        /// <summary>
        /// カメラ補助機能操作 (Cu980管理対象外)
        /// </summary>
        private const string COMMANDNAME_CAMERAAUX = "CameraAux";

        /// <summary>
        /// カテゴリー種別 デフォルト
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";

        /// <summary>
        /// カテゴリー種別 制御
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// カテゴリー種別 ダウンロード
        /// </summary>
        private const string CATEGORY_TYPE_DOWNLOAD = "download";

        /// <summary>
        /// カテゴリー種別 再生
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";

        /// <summary>
        /// カテゴリー種別 アラームログ
        /// </summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";

        /// <summary>
        /// カテゴリー種別 異常ログ設定
        /// </summary>
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";

        /// <summary>
        /// カテゴリー種別 ネットワーク異常ログ設定
        /// </summary>
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";

        /// <summary>
        /// カテゴリー種別 アラームリセット
        /// </summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";

        /// <summary>
        /// カテゴリー種別 手動録画
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";

        /// <summary>
        /// カテゴリー種別 印刷
        /// </summary>
        private const string CATEGORY_TYPE_PRINT = "print";

        /// <summary>
        /// カテゴリー種別 プリセット
        /// </summary>
        private const string CATEGORY_TYPE_PRESET = "preset";

        #endregion

        #region クラス変数

        /// <summary>
        /// カメラアイコンの点滅時間
        /// </summary>
        private int _cameraIconAlarmBlinkTime;

        /// <summary>
        /// カメラアイコンの点滅間隔
        /// </summary>
        private int _cameraIconAlarmBlinkInterval;

        /// <summary>
        /// 最小化前のマップ画面の状態
        /// </summary>
        private FormWindowState _mapFormWindowState;

        /// <summary>
        /// 右クリックメニューの位置にあるカメラアイコンをコントロールプロパティ
        /// </summary>
        private CameraIconPicture _cameraIconMnueItem;

        /// <summary>
        /// システム設定アラームの情報
        /// </summary>
        private AlarmSettingModel _alarmInfo;

        /// <summary>
        /// 文字列リソース
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(MapForm).Assembly);

        #endregion

        #region パブリック（プロパティ、イベント）

        #region 公開イベント

        /// <summary>
        /// カメラアイコン（正常）クリック
        /// </summary>
        public event MainApEquipmentEventHandler CameraIconClick;

        /// <summary>
        /// カメラアイコン操作(AUX1/2/3)
        /// </summary>
        public event MainApEquipmentAuxEventHandler CameraIconOperateAux;

        #endregion
        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MapForm()
        {
            // The UI culture is set before InitializeComponent because ApplyResources there reads
            // the localized texts and layout for the thread's current UI culture; set afterwards,
            // the controls would keep the default culture's resources.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            // InitializeComponent also wires SelectedIndexChanged, so from here on any change of
            // the combo box selection rebuilds the map through CreateMap.
            InitializeComponent();

            // カラーパレットの変更
            ChageDesigner();

            // クラス変数の初期化
            _cameraIconAlarmBlinkTime = ConstantManager.Instance.GetAsInt("MapCameraIconAlarmBlinkTime");
            _cameraIconAlarmBlinkInterval = ConstantManager.Instance.GetAsInt("MapCameraIconAlarmBlinkInterval");

            // SetMapList runs after the blink values are read, because selecting the first map
            // creates icons at once and CreateMap copies _cameraIconAlarmBlinkTime and
            // _cameraIconAlarmBlinkInterval into each of them; with the order swapped the first
            // map's icons would get 0 for both.
            SetMapList();
            // Size, location and window state come back from the values MapForm_FormClosed stored
            // at the last close; Size and Location are set while the form is still in its default
            // state, and WindowState last.
            Size = MaintenanceData.Instance.MapFormWindowSize;
            Location = MaintenanceData.Instance.MapFormWindowPoint;
            WindowState = MaintenanceData.Instance.MapFormWindowState;

            cboSelectMapList.Focus();

            // Only the Demo build type changes the caption; any other value leaves the designer's
            // title as it is.
            if (ConstantManager.Version == ConstantManager.VersionType.Demo)
            {
                Text += " [90 days demo version]";
            }

            // _alarmInfo is filled last; SetAlarm and AlarmEventHandler read its AutoMapSwitchFlag
            // to decide whether an alarm may switch the shown map.
            SettingSystemSetting settingSystemSetting = new SettingSystemSetting();
            settingSystemSetting.GetAlarmInfo(out _alarmInfo);
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// マップフォームのLoadイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MapForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// マップフォームのFormClosedイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MapForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The state is read before any change, so the value saved below is the one the user
            // left, for example Maximized.
            FormWindowState currentState = WindowState;
            if (currentState != FormWindowState.Normal)
            {
                // A maximized or minimized form is put back to Normal first, so Size and Location
                // below record the normal window's bounds; the constructor later restores those
                // bounds and applies the saved state on top. Example: closing while maximized
                // saves the normal size together with Maximized.
                WindowState = FormWindowState.Normal;
            }

            MaintenanceData.Instance.MapFormWindowSize = Size;
            MaintenanceData.Instance.MapFormWindowPoint = Location;
            MaintenanceData.Instance.MapFormWindowState = currentState;
        }

        /// <summary>
        /// マップフォームのResizeイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void MapForm_Resize(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.MapForm_Resize()");

            ///
            /// アイコンの配置位置を、パネルの拡大分縮小する
            ///
            foreach (Control mainPanel in Controls)
            {
                // mainPanel is each of pnlMap and pnlMapImage, subPanel each of their children,
                // and the innermost loop covers those children's controls; for picMap these are
                // the icons CreateMap added, and nothing else reached here passes the type checks.
                foreach (Control subPanel in mainPanel.Controls)
                {
                    foreach (Control icon in subPanel.Controls)
                    {
                        // Every camera and map icon gets picMap's new size as its BaseSize, the
                        // same value CreateMap gives icons when it creates them.
                        if (icon is CameraIconPicture)
                        {
                            ((CameraIconPicture)icon).BaseSize = picMap.Size;
                        }
                        if (icon is MapIconPicture)
                        {
                            ((MapIconPicture)icon).BaseSize = picMap.Size;
                        }
                    }
                }
            }

            // Minimizing leaves _mapFormWindowState untouched, so it keeps the last Normal or
            // Maximized state; the notice handlers assign it back to WindowState to bring a
            // minimized form up again as it was. Before any resize it holds Normal, the enum's
            // default value.
            if (WindowState != FormWindowState.Minimized)
            {
                _mapFormWindowState = WindowState;
            }
        }

        /// <summary>
        /// カメラアイコンをクリックしたときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void picCameraIcon_MouseClick(object sender, MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.picCameraIcon_Click()");

            //左クリックだけ反応
            if (e.Button == MouseButtons.Left)
            {
                Cursor = Cursors.WaitCursor;

                // The cast holds because picCameraIcon_MouseClick is attached only to
                // CameraIconPicture instances, in CreateMap.
                var cameraIcon = (CameraIconPicture)((Control)sender);

                // With no subscriber nothing is raised, but the click is still written to the
                // operation log and the icon's status is still reset below.
                if (CameraIconClick != null)
                {
                    CameraIconClick(this,
                                    new MainApEquipmentEventArgs(cameraIcon.CameraName,
                                                                 cameraIcon.CameraId,
                                                                 cameraIcon.CameraCh,
                                                                 cameraIcon.EquipmentName,
                                                                 cameraIcon.EquipmentId,
                                                                 cameraIcon.EquipmentType));
                }

                //操作ログ記録
                OperationLogWriter.Write("OPE_LOG_MAP_CLICK_CAM_ICON",
                                          cameraIcon.EquipmentId,
                                          cameraIcon.CameraId,
                                          "OPE_LOG_FORMNAME_MAP");

                // A left click returns this icon to General whatever it showed, clearing both
                // Alarm and Error; other icons of the same camera keep their status.
                cameraIcon.CameraStatus = CameraIconPicture.CameraStatusType.General;

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// マップアイコンをクリックしたときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void picMapIcon_MouseClick(object sender, MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.picMapIcon_Click()");

            //左クリックだけ反応
            if (e.Button == MouseButtons.Left)
            {
                // The operation log call below passes 0 for both ids instead of values taken from
                // the icon.
                MapIconPicture _mapIconIcon = (MapIconPicture)((Control)sender);

                //操作ログ記録
                OperationLogWriter.Write("OPE_LOG_MAP_CLICK_MAP_ICON",
                                          0,
                                          0,
                                          "OPE_LOG_FORMNAME_MAP");

                // Assigning the icon's MapName to the combo box Text selects the matching item,
                // and the resulting SelectedIndexChanged runs CreateMap, which disposes every icon
                // on picMap, this clicked one included, and builds the target map's icons. If that
                // map is already selected the index does not change and nothing is rebuilt.
                Cursor = Cursors.WaitCursor;

                //  マップの切り替え
                cboSelectMapList.Text = _mapIconIcon.MapName;

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// マップイメージのコンボボックスが変更したときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント情報</param>
        private void cboSelectMapList_TextChanged(object sender, EventArgs e)
        {
            if (cboSelectMapList.SelectedItem != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.cboSelectMapList_TextChanged()");
                Cursor = Cursors.WaitCursor;
                CreateMap(cboSelectMapList.SelectedItem.ToString());
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// マップイメージのコンボボックスを選択したときのイベントを再定義
        /// ※このイベントは選択すると変更前、変更後のマップに対して発生する
        ///　エリーとなった場合、2つのマップ間にスレッドが残る。変更後のフォーカスをはずさないと、
        ///　変更後のマップのスレッド生成により、画面がリフレッシュされる問題発生。
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void cboSelectMapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared (index -1); CreateMap calls
            // SelectedItem.ToString() for every map in the list, so without this check it would
            // throw.
            if (cboSelectMapList.SelectedItem != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.cboSelectMapList_TextChanged()");
                Cursor = Cursors.WaitCursor;
                // The map is rebuilt on each selection change, including the first one made by
                // SetMapList during construction and those made by map icons and alarm-driven
                // switching.
                CreateMap(cboSelectMapList.SelectedItem.ToString());

                Cursor = Cursors.Default;
            }
        }

        #region 右クリックメニュー

        /// <summary>
        /// 右クリックメニューを開くときのイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void cmnCameraOperation_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.cmnCameraOperation_Opening()");
            var ContextMenuStrip = (ContextMenuStrip)sender;
            // SourceControl is the control the menu was opened on. The menu is attached only to
            // CameraIconPicture objects in CreateMap, so the cast holds, and the icon is kept in
            // _cameraIconMnueItem because the AUX item handlers run later and need it.
            _cameraIconMnueItem = (CameraIconPicture)ContextMenuStrip.SourceControl;
        }

        /// <summary>
        /// AUX1 Open
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX1OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX1OpenToolStripMenuItem_Click()");

            // Every AUX handler follows this pattern; this one passes AUX number 1 and true for
            // Open, the Close handlers pass false, and the AUX2 and AUX3 handlers pass 2 and 3.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                // The event carries the identity of the icon recorded by
                // cmnCameraOperation_Opening, so the command goes to whichever camera icon was
                // right-clicked last.
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     1,
                                                                     true));
                // After the command, every icon on the current map with this camera id that shows
                // Alarm goes back to General, while Error marks stay. Without a subscriber no
                // command is raised and no alarm is cleared, yet the log line below is still
                // written.
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX1_OPEN", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        /// <summary>
        /// AUX1 Close
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX1CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX1CloseToolStripMenuItem_Click()");

            // Same steps as AUX1 Open, with false for Close.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     1,
                                                                     false));
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX1_CLOSE", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        /// <summary>
        /// AUX2 Open
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX2OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX2OpenToolStripMenuItem_Click()");

            // Same steps as AUX1 Open, with AUX number 2.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     2,
                                                                     true));
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX2_OPEN", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        /// <summary>
        /// AUX2 Close
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX2CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX2CloseToolStripMenuItem_Click()");

            // Same steps as AUX1 Close, with AUX number 2.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     2,
                                                                     false));
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX2_CLOSE", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        /// <summary>
        /// AUX3 Open
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX3OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX3OpenToolStripMenuItem_Click()");

            // Same steps as AUX1 Open, with AUX number 3.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     3,
                                                                     true));
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX3_OPEN", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        /// <summary>
        /// AUX3 Close
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベントデータ</param>
        private void aUX3CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.aUX3CloseToolStripMenuItem_Click()");

            // Same steps as AUX1 Close, with AUX number 3.
            if (CameraIconOperateAux != null)
            {
                Cursor = Cursors.WaitCursor;
                CameraIconOperateAux(this,
                                     new MainApEquipmentAuxEventArgs(_cameraIconMnueItem.CameraName,
                                                                     _cameraIconMnueItem.CameraId,
                                                                     _cameraIconMnueItem.CameraCh,
                                                                     _cameraIconMnueItem.EquipmentName,
                                                                     _cameraIconMnueItem.EquipmentId,
                                                                     _cameraIconMnueItem.EquipmentType,
                                                                     3,
                                                                     false));
                ResetCameraIcon(_cameraIconMnueItem.CameraId, CamreIconResetType.AlarmReset);
                Cursor = Cursors.Default;
            }

            // 操作ログ書き込み
            OperationLogWriter.Write("OPE_LOG_CAM_CLICK_AUX3_CLOSE", _cameraIconMnueItem.EquipmentId, _cameraIconMnueItem.CameraId, "OPE_LOG_FORMNAME_MAP");
        }

        #endregion

        #region パブリック（メソッド）

        /// <summary>
        /// カメラアイコンをアラーム状態にする
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="map">マップ切り替え要求</param>
        public void SetAlarm(int cameraId, bool map)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.SetAlarm()");

            // Map switching is considered only when the system alarm settings allow automatic
            // switching and the caller asks for it; the recursive call below passes false so it
            // goes straight to marking icons.
            if (_alarmInfo.AutoMapSwitchFlag && map)
            {
                string mapName;
                // CheckCameraInfo returns the first map, in GetMapList order, that holds this
                // camera and that the logged-on user may see; if there is none the current map
                // stays and only its icons are marked.
                bool mapFlg = CheckCameraInfo(cameraId, out mapName);
                if (mapFlg == true)
                {
                    // The form is brought back from minimized before switching, using the last
                    // non-minimized state kept by MapForm_Resize.
                    WindowState = _mapFormWindowState;
                    if (cboSelectMapList.Text != mapName)
                    {
                        // Setting Text rebuilds the map through SelectedIndexChanged. The camera
                        // is then marked on the rebuilt map before the method returns.
                        cboSelectMapList.Text = mapName;
                        // The recursion is one level deep: map is false, so the inner call skips
                        // this block and only marks icons on the freshly built map. Example: map A
                        // is shown and camera 7 is found on map B; Text becomes B, CreateMap
                        // builds B, and camera 7's icons on B become Alarm.
                        SetAlarm(cameraId, false);
                        return;
                    }
                }
                mapName = null;
            }

            // When the camera is already on the shown map, or switching is off or not found, the
            // icons on the current map are marked directly.
            foreach (Control mainPanel in Controls)
            {
                foreach (Control subPanel in mainPanel.Controls)
                {
                    foreach (Control icon in subPanel.Controls)
                    {
                        if (icon is CameraIconPicture)
                        {
                            // Every icon with this camera id is marked, so a camera placed twice
                            // on one map is marked in both places.
                            if (((CameraIconPicture)icon).CameraId == cameraId)
                            {
                                ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.Alaram;
                            }
                            // This restore runs for each camera icon on the map, matching or not,
                            // so any call brings a minimized form back to _mapFormWindowState as
                            // long as the current map has at least one camera icon.
                            WindowState = _mapFormWindowState;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコン状態変更（アラーム発生情報）
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">アラームイベント</param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.AlarmEventHandler()");

            // A null argument is ignored.
            if (e != null)
            {
                // As in SetAlarm, this path goes on after switching. The rebuilt map's
                // icons for the camera are then marked as Alarm.
                if (_alarmInfo.AutoMapSwitchFlag && e.Map == true)
                {
                    string mapName;
                    bool mapFlg = CheckCameraInfo(e.CameraId, out mapName);
                    if (mapFlg == true)
                    {
                        // Unlike SetAlarm, the window is not restored before switching and Text is
                        // assigned even when that map is already shown; then the selected index
                        // does not change, no rebuild happens and the current icons are marked
                        // below.
                        cboSelectMapList.Text = mapName;
                    }
                    mapName = null;
                }

                foreach (Control mainPanel in Controls)
                {
                    foreach (Control subPanel in mainPanel.Controls)
                    {
                        foreach (Control icon in subPanel.Controls)
                        {
                            // Here the window is restored only when a matching icon exists, while
                            // SetAlarm restores it for any camera icon on the map.
                            if (icon is CameraIconPicture && ((CameraIconPicture)icon).CameraId == e.CameraId)
                            {
                                ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.Alaram;
                                WindowState = _mapFormWindowState;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコン状態変更（異常発生情報）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">異常発生情報</param>
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.HardwareErrorEventHandler()");

            // A null argument is ignored.
            if (e != null)
            {
                foreach (Control mainPanel in Controls)
                {
                    foreach (Control subPanel in mainPanel.Controls)
                    {
                        foreach (Control icon in subPanel.Controls)
                        {
                            if (icon is CameraIconPicture)
                            {
                                var cameraIcon = (CameraIconPicture)icon;

                                // Only Lost and Restoration are acted on; any other camera state
                                // leaves both the icons and the window state as they are.
                                if ((e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Lost)
                                    || (e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Restoration))
                                {
                                    // An icon matches only when both its equipment id and its
                                    // camera id equal those of the notice.
                                    if ((cameraIcon.EquipmentId == e.EquipmentId) &&
                                        (cameraIcon.CameraId == e.CameraId))
                                    {
                                        // Lost shows Error; Restoration sets General, which also
                                        // clears an Alarm the icon may have shown.
                                        if (e.CameraState == HardwareErrorEventArgs.CameraConnectionState.Lost)
                                        {
                                            ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.Error;
                                        }
                                        else
                                        {
                                            ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                        }
                                    }
                                    // As in SetAlarm, this restore runs for every camera icon once
                                    // the state is Lost or Restoration, whether the icon matched
                                    // or not.
                                    WindowState = _mapFormWindowState;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコン状態変更（ネットワーク異常発生情報）
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ネットワーク異常発生情報</param>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.NetworkErrorEventHandler()");

            // A null argument is ignored.
            if (e != null)
            {
                foreach (Control mainPanel in Controls)
                {
                    foreach (Control subPanel in mainPanel.Controls)
                    {
                        foreach (Control icon in subPanel.Controls)
                        {
                            if (icon is CameraIconPicture)
                            {
                                // Matching starts from the equipment id; the camera id is checked
                                // below.
                                if (((CameraIconPicture)icon).EquipmentId == e.EquipmentId)
                                {
                                    // A CameraId of 0 in the notice matches every icon of that
                                    // equipment. Example: equipment 5 with CameraId 0 and LinkDown
                                    // turns all of equipment 5's icons to Error, while CameraId 3
                                    // touches only icons of camera 3 on equipment 5.
                                    if ((e.CameraId == 0) || (e.CameraId == ((CameraIconPicture)icon).CameraId))
                                    {
                                        // LinkDown shows Error and LinkUp returns to General,
                                        // dropping any Alarm; other values keep the current
                                        // status.
                                        if (e.NetworkErrorInfo == NetworkErrorStatus.LinkDown)
                                        {
                                            ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.Error;
                                        }
                                        else if (e.NetworkErrorInfo == NetworkErrorStatus.LinkUp)
                                        {
                                            ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                        }
                                        // The window is restored for each matched icon, even when
                                        // the status value was neither LinkDown nor LinkUp.
                                        WindowState = _mapFormWindowState;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// マップリストを取得
        /// </summary>
        private void SetMapList()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.MapForm.SetMapList()");

            CommandInfo commandInfo;
            // The map list comes through the MapMonitor command; on any other status the combo box
            // stays empty, no map is selected and picMap stays blank.
            PermissionController.Instance.QueryCommand("MapMonitor", null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                var mapMonitorInfo = (MapMonitorInfo)commandInfo.Command;
                Collection<MapMonitorInfoModel> mapMonitorInfoModel;
                mapMonitorInfo.GetMapList(out mapMonitorInfoModel);

                foreach (MapMonitorInfoModel data in mapMonitorInfoModel)
                {
                    // Only names are stored, in list order; CreateMap later looks the map up by
                    // name again in a freshly fetched list.
                    cboSelectMapList.Items.Add(data.MapName);
                }

                // An empty list leaves the combo box without a selection, so no map is drawn.
                if (cboSelectMapList.Items.Count != 0)
                {
                    // Selecting the first name raises SelectedIndexChanged, whose handler draws
                    // that map while the form is still being constructed.
                    cboSelectMapList.Text = cboSelectMapList.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// マップフォームを生成（マップ／イメージ／カメラアイコン）
        /// </summary>
        /// <param name="mapName">変更後のマップの名前</param>
        private void CreateMap(string mapName)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.MapForm.CreateMap");

            // Old icons and tooltips are removed first, then the old image is disposed and
            // cleared, so an early return below leaves an empty map instead of the previous map's
            // content.
            ClearIconInMap();
            if (picMap.Image != null)
            {
                picMap.Image.Dispose();
            }
            picMap.Image = null;

            CommandInfo commandInfo;
            // The map list is fetched again on each rebuild; a failed query or a null list returns
            // with picMap empty.
            PermissionController.Instance.QueryCommand("MapMonitor", null, out commandInfo);
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                var mapMonitorInfo = (IMapMonitor)commandInfo.Command;
                Collection<MapMonitorInfoModel> mapMonitorInfoModel;
                mapMonitorInfo.GetMapList(out mapMonitorInfoModel);

                if (mapMonitorInfoModel == null)
                {
                    commandInfo = null;
                    mapMonitorInfo = null;
                    mapMonitorInfoModel = null;
                    return;
                }

                MemoryStream memoryStream;
                CameraModel cameraInfo;
                CommandInfo cameraCommandInfo;
                ICameraInfo cameraInfoCommand;
                EquipmentInfo equipmentCommand;
                EquipmentModel equipmentInfo;
                CameraIconPicture cameraIcon;
                MapIconPicture mapIcon;

                foreach (MapMonitorInfoModel map in mapMonitorInfoModel)
                {
                    // The match is on the combo box's current SelectedItem, compared by name;
                    // every map in the list with that name is processed, so duplicate names would
                    // stack their icons on picMap.
                    if (cboSelectMapList.SelectedItem.ToString() == map.MapName)
                    {
                        //背景画像ロード
                        try
                        {
                            // A return value of 0 is the only case that sets a background image.
                            // Any exception while loading is caught and traced, and the icons are
                            // still created on a blank picMap.
                            var returnValue = mapMonitorInfo.GetMapImage(map.MapSequence, out memoryStream);
                            if (returnValue == 0)
                            {
                                picMap.Image = Image.FromStream(memoryStream);
                            }
                            memoryStream.Dispose();
                            memoryStream = null;
                        }
                        catch
                        {
                            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.MapForm.CreateMap マップ画像読み込みエラー");
                        }

                        //カメラアイコン生成
                        foreach (MapMonitorInfoCameraModel cameraData in map.MapCameraData)
                        {
                            // The CameraInfo command is queried once per camera entry; when it
                            // fails that camera gets no icon.
                            PermissionController.Instance.QueryCommand("CameraInfo", null, out cameraCommandInfo);
                            if (cameraCommandInfo.CommandStatus == CommandStatus.Success)
                            {
                                //アクセス許可のあるカメラに対して行う
                                cameraInfoCommand = (ICameraInfo)cameraCommandInfo.Command;
                                // A camera gets an icon only when GetCameraInfo returns 0 and the
                                // user's EnableCameras.Contains is true for (0, its equipment id)
                                // and (1, its camera id); the && order means cameraInfo is read
                                // only after a successful lookup. Cameras failing any check are
                                // skipped without notice.
                                if (cameraInfoCommand.GetCameraInfo(((CameraGroupDataModel)cameraData).CameraId, out cameraInfo) == 0
                                    && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cameraInfo.EquipmentId)
                                    && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraInfo.CameraId))
                                {
                                    equipmentCommand = new EquipmentInfo();
                                    equipmentCommand.GetEquipmentInfo(cameraInfo.EquipmentId, out equipmentInfo);

                                    // The three file names come from the entry's CameraIcon kind
                                    // combined with CAMERAICON_NORMALLY, CAMERAICON_ERROR and
                                    // CAMERAICON_ALARM; the icon's position is the entry's
                                    // XPosition and YPosition.
                                    cameraIcon = new CameraIconPicture(cameraInfo.EquipmentId,
                            equipmentInfo.EquipmentType,
                            equipmentInfo.EquipmentName,
                                                                   cameraInfo.CameraId,
                                                                   cameraInfo.ChannelId,
                                                                   cameraInfo.CameraName,
                                                                   cameraData.XPosition,
                                                                   cameraData.YPosition,
                                                                   ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraData.CameraIcon, CAMERAICON_NORMALLY),
                                                                   ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraData.CameraIcon, CAMERAICON_ERROR),
                                                                   ConstantManager.Instance.GetFileNameOfCameraIconOnMap(cameraData.CameraIcon, CAMERAICON_ALARM));

                                    // AutoSize lets the picture box take the size of its image.
                                    cameraIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                                    cameraIcon.MouseClick += picCameraIcon_MouseClick;
                                    // Every new icon starts as General, so marks shown before a
                                    // rebuild are not carried over; SetAlarm marks the camera
                                    // again after an alarm-driven switch.
                                    cameraIcon.CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    cameraIcon.BlinkTime = _cameraIconAlarmBlinkTime;
                                    cameraIcon.BlinkInterval = _cameraIconAlarmBlinkInterval;
                                    // BaseSize takes picMap's size now, and MapForm_Resize updates
                                    // it on later resizes.
                                    cameraIcon.BaseSize = picMap.Size;
                                    // Every camera icon gets the same Name, so the code here finds
                                    // icons by type and id rather than by Name.
                                    cameraIcon.Name = "cameraIconPicture";

                                    toolTip.SetToolTip(cameraIcon, cameraInfo.CameraName);

                                    // The AUX menu is attached only when the logged-on user is
                                    // permitted the control category; without it, right-clicking
                                    // an icon shows no menu and the AUX handlers cannot run for
                                    // it.
                                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) == true)
                                    {
                                        cameraIcon.ContextMenuStrip = cmnCameraOperation;
                                    }

                                    ((Bitmap)cameraIcon.Image).MakeTransparent();
                                    // Icons are added to picMap itself, which makes them the
                                    // third-level children reached by the status loops and the
                                    // children ClearIconInMap disposes.
                                    picMap.Controls.Add(cameraIcon);
                                    cameraIcon = null;
                                    // The equipment lookup object is disposed after each camera
                                    // has been handled.
                                    equipmentCommand.Dispose();
                                    equipmentCommand = null;
                                    equipmentInfo = null;
                                }
                            }
                            cameraInfo = null;
                            cameraCommandInfo = null;
                        }

                        //マップアイコン生成
                        foreach (MapIconDataModel mapIconData in map.MapIconData)
                        {
                            // Map icons are built for every entry, without the permission checks
                            // applied to cameras.
                            mapIcon = new MapIconPicture(mapIconData.MapIconSeq,
                                                     mapIconData.ParentMapName,
                                                     mapIconData.MapXPosition,
                                                     mapIconData.MapYPosition,
                                                     ConstantManager.Instance.GetFileNameOfMapIconOnMap());

                            mapIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                            mapIcon.MouseClick += picMapIcon_MouseClick;
                            // Image.FromFile keeps the file open until the image is disposed.
                            // ClearIconInMap releases it when the map changes.
                            // The path is built with backslashes, which Image.FromFile does not map on
                            // other systems; the separator of this system is put in.
                            mapIcon.Image = Image.FromFile(mapIcon.MapIconFileName.Replace('\\', Path.DirectorySeparatorChar));
                            // Map icons get the same BaseSize as camera icons and are updated by
                            // MapForm_Resize in the same way.
                            mapIcon.BaseSize = picMap.Size;
                            mapIcon.Name = "mapIconPicture";

                            // The tooltip shows the entry's ParentMapName.
                            toolTip.SetToolTip(mapIcon, mapIconData.ParentMapName);
                            // Added to picMap like the camera icons, so ClearIconInMap disposes
                            // it, and its image file is released, on the next rebuild.
                            picMap.Controls.Add(mapIcon);
                            mapIcon = null;
                        }
                    }
                }
                commandInfo = null;
                mapMonitorInfo = null;
                mapMonitorInfoModel = null;
            }
        }

        /// <summary>
        /// アラームを取得した対象カメラが表示可能なマップが存在するかのチェック
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="mapName">現在選択されているマップ</param>
        /// <returns>表示可能なマップが存在するかを返します</returns>
        private bool CheckCameraInfo(int cameraId, out string mapName)
        {
            // mapName stays null whenever false is returned.
            mapName = null;
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand("MapMonitor", null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                var mapMonitorInfo = (IMapMonitor)commandInfo.Command;
                Collection<MapMonitorInfoModel> mapMonitorInfoModel = new Collection<MapMonitorInfoModel>();
                mapMonitorInfo.GetMapList(out mapMonitorInfoModel);
                mapMonitorInfo = null;

                // A null list means no map can be found.
                if (mapMonitorInfoModel == null)
                {
                    commandInfo = null;
                    return false;
                }

                // The search walks maps in list order and stops at the first hit, so a camera
                // placed on maps A and B yields A.
                foreach (MapMonitorInfoModel map in mapMonitorInfoModel)
                {
                    foreach (MapMonitorInfoCameraModel cameraData in map.MapCameraData)
                    {
                        // Same visibility rule as in CreateMap: the partition must allow the
                        // entry's equipment and camera, so a camera the user may not see never
                        // causes a map switch.
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, ((CameraGroupDataModel)cameraData).EquipmentId)
                            && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, ((CameraGroupDataModel)cameraData).CameraId)
                            && ((CameraGroupDataModel)cameraData).CameraId == cameraId)
                        {
                            mapName = map.MapName;
                            commandInfo = null;
                            mapMonitorInfoModel = null;
                            return true;
                        }
                    }
                }
                mapMonitorInfoModel = null;
            }
            commandInfo = null;
            return false;
        }

        /// <summary>
        /// クローズ時の後始末処理
        /// </summary>
        private void ClearIconInMap()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "ClearIconInMap()");
            // RemoveAll drops every tooltip of this ToolTip, including those InitializeComponent
            // set on the panels, the combo box and the form, not only the icons' ones.
            toolTip.RemoveAll();

            // The count is taken first because disposing a control removes it from
            // picMap.Controls, so index 0 always holds the next icon. Example: with 3 icons the
            // loop disposes Controls[0] three times and picMap ends empty.
            int loopCount = picMap.Controls.Count;
            for (int i = 0; i < loopCount; i++)
            {
                // The shared cmnCameraOperation menu is detached before disposal; it belongs to
                // the form's components and is attached again to the next map's icons.
                picMap.Controls[0].ContextMenuStrip = null;
                picMap.Controls[0].Dispose();
            }
        }

        /// <summary>
        /// カメラアイコンをアラーム解除
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void ResetAlarm(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.CancelAlarm()");

            foreach (Control mainPanel in Controls)
            {
                foreach (Control subPanel in mainPanel.Controls)
                {
                    foreach (Control icon in subPanel.Controls)
                    {
                        // Unlike ResetCameraIcon with AlarmReset, this sets General for every icon
                        // of the camera whatever its status, so an Error mark is cleared as well.
                        if (icon is CameraIconPicture &&
                            ((CameraIconPicture)icon).CameraId == cameraId)
                        {
                            ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコン初期化（通常状態へ戻す）
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="resetType">リセットの種類</param>
        public void ResetCameraIcon(int cameraId, CamreIconResetType resetType)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MapForm.ResetCameraIcon()");

            foreach (Control mainPanel in Controls)
            {
                foreach (Control subPanel in mainPanel.Controls)
                {
                    foreach (Control icon in subPanel.Controls)
                    {
                        if (icon is CameraIconPicture &&
                            ((CameraIconPicture)icon).CameraId == cameraId)
                        {
                            // Example: with AlarmReset an icon in Error stays in Error, with
                            // ErrorReset an icon in Alarm stays in Alarm, and AllReset returns
                            // either one to General.
                            switch (resetType)
                            {
                                case CamreIconResetType.AlarmReset:
                                    if (((CameraIconPicture)icon).CameraStatus ==
                                        CameraIconPicture.CameraStatusType.Alaram)
                                    {
                                        ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    }
                                    break;
                                case CamreIconResetType.ErrorReset:
                                    if (((CameraIconPicture)icon).CameraStatus ==
                                        CameraIconPicture.CameraStatusType.Error)
                                    {
                                        ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    }
                                    break;
                                case CamreIconResetType.AllReset:
                                    ((CameraIconPicture)icon).CameraStatus = CameraIconPicture.CameraStatusType.General;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region カラーパレット

        /// <summary>
        /// カラーパレットの変更
        /// </summary>
        private void ChageDesigner()
        {
            // Called right after InitializeComponent so it overrides the form color the designer
            // set; Blue keeps that color, Silver replaces it with a gray, and any other design
            // value leaves it unchanged.
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    BackColor = Color.FromArgb(95, 95, 95);
                    break;
            }
        }

        #endregion
    }
}

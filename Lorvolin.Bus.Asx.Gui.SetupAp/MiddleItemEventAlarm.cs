/*
 * Loads the event alarm settings, shows them in a settings tab, and saves edits back through
 * SettingSystemSetting. On Load, the option arrays are filled, the stored AlarmSettingModel is
 * read into _alarmInfo, the arrays are bound to the three combo boxes, and then the controls are
 * set from _alarmInfo. That order matters: binding before the arrays are filled would put null
 * entries in the lists, and displaying before the read would show defaults. The Set button builds
 * a new model from the controls and sends it to UpdateAlarmInfo, but only while SetupData reports
 * an admin login.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// イベントアラームセットアップパス画面クラス
    /// </summary>
    public partial class MiddleItemEventAlarm : MiddleItemBase
    {
        #region 定数

        /// <summary>テーブル名</summary>
        private const string TABLE_NAME         = "ComboBox";
        /// <summary>表示名列名</summary>
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";
        /// <summary>値列名</summary>
        private const string VALUE_MEMBER_NAME = "ValueMember";

        #endregion

        #region リソース文字列

        /// <summary>リソースマネージャ</summary>
        private ResourceManager _resourceManager =
            new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

        #endregion

        #region メンバー変数

        /// <summary>システム設定ロジック</summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        /// <summary>イベントアラーム情報</summary>
        private SettingDataModel.AlarmSettingModel _alarmInfo = new SettingDataModel.AlarmSettingModel();

        /// <summary>連動切替分割数データ群</summary>
        private AutoLiveScreenCountItem[] _autoLiveScreenCountItems = new AutoLiveScreenCountItem[4];

        /// <summary>自動リターンタイムデータ群</summary>
        private AutoReturnTimeItem[] _autoReturnTimeItems = new AutoReturnTimeItem[6];

        /// <summary>音声データ群</summary>
        private AudioTypeItem[] _audioTimeItems = new AudioTypeItem[3];

        #endregion

        #region の初期化

        /// <summary>
        /// コンストラクタ
        /// 初期化を実施します。
        /// </summary>
        public MiddleItemEventAlarm()
        {
            // The lines below use controls that InitializeComponent creates, so it has to run
            // first.
            InitializeComponent();

            // タブ表示名称をセットアップパスに指定
            TabName = _resourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ALARM");
            
            // For the Type_Wstar lineup, only the initial alarm, audio and auto map switch rows
            // stay visible. Hidden controls are still bound and filled on Load, so
            // SetEventAlarmInfo still writes their loaded values back.
            if(ConstantManager.Lineup.Equals(ConstantManager.LineupValue.Type_Wstar))
            {
                lblComent.Visible               = false;
                lblAutoChange.Visible           = false;
                pnlAudioFile.Visible            = false;
                lblSysncDispUnit.Visible        = false;
                pnlSysncDispUnit.Visible        = false;
                lblRebootInterval.Visible       = false;
                pnlRebootInterval.Visible       = false;
                // The auto map radio buttons stay visible but are disabled, so the flag read in
                // DispEventAlarmInfo is saved unchanged when Set is pressed.
                rdoAutoMapChangeOn.Enabled      = false;
                rdoAutoMapChangeOff.Enabled     = false;

                // These fixed pixel values replace the resource layout so the Set button and the
                // control's height fit the shorter set of rows.
                tblMain.Height  = 251;
                tblMain.Top     = 20;
                btnSet.Top      = 116;
                this.Height     = 167;		
		
            }
        }

        #endregion
                
        #region 画面イベント

        /// <summary>
        /// 画面起動イベント
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void MiddleItemEventAlarm_Load(object sender, EventArgs e)
        {
            // 選択項目生成
            CreateSelectItems();

            // イベントアラーム情報取得
            GetEventAlarmInfo();

            // コントロールの選択項目セット
            InitializeControlsItems();

            // イベントアラーム情報を表示
            DispEventAlarmInfo();
        }

        /// <summary>
        /// 設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者ログイン中の確認
            if (!SetupData.Instance.AdminFlag)
            {
                // 「管理者にてログインしていません」
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER")
                    , _resourceManager.GetString("COM_MSG_CAPTION_SET")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information
                    , MessageBoxDefaultButton.Button1
                    , (MessageBoxOptions)0
                );
                // After this return, any edits stay in the controls, but nothing reaches
                // UpdateAlarmInfo.
                return;
            }

            // イベントアラーム情報作成
            SettingDataModel.AlarmSettingModel data = SetEventAlarmInfo();

            // イベントアラーム情報登録
            _sysSetting.UpdateAlarmInfo(data);
        }

        #endregion

        #region コントロールイベント

        /// <summary>
        /// 自動切替チェック状態変更イベント
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">イベント引数</param>
        private void rdoAutoChange_CheckedChanged(object sender, EventArgs e)
        {
            // プルダウン有効判定
            bool enabled = rdoAutoChangeOn.Checked;

            // プルダウン有効化
            cboSysncDispUnit.Enabled = enabled;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 選択項目生成
        /// </summary>
        private void CreateSelectItems()
        {
            // 自動連動分割数
            _autoLiveScreenCountItems[0] = new AutoLiveScreenCountItem(1);
            // These counts are the only values the switch in DispEventAlarmInfo passes through
            // unchanged, so the two lists must stay in step.
            _autoLiveScreenCountItems[1] = new AutoLiveScreenCountItem(4);
            _autoLiveScreenCountItems[2] = new AutoLiveScreenCountItem(9);
            _autoLiveScreenCountItems[3] = new AutoLiveScreenCountItem(16);

            // 自動リターンタイム
            _autoReturnTimeItems[0] = new AutoReturnTimeItem(0);
            // The first and last values here, 0 and 300000, are also the bounds of the range check
            // in DispEventAlarmInfo.
            _autoReturnTimeItems[1] = new AutoReturnTimeItem(10000);
            _autoReturnTimeItems[2] = new AutoReturnTimeItem(20000);
            _autoReturnTimeItems[3] = new AutoReturnTimeItem(30000);
            _autoReturnTimeItems[4] = new AutoReturnTimeItem(60000);
            _autoReturnTimeItems[5] = new AutoReturnTimeItem(300000);

            // 音声
            _audioTimeItems[0] = new AudioTypeItem(0);
            // Each audio option's value is compared with AlarmSoundOutStatus when the tab is
            // displayed, and read back as an int when saving.
            _audioTimeItems[1] = new AudioTypeItem(1);
            _audioTimeItems[2] = new AudioTypeItem(2);
        }

        /// <summary>
        /// イベントアラーム情報を取得
        /// </summary>
        private void GetEventAlarmInfo()
        {
            // イベントアラーム情報取得
            _sysSetting.GetAlarmInfo(out _alarmInfo);
        }

        /// <summary>
        /// コントロールの選択項目セット
        /// </summary>
        private void InitializeControlsItems()
        {
            // 連動切替分割数
            cboSysncDispUnit.DataSource = _autoLiveScreenCountItems.Clone();
            // Each item's ItemValue becomes the combo's SelectedValue, which the display and save
            // methods use. Clone gives the combo its own array, but the item objects are still
            // shared with the field.
            cboSysncDispUnit.DisplayMember = "ItemName";
            cboSysncDispUnit.ValueMember = "ItemValue";

            // リターンタイム
            cboRebootInterval.DataSource = _autoReturnTimeItems.Clone();
            cboRebootInterval.DisplayMember = "ItemName";
            cboRebootInterval.ValueMember = "ItemValue";

            // 音声
            cmbAudio.DataSource = _audioTimeItems.Clone();
            cmbAudio.DisplayMember = "ItemName";
            cmbAudio.ValueMember = "ItemValue";
        }

        /// <summary>
        /// イベントアラーム情報を表示
        /// </summary>
        private void DispEventAlarmInfo()
        {
            // 初期表示アラーム
            rdoAlarmOn.Checked = _alarmInfo.AlarmDispFlag;
            // Both buttons are set explicitly, so the pair matches the stored flag no matter which
            // one the designer checked first.
            rdoAlarmOff.Checked = !_alarmInfo.AlarmDispFlag;

            // 音声
            cmbAudio.SelectedValue = _alarmInfo.AlarmSoundOutStatus;

            // 自動切替
            rdoAutoChangeOn.Checked = _alarmInfo.AutoLiveSwitchFlag;
            // Setting these buttons fires rdoAutoChange_CheckedChanged, which enables
            // cboSysncDispUnit only when auto change is on, so the combo's enabled state follows
            // the loaded flag.
            rdoAutoChangeOff.Checked = !_alarmInfo.AutoLiveSwitchFlag;

            // 連動切替分割数
            int selectSync;
            // A stored count that is not in the list, for example 6, would match no combo item. So
            // it is logged and replaced with 4, and the combo always shows a selection.
            switch (_alarmInfo.AutoLiveScreenCount)
            {
                case 1:
                    selectSync = 1;
                    break;

                case 4:
                    selectSync = 4;
                    break;

                case 9:
                    selectSync = 9;
                    break;

                case 16:
                    selectSync = 16;
                    break;

                default:
                    // 範囲外の場合は「4分割」を設定
                    APLog.Print("TRACE", APLog.LogLevel.LEVEL4, "MiddleItemEventAlarm.DispEventAlarmInfo()");
                    selectSync = 4;
                    break;
            }
            // The selected value here is always one of 1, 4, 9 or 16.
            cboSysncDispUnit.SelectedValue = selectSync;

            // リターンタイム
            if ((0 <= _alarmInfo.AutoRetTime) && (_alarmInfo.AutoRetTime <= 300000))
            {
                // A value inside the range can still miss every item. For example, 15000 passes
                // the range check but matches nothing, which leaves SelectedIndex at -1.
                cboRebootInterval.SelectedValue = _alarmInfo.AutoRetTime;
                // A SelectedIndex of -1 means nothing matched, so 20000 is chosen instead of
                // leaving the combo blank.
                if (cboRebootInterval.SelectedIndex < 0)
                {
                    // 一致する項目がない場合は「20秒」を設定
                    cboRebootInterval.SelectedValue = 20000;
                }
            }
            else
            {
                // 範囲外の場合は「20秒」を設定
                APLog.Print("TRACE", APLog.LogLevel.LEVEL4, "MiddleItemEventAlarm.DispEventAlarmInfo()");
                // Values outside the range, such as -1 or 600000, are logged here and replaced
                // with 20000.
                cboRebootInterval.SelectedValue = 20000;
            }

            // Auto Map Switch  
            rdoAutoMapChangeOn.Checked = _alarmInfo.AutoMapSwitchFlag;
            // Same on/off pairing as the other flags, but with no change handler attached.
            rdoAutoMapChangeOff.Checked = !_alarmInfo.AutoMapSwitchFlag;
        }

        /// <summary>
        /// コントロールからの値を保管情報にセット
        /// </summary>
        /// <returns></returns>
        private SettingDataModel.AlarmSettingModel SetEventAlarmInfo()
        {
            // 保管用情報内容作成
            SettingDataModel.AlarmSettingModel data = new SettingDataModel.AlarmSettingModel();

            // 管理通番
            data.ManagementSeq = _alarmInfo.ManagementSeq;

            // 初期表示アラーム
            data.AlarmDispFlag = rdoAlarmOn.Checked;

            // 音声
            data.AlarmSoundOutStatus = (int)cmbAudio.SelectedValue;

            // 自動切替
            data.AutoLiveSwitchFlag = rdoAutoChangeOn.Checked;

            // 連動切替分割数
            data.AutoLiveScreenCount = (int)cboSysncDispUnit.SelectedValue;

            // リターンタイム
            data.AutoRetTime = (int)cboRebootInterval.SelectedValue;

            //Auto Map Switch
            data.AutoMapSwitchFlag = rdoAutoMapChangeOn.Checked;

            // The model is a new object with only the fields above set, copying ManagementSeq from
            // the loaded info. Any other field of AlarmSettingModel keeps its default instead of
            // the value read from _alarmInfo.
            return data;
        }

        #endregion
    }
}

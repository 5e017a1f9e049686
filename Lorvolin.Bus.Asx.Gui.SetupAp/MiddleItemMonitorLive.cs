/*
 * Live monitor settings panel. On load it reads the group and sequence lists and the stored live
 * monitor settings, binds them to two combo boxes and a group/sequence radio pair, then hides the
 * RT416 password row. The start-monitor combo is rebuilt on each radio switch, and
 * _liveMonitorInfo remembers the last group and the last sequence picked, so switching back
 * restores them. The set button checks admin rights and validates the inputs. It then saves a new
 * settings model through SettingSystemSetting and writes the converted password to the registry.
 * The load steps must run in their fixed order, because each one binds or selects data that the
 * step before it fetched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// モニタライブ設定画面のロジッククラス
    /// </summary>
    public class MiddleItemMonitorLive : MiddleItemBase
    {
        /// <summary>表示名</summary>
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";

        /// <summary>値</summary>
        private const string VALUE_MEMBER_NAME = "ValueMember";

        /// <summary>起動時画面(コンボ)のテーブル名</summary>
        private const string LEVEL_COMBOBOX = "LevelComboBox";

        /// <summary>起動時監視画面(コンボ)のテーブル名</summary>
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox";

        /// <summary>起動時画面がグループ</summary>
        private const int START_MONITOR_STATUS_GROUP = 0;

        /// <summary>起動時画面がシーケンス</summary>
        private const int START_MONITOR_STATUS_SEQUENCE = 1;

        /// <summary>
        /// components is released in Dispose when non-null. InitializeComponent creates the
        /// controls below and places them in tblMain's three rows (start monitor, sequence
        /// interval, RT416 password), with the label in column 0 and the panel holding the input in
        /// column 1.
        /// </summary>
        private IContainer components;
        private Button btnSet;
        private TableLayoutPanel tblMain;
        private Panel pnlStartMonitorSequence;
        private ComboBox cboStartMonitorSequence;
        private ComboBox cboStartMonitor;
        private Panel pnlStartMonitor;
        private RadioButton rdoStartMonitorSequence;
        private RadioButton rdoStartMonitorGroup;
        private Label lblStartMonitor;
        private Label lblStartMonitorSequence;
        private Label lblRt416Password;
        private Panel panel1;
        private TextBox txtRt416Password;

        /// <summary>文字列リソースマネージャ</summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMonitorLive).Assembly);

        /// <summary>システム設定クラス</summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        /// <summary>モニタライブ情報</summary>
        private LiveMonitorSettingModel _liveMonitorInfo = new LiveMonitorSettingModel();

        /// <summary>起動時監視画面(シーケンス)関連のデータモデル</summary>
        private Collection<Logic.DataModel.OperationDataModel.SequenceListModel> _colSeqSettingModel = new Collection<Logic.DataModel.OperationDataModel.SequenceListModel>();

        /// <summary>起動時監視画面(グループ)関連のデータモデル</summary>
        private Collection<GroupSettingModel> _colGroupSettingModel = new Collection<GroupSettingModel>();

        /// <summary>シーケンスインターバル</summary>
        private SequenceIntervalItem[] _sequenceIntervals = new SequenceIntervalItem[13];

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public MiddleItemMonitorLive()
        {
            // Creates the controls and hooks the Load, set-button and radio CheckedChanged events,
            // so no settings are read until Load fires.
            InitializeComponent();

            this.TabName = _resourceManager.GetString("MON_CTL_MIDDLE_TITLE_LIVE");
        }

        /// <summary>
        /// Load時の動作
        /// </summary>
        private void MiddleItemMonitorLive_Load(object sender, EventArgs e)
        {
            // The wait cursor covers the database and registry reads below, and the previous
            // cursor is put back at the end.
            Cursor tempCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Order matters: lists first, then stored settings, then binding the combos to the
            // lists, then selecting stored values in them.
            this.CreateSelectItems();
            this.GetMonitorLiveInfo();
            this.InitializeControlsItems();
            // Checking the stored radio button here fires rdoStartMonitor_CheckedChanged, which
            // rebuilds the start-monitor combo for the stored mode.
            this.DispMonitorLiveInfo();

            // The password is loaded into the text box even though MaskRt416 hides it next, so the
            // set button writes back the value loaded here.
            this.InitializeRT416Password();

            MaskRt416();

            Cursor.Current = tempCursor;
        }

        /// <summary>
        /// RT416パスワード入力欄削除
        /// </summary>
        private void MaskRt416()
        {
            // Hides the label, the text box and the panel of the password row, then moves the set
            // button up by 43 and reduces this control's height by 35.
            lblRt416Password.Visible = false;
            txtRt416Password.Visible = false;
            panel1.Visible = false;

            // 設定ボタンの位置を上にずらす
            this.btnSet.Top = this.btnSet.Location.Y - 43;

            // サイズを変更する
            this.Height -= 35;
        }

        /// <summary>
        /// 設定ボタンクリック時の動作
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The previous cursor is restored before each early return as well as at the end.
            Cursor tempCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Only administrators may save; anyone else gets an information message and nothing is
            // written.
            if (!SetupData.Instance.AdminFlag)
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                Cursor.Current = tempCursor;
                return;
            }

            // Validation also colours each invalid field red, so this single warning points to the
            // fields marked on screen.
            if (!this.CheckMonitorLiveInfo())
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                Cursor.Current = tempCursor;
                return;
            }

            // The settings model is stored before the registry write, so if the password step
            // fails, the new settings are already saved.
            LiveMonitorSettingModel postModel = this.SetMonitorLiveInfo();
            _sysSetting.UpdateLiveMonitorInfo(postModel);

            // RT416パスワードを入力値から取得
            string tdesPassword = null;
            // A blank text box passes validation, so it is converted and written as well,
            // replacing the saved password.
            DBCommon.StringToTDes(this.txtRt416Password.Text, out tdesPassword);

            // RT-416パスワードをレジストリに保存
            RegistryFolder rootFolder = RegistryFolder.Instance;
            // This is the same LiveRT416Password value that InitializeRT416Password reads and
            // converts back on the next load.
            rootFolder.GetKey("AS100_Setting").SetStringValue("LiveRT416Password", tdesPassword);
            rootFolder.GetKey("AS100_Setting").Save();

            Cursor.Current = tempCursor;
        }

        /// <summary>
        /// 起動時監視画面ラジオボタンCheckChanged時の動作
        /// </summary>
        private void rdoLive_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the interval combo only while the sequence radio is checked;
            // rdoStartMonitor_CheckedChanged applies the same rule after each switch.
            bool flagCheck = this.rdoStartMonitorSequence.Checked;
            this.cboStartMonitorSequence.Enabled = flagCheck;
        }

        /// <summary>
        /// 起動時監視画面コンボボックスが変更された時の動作
        /// </summary>
        private void rdoStartMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, and a switch fires it for the button being
            // cleared and for the one being checked. Only the checked sender goes on, so the work
            // runs once per switch.
            var radio_button = (RadioButton)sender;
            if (radio_button.Checked)
            {
                int statusStartMonitor;
                // The combo still shows the list of the mode being left. Switching to group means
                // it holds sequences, so its value is kept as StartSequenceSeq, and the reverse
                // for sequence. Example: sequence 5 is selected and the user picks Group, so
                // StartSequenceSeq becomes 5, the combo is refilled with groups and StartGroupSeq
                // is selected.
                if (this.rdoStartMonitorGroup.Checked)
                {
                    statusStartMonitor = START_MONITOR_STATUS_GROUP;
                    // SelectedValue is null when no entry is selected; the guard keeps the stored
                    // number instead of casting null to int.
                    if (this.cboStartMonitor.SelectedValue != null)
                    {
                        _liveMonitorInfo.StartSequenceSeq = (int)this.cboStartMonitor.SelectedValue;
                    }
                }
                else
                {
                    statusStartMonitor = START_MONITOR_STATUS_SEQUENCE;
                    if (this.cboStartMonitor.SelectedValue != null)
                    {
                        _liveMonitorInfo.StartGroupSeq = (int)this.cboStartMonitor.SelectedValue;
                    }
                }

                // Rebuild first, then select: DispStartMonitor can only select a value that the
                // new list contains.
                this.InitializeControlStartMonitor(statusStartMonitor);
                this.DispStartMonitor(statusStartMonitor);
                this.cboStartMonitorSequence.Enabled = this.rdoStartMonitorSequence.Checked;
            }
        }

        /// <summary>
        /// 起動時監視画面等選択時の項目を作成する
        /// </summary>
        private void CreateSelectItems()
        {
            // 起動時監視画面(グループ)
            // システム設定機能よりグループリストを取得する
            Lorvolin.Bus.Asx.Logic.Setting.GroupSetting work = new Lorvolin.Bus.Asx.Logic.Setting.GroupSetting();
            // Both lists come back through out parameters and replace the empty collections
            // created at declaration.
            work.GetGroupSetting(out this._colGroupSettingModel);

            // 起動時監視画面(シーケンス)
            // システム設定機能よりシーケンスリストを取得する(取得結果は、SEQ番号順に並んでいる)
            Lorvolin.Bus.Asx.Logic.AsDB.SequenceList setting = new Lorvolin.Bus.Asx.Logic.AsDB.SequenceList();
            setting.GetSequenceList(out this._colSeqSettingModel);

            // 起動時監視画面(シーケンスインターバル)
            _sequenceIntervals[0] = new SequenceIntervalItem(3000);
            // Thirteen choices: 3000, 5000, then 10000 to 60000 in steps of 5000. The array size
            // of 13 must match these assignments.
            _sequenceIntervals[1] = new SequenceIntervalItem(5000);
            _sequenceIntervals[2] = new SequenceIntervalItem(10000);
            _sequenceIntervals[3] = new SequenceIntervalItem(15000);
            _sequenceIntervals[4] = new SequenceIntervalItem(20000);
            _sequenceIntervals[5] = new SequenceIntervalItem(25000);
            _sequenceIntervals[6] = new SequenceIntervalItem(30000);
            _sequenceIntervals[7] = new SequenceIntervalItem(35000);
            _sequenceIntervals[8] = new SequenceIntervalItem(40000);
            _sequenceIntervals[9] = new SequenceIntervalItem(45000);
            _sequenceIntervals[10] = new SequenceIntervalItem(50000);
            _sequenceIntervals[11] = new SequenceIntervalItem(55000);
            _sequenceIntervals[12] = new SequenceIntervalItem(60000);
        }

        /// <summary>
        /// モニタライブ情報を取得する
        /// </summary>
        private void GetMonitorLiveInfo()
        {
            // モニタライブ情報テーブルを取得する
            _sysSetting.GetLiveMonitorInfo(out _liveMonitorInfo);
        }

        /// <summary>
        /// 各コントロールの初期設定を行う
        /// </summary>
        private void InitializeControlsItems()
        {
            // 起動時監視画面(シーケンスorグループ)
            // 現在の設定と逆の項目で初期化する
            int flagPostMonitor;
            // The opposite mode's list is loaded because DispMonitorLiveInfo then checks the
            // stored radio button. Its handler saves the combo's value under the mode being left
            // and reloads the list for the stored mode. Example: stored status 0 (group) loads
            // sequences now, and groups replace them when the group radio is checked.
            if (_liveMonitorInfo.StartMonitorStatus != START_MONITOR_STATUS_GROUP)
            {
                flagPostMonitor = START_MONITOR_STATUS_GROUP;
            }
            else
            {
                flagPostMonitor = START_MONITOR_STATUS_SEQUENCE;
            }

            this.InitializeControlStartMonitor(flagPostMonitor);

            // 起動時監視画面(シーケンス)のプルダウンメニューの初期化
            this.cboStartMonitorSequence.DataSource = this._sequenceIntervals.Clone();
            // The data source is a shallow copy of _sequenceIntervals. ItemName supplies the text
            // and ItemValue the value that SetMonitorLiveInfo casts to int.
            this.cboStartMonitorSequence.DisplayMember = "ItemName";
            this.cboStartMonitorSequence.ValueMember = "ItemValue";
        }

        /// <summary>
        /// (起動時監視画面)グループ・プリセット切替え時コントロールデータを初期化する
        /// </summary>
        /// <param name="status">起動時監視画面(シーケンスorグループ)</param>
        private void InitializeControlStartMonitor(int status)
        {
            // A fresh table is built on every call. Row 0 is the resource "unknown" entry with
            // value 0, which DispStartMonitor selects for stored numbers below 1.
            DataTable selectList = new DataTable(START_MONITOR_COMBOBOX);
            selectList.Locale = CultureInfo.InvariantCulture;
            selectList.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            selectList.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
            selectList.Rows.Add(this._resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);

            // グループの場合
            if (status == START_MONITOR_STATUS_GROUP)
            {
                foreach (GroupSettingModel group in this._colGroupSettingModel)
                {
                    // The value column holds the group or sequence number, which SelectedValue
                    // returns and SetMonitorLiveInfo saves.
                    selectList.Rows.Add(group.GroupName, group.CameraGroupSeq);
                }
            }
            else
            {
                foreach (Logic.DataModel.OperationDataModel.SequenceListModel sequence in _colSeqSettingModel)
                {
                    selectList.Rows.Add(sequence.SequenceName, sequence.SequenceSeq);
                }
            }

            // プルダウンメニューの初期化
            this.cboStartMonitor.DataSource = selectList;
            // Assigning a new DataSource replaces the previous list, so any earlier selection no
            // longer applies and must be set again by the caller.
            this.cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;
        }

        /// <summary>
        /// モニタライブ情報を画面に表示する
        /// </summary>
        private void DispMonitorLiveInfo()
        {
            // ラジオボタンの初期化
            if (_liveMonitorInfo.StartMonitorStatus == START_MONITOR_STATUS_GROUP)
            {
                // The combo holds the opposite mode's list at this point, so it is given that
                // mode's stored number. The CheckedChanged raised by the next lines reads it back
                // into the same field.
                this.cboStartMonitor.SelectedValue = _liveMonitorInfo.StartSequenceSeq;
                this.rdoStartMonitorSequence.Checked = false;
                this.rdoStartMonitorGroup.Checked = true;
            }
            else
            {
                this.cboStartMonitor.SelectedValue = _liveMonitorInfo.StartGroupSeq;
                this.rdoStartMonitorSequence.Checked = true;
                this.rdoStartMonitorGroup.Checked = false;
            }

            DispStartMonitor(_liveMonitorInfo.StartMonitorStatus);

            // If the stored interval matches no ItemValue, the combo ends with no selection, and
            // CheckMonitorLiveInfo blocks saving until one is chosen.
            this.cboStartMonitorSequence.SelectedValue = _liveMonitorInfo.SequenceInterval;
        }

        /// <summary>
        /// RT-416パスワードの初期化
        /// </summary>
        private void InitializeRT416Password()
        {
            // レジストリからRT416パスワード取得
            string tdesPassword = RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LiveRT416Password");
            string password = null;
            // The registry string is turned back into plain text for display; btnSet_Click applies
            // the reverse step with StringToTDes.
            DBCommon.TDesToString(tdesPassword, out password);

            this.txtRt416Password.Text = password;
        }


        /// <summary>
        /// (起動時監視画面)グループ・プリセット値を初期化する
        /// </summary>
        /// <param name="StartMonitorStatus">起動時監視画面ステータス</param>
        private void DispStartMonitor(int StartMonitorStatus)
        {
            if (StartMonitorStatus == START_MONITOR_STATUS_GROUP)
            {
                // Numbers below 1, such as 0 or -1, select the placeholder row of value 0. A
                // positive number missing from the list leaves the combo without a selection.
                this.cboStartMonitor.SelectedValue = _liveMonitorInfo.StartGroupSeq < 1 ? 0 : _liveMonitorInfo.StartGroupSeq;
                return;
            }

            this.cboStartMonitor.SelectedValue = _liveMonitorInfo.StartSequenceSeq < 1 ? 0 : _liveMonitorInfo.StartSequenceSeq;
        }

        /// <summary>
        /// モニタライブ情報を設定するために値を取得する
        /// </summary>
        private LiveMonitorSettingModel SetMonitorLiveInfo()
        {
            // A new model is filled instead of editing _liveMonitorInfo; ManagementSeq is copied
            // over from the loaded settings.
            LiveMonitorSettingModel postModel = new LiveMonitorSettingModel();

            // 管理番号
            postModel.ManagementSeq = _liveMonitorInfo.ManagementSeq;

            // モニター利用フラグ(設定不使用/設定使用)
            postModel.MonitorUseFlag = true;
            // 0 and 1 match START_MONITOR_STATUS_GROUP and START_MONITOR_STATUS_SEQUENCE, and
            // MonitorUseFlag is always true from this screen. Only the chosen mode's number comes
            // from the combo. The other keeps the value remembered in _liveMonitorInfo, which the
            // radio handler updates on each switch.
            postModel.StartMonitorStatus = this.rdoStartMonitorGroup.Checked ? 0 : 1;

            // グループが選択された場合
            if (this.rdoStartMonitorGroup.Checked == true)
            {
                // 起動時監視画面グループ
                postModel.StartGroupSeq = (int)this.cboStartMonitor.SelectedValue;
                // 起動時監視画面シーケンス
                postModel.StartSequenceSeq = _liveMonitorInfo.StartSequenceSeq;
            }
            else
            {
                // 起動時監視画面グループ
                postModel.StartGroupSeq = _liveMonitorInfo.StartGroupSeq;
                // 起動時監視画面シーケンス
                postModel.StartSequenceSeq = (int)this.cboStartMonitor.SelectedValue;
            }

            // 起動時監視画面シーケンスインターバル
            postModel.SequenceInterval = (int)this.cboStartMonitorSequence.SelectedValue;

            return postModel;
        }

        /// <summary>
        /// モニタライブ情報のチェックを行う
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckMonitorLiveInfo()
        {
            // All three checks run even after one fails, so every invalid field is coloured red in
            // one pass. A field returns to the window colour only once it passes.
            bool ret = true;

            // 起動時監視画面(シーケンス orグループ)
            if (this.cboStartMonitor.SelectedValue == null)
            {
                ret = false;
                this.cboStartMonitor.BackColor = Color.Red;
            }
            else
            {
                if (this.cboStartMonitor.BackColor.Equals(Color.Red))
                {
                    this.cboStartMonitor.BackColor = SystemColors.Window;
                }
            }

            // 起動時監視画面(シーケンス)
            if (this.cboStartMonitorSequence.SelectedValue == null)
            {
                ret = false;
                this.cboStartMonitorSequence.BackColor = Color.Red;
            }
            else
            {
                if (this.cboStartMonitorSequence.BackColor.Equals(Color.Red))
                {
                    this.cboStartMonitorSequence.BackColor = SystemColors.Window;
                }
            }

            // テキストボックスがブランクの場合はチェック無しで実行
            if (txtRt416Password.Text != "")
            {
                // 4文字から8文字のみチェック
                CheckUserPassword check = new CheckUserPassword(txtRt416Password.Text, 4, 8);
                // Only non-empty text is checked, with 4 and 8 passed to CheckUserPassword as the
                // length limits. A blank box clears any earlier red marking and passes.
                if (check.CheckInputData() == false)
                {
                    ret = false;
                    txtRt416Password.BackColor = Color.Red;
                }
                else
                {
                    if (txtRt416Password.BackColor.Equals(Color.Red))
                    {
                        this.txtRt416Password.BackColor = SystemColors.Window;
                    }
                }
            }
            else if (txtRt416Password.BackColor.Equals(Color.Red))
            {
                this.txtRt416Password.BackColor = SystemColors.Window;
            }

            return ret;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization; the
            // base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemMonitorLive));
            this.btnSet = new Button();
            this.tblMain = new TableLayoutPanel();
            this.lblRt416Password = new Label();
            this.lblStartMonitorSequence = new Label();
            this.lblStartMonitor = new Label();
            this.pnlStartMonitorSequence = new Panel();
            this.cboStartMonitorSequence = new ComboBox();
            this.pnlStartMonitor = new Panel();
            this.cboStartMonitor = new ComboBox();
            this.rdoStartMonitorSequence = new RadioButton();
            this.rdoStartMonitorGroup = new RadioButton();
            this.panel1 = new Panel();
            this.txtRt416Password = new TextBox();
            this.tblMain.SuspendLayout();
            this.pnlStartMonitorSequence.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblRt416Password, 0, 2);
            this.tblMain.Controls.Add(this.lblStartMonitorSequence, 0, 1);
            this.tblMain.Controls.Add(this.lblStartMonitor, 0, 0);
            this.tblMain.Controls.Add(this.pnlStartMonitorSequence, 1, 1);
            this.tblMain.Controls.Add(this.pnlStartMonitor, 1, 0);
            this.tblMain.Controls.Add(this.panel1, 1, 2);
            this.tblMain.Name = "tblMain";
            // 
            // lblRt416Password
            // 
            this.lblRt416Password.AutoEllipsis = true;
            this.lblRt416Password.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblRt416Password, "lblRt416Password");
            this.lblRt416Password.ForeColor = Color.White;
            this.lblRt416Password.Name = "lblRt416Password";
            // 
            // lblStartMonitorSequence
            // 
            this.lblStartMonitorSequence.AutoEllipsis = true;
            this.lblStartMonitorSequence.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblStartMonitorSequence, "lblStartMonitorSequence");
            this.lblStartMonitorSequence.ForeColor = Color.White;
            this.lblStartMonitorSequence.Name = "lblStartMonitorSequence";
            // 
            // lblStartMonitor
            // 
            this.lblStartMonitor.AutoEllipsis = true;
            this.lblStartMonitor.BackColor = Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblStartMonitor, "lblStartMonitor");
            this.lblStartMonitor.ForeColor = Color.White;
            this.lblStartMonitor.Name = "lblStartMonitor";
            // 
            // pnlStartMonitorSequence
            // 
            this.pnlStartMonitorSequence.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlStartMonitorSequence.Controls.Add(this.cboStartMonitorSequence);
            resources.ApplyResources(this.pnlStartMonitorSequence, "pnlStartMonitorSequence");
            this.pnlStartMonitorSequence.Name = "pnlStartMonitorSequence";
            // 
            // cboStartMonitorSequence
            // 
            this.cboStartMonitorSequence.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitorSequence, "cboStartMonitorSequence");
            this.cboStartMonitorSequence.FormattingEnabled = true;
            this.cboStartMonitorSequence.Items.AddRange(new object[] {
                resources.GetString("cboStartMonitorSequence.Items"),
                resources.GetString("cboStartMonitorSequence.Items1"),
                resources.GetString("cboStartMonitorSequence.Items2"),
                resources.GetString("cboStartMonitorSequence.Items3"),
                resources.GetString("cboStartMonitorSequence.Items4"),
                resources.GetString("cboStartMonitorSequence.Items5"),
                resources.GetString("cboStartMonitorSequence.Items6"),
                resources.GetString("cboStartMonitorSequence.Items7"),
                resources.GetString("cboStartMonitorSequence.Items8"),
                resources.GetString("cboStartMonitorSequence.Items9"),
                resources.GetString("cboStartMonitorSequence.Items10"),
                resources.GetString("cboStartMonitorSequence.Items11"),
                resources.GetString("cboStartMonitorSequence.Items12")});
            this.cboStartMonitorSequence.Name = "cboStartMonitorSequence";
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
            this.pnlStartMonitor.Controls.Add(this.rdoStartMonitorSequence);
            this.pnlStartMonitor.Controls.Add(this.rdoStartMonitorGroup);
            resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            // 
            // cboStartMonitor
            // 
            this.cboStartMonitor.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
            this.cboStartMonitor.FormattingEnabled = true;
            this.cboStartMonitor.Items.AddRange(new object[] {
                resources.GetString("cboStartMonitor.Items")});
            this.cboStartMonitor.Name = "cboStartMonitor";
            // 
            // rdoStartMonitorSequence
            // 
            resources.ApplyResources(this.rdoStartMonitorSequence, "rdoStartMonitorSequence");
            this.rdoStartMonitorSequence.ForeColor = Color.Black;
            this.rdoStartMonitorSequence.Name = "rdoStartMonitorSequence";
            this.rdoStartMonitorSequence.UseVisualStyleBackColor = true;
            this.rdoStartMonitorSequence.CheckedChanged += new EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // rdoStartMonitorGroup
            // 
            resources.ApplyResources(this.rdoStartMonitorGroup, "rdoStartMonitorGroup");
            this.rdoStartMonitorGroup.ForeColor = Color.Black;
            this.rdoStartMonitorGroup.Name = "rdoStartMonitorGroup";
            this.rdoStartMonitorGroup.UseVisualStyleBackColor = true;
            this.rdoStartMonitorGroup.CheckedChanged += new EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(196, 212, 235);
            this.panel1.Controls.Add(this.txtRt416Password);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtRt416Password
            // 
            resources.ApplyResources(this.txtRt416Password, "txtRt416Password");
            this.txtRt416Password.Name = "txtRt416Password";
            // 
            // MiddleItemMonitorLive
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMonitorLive";
            resources.ApplyResources(this, "$this");
            this.Load += new EventHandler(this.MiddleItemMonitorLive_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlStartMonitorSequence.ResumeLayout(false);
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Adds or edits one user's settings: name, password, operate level, access level, and a start
 * monitor that is either a camera group or a sequence. The constructor fixes add or update mode,
 * and Load fetches the level, equipment access, group and sequence lists before binding them to
 * the combo boxes and showing either defaults or the stored values. The radio handler swaps the
 * start monitor list and keeps the selection of the mode being left in _userInfo. The Set button
 * checks the admin flag and the input, copies the controls into _userInfo, and then calls
 * AddUserInfo or UpdateUserInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// SetupApフォーム
    /// </summary>
    public partial class MiddleItemUserRegisterForm : Form
    {
        /// <summary>
        /// Column names shared by all three combo DataTables; the same strings become DisplayMember
        /// and ValueMember, so each list shows the text column and returns the int column as
        /// SelectedValue.
        /// </summary>
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";
        private const string VALUE_MEMBER_NAME = "ValueMember";
        /// <summary>
        /// Only used as DataTable names; nothing in this class looks a table up by them.
        /// </summary>
        private const string LEVEL_COMBOBOX = "LevelComboBox";
        private const string ACCESS_COMBOBOX = "AccessComboBox";
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox";

        //Level のデフォルト値
        private const int DEFAULT_LEVEL = 2;
        //Accsess のデフォルト値
        private const int DEFAULT_ACCESS_LEVEL = 1;
        // START_MONITOR のデフォルト値
        private const int DEFAULT_START_MONITOR_GROUP = 0;
        //開始監視ステータス(0：グループ　1：シーケンス)
        private const int START_MONITOR_GROUP_STATUS = 0;
        /// <summary>
        /// StartMonitorStatus is only ever compared with the group value, so any status other than
        /// 0 is treated as the sequence case.
        /// </summary>
        private const int START_MONITOR_SEQUENCE_STATUS = 1;

        /// <summary>
        /// Set by the constructor: AddType for the parameterless one, UpdateType when a user is
        /// passed. It chooses between defaults and stored values on load and between AddUserInfo
        /// and UpdateUserInfo on save.
        /// </summary>
        private SetupEditType _EditType;             //編集モード

        /// <summary>リソースファイル</summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserRegisterForm).Assembly);    //リソース情報

        private UserSetting _userSetting = new UserSetting();                        //ユーザ設定
        /// <summary>
        /// The model this form reads from on load and writes to on save; it is also passed to the
        /// camera assignment form.
        /// </summary>
        private UserSettingDataModel _userInfo = new UserSettingDataModel();                          //選択したユーザ情報

        //使用できる機器の情報
        private SortedList<int, AccessLevelInfo> _equipmentAccessData = new SortedList<int, AccessLevelInfo>();

        /// <summary>
        /// Replaced through out parameters by SetSelectedItems during Load; the combo builders read
        /// these, so they stay empty if the builders run first.
        /// </summary>
        private Dictionary<int, LevelSettingModel> _levelData = new Dictionary<int, LevelSettingModel>();
        private Collection<SequenceListModel> _colSeqSettingModel = new Collection<SequenceListModel>();
        private Collection<GroupSettingModel> _colGroupSettingModel = new Collection<GroupSettingModel>();

        /// <summary>
        /// Stays 0 until the radio handler has run once. While it is 0 the handler does not save
        /// the combo selection, because the combo still holds values loaded from _userInfo itself.
        /// </summary>
        private int _checkRadio;

        /// <summary>
        /// ユーザ登録一覧画面コンストラクタ
        /// </summary>
        public MiddleItemUserRegisterForm()
        {
            InitializeComponent();
            _EditType = SetupEditType.AddType;
        }

        /// <summary>
        /// ユーザ登録一覧画面コンストラクタ
        /// </summary>
        public MiddleItemUserRegisterForm(UserSettingDataModel user)
        {
            InitializeComponent();
            _EditType = SetupEditType.UpdateType;
            _userInfo = user;
        }

        /// <summary>
        /// The order matters: SetSelectedItems fetches the lists that DispUserInfo binds, so with
        /// the two calls swapped every combo would be built from empty collections.
        /// </summary>
        private void MiddleItemUserRegisterForm_Load(object sender, EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //レベル・アクセスコンボボックスアイテム選択
            SetSelectedItems();
            //ユーザ情報を表示する
            DispUserInfo();

            Cursor.Current = cursor;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // 権限をチェック
            if (!SetupData.Instance.AdminFlag)
            {
                // The admin check comes before the wait cursor is set, so this early return has no
                // cursor to restore.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1,
                0);
                return;
            }

            //カーソルアイコンを「Wait」にする
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //入力エラーチェック
            if (CheckUserInfoForSetting() == false)
            {
                // The form stays open on input errors; the failing controls have already been
                // coloured red by the check.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                0);
                //カーソルアイコンを元に戻す
                Cursor.Current = cursor;
                return;
            }
            //ユーザ情報画面部品にセットされる
            SetUserSettingDataModelToForm();

            //ユーザ情報登録
            if (_EditType == SetupEditType.AddType)
            {
                // A duplicate result leaves the form open. The model already holds the entered
                // values, because they were copied into it in the step above.
                if (_userSetting.AddUserInfo(_userInfo) == (int)ReturnValue.OUT_OF_DUPLICATION)
                {
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                            _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            0);
                    // Red marks the user name as the clashing field; a later successful save or a
                    // passing check resets it.
                    txtUserName.BackColor = Color.Red;
                    Cursor.Current = cursor;
                    return;
                }
                // A successful add clears any red left over from an earlier duplicate attempt.
                txtUserName.BackColor = SystemColors.Window;
            }
            else
            {
                if( _userSetting.UpdateUserInfo(_userInfo) == (int)ReturnValue.OUT_OF_DUPLICATION )
                {
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                            _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            0);
                    txtUserName.BackColor = Color.Red;
                    Cursor.Current = cursor;
                    return;
                }
                txtUserName.BackColor = SystemColors.Window;
            }

            //カーソルアイコンを元に戻す
            Cursor.Current = cursor;

            //フォームを閉じる
            this.DialogResult = DialogResult.OK;
            // Any return value other than OUT_OF_DUPLICATION reaches this point, so the caller
            // gets DialogResult.OK.
            this.Close();
        }

        //カメラ割り当て（起動カメラの選択）
        private void btnOpen_Click(object sender, EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //ユーザ情報登録（中分類）
            MiddleItemUserCameraRegisterForm middleItemUserCameraRegisterForm = new MiddleItemUserCameraRegisterForm(_userInfo, _EditType);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            middleItemUserCameraRegisterForm.ShowDialog();
            middleItemUserCameraRegisterForm.Dispose();

            Cursor.Current = cursor;
        }

        //ユーザ情報
        private void DispUserInfo()
        {
            //編集処理
            if (_EditType == SetupEditType.AddType)
            {
                // The lists must be bound before SelectedValue is set, because the value is looked
                // up in the bound rows.
                InitializeControlsItems();
                cboLevel.SelectedValue = DEFAULT_LEVEL;                                   //デフォルトレベル
                cboAccessUser.SelectedValue = DEFAULT_ACCESS_LEVEL;                       //デフォルトアクセスレベル
                // The designer already checks rdoGroup, so this assignment raises no
                // CheckedChanged; the start monitor list is built directly below instead.
                rdoGroup.Checked = true;
                InitializeControlStartMonitor();
                // Index 0 is the "--" row that InitializeControlStartMonitor always adds first,
                // and its value is also 0.
                cboStartMonitor.SelectedIndex = DEFAULT_START_MONITOR_GROUP;              //デフォルト起動モードグループ
                // Only the add path sets this flag; in update mode the stored value is kept.
                _userInfo.AllEnabledFlag = true;                         //全カメラ表示ON
            }
            else
            {
                //ユーザ情報
                txtUserName.Text = _userInfo.UserId;
                // The stored old password is shown here, while the box's text at save time goes to
                // NewPassword.
                txtPassword.Text = _userInfo.OldPassword;

                InitializeControlsItems();

                // If the stored level matches no bound row, the combo ends up with no selection,
                // and the validation on save marks it red.
                cboLevel.SelectedValue = _userInfo.OperateLevel;
                cboAccessUser.SelectedValue = _userInfo.AccessLevel;
                //開始監視ステータス
                InitializeControlStartMonitor();
                // InitializeControlStartMonitor has just built the list for this same status, so
                // the stored group or sequence value is looked up in the matching list.
                if (_userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)
                {
                    cboStartMonitor.SelectedValue = _userInfo.StartMonitorGroup;
                    rdoGroup.Checked = true;
                }
                else //_userInfo.StartMonitorStatus == START_MONITOR_SEQUENCE_STATUS
                {
                    cboStartMonitor.SelectedValue = _userInfo.StartMonitorSequence;
                    // Checking rdoSequence unchecks rdoGroup and raises
                    // rdoStartMonitor_CheckedChanged. With _checkRadio still 0, the handler only
                    // rebuilds the sequence list, reselects StartMonitorSequence and then sets
                    // _checkRadio to 1.
                    rdoSequence.Checked = true;
                }
            }
        }

        #region コンボボックスアイテム初期化
        /// <summary>レベル・アクセスレベルのコンボボックスアイテムを設定します。</summary>
        private void InitializeControlsItems()
        {
            InitializeControlLevel();       //レベルコンボボックスアイテムの初期化
            InitializeControlAccess();      //アクセスレベルコンボボックスアイテムの初期化
        }

        // Level
        private void InitializeControlLevel()
        {
            //コンボボックスアイテムの初期化
            DataTable dataSourceAccessMethodItems = new DataTable(LEVEL_COMBOBOX);
            dataSourceAccessMethodItems.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dataSourceAccessMethodItems.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
            // Rows follow the dictionary's enumeration order, not a sort by key.
            foreach ( KeyValuePair<int, LevelSettingModel> pair in _levelData )
            {
                // The format string is the resource text with a "0" digit placeholder appended, so
                // the level number is printed after that text; the level itself is the row value.
                dataSourceAccessMethodItems.Rows.Add(
                      pair.Value.OperatorLevel.ToString(
                        _resourceManager.GetString("COM_CTL_LV") + 0, null),
                      pair.Value.OperatorLevel
                      );
            }
            cboLevel.DataSource = dataSourceAccessMethodItems;
            cboLevel.ValueMember = VALUE_MEMBER_NAME;
            cboLevel.DisplayMember = DISPLAY_MEMBER_NAME;
        }

        // AccessLevel
        private void InitializeControlAccess()
        {
            //コンボボックスアイテムの初期化
            DataTable dataSourceAccessMethodItems = new DataTable(ACCESS_COMBOBOX);
            dataSourceAccessMethodItems.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dataSourceAccessMethodItems.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
            //ロガーID順にソートを行う
            SortedList<string, AccessLevelInfo> sortLogData = new SortedList<string, AccessLevelInfo>();
            // Re-keys the entries by EquipmentLogId so the list is ordered by that string rather
            // than by the int key; string order puts "10" before "9". SortedList.Add throws
            // ArgumentException when two entries share an EquipmentLogId, and the cast throws
            // unless each value is an AccessLevelModel.
            foreach (KeyValuePair<int, AccessLevelInfo> pair in _equipmentAccessData)
            {
                sortLogData.Add(((AccessLevelModel)(pair.Value)).EquipmentLogId, pair.Value);
            }
            // The display text is the log id and the value is the access level. If two ids share a
            // level they share a SelectedValue, and setting SelectedValue selects the first
            // matching row.
            foreach (KeyValuePair<string, AccessLevelInfo> pair in sortLogData)
            {
                //機器使用可能権限レベルの情報
                dataSourceAccessMethodItems.Rows.Add(((AccessLevelModel)(pair.Value)).EquipmentLogId, ((AccessLevelModel)(pair.Value)).AccessLevel);
            }
            cboAccessUser.DataSource = dataSourceAccessMethodItems;
            cboAccessUser.DisplayMember = DISPLAY_MEMBER_NAME;
            cboAccessUser.ValueMember = VALUE_MEMBER_NAME;
        }

        // StartMonitor
        private void InitializeControlStartMonitor()
        {
            //コンボボックスアイテムの初期化
            DataTable dataSourceAccessMethodItems = new DataTable(START_MONITOR_COMBOBOX);
            dataSourceAccessMethodItems.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            // The "--" row added next has value 0, the same as DEFAULT_START_MONITOR_GROUP, and
            // lets the user choose no start target.
            dataSourceAccessMethodItems.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
            // 解除用コンボボックスを追加
            dataSourceAccessMethodItems.Rows.Add("--", DEFAULT_START_MONITOR_GROUP);

            // The list shown depends on StartMonitorStatus, so the status must be set before
            // rebuilding; the radio handler sets it first, and DispUserInfo uses the stored value.
            if (_userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)
            {
                //グループ名監視グループコンボボックスアイテムに格納
                foreach (GroupSettingModel colgroupSettingModel in _colGroupSettingModel)
                {
                    // For groups, the row value is CameraGroupSeq; for sequences below, it is
                    // SequenceSeq.
                    dataSourceAccessMethodItems.Rows.Add(colgroupSettingModel.GroupName,
                                                          colgroupSettingModel.CameraGroupSeq);
                }
            }
            else
            {
                //シーケンス名を監視シーケンスコンボボックスアイテムに格納
                foreach (SequenceListModel sequenceListModel in _colSeqSettingModel)
                {
                    dataSourceAccessMethodItems.Rows.Add(sequenceListModel.SequenceName,
                                                           sequenceListModel.SequenceSeq);
                }
            }
            // Rebinding throws away the previous list and its selection, so that selection has to
            // be saved before this call, as the radio handler does.
            cboStartMonitor.DataSource = dataSourceAccessMethodItems;
            cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
            cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;
        }
        #endregion コンボボックスアイテム初期化

        /// <summary>コンボボックスアイテム選択</summary>
        private void SetSelectedItems()
        {
            //レベル設定情報を取得する
            LevelSetting levelSetting = new LevelSetting();
            // Each call replaces its field through an out parameter, dropping the empty instance
            // created at field initialisation.
            levelSetting.GetLevelSetting(out _levelData);

            //機器使用可能権限レベルの情報を取得する
            EquipmentAccessUserSetting equipmentAccessUserSetting = new EquipmentAccessUserSetting();
            equipmentAccessUserSetting.GetEquipmentAccessLevelInfoList(out _equipmentAccessData);

            // グループ設定データ取得
            GroupSetting groupSetting = new GroupSetting();
            groupSetting.GetGroupSetting(out _colGroupSettingModel);

            //シーケンスリストを取得する
            SequenceList sequenceList = new SequenceList();
            sequenceList.GetSequenceList(out _colSeqSettingModel);
        }

        #region 選択処理
        //開始監視ボタン
        private void rdoStartMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoGroup is wired to this handler. Checking either radio unchecks the other, so
            // the handler runs on every switch, and rdoGroup.Checked shows which way the switch
            // went.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //開始監視を切り替える前に現在の状態をフォームに保持しておく
            if (rdoGroup.Checked == true)
            {
                //グループ
                if (_checkRadio > 0 && cboStartMonitor.SelectedValue != null)
                {
                    // Switching to group: the combo still shows the sequence list, so its
                    // selection is saved as StartMonitorSequence before the list is replaced. For
                    // example, if sequence 3 was selected, StartMonitorSequence becomes 3 and the
                    // group list is then selected by StartMonitorGroup.
                    _userInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
                }
                _userInfo.StartMonitorStatus = START_MONITOR_GROUP_STATUS;
                //グループコンボボックス初期化
                InitializeControlStartMonitor();
                //グループコンボボックスの選択アイテム切り替え
                cboStartMonitor.SelectedValue = _userInfo.StartMonitorGroup;
                // After the first run, later switches save the selection of the mode being left.
                _checkRadio = 1;
            }
            else
            {
                //シーケンス
                if (_checkRadio > 0 && cboStartMonitor.SelectedValue != null)
                {
                    // Switching to sequence: the group list is still bound, so a selected group
                    // with value 5 is stored as StartMonitorGroup = 5 before the sequence list
                    // replaces it.
                    _userInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
                }
                _userInfo.StartMonitorStatus = START_MONITOR_SEQUENCE_STATUS;
                //シーケンスコンボボックス初期化
                InitializeControlStartMonitor();
                //シーケンスコンボボックスの選択アイテム切り替え
                cboStartMonitor.SelectedValue = _userInfo.StartMonitorSequence;
                _checkRadio = 1;
            }
            Cursor.Current = cursor;
        }
        #endregion 選択処理

        #region フォーム内情報⇔データモデル
        /// <summary>フォームの値を設定情報にセットする</summary>
        private void SetUserSettingDataModelToForm()
        {
            //ユーザ情報画面部品取得
            _userInfo.UserId = txtUserName.Text;                                 //ユーザ名前
            _userInfo.NewPassword = txtPassword.Text;                            //ユーザパスワード
            // These int casts rely on CheckUserInfoForSetting having confirmed that each combo has
            // a selection, so SelectedValue comes from the int value column.
            _userInfo.OperateLevel = (int)cboLevel.SelectedValue;                //使用レベル
            _userInfo.AccessLevel = (int)cboAccessUser.SelectedValue;            //アクセスレベル
            //開始監視設定情報を取得
            if (_userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)
            {
                // Only the list currently shown is saved; the other mode keeps the value the radio
                // handler last stored.
                _userInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
            }
            else //_userInfo.StartMonitorStatus == START_MONITOR_SEQUENCE_STATUS
            {
                _userInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
            }
        }
        #endregion フォーム内情報⇔データモデル

        #region 入力チェック
        /// <summary>
        /// 入力エラーチェック
        /// </summary>
        /// <returns>すべてのエラーチェックが正しい場合はTrue</returns>
        private bool CheckUserInfoForSetting()
        {
            // Every check runs even after one fails, so all bad fields turn red at once; the
            // result is false if any check fails.
            bool flag = true;
            //ユーザ名チェック
            CheckUserId cheakUserId = new CheckUserId(txtUserName.Text, 4, 14);
            if (cheakUserId.CheckInputData() == false)
            {
                flag = false;
                txtUserName.BackColor = Color.Red;               //エラーの場合はテキストボックスを赤色に
            }
            else
            {
                // The colour is reset only when it is red, so a field that was never flagged keeps
                // its current colour.
                if (txtUserName.BackColor.Equals(Color.Red))
                {
                    txtUserName.BackColor = SystemColors.Window;
                }
            }
            //ユーザパスワードチェック
            CheckUserPassword cheackUserPassword = new CheckUserPassword(txtPassword.Text, 4, 8);
            if (cheackUserPassword.CheckInputData() == false)
            {
                flag = false;
                txtPassword.BackColor = Color.Red;               //エラーの場合はテキストボックスを赤色に
            }
            else
            {
                if (txtPassword.BackColor.Equals(Color.Red))
                {
                    txtPassword.BackColor = SystemColors.Window;
                }
            }
            //レベル未選択
            if (CheckInputError_cboLevel() == false)
            {
                flag = false;
                cboLevel.BackColor = Color.Red;                  //エラーの場合はテキストボックスを赤色に
            }
            else
            {
                if (cboLevel.BackColor.Equals(Color.Red))
                {
                    cboLevel.BackColor = SystemColors.Window;
                }
            }
            //アクセスレベルチェック
            if (CheckInputError_cboAccessUser() == false)
            {
                flag = false;
                cboAccessUser.BackColor = Color.Red;             //エラーの場合はテキストボックスを赤色に
            }
            else
            {
                if (cboAccessUser.BackColor.Equals(Color.Red))
                {
                    cboAccessUser.BackColor = SystemColors.Window;
                }
            }

            //グループ・シーケンス未選択
            if (CheckInputError_cboStartMonitor() == false)
            {
                flag = false;
                cboStartMonitor.BackColor = Color.Red;           //エラーの場合はテキストボックスを赤色に
            }
            else
            {
                if (cboStartMonitor.BackColor.Equals(Color.Red))
                {
                    cboStartMonitor.BackColor = SystemColors.Window;
                }
            }
            return flag;
        }

        //レベルチェック
        private bool CheckInputError_cboLevel()
        {
            // A DropDownList combo has index -1 when nothing is selected, for example when
            // SelectedValue was set to a value missing from the bound rows.
            if (cboLevel.SelectedIndex < 0)
            {
                return false;
            }
            return true;
        }

        //アクセスレベルチェック
        private bool CheckInputError_cboAccessUser()
        {
            if (cboAccessUser.SelectedIndex < 0)
            {
                return false;
            }
            return true;
        }
        //起動モードチェック
        private bool CheckInputError_cboStartMonitor()
        {
            // The "--" row is at index 0, so choosing it passes this check and stores 0 as the
            // start target.
            if (cboStartMonitor.SelectedIndex < 0)
            {
                return false;
            }
            return true;
        }
        #endregion 入力チェック
    }
}

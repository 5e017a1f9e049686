/*
 * Shows and saves the user-management basic settings in a WinForms panel derived from
 * MiddleItemBase: whether users must authenticate, which user logs on automatically, whether
 * passwords expire, and for how long. The Load handler and UpdateInformation run the same five
 * steps in the same order: build the three term items, read the stored settings into _basicInfo,
 * read the user list, bind both combo boxes, then copy the settings into the controls. The order
 * matters because setting SelectedValue needs the combo boxes already bound, and binding needs the
 * term items and user list already filled. The radio-button handlers only enable or disable the
 * two combo boxes. The set button works only when SetupData.Instance.AdminFlag is true; it builds
 * a fresh settings model from the controls and passes it to UpdateSystemInfo. _basicInfo is the
 * state shared by loading and saving, since each save takes its ManagementSeq and its fallback
 * auto-logon user from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.Logic.DataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ユーザメインフォーム
    /// </summary>
    public class MiddleItemUserMain : MiddleItemBase
    {
        #region フィールド
        /// <summary> リソースマネージャー                </summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemUserMain).Assembly);

        /// <summary> システム設定ビジネスロジック        </summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        /// <summary> ユーザ管理基本情報                  </summary>
        private SettingDataModel.BasicSettingModel _basicInfo = new SettingDataModel.BasicSettingModel();

        /// <summary> ユーザ設定ビジネスロジック          </summary>
        private UserSetting _userSetting = new UserSetting();

        /// <summary> ユーザ一覧                          </summary>
        private Collection<UserDataModel> _userInfoList = new Collection<UserDataModel>();

        /// <summary> @有効日のアイテムリスト             </summary>
        private LimitDaysItem[] _limitDaysItems = new LimitDaysItem[3];
        #endregion

        #region 定数
        /// <summary> 制限日数31日                        </summary>
        private const int LIMIT_DAY_31 = 31;

        /// <summary> 制限日数92日                        </summary>
        private const int LIMIT_DAY_92 = 92;

        /// <summary> 制限日数184日                       </summary>
        private const int LIMIT_DAY_184 = 184;

        /// <summary> テーブル名                          </summary>
        private const string TABLE_NAME = "ComboBox";

        /// <summary> テーブルカラム名（表示名）          </summary>
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";

        /// <summary> テーブルカラム名（表示値）          </summary>
        private const string VALUE_MEMBER_NAME = "ValueMember";
        #endregion

        #region コントロール
        /// <summary>
        /// Container checked by Dispose; it is disposed only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the term combo box and sits in column 1, row 3 of tblMain1.
        /// </summary>
        private System.Windows.Forms.Panel pnlPasswordTerm;
        /// <summary>
        /// A DropDownList bound to a copy of _limitDaysItems. It is enabled only while
        /// rdoPasswordValidOn is checked, and SetUserBasicInfo casts its SelectedValue to int, so
        /// it needs a selection whenever the set button is pressed.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPasswordTerm;
        /// <summary>
        /// Caption for the term, placed in column 0, row 3.
        /// </summary>
        private System.Windows.Forms.Label lblPasswordTerm;
        /// <summary>
        /// Parent of both expiry radio buttons, so checking one clears the other. Placed in column
        /// 1, row 2.
        /// </summary>
        private System.Windows.Forms.Panel pnlPasswordValid;
        /// <summary>
        /// When checked, SetUserBasicInfo saves LimitDaysFlag as false and the term combo box is
        /// disabled.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoPasswordValidOff;
        /// <summary>
        /// Checked by default in InitializeComponent before its handler is attached. The term combo
        /// box therefore starts enabled without the handler having run.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoPasswordValidOn;
        /// <summary>
        /// Caption for the expiry choice, placed in column 0, row 2.
        /// </summary>
        private System.Windows.Forms.Label lblPasswordValid;
        /// <summary>
        /// Holds the auto-logon combo box and sits in column 1, row 1.
        /// </summary>
        private System.Windows.Forms.Panel pnlAutoLogInUser;
        /// <summary>
        /// Bound to a table with one row per user: the UserId is shown and the UserSeq is the
        /// value. It is disabled while authentication is on.
        /// </summary>
        private System.Windows.Forms.ComboBox cboAutoLogInUser;
        /// <summary>
        /// Caption for the auto-logon user, placed in column 0, row 1.
        /// </summary>
        private System.Windows.Forms.Label lblAutoLogInUser;
        /// <summary>
        /// Parent of both authentication radio buttons, so they are mutually exclusive. Placed in
        /// column 1, row 0.
        /// </summary>
        private System.Windows.Forms.Panel pnlUserAuthenticate;
        /// <summary>
        /// When checked, SetUserBasicInfo saves AuthenticationFlag as false and AutoLogOnFlag as
        /// true.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoUserAuthenticateOff;
        /// <summary>
        /// Checked by default before its CheckedChanged handler is attached. When the stored flag
        /// is also true, DispUserBasicInfo sets Checked to a value it already has, so no event
        /// fires. That is why DispUserBasicInfo calls SetGrayOutAutoLogInUser itself.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoUserAuthenticateOn;
        /// <summary>
        /// Caption for the authentication choice, placed in column 0, row 0.
        /// </summary>
        private System.Windows.Forms.Label lblUserAuthenticate;
        /// <summary>
        /// Added to the panel directly, outside tblMain1. Its Click handler is the only path that
        /// saves.
        /// </summary>
        private System.Windows.Forms.Button btnSet;
        /// <summary>
        /// Two-column grid with labels in column 0 and value panels in column 1, in rows 0 to 3.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain1;
        #endregion

        #region <<コンストラクタ>> ユーザメインフォーム
        /// <summary>
        /// ユーザメインフォーム
        /// </summary>
        public MiddleItemUserMain()
        {
            // Must run first, because the Load handler and TabName rely on the controls created
            // here.
            InitializeComponent();

            // ダイアログのタイトルバーのテキストを決める
            this.TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_BASIC");
        }
        #endregion

        #region <<ロードイベント>> ユーザメインフォームロード
        /// <summary>
        /// ユーザメインフォームロード
        /// </summary>
        private void MiddleItemUserMain_Load(object sender, EventArgs e)
        {
            // Saved here so the caller's cursor comes back after loading.
            Cursor crs = System.Windows.Forms.Cursor.Current;
            // Reading the settings and the user list runs on the UI thread. The wait cursor stays
            // on until DispUserBasicInfo has filled the controls.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 「有効日」条件リストを作成
            CreateSelectItems();

            // ユーザ管理基本情報の取得
            GetUserBasicInfo();

            // ユーザ情報リストの取得
            GetUserInfoList();
            
            // アイテムの設定
            InitializeControlsItems();

            // 基本情報の表示
            DispUserBasicInfo();

            // Put back only after the last step. An exception in an earlier step leaves the wait
            // cursor set.
            System.Windows.Forms.Cursor.Current = crs;
        }
        #endregion

        #region <<イベント>> ユーザ認証設定ラジオボタン選択値変更
        /// <summary>
        /// ユーザ認証設定ラジオボタン選択値変更
        /// </summary>
        private void rdoUserAuthenticate_CheckedChanged(object sender, EventArgs e)
        {
            // 「自動ログインするユーザ」のグレー化の設定
            SetGrayOutAutoLogInUser();
        }
        #endregion

        #region <<イベント>> パスワード設定ラジオボタン選択値変更
        /// <summary>
        /// パスワード設定ラジオボタン選択値変更
        /// </summary>
        private void rdoPasswordValid_CheckedChanged(object sender, EventArgs e)
        {
            // [有効日指定]がONの場合、有効日は使用できるようにするが、
            // OFFの場合、使用できないようにする
            if (rdoPasswordValidOn.Checked)
            {
                // Passwords only expire when expiry is switched on, so the term list is usable
                // only in that case. Both radio buttons share this handler, and it is idempotent,
                // so firing twice on one switch is harmless.
                cboPasswordTerm.Enabled = true;
            }
            else
            {
                // Disabling keeps the current selection. Switching expiry back on shows the
                // earlier term again, and a save while it is off still reads that selection.
                cboPasswordTerm.Enabled = false;
            }
        }
        #endregion

        #region <<イベント>> 設定ボタンクリック
        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理権限なしの場合、メッセージを出力し処理終了。
            if (false == SetupData.Instance.AdminFlag)
            {
                // Non-admins return here before anything is read or written.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Asterisk,
                                       MessageBoxDefaultButton.Button1,
                                       0);
                // The controls keep whatever the user edited. No settings are built or stored on
                // this path.
                return;
            }

            // [ウェイト][砂時計カーソル]
            Cursor crs = System.Windows.Forms.Cursor.Current;
            // The wait cursor covers building and saving the settings.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 基本情報の作成
            SettingDataModel.BasicSettingModel basicInfo = SetUserBasicInfo();
            
            // 基本情報の更新
            _sysSetting.UpdateSystemInfo(basicInfo);

            // [通常][矢印カーソル]
            System.Windows.Forms.Cursor.Current = crs;
        }
        #endregion

        #region <<パブリック メソッド>> 更新処理
        /// <summary>
        /// 更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // システムが保持している情報から再取得してきて画面を更新する。

            // 「有効日」条件リストを作成
            CreateSelectItems();

            // ユーザ管理基本情報の取得
            GetUserBasicInfo();

            // ユーザ情報リストの取得
            GetUserInfoList();
            
            // アイテムの設定
            InitializeControlsItems();
            
            // 基本情報の表示
            DispUserBasicInfo();
        }
        #endregion

        #region <<プライベート メソッド>> 「有効日」条件リストを作成
        /// <summary>
        /// 「有効日」条件リストを作成
        /// </summary>
        private void CreateSelectItems()
        {
            // 「31日」
            _limitDaysItems[0] =
                new LimitDaysItem(0);

            // 「92日」
            _limitDaysItems[1] =
                new LimitDaysItem(1);

            // 「184日」
            _limitDaysItems[2] =
                new LimitDaysItem(2);
        }
        #endregion

        #region <<プライベート メソッド>> ユーザ管理基本情報の取得
        /// <summary>
        /// ユーザ管理基本情報の取得
        /// </summary>
        private void GetUserBasicInfo()
        {
            // Replaces _basicInfo with the stored settings. ManagementSeq from this copy is
            // carried into every save.
            _sysSetting.GetSystemInfo(out _basicInfo);
        }
        #endregion

        #region <<プライベート メソッド>> ユーザ情報リストの取得
        /// <summary>
        /// ユーザ情報リストの取得
        /// </summary>
        private void GetUserInfoList()
        {
            // The list is filled anew (out). It feeds the auto-login user
            // list in InitializeControlsItems.
            _userSetting.GetUserList(out _userInfoList);
        }
        #endregion

        #region <<プライベート メソッド>> アイテムの設定
        /// <summary>
        /// アイテムの設定
        /// </summary>
        private void InitializeControlsItems()
        {
            // コンボボックス初期化用リストデータ
            DataTable table = new DataTable(TABLE_NAME);

            // テーブルにカラムを登録
            table.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            // An int column, so SelectedValue returns a boxed int that can be compared with
            // AutoLogOnUserSeq and cast back.
            table.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            // ユーザ一覧からデータを作成し、テーブルに追加
            foreach (UserDataModel info in _userInfoList)
            {
                // Each user adds one row: the UserId is shown, and the UserSeq is stored. An empty
                // user list gives an empty combo box with no selection.
                table.Rows.Add(info.UserId, info.UserSeq);
            }

            // 自動ログインするユーザのコンボボックス「テーブルを参照」
            this.cboAutoLogInUser.DataSource = table;

            // The DataSource is set before the member names. Setting DataSource replaces the
            // placeholder item added in InitializeComponent.
            this.cboAutoLogInUser.DisplayMember = DISPLAY_MEMBER_NAME;    // 表示名が何という名前のカラムか指定
            // After this, SelectedValue is the UserSeq of the chosen row. If the combo box has no
            // selection, SelectedValue is null, and SetUserBasicInfo falls back to the
            // AutoLogOnUserSeq loaded into _basicInfo.
            this.cboAutoLogInUser.ValueMember = VALUE_MEMBER_NAME;        // 値   が何という名前のカラムか指定

            // 「有効日」コンボボックス
            cboPasswordTerm.DataSource = _limitDaysItems.Clone();
            // The combo box gets a shallow copy of the array, so the items are shared and only the
            // array differs.
            cboPasswordTerm.DisplayMember = "ItemName";
            // The stored values are the indices 0..2, not day counts. Any conversion between the
            // two must go through DispUserBasicInfo and SetUserBasicInfo.
            cboPasswordTerm.ValueMember = "ItemValue";
        }
        #endregion

        #region <<プライベート メソッド>> 基本情報の表示
        /// <summary>
        /// 基本情報の表示
        /// </summary>
        private void DispUserBasicInfo()
        {
            // ユーザ認証設定
            if (_basicInfo.AuthenticationFlag)
            {
                // 「する」
                rdoUserAuthenticateOn.Checked = true;
            }
            else
            {
                // 「しない」
                rdoUserAuthenticateOff.Checked = true;
            }

            // 自動ログインするユーザ
            cboAutoLogInUser.SelectedValue = _basicInfo.AutoLogOnUserSeq;

            // 「自動ログインするユーザ」のグレー化の設定
            SetGrayOutAutoLogInUser();

            // パスワード設定
            if (_basicInfo.LimitDaysFlag)
            {
                // 「有効日指定」
                rdoPasswordValidOn.Checked = true;
            }
            else
            {
                // 「無期限」
                rdoPasswordValidOff.Checked = true;
            }

            // 制限日数
            if (_basicInfo.LimitDays <= LIMIT_DAY_31)
            {
                // Stored day counts are rounded up to the nearest offered term. For example, 31 or
                // less (including 0 and negatives) selects index 0, and 40 falls to the next
                // branch.
                cboPasswordTerm.SelectedValue = 0;
            }
            else if (_basicInfo.LimitDays <= LIMIT_DAY_92)
            {
                // 32..92 select index 1. For example, 60 shows as 92 days.
                cboPasswordTerm.SelectedValue = 1;
            }
            else if (_basicInfo.LimitDays <= LIMIT_DAY_184)
            {
                // 93..184 select index 2. For example, 100 shows as 184 days.
                cboPasswordTerm.SelectedValue = 2;
            }
            else
            {
                // More than 184 (for example 200) shows as 92 days, the same value that
                // SetUserBasicInfo uses as its default.
                cboPasswordTerm.SelectedValue = 1;
            }
        }
        #endregion

        #region <<プライベート メソッド>> 基本情報の作成
        /// <summary>
        /// 基本情報の作成
        /// </summary>
        /// <returns>基本情報</returns>
        private SettingDataModel.BasicSettingModel SetUserBasicInfo()
        {
            // A new model is built from the controls. Only ManagementSeq is copied from the loaded
            // settings.
            SettingDataModel.BasicSettingModel tmpInfo = new SettingDataModel.BasicSettingModel();

            // システム管理情報SEQ
            tmpInfo.ManagementSeq = _basicInfo.ManagementSeq;

            // ユーザ認証設定値
            tmpInfo.AuthenticationFlag = rdoUserAuthenticateOn.Checked ? true : false;
            
            // 自動ログインフラグ
            tmpInfo.AutoLogOnFlag = rdoUserAuthenticateOn.Checked ? false : true;

            // 自動ログインするユーザ識別SEQ
            tmpInfo.AutoLogOnUserSeq = (cboAutoLogInUser.SelectedValue != null) ? (int)cboAutoLogInUser.SelectedValue : _basicInfo.AutoLogOnUserSeq;

            // パスワード設定値
            tmpInfo.LimitDaysFlag = rdoPasswordValidOn.Checked ? true : false;

            // 制限日数
            switch ((int)cboPasswordTerm.SelectedValue)
            {
                // These indices map back to 31, 92 and 184 days, mirroring the ranges in
                // DispUserBasicInfo. Changing one side requires changing the other.
                case 0:
                    // Index 0 is saved as 31 days. A stored value of 10 is shown at index 0, so
                    // loading and saving without changes writes 31.
                    tmpInfo.LimitDays = LIMIT_DAY_31;
                    // Each case sets LimitDays exactly once before the model is returned.
                    break;
                // Index 1 covers both a stored 32..92 and a stored value above 184.
                case 1:
                    // Saved as 92 days. A stored 60 or 200 both come back as 92 after a load and
                    // save with no change.
                    tmpInfo.LimitDays = LIMIT_DAY_92;
                    break;
                // Index 2 is the longest term offered.
                case 2:
                    // Saved as 184 days. A stored 100, shown at index 2, is written back as 184.
                    tmpInfo.LimitDays = LIMIT_DAY_184;
                    // The switch has no path that leaves LimitDays unset.
                    break;
                // Any other index is saved as 92 days.
                default:
                    // Reached only when SelectedValue is a non-null int other than 0, 1 or 2. A
                    // null SelectedValue cannot be unboxed to int, so the cast above throws before
                    // the switch is entered.
                    tmpInfo.LimitDays = LIMIT_DAY_92;
                    // The result is the same 92 days that DispUserBasicInfo shows for stored
                    // values above 184.
                    break;
            }

            // The day count is saved even when expiry is off. LimitDaysFlag alone tells whether it
            // applies.
            return tmpInfo;
        }
        #endregion

        #region <<プライベート メソッド>> 「自動ログインするユーザ」のグレー化の設定
        /// <summary>
        /// 「自動ログインするユーザ」のグレー化の設定
        /// </summary>
        private void SetGrayOutAutoLogInUser()
        {
            // 「ユーザ認証」:「する」ときは、「自動ログインするユーザ」を使用しない
            if (rdoUserAuthenticateOn.Checked)
            {
                // With authentication on, users log in themselves, so the auto-login choice is
                // greyed out. Its selection is still read and saved.
                cboAutoLogInUser.Enabled = false;
            }
            else
            {
                // With authentication off, the user chosen here is the one logged on
                // automatically. SetUserBasicInfo saves AutoLogOnFlag as the inverse of the
                // authentication setting.
                cboAutoLogInUser.Enabled = true;
            }
        }
        #endregion

        #region コンポーネント
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no components.
            if (disposing && (components != null))
            {
                // Releases the components held in the container. The controls themselves are
                // released by the base call.
                components.Dispose();
            }
            // Always called, even when disposing is false, so MiddleItemBase and Control can
            // release their own resources, including the child controls in Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserMain));
            this.tblMain1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPasswordTerm = new System.Windows.Forms.Panel();
            this.cboPasswordTerm = new System.Windows.Forms.ComboBox();
            this.pnlAutoLogInUser = new System.Windows.Forms.Panel();
            this.cboAutoLogInUser = new System.Windows.Forms.ComboBox();
            this.pnlPasswordValid = new System.Windows.Forms.Panel();
            this.rdoPasswordValidOff = new System.Windows.Forms.RadioButton();
            this.rdoPasswordValidOn = new System.Windows.Forms.RadioButton();
            this.lblUserAuthenticate = new System.Windows.Forms.Label();
            this.lblPasswordTerm = new System.Windows.Forms.Label();
            this.lblPasswordValid = new System.Windows.Forms.Label();
            this.pnlUserAuthenticate = new System.Windows.Forms.Panel();
            this.rdoUserAuthenticateOff = new System.Windows.Forms.RadioButton();
            this.rdoUserAuthenticateOn = new System.Windows.Forms.RadioButton();
            this.lblAutoLogInUser = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain1.SuspendLayout();
            this.pnlPasswordTerm.SuspendLayout();
            this.pnlAutoLogInUser.SuspendLayout();
            this.pnlPasswordValid.SuspendLayout();
            this.pnlUserAuthenticate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain1
            // 
            this.tblMain1.AccessibleDescription = null;
            this.tblMain1.AccessibleName = null;
            resources.ApplyResources(this.tblMain1, "tblMain1");
            this.tblMain1.BackgroundImage = null;
            this.tblMain1.Controls.Add(this.pnlPasswordTerm, 1, 3);
            this.tblMain1.Controls.Add(this.pnlAutoLogInUser, 1, 1);
            this.tblMain1.Controls.Add(this.pnlPasswordValid, 1, 2);
            this.tblMain1.Controls.Add(this.lblUserAuthenticate, 0, 0);
            this.tblMain1.Controls.Add(this.lblPasswordTerm, 0, 3);
            this.tblMain1.Controls.Add(this.lblPasswordValid, 0, 2);
            this.tblMain1.Controls.Add(this.pnlUserAuthenticate, 1, 0);
            this.tblMain1.Controls.Add(this.lblAutoLogInUser, 0, 1);
            this.tblMain1.Font = null;
            this.tblMain1.Name = "tblMain1";
            // 
            // pnlPasswordTerm
            // 
            this.pnlPasswordTerm.AccessibleDescription = null;
            this.pnlPasswordTerm.AccessibleName = null;
            resources.ApplyResources(this.pnlPasswordTerm, "pnlPasswordTerm");
            this.pnlPasswordTerm.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlPasswordTerm.BackgroundImage = null;
            this.pnlPasswordTerm.Controls.Add(this.cboPasswordTerm);
            this.pnlPasswordTerm.Font = null;
            this.pnlPasswordTerm.Name = "pnlPasswordTerm";
            // 
            // cboPasswordTerm
            // 
            this.cboPasswordTerm.AccessibleDescription = null;
            this.cboPasswordTerm.AccessibleName = null;
            resources.ApplyResources(this.cboPasswordTerm, "cboPasswordTerm");
            this.cboPasswordTerm.BackgroundImage = null;
            this.cboPasswordTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPasswordTerm.FormattingEnabled = true;
            this.cboPasswordTerm.Name = "cboPasswordTerm";
            // 
            // pnlAutoLogInUser
            // 
            this.pnlAutoLogInUser.AccessibleDescription = null;
            this.pnlAutoLogInUser.AccessibleName = null;
            resources.ApplyResources(this.pnlAutoLogInUser, "pnlAutoLogInUser");
            this.pnlAutoLogInUser.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAutoLogInUser.BackgroundImage = null;
            this.pnlAutoLogInUser.Controls.Add(this.cboAutoLogInUser);
            this.pnlAutoLogInUser.Font = null;
            this.pnlAutoLogInUser.Name = "pnlAutoLogInUser";
            // 
            // cboAutoLogInUser
            // 
            this.cboAutoLogInUser.AccessibleDescription = null;
            this.cboAutoLogInUser.AccessibleName = null;
            resources.ApplyResources(this.cboAutoLogInUser, "cboAutoLogInUser");
            this.cboAutoLogInUser.BackgroundImage = null;
            this.cboAutoLogInUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoLogInUser.FormattingEnabled = true;
            this.cboAutoLogInUser.Items.AddRange(new object[] {
            resources.GetString("cboAutoLogInUser.Items")});
            this.cboAutoLogInUser.Name = "cboAutoLogInUser";
            // 
            // pnlPasswordValid
            // 
            this.pnlPasswordValid.AccessibleDescription = null;
            this.pnlPasswordValid.AccessibleName = null;
            resources.ApplyResources(this.pnlPasswordValid, "pnlPasswordValid");
            this.pnlPasswordValid.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlPasswordValid.BackgroundImage = null;
            this.pnlPasswordValid.Controls.Add(this.rdoPasswordValidOff);
            this.pnlPasswordValid.Controls.Add(this.rdoPasswordValidOn);
            this.pnlPasswordValid.Font = null;
            this.pnlPasswordValid.Name = "pnlPasswordValid";
            // 
            // rdoPasswordValidOff
            // 
            this.rdoPasswordValidOff.AccessibleDescription = null;
            this.rdoPasswordValidOff.AccessibleName = null;
            resources.ApplyResources(this.rdoPasswordValidOff, "rdoPasswordValidOff");
            this.rdoPasswordValidOff.BackgroundImage = null;
            this.rdoPasswordValidOff.ForeColor = System.Drawing.Color.Black;
            this.rdoPasswordValidOff.Name = "rdoPasswordValidOff";
            this.rdoPasswordValidOff.UseVisualStyleBackColor = true;
            this.rdoPasswordValidOff.CheckedChanged += new System.EventHandler(this.rdoPasswordValid_CheckedChanged);
            // 
            // rdoPasswordValidOn
            // 
            this.rdoPasswordValidOn.AccessibleDescription = null;
            this.rdoPasswordValidOn.AccessibleName = null;
            resources.ApplyResources(this.rdoPasswordValidOn, "rdoPasswordValidOn");
            this.rdoPasswordValidOn.BackgroundImage = null;
            this.rdoPasswordValidOn.Checked = true;
            this.rdoPasswordValidOn.ForeColor = System.Drawing.Color.Black;
            this.rdoPasswordValidOn.Name = "rdoPasswordValidOn";
            this.rdoPasswordValidOn.TabStop = true;
            this.rdoPasswordValidOn.UseVisualStyleBackColor = true;
            this.rdoPasswordValidOn.CheckedChanged += new System.EventHandler(this.rdoPasswordValid_CheckedChanged);
            // 
            // lblUserAuthenticate
            // 
            this.lblUserAuthenticate.AccessibleDescription = null;
            this.lblUserAuthenticate.AccessibleName = null;
            resources.ApplyResources(this.lblUserAuthenticate, "lblUserAuthenticate");
            this.lblUserAuthenticate.AutoEllipsis = true;
            this.lblUserAuthenticate.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblUserAuthenticate.ForeColor = System.Drawing.Color.White;
            this.lblUserAuthenticate.Name = "lblUserAuthenticate";
            // 
            // lblPasswordTerm
            // 
            this.lblPasswordTerm.AccessibleDescription = null;
            this.lblPasswordTerm.AccessibleName = null;
            resources.ApplyResources(this.lblPasswordTerm, "lblPasswordTerm");
            this.lblPasswordTerm.AutoEllipsis = true;
            this.lblPasswordTerm.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPasswordTerm.ForeColor = System.Drawing.Color.White;
            this.lblPasswordTerm.Name = "lblPasswordTerm";
            // 
            // lblPasswordValid
            // 
            this.lblPasswordValid.AccessibleDescription = null;
            this.lblPasswordValid.AccessibleName = null;
            resources.ApplyResources(this.lblPasswordValid, "lblPasswordValid");
            this.lblPasswordValid.AutoEllipsis = true;
            this.lblPasswordValid.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblPasswordValid.ForeColor = System.Drawing.Color.White;
            this.lblPasswordValid.Name = "lblPasswordValid";
            // 
            // pnlUserAuthenticate
            // 
            this.pnlUserAuthenticate.AccessibleDescription = null;
            this.pnlUserAuthenticate.AccessibleName = null;
            resources.ApplyResources(this.pnlUserAuthenticate, "pnlUserAuthenticate");
            this.pnlUserAuthenticate.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlUserAuthenticate.BackgroundImage = null;
            this.pnlUserAuthenticate.Controls.Add(this.rdoUserAuthenticateOff);
            this.pnlUserAuthenticate.Controls.Add(this.rdoUserAuthenticateOn);
            this.pnlUserAuthenticate.Font = null;
            this.pnlUserAuthenticate.Name = "pnlUserAuthenticate";
            // 
            // rdoUserAuthenticateOff
            // 
            this.rdoUserAuthenticateOff.AccessibleDescription = null;
            this.rdoUserAuthenticateOff.AccessibleName = null;
            resources.ApplyResources(this.rdoUserAuthenticateOff, "rdoUserAuthenticateOff");
            this.rdoUserAuthenticateOff.BackgroundImage = null;
            this.rdoUserAuthenticateOff.ForeColor = System.Drawing.Color.Black;
            this.rdoUserAuthenticateOff.Name = "rdoUserAuthenticateOff";
            this.rdoUserAuthenticateOff.UseVisualStyleBackColor = true;
            this.rdoUserAuthenticateOff.CheckedChanged += new System.EventHandler(this.rdoUserAuthenticate_CheckedChanged);
            // 
            // rdoUserAuthenticateOn
            // 
            this.rdoUserAuthenticateOn.AccessibleDescription = null;
            this.rdoUserAuthenticateOn.AccessibleName = null;
            resources.ApplyResources(this.rdoUserAuthenticateOn, "rdoUserAuthenticateOn");
            this.rdoUserAuthenticateOn.BackgroundImage = null;
            this.rdoUserAuthenticateOn.Checked = true;
            this.rdoUserAuthenticateOn.ForeColor = System.Drawing.Color.Black;
            this.rdoUserAuthenticateOn.Name = "rdoUserAuthenticateOn";
            this.rdoUserAuthenticateOn.TabStop = true;
            this.rdoUserAuthenticateOn.UseVisualStyleBackColor = true;
            this.rdoUserAuthenticateOn.CheckedChanged += new System.EventHandler(this.rdoUserAuthenticate_CheckedChanged);
            // 
            // lblAutoLogInUser
            // 
            this.lblAutoLogInUser.AccessibleDescription = null;
            this.lblAutoLogInUser.AccessibleName = null;
            resources.ApplyResources(this.lblAutoLogInUser, "lblAutoLogInUser");
            this.lblAutoLogInUser.AutoEllipsis = true;
            this.lblAutoLogInUser.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAutoLogInUser.ForeColor = System.Drawing.Color.White;
            this.lblAutoLogInUser.Name = "lblAutoLogInUser";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemUserMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain1);
            this.Controls.Add(this.btnSet);
            this.Font = null;
            this.Name = "MiddleItemUserMain";
            this.Load += new System.EventHandler(this.MiddleItemUserMain_Load);
            this.tblMain1.ResumeLayout(false);
            this.pnlPasswordTerm.ResumeLayout(false);
            this.pnlAutoLogInUser.ResumeLayout(false);
            this.pnlPasswordValid.ResumeLayout(false);
            this.pnlPasswordValid.PerformLayout();
            this.pnlUserAuthenticate.ResumeLayout(false);
            this.pnlUserAuthenticate.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

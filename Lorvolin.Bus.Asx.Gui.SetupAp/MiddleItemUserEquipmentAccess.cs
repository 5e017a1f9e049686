/*
 * Edits the equipment access users (a level, a login ID and a password) in _accessLevels, an
 * in-memory SortedList keyed by access level, and writes them back only when Set is pressed. Load
 * and UpdateInformation fetch the list through EquipmentAccessUserSetting, clear the text boxes
 * and redraw. Add, Update and Delete change only the in-memory list and redraw through
 * DispAccessLevelList, so the next reload replaces any unsaved edits. Add and Update first require
 * both text fields to pass the 1-to-14 character checks. Set requires the admin flag, saves the
 * whole list and reloads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器アクセスユーザ設定画面（機器へのログインに使うユーザ名・パスワード）
    /// </summary>
    public class MiddleItemUserEquipmentAccess : MiddleItemBase
    {
        #region 定数
        /// <summary>機器アクセスユーザ名の最大文字数</summary>
        private const int MAX_USER_ID_LENGTH = 14;
        /// <summary>機器アクセスパスワードの最大文字数</summary>
        private const int MAX_PASSWORD_LENGTH = 14;
        #endregion

        #region フィールド
        /// <summary>リソースマネージャー</summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemUserEquipmentAccess).Assembly);

        /// <summary>機器アクセスユーザ設定ビジネスロジック</summary>
        private EquipmentAccessUserSetting _accessSetting = new EquipmentAccessUserSetting();

        /// <summary>機器アクセスユーザ一覧（アクセスレベル順）</summary>
        private SortedList<int, AccessLevelInfo> _accessLevels = new SortedList<int, AccessLevelInfo>();
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblAccessListTitle;
        private System.Windows.Forms.Panel pnlAccessList;
        private System.Windows.Forms.ListView lvwAccessList;
        private System.Windows.Forms.ColumnHeader colAccessLevel;
        private System.Windows.Forms.ColumnHeader colUserId;
        private System.Windows.Forms.Label lblAccessUserTitle;
        private System.Windows.Forms.Panel pnlAccessUser;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSet;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 機器アクセスユーザ設定画面
        /// </summary>
        public MiddleItemUserEquipmentAccess()
        {
            // The text boxes take their MaxLength from the two constants, so typing is limited to
            // the same 14 characters that the input check allows.
            InitializeComponent();

            // タブの表示名
            this.TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_EQUIPMENT_ACCESS");
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void MiddleItemUserEquipmentAccess_Load(object sender, EventArgs e)
        {
            // The current cursor is saved so it can be restored once the list is loaded.
            Cursor crs = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 機器アクセスユーザ一覧の取得・表示
            GetAccessLevelList();

            System.Windows.Forms.Cursor.Current = crs;
        }

        /// <summary>
        /// 一覧の選択変更：選択したユーザを入力欄に表示する
        /// </summary>
        private void lvwAccessList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetSelectedLevel returns null unless exactly one row is selected, so clearing the
            // selection leaves the text boxes as they were.
            AccessLevelInfo level = GetSelectedLevel();
            if (level != null)
            {
                // The stored ID and password are copied into the text boxes, where the password
                // box masks its characters.
                this.txtUserId.Text = level.EquipmentLogId;
                this.txtPassword.Text = level.EquipmentLogPass;
            }
            // The buttons are updated on every selection change, including when the selection is
            // cleared.
            InitializeButtonEnabled();
        }

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // CheckAccessUserInfo colors invalid fields red before the message is shown, and
            // nothing is added when it fails.
            if (!CheckAccessUserInfo())
            {
                ShowInputError();
                return;
            }

            // アクセスレベルは現在の最大値の次
            AccessLevelInfo level = new AccessLevelInfo();
            // SortedList keys are kept in ascending order, so the last key is the highest level.
            // For example, keys 1, 2 and 5 give a new level of 6, and an empty list gives 1. Gaps
            // left by deletions are not reused.
            level.AccessLevel = (_accessLevels.Count == 0) ? 1 : _accessLevels.Keys[_accessLevels.Count - 1] + 1;
            level.EquipmentLogId = this.txtUserId.Text;
            level.EquipmentLogPass = this.txtPassword.Text;
            // Users added here can always be deleted, whereas levels loaded with a false flag stay
            // protected.
            level.DeleteEnableFlag = true;
            // Add throws on a duplicate key, but the new level is one above every existing key.
            _accessLevels.Add(level.AccessLevel, level);

            // Redrawing with the new level selects its row, which raises SelectedIndexChanged and
            // refreshes the buttons.
            DispAccessLevelList(level.AccessLevel);
        }

        /// <summary>
        /// 変更ボタンクリック
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            AccessLevelInfo level = GetSelectedLevel();
            if (level == null)
            {
                // Nothing is changed without exactly one selected row, and the input check is
                // skipped.
                return;
            }
            if (!CheckAccessUserInfo())
            {
                ShowInputError();
                return;
            }

            // The object edited here is the same instance held in _accessLevels and in the row's
            // Tag, so there is no need to add it again.
            level.EquipmentLogId = this.txtUserId.Text;
            level.EquipmentLogPass = this.txtPassword.Text;

            // The list is redrawn so the ID column shows the new value and the same level stays
            // selected.
            DispAccessLevelList(level.AccessLevel);
        }

        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            AccessLevelInfo level = GetSelectedLevel();
            // A level whose DeleteEnableFlag is false is never removed, even if this handler runs
            // while the button looks enabled.
            if (level == null || !level.DeleteEnableFlag)
            {
                return;
            }

            // ユーザが使用中の場合は影響を確認する
            if (_accessSetting.ConfirmEquipmentAccessLevelUsage(level) == EquipmentAccessUserUsageStatus.UsedByUser)
            {
                // The impact warning appears only when the logic layer reports the level as used
                // by a user. Cancel returns with the list and text boxes unchanged.
                if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        0) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The level is removed only from memory, and the remaining levels keep their numbers.
            // The deletion is written when Set is pressed.
            _accessLevels.Remove(level.AccessLevel);
            this.txtUserId.Text = string.Empty;
            this.txtPassword.Text = string.Empty;

            // Passing 0 redraws the list with no row selected, so Update and Delete become
            // disabled.
            DispAccessLevelList(0);
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理権限なしの場合、メッセージを出力し処理終了。
            if (false == SetupData.Instance.AdminFlag)
            {
                // Without the admin flag nothing is saved, and the in-memory edits stay on screen.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                0);
                return;
            }

            // The cursor is saved so it can be restored after the save and reload.
            Cursor crs = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 一覧の更新
            _accessSetting.UpdateEquipmentAccessLevelInfoList(_accessLevels);

            // 保存した内容を再表示
            GetAccessLevelList();

            // Because GetAccessLevelList replaced the list, what is shown now is the stored state
            // rather than the edited one.
            System.Windows.Forms.Cursor.Current = crs;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 情報更新
        /// </summary>
        public override void UpdateInformation()
        {
            // Reloading discards any edits not yet saved with Set.
            GetAccessLevelList();
        }

        /// <summary>
        /// 機器アクセスユーザ一覧の取得・表示
        /// </summary>
        private void GetAccessLevelList()
        {
            // The out parameter replaces the whole field, so earlier in-memory additions, changes
            // and deletions are dropped.
            _accessSetting.GetEquipmentAccessLevelInfoList(out _accessLevels);
            // The text boxes are cleared because no row is selected after the redraw.
            this.txtUserId.Text = string.Empty;
            this.txtPassword.Text = string.Empty;
            DispAccessLevelList(0);
        }

        /// <summary>
        /// 機器アクセスユーザ一覧の表示
        /// </summary>
        /// <param name="selectLevel">表示後に選択するアクセスレベル（0は選択なし）</param>
        private void DispAccessLevelList(int selectLevel)
        {
            this.lvwAccessList.Items.Clear();
            // SortedList enumerates in ascending key order, so the rows appear in level order.
            foreach (KeyValuePair<int, AccessLevelInfo> pair in _accessLevels)
            {
                ListViewItem item = new ListViewItem(pair.Key.ToString());
                item.SubItems.Add(pair.Value.EquipmentLogId);
                // Tag holds the same instance as the dictionary value, so edits through either are
                // seen by both.
                item.Tag = pair.Value;
                this.lvwAccessList.Items.Add(item);
                if (pair.Key == selectLevel)
                {
                    // Selecting the row raises SelectedIndexChanged, which copies the ID and
                    // password into the text boxes.
                    item.Selected = true;
                }
            }
            // This also runs when no row was selected, so the buttons match the cleared selection.
            InitializeButtonEnabled();
        }

        /// <summary>
        /// 選択中の機器アクセスユーザ
        /// </summary>
        /// <returns>選択中のユーザ（選択なしは null）</returns>
        private AccessLevelInfo GetSelectedLevel()
        {
            // The designer sets MultiSelect to false, so from the UI this returns null only when
            // nothing is selected.
            if (this.lvwAccessList.SelectedItems.Count != 1)
            {
                return null;
            }
            return (AccessLevelInfo)this.lvwAccessList.SelectedItems[0].Tag;
        }

        /// <summary>
        /// ボタンの有効化
        /// </summary>
        private void InitializeButtonEnabled()
        {
            AccessLevelInfo level = GetSelectedLevel();
            // Update needs exactly one selected level.
            this.btnUpdate.Enabled = (level != null);
            // 管理者の機器アクセスユーザは削除できない
            this.btnDelete.Enabled = (level != null && level.DeleteEnableFlag);
        }

        /// <summary>
        /// 入力チェック（ユーザ名・パスワードは半角英数字）
        /// </summary>
        /// <returns>true：正常 / false：エラー</returns>
        private bool CheckAccessUserInfo()
        {
            bool result = true;

            // A minimum of 1 makes an empty ID fail; the other character rules belong to
            // CheckUserId.
            CheckUserId checkUserId = new CheckUserId(this.txtUserId.Text, 1, MAX_USER_ID_LENGTH);
            if (!checkUserId.CheckInputData())
            {
                result = false;
                // A red background marks the failing field until a later check passes.
                this.txtUserId.BackColor = Color.Red;
            }
            else if (this.txtUserId.BackColor.Equals(Color.Red))
            {
                // Only a red background is reset, so a field that passes keeps any other color it
                // has.
                this.txtUserId.BackColor = SystemColors.Window;
            }

            // The password is checked even when the ID has already failed, so both fields can be
            // marked in one pass.
            CheckUserPassword checkPassword = new CheckUserPassword(this.txtPassword.Text, 1, MAX_PASSWORD_LENGTH);
            if (!checkPassword.CheckInputData())
            {
                result = false;
                this.txtPassword.BackColor = Color.Red;
            }
            else if (this.txtPassword.BackColor.Equals(Color.Red))
            {
                this.txtPassword.BackColor = SystemColors.Window;
            }

            return result;
        }

        /// <summary>
        /// 入力エラーの表示
        /// </summary>
        private void ShowInputError()
        {
            // One generic input-error message covers both fields, and the red backgrounds show
            // which of them failed.
            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                            _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            0);
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The base class dispose also runs when components is null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserEquipmentAccess));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblAccessListTitle = new System.Windows.Forms.Label();
            this.pnlAccessList = new System.Windows.Forms.Panel();
            this.lvwAccessList = new System.Windows.Forms.ListView();
            this.colAccessLevel = new System.Windows.Forms.ColumnHeader();
            this.colUserId = new System.Windows.Forms.ColumnHeader();
            this.lblAccessUserTitle = new System.Windows.Forms.Label();
            this.pnlAccessUser = new System.Windows.Forms.Panel();
            this.lblUserId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlAccessList.SuspendLayout();
            this.pnlAccessUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblAccessListTitle, 0, 0);
            this.tblMain.Controls.Add(this.pnlAccessList, 1, 0);
            this.tblMain.Controls.Add(this.lblAccessUserTitle, 0, 1);
            this.tblMain.Controls.Add(this.pnlAccessUser, 1, 1);
            this.tblMain.Name = "tblMain";
            // 
            // lblAccessListTitle
            // 
            resources.ApplyResources(this.lblAccessListTitle, "lblAccessListTitle");
            this.lblAccessListTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAccessListTitle.ForeColor = System.Drawing.Color.White;
            this.lblAccessListTitle.Name = "lblAccessListTitle";
            // 
            // pnlAccessList
            // 
            resources.ApplyResources(this.pnlAccessList, "pnlAccessList");
            this.pnlAccessList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAccessList.Controls.Add(this.lvwAccessList);
            this.pnlAccessList.Name = "pnlAccessList";
            // 
            // lvwAccessList
            // 
            resources.ApplyResources(this.lvwAccessList, "lvwAccessList");
            this.lvwAccessList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAccessLevel,
            this.colUserId});
            this.lvwAccessList.FullRowSelect = true;
            this.lvwAccessList.HideSelection = false;
            this.lvwAccessList.MultiSelect = false;
            this.lvwAccessList.Name = "lvwAccessList";
            this.lvwAccessList.UseCompatibleStateImageBehavior = false;
            this.lvwAccessList.View = System.Windows.Forms.View.Details;
            this.lvwAccessList.SelectedIndexChanged += new System.EventHandler(this.lvwAccessList_SelectedIndexChanged);
            // 
            // colAccessLevel
            // 
            resources.ApplyResources(this.colAccessLevel, "colAccessLevel");
            // 
            // colUserId
            // 
            resources.ApplyResources(this.colUserId, "colUserId");
            // 
            // lblAccessUserTitle
            // 
            resources.ApplyResources(this.lblAccessUserTitle, "lblAccessUserTitle");
            this.lblAccessUserTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAccessUserTitle.ForeColor = System.Drawing.Color.White;
            this.lblAccessUserTitle.Name = "lblAccessUserTitle";
            // 
            // pnlAccessUser
            // 
            resources.ApplyResources(this.pnlAccessUser, "pnlAccessUser");
            this.pnlAccessUser.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAccessUser.Controls.Add(this.lblUserId);
            this.pnlAccessUser.Controls.Add(this.txtUserId);
            this.pnlAccessUser.Controls.Add(this.lblPassword);
            this.pnlAccessUser.Controls.Add(this.txtPassword);
            this.pnlAccessUser.Controls.Add(this.btnAdd);
            this.pnlAccessUser.Controls.Add(this.btnUpdate);
            this.pnlAccessUser.Controls.Add(this.btnDelete);
            this.pnlAccessUser.Name = "pnlAccessUser";
            // 
            // lblUserId
            // 
            resources.ApplyResources(this.lblUserId, "lblUserId");
            this.lblUserId.ForeColor = System.Drawing.Color.Black;
            this.lblUserId.Name = "lblUserId";
            // 
            // txtUserId
            // 
            resources.ApplyResources(this.txtUserId, "txtUserId");
            this.txtUserId.MaxLength = MAX_USER_ID_LENGTH;
            this.txtUserId.Name = "txtUserId";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.MaxLength = MAX_PASSWORD_LENGTH;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemUserEquipmentAccess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemUserEquipmentAccess";
            this.Load += new System.EventHandler(this.MiddleItemUserEquipmentAccess_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlAccessList.ResumeLayout(false);
            this.pnlAccessUser.ResumeLayout(false);
            this.pnlAccessUser.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

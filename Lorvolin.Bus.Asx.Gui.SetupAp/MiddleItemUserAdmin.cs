/*
 * Shows and edits the administrator account on a settings tab. The tab reads access levels,
 * groups, sequences and the admin user through their setting objects, and shows them in text
 * boxes, labels, two radio buttons and a combo box. The register button writes the edited user id,
 * password and start-monitor choice back. Load and UpdateInformation run the same
 * fetch-then-display order. InitializeControlsItems must rebuild the combo's list for the current
 * status before DispStartMonitor selects a value in it. The admin model keeps a separate group
 * choice and sequence choice, so toggling the radio buttons does not lose the other mode's
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// 中部メニューの[ユーザ管理]画面を表示する。
	/// </summary>
	public class MiddleItemUserAdmin : MiddleItemBase
	{

		#region [定数宣言]

		/// <summary>
		/// 起動時モニタ表示　機器アクセスステイタス: グループ
		/// </summary>
		private const int START_MONITOR_GROUP = 0;

		/// <summary>
		/// 起動時モニタ表示　機器アクセスステイタス: シーケンス
		/// </summary>
		private const int START_MONITOR_SEQUENCE = 1;

		/// <summary>
		/// コンボボックスバインド用データテーブル名
		/// </summary>
		private const string DISPLAY_MEMBER_NAME = "DisplayMember";

		/// <summary>
		/// コンボボックスバインド用データテーブルカラム名
		/// </summary>
		private const string VALUE_MEMBER_NAME = "ValueMember";

		#endregion


		#region [フィールド宣言]

		#region [コントロール等]

		/// <summary>
		/// common
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// leftPanelのTableLayoutPanel
		/// </summary>
		private TableLayoutPanel tblMain;

		/// <summary>
		/// ShowCamera
		/// </summary>
		private Label lblShowCamera;

		/// <summary>
		/// ShowCameraTitle
		/// </summary>
		private Label lblShowCameraTitle;

		/// <summary>
		/// EquipmentAccessUser
		/// </summary>
		private Label lblEquipmentAccessUser;

		/// <summary>
		/// EquipmentAccessUserTitle
		/// </summary>
		private Label lblEquipmentAccessUserTitle;

		/// <summary>
		/// Level
		/// </summary>
		private Label lblLebel;

		/// <summary>
		/// LevelTitle
		/// </summary>
		private Label lblLebelTitle;

		/// <summary>
		/// AdminPasswordパネル
		/// </summary>
		private Panel pnlAdminPassword;

		/// <summary>
		/// AdminPassword
		/// </summary>
		private TextBox txtAdminPassword;

		/// <summary>
		/// AdminPassword
		/// </summary>
		private Label lblAdminPassword;

		/// <summary>
		/// Adminパネル
		/// </summary>
		private Panel pnlAdmin;

		/// <summary>
		/// Admin
		/// </summary>
		private TextBox txtAdmin;

		/// <summary>
		/// Admin
		/// </summary>
		private Label lblAdmin;

		/// <summary>
		/// 登録
		/// </summary>
		private Button btnSet;

		/// <summary>
		/// StartMonitorTitle
		/// </summary>
		private Label lblStartMonitorTitle;

		/// <summary>
		/// StartMonitor ステイタスパネル
		/// </summary>
		private Panel pnlStartMonitor;

		/// <summary>
		/// グループ RadioButton
		/// </summary>
		private RadioButton rdoGroup;

		/// <summary>
		/// グループコンボボックス
		/// </summary>
		private ComboBox cboStartMonitor;

		/// <summary>
		/// シーケンス RadioButton
		/// </summary>
		private RadioButton rdoSequence;

		/// <summary>
		/// リソースファイルを参照するクラスの変数
		/// </summary>
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

		#endregion

		/// <summary>
		/// 設定処理用クラス
		/// </summary>
		private AdminUserSetting _usSetting = new AdminUserSetting();

		/// <summary>
		/// ユーザ情報保持クラス
		/// </summary>
		private AdminUserSettingModel _adminUserInfo = new AdminUserSettingModel();

		/// <summary>
		/// グループ設定処理用クラス
		/// </summary>
		private GroupSetting _grpSetting = new GroupSetting();

		/// <summary>
		/// グループ情報保持クラス
		/// </summary>
		private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();

		/// <summary>
		/// シーケンス設定取得クラス
		/// </summary>
		private SequenceList _seqSetting = new SequenceList();

		/// <summary>
		/// シーケンス構成情報保持クラス
		/// </summary>
		private Collection<SequenceListModel> _sequenceList = new Collection<SequenceListModel>();

		/// <summary>
		/// 機器アクセスユーザ設定処理用クラス
		/// </summary>
		private EquipmentAccessUserSetting _eqpAccessSetting = new EquipmentAccessUserSetting();

		/// <summary>
		/// アクセスレベル情報保持クラス
		/// </summary>
		private SortedList<int, AccessLevelInfo> _eqpAccessList = new SortedList<int, AccessLevelInfo>();

		#endregion


		#region [コンストラクタ/デストラクタ]

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MiddleItemUserAdmin()
		{
			// Builds the controls and wires the Load, CheckedChanged and Click handlers, so every
			// later method can rely on the controls existing.
			InitializeComponent();

			// UserAdminの場合
			this.TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_ADMIN");

		}

		#endregion


		#region [メソッド定義]

		#region [イベント]


		/// <summary>
		/// フォームロードイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void MiddleItemUserAdmin_Load(object sender, EventArgs e)
		{
			// Keeps the current cursor so it can be put back after the reads and display below.
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// アクセスレベル情報取得
			this._eqpAccessSetting.GetEquipmentAccessLevelInfoList(out this._eqpAccessList);

			// グループ情報を取得
			this._grpSetting.GetGroupSetting(out this._groupInfoList);

			// シーケンス情報を取得
			this._seqSetting.GetSequenceList(out this._sequenceList);

			// Admin情報を取得
			this._usSetting.GetAdminUserInfo(out this._adminUserInfo);

			// 初期化処理
			this.InitializeControlsItems(this._adminUserInfo.StartMonitorStatus);

			// 各コントロールに表示
			this.DispAdminUserInfo();

			Cursor.Current = cursor;

		}

		/// <summary>
		/// StartMonitorの機器アクセスステイタスをグループかシーケンスから選択するラジオボタンのチェックイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void rdoStartMonitorStatus_CheckedChanged(object sender, EventArgs e)
		{
			// Only rdoGroup has this handler attached. The two radio buttons share a panel, so
			// switching either way changes rdoGroup.Checked and this one handler runs for both
			// directions.
			int status;
			// When this runs, the combo still holds the list for the previous mode. If group is
			// now checked, the selected value is a sequence number, and the reverse holds for
			// sequence.
			if (this.rdoGroup.Checked)
			{
				// グループが選択された場合は変更前の値（シーケンス用の）をセットする
				status = START_MONITOR_GROUP;
				// SelectedValue can be null, so the save is skipped in that case rather than
				// casting null.
				if (this.cboStartMonitor.SelectedValue != null)
				{
					// Example: sequence 3 is selected and the user clicks group.
					// StartMonitorSequence becomes 3, the list is rebuilt with groups, and
					// DispStartMonitor(0) selects the stored StartMonitorGroup.
					this._adminUserInfo.StartMonitorSequence = (int)this.cboStartMonitor.SelectedValue;
				}
			}
			else
			{
				// シーケンスが選択された場合は変更前の値（グループ用の）をセットする
				status = START_MONITOR_SEQUENCE;
				if (this.cboStartMonitor.SelectedValue != null)
				{
					// Saves the group shown before the switch, so switching back to group restores
					// it.
					this._adminUserInfo.StartMonitorGroup = (int)this.cboStartMonitor.SelectedValue;
				}
			}

			// 初期化処理
			this.InitializeControlsItems(status);

			// コントロールに表示（リストの値を表示）
			this.DispStartMonitor(status);
		}

		/// <summary>
		/// 登録ボタンがクリックされた時の処理
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント引数</param>
		private void btnSet_Click(object sender, EventArgs e)
		{
			// Sessions without the admin flag get an information box, and nothing is validated or
			// written.
			if (!SetupData.Instance.AdminFlag)
			{
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK, MessageBoxIcon.Information,
					MessageBoxDefaultButton.Button1, 0);
				return;
			}

			// The wait cursor covers validation and the database update. Each early return below
			// restores it first.
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 設定前に入力チェックを行う
			if (!this.CheckAdminUserInfo())
			{
				// By this point CheckAdminUserInfo has already turned the failing boxes red, so
				// the message only needs to explain the failure.
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
					this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1, 0);
				Cursor.Current = cursor;
				return;
			}

			// Copies the screen values into _adminUserInfo and returns the update result. 0 means
			// success.
			int result = this.SetAdminUserInfo();
			if (result == 0)
			{
				// Clears red left on the user id box by an earlier failed attempt. The password
				// box colour is handled in CheckAdminUserInfo.
				if (this.txtAdmin.BackColor.Equals(Color.Red))
				{
					this.txtAdmin.BackColor = SystemColors.Window;
				}
			}
			else
			{
				// Any non-zero result marks the user id box red and shows the duplication message.
				this.txtAdmin.BackColor = Color.Red;
				MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
					this._resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1, 0);
				Cursor.Current = cursor;
				return;
			}

			Cursor.Current = cursor;

		}

		#endregion [イベント]


		#region [データ表示メソッド]

		/// <summary>
		/// 他のタブで登録いただいた際に表示を更新するメソッド
		/// </summary>
		public override void UpdateInformation()
		{
			// アクセスレベル情報取得
			this._eqpAccessSetting.GetEquipmentAccessLevelInfoList(out this._eqpAccessList);

			// グループ情報を取得
			this._grpSetting.GetGroupSetting(out this._groupInfoList);

			// シーケンス情報を取得
			this._seqSetting.GetSequenceList(out this._sequenceList);

			// Admin情報を取得
			this._usSetting.GetAdminUserInfo(out this._adminUserInfo);

			// 初期化処理
			this.InitializeControlsItems(this._adminUserInfo.StartMonitorStatus);

			// 各コントロールに表示
			this.DispAdminUserInfo();

		}

		/// <summary>
		/// 各コントロールに値を表示するメソッド
		/// </summary>
		private void DispAdminUserInfo()
		{
			// USER ID
			this.txtAdmin.Text = this._adminUserInfo.UserId;

			// PASSWORD
			this.txtAdminPassword.Text = this._adminUserInfo.Password;

			// Equipment Access User
			AccessLevelInfo ali = new AccessLevelInfo();
			// Looks up the level by the admin's AccessLevel key.
			if (this._eqpAccessList.TryGetValue(this._adminUserInfo.AccessLevel, out ali))
			{
				this.lblEquipmentAccessUser.Text = ali.EquipmentLogId;
			}
			else
			{
				// No matching level empties the label, because String.Remove(0) returns an empty
				// string.
				this.lblEquipmentAccessUser.Text = this.lblEquipmentAccessUser.Text.Remove(0);
			}
			
			// Show Camera
			if (this._adminUserInfo.AdminFlag)
			{
				// The camera label shows a fixed resource text only when the admin flag is set,
				// and is otherwise emptied.
				this.lblShowCamera.Text = this._resourceManager.GetString("USR_CTL_ADMIN_DEFAULT_CAMERA");
			}
			else
			{
				this.lblShowCamera.Text = this.lblShowCamera.Text.Remove(0);
			}

			// Monitor Status
			this.rdoGroup.CheckedChanged -= new System.EventHandler(this.rdoStartMonitorStatus_CheckedChanged);
			// The handler was detached just above, so setting Checked here does not run the
			// save-and-rebuild logic. That logic would otherwise copy the combo's stale value into
			// the model before the stored choice is shown.
			if (this._adminUserInfo.StartMonitorStatus == START_MONITOR_GROUP)
			{
				// Both buttons are set explicitly, and any status other than 0 is treated as
				// sequence.
				this.rdoGroup.Checked = true;
				this.rdoSequence.Checked = false;
			}
			else
			{
				this.rdoGroup.Checked = false;
				this.rdoSequence.Checked = true;
			}
			// Reattaches the handler so later user clicks are handled again.
			this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitorStatus_CheckedChanged);

			// Monitor
			this.DispStartMonitor(this._adminUserInfo.StartMonitorStatus);

		}

		/// <summary>
		/// StartMonitorのグループのコンボボックスに値を表示するメソッド
		/// </summary>
		/// <param name="StartMonitorStatus">起動時モニタステイタス</param>
		private void DispStartMonitor(int StartMonitorStatus)
		{
			// Values below 1 map to 0, the unknown row that InitializeControlsItems always adds
			// first. Example: StartMonitorGroup -1 selects unknown, while 5 selects the group
			// whose CameraGroupSeq is 5.
			if (StartMonitorStatus == START_MONITOR_GROUP)
			{
				// -1を渡されるケースがあるので修正
				this.cboStartMonitor.SelectedValue = (this._adminUserInfo.StartMonitorGroup < 1 ? 0 : this._adminUserInfo.StartMonitorGroup);
			}
			else
			{
				// Same mapping for sequences. A stored SequenceSeq of 0 or less shows the unknown
				// row.
				this.cboStartMonitor.SelectedValue = (this._adminUserInfo.StartMonitorSequence < 1 ? 0 : this._adminUserInfo.StartMonitorSequence);
			}

		}


		#endregion [データ表示メソッド]


		#region [データチェックメソッド]

		/// <summary>
		/// UserIdとUserPasswordをチェックするメソッド
		/// </summary>
		/// <returns>入力エラーが一つでもある場合はfalse</returns>
		private bool CheckAdminUserInfo()
		{
			// Both checks always run, even after the first fails, so one click colours every bad
			// box.
			bool allOK = true;

			CheckUserId cui = new CheckUserId(this.txtAdmin.Text, 4, 14);
			if (!cui.CheckInputData())
			{
				allOK = false;
				// A failing box turns red. A passing box is reset to the window colour only if it
				// is currently red.
				this.txtAdmin.BackColor = Color.Red;
			}
			else
			{
				Color color = this.txtAdmin.BackColor;
				if (color.Equals(Color.Red))
				{
					this.txtAdmin.BackColor = SystemColors.Window;
				}
			}

			CheckUserPassword cup = new CheckUserPassword(this.txtAdminPassword.Text, 4, 8);
			if (!cup.CheckInputData())
			{
				allOK = false;
				// Same colouring rule as the user id box, applied to the password.
				this.txtAdminPassword.BackColor = Color.Red;
			}
			else if (this.txtAdminPassword.BackColor.Equals(Color.Red))
			{
				this.txtAdminPassword.BackColor = SystemColors.Window;
			}

			// True only when both the user id and password checks pass.
			return allOK;
		}

		#endregion [データチェックメソッド]


		#region [データ設定メソッド]

		/// <summary>
		/// Admin情報を用いてを設定テーブルを更新するメソッド
		/// </summary>
		/// <returns> 結果 正常系:０ 異常系: -1 (キー重複はー２)</returns>
		private int SetAdminUserInfo()
		{
			// This initial 0 is always replaced by the update call's result.
			int result = 0;

			// 画面の入力値をそのまま設定
			this._adminUserInfo.UserId = this.txtAdmin.Text;
			this._adminUserInfo.Password = this.txtAdminPassword.Text;
			// The status is taken from rdoGroup alone: checked means group (0), otherwise sequence
			// (1).
			this._adminUserInfo.StartMonitorStatus = (this.rdoGroup.Checked ? START_MONITOR_GROUP : START_MONITOR_SEQUENCE);
			if (this.rdoGroup.Checked)
			{
				// The combo value goes into the field for the current mode. The other mode's
				// stored choice is written back unchanged.
				this._adminUserInfo.StartMonitorGroup = (int)this.cboStartMonitor.SelectedValue;
			}
			else
			{
				this._adminUserInfo.StartMonitorSequence = (int)this.cboStartMonitor.SelectedValue;
			}
			

			// 各テーブルを更新していく
			result = this._usSetting.UpdateAdminUserInfo(this._adminUserInfo);

			// ログインIDを変更する
			SetupData sd = SetupData.Instance;
			// The shared login id is set from the entered user id after the update call, whatever
			// result that call returned.
			sd.UserID = this._adminUserInfo.UserId;

			// The result is passed back unchanged to btnSet_Click, which treats any non-zero value
			// as a duplicate.
			return result;
		}

		#endregion [データ設定メソッド]


		#region [初期化メソッド]

		/// <summary>
		/// Monitorコンボボックスソース設定(煩わしい処理なのでまとめる)
		/// </summary>
		/// <param name="status"> 現在の起動時モニタステイタス</param>
		private void InitializeControlsItems(int status)
		{
			// コンボボックスへの設定のためのDataTableを設定
			DataTable dt = new DataTable("ComboBox");
			// These column names are reused as DisplayMember and ValueMember below, so both places
			// must name the same columns.
			dt.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
			// The value column is int, so the (int) casts on SelectedValue elsewhere receive an
			// int.
			dt.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
			// 最上位にとりあえずUNKNOWNを設定しておく
			dt.Rows.Add(
				this._resourceManager.GetString("EQP_CTL_UNKNOWN"),
				0
				);

			// ステイタスに応じてコンボボックスの項目の値を入力
			if (status == START_MONITOR_GROUP)
			{
				// Group rows use CameraGroupSeq as their value. Example: two groups give three
				// rows, unknown with value 0 followed by both groups.
				foreach (GroupSettingModel grp in this._groupInfoList)
				{
					dt.Rows.Add(
						grp.GroupName,
						grp.CameraGroupSeq
						);
				}
			}
			else
			{
				// Sequence rows use SequenceSeq as their value, after the same leading unknown
				// row.
				foreach (SequenceListModel seq in this._sequenceList)
				{
					dt.Rows.Add(
						seq.SequenceName,
						seq.SequenceSeq
						);
				}
			}

			// Each call binds a new table and replaces the previous list. The selection therefore
			// has to be set again afterwards by DispStartMonitor.
			this.cboStartMonitor.DataSource = dt;
			this.cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
			this.cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;
		}

		#endregion [初期化メソッド]


		/// <summary>
		/// common
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄するかどうか</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the container of designer components only on an explicit dispose, and only
			// when one was created.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);

		}

		/// <summary>
		/// MiddleItemUserAdmin
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserAdmin));
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblStartMonitorTitle = new System.Windows.Forms.Label();
			this.lblShowCamera = new System.Windows.Forms.Label();
			this.lblShowCameraTitle = new System.Windows.Forms.Label();
			this.lblEquipmentAccessUser = new System.Windows.Forms.Label();
			this.lblEquipmentAccessUserTitle = new System.Windows.Forms.Label();
			this.lblLebel = new System.Windows.Forms.Label();
			this.lblLebelTitle = new System.Windows.Forms.Label();
			this.pnlAdminPassword = new System.Windows.Forms.Panel();
			this.txtAdminPassword = new System.Windows.Forms.TextBox();
			this.lblAdminPassword = new System.Windows.Forms.Label();
			this.pnlAdmin = new System.Windows.Forms.Panel();
			this.txtAdmin = new System.Windows.Forms.TextBox();
			this.lblAdmin = new System.Windows.Forms.Label();
			this.pnlStartMonitor = new System.Windows.Forms.Panel();
			this.cboStartMonitor = new System.Windows.Forms.ComboBox();
			this.rdoSequence = new System.Windows.Forms.RadioButton();
			this.rdoGroup = new System.Windows.Forms.RadioButton();
			this.btnSet = new System.Windows.Forms.Button();
			this.tblMain.SuspendLayout();
			this.pnlAdminPassword.SuspendLayout();
			this.pnlAdmin.SuspendLayout();
			this.pnlStartMonitor.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.AccessibleDescription = null;
			this.tblMain.AccessibleName = null;
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.BackgroundImage = null;
			this.tblMain.Controls.Add(this.lblStartMonitorTitle, 0, 5);
			this.tblMain.Controls.Add(this.lblShowCamera, 1, 4);
			this.tblMain.Controls.Add(this.lblShowCameraTitle, 0, 4);
			this.tblMain.Controls.Add(this.lblEquipmentAccessUser, 1, 3);
			this.tblMain.Controls.Add(this.lblEquipmentAccessUserTitle, 0, 3);
			this.tblMain.Controls.Add(this.lblLebel, 1, 2);
			this.tblMain.Controls.Add(this.lblLebelTitle, 0, 2);
			this.tblMain.Controls.Add(this.pnlAdminPassword, 1, 1);
			this.tblMain.Controls.Add(this.lblAdminPassword, 0, 1);
			this.tblMain.Controls.Add(this.pnlAdmin, 1, 0);
			this.tblMain.Controls.Add(this.lblAdmin, 0, 0);
			this.tblMain.Controls.Add(this.pnlStartMonitor, 1, 5);
			this.tblMain.Font = null;
			this.tblMain.Name = "tblMain";
			// 
			// lblStartMonitorTitle
			// 
			this.lblStartMonitorTitle.AccessibleDescription = null;
			this.lblStartMonitorTitle.AccessibleName = null;
			resources.ApplyResources(this.lblStartMonitorTitle, "lblStartMonitorTitle");
			this.lblStartMonitorTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblStartMonitorTitle.ForeColor = System.Drawing.Color.White;
			this.lblStartMonitorTitle.Name = "lblStartMonitorTitle";
			// 
			// lblShowCamera
			// 
			this.lblShowCamera.AccessibleDescription = null;
			this.lblShowCamera.AccessibleName = null;
			resources.ApplyResources(this.lblShowCamera, "lblShowCamera");
			this.lblShowCamera.AutoEllipsis = true;
			this.lblShowCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.lblShowCamera.ForeColor = System.Drawing.Color.Black;
			this.lblShowCamera.Name = "lblShowCamera";
			// 
			// lblShowCameraTitle
			// 
			this.lblShowCameraTitle.AccessibleDescription = null;
			this.lblShowCameraTitle.AccessibleName = null;
			resources.ApplyResources(this.lblShowCameraTitle, "lblShowCameraTitle");
			this.lblShowCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblShowCameraTitle.ForeColor = System.Drawing.Color.White;
			this.lblShowCameraTitle.Name = "lblShowCameraTitle";
			// 
			// lblEquipmentAccessUser
			// 
			this.lblEquipmentAccessUser.AccessibleDescription = null;
			this.lblEquipmentAccessUser.AccessibleName = null;
			resources.ApplyResources(this.lblEquipmentAccessUser, "lblEquipmentAccessUser");
			this.lblEquipmentAccessUser.AutoEllipsis = true;
			this.lblEquipmentAccessUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.lblEquipmentAccessUser.ForeColor = System.Drawing.Color.Black;
			this.lblEquipmentAccessUser.Name = "lblEquipmentAccessUser";
			// 
			// lblEquipmentAccessUserTitle
			// 
			this.lblEquipmentAccessUserTitle.AccessibleDescription = null;
			this.lblEquipmentAccessUserTitle.AccessibleName = null;
			resources.ApplyResources(this.lblEquipmentAccessUserTitle, "lblEquipmentAccessUserTitle");
			this.lblEquipmentAccessUserTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblEquipmentAccessUserTitle.ForeColor = System.Drawing.Color.White;
			this.lblEquipmentAccessUserTitle.Name = "lblEquipmentAccessUserTitle";
			// 
			// lblLebel
			// 
			this.lblLebel.AccessibleDescription = null;
			this.lblLebel.AccessibleName = null;
			resources.ApplyResources(this.lblLebel, "lblLebel");
			this.lblLebel.AutoEllipsis = true;
			this.lblLebel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.lblLebel.ForeColor = System.Drawing.Color.Black;
			this.lblLebel.Name = "lblLebel";
			// 
			// lblLebelTitle
			// 
			this.lblLebelTitle.AccessibleDescription = null;
			this.lblLebelTitle.AccessibleName = null;
			resources.ApplyResources(this.lblLebelTitle, "lblLebelTitle");
			this.lblLebelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblLebelTitle.ForeColor = System.Drawing.Color.White;
			this.lblLebelTitle.Name = "lblLebelTitle";
			// 
			// pnlAdminPassword
			// 
			this.pnlAdminPassword.AccessibleDescription = null;
			this.pnlAdminPassword.AccessibleName = null;
			resources.ApplyResources(this.pnlAdminPassword, "pnlAdminPassword");
			this.pnlAdminPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlAdminPassword.BackgroundImage = null;
			this.pnlAdminPassword.Controls.Add(this.txtAdminPassword);
			this.pnlAdminPassword.Font = null;
			this.pnlAdminPassword.Name = "pnlAdminPassword";
			// 
			// txtAdminPassword
			// 
			this.txtAdminPassword.AccessibleDescription = null;
			this.txtAdminPassword.AccessibleName = null;
			resources.ApplyResources(this.txtAdminPassword, "txtAdminPassword");
			this.txtAdminPassword.BackgroundImage = null;
			this.txtAdminPassword.Name = "txtAdminPassword";
			// 
			// lblAdminPassword
			// 
			this.lblAdminPassword.AccessibleDescription = null;
			this.lblAdminPassword.AccessibleName = null;
			resources.ApplyResources(this.lblAdminPassword, "lblAdminPassword");
			this.lblAdminPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblAdminPassword.ForeColor = System.Drawing.Color.White;
			this.lblAdminPassword.Name = "lblAdminPassword";
			// 
			// pnlAdmin
			// 
			this.pnlAdmin.AccessibleDescription = null;
			this.pnlAdmin.AccessibleName = null;
			resources.ApplyResources(this.pnlAdmin, "pnlAdmin");
			this.pnlAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlAdmin.BackgroundImage = null;
			this.pnlAdmin.Controls.Add(this.txtAdmin);
			this.pnlAdmin.Font = null;
			this.pnlAdmin.Name = "pnlAdmin";
			// 
			// txtAdmin
			// 
			this.txtAdmin.AccessibleDescription = null;
			this.txtAdmin.AccessibleName = null;
			resources.ApplyResources(this.txtAdmin, "txtAdmin");
			this.txtAdmin.BackColor = System.Drawing.SystemColors.Window;
			this.txtAdmin.BackgroundImage = null;
			this.txtAdmin.Name = "txtAdmin";
			// 
			// lblAdmin
			// 
			this.lblAdmin.AccessibleDescription = null;
			this.lblAdmin.AccessibleName = null;
			resources.ApplyResources(this.lblAdmin, "lblAdmin");
			this.lblAdmin.AutoEllipsis = true;
			this.lblAdmin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.lblAdmin.ForeColor = System.Drawing.Color.White;
			this.lblAdmin.Name = "lblAdmin";
			// 
			// pnlStartMonitor
			// 
			this.pnlStartMonitor.AccessibleDescription = null;
			this.pnlStartMonitor.AccessibleName = null;
			resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
			this.pnlStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
			this.pnlStartMonitor.BackgroundImage = null;
			this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
			this.pnlStartMonitor.Controls.Add(this.rdoSequence);
			this.pnlStartMonitor.Controls.Add(this.rdoGroup);
			this.pnlStartMonitor.Font = null;
			this.pnlStartMonitor.Name = "pnlStartMonitor";
			// 
			// cboStartMonitor
			// 
			this.cboStartMonitor.AccessibleDescription = null;
			this.cboStartMonitor.AccessibleName = null;
			resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
			this.cboStartMonitor.BackgroundImage = null;
			this.cboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStartMonitor.FormattingEnabled = true;
			this.cboStartMonitor.Name = "cboStartMonitor";
			// 
			// rdoSequence
			// 
			this.rdoSequence.AccessibleDescription = null;
			this.rdoSequence.AccessibleName = null;
			resources.ApplyResources(this.rdoSequence, "rdoSequence");
			this.rdoSequence.BackgroundImage = null;
			this.rdoSequence.ForeColor = System.Drawing.Color.Black;
			this.rdoSequence.Name = "rdoSequence";
			this.rdoSequence.UseVisualStyleBackColor = true;
			// 
			// rdoGroup
			// 
			this.rdoGroup.AccessibleDescription = null;
			this.rdoGroup.AccessibleName = null;
			resources.ApplyResources(this.rdoGroup, "rdoGroup");
			this.rdoGroup.BackgroundImage = null;
			this.rdoGroup.Checked = true;
			this.rdoGroup.ForeColor = System.Drawing.Color.Black;
			this.rdoGroup.Name = "rdoGroup";
			this.rdoGroup.TabStop = true;
			this.rdoGroup.UseVisualStyleBackColor = true;
			this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitorStatus_CheckedChanged);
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
			// MiddleItemUserAdmin
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.BackgroundImage = null;
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.tblMain);
			this.Name = "MiddleItemUserAdmin";
			this.Load += new System.EventHandler(this.MiddleItemUserAdmin_Load);
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			this.pnlAdminPassword.ResumeLayout(false);
			this.pnlAdminPassword.PerformLayout();
			this.pnlAdmin.ResumeLayout(false);
			this.pnlAdmin.PerformLayout();
			this.pnlStartMonitor.ResumeLayout(false);
			this.pnlStartMonitor.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion [メソッド定義]
	}
}

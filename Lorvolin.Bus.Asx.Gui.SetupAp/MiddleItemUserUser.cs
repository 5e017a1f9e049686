/*
 * Shows the configured users as a list with add, change and delete buttons and a "count / maximum"
 * display, the maximum read once from the MaxUser constant. Load, UpdateInformation, each closed
 * add or change dialog and each completed delete run the same pair of calls in the same order.
 * GetUserInfoList rebuilds the rows from UserSetting and the equipment access levels.
 * InitializeButtonEnabled then reads the fresh row count and selection, so it must come second.
 * Each row's Tag carries its UserSettingDataModel, which GetSelectedUser hands to the dialog or
 * the delete logic, and the button handlers restore the saved cursor on each return path.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// ユーザ一覧ウィンドウのクラス定義です.
	/// </summary>
	public partial class MiddleItemUserUser : MiddleItemBase
	{
		#region フィールド

		/// <summary>ResourceManager</summary>
		private ResourceManager _resourceManager =
			new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
			typeof(MiddleItemUserUser).Assembly);
		/// <summary>設定可能なユーザ最大数</summary>
		private int _maxUserCount = int.Parse(ConstantManager.Instance.GetAsString("MaxUser"));
		/// <summary>ユーザ設定ロジッククラス</summary>
		private UserSetting _userSetting = new UserSetting();
		/// <summary>機器アクセスユーザ設定ロジッククラス</summary>
		private EquipmentAccessUserSetting _equipmentAccessUserSetting = new EquipmentAccessUserSetting();
		/// <summary>ユーザ情報群</summary>
		private Collection<UserSettingDataModel> _userInfoList = new Collection<UserSettingDataModel>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// MiddleItemUserUser クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MiddleItemUserUser()
		{
			// The controls must exist before anything touches them; the tab name comes from the
			// Strings resource rather than from the designer resources.
			InitializeComponent();

			// 中ウィンドウのタブ表示名を設定.
			this.TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_USER");
		}
		#endregion

		#region 画面フォーム上のイベント

		/// <summary>
		/// 「MiddleItemUserUser」フォームのLoadイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void MiddleItemUserUser_Load(object sender, EventArgs e)
		{
			// 最大ユーザ数設定
			lblMaximumCount.Text = _maxUserCount.ToString();
			//画面初期設定（ユーザ情報）
			GetUserInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}

		/// <summary>
		/// 「btnAdd」ボタンのClickイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			Cursor cur = Cursor.Current;
			// The cursor saved on the line above is put back at the end, so the wait cursor covers
			// the dialog and the reload.
			Cursor.Current = Cursors.WaitCursor;

			// ユーザ登録ダイアログを表示
			MiddleItemUserRegisterForm userRegisterForm;
			userRegisterForm = new MiddleItemUserRegisterForm();
			// The dialog's result is ignored, so the list is reloaded whether or not a user was
			// saved.
			userRegisterForm.ShowDialog();

			// 画面の再描画
			userRegisterForm.Dispose();
			//ユーザ情報を取得して画面に表示
			GetUserInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			Cursor.Current = cur;
		}

		/// <summary>
		/// 「btnUpdate」ボタンのClickイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//選択アイテム取得
			Collection<UserSettingDataModel> selectedItemList = GetSelectedUser();
			// 変更は1ユーザずつ
			if (selectedItemList.Count != 1)
			{
				// The button is enabled only for exactly one row, but this guard also stops a call
				// with 0 or 2 or more rows selected, restoring the cursor before returning.
				Cursor.Current = cur;
				return;
			}
			// ユーザ変更ダイアログを表示
			MiddleItemUserRegisterForm userRegisterForm;
			// The model taken from the row's Tag is passed in, so the dialog edits that user
			// instead of creating one.
			userRegisterForm = new MiddleItemUserRegisterForm(selectedItemList[0]);
			userRegisterForm.ShowDialog();

			// 画面の再描画
			userRegisterForm.Dispose();
			// Sets the wait cursor again for the reload that follows the closed dialog.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//ユーザ情報を取得して画面に表示
			GetUserInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			System.Windows.Forms.Cursor.Current = cur;
		}

		/// <summary>
		/// 「btnDelete」ボタンのClickイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// カーソルを待機中にする
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//権限チェック
			if (!SetupData.Instance.AdminFlag)
			{
				// Only users with the admin flag may delete; others get this notice before the
				// selection is even read.
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1);

				Cursor.Current = cur;
				return;
			}

			//選択アイテム取得
			Collection<UserSettingDataModel> selectedItemList = GetSelectedUser();

			// 管理者ユーザは削除できない
			foreach (UserSettingDataModel user in selectedItemList)
			{
				// One admin user anywhere in the selection blocks the whole delete; for example,
				// selecting three users where one is admin deletes none of them.
				if (user.AdminFlag)
				{
					MessageBox.Show(_resourceManager.GetString("USR_MSG_TEXT_ADMIN_NOT_DELETE"),
						_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
					Cursor.Current = cur;
					return;
				}
			}

			// 自動ログインするユーザは削除できない
			if (_userSetting.ConfirmUserInfoUsage(selectedItemList) != (int)AsDBDataManager.RetCommunication.Success)
			{
				// ConfirmUserInfoUsage judges the whole selection at once; any result other than
				// Success stops the delete.
				MessageBox.Show(_resourceManager.GetString("USR_MSG_TEXT_AUTO_LOGON_NOT_DELETE"),
					_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
				Cursor.Current = cur;
				return;
			}

			// ユーザ情報削除処理
			DialogResult resultDelete = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
				_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2,
				0);
			// Button2 is the default, so pressing Enter cancels; only an explicit OK goes on to
			// delete.
			if (resultDelete == DialogResult.Cancel)
			{
				Cursor.Current = cur;
				return;
			}

			//削除処理
			_userSetting.DeleteUserInfo(selectedItemList);

			//ユーザ情報を取得して画面に表示
			GetUserInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			Cursor.Current = cur;
		}

		/// <summary>
		/// 「lvwUserList」の選択変更されたときに発生するイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void lvwUserList_SelectedIndexChanged(object sender, EventArgs e)
		{
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}
		#endregion

		#region メソッド

		/// <summary>
		/// 更新処理
		/// </summary>
		public override void UpdateInformation()
		{
			//ユーザ情報を取得して画面に表示
			GetUserInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}

		#region 画面再描画処理

		/// <summary>
		/// ユーザ情報の取得
		/// </summary>
		private void GetUserInfoList()
		{
			//情報一覧の初期化
			lvwUserList.Items.Clear();

			//機器アクセスユーザの取得
			SortedList<int, AccessLevelInfo> accessLevels;
			// Access levels are loaded first so each user's AccessLevel can be turned into an
			// equipment id for the third column; this call's return value is not checked.
			_equipmentAccessUserSetting.GetEquipmentAccessLevelInfoList(out accessLevels);

			//リストから取得
			if (_userSetting.GetUserList(out _userInfoList) == (int)AsDBDataManager.RetCommunication.Success)
			{
				//ユーザ情報表示
				ListViewItem lvItem;
				// Reached only when GetUserList returns Success; otherwise the cleared list stays
				// empty and the count label shows 0.
				foreach (UserSettingDataModel tmpSetupInfo in _userInfoList)
				{
					//リストビューの作成（ユーザID・レベル・機器アクセスユーザ）
					lvItem = new ListViewItem();
					lvItem.Text = tmpSetupInfo.UserId;
					// The format is the resource text with "0" appended; for example, a resource
					// text of "Lv" gives "Lv0", which shows level 3 as "Lv3", and the null
					// provider means the current culture.
					lvItem.SubItems.Add(tmpSetupInfo.OperateLevel.ToString(_resourceManager.GetString("COM_CTL_LV") + 0, null));
					// A user whose AccessLevel has no matching entry gets an empty third column.
					lvItem.SubItems.Add(accessLevels.ContainsKey(tmpSetupInfo.AccessLevel) ? accessLevels[tmpSetupInfo.AccessLevel].EquipmentLogId : string.Empty);
					// GetSelectedUser reads the model back from Tag, so rows must always carry it.
					lvItem.Tag = tmpSetupInfo;
					//リストビューに追加する
					lvwUserList.Items.Add(lvItem);
				}
			}

			//ユーザ数
			lblCount.Text = lvwUserList.Items.Count.ToString();
		}

		/// <summary>
		/// リストビュー選択取得
		/// </summary>
		/// <returns>選択されたユーザ情報リスト</returns>
		private Collection<UserSettingDataModel> GetSelectedUser()
		{
			//返却用情報
			Collection<UserSettingDataModel> selectedItemList = new Collection<UserSettingDataModel>();

			// Models come back in SelectedItems order, and an empty collection is returned when
			// nothing is selected.
			foreach (ListViewItem lvItem in lvwUserList.SelectedItems)
			{
				selectedItemList.Add((UserSettingDataModel)lvItem.Tag);
			}
			return selectedItemList;
		}
		#endregion

		#region ボタンの有効無効

		/// <summary>
		/// ボタンの有効化
		/// </summary>
		private void InitializeButtonEnabled()
		{
			//ユーザ数
			btnAdd.Enabled = (lvwUserList.Items.Count < _maxUserCount);

			//ユーザ選択リスト
			if (lvwUserList.SelectedIndices.Count < 1)
			{
				// With no row selected there is nothing to change or delete.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
			}
			else if (lvwUserList.SelectedIndices.Count > 1)
			{
				// Delete can act on several users at once, but change handles only one.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = true;
			}
			else
			{
				// Exactly one row is selected, so both change and delete apply.
				btnUpdate.Enabled = true;
				btnDelete.Enabled = true;
			}
		}
		#endregion
		#endregion
	}
}

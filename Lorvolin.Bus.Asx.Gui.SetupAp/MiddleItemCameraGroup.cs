/*
 * Shows the camera groups in a list with add, change and delete buttons. Load, each button and
 * UpdateInformation all call GetGroupInfoList before InitializeButtonEnabled, because button state
 * depends on the item count and selection that the reload resets. Each list item's Tag holds its
 * GroupSettingModel, and GetSelectedGroup reads it back for the change and delete actions. Adding
 * and changing open the register dialog modally. Deleting checks the admin flag, warns when the
 * groups are in use, asks for confirmation and then deletes through GroupSetting.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// カメラグループウィンドウのクラス定義です.
	/// </summary>
	public partial class MiddleItemCameraGroup : MiddleItemBase
	{
		#region フィールド

		/// <summary>ResourceManager</summary>
		private ResourceManager _resourceManager =
			new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
			typeof(MiddleItemCameraGroup).Assembly);
		/// <summary>設定可能なグループ最大数</summary>
		private int _maxGroupCount = int.Parse(ConstantManager.Instance.GetAsString("MaxGroup"));
		/// <summary>グループ設定ロジッククラス</summary>
		private GroupSetting _groupSetting = new GroupSetting();
		/// <summary>グループ情報群</summary>
		private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// MiddleItemCameraGroup クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MiddleItemCameraGroup()
		{
			InitializeComponent();

			// 中ウィンドウのタブ表示名を設定.
			this.TabName = _resourceManager.GetString("CAM_CTL_MIDDLE_TITLE_GROUP");
		}
		#endregion

		#region 画面フォーム上のイベント

		/// <summary>
		/// 「MiddleItemCameraGroup」フォームのLoadイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void MiddleItemCameraGroup_Load(object sender, EventArgs e)
		{
			// 最大グループ数設定
			lblMaximumCount.Text = _maxGroupCount.ToString();
			//画面初期設定（グループ情報）
			GetGroupInfoList();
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
			// The previous cursor is saved so that it can be restored on every exit path.
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// グループ登録ダイアログを表示
			MiddleItemCameraGroupRegisterForm cameraGroupRegisterForm;
			cameraGroupRegisterForm = new MiddleItemCameraGroupRegisterForm();
			// ShowDialog blocks until the dialog closes, and a form shown this way is not disposed
			// on close, so it is disposed explicitly before the list is reloaded.
			cameraGroupRegisterForm.ShowDialog();

			// 画面の再描画
			cameraGroupRegisterForm.Dispose();
			//グループ情報を取得して画面に表示
			GetGroupInfoList();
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
			Collection<GroupSettingModel> selectedItemList = GetSelectedGroup();
			// 変更は1グループずつ
			if (selectedItemList.Count != 1)
			{
				// InitializeButtonEnabled enables this button only when exactly one group is
				// selected, so this return only guards other selection counts.
				Cursor.Current = cur;
				return;
			}
			// グループ変更ダイアログを表示
			MiddleItemCameraGroupRegisterForm cameraGroupRegisterForm;
			// Passing the selected model opens the dialog on that group instead of a new one.
			cameraGroupRegisterForm = new MiddleItemCameraGroupRegisterForm(selectedItemList[0]);
			cameraGroupRegisterForm.ShowDialog();

			// 画面の再描画
			cameraGroupRegisterForm.Dispose();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//グループ情報を取得して画面に表示
			GetGroupInfoList();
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
				// A non-admin user only gets a message; nothing is deleted.
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1);

				Cursor.Current = cur;
				return;
			}

			//選択アイテム取得
			Collection<int> selectedSeqList = new Collection<int>();
			// Several groups can be selected, and every selected CameraGroupSeq is collected for
			// one delete call.
			foreach (GroupSettingModel group in GetSelectedGroup())
			{
				selectedSeqList.Add(group.CameraGroupSeq);
			}

			//影響メッセージ表示（シーケンス・システム設定・ユーザで使用中のグループ）
			if (_groupSetting.ConfirmSequenceUsage(selectedSeqList) != 0 ||
				_groupSetting.ConfirmSystemSettingAndUserUsage(selectedSeqList) != 0)
			{
				// The impact warning appears only when a usage check returns nonzero, and the
				// second check is skipped if the first is nonzero; Button2 (Cancel) is the
				// default, so pressing Enter aborts.
				if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
						_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button2,
						0) == DialogResult.Cancel)
				{
					Cursor.Current = cur;
					return;
				}
			}

			// カメラグループ設定情報削除処理
			DialogResult resultDelete = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
				_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2,
				0);
			// This final confirmation is shown even when no usage was found.
			if (resultDelete == DialogResult.Cancel)
			{
				Cursor.Current = cur;
				return;
			}

			//削除処理
			_groupSetting.DeleteGroupSetting(selectedSeqList);

			//グループ情報を取得して画面に表示
			GetGroupInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			Cursor.Current = cur;
		}

		/// <summary>
		/// 「lvwGroupList」の選択変更されたときに発生するイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void lvwGroupList_SelectedIndexChanged(object sender, EventArgs e)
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
			//グループ情報を取得して画面に表示
			GetGroupInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}

		#region 画面再描画処理

		/// <summary>
		/// グループ情報の取得
		/// </summary>
		private void GetGroupInfoList()
		{
			//情報一覧の初期化
			lvwGroupList.Items.Clear();

			//リストから取得
			if (_groupSetting.GetGroupSetting(out _groupInfoList) == 0)
			{
				//グループ情報表示
				ListViewItem lvItem;
				// This loop runs only when GetGroupSetting returns 0; otherwise the list stays
				// empty and the count label shows 0.
				foreach (GroupSettingModel tmpSetupInfo in _groupInfoList)
				{
					//リストビューの作成
					lvItem = new ListViewItem();
					lvItem.Text = tmpSetupInfo.GroupName;
					// The model is stored in Tag so that the selection handlers can recover it
					// without searching _groupInfoList.
					lvItem.Tag = tmpSetupInfo;
					//リストビューに追加する
					lvwGroupList.Items.Add(lvItem);
				}
			}

			//グループ数
			lblCount.Text = lvwGroupList.Items.Count.ToString();
		}

		/// <summary>
		/// リストビュー選択取得
		/// </summary>
		/// <returns>選択されたグループ情報リスト</returns>
		private Collection<GroupSettingModel> GetSelectedGroup()
		{
			//返却用情報
			Collection<GroupSettingModel> selectedItemList = new Collection<GroupSettingModel>();

			// Tags are cast back to GroupSettingModel, which holds because GetGroupInfoList is the
			// only place shown that adds items.
			foreach (ListViewItem lvItem in lvwGroupList.SelectedItems)
			{
				selectedItemList.Add((GroupSettingModel)lvItem.Tag);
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
			//グループ数
			btnAdd.Enabled = (lvwGroupList.Items.Count < _maxGroupCount);

			//グループ選択リスト
			if (lvwGroupList.SelectedIndices.Count < 1)
			{
				// With no selection, both buttons are off; with several, only delete is on; with
				// exactly one, both are on. For example, with a maximum of 20 and 20 groups
				// listed, Add is also disabled.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
			}
			else if (lvwGroupList.SelectedIndices.Count > 1)
			{
				btnUpdate.Enabled = false;
				btnDelete.Enabled = true;
			}
			else
			{
				btnUpdate.Enabled = true;
				btnDelete.Enabled = true;
			}
		}
		#endregion
		#endregion
	}
}

/*
 * Dialog that registers or edits a camera sequence: a name plus an ordered list of camera groups
 * that share one screen split count. The constructor chosen fixes add or update mode. Load fills
 * the name, the sequence list and the split combo from the model, then lists the groups that can
 * be chosen for that split count. Add, Remove, Up and Down edit lvwSequenceGroupList, whose item
 * Tags hold SequenceSettingInfoModel entries. btnSet checks the admin flag and the input, builds a
 * new model numbered in list order, and calls add or update on SequenceSetting.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// カメラシーケンス登録画面クラス
	/// </summary>
	public partial class MiddleItemCameraSequenceRegisterForm : Form
	{
		#region 定数

		/// <summary>画面分割数（表示分割数コンボボックスの並び順）</summary>
		private static readonly SettingScreenCount[] SCREEN_COUNTS =
			{ SettingScreenCount.Screen1, SettingScreenCount.Screen4, SettingScreenCount.Screen9, SettingScreenCount.Screen16 };

		/// <summary>新規登録時の画面分割数（4画面）</summary>
		private const int DEFAULT_SCREEN_INDEX = 1;

		/// <summary>シーケンス名の最大文字数</summary>
		private const int MAX_SEQUENCE_NAME_LENGTH = 16;

		/// <summary>登録結果：シーケンス名重複</summary>
		private const int RESULT_DUPLICATION = 2;

		#endregion 定数

		#region フィールド

		/// <summary>リソースファイル</summary>
		private readonly ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraSequenceRegisterForm).Assembly);

		/// <summary>設定タイプ別メッセージ</summary>
		private SetupEditType _EditType;

		/// <summary>シーケンス設定ロジック呼出し</summary>
		private SequenceSetting _sequenceSetting = new SequenceSetting();

		/// <summary>シーケンス登録情報</summary>
		private SequenceSettingModel _sequenceInfo = new SequenceSettingModel();

		#endregion フィールド

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ（登録用）
		/// </summary>
		public MiddleItemCameraSequenceRegisterForm()
		{
			InitializeComponent();
			_EditType = SetupEditType.AddType;
			// Gives Load an empty name to put in the text box for a new sequence.
			_sequenceInfo.SequenceName = string.Empty;
		}

		/// <summary>
		/// コンストラクタ（変更用）
		/// </summary>
		/// <param name="sequence">変更するシーケンス</param>
		public MiddleItemCameraSequenceRegisterForm(SequenceSettingModel sequence)
		{
			InitializeComponent();
			_EditType = SetupEditType.UpdateType;
			// Load reads this model to fill the screen. SetSequenceInfo reuses only its
			// SequenceSeq, because btnSet sends a newly built model rather than editing this one.
			_sequenceInfo = sequence;
		}

		#endregion コンストラクタ

		#region イベントメソッド

		/// <summary>
		/// Loadイベント
		/// </summary>
		private void MiddleItemCameraSequenceRegisterForm_Load(object sender, EventArgs e)
		{
			Cursor cursor = Cursor.Current;
			// The previous cursor is restored at the end of Load.
			Cursor.Current = Cursors.WaitCursor;

			// シーケンス名
			this.txtSequenceName.Text = _sequenceInfo.SequenceName;

			// 画面分割数：登録済みのグループの分割数、新規は4画面
			int screenIndex = DEFAULT_SCREEN_INDEX;
			// The split count comes from the first group only. An empty sequence keeps index 1,
			// which is 4 screens.
			if (_sequenceInfo.ColSequenceSetting.Count > 0)
			{
				// IndexOf maps the stored count to a combo position. For example, a first group
				// with count Screen9 gives 2; a value not in SCREEN_COUNTS gives -1 and keeps the
				// default.
				int index = Array.IndexOf(SCREEN_COUNTS, (SettingScreenCount)_sequenceInfo.ColSequenceSetting[0].ScreenCount);
				if (index >= 0)
				{
					screenIndex = index;
				}
			}

			// シーケンスのグループ（並び順）
			this.lvwSequenceGroupList.Items.Clear();
			// The list is filled before the combo is set; the unhook below keeps that order from
			// wiping it.
			foreach (SequenceSettingInfoModel info in _sequenceInfo.ColSequenceSetting)
			{
				AddSequenceGroupItem(info);
			}

			// The handler is detached because it clears lvwSequenceGroupList, which would drop the
			// groups just loaded.
			this.cboScreenCount.SelectedIndexChanged -= new EventHandler(this.cboScreenCount_SelectedIndexChanged);
			this.cboScreenCount.SelectedIndex = screenIndex;
			// Reattached so later user changes to the split count run the handler again.
			this.cboScreenCount.SelectedIndexChanged += new EventHandler(this.cboScreenCount_SelectedIndexChanged);

			// 選択できるグループ
			DispGroupList();
			// Nothing is selected yet, so this disables Add, Remove, Up and Down.
			InitializeButtonEnabled();

			Cursor.Current = cursor;
		}

		/// <summary>
		/// 画面分割数の変更：グループ一覧を入れ替え、分割数の異なるグループをシーケンスから外す
		/// </summary>
		private void cboScreenCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The whole sequence list is cleared, so the sequence only ever holds groups picked
			// under the current split count.
			this.lvwSequenceGroupList.Items.Clear();
			// Lists the groups for the new count, read through GetScreenCount.
			DispGroupList();
			InitializeButtonEnabled();
		}

		/// <summary>
		/// 追加ボタン：選択したグループをシーケンスの末尾に追加する
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Each selected group is appended in selection order. Nothing checks whether it is
			// already in the sequence, so a group can appear more than once.
			foreach (ListViewItem item in this.lvwGroupList.SelectedItems)
			{
				// DispGroupList put the GroupSettingModel in Tag.
				GroupSettingModel group = (GroupSettingModel)item.Tag;
				SequenceSettingInfoModel info = new SequenceSettingInfoModel();
				info.CameraGroupSeq = group.CameraGroupSeq;
				info.GroupName = group.GroupName;
				// OrderSeq is not set here; SetSequenceInfo numbers the entries from their final
				// list positions.
				info.ScreenCount = group.ScreenCount;
				AddSequenceGroupItem(info);
			}
			InitializeButtonEnabled();
		}

		/// <summary>
		/// 削除ボタン：選択したグループをシーケンスから外す
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Walks backward over the selection, so removing one item never shifts the items still
			// to be removed. For example, with selections 1 and 3, index 3 is removed first, then
			// 1.
			for (int i = this.lvwSequenceGroupList.SelectedIndices.Count - 1; i >= 0; i--)
			{
				this.lvwSequenceGroupList.Items.RemoveAt(this.lvwSequenceGroupList.SelectedIndices[i]);
			}
			InitializeButtonEnabled();
		}

		/// <summary>
		/// 上へボタン：選択したグループの順番を1つ前にする
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			// -1 moves the single selected entry one place toward the top.
			MoveSequenceGroupItem(-1);
		}

		/// <summary>
		/// 下へボタン：選択したグループの順番を1つ後にする
		/// </summary>
		private void btnDown_Click(object sender, EventArgs e)
		{
			// +1 moves it one place toward the bottom.
			MoveSequenceGroupItem(1);
		}

		/// <summary>
		/// 一覧の選択変更
		/// </summary>
		private void lvwList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both lists share this handler, so a change in either one refreshes every button.
			InitializeButtonEnabled();
		}

		/// <summary>
		/// 設定ボタンイベント
		/// </summary>
		private void btnSet_Click(object sender, EventArgs e)
		{
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 操作権限をチェックする
			if (SetupData.Instance.AdminFlag == false)
			{
				// Without admin rights a message is shown and nothing is checked or saved.
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				Cursor.Current = cursor;
				return;
			}

			// 入力チェック
			if (CheckSequenceInfo() == false)
			{
				// CheckSequenceInfo has already marked the bad fields red.
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
					_resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				Cursor.Current = cursor;
				return;
			}

			// The model is built only after the checks pass, so it always has a name and at least
			// one group.
			SequenceSettingModel sequence = SetSequenceInfo();

			int result;
			// The mode comes from the constructor that was used.
			if (_EditType == SetupEditType.AddType)
			{
				// 登録処理
				result = _sequenceSetting.AddSequenceInfo(sequence);
			}
			else
			{
				// 更新処理
				result = _sequenceSetting.UpdateSequenceInfo(sequence);
			}

			// Only the duplication code (2) keeps the dialog open with the name marked red. Any
			// other result falls through and closes with OK.
			if (result == RESULT_DUPLICATION)
			{
				this.txtSequenceName.BackColor = Color.Red;
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
					_resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Cursor.Current = cursor;
				return;
			}

			Cursor.Current = cursor;
			// Set before Close so the code that showed the dialog can see OK. Cancel closes
			// without setting it.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンイベント
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without saving.
			this.Close();
		}

		#endregion イベントメソッド

		#region 内部メソッド

		/// <summary>
		/// 選択中の画面分割数のグループ一覧を表示する
		/// </summary>
		private void DispGroupList()
		{
			this.lvwGroupList.Items.Clear();
			Collection<GroupSettingModel> groupList;
			// A return value of 0 is the only case that fills the list; any other value leaves it
			// empty.
			if (_sequenceSetting.GetSequenceSettingGroupList(GetScreenCount(), out groupList) == 0)
			{
				foreach (GroupSettingModel group in groupList)
				{
					ListViewItem item = new ListViewItem(group.GroupName);
					item.Tag = group;
					this.lvwGroupList.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// 選択中の画面分割数
		/// </summary>
		private SettingScreenCount GetScreenCount()
		{
			int index = this.cboScreenCount.SelectedIndex;
			// Before the combo has a selection (-1), this falls back to Screen4. For example,
			// index 3 gives Screen16.
			return (index < 0) ? SCREEN_COUNTS[DEFAULT_SCREEN_INDEX] : SCREEN_COUNTS[index];
		}

		/// <summary>
		/// シーケンスのグループ一覧に1行追加する
		/// </summary>
		private void AddSequenceGroupItem(SequenceSettingInfoModel info)
		{
			ListViewItem item = new ListViewItem(info.GroupName);
			item.Tag = info;
			// The Tag keeps the full entry so SetSequenceInfo can rebuild it.
			this.lvwSequenceGroupList.Items.Add(item);
		}

		/// <summary>
		/// 選択したグループの順番を移動する
		/// </summary>
		/// <param name="offset">-1：前へ / 1：後へ</param>
		private void MoveSequenceGroupItem(int offset)
		{
			// A move needs exactly one selected entry; none or several do nothing.
			if (this.lvwSequenceGroupList.SelectedIndices.Count != 1)
			{
				return;
			}
			int index = this.lvwSequenceGroupList.SelectedIndices[0];
			int newIndex = index + offset;
			// Stops at the ends. For example, Up on index 0 gives -1, and the method returns.
			if (newIndex < 0 || newIndex >= this.lvwSequenceGroupList.Items.Count)
			{
				return;
			}
			ListViewItem item = this.lvwSequenceGroupList.Items[index];
			this.lvwSequenceGroupList.Items.RemoveAt(index);
			// Remove then insert. For example, Up on index 2 removes the item and puts it back at
			// 1.
			this.lvwSequenceGroupList.Items.Insert(newIndex, item);
			// Reselects the moved item so the next Up or Down press and the button states follow
			// it.
			item.Selected = true;
			InitializeButtonEnabled();
		}

		/// <summary>
		/// ボタンの有効化
		/// </summary>
		private void InitializeButtonEnabled()
		{
			this.btnAdd.Enabled = (this.lvwGroupList.SelectedItems.Count > 0);
			this.btnRemove.Enabled = (this.lvwSequenceGroupList.SelectedItems.Count > 0);
			// The && below stops SelectedIndices[0] from being read when nothing is selected.
			bool oneSelected = (this.lvwSequenceGroupList.SelectedIndices.Count == 1);
			this.btnUp.Enabled = oneSelected && this.lvwSequenceGroupList.SelectedIndices[0] > 0;
			// Down is enabled only when the selected entry is not the last one, for example index
			// 1 in a list of 3.
			this.btnDown.Enabled = oneSelected && this.lvwSequenceGroupList.SelectedIndices[0] < this.lvwSequenceGroupList.Items.Count - 1;
		}

		/// <summary>
		/// 設定入力情報のチェック（シーケンス名、グループが1つ以上）
		/// </summary>
		/// <returns>True:正常 / false:エラー</returns>
		private bool CheckSequenceInfo()
		{
			bool ret = true;

			// The length bounds are 1 and 16, the same as the text box MaxLength.
			CheckStringName checkText = new CheckStringName(this.txtSequenceName.Text, 1, MAX_SEQUENCE_NAME_LENGTH);
			if (checkText.CheckInputData() == false)
			{
				ret = false;
				this.txtSequenceName.BackColor = Color.Red;
			}
			else if (this.txtSequenceName.BackColor.Equals(Color.Red))
			{
				// Only a field that was marked red is reset, so other colors are left alone.
				this.txtSequenceName.BackColor = SystemColors.Window;
			}

			// A sequence with no groups fails.
			if (this.lvwSequenceGroupList.Items.Count == 0)
			{
				ret = false;
				this.lvwSequenceGroupList.BackColor = Color.Red;
			}
			else if (this.lvwSequenceGroupList.BackColor.Equals(Color.Red))
			{
				this.lvwSequenceGroupList.BackColor = SystemColors.Window;
			}

			// Both checks always run, so both fields get marked in one press.
			return ret;
		}

		/// <summary>
		/// 画面の入力からシーケンス情報を作成する
		/// </summary>
		/// <returns>シーケンス情報</returns>
		private SequenceSettingModel SetSequenceInfo()
		{
			SequenceSettingModel sequence = new SequenceSettingModel();
			sequence.SequenceSeq = _sequenceInfo.SequenceSeq;
			sequence.SequenceName = this.txtSequenceName.Text;

			int order = 1;
			foreach (ListViewItem item in this.lvwSequenceGroupList.Items)
			{
				SequenceSettingInfoModel info = (SequenceSettingInfoModel)item.Tag;
				SequenceSettingInfoModel newInfo = new SequenceSettingInfoModel();
				newInfo.CameraGroupSeq = info.CameraGroupSeq;
				newInfo.GroupName = info.GroupName;
				newInfo.ScreenCount = info.ScreenCount;
				// Numbers follow list order from 1. For example, three entries get 1, 2 and 3.
				newInfo.OrderSeq = order++;
				sequence.ColSequenceSetting.Add(newInfo);
			}
			return sequence;
		}

		#endregion 内部メソッド
	}
}

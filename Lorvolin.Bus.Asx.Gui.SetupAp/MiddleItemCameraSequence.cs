/*
 * Shows the stored camera sequences in a list view, with the row count next to a configured
 * maximum, and lets the user add, edit or delete them. Load, UpdateInformation and each completed
 * add, edit or delete do two things in this order: they rebuild the rows through
 * GetSequenceInfoList, then recompute button states in InitializeButtonEnabled, whose rules read
 * the freshly filled list. Each row carries its SequenceSettingModel in Tag, which is how a
 * selection becomes models for the edit dialog and for deletion.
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
	/// カメラシーケンスウィンドウのクラス定義です.
	/// </summary>
	public partial class MiddleItemCameraSequence : MiddleItemBase
	{
		#region フィールド

		/// <summary>ResourceManager</summary>
		private ResourceManager _resourceManager =
			new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
			typeof(MiddleItemCameraGroup).Assembly);
		/// <summary>設定可能なシーケンス最大数</summary>
		private int _maxSequenceCount = int.Parse(ConstantManager.Instance.GetAsString("MaxSequence"));
		/// <summary>シーケンス設定ロジッククラス</summary>
		private SequenceSetting _sequenceSetting = new SequenceSetting();
		/// <summary>シーケンス情報群</summary>
		private Collection<SequenceSettingModel> _sequenceInfoList = new Collection<SequenceSettingModel>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// MiddleItemCameraSequence クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MiddleItemCameraSequence()
		{
			// InitializeComponent creates the child controls, so it has to run first. The tab
			// caption is then read from CAM_CTL_MIDDLE_TITLE_SEQUENCE.
			InitializeComponent();

			// 中ウィンドウのタブ表示名を設定.
			this.TabName = _resourceManager.GetString("CAM_CTL_MIDDLE_TITLE_SEQUENCE");
		}
		#endregion

		#region 画面フォーム上のイベント

		/// <summary>
		/// 「MiddleItemCameraSequence」フォームのLoadイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void MiddleItemCameraSequence_Load(object sender, EventArgs e)
		{
			// 最大シーケンス数設定
			lblMaximumCount.Text = _maxSequenceCount.ToString();
			//画面初期設定（シーケンス情報）
			GetSequenceInfoList();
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
			// The previous cursor is kept so it can be put back after the wait cursor.
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// シーケンス登録ダイアログを表示
			MiddleItemCameraSequenceRegisterForm cameraSequenceRegisterForm;
			cameraSequenceRegisterForm = new MiddleItemCameraSequenceRegisterForm();
			// ShowDialog blocks until the register dialog closes, so the reload below sees
			// whatever it saved. A form shown modally is not disposed when it closes, hence the
			// explicit Dispose.
			cameraSequenceRegisterForm.ShowDialog();

			// 画面の再描画
			cameraSequenceRegisterForm.Dispose();
			//シーケンス情報を取得して画面に表示
			GetSequenceInfoList();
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
			Collection<SequenceSettingModel> selectedItemList = GetSelectedSequence();
			// With more than one row selected, no dialog is shown, because only one sequence can
			// be edited at a time.
			if (selectedItemList.Count > 1)
			{
				return;
			}
			// シーケンス変更ダイアログを表示
			MiddleItemCameraSequenceRegisterForm cameraSequenceRegisterForm;
			// InitializeButtonEnabled enables this button only while exactly one row is selected,
			// which is what lets this read index 0.
			cameraSequenceRegisterForm = new MiddleItemCameraSequenceRegisterForm(selectedItemList[0]);
			cameraSequenceRegisterForm.ShowDialog();

			// 画面の再描画
			cameraSequenceRegisterForm.Dispose();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//シーケンス情報を取得して画面に表示
			GetSequenceInfoList();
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
				// Only administrators, as flagged in SetupData, may delete. Others get an
				// information box and nothing changes.
				MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1);

				Cursor.Current = cur;
				return;
			}

			//選択アイテム取得
			Collection<SequenceSettingModel> selectedItemList = GetSelectedSequence();

			//影響メッセージ表示
			if (_sequenceSetting.ConfirmSystemSettingSequenceInfoUsage(selectedItemList) != 0)
			{
				// A nonzero result from ConfirmSystemSettingSequenceInfoUsage adds a warning
				// prompt before the usual delete confirmation. Both prompts default to Cancel
				// (Button2), and Cancel at either one restores the cursor and deletes nothing.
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

			// カメラシーケンス設定情報削除処理
			DialogResult resultDelete = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
				_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2,
				0);
			if (resultDelete == DialogResult.Cancel)
			{
				Cursor.Current = cur;
				return;
			}

			//削除処理
			_sequenceSetting.DeleteSequenceInfo(selectedItemList);

			//シーケンス情報を取得して画面に表示
			GetSequenceInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			Cursor.Current = cur;
		}

		/// <summary>
		/// 「lvwSequenceList」の選択変更されたときに発生するイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void lvwSequenceList_SelectedIndexChanged(object sender, EventArgs e)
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
			//シーケンス情報を取得して画面に表示
			GetSequenceInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}

		#region 画面再描画処理

		/// <summary>
		/// シーケンス情報の取得
		/// </summary>
		private void GetSequenceInfoList()
		{
			//情報一覧の初期化
			lvwSequenceList.Items.Clear();

			//リストから取得
			if (_sequenceSetting.GetSequenceList(out _sequenceInfoList) == 0)
			{
				//シーケンス情報表示
				ListViewItem lvItem;
				// Rows are added only when GetSequenceList returned 0. On any other result the
				// view stays cleared and the count shows 0.
				foreach (SequenceSettingModel tmpSetupInfo in _sequenceInfoList)
				{
					//リストビューの作成
					lvItem = new ListViewItem();
					lvItem.Text = tmpSetupInfo.SequenceName;
					// Keeping the model in Tag lets GetSelectedSequence map selected rows back to
					// SequenceSettingModel objects without searching _sequenceInfoList.
					lvItem.Tag = tmpSetupInfo;
					//リストビューに追加する
					lvwSequenceList.Items.Add(lvItem);
				}
			}

			//シーケンス数
			int deviceCount = lvwSequenceList.Items.Count;
			// The label counts view rows, not the collection, so it reads 0 when loading fails.
			// InitializeButtonEnabled compares this same row count with the maximum.
			lblCount.Text = deviceCount.ToString();
		}

		/// <summary>
		/// リストビュー選択取得
		/// </summary>
		/// <returns>選択されたシーケンス情報リスト</returns>
		private Collection<SequenceSettingModel> GetSelectedSequence()
		{
			//返却用情報
			Collection<SequenceSettingModel> selectedItemList = new Collection<SequenceSettingModel>();

			// Returns the selected rows' models in view order. An empty selection gives an empty
			// collection, never null.
			foreach (ListViewItem lvItem in lvwSequenceList.SelectedItems)
			{
				selectedItemList.Add((SequenceSettingModel)lvItem.Tag);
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
			//シーケンス数
			if (lvwSequenceList.Items.Count >= _maxSequenceCount)
			{
				// Example: with a maximum of 8, eight rows disable Add and seven rows enable it.
				btnAdd.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = true;
			}

			//シーケンス選択リスト
			if (lvwSequenceList.SelectedIndices.Count < 1)
			{
				// Edit needs exactly one selected row and Delete at least one. No selection
				// disables both, two or more enable only Delete, and one enables both.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
			}
			else if (lvwSequenceList.SelectedIndices.Count > 1)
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

/*
 * Lists the stored map settings, shows how many there are against a configured maximum, opens a
 * register dialog to add or change one map, and deletes the selected maps after confirmation.
 * Every path that may change data ends with GetMapInfoList and then InitializeButtonEnabled, so
 * the list, the count label and the buttons are rebuilt from the stored settings rather than
 * patched in place. Each list item carries its MapSettingModel in Tag, and GetSelectedMap reads it
 * back to decide what Update and Delete act on. _maxMapCount is parsed when the instance is built,
 * so a non-integer "MaxMap" constant makes int.Parse throw in the constructor. For example, with a
 * maximum of 10, nine maps leave Add enabled and ten disable it.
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
	/// マップウィンドウのクラス定義です.
	/// </summary>
	public partial class MiddleItemMonitorMap : MiddleItemBase
	{
		#region フィールド

		/// <summary>ResourceManager</summary>
		private ResourceManager _resourceManager =
			new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
			typeof(MiddleItemMonitorMap).Assembly);
		/// <summary>設定可能なマップ最大数</summary>
		private int _maxMapCount = int.Parse(ConstantManager.Instance.GetAsString("MaxMap"));
		/// <summary>マップ設定ロジッククラス</summary>
		private MapSetting _mapSetting = new MapSetting();
		/// <summary>マップ情報群</summary>
		private Collection<MapSettingModel> _mapInfoList = new Collection<MapSettingModel>();
		#endregion

		#region コンストラクタ

		/// <summary>
		/// MiddleItemMonitorMap クラスの新しいインスタンスを初期化します。
		/// </summary>
		public MiddleItemMonitorMap()
		{
			// This builds the controls and wires the Load, button and selection handlers; the tab
			// name is then read from the string resources.
			InitializeComponent();

			// 中ウィンドウのタブ表示名を設定.
			this.TabName = _resourceManager.GetString("MON_CTL_MIDDLE_TITLE_MAP");
		}
		#endregion

		#region 画面フォーム上のイベント

		/// <summary>
		/// 「MiddleItemMonitorMap」フォームのLoadイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void MiddleItemMonitorMap_Load(object sender, EventArgs e)
		{
			// 最大マップ数設定
			lblMaximumCount.Text = _maxMapCount.ToString();
			//画面初期設定（マップ情報）
			GetMapInfoList();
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
			// The current cursor is saved so that each exit from the handler can restore it after
			// the wait cursor.
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// マップ登録ダイアログを表示
			MiddleItemMonitorMapRegisterForm monitorMapRegisterForm;
			// The constructor without arguments opens the dialog for a new map, while
			// btnUpdate_Click passes the selected model instead.
			monitorMapRegisterForm = new MiddleItemMonitorMapRegisterForm();
			// ShowDialog blocks until the dialog closes, and its result is not checked, so the
			// list is reloaded whether the user saved or cancelled.
			monitorMapRegisterForm.ShowDialog();

			// 画面の再描画
			monitorMapRegisterForm.Dispose();
			//マップ情報を取得して画面に表示
			GetMapInfoList();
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
			// Same cursor handling as in btnAdd_Click: each return path below restores the saved
			// cursor.
			Cursor cur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//選択アイテム取得
			Collection<MapSettingModel> selectedItemList = GetSelectedMap();
			// 変更は1マップずつ
			if (selectedItemList.Count != 1)
			{
				// The update edits exactly one map, so no selection or a multiple selection ends
				// here with the cursor restored. InitializeButtonEnabled already disables Update
				// in those cases.
				Cursor.Current = cur;
				return;
			}
			// マップ変更ダイアログを表示
			MiddleItemMonitorMapRegisterForm monitorMapRegisterForm;
			// The selected model from the list item's Tag is handed to the dialog for editing, and
			// the list is rebuilt afterwards so that any change shows.
			monitorMapRegisterForm = new MiddleItemMonitorMapRegisterForm(selectedItemList[0]);
			monitorMapRegisterForm.ShowDialog();

			// 画面の再描画
			monitorMapRegisterForm.Dispose();
			// The wait cursor is set again so that the reload below shows it after the modal
			// dialog has closed.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//マップ情報を取得して画面に表示
			GetMapInfoList();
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
				// Users without the admin flag get an information message and nothing is read or
				// deleted. The saved cursor is restored before returning.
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
			// Only the MapSeq of each selected model is passed to the logic layer, one entry per
			// selected list item.
			foreach (MapSettingModel map in GetSelectedMap())
			{
				selectedSeqList.Add(map.MapSeq);
			}

			// 削除するマップがない場合は何もしない
			if (selectedSeqList.Count == 0)
			{
				// With an empty selection, neither confirmation dialog appears and
				// DeleteMapSetting is not called.
				Cursor.Current = cur;
				return;
			}

			//影響メッセージ表示（他のマップに配置されているマップ）
			if (_mapSetting.ConfirmMapArangeUsage(selectedSeqList) != 0)
			{
				// A nonzero result from ConfirmMapArangeUsage adds an impact warning before the
				// ordinary delete confirmation. Cancel is the default button, so pressing Enter
				// aborts.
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

			// カメラマップ設定情報削除処理
			DialogResult resultDelete = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
				_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2,
				0);
			// This second confirmation is shown whether or not the impact warning appeared, and
			// Cancel leaves the stored maps untouched.
			if (resultDelete == DialogResult.Cancel)
			{
				Cursor.Current = cur;
				return;
			}

			//削除処理
			_mapSetting.DeleteMapSetting(selectedSeqList);

			//マップ情報を取得して画面に表示
			GetMapInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
			Cursor.Current = cur;
		}

		/// <summary>
		/// 「lvwMapList」の選択変更されたときに発生するイベント
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト</param>
		/// <param name="e">イベントが発生した時に送信される EventArgs</param>
		private void lvwMapList_SelectedIndexChanged(object sender, EventArgs e)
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
			//マップ情報を取得して画面に表示
			GetMapInfoList();
			//画面初期設定（ボタン制御）
			InitializeButtonEnabled();
		}

		#region 画面再描画処理

		/// <summary>
		/// マップ情報の取得
		/// </summary>
		private void GetMapInfoList()
		{
			//情報一覧の初期化
			lvwMapList.Items.Clear();

			//リストから取得
			if (_mapSetting.GetMapSetting(out _mapInfoList) == 0)
			{
				//マップ情報表示
				ListViewItem lvItem;
				// When GetMapSetting returns nonzero this loop is skipped, so the list stays empty
				// and the count label reads 0.
				foreach (MapSettingModel tmpSetupInfo in _mapInfoList)
				{
					//リストビューの作成
					lvItem = new ListViewItem();
					lvItem.Text = tmpSetupInfo.MapName;
					// Tag holds the model itself, so GetSelectedMap can return it without a lookup
					// by name or sequence.
					lvItem.Tag = tmpSetupInfo;
					//リストビューに追加する
					lvwMapList.Items.Add(lvItem);
				}
			}

			//マップ数
			lblCount.Text = lvwMapList.Items.Count.ToString();
		}

		/// <summary>
		/// リストビュー選択取得
		/// </summary>
		/// <returns>選択されたマップ情報リスト</returns>
		private Collection<MapSettingModel> GetSelectedMap()
		{
			//返却用情報
			Collection<MapSettingModel> selectedItemList = new Collection<MapSettingModel>();

			// The models are collected in the order of the list view's SelectedItems, and the
			// result is empty when nothing is selected.
			foreach (ListViewItem lvItem in lvwMapList.SelectedItems)
			{
				// The cast relies on every item having been created by GetMapInfoList with a
				// MapSettingModel in Tag.
				selectedItemList.Add((MapSettingModel)lvItem.Tag);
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
			//マップ数
			btnAdd.Enabled = (lvwMapList.Items.Count < _maxMapCount);

			//マップ選択リスト
			if (lvwMapList.SelectedIndices.Count < 1)
			{
				// With nothing selected, neither Update nor Delete has a target.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
			}
			else if (lvwMapList.SelectedIndices.Count > 1)
			{
				// Delete works on a set of maps, but Update edits one map at a time, which matches
				// the count check in btnUpdate_Click.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = true;
			}
			else
			{
				// With exactly one map selected, both Update and Delete apply.
				btnUpdate.Enabled = true;
				btnDelete.Enabled = true;
			}
		}
		#endregion
		#endregion
	}
}

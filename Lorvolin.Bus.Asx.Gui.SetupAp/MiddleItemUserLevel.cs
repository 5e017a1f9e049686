/*
 * Shows a grid of user levels against command categories as checkboxes, fills it from the stored
 * level settings and saves the ticked categories back. On load, five private steps run in a fixed
 * order. The first two read the levels into _levelInfoDic and _levelCount, and the categories into
 * _commandCategoryList and _commandCategoryCount. CreateControlList then uses both counts to look
 * up the checkboxes by name into _ctlLevelInfoList. DispCategoryName and DispLevelInfo read those
 * lists to fill the captions and the ticks. The set button turns the ticks back into category
 * lists and passes the whole dictionary to LevelSetting.UpdateLevelSetting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Commands;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary> <para>ユーザーレベル取得・設定を行うUserControl</para>
	///   <para>Version   : 1.00</para>
	///   <para>Date      : 2007/01/10</para></summary>
	/// <seealso cref="Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemBase"/>
	public partial class MiddleItemUserLevel : MiddleItemBase
	{
		// （注）コントロールのチェックボックスは、
		//      レベル１項目１の順に ”chkLvl１Item０１”　、
		//      レベル１項目２の順に”chkLvl１Item０２”　、
		//      レベル１項目３の順に”chkLvl１Item０３”　、
		//      レベル１項目４の順に”chkLvl１Item０４”　、 ・・・・
		//      と並んでいる。
		//      レベル２の次にレベル１という順番でないことにご注意ください。

		/// <summary>チェックボックス（ユーザレベルの権限部分）の名前(前半)。このソースファイル内で使用</summary> 
		private const string LEVEL_CHECK_BOX_NAME_1 = "chkLvl";
		/// <summary>チェックボックス（ユーザレベルの権限部分）の名前(後半)。このソースファイル内で使用</summary> 
		private const string LEVEL_CHECK_BOX_NAME_2 = "Item";
		/// <summary>ユーザレベル名称表示lableの名前(前半)。このソースファイル内で使用</summary> 
		private const string LABEL_LEBEL_NAME_1 = "lblLevel";

		/// <summary>カテゴリ名称表示lableの名前(前半)。このソースファイル内で使用</summary> 
		private const string CATEGORY_LEBEL_NAME_1 = "lblCategoryName";

		/// <summary> リソース </summary> 
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserLevel).Assembly);

		/// <summary> ユーザーレベル情報格納用ディクショナリ </summary> 
		private Dictionary<int, LevelSettingModel> _levelInfoDic;

        /// <summary> ユーザレベルの操作権限設定用コントロール格納用ディクショナリ </summary> 
		private SortedList<int, CheckBox[]> _ctlLevelInfoList = new SortedList<int, CheckBox[]>();
		/// <summary> カテゴリリスト </summary> 
		private Collection<CommandCategory> _commandCategoryList = new Collection<CommandCategory>();
		/// <summary> レベル設定 </summary> 
		private LevelSetting _lvSetting = new LevelSetting();
		/// <summary> カテゴリー数 </summary> 
		private int _commandCategoryCount;
		/// <summary> レベル数 </summary> 
		private int _levelCount;

		/// <summary> コンストラクタ </summary> 
		public MiddleItemUserLevel()
		{
			// TabName is only assigned after the designer controls exist.
			InitializeComponent();
			TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_LEVEL");
		}


		#region イベント

		/// <summary> <para>ロードイベント</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void MiddleItemUserLevel_Load(object sender, EventArgs e)
		{
			// The cursor in place before loading is kept so it can be put back once all five steps
			// finish.
			Cursor _currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// ユーザレベル情報を中心になるリストに格納する
			GetLevelInfoList();

			// コマンドカテゴリーを取得する
			GetCommandCategory();

			// コントロールリストを作成する
			CreateControlList();

			// コントロール上にカテゴリ名称を表示する
			DispCategoryName();

			// ユーザーレベル情報を表示を行う
			DispLevelInfo();

			Cursor.Current = _currentCursor;
		}

		/// <summary> <para>"設定"ボタン クリックイベント</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void btnSet_Click(object sender, EventArgs e)
		{
			// 管理者でなければ、何も行わない
			if (!SetupData.Instance.AdminFlag)
			{
				// Users who are not administrators only get this message, and nothing is written.
				MessageBox.Show(
					_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), 
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);

				return;
			}

			Cursor _currentCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 設定を実行する
			SetLevelInfo();

			Cursor.Current = _currentCursor;
		}

		/// <summary> <para>チェックボックス チェックチェンジイベント</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2008/12/05</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			// Ties category 05 to 06 and category 07 to 08 within each level: ticking 05 ticks 06,
			// and unticking 06 unticks 05. Setting the partner raises this handler again, and the
			// chain stops there. Ticking 05 sets 06 to true, and the 06 case only acts on false.
			// Unticking 06 sets 05 to false, and the 05 case only acts on true. DispLevelInfo's
			// assignments also pass through here.
			switch (((Control)sender).Name)
			{
				case "chkLvl1Item05":
					if (chkLvl1Item05.Checked)
					{
						chkLvl1Item06.Checked = true;
					}
					break;
				case "chkLvl2Item05":
					if (chkLvl2Item05.Checked)
					{
						chkLvl2Item06.Checked = true;
					}
					break;
				case "chkLvl3Item05":
					if (chkLvl3Item05.Checked)
					{
						chkLvl3Item06.Checked = true;
					}
					break;
				case "chkLvl4Item05":
					if (chkLvl4Item05.Checked)
					{
						chkLvl4Item06.Checked = true;
					}
					break;
				case "chkLvl5Item05":
					if (chkLvl5Item05.Checked)
					{
						chkLvl5Item06.Checked = true;
					}
					break;
				case "chkLvl1Item06":
					if (!chkLvl1Item06.Checked)
					{
						chkLvl1Item05.Checked = false;
					}
					break;
				case "chkLvl2Item06":
					if (!chkLvl2Item06.Checked)
					{
						chkLvl2Item05.Checked = false;
					}
					break;
				case "chkLvl3Item06":
					if (!chkLvl3Item06.Checked)
					{
						chkLvl3Item05.Checked = false;
					}
					break;
				case "chkLvl4Item06":
					if (!chkLvl4Item06.Checked)
					{
						chkLvl4Item05.Checked = false;
					}
					break;
				case "chkLvl5Item06":
					if (!chkLvl5Item06.Checked)
					{
						chkLvl5Item05.Checked = false;
					}
					break;
				case "chkLvl1Item07":
					if (chkLvl1Item07.Checked)
					{
						chkLvl1Item08.Checked = true;
					}
					break;
				case "chkLvl2Item07":
					if (chkLvl2Item07.Checked)
					{
						chkLvl2Item08.Checked = true;
					}
					break;
				case "chkLvl3Item07":
					if (chkLvl3Item07.Checked)
					{
						chkLvl3Item08.Checked = true;
					}
					break;
				case "chkLvl4Item07":
					if (chkLvl4Item07.Checked)
					{
						chkLvl4Item08.Checked = true;
					}
					break;
				case "chkLvl5Item07":
					if (chkLvl5Item07.Checked)
					{
						chkLvl5Item08.Checked = true;
					}
					break;
				case "chkLvl1Item08":
					if (!chkLvl1Item08.Checked)
					{
						chkLvl1Item07.Checked = false;
					}
					break;
				case "chkLvl2Item08":
					if (!chkLvl2Item08.Checked)
					{
						chkLvl2Item07.Checked = false;
					}
					break;
				case "chkLvl3Item08":
					if (!chkLvl3Item08.Checked)
					{
						chkLvl3Item07.Checked = false;
					}
					break;
				case "chkLvl4Item08":
					if (!chkLvl4Item08.Checked)
					{
						chkLvl4Item07.Checked = false;
					}
					break;
				case "chkLvl5Item08":
					if (!chkLvl5Item08.Checked)
					{
						chkLvl5Item07.Checked = false;
					}
					break;
			}
		}

		#endregion


		#region プライベートメソッド

		/// <summary> <para>ユーザーレベル情報をリストに格納する。</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void GetLevelInfoList()
		{
			// _levelCount is just the key count. CreateControlList assumes the keys run
			// 1.._levelCount, so keys {1,2,5} give rows 1 to 3.
			_lvSetting.GetLevelSetting(out _levelInfoDic);
            _levelCount = _levelInfoDic.Keys.Count;
		}

		/// <summary> <para>ユーザーレベル情報を表示する。</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void DispLevelInfo()
		{
			foreach (KeyValuePair<int, LevelSettingModel> item in _levelInfoDic)
			{
				CheckBox[] checkboxList;
				// Levels with no checkbox row, such as key 5 in the {1,2,5} example, are skipped
				// and keep no on-screen state.
				if(!_ctlLevelInfoList.TryGetValue(item.Key, out checkboxList))
				{
					continue;
				}

				for (int j = 0; j < _commandCategoryCount; j++)
				{
					// Ticks are set in category order, so the 05/06 coupling can change earlier
					// boxes. Stored data with 05 but not 06 first ticks both, then clears 06,
					// which also clears 05.
					checkboxList[j].Checked = item.Value.CategoryCollection.Contains((string)_commandCategoryList[j]);
				}
			}
		}

		/// <summary> <para>操作権限を取得する。</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void GetCommandCategory()
		{
			// The first entry of the returned list is removed and never shown. An empty list makes
			// RemoveAt throw ArgumentOutOfRangeException.
			_commandCategoryList = CommandManager.Instance.GetCommandCategoryList();
			// "登録無し（default）"は表示させない
			_commandCategoryList.RemoveAt(0);
			_commandCategoryCount = _commandCategoryList.Count;
		}

		/// <summary> <para>レベル毎のチェックボックスをリストに格納する</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void CreateControlList()
		{
			for (int i = 1; i <= _levelCount; i++)
			{
				// The level number is not padded, while the category number is padded to two
				// digits.
				string levelNumber = Convert.ToString(i);
				//それぞれのレベルのチェックボックスを格納する配列
				CheckBox[] checkboxArray = new CheckBox[_commandCategoryCount];

				//それぞれレベルに対するあるコマンドカテゴリーグループの対応チェック用チェックボックスを配列に格納する
				for (int j = 0; j < _commandCategoryCount; j++)
				{
					// The format "00;00" gives two digits, so j=0 gives "01" and j=11 gives "12".
					// With level 3 this builds "chkLvl3Item12".
					string CommandCategory = (j + 1).ToString("00;00");

					// FindControl searches nested panels, so only checkbox names matter;
					// pnlLvl1Item07, for example, holds chkLvl1Item08. The grid has levels 1 to 5
					// and categories 01 to 12. A name outside that grid stores null in the array.
					checkboxArray[j] = (CheckBox)FindControl(this, LEVEL_CHECK_BOX_NAME_1 + levelNumber + LEVEL_CHECK_BOX_NAME_2 + CommandCategory);
				}
				_ctlLevelInfoList.Add(i, checkboxArray);
			}
		}

		/// <summary> <para>ユーザーレベル情報を設定する</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void SetLevelInfo()
		{
			//レベル毎の情報を取得して格納する
			foreach (KeyValuePair<int, CheckBox[]> lvlPair in _ctlLevelInfoList)
			{
				// Each level gets a new collection that replaces its old one outright; it is not
				// merged.
				Collection<string> categoryGroupCollection = new Collection<string>();

				//あるカテゴリーグループをチェックして格納する
				for (int j = 0; j < _commandCategoryCount; j++)
				{
					if (lvlPair.Value[j].Checked)
					{
						categoryGroupCollection.Add((string)_commandCategoryList[j]);
					}
				}
				// 常に default を登録する
				categoryGroupCollection.Add("default");

				// Only levels already in _levelInfoDic are updated. The whole dictionary is then
				// passed on, including levels with no checkbox row, which keep their loaded
				// values.
				LevelSettingModel levelInfo;
				if (_levelInfoDic.TryGetValue(lvlPair.Key, out levelInfo))
				{
					levelInfo.CategoryCollection = categoryGroupCollection;
				}
			}

			// 設定ファイルにユーザーレベル情報を追加する
			_lvSetting.UpdateLevelSetting(_levelInfoDic);
		}

		/// <summary> <para>カテゴリ名称を表示する</para>
		///   <para>Version   : 1.00</para>
		///   <para>Date      : 2007/01/10</para></summary>
		/// <seealso cref="UserLevel"/> 
		private void DispCategoryName()
		{
			for (int i = 0; i < _commandCategoryCount; i++)
			{
				// This uses the same two-digit numbering as the checkboxes, so category i fills
				// lblCategoryName with number i+1 in the first column.
				string commandCategory = (i + 1).ToString("00;00");
				Label label;
				label = (Label)FindControl(this, CATEGORY_LEBEL_NAME_1 + commandCategory);
				// The caption is loaded from the resource first, and only then read from Caption.
				_commandCategoryList[i].GetCaptionFromResource(_resourceManager);
				label.Text = _commandCategoryList[i].Caption;
			}
		}

		private static Control FindControl(Control parent, string name)
		{
			Control searchResult = null;

			Control[] controls;
			// The true argument searches all descendants, not just direct children.
			controls = parent.Controls.Find(name, true);
			if (controls.Length > 0)
			{
				// If several controls share a name, the first one Find returns is used.
				searchResult = controls[0];
			}

			if (searchResult != null)
			{
				return searchResult;
			}
			else
			{
				return null;
			}
		}

		#endregion
	}
}

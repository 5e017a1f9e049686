/*
 * Shows and saves system settings: display language, date format, time format, color type, monitor
 * audio, the startup monitor mode, and the maximum number of operation and live monitor screens.
 * On load, GetResources fills the option lists, and each control is set from a value read from the
 * "AS100_Setting" registry key or from MaxMonitorSetting. On a Set click, the controls are turned
 * back into stored values, the screen total is checked, the admin flag is checked, and the values
 * are written to the registry and to the monitor logic. Screen counts are shown as combo indexes,
 * and two paired converters map between index and count. The language arrays are static, so all
 * instances share whatever the latest GetResources call loaded.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Gui.SetupAp.SelectedItemClass;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using RegistryLib = Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// システム設定メインクラス
    /// </summary>
    public partial class MiddleItemSystemMain : MiddleItemBase
    {
        #region 定数宣言

        /// <summary>
        /// 画面数0
        /// </summary>
        private const int NO_SCREEN = 0;

        /// <summary>
        /// 画面数1
        /// </summary>
        private const int ONE_SCREEN = 1;

        /// <summary>
        /// 画面数4
        /// </summary>
        private const int FOUR_SCREEN = 4;

        /// <summary>
        /// 画面数9
        /// </summary>
        private const int NINE_SCREEN = 9;

        /// <summary>
        /// 画面数16
        /// </summary>
        private const int SIXTEEN_SCREEN = 16;

        /// <summary>
        /// 画面数切替え
        /// </summary>
        private const int CHANGE_SCREEN = 0;

        /// <summary>
        /// 画面数切替えではないところに表示する
        /// </summary>
        private const int CHANGE_INDEX = 1;

        /// <summary>
        /// 画面画面数の最大値
        /// </summary>
        private const int MAX_SCREEN = 20;

        /// <summary>
        /// ラインアップ20の時のモニター画面の最大値
        /// </summary>
        private const int LIVE_MONITOR_MAX_E2 = 0;

        #endregion

        /// <summary>
        /// 言語種別配列
        /// </summary>
        private static string[] _languages;

        /// <summary>
        /// 言語種別（表示用）配列
        /// </summary>
        private static string[] _dispLanguages;

        /// <summary>
        /// 日付表示形式配列
        /// </summary>
        private static string[] _dispDateFormat;

        /// <summary>
        /// 時刻表示形式配列
        /// </summary>
        private static string[] _dispTimeFormat = new string[2];

        #region 変数宣言

        /// <summary>
        /// BACSコンポーネントリソースマネージャ
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemSystemMain).Assembly);

        /// <summary>
        /// 色種別のコンボボックスにセットするもの
        /// </summary>
        private ColorFormatItem[] _dispColorFormats = new ColorFormatItem[2];

        /// <summary>
        /// モニタ画面数Logic
        /// </summary>
        private MaxMonitorSetting _maxMonitorSetting = new MaxMonitorSetting();

        /// <summary>
        /// モニタ画面数Logicへ受渡すModel
        /// </summary>
        private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();

        #endregion

        #region "Constructor"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemSystemMain()
        {
            this.InitializeComponent();
            // The tab caption comes from the string resources, not from the designer resources.
            this.TabName = this._resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN");
            // On the InputLines20 lineup, table row 5 (the live monitor label and combo) is
            // collapsed instead of removed.
            if (ConstantManager.Lineup.Equals(ConstantManager.LineupValue.InputLines20))
            {
                // Shrink the table by the row's height before zeroing it. In the other order, the
                // subtraction would remove nothing.
                this.tblMain.Height -= (int)this.tblMain.RowStyles[5].Height;
                this.tblMain.RowStyles[5].Height = 0;

                // The control's height and the Set button's position are recalculated from the new
                // table bottom: 70 and 20 pixels below it.
                this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + 20;

                // The combo is disabled but still holds an index. Load sets that index, so the
                // converters still run for it.
                this.cboLiveMaxScreenNumber.Enabled = false;
            }
        }
        #endregion
        #region 内部メソッド

        /// <summary>
        /// 設定ボタンクリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // OperationScreenChangeIndexメソッドで、数値に代入する
            int operationMax = OperationScreenChangeIndex(this.cboOperationMaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            // The index is changed to a screen count, e.g. live index 2 becomes 4 screens. If
            // nothing is selected (-1), the count is 0.
            int liveMax = LiveScreenChangeIndex(this.cboLiveMaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            // Example: operation index 3 gives 16 and live index 2 gives 4, so the total is 20 and
            // is accepted. Live index 3 gives 9, so the total is 25 and is rejected.
            int screenMax = operationMax + liveMax;

            // 上限を超える数の最大オペレーションモニタ数とモニタ表示数の合計が入っていたら件数のエラーメッセージを表示する
            if (screenMax > MAX_SCREEN)
            {
                // If the total is over MAX_SCREEN, only this warning is shown. Nothing is written,
                // and the cursor was never changed.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN"),
                                this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                // カーソル保存
                Cursor currentCursor = Cursor.Current;

                // ポインタ設定
                Cursor.Current = Cursors.WaitCursor;

                // 権限が無い場合はメッセージを表示して終了
                // 12/12/10 下処理がAdminモードで実行されるので、権限判定処理を追加。
                if (!SetupData.Instance.AdminFlag)
                {

                    // Without the admin flag, nothing is written to the registry or to the monitor
                    // logic.
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                        this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);

                    // カーソル復元
                    Cursor.Current = currentCursor;

                    // The cursor is restored before this early return, because the normal restore
                    // at the end is skipped.
                    return;
                }

                // 言語種別
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetStringValue("LanguageSetting", GetLanguageValue(this.cboLanguage.SelectedIndex));

                // 日付表示形式
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("DateFormatSetting", this.cboDateFormat.SelectedIndex);

                // 時刻表示形式
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("TimeFormatSetting", this.cboTimeFormat.SelectedIndex);

                // 色種別
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("ColorTypeSetting", (int)this.cboColorFormat.SelectedValue);

                // モニタ音声
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("AudioLivePlay", RadioButtonCheck(this.rdoAudioOn));

                // 運用画面モニタ動作指定
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("OpeStartMonitor", RadioButtonCheck(this.rdoOperationMonitorModeOn));

                // The six values above are set on the key first and then saved here together,
                // before the monitor logic is called.
                RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").Save();

                // ラインアップ20なら、ライブモニタ数を０として登録する
                if (ConstantManager.Lineup.Equals(ConstantManager.LineupValue.InputLines20))
                {
                    // On InputLines20, 0 is saved as the live monitor count, whatever the disabled
                    // combo shows.
                    this._maxMonitorSettingModel.LiveMonitorMax = LIVE_MONITOR_MAX_E2;
                }
                else
                {
                    // Any other lineup stores the count converted from the live combo. This can be
                    // 0 when index 0 ("0 screens") is chosen.
                    this._maxMonitorSettingModel.LiveMonitorMax = liveMax;
                }
                // 最大オペレーションモニタ数
                this._maxMonitorSettingModel.OpeMonitorMax = operationMax;

                // ロジックをコール
                this._maxMonitorSetting.UpdateMaxMonitorSetting(this._maxMonitorSettingModel);

                // カーソル復元
                Cursor.Current = currentCursor;

            }

        }

        /// <summary>
        /// このコントロール初回ロードイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemSystemBase_Load(object sender, EventArgs e)
        {
            // カーソル保存
            Cursor currentCursor = Cursor.Current;

            // ポインタ設定
            Cursor.Current = Cursors.WaitCursor;

            // Must run first, because it fills the static arrays the loops below read. It also
            // picks the language set for the current lineup.
            this.GetResources();

            // 言語種別（コンボボックスに表示）
            for (int i = 0; i < _dispLanguages.Length; i++)
            {
                // Items are added in array order, so each combo index matches the same slot in
                // _languages. GetLanguageIndex and GetLanguageValue depend on this.
                this.cboLanguage.Items.Add(_dispLanguages[i]);
            }

            // 言語種別
            string dispLanguage = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LanguageSetting");

            // The stored language code becomes a combo index. An unknown or missing code selects
            // index 0.
            this.cboLanguage.SelectedIndex = GetLanguageIndex(dispLanguage);

            // 日付表示形式
            this.cboDateFormat.Items.Clear();
            // The date and time lists are cleared before filling. The stored value is a list
            // index, so the list order defines what each stored number means.
            for (int i = 0; i < _dispDateFormat.Length; i++)
            {
                this.cboDateFormat.Items.Add(_dispDateFormat[i]);
            }

            // The stored integer is used directly as the index. It must lie within the five date
            // format entries.
            this.cboDateFormat.SelectedIndex = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("DateFormatSetting");

            // 時刻表示形式
            this.cboTimeFormat.Items.Clear();
            for (int i = 0; i < _dispTimeFormat.Length; i++)
            {
                this.cboTimeFormat.Items.Add(_dispTimeFormat[i]);
            }

            // Same as the date format: the stored integer is an index into the two time format
            // entries.
            this.cboTimeFormat.SelectedIndex = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("TimeFormatSetting");


            // 色形式
            this._dispColorFormats[0] = new ColorFormatItem((int)ColorType.TRUE_COLOR);
            // Only two color types are offered, true color and high color.
            this._dispColorFormats[1] = new ColorFormatItem((int)ColorType.HIGH_COLOR);

            // 色形式（コンボボックス表示）
            this.cboColorFormat.DataSource = this._dispColorFormats.Clone();
            // The combo is bound to a clone of the array, and its members show ItemName and return
            // ItemValue.
            this.cboColorFormat.DisplayMember = "ItemName";
            this.cboColorFormat.ValueMember = "ItemValue";
            // The stored color type is matched by value, not by index. The Set handler casts
            // SelectedValue back to int to store it.
            this.cboColorFormat.SelectedValue = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("ColorTypeSetting");


            // 共通コンポーネントから最大オペレーションモニタ数＆モニタ表示数を取得する
            this._maxMonitorSetting.GetMaxMonitorSetting(out this._maxMonitorSettingModel);

            // GetMaxMonitorSetting gives an out model that replaces the field. The Set handler
            // later fills and sends that same instance.
            int operationMax = this._maxMonitorSettingModel.OpeMonitorMax;
            int liveMax = this._maxMonitorSettingModel.LiveMonitorMax;

            // Stored counts are mapped to combo indexes. Example: 9 operation screens gives index
            // 2, and 16 live screens gives index 4.
            this.cboOperationMaxScreenNumber.SelectedIndex = OperationScreenChangeIndex(operationMax, CHANGE_INDEX);
            this.cboLiveMaxScreenNumber.SelectedIndex = LiveScreenChangeIndex(liveMax, CHANGE_INDEX);

            // モニタ音声
            int livePlay = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay");
            // Only the OFF value checks the Off button. Any other stored value checks On.
            if (livePlay == (int)OffOn.OFF)
            {
                // Both buttons of each pair are set explicitly, so exactly one in the pair is
                // checked.
                this.rdoAudioOn.Checked = false;
                this.rdoAudioOff.Checked = true;
            }
            else
            {
                this.rdoAudioOn.Checked = true;
                this.rdoAudioOff.Checked = false;
            }

            // 運用画面モニタ表示指定
            int operationMonitor = RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("OpeStartMonitor");
            // AUTO_CONNECT checks the Off button, and every other value checks On. When saving, On
            // stores 1 and Off stores 0.
            if (operationMonitor == (int)StartupMonitor.AUTO_CONNECT)
            {
                this.rdoOperationMonitorModeOn.Checked = false;
                this.rdoOperationMonitorModeOff.Checked = true;
            }
            else
            {
                this.rdoOperationMonitorModeOn.Checked = true;
                this.rdoOperationMonitorModeOff.Checked = false;
            }

            // カーソル復元
            Cursor.Current = currentCursor;
        }

        #endregion

        #region 内部メソッド

        /// <summary>
        /// GUI表示用　最大オペレーションモニタ画面数切替え
        /// </summary>
        /// <param name="number">画面数または配列番号</param>
        /// <param name="changeMode">切替数への変換（0）か配列番号への変換（1）か</param>
        /// <returns>画面数または配列番号</returns>
        /// <remarks>
        /// 1画面表示を表し配列番号0に変更
        /// 4画面表示を表し配列番号1に変更
        /// 9画面表示を表し配列番号2に変更　
        /// 16画面表示を表し配列番号3に変更
        /// 
        /// 配列番号0を切替数1に変更
        /// 配列番号1を切替数4に変更
        /// 配列番号2を切替数9に変更　
        /// 配列番号3を切替数16に変更
        /// </remarks>
        private static int OperationScreenChangeIndex(int number, int changeMode)
        {
            // A value that matches no case returns 0 in either direction. In count-to-index mode
            // this selects the 1-screen entry. In index-to-count mode it gives 0 screens.
            int changeNumber = 0;

            // 引数changeModeが1なら表示数を配列番号に変換して返す
            if (changeMode == CHANGE_INDEX)
            {
                // 引数の切替番号に合わせて配列を指定する
                switch (number)
                {
                    // Count to index. The operation combo has four entries for 1, 4, 9 and 16
                    // screens, so 1 maps to index 0.
                    case ONE_SCREEN:
                        changeNumber = 0;
                        break;

                    case FOUR_SCREEN:
                        changeNumber = 1;
                        break;

                    case NINE_SCREEN:
                        changeNumber = 2;
                        break;

                    case SIXTEEN_SCREEN:
                        changeNumber = 3;
                        break;

                    default:
                        break;
                }
            }
            // 引数changeModeが0なら番号を切替数に変換して返す
            // いろいろなところで使うModelには配列番号を入れないので切替数に切り替えて返す
            else
            {
                // Index to count, the reverse of the cases above. Example: index 2 gives 9. An
                // index of -1, from an empty selection, falls to the default and gives 0.
                switch (number)
                {
                    case 0:
                        changeNumber = 1;
                        break;

                    case 1:
                        changeNumber = 4;
                        break;

                    case 2:
                        changeNumber = 9;
                        break;

                    case 3:
                        changeNumber = 16;
                        break;

                    default:
                        break;
                }
            }

            return changeNumber;
        }

        /// <summary>
        /// GUI表示用　モニタ画面切替え
        /// </summary>
        /// <param name="number">画面数または配列番号</param>
        /// <param name="changeMode">切替数への変換（0）か配列番号への変換（1）か</param>
        /// <returns>画面数または配列番号</returns>
        /// <remarks>
        /// 0画面表示を切り替え配列番号0に変更
        /// 1画面表示を表し配列番号1に変更
        /// 4画面表示を表し配列番号2に変更
        /// 9画面表示を表し配列番号3に変更　
        /// 16画面表示を表し配列番号4に変更
        /// 
        /// 配列番号0を切替数0に変更
        /// 配列番号1を切替数1に変更
        /// 配列番号2を切替数4に変更
        /// 配列番号3を切替数9に変更　
        /// 配列番号4を切替数16に変更
        /// </remarks>
        private static int LiveScreenChangeIndex(int number, int changeMode)
        {
            // Same scheme as OperationScreenChangeIndex, but the live combo has a fifth entry in
            // front for 0 screens. All indexes are shifted by one.
            int changeNumber = 0;

            // 引数changeModeが1なら表示数を配列番号に変換して返す
            if (changeMode == CHANGE_INDEX)
            {
                // 引数の切替番号に合わせて配列を指定する
                switch (number)
                {
                    // Count to index: 0→0, 1→1, 4→2, 9→3, 16→4. Any other stored count gives index
                    // 0, which is 0 screens.
                    case 0:
                        changeNumber = 0;
                        break;

                    case 1:
                        changeNumber = 1;
                        break;

                    case 4:
                        changeNumber = 2;
                        break;

                    case 9:
                        changeNumber = 3;
                        break;

                    case 16:
                        changeNumber = 4;
                        break;

                    default:
                        break;
                }
            }
            // 引数changeModeが0なら番号を切替数に変換して返す
            // いろいろなところで使うModelには配列番号を入れないので切替数に切り替えて返す
            else
            {
                // Index to count: 0→0, 1→1, 2→4, 3→9, 4→16. An index outside 0–4 gives 0.
                switch (number)
                {
                    case 0:
                        changeNumber = 0;
                        break;

                    case 1:
                        changeNumber = 1;
                        break;

                    case 2:
                        changeNumber = 4;
                        break;

                    case 3:
                        changeNumber = 9;
                        break;

                    case 4:
                        changeNumber = 16;
                        break;

                    default:
                        break;
                }
            }

            return changeNumber;

        }
        #endregion

        /// <summary>
        /// 言語コード配列から画面に表示する言語種別コンボボックスのindex番号を返す
        /// </summary>
        /// <param name="language">言語コード</param>
        /// <returns>言語種別コンボボックスのindex番号</returns>
        private static int GetLanguageIndex(string language)
        {
            // Linear search returns the first position whose code equals the argument exactly. A
            // null argument matches nothing.
            for (int i = 0; i < _languages.Length; i++)
            {
                if (_languages[i].Equals(language))
                {
                    return i;
                }
            }

            // Index 0 is the fallback. It is "en" on the 10/20 lineups and "ja" otherwise.
            return 0;
        }

        /// <summary>
        /// 言語種別コンボボックスのindex番号から言語コードを返す
        /// </summary>
        /// <param name="index">言語種別コンボボックスのindex番号</param>
        /// <returns>言語コード</returns>
        private static string GetLanguageValue(int index)
        {
            // Guards against an index of -1 (nothing selected) or one beyond the current language
            // list.
            if (0 <= index && index < _languages.Length)
            {
                return _languages[index];
            }

            // For an out-of-range index, the first code of the current list is saved.
            return _languages[0];
        }

        /// <summary>
        /// ラジオボタンがチェックされているかを１or０で返す
        /// </summary>
        /// <param name="radioButton">チェックされているかを知りたいRadioButton</param>
        /// <returns>チェックされているなら１、いないなら０。</returns>
        private int RadioButtonCheck(RadioButton radioButton)
        {
            // The result is the integer stored in the registry: 1 if the button is checked, 0 if
            // not. Callers pass the "On" button of each pair.
            int check = 0;

            if (radioButton.Checked)
            {
                check = 1;
            }

            return check;
        }

        /// <summary>
        /// リソースを取得する。
        /// </summary>
        private void GetResources()
        {
            // ラインアップ10または20なら、日本語以外の言語を表示する
            if (ConstantManager.Lineup == ConstantManager.LineupValue.InputLines10 || ConstantManager.Lineup == ConstantManager.LineupValue.InputLines20)
            {
                // 言語種別（表示用）
                string[] dispLanguages = new string[]
                {
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_1"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_2"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_3"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_4"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_5"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_6"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_7")
                };
                // The display names and the code array below are parallel. Entry i of one
                // describes entry i of the other. The resource key suffix and its code stay paired
                // in both branches, e.g. LANGUAGE_1 is always "en".
                _dispLanguages = dispLanguages;

                // 言語コード配列
                string[] languages = new string[] { 
                    "en",
                    "fr",
                    "es",
                    "de",
                    "it",
                    "ru",
                    "zh-CN"
                    };
                // These replace the static arrays for every instance. The branch taken depends
                // only on the lineup, so repeated calls give the same contents.
                _languages = languages;
            }
            else
            {
                // 言語種別（表示用）
                string[] dispLanguages = new string[]
                {
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_0"),
                    this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_1"),
                };
                // Lineups other than 10 and 20 offer two languages, with Japanese first.
                _dispLanguages = dispLanguages;

                // 言語コード配列
                string[] languages = new string[] { 
                    "ja",
                    "en",
                    };
                // At index 0, "ja" becomes the fallback for GetLanguageIndex and GetLanguageValue
                // on these lineups.
                _languages = languages;
            }

            // 日付表示形式
            string[] dispDateFormat = new string[]
                {
                            this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_0"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_1"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_2"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_3"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_4")
                };
            // Five date formats. A stored DateFormatSetting value is an index into this order.
            _dispDateFormat = dispDateFormat;


            // 時間表示形式
            _dispTimeFormat[0] = this._resourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_0");
            // The time format array is fixed at two entries and is filled in place, not replaced.
            _dispTimeFormat[1] = this._resourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_1");
        }
    }
}

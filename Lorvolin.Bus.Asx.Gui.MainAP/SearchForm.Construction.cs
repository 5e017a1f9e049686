/*
 * Sets up a two-tab search dialog, one tab for event search and one for VMD search. The
 * constructors store the caller's playback delegates and equipment-status ID collections, and
 * recolor controls for the configured design. The Load handler then fills the hour, minute and
 * mask-interval lists, calls the list and tree setup routines, marks NG equipment icons, and
 * either restores a previous search's conditions or sets both tabs to the current time. Load's
 * order matters because the date and hour helpers select combo items by index, so they need the
 * lists that SetMarkAtDateTime builds. The Shown handler runs last and does one thing: it warns
 * when a restored VMD search has no image data.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索フォーム
    /// </summary>
    public partial class SearchForm : Form
    {
        #region ------------------------------ メンバー変数 ------------------------------

        /// <summary>
        /// メインAP用Resource
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SearchForm).Assembly);

        /// <summary>
        /// ListViewItemソートオブジェクト
        /// </summary>
        private ListViewSort.ListViewItemComparer _listViewItemSorter = new ListViewSort.ListViewItemComparer();

        /// <summary>
        /// 日付形式
        /// </summary>
        private FW.DateLib.AsDateFormatter _asDateformatter = new FW.DateLib.AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary>
        /// ヘルスチェックNG機器IDコレクション
        /// </summary>
        private Collection<int> _healthCheckNgEquipmentIdCollection = new Collection<int>();

        /// <summary>
        /// カメラ断機器IDコレクション
        /// </summary>
        private Collection<int> _disconnectedCameraIdCollection = new Collection<int>();

        /// <summary>
        /// 前回検索結果以外の検索結果アイテム用
        /// </summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();

        /// <summary>
        /// 機器名辞書
        /// </summary>
        private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();

        /// <summary>
        /// カメラ名辞書
        /// </summary>
        private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

        /// <summary>
        /// マスク間隔リスト(NV200用)
        /// </summary>
        private List<string> _maskIntervalListForNV200 = new List<string>();

        /// <summary>
        /// マスク間隔リスト(HD600用)
        /// </summary>
        private List<string> _maskIntervalListForHD600 = new List<string>();

        /// <summary>
        /// マスク間隔のデータ項目リスト(NV200用)
        /// </summary>
        private readonly int[] MASK_INTERVAL_INDEX_NV200 = { 0, 1, 2, 3, 4, 5, 6 };

        /// <summary>
        /// マスク間隔のデータ項目リスト(HD600用)
        /// </summary>
        private readonly int[] MASK_INTERVAL_INDEX_HD600 = { 0, 4, 7, 8 };

        #endregion

        #region ------------------------------ プロパティ ------------------------------

        /// <summary>
        /// 検索条件
        /// </summary>
        public ResearchInfomation SearchInfo
        {
            // Hands back _researchInfo as it stands. The first constructor sets its searchType to
            // None, and the re-search constructor replaces it with the caller's conditions.
            get
            {
                return this._researchInfo;
            }
        }

        /// <summary>
        /// 検索結果
        /// </summary>
        public ListView SearchResult
        {
            // Exposes _lvwLastSearchResult. The first constructor sets it to a new, empty
            // ListView, while the re-search constructor does not assign it.
            get
            {
                return this._lvwLastSearchResult;
            }
        }

        #endregion

        #region ------------------------------ コンストラクタ ------------------------------

        /// <summary>
        /// 初回起動処理
        /// </summary>
        /// <param name="releasesSdPlayMode">SD再生終了関数</param>
        /// <param name="oneStrokePlay">一発再生関数</param>
        /// <param name="stopPlayAllArea">全停止関数</param>
        /// <param name="clearOperationMonitorImageArea">表示クリア関数</param>
        /// <param name="healthCheckNgEquipmentIdCollection">ヘルスチェックNG機器IDコレクション</param>    
        /// <param name="disconnectedCameraIdCollection">カメラ断機器IDコレクション</param>
        public SearchForm(SetDisplaySdPlayMode releasesSdPlayMode, OneStrokePlay oneStrokePlay, StopPlayAllArea stopPlayAllArea, ClearImageArea clearOperationMonitorImageArea, Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection)
        {
            //↓↓↓↓↓追加分 20150619 ↓↓↓↓
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            //↑↑↑↑↑追加分 20150619 ↑↑↑↑

            InitializeComponent();

            // Recoloring runs after InitializeComponent because it walks the control tree that the
            // designer code creates. The UI culture is set before both, so localized designer
            // resources and _mainRM strings load in the configured culture, and the culture change
            // stays on the calling thread after the form closes.
            ChageDesigner();

            // Each callback is wrapped in a new delegate of the same type, which carries the same
            // invocation list as the one passed in.
            this.ReleasesSdPlayMode = new SetDisplaySdPlayMode(releasesSdPlayMode);

            this.StartPlay = new OneStrokePlay(oneStrokePlay);

            this.StopPlay = new StopPlayAllArea(stopPlayAllArea);

            this.ClearOperationMonitorImageArea = new ClearImageArea(clearOperationMonitorImageArea);

            // The caller's collections are kept by reference, not copied, so the form sees the
            // same instances the caller holds. Either may be null, which SearchForm_Load checks
            // before changing icons.
            this._healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;

            this._disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            this.rboEventSearchRecorderUnit.Focus();

            // The dialog's Esc key (CancelButton) follows whichever tab the designer left
            // selected: index 0 maps to the event-search cancel button and 1 to the VMD one. Any
            // other index leaves CancelButton unset.
            if (this.tabSearch.SelectedIndex == 0)
            {
                this.CancelButton = this.btnEventSearchCancel;
            }
            else if (this.tabSearch.SelectedIndex == 1)
            {
                this.CancelButton = this.btnVmdSearchCancel;
            }

            // None marks a first-time search, so SearchForm_Load takes the default branch that
            // fills in the current time instead of restoring old conditions.
            this._researchInfo.searchType = KindOfSearch.None;

            // Only this constructor creates a fresh result list, so SearchResult returns an empty
            // list even before any search.
            this._lvwLastSearchResult = new ListView();
        }

        /// <summary>
        /// 再検索起動処理
        /// </summary>
        /// <param name="releasesSdPlayMode">SD再生終了関数</param>
        /// <param name="oneStrokePlay">一発再生関数</param>
        /// <param name="stopPlayAllArea">全停止関数</param>
        /// <param name="clearOperationMonitorImageArea">表示クリア関数</param>
        /// <param name="healthCheckNgEquipmentIdCollection">ヘルスチェックNG機器IDコレクション</param>  
        /// <param name="disconnectedCameraIdCollection">カメラ断機器IDコレクション</param>   
        /// <param name="searchInfo">前回検索条件</param>
        public SearchForm(SetDisplaySdPlayMode releasesSdPlayMode, OneStrokePlay oneStrokePlay, StopPlayAllArea stopPlayAllArea, ClearImageArea clearOperationMonitorImageArea, Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection, ResearchInfomation searchInfo)
        {
            //↓↓↓↓↓追加分 20150619 ↓↓↓↓
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            //↑↑↑↑↑追加分 20150619 ↑↑↑↑

            InitializeComponent();

            // Same setup as the first-time constructor, except that the previous conditions are
            // stored and the result list is not recreated.
            ChageDesigner();

            this.ReleasesSdPlayMode = new SetDisplaySdPlayMode(releasesSdPlayMode);

            this.StartPlay = new OneStrokePlay(oneStrokePlay);

            this.StopPlay = new StopPlayAllArea(stopPlayAllArea);

            this.ClearOperationMonitorImageArea = new ClearImageArea(clearOperationMonitorImageArea);

            this._healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;

            this._disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            // Stored before Load runs. A searchType of Event or Vmd makes SearchForm_Load restore
            // the tab, times and conditions from it; any other value gives the same defaults as a
            // first-time search.
            this._researchInfo = searchInfo;

            this.rboEventSearchRecorderUnit.Focus();

            if (this.tabSearch.SelectedIndex == 0)
            {
                this.CancelButton = this.btnEventSearchCancel;
            }
            else if (this.tabSearch.SelectedIndex == 1)
            {
                this.CancelButton = this.btnVmdSearchCancel;
            }
        }

        #endregion

        #region ------------------------------ formイベント ------------------------------

        /// <summary>
        /// Load
        /// </summary>
        private void SearchForm_Load(object sender, EventArgs e)
        {
            // Load order: combo lists and trees first, then NG icons, then restored or default
            // conditions, then button states and tab removal. Later steps read what earlier ones
            // set.
            int intCounter;
            
            //マスク間隔のリストをローカル変数に保持
            for (intCounter = 0; intCounter < MASK_INTERVAL_INDEX_NV200.Length; intCounter++ )
            {
                // Copies the text of the designer's cboMaskInterval entries at positions 0 to 6
                // for NV200 and at 0, 4, 7 and 8 for HD600, giving seven and four strings. The
                // combo must hold at least nine items or the indexer throws, and the lists are
                // appended to, so they grow if this handler runs again.
                _maskIntervalListForNV200.Add(this.cboMaskInterval.Items[MASK_INTERVAL_INDEX_NV200[intCounter]].ToString());
            }
            
            for (intCounter = 0; intCounter < MASK_INTERVAL_INDEX_HD600.Length; intCounter++)
            {
                _maskIntervalListForHD600.Add(this.cboMaskInterval.Items[MASK_INTERVAL_INDEX_HD600[intCounter]].ToString());
            }

            //マスク間隔の初期値をセットし、VMDの検索条件未使用状態に設定
            this.cboMaskInterval.Visible = false;
            // The VMD mask, sensitivity and image controls start hidden and disabled with their
            // first entry selected. SelectedIndex = 0 needs each combo to have at least one item.
            this.cboMaskInterval.Enabled = false;
            this.cboMaskInterval.SelectedIndex = 0;
            this.lblMaskInterval.Visible = false;
            this.lblImageInfomation.Text = "";

            // Stays disabled unless a restored event search passes the
            // CheckFindRecorderEventSearch(HD600) test further down.
            this.grpiVMD.Enabled = false;

            this.lblSensitive.Visible = false;

            this.cboSensitive1.Enabled = false;
            this.cboSensitive1.Visible = false;
            this.cboSensitive1.SelectedIndex = 0;

            this.cboSensitive2.Enabled = false;
            this.cboSensitive2.Visible = false;
            this.cboSensitive2.SelectedIndex = 0;

            this.cboSensitive3.Enabled = false;
            this.cboSensitive3.Visible = false;
            this.cboSensitive3.SelectedIndex = 0;

            this.cboSensitive4.Enabled = false;
            this.cboSensitive4.Visible = false;
            this.cboSensitive4.SelectedIndex = 0;

            // Fixed size in pixels for the area group box in this starting state.
            this.grbArea.Size = new Size(150, 158);

            // Must come before SetDisplayDateTimeNow and SetDisplaySearchTime, which pick hour and
            // minute items by index from the lists filled here.
            this.SetMarkAtDateTime();

            this.SetEquipmentUnitList();

            this.SetGroupUnitList();

            this.SetMapUnitList();

            this.SetVmdEquipmentTree();

            // The icon passes rewrite whatever top-level nodes the two trees hold at this point,
            // so they run after the list and tree setup calls. A null collection skips its pass.
            if (this._healthCheckNgEquipmentIdCollection != null)
            {
                this.SetHealthCheckNgIcon();
            }

            if (this._disconnectedCameraIdCollection != null)
            {
                this.SetCameraDisconnectIcon();
            }

            // Event or Vmd means this is a re-search: the previous times are shown and the tab of
            // the previous search type is selected. Any other type falls to the else branch and
            // shows the current time.
            if (this._researchInfo.searchType == KindOfSearch.Event || this._researchInfo.searchType == KindOfSearch.Vmd)
            {
                this.SetDisplaySearchTime();

                if (this._researchInfo.searchType == KindOfSearch.Event)
                {
                    this.tabSearch.SelectedTab = this.tabEventSearch;
                }
                else
                {
                    this.tabSearch.SelectedTab = this.tabVmdSearch;
                }

                // Event conditions are restored only when present. Otherwise the text box shows
                // the first cboText entry, which must exist or the indexer throws.
                if (this._researchInfo.eventSearchCondition != null)
                {
                    this.SetDisplayEventSearchUnit();

                    this.SetDisplayEventSearchEvent();

                    this.SetDisplayEventSearchText();

                    // The VMD group is enabled only when CheckFindRecorderEventSearch returns true
                    // for HD600. The else branch restates the disabled state set above.
                    if (this.CheckFindRecorderEventSearch(HD600))
                    {
                        this.grpiVMD.Enabled = true;
                    }
                    else
                    {
                        this.grpiVMD.Enabled = false;
                    }
                }
                else
                {
                    this.cboText.Text = this.cboText.Items[0].ToString();
                }

                // btnImageDisplay is enabled when SetDisplayVmdSearchEquipmentTree returns true
                // and is left as it is otherwise. The image area is restored only when the
                // previous search was itself a VMD search.
                if (this._researchInfo.vmdSearchCondition != null)
                {
                    if (this.SetDisplayVmdSearchEquipmentTree())
                    {
                        this.btnImageDisplay.Enabled = true;
                    }

                    if (this._researchInfo.searchType == KindOfSearch.Vmd)
                    {
                        this.SetDisplayImageArea();
                    }
                }
            }
            else
            {
                // First-time search: both tabs get the current date and time, or fixed fallback
                // dates if the clock is out of range.
                this.SetDisplayDateTimeNow(true, true);

                this.cboText.Text = this.cboText.Items[0].ToString();
            }

            // The counts show what each list view already holds at load time, formatted with the
            // current culture.
            this.lblEventSearchResultCount.Text = this.lvwEventSearchResult.Items.Count.ToString(CultureInfo.CurrentCulture);

            this.lblVmdSearchResultCount.Text = this.lvwVmdSearchResult.Items.Count.ToString(CultureInfo.CurrentCulture);

            // The start buttons reflect whether the conditions filled in above already pass
            // validation, so a valid restored search can be started right away.
            if (this.CheckEventSearchCondition())
            {
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }

            if (this.CheckVmdSearchCondition())
            {
                this.btnVmdSearchOk.Enabled = true;
            }
            else
            {
                this.btnVmdSearchOk.Enabled = false;
            }

            // For the MiniType and WsType lineups, the map-unit radio button is both hidden and
            // disabled.
            ConstantManager.LineupValue lineup = ConstantManager.Lineup;

            if (lineup == ConstantManager.LineupValue.MiniType || lineup == ConstantManager.LineupValue.WsType)
            {
                this.rboEventSearchMapUnit.Visible = false;
                this.rboEventSearchMapUnit.Enabled = false;
            }

            // When the VMD tree has no top-level nodes, the whole VMD tab is removed from
            // tabSearch, leaving only the event-search tab.
            if (this.tvwVmdSearchEquipment.Nodes.Count <= 0)
            {
                this.tabSearch.Controls.Remove(this.tabVmdSearch);
            }
        }

        /// <summary>
        /// Shown
        /// </summary>
        private void SearchForm_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load on first display, so this warning appears over the visible
            // form. It appears only for a restored VMD search when _imageData is false.
            if (this._researchInfo.searchType == KindOfSearch.Vmd && this._imageData == false)
            {
                // Message and title come from _mainRM, so they follow the UI culture set in the
                // constructor.
                MessageBox.Show(this._mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), this._mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
        }

        #endregion

        #region ------------------------------ メソッド ------------------------------

        /// <summary>
        /// デザインに合わせて配色を変更
        /// </summary>
        private void ChageDesigner()
        {
            // Only the Silver design changes anything; every other design keeps the designer
            // colors. The form's own BackColor is set directly because ChageBackColor walks only
            // child controls.
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Silver:
                    this.BackColor = Color.FromArgb(-10526881);
                    // Each call swaps one source color for one replacement across all nested
                    // controls, in order. None of the replacement colors equals a later source
                    // color, so no control is recolored twice; a new pair must keep that to avoid
                    // chained swaps.
                    this.ChageBackColor(this.Controls, 4280434527u, 4284440415u);
                    this.ChageBackColor(this.Controls, 4281750646u, 4292269782u);
                    this.ChageBackColor(this.Controls, 4280498777u, 4290361785u);
                    this.ChageBackColor(this.Controls, 4291220453u, 4293651435u);
                    this.ChageBackColor(this.Controls, 4278257700u, 4285690482u);
                    this.ChageBackColor(this.Controls, 4290363850u, 4290690750u);
                    // The calendar title colors of the four date pickers are not BackColor, so the
                    // tree walk doesn't reach them and they are set one by one.
                    this.dtpEventSearchFromDate.CalendarTitleBackColor = Color.FromArgb(-2697514);
                    this.dtpEventSearchToDate.CalendarTitleBackColor = Color.FromArgb(-2697514);
                    this.dtpVmdSearchFromDate.CalendarTitleBackColor = Color.FromArgb(-2697514);
                    this.dtpVmdSearchToDate.CalendarTitleBackColor = Color.FromArgb(-2697514);
                    break;
            }
        }

        /// <summary>
        /// 子コントロールを含めて背景色を置き換える
        /// </summary>
        /// <param name="baseControl">対象コントロール群</param>
        /// <param name="beforeColor">変更前の色</param>
        /// <param name="afterColor">変更後の色</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // Walks every control depth-first, recoloring any whose BackColor equals beforeColor
            // and recursing into its children.
            foreach (Control control in baseControl)
            {
                // The cast keeps the uint's 32 bits as the ARGB value, so values above
                // int.MaxValue become negative ints. Color's == also compares whether a color is
                // named or known, so a control showing a named color with the same ARGB won't
                // match.
                if (control.BackColor == Color.FromArgb((int)beforeColor))
                {
                    control.BackColor = Color.FromArgb((int)afterColor);
                }

                if (control.Controls.Count > 0)
                {
                    // Recursion depth follows the nesting of containers such as tab pages and
                    // group boxes; controls with no children end it.
                    this.ChageBackColor(control.Controls, beforeColor, afterColor);
                }
            }
        }

        /// <summary>
        /// 日付の表記を変更
        /// </summary>
        private void SetMarkAtDateTime()
        {
            // Applies the configured date order to all four date pickers. A format not listed here
            // leaves the designer's CustomFormat in place.
            switch (SettingData.Instance.DateFormat)
            {
                case FW.DateLib.AsDateFormat.YearMonthDay:
                    this.dtpEventSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpEventSearchToDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchToDate.CustomFormat = "yyyy/MM/dd";
                    break;

                case FW.DateLib.AsDateFormat.MonthDayYear:
                    this.dtpEventSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MM/dd/yyyy";
                    break;

                case FW.DateLib.AsDateFormat.DayMonthYear:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MM/yyyy";
                    break;

                case FW.DateLib.AsDateFormat.DayMMMYear:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    break;

                case FW.DateLib.AsDateFormat.MMMDayYear:
                    this.dtpEventSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
            }

            // Both branches add 24 hour items in order, so item index i always stands for hour i,
            // which SetDisplaySearchHour relies on. In 24-hour mode the items are the ints 0 to
            // 23.
            if (SettingData.Instance.TimeNotation)
            {
                for (int intCounter = 0; intCounter < 24; intCounter++)
                {
                    this.cboEventSearchFromHour.Items.Add(intCounter);
                    this.cboEventSearchToHour.Items.Add(intCounter);
                    this.cboVmdSearchFromHour.Items.Add(intCounter);
                    this.cboVmdSearchToHour.Items.Add(intCounter);
                }
            }
            else
            {
                // The 12-hour labels are wider, so the event hour combos grow by 25 pixels and the
                // VMD ones are set to the event width plus 5. The hour combos, minute combos and
                // colon labels are shifted to make room.
                this.cboEventSearchFromHour.Width += 25;
                this.cboEventSearchToHour.Width += 25;
                this.cboVmdSearchFromHour.Width = this.cboEventSearchFromHour.Width + 5;
                this.cboVmdSearchToHour.Width = this.cboEventSearchToHour.Width + 5;

                this.cboEventSearchFromHour.Location = new Point(this.cboEventSearchFromHour.Location.X - RT416_IMAGE_INDEX, this.cboEventSearchFromHour.Location.Y);
                this.cboEventSearchToHour.Location = new Point(this.cboEventSearchToHour.Location.X - RT416_IMAGE_INDEX, this.cboEventSearchToHour.Location.Y);
                this.cboVmdSearchFromHour.Location = new Point(this.cboVmdSearchFromHour.Location.X - RT416_IMAGE_INDEX, this.cboVmdSearchFromHour.Location.Y);
                this.cboVmdSearchToHour.Location = new Point(this.cboVmdSearchToHour.Location.X - RT416_IMAGE_INDEX, this.cboVmdSearchToHour.Location.Y);
                this.cboEventSearchFromMinute.Location = new Point(this.cboEventSearchFromMinute.Location.X + HD600_X_IMAGE_INDEX, this.cboEventSearchFromMinute.Location.Y);
                this.cboEventSearchToMinute.Location = new Point(this.cboEventSearchToMinute.Location.X + HD600_X_IMAGE_INDEX, this.cboEventSearchToMinute.Location.Y);
                this.cboVmdSearchFromMinute.Location = new Point(this.cboVmdSearchFromMinute.Location.X + 20, this.cboVmdSearchFromMinute.Location.Y);
                this.cboVmdSearchToMinute.Location = new Point(this.cboVmdSearchToMinute.Location.X + 20, this.cboVmdSearchToMinute.Location.Y);
                this.lblColon1.Location = new Point(this.lblColon1.Location.X + HD600_X_IMAGE_INDEX, this.lblColon1.Location.Y);
                this.lblColon2.Location = new Point(this.lblColon2.Location.X + HD600_X_IMAGE_INDEX, this.lblColon2.Location.Y);
                this.lblColon3.Location = new Point(this.lblColon3.Location.X + 20, this.lblColon3.Location.Y);
                this.lblColon4.Location = new Point(this.lblColon4.Location.X + 20, this.lblColon4.Location.Y);

                // Builds the 12-hour labels: hour 0 gives "AM 12", hours 1 to 11 give "AM 1" to
                // "AM 11", hour 12 gives "PM 12", and hours 13 to 23 give "PM 1" to "PM 11". For
                // example, index 15 holds "PM 3".
                for (int intCounter = 0; intCounter < 24; intCounter++)
                {
                    switch (intCounter)
                    {
                        case 0:
                            this.cboEventSearchFromHour.Items.Add("AM 12");
                            this.cboEventSearchToHour.Items.Add("AM 12");
                            this.cboVmdSearchFromHour.Items.Add("AM 12");
                            this.cboVmdSearchToHour.Items.Add("AM 12");
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            this.cboEventSearchFromHour.Items.Add("AM " + intCounter);
                            this.cboEventSearchToHour.Items.Add("AM " + intCounter);
                            this.cboVmdSearchFromHour.Items.Add("AM " + intCounter);
                            this.cboVmdSearchToHour.Items.Add("AM " + intCounter);
                            break;

                        case 12:
                            this.cboEventSearchFromHour.Items.Add("PM 12");
                            this.cboEventSearchToHour.Items.Add("PM 12");
                            this.cboVmdSearchFromHour.Items.Add("PM 12");
                            this.cboVmdSearchToHour.Items.Add("PM 12");
                            break;

                        case 13:
                            this.cboEventSearchFromHour.Items.Add("PM 1");
                            this.cboEventSearchToHour.Items.Add("PM 1");
                            this.cboVmdSearchFromHour.Items.Add("PM 1");
                            this.cboVmdSearchToHour.Items.Add("PM 1");
                            break;

                        case 14:
                            this.cboEventSearchFromHour.Items.Add("PM 2");
                            this.cboEventSearchToHour.Items.Add("PM 2");
                            this.cboVmdSearchFromHour.Items.Add("PM 2");
                            this.cboVmdSearchToHour.Items.Add("PM 2");
                            break;

                        case 15:
                            this.cboEventSearchFromHour.Items.Add("PM 3");
                            this.cboEventSearchToHour.Items.Add("PM 3");
                            this.cboVmdSearchFromHour.Items.Add("PM 3");
                            this.cboVmdSearchToHour.Items.Add("PM 3");
                            break;

                        case 16:
                            this.cboEventSearchFromHour.Items.Add("PM 4");
                            this.cboEventSearchToHour.Items.Add("PM 4");
                            this.cboVmdSearchFromHour.Items.Add("PM 4");
                            this.cboVmdSearchToHour.Items.Add("PM 4");
                            break;

                        case 17:
                            this.cboEventSearchFromHour.Items.Add("PM 5");
                            this.cboEventSearchToHour.Items.Add("PM 5");
                            this.cboVmdSearchFromHour.Items.Add("PM 5");
                            this.cboVmdSearchToHour.Items.Add("PM 5");
                            break;

                        case 18:
                            this.cboEventSearchFromHour.Items.Add("PM 6");
                            this.cboEventSearchToHour.Items.Add("PM 6");
                            this.cboVmdSearchFromHour.Items.Add("PM 6");
                            this.cboVmdSearchToHour.Items.Add("PM 6");
                            break;

                        case 19:
                            this.cboEventSearchFromHour.Items.Add("PM 7");
                            this.cboEventSearchToHour.Items.Add("PM 7");
                            this.cboVmdSearchFromHour.Items.Add("PM 7");
                            this.cboVmdSearchToHour.Items.Add("PM 7");
                            break;

                        case 20:
                            this.cboEventSearchFromHour.Items.Add("PM 8");
                            this.cboEventSearchToHour.Items.Add("PM 8");
                            this.cboVmdSearchFromHour.Items.Add("PM 8");
                            this.cboVmdSearchToHour.Items.Add("PM 8");
                            break;

                        case 21:
                            this.cboEventSearchFromHour.Items.Add("PM 9");
                            this.cboEventSearchToHour.Items.Add("PM 9");
                            this.cboVmdSearchFromHour.Items.Add("PM 9");
                            this.cboVmdSearchToHour.Items.Add("PM 9");
                            break;

                        case 22:
                            this.cboEventSearchFromHour.Items.Add("PM 10");
                            this.cboEventSearchToHour.Items.Add("PM 10");
                            this.cboVmdSearchFromHour.Items.Add("PM 10");
                            this.cboVmdSearchToHour.Items.Add("PM 10");
                            break;

                        case 23:
                            this.cboEventSearchFromHour.Items.Add("PM 11");
                            this.cboEventSearchToHour.Items.Add("PM 11");
                            this.cboVmdSearchFromHour.Items.Add("PM 11");
                            this.cboVmdSearchToHour.Items.Add("PM 11");
                            break;
                    }
                }
            }

            // Sixty minute items, with index i standing for minute i. Values below
            // RT416_IMAGE_INDEX are added as text with a leading "0" and the rest as ints;
            // SetDisplayDateTimeNow builds its minute text with the same rule so it matches an
            // item.
            for (int intCounter = 0; intCounter < 60; intCounter++)
            {
                if (intCounter < RT416_IMAGE_INDEX)
                {
                    this.cboEventSearchFromMinute.Items.Add("0" + intCounter);
                    this.cboEventSearchToMinute.Items.Add("0" + intCounter);
                    this.cboVmdSearchFromMinute.Items.Add("0" + intCounter);
                    this.cboVmdSearchToMinute.Items.Add("0" + intCounter);
                }
                else
                {
                    this.cboEventSearchFromMinute.Items.Add(intCounter);
                    this.cboEventSearchToMinute.Items.Add(intCounter);
                    this.cboVmdSearchFromMinute.Items.Add(intCounter);
                    this.cboVmdSearchToMinute.Items.Add(intCounter);
                }
            }
        }

        /// <summary>
        /// コントローラの時刻をセット
        /// </summary>
        /// <param name="eventSearch">イベント検索のコントローラの時刻をセットする場合はtrue</param>
        /// <param name="vmdSearch">VMD検索のコントローラの時刻をセットする場合はtrue</param>
        private void SetDisplayDateTimeNow(bool eventSearch, bool vmdSearch)
        {
            // The event and VMD parts run independently, each only when its flag is true.
            if (eventSearch)
            {
                // The clock is accepted only between the lower bound (2005 here, 2008 for VMD) and
                // the upper bound in 2034. Outside that range, both pickers get the lower date and
                // every time combo gets its first item.
                DateTime sysDfltTime = new DateTime(2005, 1, 1, 0, 0, 0);

                DateTime sysMaxTime = new DateTime(2034, ND400_IMAGE_INDEX, 31, 23, 59, 59);

                if (DateTime.Now < sysDfltTime || DateTime.Now > sysMaxTime)
                {
                    this.cboEventSearchFromHour.Text = this.cboEventSearchFromHour.Items[0].ToString();
                    this.cboEventSearchToHour.Text = this.cboEventSearchToHour.Items[0].ToString();
                    this.cboEventSearchFromMinute.Text = this.cboEventSearchFromMinute.Items[0].ToString();
                    this.cboEventSearchToMinute.Text = this.cboEventSearchToMinute.Items[0].ToString();
                    this.dtpEventSearchFromDate.Value = new DateTime(2005, 1, 1);
                    this.dtpEventSearchToDate.Value = new DateTime(2005, 1, 1);
                }
                else
                {
                    // At 09:xx, for example, hour item 9 is chosen: "9" in 24-hour mode and "AM 9"
                    // in 12-hour mode.
                    SetDisplaySearchHour(this.cboEventSearchFromHour, DateTime.Now);
                    SetDisplaySearchHour(this.cboEventSearchToHour, DateTime.Now);

                    // The minute text follows the same leading-zero rule as the minute items, so
                    // it matches an existing entry.
                    if (DateTime.Now.Minute < RT416_IMAGE_INDEX)
                    {
                        this.cboEventSearchFromMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                        this.cboEventSearchToMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                    }
                    else
                    {
                        this.cboEventSearchFromMinute.Text = Convert.ToString(DateTime.Now.Minute);
                        this.cboEventSearchToMinute.Text = Convert.ToString(DateTime.Now.Minute);
                    }

                    // The pickers hold only the date; the time of day is carried by the hour and
                    // minute combos set above.
                    this.dtpEventSearchFromDate.Value = DateTime.Now.Date;
                    this.dtpEventSearchToDate.Value = DateTime.Now.Date;
                }
            }

            if (vmdSearch)
            {
                DateTime sysDfltTime = new DateTime(2008, 1, 1, 0, 0, 0);

                DateTime sysMaxTime = new DateTime(2034, ND400_IMAGE_INDEX, 31, 23, 59, 59);

                if (DateTime.Now < sysDfltTime || DateTime.Now > sysMaxTime)
                {
                    // Takes the first items of the event-search combos, which SetMarkAtDateTime
                    // filled with the same lists as the VMD ones.
                    this.cboVmdSearchFromHour.Text = this.cboEventSearchFromHour.Items[0].ToString();
                    this.cboVmdSearchToHour.Text = this.cboEventSearchToHour.Items[0].ToString();
                    this.cboVmdSearchFromMinute.Text = this.cboEventSearchFromMinute.Items[0].ToString();
                    this.cboVmdSearchToMinute.Text = this.cboEventSearchToMinute.Items[0].ToString();
                    this.dtpVmdSearchFromDate.Value = new DateTime(2008, 1, 1);
                    this.dtpVmdSearchToDate.Value = new DateTime(2008, 1, 1);
                    // Skips the current-time settings below for an out-of-range clock; nothing
                    // else follows in this method.
                    return;
                }

                SetDisplaySearchHour(this.cboVmdSearchFromHour, DateTime.Now);
                SetDisplaySearchHour(this.cboVmdSearchToHour, DateTime.Now);

                if (DateTime.Now.Minute < RT416_IMAGE_INDEX)
                {
                    this.cboVmdSearchFromMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                    this.cboVmdSearchToMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                }
                else
                {
                    this.cboVmdSearchFromMinute.Text = Convert.ToString(DateTime.Now.Minute);
                    this.cboVmdSearchToMinute.Text = Convert.ToString(DateTime.Now.Minute);

                }

                this.dtpVmdSearchFromDate.Value = DateTime.Now.Date;
                this.dtpVmdSearchToDate.Value = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// 時刻項目を選択状態にする
        /// </summary>
        /// <param name="cb">時刻のコンボボックス</param>
        /// <param name="dt">現在時刻</param>
        private static void SetDisplaySearchHour(ComboBox cb, DateTime dt)
        {
            // dt.Hour is always 0 to 23, so exactly one case runs and sets the combo text to one
            // item's text. Most hours use a literal index, while hours 10 to 15 and 17 use named
            // index constants. The combo needs the hour items from SetMarkAtDateTime first, or the
            // indexer throws.
            switch (Convert.ToInt32(dt.Hour))
            {
                case 0:
                    cb.Text = cb.Items[0].ToString();
                    break;

                case 1:
                    cb.Text = cb.Items[1].ToString();
                    break;

                case 2:
                    cb.Text = cb.Items[2].ToString();
                    break;

                case 3:
                    cb.Text = cb.Items[3].ToString();
                    break;

                case 4:
                    cb.Text = cb.Items[4].ToString();
                    break;

                case 5:
                    cb.Text = cb.Items[5].ToString();
                    break;

                case 6:
                    cb.Text = cb.Items[6].ToString();
                    break;

                case 7:
                    cb.Text = cb.Items[7].ToString();
                    break;

                case 8:
                    cb.Text = cb.Items[8].ToString();
                    break;

                case 9:
                    cb.Text = cb.Items[9].ToString();
                    break;

                case 10:
                    cb.Text = cb.Items[RT416_IMAGE_INDEX].ToString();
                    break;

                case 11:
                    cb.Text = cb.Items[RT416_X_IMAGE_INDEX].ToString();
                    break;

                case 12:
                    cb.Text = cb.Items[ND400_IMAGE_INDEX].ToString();
                    break;

                case 13:
                    cb.Text = cb.Items[ND400_X_IMAGE_INDEX].ToString();
                    break;

                case 14:
                    cb.Text = cb.Items[HD600_IMAGE_INDEX].ToString();
                    break;

                case 15:
                    cb.Text = cb.Items[HD600_X_IMAGE_INDEX].ToString();
                    break;

                case 16:
                    cb.Text = cb.Items[16].ToString();
                    break;

                case 17:
                    cb.Text = cb.Items[NV200_X_IMAGE_INDEX].ToString();
                    break;

                case 18:
                    cb.Text = cb.Items[18].ToString();
                    break;

                case 19:
                    cb.Text = cb.Items[19].ToString();
                    break;

                case 20:
                    cb.Text = cb.Items[20].ToString();
                    break;

                case 21:
                    cb.Text = cb.Items[21].ToString();
                    break;

                case 22:
                    cb.Text = cb.Items[22].ToString();
                    break;

                case 23:
                    cb.Text = cb.Items[23].ToString();
                    break;
            }
        }

        /// <summary>
        /// 機器ツリー上のヘルスチェックNG機器のアイコンを書き換える
        /// </summary>
        private void SetHealthCheckNgIcon()
        {
            // 機器アイコンをヘルスチェックNGアイコンに書き換える
            foreach (TreeNode treeNodeEq in this.tvwEventSearchEquipmentUnit.Nodes)
            {
                // Only top-level nodes are visited, and each one is cast to EquipmentTreeNode, so
                // a node of any other type there throws InvalidCastException.
                EquipmentTreeNode eqpTreeNodeEq = (EquipmentTreeNode)treeNodeEq;
                // Every node is compared against every ID in the collection. An ID that matches no
                // node changes nothing.
                foreach (int nodeID in this._healthCheckNgEquipmentIdCollection)
                {
                    if (nodeID == eqpTreeNodeEq.EquipmentId)
                    {
                        // Maps normal icons to NG icons: 0 to 5, 1 to 6, 2 to 7, and 12, 14 and 16
                        // to the ND400, HD600 and NV200 X index constants. Indexes 10, 11, 13, 15
                        // and any unlisted index stay as they are. SelectedImageIndex is set too,
                        // so the NG icon also shows while the node is selected.
                        switch (eqpTreeNodeEq.ImageIndex)
                        {
                            // 既にNG表示または停止表示のアイコンはそのまま
                            case 10:
                            case 11:
                            case 13:
                            case 15:
                                break;

                            case 0:
                                eqpTreeNodeEq.ImageIndex = 5;
                                eqpTreeNodeEq.SelectedImageIndex = 5;
                                break;

                            case 2:
                                eqpTreeNodeEq.ImageIndex = 7;
                                eqpTreeNodeEq.SelectedImageIndex = 7;
                                break;

                            case 1:
                                eqpTreeNodeEq.ImageIndex = 6;
                                eqpTreeNodeEq.SelectedImageIndex = 6;
                                break;

                            case 12:
                                eqpTreeNodeEq.ImageIndex = ND400_X_IMAGE_INDEX;
                                eqpTreeNodeEq.SelectedImageIndex = ND400_X_IMAGE_INDEX;
                                break;

                            case 14:
                                eqpTreeNodeEq.ImageIndex = HD600_X_IMAGE_INDEX;
                                eqpTreeNodeEq.SelectedImageIndex = HD600_X_IMAGE_INDEX;
                                break;

                            case 16:
                                eqpTreeNodeEq.ImageIndex = NV200_X_IMAGE_INDEX;
                                eqpTreeNodeEq.SelectedImageIndex = NV200_X_IMAGE_INDEX;
                                break;
                        }
                    }
                }
            }

            // Vmd機器ツリー上のアイコンを書き換える
            foreach (TreeNode treeNodeEq in this.tvwVmdSearchEquipment.Nodes)
            {
                // The VMD tree gets the same treatment, but only for the ND400, HD600 and literal
                // 16 icons. These are tested by three separate ifs against the node's current
                // index.
                EquipmentTreeNode eqpTreeNodeEq = (EquipmentTreeNode)treeNodeEq;

                foreach (int nodeID in this._healthCheckNgEquipmentIdCollection)
                {
                    if (nodeID == eqpTreeNodeEq.EquipmentId)
                    {
                        if (eqpTreeNodeEq.ImageIndex == ND400_IMAGE_INDEX)
                        {
                            eqpTreeNodeEq.ImageIndex = ND400_X_IMAGE_INDEX;
                            eqpTreeNodeEq.SelectedImageIndex = ND400_X_IMAGE_INDEX;
                        }

                        if (eqpTreeNodeEq.ImageIndex == HD600_IMAGE_INDEX)
                        {
                            eqpTreeNodeEq.ImageIndex = HD600_X_IMAGE_INDEX;
                            eqpTreeNodeEq.SelectedImageIndex = HD600_X_IMAGE_INDEX;
                        }

                        if (eqpTreeNodeEq.ImageIndex == 16)
                        {

                            eqpTreeNodeEq.ImageIndex = NV200_X_IMAGE_INDEX;
                            eqpTreeNodeEq.SelectedImageIndex = NV200_X_IMAGE_INDEX;
                        }
                    }
                }
            }
        }

        #endregion
    }
}

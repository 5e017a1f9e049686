/*
 * Runs a recorded-event search on a recorder as three chained cyclic state machines that drive CGI
 * calls. Execute validates the request and starts the searching cycle, which logs on if needed,
 * submits the search and polls until it finishes; success leads to listing, anything else goes
 * straight to closing. Listing requests pages, polls for them and passes each to GetPage until all
 * matches, the MaxSearchNum cap or an already-seen record ends it. Closing clears the search on
 * the recorder, logs off a session this component opened, and raises SearchComplete. The cycles
 * share outerStatus, recorderUid and the delivered record list, which are reset when searching
 * starts.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class SearchComponent : ISearch, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region 変数宣言
        /// <summary>
        /// 検索件数無制限値（パラメータ）
        /// </summary>
        public const int SearchNumberUnlimited = -1;
        //-------------------------------------------------
        // 循環ステート名
        //-------------------------------------------------
        /// <summary>
        /// 検索処理初期化ステート
        /// </summary>
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        /// <summary>
        /// 検索処理の実施要求ステート
        /// </summary>
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        /// <summary>
        /// 検索処理実施完了状態取得要求
        /// </summary>
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        /// <summary>
        /// 指定ページの要求ステート
        /// </summary>
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        /// <summary>
        /// 指定ページの検索結果機器返却待ちステート
        /// </summary>
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        /// <summary>
        /// 検索結果ページ取得完了状態取得要求
        /// </summary>
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        /// <summary>
        /// 検索処理クリア要求ステート
        /// </summary>
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        /// <summary>
        /// 検索処理クリア完了状態取得要求
        /// </summary>
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        // CGI-ID
        private const string CGI_ID_SEARCH = "ND400_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";
        /// <summary>
        /// Search polling is reused by the searching, listing and closing cycles to wait for the
        /// recorder's current operation to finish.
        /// </summary>
        private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";

        // CGIパラメータ用
        private const string LIST_NEXT_PAGE = "PREV";
        /// <summary>
        /// Characters of the per-channel mask sent with a search request: position n-1 holds '1'
        /// when channel n is targeted and '0' otherwise.
        /// </summary>
        private const char CHANNEL_ENABLE = '1';
        private const char CHANNEL_DISABLE = '0';
        /// <summary>
        /// Start and end times are sent in this two-digit-year format after conversion to local
        /// time.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        // 状態遷移処理内でのレコーダーの状態
        private const int RECORDER_IDLE = 0; //"STOP_IDLE"

        // 1回のページ取得で得られる最大件数
        private const int MAX_PAGE_ITEMS = 16;
        private Nd400Component _equipment;
        /// <summary>
        /// True only when the searching cycle performed the logon itself; the closing cycle logs
        /// off only in that case, so a session opened elsewhere is left running.
        /// </summary>
        private bool isSelfLogon;
        /// <summary>
        /// Session UID used in every CGI call of the current run; it is empty after a failed logon,
        /// which makes the closing cycle skip the clear request.
        /// </summary>
        private string recorderUid;
        private HttpConnection httpConn;
        private CyclicStateChanger cscSearching;
        private CyclicStateChanger cscListing;
        private CyclicStateChanger cscClosing;
        /// <summary>
        /// Page selector for the list request: "CURRENT" for the first page of a run, then
        /// LIST_NEXT_PAGE for every following page.
        /// </summary>
        private string getPage = "CURRENT";
        /// <summary>
        /// Cap on the items delivered per run, or SearchNumberUnlimited (-1) for no cap.
        /// </summary>
        private int _maxSearchNum;

        private SearchTargetEquipmentInfo targetEquipment;
        private SearchCondition condition;
        /// <summary>
        /// Status carried in every progress and completion event; SendCgi, the state handlers and
        /// the cycle end handlers all overwrite it, so the last writer before OnComplete decides
        /// the reported result.
        /// </summary>
        private SearchProcessStatus outerStatus;
        /// <summary>
        /// Total matches reported by the recorder (MaxItemNo of the latest page read), passed to
        /// SearchComplete; it stays -1 until GetPage has run.
        /// </summary>
        private int searchMatchCount;
        /// <summary>
        /// Its Count is the delivered total checked against MaxSearchNum and MaxItemNo, and a
        /// repeated record number tells GetPage that paging has reached records delivered earlier.
        /// </summary>
        private Collection<string> resultItemRecordNoList; //* record no to get duplicated item.
        #endregion

        #region 公開イベント

        /// <summary>
        /// 通信処理の直後に発生するイベント
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// 通信処理の完了時に発生するイベント
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SearchComponentのインスタンスを初期化します。
        /// </summary>
        /// <param name="equipment">Nd400Componentのインスタンス</param>
        public SearchComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless an Nd400Component is passed; its
            // connection settings are read once here, so the HTTP connection stays fixed for the
            // life of this instance.
            _equipment = (Nd400Component)equipment;
            this.httpConn = new HttpConnection(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.ProxySetting);

            this._maxSearchNum = SearchNumberUnlimited;
            this.outerStatus = SearchProcessStatus.Status0;
            this.resultItemRecordNoList = new Collection<string>();

            // Searching
            this.cscSearching = new CyclicStateChanger();
            // Only the searching cycle has a start handler, so its reset of the shared fields also
            // serves the listing and closing cycles that follow it.
            this.cscSearching.CycleStart +=
                new EventHandler(this.cscSearching_CycleStart);
            this.cscSearching.CycleEnd +=
                new EventHandler<CycleEndEventArgs>(this.cscSearching_CycleEnd);

            // Each StateRise handler performs one step and steers the changer by setting NextState
            // (Going, Stay or Jump) or Exit on its event args.
            CyclicState cs = this.cscSearching.AddState(CS_SEARCHING_LOGON);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingPreSearch_StateRise);

            cs = this.cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingRequestSearch_StateRise);

            cs = this.cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csSearchingWaitRequestSearchComplete_StateRise);

            // Listing
            this.cscListing = new CyclicStateChanger();
            this.cscListing.CycleEnd +=
                new EventHandler<CycleEndEventArgs>(this.cscListing_CycleEnd);

            cs = this.cscListing.AddState(CS_LISTING_REQUEST_PAGE);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csListingRequestPage_StateRise);

            cs = this.cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csListingWaitRequestPage_StateRise);

            cs = this.cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csListingWaitReqiuestPageComplete_StateRise);

            // Closeing
            this.cscClosing = new CyclicStateChanger();
            this.cscClosing.CycleEnd +=
                new EventHandler<CycleEndEventArgs>(this.cscClosing_CycleEnd);

            cs = this.cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csClosingRequestClear_StateRise);

            cs = this.cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
            cs.StateRise += new EventHandler<StateRiseEventArgs>(this.csClosingWaitRequestClearComplete_StateRise);
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 検索処理中かどうかを取得します。
        /// </summary>
        public bool IsBusy
        {
            // True while any of the three cycles is running; Execute uses it to refuse overlapping
            // runs.
            get { return this.cscSearching.IsBusy | this.cscListing.IsBusy | this.cscClosing.IsBusy; }
        }

        /// <summary>
        /// 実施検索の最大件数をInt型で取得/設定します。
        /// </summary>
        public int MaxSearchNum
        {
            get { return this._maxSearchNum; }
            // Accepts any positive value or -1; 0 or any other negative value throws
            // ArgumentOutOfRangeException and keeps the old value.
            set
            {
                // 引数チェック
                if (value > 0 || value == SearchNumberUnlimited)
                {
                    this._maxSearchNum = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 機器の検索を実施します。
        /// </summary>
        /// <param name="targetEquipment">制御対象の検索条件情報</param>
        /// <param name="condition">実施検索の指示条件</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "SearchComponent.Execute()");

            // An overlapping call is only logged and ignored: no exception is thrown and no event
            // is raised for it, so the caller keeps receiving the events of the run already in
            // progress.
            if (this.IsBusy)
            {
                APLog.Print("Nd400", APLog.LogLevel.Trace, "SearchComponent.Execute : Method call overlapped.");
                return;
            }

            // 引数チェック
            if (targetEquipment == null)
            {
                throw new ArgumentNullException("targetEquipment");
            }
            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }

            // Validation happens before anything is stored, so a rejected call leaves the previous
            // target and condition in place.
            CheckTargetId(targetEquipment);

            // An SD backup search must be the only event type requested; combining it with any of
            // the eight other event flags is rejected.
            if (condition.SdBackupSearch == SearchEventExistence.Existence)
            {
                if (condition.CamAlmSearch == SearchEventExistence.Existence ||
                    condition.ComSearch == SearchEventExistence.Existence ||
                    condition.EmergencySearch == SearchEventExistence.Existence ||
                    condition.ManualSearch == SearchEventExistence.Existence ||
                    condition.ScheduleSearch == SearchEventExistence.Existence ||
                    condition.VmdSearch == SearchEventExistence.Existence ||
                    condition.LossSearch == SearchEventExistence.Existence ||
                    condition.TrmSearch == SearchEventExistence.Existence)
                {
                    throw new ArgumentException("Invalid search condition(SD and other event).", "condition");
                }
            }

            // Both objects are stored by reference and read later by the state handlers and by
            // every event raised during the run.
            this.targetEquipment = targetEquipment;
            this.condition = condition;
            // Starting the searching cycle triggers cscSearching_CycleStart, which resets the
            // per-run state.
            this.cscSearching.Start();
        }

        /// <summary>
        /// 検索を中断します。
        /// </summary>
        public void Cancel()
        {
            APLog.Print("Nd400", APLog.LogLevel.Trace, "SearchComponent.Cancel()");
            // Cancel has no effect once closing has begun, so the clear request and logoff run to
            // their end; otherwise both earlier cycles are cancelled, and their end handlers set
            // Cancel and start closing, which then reports it as Success.
            if (!this.cscClosing.IsBusy)
            {
                this.cscSearching.Cancel();
                this.cscListing.Cancel();
            }
            //SearchProcessStatusを呼び出し元設定しているので,ここでは何もしない
        }
        #endregion

        #region メソッド（privateメソッド）
        /// <summary>
        /// 検索対象機器とカメラID(数値)を確認
        /// </summary>
        /// <param name="searchTargetInfo">制御対象の検索条件情報</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            int iEquipmentId = searchTargetInfo.EquipmentId;

            // Checks, in order, that the equipment is registered, that at least one camera is
            // targeted and that every camera ID resolves for that equipment; the first failure
            // throws ArgumentException.
            if (EquipmentManager.Instance.Equipments.ContainsKey(iEquipmentId))
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int iTargetCamid in searchTargetInfo.TargetCameraIdList)
                    {
                        // This check is what lets csSearchingRequestSearch_StateRise use the same
                        // lookup's ChannelNo without a null test.
                        if (EquipmentManager.GetCameraKeyFromId(iEquipmentId, iTargetCamid) == null)
                        {
                            string msg = string.Format("Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).", iTargetCamid);
                            throw new ArgumentException(msg, "searchTargetList");
                        }
                    }
                }
                else
                {
                    string msg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", iEquipmentId);
                    throw new ArgumentException(msg, "searchTargetList");
                }
            }
            else
            {
                string msg = string.Format("Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).", iEquipmentId);
                throw new ArgumentException(msg, "searchTargetList");
            }
        }

        /// <summary>
        /// CGIを送信します。
        /// </summary>
        /// <param name="cgiId">送信するCGIのID</param>
        /// <param name="cgiArgs">CGIの引数</param>
        /// <param name="searchRet">検索結果情報</param>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // Every caller ends cgiArgs with an empty placeholder that is overwritten here with a
            // fresh random value, so the array must have at least one element and its last slot is
            // never sent as given.
            searchRet = null;
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;
            try
            {
                // The result is cast to SearchCgiRet, so each CGI ID used with this method must
                // yield that type.
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(this.httpConn, cgiId, 10.0f, cgiArgs);

                // A non-OK status or a failed analysis marks the run as a communication error and
                // throws out of the calling state handler, so that handler sets neither NextState
                // nor Exit.
                if (searchRet.ResultStatus != HttpStatusCode.OK || !searchRet.AnalyzeSucceed)
                {
                    this.outerStatus = SearchProcessStatus.CommonErrorHttpCommunication;
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (WebException ex)
            {
                // Network failures get the same status before being rethrown.
                this.outerStatus = SearchProcessStatus.CommonErrorHttpCommunication;
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is handed to ExceptionManager without changing outerStatus.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 全データ取得用メソッド
        /// </summary>
        /// <param name="SearchRet">CGIからの戻り情報</param>
        /// <param name="resultItems">取得したデータ</param>
        private SearchProcessStatus GetPage(SearchCgiRet SearchRet, out SearchResultCollection resultItems)
        {
            string printtext;

            // MaxItemNo is the recorder's total match count; it is kept for SearchComplete even
            // when this page adds nothing.
            searchMatchCount = SearchRet.MaxItemNo;
            resultItems = new SearchResultCollection();

            foreach (SearchResultItem setResultItem in SearchRet.ResultItems)
            {
                // The cap is checked before each item is added. Example: MaxSearchNum 16 with a
                // first page of 16 items and MaxItemNo 40 returns Start; the first item of the
                // next page then returns MaxSearchNumReached with an empty resultItems.
                if (_maxSearchNum != SearchNumberUnlimited &&
                    resultItemRecordNoList.Count >= this._maxSearchNum)
                {
                    return SearchProcessStatus.MaxSearchNumReached;
                }

                // A record number already collected means paging has reached records delivered
                // earlier, so listing ends as Complete; items of this page before the repeat are
                // still returned.
                if (this.resultItemRecordNoList.Contains(setResultItem.RecordNo))
                {
                    printtext = string.Format("SearchComponent.GetPage() - Get page is first page(1st Record No:{0}).", (string)setResultItem.RecordNo);
                    APLog.Print("Nd400", APLog.LogLevel.Trace, printtext);
                    return SearchProcessStatus.Complete;
                }
                //* set output item.
                setResultItem.EquipmentId = _equipment.EquipmentId;
                // Each item is tagged with this equipment's ID and the camera mapped to its
                // channel.
                setResultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, setResultItem.ChannelId).CameraId;

                resultItems.Add(setResultItem);
                this.resultItemRecordNoList.Add(setResultItem.RecordNo);
            }
            // Example: MaxItemNo 20 with pages of 16 and 4 items returns Start after the first
            // page and Complete after the second, once 20 records have been collected.
            if (SearchRet.MaxItemNo != SearchNumberUnlimited &&
                this.resultItemRecordNoList.Count >= SearchRet.MaxItemNo)
            {
                return SearchProcessStatus.Complete;
            }

            // Start tells csListingWaitReqiuestPageComplete_StateRise to jump back and request the
            // next page.
            return SearchProcessStatus.Start;
        }

        /// <summary>
        /// 検索処理経過のイベントを発生させます。
        /// </summary>
        private void OnProgress()
        {
            // Progress events from steps that fetch no results carry an empty collection rather
            // than null.
            SearchResultCollection dummy = new SearchResultCollection();
            this.OnProgress(dummy);
        }

        /// <summary>
        /// 検索処理経過のイベントを発生させます。
        /// </summary>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            // The event carries the current outerStatus, so each progress event shows the status
            // as left by the step that raised it.
            if (this.SearchProgress != null)
            {
                SearchProgressEventArgs e = new SearchProgressEventArgs(this.targetEquipment, this.outerStatus, resultDataList);
                this.SearchProgress(this, e);
            }
        }

        /// <summary>
        /// 検索処理完了のイベントを発生させます。
        /// </summary>
        private void OnComplete()
        {
            if (this.SearchComplete != null)
            {
                // Completion reports both the recorder's total match count and the number of items
                // actually delivered; these differ, for example, when MaxSearchNum stopped the
                // run.
                SearchCompleteEventArgs e = new SearchCompleteEventArgs(
                    this.targetEquipment,
                    this.searchMatchCount,
                    this.resultItemRecordNoList.Count,
                    this.outerStatus);
                this.SearchComplete(this, e);
            }
        }
        #endregion

        #region 循環ステートイベントハンドラ
        // Cyclic State Changer - Cycle start
        private void cscSearching_CycleStart(object sender, System.EventArgs e)
        {
            // Resets per-run state so that records of a previous Execute neither count towards
            // this run's cap nor look like repeats in GetPage, and so the first list request asks
            // for CURRENT again.
            this.outerStatus = SearchProcessStatus.Status0;
            this.searchMatchCount = SearchNumberUnlimited;
            this.resultItemRecordNoList.Clear();
            this.getPage = "CURRENT";
        }

        // Searching Cyclic State - Preparation for seatching State start
        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // Logon
            if (String.IsNullOrEmpty(_equipment.Uid))
            {
                // With no existing session the component logs on itself; on failure it records the
                // error and exits the cycle, and the empty recorderUid makes closing skip the
                // clear request while the false flag skips the logoff.
                LogOnResult loginResult = this._equipment.RetryContinueRecorderLogOn();
                if (loginResult != LogOnResult.Success)
                {
                    this.isSelfLogon = false;
                    this.recorderUid = "";
                    this.outerStatus = SearchProcessStatus.CommonErrorHttpCommunication;
                    e.Exit = true;
                }
                else
                {
                    // The UID is copied so closing can later check that the equipment still holds
                    // this same session before logging it off.
                    this.isSelfLogon = true;
                    this.recorderUid = this._equipment.Uid;
                    e.NextState = StateChangeType.Going;
                }
            }
            else
            {
                // A session already held by the equipment is borrowed, not owned, so it is not
                // logged off at the end.
                this.isSelfLogon = false;
                this.recorderUid = this._equipment.Uid;
                e.NextState = StateChangeType.Going;
            }
        }

        // Searching Cyclic State - Request searching State start
        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            //Format時刻(yyMMddHHmmss)
            string startDateTime = this.condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);
            string endDateTime = this.condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);

            //カメラのチャンネルを皿に文字列へ変換し、ターゲットのひもを
            StringBuilder cameraChannel = new StringBuilder(new string(CHANNEL_DISABLE, _equipment.MaxCameraCount));
            // Builds a mask of MaxCameraCount characters; for example, with MaxCameraCount 8 and
            // targets on channels 1 and 3 the mask is "10100000".
            foreach (int camId in this.targetEquipment.TargetCameraIdList)
            {
                short targetCamChannel = EquipmentManager.GetCameraKeyFromId(this.targetEquipment.EquipmentId, camId).ChannelNo;
                // ChannelNo is 1-based; a channel of 0 or above MaxCameraCount makes the
                // StringBuilder indexer throw.
                cameraChannel[targetCamChannel - 1] = CHANNEL_ENABLE;
            }

            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    condition.CamAlmSearch.ToString().ToUpper(),//"CMU","EXT","RNC"
                    condition.TrmSearch.ToString().ToUpper(),    // TRM
                    condition.ComSearch.ToString().ToUpper(),
                    condition.EmergencySearch.ToString().ToUpper(),
                    condition.ManualSearch.ToString().ToUpper(),
                    condition.ScheduleSearch.ToString().ToUpper(),
                    condition.SdBackupSearch.ToString().ToUpper(),
                    startDateTime,
                    endDateTime,
                    cameraChannel.ToString(),  //8->64離変更によってつもりはーグル文字列に変更
                    string.Empty  // ランダム文字列
            };
            // Enum flags are sent as their upper-cased member names, so Existence becomes
            // "EXISTENCE".
            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);

            // RequestCompleted 0 exits the searching cycle here without polling; any other value
            // moves on to the polling state.
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Going;
            }

            //状態を伝えるイベント発生
            this.OnProgress();
        }

        // Searching Cyclic State - Wait to searching complete State start
        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    string.Empty  // ランダム文字列
            };

            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // Polling repeats in this state while RequestCompleted is non-zero; 0 exits the
            // searching cycle.
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Stay;
            }

            //状態を伝えるイベント発生
            this.OnProgress();
        }

        // Cyclig state Searching - Cycle end
        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // When an error was already recorded, the closing cycle is still run, so that a
            // session the component logged on itself is logged off.
            if (this.outerStatus != SearchProcessStatus.CommonErrorHttpCommunication)
            {
                // Success moves on to listing; Cancel and Abend both go to closing so that the
                // clear request is still sent.
                switch (e.CycleResult)
                {
                    // State sequence completed.
                    case CycleResult.Success:
                        this.outerStatus = SearchProcessStatus.Start;
                        this.cscListing.Start();
                        break;
                    // User process aborted(The state changer of owner aborted.)
                    case CycleResult.Cancel:
                        this.outerStatus = SearchProcessStatus.Cancel;
                        this.cscClosing.Start();
                        break;
                    // State sequence aborted.
                    case CycleResult.Abend:
                        this.outerStatus = SearchProcessStatus.CommonErrorHttpCommunication;
                        this.cscClosing.Start();
                        break;
                }
            }
            else
            {
                this.cscClosing.Start();
            }
        }


        // Listing Cyclic State - Request listing State start
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    this.getPage,
                    string.Empty  // ランダム文字列
            };

            // The reply to the page request is not read; the items come from the list polling
            // reply in a later state.
            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);
            // After the first request every later one asks for LIST_NEXT_PAGE; only
            // cscSearching_CycleStart sets it back to CURRENT.
            this.getPage = LIST_NEXT_PAGE;
            e.NextState = StateChangeType.Going;

            //状態を伝えるイベント発生
            this.OnProgress();
        }

        // Listing Cyclic State - Wait to Listing page requesting State start
        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    string.Empty  // ランダム文字列
            };

            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // Reuses the search polling CGI: 0 moves on to reading the list, and any other value
            // stays here to poll again.
            if (searchRet.RequestCompleted == 0)
            {
                e.NextState = StateChangeType.Going;
            }
            else
            {
                e.NextState = StateChangeType.Stay;
            }

            //状態を伝えるイベント発生
            this.OnProgress();
        }

        // Listing Cyclic State -  Wait for Listing page request complete
        private void csListingWaitReqiuestPageComplete_StateRise(object sender, System.EventArgs e)
        {
            // The handler takes System.EventArgs and casts, so it must only be attached to a
            // StateRise event.
            StateRiseEventArgs stateArgs = (StateRiseEventArgs)e;

            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    string.Empty  // ランダム文字列
            };

            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

            // A non-zero RequestCompleted sets neither NextState nor Exit and raises no progress
            // event.
            if (searchRet.RequestCompleted == 0)
            {
                // MaxItemNo 0 means no matches and is reported as Complete without calling
                // GetPage, so searchMatchCount stays -1 in SearchComplete.
                if (searchRet.MaxItemNo != 0)
                {
                    // Matches exist but this reply has no items, so the state polls again.
                    if (searchRet.ResultItems.Count > 0)
                    {
                        SearchResultCollection resultItems;
                        this.outerStatus =
                            this.GetPage(searchRet, out resultItems);

                        // Start jumps back to request the next page; Complete or
                        // MaxSearchNumReached exits listing, and that status is kept through to
                        // SearchComplete.
                        if (this.outerStatus == SearchProcessStatus.Start)
                        {
                            stateArgs.NextState = StateChangeType.Jump;
                            stateArgs.JumpStateName = CS_LISTING_REQUEST_PAGE;
                        }
                        else
                        {
                            // Get Complete Success Equal Failure
                            stateArgs.Exit = true;
                        }

                        // Items are delivered in the progress event even when this page also ended
                        // the run.
                        this.OnProgress(resultItems);
                    }
                    else
                    {
                        stateArgs.NextState = StateChangeType.Stay;
                        this.OnProgress();
                    }
                }
                else
                {
                    this.outerStatus = SearchProcessStatus.Complete;
                    stateArgs.Exit = true;
                    this.OnProgress();
                }
            }
        }

        // Cyclig state Listing- Cycle end
        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // Success keeps the status left by the last listing step; every result then proceeds
            // to closing.
            switch (e.CycleResult)
            {
                case CycleResult.Success:
                    break;
                case CycleResult.Cancel:
                    this.outerStatus = SearchProcessStatus.Cancel;
                    break;
                case CycleResult.Abend:
                    this.outerStatus = SearchProcessStatus.CommonErrorHttpCommunication;
                    break;
            }
            this.cscClosing.Start();
        }

        // Cyclic State - Request checking and clear searching State start
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            // Without a session, as after a failed logon, no clear request is sent and closing
            // ends at once.
            if (!String.IsNullOrEmpty(this.recorderUid))
            {
                string[] cgiArgs =
                {
                    this.recorderUid,
                    string.Empty  // ランダム文字列
                };

                SearchCgiRet searchRet = null;
                // RequestCompleted 0 ends closing here; otherwise the next state polls until the
                // clear has finished.
                this.SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);

                if (searchRet.RequestCompleted == 0)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.Going;
                }

                //状態を伝えるイベント発生
                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        // Cyclic State - Wait for checking and clear searching complete State start
        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            //CGIの送信/結果の受取
            string[] cgiArgs =
                {
                    this.recorderUid,
                    string.Empty  // ランダム文字列
            };

            SearchCgiRet searchRet = null;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // Same polling rule as the searching cycle: non-zero stays and polls again, 0 ends
            // closing.
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Stay;
            }

            //状態を伝えるイベント発生
            this.OnProgress();
        }

        // Cyclig state Cleturing - Cycle end
        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A user cancel is reported to the caller as Success; errors and other statuses pass
            // through unchanged.
            if (this.outerStatus == SearchProcessStatus.Cancel)
            {
                this.outerStatus = SearchProcessStatus.Success;
            }

            if (isSelfLogon)
            {
                // Logs off only when the equipment still holds the session this run opened; the
                // fields are cleared either way, so a later run decides afresh.
                if (this._equipment.Uid == this.recorderUid)
                {
                    this._equipment.RecorderLogOff(NetworkErrorStatus.Success);
                }
                this.recorderUid = "";
                this.isSelfLogon = false;
            }
            // SearchComplete is raised at the end of every closing cycle, whatever the outcome.
            this.OnComplete();
        }
        #endregion
    }
}

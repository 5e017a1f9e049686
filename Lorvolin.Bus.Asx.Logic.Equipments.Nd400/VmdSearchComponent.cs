/*
 * Runs a VMD search on a network recorder through three cyclic state changers, and configures an
 * ActiveX viewer to show a found frame and edit the search areas. Execute checks the target and
 * starts the searching cycle. That cycle logs on if no UID is held, sends the search CGI with a
 * channel mask, the mask interval and up to four areas, then polls until the recorder is idle. A
 * completed search starts the listing cycle, which requests pages and merges them through GetPage;
 * listing, cancellation, timeouts and communication errors then lead into the closing cycle, which
 * clears the search, logs off a session it opened and raises SearchComplete. outerStatus,
 * recorderUid and the result list are shared by all three cycles.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ＶＭＤ検索機能を提供するクラスです。
    /// </summary>
    public class VmdSearchComponent : IVmdSearch, ICommand
    {
        #region [ 定数 ].
        /// <summary>
        /// 検索結果無制限
        /// </summary>
        public const int SearchNumberUnlimited = -1;

        /// <summary>
        /// Names of the states in the three changers; the listing cycle jumps back to its request
        /// state by this name, so renaming one constant breaks the page loop.
        /// </summary>
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";
        
        /// <summary>
        /// CGI identifiers passed to CgiSender; the argument arrays built for each one must match
        /// the count and order that CgiSender expects for that identifier.
        /// </summary>
        private const string CGI_ID_SEARCH = "ND400_VmdSearch_Cgi";                //検索開始(search_flag=1)
        private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";        //検索クリア
        private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";    //検索ポーリング
        private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";         //検索リスト要求
        private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";         //検索リストのポーリング

        /// <summary>
        /// Page selector sent with each list request: the first request of a run asks for
        /// "CURRENT", and every later one asks for LIST_NEXT_PAGE; cscSearching_CycleStart resets
        /// it for each new search.
        /// </summary>
        private string getPage = "CURRENT";
        private const string LIST_NEXT_PAGE = "PREV";

        /// <summary>
        /// Width of the channel bit string sent to the recorder; channel number n maps to character
        /// n-1, so a channel outside 1..64 throws while the string is built.
        /// </summary>
        private const int NUM_OF_CHANNEL = 64;
        private const char CHANNEL_ENABLE = '1';
        private const char CHANNEL_DISABLE = '0';

        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";
        /// <summary>
        /// Value of RequestCompleted that means the recorder has finished the last request; every
        /// polling state compares against it to decide whether to move on or keep waiting.
        /// </summary>
        private const int RECORDER_IDLE = 0;
        private const int MAX_PAGE_ITEMS = 16;
        #endregion

        #region [ メンバ変数 ].
        private const int WHITE = 0;
        private const int BLUE = 1;
        private const int GREEN = 2;
        private const int RED = 3;
        /// <summary>
        /// Hard cap on collected results, checked in GetPage before MaxSearchNum, so at most 200
        /// items are returned even when MaxSearchNum is unlimited or larger.
        /// </summary>
        private const int MAX_VMD_NUM = 200;

        /// <summary>
        /// The cast in the constructor means any other IEquipment implementation fails there with
        /// InvalidCastException.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// True only when the searching cycle made the logon itself; cscClosing_CycleEnd then logs
        /// off, and it leaves a UID that was already held alone.
        /// </summary>
        private bool isSelfLogon;
        /// <summary>
        /// UID used in every search, list and clear CGI of one run; an empty value after a failed
        /// logon makes the closing cycle skip the clear request.
        /// </summary>
        private string recorderUid;
        /// <summary>
        /// Shared connection for all search-cycle CGIs; SendCgiGoToDate builds its own connection
        /// with the same host and proxy settings instead.
        /// </summary>
        private HttpConnection httpConn;    //CGIクラスで使用するコネクション
        private CyclicStateChanger cscSearching;    //当クラス処理用
        private CyclicStateChanger cscListing;    //当クラス処理用
        private CyclicStateChanger cscClosing;    //当クラス処理用
        //引数
        private int _maxSearchNum;  //動作仕様
        private SearchTargetEquipmentInfo targetEquipment;
        private SearchCondition condition;
        //ステータス
        private SearchProcessStatus outerStatus;
        /// <summary>
        /// Set only by GetVmdArea and sent as the mask interval with the search request, so a
        /// search uses whatever interval was passed to the most recent GetVmdArea call, or 0 if it
        /// was never called.
        /// </summary>
        private int VMDmaskInterval;
        //検索結果
        private int _searchMatchCount;  //動作仕様
        /// <summary>
        /// Record times of every accepted result in the current run; its Count is the number of
        /// delivered items, and Contains on it detects a page that repeats earlier data.
        /// </summary>
        private Collection<DateTime> _resultItemRecordNoList;   //重複チェック用
        #endregion

        #region [ 初期化 ].
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="equipment">処理の対象となる機器</param>
        public VmdSearchComponent(IEquipment equipment)
        {
            // Equipment connection settings are read once here, so a later host or proxy change on
            // the equipment is not seen by httpConn.
            _equipment = (Nd400Component)equipment;
            this.httpConn = new HttpConnection(
                _equipment.HostName, _equipment.HttpPort,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);

            _maxSearchNum = SearchNumberUnlimited;
            outerStatus = SearchProcessStatus.Sleeping;

            _resultItemRecordNoList = new Collection<DateTime>();

            //検索状態ﾁｪﾝｼﾞｬ作成
            this.cscSearching = new CyclicStateChanger();
            // Only the searching changer has a CycleStart handler, so results and the page
            // selector are reset once per Execute and not between the listing and closing cycles.
            this.cscSearching.CycleStart += new System.EventHandler(this.cscSearching_CycleStart);
            this.cscSearching.CycleEnd += new System.EventHandler<CycleEndEventArgs>(this.cscSearching_CycleEnd);
            //検索状態ﾁｪﾝｼﾞｬは３つのステートを持つ
            CyclicState cyclicState = this.cscSearching.AddState(CS_SEARCHING_LOGON);
            // States run in the order they are added: logon, send search, poll for completion.
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csSearchingPreSearch_StateRise);
            cyclicState = this.cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csSearchingRequestSearch_StateRise);
            cyclicState = this.cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csSearchingWaitRequestSearchComplete_StateRise);
            //検索ﾘｽﾄ状態ﾁｪﾝｼﾞｬ作成
            this.cscListing = new CyclicStateChanger();
            this.cscListing.CycleEnd += new System.EventHandler<CycleEndEventArgs>(this.cscListing_CycleEnd);
            //検索ﾘｽﾄ状態ﾁｪﾝｼﾞｬは３つのステートを持つ
            cyclicState = this.cscListing.AddState(CS_LISTING_REQUEST_PAGE);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csListingRequestPage_StateRise);
            cyclicState = this.cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csListingWaitRequestPage_StateRise);
            cyclicState = this.cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csListingWaitReqiuestPageComplete_StateRise);
            //クローズ状態ﾁｪﾝｼﾞｬ作成
            this.cscClosing = new CyclicStateChanger();
            this.cscClosing.CycleEnd += new System.EventHandler<CycleEndEventArgs>(this.cscClosing_CycleEnd);
            //クローズ状態ﾁｪﾝｼﾞｬは２つのステートを持つ
            cyclicState = this.cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csClosingRequestClear_StateRise);
            cyclicState = this.cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
            cyclicState.StateRise += new System.EventHandler<StateRiseEventArgs>(this.csClosingWaitRequestClearComplete_StateRise);
        }
        #endregion

        #region IVmdSearch メンバ

        /// <summary>検索の進捗状況を報告するイベント</summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        /// <summary>VMD検索が完了した場合に発生するイベントです。</summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        /// <summary>メソッドが現在処理中かを示す値を取得します。</summary>
        /// <returns>メソッドが現在処理中であるかを示す値、
        /// 現在処理中ならtrue、処理を行っていなければfalse。</returns>
        public bool IsBusy
        {
            get
            {
                // Busy while any of the three cycles runs, so a new Execute is refused until
                // closing has finished and SearchComplete has been raised.
                return cscSearching.IsBusy | cscListing.IsBusy | cscClosing.IsBusy;
            }
        }

        /// <summary>取得する最大件数を取得または設定します。</summary>
        public int MaxSearchNum
        {
            get { return this._maxSearchNum; }
            set
            {
                // Accepts any positive count or SearchNumberUnlimited (-1); 0 and every other
                // negative value throw.
                if ((value <= 0) && (value != SearchNumberUnlimited))
                {
                    throw new System.ArgumentOutOfRangeException("value");
                }
                this._maxSearchNum = value;
            }
        }


        /// <summary>
        /// VMD 検索実行メソッドです。
        /// </summary>
        /// <param name="targetEquipment">検索対象機器情報。</param>
        /// <param name="condition">検索条件</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                "VmdSearchComponent.Execute()");

            // An overlapping call is only logged and returns without an exception, and its
            // arguments are not validated or stored, so the running search continues with its
            // original target and condition.
            if (!IsBusy)
            {
                //引数チェック
                if (targetEquipment == null)
                {
                    throw new ArgumentNullException("targetEquipment");
                }
                if (condition == null)
                {
                    throw new ArgumentNullException("condition");
                }          
                // Throws ArgumentException before any state changes if the equipment is unknown,
                // has no target cameras, or any camera ID cannot be resolved.
                CheckTargetId(targetEquipment);

                //サイクリック開始
                this.targetEquipment = targetEquipment;
                this.condition = condition;
                // Fields are stored before Start because the state handlers read targetEquipment
                // and condition directly.
                this.cscSearching.Start();
            }
            else
            {
                APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.Execute : Method call overlapped.");    //呼出し重複
            }
        }
        #endregion

        #region ICommand メンバ

        /// <summary>
        /// VMD 検索キャンセルメソッドです。
        /// </summary>
        public void Cancel()
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                "VmdSearchComponent.Cancel()");

            // Cancelling is ignored once closing has begun, so the clear request and the logoff in
            // cscClosing_CycleEnd always finish.
            if (!this.cscClosing.IsBusy)
            {
                cscSearching.Cancel();
                cscListing.Cancel();
            }
        }

        #endregion


        #region 画像取得
        /// <summary>
        /// 画像の取得を開始します。
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        /// <param name="asDateTime">対象時刻</param>
        /// <returns>取得結果　正常ならtrue、異常ならfalse</returns>
        public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
               "VmdSearchComponent.GetImageData()");

            //引数チェック
            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (_equipment.HealthCheckResult != HealthCheckStatus.Available)
            {
                LogOnResult logOnrtn = _equipment.RecorderLogOn(LogOnCondition.NotAppendingUid);
                if ((logOnrtn == LogOnResult.SUCCESS) ||
                    (logOnrtn == LogOnResult.ANOTHER_USER))
                {
                    // The frame time is taken in GMT, while the search request uses local time.
                    DateTime gmtTime = asDateTime.Gmt;
                    string RequestDate;

                    // Builds a yyyyMMddHHmmss string; removing the first two characters and
                    // appending "00" gives yyMMddHHmmss followed by "00", 14 characters in all.
                    RequestDate = string.Format(null, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                        gmtTime.Year,
                        gmtTime.Month,
                        gmtTime.Day,
                        gmtTime.Hour,
                        gmtTime.Minute,
                        gmtTime.Second);

                    RequestDate = RequestDate.Remove(0, 2) + "00";

                    try
                    {
                        // The go-to-date CGIs must succeed before the viewer is configured and
                        // started; on false the method falls through to return false without
                        // touching the viewer.
                        bool cgiret = this.SendCgiGoToDate(activeX.ChannelNo, RequestDate);
                        if (cgiret)
                        {
                            //パラメタセット
                            AxWebMedia tgt_axWeb = SetActiveXProperty(activeX);
                            //画像の取得進める
                            tgt_axWeb.NextImageSync();
                            //画像の取得開始
                            tgt_axWeb.ShowImage();
                            return true;
                        }
                    }
                    finally
                    {
                        // ANOTHER_USER also lets the fetch go ahead, but only a SUCCESS logon is
                        // logged off here, and the finally block runs whether the CGIs succeed,
                        // fail or throw.
                        if (logOnrtn == LogOnResult.SUCCESS)
                        {
                            this._equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region VMDエリア操作

        /// <summary>
        /// 検索エリアを削除する
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        /// <param name="areaNo">エリア番号</param>
        public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
               "VmdSearchComponent.DereteVmdArea()");

            //引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The cast requires AxHost to be the AxWebMedia control; any other host throws
            // InvalidCastException.
            AxWebMedia tgt_axWeb = (AxWebMedia)activeX.AxHost;

            //検索エリアを削除する
            tgt_axWeb.DeleteVMDArea(areaNo);
        }

        /// <summary>
        /// 全域を検索エリアに設定する
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        public void SetVmdAllArea(IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
               "VmdSearchComponent.SetVmdAllArea()");

            //引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            AxWebMedia tgt_axWeb = (AxWebMedia)activeX.AxHost;

            // Clears areas 0 to 3, then sets area 0 to span 0,0 to 320,240, the same scale that
            // SetActiveXProperty gives SetVMDScaleMAX.
            tgt_axWeb.DeleteVMDArea(0);
            tgt_axWeb.DeleteVMDArea(1);
            tgt_axWeb.DeleteVMDArea(2);
            tgt_axWeb.DeleteVMDArea(3);
            tgt_axWeb.SetVMDArea(0, 0, 0, 320, 240, 1);
        }

        /// <summary>
        /// 検索エリアを設定する
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="coordinatesNo">座標</param>
        public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
               "VmdSearchComponent.SetVmdArea()");
            
            //引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            if (coordinatesNo == null)
            {
                throw new ArgumentNullException("coordinatesNo");
            }

            AxWebMedia tgt_axWeb = (AxWebMedia)activeX.AxHost;

            // Only the first four elements are read; a shorter array throws
            // IndexOutOfRangeException, and any extra elements are ignored.
            tgt_axWeb.SetVMDArea(areaNo, coordinatesNo[0], coordinatesNo[1], coordinatesNo[2], coordinatesNo[3], 1);
        }

        /// <summary>
        /// 検索エリア座標を取得する
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="maskInterval">マスク間隔</param>
        /// <returns>検索エリア座標</returns>
        public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval)
        {
            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
               "VmdSearchComponent.GetVmdArea()");
            
            //引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            AxWebMedia tgt_axWeb = (AxWebMedia)activeX.AxHost;

            // Each element is read from the control by index 0 to 3; csSearchingRequestSearch
            // sends element 1 before 0 and element 3 before 2.
            int[] coordinatesNo = new int[4];

            coordinatesNo[0] = tgt_axWeb.GetVMDArea(areaNo, 0);
            coordinatesNo[1] = tgt_axWeb.GetVMDArea(areaNo, 1);
            coordinatesNo[2] = tgt_axWeb.GetVMDArea(areaNo, 2);
            coordinatesNo[3] = tgt_axWeb.GetVMDArea(areaNo, 3);
            // Side effect: this stores the interval that the next Execute sends with the search
            // request.
            VMDmaskInterval = maskInterval;
            return coordinatesNo;
        }

        #endregion


        #region [ 内部処理 ].

        /// <summary>
        /// CGIインターフェースを使用して、動画像データ取得の形態制御を行います。
        /// </summary>
        /// <param name="cameraCh">表示を行うカメラのチャンネル番号</param>
        /// <param name="frameDate">フレーム送りを行う先の映像データの時刻</param>
        /// <returns>実行結果</returns>
        private bool SendCgiGoToDate(short cameraCh, string frameDate)
        {
            HttpConnection _httpConn = new HttpConnection(
                _equipment.HostName, _equipment.HttpPort,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
            // Builds a 64-character channel mask with a 1 at position cameraCh-1. For cameraCh 3,
            // Insert at index 2 gives 65 characters, and Remove at index 3 drops one original '0',
            // leaving "001" followed by 61 zeros. A cameraCh of 0 or less makes Insert throw.
            string CH = "0000000000000000000000000000000000000000000000000000000000000000";
            CH = CH.Insert(cameraCh - 1, "1");
            CH = CH.Remove(cameraCh, 1);

            //送信CGIパラメータを用意
            try
            {
                //送信コマンド送信
                PlayCgiRet sendRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            _httpConn,
                            "ND400_VmdSendMask_Cgi",
                            this._equipment.Uid,
                            CH,
                            frameDate,
                            CgiSender.GetRandomValue);

                // The pause/go-to-date CGI is sent only after the mask CGI succeeds; a failed mask
                // CGI falls through to return false.
                if (sendRet.CgiRet)
                {
                    //一時停止コマンド送信
                    PlayCgiRet ret = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            _httpConn,
                            "ND400_VmdGoToDateCmd_Cgi",
                            this._equipment.Uid,
                            frameDate,
                            Convert.ToString(0),
                            CgiSender.GetRandomValue);

                    // PlayMode 0 counts as failure even when the CGI call itself succeeded.
                    if (ret.PlayMode == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return ret.CgiRet;
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught and logged as failure; other exceptions, including a
                // failed PlayCgiRet cast, propagate to GetImageData, where the finally block still
                // logs off.
                APLog.Print("Nd400", APLog.LogLevel.Error, "VmdSearchComponent ex=" + ex.Message);
            }

            return false;
        }



        /// <summary>
        /// ActiveXのメンバ変数を設定する
        /// </summary>
        /// <param name="activeX">AcitveX</param>
        /// <returns>設定したActiveX</returns>
        private AxWebMedia SetActiveXProperty(IVideoActiveX activeX)
        {
            //ドメインが設定されている場合はIPアドレスに変換する
            string hostIP = GetIpaddr(this._equipment.HostName);
            string proxyIP = GetIpaddr(this._equipment.ProxyName);

            //圧縮形式の取得
            AxWebMedia tgt_axWeb = (AxWebMedia)activeX.AxHost;
            // The format code for the camera picks the control's ImageFormat: 1 gives 0, 2 gives
            // 1, 3 gives 2, and any other code throws ArgumentException before the viewer is
            // started.
            int compresstype = this._equipment.ImageFormat[activeX.CameraId];

            switch (compresstype)
            {
                case 1:   //MJPEG
                    tgt_axWeb.ImageFormat = 0;
                    break;
                case 2:   //MODE1
                    tgt_axWeb.ImageFormat = 1;
                    break;
                case 3:   //MODE4
                    tgt_axWeb.ImageFormat = 2;
                    break;
                default:
                    throw new ArgumentException("CompressType");
            }

            //それ以外の設定　ここから////
            //レートコントロールの設定
            tgt_axWeb.RateEstimateMode = 0;
            //httpポートの設定
            tgt_axWeb.HttpPort = this._equipment.HttpPort;

            //音声モードの設定 0：なし
            tgt_axWeb.AudioMode = 0;

            //プロキシ有無の設定
            if (this._equipment.ProxySetting == false)
            {
                // Without a proxy the proxy name and port are left as they were on the control;
                // with a proxy the resolved proxy address and the equipment's proxy port are set.
                tgt_axWeb.AccessType = 1;
            }
            else
            {
                tgt_axWeb.AccessType = 2;
                tgt_axWeb.ProxyName = proxyIP;
                tgt_axWeb.ProxyPort = this._equipment.ProxyPort;
            }

            //リトライ回数の設定　0：リトライしない
            tgt_axWeb.RetryCount = 0;

            //配信方法の設定 1：ＨＴＴＰ（Pull型）
            tgt_axWeb.TransMethod = 1;
            //表示モード 1:デジタルズーム（標準）
            tgt_axWeb.ShowMode = 1;
            //フレーム送り倍率 固定
            tgt_axWeb.FastPlay = 1;

            tgt_axWeb.MaxViewRate = 0;

            //MPEG4デコード優先モード 0：off
            tgt_axWeb.MPEG4DecMode = 0;

            //MPEG4表示方法
            tgt_axWeb.MPEG4ViewMode = 0;

            //録画復帰異常復帰の処理待ち時間 初期値10sec
            tgt_axWeb.RecordGapTime = 10000;

            //リカバリイベント使用 1：使用する
            tgt_axWeb.UseRecordGapEvent = 1;

            //画像自動拡大 1：有効
            tgt_axWeb.EleZoom = 1;

            //デコードサイズ幅
            tgt_axWeb.MPEG4DecWidth = 320;
            tgt_axWeb.MPEG4DecHeight = 240;
            //URL
            tgt_axWeb.JPEGPullUrl = string.Format
                ("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIP, this._equipment.Uid, activeX.ChannelNo);
            tgt_axWeb.MPEG4PullUrl = string.Format
                ("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIP, this._equipment.Uid, activeX.ChannelNo);
            tgt_axWeb.H264PullUrl = string.Format
                ("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIP, this._equipment.Uid, activeX.ChannelNo);
            //それ以外の設定　ここまで////

            ////VMD設定　ここから////
            //レコーダータイプ 0：NR25
            tgt_axWeb.RecorderType = 0;
            tgt_axWeb.VmdEnable = 1;

            //VMD検索エリア指定
            tgt_axWeb.SetVMDScaleMAX(0, 0, 320, 240);
            tgt_axWeb.SetVMDScaleNum(0, 0);


            // ＶＭＤエリアのパターン指定（各エリアに設定する感度）
            tgt_axWeb.SetVMDAreaPattern(0, 1, 0, 0);
            tgt_axWeb.SetVMDAreaPattern(1, 1, 0, 0);
            tgt_axWeb.SetVMDAreaPattern(2, 1, 0, 0);
            tgt_axWeb.SetVMDAreaPattern(3, 1, 0, 0);
            ////VMD設定　ここまで////

            return tgt_axWeb;
        }

        /// <summary>ドメインが設定されている場合はIPアドレスに変換する
        /// </summary>
        /// <param name="host">ドメイン</param>
        /// <returns>IPアドレス</returns>
        private string GetIpaddr(string host)
        {
            try
            {
                // Returns the input unchanged when it is null or empty, already parses as an IP
                // address, or cannot be resolved; otherwise it returns the first resolved address,
                // which may be IPv6.
                if (!string.IsNullOrEmpty(host))
                {
                    //IPアドレスか判断
                    IPAddress ipaddr;
                    bool ret = IPAddress.TryParse(host, out ipaddr);

                    if (!ret)
                    {
                        //ドメインからIPアドレスに取得
                        System.Net.IPHostEntry ipentry = System.Net.Dns.GetHostEntry(host);
                        // An empty AddressList throws here, the exception is caught below, and the
                        // host name is returned as given.
                        System.Net.IPAddress _addr = ipentry.AddressList[0];
                        return _addr.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.GetIpaddr() 変換失敗 ex=" + ex.ToString());
            }
            return host;
        }

        /// <summary>
        /// 指定引数から対象機器IDをチェックします。
        /// </summary>
        /// <param name="searchTargetInfo">検索対象情報。</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            int key = searchTargetInfo.EquipmentId;
            if (EquipmentManager.Instance.Equipments.ContainsKey(key))
            {
                // An equipment entry with an empty camera list is rejected, so every accepted
                // search has at least one channel to enable.
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int camId in searchTargetInfo.TargetCameraIdList)
                    {
                        CameraKey camKey = EquipmentManager.GetCameraKeyFromId(key, camId);
                        if (camKey == null)
                        {
                            string message = string.Format(
                                "Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).", camId);
                            throw new ArgumentException(message, "searchTargetList");
                        }
                    }

                }
                else
                {
                    string message = string.Format(
                        "Equipment (ID:{0}) is not stored to Camera ID.", key);
                    throw new ArgumentException(message, "searchTargetList");
                }
            }
            else
            {
                string message = string.Format(
                    "Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).", key);
                throw new ArgumentException(message, "searchTargetList");
            }
        }

        /// <summary>CGI を呼出し、結果を解析して返します。</summary>
        /// <param name="cgiId">CGI ID。</param>
        /// <param name="cgiArgs">CGI 引数。</param>
        /// <param name="searchRet">検索CGIの処理結果。</param>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // Every caller passes an array whose last slot is reserved; it is overwritten with a
            // fresh random value, so callers leave it empty.
            searchRet = null;

            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;

            try
            {
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(httpConn, cgiId, 10f, cgiArgs);
                // A non-OK HTTP status or a failed parse both set CommunicationError before
                // throwing, so cscSearching_CycleEnd can tell a communication failure from a
                // normal end.
                if (searchRet.ResultStatus != HttpStatusCode.OK || searchRet.AnalyzeSucceed == false)
                {
                    this.outerStatus = SearchProcessStatus.CommunicationError;
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (WebException ex)
            {
                this.outerStatus = SearchProcessStatus.CommunicationError;
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                throw ex;
            }
            catch (Exception ex) //例外識別子定義クラスを使用
            {
                // Exceptions other than WebException and InvalidOperationException go through
                // ExceptionManager, and searchRet stays null if that call returns.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>検索CGIより検索結果を管理する形に変換します。</summary>
        /// <param name="searchRet">検索CGIの処理結果。</param>
        /// <param name="resultItems">取り込んだ検索結果。</param>
        /// <returns>検索状況。</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // The recorder's total count is recorded first; it is replaced with the delivered
            // count whenever the run is judged complete.
            this._searchMatchCount = searchRet.MaxItemNo;  //動作仕様

            resultItems = new SearchResultCollection();
            foreach (SearchResultItem item in searchRet.ResultItems)
            {
                // Limits are checked before each item is added. With MaxSearchNum 10, nothing
                // collected yet and a 16-item page, items 1 to 10 are added, and at the 11th Count
                // is 10, so the method returns Discontinued. The items already added stay in
                // resultItems for OnProgress.
                if (this._resultItemRecordNoList.Count >= MAX_VMD_NUM)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.GetPage() 検索打ち切り(VMD200件)");

                    return SearchProcessStatus.Discontinued;
                }

                //取得件数が指定を超えた時
                if (this._maxSearchNum != SearchNumberUnlimited && this._resultItemRecordNoList.Count >= this._maxSearchNum)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.GetPage() 検索打ち切り");

                    return SearchProcessStatus.Discontinued;
                }

                //すべての件数が返却された時
                if (searchRet.MaxItemNo != -1 && this._resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.GetPage() 検索完了");

                    this._searchMatchCount = this._resultItemRecordNoList.Count;   //動作仕様
                    return SearchProcessStatus.Complete;
                }

                //重複チェック
                if (this._resultItemRecordNoList.Contains(item.RecordDateTime.LocalTime))
                {
                    //重複エラー
                    APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                        "VmdSearchComponent.GetPage() 重複エラー time=" + item.RecordDateTime.LocalTime.ToString());

                    this._searchMatchCount = this._resultItemRecordNoList.Count;   //動作仕様
                    return SearchProcessStatus.Complete;
                }

                item.EquipmentId = this._equipment.EquipmentId;
                // Resolves the camera from the channel; if the channel does not map to a
                // registered camera, the lookup result is null and this line throws.
                item.CameraId = EquipmentManager.GetCameraKeyFromChannel(this._equipment.EquipmentId,item.ChannelId).CameraId;
                resultItems.Add(item);
                this._resultItemRecordNoList.Add(item.RecordDateTime.LocalTime);

                //すべての件数が返却された時
                if (searchRet.MaxItemNo != -1 && this._resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
                    "VmdSearchComponent.GetPage() 検索完了2");

                    this._searchMatchCount = this._resultItemRecordNoList.Count;   //動作仕様
                    return SearchProcessStatus.Complete;
                }
            }

            APLog.Print("Nd400", APLog.LogLevel.DebugInfo,
            "VmdSearchComponent.GetPage() 検索中");

            // Reaching the end of the page without hitting a limit tells the listing state to jump
            // back and request the next page.
            return SearchProcessStatus.ExtractingPage;
        }

        /// <summary>指定した座標が検索エリア設定かを判断する</summary>
        /// <param name="coordinates">座標値</param>
        /// <returns>0:非設定 1:設定</returns>
        private int JudgedVmdArea(int[] coordinates)
        {
            // All four values at zero mean no area; the zero-filled default arrays in
            // csSearchingRequestSearch rely on this to send a flag of 0.
            if (coordinates[0] == 0 && coordinates[1] == 0
                && coordinates[2] == 0 && coordinates[3] == 0)
            {
                return 0;   //非設定
            }
            return 1;       //設定
        }

        #region OnProgress
        /// <summary>検索状況を計算しイベント発行を呼出して、状況を知らせる。</summary>
        private void OnProgress()
        {
            // Progress from steps that deliver no items is reported with an empty collection,
            // never null.
            SearchResultCollection resultDataList = new SearchResultCollection();
            this.OnProgress(resultDataList);
        }

        /// <summary>検索状況を計算しイベント発行を呼出して、状況を知らせる。</summary>
        /// <param name="resultDataList">検索結果のリスト。</param>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            if (this.SearchProgress != null)
            {
                SearchProgressEventArgs args;
                // Carries the current outerStatus, so subscribers see CommunicationError or
                // Complete as soon as a state sets it.
                args = new SearchProgressEventArgs(this.targetEquipment, this.outerStatus, resultDataList);
                this.SearchProgress(this, args);
            }
        }

        /// <summary>完了を知らせるメソッドです。</summary>
        private void OnComplete()
        {
            if (this.SearchComplete != null)
            {
                SearchCompleteEventArgs e;
                // The match count is -1 when listing never ran, because cscSearching_CycleStart
                // sets it and only GetPage and the listing states change it.
                e = new SearchCompleteEventArgs(
                    targetEquipment, this._searchMatchCount, this._resultItemRecordNoList.Count, this.outerStatus);
                this.SearchComplete(this, e);
            }
        }
        #endregion

        #region サイクリックトランジション関連
        #region searching
        private void cscSearching_CycleStart(object sender, EventArgs e)
        {
            // Resets the shared status, the result list and the page selector, so results from an
            // earlier run cannot count toward the limits or the duplicate check.
            this.outerStatus = SearchProcessStatus.Sleeping;

            //検索結果・・クリア 
            this._searchMatchCount = -1;
            this._resultItemRecordNoList.Clear();

            this.getPage = "CURRENT";
        }

        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            //未ログオンの場合は接続する
            if (string.IsNullOrEmpty(this._equipment.Uid))
            {
                // On failure the search cycle exits with CommunicationError. cscSearching_CycleEnd
                // then runs the closing cycle, which sends nothing without a UID.
                LogOnResult logOnrtn = this._equipment.RetryContinueRecorderLogOn();     //検索呼出しはUIDを付け替えない
                if (logOnrtn == LogOnResult.SUCCESS)
                {
                    // Stores the UID obtained here so that cscClosing_CycleEnd can check it is
                    // still the equipment's current UID before logging off.
                    this.isSelfLogon = true;
                    this.recorderUid = this._equipment.Uid;
                    e.NextState = StateChangeType.MoveNextState;
                }
                else
                {
                    this.isSelfLogon = false;
                    this.recorderUid = "";
                    this.outerStatus = SearchProcessStatus.CommunicationError;
                    e.Exit = true;
                }
            }
            else
            {
                // An existing session is reused and not logged off at the end.
                this.isSelfLogon = false;
                this.recorderUid = this._equipment.Uid;
                e.NextState = StateChangeType.MoveNextState;
            }
        }

        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            string startDate = this.condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);
            string endDate = this.condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);

            // Starts with 64 zeros and sets one character per target camera; channels 1 and 3 give
            // "101" followed by 61 zeros.
            StringBuilder channelParameter = new StringBuilder(new string('0', NUM_OF_CHANNEL));
            foreach (int camId in this.targetEquipment.TargetCameraIdList)
            {
                short _ch = EquipmentManager.GetCameraKeyFromId(this.targetEquipment.EquipmentId, camId).ChannelNo;
                channelParameter[_ch - 1] = CHANNEL_ENABLE;
            }

            //VMDエリアマスクの指定
            int[] c1 = new int[4];
            int[] c2 = new int[4];
            int[] c3 = new int[4];
            int[] c4 = new int[4];
            int i = 0;
            // Only the first four coordinate arrays are used; later ones are counted but ignored,
            // and missing ones stay zero and are sent as unset.
            foreach (int[] coordinates in this.condition.VmdCoordinates)
            {
                switch (i)
                {
                    case 0:
                        c1 = coordinates;
                        break;
                    case 1:
                        c2 = coordinates;
                        break;
                    case 2:
                        c3 = coordinates;
                        break;
                    case 3:
                        c4 = coordinates;
                        break;
                }
                i++;
            }

            // 25 search parameters plus the last slot, which SendCgi fills with a random value.
            string[] cgiArgs = new string[26];
            cgiArgs[0] = this.recorderUid;    //UID
            cgiArgs[1] = startDate;                        //開始日時
            cgiArgs[2] = endDate;                          //終了日時
            cgiArgs[3] = channelParameter.ToString();      //チャンネル
            cgiArgs[4] = this.VMDmaskInterval.ToString();   //マスク間隔

            cgiArgs[5] = this.JudgedVmdArea(c1).ToString();     //カメラ映像1 検索エリア(検索する場合 1)
            cgiArgs[6] = c1[1].ToString();                      //X
            cgiArgs[7] = c1[0].ToString();                      //Ｙ
            cgiArgs[8] = c1[3].ToString();                      //幅
            cgiArgs[9] = c1[2].ToString();                      //高さ

            cgiArgs[10] = this.JudgedVmdArea(c2).ToString();    //カメラ映像2 検索エリア(検索する場合 1)
            cgiArgs[11] = c2[1].ToString();                     //X
            cgiArgs[12] = c2[0].ToString();                     //Ｙ
            cgiArgs[13] = c2[3].ToString();                     //幅
            cgiArgs[14] = c2[2].ToString();                     //高さ

            cgiArgs[15] = this.JudgedVmdArea(c3).ToString();    //カメラ映像3 検索エリア(検索する場合 1)
            cgiArgs[16] = c3[1].ToString();                     //X
            cgiArgs[17] = c3[0].ToString();                     //Ｙ
            cgiArgs[18] = c3[3].ToString();                     //幅
            cgiArgs[19] = c3[2].ToString();                     //高さ

            cgiArgs[20] = this.JudgedVmdArea(c4).ToString();    //カメラ映像4 検索エリア(検索する場合 1)
            cgiArgs[21] = c4[1].ToString();                     //X
            cgiArgs[22] = c4[0].ToString();                     //Ｙ
            cgiArgs[23] = c4[3].ToString();                     //幅
            cgiArgs[24] = c4[2].ToString();                     //高さ
            cgiArgs[25] = "";

            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);
            // An idle reply means the search finished at once, so the wait state is skipped and
            // the cycle ends.
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.MoveNextState;
            }

            this.OnProgress();
        }

        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[2];
            cgiArgs[0] = this.recorderUid;

            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
            // The searching cycle ends only when a poll reports idle; any other reply sends the
            // changer back to its Initial state instead of advancing.
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Initial;
            }

            this.OnProgress();
        }

        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // After a communication error the closing cycle is still run, so that a logon made in
            // PreSearch is released.
            if (this.outerStatus != SearchProcessStatus.CommunicationError)
            {
                switch (e.CycleResult)
                {
                    case CycleResult.Complete: //正常完了
                        // ExtractingPage is reported while pages are being fetched, until GetPage
                        // sets a final status.
                        this.outerStatus = SearchProcessStatus.ExtractingPage;
                        this.cscListing.Start();
                        break;
                    case CycleResult.Cencel: //キャンセル
                        this.outerStatus = SearchProcessStatus.WaitingReset;
                        this.cscClosing.Start();
                        break;
                    case CycleResult.Timeout: //タイムアウト
                        this.outerStatus = SearchProcessStatus.CommunicationError;
                        this.cscClosing.Start();
                        break;
                }
            }
            else
            {
                this.cscClosing.Start();
            }
        }
        #endregion

        #region listing
        /// <summary>
        /// Each pass asks for one page; only the first pass of a run sends "CURRENT", because
        /// getPage is switched to the next-page value right after the first request.
        /// </summary>
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[3];
            cgiArgs[0] = this.recorderUid;
            cgiArgs[1] = this.getPage;
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);
            this.getPage = LIST_NEXT_PAGE;

            e.NextState = StateChangeType.MoveNextState;

            this.OnProgress();
        }

        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] { this.recorderUid, "" };
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // Waits on the search polling CGI until the recorder is idle before the list itself is
            // fetched.
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                e.NextState = StateChangeType.MoveNextState;
            }
            else
            {
                e.NextState = StateChangeType.Initial;
            }

            this.OnProgress();
        }

        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[2];
            cgiArgs[0] = this.recorderUid;
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

            //レコーダー異常確認
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                //最大結果数が0の時(not found)
                if (searchRet.MaxItemNo == 0)
                {
                    this.outerStatus = SearchProcessStatus.Complete;
                    e.Exit = true;
                    this.OnProgress();
                    return;
                }

                //結果を返却できない時
                if (searchRet.ResultItems.Count <= 0)
                {
                    e.NextState = StateChangeType.Initial;
                    this.OnProgress();
                    return;
                }

                //取得データをページ単位で取り込む
                SearchResultCollection resultItems;
                // GetPage returns ExtractingPage, Complete or Discontinued and fills resultItems
                // either way; the items are reported through OnProgress before the next page or
                // the exit.
                this.outerStatus = this.GetPage(searchRet, out resultItems);

                if (this.outerStatus == SearchProcessStatus.ExtractingPage)
                {
                    //イベント・データ通知して次を呼出す
                    e.NextState = StateChangeType.Jump;
                    e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                }
                else
                {
                    e.Exit = true;
                }
                this.OnProgress(resultItems);
            }
        }

        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // A normal completion leaves the status from GetPage (Complete or Discontinued)
            // untouched; closing starts whatever the result.
            switch (e.CycleResult)
            {
                case CycleResult.Cencel: //キャンセル
                    this.outerStatus = SearchProcessStatus.WaitingReset;
                    break;
                case CycleResult.Timeout: //タイムアウト
                    this.outerStatus = SearchProcessStatus.CommunicationError;
                    break;
            }
            this.cscClosing.Start();
        }
        #endregion

        #region closing
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            //エラー以外は必ず送る
            if (!string.IsNullOrEmpty(this.recorderUid))
            {
                string[] cgiArgs = new string[2];
                cgiArgs[0] = this.recorderUid;
                SearchCgiRet searchRet;
                this.SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);
                if (searchRet.RequestCompleted == RECORDER_IDLE)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.MoveNextState;
                }

                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[2];
            cgiArgs[0] = this.recorderUid;

            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);
            // Closing ends only when the recorder reports idle after the clear; until then it
            // returns to the Initial state and polls again.
            if (searchRet.RequestCompleted == RECORDER_IDLE)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Initial;
            }

            this.OnProgress();
        }

        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // WaitingReset marks a cancelled run, and subscribers receive it as Cancel in
            // SearchComplete.
            if (this.outerStatus == SearchProcessStatus.WaitingReset) //ｷｬﾝｾﾙ
            {
                this.outerStatus = SearchProcessStatus.Cancel;
            }

            if (this.isSelfLogon)
            {
                //ログオンしていれば切断する
                if (this._equipment.Uid == this.recorderUid)
                {
                    this._equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                }
                this.recorderUid = "";
                this.isSelfLogon = false;
            }

            // Raised last, after logoff, so IsBusy handlers still see the closing cycle as running
            // only until this returns.
            this.OnComplete();
        }
        #endregion
        #endregion
    }
}
#endregion

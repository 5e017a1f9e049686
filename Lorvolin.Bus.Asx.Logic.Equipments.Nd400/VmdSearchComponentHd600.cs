/*
 * Runs a video-motion-detection search on an HD600-type recorder over CGI and reports matches page
 * by page. It also drives an AxWebMedia control to jump to a recorded frame and to edit its VMD
 * areas. Execute validates the target and starts the searching cycle (logon, search request,
 * completion poll). That cycle's end handler starts the listing cycle, which requests and polls
 * pages until GetPage says to stop, and every end handler leads into the closing cycle, which
 * clears the search and logs off a logon this component made itself. The cycles share recorderUid,
 * outerStatus, the collected record times and the mask interval stored by GetVmdArea, so
 * GetVmdArea must run before Execute for its interval to reach the search.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Net;

using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// VMD検索機能。
    /// </summary>
    public class VmdSearchComponentHd600 : IVmdSearch, FW.Common.ICommand
    {
        /// <summary>
        /// Raised through OnProgress with the current outerStatus and the items found on that step.
        /// The collection is empty for every state except the page-receiving one, and only when
        /// that page has items.
        /// </summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        /// <summary>
        /// Raised once per run from cscClosing_CycleEnd. It carries the hit count, the number of
        /// collected items and the final status.
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        /// <summary>
        /// Sentinel -1 for MaxSearchNum, meaning no user cap. It is also the starting value of
        /// _searchMatchCount until a page reports a total.
        /// </summary>
        public const int SearchNumberUnlimited = -1;

        #region 変数

        /// <summary>
        /// Searching state names. The same strings register the states with their cycle changer.
        /// </summary>
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";

        /// <summary>
        /// Listing state names also serve as jump targets: the page-receiving state jumps back by
        /// CS_LISTING_REQUEST_PAGE.
        /// </summary>
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";

        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        /// <summary>
        /// CGI identifiers that SendCgi passes to CgiSender.CallCgi. The search-polling CGI is
        /// reused by the searching, listing and closing cycles alike.
        /// </summary>
        private const string CGI_ID_SEARCH = "HD600_VmdSearch_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "HD600_Search_Clear_Cgi";
        private const string CGI_ID_SEARCH_POLLING = "HD600_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "HD600_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "HD600_List_Polling_Cgi";

        /// <summary>
        /// Sent as the page argument on every page request after the first. The first request in a
        /// run sends "CURRENT".
        /// </summary>
        private const string LIST_NEXT_PAGE = "PREV";

        /// <summary>
        /// 最大チャンネル数
        /// </summary>
        private const int NUM_OF_CHANNEL = 16;

        /// <summary>
        /// チャンネル有効

        /// </summary>
        private const char CHANNEL_ENABLE = '1';

        /// <summary>
        /// チャンネル無効
        /// </summary>
        private const char CHANNEL_DISABLE = '0';

        /// <summary>
        /// Twelve-digit stamp with a two-digit year. The search start and end are formatted from
        /// local time with it.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

        /// <summary>
        /// アイドル
        /// </summary>
        private const int RECORDER_IDLE = 0;

        /// <summary>
        /// ページ毎の最大検索表示項目数(サーバ定義)
        /// </summary>
        private const int MAX_PAGE_ITEMS = 16;

        /// <summary>
        /// 白枠
        /// </summary>
        private const int WHITE = 0;

        /// <summary>
        /// 青枠
        /// </summary>
        private const int BLUE = 1;

        /// <summary>
        /// 緑枠
        /// </summary>
        private const int GREEN = 2;

        /// <summary>
        /// 赤枠
        /// </summary>
        private const int RED = 3;

        /// <summary>
        /// 最大VMD数
        /// </summary>
        private const int MAX_VMD_NUM = 200;

        /// <summary>
        /// 装置クラスのインスタンスを保持します。
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// 録画装置への自律ログオン状態を保持します。
        /// </summary>
        private bool isSelfLogon;

        /// <summary>
        /// 録画装置UIDを保持します。
        /// </summary>
        private string recorderUid;

        /// <summary>
        /// Built once in the constructor and used by every SendCgi call. The frame-jump path in
        /// SendCgiGoToDate builds its own connection instead.
        /// </summary>
        private HttpConnection httpConn;

        /// <summary>
        /// Three cycle changers run in sequence: searching, then listing after a normal search,
        /// then closing. IsBusy combines all three.
        /// </summary>
        private CyclicStateChanger cscSearching;
        private CyclicStateChanger cscListing;
        private CyclicStateChanger cscClosing;

        /// <summary>
        /// Cap checked in GetPage before each item. At -1, only the fixed 200-item limit applies.
        /// </summary>
        private int _maxSearchNum = SearchNumberUnlimited;

        private SearchTargetEquipmentInfo targetEquipment;
        private SearchCondition condition;
        /// <summary>
        /// Status reported in every progress and completion event. The cycle handlers write it,
        /// GetPage writes it, and SendCgi writes it on failure, so its value when closing ends
        /// decides the reported outcome.
        /// </summary>
        private SearchProcessStatus outerStatus = SearchProcessStatus.Preparing;

        /// <summary>
        /// Mask interval captured by the last GetVmdArea call and sent with the next search
        /// request. It stays 0 until GetVmdArea is called.
        /// </summary>
        private int VMDmaskInterval;

        /// <summary>
        /// 検索ヒット件数
        /// </summary>
        private int _searchMatchCount;

        /// <summary>
        /// 検索取得件数
        /// </summary>
        private Collection<DateTime> _resultItemRecordNoList 
            = new Collection<DateTime>();

        /// <summary>
        /// 取得途中の情報表示状態の保持式．
        /// </summary>
        private string getPage = "CURRENT";

        #endregion

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="equipment"></param>
        public VmdSearchComponentHd600(IEquipment equipment)
        {
            // Only an Nd400Component works here; any other IEquipment makes this cast throw
            // InvalidCastException.
            _equipment = (Nd400Component)equipment;
            // Host, port and proxy values are read from the equipment once, at construction, and
            // passed to the connection used for all search CGIs.
            this.httpConn = new HttpConnection(
                    _equipment.HostName,
                    _equipment.HttpPort,
                    _equipment.ProxyName,
                    _equipment.ProxyPort,
                    _equipment.ProxySetting);

            #region 検索サイクル

            #region 検索サイクル生成
            {
                // Only the searching cycle has a CycleStart handler. Per-run state is therefore
                // reset once per Execute and not between listing pages.
                this.cscSearching = new CyclicStateChanger();
                this.cscSearching.CycleStart 
                    += new EventHandler(cscSearching_CycleStart);
                this.cscSearching.CycleEnd 
                    += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);

                // Searching states are added as logon, request, then wait. The logon state's
                // handler is the one named PreSearch.
                CyclicState csSearchingPreSearch 
                    = cscSearching.AddState(CS_SEARCHING_LOGON);
                csSearchingPreSearch.StateRise 
                    += new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise);

                CyclicState csSearchingRequestSearch 
                    = cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
                csSearchingRequestSearch.StateRise 
                    += new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise);

                CyclicState csSearchingWaitRequestSearchComplete 
                    = cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
                csSearchingWaitRequestSearchComplete.StateRise 
                    += new EventHandler<StateRiseEventArgs>(
                        csSearchingWaitRequestSearchComplete_StateRise);

                #endregion
            }

            #endregion

            #region 一覧サイクル

            #region 一覧サイクル生成
            {
                // The listing cycle has no start handler. It is started only from
                // cscSearching_CycleEnd after a normal search cycle.
                this.cscListing = new CyclicStateChanger();
                this.cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);

                CyclicState csListingRequestPage = cscListing.AddState(CS_LISTING_REQUEST_PAGE);
                csListingRequestPage.StateRise 
                    += new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise);

                CyclicState csListingWaitRequestPage 
                    = cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
                csListingWaitRequestPage.StateRise 
                    += new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise);

                CyclicState csListingWaitReqiuestPageComplete 
                    = cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
                csListingWaitReqiuestPageComplete.StateRise 
                    += new EventHandler<StateRiseEventArgs>(
                        csListingWaitReqiuestPageComplete_StateRise);

                #endregion
            }

            #endregion

            #region 終了サイクル

            #region 終了サイクル生成
            {
                // Both other cycles' end handlers start this closing cycle, and its own end
                // handler raises SearchComplete.
                this.cscClosing = new CyclicStateChanger();
                this.cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);

                CyclicState csClosingRequestClear = this.cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
                csClosingRequestClear.StateRise 
                    += new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise);

                CyclicState csClosingWaitRequestClearComplete 
                    = cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
                csClosingWaitRequestClearComplete.StateRise 
                    += new EventHandler<StateRiseEventArgs>(
                        csClosingWaitRequestClearComplete_StateRise);
            }
            #endregion

            #endregion
        }

        #region プロパティ

        /// <summary>
        /// 実行中かどうかを示す値を取得します。
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // The non-short-circuit OR reads all three IsBusy values. The result is true while
                // any cycle runs, and Execute then refuses to start.
                return
                    this.cscSearching.IsBusy |
                    this.cscListing.IsBusy |
                    this.cscClosing.IsBusy;
            }
        }

        /// <summary>
        /// 最大検索件数を取得/設定します。
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">
        /// 0以下かつ-1（無制限）以外を指定して呼び出した場合。
        /// ※-1は無制限に該当しますのでSearchNumberUnlimitedを使用してください。
        /// </exception>
        public int MaxSearchNum
        {
            get
            {
                return _maxSearchNum;
            }
            set
            {
                // Example: 0 or -5 throw, while -1 (unlimited) and 5 are accepted.
                if (value <= 0 & value != SearchNumberUnlimited)
                {
                    throw new ArgumentOutOfRangeException("value");
                }

                _maxSearchNum = value;
            }
        }

        #endregion

        /// <summary>
        /// 検索を実行します。
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// targetEquipmentまたはconditionがnullの場合。
        /// </exception>
        /// <param name="targetEquipment"></param>
        /// <param name="condition"></param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, 
                             SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low, 
                "VmdSearchComponentHd600.Execute()");

            // A call while busy is only logged. Arguments are not checked, nothing is thrown, and
            // the running search continues unchanged.
            if (this.IsBusy == false)
            {
                #region 引数チェック

                if (targetEquipment == null)
                {
                    throw new ArgumentNullException("targetEquipment");
                }

                if (condition == null)
                {
                    throw new ArgumentNullException("condition");
                }

                #endregion

                #region IDチェック

                // Throws ArgumentException before any field is stored if the equipment or a camera
                // id is unknown, or if the camera list is empty.
                this.CheckTargetId(targetEquipment);

                #endregion

                // Stored before Start because the state handlers read the target and condition
                // only from these fields.
                this.targetEquipment = targetEquipment;
                this.condition = condition;

                this.cscSearching.Start();
            }
            else
            {
                APLog.Print("Nd400", APLog.LogLevel.Low, 
                    "VmdSearchComponentHd600.Execute : Method call overlapped.");
            }
        }

        /// <summary>
        /// 検索をキャンセルします。
        /// </summary>
        public void Cancel()
        {
            APLog.Print("Nd400", APLog.LogLevel.Low, 
                "VmdSearchComponentHd600.Cancel()");

            // Once closing has begun, cancel requests are ignored and the closing cycle is left to
            // finish.
            if(this.cscClosing.IsBusy ==false)
            {
                // Both changers are told to cancel, whichever one is running. Their end handlers
                // turn a Stop result into Cancelling and then start closing.
                this.cscSearching.Cancel();
                this.cscListing.Cancel();
            }
        }

        /// <summary>
        /// ビデオ表示装置の再生フレームを、指定デジタル署名付き画像ファイル取得日時に設定します。
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="asDateTime"></param>
        /// <returns></returns>
        public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low, 
                "VmdSearchComponentHd600.GetImageData()");

            #region 引数チェック

            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            } 

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            #endregion

            // The health-check result gates the whole operation. A temporary logon is made here
            // and logged off only when this call created it (Success).
            if (_equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                //ログオン処理
                LogOnResult logOnResult = _equipment.RecorderLogOn(LogOnCondition.Temporary);
                // AlreadyLogOn reuses an existing session. Only Success creates a session, and
                // only that one is released by the finally block.
                if (logOnResult == LogOnResult.Success || logOnResult == LogOnResult.AlreadyLogOn)
                {
                    // The recorder receives GMT here, unlike the search request, which sends local
                    // times.
                    DateTime gmtTime = asDateTime.Gmt;
                    // Builds a yyyyMMddHHmmss string. The next step drops the two century digits
                    // and appends 00, giving the 14-character form yyMMddHHmmss00.
                    string setTime = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                                   gmtTime.Year,
                                                   gmtTime.Month,
                                                   gmtTime.Day,
                                                   gmtTime.Hour,
                                                   gmtTime.Minute,
                                                   gmtTime.Second);

                    //秒の後ろに00を設定
                    setTime = setTime.Remove(0, 2) + "00";

                    // The finally block releases the temporary logon even when SetActiveXProperty
                    // throws for an unknown image format.
                    try
                    {
                        // ChannelNo must be between 1 and 16 for the channel mask built in
                        // SendCgiGoToDate.
                        if (SendCgiGoToDate(activeX.ChannelNo, setTime))
                        {
                            // The control is configured only after the recorder accepted both
                            // CGIs. The next image is then synced and shown.
                            AxWebMedia axWebMedia = SetActiveXProperty(activeX);
                            axWebMedia.NextImageSync();
                            axWebMedia.ShowImage();

                            return true;
                        }
                    }
                    finally
                    {
                        if (logOnResult == LogOnResult.Success)
                        {
                            _equipment.RecorderLogOff();
                        }
                    }
                }
            }

            // Returned when the health check reported Error, the logon failed, or either CGI in
            // SendCgiGoToDate did not succeed.
            return false;
        }

        /// <summary>
        /// VMD検出領域を削除する。
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="areaNo"></param>
        public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low,
                "VmdSearchComponentHd600.DereteVmdArea()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            // AxHost is cast to AxWebMedia, and areaNo is passed through without a range check.
            AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;
            axWebMedia.DeleteVMDArea(areaNo);
        }

        /// <summary>
        /// [ALL AREA]チェックボックスのチェッククリア時の動作を規定。
        /// </summary>
        /// <param name="activeX"></param>
        public void SetVmdAllArea(IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low,
                "VmdSearchComponentHd600.SetVmdAllArea()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion
            //全画面に1つの領域を選択した時と同じ状態。
            AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;
            // Deletes areas 0–3, then defines area 0 as the whole 320×240 frame. That size matches
            // the VMD scale set in SetActiveXProperty.
            axWebMedia.DeleteVMDArea(0);
            axWebMedia.DeleteVMDArea(1);
            axWebMedia.DeleteVMDArea(2);
            axWebMedia.DeleteVMDArea(3);

            axWebMedia.SetVMDArea(0, 0, 0, 320, 240, 1);
        }

        /// <summary>
        /// VMD検出領域を設定する。
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="coordinatesNo">エリア座標</param>
        public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low,
                "VmdSearchComponentHd600.SetVmdArea()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            if (coordinatesNo == null)
            {
                throw new ArgumentNullException("coordinatesNo");
            }
            #endregion

            AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;

            // Only the first four elements are read. A shorter array throws
            // IndexOutOfRangeException.
            axWebMedia.SetVMDArea(areaNo, coordinatesNo[0], coordinatesNo[1], coordinatesNo[2], coordinatesNo[3], 1);
        }

        /// <summary>
        /// VMD検出領域を取得する。
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="maskInterval">マスクインターバル時間</param>
        /// <returns>エリア座標</returns>
        public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval)
        {
            APLog.Print("Nd400", APLog.LogLevel.Low,
                "VmdSearchComponentHd600.GetVmdArea()");

            #region 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            #endregion

            AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;
            // Reads the area's four values by index 0–3, the same order in which SetVmdArea passes
            // them to SetVMDArea.
            int[] coordinatesNo = new int[4];
            coordinatesNo[0] = axWebMedia.GetVMDArea(areaNo, 0);
            coordinatesNo[1] = axWebMedia.GetVMDArea(areaNo, 1);
            coordinatesNo[2] = axWebMedia.GetVMDArea(areaNo, 2);
            coordinatesNo[3] = axWebMedia.GetVMDArea(areaNo, 3);
            // Side effect: the interval is kept in a field and sent by the next search request
            // started with Execute.
            VMDmaskInterval = maskInterval;
            return coordinatesNo;
        }

        /// <summary>
        /// 指定Flameで再生開始するCGIを送る。
        /// </summary>
        /// <param name="cameraCh"></param>
        /// <param name="frameDate"></param>
        private bool SendCgiGoToDate(Int16 cameraCh, string frameDate)
        {
            // A new connection is built for each call rather than reusing the httpConn field.
            HttpConnection httpConn = new HttpConnection(
                    _equipment.HostName,
                    _equipment.HttpPort,
                    _equipment.ProxyName,
                    _equipment.ProxyPort,
                    _equipment.ProxySetting);

            //1チャンネル目から7～4、3～0
            //8チャンネル目から15～12、11～8
            string setChFlag = "0000000000000000";

            // Insert then Remove leaves 16 characters with a single 1 at index cameraCh-1.
            // Example: for cameraCh 3, Insert gives 17 characters with the 1 at index 2, and
            // removing index 3 leaves "0010000000000000". A channel outside 1–16 throws
            // ArgumentOutOfRangeException.
            setChFlag = setChFlag.Insert(cameraCh - 1, "1");
            setChFlag = setChFlag.Remove(cameraCh, 1);

            try
            {
                //システム名、CH情報、ミリ秒で事前情報を出力
                PlayCgiRet mediaRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConn,
                    "HD600_VmdSendMask_Cgi", new string[]{_equipment.Uid,
                            setChFlag, 
                            frameDate,
                            CgiSender.GetRandomValue});

                // The go-to-date command is sent only when the mask command succeeded; otherwise
                // the method falls through to false.
                if (mediaRet.CgiRet)
                {
                    //指定Flameで再生開始するCGIを送る
                    PlayCgiRet cgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConn,
                        "HD600_VmdGoToDateCmd_Cgi", new string[]{_equipment.Uid,
                            frameDate,
                            Convert.ToString(0),
                            CgiSender.GetRandomValue});
                    // PlayMode 0 counts as failure even when CgiRet is true.
                    if (cgiRet.PlayMode == 0)
                    {
                        return false;
                    }
                    return cgiRet.CgiRet;
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught here. Other exceptions from CallCgi or the casts
                // reach GetImageData, whose finally block still logs off.
                APLog.Print("Nd400", APLog.LogLevel.Middle, 
                    "VmdSearchComponentHd600 ex=" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// ActiveXの情報をセットします。
        /// </summary>
        /// <param name="activeX"></param>
        /// <returns></returns>
        private AxWebMedia SetActiveXProperty(IVideoActiveX activeX)
        {

            // Host and proxy names are resolved to IP strings before they are given to the
            // control; a failed lookup leaves the name as it was.
            string host = GetIpaddr(_equipment.HostName);
            string proxy = GetIpaddr(_equipment.ProxyName);

            AxWebMedia axWebMedia = (AxWebMedia)activeX.AxHost;

            // 画像フォーマット
            int checkImageFormat = _equipment.ImageFormat[activeX.CameraId];
            // Format codes 1, 2 and 3 map to JPEG, MPEG4 and H264. Any other value throws
            // ArgumentException, which ends GetImageData without a result.
            switch (checkImageFormat)
            {
                case 1:
                    // JPEG
                    axWebMedia.ImageFormat =
                        (int)eImageFormat.EImgFormat_JPEG;
                    break;
                case 2:
                    // MPEG4
                    axWebMedia.ImageFormat =
                        (int)eImageFormat.EImgFormat_MPEG4;
                    break;
                case 3:
                    // H264
                    axWebMedia.ImageFormat =
                        (int)eImageFormat.EImgFormat_H264;
                    break;
                default:
                    throw new ArgumentException("CompressType");
            }
            axWebMedia.RateEstimateMode = (int)eRateEstimateMode.EMode_Register;//フレームレート推定指標における設定値

            axWebMedia.HttpPort = _equipment.HttpPort;//レコーダ接続に使用するHTTPポート番号
            axWebMedia.AudioMode = (int)eAudioMode.EAudio_Disable;   // 音声指定

            //プロキシ設定
            if (_equipment.ProxySetting == false)
            {
                //プロキシ設定を未使用にする時は、それぞれOCXのデフォルトに戻さなければならない。
                axWebMedia.AccessType = (int)eAccessType.AccessType_Normal;//ネットワークアクセス指定時の動作
            }
            else
            {
                // Proxy name and port are set only when the equipment enables a proxy. Otherwise
                // only the access type is set, back to normal.
                axWebMedia.AccessType = (int)eAccessType.AccessType_Proxy;//ネットワークアクセス指定時の動作
                axWebMedia.ProxyName = proxy;//プロキシサーバ名
                axWebMedia.ProxyPort = _equipment.ProxyPort;//プロキシポート番号
            }
            // Zero retries, pull transfer, image-only display and normal speed are set on every
            // call, whatever the control held before.
            axWebMedia.RetryCount = 0;// 再試行カウント値 0
            axWebMedia.TransMethod = (int)eTransMethod.ETrans_Pull;//PUSH/PULL転送モードにするか

            axWebMedia.ShowMode = (int)eShowMode.EShow_ImageOnly;  // 画像表示モード
            axWebMedia.FastPlay = 1.0;    // 1 再生速度
            axWebMedia.MaxViewRate = 0;    // 0 表示フレーム数 制限なし
            axWebMedia.MPEG4DecMode = (int)eMPEG4DecoderMode.EMPEG4DecMode_User;  // mpeg4デコーダ設定
            axWebMedia.MPEG4ViewMode = (int)eMPEG4ViewMode.EMPEG4ViewMode_Reduction;  // mpeg4表示モード
            axWebMedia.RecordGapTime = 10000;   // 録画切り替わり時に通知するイベント
            axWebMedia.UseRecordGapEvent = 1;//視聴局初期化
            axWebMedia.EleZoom = (int)eEleZoom.EEleZoom_FollowLine;
            axWebMedia.MPEG4DecWidth = 320;// MPEG4デコーダ幅サイズ
            axWebMedia.MPEG4DecHeight = 240;// MPEG4デコーダ高さサイズ
            // The three pull URLs are identical, built from the resolved host, the recorder Uid
            // and the channel. Whichever format was chosen reads from the same CGI.
            axWebMedia.JPEGPullUrl = String.Format(
                                     "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host,
                                     _equipment.Uid, activeX.ChannelNo);

            axWebMedia.MPEG4PullUrl = String.Format(
                                      "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host,
                                      _equipment.Uid, activeX.ChannelNo);

            axWebMedia.H264PullUrl = String.Format(
                                     "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host,
                                     _equipment.Uid, activeX.ChannelNo);
            axWebMedia.RecorderType = (int)eRecorderType.ERecType_HD600;
            axWebMedia.VmdEnable = 1;
            // The scale maximum of 320×240 matches MPEG4DecWidth and MPEG4DecHeight above and the
            // full-frame area in SetVmdAllArea.
            axWebMedia.SetVMDScaleMAX(0, 0, 320, 240);  // エリアの最大設定値
            axWebMedia.SetVMDScaleNum(0, 0);            // エリアの検出数

            // エリアNo0
            axWebMedia.SetVMDAreaPattern(
                0, (int)eVmdFrameType.EVmdFrameType_Alive,
                (int)eVmdScaleLineColor.EVmdScaleLineColor_White, 0);

            // エリアNo1
            axWebMedia.SetVMDAreaPattern(
                1, (int)eVmdFrameType.EVmdFrameType_Alive,
                (int)eVmdScaleLineColor.EVmdScaleLineColor_White, 0);

            // エリアNo2
            axWebMedia.SetVMDAreaPattern(
                2, (int)eVmdFrameType.EVmdFrameType_Alive,
                (int)eVmdScaleLineColor.EVmdScaleLineColor_White, 0);

            // エリアNo3
            axWebMedia.SetVMDAreaPattern(
                3, (int)eVmdFrameType.EVmdFrameType_Alive,
                (int)eVmdScaleLineColor.EVmdScaleLineColor_White, 0);

            // Returns the same control instance taken from activeX.AxHost, now configured.
            return axWebMedia;
        }

        private string GetIpaddr(string host)
        {
            try
            {
                if (!String.IsNullOrEmpty(host))
                {
                    IPAddress ipAddress;
                    // IP literals are returned unchanged; only names go to DNS.
                    bool isIpAdress = IPAddress.TryParse(host, out ipAddress);
                    if (!isIpAdress)
                    {
                        IPHostEntry iPHostEntry = Dns.GetHostEntry(host);
                        // Takes the first resolved address. An empty list throws inside the try
                        // and is logged like a failed lookup.
                        IPAddress addr = iPHostEntry.AddressList[0];
                        return addr.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.Low,
                    "VmdSearchComponentHd600.GetIpaddr() 変換失敗 ex=" + ex.ToString());
            }
            // Falls back to the input for null, empty, IP literals and any lookup failure. A null
            // host therefore comes back as null.
            return host;
        }

        #region パラメータ変換

        /// <summary>
        /// 検索対象の設備情報を確認します。
        /// </summary>
        /// <param name="searchTargetInfo"></param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Three nested checks: the equipment is registered, its camera list is non-empty, and
            // each camera id maps to a key. Every failure throws ArgumentException naming
            // "searchTargetList".
            int id = searchTargetInfo.EquipmentId;
            if (EquipmentManager.Instance.Equipments.ContainsKey(id))
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
                    {
                        CameraKey key = EquipmentManager.GetCameraKeyFromId(id, cameraId);
                        if (key == null)
                        {
                            string message
                                = String.Format(
                                    "Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).",
                                        cameraId);
                            throw new ArgumentException(message, "searchTargetList");
                        }
                    }
                }
                else
                {
                    string message
                        = String.Format(
                            "Equipment (ID:{0}) is not stored to Camera ID.", id);
                    throw new ArgumentException(message, "searchTargetList");
                }
            }
            else
            {
                string message
                    = String.Format(
                        "Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).",
                            id);
                throw new ArgumentException(message, "searchTargetList");
            }
        }

        /// <summary>
        /// 録画装置CGIを送信します。
        /// </summary>
        /// <param name="cgiId"></param>
        /// <param name="cgiArgs"></param>
        /// <param name="searchRet"></param>
        private void SendCgi(string cgiId, string[] cgiArgs,
                             out SearchCgiRet searchRet)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // catch that hands off to ExceptionManager.
            searchRet = null;

            #region CGI呼出

            // Every caller ends its argument array with an empty placeholder, and this line
            // overwrites it in place with a random value from CgiSender.
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;
            try
            {
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(
                                    httpConn, cgiId, 10, cgiArgs);
                // A reply that is not HTTP 200, or that failed to parse, marks the run Aborted
                // before throwing.
                if (searchRet.ResultStatus != HttpStatusCode.OK
                    || searchRet.AnalyzeSucceed == false)
                {
                    outerStatus
                        = SearchProcessStatus.Aborted;
                    throw new InvalidOperationException("CGI result analyze error.");
                }

            }
            catch (WebException ex)
            {
                // Network failures also mark the run Aborted, so the end handlers and the
                // completion event report it.
                outerStatus
                    = SearchProcessStatus.Aborted;
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                // The InvalidOperationException thrown above passes straight out, without going
                // through ExceptionManager.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception type is handed to ExceptionManager.
                ExceptionManager.Instance.ThrowException(ex);
            }

            #endregion
        }

        /// <summary>
        /// 検索アイテムからV2Dデータを取得し、返却用検索結果コレクションに設定します。
        /// </summary>
        /// <param name="searchRet"></param>
        /// <param name="resultItems"></param>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet,
                                 out SearchResultCollection resultItems)
        {
            // The hit count starts as this page's MaxItemNo. The Done paths overwrite it with the
            // number actually collected.
            _searchMatchCount = searchRet.MaxItemNo;

            resultItems = new SearchResultCollection();
            foreach (SearchResultItem item in searchRet.ResultItems)
            {
                // Checks run before each item, so a stop keeps the items already added to
                // resultItems. The caller still reports those through OnProgress.
                if (_resultItemRecordNoList.Count >= MAX_VMD_NUM)
                {

                    APLog.Print("Nd400", APLog.LogLevel.Low,
                        "VmdSearchComponentHd600.GetPage() 検索打ち切り(VMD200件)");
                    // Hard limit: at 200 collected times the listing stops, whatever MaxSearchNum
                    // says.
                    return SearchProcessStatus.Stopped;
                }

                if (_maxSearchNum != SearchNumberUnlimited)
                {
                    // Example: with MaxSearchNum 10, a first page of 16 items adds 10, and the
                    // eleventh item returns Stopped.
                    if (_resultItemRecordNoList.Count >= this._maxSearchNum)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Low,
                            "VmdSearchComponentHd600.GetPage() 検索打ち切り");
                        return SearchProcessStatus.Stopped;
                    }
                }

                // When MaxItemNo is -1 this end check is skipped. Only the caps and the duplicate
                // check can then end the listing.
                if (searchRet.MaxItemNo != -1)
                {
                    //検索対象の残時間全てがビルドして取得済みの場合
                    //終端検知に使用する終端最大値→マッチした分まで
                    if (_resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Low,
                            "VmdSearchComponentHd600.GetPage() 検索完了");
                        _searchMatchCount = _resultItemRecordNoList.Count;
                        return SearchProcessStatus.Done;
                    }
                }

                // A record time already collected ends the listing as Done. The list of local
                // times is the only duplicate key, and it is shared across pages.
                if (_resultItemRecordNoList.Contains(item.RecordDateTime.LocalTime))
                {
                    APLog.Print("Nd400", APLog.LogLevel.Low,
                        "VmdSearchComponentHd600.GetPage() 重複エラー time=" + item.RecordDateTime.LocalTime.ToString());
                    _searchMatchCount = _resultItemRecordNoList.Count;
                    return SearchProcessStatus.Done;
                }

                item.EquipmentId = this._equipment.EquipmentId;
                // The equipment id comes from this component. The camera id is looked up from the
                // item's channel.
                item.CameraId = EquipmentManager.GetCameraKeyFromChannel(
                                    this._equipment.EquipmentId,
                                    item.ChannelId).CameraId;

                resultItems.Add(item);
                _resultItemRecordNoList.Add(item.RecordDateTime.LocalTime);

                // Example: with MaxItemNo 20, 16 items already collected and a next page of 16,
                // four items are added and Done is returned at count 20.
                if (searchRet.MaxItemNo != -1)
                {
                    //検索対象の残時間全てがビルドして取得済みの場合
                    //終端検知に使用する終端最大値→マッチした分まで
                    if (_resultItemRecordNoList.Count >= searchRet.MaxItemNo)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Low,
                            "VmdSearchComponentHd600.GetPage() 検索完了2");
                        _searchMatchCount = _resultItemRecordNoList.Count;
                        return SearchProcessStatus.Done;
                    }
                }
            }

            APLog.Print("Nd400", APLog.LogLevel.Low,
                "VmdSearchComponentHd600.GetPage() 検索中");
            // Reached only when the whole page was consumed without hitting a limit. The caller
            // then requests the next page.
            return SearchProcessStatus.Continuing;
        }

        /// <summary>
        /// 検出エリア内に座標値を設定した検索かの判定処理
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private int JudgedVmdArea(int[] coordinates)
        {
            // All four zero counts as no area set. The zeroed new int[4] arrays used for missing
            // areas in the request therefore send flag 0.
            if ((coordinates[0] == 0) && (coordinates[1] == 0)
                    && (coordinates[2] == 0) && (coordinates[3] == 0))
            {
                return 0;
            }

            return 1;
        }

        #endregion

        /// <summary>
        /// 進捗通知処理をします。
        /// </summary>
        private void OnProgress()
        {
            // Raises progress with an empty collection, for states that fetch no items.
            SearchResultCollection temp = new SearchResultCollection();
            OnProgress(temp);
        }

        /// <summary>
        /// 進捗通知処理をします。
        /// </summary>
        /// <param name="resultDataList"></param>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            // With no subscriber nothing is built or raised.
            if (SearchProgress != null)
            {
                SearchProgressEventArgs arg 
                    = new SearchProgressEventArgs(targetEquipment,
                        outerStatus, resultDataList);
                SearchProgress(this, arg);
            }
        }

        /// <summary>
        /// 完了通知処理をします。
        /// </summary>
        private void OnComplete()
        {
            if (SearchComplete != null)
            {
                // _searchMatchCount is still -1 here if no page reported a total, for example when
                // the search never reached listing.
                SearchCompleteEventArgs arg 
                    = new SearchCompleteEventArgs(targetEquipment, 
                        _searchMatchCount, _resultItemRecordNoList.Count, outerStatus);
                this.SearchComplete(this, arg);
            }
        }

        #region 検索サイクル

        /// <summary>
        /// 検索サイクルサイクル開始処理をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cscSearching_CycleStart(object sender, EventArgs e)
        {
            // Resets per-run state. Without clearing, times from the previous run would count
            // toward the caps and trigger the duplicate check.
            outerStatus = SearchProcessStatus.Preparing;
            _searchMatchCount = SearchNumberUnlimited;
            _resultItemRecordNoList.Clear();
            getPage = "CURRENT";
        }

        /// <summary>
        /// 本検索要求前処理をします。
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// システム名が未入力かつ、ログオンに失敗した場合。
        /// </exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // When the equipment has no Uid, this component logs on itself and records that
            // closing must log it off.
            if (string.IsNullOrEmpty(_equipment.Uid))
            {
                LogOnResult result = _equipment.RetryContinueRecorderLogOn();
                if (result == LogOnResult.Success)
                {
                    this.isSelfLogon = true;
                    this.recorderUid = _equipment.Uid;
                    e.NextState = StateChangeType.At;
                }
                else
                {
                    // recorderUid is left empty, so the closing RequestClear state sends no CGI
                    // and exits.
                    this.isSelfLogon = false;
                    this.recorderUid = string.Empty;

                    this.outerStatus
                        = SearchProcessStatus.Aborted;

                    e.Exit = true;
                }
            }
            else
            {
                // An existing session is reused. With isSelfLogon false, closing will not log it
                // off.
                this.isSelfLogon = false;
                this.recorderUid = _equipment.Uid;
                e.NextState = StateChangeType.At;
            }
        }

        /// <summary>
        /// 録画装置への検索要求をします。
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// 検索要求完了ビットが1にならなかった場合。
        /// </exception>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // Search range in local time, unlike GetImageData, which sends GMT.
            String startTime
                = condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);
            String endTime
                = condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);

            // A 16-character mask with one character per channel. Example: cameras on channels 1
            // and 3 give "1010000000000000". A channel outside 1–16 makes the indexer throw.
            StringBuilder chkChannel = new StringBuilder(
                new string(CHANNEL_DISABLE, NUM_OF_CHANNEL));

            foreach (int cameraId in this.targetEquipment.TargetCameraIdList)
            {
                short channel = EquipmentManager.GetCameraKeyFromId(
                                    this.targetEquipment.EquipmentId,
                                    cameraId).ChannelNo;
                chkChannel[channel - 1] = CHANNEL_ENABLE;
            }

            var areaCoordinates1 = new int[4];
            var areaCoordinates2 = new int[4];
            var areaCoordinates3 = new int[4];
            var areaCoordinates4 = new int[4];

            int i = 0;
            // Only the first four coordinate arrays are used; the switch ignores any more. With
            // fewer, the remaining areas keep their zeroed arrays.
            foreach (var coordinates in this.condition.VmdCoordinates)
            {
                switch (i)
                {
                    case 0:

                        areaCoordinates1 = coordinates;
                        break;

                    case 1:

                        areaCoordinates2 = coordinates;
                        break;

                    case 2:

                        areaCoordinates3 = coordinates;
                        break;

                    case 3:

                        areaCoordinates4 = coordinates;
                        break;

                }
                i++;
            }

            SearchCgiRet searchRet = null;
            // Argument order: Uid, start, end, channel mask and mask interval. Then, for each of
            // four areas: an on/off flag, four coordinates taken in array order 1, 0, 3, 2, and
            // that area's sensitivity. The trailing empty slot gets the random value in SendCgi,
            // and every coordinate array needs at least four elements.
            string[] cgiArgs =
                        new string[]{
                            this.recorderUid,
                            startTime,
                            endTime,
                            chkChannel.ToString(),
                            this.VMDmaskInterval.ToString(),
                            this.JudgedVmdArea(areaCoordinates1).ToString(),//エリア1 座標検索有無
                            areaCoordinates1[1].ToString(),//エリア1 X開始座標
                            areaCoordinates1[0].ToString(),//エリア1 Y開始座標
                            areaCoordinates1[3].ToString(),//エリア1 X終了座標
                            areaCoordinates1[2].ToString(),//エリア1 Y終了座標
                            this.condition.Sensitive1.ToString(),
                            this.JudgedVmdArea(areaCoordinates2).ToString(),//エリア2 座標検索有無
                            areaCoordinates2[1].ToString(),//エリア2 X開始座標
                            areaCoordinates2[0].ToString(),//エリア2 Y開始座標
                            areaCoordinates2[3].ToString(),//エリア2 X終了座標
                            areaCoordinates2[2].ToString(),//エリア2 Y終了座標
                            this.condition.Sensitive2.ToString(),
                            this.JudgedVmdArea(areaCoordinates3).ToString(),//エリア3 座標検索有無
                            areaCoordinates3[1].ToString(),//エリア3 X開始座標
                            areaCoordinates3[0].ToString(),//エリア3 Y開始座標
                            areaCoordinates3[3].ToString(),//エリア3 X終了座標
                            areaCoordinates3[2].ToString(),//エリア3 Y終了座標
                            this.condition.Sensitive3.ToString(),
                            this.JudgedVmdArea(areaCoordinates4).ToString(),//エリア4 座標検索有無
                            areaCoordinates4[1].ToString(),//エリア4 X開始座標
                            areaCoordinates4[0].ToString(),//エリア4 Y開始座標
                            areaCoordinates4[3].ToString(),//エリア4 X終了座標
                            areaCoordinates4[2].ToString(),//エリア4 Y終了座標
                            this.condition.Sensitive4.ToString(),
                            ""};
            
            // A failed CGI throws out of this handler after SendCgi has set Aborted.
            this.SendCgi(CGI_ID_SEARCH, cgiArgs, out searchRet);

            // A RequestCompleted of 0 ends the searching cycle here; any other value sets At.
            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.At;
            }

            // Progress is raised with an empty item list after each search request, whichever
            // transition was chosen.
            this.OnProgress();
        }

        /// <summary>
        /// 検索要求完了の送信完了待ち(録画装置専用CGI)をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            // Polls with the search-polling CGI. A result of 0 exits, and any other value advances
            // with Next.
            string[] cgiArgs = new string[] { this.recorderUid, "" };
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Next;
            }

            this.OnProgress();
        }

        /// <summary>
        /// 検索サイクル終了処理をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // When the search was aborted, for example by a failed logon or CGI error, the closing
            // cycle is still run so that any logon made in PreSearch is released.
            if (this.outerStatus != SearchProcessStatus.Aborted)
            {
                // A normal result moves on to listing with Continuing. Stop and Error go straight
                // to closing as Cancelling or Aborted.
                switch (e.CycleResult)
                {
                    case CycleResult.Normal:

                        this.outerStatus 
                            = SearchProcessStatus.Continuing;
                        this.cscListing.Start();
                        break;

                    case CycleResult.Stop:

                        outerStatus = SearchProcessStatus.Cancelling;
                        this.cscClosing.Start();
                        break;

                    case CycleResult.Error:

                        outerStatus = SearchProcessStatus.Aborted;
                        this.cscClosing.Start();
                        break;
                }
            }
            else
            {
                // An Aborted status is kept as it is while closing runs.
                this.cscClosing.Start();
            }
        }

        #endregion

        #region 一覧サイクル

        /// <summary>
        /// 録画装置へのページ要求をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            //Hd600の場合は、コマンドの設定がない。
            string[] cgiArgs = new string[]{
                                    this.recorderUid, 
                                    this.getPage, 
                                    ""};
            SearchCgiRet searchRet;
            // The page request's reply is not inspected; only a SendCgi failure affects the flow
            // here.
            this.SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out searchRet);

            // Every later request in this run sends LIST_NEXT_PAGE. getPage returns to CURRENT
            // only when the next searching cycle starts.
            getPage = LIST_NEXT_PAGE;

            e.NextState = StateChangeType.At;
            this.OnProgress();
        }

        /// <summary>
        /// 録画装置へのページ要求完了待ち(録画装置専用CGI)をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] { this.recorderUid, "" };
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            // Here 0 sets At and any other value sets Next, unlike the searching wait state, which
            // exits on 0.
            if (searchRet.RequestCompleted == 0)
            {
                e.NextState = StateChangeType.At;
            }
            else
            {
                e.NextState = StateChangeType.Next;
            }

            this.OnProgress();
        }

        /// <summary>
        /// リスト取得要求完了後の受信(録画装置専用CGI)をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] { this.recorderUid, "" };
            SearchCgiRet searchRet;
            this.SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out searchRet);

            // When RequestCompleted is nonzero, this handler sets no transition and raises no
            // progress.
            if (searchRet.RequestCompleted == 0)
            {
                // A MaxItemNo of 0 is treated as no hits: the status becomes Done and the listing
                // ends.
                if (searchRet.MaxItemNo != 0)
                {
                    if (searchRet.ResultItems.Count > 0)
                    {
                        SearchResultCollection resultItems;
                        // GetPage's result becomes outerStatus directly. Continuing jumps back to
                        // request the next page, while Done or Stopped exits.
                        outerStatus = this.GetPage(searchRet, out resultItems);

                        switch (outerStatus)
                        {
                            case SearchProcessStatus.Continuing:

                                e.NextState = StateChangeType.Jump;
                                e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                                break;

                            default:

                                e.Exit = true;
                                break;
                        }
                        this.OnProgress(resultItems);
                    }
                    else
                    {
                        // A page with no items, while hits are expected, advances with Next and
                        // reports empty progress.
                        e.NextState = StateChangeType.Next;
                        this.OnProgress();
                    }
                }
                else
                {
                    //検索数なしはこの時点で全完と判断
                    outerStatus = SearchProcessStatus.Done;

                    e.Exit = true;
                    this.OnProgress();
                }
            }
        }

        /// <summary>
        /// 一覧取得サイクル終了処理をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // Normal leaves the status GetPage set, such as Done or Stopped. Stop and Error
            // override it.
            switch (e.CycleResult)
            {
                case CycleResult.Stop:

                    outerStatus = SearchProcessStatus.Cancelling;
                    break;

                case CycleResult.Error:

                    outerStatus = SearchProcessStatus.Aborted;
                    break;

                case CycleResult.Normal:
                    //何もしない
                    break;

            }

            // Closing always runs after listing, whatever its result.
            this.cscClosing.Start();
        }
        #endregion

        #region 終了サイクル

        /// <summary>
        /// 検索終了要求を送信をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {
            // recorderUid is empty only when PreSearch failed to log on, and then no clear request
            // is sent.
            if (string.IsNullOrEmpty(this.recorderUid) == false)
            {
                string[] cgiArgs = new string[] { this.recorderUid, "" };
                SearchCgiRet searchRet;
                this.SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out searchRet);

                if (searchRet.RequestCompleted == 0)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.At;
                }

                // Progress is raised only when the clear CGI was actually sent.
                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        /// <summary>
        /// 異常終了要求送信完了待ち(録画装置専用CGI)をします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            string[] cgiArgs = new string[] { this.recorderUid, "" };
            SearchCgiRet searchRet;
            // Polls completion of the clear request. The result only chooses between exit and
            // Next.
            this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out searchRet);

            if (searchRet.RequestCompleted == 0)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.Next;
            }

            this.OnProgress();
        }

        /// <summary>
        /// 終端サイクル終了イベントをします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            //取消し送信に失敗しても完了ステータスに変更する
            if (this.outerStatus == SearchProcessStatus.Cancelling)
            {
                // Cancelling becomes Cancelled even if the clear request did not complete. Other
                // statuses pass through unchanged.
                this.outerStatus = SearchProcessStatus.Cancelled;
            }

            if (this.isSelfLogon)
            {
                // Logs off only if the equipment's Uid still equals the one captured at logon,
                // leaving any different session in place.
                if (this._equipment.Uid == this.recorderUid)
                {
                    this._equipment.RecorderLogOff();
                }
                this.recorderUid = string.Empty;
                this.isSelfLogon = false;
            }

            // Completion is raised at the end of every closing cycle, after any logoff.
            this.OnComplete();
        }
        #endregion
    }
}

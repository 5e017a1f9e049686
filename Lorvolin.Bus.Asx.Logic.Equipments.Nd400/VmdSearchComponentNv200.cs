/*
 * Runs a VMD search on a recorder as three CyclicStateChanger sequences that are chained through
 * their CycleEnd handlers. Execute starts the searching cycle: log on if needed, send the search
 * request, then poll. On success that cycle starts the listing cycle, which pages through the
 * hits, and the closing cycle clears the search on the recorder, logs off if this object logged
 * on, and raises SearchComplete. State shared across the cycles lives in fields (recorderUid,
 * isSelfLogon, outerStatus, the collected record times and the hit count), and the searching
 * cycle's CycleStart resets them. Each state handler sends one CGI through SendCgi and most raise
 * SearchProgress. Separately, GetImageData and the VMD area methods drive the WebMedia ActiveX
 * control directly, and GetVmdArea stores the mask interval that the next search request sends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// One instance handles one search at a time: the per-search fields are shared by all three
    /// cycles, and Execute ignores calls while IsBusy is true.
    /// </summary>
    public class VmdSearchComponentNv200 : IVmdSearch, ICommand
    {
        #region -- 定数 --

        /// <summary>最大検索件数に無制限を指定する値</summary>
        public const int SearchNumberUnlimited = -1;

		/// <summary>
		/// State names registered with the three changers in the constructor;
		/// CS_LISTING_REQUEST_PAGE is also used as JumpStateName to loop the listing cycle back for
		/// the next page.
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
        /// CGI IDs passed to CgiSender.Instance.CallCgi; CGI_ID_SEARCH_POLLING is shared by the
        /// search, listing and clearing wait states, and each of them checks only RequestCompleted
        /// in its reply.
        /// </summary>
        private const string CGI_ID_SEARCH = "ND400_VmdSearch_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "ND400_Search_Clear_Cgi";
        private const string CGI_ID_SEARCH_POLLING = "ND400_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "ND400_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "ND400_List_Polling_Cgi";

        /// <summary>
        /// Page value sent by every list request after the first; cscSearching_CycleStart resets
        /// getPage to "CURRENT" for the first request of each search.
        /// </summary>
        private const string LIST_NEXT_PAGE = "PREV";

        /// <summary>
        /// Length of the channel flag string, where character n-1 stands for channel n, so channel
        /// numbers must lie in 1..16.
        /// </summary>
        private const int NUM_OF_CHANNEL = 16;						//"16"固定
        private const char CHANNEL_ENABLE = '1';					//有効チャンネル文字
        private const char CHANNEL_DISABLE = '0';				    //無効チャンネル文字

        /// <summary>
        /// Two-digit year through seconds, 12 digits, used for the search start and end times taken
        /// in local time.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";

		/// <summary>
		/// Passed as an argument of the GoToDate CGI in SendCgiGoToDate.
		/// </summary>
		private const int RECORDER_IDLE = 0;			//Recorder Playmode 待機中
		private const int MAX_PAGE_ITEMS = 16;
		
		private const int WHITE = 0x0;
		private const int BLUE = 0x1;
		private const int GREEN = 0x2;
		private const int RED = 0x3;

        private const int MAX_VMD_NUM = 200;			//ｿﾌﾄ(WebMedia.ocx)の仕様である200を越えて検索しても意味ないので。

        #endregion

        // ========================================= 
        #region -- 変数 --

        /// <summary>レコーダを扱うクラス</summary>
        private Nd400Component _equipment;

    	/// <summary>VMD検索コンポーネントが自分でログオンしたかどうか</summary>
    	private bool isSelfLogon;

        /// <summary>UID</summary>
        private string recorderUid;

        /// <summary>HTTP接続クラス</summary>
        private HttpConnection httpConn;

        /// <summary>CGI検索</summary>
        private CyclicStateChanger cscSearching;
        /// <summary>CGI一覧取得</summary>
        private CyclicStateChanger cscListing;
        /// <summary>CGI検索終了</summary>
        private CyclicStateChanger cscClosing;

        /// <summary>検索進捗状況通知イベント</summary>
        public event EventHandler<SearchProgressEventArgs> SearchProgress;
        /// <summary>検索完了通知イベント</summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        /// <summary>
        /// Page parameter for the next list request; it is "CURRENT" at the start of each search
        /// and becomes LIST_NEXT_PAGE as soon as the first request is sent.
        /// </summary>
        private string getPage = "CURRENT";

        /// <summary>検索件数の上限(-1で無制限)</summary>
        private int _maxSearchNum;
        /// <summary>検索対象機器情報</summary>
        private SearchTargetEquipmentInfo targetEquipment;
        /// <summary>検索条件</summary>
        private SearchCondition condition;

        /// <summary>外部通知用ステータス</summary>
        private SearchProcessStatus outerStatus;

        /// <summary>VMD設定</summary>
        private int VMDmaskInterval;

        /// <summary>検索ヒット件数</summary>
        private int _searchMatchCount;

        /// <summary>検索結果一覧クラス</summary>
        private Collection<DateTime> _resultItemRecordNoList;

        #endregion

        // ========================================= 
        #region ■■■ コンストラクタ ■■■

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public VmdSearchComponentNv200(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Nd400Component. The host, port and proxy values are passed by value to httpConn
            // here, so later changes to the equipment's settings do not reach the search CGIs.
            _equipment = (Nd400Component)equipment;

            // This connection carries every CGI that the state handlers send through SendCgi;
            // SendCgiGoToDate builds its own.
            httpConn = new HttpConnection(
            _equipment.HostName,
            _equipment.HttpPort,
            _equipment.ProxyName,
            _equipment.ProxyPort,
            _equipment.ProxySetting);

            // No limit by default; MaxSearchNum can change it between searches.
            _maxSearchNum = SearchNumberUnlimited;

            outerStatus = SearchProcessStatus.Initial;

            // Holds the LocalTime of each accepted hit across all pages; GetPage uses it as the
            // running result count and as the duplicate check, and it is cleared at each cycle
            // start.
            _resultItemRecordNoList = new Collection<DateTime>();

            //CGI検索のステートシーケンス
            cscSearching = new CyclicStateChanger();
            // Handlers are attached once here, so the same instance can run search after search;
            // only the searching changer has a CycleStart handler, and that handler resets the
            // per-search state.
            cscSearching.CycleStart += cscSearching_CycleStart;
            cscSearching.CycleEnd += cscSearching_CycleEnd;
            CyclicState cs = cscSearching.AddState(CS_SEARCHING_LOGON);
            cs.StateRise += csSearchingPreSearch_StateRise;
            cs = cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
            cs.StateRise += csSearchingRequestSearch_StateRise;
            cs = cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
            cs.StateRise += csSearchingWaitRequestSearchComplete_StateRise;

            //CGI一覧取得のステートシーケンス
            cscListing = new CyclicStateChanger();
            // The listing cycle is started only from cscSearching_CycleEnd after a successful
            // search, and its own CycleEnd always starts the closing cycle.
            cscListing.CycleEnd += cscListing_CycleEnd;
            cs = cscListing.AddState(CS_LISTING_REQUEST_PAGE);
            cs.StateRise += csListingRequestPage_StateRise;
            cs = cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
            cs.StateRise += csListingWaitRequestPage_StateRise;
            cs = cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
            cs.StateRise += csListingWaitReqiuestPageComplete_StateRise;

            //CGI検索終了のステートシーケンス
            cscClosing = new CyclicStateChanger();
            // Its CycleEnd performs the logoff and raises SearchComplete, so a search that never
            // reaches this cycle sends no completion event.
            cscClosing.CycleEnd += cscClosing_CycleEnd;
            cs = cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
            cs.StateRise += csClosingRequestClear_StateRise;
            cs = cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
            cs.StateRise += csClosingWaitRequestClearComplete_StateRise;
        }
        #endregion


        // ========================================= 
        #region ■■■ プロパティ ■■■

        /// <summary>
        /// 処理中フラグ
        /// </summary>
        public bool IsBusy
        {
            get 
            {
                // All three cycles count, so IsBusy stays true until the closing cycle has
                // finished as well.
                if (cscSearching.IsBusy || cscListing.IsBusy || cscClosing.IsBusy)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// 最大検索件数の取得・設定
        /// </summary>
        /// <para>
        /// 初期値：無制限。
        /// </para>
        public int MaxSearchNum
        {
            get { return _maxSearchNum; }
            set
            {
                // Zero and any negative other than -1 throw ArgumentOutOfRangeException; for
                // example 0 throws, while 1 and -1 are accepted.
                if ((value > 0) || (value == SearchNumberUnlimited))
                {
                    _maxSearchNum = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value");
                }
            }
        }

        #endregion


        // ========================================= 
        #region ■■■ パブリック メソッド ■■■

        /// <summary>
        /// VMD検索を開始する。
        /// </summary>
        /// <param name="targetEquipment">検索対象機器情報</param>
        /// <param name="condition">検索条件</param>
        public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.Execute()");

            // A call made while any cycle runs is only logged: it neither throws nor queues, so
            // callers wait for SearchComplete before starting another search.
            if (!IsBusy)
            {
                if (targetEquipment == null) { throw new ArgumentNullException("targetEquipment"); }
                if (condition == null) { throw new ArgumentNullException("condition"); }

                // Validation runs before any field is written, so a rejected call leaves the
                // previous target and condition in place.
                CheckTargetId(targetEquipment);

                this.targetEquipment = targetEquipment;
                this.condition = condition;

                // Returns at once; results arrive through SearchProgress and SearchComplete as the
                // cycles advance.
                cscSearching.Start();
                return;
            }

            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.Execute : Method call overlapped.");

        }

        /// <summary>
        /// VMD検索を終了する。
        /// </summary>
        public void Cancel()  
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.Cancel()");

            // Once the closing cycle is running, Cancel does nothing, so clearing and logoff carry
            // on to SearchComplete. Before that, a CycleResult.Cancel in either CycleEnd sets
            // ForceClosing and starts the closing cycle.
            if (!(cscClosing.IsBusy))
            {
                cscSearching.Cancel();
                cscListing.Cancel();
            }
        }

        /// <summary>
        /// VMD検索の結果一覧から再生映像を取得
        /// </summary>
        public bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.GetImageData()");

            // Both arguments are checked before any logon, so a null throws without contacting the
            // recorder.
            if (asDateTime == null) { throw new ArgumentNullException("asDateTime"); }
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // The image fetch runs only when HealthCheckResult is not Ok; when it is Ok, the
            // method returns false without sending anything.
            if (_equipment.HealthCheckResult != HealthCheckStatus.Ok)
            {
                // UidOnlySuccess also lets the request proceed but, unlike Success, it is not
                // followed by a logoff in the finally block.
                LogOnResult flg =_equipment.RecorderLogOn(LogOnCondition.NonAlert);
                if ((flg == LogOnResult.Success) || (flg == LogOnResult.UidOnlySuccess))
                {
                    DateTime gmt = asDateTime.Gmt;
                    // Builds a 14-digit year-to-second string from the GMT time; the next line
                    // drops the two century digits and appends "00", so 12 date-time digits plus
                    // two zeros are sent.
                    string timeValue = String.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                                       gmt.Year, gmt.Month, gmt.Day, gmt.Hour, gmt.Minute, gmt.Second);
                    timeValue = timeValue.Remove(0, 2) + "00";


                    // The finally block runs whether SendCgiGoToDate returns true, returns false
                    // or throws, so a Success logon is undone on every exit from the try.
                    try
                    {
                        if (this.SendCgiGoToDate(activeX.ChannelNo, timeValue))
                        {
                            // The control is configured only after the recorder accepted both the
                            // mask and GoToDate requests, and is then told to sync and show the
                            // next image.
                            AxWebMedia AxWebMedia = this.SetActiveXProperty(activeX);
                            AxWebMedia.NextImageSync();
                            AxWebMedia.ShowImage();

                            return true;
                        }
                    }
                    finally
                    {
                        //自分でﾛｸﾞｵﾝしたらﾛｸﾞｵﾌする。
                        if (flg == LogOnResult.Success)
                        {
                            _equipment.RecorderLogOff(NetworkErrorStatus.Normal);
                        }
                    }
                }
            }
            // Reached when the health check is Ok, when logon fails, or when SendCgiGoToDate
            // returns false.
            return false;
        }

        /// <summary>
        /// ActiveXのVMD領域削除
        /// </summary>
        public void DereteVmdArea(IVideoActiveX activeX, int areaNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.DereteVmdArea()");
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // AxHost is cast to AxWebMedia here and in the other area methods, so a host of any
            // other type throws InvalidCastException.
            AxWebMedia parentAxWebMedia = (AxWebMedia)activeX.AxHost;
            parentAxWebMedia.DeleteVMDArea(areaNo);
        }

        /// <summary>
        /// ActiveXのVMD領域を全領域に設定する
        /// </summary>
        public void SetVmdAllArea(IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.SetVmdAllArea()");
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            AxWebMedia ax = (AxWebMedia)activeX.AxHost;
            // Clears all four areas, 0 to 3, before defining area 0 as the whole 320 by 240 frame,
            // the same size SetActiveXProperty passes to SetVMDScaleMAX and uses for the MPEG4
            // decode size.
            ax.DeleteVMDArea(0);
            ax.DeleteVMDArea(1);
            ax.DeleteVMDArea(2);
            ax.DeleteVMDArea(3);
            ax.SetVMDArea(0, 0, 0, 320, 240, 1);
        }

        /// <summary>
        /// ActiveXのVMD領域を設定する
        /// </summary>
        public void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.SetVmdArea()");
            if (activeX == null) { throw new ArgumentNullException("activeX"); }
            if (coordinatesNo == null) { throw new ArgumentNullException("coordinatesNo"); }

            AxWebMedia ax = (AxWebMedia)activeX.AxHost;
            // Only the first four entries of coordinatesNo are read; a shorter array throws
            // IndexOutOfRangeException.
            ax.SetVMDArea(areaNo, coordinatesNo[0], coordinatesNo[1], coordinatesNo[2], coordinatesNo[3], 1);

        }

        /// <summary>
        /// ActiveXのVMD領域を取得する
        /// </summary>
        public int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug,
             "VmdSearchComponentNv200.GetVmdArea()");
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            AxWebMedia ax = (AxWebMedia)activeX.AxHost;
            int[] coordinates = new int[4];

            // Reads the area's four coordinate values by index 0 to 3, the same four-value shape
            // that SetVmdArea takes.
            coordinates[0] = ax.GetVMDArea(areaNo, 0);
            coordinates[1] = ax.GetVMDArea(areaNo, 1);
            coordinates[2] = ax.GetVMDArea(areaNo, 2);
            coordinates[3] = ax.GetVMDArea(areaNo, 3);
            // Side effect: the mask interval is kept in VMDmaskInterval and sent as the fifth
            // search-request parameter, so a search uses the value from the last GetVmdArea call,
            // or 0 if there was none.
            VMDmaskInterval = maskInterval;

            return coordinates;
        }
        #endregion


        // ========================================= 
        #region ■■■ private メソッド ■■■

        /// <summary>
        /// GoToDate時のパラメータのチャンネル情報を更新する
        /// </summary>
        private bool SendCgiGoToDate(Int16 cameraCh, string frameDate)
        {

            // A separate HttpConnection is built for each call, and this path bypasses SendCgi, so
            // it never changes outerStatus.
            HttpConnection _httpConn = new HttpConnection(
                                                               _equipment.HostName,
                                                               _equipment.HttpPort,
                                                               _equipment.ProxyName,
                                                               _equipment.ProxyPort,
                                                               _equipment.ProxySetting);
            // Sets only the cameraCh-th flag. For cameraCh 3, Insert at index 2 gives 17
            // characters, "001" followed by 14 zeros, and Remove at index 3 drops one zero,
            // leaving "0010000000000000". cameraCh outside 1..16 makes Insert or Remove throw.
            string channelEnable = "0000000000000000";
            channelEnable = channelEnable.Insert(cameraCh - 1, "1");
            channelEnable = channelEnable.Remove(cameraCh, 1);

            try
            {
                //Send VMDMask to Recorder
                PlayCgiRet playRet = (PlayCgiRet)CgiSender.Instance.CallCgi(_httpConn, "ND400_VmdSendMask_Cgi", _equipment.Uid, channelEnable, frameDate, CgiSender.GetRandomValue);
                // GoToDate is sent only when the mask reply reports CgiRet true; a false mask
                // result falls through to return false.
                if (playRet.CgiRet)
                {
                    //Send GoToDate to Recorder
                    PlayCgiRet goToDateRet = (PlayCgiRet)CgiSender.Instance.CallCgi(_httpConn, "ND400_VmdGoToDateCmd_Cgi", _equipment.Uid, frameDate, Convert.ToString(RECORDER_IDLE), CgiSender.GetRandomValue);

                    // A PlayMode of 0 in the GoToDate reply gives false whatever CgiRet says; any
                    // other PlayMode returns CgiRet.
                    if (goToDateRet.PlayMode == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return goToDateRet.CgiRet;
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught and logged, giving false; any other exception
                // reaches the caller of GetImageData after its finally block has run.
                APLog.Print("Nd400", APLog.LogLevel.Error, "VmdSearchComponentNv200 ex=" + ex.Message);
            }
            return false;
        }


        /// <summary>
        /// ActiveXのプロパティ設定(レコーダのプロパティを設定する)
        /// </summary>
        private AxWebMedia SetActiveXProperty(IVideoActiveX activeX)
        {
            // Both names are resolved to addresses for the control; GetIpaddr falls back to the
            // name itself when resolution fails.
            string hostIpaddr = GetIpaddr(_equipment.HostName);
            string proxyIpaddr = GetIpaddr(_equipment.ProxyName);
            AxWebMedia AxWebMedia = ((AxWebMedia)activeX.AxHost);

            //圧縮形式の設定
            int video_mode = _equipment.ImageFormat[activeX.CameraId];

            // Maps the equipment's per-camera format values 1, 2 and 3 to control ImageFormat 0, 1
            // and 2; any other value throws ArgumentException before the remaining properties are
            // set.
            switch (video_mode)
            {
                case 1:
                    AxWebMedia.ImageFormat = 0;
                    break;
                case 2:
                    AxWebMedia.ImageFormat = 1;
                    break;
                case 3:
                    AxWebMedia.ImageFormat = 2;
                    break;
                default:
                    throw new ArgumentException("CompressType");
            }

            AxWebMedia.RateEstimateMode = 0;
            AxWebMedia.HttpPort = _equipment.HttpPort;
            AxWebMedia.AudioMode = 0;

            //プロキシの設定
            if (!_equipment.ProxySetting)
            {
                // Without proxy setting, AccessType 1 is used and the control's proxy name and
                // port are not touched.
                AxWebMedia.AccessType = 1;
            }
            else
            {
                AxWebMedia.AccessType = 2;
                AxWebMedia.ProxyName = proxyIpaddr;
                AxWebMedia.ProxyPort = _equipment.ProxyPort;
            }

            AxWebMedia.RetryCount = 0;
            AxWebMedia.TransMethod = 1;
            AxWebMedia.ShowMode = 1;
            AxWebMedia.FastPlay = 1;
            AxWebMedia.MaxViewRate = 0;
            AxWebMedia.MPEG4DecMode = 0;
            AxWebMedia.MPEG4ViewMode = 0;
            AxWebMedia.RecordGapTime = 10000;
            AxWebMedia.UseRecordGapEvent = 1;
            AxWebMedia.EleZoom = 1;
            AxWebMedia.MPEG4DecWidth = 320;
            AxWebMedia.MPEG4DecHeight = 240;
            // The JPEG, MPEG4 and H264 pull URLs are identical, each built from the resolved host
            // address, the equipment UID and the channel number.
            AxWebMedia.JPEGPullUrl = String.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIpaddr, _equipment.Uid, activeX.ChannelNo);
            AxWebMedia.MPEG4PullUrl = String.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIpaddr, _equipment.Uid, activeX.ChannelNo);
            AxWebMedia.H264PullUrl = String.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", hostIpaddr, _equipment.Uid, activeX.ChannelNo);
            AxWebMedia.RecorderType = 2;
            AxWebMedia.VmdEnable = 1;
            // The scale covers the same 320 by 240 frame, and patterns are set for areas 0 to 3,
            // the four areas SetVmdAllArea clears.
            AxWebMedia.SetVMDScaleMAX(0, 0, 320, 240);
            AxWebMedia.SetVMDScaleNum(0, 0);
            AxWebMedia.SetVMDAreaPattern(0, 1, 0, 0);
            AxWebMedia.SetVMDAreaPattern(1, 1, 0, 0);
            AxWebMedia.SetVMDAreaPattern(2, 1, 0, 0);
            AxWebMedia.SetVMDAreaPattern(3, 1, 0, 0);

            return AxWebMedia;
        }

        /// <summary>
        /// Hostnameを変換する
        /// </summary>
        /// <param name="host">ホスト名</param>
        /// <returns>変換が成功した場合はIPアドレス、失敗した場合はホスト名が返る</returns>
        private string GetIpaddr(string host)
        {
            try
            {
                // A null or empty name, or a string that already parses as an IP address, is
                // returned unchanged.
                if (!(String.IsNullOrEmpty(host)))
                {
                    IPAddress ipAddress;
                    bool parseSucces = IPAddress.TryParse(host, out ipAddress);
                    if (!(parseSucces))
                    {
                        // ホスト名解決
                        IPHostEntry iphe = Dns.GetHostEntry(host);
                        IPAddress[] ipHa = iphe.AddressList;
                        // IPアドレスDomain要素への取得
                        IPAddress addrip = ipHa[0];
                        return addrip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, DNS errors included, is logged at Debug level only, and the
                // original name is returned.
                APLog.Print("Nd400", APLog.LogLevel.Debug, "VmdSearchComponentNv200.GetIpaddr() 変換失敗 ex=" + ex.ToString());
            }
            return host;
        }


        /// <summary>
        /// 検索対象機器情報 存在チェック
        /// </summary>
        /// <param name="searchTargetInfo">検索対象機器情報</param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Three checks, each throwing ArgumentException with parameter name searchTargetList:
            // the equipment ID must be registered, the camera list must not be empty, and every
            // camera ID must map to a camera key.
            int equipmentId = searchTargetInfo.EquipmentId;
            string message;
            
            if (!(EquipmentManager.Instance.Equipments.ContainsKey(equipmentId)))
            {
                message = String.Format("Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).",
                        equipmentId);
                throw new ArgumentException(message, "searchTargetList");
            }
            else
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int id in searchTargetInfo.TargetCameraIdList)
                    {
                        // The first unknown camera ID aborts the check, and later IDs are not
                        // examined.
                        if (EquipmentManager.GetCameraKeyFromId(equipmentId, id) == null)
                        {
                            message = String.Format("Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).",
                                                                  id);
                            throw new ArgumentException(message, "searchTargetList");
                        }
                    }
                }
                else
                {
                    message = String.Format("Equipment (ID:{0}) is not stored to Camera ID.",
                    equipmentId);
                    throw new ArgumentException(message, "searchTargetList");
                }
            }
        }

        /// <summary>
        /// ND400CGIをコールする。
        /// </summary>
        /// <para>
        /// 例外通知用 : CGIコール失敗処理を集約
        /// 
        /// 例外 :<br />
        /// 　　System.Net.WebException <br />
        /// 　　　Webレスポンスの取得処理で発生した例外。 <br />
        /// 　　　outerStatusを"TargetEquipmentError"にセットして、[元の例外クラス]の情報をそのまま送出する。<br />
        /// </para>
        /// <para>
        /// 　　System.InvalidOperationException <br />
        /// 　　　取得したCGI戻り値に不正があるとき発生する例外。 <br />
        /// 　　　outerStatusを"TargetEquipmentError"にセットして、[元の例外クラス]の情報をそのまま送出する。<br />
        /// </para>
        /// <para>
        /// 　　System.Exception <br />
        /// 　　　その他の予期しない例外。 <br />
        /// 　　　ExceptionManagerに例外を通知する。
        /// </para>
        /// <param name="cgiId">CGI ID</param>
        /// <param name="cgiArgs">CGI引数リスト</param>
        /// <param name="searchRet">CGI戻り値</param>
        private void SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
        {
            // Every caller's parameter array ends with an empty slot reserved for this: the last
            // element is overwritten with CgiSender.GetRandomValue before sending, so each array
            // is one longer than its real parameters.
            searchRet = null;
            cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;
            try
            {
                // 10F is the timeout given to CallCgi, and the result is cast to SearchCgiRet, so
                // every CGI ID sent through here has to yield that type.
                searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(
                                                                     httpConn,
                                                                     cgiId,
                                                                     10F,                           //CGIタイムアウト
                                                                     cgiArgs                        //CGI情報
                                                                    );
                // CGIが正常にコールされたか、戻り値の解析に成功したかを確認する
                if ((searchRet.ResultStatus != HttpStatusCode.OK) ||
                    (searchRet.AnalyzeSucceed == false))
                {
                    // A non-OK HTTP status or a failed reply analysis counts as an equipment
                    // error; the InvalidOperationException thrown next is rethrown by its catch
                    // with outerStatus already set.
                    outerStatus = SearchProcessStatus.TargetEquipmentError;
                    throw new InvalidOperationException("CGI result analyze error.");
                }
            }
            catch (WebException ex)
            {
                // WebException also marks the equipment error before being rethrown; either
                // rethrow leaves the calling state handler, so none of its later lines, OnProgress
                // included, run.
                outerStatus = SearchProcessStatus.TargetEquipmentError;
                //上位に中継する
                throw ex;
            }
            catch (InvalidOperationException ex)
            {
                //上位に中継する
                throw ex;
            }
            catch (Exception ex)
            {
                //隠蔽しない
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// 検索結果から画面に表示する内容を作る
        /// </summary>
        /// <param name="searchRet">CGI戻り値</param>
        /// <param name="resultItems">今回取得した検索結果</param>
        /// <returns>検索状態</returns>
        private SearchProcessStatus GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
        {
            // The recorder's MaxItemNo is taken as the hit count first; the Closed branches below
            // replace it with the number actually collected, while the LimitClosed branches keep
            // the recorder's value.
            this._searchMatchCount = searchRet.MaxItemNo;
            // resultItems gets only this page's accepted items, while _resultItemRecordNoList
            // accumulates across all pages of one search.
            resultItems = new SearchResultCollection();

            //検索結果数を取得して
            foreach (SearchResultItem item in searchRet.ResultItems)
            {

                // The limit checks run before an item is added. With MaxSearchNum 16 and a full
                // first page of 16 items, all 16 are added and Searching is returned; the next
                // page then stops at its first item with LimitClosed and an empty resultItems. The
                // cap of 200 is checked first, so it applies even when MaxSearchNum is larger.
                if (this._resultItemRecordNoList.Count >= MAX_VMD_NUM)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "VmdSearchComponentNv200.GetPage() 検索打ち切り(VMD200件)");
                    return SearchProcessStatus.LimitClosed;
                }
                //積み上げ計算し全て調査する
                if ((this._maxSearchNum != SearchNumberUnlimited) &&
                    (this._resultItemRecordNoList.Count >= this._maxSearchNum))
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "VmdSearchComponentNv200.GetPage() 検索打ち切り");
                    return SearchProcessStatus.LimitClosed;
                }

                // Catches a page that arrives after the count has already reached MaxItemNo; the
                // usual completion is the check made after each add below.
                if ((searchRet.MaxItemNo != SearchNumberUnlimited) &&
                    (this._resultItemRecordNoList.Count >= searchRet.MaxItemNo))
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "VmdSearchComponentNv200.GetPage() 検索完了");
                    this._searchMatchCount = this._resultItemRecordNoList.Count;
                    return SearchProcessStatus.Closed;
                }

                // A record time already collected closes the search. Because only LocalTime is
                // compared, two hits with the same time on different channels also count as a
                // repeat.
                if (this._resultItemRecordNoList.Contains(item.RecordDateTime.LocalTime) == true)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                    "VmdSearchComponentNv200.GetPage() 重複エラー time=" + item.RecordDateTime.LocalTime.ToString());
                    this._searchMatchCount = this._resultItemRecordNoList.Count;
                    return SearchProcessStatus.Closed;
                }

                item.EquipmentId = _equipment.EquipmentId;
                // Sets the equipment ID from this component and maps the reply's ChannelId to a
                // camera ID through EquipmentManager.
                item.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, item.ChannelId).CameraId;
                
                resultItems.Add(item);
                this._resultItemRecordNoList.Add(item.RecordDateTime.LocalTime);

                // With MaxItemNo 20 and pages of 16, the first page returns Searching, and adding
                // the fourth item of the second page brings the count to 20 and returns Closed
                // here.
                if ((searchRet.MaxItemNo != SearchNumberUnlimited) &&
                    (this._resultItemRecordNoList.Count >= searchRet.MaxItemNo))
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug,
                                    "VmdSearchComponentNv200.GetPage() 検索完了2");
                    this._searchMatchCount = this._resultItemRecordNoList.Count;
                    return SearchProcessStatus.Closed;
                }
            }

            APLog.Print("Nd400", APLog.LogLevel.Debug,
            "VmdSearchComponentNv200.GetPage() 検索中");

            // Every item on the page was accepted without hitting a limit, so the listing cycle
            // asks for another page.
            return SearchProcessStatus.Searching;
        }

        /// <summary>
        /// 領域情報の有無を判定する
        /// </summary>
        /// <param name="coordinates">領域座標</param>
        /// <returns>領域なし：0, 領域あり：1</returns>
        private int JudgedVmdArea(int[] coordinates)
        {
            // An all-zero rectangle is sent as area off (0), including the default new int[4] left
            // when the condition supplies fewer than four areas; any nonzero coordinate turns the
            // area on (1).
            if (coordinates[0] == 0 && coordinates[1] == 0 && coordinates[2] == 0 && coordinates[3] == 0)
            {
                return 0;
            }
            return 1;
        }

        #region 通知用

        /// <summary>
        /// 検索進捗状況通知（検索結果一覧なし）
        /// </summary>
        private void OnProgress()
        {
            // Progress without new items still reports the current outerStatus to listeners.
            SearchResultCollection resultDataList = new SearchResultCollection();
            this.OnProgress(resultDataList);
        }

        /// <summary>
        /// 検索進捗状況通知
        /// </summary>
        /// <param name="resultDataList">検索結果一覧</param>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            // The handler is invoked directly, so listeners run inside the state handler before it
            // returns to the changer.
            if (this.SearchProgress != null)
            {
                SearchProgressEventArgs e =
                    new SearchProgressEventArgs(targetEquipment, outerStatus, resultDataList);
                this.SearchProgress(this, e);
            }
        }

        /// <summary>
        /// 検索完了通知
        /// </summary>
        private void OnComplete()
        {
            if (this.SearchComplete != null)
            {
                // Reports the hit count, the number of collected times and the final status; the
                // hit count is still -1 if the search ended before any list reply reached GetPage.
                SearchCompleteEventArgs e =
                    new SearchCompleteEventArgs(targetEquipment, _searchMatchCount, _resultItemRecordNoList.Count, outerStatus);
                this.SearchComplete(this, e);
            }
        }
        #endregion

        #endregion


        // ========================================= 
        #region ■■■ ステートイベント群 ■■■

        #region -- CGI検索 --
        private void cscSearching_CycleStart(object sender, EventArgs e)
        {
            // 外部通知値を初期化
            outerStatus = SearchProcessStatus.Initial;
            // 検索ヒット件数を初期化
            _searchMatchCount = -1;
            // 検索結果を初期化
            _resultItemRecordNoList.Clear();

            // The first list request of each search asks for the current page.
            getPage = "CURRENT";
        }

        /// <summary>
        /// VMD検索前に行う処理
        /// </summary>
        private void csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            // isSelfLogon decides whether cscClosing_CycleEnd logs off later; when a Uid already
            // exists, it stays false and that session is left open.
            if (String.IsNullOrEmpty(_equipment.Uid))
            {
                //起動元チェック：スタンドアロン実行で、かつUidを持っていない場合はログオンを行なう
                LogOnResult loginResult = _equipment.RetryContinueRecorderLogOn();
                // Only Success continues. Any other result leaves recorderUid empty, which makes
                // the closing cycle skip the clear CGI.
                if (loginResult == LogOnResult.Success)
                {
                    //自分でログオンしたので自分でログオフする。
                    isSelfLogon = true;

                    //Uidは格納したら更新しない。
                    recorderUid = _equipment.Uid;

                    e.NextState = StateChangeType.NextState;
                }
                else
                {
                    isSelfLogon = false;

                    //接続できなかったのでUidは空で残す「進捗状況取得要求電文生成」はしない
                    this.recorderUid = "";
                    // Setting TargetEquipmentError makes cscSearching_CycleEnd run the closing
                    // cycle without the listing cycle.
                    outerStatus = SearchProcessStatus.TargetEquipmentError;

                    e.Exit = true;
                }
            }
            else
            {
                isSelfLogon = false;

                //Uidは格納したら更新しない。
                recorderUid = _equipment.Uid;

                //検索要求へ
                e.NextState = StateChangeType.NextState;
            }

        }

        /// <summary>
        /// VMD検索要求電文を送信＆応答
        /// </summary>
        private void csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
        {
            #region パラメータ生成
            //検索開始日時
            string timeFrom = condition.StartTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);
            //検索終了日時
            string timeTo = condition.EndTime.LocalTime.ToString(DATE_TIME_PARAM_FORMAT);
            //チャンネル情報
            StringBuilder channelEnable = new StringBuilder(new string('0', NUM_OF_CHANNEL));
            // Marks each target camera's channel in the 16-character flag string; a channel
            // outside 1..16 throws from the StringBuilder indexer. Cameras on channels 2 and 5
            // give "0100100000000000".
            foreach (int cameraId in targetEquipment.TargetCameraIdList)
            {
                Int16 channelNo = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, cameraId).ChannelNo;
                channelEnable[channelNo - 1] = '1';
            }

            //領域情報
            int[] RefRect = new int[4];
            int[] LeftRect = new int[4];
            int[] UpRect = new int[4];
            int[] AllRect = new int[4];
            int i = 0;
            // Areas are taken by position: the first four entries of VmdCoordinates fill the four
            // rectangles in order, later entries are ignored, and any rectangle not supplied stays
            // all zero.
            foreach(int[] area in condition.VmdCoordinates)
            {
                switch(i++)
                {
                    case 0:
                        RefRect = area;
                        break;
                    case 1:
                        LeftRect = area;
                        break;
                    case 2:
                        UpRect = area;
                        break;
                    case 3:
                        AllRect = area;
                        break;
                }
            }
            #endregion

            // 26 slots: UID, start, end, channels and mask interval, then for each of four areas
            // an on/off flag and four coordinates with each pair swapped (index 1 before 0, 3
            // before 2), and a last empty slot that SendCgi fills with the random value.
            string[] param = new string[26]
                {
                    recorderUid, //UID
                    timeFrom,			//検索開始日時
                    timeTo,				//検索終了日時
                    channelEnable.ToString(),		//チャンネル情報
                    VMDmaskInterval.ToString(),			//マスク感度

                    JudgedVmdArea(RefRect).ToString(),//ルーム全体検知
                    RefRect[1].ToString(),
                    RefRect[0].ToString(),
                    RefRect[3].ToString(),
                    RefRect[2].ToString(),

                    JudgedVmdArea(LeftRect).ToString(),//物旻検知
                    LeftRect[1].ToString(),
                    LeftRect[0].ToString(),
                    LeftRect[3].ToString(),
                    LeftRect[2].ToString(),

                    JudgedVmdArea(UpRect).ToString(),//窃盗検知
                    UpRect[1].ToString(),
                    UpRect[0].ToString(),
                    UpRect[3].ToString(),
                    UpRect[2].ToString(),

                    JudgedVmdArea(AllRect).ToString(),//個別領域指定
                    AllRect[1].ToString(),
                    AllRect[0].ToString(),
                    AllRect[3].ToString(),
                    AllRect[2].ToString(),
                    ""
                };
            SearchCgiRet searchRet;
            // If SendCgi throws, the handler stops here without choosing a next state or raising
            // progress.
            this.SendCgi(CGI_ID_SEARCH, param, out searchRet);

            //CGI処理要求の結果確認
            if (searchRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
            {
                // With a Normal RequestCompleted, the searching cycle exits here without polling;
                // any other value continues to the wait state.
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.NextState;
            }

            // 検索進捗通知
            this.OnProgress();
        }

        /// <summary>
        /// Polls with the shared polling CGI: a Normal reply exits the searching cycle, any other
        /// value selects SucceedToNextState, and progress is reported either way.
        /// </summary>
        private void csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            //SearchCgiRet.NetworkErrorを取得するCGIポーリング電文生成
            string[] param = new string[2]{
                recorderUid, //UID
                ""
            };
            SearchCgiRet pollingRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING, param, out pollingRet);

            //SearchCgiRet.NetworkErrorを判定
            if (pollingRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.SucceedToNextState;
            }

            // 検索進捗通知
            this.OnProgress();
        }

        private void cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // When the logon or a CGI call has already set TargetEquipmentError, no listing cycle
            // is started; the closing cycle still runs, so that a logon made in PreSearch is
            // released.
            if (outerStatus != SearchProcessStatus.TargetEquipmentError)
            {
                // SucceedToEnd moves on to listing with status Searching; Cancel and FailToEnd
                // skip listing and go straight to clearing, with ForceClosing or
                // TargetEquipmentError as the status.
                switch (e.CycleResult)
                {
                    case CycleResult.SucceedToEnd:
                        outerStatus = SearchProcessStatus.Searching;
                        cscListing.Start();
                        break;
                    case CycleResult.Cancel:
                        outerStatus = SearchProcessStatus.ForceClosing;
                        cscClosing.Start();
                        break;
                    case CycleResult.FailToEnd:
                        outerStatus = SearchProcessStatus.TargetEquipmentError;
                        cscClosing.Start();
                        break;

                    default:
                        break;
                }
                return;
            }

            cscClosing.Start();
        }
        #endregion

        #region -- CGI一覧取得 --
        /// <summary>
        /// Sends the list request for getPage and always moves on to the wait state; the reply is
        /// not examined beyond SendCgi's own status check.
        /// </summary>
        private void csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            //ページ情報取得要求CGIを送信
            //送信パラメータ生成
            string[] sendParam = new string[3]{
                recorderUid, //UID
                this.getPage,//ページ番号
                ""
            };

            SearchCgiRet listReqRet;
            this.SendCgi(CGI_ID_LIST_REQUET, sendParam, out listReqRet);
            // Switched after sending, so only the first request of a search uses CURRENT, and
            // every jump back from the complete state asks for LIST_NEXT_PAGE.
            this.getPage = LIST_NEXT_PAGE;


            e.NextState = StateChangeType.NextState;

            // 検索進捗通知
            this.OnProgress();
        }

        /// <summary>
        /// Polls like the search wait state, but a Normal reply moves on to fetching the page
        /// instead of exiting.
        /// </summary>
        private void csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
        {
            //SearchCgiRet.NetworkErrorを取得するCGIポーリング電文生成
            string[] param = new string[2]{
                    recorderUid, //UID
                    ""
            };
            SearchCgiRet pollingRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING,param, out pollingRet);
            //SearchCgiRet.NetworkErrorを判定
            if (pollingRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
            {
                e.NextState = StateChangeType.NextState;
            }
            else
            {
                e.NextState = StateChangeType.SucceedToNextState;
            }

            // 検索進捗通知
            this.OnProgress();
        }

        /// <summary>
        /// Fetches the page with the list polling CGI and decides whether to loop: Searching jumps
        /// back to CS_LISTING_REQUEST_PAGE, and any other GetPage result exits with that status.
        /// </summary>
        private void csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            //CGI処理要求CGIを送信
            //送信パラメータ生成
            string[] param = new string[2]{
                    recorderUid,
                    ""
            };
            SearchCgiRet resultRet;
            // When RequestCompleted is not Normal, nothing is set on e and no progress event is
            // raised.
            this.SendCgi(CGI_ID_LIST_POLLING, param, out resultRet);

            //CGI処理要求の結果判定
            if (resultRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
            {
                // A MaxItemNo of 0 closes the search with Closed status and no items.
                if (resultRet.MaxItemNo != 0)
                {
                    if (resultRet.ResultItems.Count > 0)
                    {
                        // 今回取得分
                        SearchResultCollection resultItems;
                        // GetPage's status becomes the outer status directly, so LimitClosed or
                        // Closed is what SearchComplete reports unless a cancel or failure
                        // overrides it later.
                        this.outerStatus = this.GetPage(resultRet, out resultItems);
                        if (outerStatus == SearchProcessStatus.Searching)
                        {
                            e.NextState = StateChangeType.SucceedToJumpState;
                            e.JumpStateName = CS_LISTING_REQUEST_PAGE;
                        }
                        else
                        {
                            e.Exit = true;
                        }
                        // Progress carries only this page's accepted items, which can be fewer
                        // than the reply held when a limit or a repeat stopped GetPage.
                        this.OnProgress(resultItems);
                        return;
                    }
                    // A nonzero count with no items in this reply selects SucceedToNextState
                    // without calling GetPage.
                    e.NextState = StateChangeType.SucceedToNextState;
                    this.OnProgress();
                }
                else
                {
                    this.outerStatus = SearchProcessStatus.Closed;
                    e.Exit = true;
                    this.OnProgress();
                }
            }
        }

        private void cscListing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            // SucceedToEnd keeps the status left by GetPage or the MaxItemNo check; after any
            // result, the closing cycle starts so the search is cleared on the recorder even after
            // a cancel or failure.
            switch (e.CycleResult)
            {
                case CycleResult.Cancel:
                    outerStatus = SearchProcessStatus.ForceClosing;
                    break;
                case CycleResult.FailToEnd:
                    outerStatus = SearchProcessStatus.TargetEquipmentError;	//送信失敗して何も取れていない状態
                    break;
                case CycleResult.SucceedToEnd:
                    break;

                default:
                    break;
            }

            cscClosing.Start();
        }
        #endregion

        #region -- CGI検索終了(レコーダ保存中データのクリア） --
        private void csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
        {

            // An empty recorderUid, left by a failed logon, skips the clear CGI and ends the
            // closing cycle without a progress event.
            if (!String.IsNullOrEmpty(recorderUid))
            {
                //ステータスクリアCGIを送信
                //送信パラメータ生成
                string[] param = new string[2]
                {
                        recorderUid,
                        ""
                };

                SearchCgiRet statusClearRet;
                this.SendCgi(CGI_ID_SEARCH_CLEAR,param, out statusClearRet);

                // Same pattern as the search request: Normal exits without polling, and any other
                // value moves on to the wait state.
                if (statusClearRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
                {
                    e.Exit = true;
                }
                else
                {
                    e.NextState = StateChangeType.NextState;
                }

                // 検索進捗通知
                this.OnProgress();
            }
            else
            {
                e.Exit = true;
            }
        }

        /// <summary>
        /// Polls with the shared polling CGI: Normal exits the closing cycle, and any other value
        /// selects SucceedToNextState.
        /// </summary>
        private void csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
        {
            //SearchCgiRet.NetworkErrorを取得するCGIポーリング電文生成
            string[] param = new string[2]{
                    recorderUid, //UID
                    ""
            };
            SearchCgiRet pollingRet;
            this.SendCgi(CGI_ID_SEARCH_POLLING,param, out pollingRet);
            //SearchCgiRet.NetworkErrorを判定
            if (pollingRet.RequestCompleted == (int)NetworkErrorStatus.Normal)
            {
                e.Exit = true;
            }
            else
            {
                e.NextState = StateChangeType.SucceedToNextState;
            }

            // 検索進捗通知
            this.OnProgress();
        }

        /// <summary>
        /// OnComplete is called only here, so SearchComplete is raised once for each search that
        /// reaches the end of the closing cycle.
        /// </summary>
        private void cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
        {
            //クリア完了をもってCGI検索を終了する
            if (outerStatus == SearchProcessStatus.ForceClosing)
            {
                // ForceClosing becomes ForceClosed only here, after clearing; any other status
                // passes to SearchComplete unchanged.
                outerStatus = SearchProcessStatus.ForceClosed;
            }

			if (isSelfLogon)
			{
				// Logs off only while the equipment still holds the UID saved at logon, leaving a
				// different UID untouched; recorderUid and isSelfLogon are reset either way.
				if (_equipment.Uid == recorderUid)
				{
					_equipment.RecorderLogOff(NetworkErrorStatus.Normal);
				}

				recorderUid = "";
				isSelfLogon = false;
			}
            

            // 検索完了通知
            this.OnComplete();
        }
        #endregion

        #endregion

    }
}

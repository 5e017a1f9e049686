/*
 * Runs a recorder-side search over CGI as three chained CyclicStateChangers. Searching logs on if
 * needed, sends the search and polls until it is done. Listing requests a page, polls until it is
 * ready, collects its items and repeats. Closing sends a clear, polls, and logs off if this
 * component logged on. Execute only starts searching; the searching and listing CycleEnd handlers
 * start the next machine from the results. State shared by all three lives in fields (recorderUid,
 * isSelfLogon, collected record numbers, getPage, outerStatus), and the progress and completion
 * events report it.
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
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>HD600用検索部品。</summary>
	public class SearchComponentHd600 : ISearch, ICommand
	{
		#region 宣言

		/// <summary>最大検索件数定数（無制限）。</summary>
		public const int SearchNumberUnlimited = -1;
		private const string CS_SEARCHING_LOGON = "Searching_Logon";									//状態名（検索・ログオン）
		private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";					//状態名（検索・検索実行）
		private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";	//状態名（検索・実行完了確認待ち）
		private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";							//状態名（一覧・１ページ取得）
		private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";					//状態名（一覧・取得完了確認リクエスト待ち）
		private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";//状態名（一覧・取得完了待ち）
		private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";							//状態名(後始末・クリア開始リクエスト)
		private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";//状態名(後始末・クリア完了確認リクエスト待ち)
		private const string CGI_ID_SEARCH = "HD600_Search_Cgi";										//CGI　ID（検索リクエスト）
		private const string CGI_ID_SEARCH_CLEAR = "HD600_Search_Clear_Cgi";							//CGI　ID（クリアリクエスト）
		private const string CGI_ID_SEARCH_POLLING = "HD600_Search_Polling_Cgi";						//CGI　ID（検索結果の取得完了を確認するポーリング）
		private const string CGI_ID_LIST_REQUET = "HD600_List_Request_Cgi";								//CGI　ID（1ページずつ検索結果の取得リクエスト）
		private const string CGI_ID_LIST_POLLING = "HD600_List_Polling_Cgi";							//CGI　ID（1ページずつ検索結果の取得完了を確認するポーリング）
		/// <summary>
		/// Sent as the page argument on every list request after the first one, which uses
		/// "CURRENT".
		/// </summary>
		private const string LIST_NEXT_PAGE = "PREV";													//一覧取得引数（次ページ取得）
		/// <summary>
		/// Also the length of the channel bitmap string. Channel N sets character N-1, so ChannelNo
		/// must be 1 to 16.
		/// </summary>
		private const int NUM_OF_CHANNEL = 16;															//カメラ最大数（ビットマップ用の文字列ということに注意！）
		private const char CHANNEL_ENABLE = '1';														//検索対象ビットマップ（検索チャンネルレート'1':検索対象。）
		private const char CHANNEL_DISABLE = '0';														//検索対象ビットマップ（検索チャンネルレート'0':検索対象外。）
		private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";									//CGI引数日時文字列
		private const int RECORDER_IDLE = 0;															//HDレコーダステータス（検索システムアイドル）
		private const int MAX_PAGE_ITEMS = 16;															//1ページの最大表示件数
	
		private Nd400Component _equipment;			//対象機器

		//ログオン情報
		private bool isSelfLogon;		//自分でログオンしたかどうか？
		/// <summary>
		/// Sent as the first argument of every CGI. Closing compares it with the equipment's
		/// current Uid before logging off.
		/// </summary>
		private string recorderUid;		//レコーダUID

		//CGI関連
		private HttpConnection httpConn;//CGI発行者

		//状態チェンジャー
		private CyclicStateChanger cscSearching;
		private CyclicStateChanger cscListing;
		private CyclicStateChanger cscClosing;

		//検索関連
		private int _maxSearchNum;									//最大検索件数
		private SearchTargetEquipmentInfo targetEquipment;			//検索対象機器情報
		private SearchCondition condition;							//検索条件
		private SearchProcessStatus outerStatus;					//外部向けステータス用
		/// <summary>
		/// Total matches reported by the recorder, taken from MaxItemNo on each page. Set to -1 at
		/// cycle start, it stays -1 until a page arrives.
		/// </summary>
		private int searchMatchCount;								//検索条件に合致した件数
		/// <summary>
		/// Serves both as the count of collected results and as the duplicate check that ends
		/// paging. It is cleared at the start of each search.
		/// </summary>
		private Collection<string> resultItemRecordNoList;			//結果リストの中に入ってけど重複なしの記録番号リスト
		private string getPage = "CURRENT";							//リクエスト結果ページ番号（カレントページから始める）

		//検索イベント
		private EventHandler<SearchProgressEventArgs> SearchProgressEvent;
		private EventHandler<SearchCompleteEventArgs> SearchCompleteEvent;

		#endregion 宣言

		#region コンストラクタ

		/// <summary>コンストラクタ。</summary>
		/// <param name="equipment">機器インスタンス。</param>
		public SearchComponentHd600(IEquipment equipment) 
		{
			_equipment = (Nd400Component)equipment;
	
			// Built once from the equipment's host and proxy settings at construction.
			httpConn = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);

			_maxSearchNum = SearchComponentHd600.SearchNumberUnlimited;
			outerStatus = SearchProcessStatus.IdleNow;
			resultItemRecordNoList = new Collection<string>();

			// Searching runs its three states in order: logon, search request, then waiting for
			// the search to complete.
			this.cscSearching = new CyclicStateChanger();
			cscSearching.CycleStart += new EventHandler(cscSearching_CycleStart);
			cscSearching.CycleEnd += new EventHandler<CycleEndEventArgs>(cscSearching_CycleEnd);
			CyclicState cs = cscSearching.AddState(CS_SEARCHING_LOGON);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingPreSearch_StateRise);
			cs = cscSearching.AddState(CS_SEARCHING_REQUEST_SEARCH);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingRequestSearch_StateRise);
			cs = cscSearching.AddState(CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csSearchingWaitRequestSearchComplete_StateRise);

			// Listing's last state jumps back to the page request until GetPage reports that the
			// listing is finished.
			this.cscListing = new CyclicStateChanger();
			cscListing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscListing_CycleEnd);
			cs = cscListing.AddState(CS_LISTING_REQUEST_PAGE);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csListingRequestPage_StateRise);
			cs = cscListing.AddState(CS_LISTING_WAIT_REQUEST_PAGE);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitRequestPage_StateRise);
			cs = cscListing.AddState(CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csListingWaitReqiuestPageComplete_StateRise);

			// Closing has no Cancel path from Cancel(), so clear and logoff still run after a
			// cancellation.
			this.cscClosing = new CyclicStateChanger();
			cscClosing.CycleEnd += new EventHandler<CycleEndEventArgs>(cscClosing_CycleEnd);
			cs = cscClosing.AddState(CS_CLOSING_REQUEST_CLEAR);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csClosingRequestClear_StateRise);
			cs = cscClosing.AddState(CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE);
			cs.StateRise += new EventHandler<StateRiseEventArgs>(csClosingWaitRequestClearComplete_StateRise);
		}


		#endregion コンストラクタ

		#region プロパティー

		/// <summary><see cref="ISearch.SearchProgress"/>イベント実装。</summary>
		public event EventHandler<SearchProgressEventArgs> SearchProgress
		{
			add
			{
				this.SearchProgressEvent += value;
			}
			remove
			{
				this.SearchProgressEvent -= value;
			}
		}


		/// <summary><see cref="ISearch.SearchComplete"/>イベント実装。</summary>
		public event EventHandler<SearchCompleteEventArgs> SearchComplete
		{
			add
			{
				this.SearchCompleteEvent += value;
			}
			remove
			{
				this.SearchCompleteEvent -= value;
			}
		}


		/// <summary><see cref="ISearch.IsBusy"/>プロパティ実装。</summary>
		public bool IsBusy
		{
			get
			{
				// True while any of the three machines runs. The hand-off between machines happens
				// inside CycleEnd handlers, so IsBusy can stay true from Execute until
				// SearchComplete.
				return this.cscSearching.IsBusy | cscListing.IsBusy | cscClosing.IsBusy;
			}
		}


		/// <summary>最大検索件数。</summary>
		/// <exception cref="ArgumentOutOfRangeException">パラメータ不正。</exception>
		/// <remarks>
		/// HD600用は全ての個体で30件以上取れる仕様となっているため、この値は参考値として扱われる。
		/// 必ず、SearchCompleteイベントの引数を参照して件数確認を行うようにして下さい。
		/// </remarks>
		public int MaxSearchNum
		{
			get
			{
				return _maxSearchNum;
			}
			set
			{
				// Accepts any positive count or -1 for unlimited. For example, 0 or -5 throws.
				if (value > 0 | value == SearchNumberUnlimited)
				{
					_maxSearchNum = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("value");
				}
			}
		}


		#endregion プロパティー

		#region メソッド

		/// <summary><see cref="ISearch.Execute"/>プロパティ実装。</summary>
		public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
		{
			APLog.Print("Nd400", APLog.LogLevel.Normal, "SearchComponentHd600.Execute()");
			// A call made while busy is only logged. The arguments are not validated or stored,
			// and no events fire for it.
			if (!IsBusy)
			{
				if (targetEquipment == null)
				{
					throw new ArgumentNullException("targetEquipment");
				}

				if (condition == null)
				{
					throw new ArgumentNullException("condition");
				}

				// カメラID情報の取得→機器ID→カメラID情報を取得。
				CheckTargetId(targetEquipment);

				// An SD backup search cannot be combined with any of the eight event kinds listed
				// below; such a combination throws before any state is changed.
				if (condition.SdBackupSearch == SearchEventExistence.Valid)
				{
					if (	condition.CamAlmSearch == SearchEventExistence.Valid
						||	condition.ComSearch == SearchEventExistence.Valid
						||	condition.EmergencySearch == SearchEventExistence.Valid
						||	condition.ManualSearch == SearchEventExistence.Valid
						||	condition.ScheduleSearch == SearchEventExistence.Valid
						||	condition.VmdSearch == SearchEventExistence.Valid
						||	condition.LossSearch == SearchEventExistence.Valid
						||	condition.TrmSearch == SearchEventExistence.Valid)
					{
						//仕様書にはないが管理者から串指ししていると弾かないと
						throw new ArgumentException("Invalid search condition(SD and other event).", "condition");
					}
				}

				// Validation has passed, so the fields read by the state handlers are replaced
				// only now.
				this.targetEquipment = targetEquipment;
				this.condition = condition;

				this.cscSearching.Start();
			}
			else
			{
				APLog.Print("Nd400", APLog.LogLevel.Normal, "SearchComponentHd600.Execute : Method call overlapped.");
			}
		}


		/// <summary><see cref="ISearch.Cancel"/>プロパティ実装。</summary>
		public void Cancel()
		{
			APLog.Print("Nd400", APLog.LogLevel.Normal, "SearchComponentHd600.Cancel()");
			// Once closing has started, Cancel does nothing, so the clear request and logoff
			// cannot be interrupted.
			if (!cscClosing.IsBusy)
			{
				cscSearching.Cancel();
				cscListing.Cancel();
				//cscClosingは除外。
			}
		}


		#endregion メソッド

		#region 非公開メソッド

		/// <summary>ターゲット機器とカメラIDの存在を確認し、記憶する。</summary>
		/// <param name="searchTargetInfo">検索する機器とカメラのIDリスト。</param>
		/// <exception cref="ArgumentException">ArgumentExceptionIsInvalidTargetId。</exception>
		private void 
CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
		{
			int equipmentId = searchTargetInfo.EquipmentId;
			// Three failures throw ArgumentException: an unknown equipment ID, an empty camera
			// list, or any camera not registered for that equipment.
			if (EquipmentManager.Instance.Equipments.ContainsKey(equipmentId))
			{
				if (searchTargetInfo.TargetCameraIdList.Count > 0)
				{
					foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
					{
						if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null)
						{
							//OK
						}
						else
						{
							string errMsg = string.Format("Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).", cameraId);
							throw new ArgumentException(errMsg, "searchTargetList");
						}
					}
				}
				else
				{
					string errMsg = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", equipmentId);
					throw new ArgumentException(errMsg, "searchTargetList");
				}
			}
			else
			{
				string errMsg = string.Format("Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).", equipmentId);
				throw new ArgumentException(errMsg, "searchTargetList");
			}
		}


		/// <summary>CGI送信。</summary>
		/// <param name="cgiId">CGI ID。</param>
		/// <param name="cgiArgs">CGI引数配列。</param>
		/// <param name="searchRet">HD600検索CGIデシリアライザコールバックから返された検索結果格納先。</param>
		private void 
SendCgi(string cgiId, string[] cgiArgs, out SearchCgiRet searchRet)
		{
			searchRet = null;
			// Each caller leaves a trailing "" in cgiArgs for this random value, so the array is
			// modified in place.
			cgiArgs[cgiArgs.Length - 1] = CgiSender.GetRandomValue;				//ランダム値を最後の空欄に格納。

			try
			{
				searchRet = (SearchCgiRet)CgiSender.Instance.CallCgi(httpConn, cgiId, 10f, cgiArgs);
				// A non-OK HTTP status or a failed analysis sets Error and throws. The catch just
				// below rethrows it unchanged.
				if (searchRet.ResultStatus != HttpStatusCode.OK | !(searchRet.AnalyzeSucceed))
				{
					outerStatus = SearchProcessStatus.Error;
					throw new InvalidOperationException("CGI result analyze error.");
				}
			}
			catch (System.Net.WebException ex) //異常処理（通信不良、CGI送信エラー）
			{
				outerStatus = SearchProcessStatus.Error;
				throw ex;
			}
			catch(System.InvalidOperationException ex)
			{
				throw ex; //レスポンスのHTTPステータスエラー or 送信結果解析失敗
			}
			catch(Exception ex)
			{
				// Exceptions of any other type go to ExceptionManager without setting outerStatus.
				ExceptionManager.Instance.ThrowException(ex);
			}
		}


		/// <summary>取得結果格納先要素をURIサムネイル取得可能SearchResultItem（機器ID、カメラ番号のみ格納）型に格納し、返却。</summary>
		/// <param name="searchRet">HD600検索CGIデシリアライザコールバックから返された検索結果格納先。</param>
		/// <param name="resultItems">返却用検索結果コレクション。</param>
		/// <returns>外部ステータス。</returns>
		private SearchProcessStatus
GetPage(SearchCgiRet searchRet, out SearchResultCollection resultItems)
		{
			// Collects one page of results into resultItems and decides whether listing should
			// continue. Items get the equipment ID and a camera ID looked up from their channel.
			// Items added before an early return are still handed back through resultItems.
			searchMatchCount = searchRet.MaxItemNo;		//CGIレスポンス内容から取る必要あり。
			resultItems = new SearchResultCollection();				//返却用

#region 取得1件ずつ行ったあと、機器IDとカメラIDを入れて呼び出し元に返す。
			string tempMsg;
			foreach(SearchResultItem result in searchRet.ResultItems)
			{
				// For example, with MaxSearchNum 20 and 16 already collected, a 16-item page adds
				// 4 items and then returns MaxNumControlEnd.
				if (_maxSearchNum != SearchNumberUnlimited)
				{
					if (resultItemRecordNoList.Count >= _maxSearchNum)
					{
						return SearchProcessStatus.MaxNumControlEnd;
					}
				}

				// A record number already collected ends the listing with ImamincSearchEnd.
				if (resultItemRecordNoList.Contains(result.RecordNo) == true)
				{
					tempMsg = string.Format("SearchComponentHd600.GetPage() - Get page is first page(1st Record No:{0}).", result.RecordNo);
					APLog.Print("Nd400", APLog.LogLevel.Normal, tempMsg);
					return SearchProcessStatus.ImamincSearchEnd;
				}

				result.EquipmentId = _equipment.EquipmentId;
				// A channel with no registered camera makes GetCameraKeyFromChannel's result null
				// here, which throws.
				result.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, result.ChannelId).CameraId;

				resultItems.Add(result);
				resultItemRecordNoList.Add(result.RecordNo);
			}
#endregion 取得1件ずつ行ったあと、機器IDとカメラIDを入れて呼び出し元に返す。

			// Once the collected count reaches the recorder's total, listing ends. For example,
			// MaxItemNo 30 with 32 collected returns ImamincSearchEnd.
			if (searchRet.MaxItemNo != -1 && this.resultItemRecordNoList.Count >= searchRet.MaxItemNo)
			{
				return SearchProcessStatus.ImamincSearchEnd;				//注意：イマミンク検索終了のみ途中確認する
			}

			// This value is the only result that makes the listing state jump back for another
			// page.
			return SearchProcessStatus.ListReqNowTaskEnd;
		}


		/// <summary>検索イベント発行。</summary>
		private void
OnProgress()
		{
			// Status-only progress: an empty result collection carries the current outerStatus.
			SearchResultCollection resultDataList = new SearchResultCollection();
			this.OnProgress(resultDataList);
		}


		/// <summary>検索イベント発行。</summary>
		/// <param name="resultDataList">途中経過で更新された検索結果リスト。</param>
		private void
OnProgress(SearchResultCollection resultDataList)
		{
			if (SearchProgressEvent != null)
			{
				SearchProgressEventArgs args = new SearchProgressEventArgs(targetEquipment, outerStatus, resultDataList);
				this.SearchProgressEvent(this, args);
			}
		}


		/// <summary>検索完了イベントを発行する。</summary>
		private void 
OnComplete()
		{
			if (SearchCompleteEvent != null)
			{
				// Carries the recorder's total matches (-1 if no page was read), the number
				// actually collected, and the final outerStatus.
				SearchCompleteEventArgs args = new SearchCompleteEventArgs(targetEquipment, searchMatchCount, resultItemRecordNoList.Count, outerStatus);
				this.SearchCompleteEvent(this, args);
			}
		}


		#endregion


		#region 状態変化関係

		/// <summary>検索処理開始時の状態初期化。</summary>
		private void
cscSearching_CycleStart(object sender, EventArgs e)
		{
			// Resets per-search state so that repeated Execute calls on one instance start from
			// the current page with nothing collected.
			outerStatus = SearchProcessStatus.IdleNow;
			searchMatchCount = SearchNumberUnlimited;
			resultItemRecordNoList.Clear();
			getPage = "CURRENT";
		}


		/// <summary>検索前状態時動作。レコーダログオンの確認を行う。</summary>
		private void
csSearchingPreSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			if (string.IsNullOrEmpty(_equipment.Uid))
			{
				// Logs on only when the equipment has no Uid. A failure sets Error and exits, and
				// searching's CycleEnd then completes without running closing.
				LogOnResult ret = _equipment.RetryContinueRecorderLogOn();
				if (ret == LogOnResult.Hit)
				{
					//自分でログオンした場合
					this.isSelfLogon = true;
					this.recorderUid = _equipment.Uid;

					e.NextState = StateChangeType.Next;
				}
				else
				{
					//自分でログオンしなかった場合
					this.isSelfLogon = false;
					this.recorderUid = "";

					outerStatus = SearchProcessStatus.Error;

					//以降の処理を行わず、検索完了に移行する
					e.Exit = true;
				}
			}
			else
			{
				// An existing session is reused and isSelfLogon stays false, so closing will not
				// log it off.
				this.isSelfLogon = false;
				this.recorderUid = _equipment.Uid;	//あとで変わるかもしれないが念の為記憶しておく
				e.NextState = StateChangeType.Next;
			}
		}


		/// <summary>検索リクエスト実行状態時動作。検索リクエストを行う。</summary>
		private void
csSearchingRequestSearch_StateRise(object sender, StateRiseEventArgs e)
		{
			//送信引数作成
#region 引数準備

			//開始・終了日時
			string startTime = this.condition.StartTime.LocalTime.ToString(SearchComponentHd600.DATE_TIME_PARAM_FORMAT);
			// Both times are formatted in local time as 12 digits, yyMMddHHmmss.
			string endTime = this.condition.EndTime.LocalTime.ToString(SearchComponentHd600.DATE_TIME_PARAM_FORMAT);

			//検索対象カメラID
			StringBuilder tempChannelStr = new StringBuilder(new string(CHANNEL_DISABLE, NUM_OF_CHANNEL));	//検索対象ch全指定なし(全て0)
			// Starts from sixteen '0' characters and sets a '1' per target. Channel 3 alone gives
			// "0010000000000000".
			foreach (int cameraId in targetEquipment.TargetCameraIdList)
			{
				short targetChannel = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, cameraId).ChannelNo;
				tempChannelStr[targetChannel - 1] = CHANNEL_ENABLE;		//指定有りを示す文字列
			}
#endregion 引数準備

			//検索リクエストCGI送信
			string[] cgiArgs = {	this.recorderUid,									//HDレコーダUID
									condition.CamAlmSearch.ToString().ToUpper(),	//カメラアラーム表示 
									condition.TrmSearch.ToString().ToUpper(),	//トリガ記録			 
									condition.ComSearch.ToString().ToUpper(),		//通信記録				 
									condition.EmergencySearch.ToString().ToUpper(),	//非常ボタン記録		 
									condition.ManualSearch.ToString().ToUpper(),	//手動記録				 
									condition.ScheduleSearch.ToString().ToUpper(),	//スケジュール記録		 
									condition.VmdSearch.ToString().ToUpper(),		//アラーム記録
									condition.LossSearch.ToString().ToUpper(),		//映像消失
									condition.iVMDtrmSearch.ToString().ToUpper(),		//iVMDトリガ記録表示
									condition.LeftDetectSearch.ToString().ToUpper(),	//置き去り表示
									condition.DirectionDetectSearch.ToString().ToUpper(),	//方向外表示
									condition.InterferenceDetectSearch.ToString().ToUpper(),	//侵入検知表示
									condition.MotionDetectSearch.ToString().ToUpper(),	//動体検知表示
									condition.RetentionDetectSearch.ToString().ToUpper(),	//滞在表示
									condition.SdBackupSearch.ToString().ToUpper(),	//SDバックアップ
									startTime,												//開始探索日時
									endTime,												//終了探索日時							 
									tempChannelStr.ToString(),								//検索対象チャンネル
									""};													//ランダム値
		
			SearchCgiRet tempSearchRet;
			this.SendCgi(CGI_ID_SEARCH, cgiArgs, out tempSearchRet);

			//状態処理
			if (tempSearchRet.RequestCompleted == 0)
			{
				// A RequestCompleted of 0 right away skips the completion poll and ends searching
				// normally.
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.Next;
			}

			//他スレッドへの通知
			this.OnProgress();
		}


		/// <summary>検索完了待ち状態時動作。完了確認リクエストを行う。</summary>
		private void
csSearchingWaitRequestSearchComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			//送信引数作成
			string[] cgiArgs = { this.recorderUid, "" };

			//ポーリングCGI送信
			SearchCgiRet tempSearchRet;
			// The poll repeats in this state until the recorder reports RequestCompleted 0.
			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out tempSearchRet);
	
			//状態処理
			if (tempSearchRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.SameState;
			}

			//他スレッドへの通知
			this.OnProgress();
		}


		/// <summary>検索処理状態終了時の処理。次の状態の決定。</summary>
		private void
cscSearching_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// If outerStatus is already Error, from a logon failure or a CGI failure,
			// SearchComplete fires at once, with no clear request and no logoff.
			if (outerStatus != SearchProcessStatus.Error)
			{
				switch (e.CycleResult)
					{
					// A normal end hands over to listing.
					case CycleResult.Normal:
						outerStatus = SearchProcessStatus.ListReqNowTaskEnd;
						this.cscListing.Start();
						break;
					// A cancel or error during searching goes straight to closing.
					case CycleResult.Cancel:
						outerStatus = SearchProcessStatus.Cancel;	//外部ステータスをここで、キャンセルにセットしている為(念のため)
		
						this.cscClosing.Start();
						break;
					case CycleResult.Error:
						//クリア処理に移行
						outerStatus = SearchProcessStatus.Error;
						this.cscClosing.Start();
						break;
				}
			}
			else
			{
				this.OnComplete();
			}
		}


		/// <summary>要求ページ状態時動作。要求ページをリクエストする。</summary>
		private void
csListingRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			// The first request sends getPage "CURRENT", and every later one sends LIST_NEXT_PAGE.
			string[] cgiArgs = {this.recorderUid , this.getPage, "" };

			//一覧取得リクエストCGI送信
			SearchCgiRet tempSearchRet;
			this.SendCgi(CGI_ID_LIST_REQUET, cgiArgs, out tempSearchRet);

			//2回目以降はカレントではなく２ページ目(一つ前の)から取得していく
			this.getPage = SearchComponentHd600.LIST_NEXT_PAGE;

			//状態処理
			e.NextState = StateChangeType.Next;

			//他スレッドへの通知
			this.OnProgress();
		}


		/// <summary>リクエスト準備待機状態時動作。完了確認リクエストを１回行う。</summary>
		private void
csListingWaitRequestPage_StateRise(object sender, StateRiseEventArgs e)
		{
			//送信引数作成
			string[] cgiArgs = { this.recorderUid, "" };

			//ポーリングCGI送信
			SearchCgiRet tempSearchRet;
			// This uses the search polling CGI, not the list polling CGI, and repeats until
			// RequestCompleted is 0.
			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out tempSearchRet);
	
			//状態処理
			if (tempSearchRet.RequestCompleted == 0)
			{
				e.NextState = StateChangeType.Next;
			}
			else
			{
				e.NextState = StateChangeType.SameState;
			}

			//他スレッドへの通知
			this.OnProgress();
		}


		/// <summary>ページ取得準備待機状態時動作。完了確認リクエストを１回行い、リクエストが終わってたら結果表示する。</summary>
		private void
csListingWaitReqiuestPageComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			//送信引数作成
			string[] cgiArgs = { this.recorderUid, "" };

			//完了確認CGI送信
			SearchCgiRet tempSearchRet;
			// Uses the list polling CGI. A nonzero RequestCompleted sets no next state and sends
			// no progress event.
			this.SendCgi(CGI_ID_LIST_POLLING, cgiArgs, out tempSearchRet);

			//状態処理
			if (tempSearchRet.RequestCompleted == 0)
			{
				// A total of zero matches ends the listing with ImamincSearchEnd and no items.
				if (tempSearchRet.MaxItemNo == 0)
				{
					//取得件数0件のため終了
					outerStatus = SearchProcessStatus.ImamincSearchEnd;
					e.Exit = true;

					//状態通知
					this.OnProgress();
					}
				else
				{
					SearchResultCollection tempResult;

					if (tempSearchRet.ResultItems.Count > 0)
					{
						// GetPage's status becomes outerStatus. Only ListReqNowTaskEnd loops back
						// to request another page.
						outerStatus = this.GetPage(tempSearchRet, out tempResult);

						if (outerStatus == SearchProcessStatus.ListReqNowTaskEnd)
						{
							e.NextState = StateChangeType.Skip;
							//一覧取得リクエスト状態へ移行
							e.JumpStateName = CS_LISTING_REQUEST_PAGE;
						}
						else
						{
							e.Exit = true;//終わり
						}

						//状態通知
						this.OnProgress(tempResult);
					}
					else
					{
						// A completed poll with no items yet stays here and polls again.
						e.NextState = StateChangeType.SameState;

						//状態通知
						this.OnProgress();
					}
				}
			}
		}


		/// <summary>検索処理状態終了時の処理。次の状態の決定。</summary>
		private void
cscListing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			switch (e.CycleResult)
			{
				case CycleResult.Cancel:
					outerStatus =  SearchProcessStatus.Cancel;	//外部ステータスをここで、キャンセルにセットしている為(念のため)
					break;
				case CycleResult.Error:
					outerStatus = SearchProcessStatus.Error;
					break;
				// On a normal end, outerStatus keeps the value GetPage set, such as
				// MaxNumControlEnd or ImamincSearchEnd.
				case CycleResult.Normal:
					//外部ステータスは前の状態内で排他処理で行っているのでここでは設定しない
					break;
			}

			// Closing runs after every listing end, including cancel and error.
			cscClosing.Start();		//クリア処理開始
		}


		/// <summary>終了状態時動作。クリアリクエストを行う。</summary>
		private void
csClosingRequestClear_StateRise(object sender, StateRiseEventArgs e)
		{
			// With no recorder UID, the clear request is skipped entirely and the cycle exits.
			if (string.IsNullOrEmpty(this.recorderUid) == false)
			{
				//送信引数作成
				string[] cgiArgs = { this.recorderUid ,  "" };

				//クリアリクエストCGI送信
				SearchCgiRet tempSearchRet;
				this.SendCgi(CGI_ID_SEARCH_CLEAR, cgiArgs, out tempSearchRet);

				// A RequestCompleted of 0 skips the clear completion poll.
				if (tempSearchRet.RequestCompleted == 0)
				{
					e.Exit = true;
				}
				else
				{
					e.NextState = StateChangeType.Next;
				}

				//他スレッドへの通知
				this.OnProgress();
			}
			else
			{
				e.Exit = true;
			}
		}


		/// <summary>クリア完了待ち状態時動作。完了確認リクエストを行う。</summary>
		private void
csClosingWaitRequestClearComplete_StateRise(object sender, StateRiseEventArgs e)
		{
			//送信引数作成
			string[] cgiArgs = { this.recorderUid, "" };

			//ポーリングCGI送信
			SearchCgiRet tempSearchRet;
			// Reuses the search polling CGI, repeating until RequestCompleted is 0.
			this.SendCgi(CGI_ID_SEARCH_POLLING, cgiArgs, out tempSearchRet);

			//状態処理
			if (tempSearchRet.RequestCompleted == 0)
			{
				e.Exit = true;
			}
			else
			{
				e.NextState = StateChangeType.SameState;
			}

			//他スレッドへの通知
			this.OnProgress();
		}



		/// <summary>クリア処理状態終了時の処理。次の状態の決定。</summary>
		private void
cscClosing_CycleEnd(object sender, CycleEndEventArgs e)
		{
			// Cancel becomes CancelEnd only here, once clear has run. An Error status is left as
			// it is.
			if (outerStatus == SearchProcessStatus.Cancel)
			{
				outerStatus = SearchProcessStatus.CancelEnd;		//CycleResult.Cancelを受け取ったのでキャンセル完了にしておく
			}
			
			if (this.isSelfLogon == true)
			{
				// Logs off only if the equipment still holds the UID this component obtained.
				// Either way, the remembered UID and the self-logon flag are reset.
				if (_equipment.Uid == this.recorderUid)
				{
					_equipment.RecorderLogOff(NetworkErrorStatus.Hit);
				}
				this.recorderUid = "";
				this.isSelfLogon = false;
			}

			//他スレッドへの通知
			this.OnComplete();
		}


		#endregion 状態変化関係
	}
}

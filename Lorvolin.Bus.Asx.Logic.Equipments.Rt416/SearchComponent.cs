/*
 * Searches RT416 recordings asynchronously and reports results through the SearchProgress and
 * SearchComplete events. Execute validates the target and condition, converts them to an event
 * bitmask, a channel bitmask and a time range, then either completes at once or starts a worker
 * thread that logs on and calls the controller's Search. The controller's progress and completion
 * events, subscribed in the constructor, feed a buffer that is flushed to listeners every 16 items
 * and once more at the end. _searchFlag marks a running search: Execute sets it,
 * SearchCompleteEvent clears it, and Execute does nothing while it is set.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Rt416;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// Search()のコンポーネント
	/// </summary>
	public class SearchComponent : ISearch, ICommand
	{
		#region 定数定義

		/// <summary>
		/// Record trigger codes written into each result item by MakeSearchItem.
		/// </summary>
		private const string SEARCH_TYPE_MANUAL = "MAN";		/// 手動録画イベント
		private const string SEARCH_TYPE_SCHEDULE = "SCH";		/// スケージュール録画イベント
		private const string SEARCH_TYPE_TRM = "TRM";			/// TRIGGER録画イベント
		private const string SEARCH_TYPE_COM = "COM";			///	通信要求イベント
		private const string SEARCH_TYPE_VMD = "VMD";			/// VMD録画イベント

		///※リモートPCのソフトウェア上で、一度に16イベントまでの表示しか対応していない。
		///　機器側でイベント出力が先に16件出たら停止してしまう不具合があるが、ファーム改修不可のため、現仕様で留める
		private const int SEARCH_EVENT_MAX_NUM = 16;	/// ProgressCallbackを返す件数

		/// <summary>
		/// Request bits for the controller's event filter; each is a distinct power of two, so
		/// ParseSearchType can OR them together, e.g. manual plus VMD gives 1 | 16 = 17.
		/// </summary>
		private const int EVENT_NONE = 0;			/// 検索イベント指定なし
		private const int EVENT_MANUAL = 1;			/// 検索イベント :手動録画
		private const int EVENT_SCHEDULE = 2;		/// 検索イベント :スケージュール録画
		private const int EVENT_TRIGGER = 4;		/// 検索イベント :TRIGGER録画
		private const int EVENT_COM = 8;			/// 検索イベント :通信要求
		private const int EVENT_VMD = 16;			/// 検索イベント :VMD録画

		/// <summary>
		/// The result types the controller reports for VMD and communication events differ from
		/// their request bits (16 and 8); manual, schedule and trigger results reuse 1, 2 and 4.
		/// </summary>
		private const int RESULT_EVENT_VMD = 5;		/// 検索結果のイベント種別 :VMD録画
		private const int RESULT_EVENT_COM = 6;		/// 検索結果のイベント種別 :通信要求

		/// <summary>
		/// A channel mask of zero means no camera was selected; Execute then completes without
		/// searching.
		/// </summary>
		private const int CHANNEL_NONE = 0;			/// 映像指定なし

		#endregion

		#region インスタンス変数

		/// <summary>
		/// Declared in Ok, Ng, Over order so the underlying values are 0, 1 and 2, which the cast
		/// of the controller's integer result in Rt416Controller_SearchCompleted depends on.
		/// </summary>
		private enum RT416ControllerSearchResult
		{
			Ok,
			Ng,
			Over
		}

		private Rt416Component _equipment;						/// ﾚｺｰﾀﾞｰｵﾌﾞｼﾞｪｸﾄ

		/// <summary>
		/// Passed to the controller as the search limit; the setter keeps it at zero or above.
		/// </summary>
		private int _maxSearchNum;								/// 検索上限値
		/// <summary>
		/// Running count of items already delivered through SearchProgress, reported in
		/// SearchComplete and reset by each Execute.
		/// </summary>
		private int _notifySearchNum;							/// 取得済み件数
		private SearchTargetEquipmentInfo _targetEquipment;		/// 機器影響判定のための情報
		private Boolean _searchFlag;							/// 検索中判定フラグ
		/// <summary>
		/// Buffer of items not yet delivered; filled by the progress handler and emptied by
		/// SearchProgressEvent.
		/// </summary>
		private SearchResultCollection _searchResultList;		/// 検索結果一覧

		private int _eventType;									/// イベント指定
		/// <summary>
		/// Bitmask with bit n-1 set for channel n.
		/// </summary>
		private int _ch;										/// 映像指定(機器に即した形に変形)
		private DateTime _startTime;							/// 検索開始時刻
		private DateTime _endTime;								/// 検索終了時刻

		#endregion

		#region DAを受けるためのイベント

		/// <summary>
		/// Search()で検索された記録データを報告します。
		/// </summary>
		public event EventHandler<SearchProgressEventArgs> SearchProgress;

		/// <summary>
		/// Search()が終了したことを報告します。
		/// </summary>
		public event EventHandler<SearchCompleteEventArgs> SearchComplete;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ。SDKのサーチ通知イベントを受け取るよう登録する。
		/// </summary>
		/// <param name="equipment">RT416機器</param>
		public SearchComponent(IEquipment equipment)
		{
			_equipment = (Rt416Component)equipment;
			_searchResultList = new SearchResultCollection();
			// Subscribed once here rather than per search; both handlers act on whatever search
			// the controller reports, using the fields set by the latest Execute.
			_equipment.Rt416Controller.SearchProgress += new Rt416Controller._IRt416ControllerControlEvents_SearchProgressEventHandler(Rt416Controller_SearchProgress);
			_equipment.Rt416Controller.SearchCompleted += new Rt416Controller._IRt416ControllerControlEvents_SearchCompletedEventHandler(Rt416Controller_SearchCompleted);
		}

		#endregion

		#region ISearch メンバ

		/// <summary>
		/// 検索処理が動作中かを取得します。
		/// </summary>
		public bool IsBusy
		{
			get
			{
				return _searchFlag;
			}
		}

		/// <summary>
		/// 検索可能上限件数を取得します。(但し、描画の為16件づつ返す)
		/// </summary>
		public int MaxSearchNum
		{
			get
			{
				return _maxSearchNum;
			}
			set
			{
				// Zero and negative values are stored as 0.
				if (0 < value)
				{
					_maxSearchNum = value;
				}
				else
				{
					_maxSearchNum = 0;
				}
			}
		}

		/// <summary>
		/// 記録データの検索開始
		/// </summary>
		/// <param name="targetEquipment">対象機器(機器ID、カメラIDs)</param>
		/// <param name="condition">抽出条件</param>
		public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "SearchComponent.Execute()");

			// Overlapping calls are dropped with a log line instead of throwing.
			if (IsBusy == false)
			{
				if (targetEquipment == null)
				{
					throw new ArgumentNullException("_targetEquipment");	/// nullならException
				}
				if (condition == null)
				{
					throw new ArgumentNullException("_condition");			/// nullならException
				}

				// Validation throws before _searchFlag is set, so a rejected call leaves the
				// component not busy.
				CheckTargetId(targetEquipment);			/// 対象機器情報の精査
				CheckEvent(condition);					/// イベント検索の精査
				_searchFlag = true;

				_targetEquipment = targetEquipment;
				// Counters and buffer are reset so totals from a previous search do not carry
				// over.
				_notifySearchNum = 0;
				_searchResultList.Clear();

				_eventType = ParseSearchType(condition);		/// SearchCondition型をRt416検索イベント型に変換
				_ch = ParseChannel(targetEquipment);			/// TargetCameraIdListをRt416カメラ指定に変換
				ParseTime(condition, out _startTime, out _endTime);

				// TextSearch set to NotOutput, an empty event mask or an empty channel mask
				// completes with Ok and a total of 0 without logging on; SearchCompleteEvent then
				// clears _searchFlag.
				if (condition.TextSearch == SearchEventExistence.NotOutput
					|| _eventType == EVENT_NONE
					|| _ch == CHANNEL_NONE)
				{
					// 抽出不要の場合は
					SearchCompleteEvent(RT416ControllerSearchResult.Ok, 0);
					return;
				}

				// The search runs off the caller's thread, so Execute returns before any result
				// arrives.
				System.Threading.Thread worker = new System.Threading.Thread(ThreadMethod);
				worker.Start();
			}
			else
			{
				// 検索中なら何もしない
				APLog.Print("Rt416", APLog.LogLevel.Infomation, "SearchComponent.Execute() : Method call overlapped.");
			}
		}

		/// <summary>
		/// RTControllerの検索処理呼び出し
		/// </summary>
		private void ThreadMethod()
		{
			// Logging on happens on the worker thread, before the search request.
			if (_equipment.RecorderLogOn(Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnCondition.BeforeSearch) == LogOnResult.Ok)
			{
				// 接続可能であれば処理を行う
				_equipment.Rt416Controller.Search(_startTime, _endTime, _eventType, _ch, _maxSearchNum);
			}
			else
			{
				// 接続できなければ通知
				SearchCompleteEvent(RT416ControllerSearchResult.Ng, -1);
			}
		}

		/// <summary>
		/// 記録データの検索中止
		/// 検索中止は対応外
		/// </summary>
		public void Cancel()
		{
			// Returns after logging only; IsBusy stays set until the controller's completion or a
			// logon failure clears it.
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "SearchComponent.Cancel()");
            
			// 検索中止は対応外
		}

		#endregion

		#region 通知イベントハンドラ

		/// <summary>
		/// Rt416Controller.SearchProgress代理イベント
		/// </summary>
		/// <param name="start"></param>
		/// <param name="ch"></param>
		/// <param name="type"></param>
		private void Rt416Controller_SearchProgress(DateTime start, Int32 ch, Int32 type)
		{
			// 約16件毎に返す
			SearchResultItem searchResultItem = MakeSearchItem(start, ch, type);

			_searchResultList.Add(searchResultItem);

			// The buffer is flushed once it holds 16 items, so listeners get batches of 16 while
			// the search runs; e.g. 37 results arrive as 16, 16 and a final 5 at completion.
			if (SEARCH_EVENT_MAX_NUM <= _searchResultList.Count)
			{
				SearchProgressEvent();
			}
		}

		/// <summary>
		/// Rt416Controller.SearchCompleted代理イベント
		/// </summary>
		/// <param name="result"></param>
		/// <param name="total"></param>
		private void Rt416Controller_SearchCompleted(Int32 result, Int32 total)
		{
			// 先にフラグを解除しないと、録画停止処理でExceptionが発生してしまう。
			_searchFlag = false;
			// Rt416 RTLog Off
			_equipment.RecorderLogOffFromSearchOrDownload();
			// 暫定soft対応：ログオフ処理後、フラグを変更する。
			// ※ログオフ処理がコントローラ内で非同期に実行されているため、
			// ログオフ前にフラグを変更すると、ライブ表示の開始・終了処理の
			// 実行タイミングによりアサートで失敗することがあります。
			// 本来は検索開始時にRT録画を停止させる対応が正しいと思われます。
			_searchFlag = true;

			// Flushes any partial batch before the completion event, so _notifySearchNum already
			// includes it when SearchComplete reports it.
			if (0 < _searchResultList.Count)
			{
				SearchProgressEvent();
			}

			// The controller's integer is cast to the private enum: 0 is Ok, 1 Ng, 2 Over; any
			// other value reaches the default branch and reports CompletedWithError.
			SearchCompleteEvent((RT416ControllerSearchResult)result, total);
		}

		#endregion

		#region 自身の通知イベント取得

		/// <summary>
		/// 自身の中での通知イベント
		/// </summary>
		private void SearchProgressEvent()
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "SearchComponent.SearchProgressEvent()");

            // With no subscriber the batch is still counted and then discarded.
            if (SearchProgress != null)
            {
                SearchProgressEventArgs searchEventArgs
                    = new SearchProgressEventArgs(_targetEquipment,
                        SearchProcessStatus.OnSearch, _searchResultList);

                SearchProgress(this, searchEventArgs);
            }

			// Counted and cleared after the handlers return, so the next batch starts from an
			// empty buffer.
			_notifySearchNum += _searchResultList.Count;
			_searchResultList.Clear();
		}

		/// <summary>
		/// 自身の中での通知イベント
		/// </summary>
		/// <param name="result"></param>
		/// <param name="total"></param>
		private void SearchCompleteEvent(RT416ControllerSearchResult result, Int32 total)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "SearchComponent.SearchCompleteEvent()");

            if (SearchComplete != null)
            {
                SearchProcessStatus status;
                switch (result)
                {
                    case RT416ControllerSearchResult.Ok:
                        status = SearchProcessStatus.Completed;
                        break;
                    case RT416ControllerSearchResult.Ng:
                        status = SearchProcessStatus.CompletedWithError;
                        break;
                    case RT416ControllerSearchResult.Over:
                        status = SearchProcessStatus.CompletedWithLimits;
                        break;
                    default:
                        status = SearchProcessStatus.CompletedWithError;
                        break;
                }

                // total comes from the controller while _notifySearchNum counts what was
                // delivered; for the early exit both are 0, and for a failed logon total is -1.
                SearchCompleteEventArgs searchEventArgs
                    = new SearchCompleteEventArgs(_targetEquipment, total, _notifySearchNum, status);

                SearchComplete(this, searchEventArgs);
            }

			// Cleared after the handlers run, so IsBusy is still true inside a SearchComplete
			// handler and an Execute called from there is ignored.
			_searchFlag = false;
		}

		#endregion

		#region 内部メソッド
		/// <summary>
		/// SearchTargetEquipmentInfo型内の機器IDとカメラIDリストの精査
		/// </summary>
		/// <param name="searchTargetInfo"></param>
		private static void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
		{
			// Three failures, each an ArgumentException: the equipment ID is not in
			// EquipmentManager, the camera list is empty, or a camera ID has no camera key for
			// that equipment.
			Int32 id = searchTargetInfo.EquipmentId;
			if (EquipmentManager.Instance.Equipments.ContainsKey(id))
			{
				if (0 < searchTargetInfo.TargetCameraIdList.Count)
				{
					foreach (int camId in searchTargetInfo.TargetCameraIdList)
					{
						if (EquipmentManager.GetCameraKeyFromId(id, camId) == null)
						{
							string message = string.Format("Camera ID({0}) is not registration in AS100 Database(T_MCAMERA).", camId);
							throw new ArgumentException(message, "searchTargetList");
						}
					}
				}
				else
				{
					string message = string.Format("Equipment (ID:{0}) is not stored to Camera ID.", id);
					throw new ArgumentException(message, "searchTargetList");
				}
			}
			else
			{
				string message = string.Format("Equipment ID({0}) is not registration in AS100 Database(T_MEQUIPMENT).", id);
				throw new ArgumentException(message, "searchTargetList");
			}

		}

		/// <summary>
		/// SD以外のイベントにゼロが混ざっていたらException
		/// </summary>
		/// <param name="condition"></param>
		private static void CheckEvent(SearchCondition condition)
		{
			// Rejects a condition where SdBackupSearch is NotOutput and any of the eight other
			// event flags is NotOutput as well.
			if (condition.SdBackupSearch == SearchEventExistence.NotOutput)
			{
				if (condition.CamAlmSearch == SearchEventExistence.NotOutput
					|| condition.ComSearch == SearchEventExistence.NotOutput
					|| condition.EmergencySearch == SearchEventExistence.NotOutput
					|| condition.ManualSearch == SearchEventExistence.NotOutput
					|| condition.ScheduleSearch == SearchEventExistence.NotOutput
					|| condition.TrmSearch == SearchEventExistence.NotOutput
					|| condition.VmdSearch == SearchEventExistence.NotOutput
					|| condition.LossSearch == SearchEventExistence.NotOutput)
				{
					string message = string.Format("Invalid search condition(SD and other event).");
					throw new ArgumentException(message);
				}
			}
		}

		/// <summary>
		/// SearchCondition型をRt416の検索イベント型に変換
		/// </summary>
		/// <param name="condition"></param>
		/// <returns></returns>
		private static int ParseSearchType(SearchCondition condition)
		{
			// A bit is set for each of these five flags that equals
			// SearchEventExistence.NotOutput; e.g. ManualSearch and TrmSearch give 1 | 4 = 5. The
			// other flags in the condition add no bits.
			int eventType = EVENT_NONE;
			
			// 手動録画イベント
			if (condition.ManualSearch == SearchEventExistence.NotOutput)
			{
				eventType |= EVENT_MANUAL;
			}
			// スケージュール録画イベント
			if (condition.ScheduleSearch == SearchEventExistence.NotOutput)
			{
				eventType |= EVENT_SCHEDULE;
			}
			// TRIGGER録画イベント
			if (condition.TrmSearch == SearchEventExistence.NotOutput)
			{
				eventType |= EVENT_TRIGGER;
			}
			// 通信要求イベント
			if (condition.ComSearch == SearchEventExistence.NotOutput)
			{
				eventType |= EVENT_COM;
			}
			// VMD録画イベント
			if (condition.VmdSearch == SearchEventExistence.NotOutput)
			{
				eventType |= EVENT_VMD;
			}

			// フレーム画像イベント、SDバックアップは未対応
			// メール送信、映像異常はマニュアルに記載なし
			
			return eventType;
		}
		
		/// <summary>
		/// SearchTargetEquipmentInfo型内のTargetCameraIdList(Camera ID)をRt416の検索カメラ型に変換
		/// </summary>
		/// <param name="targetEquipment"></param>
		/// <returns></returns>
		private static int ParseChannel(SearchTargetEquipmentInfo targetEquipment)
		{
			int chNo = CHANNEL_NONE;
			foreach (int camId in targetEquipment.TargetCameraIdList)
			{
				// CheckTargetId has already confirmed that each camera ID has a key, so when
				// called from Execute this lookup is not null.
				short camNo = EquipmentManager.GetCameraKeyFromId(targetEquipment.EquipmentId, camId).ChannelNo;
				// Channel n sets bit n-1; cameras on channels 1 and 3 give 1 | 4 = 5.
				chNo |= (1 << (camNo - 1));     // ビット演算
			}

			return chNo;
		}

		/// <summary>
		/// SearchCondition型のStrartTimeとEndTimeの精査
		/// </summary>
		/// <param name="condition"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		private static void ParseTime(SearchCondition condition, out DateTime start, out DateTime end)
		{
			// A reversed range is swapped; e.g. start 10:00 with end 09:00 searches from 09:00 to
			// 10:00.
			if (condition.StartTime.LocalTime > condition.EndTime.LocalTime)
			{
				start = condition.EndTime.LocalTime;
				end = condition.StartTime.LocalTime;
				return;
			}
			if (condition.StartTime.LocalTime == condition.EndTime.LocalTime)
			{
				// Rt416では同一開始終了時刻の場合すべて取得できないので、
				// 開始終了時刻を指定可能時刻の最大最小値に変換する
				DateTime startDt = new System.DateTime(2005, 1, 1, 0, 0, 0);
				DateTime endDt = new System.DateTime(2034, 12, 31, 23, 59, 59);
				start = startDt;
				end = endDt;
				return;
			}

			// Otherwise both bounds are used as given, in local time.
			start = condition.StartTime.LocalTime;
			end = condition.EndTime.LocalTime;
		}

		/// <summary>
		/// SearchResultItem(ASLibS_SEARCH:記録データ情報利用クラス)作成
		/// </summary>
		/// <param name="start"></param>
		/// <param name="ch"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		private SearchResultItem MakeSearchItem(DateTime start, int ch, int type)
		{
			// The controller's result type maps to a trigger code: 1 MAN, 2 SCH, 4 TRM, 5 VMD, 6
			// COM; any other value is recorded as MAN.
			SearchResultItem searchResultItem = new SearchResultItem();

			/// 記録遷移：Recordtrigger（記録情報）
			switch (type)
			{
				case EVENT_MANUAL:
					searchResultItem.RecordTrigger = SEARCH_TYPE_MANUAL;
					break;
				case EVENT_SCHEDULE:
					searchResultItem.RecordTrigger = SEARCH_TYPE_SCHEDULE;
					break;
				case EVENT_TRIGGER:
					searchResultItem.RecordTrigger = SEARCH_TYPE_TRM;
					break;
				case RESULT_EVENT_VMD:
					searchResultItem.RecordTrigger = SEARCH_TYPE_VMD;
					break;
				case RESULT_EVENT_COM:
					searchResultItem.RecordTrigger = SEARCH_TYPE_COM;
					break;
				default:	/// 一応デフォルトで手動録画を入れてある
					searchResultItem.RecordTrigger = SEARCH_TYPE_MANUAL;
					break;
			}
			/// 記録時刻：AsDateTime（記録情報）
			searchResultItem.RecordDateTime = new AsDateTime(start);
			/// 再生対象のフレーム番号：FrameNo（記録情報）（S69サポートなし:0）
			searchResultItem.FrameNo = 0;
			/// カメラCh：ChannelId（記録情報）
			searchResultItem.ChannelId = ch;
			/// テキスト情報有無：TextExistence（記録情報）
			searchResultItem.TextExistence = 0;
			/// 該当の記録番号：RecordNo（記録情報）
			searchResultItem.RecordNo = "0";
			/// 保存ファイル名：FileName（記録情報）
			searchResultItem.FileName = string.Empty;
			/// 機器ID：EquipmentId（機器情報）
			searchResultItem.EquipmentId = _equipment.EquipmentId;
			/// カメラID：CameraId（機器情報）
			searchResultItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, searchResultItem.ChannelId).CameraId;

			// CameraId was looked up from this equipment's ID and the reported channel number, the
			// reverse of the mapping used in ParseChannel.
			return searchResultItem;
		}

		#endregion
	}
}

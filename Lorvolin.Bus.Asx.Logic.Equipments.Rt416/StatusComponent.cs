/*
 * Polls a recorder's status once per second and keeps the latest result in a StatusInfoData
 * record. StartStatus launches a first background poll thread and then enables a timer. On each
 * tick the timer handler starts a new poll thread only if the previous one has finished, so polls
 * never overlap from this path. Each poll queries alarm, error and recording-channel bits from the
 * equipment's controller and writes them into the record while holding the static status lock.
 * StopStatus resets the record, disables the timer and waits for any running poll, aborting it if
 * it does not end in time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

using APLog = Lorvolin.Bus.Asx.FW.APLogLib.APLog;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	public class StatusComponent : IDisposable 
	{
		public StatusInfoData Data
		{
			set 
			{
				_data = value;
			}
			get
			{
				return _data;
			}
		}

		/// <summary>
		/// Exposes the same static lock that the poll holds while updating Data, so callers can
		/// lock it to read Alarm, Err and RecordChannel as one consistent set. Because it is
		/// static, it is shared by every instance.
		/// </summary>
		public object StatusSyncLock
		{
			get
			{
				return _synclock;
			}
		}
		private const int STATUS_INTERVAL = 1 * 1000;								// 状態取得間隔 [msec]
		private const int THREAD_TIMEOUT = 30 * 1000;										// スレッドタイムアウト 処理がなくなるので結合は30秒待つ [msec]

		private System.Timers.Timer	_statusTimer = new System.Timers.Timer();			// 状態取得用タイマ 
		private StatusInfoData		_data;												// レコーダー状態
		private Rt416Component		_equipment;											// レコーダー部品
		private Thread				_sendStatusThread;									// ステータス取得スレッド
		private int					_maxCameraCount;									// 最大接続台数
		private static object _synclock = new object();
		private static object _threadSynclock = new object();



		/// <summary>
		/// ステータス取得処理を行う。
		/// </summary>
		/// <param name="sender">送り主</param>
		/// <param name="e">イベント引数</param>
		private void _statusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// 最初に開始ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent._statusTimer_Elapsed() ip=" + ((IndependEquipment)_equipment).HostName);

			// The handler reads the thread's state without a null check, so it relies on
			// StartStatus having created the thread before the timer is enabled. If a poll runs
			// longer than the one-second interval, the ticks that fall inside it start nothing.
			try
			{
				// ステータス取得スレッドが停止している場合は再生成する
				if( _sendStatusThread.ThreadState == ThreadState.Stopped && !_sendStatusThread.IsAlive )
				{
					lock (_threadSynclock)
					{
						// ステータス取得スレッド生成
						_sendStatusThread = new Thread( new ThreadStart( SendStatusThread ) );
						_sendStatusThread.IsBackground = true;
						_sendStatusThread.Start( );
					}
				}
			}
			catch(Exception ex)
			{
				// 共通エラーログ出力
				APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent._statusTimer_Elapsed() ★Exception ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}
		}
	
		/// <summary>
		/// ステータス取得用変数を初期化する
		/// </summary>
		private void InitParam()
		{
			// レコーダーのステータスを初期化
			_data = new StatusInfoData( );
		}

		/// <summary>
		/// 初期処理を行う。
		/// </summary>
		public StatusComponent(IEquipment equipment) 
		{
			// The cast fails for any equipment that is not an Rt416Component.
			_equipment = (Rt416Component)equipment;

			// ステータス取得情報を初期化する
			InitParam();

			// タイマーイベント登録
			_statusTimer.Elapsed += new ElapsedEventHandler(_statusTimer_Elapsed);
			// インターバルを設定
			_statusTimer.Interval = STATUS_INTERVAL;

			// int.Parse throws if the "MaxCameraConnection" value is missing or is not an integer,
			// so the component cannot be built without a valid camera count.
			_maxCameraCount = int.Parse(((IndependEquipment) _equipment).GetInfo("MaxCameraConnection", null), null);
		}

		/// <summary>
		/// ステータス取得処理開始を行う。
		/// </summary>
		public void StartStatus()
		{
			int startTickCount = Environment.TickCount;

			// 最初に開始ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.StartStatus() Start");

			// Calling StartStatus again while the timer is enabled does nothing, so it never
			// starts a second poll thread.
			if(!_statusTimer.Enabled)
			{			
				lock (_threadSynclock)
				{
					// ステータス取得スレッド生成
					_sendStatusThread = new Thread( new ThreadStart( SendStatusThread ) );
					_sendStatusThread.IsBackground = true;
					_sendStatusThread.Start( );
				}
	
				// タイマの機能を開始
				_statusTimer.Enabled = true;
			}

			int endTickCount = Environment.TickCount;
			// TickCount is in milliseconds, and subtracting the two int values still gives the
			// right elapsed time when the counter wraps.
			int processingTime = endTickCount - startTickCount;

			// 終了ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.StartStatus() End time=" + processingTime);
		}
	
		/// <summary>
		/// ステータス取得処理終了を行う。
		/// </summary>
		public void StopStatus()
		{
			int startTickCount = Environment.TickCount;

			// 最初に開始ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.StopStatus() Start");

		

			// レコーダーのステータスを初期化
			_data = new StatusInfoData();

			// タイマの機能を停止
			_statusTimer.Enabled = false;

			if ( _sendStatusThread != null )
			{
				lock (_threadSynclock)
				{
					// 応答待ち受けスレッドが存在し、かつ動作中の場合は結合する
					if( _sendStatusThread.ThreadState != ThreadState.Stopped && _sendStatusThread.IsAlive )
					{
						// スレッドの終了を待つ
						APLog.Print("Rt416", APLog.LogLevel.TRACE , "StopStatus.Join Start");
						// The first join waits up to 30 s. If the poll is still alive after that,
						// it is aborted and joined again for up to another 30 s, and the result of
						// that second wait is only logged.
						if( !_sendStatusThread.Join( THREAD_TIMEOUT ) )
						{
							// タイムアウトの場合は強制終了
							APLog.Print("Rt416", APLog.LogLevel.TRACE , "StopStatus.Join End");
							if( _sendStatusThread.ThreadState != ThreadState.Stopped && _sendStatusThread.IsAlive )
							{
								APLog.Print("Rt416", APLog.LogLevel.TRACE , "StopStatus.Abort Start");
								_sendStatusThread.Abort( );
								APLog.Print("Rt416", APLog.LogLevel.TRACE , "StopStatus.Abort End");
								bool waitResult = _sendStatusThread.Join( THREAD_TIMEOUT );
								APLog.Print("Rt416", APLog.LogLevel.TRACE , "JoinResult = " + waitResult);
							}
						}
					}
				}
			}

			int endTickCount = Environment.TickCount;
			int processingTime = endTickCount - startTickCount;

			// 終了ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.StopStatus() End time=" + processingTime);
		}
		
		/// <summary>
		/// ステータス取得スレッドを行う。
		/// </summary>
		private void SendStatusThread() 
		{
			int startTickCount = Environment.TickCount;

			// 最初に開始ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.SendStatusThread() Start");

			bool isAlarm = false;
			bool isError = false;
			int rec = 0;
			try
			{
				// The lock is held for both controller queries, so StatusCheck blocks until the
				// current poll has finished.
				lock (_synclock)
				{
					// アラーム・エラー情報取得
					if(_equipment.Rt416Controller.GetAlarmErrorInfo(ref isAlarm, ref isError))
					{
						if(isAlarm)
						{
							_data.Alarm = 1;
						}
						else
						{
							_data.Alarm = 0;
						}

						if(isError)
						{
							_data.Err = 1;
						}
						else
						{
							_data.Err = 0;
						}
					}

					// チャンネルの総録画状態ビットを取得
					if(_equipment.Rt416Controller.GetRecordingChInfo(ref rec))
					{
						// 録画中のチャンネルを設定
						Dictionary<int, int> channel = new Dictionary<int, int>();
						// Worked example with rec = 5 and 4 cameras: "101" is padded to "0101".
						// The characters then map to channel 4 = 0, channel 3 = 1, channel 2 = 0
						// and channel 1 = 1, so the least significant bit is channel 1.
						if(rec != 0)
						{
							string strCh = Convert.ToString(rec, 2);

							// 各チャンネルの録画状態ビットが16bitではない場合は0で埋める
							for(int count = strCh.Length; count < _maxCameraCount; count++)
							{
								strCh = strCh.Insert(0, "0");
							}

							for(int count = 0; count < _maxCameraCount; count++)
							{
								// チャンネルの総録画状態ビットをCH分毎に分割する
								if(count < strCh.Length)
								{
									string strChVal = strCh.Substring(count, 1);
									// CHは連番なので最大接続台数から逆順となるように指定する
									channel.Add(_maxCameraCount - count, Convert.ToInt32(strChVal));
								}
								else
								{
									// CHは連番なので最大接続台数から逆順となるように指定する
									channel.Add(_maxCameraCount - count, 0);
								}
							}
						}
						else
						{
							// With no recording bits set, every channel from 1 to the maximum
							// camera count is recorded as 0.
							for(int count = 1; count <= _maxCameraCount; count++)
							{
								channel.Add(count, 0);
							}
						}
						// 録画中のチャンネルを設定
						_data.RecordChannel = channel;
					}

					// ステータス取得結果設定
					_data.StatusResultInfo = StatusResultInfo.Point;
				}
			}
			catch( ThreadAbortException ex )
			{
				// 強制的な中断が呼び出されたことを示す例外
				APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.SendStatusThread() ★ThreadAbortException ex=" + ex.ToString());
				// ResetAbort cancels the pending abort. The thread then runs on to the end log
				// instead of having the exception rethrown at the end of the catch block.
				Thread.ResetAbort( );
			}
			catch(Exception ex)
			{
				// 終了時の時間を取得
				int endTickCount = Environment.TickCount;
				int processingTime = endTickCount - startTickCount;

				// 共通エラーログ出力
				APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.SendStatusThread() ★Exception time=" + processingTime + ", ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}

			int endTickCount2 = Environment.TickCount;
			int processingTime2 = endTickCount2 - startTickCount;

			// 終了ログ出力
			APLog.Print("Rt416", APLog.LogLevel.TRACE , "StatusComponent.SendStatusThread() End time=" + processingTime2);

		}

		/// <summary>
		/// ステータスチェック。
		/// </summary>
		public bool StatusCheck()
		{
			lock (_synclock)
			{
				// ステータス取得スレッドが動作中、またはタイマが有効の場合はtrue
				if( _sendStatusThread != null )
				{
					// Because && binds tighter than ||, this returns true when the thread is alive
					// or the timer is enabled, but only once a thread has ever been created.
					if( _sendStatusThread.ThreadState != ThreadState.Stopped && _sendStatusThread.IsAlive || _statusTimer.Enabled)
					{
						return true;
					}
				}
				return false;
			}
		}

		#region IDisposable メンバ

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the timer is released here, and any running poll thread is left alone. Once the
		/// timer is set to null, StartStatus, StopStatus and StatusCheck must not be called.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			//  マネージリソース開放
			if (disposing)
			{
				if (_statusTimer != null) 
				{
					_statusTimer.Dispose();
					_statusTimer = null;
				}
			}
		}
		#endregion
	}
}

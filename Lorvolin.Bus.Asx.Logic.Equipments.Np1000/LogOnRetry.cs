/*
 * Retries the NP1000 logon on a background thread until the component has a UID, its health check
 * reports NG, or a stop is requested. StartLogOnRetry seeds the last known failure and starts the
 * thread only if none is running. SendStatusThread polls every 50 ms and calls
 * LogOnCgiSender.SendCgi at most once per 30 seconds, storing results in the component's LogOnInfo
 * and raising LinkUp on success or LinkDown when a failure differs from the previous one.
 * StopLogOnRetry sets the stop flag, joins the thread and resets all state through Initialize.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///NP1000リトライログインクラス
	/// </summary>
	public class LogOnRetry : IDisposable
	{
		/// <summary>
		/// Poll period of the loop in milliseconds, which also bounds how soon the thread notices
		/// the stop flag when no logon call is running.
		/// </summary>
		private const int				SLEEP_INTERVAL		= 50;
		/// <summary>
		/// Minimum gap between logon attempts in milliseconds; since _lastSendTime starts at
		/// DateTime.MinValue, the first pass sends at once.
		/// </summary>
		private const int				RETRY_INTERVAL		= 30000;

		private Np1000Component	_equipment;
		private Thread					_retryThread;
		private bool					_threadStopFlag;
		/// <summary>
		/// Result of the previous attempt; a new failure equal to it raises no event.
		/// </summary>
		private LogOnResult				_logonResult;
		private DateTime				_lastSendTime		= DateTime.MinValue;

		/// <summary>
		///コンストラクタ
		/// </summary>
		public LogOnRetry(IEquipment equipment)
		{
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.LogOnRetry() Start" );

			//機器管理情報クラスへの参照を取得
			_equipment = (Np1000Component)equipment;

			Initialize();

			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.LogOnRetry() End" );
		}

		/// <summary>
		///スレッドを起動します。
		/// </summary>
		public void StartLogOnRetry( LogOnResult result )
		{
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StartLogOnRetry() Start ip="
				+ _equipment.HostName + ", LogOnResult=" + result.ToString() );
			//停止フラグ初期化
			_threadStopFlag = false;

			// Seeding with the failure that started the retry means an attempt failing the same
			// way does not fire LinkDown a second time.
			_logonResult =  result;

			// A start while the thread is alive only resets the flag and the seed result, so at
			// most one retry thread runs per instance.
			if (_retryThread == null || !_retryThread.IsAlive)
			{
				// スレッド起動
				_retryThread = new Thread(new ThreadStart(SendStatusThread));
				_retryThread.IsBackground = true;
				_retryThread.Start();
			}

			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StartLogOnRetry() End ip="
				+ _equipment.HostName + ", LogOnResult=" + result.ToString() );
		}

		/// <summary>
		///スレッドを停止します。
		/// </summary>
		public void StopLogOnRetry()
		{
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StopLogOnRetry() Start ip="
				+ _equipment.HostName );
			//停止フラグ進行
			_threadStopFlag = true;

			// Join can wait through a logon call that is in progress before the loop sees the
			// flag.
			if (_retryThread != null && _retryThread.IsAlive)
			{
				APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StopLogOnRetry() Join Start" );
				//スレッドの終了を待つ
				_retryThread.Join();
				APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StopLogOnRetry() Join End" );
			}
			// Clearing _lastSendTime makes a later StartLogOnRetry send its first attempt
			// immediately.
			Initialize();

			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.StopLogOnRetry() End ip="
				+ _equipment.HostName );
		}

		/// <summary>
		///初期化します。
		/// </summary>
		private void Initialize()
		{
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.Initialize()" );
			_threadStopFlag = false;
			_logonResult = LogOnResult.NoOperation;
			_retryThread = null;
			_lastSendTime = DateTime.MinValue;
		}

		/// <summary>
		///指定間隔にNP1000のリトライログインを行う。
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName );
			while (true)
			{
				try
				{
					//ループ脱出条件の確認
					if( _threadStopFlag )
					{
						//停止フラグが立っているのでループ終了
						APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了" );
						break;
					}
					if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
					{
						//ヘルスチェック結果がNGなので、ループ終了
						APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了" );
						break;
					}
					// A UID counts as obtained when it parses to zero or more; a non-numeric UID
					// makes int.Parse throw, and control goes to the catch block.
					if (_equipment.LogOnInfo.Uid != null && _equipment.LogOnInfo.Uid != "" && int.Parse(_equipment.LogOnInfo.Uid) >= 0 )
					{
						//UID取得済みのため、ループ脱出
						APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了" );
						break;
					}
					// Example: with the last send at time t, the loop keeps sleeping 50 ms until
					// more than 30000 ms have passed, so the next attempt falls within about 50 ms
					// after t+30 s.
					if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
					{
						// リトライ間隔に達したら送信処理実施
						APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() リトライログイン開始" );
						// 送信時刻を今にセット
						_lastSendTime = DateTime.Now; 

						// リトライログイン
						LogOnInfo result
						= LogOnCgiSender.SendCgi(
									_equipment.HostName,
									_equipment.HttpPort,
									_equipment.UserName,
									_equipment.Password,
									_equipment.ImageFormat,
									_equipment.ProxyName,
									_equipment.ProxyPort,
									_equipment.ProxySetting);

						// The exit conditions are checked again because the call can take long; a
						// stop, an NG health check or a UID set meanwhile ends the loop without
						// storing this result or raising an event.
						APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() リトライログイン終了 結果="
							 + result.Result.ToString() );
						//ループ脱出条件の確認
						if( _threadStopFlag )
						{
							//停止フラグが立っているのでループ終了
							APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了" );
							break;
						}
						if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
						{
							//ヘルスチェック結果がNGなので、ループ終了
							APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了" );
							break;
						}
						if (_equipment.LogOnInfo.Uid != null && _equipment.LogOnInfo.Uid != "" && int.Parse(_equipment.LogOnInfo.Uid) >= 0 )
						{
							//UID取得済みのため、ループ脱出
							APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了" );
							break;
						}
						switch(result.Result)
						{
							// Storing an Ok result sets LogOnInfo, and the loop then exits through
							// the Ok check below.
							case LogOnResult.Ok :
								// 接続に成功したのでカメラ情報を保持してイベント発生
								_equipment.LogOnInfo = result;
								_equipment.FireNetworkErrorEvent( NetworkErrorStatus.LinkUp, result.Result );
								break;
							// Example: seeded with Timeout, a Timeout attempt raises nothing,
							// while a UserExcess attempt replaces LogOnInfo and raises LinkDown.
							default :
								// 前回と違う異常が発生した場合
								// 前回と比較して、同じでない場合 
								if(result.Result != _logonResult)
								{
									APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() ★前回と違う" );
									_equipment.LogOnInfo = result;
									// LoadChangedだが、リトライログインに成功しているのであっても、
									// 異常なのでこのイベントを使用
									_equipment.FireNetworkErrorEvent( NetworkErrorStatus.LinkDown, result.Result );
								}
								else
								{
									APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() ★前回と同じ" );
								}
								break;
						}
						// Updated after every attempt so the next comparison is against the newest
						// result.
						_logonResult =  result.Result;
						// ログインに成功したらスレッド終了
						if( _logonResult == LogOnResult.Ok )
						{
							break;
						}
					}
					System.Threading.Thread.Sleep( SLEEP_INTERVAL );
				}
				catch (Exception ex)
				{
					APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString() );
					// If ThrowException returns, the while loop starts again without the 50 ms
					// sleep.
					ExceptionManager.Instance.ThrowException(ex);
				}
			}
			APLog.Print( "Np1000", APLog.LogLevel.DETAIL, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName );
		}
		#region IDisposable メンバ

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Unlike StopLogOnRetry, this aborts the thread instead of setting the flag and joining.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(_retryThread != null)
				{
					//まだ生きていたら殺す
					_retryThread.Abort();
					_retryThread = null;
				}
			}
		}

		#endregion
	}
}

/*
 * Runs a background thread that resends a logon request to a SelviBex device until a stop is
 * requested, the health check reports Ng, the device already holds a valid UID, or a logon returns
 * Ok. StartLogOnRetry records the last known result and starts the thread only when none is alive.
 * StopLogOnRetry sets the stop flag, joins the thread and resets all state through Initialize. The
 * thread polls every 50 ms but sends the logon CGI at most once per 30 seconds, timed by
 * _lastSendTime. Results are reported through the equipment's network error event only when they
 * are Ok or differ from the previous result.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
	/// <summary>
	/// ログオンのリトライを行うクラスです。
	/// </summary>
	public class LogOnRetry : IDisposable
	{
		#region クラス定数定義
		/// <summary>ログ出力クラス名</summary>
		private const string LOG_EVENT_CLASS = "SelviBex";
		/// <summary>スリープ間隔</summary>
		private const int SLEEP_INTERVAL = 50;
        /// <summary>リトライインターバル</summary>
        private const int RETRY_INTERVAL = 30 * 1000;
		#endregion

		#region メンバ変数定義
		/// <summary>機器クラスのインスタンス</summary>
		private SelviBexComponent _equipment;
		/// <summary>スレッド</summary>
		private Thread _retryThread;
		/// <summary>スレッド停止フラグ</summary>
		private bool _threadStopFlag;
		/// <summary>以前のログオン結果</summary>
		private LogOnResult _logonResult;
        /// <summary>最後にCGI送信した時間</summary>
        private DateTime _lastSendTime = DateTime.MinValue;
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogOnRetry(IEquipment equipment)
		{
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.LogOnRetry()");
			// This throws InvalidCastException unless equipment is a SelviBexComponent.
			_equipment = (SelviBexComponent)equipment;
			// Initialize sets _lastSendTime to MinValue, so the thread's first pass sends a logon
			// at once instead of waiting 30 seconds.
			Initialize();
		}
		#endregion

		#region パブリック関数

		/// <summary>
		/// リトライスレッドを開始します
		/// </summary>
		public void StartLogOnRetry(LogOnResult result)
		{
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());

			// If a thread is still alive it is not replaced: clearing the flag and storing the new
			// result lets that thread carry on with the new baseline.
			_threadStopFlag = false;
			// Baseline for change detection: a failed retry with this same result fires no event.
			_logonResult = result;

			// スレッドの存在チェックと生存チェック
			if(_retryThread == null || !_retryThread.IsAlive )
			{
				// スレッド開始
				_retryThread = new Thread(new ThreadStart(SendStatusThread));
				// Being a background thread, it does not keep the process running at shutdown.
				_retryThread.IsBackground = true;
				_retryThread.Start();
			}

			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
		}

		/// <summary>
		/// リトライスレッドを停止する
		/// </summary>
		public void StopLogOnRetry()
		{
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);

			// 停止フラグを立てる
			_threadStopFlag = true;

			// スレッドの存在チェック、生存チェック
			if((_retryThread != null) && (_retryThread.IsAlive))
			{
				APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Join Start");
				// スレッドの終了を待つ
				_retryThread.Join();
				APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() Join End");
			}

			// Clearing the thread reference and _lastSendTime makes the next StartLogOnRetry
			// create a new thread that sends immediately.
			Initialize();

			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
		}

		#endregion

		#region プライベート関数

		/// <summary>
		/// メンバ変数を初期化する。
		/// </summary>
		private void Initialize()
		{
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.Initialize()");

			_threadStopFlag = false;
			_logonResult = LogOnResult.NoOperation;
			_retryThread = null;
            _lastSendTime = DateTime.MinValue;
		}

		/// <summary>
		/// ログオンリトライ スレッド関数
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);

			while(true)
			{
				try
				{
					// スレッド停止チェック
					if(_threadStopFlag)
					{
						APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					// ヘルスチェック結果が不正の場合
					if(_equipment.HealthCheckResult == HealthCheckStatus.Ng)
					{
						// ヘルスチェックOKなし
						APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
						// The exit checks run in a fixed order: stop flag, then health check, then
						// UID. The first one that holds ends the thread.
						break;
					}


					// 前回取れているUID情報を取得し、不正なら取る
					if(!string.IsNullOrEmpty(_equipment.LogOnInfo.Uid) && (int.Parse(_equipment.LogOnInfo.Uid) >= 0))
					{
						// UID取得済み
						APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
						// Reached when Uid parses to zero or more: "0" exits, while "-1" keeps
						// retrying. Non-numeric text makes int.Parse throw into the catch below.
						break;
					}

                    // ログオンリトライインターバル以上経っていたら
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {

                        // First pass: Now minus MinValue is far over 30000 ms, so a send happens.
                        // After that, passes within 30 seconds only sleep, about 600 polls between
                        // sends.
                        APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() リトライログイン開始");
                        // 今回送信時間を退避
                        _lastSendTime = DateTime.Now;

                        // ログオン要求CGIを送る
                        LogOnInfo logonInfo = LogOnCgiSender.SendCgi(_equipment.HostName, _equipment.HttpPort,
                            _equipment.UserName, _equipment.Password, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
                        // SendCgi may take time, so the same three exit checks are repeated. A
                        // stop, Ng health or a UID obtained meanwhile then ends the thread before
                        // LogOnInfo is overwritten or an event fires.
                        APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logonInfo.Result.ToString());

                        // スレッド停止チェック
                        if (_threadStopFlag)
                        {
                            APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // ヘルスチェック結果が不正の場合
                        if (_equipment.HealthCheckResult == HealthCheckStatus.Ng)
                        {
                            // ヘルスチェックOKなし
                            APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        // 前回取れているUID情報を取得し、不正なら取る
                        if (!string.IsNullOrEmpty(_equipment.LogOnInfo.Uid) && (int.Parse(_equipment.LogOnInfo.Uid) >= 0))
                        {
                            // UID取得済み
                            APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }

                        // ログオン結果を確認する
                        switch (logonInfo.Result)
                        {
                            // ログオン完了した場合
                            case LogOnResult.Ok:
                                // 結果を格納
                                _equipment.LogOnInfo = logonInfo;
                                // 開始(再開始)時は0はあり得ないのでOKで送信する
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.StatusModeOk, logonInfo.Result);
                                // An Ok result is always stored and reported as StatusModeOk,
                                // whatever the previous result was.
                                break;

                            // A failure is stored and reported only when it differs from the last
                            // result. Two identical failures in a row fire one event.
                            default:
                                if (logonInfo.Result != _logonResult)
                                {
                                    APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★前回と違う");
                                    // 結果を格納
                                    _equipment.LogOnInfo = logonInfo;
                                    // 前回と違うEventに通知
                                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.ChangeErrorReason, logonInfo.Result);
                                }
                                else
                                {
                                    APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★前回と同じ");
                                }

                                break;
                        }

                        // 今回のログオン結果を格納
                        _logonResult = logonInfo.Result;

                        // 0の場合
                        if (_logonResult == LogOnResult.Ok)
                        {
                            // This break leaves the while loop, not the switch, so a successful
                            // logon ends the thread.
                            break;
                        }
                    }
					// スリープ
					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch(Exception ex)
				{
					APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
					// Sleeping before passing the exception on stops a repeating failure from
					// spinning the loop without delay if control comes back here.
					Thread.Sleep(SLEEP_INTERVAL);
					ExceptionManager.Instance.ThrowException(ex);
				}
			}

			// Reached by every break above. The thread then ends, and IsAlive turns false for
			// StartLogOnRetry's check.
			APLog.Print(LOG_EVENT_CLASS, APLog.LogLevel.Debug, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
		}

		#endregion

		#region IDisposable メンバ

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}


		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (_retryThread != null)
				{
					// Abort is used here instead of the stop flag and Join, so Dispose does not
					// wait for an ongoing send. Unlike StopLogOnRetry, it does not call
					// Initialize.
					_retryThread.Abort();
					_retryThread = null;
				}
			}
		}

		#endregion

	}
}

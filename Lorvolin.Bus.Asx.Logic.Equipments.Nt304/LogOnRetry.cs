/*
 * Retries the logon CGI for one encoder channel on a background thread. It stops when the channel
 * has a UID, the health check turns NG, a logon returns Ok, or a stop is requested.
 * StartLogOnRetry records the result that triggered the retry and starts the thread if none is
 * alive. StopLogOnRetry sets the stop flag, joins the thread and resets state through Initialize.
 * The thread sends at most one logon every 30 seconds and writes the returned LogOnInfo into the
 * channel's EncoderChInfo. It raises the equipment's network error event only on Ok or on a
 * failure that differs from the previous result, so a repeated identical failure stays silent.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Nt304;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    public class LogOnRetry : IDisposable
    {
        private const string LOGNAME = "Nt304";
        /// <summary>
        /// The stop flag, health and UID are rechecked every 50 ms between attempts.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        /// <summary>
        /// Minimum gap between logon attempts, in milliseconds (30 seconds).
        /// </summary>
        private const int RETRY_INTERVAL = 30000;

        Nt304Component _equipment;
        Thread _retryThread;
        bool _threadStopFlag;
        /// <summary>
        /// Result of the previous attempt, or the one passed to StartLogOnRetry. A new failure
        /// equal to it raises no event.
        /// </summary>
        LogOnResult _logonResult;
        int _encoderChKey;
        /// <summary>
        /// MinValue makes the first attempt go out on the first pass after a start.
        /// </summary>
        DateTime _lastSendTime = DateTime.MinValue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        /// <param name="encoderChKey"></param>
        public LogOnRetry(IEquipment equipment, int encoderChKey)
        {
            _equipment = (Nt304Component)equipment;
            _encoderChKey = encoderChKey;
            Initialize();
        }

        /// <summary>
        /// LogOnRetry開始処理
        /// </summary>
        /// <param name="result"></param>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StartLogOnRetry() Start ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
            //現在使用している接続先のLogOn結果
            _threadStopFlag = false;

            // Overwritten even when a thread is already running, so that thread compares its next
            // result against this new value.
            _logonResult = result;

            if (_retryThread == null || !_retryThread.IsAlive)
            {
                _retryThread = new Thread(new ThreadStart(SendStatusThread));
                _retryThread.IsBackground = true;
                _retryThread.Start();
            }

            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StartLogOnRetry() End ip=" + _equipment.HostName + ", LogOnResult=" + result.ToString());
        }

        /// <summary>
        /// LogOnRetry停止処理
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Start ip=" + _equipment.HostName);
            _threadStopFlag = true;

            if (_retryThread != null && _retryThread.IsAlive)
            {
                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Join Start");
                // Join also waits for a logon CGI that is in progress, which can block the caller
                // until that request returns.
                _retryThread.Join();
                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Join End");
            }

            // Initialize sets the thread to null and the send time to MinValue, so the next start
            // launches a new thread that tries at once.
            Initialize();
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.Initialize()");
            _threadStopFlag = false;
            _logonResult = LogOnResult.NoOperation;
            _retryThread = null;
            _lastSendTime = DateTime.MinValue;
        }

        /// <summary>
        /// リトライスレッド
        /// </summary>
        /// <remarks>
        /// LogOnの結果がＮＧの時のみ、リトライが必要だけど、
        /// IP固定、マルチセント、自動の切り替えを考慮すると大変なので、
        /// リトライスレッドでは、LogOn結果の条件は確認していない。
        /// templateParserEquipmentManager.cs側でNGの時のみリトライスレッドを起動するように制御している。
        /// </remarks>
        private void SendStatusThread()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() Start ip=" + _equipment.HostName);
            while (true)
            {
                // 呼び出しが十分停止しているか、または動作を担うセキュリティトークンが不十分なため失敗しました、を防ぐ
                try
                {
                    if (_threadStopFlag)
                    {
                        APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // An NG health check ends the thread rather than pausing it, so it has to be
                    // started again after recovery.
                    if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                    {
                        APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    //UIDが取得出来たらリトライスレッドを終了する
                    if (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) &&
                        int.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                    {
                        // Reached when the UID is non-empty and parses to zero or more. A UID that
                        // is not numeric makes int.Parse throw into the catch below, and the loop
                        // continues.
                        APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                        break;
                    }

                    // Example: an attempt 25 s ago gives 25000, which is not over 30000, so it
                    // only sleeps. After 31 s, a new logon is sent.
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() リトライログイン開始");

                        // Stamped before the send, so a slow or failing logon still counts toward
                        // the 30 s gap.
                        _lastSendTime = DateTime.Now;

                        //LogOn CGI送信
                        LogOnInfo logonInfo = EncoderLogOnCgiSender.SendCgi(
                                _equipment.HostName,
                                _equipment.HttpPort,
                                _equipment.UserName,
                                _equipment.Password,
                                _equipment.EncoderChDictionary[_encoderChKey].ImageFormat,
                                _equipment.EncoderChDictionary[_encoderChKey].JpegResolution,
                                _equipment.EncoderChDictionary[_encoderChKey].StreamType,
                                _equipment.EncoderChDictionary[_encoderChKey].ChNumber,
                                _equipment.ProxyName,
                                _equipment.ProxyPort,
                                _equipment.ProxySetting);
                        APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logonInfo.Result.ToString());

                        // Rechecked after the blocking CGI. A stop, NG health, or a UID obtained
                        // elsewhere in the meantime discards this reply without writing it.
                        if (_threadStopFlag)
                        {
                            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        if (_equipment.HealthCheckResult == HealthCheckStatus.NG)
                        {
                            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        if (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) &&
                            int.Parse(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) >= 0)
                        {
                            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }

                        //上と同じロジック　EncoderCGIDelegater.csの_logOnResultRetryCnt.Run()相当
                        LogOnResult result = logonInfo.Result;
                        if (result == LogOnResult.Ok)
                        {
                            // Ok always replaces LogOnInfo and reports recovery, whatever the
                            // previous result was.
                            _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logonInfo;
                            _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Ok, _equipment.EncoderChDictionary[_encoderChKey]);
                        }
                        else
                        {
                            // Example: started with UserExcess, a UserExcess reply raises nothing.
                            // A Timeout reply replaces LogOnInfo and fires NG, and a further
                            // Timeout is then silent.
                            if (logonInfo.Result != _logonResult)
                            {
                                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★前回と違う");
                                _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo = logonInfo;
                                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.NG, _equipment.EncoderChDictionary[_encoderChKey]);
                            }
                            else
                            {
                                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★前回と同じ");
                            }
                        }

                        // Updated after every attempt, so the next comparison is against this
                        // attempt's result.
                        _logonResult = logonInfo.Result;

                        if (_logonResult == LogOnResult.Ok)
                        {
                            // Ok ends the loop immediately, without waiting for the UID check on
                            // the next pass.
                            break;
                        }

                    }
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
                    // Exceptions from the logon CGI still wait 30 s, because the send time was
                    // stamped first. An exception raised before that stamp, such as a missing key,
                    // recurs on the next 50 ms pass.
                    Thread.Sleep(SLEEP_INTERVAL);
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose aborts the thread without setting the stop flag, joining, or calling
                // Initialize, unlike StopLogOnRetry.
                if (_retryThread != null)
                {
                    // stop thread
                    _retryThread.Abort();
                    _retryThread = null;
                }
            }
        }
    }
}

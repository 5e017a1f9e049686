/*
 * Retries a camera log-on on a background thread until it succeeds, is stopped, the health check
 * turns NG or the equipment already holds a UID. The thread polls every SLEEP_INTERVAL ms and
 * calls LogOnCgiSender.SendCgi at most once per RETRY_INTERVAL. Results go back to the equipment's
 * LogOnInfo and raise network-error events. StartLogOnRetry starts the thread or, if one is alive,
 * only updates the flag and baseline result. StopLogOnRetry sets the flag, waits for the thread
 * and resets the state.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    public class LogOnRetry : IDisposable
    {
        #region 定義
        private const int SLEEP_INTERVAL = 50;      //スレッド停止チェックインターバル
        /// <summary>
        /// Minimum gap between attempts; the 50 ms poll only sets how quickly stops and state
        /// changes are noticed.
        /// </summary>
        private const int RETRY_INTERVAL = 30000;   //リトライ間隔
        #endregion

        #region メンバ変数
        private CapabilityCameraComponent _equipment;
        private Thread _retryThread;                //スレッドクラス
        private bool _threadStopFlag;               //スレッド停止要求フラグ
        /// <summary>
        /// Last result reported, seeded by StartLogOnRetry; a failure equal to it raises no event.
        /// </summary>
        private LogOnResult _logonResult;           //通信エラー内容
        /// <summary>
        /// MinValue makes the first pass exceed RETRY_INTERVAL, so the first attempt is sent at
        /// once.
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;
        #endregion

        #region 構築/消滅
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public LogOnRetry(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.LogOnRetry() Start");
            this._equipment = (CapabilityCameraComponent)equipment;
            this.Initialize();
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.LogOnRetry() End");
        }

        #endregion

        #region メソッド
        /// <summary>
        /// リトライログインを開始します
        /// </summary>
        public void StartLogOnRetry(LogOnResult result)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StartLogOnRetry() Start ip=" + this._equipment.HostName + ", LogOnResult=" + result);
            this._threadStopFlag = false;
            this._logonResult = result;

            // An alive thread is reused rather than duplicated; it simply takes the new result as
            // its baseline for deciding which failures to report.
            if ((this._retryThread == null) || (this._retryThread.IsAlive == false))
            {
                this._retryThread = new Thread(new ThreadStart(this.SendStatusThread));
                this._retryThread.IsBackground = true;
                this._retryThread.Start();
            }
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StartLogOnRetry() End ip=" + this._equipment.HostName + ", LogOnResult=" + result);
        }

        /// <summary>
        /// リトライログインを停止します
        /// </summary>
        public void StopLogOnRetry()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Start ip=" + this._equipment.HostName);
            this._threadStopFlag = true;

            if ((this._retryThread != null) && (this._retryThread.IsAlive == true))
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Join Start");
                // Join blocks the caller until the loop exits, which can include a whole SendCgi
                // request in progress, since the flag is only checked between steps.
                this._retryThread.Join();
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() Join End");
            }

            // Resetting _lastSendTime to MinValue makes the next StartLogOnRetry try immediately
            // instead of waiting out the old interval.
            this.Initialize();
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.StopLogOnRetry() End ip=" + this._equipment.HostName);
        }

        /// <summary>
        /// 初期化を行います
        /// </summary>
        private void Initialize()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.Initialize()");
            this._threadStopFlag = false;
            this._logonResult = LogOnResult.NoOperation;
            this._retryThread = null;
            this._lastSendTime = DateTime.MinValue;
        }

        /// <summary>
        /// リトライログインを行うスレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() Start ip=" + this._equipment.HostName);

            while (true)
            {
                try
                {
                    // Each pass first exits on a stop request, an NG health check, or a non-empty
                    // UID that parses to zero or more; a negative UID counts as not logged on.
                    if (this._threadStopFlag == true)
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    if (this._equipment.HealthCheckResult == HealthCheckStatus.HealthCheckNg)
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                        break;
                    }

                    if ((string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) == false) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                        break;
                    }

                    // Timing example: an attempt started at t=0 stamps _lastSendTime before the
                    // call, so the next starts on the first poll after t=30 s, measured from the
                    // previous start.
                    if ((DateTime.Now - this._lastSendTime).TotalMilliseconds > RETRY_INTERVAL)
                    {
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() リトライログイン開始");
                        this._lastSendTime = DateTime.Now;
                        LogOnInfo logOnInfo = LogOnCgiSender.SendCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                                                    this._equipment.ImageFormat, this._equipment.JpegResolution, this._equipment.StreamType,
                                                                    this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.AudioSetting);
                        APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() リトライログイン終了 結果=" + logOnInfo.Result);

                        // SendCgi can block for a long time, so the exit checks are repeated
                        // before its result is applied; a stop or a UID set meanwhile wins over
                        // this attempt.
                        if (this._threadStopFlag == true)
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        if (this._equipment.HealthCheckResult == HealthCheckStatus.HealthCheckNg)
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ヘルスチェックOK以外の為スレッド終了");
                            break;
                        }

                        if ((string.IsNullOrEmpty(this._equipment.LogOnInfo.Uid) == false) && (int.Parse(this._equipment.LogOnInfo.Uid) >= 0))
                        {
                            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() UID取得済みの為スレッド終了");
                            break;
                        }

                        switch (logOnInfo.Result)
                        {
                            // Success always replaces the equipment's LogOnInfo and raises
                            // LogOnSucceed; the loop then ends below.
                            case LogOnResult.Ok:
                                this._equipment.LogOnInfo = logOnInfo;
                                this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnSucceed, logOnInfo.Result);
                                break;

                            default:
                                // Failures are reported only on change: started with Timeout, a
                                // retry returning Timeout is silent, one returning ResolutionError
                                // replaces LogOnInfo and raises LogOnFail, and a further
                                // ResolutionError is silent again.
                                if (logOnInfo.Result != this._logonResult)
                                {
                                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★前回と違う");
                                    this._equipment.LogOnInfo = logOnInfo;
                                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnFail, logOnInfo.Result);
                                }
                                else
                                {
                                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★前回と同じ");
                                }
                                break;
                        }
                        // Stored for every result, so the next comparison is against the latest
                        // attempt, not the starting one.
                        this._logonResult = logOnInfo.Result;

                        if (this._logonResult == LogOnResult.Ok)
                        {
                            break;
                        }
                    }
                    // Runs on every pass, attempt or not, so the idle loop wakes about 20 times a
                    // second.
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    // The exception is logged and handed to ExceptionManager; if that returns, the
                    // loop carries on with the next pass.
                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() ★Exception ex=" + ex.ToString());
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnRetry.SendStatusThread() End ip=" + this._equipment.HostName);
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// リソースの解放を行います
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Abort ends the thread without using the stop flag; unlike StopLogOnRetry it neither
            // waits nor resets the other fields.
            if (disposing && this._retryThread != null)
            {
                this._retryThread.Abort();
                this._retryThread = null;
            }
        }

        #endregion
    }
}

/*
 * Retries the recorder logon on a 30-second timer until it succeeds, reporting network error and
 * recovery through the equipment. StartLogOnRetry stores the last result as a baseline, prepares
 * an unstarted thread and enables the timer. Each tick starts a background thread for one attempt
 * unless the previous one is still alive. The attempt updates the stored result, raises NetError
 * only when the result changes, and on success raises Recovery and stops the timer. StopLogOnRetry
 * disables the timer, waits for a running attempt and aborts it after a timeout, then resets the
 * baseline; StartLogOnRetry must run before any tick because the tick handler reads the thread
 * field.
 */
using System;
using System.Threading;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// 「RT416」専用の「ログオン再試行制御」クラス
    /// </summary>
    public class LogOnRetry : IDisposable
    {
        /// <summary>
        /// 再試行間隔(ms)
        /// </summary>
        private const int RETRY_INTEVAL = 30000;
        /// <summary>
        /// スレッドタイムアウト値（ｍｓ）
        /// </summary>
        private const int THREAD_TIMEOUT = 120000;

        /// <summary>
        /// 再試行を行うスレッド
        /// </summary>
        private Thread _logOnRetryThread;

        /// <summary>
        /// 制御対象のレコーダ装置
        /// </summary>
        private Rt416Component _equipment;

        /// <summary>
        /// 比較対象のレコーダ通知値
        /// </summary>
        private LogOnResult _logOnResult = LogOnResult.None;

        /// <summary>
        /// 再試行を行うタイマオブジェクト
        /// </summary>
        private System.Timers.Timer _logOnRetryTimer = new System.Timers.Timer();

        /// <summary>
        /// Being static, this lock is shared by every LogOnRetry instance, so logon attempts for
        /// all recorders run one at a time, and ticks wait while any attempt is in progress.
        /// </summary>
        private static object _synclock = new Object();
        /// <summary>
        /// Also static; it orders the replacement of the thread field in StartLogOnRetry against
        /// the wait in StopLogOnRetry.
        /// </summary>
        private static object _threadSynclock = new Object();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">再試行を行うエンジン</param>
        public LogOnRetry(IEquipment equipment)
        {
            // Throws InvalidCastException unless the equipment is an Rt416Component, which
            // provides the retry logon and the network error events.
            this._equipment = (Rt416Component)equipment;
            // System.Timers.Timer defaults to AutoReset true, so once enabled it fires every 30000
            // ms on a pool thread until Enabled is set false.
            this._logOnRetryTimer.Elapsed += new ElapsedEventHandler(_logOnRetryTimer_Elapsed);
            this._logOnRetryTimer.Interval = (double)RETRY_INTEVAL;
        }

        /// <summary>
        /// 再試行タイマ処理、L2との接続判定を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _logOnRetryTimer_Elapsed(object sender, ElapsedEventArgs e) 
        {
            // Exceptions from a tick are logged and handed to ExceptionManager, because nothing
            // catches exceptions from a pool-thread timer callback.
            try
            {
                // Any running attempt holds this same lock for its whole logon, so this check
                // cannot overlap an attempt's read or write of _logOnResult.
                lock (_synclock)
                {
                    //ログオン成功以外
                    if (this._logOnResult != LogOnResult.Ok)
                    {
                        //「L2との接続断、再試行連続実行防止」の為、「ログオン再試行スレッド」
                        //が実行中の場合は、本処理を実行しない
                        if (!this._logOnRetryThread.IsAlive)
                        {
                            // The new thread needs _synclock for its attempt, so it only starts
                            // working after this handler leaves the lock.
                            this._logOnRetryThread = new Thread(this.LogOnRetryThread);
                            this._logOnRetryThread.IsBackground = true;
                            this._logOnRetryThread.Start();
                        }
                    }
                    //ログオン成功時
                    else
                    {
                        //タイマストップ
                        this._logOnRetryTimer.Enabled = false;
                        // Reached when a result of Ok is already stored, either from
                        // StartLogOnRetry or from the previous attempt, which has also disabled
                        // the timer.
                        APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() ★強制終了タイマー停止だよ レコーダ応答 = " + this._logOnResult.ToString());
                        //ログオン再試行スレッドの状態ALIVEの場合
                        if (this._logOnRetryThread.ThreadState != ThreadState.Stopped && this._logOnRetryThread.IsAlive)
                        {
                            // Join waits up to 120000 ms; if the thread is still alive it is
                            // aborted and joined again for up to 120000 ms, so this handler can
                            // hold _synclock for up to four minutes.
                            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() _logOnRetryThread.Join Start");
                            //スレッド終了まで待つ（スレッドロック、タイムアウト有り）
                            if (!this._logOnRetryThread.Join(THREAD_TIMEOUT))
                            {
                                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() _logOnRetryThread.Join End");
                                //スレッドの状態ALIVEの場合
                                if (this._logOnRetryThread.ThreadState != ThreadState.Stopped && this._logOnRetryThread.IsAlive)
                                {
                                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() _logOnRetryThread.Abort Start");
                                    //スレッド強制終了
                                    this._logOnRetryThread.Abort();
                                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() _logOnRetryThread.Abort End");
                                    //スレッド終了まで待つ（タイムアウト有り）
                                    bool abortResult = this._logOnRetryThread.Join(THREAD_TIMEOUT);
                                    // False means the thread had still not ended within the second
                                    // wait.
                                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() JoinResult = " + abortResult);
                                }
                                //スレッドの状態STOP
                                else
                                {
                                    //Nop
                                }
                            }
                            //スレッド終了
                            else
                            {
                                //Nop
                            }
                        }
                        //ログオン再試行スレッドの状態STOP
                        else
                        {
                            //Nop
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged first because ExceptionManager decides what happens
                // next.
                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry._logOnRetryTimer_Elapsed() ★Exception ex=" + ex.ToString());
                // Exception発生
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// ログオン再試行スレッド
        /// </summary>
        private void LogOnRetryThread() 
        {
            // Makes a single logon attempt and ends; repeated attempts come from the timer
            // starting a new thread.
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.LogOnRetryThread() Start");

            try
            {
                // 再ログオン試行
                int time;
                int timeEnd;
                LogOnResult result;
                // The whole attempt runs under the shared lock, so the stored result and the
                // decision to raise an event stay consistent with the tick handler.
                lock (_synclock)
                {
                    time = Environment.TickCount;
                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry _equipment.RetryRecorderLogOn() Start");
                    // This call can block; the measured TickCount difference is logged so long
                    // logon times show up.
                    result = this._equipment.RetryRecorderLogOn();

                    timeEnd = Environment.TickCount;
                    // Environment.TickCount is in milliseconds, so the difference is the attempt
                    // time in ms.
                    timeEnd = timeEnd - time;

                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry _equipment.RetryRecorderLogOn() End time=" + timeEnd);
                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry 今回LogOnResult=" + result);
                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry 比較用LogOnResult=" + this._logOnResult);

                    //ログオン成功の場合
                    if (result == LogOnResult.Ok)
                    {
                        // Disabling the timer from inside the attempt ends further ticks; Recovery
                        // is raised on every Ok result that reaches this branch.
                        this._logOnRetryTimer.Enabled = false;
                        this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.Recovery, result);
                    }
                    //ログオン成功以外
                    else
                    {
                        //前回結果と今回結果が異なる場合、イベント通知を行う
                        if (this._logOnResult != result)
                        {
                            // Repeated identical failures raise only one NetError. For example,
                            // after StartLogOnRetry(X) an attempt returning X raises nothing,
                            // while one returning Y raises NetError and makes Y the new baseline.
                            this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetError, result);
                        }
                        else
                        {
                            //Nop
                        }
                    }
                    //返却値を退避
                    this._logOnResult = result;
                }
            }
            catch (ThreadAbortException ex)
            {
                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.LogOnRetryThread() ★ThreadAbortException ex=" + ex.ToString());
                // ResetAbort cancels the automatic rethrow of ThreadAbortException, so an aborted
                // attempt still logs End and exits normally.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.LogOnRetryThread() ★Exception ex=" + ex.ToString());
                // Exception発生
                ExceptionManager.Instance.ThrowException(ex);
            }

            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.LogOnRetryThread() End");
        }


        //以下、publicメンバ

        /// <summary>
        /// ログオン再試行の制御を行う
        /// </summary>
        /// <param name="result">ログオンの返却値</param>
        public void StartLogOnRetry(LogOnResult result) 
        {
            // Can be called repeatedly; while the timer is already enabled, the call only replaces
            // the baseline result.
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StartLogOnRetry() レコーダ" + _equipment.HostName);
            // The passed result becomes the baseline, so a first attempt that returns the same
            // failure raises no NetError.
            this._logOnResult = result;

            //タイマ停止中の場合はタイマ起動を行う
            if (!this._logOnRetryTimer.Enabled) 
            {
                lock (_threadSynclock)
                {
                    // The thread is created but not started, so IsAlive is false and the first
                    // tick can start a fresh attempt.
                    this._logOnRetryThread = new Thread(this.LogOnRetryThread);
                }
                // The first attempt runs only after the 30000 ms interval, not at once.
                this._logOnRetryTimer.Enabled = true;
            }
        }

        /// <summary>
        /// ログオン再試行の制御を停止する（タイマ停止、スレッド状態監視）
        /// </summary>
        public void StopLogOnRetry() 
        {
            // Locks _threadSynclock rather than _synclock, so the wait below can run while an
            // attempt holds _synclock.
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() レコーダ" + _equipment.HostName);
            //タイマ停止
            this._logOnRetryTimer.Enabled = false;
            
            //スレッド停止
            if (this._logOnRetryThread != null) 
            {
                // An Elapsed call already dispatched can still run after Enabled is set false.
                lock (_threadSynclock)
                {
                    //ログオン再試行実行中（スレッド状態ALIVE）の場合
                    if (this._logOnRetryThread.ThreadState != ThreadState.Stopped && this._logOnRetryThread.IsAlive)
                    {
                        // Same sequence as the tick handler: join for up to 120000 ms, abort if
                        // still alive, then join again for up to 120000 ms.
                        APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() _logOnRetryThread.Join Start");
                        //スレッド終了まで待つ（スレッドロック、タイムアウト有り）
                        if (!this._logOnRetryThread.Join(THREAD_TIMEOUT))
                        {
                            APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() _logOnRetryThread.Join End");
                            //スレッドの状態ALIVEの場合
                            if (this._logOnRetryThread.ThreadState != ThreadState.Stopped && this._logOnRetryThread.IsAlive)
                            {
                                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() _logOnRetryThread.Abort Start");
                                //スレッド強制終了
                                this._logOnRetryThread.Abort();
                                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() _logOnRetryThread.Abort End");
                                //スレッド終了まで待つ（タイムアウト有り）
                                bool abortResult = this._logOnRetryThread.Join(THREAD_TIMEOUT);
                                APLog.Print("Rt416", APLog.LogLevel.INFORM, "LogOnRetry.StopLogOnRetry() JoinResult = " + abortResult);
                            }
                            //スレッド状態STOP
                            else
                            {
                                //Nop
                            }
                        }
                        //スレッド終了
                        else
                        {
                            //Nop
                        }
                    }
                    //ログオン再試行非実行（スレッド状態STOP）の場合
                    else
                    {
                        //Nop
                    }
                }
            }
            // Resetting to None means the next attempt compares against None, so its first failure
            // result raises NetError.
            this._logOnResult = LogOnResult.None;
        }

        /// <summary>
        /// ログオン再試行の状態判定を行なう
        /// </summary>
        public bool RetryStatusCheck() 
        {
            //ロック
            lock (_synclock)
            {
                //スレッド実体がある場合
                if (this._logOnRetryThread != null)
                {
                    //スレッドの状態ALIVEもしくはタイマが作動中の場合
                    if ((this._logOnRetryThread.ThreadState != ThreadState.Stopped && this._logOnRetryThread.IsAlive) || this._logOnRetryTimer.Enabled)
                    {
                        //ログオン再試行中
                        return true;
                    }
                    //スレッド状態STOPかつタイマ停止の場合
                    else
                    {
                        //ログオン再試行していない
                        return false;
                    }
                }
                //スレッド実体がない場合
                else
                {
                    //ログオン再試行していない
                    return false;
                }
            } //アンロック
        }

        /// <summary>
        /// コンポーネントの開放。明示的開放呼び出し時に使用される。
        /// </summary>
        public void Dispose()
        {
            // Releases only the timer; calling StartLogOnRetry or StopLogOnRetry afterwards would
            // dereference the nulled timer field.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// コンポーネントの開放。明示的開放呼び出し時に使用される。
        /// 派生クラスにて本支持関数を実装し、明示的開放時の追加処理を記述し、
        /// 本基底実装のコールを忘れないように。
        /// </summary>
        /// <param name="disposing">明示的開放の場合true、ガベージコレクタによる開放の場合false</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The thread is not touched here, so a running attempt continues until its logon
                // call returns.
                if (this._logOnRetryTimer != null)
                {
                    // ------------------------------
                    // タイマー開放
                    // ------------------------------
                    _logOnRetryTimer.Dispose();
                    // Nulling the field makes a second Dispose call skip the release.
                    this._logOnRetryTimer = null;
                }
            }
        }

    }
}

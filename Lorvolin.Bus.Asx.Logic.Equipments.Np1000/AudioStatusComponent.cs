/*
 * Polls an Np1000 device for its audio status on a background thread and keeps the latest
 * successful result, which callers read through AudioInfo. The constructor casts the equipment and
 * runs Initialize, which resets state and reads the poll interval from the equipment type.
 * StartCgi launches SendStatusThread. StopCgi raises _threadStopFlag, waits for the loop to exit
 * and then clears the stored status. Each poll builds a fresh HttpConnection from the equipment's
 * host, proxy and credential settings and passes it to AudioStatusCgiSender with the logon Uid.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// 音声ステータスを定期的に取得するためのクラスです。
    /// </summary>
    public class AudioStatusComponent : IDisposable
    {
        #region 定数

        /// <summary>
        /// リトライ用Sleepタイム
        /// </summary>
        private const int SLEEP_INTERVAL = 50;

        #endregion

        #region 各種プロパティー

        /// <summary>
        /// 音声情報を外部から参照するためのプロパティー
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            get
            {
                // The polling thread replaces this object with a new one instead of editing it, so
                // a reference returned here stays a consistent snapshot.
                return _audioInfo;
            }

            set
            {
                _audioInfo = value;
            }
        }
        #endregion

        #region 変数

        /// <summary>
        /// 音声情報格納変数。
        /// </summary>
        private CameraAudioInfo _audioInfo;

        /// <summary>
        /// 機器
        /// </summary>
        private Np1000Component _equipment;

        /// <summary>
        /// 音声情報受信スレッド
        /// </summary>
        private Thread _audioStatusThread;

        /// <summary>
        /// ThreadのStop要求フラグ
        /// </summary>
        private bool _threadStopFlag;

        /// <summary>
        /// 送信間隔
        /// </summary>
        private int _statusInterval;

        /// <summary>
        /// 最終送信時間
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue;

        #endregion

        #region 音声情報処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public AudioStatusComponent(IEquipment equipment)
        {
            // 機器
            _equipment = (Np1000Component)equipment;

            // 初期化
            Initialize();
        }

        /// <summary>
        /// 状態表示CGI送信を開始する関数です。
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);

            // The flag is cleared before the liveness check. If the earlier thread is still alive,
            // no new thread starts, and the cleared flag keeps that existing loop running.
            _threadStopFlag = false;

            // A thread is created only when none exists or the previous one has ended, so calling
            // StartCgi while polling is already running does not add a second loop.
            if (_audioStatusThread == null || !_audioStatusThread.IsAlive)
            {
                // スレッド開始
                _audioStatusThread = new Thread(SendStatusThread);
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }

            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 状態表示CGI送信を停止する関数です。
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);

            // The loop checks this flag at the top of each pass and again right after each CGI
            // reply, so it exits within one 50 ms sleep or one CGI call.
            _threadStopFlag = true;

            if (_audioStatusThread != null
                && _audioStatusThread.IsAlive)
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi Join Start");
                // Blocks the caller until SendStatusThread returns. With a slow device this can
                // take as long as one AudioStatusCgiSender.SendCgi call.
                _audioStatusThread.Join();
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi Join End");

            }

            // This is reset after the join, so once the thread has exited, AudioInfo shows a
            // default status rather than the last reading from the device.
            _audioInfo = new CameraAudioInfo();

            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化。
        /// </summary>
        private void Initialize()
        {
            // Setting _lastSendTime to DateTime.MinValue makes the first pass of the loop send
            // immediately. The interval is in milliseconds and comes from Int32.Parse, which
            // throws if the CameraStatusTimerInterval entry is missing or not a whole number, and
            // that makes construction fail.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.Initialize()");

            // 音声情報初期化
            _audioInfo = new CameraAudioInfo();

            // ThreadのStop要求フラグ初期化
            _threadStopFlag = false;

            // スレッド初期化
            _audioStatusThread = null;

            // 最終送信時間初期化
            _lastSendTime = DateTime.MinValue;

            // 機器タイプからインターバルを取得
            _statusInterval = Int32.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// 状態表示スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);

            // Each pass either sends one status CGI or does nothing, then sleeps 50 ms. The loop
            // wakes about twenty times a second but sends at most once per _statusInterval.
            while (true)
            {
                try
                {
                    // Stop要求がある場合は、抜ける
                    if (_threadStopFlag)
                    {
                        APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // 最終送信時間からの経過時間(ms)が設定されているインターバルを超えているか判定
                    // かつUid情報が格納されている場合に送信する
                    // 且つ、ヘルスステータスがErrorの時は、送信しない。
                    if ( //
                        (DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval
                        && !String.IsNullOrEmpty(_equipment.LogOnInfo.Uid)
                        && _equipment.HealthCheckResult != HealthCheckStatus.Error)
                    {
                        // This branch runs only when more than _statusInterval ms have passed
                        // since the last send, a Uid exists and health is not Error. For example,
                        // with an interval of 1000 and a last send at 12:00:00.000, a pass at
                        // 12:00:00.950 skips, and the pass about 50 ms later sends.
                        APLog.Print( //
                            "Np1000",
                            APLog.LogLevel.Debug,
                            "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);

                        // HttpConnection
                        HttpConnection http = new HttpConnection( //
                            _equipment.HostName,
                            _equipment.HttpPort,
                            _equipment.ProxyName,
                            _equipment.ProxyPort,
                            _equipment.ProxySetting,
                            _equipment.UserName,
                            _equipment.Password);
                        // CGI
                        CameraAudioInfo cameraAudioInfo = AudioStatusCgiSender.SendCgi( //
                            _equipment.LogOnInfo.Uid,
                            http);

                        // 最終送信時間を現在時間にする
                        _lastSendTime = DateTime.Now;

                        APLog.Print(
                            "Np1000",
                            APLog.LogLevel.Debug,
                            "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                        // Stop要求がある場合は、抜ける
                        if (_threadStopFlag)
                        {
                            // The stop flag is checked again after the reply arrives. This drops a
                            // reply that comes in after StopCgi was called, so it cannot overwrite
                            // the default status that StopCgi stores.
                            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        // 送信成功
                        if (cameraAudioInfo.Result == CameraAudioResult.Success)
                        {
                            // 自身以外のUidが操作権ありの場合は、他スタが操作権を取得ありに書き換える
                            if (cameraAudioInfo.OutStatus == OutStatus.HaveOutSight &&
                                cameraAudioInfo.OutUid != _equipment.LogOnInfo.Uid)
                            {
                                // When the device reports that output is held by a Uid other than
                                // this station's own, the status becomes GetOutSight so callers
                                // can tell it is held elsewhere.
                                cameraAudioInfo.OutStatus = OutStatus.GetOutSight;
                            }

                            // Only a Success result reaches this point, so a failed poll leaves
                            // the previous reading in AudioInfo. _lastSendTime was already
                            // updated, so the next attempt still waits a full interval.
                            lock (_audioInfo)
                            {
                                _audioInfo = cameraAudioInfo;
                            }
                        }
                    }

                    // 再チェックする後ろ
                    // ステータス送信スレッドは、あまりせわしない為
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());

                    // Setting this to now makes the next attempt wait a full interval, so a device
                    // that keeps failing is not retried every 50 ms.
                    _lastSendTime = DateTime.Now;
                    Thread.Sleep(SLEEP_INTERVAL);

                    // システム異常
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Garbage Collectorに、Finalizeを呼ばないようにする
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path does anything; Dispose(false) is a no-op. The thread is
            // ended with Thread.Abort rather than through the stop flag, so there is no join and
            // AudioInfo is not reset.
            if (disposing)
            {
                if (_audioStatusThread != null)
                {
                    // スレッドを停止させます。
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }

        #endregion
    }
}

/*
 * Polls one encoder channel's audio status on a background thread and keeps the latest successful
 * reply in AudioInfo. StartCgi starts the thread when none is alive. StopCgi sets a stop flag,
 * joins the thread and resets AudioInfo to an empty CameraAudioInfo, whereas Dispose aborts the
 * thread. Every 50 ms the loop checks the stop flag. It sends the status CGI only when more than
 * the configured interval has passed since the last send, the channel has a non-empty UID, and the
 * health check is not NG. A reply whose audio output is held by another UID is turned into NG
 * before it is stored.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラステータスCGIを定期送信して、カメラからの
    /// 応答をCameraInfo構造体に詰めるクラス
    /// </summary>
    public class AudioStatusComponent : System.IDisposable
    {
        private const string LOGNAME = "Nt304";
        /// <summary>
        /// Loop granularity. The stop flag and the timer are checked every 50 ms, so a stop waits
        /// for at most one sleep, plus any CGI that is in progress.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;
        
        /// <summary>
        /// Replaced as a whole by each OK reply and reset by StopCgi. Readers get whichever object
        /// was assigned last.
        /// </summary>
        CameraAudioInfo _audioInfo;
        /// <summary>
        /// オーディオステータス情報
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            get {
                return _audioInfo;
            }

            set {
                _audioInfo = value;
            }
        }

        Nt304Component _equipment;
        Thread _audioStatusThread;
        bool _threadStopFlag;
        /// <summary>
        /// MinValue makes the first interval check pass, so the first CGI goes out as soon as the
        /// channel has a UID.
        /// </summary>
        DateTime _lastSendTime = DateTime.MinValue;
        /// <summary>
        /// Poll interval in milliseconds, read from the equipment type configuration in Initialize.
        /// </summary>
        int _statusInterval;
        /// <summary>
        /// Key into EncoderChDictionary, not the encoder's channel number.
        /// </summary>
        int _encoderChKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        /// <param name="encoderChKey"></param>
        public AudioStatusComponent(IEquipment equipment, int encoderChKey)
        {
            // The cast throws if the equipment is not an Nt304Component. It must run before
            // Initialize, which reads _equipment.EquipmentType.
            _equipment = (Nt304Component)equipment;
            _encoderChKey = encoderChKey;
            Initialize();
        }

        /// <summary>
        /// CGI送信開始処理
        /// </summary>
        public void StartCgi()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);
            // The flag is cleared before the alive check. If the previous thread is still running,
            // it is kept and continues with the flag cleared, rather than a second thread being
            // started.
            _threadStopFlag = false;

            if (_audioStatusThread == null || !_audioStatusThread.IsAlive)
            {
                _audioStatusThread = new Thread(new ThreadStart(SendStatusThread));
                // A background thread does not keep the process running on exit.
                _audioStatusThread.IsBackground = true;
                _audioStatusThread.Start();
            }

            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// CGI送信停止処理
        /// </summary>
        public void StopCgi()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);
            // The loop reads this flag at the top of each pass and again after each CGI returns.
            // The Join below therefore returns once any CGI in progress has finished.
            _threadStopFlag = true;

            if (_audioStatusThread != null && _audioStatusThread.IsAlive)
            {
                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join Start");
                _audioStatusThread.Join();
                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join End");
            }

            // Clears the last status so callers see an empty result after a stop, rather than
            // stale data.
            _audioInfo = new CameraAudioInfo();
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.Initialize()");
            _audioInfo = new CameraAudioInfo();
            _threadStopFlag = false;
            _audioStatusThread = null;
            // A setting that is not an integer makes int.Parse throw, and the constructor fails
            // with that exception.
            _statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// カメラステータススレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() Start");

            while (true)
            {
                // 呼び出しが十分停止しているか、または動作を担うセキュリティトークンが不十分なため失敗しました、を防ぐ
                try
                {
                    if (_threadStopFlag)
                    {
                    APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // Example: with an interval of 1000, a last send 1200 ms ago gives 1200 >
                    // 1000, so a CGI is sent. A last send 800 ms ago only sleeps 50 ms and checks
                    // again.
                    if ((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval)
                    {
                        // An empty UID means the channel is not logged on, so nothing is sent. A
                        // missing key throws here, and the catch below handles it.
                        if (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) && _equipment.HealthCheckResult != HealthCheckStatus.NG)
                        {
                            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);
                            // A new connection is built on each send from the equipment's current
                            // host, port, proxy and credential values, so changes to them apply
                            // from the next poll.
                            HttpConnection http = new HttpConnection(_equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.UserName,
                                                                    _equipment.Password);

                            //カメラ接続済み、ヘルスチェックNG以外、かつ指定間隔経過している場合、
                            //CGIをカメラに送信し、中身をパースする
                            CameraAudioInfo info = AudioStatusCgiSender.SendCgi(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid, http);
                            // Stamped after the CGI returns, so the interval is measured from the
                            // end of the previous send.
                            _lastSendTime = DateTime.Now;
                            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                            // CGI送信中に停止要求があった場合、スレッド終了
                            if (_threadStopFlag)
                            {
                                APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                                // A reply that arrives after a stop request is discarded and not
                                // stored.
                                break;
                            }

                            // Replies that are not OK are dropped, and the previous AudioInfo
                            // stays in place.
                            if (info.Result == CameraAudioResult.OK)
                            {
                                // Audio出力権を他ユーザーが取得している場合はNGとする
                                if (info.OutStatus == OutStatus.Hold &&
                                    info.OutUid != _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid)
                                {
                                    // Example: if the reply says Hold with OutUid "5" while this
                                    // channel's UID is "7", the status is stored as NG; if OutUid
                                    // is "7", it stays Hold.
                                    info.OutStatus = OutStatus.NG;
                                }
                                lock (_audioInfo)
                                {
                                    _audioInfo = info;
                                }
                            }
                        }
                    }
                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() ex=" + ex.ToString());
                    // Stamping the time after a failure makes the next attempt wait a full
                    // interval, instead of retrying on every 50 ms pass.
                    _lastSendTime = DateTime.Now;
                    Thread.Sleep(SLEEP_INTERVAL);
                    // スレッド内の例外処理ではあるが、ExceptionManagerに投げる
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print(LOGNAME, APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() End");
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
                // Dispose aborts the thread without setting the stop flag, joining, or resetting
                // AudioInfo, unlike StopCgi.
                if (_audioStatusThread != null)
                {
                    // stop thread
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }
    }
}

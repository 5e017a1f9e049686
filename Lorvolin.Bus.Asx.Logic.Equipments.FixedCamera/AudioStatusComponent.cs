/*
 * Polls a fixed camera's audio status on a background thread and keeps the latest successful
 * answer for readers. StartCgi launches SendStatusThread unless one is still alive. The loop wakes
 * every 50 ms and sends the status CGI through AudioStatusCgiSender once the interval has passed,
 * the camera has a logon UID and its health check is not FetalError. StopCgi raises the shared
 * stop flag, waits for the thread and resets the stored status, while Dispose aborts the thread.
 * The interval is read from the equipment type in the constructor.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 音声ステータス処理コンポーネント
    /// </summary>
    public class AudioStatusComponent : IDisposable
    {
        /// <summary>
        /// Loop tick only; the real CGI period is _statusInterval, which is tested on each tick.
        /// </summary>
        private const int SLEEP_INTERVAL = 50;              //50msウェイト
        private CameraAudioInfo _audioInfo;                 //カメラ状態
        private FixedCameraComponent _equipment = null;
        private Thread _audioStatusThread = null;           //CGI送信スレッド
        private bool _threadStopFlag = false;               //スレッド終了要求フラグ
        /// <summary>
        /// MinValue makes the first elapsed-time test pass, so the first CGI goes out on the first
        /// tick that meets the other conditions.
        /// </summary>
        private DateTime _lastSendTime = DateTime.MinValue; //CGI前回送信時間
        /// <summary>
        /// Milliseconds between sends. Example: 1000 with the 50 ms tick gives a send about every
        /// 1000 to 1050 ms, because the test is strictly greater-than and only runs once per tick.
        /// </summary>
        private int _statusInterval;                        //カメラ状態取得間隔

        /// <summary>
        /// カメラ状態
        /// </summary>
        public CameraAudioInfo AudioInfo
        {
            get { return _audioInfo; }
            set { _audioInfo = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">IEquipmentオブジェクト</param>
        public AudioStatusComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment implementation.
            _equipment = (FixedCameraComponent)equipment;
            Initialize();
        }

        /// <summary>
        /// 音声ステータス開始要求処理
        /// </summary>
        public void StartCgi()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);
            // Cleared before the liveness check so that neither the existing thread nor a new one
            // stops on a request left over from an earlier StopCgi.
            _threadStopFlag = false;

            if (_audioStatusThread == null || !_audioStatusThread.IsAlive)
            {
                _audioStatusThread = new Thread(SendStatusThread);
                _audioStatusThread.IsBackground = true; //強制終了を有効化
                _audioStatusThread.Start();
            }

            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 音声ステータス終了要求処理
        /// </summary>
        public void StopCgi()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);

            _threadStopFlag = true;
            if (_audioStatusThread != null && _audioStatusThread.IsAlive)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StopStatusCgi Join Start");
                // Join has no timeout. It waits for any CGI already in progress to return, and
                // then for the loop to see the flag.
                _audioStatusThread.Join();

                APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StopStatusCgi Join End");
            }

            // Replaced only after the thread has ended, so readers see a default status rather
            // than the last polled one.
            _audioInfo = new CameraAudioInfo();

            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.Initialize()");

            _audioInfo = new CameraAudioInfo();

            _threadStopFlag = false;

            _audioStatusThread = null;

            // int.Parse throws when the setting text is not an integer, which makes the
            // constructor fail.
            _statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
        }

        /// <summary>
        /// ステータス送信用スレッド
        /// </summary>
        private void SendStatusThread()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);

            while (true)
            {
                try
                {
                    // 停止要求があればループを抜け出し終了
                    if (_threadStopFlag)
                    {
                        APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                        break;
                    }

                    // All three conditions must hold. While the UID is empty or health is
                    // FetalError, the loop only sleeps and checks the stop flag.
                    if (((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval)
                      && !(string.IsNullOrEmpty(_equipment.LogOnInfo.Uid))
                      && _equipment.HealthCheckResult != HealthCheckStatus.FetalError)
                    {
                        APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);

                        //カメラへステータスCGIを送信する
                        HttpConnection _connection = new HttpConnection(_equipment.HostName,
                                            _equipment.HttpPort,
                                            _equipment.ProxyName,
                                            _equipment.ProxyPort,
                                            _equipment.ProxySetting,
                                            _equipment.UserName,
                                            _equipment.Password);

                        CameraAudioInfo info = AudioStatusCgiSender.SendCgi(_equipment.LogOnInfo.Uid, _connection);

                        // Set after the call returns, so the interval runs from the end of one CGI
                        // to the start of the next.
                        _lastSendTime = DateTime.Now;

                        APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

                        // 停止要求があればループを抜け出し終了
                        if (_threadStopFlag)
                        {
                            // Reached when StopCgi arrived while the CGI was running; the result
                            // is dropped instead of stored.
                            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
                            break;
                        }

                        //取得に成功した場合
                        if (info.Result == CameraAudioResult.OK)
                        {
                            //音声の詳細取得（送信元UID）
                            if ((info.OutStatus == OutStatus.ON) && (info.OutUid != _equipment.LogOnInfo.Uid))//他のクライアントがOut
                            {
                                // Output held by a client with a different UID is reported to this
                                // client as REJECT.
                                info.OutStatus = OutStatus.REJECT;
                            }

                            //カメラステータス情報をメンバに格納
                            lock (_audioInfo)
                            {
                                // Only OK results get here, so Timeout and Unknown leave the
                                // previous status in place.
                                _audioInfo = info;
                            }
                        }
                    }

                    Thread.Sleep(SLEEP_INTERVAL);
                }
                catch (Exception ex)
                {
                    APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());

                    // Restarting the interval after a failure keeps a failing camera from being
                    // polled on every tick.
                    _lastSendTime = DateTime.Now;
                    Thread.Sleep(SLEEP_INTERVAL);

                    // If ExceptionManager returns instead of throwing, the loop goes on to the
                    // next iteration.
                    ExceptionManager.Instance.ThrowException(ex);
                }
            }

            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
        }

        /// <summary>
        /// 終了処理を行います
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトを破棄する際の処理を行います
        /// </summary>
        /// <param name="disposing">終了処理が行われる事を表します</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_audioStatusThread != null)
                {
                    // Abort ends the thread without waiting for the stop flag, unlike StopCgi, and
                    // leaves _audioInfo as it was.
                    _audioStatusThread.Abort();
                    _audioStatusThread = null;
                }
            }
        }
    }
}

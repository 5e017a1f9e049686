/*
 * Wraps an RT416 recorder SDK controller for one piece of equipment. Load reads the host, the
 * port, a live-monitor password and a channel-to-camera map from the database and registry. It
 * then creates the controller, subscribes its Signal, Error and Exception events, and builds the
 * status and logon-retry helpers. There are two logon paths: the operation path runs with Report
 * on and _password, and the live-monitor path with Report off and the registry password.
 * _liveDisplay records which path ran last so RetryRecorderLogOn repeats it, and logoff is held
 * back while a Download or EventSearch command is still busy.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.Exceptions;
    using Lorvolin.Bus.Asx.FW.RegistryLib;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// RT416コンポーネントクラス
    /// </summary>
    public class Rt416Component : ExistingRecorder, IDisposable
    {
        /// <summary>
        /// パスワード間違い
        /// </summary>
        private const int ERROR_PASSWORD = -65536;

        /// <summary>
        /// 接続者数オーバー
        /// </summary>
        private const int ERROR_TOOMANYUSER = -65552;

        /// <summary>
        /// ネットワーク権限なし
        /// </summary>
        private const int ERROR_NETWORKAUTHORITY = -65568;

        /// <summary>
        /// ダウンロードコマンド文字列
        /// </summary>
        private const string COMMAND_DOWNLOAD = "Download";

        /// <summary>
        /// サーチコマンド文字列
        /// </summary>
        private const string COMMAND_SEARCH = "EventSearch";

        /// <summary>
        /// SDKスレッドロック用のオブジェクト
        /// </summary>
        private static object _synclock = new object();

        /// <summary>
        /// ビデオロス表示OKの定数
        /// </summary>
        private const int ViDEOLOSS_OK = 0;

        /// <summary>
        /// ビデオロス表示NGの定数
        /// </summary>
        private const int ViDEOLOSS_NG = 1;

        /// <summary>
        /// ステータスコンポーネント
        /// </summary>
        private StatusComponent _status;

        /// <summary>
        /// ログオンリトライコンポーネント
        /// </summary>
        private LogOnRetry _logOnRetry;

        /// <summary>
        /// ＳＤＫライブラリのオブジェクト
        /// </summary>
        private Rt416Controller.CRt416ControllerControlClass _rt416Controller = null;

        /// <summary>
        /// 機器モード
        /// </summary>
        private PlayMode _playMode = 0;

        /// <summary>
        /// ライブログオンのパスワード
        /// </summary>
        private string _liveMonitorLogOnPasword = null;

        /// <summary>
        /// 管理者のためのカメラIDテーブル
        /// </summary>
        private Dictionary<int, int> _camIDInfo = new Dictionary<int, int>();

        /// <summary>
        /// ライブログオンの画面状態
        /// </summary>
        private int _liveDisplay = 0;

        /// <summary>
        /// 機器モード
        /// </summary>
        public enum PlayMode
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,

            /// <summary>
            /// ライブ
            /// </summary>
            Live = 1,

            /// <summary>
            /// 再生
            /// </summary>
            Play = 2,

            /// <summary>
            /// 逆再生
            /// </summary>
            Replay = 3,

            /// <summary>
            /// 一時停止
            /// </summary>
            Pause = 4,
        }

        #region プロパティ

        /// <summary>
        /// プロパティ - ステータスコンポーネント
        /// </summary>
        public StatusComponent Status
        {
            get
            {
                return this._status;
            }

            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// プロパティ - ログオンリトライコンポーネント
        /// </summary>
        public LogOnRetry LogOnRetry
        {
            get
            {
                return this._logOnRetry;
            }

            set
            {
                this._logOnRetry = value;
            }
        }

        /// <summary>
        /// プロパティ - Rt416接続インスタンス
        /// </summary>
        public Rt416Controller.CRt416ControllerControlClass Rt416Controller
        {
            // Read-only. It is null until Load creates the controller and null again after
            // Dispose.
            get
            {
                return _rt416Controller;
            }
        }

        /// <summary>
        /// プロパティ - 機器モード
        /// </summary>
        public PlayMode PlayModeState
        {
            get
            {
                return this._playMode;
            }

            // While this is None, the logon-failure branch of the Error handler drops failures,
            // and RecorderLogOffFromSearchOrDownload is allowed to log out.
            set
            {
                this._playMode = value;
            }
        }
        #endregion

        #region SDKイベントメソッド（ビデオロス通知）
        /// <summary>
        /// Rt416SDK ビデオロス通知イベント受け取りメソッド<br/>
        /// </summary>
        /// <param name="ch">int チャネル番号</param>
        /// <param name="state">int 0:表示 1:非表示</param>
        private void _rt416Controller_Signal(int ch, int state)
        {
            // Reached through the Signal subscription made in Load. Only state 1 (ViDEOLOSS_NG)
            // means loss.
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component._rt416Controller_Signal() ch=" + ch.ToString() + " state=" + state.ToString());

            // 引数生成
            NetworkErrorStatus netErrorSts;
            string netErrCode;
            // A channel that SetRecorderInfo did not add to _camIDInfo has no camera, so no event
            // is raised for it.
            int camId;
            if (!_camIDInfo.TryGetValue(ch, out camId))
            {
                APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component._rt416Controller_Signal() camera not found ch=" + ch.ToString());
                return;
            }
            AsDateTime now = AsDateTime.FromNow();

            // Any state other than 1 falls to the else branch. For example, state=0 or state=2 is
            // reported as CAMERA_VIDEO_LOSS_RECOVERED.
            if (ViDEOLOSS_NG == state)
            {
                // ビデオロス発生の通知
                netErrorSts = NetworkErrorStatus.CAMERA_VIDEO_LOSS_OCCURED;
                netErrCode = "NW_LOG_RT416_VIDEOLOSS_ERR";
            }
            else // ViDEOLOSS_OK
            {
                // ビデオロス復旧の通知
                netErrorSts = NetworkErrorStatus.CAMERA_VIDEO_LOSS_RECOVERED;
                netErrCode = "NW_LOG_RT416_VIDEOLOSS_RECOVERY";
            }

            // ネットワーク障害発生
            NetworkErrorEventArgs e = new NetworkErrorEventArgs(this.EquipmentId, camId, netErrCode, netErrorSts, now, false);
            // The event carries the camera ID mapped from _camIDInfo, not the SDK channel number.
            // Unlike FireNetworkErrorEvent, nothing is written to the network error log here.
            ErrorEventManager.Instance.FireNetworkErrorEvent(e);
        }
        #endregion

        #region SDKイベントメソッド（例外通知）
        /// <summary>
        /// Rt416SDK リコーダソフトが応答しなくなった通知イベント受け取りメソッド
        /// </summary>
        /// <param name="message">string リコーダソフトが応答しなくなった情報</param>
        public void _rt416Controller_Exception(string message)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component._rt416Controller_Exception()");

            // The SDK message becomes the exception text and is handed to ExceptionManager. This
            // handler itself starts no logoff or retry.
            System.Exception ex = new Exception(message);
            ExceptionManager.Instance.ThrowException(ex);
        }
        #endregion

        #region SDKイベントメソッド（エラー通知）
        /// <summary>
        /// Rt416SDK エラー発生通知イベント受け取りメソッド
        /// </summary>
        /// <param name="ctrlNum">int エラー種別（1:ログオン障害 2:ビデオストリーム通信エラー）</param>
        /// <param name="sdkNum">int SDKのエラー番号</param>
        public void _rt416Controller_Error(int ctrlNum, int sdkNum)
        {
            // ctrlNum values other than 1 and 2 fall through both branches and are ignored after
            // this log line.
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component._rt416Controller_Error()" + sdkNum.ToString());
            LogOnResult logOnResult;

            // ログオン障害イベント
            if (1 == ctrlNum)
            {
                // _synclock is static, so logon-failure handling is serialized across every
                // Rt416Component instance, not just this one.
                lock (_synclock)
                {
                    // A failure that arrives while _playMode is None is dropped: no LOG_OFF event
                    // is fired and no retry is started.
                    if (_playMode != Rt416Component.PlayMode.None)
                        {
                            // sdkNum is mapped like a Login return value. For example, -65552
                            // gives ConnetExcessLimit, which leads to the log code
                            // NW_LOG_EXCESS_ERR in the LOG_OFF event. The retry helper is then
                            // started unless it is already running.
                            logOnResult = SetLogOnResult(sdkNum);
                            FireNetworkErrorEvent(NetworkErrorStatus.LOG_OFF, logOnResult);
                            StartRetryLogOn(logOnResult);
                        }
                }
            }

            // ビデオストリーム通信エラー
            else if (2 == ctrlNum)
            {
                // Undefined makes SetMessageId return an empty code, so FireNetworkErrorEvent
                // writes no log entry but still fires the event. This branch neither checks
                // _playMode nor starts a retry.
                logOnResult = LogOnResult.Undefined;
                FireNetworkErrorEvent(NetworkErrorStatus.LIVE_MONITOR_RECEPTION_PROBLEM, logOnResult);
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// インスタンスの初期化を処理します。<br/>
        /// 機器情報を読み込み、SDKライブラリのオブジェクトとステータス・ログオンリトライの部品を生成します。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">バージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // SetRecorderInfo reads this.EquipmentId rather than the id argument, so the base Load
            // call comes first.
            base.Load(id, equipmentType, version);
            this.SetRecorderInfo(id);

            // The controller is created after SetRecorderInfo, so the channel map is already
            // filled when Signal is subscribed.
            _rt416Controller = new Rt416Controller.CRt416ControllerControlClass();
            _rt416Controller.Signal += new Rt416Controller._IRt416ControllerControlEvents_SignalEventHandler(_rt416Controller_Signal);
            _rt416Controller.Error += new Rt416Controller._IRt416ControllerControlEvents_ErrorEventHandler(_rt416Controller_Error);
            _rt416Controller.Exception += new Rt416Controller._IRt416ControllerControlEvents_ExceptionEventHandler(_rt416Controller_Exception);

            // Both helpers are given this component. They are then driven through
            // StartStatus/StopStatus, StartRetryLogOn/StopRetryLogOn, RecorderLogOffCompleted and
            // Dispose.
            _status = new StatusComponent(this);
            _logOnRetry = new LogOnRetry(this);
        }

        /// <summary>
        /// 機器ログオン<br/>
        /// </summary>
        /// <param name="condition">LogOnCondition 取得条件</param>
        /// <returns>LogOnResult ログオン結果</returns>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOn() Start");

            // サーチでリコーダソフトが無操作にされると強制的にログアウトするため、リコーダソフト通知イベントを有効にする
            _rt416Controller.Report = true;

            // リコーダソフトにログオンを行う
            int ret = _rt416Controller.Login(_hostName, (ushort)_httpPort, _password);

            // Any non-negative Login return means success; negative values are mapped by
            // SetLogOnResult.
            LogOnResult result = SetLogOnResult(ret);

            // A value of 0 marks the operation path so RetryRecorderLogOn repeats it with Report
            // on and _password. It is set whether or not the logon succeeded.
            _liveDisplay = 0;

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOn() End");
            return result;
        }

        /// <summary>
        /// 機器ライブログオン<br/>
        /// </summary>
        /// <returns>LogOnResult ログオン結果</returns>
        public LogOnResult RecorderLogOnFromLiveMonitor()
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOnFromLiveMonitor() Start");

            // ライブモードでリコーダソフトへログオンする場合はイベント通知を抑止するため、リコーダソフト通知イベントを無効にする
            _rt416Controller.Report = false;

            // リコーダソフトにログオンを行う
            int ret = _rt416Controller.Login(_hostName, (ushort)_httpPort, _liveMonitorLogOnPasword);

            // Uses the same return-code mapping as RecorderLogOn.
            LogOnResult result = SetLogOnResult(ret);

            // A value of 1 makes RetryRecorderLogOn use the registry password with Report off. It
            // is set even when the logon fails.
            _liveDisplay = 1;
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOnFromLiveMonitor() End");
            return result;
        }

        /// <summary>
        /// 機器再接続メソッド
        /// </summary>
        /// <returns>LogOnResult ログオン結果</returns>
        public LogOnResult RetryRecorderLogOn()
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RetryRecorderLogOn() Start");

            int ret;

            // Branches on the path recorded by the last RecorderLogOn or
            // RecorderLogOnFromLiveMonitor call. Before either has run, _liveDisplay is 0, so the
            // operation path is taken.
            if(_liveDisplay == 0)
            {
                APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RetryRecorderLogOn() 操作モニターログイン");

                // リコーダソフトにログオンを行う
                _rt416Controller.Report = true;
                ret = _rt416Controller.Login(_hostName, (ushort)_httpPort, _password);
            }
            else
            {
                APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RetryRecorderLogOn() ライブモニターログイン");

                // リコーダソフトにログオンを行う
                _rt416Controller.Report = false;
                ret = _rt416Controller.Login(_hostName, (ushort)_httpPort, _liveMonitorLogOnPasword);
            }

            // The retry result is mapped the same way as a first logon, so LogOnRetry sees
            // identical LogOnResult values.
            LogOnResult result = SetLogOnResult(ret);

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RetryRecorderLogOn() End");
            return result;
        }

        /// <summary>
        /// ログオン結果設定<br/>
        /// </summary>
        /// <param name="ret">int リターン値</param>
        /// <returns>LogOnResult</returns>    
        private static LogOnResult SetLogOnResult(int ret)
        {
            // Every value of 0 or more counts as success, and the value itself is not kept.
            if (0 <= ret)
            {
                return LogOnResult.OK;
            }

            // Only the three known negative codes get a specific result. For example, -65568 gives
            // UserIdRejected, while -1 falls through to OtherLogOnError.
            switch (ret)
            {
                case ERROR_NETWORKAUTHORITY:
                    return LogOnResult.UserIdRejected;

                case ERROR_TOOMANYUSER:
                    return LogOnResult.ConnetExcessLimit;

                case ERROR_PASSWORD:
                    return LogOnResult.PasswordRejected;
            }

            return LogOnResult.OtherLogOnError;
        }

        /// <summary>
        /// 機器ログオフ<br/>
        /// </summary>
        /// <param name="networkErrorStatus">NetworkErrorStatus 取得条件</param>
        public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOff() Start");

            // Only CAMERA_VIDEO_LOSS_OCCURED and NW_BUSY leave the connection and status polling
            // untouched. LOG_OFF passes through as-is and forces an immediate Logout. NORMAL,
            // recovery, timeout, reception problems and any unlisted status all become NORMAL,
            // which stops the retry and logs out only when no download or search is busy.
            switch (networkErrorStatus)
            {
                // 通信正常
                case NetworkErrorStatus.NORMAL:
                    this.RecorderLogOffCompleted(networkErrorStatus);
                    break;

                // ログオフ
                case NetworkErrorStatus.LOG_OFF:
                    this.RecorderLogOffCompleted(networkErrorStatus);
                    break;

                // カメラ映像ロス発生
                case NetworkErrorStatus.CAMERA_VIDEO_LOSS_OCCURED:
                    break;

                // カメラ映像ロス復帰
                case NetworkErrorStatus.CAMERA_VIDEO_LOSS_RECOVERED:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.NORMAL);
                    break;

                // ネットワークビジー
                case NetworkErrorStatus.NW_BUSY:
                    break;

                // ネットワーク不良
                case NetworkErrorStatus.NW_TIMEOUT:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.NORMAL);
                    break;

                // ライブ受信不良
                case NetworkErrorStatus.LIVE_MONITOR_RECEPTION_PROBLEM:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.NORMAL);
                    break;

                default:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.NORMAL);
                    break;
            }

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOff() End");
        }

        /// <summary>
        /// リコーダソフトからログオフする<br/>
        /// </summary>
        /// <param name="networkErrorStatus">NetworkErrorStatus ネットワーク状態</param>
        private void RecorderLogOffCompleted(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOffCompleted() Start");

            // ステータス取得を停止する
            _status.StopStatus();

            // NORMAL stops the retry and makes Logout wait on JudgedRecorderLogOff. Any other
            // status, which is only LOG_OFF when called from RecorderLogOff, logs out at once and
            // leaves the retry helper as it is.
            if (NetworkErrorStatus.NORMAL == networkErrorStatus)
            {
                // ログオンリトライを停止する
                StopRetryLogOn();

                // ダウンロード中・サーチ中でない場合
                if (JudgedRecorderLogOff())
                {
                    // When a download or search is busy, the session stays open here.
                    // RecorderLogOffFromSearchOrDownload is the method that can log out in that
                    // case, provided _playMode is None.
                    _rt416Controller.Logout();
                }
            }
            else
            {
                _rt416Controller.Logout();
            }

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOffCompleted() End");
        }

        /// <summary>
        /// サーチまたはダウンロードコマンドからリコーダソフトからログオフする<br/>
        /// </summary>
        public void RecorderLogOffFromSearchOrDownload()
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOffFromSearchOrDownload() Start");

            // 機器モードなしで、ダウンロード中・サーチ中でない場合
            if (PlayMode.None == _playMode && JudgedRecorderLogOff())
            {
                // Both conditions must hold. While _playMode is anything but None, the session
                // stays open even after the command finishes.
                _rt416Controller.Logout();
            }

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.RecorderLogOffFromSearchOrDownload() End");
        }

        /// <summary>
        /// ダウンロード確認または、サーチ実行チェック<br/>
        /// </summary>
        /// <returns>bool</returns>
        private bool JudgedRecorderLogOff()
        {
            // コマンド情報取得
            CommandInfo commondInfo = null;

            // ダウンロードコンポーネント
            IFtpDownload iFtpDownload = null;
            // The command object is cast through the interface to the concrete class, so a command
            // of any other concrete type throws InvalidCastException.
            DownLoadComponent downLoad = null;
            // Only entries whose status is Executed are examined. A missing entry or any other
            // status counts as not busy, and commondInfo is reused for both lookups.
            if (this.CommandInfo.TryGetValue(COMMAND_DOWNLOAD, out commondInfo)
             && (commondInfo.CommandStatus == CommandStatus.Executed))
            {
                iFtpDownload = (IFtpDownload)commondInfo.Command;
                downLoad = (DownLoadComponent)iFtpDownload;
            }

            // サーチコンポーネント
            ISearch iSearch = null;
            SearchComponent search = null;
            if (this.CommandInfo.TryGetValue(COMMAND_SEARCH, out commondInfo)
             && (commondInfo.CommandStatus == CommandStatus.Executed))
            {
                iSearch = (ISearch)commondInfo.Command;
                search = (SearchComponent)iSearch;
            }

            // ダウンロード中の場合
            if (null != downLoad && downLoad.DownloadingCheck())
            {
                // A running download blocks logout even if no search is registered.
                return false;
            }

            // サーチ中の場合
            if (null != search && search.IsBusy)
            {
                // A busy search blocks logout in the same way.
                return false;
            }

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.JudgedRecorderLogOff()");

            // Returns true only when neither command is registered as busy.
            return true;
        }

        /// <summary>
        /// ビデオコントロールを作成する<br/>
        /// </summary>
        /// <param name="cameraId">int カメラＩＤ</param>
        /// <param name="type">string コントロールタイプ</param>
        /// <returns>IVideoActiveX</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // The object built by NewControl is cast to Rt416VideoControl, so the type argument
            // must name a control of that class or the cast throws. The control is then tagged
            // with this equipment's ID and the given camera ID.
            Rt416VideoControl control = (Rt416VideoControl)_equipmentType.NewControl(type);
            control.EquipmentId = this.EquipmentId;
            control.CameraId = cameraId;

            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component NewVideoActiveX()");

            return control;
        }

        /// <summary>
        /// ログオン後処理<br/>
        /// </summary>
        /// <param name="allFrameRate">int 総合フレームレートの値</param>
        public override void AfterLogOn(int allFrameRate)
        {
            // Defers entirely to the base class; allFrameRate is passed through unchanged.
            base.AfterLogOn(allFrameRate);
        }

        /// <summary>
        /// ログオン再接続処理開始<br/>
        /// </summary>
        /// <param name="logOnResult">LogOnResult ログオン結果</param>
        public void StartRetryLogOn(LogOnResult logOnResult)
        {
            // While a retry is already running, a second failure does not call StartLogOnRetry
            // again.
            if (false == _logOnRetry.RetryStatusCheck())
            {
                _logOnRetry.StartLogOnRetry(logOnResult);
            }
        }

        /// <summary>
        /// ログオン再接続処理停止<br/>
        /// </summary>
        public void StopRetryLogOn()
        {
            // Stopping is only requested when RetryStatusCheck reports a running retry.
            if (_logOnRetry.RetryStatusCheck())
            {
                _logOnRetry.StopLogOnRetry();
            }
        }

        /// <summary>
        /// ステータス取得開始処理<br/>
        /// </summary>
        public void StartStatus()
        {
            // Guards the same way as the retry helper, so polling is not started twice.
            if (false == _status.StatusCheck())
            {
                _status.StartStatus();
            }
        }

        /// <summary>
        /// ステータス取得停止処理<br/>
        /// </summary>
        public void StopStatus()
        {
            // StopStatus on the helper is only called while StatusCheck reports polling as active.
            if (true == _status.StatusCheck())
            {
                _status.StopStatus();
            }
        }

        /// <summary>
        /// ネットワーク障害発生のイベント発行<br/>
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害発生のログ識別情報</param>
        /// <param name="result">ログオン結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // The log code comes from SetMessageId. For example, PasswordRejected gives
            // NW_LOG_USER_ERR, and Undefined gives an empty string.
            string logCode = SetMessageId(result);
            AsDateTime now = AsDateTime.FromNow();

            APLog.Print("Rt416", APLog.LogLevel.Debug, "ネットワーク障害ログ出力" + logCode);
            // An empty code skips only the persistent log entry; the event below is still fired,
            // carrying the empty code.
            if (logCode != "")
            {
                // ログ出力
                LogInfo log = new LogInfo();
                // Camera ID 0 is used in both the log and the event, unlike the video-loss path,
                // which passes the mapped camera ID. GMT time, summertime and time zone all come
                // from the same now value.
                log.AddNetworkErrorLog(now.Gmt, logCode, this.EquipmentId,
                    0, now.Summertime, now.TimeZone);
            }

            // 引数生成
            NetworkErrorEventArgs e = new NetworkErrorEventArgs(this.EquipmentId,
                0, logCode, networkErrorInfo, now, false);

            ErrorEventManager.Instance.FireNetworkErrorEvent(e);
        }

        /// <summary>
        /// ネットワーク障害表示のメッセージセット<br/>
        /// </summary>
        /// <param name="result">ログオン結果</param>
        /// <returns>メッセージ</returns>
        private static string SetMessageId(LogOnResult result)
        {
            string message = string.Empty;

            // OK also maps to a log code, so firing with OK writes a log entry. Any LogOnResult
            // not listed here falls to the default and gives NW_LOG_UID_NG.
            switch (result)
            {
                case LogOnResult.OK:
                    message = "NW_LOG_UID_OK";
                    break;

                case LogOnResult.PasswordRejected:
                    message = "NW_LOG_USER_ERR";
                    break;

                case LogOnResult.ConnetExcessLimit:
                    message = "NW_LOG_EXCESS_ERR";
                    break;

                case LogOnResult.UserIdRejected:
                    message = "NW_LOG_NWIMPOSSIBLE_ERR";
                    break;

                case LogOnResult.OtherLogOnError:
                    message = "NW_LOG_HEALTH_NG";
                    break;

                case LogOnResult.Undefined:
                    message = "";
                    break;

                default:
                    message = "NW_LOG_UID_NG";
                    break;
            }

            return message;
        }

        /// <summary>
        /// 機器情報の設定を行う
        /// </summary>
        /// <param name="id">int ID</param>
        private void SetRecorderInfo(int id)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "Rt416Component.SetRecorderInfo()");

            EquipmentModel equipmentInfo;

            EquipmentInfo equipmentdb = new EquipmentInfo();

            // 機器情報取得
            equipmentdb.GetEquipmentInfo(this.EquipmentId, out equipmentInfo);

            // Host and port from the equipment record are stored in the fields that every Login
            // call in this class uses.
            _hostName = equipmentInfo.IPAddress;
            _httpPort = equipmentInfo.HttpPortNo;

            // ライブモードログオン用のレジストリ情報を取得
            IRegistryKey key = RegistryFolder.Instance.GetKey("AS100_Setting");
            // This local _password holds the raw registry value. It hides the field of the same
            // name only inside this method, so the operation logon password used by RecorderLogOn
            // is unaffected.
            string _password = key.GetStringValue("LiveRT416Password");

            string charaPassword;
            // The string produced by DBCommon.TDesToString is kept for
            // RecorderLogOnFromLiveMonitor and for the live branch of RetryRecorderLogOn.
            DBCommon.TDesToString(_password, out charaPassword);
            _liveMonitorLogOnPasword = charaPassword;

            // カメラＩＤの取得
            Camera cameraDB = new Camera();
            Collection<CameraModel> cameraInfo = null;
            // The map is filled only when GetCameraList returns something other than 1. Otherwise
            // _camIDInfo stays empty and every Signal event is dropped.
            if (1 != cameraDB.GetCameraList(this.EquipmentId, out cameraInfo))
            {
                for (int i = 0; i < cameraInfo.Count; i++) 
                {
                    // The key is the channel ID and the value is the camera ID. Dictionary.Add
                    // throws ArgumentException on a repeated channel ID, including one already
                    // added by an earlier SetRecorderInfo call on this instance.
                    _camIDInfo.Add(cameraInfo[i].ChannelId, cameraInfo[i].CameraId);
                }
            }
        }
        #endregion

        #region IDisposableメンバ実装

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup and then tells the GC that no finalization is needed for
            // this object.
            Dispose(true);

            // ファイナライザ実行カウンタを減らす
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 内部的な後始末を実際に行うメソッド
        /// </summary>
        /// <param name="disposing">true:マネージド、アンマネージド両方のリソースを解放する<br/>
        ///                         false:アンマネージドリソースだけを解放する。</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path does any work; with false this method changes nothing.
            if (disposing)
            {
                if (null != _status)
                {
                    // Each helper is disposed and then nulled, so a repeated Dispose call skips
                    // it.
                    _status.Dispose();
                    _status = null;
                }

                if (null != _logOnRetry)
                {
                    _logOnRetry.Dispose();
                    _logOnRetry = null;
                }

                if (null != _rt416Controller)
                {
                    // The controller is released only by dropping the reference. Logout is left to
                    // the logoff methods above.
                    _rt416Controller = null;
                }

            }
        }
        #endregion
    }
}

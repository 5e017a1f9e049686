/*
 * Manages one fixed camera: it loads the camera's connection and stream settings from the
 * database, logs on through a CGI sender, and turns ActiveX video-control error codes into
 * network-error events and log rows. Load must run first, because it fills the host, port, format
 * and stream fields that every later method reads, and it creates the retry and audio-status
 * helpers that the Start/Stop methods and Dispose use. Log-on state lives in the shared LogOnInfo
 * object. LogOn, LogOnAutoStart, StartLogOnRetry and the error handler read it or replace it. At
 * start-up, multicast log-on results are cached in MultiAutoLogOnInfoManager under the key of
 * equipment id, stream type and child id, so later starts can reuse them without sending the
 * log-on CGI again.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    ///固定カメラコンポーネントクラスです
    /// </summary>
    public class FixedCameraComponent : IndependEquipment, IDisposable
    {
        #region DLL連携用定数
        /// <summary>
        /// Error codes that activeX_Err compares against e.errCode from the web media control.
        /// Codes not listed here fall to the default branch and are ignored.
        /// </summary>
        private const int MULTIPORT_SAME = 35;
        private const int UNIPORT_SAME = 36;
        private const int KEEPALIVE_LOST = 2011;
        private const int CAMCONNECT_LOST = 2012;
        private const int ERR_HTTP_START = 2013;
        private const int ERR_VIDEO_LOSS = 2021;
        private const int ERR_RTSP_3001 = 3001;
        private const int ERR_RTSP_3002 = 3002;
        private const int ERR_RTSP_3003 = 3003;
        private const int ERR_RTSP_3004 = 3004;
        private const int ERR_RTSP_3005 = 3005;
        private const int ERR_RTSP_3006 = 3006;
        private const int ERR_RTSP_3007 = 3007;
        private const int ERR_RTSP_3008 = 3008;
        #endregion DLL連携用定数

        #region ヘルスチェック関連のプロパティ
        /// <summary>
        /// ヘルスチェック周期（秒）
        /// </summary>
        public const int HealthCheckTime = 30;

        /// <summary>
        /// HTTP接続タイムアウト（秒）
        /// </summary>
        public const int HttpTimeout = 10;
        #endregion

        #region プロパティ
        /// <summary>
        /// ログオン情報へのアクセサ設定
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            // LogOn and LogOnAutoStart replace this whole object with the one returned by
            // LogOnCgiSender.SendCgi, so any reference held elsewhere to the old instance stops
            // seeing later results.
            set { _logOnInfo = value; }
            get { return _logOnInfo; }
        }
        /// <summary>
        /// 圧縮方式
        /// </summary>
        public CompressType ImageFormat
        {
            // Together with StreamType, this picks which of the four MultiAutoSettingMode fields
            // (MPEG4 or H264, stream 1 or 2) the multicast check methods read and change.
            get { return _imageFormat; }
        }
        /// <summary>
        /// フレームレート（ＪＰＥＧモードのみ利用）
        /// </summary>
        public float JpegFrameRate
        {
            get { return _jpegFrameRate; }
        }
        /// <summary>
        /// 解像度（ＪＰＥＧモードのみ利用）
        /// </summary>
        public ResolutionType JpegResolution
        {
            get { return _jpegResolution; }
        }
        /// <summary>
        /// 音声状態クラスへのアクセサ設定
        /// </summary>
        public AudioStatusComponent AudioStatus
        {
            get { return _cameraAudioStatus; }
        }
        /// <summary>
        /// 音声設定
        /// </summary>
        public bool AudioSetting
        {
            get { return _audioSetting; }
        }
        /// <summary>
        /// インターネットモード設定
        /// </summary>
        public string CameraInternetModeSetting
        {
            get { return _cameraInternetModeSetting; }
        }
        /// <summary>
        /// 機器タイプ情報設定
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }
        /// <summary>
        /// 初期のストリームタイプ
        /// </summary>
        public StreamType BaseStreamType
        {
            // Set from the database's stream type at load and never changed afterwards, so it
            // keeps the configured value even after StreamType is reassigned.
            get { return _baseStreamType; }
        }
        /// <summary>
        /// ストリームタイプ
        /// </summary>
        public StreamType StreamType
        {
            get { return _streamType; }
            // Changing this affects the next log-on CGI and the key used for the multicast
            // auto-start cache, because both read _streamType.
            set { _streamType = value; }
        }
        #endregion

        #region プライベート変数
        /// <summary>
        /// Created here so that Result and Uid can be read or set before any log-on CGI has
        /// returned an object.
        /// </summary>
        private LogOnInfo _logOnInfo      = new LogOnInfo();
        private int _cameraId;
        private CompressType _imageFormat;
        private float _jpegFrameRate;
        private ResolutionType _jpegResolution;
        /// <summary>
        /// Created in Load. Until Load runs, StartLogOnRetry and StopLogOnRetry would dereference
        /// null, and after Dispose it is null again.
        /// </summary>
        private LogOnRetry _cameraRetryUid;
        private AudioStatusComponent _cameraAudioStatus;
        private bool _audioSetting;
        private string _cameraInternetModeSetting;
        /// <summary>
        /// DateTime.MinValue marks that no camera-connection-lost error has been seen yet, so the
        /// first such error only records its time.
        /// </summary>
        private DateTime _activexErrorTime          = DateTime.MinValue;
        /// <summary>
        /// Same MinValue sentinel, used by CheckFirstVideoLossError to treat the first video-loss
        /// error as a new occurrence.
        /// </summary>
        private DateTime _activexVideoLossErrorTime = DateTime.MinValue;
        private StreamType _baseStreamType;
        private StreamType _streamType;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 臨時対応：機器コンポーネントを取得する為にインスタンスに機器IDと機器タイプ情報を設定する
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ情報クラス</param>
        /// <param name="version">ファームウェアのバージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The comparison is an exact, case-sensitive string match, so any other value, null
            // included, takes the else branch and the camera is loaded as a child of a parent
            // device.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                base.Load(id, equipmentType, version);
                //DBから固定カメラ情報を取得する
                ReadDbInfo(id);
            }
            else
            {
                // The camera is registered under its parent's equipment id with the child kind
                // "Camera" and its own id, and its settings are read by camera id rather than by
                // equipment id.
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);
                //DBから固定カメラ情報を取得する
                ReadDbInfoForUnderRecorder(id);
            }

            // The helpers are built only after the base load and the database read, because they
            // receive this fully populated component.
            _cameraRetryUid = new LogOnRetry(this);
            _cameraAudioStatus = new AudioStatusComponent(this);
            // The registry value is an integer; Convert.ToBoolean maps 0 to false and any other
            // value to true.
            _audioSetting = Convert.ToBoolean(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay"));
            _cameraInternetModeSetting = equipmentType.GetInfo("CameraInternetMode");
        }

        /// <summary>
        /// 映像表示用ActiveXコントロールを生成する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">コントロール種別</param>
        /// <returns>映像表示用ActiveXコントロール</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // The cast throws InvalidCastException if the equipment type creates a control other
            // than WebMediaActiveX for this type string.
            WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;
            activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
            // Each call subscribes this component to the new control's Err event, so every control
            // created here reports its errors through activeX_Err with itself as sender.
            activeX.Err += activeX_Err;

            return activeX;
        }
        
        /// <summary>
        /// Errorイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">AxWEBMEDIALib._DWebMediaEvents_ErrEvent</param>
        private void activeX_Err(object sender, AxWEBMEDIALib._DWebMediaEvents_ErrEvent e)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

            // While the health check is NG, all control errors are only logged; no result is
            // stored and no event is raised.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                switch (e.errCode)
                {
                    // Both port codes lead to the same outcome: the result is stored as
                    // PortCompositeError and an event is raised that maps to
                    // NW_LOG_PORT_COMPOSITE.
                    case MULTIPORT_SAME:
                    case UNIPORT_SAME:
                        _logOnInfo.Result = LogOnResult.PortCompositeError;
                        FireNetworkErrorEvent(NetworkErrorStatus.OCCURRENCE, LogOnResult.PortCompositeError);
                        break;
                    case KEEPALIVE_LOST:
                        // NG maps to an empty message id, so the event is raised but
                        // FireNetworkErrorEvent writes no database log row.
                        _logOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.OCCURRENCE, LogOnResult.NG);
                        break;
                    case CAMCONNECT_LOST:
                        DateTime now = DateTime.Now;
                        // A lost connection is reported only if it repeats within 60 seconds. For
                        // example, a first error at 10:00:00 only stores its time; a second at
                        // 10:00:45 gives a gap of 45 s, which is at most 60, so Timeout is raised.
                        // A third at 10:02:00, 75 s after the second, is not reported.
                        if (!_activexErrorTime.Equals(DateTime.MinValue))
                        {
                            TimeSpan timeDiff = now - _activexErrorTime;
                            int seconds = 60;
                            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent 計算時刻=" + seconds + "発生時刻差=" + timeDiff.TotalSeconds);
                            if (timeDiff.TotalSeconds <= seconds)
                            {
                                _logOnInfo.Result = LogOnResult.Timeout;
                                // Timeout maps to an empty message id, so this raises the event
                                // without writing a network-error log row.
                                FireNetworkErrorEvent(NetworkErrorStatus.OCCURRENCE, LogOnResult.Timeout);
                            }
                        }
                        // The time is updated on every occurrence, reported or not, so the
                        // 60-second window is always measured from the previous error.
                        _activexErrorTime = now;
                        break;
                    case ERR_HTTP_START:
                        // No result is stored and no event is raised here. The control that raised
                        // the error has its held still frame turned off and cleared.
                        WebMediaActiveX errActivex = (WebMediaActiveX)sender;
                        // 静止画フレーム保持を無効に設定
                        errActivex.LeaveImageEnable = 0;
                        // 静止画を破棄する
                        errActivex.ClearImage();
                        break;
                    case ERR_VIDEO_LOSS:
                        // This must run before the event is raised, because it also advances the
                        // stored video-loss time that the next occurrence is compared against.
                        bool isOccurrenceNoFirstVideoLoss = CheckFirstVideoLossError();
                        _logOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        FireNetworkErrorEvent(NetworkErrorStatus.OCCURRENCE,
                            LogOnResult.ActivexVideoLossError, isOccurrenceNoFirstVideoLoss);
                        break;
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        // All eight RTSP codes share one result, which GetMessageId maps to
                        // NW_LOG_CAMERA_TIMEOUT_ERR.
                        _logOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.OCCURRENCE, LogOnResult.ActivexRtspError);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
            }

            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }
        
        /// <summary>
        /// 初回の画音声断によるネットワーク障害かどうかを判別し、閾値切れチェックにより保持時刻更新を行う
        /// </summary>
        /// <returns>true：画音声断受信契機のネットワーク障害を出力する, false:画音声断受信契機のネットワーク障害を出力しない</returns>
        private bool CheckFirstVideoLossError()
        {
            // Returns true for the first video loss and for one that follows the previous loss by
            // more than the threshold. Otherwise it returns false.
            bool okThreshold = true;
            if (!_activexVideoLossErrorTime.Equals(DateTime.MinValue))
            {
                TimeSpan timeDiff = DateTime.Now - _activexVideoLossErrorTime;
                
                // The window is three times the VideoLossInterval constant. For example, an
                // interval of 10 gives 30 s; a loss 20 s after the previous one returns false, and
                // one 40 s after it returns true.
                int seconds = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;
                APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCamera.CheckFirstVideoLossError() 計算時刻=" + seconds + ", 発生時刻差=" + timeDiff.TotalSeconds);
                if (timeDiff.TotalSeconds <= seconds)
                {
                    okThreshold = false;
                }
            }
            
            // The stored time is updated on each call. Losses that keep arriving less than the
            // window apart are all suppressed, because each is measured from the one just before
            // it.
            _activexVideoLossErrorTime = DateTime.Now;
            return okThreshold;
        }
        
        /// <summary>
        /// ネットワーク障害イベントを送出する
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害状態</param>
        /// <param name="result">ネットワークエラー結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // Messages are on by default; only the video-loss path passes false to suppress them.
            FireNetworkErrorEvent(networkErrorInfo, result, true);
        }
        
        /// <summary>
        /// ネットワーク障害イベントを送出する
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害状態</param>
        /// <param name="result">ネットワークエラー結果</param>
        /// <param name="message">ネットワーク障害メッセージ出力するかしないか</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, bool message)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.FireNetworkErrorEvent() Start ip=" + _hostName);

            string messageId;
            // The message id is empty when suppression is requested, and also when GetMessageId
            // has no message for the result (NG, Timeout and unmapped values).
            if (message)
            {
                messageId = GetMessageId(result);
            }
            else
            {
                messageId = string.Empty;
            }
            // A single timestamp is taken, so the database row and the event carry the same
            // occurrence time, time zone and summer-time flag.
            AsDateTime occurrenceDateTime = AsDateTime.FromNow();
            // A row is written only for a real failure message. An empty id and the Ok id are
            // skipped here, but both still reach the event below.
            if (messageId != string.Empty && messageId != "NW_LOG_CAMERAUID_OK")
            {
                Logic.AsDB.LogInfo log = new Logic.AsDB.LogInfo();
                log.AddNetworkErrorLog(occurrenceDateTime.Gmt,
                                    messageId,
                                    _equipmentId,
                                    _cameraId,
                                    occurrenceDateTime.Summertime,
                                    occurrenceDateTime.TimeZone);
            }
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent ネットワーク障害ログ出力=" + messageId);
            NetworkErrorEventArgs eventArgs = new NetworkErrorEventArgs(_equipmentId, _cameraId, messageId,
                                networkErrorInfo, occurrenceDateTime, false);
            // The event is raised for every call, whether or not a log row was written, so
            // listeners also receive the empty and Ok message ids.
            ErrorEventManager.Instance.FireNetworkErrorEvent(eventArgs);

            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.FireNetworkErrorEvent() End ip=" + _hostName);
        }
        
        /// <summary>
        /// ログオンCGI送信
        /// </summary>
        public void LogOn()
        {
            int startTime = Environment.TickCount;
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOn() Start ip=" + _hostName);

            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // An existing Uid is reused and only the result is marked Ok, without contacting
                // the camera. StartLogOnRetry empties Uid so that the next call sends the CGI
                // again.
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid))
                {
                    // The returned object replaces LogOnInfo entirely, including its Result, so
                    // the caller reads the outcome from LogOnInfo.Result after this call.
                    this.LogOnInfo = LogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat, _jpegResolution,
                        _streamType, _proxyName, _proxyPort, _proxySetting);
                }
                else
                {
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
            }
            else
            {
                // With the health check NG, no CGI is sent and the result is forced to NG.
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            int endTime = Environment.TickCount;
            // The start variable is reused to hold the elapsed milliseconds between the two
            // TickCount readings, for the timing log only.
            startTime = endTime - startTime;
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }
        
        /// <summary>
        /// 起動時にログオンCGI送信
        /// </summary>
        public void LogOnAutoStart()
        {
            int startTime = Environment.TickCount;
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOn() Start ip=" + _hostName);
            // ヘルスチェック状態がNGでなければログオンCGIを送って、ログオン情報にデータをセットする
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // Multicast自動起動設定保持領域に機器情報がないかを確認
                // ないならログオン処理
                if (!MultiAutoLogOnInfoManager.Instance.Search(_equipmentId.ToString(), _streamType.ToString(), _childId.ToString()))
                {
                    // ログオン情報が無ければログオンCGIを送って、ログオン情報にデータをセットする
                    if (string.IsNullOrEmpty(this.LogOnInfo.Uid))
                    {
                        // Reached only when the cache has no entry for this equipment, stream type
                        // and child id; the log-on CGI is sent when no Uid is held yet.
                        this.LogOnInfo = LogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat, _jpegResolution,
                            _streamType, _proxyName, _proxyPort, _proxySetting);
                    }
                    else
                    {
                        this.LogOnInfo.Result = LogOnResult.Ok;
                    }
                    // ログオンCGIの送信が成功し、かつ送信したのがマルチキャストの場合のみ記録する
                    if (this.LogOnInfo.Result == LogOnResult.Ok && this.LogOnInfo.Delivery == Delivery.Multicast_Mode && MulticastAutoCheck())
                    {
                        // Caching happens only for a successful multicast log-on whose current
                        // format and stream have a mode other than None. The object stored is the
                        // one returned by Clone, not LogOnInfo itself.
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), _streamType.ToString(), _childId.ToString(), this.LogOnInfo.Clone());
                    }
                }
                else
                {
                    // ログオン情報があるならログオン情報にセット
                    object setObj = MultiAutoLogOnInfoManager.Instance.GetValue(_equipmentId.ToString(), _streamType.ToString(), _childId.ToString());
                    this.LogOnInfo = (LogOnInfo)setObj;
                    // The cached entry is cloned after it is fetched, so the mode changes and
                    // Result assignments made below act on the object returned by Clone rather
                    // than on the cached object.
                    this.LogOnInfo = (LogOnInfo)this.LogOnInfo.Clone();
                }

                // ログオン情報の中身で起動時にCGIを送るかの判定を行う
                if (this.LogOnInfo.Result == LogOnResult.Ok && AutoStartOnCgiCheck())
                {
                    // 自動起動CGIを送り、このストリームタイプが起動しているかの判定を行う
                    bool sendSuccess = CameraAutoStartCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat,
                        _streamType, _proxyName, _proxyPort, _proxySetting);
                    // Reached only when Result is Ok and AutoStartOnCgiCheck returned true.
                    // Because && short-circuits, that check, which rewrites mode fields, runs only
                    // after a successful log-on. A successful send re-caches LogOnInfo with the
                    // rewritten modes.
                    if (sendSuccess)
                    {
                        // 自動起動に成功した場合はMulticast自動起動設定保持領域の情報を更新する
                        MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), _streamType.ToString(), _childId.ToString(), this.LogOnInfo.Clone());
                    }
                    else
                    {
                        // Multicastの自動再開始CGI送信でエラーが起こった場合
                        // Multicast自動起動設定保持領域の情報を削除し、
                        // ログオン情報にMulticast自動起動CGI認証エラー(Uniport同時接続)を設定
                        MultiAutoLogOnInfoManager.Instance.Delete(_equipmentId.ToString(), _streamType.ToString(), _childId.ToString());
                        // After the cache entry is deleted, the next start sends the log-on CGI
                        // again. GetMessageId maps this result to the multicast auto-start
                        // authentication message.
                        this.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;

                    }
                }

            }
            else
            {
                // As in LogOn, an NG health check skips both the cache and the CGIs and only sets
                // the result.
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            int endTime = Environment.TickCount;
            startTime = endTime - startTime;
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }
        
        /// <summary>
        /// ログオフCGI送信
        /// </summary>
        public void LogOff()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOff() Start ip=" + _hostName);

            // Only the local log-on data is cleared; no request to the camera is sent from this
            // method.
            this.LogOnInfo.CameraDataClear();

            APLog.Print("FixedCamera", APLog.LogLevel.WARN, "FixedCameraComponent.CameraLogOff() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオン再接続処理を開始する
        /// </summary>
        public void StartLogOnRetry(LogOnResult result)
        {
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // The Uid is emptied before the retry starts so that a later LogOn sends a new
                // log-on CGI instead of reusing the old Uid. Nothing happens while the health
                // check is NG.
                this.LogOnInfo.Uid = string.Empty;
                _cameraRetryUid.StartLogOnRetry(result);
            }
        }
        
        /// <summary>
        /// ログオン再接続処理を終了する
        /// </summary>
        public void StopLogOnRetry()
        {
            // Unlike the start method, this has no health-check condition, but it needs Load to
            // have run and Dispose not to have run.
            _cameraRetryUid.StopLogOnRetry();
        }
        
        /// <summary>
        /// 定期コマンド送信処理を開始する
        /// </summary>
        public void StartAudioStatus()
        {
            // Delegates to the AudioStatusComponent created in Load; it is null before Load and
            // after Dispose.
            _cameraAudioStatus.StartCgi();
        }
        
        /// <summary>
        /// 定期コマンド送信処理を終了する
        /// </summary>
        public void StopAudioStatus()
        {
            _cameraAudioStatus.StopCgi();
        }

        #endregion 公開メソッド

        #region プライベートメソッド
        /// <summary>
        /// 固定カメラ情報を取得する
        /// </summary>
        private void ReadDbInfo(int equipmentId)
        {
            // プロキシ設定を読み込む
            Logic.AsDB.EquipmentInfo commondb = new Logic.AsDB.EquipmentInfo();
            Logic.DataModel.OperationDataModel.EquipmentModel equipment;

            // The equipment row supplies only the proxy flag. The camera connection values come
            // from GetCameraList below.
            commondb.GetEquipmentInfo(equipmentId, out equipment);
            _proxySetting = equipment.UseHttpFlag;

            Logic.AsDB.SystemSetting systemSettingdb = new Logic.AsDB.SystemSetting();
            Logic.DataModel.OperationDataModel.SystemSettingModel systemSetting;

            systemSettingdb.GetSystemSetting(out systemSetting);
            // Proxy name and port are set only when the flag is true. Otherwise they keep their
            // earlier values.
            if (true == _proxySetting)
            {
                _proxyName = systemSetting.HttpProxyAddress;
                // A null proxy address becomes an empty string, so the CGI senders always receive
                // a non-null name.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                }
                _proxyPort = systemSetting.HttpProxyPortNo;
            }

            // カメラ情報を取得する
            Logic.AsDB.Camera db = new Logic.AsDB.Camera();
            System.Collections.ObjectModel.Collection<Logic.DataModel.OperationDataModel.CameraModel> outData
                = new System.Collections.ObjectModel.Collection<Logic.DataModel.OperationDataModel.CameraModel>();

            // The fields are filled only when the call returns 0; on any other result they keep
            // their previous values.
            int dbCameraResult = db.GetCameraList(equipmentId, out outData);
            if (dbCameraResult == 0)
            {
                // Each row overwrites the same fields, so with several rows the last row wins, and
                // with no rows nothing is set. Both stream-type fields start equal here.
                foreach (Logic.DataModel.OperationDataModel.CameraModel data in outData)
                {
                    _hostName = data.IPAddress;
                    _httpPort = data.HttpPortNo;
                    _imageFormat = (CompressType)data.CompressType;
                    _jpegFrameRate = data.FrameRate;
                    _jpegResolution = (ResolutionType)data.ResolutionType;
                    _cameraId = data.CameraId;
                    _baseStreamType = (StreamType)data.StreamType;
                    _streamType = (StreamType)data.StreamType;
                }
            }

        }

        /// <summary>
        /// 固定カメラ情報を取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            // カメラ情報を取得する
            Logic.AsDB.Camera db = new Logic.AsDB.Camera();
            Logic.DataModel.OperationDataModel.CameraModel cameraModel = null;

            // Looks up the single camera by its own id. The fields, login credentials included,
            // are filled only when the call returns 0.
            int ret = db.GetCameraInfo(cameraId, out cameraModel);
            if (ret == 0)
            {
                _cameraId = cameraId;
                _hostName = cameraModel.IPAddress;
                _httpPort = cameraModel.HttpPortNo;
                _userName = cameraModel.CameraLogId;
                _password = cameraModel.CameraLogPass;
                _imageFormat = (CompressType)cameraModel.FtpPortNo;
                _jpegFrameRate = cameraModel.FrameRate;
                _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
                _baseStreamType = (StreamType)cameraModel.StreamType;
                _streamType = (StreamType)cameraModel.StreamType;
            }
        }

        /// <summary>
        /// LogOnResultからネットワーク障害イベントログのメッセージを取得する
        /// </summary>
        /// <param name="result">LogOnResult</param>
        /// <returns>メッセージ文字列</returns>
        private static string GetMessageId(LogOnResult result)
        {
            string messageId;
            // Maps a log-on result to the message id used by FireNetworkErrorEvent. NG, Timeout
            // and any unlisted value give an empty string, which suppresses the log row.
            switch (result)
            {
                case LogOnResult.Ok:
                    // This id is produced for Ok, but FireNetworkErrorEvent explicitly skips it
                    // when writing the log, so it only reaches event listeners.
                    messageId = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:
                    messageId = string.Empty;
                    break;
                case LogOnResult.UserAttestationError:
                    messageId = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.PortCompositeError:
                    messageId = "NW_LOG_PORT_COMPOSITE";
                    break;
                case LogOnResult.UserExcess:
                    messageId = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.Timeout:
                    // タイムアウトの場合はネットワーク障害を出力しない
                    messageId = string.Empty;
                    break;
                case LogOnResult.ResolutionError:
                    // 固定カメラ
                    messageId = "NW_LOG_CAMERA_RESOLUTION_ERR";
                    break;
                case LogOnResult.StreamTypeMismatchError:
                    // 固定カメラ
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                    break;
                case LogOnResult.StreamTypeOffError:
                    messageId = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                    break;
                case LogOnResult.ActivexVideoLossError:
                    messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    messageId = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ActivexRtspError:
                    messageId = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                default:
                    messageId = string.Empty;
                    break;
            }
            return messageId;
        }

        /// <summary>
        /// Multicast自動起動のチェックを行う
        /// </summary>
        /// <returns>ログオン情報の判定結果</returns>
        private bool MulticastAutoCheck()
        {
            // Returns true when the mode field for the current format and stream is anything other
            // than None. Formats other than MPEG4 and H264, and stream types other than Stream1
            // and Stream2, always give false.
            if (_imageFormat == CompressType.MPEG4)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            // Reached for unhandled formats or stream types, or when the matching mode is None.
            return false;
        }



        /// <summary>
        /// 起動時のカメラ自動起動CGI送信のチェックをおこなう
        /// </summary>
        /// <returns>ログオン情報の判定結果</returns>
        private bool AutoStartOnCgiCheck()
        {
            // Returns true and rewrites the mode only in two cases: None becomes On, and Off_image
            // becomes On_image. Any other mode, format or stream gives false and leaves LogOnInfo
            // unchanged. For example, MPEG4 Stream2 with None becomes On and returns true, so
            // LogOnAutoStart sends the auto-start CGI.
            if (_imageFormat == CompressType.MPEG4)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)
                    {
                        // 自動起動しないが自動起動時のチェックを行うので、Onにすることでチェックが走るようにする
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On;
                        return true;
                    }
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None)
                    {
                        // 自動起動しないが自動起動時のチェックを行うので、Onにすることでチェックが走るようにする
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On;
                        return true;
                    }
                    if (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None)
                    {
                        // 自動起動しないが自動起動時のチェックを行うので、Onにすることでチェックが走るようにする
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    }
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None)
                    {
                        // 自動起動しないが自動起動時のチェックを行うので、Onにすることでチェックが走るようにする
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                        return true;
                    }
                    if (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image)
                    {
                        this.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            // A false result makes LogOnAutoStart skip the auto-start CGI and keep the current
            // cache entry unchanged.
            return false;
        }

        /// <summary>
        /// 起動時の音声再開始可能かをチェックをおこなう
        /// </summary>
        /// <returns>ログオン情報の判定結果</returns>
        public bool MulticastAutoAudioCheck()
        {
            // Returns true when the mode for the current format and stream is On or None. Because
            // AutoStartOnCgiCheck changes None to On, a stream that went through auto-start still
            // passes this check.
            if (_imageFormat == CompressType.MPEG4)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if ((this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.On) 
                        || (this.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None)) 
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if ((this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.On)
                        || (this.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.Stream1)
                {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On) 
                        || (this.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Stream2)
                {
                    if ((this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On)
                        || (this.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
            }
            // Off_image, On_image and other modes, as well as unhandled formats or stream types,
            // return false.
            return false;
        }
        #endregion 非公開メソッド

        #region IDisposeインターフェース実装
        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed because this class has no unmanaged cleanup; all release
            // happens in Dispose(bool).
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">trueの場合マネージリソースを解放する</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null checks and null assignments make repeated Dispose calls harmless. After
                // disposal, the retry and audio Start/Stop methods would dereference null.
                if (_cameraRetryUid != null)
                {
                    _cameraRetryUid.Dispose();
                    _cameraRetryUid = null;
                }
                if (_cameraAudioStatus != null)
                {
                    _cameraAudioStatus.Dispose();
                    _cameraAudioStatus = null;
                }
            }
        }
        #endregion IDisposeインターフェース実装
    }
}

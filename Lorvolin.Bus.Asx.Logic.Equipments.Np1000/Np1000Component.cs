/*
 * Holds one NP1000 camera's connection and image settings and manages its logon state, ActiveX
 * error handling and network-error events. Load must run first. It fills the host, port, proxy and
 * image fields from the database, either from the camera's own equipment record or from a camera
 * record under a parent recorder. It also creates the LogOnRetry and AudioStatusComponent helpers
 * that the start/stop methods and Dispose rely on. NewVideoActiveX builds viewer controls and
 * wires their errors to activeX_Err, which turns error codes into a LogOnResult stored in
 * LogOnInfo and raises events through FireNetworkErrorEvent. LogOn asks the camera for a UID only
 * when none is held, and StartLogOnRetry clears the UID so that the next LogOn sends the CGI
 * again.
 */
#region Using directives

using System;

using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

#endregion

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>NP1000の機器コンポーネント</summary>
    public class Np1000Component : IndependEquipment, IDisposable
	{
        #region Private Fields

        /// <summary>NS-950の共通定数定義</summary>
        private const int MULTIPORT_SAME = 35;
        /// <summary>
        /// In activeX_Err, codes 35 and 36 are handled the same way, both as PortCompositeError.
        /// </summary>
        private const int UNIPORT_SAME = 36;

        /// <summary>ネットワールエラー</summary>
        private const int KEEPALIVE_LOST = 2011;
        /// <summary>
        /// In activeX_Err these network codes each take a different path. KEEPALIVE_LOST becomes
        /// NG. CAMCONNECT_LOST raises an event only on a repeat within 60 seconds. ERR_HTTP_START
        /// only clears the sending control's image. ERR_VIDEO_LOSS has its message suppressed by
        /// CheckFirstVideoLossError.
        /// </summary>
        private const int CAMCONNECT_LOST = 2012;
        private const int ERR_HTTP_START = 2013;
        private const int ERR_VIDEO_LOSS = 2021;

        /// <summary>RTSP認証エラー</summary>
        private const int ERR_RTSP_3001 = 3001;
        /// <summary>
        /// All eight RTSP codes are handled identically in activeX_Err, as ActivexRtspError.
        /// </summary>
        private const int ERR_RTSP_3002 = 3002;
        private const int ERR_RTSP_3003 = 3003;
        private const int ERR_RTSP_3004 = 3004;
        private const int ERR_RTSP_3005 = 3005;
        private const int ERR_RTSP_3006 = 3006;
        private const int ERR_RTSP_3007 = 3007;
        private const int ERR_RTSP_3008 = 3008;

        /// <summary>ヘルスチェック時間</summary>
        public const int HealthCheckTime = 30;

        /// <summary>HTTPタイムアウト</summary>
        public const int HttpTimeout = 10;

        /// <summary>ログオン情報</summary>
        private LogOnInfo _logOnInfo = new LogOnInfo();

        /// <summary>カメラID</summary>
        private int _cameraId;

        /// <summary>圧縮形式 0:JPEG 1:MPEG4</summary>
        private int _imageFormat;

        /// <summary>JPEGフレームレート</summary>
        private float _jpegFrameRate;

        /// <summary>JPEG解像度 0:640×480 1:320×240 2:160×120</summary>
        private ResolutionType _jpegResolution;

        /// <summary>ログオン再試行</summary>
        private LogOnRetry _logOnRetry;

        /// <summary>ActivX障害発生時刻</summary>
        private DateTime _activexErrorTime = DateTime.MinValue;

        /// <summary>ActivX映像断障害初回発生時刻</summary>
        private DateTime _activexVideoLossErrorTime = DateTime.MinValue;

        /// <summary>音声情報取得クラス</summary>
        private AudioStatusComponent _audioStatus;

        /// <summary>音声設定</summary>
        private bool _audioSetting;
        /// <summary>カメラ側インターネットモード設定</summary>
        private string _cameraInternetModeSetting;

        #endregion

        #region Public Properties

        /// <summary>ログオン情報</summary>
        public LogOnInfo LogOnInfo
        {
            get { return _logOnInfo; }
            // LogOn replaces this whole object when it sends the logon CGI. The other paths only
            // change Result on the object already held.
            set { _logOnInfo = value; }
        }

        /// <summary>圧縮形式</summary>
        public int ImageFormat
        {
            get { return _imageFormat; }
        }

        /// <summary>JPEGフレームレート</summary>
        public float JpegFrameRate
        {
            get { return _jpegFrameRate; }
        }

        /// <summary>JPEG解像度</summary>
        public ResolutionType JpegResolution
        {
            get { return _jpegResolution; }
        }

        /// <summary>音声状態</summary>
        public AudioStatusComponent AudioStatus
        {
            get { return _audioStatus; }
        }

        /// <summary>音声設定</summary>
        public bool AudioSetting
        {
            get { return _audioSetting; }
        }

        /// <summary>カメラインターネットモード設定</summary>
        public string CameraInternetModeSetting
        {
            get { return _cameraInternetModeSetting; }
        }
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }
        #endregion

        #region Public Methods

        // IEquipment実装

        /// <summary>機器情報読み込み</summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The comparison is exact and case-sensitive. Only the string "True" selects the
            // standalone path; any other value, including null, takes the under-recorder path.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                base.Load(id, equipmentType, version);

                ReadDbInfo(id);
            }
            else
            {
                // In this branch the base data is loaded for the parent equipment id.
                // ReadDbInfoForUnderRecorder then reads this camera's own record using the
                // original id.
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);

                ReadDbInfoForUnderRecorder(id);
            }

            // カメラ再ログオン
            _logOnRetry = new LogOnRetry(this);
            // 音声情報取得クラス
            _audioStatus = new AudioStatusComponent(this);

            // The registry integer is converted so that any non-zero value means audio live play
            // is on, and 0 means off.
            _audioSetting = Convert.ToBoolean(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay"));
            // カメラ側のインターネットモード設定を保持
            _cameraInternetModeSetting = equipmentType.GetInfo("CameraInternetMode");
        }
        /// <summary>
        /// クライアント用ActiveX機器を生成する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">ActivXタイプ</param>
        /// <returns>ActivX機器</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // The cast throws if the control created for type is not a WebMediaActiveX.
            WebMediaActiveX activeX = ((WebMediaActiveX)_equipmentType.NewControl(type));
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;
            activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");

            // Every control created here reports its errors to the same handler. As a result, all
            // of this camera's controls share _activexErrorTime and _activexVideoLossErrorTime,
            // and an error on one control affects the throttling seen by the others.
            activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);

            return activeX;
        }

        /// <summary>ネットワークエラーイベント発行</summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // This overload always derives a message id from result.
            FireNetworkErrorEvent(networkErrorInfo, result, true);
        }

        /// <summary>ネットワークエラーイベント発行</summary>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, bool message)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.FireNetworkErrorEvent() Start ip=" + _hostName);
            string messageId;
            if (message)
            {
                // When message is false, messageId stays empty. In that case no network log entry
                // is written, but the event is still raised.
                messageId = GetMessageId(result);
            }
            else
            {
                messageId = "";
            }

            // One timestamp is taken here and used for both the log entry and the event.
            AsDateTime date = AsDateTime.FromNow();

            // ネットワーク障害ログ出力
            if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK")
            {
                // A log entry is written only for a non-empty id other than the OK id. Example: NG
                // and Timeout map to "" in GetMessageId, so they raise the event but write no log.
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog(date.Gmt, messageId, _equipmentId, _cameraId, 
                                            date.Summertime, date.TimeZone);
            }
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component ネットワーク障害ログ出力=" + messageId);

            // ネットワークエラーイベント発行
            NetworkErrorEventArgs networkErrorEventArgs = new NetworkErrorEventArgs(
                        _equipmentId, _cameraId, messageId, networkErrorInfo, date, false);
            // The event is raised for every result, including OK and empty ids.
            ErrorEventManager.Instance.FireNetworkErrorEvent(networkErrorEventArgs);
            
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.FireNetworkErrorEvent() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオン処理
        /// </summary>
        public void LogOn()
        {
            //所要時間計測用
            int sTime = Environment.TickCount;

            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.CameraLogOn() Start ip=" + _hostName);

            // When the health check is NG, the result is set to NG without contacting the camera.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid))
                {
                    // SendCgi's return value replaces the LogOnInfo object. Any reference to the
                    // previous object held elsewhere will not see the new result.
                    this.LogOnInfo = LogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat, _proxyName, _proxyPort, _proxySetting);
                }
                else
                {
                    // When a UID is already held, the result becomes Ok without any request to the
                    // camera.
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }
            //所要時間計測用
            int eTime = Environment.TickCount;
            // sTime is reused to hold the elapsed milliseconds; for example, 1500 is logged for a
            // 1.5-second logon. The subtraction is unchecked, so the value stays correct even if
            // TickCount wraps around.
            sTime = eTime - sTime;

            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.CameraLogOn() End ip=" + _hostName + ", ★Time=" + sTime);

        }

        /// <summary>ログオフ処理</summary>
        public void LogOff()
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.CameraLogOff() Start ip=" + _hostName);
            // LogOff does not stop logon retry or audio status polling; those are stopped through
            // their own Stop methods.
            _logOnInfo.CameraDataClear();
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.CameraLogOff() End ip=" + _hostName);
        }

        /// <summary>ログオン再試行開始</summary>
        public void StartLogOnRetry(LogOnResult result)
        {
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // Clearing the UID makes the next LogOn send the logon CGI again, instead of
                // returning Ok straight away. When the health check is NG, no retry is started and
                // the UID is left as it is.
                this.LogOnInfo.Uid = string.Empty;
                _logOnRetry.StartLogOnRetry(result);
            }
        }

        /// <summary>ログオン再試行停止</summary>
        public void StopLogOnRetry()
        {
            // _logOnRetry is null before Load and after Dispose, so calling this method at those
            // times throws NullReferenceException. The audio start and stop methods behave the
            // same way.
            _logOnRetry.StopLogOnRetry();
        }

        /// <summary>音声情報取得開始</summary>
        public void StartAudioStatus()
        {
            _audioStatus.StartCgi();
        }

        /// <summary>音声情報取得停止</summary>
        public void StopAudioStatus()
        {
            _audioStatus.StopCgi();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// DB情報読み込み(自機種)
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            //機器情報(プロキシ情報)の取得
            EquipmentInfo asDB = new EquipmentInfo();
            EquipmentModel EquipmentData;
            // The proxy flag comes from this equipment's own record, while the proxy address and
            // port come from the system-wide settings.
            asDB.GetEquipmentInfo(equipmentId, out EquipmentData);
            //プロキシ設定
            _proxySetting = EquipmentData.UseHttpFlag;

            //システムオペレーション設定
            SystemSetting setting = new SystemSetting();
            SystemSettingModel operationData;
            setting.GetSystemSetting(out operationData);
            // When the proxy is disabled, _proxyName and _proxyPort are not assigned here and keep
            // whatever values they already had.
            if (_proxySetting)//プロキシ設定は有効か？
            {
                //プロキシ(※プロキシ設定=無効時はnull)
                _proxyName = operationData.HttpProxyAddress;
                //nullの場合WebMediaで例外で落ちる
                if (_proxyName == null) { _proxyName = ""; }
                //ポート番号
                _proxyPort = operationData.HttpProxyPortNo;
            }

            //カメラ情報の取得
            Camera camera = new Camera();
            System.Collections.ObjectModel.Collection<CameraModel> collection = new System.Collections.ObjectModel.Collection<CameraModel>();
            // User name and password are not read in this path, unlike ReadDbInfoForUnderRecorder.
            int ret = camera.GetCameraList(equipmentId, out collection);
            // Each loop pass overwrites every field. With several rows, the last row's values
            // remain; an empty list, or a non-zero return code, leaves the fields unchanged.
            if (ret == 0)
            {
                //0番目のデータ読み込み
                foreach (CameraModel CameraData in collection)
                {
                    //IPアドレス
                    _hostName = CameraData.IPAddress;
                    //ポート番号
                    _httpPort = CameraData.HttpPortNo;
                    //0:圧縮形式 0:JPEG 1:MPEG4
                    _imageFormat = CameraData.CompressType;
                    //JPEGフレームレート
                    _jpegFrameRate = CameraData.FrameRate;
                    //0:解像度 0:640×480 1:320×240 2:160×120
                    _jpegResolution = (ResolutionType)CameraData.ResolutionType;
                    //カメラID
                    _cameraId = CameraData.CameraId;
                }
            }
        }

        /// <summary>
        /// DB情報読み込み(自機種上位)
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            //カメラ情報の取得
            Camera camera = new Camera();
            CameraModel CameraData = null;
            // When the return code is non-zero, every field keeps its previous value.
            int ret = camera.GetCameraInfo(cameraId, out CameraData);
            if (ret == 0)
            {
                //カメラID
                _cameraId = cameraId;
                //IPアドレス
                _hostName = CameraData.IPAddress;
                //ポート番号
                _httpPort = CameraData.HttpPortNo;
                //ログインユーザー名
                _userName = CameraData.CameraLogId;
                //ログインパスワード
                _password = CameraData.CameraLogPass;
                //0:圧縮形式 0:JPEG 1:MPEG4
                _imageFormat = CameraData.FtpPortNo;

                //JPEGフレームレート
                _jpegFrameRate = CameraData.FrameRate;
                //0:解像度 0:640×480 1:320×240 2:160×120
                _jpegResolution = (ResolutionType)CameraData.ResolutionType;
            }
        }

        /// <summary>メッセージID取得</summary>
        private static string GetMessageId(LogOnResult result)
        {
            string id;

            // Ok maps to an id that FireNetworkErrorEvent deliberately leaves out of the log. NG,
            // Timeout and any unlisted result map to "", so they produce an event with no log
            // entry.
            switch (result)
            {
                case LogOnResult.Ok:
                    id = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:
                    id = "";
                    break;
                case LogOnResult.UserAttestationError:
                    id = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.PortCompositeError:
                    id = "NW_LOG_PORT_COMPOSITE";
                    break;
                case LogOnResult.Timeout:
                    id = "";
                    break;
                case LogOnResult.UserExcess:
                    id = "NW_LOG_EXCESS_ERR";
                    break;
                //ActivexVideoLoss対応
                case LogOnResult.ActivexVideoLossError:
                    id = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                //ActivexRtspError対応
                case LogOnResult.ActivexRtspError:
                    id = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                default:
                    id = "";
                    break;
            }
            return id;
        }

        /// <summary>リソースを解放する</summary>
        public void Dispose()
        {
            this.Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        /// <summary>リソースを解放する</summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The helpers are set to null after disposal, so a second Dispose call does nothing.
            // After disposal, though, the start and stop methods throw.
            if (disposing)
            {
                if (_logOnRetry != null)
                {
                    _logOnRetry.Dispose();
                    _logOnRetry = null;
                }
                if (_audioStatus != null)
                {
                    _audioStatus.Dispose();
                    _audioStatus = null;
                }
            }
        }

        #endregion

        #region Activ Event
        /// <summary>
        /// ActiveXエラーイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント情報</param>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

            // When the health check is NG, incoming codes are only logged. LogOnInfo keeps its
            // result and no event is raised.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                switch (e.errCode)
                {
                    case MULTIPORT_SAME:
                    case UNIPORT_SAME:
                        // LogOnInfo.Result is set first, then the event is fired with the same
                        // result.
                        _logOnInfo.Result = LogOnResult.PortCompositeError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.PortCompositeError);
                        break;
                    case KEEPALIVE_LOST:
                        _logOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.NG);
                        break;
                    case CAMCONNECT_LOST:
                        // 障害発生時刻の確認
                        DateTime now = DateTime.Now;
                        // The first occurrence only records the time. The timestamp is refreshed
                        // on every occurrence. Example: errors at 0 s and 45 s raise Timeout at 45
                        // s. Errors at 0 s and 90 s raise nothing, and the time moves to 90 s. A
                        // run of errors each less than 60 s apart raises an event on every error
                        // after the first.
                        if (!_activexErrorTime.Equals(DateTime.MinValue))
                        {
                            // 直前の出力時刻との差を確認
                            TimeSpan timeSpan = now - _activexErrorTime;
                            long maxInterval = 60;//カメラが再起動するまでの時間

                            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component 計算時刻=" + maxInterval + "発生時刻差=" + timeSpan.TotalSeconds);
                            if (timeSpan.TotalSeconds <= maxInterval)
                            {
                                // カメラ再起動時間未満は2回目の障害としてエラー処理
                                _logOnInfo.Result = LogOnResult.Timeout;
                                FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.Timeout);
                            }
                        }
                        _activexErrorTime = now;
                        break;
                    case ERR_HTTP_START:
                        // Only the control that raised the error is affected. Neither LogOnInfo
                        // nor any event is touched for this code.
                        WebMediaActiveX webMediaActiveX = (WebMediaActiveX)sender;
                        webMediaActiveX.LeaveImageEnable = 0;
                        webMediaActiveX.ClearImage();
                        break;
                    //ActivexVideoLoss対応
                    case ERR_VIDEO_LOSS:
                        // The check decides only whether a message id is logged. Result and the
                        // event are set on every video loss.
                        bool message = CheckFirstVideoLossError();

                        _logOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError,
                            LogOnResult.ActivexVideoLossError, message);
                        break;
                    //ActivexRtspError対応
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:

                        _logOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError,
                            LogOnResult.ActivexRtspError);
                        break;
                    default: break;
                }
            }
            else
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
            }
            APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
        }


        /// <summary>
        /// 映像断障害初回発生チェック処理
        /// </summary>
        /// <returns>メッセージを表示するかどうかの可否</returns>
        private bool CheckFirstVideoLossError()
        {
            bool message = true;

            // 障害発生時刻の確認
            if (!_activexVideoLossErrorTime.Equals(DateTime.MinValue))
            {
                // 直前の出力時刻との差を確認
                TimeSpan timeSpan = DateTime.Now - _activexVideoLossErrorTime;
                // The window is three times the configured VideoLossInterval, compared against
                // elapsed seconds. Example: with an interval of 10, losses at 0, 20 and 45 s
                // return true, false, false. Each loss is compared with the previous loss, not the
                // first one, and 45 − 20 = 25 is within 30.
                long maxInterval = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;

                APLog.Print("Np1000", APLog.LogLevel.Debug, "Np1000.CheckFirstVideoLossError() 計算時刻=" + maxInterval + ", 発生時刻差=" + timeSpan.TotalSeconds);

                if (timeSpan.TotalSeconds <= maxInterval)
                {
                    // メッセージを表示しない
                    message = false;
                }
                // The time is refreshed even when the message is suppressed. Because of this,
                // losses that keep arriving inside the window stay silent for as long as they
                // continue.
                _activexVideoLossErrorTime = DateTime.Now;
            }
            else
            {
                _activexVideoLossErrorTime = DateTime.Now;
            }

            return message;
        }
        #endregion

	}
}

/*
 * Represents one camera: it loads its address, stream and proxy settings from the database, logs
 * on by CGI, and turns video-control error codes into logon results and network error events. Load
 * picks the source of its data. A camera whose type has IndependenceType "True" is read by its own
 * equipment ID. Any other camera is read by camera ID, and the parent recorder's ID goes to the
 * base class. Load also builds the logon retry helper and the audio status poller, so the retry
 * and audio methods need Load first. FireNetworkErrorEvent writes a database log when the result
 * has a message and always raises the event through ErrorEventManager.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// Capability情報対応カメラのコンポーネントクラスです
    /// </summary>
    public class CapabilityCameraComponent : IndependEquipment, IDisposable
    {
        #region DLL連携用定数
        /// <summary>
        /// Error codes carried in the video control's Err event (e.errCode); activeX_Err switches
        /// on these values.
        /// </summary>
        private const int MULTIPORT_SAME = 35;
        private const int UNIPORT_SAME = 36;
        private const int KEEPALIVE_LOST = 2011;
        private const int CAMCONNECT_LOST = 2012;
        private const int ERR_HTTP_START = 2013;
        private const int ERR_VIDEO_LOSS = 2021;
        #endregion DLL連携用定数

        #region プロパティ
        /// <summary>
        /// ログオン情報
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            set { _logOnInfo = value; }
            get { return _logOnInfo; }
        }
        /// <summary>
        /// 圧縮方式
        /// </summary>
        public CompressType ImageFormat
        {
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
        /// ストリームタイプ
        /// </summary>
        public StreamType StreamType
        {
            get { return _streamType; }
        }
        /// <summary>
        /// 音声状態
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
        /// 機器タイプ情報
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }
        /// <summary>
        /// 実体カタログ名（Capability情報の検索キー）
        /// </summary>
        public string DispCatalogName
        {
            get { return _dispCatalogName; }
        }
        /// <summary>
        /// バージョン（Capability情報の検索キー）
        /// </summary>
        public string Version
        {
            get { return _version; }
        }
        #endregion

        #region プライベート変数
        /// <summary>
        /// Created up front so LogOn and StartLogOnRetry can read and set Uid and Result before any
        /// CGI reply; a successful logon CGI replaces the whole object.
        /// </summary>
        private LogOnInfo _logOnInfo = new LogOnInfo();
        /// <summary>
        /// Set from the database by Load; used as the camera ID in network error logs and events.
        /// </summary>
        private int _cameraId;
        private string _dispCatalogName;
        private CompressType _imageFormat;
        private float _jpegFrameRate;
        private ResolutionType _jpegResolution;
        private StreamType _streamType;
        private LogOnRetry _cameraRetryUid;
        private AudioStatusComponent _cameraAudioStatus;
        private bool _audioSetting;
        private string _cameraInternetModeSetting;
        /// <summary>
        /// MinValue means no CAMCONNECT_LOST has been seen yet, so the first one only records its
        /// time.
        /// </summary>
        private DateTime _activexErrorTime = DateTime.MinValue;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 機器IDと機器タイプ情報を設定し、DBからカメラ情報を読み込む
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ情報クラス</param>
        /// <param name="version">ファームウェアのバージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // Exact string compare: a value such as "true" or a missing setting takes the
            // under-recorder branch.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                base.Load(id, equipmentType, version);
                ReadDbInfo(id);
            }
            else
            {
                // The base class gets the parent equipment ID, while the camera's own settings are
                // read by the camera ID.
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);
                ReadDbInfoForUnderRecorder(id);
            }

            // Both helpers receive this object; AudioStatusComponent reads its poll interval
            // through EquipmentType during its constructor.
            _cameraRetryUid = new LogOnRetry(this);
            _cameraAudioStatus = new AudioStatusComponent(this);
            // The registry value is an integer; Convert.ToBoolean turns any nonzero value into
            // true.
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
            // The cast throws InvalidCastException if the equipment type creates a control that is
            // not a WebMediaActiveX for this type name.
            WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
            activeX.EquipmentId = _equipmentId;
            activeX.CameraId = cameraId;
            activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
            // Every control created here reports to the same handler, so an error from any of them
            // changes this camera's logon result.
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
            APLog.Print("CapabilityCamera", APLog.LogLevel.WARN, "CapabilityCameraComponent.activeX_Err() ip=" + _hostName + ", err=" + e.errCode);

            // While the health check is NG, control errors leave the logon result alone and raise
            // no event.
            if (_healthCheckStatus == HealthCheckStatus.NG)
            {
                return;
            }

            switch (e.errCode)
            {
                case MULTIPORT_SAME:
                case UNIPORT_SAME:
                    // Both port conflict codes map to the same PortCompositeError result and
                    // event.
                    _logOnInfo.Result = LogOnResult.PortCompositeError;
                    FireNetworkErrorEvent(NetworkErrorStatus.LogOnFail, LogOnResult.PortCompositeError);
                    break;
                case KEEPALIVE_LOST:
                    _logOnInfo.Result = LogOnResult.NG;
                    FireNetworkErrorEvent(NetworkErrorStatus.LogOnFail, LogOnResult.NG);
                    break;
                case CAMCONNECT_LOST:
                    // 60秒以内に再発した場合のみタイムアウトとする
                    DateTime now = DateTime.Now;
                    // Worked case: the first CAMCONNECT_LOST only stores its time. A second one 45
                    // s later is reported as Timeout. A second one 90 s later raises nothing but
                    // updates the stored time, so a third within 60 s of that fires.
                    if (!_activexErrorTime.Equals(DateTime.MinValue) && (now - _activexErrorTime).TotalSeconds <= 60)
                    {
                        _logOnInfo.Result = LogOnResult.Timeout;
                        FireNetworkErrorEvent(NetworkErrorStatus.LogOnFail, LogOnResult.Timeout);
                    }
                    _activexErrorTime = now;
                    break;
                case ERR_HTTP_START:
                    // The control that raised the error is cast back, has LeaveImageEnable set to
                    // 0 and its image cleared; no logon result or event is produced.
                    WebMediaActiveX errActivex = (WebMediaActiveX)sender;
                    errActivex.LeaveImageEnable = 0;
                    errActivex.ClearImage();
                    break;
                case ERR_VIDEO_LOSS:
                    _logOnInfo.Result = LogOnResult.ActivexVideoLossError;
                    FireNetworkErrorEvent(NetworkErrorStatus.LogOnFail, LogOnResult.ActivexVideoLossError);
                    break;
                // Other codes are only written to the trace log at the top of the handler.
                default:
                    break;
            }
        }

        /// <summary>
        /// ネットワーク障害イベントを送出する
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害状態</param>
        /// <param name="result">ネットワークエラー結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            string messageId = GetMessageId(result);
            AsDateTime occurrenceDateTime = AsDateTime.FromNow();
            // Ok and unmapped results write no database log; e.g. KEEPALIVE_LOST passes
            // LogOnResult.NG, which GetMessageId maps to an empty string, so no log row is written
            // but the event below still fires with an empty message ID.
            if (messageId != string.Empty && messageId != "NW_LOG_CAMERAUID_OK")
            {
                LogInfo log = new LogInfo();
                log.AddNetworkErrorLog(occurrenceDateTime.Gmt, messageId, _equipmentId, _cameraId,
                                    occurrenceDateTime.Summertime, occurrenceDateTime.TimeZone);
            }
            APLog.Print("CapabilityCamera", APLog.LogLevel.WARN, "CapabilityCameraComponent ネットワーク障害ログ出力=" + messageId);
            NetworkErrorEventArgs eventArgs = new NetworkErrorEventArgs(_equipmentId, _cameraId, messageId,
                                networkErrorInfo, occurrenceDateTime, false);
            // The event is raised for every call, whatever the message ID.
            ErrorEventManager.Instance.FireNetworkErrorEvent(eventArgs);
        }

        /// <summary>
        /// ログオンCGI送信
        /// </summary>
        public void LogOn()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.WARN, "CapabilityCameraComponent.LogOn() ip=" + _hostName);
            // With an NG health check no CGI is sent and the result is set to NG.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // The CGI is sent only when no UID is held; an existing UID counts as still logged
                // on, and Result becomes Ok without contacting the camera.
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid))
                {
                    this.LogOnInfo = LogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _imageFormat, _jpegResolution,
                        _streamType, _proxyName, _proxyPort, _proxySetting, _audioSetting);
                }
                else
                {
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }
        }

        /// <summary>
        /// ログオフ（ログオン情報の消去）
        /// </summary>
        public void LogOff()
        {
            this.LogOnInfo.CameraDataClear();
        }

        /// <summary>
        /// ログオン再接続処理を開始する
        /// </summary>
        /// <param name="result">ログオン結果</param>
        public void StartLogOnRetry(LogOnResult result)
        {
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // The UID is cleared before retrying, so the next LogOn sends a fresh CGI and
                // audio polling pauses until a UID is obtained.
                this.LogOnInfo.Uid = string.Empty;
                _cameraRetryUid.StartLogOnRetry(result);
            }
        }

        /// <summary>
        /// ログオン再接続処理を終了する
        /// </summary>
        public void StopLogOnRetry()
        {
            // Unlike the start call, stopping does not check the health status.
            _cameraRetryUid.StopLogOnRetry();
        }

        /// <summary>
        /// 音声状態の定期取得を開始する
        /// </summary>
        public void StartAudioStatus()
        {
            // _cameraAudioStatus exists only after Load, so calling these before Load throws
            // NullReferenceException.
            _cameraAudioStatus.StartCgi();
        }

        /// <summary>
        /// 音声状態の定期取得を終了する
        /// </summary>
        public void StopAudioStatus()
        {
            _cameraAudioStatus.StopCgi();
        }
        #endregion 公開メソッド

        #region プライベートメソッド
        /// <summary>
        /// 独立したカメラの情報をDBから取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            EquipmentModel equipment;
            equipmentInfo.GetEquipmentInfo(equipmentId, out equipment);
            // Proxy address and port are read only when UseHttpFlag is set; otherwise _proxyName
            // and _proxyPort keep their earlier values.
            _proxySetting = equipment.UseHttpFlag;
            _dispCatalogName = equipment.DispCatalogName;

            if (_proxySetting)
            {
                SystemSetting systemSettingInfo = new SystemSetting();
                SystemSettingModel systemSetting;
                systemSettingInfo.GetSystemSetting(out systemSetting);
                _proxyName = systemSetting.HttpProxyAddress;
                // A null proxy address becomes an empty string, so later callers get a non-null
                // value.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                }
                _proxyPort = systemSetting.HttpProxyPortNo;
            }

            Camera camera = new Camera();
            Collection<CameraModel> cameras;
            // Zero is the success code. Each camera in the list overwrites the same fields, so the
            // last entry wins, and an empty list leaves them unchanged.
            if (camera.GetCameraList(equipmentId, out cameras) == 0)
            {
                foreach (CameraModel data in cameras)
                {
                    _hostName = data.IPAddress;
                    _httpPort = data.HttpPortNo;
                    _imageFormat = (CompressType)data.CompressType;
                    _jpegFrameRate = data.FrameRate;
                    _jpegResolution = (ResolutionType)data.ResolutionType;
                    _cameraId = data.CameraId;
                    _streamType = (StreamType)data.StreamType;
                }
            }
        }

        /// <summary>
        /// レコーダ配下のカメラの情報をDBから取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            Camera camera = new Camera();
            CameraModel cameraModel;
            // On a nonzero result every field, including _cameraId, keeps its earlier value.
            if (camera.GetCameraInfo(cameraId, out cameraModel) == 0)
            {
                _cameraId = cameraId;
                _dispCatalogName = cameraModel.DispCatalogName;
                _hostName = cameraModel.IPAddress;
                _httpPort = cameraModel.HttpPortNo;
                _userName = cameraModel.CameraLogId;
                _password = cameraModel.CameraLogPass;
                _imageFormat = (CompressType)cameraModel.CompressType;
                _jpegFrameRate = cameraModel.FrameRate;
                _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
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
            // Ok maps to an ID that FireNetworkErrorEvent excludes from database logging; results
            // without a case here, such as NG or Timeout, return an empty string.
            switch (result)
            {
                case LogOnResult.Ok:
                    return "NW_LOG_CAMERAUID_OK";
                case LogOnResult.UserAttestationError:
                    return "NW_LOG_CAMERAUSER_ERR";
                case LogOnResult.PortCompositeError:
                    return "NW_LOG_PORT_COMPOSITE";
                case LogOnResult.UserExcess:
                    return "NW_LOG_EXCESS_ERR";
                case LogOnResult.ResolutionError:
                    return "NW_LOG_CAMERA_RESOLUTION_ERR";
                case LogOnResult.StreamTypeMismatchError:
                    return "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                case LogOnResult.StreamTypeOffError:
                    return "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                case LogOnResult.ActivexVideoLossError:
                    return "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                case LogOnResult.G711Error:
                    return "NW_LOG_G711_ERR";
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region IDisposeインターフェース実装
        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">trueの場合マネージリソースを解放する</param>
        protected virtual void Dispose(bool disposing)
        {
            // Each helper is disposed once and set to null, so a second Dispose skips it;
            // disposing the audio helper aborts its polling thread.
            if (disposing)
            {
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
        #endregion
    }
}

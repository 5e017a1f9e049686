/*
 * Manages one recorder of this equipment type: it loads the recorder's connection, proxy and
 * per-camera settings, logs on and off by holding a UID, creates a video control for each camera,
 * and turns control errors and logon results into network error events. Load must run first,
 * because it fills the host, port and proxy fields, the per-camera dictionaries keyed by camera
 * ID, and the StatusComponent that the logon, logoff and status methods use. A UID is acquired
 * only when none is held and status polling is not running, and RecorderLogOffCompleted clears it.
 * FireNetworkErrorEvent maps a LogOnResult to a message ID, writes a database log only for a
 * non-empty ID, and always raises the event through ErrorEventManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Recorder component built on ExistingRecorder; Dispose releases only the StatusComponent it
    /// created in Load.
    /// </summary>
    public class Nd400Component : ExistingRecorder, IDisposable
    {
        #region 定数定義

        /// <summary>
        /// ディスプレイイメージ＝レコーダー配信
        /// </summary>
        public const int RecorderDelivery = 1;

        /// <summary>
        /// ディスプレイイメージ＝カメラ配信
        /// </summary>
        public const int CameraDelivery = 2;

        /// <summary>
        /// アクティベーション失敗時のリトライ無限回数
        /// </summary>
        public const int ActiveXRetryCount = -1;

        /// <summary>
        /// アクティベーション時に０が返った時の待ち時間（秒）
        /// </summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>
        /// 表示イメージ JPEG
        /// </summary>
        public const int ImageFormatJpeg = 1;

        /// <summary>
        /// 表示イメージ MPEG
        /// </summary>
        public const int ImageFormatMpeg = 2;

        /// <summary>
        /// 表示イメージ H.264
        /// </summary>
        public const int ImageFormatH264 = 3;

        /// <summary>
        /// 「HTTPサーバー <-- ASアプリケーション」接続確立処理エラー
        /// </summary>
        private const int ERR_HTTP_START = 2013;

        /// <summary>
        /// ActiveX ビデオロス発生エラー
        /// </summary>
        private const int ERR_VIDEO_LOSS = 2021;

        #endregion

        #region プロパティー定義


        /// <summary>
        /// カメラ最大連携台数
        /// </summary>
        private int _maxCameraCount;

        /// <summary>
        /// カメラ最大連携台数のプロパティ
        /// </summary>
        public int MaxCameraCount
        {
            get { return this._maxCameraCount; }
        }


        /// <summary>
        /// 機器状態取得処理部品
        /// </summary>
        private StatusComponent _status;

        /// <summary>
        /// 機器状態取得処理部品のプロパティ
        /// </summary>
        public StatusComponent Status
        {
            get { return this._status; }
        }


        /// <summary>
        /// カメラ画像種類のディクショナリ
        /// </summary>
        private Dictionary<int, int> _imageFormat = new Dictionary<int, int>();

        /// <summary>
        /// カメラ画像種類のディクショナリのプロパティ
        /// </summary>
        public Dictionary<int, int> ImageFormat
        {
            // The dictionary itself is returned, not a copy, so callers see and can change the
            // same instance that SetRecorderInfo fills.
            get { return this._imageFormat; }
        }


        /// <summary>
        /// データ種類のディクショナリ
        /// </summary>
        private Dictionary<int, int> _displayImage = new Dictionary<int, int>();

        /// <summary>
        /// データ種類のディクショナリのプロパティ
        /// </summary>
        public Dictionary<int, int> DisplayImage
        {
            // Values are compared with RecorderDelivery and CameraDelivery in NewVideoActiveX to
            // decide who creates a camera's control.
            get { return this._displayImage; }
        }


        /// <summary>
        /// 音声ビットレートのディクショナリ
        /// </summary>
        private Dictionary<int, int> _audioBitrate = new Dictionary<int, int>();

        /// <summary>
        /// 音声ビットレートのディクショナリのプロパティ
        /// </summary>
        public Dictionary<int, int> AudioBitrate
        {
            get { return this._audioBitrate; }
        }


        /// <summary>
        /// 音声インターバルのディクショナリ
        /// </summary>
        private Dictionary<int, int> _audioInterval = new Dictionary<int, int>();

        /// <summary>
        /// 音声インターバルのディクショナリのプロパティ
        /// </summary>
        public Dictionary<int, int> AudioInterval
        {
            get { return this._audioInterval; }
        }


        /// <summary>
        /// カメラ毎のビデオロスエラー発生時刻のディクショナリ
        /// </summary>
        private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();


        /// <summary>
        /// 機器タイプのプロパティ
        /// </summary>
        public EquipmentType EquipmentType
        {
            get { return this._equipmentType; }
        }


        /// <summary>
        /// 音声の有無
        /// </summary>
        private bool _audioSetting;

        /// <summary>
        /// 音声の有無のプロパティ
        /// </summary>
        public bool AudioSetting
        {
            get { return this._audioSetting; }
        }

        /// <summary>
        /// 1画面表示のライブ時の解像度（0:QCIF、1:CIF、2:HD、3:VGA、4:Auto（VGA or QCIF））
        /// </summary>
        private int _liveResolutionScreen1;

        /// <summary>
        /// 1画面表示のライブ時の解像度（0:QCIF、1:CIF、2:HD、3:VGA、4:Auto（VGA or QCIF））のプロパティ
        /// </summary>
        public int liveResolutionScreen1
        {
            get { return this._liveResolutionScreen1; }
            set { this._liveResolutionScreen1 = value; }
        }

        /// <summary>
        /// 4画面表示のライブ時の解像度（0:QCIF、1:CIF、2:HD、3:VGA、4:Auto（VGA or QCIF））
        /// </summary>
        private int _liveResolutionScreen4;

        /// <summary>
        /// 4画面表示のライブ時の解像度（0:QCIF、1:CIF、2:HD、3:VGA、4:Auto（VGA or QCIF））のプロパティ
        /// </summary>
        public int liveResolutionScreen4
        {
            get { return this._liveResolutionScreen4; }
            set { this._liveResolutionScreen4 = value; }
        }
        #endregion

        /// <summary>
        /// インスタンスの初期化を処理します。
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">メジャーバージョン</param>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The base load runs before the recorder info is read, and the status component is
            // created only after the host, port, proxy and camera fields are set.
            base.Load(id, equipmentType, version);
            this.SetRecorderInfo(id);

            // Status polling, logon, logoff and Dispose all go through this instance, so none of
            // them should be called before Load.
            this._status = new StatusComponent(this);

            // 音声の有無
            this._audioSetting = Convert.ToBoolean(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay"));

            // カメラ最大連携台数
            this._maxCameraCount = int.Parse(equipmentType.GetInfo("MaxCameraConnection"), null);
        }

        /// <summary>
        /// ActiveXのインスタンスを新規作成します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">ActiveX名</param>
        /// <returns>ActiveXのインスタンス</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            WebMediaActiveX activeX;
            // The indexer throws KeyNotFoundException for a camera ID that SetRecorderInfo did not
            // load. Example: with equipment 5, camera 12 set to 2 (camera delivery) is delegated
            // to EquipmentManager, while camera 12 set to 1 gets a local control. A camera whose
            // ID equals the equipment ID is always created locally.
            if (_displayImage[cameraId] == CameraDelivery && base.EquipmentId != cameraId)
            {

                // The camera ID is passed as both IDs, so the camera is treated as its own
                // equipment, and this component does not subscribe to that control's error event.
                activeX = (WebMediaActiveX)EquipmentManager.Instance.NewVideoActiveX(cameraId, cameraId, type);
            }
            else
            {


                // The returned control must be a WebMediaActiveX, or the cast throws
                // InvalidCastException.
                activeX = (WebMediaActiveX)_equipmentType.NewControl(type);

                activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
                // The equipment and camera IDs are stored on the control so that activeX_Err can
                // read them back from the sender for logging and events.
                activeX.EquipmentId = base.EquipmentId;
                activeX.CameraId = cameraId;

                // ActiveXのエラーイベントを登録
                activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
            }

            // Only locally created controls are wired to activeX_Err.
            return activeX;
        }

        /// <summary>
        /// ActiveXのエラーイベントです。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.activeX_Err() Start ip=" + this._hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);
            // Error codes other than the two handled here cause no action beyond the start and end
            // trace logs.
            WebMediaActiveX activeX = (WebMediaActiveX)sender;

            // エラー種別により処理分離
            switch (e.errCode)
            {
                // HTTPサーバーへの接続確立失敗
                case Nd400Component.ERR_HTTP_START:
                    // 画像残しをしないように設定する。
                    activeX.LeaveImageEnable = 0;
                    // Image retention is turned off before the clear, so the cleared frame is not
                    // left displayed.
                    activeX.ClearImage();

                    break;

                // ビデオロス発生
                case ERR_VIDEO_LOSS:

                    // False when this camera had another video loss within the suppression window.
                    // In that case the event is still raised below, but without a message ID.
                    bool message = CheckFirstVideoLossError(activeX.CameraId);

                    this.FireNetworkErrorEvent(NetworkErrorStatus.NormalActiveX, LogOnResult.ActiveXVideoLoss, activeX.CameraId, message);

                    break;
            }

            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.activeX_Err() End ip=" + this._hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);

        }

        /// <summary>
        /// 一定時間内にビデオロスエラーが再発しているかを確認します
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>msg true:エラーメッセージを表示する。 false:エラーメッセージを表示しない。</returns>
        private bool CheckFirstVideoLossError(int cameraId)
        {
            // A camera's first recorded video loss always shows a message.
            bool msg = true;

            // 既に記録がある場合は、前回の記録からの発生間隔を算出
            if (_activexVideoLossErrorTime.ContainsKey(cameraId))
            {
                TimeSpan terms = DateTime.Now - _activexVideoLossErrorTime[cameraId];
                // The window is three times the VideoLossInterval constant, in seconds. Example:
                // an interval of 10 gives 30 seconds, so a repeat after 20 seconds returns false
                // and a repeat after 45 seconds returns true.
                long errApear = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;

                APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.CheckFirstVideoLossError() 計算時刻=" + errApear + ", 発生時刻差=" + terms.TotalSeconds);
                if (terms.TotalSeconds <= errApear)
                {
                    msg = false;
                }

                // The time is updated on every repeat, so the window slides. Losses arriving every
                // 20 seconds against a 30-second window stay suppressed for as long as they
                // continue.
                _activexVideoLossErrorTime[cameraId] = DateTime.Now;
            }
            else
            {
                // First loss for this camera: the time is recorded and msg stays true.
                _activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
            }

            return msg;
        }

        /// <summary>
        /// 映像取得開始後に呼び出される処理です。
        /// </summary>
        /// <param name="allFrameRate">全体FPS値</param>
        public override void AfterLogOn(int allFrameRate)
        {
            // The base post-logon processing runs before the FTP credentials are replaced.
            base.AfterLogOn(allFrameRate);

            Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.AccessLevelInfo rec = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.AccessLevelInfo();

            //アカウント管理情報の取得
            EquipmentAccessUserSetting Access = new EquipmentAccessUserSetting();
            // The out parameter replaces rec with the administrator access-level record that the
            // FTP credentials are read from.
            Access.GetEquipmentAccessLevelInfoAdmin(out rec);

            // 機器のフォルダ操作用のユーザ名とパスワードを取得
            this._ftpUserName = rec.EquipmentLogId;
            // The equipment log ID and password become the FTP user name and password for the
            // recorder's folder operations.
            this._ftpPassword = rec.EquipmentLogPass;

        }
        /// <summary>
        /// ネットワーク障害時にイベントを起動します。
        /// </summary>
        /// <param name="networkErrorInfo">エラーイベントの種類 PlaybackPollingError:再生処理異常 SyncErr:ライブ同期処理異常 NormalErr:再生処理正常終了後のネットワーク障害の参照 NormalActiveX:再生処理正常終了後のネットワーク障害 NormalBoth:再生処理正常終了後のネットワーク障害の参照及びActiveX</param>
        /// <param name="result">ログオン処理結果</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // Uses camera ID 0 and always requests a message.
            this.FireNetworkErrorEvent(networkErrorInfo, result, 0, true);
        }

        /// <summary>
        /// ネットワーク障害時にイベントを起動します。
        /// </summary>
        /// <param name="networkErrorInfo">エラーイベントの種類 PlaybackPollingError:再生処理異常 SyncErr:ライブ同期処理異常 NormalErr:再生処理正常終了後のネットワーク障害の参照 NormalActiveX:再生処理正常終了後のネットワーク障害 NormalBoth:再生処理正常終了後のネットワーク障害の参照及びActiveX</param>
        /// <param name="result">ログオン処理結果</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">エラーメッセージを表示するかのトリガー</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
        {
            string messageId;

            // With message false the ID is empty, which skips the database log and sends the event
            // with an empty message ID.
            if (message)
            {
                // ネットワークエラーメッセージを設定
                messageId = SetMessageId(result);
            }
            else
            {
                messageId = string.Empty;
            }

            // One timestamp is shared by the database log and the event, so both carry the same
            // time.
            AsDateTime logDt = AsDateTime.FromNow();

            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.FireNetworkErrorEvent() ネットワーク障害ログ出力" + messageId);

            // DBへの書き込みを行う
            if (messageId != string.Empty)
            {
                // SetMessageId also returns an empty ID for Normal and Cancel, so those results
                // are never logged even when message is true.
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog(logDt.Gmt, messageId, this.EquipmentId, cameraId, logDt.Summertime, logDt.TimeZone);
            }

            NetworkErrorEventArgs errorEventArgs = new NetworkErrorEventArgs(this.EquipmentId, cameraId, messageId, networkErrorInfo, logDt, false);
            // The event is raised for every call, including suppressed repeats and empty message
            // IDs.
            ErrorEventManager.Instance.FireNetworkErrorEvent(errorEventArgs);
        }

        /// <summary>
        /// レコーダへのログオン処理を実行します。
        /// </summary>
        /// <param name="condition">ログオン処理中にエラーが発生した時の方針</param>
        /// <returns>ログオン処理結果</returns>
        public override LogOnResult RecorderLogOn(LogOnCondition condition)
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.RecorderLogOn()");
            // Logon goes ahead when the health check is not LogOn, or always when the user started
            // it; otherwise the result is Cancel and no request is sent.
            if ((this._healthCheckResult != HealthCheckStatus.LogOn) || (condition == LogOnCondition.UserOperation))
            {
                // A new UID is requested only when none is held and status polling is not alive;
                // otherwise Busy is returned.
                if (string.IsNullOrEmpty(this._uid) && (this._status.IsAlive == false))
                {
                    string uid = string.Empty;
                    // The UID is filled through the ref parameter and stored below whatever result
                    // is returned, so its value after a failed logon is whatever the sender left
                    // in it.
                    LogOnResult result = RecorderLogOnCgiSender.AcquireRecorderUId(this.HostName, this.HttpPort, this.UserName, this.Password, this.ProxySetting, this.ProxyName, this.ProxyPort, ref uid);
                    this._uid = uid;
                    return result;
                }
                else
                {
                    return LogOnResult.Busy;
                }
            }
            else
            {
                return LogOnResult.Cancel;
            }
        }

        /// <summary>
        /// 自動リトライ再開のレコーダへのログオン処理を実行します。
        /// </summary>
        /// <returns>ログオン処理結果</returns>
        public LogOnResult RetryContinueRecorderLogOn()
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.RetryContinueRecorderLogOn()");
            // Unlike RecorderLogOn, there is no user-operation override, so a LogOn health check
            // always gives Cancel.
            if ((this._healthCheckResult != HealthCheckStatus.LogOn))
            {
                // A held UID gives Busy. With no UID, alive status polling gives RetryBusy, which
                // SetMessageId maps to NW_LOG_UID_NG.
                if (string.IsNullOrEmpty(this._uid))
                {
                    if (this._status.IsAlive == false)
                    {
                        string uid = string.Empty;
                        LogOnResult result = RecorderLogOnCgiSender.AcquireRecorderUId(this.HostName, this.HttpPort, this.UserName, this.Password, this.ProxySetting, this.ProxyName, this.ProxyPort, ref uid);
                        this._uid = uid;
                        return result;
                    }
                    else
                    {
                        return LogOnResult.RetryBusy;
                    }
                }
                else
                {
                    return LogOnResult.Busy;
                }
            }
            else
            {
                return LogOnResult.Cancel;
            }
        }

        /// <summary>
        /// レコーダからのログオフ処理を実行します。
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害状況</param>
        public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.RecorderLogOff()");

            //ログオフ処理を必要とするネットワーク障害状況のみログオフを行う
            switch (networkErrorStatus)
            {
                // Normal, the sync errors and any unlisted status release the session, always
                // passing Normal.
                case NetworkErrorStatus.Normal://状況取得
                    this.RecorderLogOffCompleted(NetworkErrorStatus.Normal);
                    break;

                // 通常処理時に障害が発生した場合
                case NetworkErrorStatus.NormalErr:
                case NetworkErrorStatus.NormalActiveX:
                case NetworkErrorStatus.NormalBoth:
                case NetworkErrorStatus.LowTraffic://vmax低下ログオフ
                    // For these statuses the UID and status polling are kept, so no logoff is
                    // done.
                    break;

                // ライブ同期中
                case NetworkErrorStatus.SyncErr:
                case NetworkErrorStatus.SyncErrLiveBottomErr:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.Normal);
                    break;

                default:
                    this.RecorderLogOffCompleted(NetworkErrorStatus.Normal);
                    break;
            }
        }

        private void RecorderLogOffCompleted(NetworkErrorStatus networkErrorStatus)
        {
            // Status polling is stopped before the UID is released or cleared.
            this._status.StopStatusCgi();
            // The release request is sent only when a UID is held and the health check is not
            // LogOn.
            if (!string.IsNullOrEmpty(this._uid) && (this._healthCheckResult != HealthCheckStatus.LogOn))
            {
                RecorderLogOnCgiSender.ReleaseRecorderUId(this.HostName, this.HttpPort, this.ProxySetting, this.ProxyName, this.ProxyPort, this._uid);
            }
            // The UID is cleared even when no release was sent, so the next logon can acquire a
            // new one.
            this._uid = string.Empty;
        }


        /// <summary>
        /// 状態取得処理を開始します。
        /// </summary>
        /// <param name="result">ログオン成否</param>
        public void StartStatus(LogOnResult result)
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.StartStatus()");

            // Passes the logon result straight to the status component's CGI polling.
            this._status.StartStatusCgi(result);
        }


        /// <summary>
        /// レコーダの情報を設定します。
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetRecorderInfo(int EquipmentId)
        {


            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "Nd400Component.SetRecorderInfo()");
            EquipmentModel equipmentModel;
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            // The equipment model supplies the host, the HTTP and FTP ports, the proxy and FTP
            // flags, and the live resolutions read below.
            equipmentInfo.GetEquipmentInfo(EquipmentId, out equipmentModel);
            _hostName = equipmentModel.IPAddress;
            _httpPort = equipmentModel.HttpPortNo;
            _ftpPort = equipmentModel.FtpPortNo;



            SystemSetting systemSettingInfo = new SystemSetting();
            SystemSettingModel systemSettingModel;
            systemSettingInfo.GetSystemSetting(out systemSettingModel); 
            _ftpActionMode = systemSettingModel.FtpMode;
            _proxySetting = equipmentModel.UseHttpFlag;
            // The proxy name and port are read only when the recorder uses the proxy; otherwise
            // those fields keep their earlier values.
            if (this.ProxySetting)
            {
                _proxyName = systemSettingModel.HttpProxyAddress;
                // A missing proxy address is stored as an empty string, never as null.
                if (_proxyName == null) _proxyName = string.Empty;
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            _internetModeSetting = equipmentModel.UseFtpFlag;
            _liveResolutionScreen1 = equipmentModel.LiveResolutionScreen1;
            _liveResolutionScreen4 = equipmentModel.LiveResolutionScreen4;




            Camera cameraInfo = new Camera();
            Collection<CameraModel> cameraArray = null;
            // Camera settings are loaded only when GetCameraList returns something other than 1.
            if (cameraInfo.GetCameraList(EquipmentId, out cameraArray) != 1)
            {
                // Add throws ArgumentException on a duplicate camera ID, which includes running
                // this a second time on the same instance.
                for (int cameraIndex = 0; cameraIndex < cameraArray.Count; cameraIndex++)
                {
                    // 画像表示先
                    this._displayImage.Add(cameraArray[cameraIndex].CameraId, cameraArray[cameraIndex].GetTarget);

                    // カメラ画像の種類
                    this._imageFormat.Add(cameraArray[cameraIndex].CameraId, cameraArray[cameraIndex].CompressType);

                    // 音声ビットレート
                    int audioBitrate;
                    // An audio bitrate of 16 is stored as 1 and any other value as 0. Example: 16
                    // gives 1, and 32 or 0 give 0.
                    if (cameraArray[cameraIndex].AudioBitrate==16)
                    {
                        audioBitrate = 1;
                    }
                    else
                    {
                        audioBitrate = 0;
                    }

                    this._audioBitrate.Add(cameraArray[cameraIndex].CameraId, audioBitrate);

                    // 音声インターバル
                    this._audioInterval.Add(cameraArray[cameraIndex].CameraId, cameraArray[cameraIndex].AudionInterval);
                }
            }


        }

        /// <summary>
        /// Normal and Cancel map to an empty ID. RetryBusy and every result not listed map to
        /// NW_LOG_UID_NG.
        /// </summary>
        private static string SetMessageId(LogOnResult result)
        {
            string messageId;
            switch (result)
            {
                case LogOnResult.Normal: messageId = ""; //正常
                    break;

                case LogOnResult.Excess: messageId = "NW_LOG_EXCESS_ERR"; //過負荷エラー
                    break;

                case LogOnResult.UID_NG: messageId = "NW_LOG_USER_ERR"; //UID管理エラー
                    break;

                case LogOnResult.SetMth: messageId = "NW_LOG_HOST_ERR"; //セットアップ中
                    break;

                case LogOnResult.NWImpossible: messageId = "NW_LOG_NWIMPOSSIBLE_ERR"; //設定中
                    break;

                case LogOnResult.ConfigErr: messageId = "NW_LOG_CONFIG_ERR"; //設定エラー
                    break;

                case LogOnResult.Measurement: messageId = "NW_LOG_MEASUREMENT_ERR"; //計測中
                    break;

                case LogOnResult.Config: messageId = "NW_LOG_CONFIGUSER_ERR"; //イーサーネット設定中
                    break;

                case LogOnResult.SoftTime: messageId = "NW_LOG_REBOOTING_ERR"; //ソフト再起動エラー
                    break;

                case LogOnResult.SleepTime: messageId = "NW_LOG_SLEEP_ERR"; //スリープ中
                    break;

                case LogOnResult.PlayOnly: messageId = "NW_LOG_PLAYONLY_ERR"; //再生専用中
                    break;

                case LogOnResult.NoDisk: messageId = "NW_LOG_NODISK_ERR"; //録画ディスクなし
                    break;

                case LogOnResult.ChangeIP: messageId = "NW_LOG_IPEASYSETTING_ERR"; //IP簡単設定中
                    break;

                case LogOnResult.ChangeSetting: messageId = "NW_LOG_CHANGESETTING_ERR"; //主装置設定変更中
                    break;

                case LogOnResult.VideoLost: messageId = "NW_LOG_BLACKOUT_ERR"; //ビデオロス中
                    break;

                case LogOnResult.NoResponse: messageId = "NW_LOG_NORESPONSE"; //応答なし
                    break;

                case LogOnResult.ActiveXVideoLoss: messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR"; //ActiveXビデオロス中
                    break;
                case LogOnResult.Cancel: messageId = string.Empty; //ログオン処理中止
                    break;
                case LogOnResult.RetryBusy: messageId = "NW_LOG_UID_NG"; //自動ログオンリトライ処理
                    break;

                default: messageId = "NW_LOG_UID_NG"; //その他、通信系のエラー全般
                    break;
            }

            return messageId;
        }


        #region IDisposable メンバ

        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) releases the status component, and finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// このインスタンスが使用しているリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースも解放したい場合、true</param>
        protected virtual void Dispose(bool disposing)
        {
            // _status is set to null after disposal, so repeated calls do nothing.
            if (disposing && this._status != null)
            {
                this._status.Dispose();
                this._status = null;
            }
        }
        #endregion
    }
}

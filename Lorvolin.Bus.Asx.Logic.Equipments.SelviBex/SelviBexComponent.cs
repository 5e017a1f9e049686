/*
 * Loads the connection settings for one SelviBex camera from the database, creates the ActiveX
 * video control bound to it, and turns that control's error codes into network error events.
 * Errors that mean the session was lost clear the cached UID and hand over to LogOnRetry, which is
 * created in Load and released in Dispose. CameraLogOn asks the camera for a UID through
 * LogOnCgiSender only when none is cached, and CameraLogOff releases it. While the inherited
 * health check status is Other, logon, release, retry start and error handling are skipped. Load
 * must run before StartRetryUId or StopRetryUId, because those calls use _logOnRetry.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// SelviBexカメラの構成要素クラスです。
    /// </summary>
    public class SelviBexComponent : IndependEquipment, IDisposable
    {
        #region 定数定義

        /// <summary>
        /// 多重ログイン障害画面表示用コード
        /// </summary>
        private const int MULTIPORT_SAME = 35;

        /// <summary>
        /// Keep-Alive接続断エラーコード。
        /// </summary>
        private const Int32 KEEPALIVE_LOST = 2011;

        /// <summary>
        /// カメラ間連携接続断エラーコード。
        /// </summary>
        private const Int32 CAMCONNECT_LOST = 2012;

        /// <summary>
        /// ネットワーク設定エラー
        /// </summary>
        private const Int32 ERR_HTTP_START = 2013;

        /// <summary>
        /// ヘルスチェック定周期(秒)のデフォルト値
        /// </summary>
        public const int HealthCheckTime = 30;

        /// <summary>
        /// HTTPタイムアウト時間(秒)のデフォルト値
        /// </summary>
        public const int HttpTimeout = 10;

        #endregion 定数定義

        #region フィールド

        /// <summary>
        /// SelviBexカメラID
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// Filled from CameraModel.FrameRate by either database read path, and keeps its default of
        /// 0 if the camera lookup does not return 0.
        /// </summary>
        private float _cameraFrameRate;
        /// <summary>
        /// Created in Load with this component as its owner. It is null before Load and after
        /// Dispose.
        /// </summary>
        private LogOnRetry _logOnRetry;

        /// <summary>
        /// ログオン情報
        /// </summary>
        private LogOnInfo _logOnInfo = new LogOnInfo();

        /// <summary>
        /// カメラ間連携接続断エラーの前回発生時刻
        /// </summary>
        private DateTime _activexErrorTime = DateTime.MinValue;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// ログオン情報を取得/設定
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            // The getter returns the shared instance, so callers that change its Uid or Result
            // change this component's state directly.
            get { return _logOnInfo; }
            // Replaces the whole object. CameraLogOn uses this to store the result of a fresh
            // logon request.
            set { _logOnInfo = value; }
        }


        /// <summary>
        /// カメラIDを取得
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// Read-only. Only ReadDbInfo and ReadDbInfoForUnderRecorder set the backing field.
        /// </summary>
        public float CameraFrameRate
        {
            get { return _cameraFrameRate; }
        }

        #endregion プロパティ

        #region Loadメソッド

        /// <summary>
        /// 構築処理を行うメソッドです。
        /// </summary>
        /// <param name="id">機器出力Id。</param>
        /// <param name="equipmentType">機器情報タイプ。</param>
        /// <param name="version">版数情報。</param>
        public override void Load(
            int id,
            EquipmentType equipmentType,
            string version)
        {
            // DB情報の読み込み
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                // A standalone camera loads the base with its own id, then reads its equipment,
                // proxy and camera-list settings.
                base.Load(id, equipmentType, version);
                this.ReadDbInfo(id);
            }
            else
            {
                // A camera under a recorder loads the base with the parent equipment id plus
                // "Camera" and its own id. Host, port and credentials then come from its own
                // camera record.
                int parentEquipmentId = EquipmentManager.GetParentEquipmentId(id);
                base.Load(parentEquipmentId, equipmentType, version, "Camera", id);
                this.ReadDbInfoForUnderRecorder(id);
            }

            // フィールド初期化
            _logOnRetry = new LogOnRetry(this);
        }

        #endregion Loadメソッド

        #region 抽象メソッドの実装

        /// <summary>
        /// VideoActiveX を生成します。
        /// </summary>
        /// <param name="cameraId">カメラID。</param>
        /// <param name="type">機器タイプ。</param>
        /// <returns>VideoActiveX オブジェクト。</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // The cast expects NewControl to return a WebMediaActiveX for this type. Any other
            // control type throws InvalidCastException here.
            WebMediaActiveX activeX = (WebMediaActiveX)this._equipmentType.NewControl(type);
            activeX.EquipmentId = this._equipmentId;
            activeX.CameraId = cameraId;

            // ActiveX制御設定
            activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");

            // イベントハンドラ追加
            activeX.Err += new _DWebMediaEvents_ErrEventHandler(this.activeX_Err);

            // The Err handler is attached before the control is returned, so every control created
            // here reports its errors to activeX_Err.
            return activeX;
        }


        #endregion 抽象メソッドの実装

        #region ActiveXイベント

        /// <summary>
        /// ActiveX Errイベントでステータスを判定し、設定し、ネットワーク障害イベントを通知します。
        /// </summary>
        /// <param name="sender">送信者。</param>
        /// <param name="e">Errイベント引数。</param>
        private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
        {
            // The start, skip and end log lines carry the host and error code, so each error can
            // be traced per camera.
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.activeX_Err() Start ip=" + this._hostName +
                                                                ", err=" + e.errCode);

            // When the status is Other, no error code is acted on. The error is only logged by the
            // else branch.
            if (this._healthCheckStatus != HealthCheckStatus.Other)
            {
                switch (e.errCode)
                {
                    // Reports a port composite error, which GetMessageId maps to a logged message.
                    // No retry is started.
                    case MULTIPORT_SAME:
                        // ネットワーク障害イベント
                        this.FireNetworkErrorEvent(NetworkErrorStatus.NetworkError, LogOnResult.PortCompositeError);
                        break;

                    // NG maps to an empty message id, so the event is fired without writing a
                    // network log. The UID is then cleared and a retry is started.
                    case KEEPALIVE_LOST:
                        // ネットワーク障害イベント
                        this.FireNetworkErrorEvent(NetworkErrorStatus.NetworkError, LogOnResult.NG);
                        this.StartRetryUId(LogOnResult.NG);
                        break;

                    // The first CAMCONNECT_LOST only records its time. A second one within 60
                    // seconds fires a Timeout event and starts a retry. For example, a first error
                    // at t=0 and a second at t=45s gives 45 ≤ 60, so the event fires. A second
                    // error at t=90s gives 90 > 60, so nothing is reported.
                    case CAMCONNECT_LOST:
                        DateTime nowTime = DateTime.Now;
                        // ★ネットワーク接続断は、一時的に回復する場合があり、その際CAMCONNECT_LOSTが2回目に連続発生するケースが存在するため
                        // 一時的な接続断は、ログ・アラーム対象外とし再発1分以内だけの発生なら対象外とする
                        // カメラ間連携接続断エラーは1度は発生する為、2度発生した時点でUIDを破棄する
                        if (!_activexErrorTime.Equals(DateTime.MinValue))   // 1度目の発生時刻が記録されていたら
                        {
                            TimeSpan diffTime = nowTime - _activexErrorTime;
                            long defaultDiffTime = 60;
                            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent 計算時刻=" + defaultDiffTime.ToString() + "発生時刻差=" + diffTime.TotalSeconds.ToString());
                            if (diffTime.TotalSeconds <= defaultDiffTime) // 2度目の発生が1分以内であれば
                            {
                                // ネットワーク障害イベント
                                this.FireNetworkErrorEvent(NetworkErrorStatus.NetworkError, LogOnResult.Timeout);
                                this.StartRetryUId(LogOnResult.Timeout);
                            }
                            // 2度目の発生が1分を過ぎていたら何もしない
                        }
                        // The time is stored on every occurrence, so the 60-second window is
                        // always measured from the previous error. In the t=90s case, a third
                        // error at t=120s is 30 seconds later and does fire.
                        _activexErrorTime = nowTime;   // 今回のエラー発生時刻を記録
                        break;

                    // Reuses the sender cast to WebMediaActiveX to turn off the retained image and
                    // clear the display. No event or retry follows.
                    case ERR_HTTP_START: // ActiveXのNICチェックエラー対応
                        WebMediaActiveX eq = (WebMediaActiveX)sender;
                        eq.LeaveImageEnable = 0;
                        eq.ClearImage();
                        break;

                    // Any other error code is only logged.
                    default:
                        break;
                }
            }
            else
            {
                APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + this._hostName +
                                                                    ", err=" + e.errCode);
            }

            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.activeX_Err() End ip=" + this._hostName +
                                                              ", err=" + e.errCode);
        }

        #endregion ActiveXイベント

        #region メソッド

        /// <summary>
        /// ネットワーク障害イベントを発行。
        /// </summary>
        /// <param name="networkErrorInfo">The network error info.</param>
        /// <param name="result">The result.</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
        {
            // Writes a persistent network log for some results, then always raises the event
            // through ErrorEventManager, including for an Ok result.
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.FireNetworkErrorEvent() Start ip=" + this._hostName);

            // ログメッセージID編集
            string messageId = GetMessageId(result);

            // 現在日時をGmt、デフォルトタイムゾーン、サマータイム経過時間として取得
            AsDateTime now = AsDateTime.FromNow();

            // ネットワーク障害ログを出力
            if ((messageId != "") && (messageId != "NW_LOG_CAMERAUID_OK"))
            {
                // A log entry is written only when the message id is non-empty and not the OK id.
                // That means only UserAttestationError and PortCompositeError are logged.
                LogInfo log = new LogInfo();
                log.AddNetworkErrorLog(now.Gmt, messageId, this._equipmentId, this._cameraId, now.Summertime, now.TimeZone);
            }
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent ネットワーク障害ログ出力=" + messageId);

            // ネットワーク障害イベントを発行
            NetworkErrorEventArgs eventArgs = new NetworkErrorEventArgs(
                                                    this._equipmentId,
                                                    this._cameraId,
                                                    messageId,
                                                    networkErrorInfo,
                                                    now,
                                                    false);
            // The event is raised whether or not a log entry was written. Subscribers receive the
            // message id, which can be empty for NG or Timeout.
            ErrorEventManager.Instance.FireNetworkErrorEvent(eventArgs);

            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.FireNetworkErrorEvent() End ip=" + this._hostName);
        }

        /// <summary>
        /// ログイン処理を行います。
        /// </summary>
        public void CameraLogOn()
        {
            // The start tick count is later overwritten with the elapsed milliseconds, but only
            // inside the status check.
            int sTickCount = System.Environment.TickCount;

            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.CameraLogOn() Start ip=" + this._hostName);

            // With status Other, no logon is attempted and LogOnInfo is left as it is.
            if (this._healthCheckStatus != HealthCheckStatus.Other)
            {
                // UID取得
                if (string.IsNullOrEmpty(this.LogOnInfo.Uid))
                {
                    // A fresh UID is requested only when none is cached. The returned object
                    // replaces LogOnInfo completely.
                    this.LogOnInfo = LogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password, _proxyName, _proxyPort, _proxySetting);
                }
                else
                {
                    // A cached UID is treated as valid without contacting the camera. Only the
                    // result is set to Ok.
                    this.LogOnInfo.Result = LogOnResult.Ok;
                }
                int eTickCount = System.Environment.TickCount;
                sTickCount = eTickCount - sTickCount;
            }
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.CameraLogOn() End ip=" + this._hostName + ", ★Time=" + sTickCount);
        }

        /// <summary>
        /// ログオフ処理を行います。
        /// </summary>
        public void CameraLogOff()
        {
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.CameraLogOff() Start ip=" + this._hostName);

            // The camera is asked to release the UID only when one exists and the status is not
            // Other.
            if (this._healthCheckStatus != HealthCheckStatus.Other && !string.IsNullOrEmpty(_logOnInfo.Uid))
            {
                LogOnCgiSender.ReleaseCameraUId(_hostName, _httpPort, _userName, _password, _logOnInfo.Uid, _proxyName, _proxyPort, _proxySetting);
            }

            // Local logon data is cleared in every case, even when no release request was sent.
            _logOnInfo.CameraDataClear();
            APLog.Print("SelviBex", APLog.LogLevel.Info, "SelviBexComponent.CameraLogOff() End ip=" + this._hostName);
        }

        /// <summary>
        /// UID取得リトライを開始します。
        /// </summary>
        /// <param name="result">カメラログオン結果。</param>
        public void StartRetryUId(LogOnResult result)
        {
            // Clearing the UID makes the next CameraLogOn request a new one instead of reusing the
            // lost session.
            if (this._healthCheckStatus != HealthCheckStatus.Other)
            {
                this.LogOnInfo.Uid = System.String.Empty;
                _logOnRetry.StartLogOnRetry(result);
            }
        }

        /// <summary>
        /// UID取得リトライを停止します。
        /// </summary>
        public void StopRetryUId()
        {
            // There is no status check here. The call needs _logOnRetry to be non-null, so it must
            // come after Load and before Dispose.
            _logOnRetry.StopLogOnRetry();
        }

        /// <summary>
        /// ログメッセージIDを編集。
        /// </summary>
        /// <param name="result">ログオン結果。</param>
        /// <returns>ログメッセージID。</returns>
        private static string GetMessageId(LogOnResult result)
        {
            // Maps a logon result to a message id. NG, Timeout and any unlisted value give an
            // empty string, which FireNetworkErrorEvent treats as "do not log".
            switch (result)
            {
                case LogOnResult.Ok:
                    return "NW_LOG_CAMERAUID_OK";

                case LogOnResult.UserAttestationError:
                    return "NW_LOG_CAMERAUSER_ERR";

                case LogOnResult.PortCompositeError:
                    return "NW_LOG_PORT_COMPOSITE";

                case LogOnResult.NG:
                case LogOnResult.Timeout:
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// 機器IDから機器情報を取得
        /// </summary>
        /// <param name="equipmentId"></param>
        private void ReadDbInfo(int equipmentId)
        {
            // 機器情報を取得
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            EquipmentModel model;
            // The equipment record supplies the per-device flag that turns the proxy on or off.
            equipmentInfo.GetEquipmentInfo(equipmentId, out model);

            #region HTTP(Proxy)設定

            // 機器設定
            this._proxySetting = model.UseHttpFlag;    // Proxy設定(0:しない 1:する)

            // システム設定
            SystemSetting systemSetting = new SystemSetting();
            SystemSettingModel systemSettingModel;
            systemSetting.GetSystemSetting(out systemSettingModel);

            // Proxy設定
            if (this._proxySetting == true)
            {
                // A null proxy address is replaced with an empty string. When the proxy flag is
                // off, the proxy name and port are not touched.
                this._proxyName = systemSettingModel.HttpProxyAddress;
                if (this._proxyName == null)
                {
                    this._proxyName = String.Empty;
                }
                this._proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            #endregion HTTP(Proxy)設定

            // カメラ件数取得
            Camera camera = new Camera();
            Collection<CameraModel> models = new Collection<CameraModel>();

            // カメラ情報を取得し設定
            if (camera.GetCameraList(equipmentId, out models) == 0)
            {
                // Each camera in the list overwrites the same fields, so with several cameras the
                // last one wins. If the list call does not return 0, the fields keep their earlier
                // values.
                foreach (CameraModel cameraModel in models)
                {
                    this._hostName = cameraModel.IPAddress;
                    this._httpPort = cameraModel.HttpPortNo;
                    this._cameraFrameRate = cameraModel.FrameRate;
                    this._cameraId = cameraModel.CameraId;
                }
            }
        }

        /// <summary>
        /// レコーダ配下カメラの場合に、機器情報、カメラ情報を設定する
        /// </summary>
        /// <param name="cameraId"></param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            // カメラ情報を取得し設定
            Camera camera = new Camera();
            CameraModel cameraModel = null;
            // Fields are set only on a 0 return. Unlike ReadDbInfo, this path also sets the user
            // name and password from the camera record.
            if (camera.GetCameraInfo(cameraId, out cameraModel) == 0)
            {
                this._cameraId = cameraId;
                this._hostName = cameraModel.IPAddress;
                this._httpPort = cameraModel.HttpPortNo;
                this._userName = cameraModel.CameraLogId;
                this._password = cameraModel.CameraLogPass;
                this._cameraFrameRate = cameraModel.FrameRate;
            }
        }

        #endregion メソッド

        #region IDisposable メンバー

        public void Dispose()
        {
            // Releases the retry helper, then suppresses finalization as the standard dispose
            // pattern requires.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only managed cleanup happens here, and only when called from Dispose().
            if (disposing)
            {
                if (_logOnRetry != null)
                {
                    _logOnRetry.Dispose();
                    // Setting the field to null makes a second Dispose do nothing. After this,
                    // StartRetryUId or StopRetryUId would fail on the null field.
                    _logOnRetry = null;
                }
            }
        }

        #endregion
    }
}

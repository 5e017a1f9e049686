/*
 * Manages one encoder: it loads the encoder's connection settings and per-channel state, logs
 * channels on, and turns video-player errors into network-fault events. Load must run first,
 * because it fills the host, port, proxy values and EncoderChDictionary, keyed by channel, that
 * every later call reads. Players made by NewVideoActiveX send their Err events to activeX_Err,
 * which sets the channel's LogOnInfo.Result and calls FireNetworkErrorEvent; that method turns the
 * result into a message id, may write a fault log row and raises the event. LogOnAutoStart shares
 * multicast logon results between calls through MultiAutoLogOnInfoManager, keyed by equipment id,
 * stream type and camera id. The base class's _healthCheckStatus gates error handling and logon:
 * while it is Error, player errors are only logged and no logon CGI is sent.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    ///  Nt304コンポーネントクラスの定義
    /// </summary>
    public class Nt304Component : IndependEquipment ,IDisposable
    {

        #region 定数宣言

        /// <summary>
        /// Error codes that activeX_Err switches on; any code not listed here falls to the default
        /// case and only produces the start and end log lines.
        /// </summary>
        private const int MULTIPORT_SAME = 35;
        private const int UNIPORT_SAME = 36;
        private const int KEEPALIVE_LOST = 2011;
        private const int CAMCONNECT_LOST = 2012;
        private const int ERR_HTTP_START = 2013;
        private const int ERR_VIDEO_LOSS = 2021;
        /// <summary>
        /// The eight codes from 3001 to 3008 all share one case and map to ActivexRtspError.
        /// </summary>
        private const int ERR_RTSP_3001 = 3001;
        private const int ERR_RTSP_3002 = 3002;
        private const int ERR_RTSP_3003 = 3003;
        private const int ERR_RTSP_3004 = 3004;
        private const int ERR_RTSP_3005 = 3005;
        private const int ERR_RTSP_3006 = 3006;
        private const int ERR_RTSP_3007 = 3007;
        private const int ERR_RTSP_3008 = 3008;
        /// <summary>
        /// HealthCheck時間
        /// </summary>
        public const int HealthCheckTime = 30;

        /// <summary>
        /// Httpタイムアウト時間
        /// </summary>
        public const int HttpTimeout = 15;

        #endregion

        #region 変数宣言
        /// <summary>
        /// ActiveXタイムアウト発生時刻
        /// </summary>
        private Dictionary<int, DateTime> _activexErrorTime = new Dictionary<int, DateTime>();
        ///<summary>
        /// ActiveX映像無し障害発生時刻
        /// </summary>
        private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();
        /// <summary>
        /// エンコーダチャンネル情報ディクショナリ
        /// </summary>
        private Dictionary<int, EncoderChInfo> _encoderChInfoDictionary = new Dictionary<int, EncoderChInfo>();

        #endregion

        /// <summary>
        /// 画質・品質情報ディクショナリプロパティ
        /// </summary>
        public Dictionary<int, EncoderChInfo> EncoderChDictionary
        {
            // Returns the live dictionary, not a copy, so callers that add or remove entries
            // change this component's own channel state. activeX_Err looks entries up by the
            // player's ChannelNo, so the keys must be channel numbers.
            get { return _encoderChInfoDictionary; }
        }

        /// <summary>
        /// 音声再生機能情報
        /// </summary>
        private bool _audioSetting;
        /// <summary>
        /// 音声再生機能情報プロパティ
        /// </summary>
        public bool AudioSetting
        {
            // Read once from the registry during Load, where a nonzero AudioLivePlay value gives
            // true; it stays false until Load has run.
            get { return _audioSetting; }
        }

        /// <summary>
        /// DualStreamInternet Mode プロパティ
        /// </summary>
        private string _cameraInternetModeSetting;
        /// <summary>
        /// DualStreamInternet Mode 設定プロパティ
        /// </summary>
        public string CameraInternetModeSetting
        {
            // Holds the raw string from the equipment type's CameraInternetMode info, or null
            // before Load.
            get { return _cameraInternetModeSetting; }
        }

        /// <summary>
        /// エンコーダ種別情報プロパティ
        /// </summary>
        public Lorvolin.Bus.Asx.FW.Equipments.EquipmentType EquipmentType
        {
            // The value comes from the base class; NewVideoActiveX uses the same field to create
            // player controls.
            get { return _equipmentType; }
        }

        /// <summary>
        /// 初期処理（機器起動時に呼ばれる）
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器種別情報</param>
        /// <param name="version">バージョン</param>
        public override void Load(int id, FW.Equipments.EquipmentType equipmentType, string version)
        {
            //独立した機器の場合
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                // Standalone equipment is loaded under its own id, and ReadDbInfo then reads the
                // proxy settings and every camera row of that equipment.
                base.Load(id, equipmentType, version);
                ReadDbInfo(id);
            }
            //レコーダに紐付いた機器の場合
            else
            {
                //親機器IDを取得する
                int parentId = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.GetParentEquipmentId(id);
                // An encoder under a recorder is loaded against the parent recorder's id, with
                // "Encoder" and its own id passed along. Only one camera row is read, and the id
                // is used as the camera id.
                base.Load(parentId, equipmentType, version, "Encoder", id);
                ReadDbInfoForUnderRecorder(id);
            }

            //音声再生機能情報
            _audioSetting = Convert.ToBoolean(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay"));

            //DualStreamInternet Mode 取得
            _cameraInternetModeSetting = equipmentType.GetInfo("CameraInternetMode");

        }


        /// <summary>
        /// ActiveX新規作成処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">機器情報</param>
        /// <returns>WebMediaActiveX</returns>
        public override Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            //ActiveXの作成
            WebMediaActiveX webMedia = (WebMediaActiveX)_equipmentType.NewControl(type);
            // Equipment and camera ids travel with the player. activeX_Err later reads the
            // player's ChannelNo to find the channel entry, so that number must match a key in
            // EncoderChDictionary.
            webMedia.EquipmentId = _equipmentId;
            // The camera id given here is stored on the player only; the error handler takes its
            // camera id from the EncoderChInfo entry.
            webMedia.CameraId = cameraId;
            //ビデオ不達情報デバッグモード設定
            webMedia.ShowStreamStatus = FW.Common.ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
            //ActiveXイベントハンドラ登録
            webMedia.Err += new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);

            // The cast at the top assumes the control created for this type is a WebMediaActiveX;
            // the returned player sends its Err events to this component.
            return webMedia;
        }
        /// <summary>
        /// ActiveXエラーイベント受信処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void activeX_Err(object sender, AxWEBMEDIALib._DWebMediaEvents_ErrEvent e)
        {
            // The dictionary lookup that follows uses the sender's channel number, so a player
            // must belong to one of this component's channels.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode.ToString());

            //ch毎のエンコーダチャンネル情報インスタンスを抜き出す
            EncoderChInfo encoderInfo = EncoderChDictionary[(int)((WebMediaActiveX)sender).ChannelNo];
            //ヘルスチェック情報でエラーホストでないヘルスチェックの場合
            if (_healthCheckStatus != HealthCheckStatus.Error)
            {
                // Each case sets LogOnInfo.Result before firing, because FireNetworkErrorEvent
                // builds its message id from that result. Writing the result here also changes the
                // channel state that LogOn and the retry logic see afterwards.
                switch (e.errCode)
                {
                    //ストリームタイプ違いエラー
                    case MULTIPORT_SAME:
                    case UNIPORT_SAME:
                        // PortCompositeError maps to NW_LOG_PORT_COMPOSITE, so every occurrence
                        // writes a fault log row as well as raising the event.
                        encoderInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
                        FireNetworkErrorEvent(NetworkErrorStatus.Continued, encoderInfo);
                        break;
                    //認証エラー
                    case KEEPALIVE_LOST:
                        // NG maps to an empty message id in GetMessageId, so this raises the event
                        // with no message and writes no log row.
                        encoderInfo.LogOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.Continued, encoderInfo);
                        break;
                    //タイムアウト障害
                    case CAMCONNECT_LOST:
                        {
                            // One timestamp is taken and used both for the comparison and as the
                            // stored time, so the two cannot differ.
                            DateTime occurrenceTime = DateTime.Now;

                            if (_activexErrorTime.ContainsKey(encoderInfo.CameraId))
                            {
                                // Times are kept per camera id rather than per channel, so two
                                // channels that share a camera id share one window.
                                TimeSpan occurrenceTimeSpan = occurrenceTime - _activexErrorTime[encoderInfo.CameraId];
                                // The 75-second window is fixed here and does not depend on the
                                // HealthCheckTime or HttpTimeout constants.
                                long timeOutInterval = 75;
                                APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component 計算時刻=" + timeOutInterval.ToString() + "発生時刻差=" + occurrenceTimeSpan.TotalSeconds.ToString());
                                // A repeat within 75 seconds of the previous CAMCONNECT_LOST for
                                // the same camera raises Timeout; the first occurrence only
                                // records the time, so a single isolated loss never fires.
                                // Example: losses at 0 s and 60 s fire on the second, losses at 0
                                // s and 90 s do not.
                                if (occurrenceTimeSpan.TotalSeconds <= timeOutInterval)
                                {
                                    // Timeout also maps to an empty message id, so even a repeated
                                    // loss only raises the event and writes no log row.
                                    encoderInfo.LogOnInfo.Result = LogOnResult.Timeout;
                                    FireNetworkErrorEvent(NetworkErrorStatus.Continued, encoderInfo);
                                }
                                // The stored time is refreshed on every repeat, so the 75-second
                                // window slides from the latest loss rather than the first one.
                                _activexErrorTime[encoderInfo.CameraId] = occurrenceTime;
                            }
                            else
                            {
                                // The first loss for a camera fires nothing; it only starts the
                                // window.
                                _activexErrorTime.Add(encoderInfo.CameraId, occurrenceTime);
                            }
                            break;
                        }
                    //映像クリア
                    case ERR_HTTP_START:
                        {
                            // Here the sender is used directly, because this case acts on the
                            // player and not on the channel's logon state.
                            WebMediaActiveX webMedia = (WebMediaActiveX)sender;
                            // Turning off last-image retention before ClearImage makes the player
                            // show a blank frame instead of holding the last picture.
                            webMedia.LeaveImageEnable = 0;
                            // No result is set and no event is raised for this code; it only
                            // clears the picture.
                            webMedia.ClearImage();
                            break;
                        }
                    //映像なし障害
                    case ERR_VIDEO_LOSS:
                        {
                            // The flag is false for a repeat inside the window, which blanks the
                            // message id below, so only the event is raised and no network-fault
                            // log row is written.
                            bool message = CheckFirstVideoLossError(encoderInfo.CameraId);
                            //リアルタイム映像の場合は映像なし障害ログに記録
                            encoderInfo.LogOnInfo.Result = LogOnResult.ActivexVideoLossError;
                            // Result is set to ActivexVideoLossError even when the message is
                            // suppressed, so the channel's LogOnInfo still records the video loss.
                            FireNetworkErrorEvent(NetworkErrorStatus.Continued, encoderInfo, message);

                            break;
                        }
                    //RTSPエラー
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        // These codes map to NW_LOG_CAMERA_TIMEOUT_ERR and, unlike camera-connect
                        // loss and video loss, have no repeat window, so each one writes a log
                        // row.
                        encoderInfo.LogOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.Continued, encoderInfo);
                        break;
                    default:
                        // Other codes change no state.
                        break;
                }
            }
            //エラーホストの場合
            else
            {
                // While the health check reports Error, every code is ignored, including the
                // clear-image case.
                APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode.ToString());
            }
            // The end line is printed on both branches, so each error leaves a start and end pair
            // in the log.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode.ToString());
        }

        /// <summary>
        /// ActiveX障害ログ出力確認処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>raw：ログ出力判断用フラグ</returns>
        private bool CheckFirstVideoLossError(int cameraId)
        {
            //ログ出力フラグ
            bool raw = true;
            //障害発生時刻差が有る場合
            if (_activexVideoLossErrorTime.ContainsKey(cameraId))
            {
                // This is the elapsed time since the previous video loss recorded for this camera.
                TimeSpan dateTimeSpan = DateTime.Now - _activexVideoLossErrorTime[cameraId];
                //インターバルタイム（秒）
                long time = FW.Common.ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;
                // The window in seconds is the VideoLossInterval constant times three. For
                // example, with an interval of 10 the window is 30 s: losses at 0 s and 25 s
                // return false for the second one, and losses at 0 s and 40 s return true.
                APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.CheckFirstVideoLossError() 計算時刻=" + time.ToString() + ", 発生時刻差=" + dateTimeSpan.TotalSeconds.ToString());
                // A gap exactly equal to the window still counts as a repeat, because the
                // comparison is inclusive.
                if (dateTimeSpan.TotalSeconds <= time)
                {
                    // Returning false blanks the message id in FireNetworkErrorEvent.
                    raw = false;
                }
                // Refreshed even when suppressed, so a steady stream of losses closer together
                // than the window keeps the message silent after the first one.
                _activexVideoLossErrorTime[cameraId] = DateTime.Now;
            }
            //初回発生時(障害発生時刻差が無い場合）
            else
            {
                // The first loss for a camera returns true, so its message and log row go through.
                _activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
            }

            // True means the caller should show and log the message; false means the event carries
            // an empty message id.
            return raw;
        }

        /// <summary>
        /// ネットワーク障害通知
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害情報</param>
        /// <param name="encoderInfo">エンコーダチャンネル情報</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo)
        {
            // Callers that use this form always get a message id derived from the result; only the
            // video-loss path passes false.
            FireNetworkErrorEvent(networkErrorInfo, encoderInfo, true);
        }
        /// <summary>
        /// ネットワーク障害通知
        /// </summary>
        /// <param name="networkErrorInfo">ネットワーク障害情報</param>
        /// <param name="encoderInfo">エンコーダチャンネル情報</param>
        /// <param name="message">メッセージ表示フラグ</param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, EncoderChInfo encoderInfo, bool message)
        {
            // The start and end lines are printed even when encoderInfo is null.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.FireNetworkErrorEvent() Start ip=" + _hostName);

            // With a null encoderInfo, neither a log row nor an event is produced.
            if (encoderInfo != null)
            {
                string messageId;
                if (message == true)
                {
                    // The id depends only on the Result already written into the channel's
                    // LogOnInfo.
                    messageId = GetMessageId(encoderInfo.LogOnInfo.Result);
                }
                else
                {
                    // A suppressed message gives the same empty id as a result that has no text.
                    messageId = "";
                }

                // One timestamp is shared by the log row and the event args, so both carry the
                // same time.
                Lorvolin.Bus.Asx.FW.DateLib.AsDateTime nowTime2 = Lorvolin.Bus.Asx.FW.DateLib.AsDateTime.FromNow();

                // An empty id covers both a suppressed message and results mapped to no text, such
                // as NG and Timeout; Ok is also skipped so a successful logon never writes a fault
                // log row.
                if ((messageId != "") && (messageId != "NW_LOG_CAMERAUID_OK"))
                {
                    //NW障害ログ出力
                    Logic.AsDB.LogInfo log = new Logic.AsDB.LogInfo();
                    // The row stores the GMT time with the summer-time flag and time zone, plus
                    // equipment id, camera id and message id.
                    log.AddNetworkErrorLog(nowTime2.Gmt, messageId, _equipmentId, encoderInfo.CameraId, nowTime2.Summertime, nowTime2.TimeZone);
                }

                // The message id is printed whether or not a row was written, so an empty id in
                // this log line means no row.
                APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component ネットワーク障害ログ出力=" + messageId);
                //ネットワーク障害イベント発生
                NetworkErrorEventArgs args = new NetworkErrorEventArgs(_equipmentId, encoderInfo.CameraId, messageId, networkErrorInfo, nowTime2, false);
                // The event is raised whenever encoderInfo is non-null, even for the Ok id and for
                // empty ids that wrote no log row.
                ErrorEventManager.Instance.FireNetworkErrorEvent(args);
            }
            // The end line is printed on every path, including a null encoderInfo.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.FireNetworkErrorEvent() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオン処理
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void LogOn(EncoderChInfo encoderChInfo)
        {
            // 処理時間計測開始
            int startTime = Environment.TickCount;
            // The tick count taken just before is reported in the end line as the elapsed
            // milliseconds.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOn() Start ip=" + _hostName);

            //ヘルスチェック情報でエラーホストでないヘルスチェックの場合
            if (_healthCheckStatus != HealthCheckStatus.Error)
            {
                //一階いログオンが完了していない場合のみログオン処理を行う
                if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                {
                    // The CGI runs only when the channel has no Uid, and the returned LogOnInfo
                    // replaces the channel's object. When the health check is Error this whole
                    // block is skipped and the channel keeps its previous LogOnInfo and Result.
                    encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                        encoderChInfo.ImageFormat, encoderChInfo.JpegResolution, encoderChInfo.StreamType, encoderChInfo.ChNumber,
                        _proxyName, _proxyPort, _proxySetting);
                }
                else
                {
                    // An existing Uid counts as logged on: Result is forced to Ok without
                    // contacting the encoder.
                    encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                }
            }

            // 処理時間計測終了
            int endTime = Environment.TickCount;
            // The TickCount difference is in milliseconds and stays correct across the 32-bit wrap
            // thanks to unchecked subtraction.
            startTime = endTime - startTime;
            // The elapsed milliseconds are printed with the host name.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// ログオン処理(自動起動マルチキャストのみ)
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void LogOnAutoStart(EncoderChInfo encoderChInfo)
        {
            // 処理時間計測開始
            int startTime = Environment.TickCount;
            // The same logon gating as LogOn applies, with a cache check added in front for
            // multicast auto-start.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOnAutoStart() Start ip=" + _hostName);

            //ヘルスチェック情報でエラーホストでないヘルスチェックの場合
            if (_healthCheckStatus != HealthCheckStatus.Error)
            {
                //自動起動マルチキャストの場合
                if (FW.Equipments.MultiAutoLogOnInfoManager.Instance.Search(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString()) == false)
                {
                    //既にログオン結果があるかもしれないので確認する
                    if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                    {
                        // Runs only on a cache miss with no Uid yet; the returned LogOnInfo
                        // replaces the channel's object.
                        encoderChInfo.LogOnInfo = EncoderLogOnCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                            encoderChInfo.ImageFormat, encoderChInfo.JpegResolution, encoderChInfo.StreamType, encoderChInfo.ChNumber,
                            _proxyName, _proxyPort, _proxySetting);
                    }
                    else
                    {
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                    }

                    // Only an Ok unicast or multicast logon continues; caching is limited to the
                    // multicast case.
                    if ((encoderChInfo.LogOnInfo.Result == LogOnResult.Ok) &&
                        (encoderChInfo.LogOnInfo.Delivery == Delivery.Multicast))
                    {
                        // Only a successful multicast logon with a non-None multicast auto setting
                        // is cached, so later channels on the same stream reuse it.
                        if (MulticastAutoCheck(encoderChInfo))
                        {
                            // Key parts are turned into strings, so the same equipment, stream
                            // type and camera always map to the same entry.
                            FW.Equipments.MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), (LogOnInfo)encoderChInfo.LogOnInfo.Clone());
                        }
                    }
                }
                else
                {
                    // On a cache hit, no logon CGI is sent and the channel takes the stored result
                    // instead.
                    encoderChInfo.LogOnInfo = (LogOnInfo)FW.Equipments.MultiAutoLogOnInfoManager.Instance.GetValue(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                    // The cached object is cloned so that later changes to this channel's
                    // LogOnInfo, such as Clear on log-off, do not alter the shared cache entry.
                    encoderChInfo.LogOnInfo = (LogOnInfo)encoderChInfo.LogOnInfo.Clone();
                }

                //自動起動On CGI有りチェック
                if ((encoderChInfo.LogOnInfo.Result == LogOnResult.Ok) &&
                    (AutoStartOnCgiCheck(encoderChInfo)))
                {
                    // AutoStartOnCgiCheck is evaluated only after the Ok test, and it changes the
                    // multicast mode in LogOnInfo before the CGI is sent.
                    bool ret;
                    // The image format is narrowed to a byte and cast to CompressType, and the
                    // stream type is cast to StreamType, for the auto-start CGI.
                    ret = CameraAutoStartCgiSender.SendCgi(_hostName, _httpPort, _userName, _password,
                         (CompressType)(byte)encoderChInfo.ImageFormat,
                         (StreamType)encoderChInfo.StreamType,
                         _proxyName, _proxyPort, _proxySetting);

                    // A true return counts as success; false is treated as an authentication
                    // failure.
                    if (ret)    //成功
                    {
                        // The cache is refreshed after the CGI with a clone that carries the
                        // updated On or On_image mode.
                        FW.Equipments.MultiAutoLogOnInfoManager.Instance.Add(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), (LogOnInfo)encoderChInfo.LogOnInfo.Clone());
                    }
                    else
                    {
                        // On failure the cache entry is removed so the next auto-start attempt
                        // logs on afresh instead of reusing a stale result.
                        FW.Equipments.MultiAutoLogOnInfoManager.Instance.Delete(_equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                        // This result maps to its own message id in GetMessageId. The mode
                        // switched by AutoStartOnCgiCheck stays in the channel's LogOnInfo.
                        encoderChInfo.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                    }
                }
            }
            // 処理時間計測終了
            int endTime = Environment.TickCount;
            // The elapsed time is measured as in LogOn, with the same unchecked tick difference.
            startTime = endTime - startTime;
            // The end line uses the EncoderLogOn label, the same text as LogOn's end line.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// ログオフ処理
        /// </summary>
        /// <param name="encoderInfo">エンコーダチャンネル情報</param>
        public void LogOff(EncoderChInfo encoderInfo)
        {
            // A null encoderInfo is accepted and only the start and end lines are logged.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOff() Start ip=" + _hostName);

            //ログオフ情報取り出し
            if (encoderInfo != null)
            {
                // The LogOnInfo is cleared in place rather than replaced, so any other holder of
                // the same reference sees the cleared state too.
                encoderInfo.LogOnInfo.Clear();
            }

            // No CGI is sent on log-off; only the local logon state is reset.
            APLog.Print("Nt304", APLog.LogLevel.INFO, "Nt304Component.EncoderLogOff() End ip=" + _hostName);
        }

        /// <summary>
        /// ログオン定期リトライ開始
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StartLogOnRetry(EncoderChInfo encoderChInfo)
        {
            //ヘルスチェック情報でエラーホストでないヘルスチェックの場合
            if (_healthCheckStatus != HealthCheckStatus.Error && encoderChInfo != null)
            {

                //ログオンリトライ開始
                encoderChInfo.LogOnInfo.Uid = string.Empty;
                // The last result is passed on, so the retry can tell which failure it is
                // recovering from.
                encoderChInfo.LogOnRetry.StartLogOnRetry(encoderChInfo.LogOnInfo.Result);
                
            }
        }

        /// <summary>
        /// ログオン定期リトライ停止
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StopLogOnRetry(EncoderChInfo encoderChInfo)
        {
            //エンコーダ情報からログオンリトライ部品を取得して停止
            if (encoderChInfo != null)
            {
                // Stopping ignores the health check status, unlike starting; a null channel is
                // ignored.
                encoderChInfo.LogOnRetry.StopLogOnRetry();
            }
        }

        /// <summary>
        /// 音声状態確認開始
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StartAudioStatus(EncoderChInfo encoderChInfo)
        {
            //エンコーダ情報から音声状態確認部品を取得して開始(取得情報をOCXにセットする)
            encoderChInfo.AudioStatus.StartCgi();
        }

        /// <summary>
        /// 音声状態確認停止
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        public void StopAudioStatus(EncoderChInfo encoderChInfo)
        {
            //エンコーダ情報から音声状態確認部品を取得して停止
            encoderChInfo.AudioStatus.StopCgi();
        }

        /// <summary>
        /// 接続先情報読み込み（独立機器設定の時）
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            //機器内蔵プロキシ取得
            Logic.AsDB.EquipmentInfo equipmentInfo = new Logic.AsDB.EquipmentInfo();
            // The equipment row supplies only the per-equipment proxy flag here.
            Logic.DataModel.OperationDataModel.EquipmentModel data;
            // The model comes back through the out parameter.
            equipmentInfo.GetEquipmentInfo(equipmentId, out data);
            // Proxy name and port are read only when the equipment's own HTTP-proxy flag is set;
            // otherwise they keep their previous values.
            _proxySetting = data.UseHttpFlag;

            //システムプロキシ取得
            Logic.AsDB.SystemSetting systemInfo = new Logic.AsDB.SystemSetting();
            // System-wide settings supply the proxy address and port shared by all equipment.
            Logic.DataModel.OperationDataModel.SystemSettingModel data2;
            // The settings model comes back through the out parameter.
            systemInfo.GetSystemSetting(out data2);
            //プロキシ使用設定がONの場合
            if (_proxySetting)
            {
                // The address comes from the system setting, not from the equipment row; only the
                // on/off flag is per equipment.
                _proxyName = data2.HttpProxyAddress;
                // A null address becomes empty so the logon CGI always receives a string.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                }
                // The port is copied unchanged from the system setting.
                _proxyPort = data2.HttpProxyPortNo;
            }

            //カメラ情報のDB読み込みを行い、情報があったらカメラテーブルのデータをディクショナリへ登録する。
            Logic.AsDB.Camera camera = new Logic.AsDB.Camera();
            // The collection created here is replaced by the out parameter of GetCameraList.
            System.Collections.ObjectModel.Collection<Logic.DataModel.OperationDataModel.CameraModel> cameraCollection = new System.Collections.ObjectModel.Collection<Logic.DataModel.OperationDataModel.CameraModel>();
            // On any result other than SUCCESS the dictionary stays empty and host and port are
            // left unset.
            if (camera.GetCameraList(equipmentId, out cameraCollection) == FW.LogicResult.SUCCESS)
            {
                // Each camera row of this equipment becomes one channel entry.
                foreach (Logic.DataModel.OperationDataModel.CameraModel model in cameraCollection)
                {
                    // Host and port are overwritten for each camera row, so the last row wins;
                    // every channel of one encoder is expected to share one address.
                    _hostName = model.IPAddress;
                    // The HTTP port, like the host, is taken from each row in turn, so the last
                    // row's value remains.
                    _httpPort = model.HttpPortNo;

                    //画質情報インスタンスを作成
                    short channelId = (short)model.ChannelId;
                    // The row's compression type becomes the channel's image format, which the
                    // multicast checks compare with the MPEG4 and H264 values.
                    int imageFormat = model.CompressType;
                    float frameRate = model.FrameRate;
                    int cameraId = model.CameraId;
                    int resolutionType = model.ResolutionType;
                    int streamType = model.StreamType;
                    // Frame rate, resolution and stream type are passed straight from the row.
                    EncoderChInfo encoderInfo = new EncoderChInfo(channelId, imageFormat, frameRate, cameraId, resolutionType, streamType);
                    //独自に作成した部品
                    encoderInfo.LogOnRetry = new LogOnRetry(this, channelId);
                    // The retry and audio components get this component and the channel id.
                    encoderInfo.AudioStatus = new AudioStatusComponent(this, channelId);

                    // Each channel starts with its own LogOnInfo object, which LogOn and
                    // LogOnAutoStart test by its Uid. Dictionary.Add throws if two rows share a
                    // channel id.
                    encoderInfo.LogOnInfo = new LogOnInfo();

                    //ディクショナリに画質インスタンスを追加
                    EncoderChDictionary.Add(channelId, encoderInfo);
                }
            }
        }

        /// <summary>
        /// 接続先情報読み込み（カメライベントから呼ばれた時）
        /// </summary>
        /// <param name="cameraId"></param>
        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            //カメラ情報のDB読み込みを行う
            Logic.AsDB.Camera camera = new Logic.AsDB.Camera();
            // The model is filled only through the out parameter below.
            Logic.DataModel.OperationDataModel.CameraModel model = null;
            // On failure nothing is read and the dictionary stays empty.
            if (camera.GetCameraInfo(cameraId, out model) == FW.LogicResult.SUCCESS)
            {
                // Host and port come from the camera row itself, because there are no proxy
                // settings on this path.
                _hostName = model.IPAddress;
                _httpPort = model.HttpPortNo;
                // Logon credentials are read from the camera row; the standalone path does not set
                // them.
                _userName = model.CameraLogId;
                _password = model.CameraLogPass;

                //画質情報インスタンスを作成
                short channelId = (short)model.EncChannelId;
                // The image format is taken from FtpPortNo for a camera under a recorder.
                int imageFormat = model.FtpPortNo;
                // Frame rate, resolution and stream type are copied from the camera row.
                float frameRate = model.FrameRate;
                int resolutionType = model.ResolutionType;
                int streamType = model.StreamType;
                // The cameraId argument, not a column of the row, becomes the channel's camera id.
                EncoderChInfo encoderInfo = new EncoderChInfo(channelId, imageFormat, frameRate, cameraId, resolutionType, streamType);
                //独自に作成した部品
                encoderInfo.LogOnRetry = new LogOnRetry(this, model.ChannelId);
                // The retry and audio components and the dictionary key use model.ChannelId, while
                // the EncoderChInfo itself is built with EncChannelId.
                encoderInfo.AudioStatus = new AudioStatusComponent(this, model.ChannelId);

                // This single channel starts with its own LogOnInfo, like each channel read on the
                // standalone path.
                encoderInfo.LogOnInfo = new LogOnInfo();

                //ディクショナリに画質インスタンスを追加
                EncoderChDictionary.Add(model.ChannelId, encoderInfo);
            }
        }

        /// <summary>
        /// 表示メッセージ決定
        /// </summary>
        /// <param name="result">ログオン結果</param>
        /// <returns>表示メッセージ</returns>
        private static string GetMessageId(LogOnResult result)
        {
            // An empty result tells FireNetworkErrorEvent to skip the log row.
            string outMessage;

            // Maps each logon result to a message id; the same id goes into the log row and the
            // event.
            switch (result)
            {
                case LogOnResult.Ok:
                    {
                        // FireNetworkErrorEvent filters this id from logging but still sends it in
                        // the event.
                        outMessage = "NW_LOG_CAMERAUID_OK";
                        break;
                    }
                case LogOnResult.NG:
                    //カメラ不達はポップアップしない
                    {
                        // Camera-unreachable (NG) gets no message id.
                        outMessage = "";
                        break;
                    }
                case LogOnResult.UserAttestationError:
                    {
                        outMessage = "NW_LOG_CAMERAUSER_ERR";
                        break;
                    }
                case LogOnResult.PortCompositeError:
                    {
                        outMessage = "NW_LOG_PORT_COMPOSITE";
                        break;
                    }
                case LogOnResult.UserExcess:
                    {
                        outMessage = "NW_LOG_EXCESS_ERR";
                        break;
                    }
                case LogOnResult.StreamTypeMismatchError:
                    {
                        outMessage = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                        break;
                    }
                case LogOnResult.StreamTypeOffError:
                    {
                        outMessage = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                        break;
                    }
                case LogOnResult.CHError:
                    {
                        outMessage = "NW_LOG_CH_ERR";
                        break;
                    }
                case LogOnResult.JpegD1Error:
                    {
                        outMessage = "NW_LOG_JPEG_D1_ERR";
                        break;
                    }
                //NetworkErrorServiceでは処理されない
                case LogOnResult.Timeout:
                    {
                        // Timeout gets an empty id, so repeated camera-connect losses only raise
                        // the event.
                        outMessage = "";
                        break;
                    }
                case LogOnResult.ActivexVideoLossError:
                    {
                        outMessage = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                        break;
                    }
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    {
                        outMessage = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                        break;
                    }
                case LogOnResult.ActivexRtspError:
                    {
                        // RTSP errors share the camera-timeout message id.
                        outMessage = "NW_LOG_CAMERA_TIMEOUT_ERR";
                        break;
                    }
                default:
                    // Any result not listed above gives an empty id, so no log row.
                    outMessage = "";
                    break;
            }
            return outMessage;
        }

        /// <summary>
        /// マルチキャスト動作チェック
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        /// <returns>マルチキャスト動作をする場合はtrue</returns>
        private bool MulticastAutoCheck(EncoderChInfo encoderChInfo)
        {
            // ImageFormat is stored as an int and compared with the enum values cast to int.
            if (encoderChInfo.ImageFormat == (int)ImageFormat.MPEG4)
            {
                // Stream types 2 and 3 select the first and second setting of each format; any
                // other stream type or format returns false.
                if (encoderChInfo.StreamType == 2)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if (encoderChInfo.ImageFormat == (int)ImageFormat.H264)
            {
                if (encoderChInfo.StreamType == 2)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            // Formats other than MPEG4 and H264, and stream types other than 2 and 3, reach this
            // line.
            return false;
        }

        /// <summary>
        /// 自動起動ONCGIを送信するか判定
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        /// <returns>自動起動ONCGI送信する場合はtrue</returns>
        private bool AutoStartOnCgiCheck(EncoderChInfo encoderChInfo)
        {
            // Unlike MulticastAutoCheck, this method changes the LogOnInfo it inspects.
            if (encoderChInfo.ImageFormat == (int)ImageFormat.MPEG4)
            {
                if (encoderChInfo.StreamType == 2)
                {
                    switch (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1)
                    {
                        // CGI送信処理が必要
                        case MultiAutoSetting.None:
                            // None becomes On and Off_image becomes On_image before the CGI is
                            // sent, so a second call for the same stream returns false and the CGI
                            // is not sent again.
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On;
                            return true;
                        // CGI送信処理が必要
                        case MultiAutoSetting.Off_image:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 = MultiAutoSetting.On_image;
                            return true;
                        // On, On_image and any other mode need no CGI.
                        default:
                            break;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    switch (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2)
                    {
                        // CGI送信処理が必要
                        case MultiAutoSetting.None:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On;
                            return true;
                        // CGI送信処理が必要
                        case MultiAutoSetting.Off_image:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 = MultiAutoSetting.On_image;
                            return true;
                        default:
                            break;
                    }
                }
            }
            else if (encoderChInfo.ImageFormat == (int)ImageFormat.H264)
            {
                if (encoderChInfo.StreamType == 2)
                {
                    switch (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1)
                    {
                        // CGI送信処理が必要
                        case MultiAutoSetting.None:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                            return true;
                        // CGI送信処理が必要
                        case MultiAutoSetting.Off_image:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                            return true;
                        default:
                            break;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    switch (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2)
                    {
                        // CGI送信処理が必要
                        case MultiAutoSetting.None:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                            return true;
                        // CGI送信処理が必要
                        case MultiAutoSetting.Off_image:
                            encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                            return true;
                        default:
                            break;
                    }
                }
            }
            // False means no CGI; the mode fields are left unchanged in that case.
            return false;
        }

        /// <summary>
        /// マルチキャスト音声設定チェック
        /// </summary>
        /// <param name="encoderChInfo">エンコーダチャンネル情報</param>
        /// <returns>マルチキャスト音声設定がONまたは、マルチキャスト音声の設定が取れていない場合はtrue</returns>
        public bool MulticastAutoAudioCheck(EncoderChInfo encoderChInfo)
        {
            // Off_image and On_image give false here, so only On or a mode not yet set counts as
            // audio on.
            if (encoderChInfo.ImageFormat == (int)ImageFormat.MPEG4)
            {
                if (encoderChInfo.StreamType == 2)
                {
                    // None also counts as audio-on, because the multicast audio setting has not
                    // been obtained yet.
                    if ((encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.On) ||
                        (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_1 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    if ((encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.On) ||
                        (encoderChInfo.LogOnInfo.MultiAutoSettingMode_Mpeg_2 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
            }
            else if (encoderChInfo.ImageFormat == (int)ImageFormat.H264)
            {
                if (encoderChInfo.StreamType == 2)
                {
                    if ((encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On) ||
                        (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
                else if (encoderChInfo.StreamType == 3)
                {
                    if ((encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On) ||
                        (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.None))
                    {
                        return true;
                    }
                }
            }
            // Formats other than MPEG4 and H264, and stream types other than 2 and 3, report audio
            // off.
            return false;
        }

        #region メソッド
        /// <summary>
        /// 独自OFF処理
        /// </summary>
        public void Dispose()
        {
            // Releases every channel's components, then stops the garbage collector from calling a
            // finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 独自OFF処理
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose call reaches the cleanup; with false nothing is released.
            if (disposing)
            {
                // Entries stay in the dictionary; only their components are released and set to
                // null.
                foreach (EncoderChInfo encoder in EncoderChDictionary.Values)
                {
                    // AudioStatus is disposed only inside the LogOnRetry check; both are set
                    // together when the database is read, so a non-null LogOnRetry implies
                    // AudioStatus exists.
                    if (encoder.LogOnRetry != null)
                    {
                        // Setting the fields to null after disposing makes a second Dispose skip
                        // this channel.
                        encoder.AudioStatus.Dispose();
                        encoder.AudioStatus = null;
                        encoder.LogOnRetry.Dispose();
                        encoder.LogOnRetry = null;
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Drives one live video player control for an Np1000 device, from log-on to log-off. StartLive
 * logs on through the equipment object, fills in audio status, hands the player to the one setup
 * method that matches the delivery type, sets the decode size from the screen count, starts
 * playback and, on single-screen layouts, sets up motion detection. Each setup method writes
 * ports, timeouts and stream URLs taken from the equipment's LogOnInfo, so they run only after a
 * log-on whose result is Ok. StopLive undoes this in a fixed order and decides whether log-on
 * retry should run. GetIpaddr turns host names into address strings before any URL is built.
 */
using System;
using System.Windows.Forms;

using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// Keeps no state of its own apart from the equipment reference. Log-on data, audio status and
    /// retry timers all live on that object, so two instances built on the same equipment share
    /// them.
    /// </summary>
    public class LiveComponent:ILive,ICommand
    {
        #region 定数

        /// <summary>
        /// Used as the application identifier for both video and audio. It is also the query key in
        /// the RTP audio send and stop URLs, followed by the send UDP port: for example, a port of
        /// 5000 appends &amp;my_port=5000 to those URLs.
        /// </summary>
        private const string PORT_CAMERA = "my_port";
        /// <summary>
        /// This value serves as the retry interval, the HTTP timeout and the microphone volume, so
        /// changing it changes all three.
        /// </summary>
        public const int  ActiveXRetryTime = 10;
        /// <summary>
        /// A negative retry count is handed to the player as it stands.
        /// </summary>
        public const int ActiveXRetryCount = -1;
        private const string CATEGORY_TYPE_AUDIO = "audio";
        /// <summary>
        /// Passed to the permission check in StartLive. Motion detection and drag zoom are set up
        /// only when this category is allowed and the layout has a single screen.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        #endregion

        #region フィールド

        /// <summary>
        /// Set once by the constructor and never replaced. Every method reads the host,
        /// credentials, proxy values, settings and LogOnInfo through this reference.
        /// </summary>
        private Np1000Component _equipment;
        
        #endregion

        #region コンストラクタ

        /// <summary>
        /// The argument must be an Np1000Component. Any other IEquipment fails the cast with
        /// InvalidCastException. Null passes the cast and fails later with NullReferenceException,
        /// when StartLive or StopLive first reads HostName for its log line.
        /// </summary>
        public LiveComponent(IEquipment equipment)
        {
            _equipment = (Np1000Component)equipment;
        }

        #endregion

        #region メソッド

        #region ライブ

        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            // Start tick for the total duration logged at the end. The player's own StartLive call
            // is timed separately further down.
            int _startLiveStartTime = System.Environment.TickCount;
            // The argument checks run before anything is changed, so a null array leaves the
            // player status, the retry state and the log-on untouched.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // An empty array, or one holding two or more players, throws here. Each call therefore
            // configures exactly one control.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // The status is marked before log-on, so it stays StartLive even when log-on fails
            // below.
            activeX[0].Status = VideoActiveXStatus.StartLive;

            // Any pending retry is cancelled before logging on, so a retry timer cannot start a
            // second log-on alongside this one.
            _equipment.StopLogOnRetry();

            // The branch below reads LogOnInfo.Result straight after this call. Every port, UID,
            // address, audio mode and delivery value used by the setup methods is also read from
            // LogOnInfo.
            _equipment.LogOn();

            // On failure no player property is set, but the method still returns true. The caller
            // learns of the failure only through the network error event fired below.
            if (_equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // ActiveXコントロール取得
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;                

                // 音声設定
                if (_equipment.AudioSetting && activeX[0].AudioPossibleScreen)
                {
                    // Audio status is filled in only for the screen that shows the audio icon, but
                    // the player's audio mode below is set for every screen that may play audio.
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        // Only Multicast, AutoUnicast, ManualUnicast and DualJpeg change audio
                        // status here. MulticastJpeg, or any other value, falls to the default
                        // case and leaves AudioStatus as it was.
                        switch (_equipment.LogOnInfo.Delivery)
                        {
                            // For multicast, the camera's audio mode is copied and marked Success
                            // whatever that mode is, with no status polling, even for modes that
                            // would send audio.
                            case Delivery.Multicast:
                                _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.none;
                                _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Success;
                                break;
                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                // For unicast and JPEG delivery, receive-only audio is marked as
                                // ready at once. Any other mode polls the camera through
                                // StartAudioStatus to find whether sending is allowed.
                                if (_equipment.LogOnInfo.AudioMode == AudioMode.In)
                                {
                                    // These three assignments are the same ones the multicast
                                    // branch makes, so receive-only audio ends in the same state
                                    // under every delivery type that sets it.
                                    _equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.none;
                                    _equipment.AudioStatus.AudioInfo.AudioMode = _equipment.LogOnInfo.AudioMode;
                                    _equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.Success;
                                }
                                else
                                {
                                    // 音声ステータス開始
                                    _equipment.StartAudioStatus();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // In and Inout both map to 0, and so does an unknown mode. Sync, Out and
                    // Notsupport map to 1.
                    switch (_equipment.LogOnInfo.AudioMode)
                    {
                        case AudioMode.In:
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Inout:
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Sync:
                        case AudioMode.Out:
                        case AudioMode.Notsupport:
                            webVideoCtrl.AudioMode = 1;
                            break;
                        default:
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // Reached when audio is off in the settings or this screen may not play audio.
                    // The player gets the same audio mode value that In and Inout use, and
                    // AudioStatus is not changed.
                    webVideoCtrl.AudioMode = 0;
                }

                // カメラインターネットモード
                int _cameraInternetModeNum = ConstantManager.Instance.GetAsInt("CameraInternetmode");

                // No default case: a Delivery value not listed leaves the player without stream
                // URLs, and StartLive is still called below.
                switch (_equipment.LogOnInfo.Delivery)
                { 
                    // Each delivery type runs exactly one setup method. Each method overwrites the
                    // properties it lists, but any player property it does not set keeps the value
                    // the control already held.
                    case Delivery.Multicast:
                        SetWebVideoMulticast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;
                    case Delivery.AutoUnicast:
                        // Only automatic unicast receives the internet mode number read from
                        // ConstantManager above. The other setup methods never consult that
                        // constant.
                        SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, _cameraInternetModeNum);
                        break;
                    case Delivery.ManualUnicast:
                        SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;
                    case Delivery.DualJpeg:
                        // DualJpeg also needs the screen count, because it chooses both the JPEG
                        // frame rate and the resolution string from it.
                        SetWebVideoDualJPEG(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                        break;
                }

                webVideoCtrl.EleZoom = 1;

                // Digest認証を反映する
                if (String.IsNullOrEmpty(_equipment.UserName))
                {
                    // A null or empty user name turns authentication off and passes empty
                    // credentials. Any other name is passed with the stored password and the flag
                    // set to true.
                    webVideoCtrl.SetUserAuth("", "", false);
                }
                else
                {
                    webVideoCtrl.SetUserAuth(_equipment.UserName, _equipment.Password, true);
                }

                // 受信処理サイズ。ライブ画像表示枠サイズに合わせる
                #region 受信処理サイズ。ライブ画像表示枠サイズに合わせる
                if (screenNumber == 1)
                {
                    // ImageFormat is read back from the control after the delivery setup above, so
                    // this decode size depends on what that setup chose. Only DualJpeg sets a
                    // different format in the shown code.
                    if (webVideoCtrl.ImageFormat == 2)
                    {
                        // Worked values: one screen gets 1280x960 when ImageFormat reads 2, and
                        // 640x480 otherwise. Four screens get 640x480. Any other count, such as 9,
                        // 16 or an unexpected 0, gets 320x240.
                        webVideoCtrl.MPEG4DecWidth = 1280;
                        webVideoCtrl.MPEG4DecHeight = 960;
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecWidth = 640;
                        webVideoCtrl.MPEG4DecHeight = 480;
                    }

                }
                else if (screenNumber == 4)
                {
                    webVideoCtrl.MPEG4DecWidth = 640;
                    webVideoCtrl.MPEG4DecHeight = 480;
                }
                else
                {
                    webVideoCtrl.MPEG4DecWidth = 320;
                    webVideoCtrl.MPEG4DecHeight = 240;
                }
                #endregion

                // MPEG4デコードモード
                webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);

                webVideoCtrl.RecorderType = 0; // 映像には録画操作を含まない

                APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");
                // These ticks bracket only the control's StartLive, so the log separates the
                // player's own start time from the log-on and setup time measured by the outer
                // ticks.
                int _webVideoCtrlStartLiveTimeFrom = System.Environment.TickCount;

                // ライブ開始
                webVideoCtrl.StartLive();

                // Elapsed milliseconds of the player start. For example, ticks of 5000 and 5400
                // log time=400.
                int _webVideoCtrlStartLiveTimeTo = System.Environment.TickCount;
                _webVideoCtrlStartLiveTimeTo -= _webVideoCtrlStartLiveTimeFrom;
                APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + _webVideoCtrlStartLiveTimeTo);

                // Only single-screen layouts with control permission get motion detection and drag
                // zoom; multi-screen layouts leave these untouched here.
                if (screenNumber == 1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                {
                    // Only these catalog names get the motion detection setup; any other model
                    // string skips the whole block, so a new model with motion detection must be
                    // added here.
                    if (_equipment.EquipmentType.CatalogName == "IND_NS202A" ||
                        _equipment.EquipmentType.CatalogName == "IND_NS950" ||
                        _equipment.EquipmentType.CatalogName == "NS202A" ||
                        _equipment.EquipmentType.CatalogName == "NS95x")
                    {
                        // VMD機能を有効に設定する
                        if (activeX[0].Monitor == Monitor.Smart && !activeX[0].Sequence)
                        {
                            // Motion detection is enabled only for a Smart monitor (the value 1 in
                            // the Monitor class) that is not in sequence display. In every other
                            // case it is set to 0 explicitly, so a value left from an earlier
                            // start on the same control does not carry over.
                            webVideoCtrl.VmdEnable = 1;
                        }
                        else
                        {
                            webVideoCtrl.VmdEnable = 0;
                        }
                        // 注) このタイミングでは矩形は取得できない（矩形追加と同時にVMDを有効にすると矩形が取得できない）
                        // VMDのパターンを固定にし、変化量閾値で設定する
                        webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);

                        // ドラッグズーム有効
                        activeX[0].DragZoomEnable = true;
                    }
                }
            }
            else
            {
                // Logs the failing LogOnResult, such as UserAttestationError or Timeout, before
                // the error event is raised. StopLive later reads that same result when it decides
                // on retry.
                APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StartLive() ★ログイン失敗=" + _equipment.LogOnInfo.Result);
                // ログオン失敗の場合は、接続ステータスを変更する
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.OtherAddress, _equipment.LogOnInfo.Result);
            }

            // TickCount differences stay correct across a wrap because int subtraction wraps too,
            // up to about 24.8 days.
            int _startLiveEndTime = System.Environment.TickCount;
            // Total time from entry to here, in milliseconds, including log-on, setup and player
            // start. For example, a start tick of 1000 and an end tick of 3500 log time=2500.
            _startLiveStartTime = _startLiveEndTime - _startLiveStartTime;
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + _startLiveStartTime);

            // Every path that does not throw returns true, so the return value cannot tell a
            // successful start from a failed log-on.
            return true;
        }

        /// <summary>
        /// Has the same single-player precondition as StartLive. networkErrorStatus only decides
        /// what happens to log-on retry: the player is stopped, audio status ended and the
        /// equipment logged off in every case.
        /// </summary>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            int _stopLiveStartTime = System.Environment.TickCount;
            // Checked after the opening log line but before any retry decision, so an invalid
            // array leaves both the retry state and the player unchanged.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // Retry handling depends on why live is stopping. An OtherAddress stop means log-on
            // failed, so recovery is started instead of stopped.
            if (networkErrorStatus != NetworkErrorStatus.OtherAddress)
            {
                // A stop for any other reason cancels a pending retry, so the equipment is not
                // logged on again after live has been stopped.
                _equipment.StopLogOnRetry();
            }
            else
            {
                // 開始に失敗している場合は、復帰処理を動かす
                LogOnResult logonResult = _equipment.LogOnInfo.Result;
                // PortCompositeErrorの場合、UDPポート確認処理に委ねるため、処理を動かさない
                if (logonResult != LogOnResult.PortCompositeError)
                {
                    // Retry is passed the last log-on result. For example, a result of Timeout or
                    // UserExcess starts retry, while PortCompositeError skips this call entirely.
                    _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result);
                }
            }

            // Set after the retry decision and before the control is touched, so the status
            // already reads StopLive if a later call on the control throws.
            activeX[0].Status = VideoActiveXStatus.StopLive;

            // ActiveXコントロール取得
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;           

            // Sending is stopped before live is stopped, so the microphone stream ends before the
            // video connection is closed.
            webVideoCtrl.StopSend();

            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
            // These ticks time only the control's StopLive call, separately from the total logged
            // at the end.
            int _webVideoCtrlStopLiveTimeFrom = System.Environment.TickCount;

            // ライブ停止
            webVideoCtrl.StopLive();

            int _webVideoCtrlStopLiveTimeTo = System.Environment.TickCount;
            _webVideoCtrlStopLiveTimeTo -= _webVideoCtrlStopLiveTimeFrom;
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + _webVideoCtrlStopLiveTimeTo);

            // VMD機能を無効に設定する
            webVideoCtrl.VmdEnable = 0;

            // 残像を消去する
            webVideoCtrl.ClearImage();

            // 音声ステータス停止
            _equipment.StopAudioStatus();

            // Log-off comes last, after the player has stopped using the session UID.
            _equipment.LogOff();

            int _stopLiveEndTime = System.Environment.TickCount;
            // Total StopLive duration, covering the retry decision, the player stop, the image
            // clear, the audio status stop and the log-off.
            _stopLiveStartTime = _stopLiveEndTime - _stopLiveStartTime;
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + _stopLiveStartTime);

            // Returns true whenever the argument checks pass, whatever the stop reason.
            return true;
        }

        /// <summary>
        /// マルチキャストでのライブストリーミング開始の設定
        /// </summary>
        /// <param name="webVideoCtrl">ActiveX</param>
        /// <param name="mute">ミュート状態</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Compared with the unicast setups, this one sets MultiCastMode to multicast, adds the
            // group address from LogOnInfo, always uses UDP over HTTP and leaves FixUDPPort
            // untouched. Audio goes over UDP here, as the existing note below says it must.
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoMulticast() Start");

            // Both names are resolved before any URL is built. The proxy name is resolved even
            // when no proxy is in use, and a name that cannot be resolved is passed on as given.
            string _hostName = this.GetIpaddr(_equipment.HostName);
            string _proxyName = this.GetIpaddr(_equipment.ProxyName);

            //アクセス方法：直接アクセス(ルータ越し）
            webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Router;

            // The proxy branch overwrites the Router access type set just above, so the order of
            // these two writes decides the final access mode.
            if (_equipment.ProxySetting)
            {
                //プロキシ名設定
                webVideoCtrl.ProxyName = _proxyName;
                //プロキシポート設定
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                //アクセス方法：プロキシサーバ越し
                webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Proxy;
            }

            //画像フォーマット：JPEG/MPEG4
            webVideoCtrl.ImageFormat = (int)AxWEBMEDIALib.ImageFormatPm.JPEG_MPEG4;
            //フレームレート安定化制御: 行わない
            webVideoCtrl.RateEstimateMode = (int)AxWEBMEDIALib.RateEstimateMode.Off;
            //ポート番号
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            //再接続回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            //再接続インターバル
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            //カメラ通信モード：UDP/HTTP(UDP)
            webVideoCtrl.TransMethod = (int)TransMethod.UdpHttpUdp;
            //表示モード:画面に収める
            webVideoCtrl.ShowMode = (int)ShowMode.FIT;
            //マルチキャストモード：マルチキャスト
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.Multicast;
            //マルチキャストアドレス付加
            webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
            //待ち受けポート番号：カメラから指定された番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //受信レート制限
            webVideoCtrl.MaxViewRate = 0;
            //再生条件：ライブmodeに従う
            webVideoCtrl.MPEG4ViewMode = 0;
            //アプリ識別子
            webVideoCtrl.MyPortString = PORT_CAMERA;
            //HTTP関連の通信のタイムアウト
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            //MPEG4開始指令
            webVideoCtrl.MPEG4Url = "http://" + _hostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //MPEG4停止指令
            webVideoCtrl.MPEG4StopUrl = "http://" + _hostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //HealthCheckアドレス
            webVideoCtrl.HealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //ネットワークと機器の間で正常に通信できているかどうかを確認する時間
            webVideoCtrl.HealthCheckTime = Np1000Component.HealthCheckTime;
            #region 音声
            //音声処理：PCMU固定
            webVideoCtrl.VoiceFormat = (int)VoiceFormatMethod.PCM;
            //カメラからの受信処理：カメラ録音時のみ
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //カメラへの送信処理：送信可能時のみ
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声データの通信アプリケーションプロトコル：UDP
            //マルチキャストのため、固定でUDP。また、ライブ画像と同じアプリケーションプロトコルを利用しない場合、マルチキャストと認識されない
            webVideoCtrl.AudioTransMethod = (int)VoiceTransMethod.UDP;
            //音声データの送信アプリケーションプロトコル選択：UDP
            webVideoCtrl.AudioTransSendMethod = (int)VoiceSendTransMethod.UDP;
            //受信UDPポート
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //宛先IPアドレス
            webVideoCtrl.DstHost = _hostName;
            //ミュート状態
            webVideoCtrl.Mute = mute;
            //音量
            webVideoCtrl.Volume = volume;
            //データが正常に送られて来ない場合、直前のデータで補間
            webVideoCtrl.ErrorConcealment = (int)ErrorConcealment.ON;
            //最大バッファリング時間
            webVideoCtrl.VoiceBuffer = 500;
            //カメラからの最大受信間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //カメラへの最大送信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット：PCMU固定           
            webVideoCtrl.VoiceSendFormat = (int)VoiceFormatMethod.PCM;
            //マイク感度
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            //アプリ識別子
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            //音声受信開始指令
            webVideoCtrl.RTPUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声受信開始停止指令
            webVideoCtrl.RTPStopUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声送信開始指令
            webVideoCtrl.RTPStartSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声送信停止停止指令
            webVideoCtrl.RTPStopSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声HealthCheckアドレス
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            #endregion

            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// 自動ユニキャストでのライブストリーミング開始の設定
        /// </summary>
        /// <param name="webVideoCtrl">ActiveX</param>
        /// <param name="mute">ミュート状態</param>
        /// <param name="volume">音量</param>
        /// <param name="cameraInternetModeNum">カメラインターネットモード</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int cameraInternetModeNum)
        {
            // This is the only setup method with a transport choice. RTSP is used when the
            // internet mode constant is 1 and the equipment setting is exactly the string "True".
            // Any other pair, including "true" in lower case, uses UDP over HTTP.
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoAutoUnicast() Start");

            string _hostName = this.GetIpaddr(_equipment.HostName);
            string _proxyName = this.GetIpaddr(_equipment.ProxyName);

            //アクセス方法：直接アクセス(ルータ越し）
            webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Router;

            if (_equipment.ProxySetting)
            {
                //プロキシ名設定
                webVideoCtrl.ProxyName = _proxyName;
                //プロキシポート設定
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                //アクセス方法：プロキシサーバ越し
                webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Proxy;
            }

            //画像フォーマット：JPEG/MPEG4
            webVideoCtrl.ImageFormat = (int)AxWEBMEDIALib.ImageFormatPm.JPEG_MPEG4;
            //フレームレート安定化制御: 行わない
            webVideoCtrl.RateEstimateMode = (int)AxWEBMEDIALib.RateEstimateMode.Off;
            //ポート番号
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            //再接続回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            //再接続インターバル
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            //カメラ通信モード
            if (cameraInternetModeNum == 1 && _equipment.CameraInternetModeSetting == "True")
            {
                // In RTSP mode the player targets the resolved host with a fixed media path. The
                // MPEG4 start, stop and keep-alive URLs below are still set, just as in the UDP
                // case.
                webVideoCtrl.TransMethod = (int)TransMethod.RtspRtpUdp;
                webVideoCtrl.RTSPDstHost = _hostName;
                webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
            }
            else
            {
                // UDP over HTTP, the same transport that the multicast and manual unicast setups
                // always use.
                webVideoCtrl.TransMethod = (int)TransMethod.UdpHttpUdp;
            }
            //表示モード:画面に収める
            webVideoCtrl.ShowMode = (int)ShowMode.FIT;
            //マルチキャストモード：デフォルト設定
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.Unicast;
            //待ち受けポート番号：カメラから指定された番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //アプリ識別子
            webVideoCtrl.MyPortString = PORT_CAMERA;
            //受信UDPポートの固定：デフォルト設定
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.No;
            //受信レート制限
            webVideoCtrl.MaxViewRate = 0;
            //再生条件：ライブmodeに従う
            webVideoCtrl.MPEG4ViewMode = 0;
            //HTTP関連の通信のタイムアウト
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            //MPEG4開始指令
            webVideoCtrl.MPEG4Url = "http://" + _hostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //MPEG4停止指令
            webVideoCtrl.MPEG4StopUrl = "http://" + _hostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //HealthCheckアドレス
            webVideoCtrl.HealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //ネットワークと機器の間で正常に通信できているかどうかを確認する時間
            webVideoCtrl.HealthCheckTime = Np1000Component.HealthCheckTime;
            #region 音声
            //音声処理：PCMUを固定
            webVideoCtrl.VoiceFormat = (int)VoiceFormatMethod.PCM;
            //カメラからの受信処理：カメラ録音時のみ
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //カメラへの送信処理：送信可能時のみ
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声データの通信アプリケーションプロトコル：UDP
            webVideoCtrl.AudioTransMethod = (int)VoiceTransMethod.UDP;
            //音声データの送信アプリケーションプロトコル選択：UDP
            webVideoCtrl.AudioTransSendMethod = (int)VoiceSendTransMethod.UDP;
            //受信UDPポート
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //宛先IPアドレス
            webVideoCtrl.DstHost = _hostName;
            //ミュート状態
            webVideoCtrl.Mute = mute;
            //音量
            webVideoCtrl.Volume = volume;
            //データが正常に送られて来ない場合、直前のデータで補間
            webVideoCtrl.ErrorConcealment = (int)ErrorConcealment.ON;
            //最大バッファリング時間
            webVideoCtrl.VoiceBuffer = 500;
            //カメラからの最大受信間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //カメラへの最大送信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット：PCMU固定
            webVideoCtrl.VoiceSendFormat = (int)VoiceFormatMethod.PCM;
            //マイク感度
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            //アプリ識別子
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            //音声受信開始指令
            webVideoCtrl.RTPUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声受信開始停止指令
            webVideoCtrl.RTPStopUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声送信開始指令
            webVideoCtrl.RTPStartSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声送信停止停止指令
            webVideoCtrl.RTPStopSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声HealthCheckアドレス
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            #endregion

            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// 手動ユニキャストでのライブストリーミング開始の設定
        /// </summary>
        /// <param name="webVideoCtrl">ActiveX</param>
        /// <param name="mute">ミュート状態</param>
        /// <param name="volume">音量</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Matches automatic unicast except for two points: the transport is always UDP over
            // HTTP, and FixUDPPort is set to Yes where automatic unicast sets No.
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoManualUnicast() Start");

            string _hostName = this.GetIpaddr(_equipment.HostName);
            string _proxyName = this.GetIpaddr(_equipment.ProxyName);

            //アクセス方法：直接アクセス(ルータ越し）
            webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Router;

            // The same proxy override as in the other setup methods: the Router access type
            // written above is replaced only when ProxySetting is true.
            if (_equipment.ProxySetting)
            {
                //プロキシ名設定
                webVideoCtrl.ProxyName = _proxyName;
                //プロキシポート設定
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                //アクセス方法：プロキシサーバ越し
                webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Proxy;
            }

            //画像フォーマット：JPEG/MPEG4
            webVideoCtrl.ImageFormat = (int)AxWEBMEDIALib.ImageFormatPm.JPEG_MPEG4;
            //フレームレート安定化制御: 行わない
            webVideoCtrl.RateEstimateMode = (int)AxWEBMEDIALib.RateEstimateMode.Off;
            //ポート番号
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            //再接続回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            //再接続インターバル
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            //カメラ通信モード：UDP/HTTP(UDP)
            webVideoCtrl.TransMethod = (int)TransMethod.UdpHttpUdp;
            //表示モード:画面に収める
            webVideoCtrl.ShowMode = (int)ShowMode.FIT;
            //マルチキャストモード：第1ポインタに通知された宛先IPアドレスにユニキャストでパケットを送出する
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.Unicast;
            //待ち受けポート番号：カメラから指定された番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //アプリ識別子
            webVideoCtrl.MyPortString = PORT_CAMERA;
            //受信UDPポートの固定
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.Yes;
            //受信レート制限
            webVideoCtrl.MaxViewRate = 0;
            //再生条件：ライブmodeに従う
            webVideoCtrl.MPEG4ViewMode = 0;
            //HTTP関連の通信のタイムアウト
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            //MPEG4開始指令
            webVideoCtrl.MPEG4Url = "http://" + _hostName + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //MPEG4停止指令
            webVideoCtrl.MPEG4StopUrl = "http://" + _hostName + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //HealthCheckアドレス
            webVideoCtrl.HealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            //ネットワークと機器の間で正常に通信できているかどうかを確認する時間
            webVideoCtrl.HealthCheckTime = Np1000Component.HealthCheckTime;
            #region 音声
            //音声処理：PCMUを固定
            webVideoCtrl.VoiceFormat = (int)VoiceFormatMethod.PCM;
            //カメラからの受信処理：カメラ録音時のみ
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //カメラへの送信処理：送信可能時のみ
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声データの通信アプリケーションプロトコル：UDP
            webVideoCtrl.AudioTransMethod = (int)VoiceTransMethod.UDP;
            //音声データの送信アプリケーションプロトコル選択：UDP
            webVideoCtrl.AudioTransSendMethod = (int)VoiceSendTransMethod.UDP;
            //受信UDPポート
            webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
            //送信UDPポート
            webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            //宛先IPアドレス
            webVideoCtrl.DstHost = _hostName;
            //ミュート状態
            webVideoCtrl.Mute = mute;
            //音量
            webVideoCtrl.Volume = volume;
            //データが正常に送られて来ない場合、補間を行う
            webVideoCtrl.ErrorConcealment = 1;
            //最大バッファリング時間
            webVideoCtrl.VoiceBuffer = 500;
            //カメラからの最大受信間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //カメラへの最大送信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット：PCMU固定
            webVideoCtrl.VoiceSendFormat = (int)VoiceFormatMethod.PCM;
            //マイク感度
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            //アプリ識別子
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            //音声受信開始指令
            webVideoCtrl.RTPUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声受信開始停止指令
            webVideoCtrl.RTPStopUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声送信開始指令
            webVideoCtrl.RTPStartSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声送信停止停止指令
            webVideoCtrl.RTPStopSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort;
            //音声HealthCheckアドレス
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + _equipment.LogOnInfo.Uid + "";
            #endregion

            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoManualUnicast() End");
        }


        /// <summary>
        /// JPEG delivery: the frame rate and resolution go in the CGI query, and audio runs over
        /// HTTP rather than RTP.
        /// </summary>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            // Unlike the RTP setups, this sets ImageFormat to JPEG and MyPortString to a different
            // literal than PORT_CAMERA. It writes push URLs instead of MPEG4 and RTP URLs, and
            // never sets the send UDP port, the destination host or the audio UDP port.
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoDualJPEG() Start");

            string _hostName = this.GetIpaddr(_equipment.HostName);
            string _proxyName = this.GetIpaddr(_equipment.ProxyName);

            //アクセス方法：直接アクセス(ルータ越し）
            webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Router;

            if (_equipment.ProxySetting)
            {
                //プロキシ名設定
                webVideoCtrl.ProxyName = _proxyName;
                //プロキシポート設定
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                //アクセス方法：プロキシサーバ越し
                webVideoCtrl.AccessType = (int)AxWEBMEDIALib.AccessType.Proxy;
            }

            //画像フォーマット：JPEG
            webVideoCtrl.ImageFormat = (int)AxWEBMEDIALib.ImageFormatPm.JPEG;
            //フレームレート安定化制御: 行わない
            webVideoCtrl.RateEstimateMode = (int)AxWEBMEDIALib.RateEstimateMode.Off;
            //ポート番号
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            //再接続回数
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            //再接続インターバル
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            //カメラ通信モード：UDP/HTTP(UDP)
            webVideoCtrl.TransMethod = (int)TransMethod.UdpHttpUdp;
            //表示モード:画面に収める
            webVideoCtrl.ShowMode = (int)ShowMode.FIT;
            //マルチキャストモード：第1ポインタに通知された宛先IPアドレスにユニキャストでパケットを送出する
            webVideoCtrl.MultiCastMode = (int)MultiCastMode.Unicast;
            //待ち受けポート番号：カメラから指定された番号
            webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            //アプリ識別子
            webVideoCtrl.MyPortString = "PORT";
            //受信UDPポートの固定
            webVideoCtrl.FixUDPPort = (int)FixUDPPort.No;
            //HTTP関連の通信のタイムアウト
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            #region Jpegライブストリーミング
            //NP100x指定のLiveRateを算出
            int _np100xLiveRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, _equipment.JpegResolution, _equipment.JpegFrameRate);
            //受信レート制限
            webVideoCtrl.MaxViewRate = 0;

            //JPEG指令（NP100x指定のLiveRateをNP1000に合わせるため100で割る）
            float _np1000Framerate = (float)_np100xLiveRate / 100.0f;

            // Every branch of the switch assigns this, and the default case covers any
            // ResolutionType not listed, so it is always set before the URL is built.
            string _np1000Resolution;
            switch (_equipment.JpegResolution)
            {
                // Resolution strings map to the camera's MPEG4 profiles, not to the JPEG size
                // names. For example VGA on a 9- or 16-screen layout asks for 320.
                case ResolutionType.VGA_480x360:
                    // NP1000はMPEG4で320x240でプロファイルされているので、そのサイズを指定
                    // マルチ表示の場合は320x240で取得する
                    if (screenNumber == 9 || screenNumber == 16)
                    {
                        // Nine or sixteen screens get the smaller value 320. Any other count, such
                        // as 1 or 4, gets 640.
                        _np1000Resolution = "320";

                    }
                    else
                    {
                        _np1000Resolution = "640";
                    }
                    break;
                // HD maps to 1280 whatever the screen count.
                case ResolutionType.HD_1280x720:
                    // NP1000はMPEG4の1280x960をcgiのresolutionを使って表現
                    _np1000Resolution = "1280";
                    break;
                case ResolutionType.QVGA_320x240:
                    // NP1000はMPEG4の640x480をcgiのresolutionを使って表現
                    _np1000Resolution = "640";
                    break;
                // QQVGA has no matching value of its own and is sent as 320.
                case ResolutionType.QQVGA_160x120:
                    // NP1000のQQVGAはプロファイルにないのでmpeg4にしておく
                    _np1000Resolution = "320";
                    break;
                default:
                    // Any other resolution type falls back to 640, the same as VGA on a layout
                    // that is not 9 or 16 screens.
                    _np1000Resolution = "640";
                    break;
            }
            // Logs the computed rate and resolution together, so they can be compared with the
            // push URL built next.
            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoDualJPEG() NP100xLiveRate="+_np100xLiveRate+"Resolution="+_np1000Resolution);

            // The frame rate is the live rate divided by 100 and formatted with the ja-JP culture,
            // so the decimal separator stays a period whatever the machine's regional settings.
            // For example, a live rate of 150 becomes framerate=1.5, and VGA on four screens ends
            // the URL in resolution=640.
            webVideoCtrl.JPEGPushUrl = "http://" + _hostName +
                                        "/cgi-bin/jpeg?" +
                                        "connect=start&" +
                                        "UID=" + _equipment.LogOnInfo.Uid +
                                        "&framerate=" +
                                        _np1000Framerate.ToString(new System.Globalization.CultureInfo("ja-JP")) +
                                        "&resolution=" +
                                        _np1000Resolution;
            // The stop URL carries only the UID, with no frame rate or resolution.
            webVideoCtrl.JPEGPushStopUrl = "http://" + _hostName + "/cgi-bin/jpeg?connect=stop&UID=" + _equipment.LogOnInfo.Uid + "";
            //HealthCheckアドレス
            webVideoCtrl.HealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + _equipment.LogOnInfo.Uid + "";
            //ネットワークと機器の間で正常に通信できているかどうかを確認する時間
            webVideoCtrl.HealthCheckTime = Np1000Component.HealthCheckTime;
            #endregion
            #region 音声
            //音声処理：PCMUを固定
            webVideoCtrl.VoiceFormat = (int)VoiceFormatMethod.PCM;
            //カメラからの受信処理：カメラ録音時のみ
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
            //カメラへの送信処理：送信可能時のみ
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
            //音声データの通信アプリケーションプロトコル：HTTP
            webVideoCtrl.AudioTransMethod = (int)VoiceTransMethod.HTTP;
            //音声データの送信アプリケーションプロトコル選択
            webVideoCtrl.AudioTransSendMethod = (int)VoiceSendTransMethod.HTTP;//NP1000はHTTPでの送信を行う。
            //ミュート状態
            webVideoCtrl.Mute = mute;
            //音量
            webVideoCtrl.Volume = volume;
            //最大バッファリング時間
            webVideoCtrl.VoiceBuffer = 500;
            //カメラからの最大受信間隔
            webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;
            //カメラへの最大送信間隔
            webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;
            //送信フォーマット：PCMU固定
            webVideoCtrl.VoiceSendFormat = (int)VoiceFormatMethod.PCM;
            //マイク感度
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            //音声受信開始指令
            webVideoCtrl.HTTPPushUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声受信開始停止指令
            webVideoCtrl.HTTPPushStopUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声送信開始指令
            webVideoCtrl.HTTPStartSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声送信停止停止指令
            webVideoCtrl.HTTPStopSendUrl = "http://" + _hostName + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + _equipment.LogOnInfo.Uid + "";
            //音声HealthCheckアドレス
            webVideoCtrl.AudioHealthCheckUrl = "http://" + _hostName + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + _equipment.LogOnInfo.Uid + "";
            //Post URL
            webVideoCtrl.HTTPSpkrUrl = "http://" + _hostName + "/cgi-bin/audio_out";
            #endregion

            APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.SetWebVideoDualJPEG() End");
        }
        #endregion

        #region その他


        //ホスト名をＩＰアドレスに変換する
        private string GetIpaddr(string host)
        {
            // The try covers both the parse and the DNS lookup. Any exception, such as a name that
            // does not resolve or a lookup that returns no address, is logged and the host string
            // is returned unchanged.
            try
            {
                // A null or empty host falls through and is returned as given.
                if (!string.IsNullOrEmpty(host))
                {
                    //判定のため読み出したＩＰアドレスは使わない
                    System.Net.IPAddress _tempIpAddress;
                    bool _checkIpAddress;

                    //ホスト名がIPアドレス形式か判定する
                    _checkIpAddress = System.Net.IPAddress.TryParse(host, out _tempIpAddress);

                    //入力がIPアドレス形式以外だった場合、ホスト名をIPアドレスに変換する
                    if (_checkIpAddress == false)
                    {
                        //ホスト名に対応したIPアドレスを読み出す
                        System.Net.IPHostEntry _ipHostEntry = System.Net.Dns.GetHostEntry(host);
                        // Only the first address the DNS lookup returns is used.
                        System.Net.IPAddress _checkIpaddress = _ipHostEntry.AddressList[0];

                        // The address is returned as text, and the URLs, DstHost and RTSPDstHost
                        // are all built from that text.
                        return (_checkIpaddress.ToString());
                    }
                    else
                    {
                        // Input that already parses as an address is returned as given, with no
                        // DNS lookup.
                        return host;
                    }
                }
            }
            catch (Exception _e)
            {
                APLog.Print("Np1000", APLog.LogLevel.Light, "LiveComponent.GetIpaddr() 変換失敗 ex=" + _e.ToString());
                return host;
            }
            return host;
        }


        #endregion

        #endregion
    }
}

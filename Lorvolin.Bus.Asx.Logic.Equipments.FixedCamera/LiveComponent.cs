/*
 * Runs live viewing of one fixed camera through a single web-media ActiveX control. StartLive logs
 * the camera on, picks a concrete stream type for cameras set to automatic streams, configures the
 * control for the delivery method the logon reports, and starts it. StopLive decides on logon
 * retries, stops and clears the control, and logs off. All state lives on the FixedCameraComponent
 * given to the constructor: its LogOnInfo, filled by LogOn or LogOnAutoStart, supplies the UID,
 * ports, multicast address, audio settings and capture mode. At most one private SetWebVideo
 * method runs per start, and StartLive reads the control's ImageFormat afterwards to size the
 * decoder.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// ライブクラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>
        /// Port parameter name. It is assigned to MyPortString and AudioMyPortString in the
        /// multicast and unicast setups. The audio send URLs append it as a query key followed by
        /// the control's DstUDPPort, so an OutPort of 5000 adds "&amp;my_port=5000". The dual JPEG
        /// setup uses the literal "PORT" instead.
        /// </summary>
        private const string PORT_CAMERA = "my_port";
        /// <summary>
        /// ActiveX Retry Time
        /// </summary>
        public const int ActiveXRetryTime = 10;
        /// <summary>
        /// ActiveX Retry Count
        /// </summary>
        public const int ActiveXRetryCount = -1;
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// カメラクラス
        /// </summary>
        private FixedCameraComponent _equipment = null;

        /// <summary>
        /// JPEG resolution names per capture mode (1.3M or 3M) and screen count, read from
        /// ConstantManager once when the instance is built. SetWebVideoDualJPEG passes one of them
        /// to ChangeJpegResolution. That method maps a recognised name to a pixel width and maps
        /// anything else, null included, to "640".
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");
        /// <summary>
        /// Per-layout integers for automatic stream selection. StartLive casts the chosen one to
        /// StreamType and adds one, so a configured 0 gives the member whose underlying value is 1.
        /// The result must be Auto1 or Auto2, otherwise StartLive throws.
        /// </summary>
        private readonly int STREAM_AUTO_1 = ConstantManager.Instance.GetAsInt("Stream_auto_1");
        private readonly int STREAM_AUTO_4 = ConstantManager.Instance.GetAsInt("Stream_auto_4");
        private readonly int STREAM_AUTO_9 = ConstantManager.Instance.GetAsInt("Stream_auto_9");
        private readonly int STREAM_AUTO_16 = ConstantManager.Instance.GetAsInt("Stream_auto_16");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public LiveComponent(IEquipment equipment)
        {
            // The cast ties this component to fixed cameras: any other IEquipment implementation
            // throws InvalidCastException here. Null passes the cast and is stored, so every later
            // access to _equipment then fails.
            this._equipment = (FixedCameraComponent)equipment;
        }

        #region ILive メンバ

        /// <summary>
        /// StartLive
        /// </summary>
        /// <returns></returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // Starts live video on activeX[0] for the given screen layout. The order is: check the
            // array, mark the control LiveStart, resolve an automatic stream type, stop retries,
            // log on, then configure and start the control only when the result is Ok. On any
            // other result, nothing is configured and a NetworkDone error event fires instead. The
            // method returns true in both cases, so callers learn of a failed logon only through
            // that event. Exceptions from the checks, the stream validation or the setup methods
            // propagate.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() Start ip=" + this._equipment.HostName);

            // Tick count used only for the debug log of total duration. End minus start stays
            // correct across a TickCount wrap, because int subtraction does not overflow-check in
            // the default unchecked context.
            int startTime = Environment.TickCount;

            // 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one control is supported. An empty array or an array of several controls is
            // rejected before any status or logon state changes.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // ステータス変更
            activeX[0].Status = VideoActiveXStatus.LiveStart;

            // カメラ情報取得、設定
            if (this._equipment.BaseStreamType == StreamType.Auto)
            {
                // Reached only when the base stream type is Auto; the layout picks which
                // configured integer becomes the concrete stream type. If screenNumber matches
                // none of the four layouts, StreamType keeps its previous value, and the check
                // below throws unless that value is already Auto1 or Auto2. Example: FourScreen
                // with Stream_auto_4 set to 1 gives the member with underlying value 2.
                switch (screenNumber)
                {
                    case (int)OneScreen.OneScreen:
                        this._equipment.StreamType = (StreamType)this.STREAM_AUTO_1 + 1;
                        break;
                    case (int)FourScreen.FourScreen:
                        this._equipment.StreamType = (StreamType)this.STREAM_AUTO_4 + 1;
                        break;
                    case (int)NineScreen.NineScreen:
                        this._equipment.StreamType = (StreamType)this.STREAM_AUTO_9 + 1;
                        break;
                    case (int)SixteenScreen.SixteenScreen:
                        this._equipment.StreamType = (StreamType)this.STREAM_AUTO_16 + 1;
                        break;
                }
                // Rejects configuration values that map outside the two automatic stream members.
                // When it throws, the control is already marked LiveStart and no logon has been
                // attempted.
                if (this._equipment.StreamType != StreamType.Auto1 && this._equipment.StreamType != StreamType.Auto2)
                {
                    throw new ArgumentException("StreamTypeXmlError");
                }
            }

            // ログオンリトライの停止監視中止
            this._equipment.StopLogOnRetry();

            // ログオン処理
            int multicastAutoStart = ConstantManager.Instance.GetAsInt("MulticastAutoStart");
            // A MulticastAutoStart value of exactly 1 selects LogOnAutoStart; any other value, 0
            // included, selects plain LogOn. Everything below reads the LogOnInfo left by that
            // call: Result, Delivery, AudioMode, ports and UID.
            if (multicastAutoStart != 1)
            {
                this._equipment.LogOn();
            }
            else
            {
                this._equipment.LogOnAutoStart();
            }

            // ログオンの結果により処理分岐
            if (this._equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // This throws InvalidCastException if the host is not the web-media control. From
                // here on, every property set goes to this one control instance.
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
                
                // 音声設定をするかつ音声表示画面の場合
                if (this._equipment.AudioSetting && activeX[0].AudioPossibleScreen)
                {
                    // 音声表示するモニタの場合
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        // 配信方式がマルチキャストの場合
                        switch (this._equipment.LogOnInfo.Delivery)
                        {
                            // This audio status block runs only when the camera has audio enabled,
                            // the screen allows audio and this monitor shows the audio icon.
                            // Multicast always writes the status directly (no speaker icon, the
                            // logon's audio mode, an OK result) and never calls StartAudioStatus.
                            case Delivery.Multicast:
                                this._equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.NoSpklIcon;
                                this._equipment.AudioStatus.AudioInfo.AudioMode = this._equipment.LogOnInfo.AudioMode;
                                this._equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.OK;
                                break;
                            // Unicast and dual JPEG start audio status tracking unless the logon
                            // audio mode is Stop. In that case they write the same direct
                            // no-speaker-icon status as multicast. Delivery values outside these
                            // four cases leave audio status unchanged.
                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                // オーディオステータスの初期設定
                                if (this._equipment.LogOnInfo.AudioMode == AudioMode.Stop)
                                {
                                    this._equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.NoSpklIcon;
                                    this._equipment.AudioStatus.AudioInfo.AudioMode = this._equipment.LogOnInfo.AudioMode;
                                    this._equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.OK;
                                }
                                else
                                {
                                    // オーディオステータスの開始
                                    this._equipment.StartAudioStatus();
                                }
                                
                                break;
                        }
                    }
                    
                    // オーディオモードによって設定
                    switch (this._equipment.LogOnInfo.AudioMode)
                    {
                        // Decides whether the control receives audio, whether or not the
                        // icon-monitor check above ran. Stop and Twr give 0, and any mode not
                        // listed also gives 0. Spkr, SpkrTwr and Mic give 1, except for a camera
                        // registered for multicast auto-start. For that camera the result is 1
                        // only if MulticastAutoAudioCheck passes; otherwise it is 0 and the audio
                        // status mode is forced to Stop.
                        case AudioMode.Stop:
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Twr:
                            webVideoCtrl.AudioMode = 0;
                            break;
                        case AudioMode.Spkr:
                        case AudioMode.SpkrTwr:
                        case AudioMode.Mic:
                            // マルチキャスト自動開始判定
                            if (MultiAutoLogOnInfoManager.Instance.Search(this._equipment.EquipmentId.ToString(), this._equipment.StreamType.ToString(), this._equipment.ChildId.ToString()))
                            {
                                // The registry key is the equipment id, stream type and child id
                                // as strings. The stream type is read after the Auto resolution
                                // above, so an automatic camera is looked up under its resolved
                                // Auto1 or Auto2 name.
                                if (this._equipment.MulticastAutoAudioCheck())
                                {
                                    webVideoCtrl.AudioMode = 1;
                                }
                                else
                                {
                                    webVideoCtrl.AudioMode = 0;
                                    this._equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.Stop;
                                }
                            }
                            else
                            {
                                webVideoCtrl.AudioMode = 1;
                            }
                            break;
                        default:
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // Audio is turned off on the control whenever camera audio is disabled or this
                    // screen cannot carry audio, even if the logon reported an audio mode.
                    webVideoCtrl.AudioMode = 0;
                }

                // カメラインターネットモード
                int cameraInternetModeNum = ConstantManager.Instance.GetAsInt("CameraInternetmode");

                // 配信方式でパスを分岐
                switch (this._equipment.LogOnInfo.Delivery)
                {
                    // Exactly one setup method runs, chosen by the logon's delivery. Multicast
                    // repeats the registry lookup used for the audio decision: a registered
                    // auto-start entry selects the variant that leaves the camera start, stop and
                    // health-check URLs empty. Automatic unicast also receives the
                    // CameraInternetmode value, and dual JPEG receives the layout for frame rate
                    // and resolution. A delivery outside the four cases skips setup but still
                    // reaches StartLive on the control below.
                    case Delivery.Multicast:
                        if (MultiAutoLogOnInfoManager.Instance.Search(this._equipment.EquipmentId.ToString(), this._equipment.StreamType.ToString(), this._equipment.ChildId.ToString()))
                        {
                            // マルチキャスト自動開始Webビデオ設定
                            this.SetWebVideoMulticastAutoStart(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        }
                        else
                        {
                            // マルチキャストWebビデオ設定
                            this.SetWebVideoMulticast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        }
                        break;
                    case Delivery.AutoUnicast:
                        // 自動ユニキャストWebビデオ設定
                        this.SetWebVideoAutoUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, cameraInternetModeNum);
                        break;
                    case Delivery.ManualUnicast:
                        // 手動ユニキャストWebビデオ設定
                        this.SetWebVideoManualUnicast(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel);
                        break;
                    case Delivery.DualJpeg:
                        // デュアルJPEGWebビデオ設定
                        this.SetWebVideoDualJPEG(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                        break;
                }
                
                // Webビデオデフォルト設定
                webVideoCtrl.EleZoom = 1;
                // ユーザー認証設定
                if (string.IsNullOrEmpty(this._equipment.UserName))
                {
                    // With no user name, authentication is switched off with empty credentials.
                    // Otherwise the equipment's user name and password are passed with the flag
                    // set to true.
                    webVideoCtrl.SetUserAuth("", "", false);
                }
                else
                {
                    webVideoCtrl.SetUserAuth(this._equipment.UserName, this._equipment.Password, true);
                }
                // Decoder size depends on the ImageFormat the setup method just wrote, so this
                // block must stay after the delivery switch. One screen: H264 (2) decodes at
                // 1280x960, while MPEG4 (1) and JPEG (0) decode at 640x480. Four screens always
                // use 640x480. Nine, sixteen or any other number use 320x240.
                if (screenNumber == (int)OneScreen.OneScreen)
                {
                    // 1画面で選択された圧縮形式がH264の場合は1.3Mにする
                    if (webVideoCtrl.ImageFormat == 2)
                    {
                        webVideoCtrl.MPEG4DecWidth = 1280;
                        webVideoCtrl.MPEG4DecHeight = 960;
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecWidth = 640;
                        webVideoCtrl.MPEG4DecHeight = 480;
                    }
                }
                else if (screenNumber == (int)FourScreen.FourScreen)
                {
                    webVideoCtrl.MPEG4DecWidth = 640;
                    webVideoCtrl.MPEG4DecHeight = 480;
                }
                else
                {
                    webVideoCtrl.MPEG4DecWidth = 320;
                    webVideoCtrl.MPEG4DecHeight = 240;
                }
                // The decode mode comes from FrameRateCalculation for the same layout.
                // RecorderType is reset to 0 on every start.
                webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
                webVideoCtrl.RecorderType = 0;

                // ライブ開始
                APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent webVideoCtrl.StartLive() Start");
                // Separate timing around the control's own StartLive, so the debug log shows how
                // much of the total start time the control itself used.
                int startTime1 = Environment.TickCount;

                webVideoCtrl.StartLive();

                int endTime1 = Environment.TickCount;
                endTime1 = endTime1 - startTime1;
                APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent webVideoCtrl.StartLive() End time=" + endTime1);

            }
            else
            {
                // Logon failed: the result code is logged and passed with NetworkDone to the
                // network error event. The control keeps its LiveStart status and is never
                // started.
                APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent ★ログイン失敗=" + this._equipment.LogOnInfo.Result);
                this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetworkDone, this._equipment.LogOnInfo.Result);
            }

            int endTime = Environment.TickCount;
            // startTime is reused to hold the elapsed total. For example, a start tick of 1000 and
            // an end tick of 1350 log time=350.
            startTime = endTime - startTime;
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() End ip=" + this._equipment.HostName + ", time=" + startTime);

            // 処理成功
            return true;
        }

        /// <summary>
        /// StopLive
        /// </summary>
        /// <returns></returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // Stops live video on activeX[0] and ends the session. It decides on logon retries,
            // drops any multicast auto-start registration after NetworkDone or RetryTimesOver,
            // marks the control LiveStop, stops sending, stops the live view, clears the image,
            // stops audio status and logs off. StartLive itself raises NetworkDone when its logon
            // fails. The method always returns true; exceptions from the checks or the control
            // propagate.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() Start ip=" + this._equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            int startTime = Environment.TickCount;

            // 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Same one-control rule as StartLive. The checks run before any retry or registry
            // change, so a rejected call leaves both untouched.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // ログオンリトライの停止監視
            if (networkErrorStatus != NetworkErrorStatus.NetworkDone )
            {
                // For any status other than NetworkDone, pending logon retries are stopped. For
                // NetworkDone, retries are started with the last logon result instead.
                this._equipment.StopLogOnRetry();
            }
            else
            {
                // These three results get no retry. Every other result, Ok included, is passed to
                // StartLogOnRetry.
                switch (this._equipment.LogOnInfo.Result)
                {
                    case LogOnResult.PortCompositeError:
                    case LogOnResult.ResolutionError:
                    case LogOnResult.MulticastAutoStartAuthenticationError:
                        break;
                    default:
                        this._equipment.StartLogOnRetry(this._equipment.LogOnInfo.Result);
                        break;
                }
            }

            // ネットワークエラーの場合はマルチキャスト自動開始管理情報があったら削除する
            if (networkErrorStatus == NetworkErrorStatus.NetworkDone || networkErrorStatus == NetworkErrorStatus.RetryTimesOver)
            {
                // After NetworkDone or RetryTimesOver, the auto-start entry for this equipment,
                // stream type and child id is removed if present. A later StartLive then takes the
                // plain multicast setup and audio path, unless the entry has been registered
                // again.
                if (MultiAutoLogOnInfoManager.Instance.Search(this._equipment.EquipmentId.ToString(), this._equipment.StreamType.ToString(), this._equipment.ChildId.ToString()))
                {
                    MultiAutoLogOnInfoManager.Instance.Delete(this._equipment.EquipmentId.ToString(), this._equipment.StreamType.ToString(), this._equipment.ChildId.ToString());
                }
            }

            // ステータス変更
            activeX[0].Status = VideoActiveXStatus.LiveStop;

            // Same cast as in StartLive. If it or a control call throws, the status has already
            // been set to LiveStop.
            AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // ActiveX停止処理（変換処理の送信停止））
            webVideoCtrl.StopSend();

            // ライブ停止
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent webVideoCtrl.StopLive() Start");
            // Timing around the control's StopLive alone, logged separately from the whole stop.
            int startTime1 = Environment.TickCount;

            webVideoCtrl.StopLive();

            int endTime1 = Environment.TickCount;
            endTime1 = endTime1 - startTime1;
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent webVideoCtrl.StopLive() End time=" + endTime1);

            // 画像クリア
            webVideoCtrl.ClearImage();

            // オーディオステータスの停止
            this._equipment.StopAudioStatus();

            // ログオフ処理
            this._equipment.LogOff();

            // Audio status is stopped and the equipment logged off only after the control has
            // stopped sending, stopped the live view and cleared its image. The total logged below
            // covers all of these steps.
            int endTime = Environment.TickCount;
            startTime = endTime - startTime;
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() End ip=" + this._equipment.HostName + ", time=" + startTime);

            // 処理成功
            return true;
        }

        #endregion
        
        /// <summary>
        /// マルチキャストWebビデオ設定
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="mute"></param>
        /// <param name="volume"></param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Sets up camera-sent multicast. Video joins the logon's multicast address and UDP
            // port, and the control sends start, stop and keep-alive requests to the camera's CGI
            // URLs carrying the logon UID and the stream suffix. Audio receive and send both use
            // RTP, with in and out URLs. Any image format other than MPEG4 or H264 throws.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() Start");

            // カメラのIpアドレス
            string Ipaddr = this.GetIpaddr(this._equipment.HostName);
            // Both names go through GetIpaddr, which returns its input unchanged when the input is
            // empty, already an IP address, or cannot be resolved. The proxy value is used only
            // when ProxySetting is true.
            string proxyIpaddr = this.GetIpaddr(this._equipment.ProxyName);

            // AccessType is 1 unless ProxySetting is true; then it is 2, and the proxy's resolved
            // address and port are set with it.
            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyIpaddr;
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.ImageFormat = 1;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                // Reached for a CompressType other than MPEG4 or H264. At that point the control
                // has its access and proxy settings but no image format.
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort  ;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;                                                                       // (NOT RTSP)
            webVideoCtrl.ShowMode = 0;                      
            webVideoCtrl.MultiCastMode = 1;                 // (multicast)
            webVideoCtrl.MultiCastAddr = this._equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = this._equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;                                                                       // Default / 無制限
            webVideoCtrl.MPEG4ViewMode = 0;                                                                     // Normal / 通常
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // Stream suffix added to every video and audio URL below. None adds nothing and
            // Stream2 adds "&stream=2". Stream1 and every other value, including an Auto type
            // resolved in StartLive, add "&stream=1".
            string streamType = string.Empty;
            if (this._equipment.StreamType != StreamType.None)
            {
                switch (this._equipment.StreamType)
                {
                    case StreamType.Stream1:
                        streamType = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        streamType = "&stream=2";
                        break;
                    default:
                        streamType = "&stream=1";
                        break;
                }
            }
            // カメラサーバに対してMPEG4-View起動要求を出すためのURLアドレス
            // 圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.MPEG4Url = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.MPEG4StopUrl = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.H264StartUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.H264StopUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            // A static value from FixedCameraComponent, shared by every setup method.
            webVideoCtrl.HealthCheckTime = FixedCameraComponent.HealthCheckTime;

            // マルチキャスト音声設定
            webVideoCtrl.VoiceFormat = 0;           // ADPCM 
            // One logon AudioBitrate is used for both receiving and sending. Intervals come from
            // the logon's InInterval and OutInterval, and DstHost is the resolved camera address.
            webVideoCtrl.VoiceBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;      // RTP
            webVideoCtrl.AudioTransSendMethod = 0;  // RTP
            webVideoCtrl.AudioUDPPort = this._equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = Ipaddr;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            // The voice buffer is fixed at 500 in every setup, whatever the delivery.
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = this._equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = this._equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;       // ADPCM 
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            webVideoCtrl.RTPStopUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            // The send URLs read AudioMyPortString and DstUDPPort back from the control, so both
            // must be assigned before these lines. Example: OutPort 5000, UID "abc" and Stream2
            // give "...mode=out&UID=abc&my_port=5000&stream=2".
            webVideoCtrl.RTPStartSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.RTPStopSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            // http-> UDP時と別のポートを使う必要があるので不要 -> マルチキャストの場合、指定する必要がある (HealthCheckUrlには / cgi-bin / keep_alive & mode=audio & protocol=rtp & UIDで良い)
            webVideoCtrl.AudioHealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;

            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() End");
        }


        /// <summary>
        /// マルチキャスト自動起動Webビデオ設定
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="mute"></param>
        /// <param name="volume"></param>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Uses the same control settings as SetWebVideoMulticast and differs only in its URLs.
            // Video start, stop and health-check URLs, audio receive start and stop URLs, and the
            // audio health-check URL are all empty strings. Only the audio send start and stop
            // URLs are built. HealthCheckTime is still assigned. Unsupported formats throw at the
            // first format check, before any URL is touched.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            // ネットビデオ表示処理に成功したらActiveXコントロール設定

            // カメラのIpアドレス
            string Ipaddr = this.GetIpaddr(this._equipment.HostName);
            string proxyIpaddr = this.GetIpaddr(this._equipment.ProxyName);

            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyIpaddr;
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.ImageFormat = 1;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;                                                                       // (NOT RTSP)
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 1;                 // (multicast)
            // Video is received from the multicast address and UDP port the logon returned,
            // exactly as in the plain multicast setup.
            webVideoCtrl.MultiCastAddr = this._equipment.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = this._equipment.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;                                                                       // Default / 無制限
            webVideoCtrl.MPEG4ViewMode = 0;                                                                     // Normal / 通常
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string streamType = string.Empty;
            if (this._equipment.StreamType != StreamType.None)
            {
                switch (this._equipment.StreamType)
                {
                    case StreamType.Stream1:
                        streamType = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        streamType = "&stream=2";
                        break;
                    default:
                        streamType = "&stream=1";
                        break;
                }
            }

            // カメラサーバに対してMPEG4-View起動要求を出すためのURLアドレス
            // 圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.MPEG4Url = "";                             // マルチキャストなのでカメラサーバへのMpegViewCgi起動要求を送らない);
                webVideoCtrl.MPEG4StopUrl = "";                         // マルチキャストなのでカメラサーバへのMpegViewCgi終了要求を送らない);
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.H264StartUrl = "";                         // マルチキャストなのでカメラサーバへのH264ViewCgi起動要求を送らない);
                webVideoCtrl.H264StopUrl = "";                          // マルチキャストなのでカメラサーバへのH264ViewCgi終了要求を送らない);
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.HealthCheckTime = FixedCameraComponent.HealthCheckTime;

            // 圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            // マルチキャスト音声設定
            webVideoCtrl.VoiceFormat = 0;           // ADPCM
            webVideoCtrl.VoiceBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;      // RTP
            webVideoCtrl.AudioTransSendMethod = 0;  // RTP
            webVideoCtrl.AudioUDPPort = this._equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = Ipaddr;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = this._equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = this._equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;       // ADPCM 
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = ""; // マルチキャストなのでカメラサーバへのAudioCgi起動要求を送らない);
            webVideoCtrl.RTPStopUrl = ""; // マルチキャストなのでカメラサーバへのAudioCgi終了要求を送らない);
            // The only camera URLs this variant builds. Audio sending still uses explicit start
            // and stop requests carrying the UID, the port key with DstUDPPort, and the stream
            // suffix.
            webVideoCtrl.RTPStartSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.RTPStopSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.AudioHealthCheckUrl = "";          // マルチキャストなのでカメラサーバへのヘルスチェック要求を送らない
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }


        /// <summary>
        /// 自動ユニキャストWebビデオ設定
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="mute"></param>
        /// <param name="volume"></param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int cameraInternetModeNum)
        {
            // Sets up unicast video with FixUDPPort 0. RTSP is added only when the
            // CameraInternetmode value is 1 and the camera's CameraInternetModeSetting string is
            // exactly "True"; the comparison is ordinal, so "true" does not match. Otherwise
            // TransMethod is 0. The CGI start, stop and keep-alive URLs are built the same way in
            // both cases.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() Start");

            // ネットビデオ表示処理に成功したらActiveXコントロール設定

            // カメラのIpアドレス
            string Ipaddr = this.GetIpaddr(this._equipment.HostName);
            string proxyIpaddr = this.GetIpaddr(this._equipment.ProxyName);

            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyIpaddr;
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.ImageFormat = 1;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;

            // カメラインターネットモード
            if (cameraInternetModeNum == 1 && this._equipment.CameraInternetModeSetting == "True")
            {
                webVideoCtrl.TransMethod = 4;  // (RTSP)
                webVideoCtrl.RTSPDstHost = Ipaddr;
                if (this._equipment.ImageFormat == CompressType.MPEG4)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
                }
                else if (this._equipment.ImageFormat == CompressType.H264)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";
                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");
                }
                // ストリームタイプ
                if(this._equipment.StreamType != StreamType.None)
                {
                    switch (this._equipment.StreamType)
                    {
                        case StreamType.Stream1:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case StreamType.Stream2:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
            }
            else
            {
                // カメラインターネットモードが何も指定していない場合は上記処理は行わない
                webVideoCtrl.TransMethod = 0;  // (NOT RTSP)
            }

            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;  // ユニキャスト
            // Unicast video uses the logon's UdpPort for receiving, and the logon's OutPort is
            // written to DstUDPPort.
            webVideoCtrl.UDPPort = this._equipment.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.FixUDPPort = 0; // 任意ポートを使う
            webVideoCtrl.MaxViewRate = 0 ; // Default / 無制限
            webVideoCtrl.MPEG4ViewMode = 0 ; // Normal / 通常
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string streamType = string.Empty;
            if (this._equipment.StreamType != StreamType.None)
            {
                switch (this._equipment.StreamType)
                {
                    case StreamType.Stream1:
                        streamType = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        streamType = "&stream=2";
                        break;
                    default:
                        streamType = "&stream=1";
                        break;
                }
            }
            // カメラサーバに対してMPEG4-View起動要求を出すためのURLアドレス
            // 圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.MPEG4Url = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.MPEG4StopUrl = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.H264StartUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.H264StopUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.HealthCheckTime = FixedCameraComponent.HealthCheckTime;

            // ユニキャスト音声設定
            webVideoCtrl.VoiceFormat = 0; // ADPCM
            webVideoCtrl.VoiceBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;  // RTP
            webVideoCtrl.AudioTransSendMethod = 0;  // RTP
            webVideoCtrl.AudioUDPPort = this._equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = Ipaddr;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = this._equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = this._equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;       // ADPCM 
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            // Unicast audio receive uses start and stop URLs with the UID and stream suffix. The
            // send URLs add the port key and DstUDPPort, read back from the control as in the
            // multicast setup.
            webVideoCtrl.RTPUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            webVideoCtrl.RTPStopUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            webVideoCtrl.RTPStartSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.RTPStopSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.AudioHealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;

            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// 手動ユニキャストWebビデオ設定
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="mute"></param>
        /// <param name="volume"></param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
        {
            // Same as automatic unicast with two differences: FixUDPPort is 1, and RTSP is never
            // used, whatever the CameraInternetmode value.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() Start");

            // ネットビデオ表示処理に成功したらActiveXコントロール設定

            // カメラのIpアドレス
            string Ipaddr = this.GetIpaddr(this._equipment.HostName);
            string proxyIpaddr = this.GetIpaddr(this._equipment.ProxyName);

            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyIpaddr;
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            //圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.ImageFormat = 1;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.ImageFormat = 2;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;  // (NOT RTSP)
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;  // ユニキャスト
            webVideoCtrl.UDPPort = this._equipment.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.FixUDPPort = 1; // 任意ポートを固定で使う
            webVideoCtrl.MaxViewRate = 0; // Default / 無制限
            webVideoCtrl.MPEG4ViewMode = 0; // Normal / 通常
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string streamType = string.Empty;
            if (this._equipment.StreamType != StreamType.None)
            {
                switch (this._equipment.StreamType)
                {
                    case StreamType.Stream1:
                        streamType = "&stream=1";
                        break;
                    case StreamType.Stream2:
                        streamType = "&stream=2";
                        break;
                    default:
                        streamType = "&stream=1";
                        break;
                }
            }
            // カメラサーバに対してMPEG4-View起動要求を出すためのURLアドレス
            // 圧縮形式
            if (this._equipment.ImageFormat == CompressType.MPEG4)
            {
                // MPEG4
                webVideoCtrl.MPEG4Url = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.MPEG4StopUrl = "http://" + Ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                // H264
                webVideoCtrl.H264StartUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.H264StopUrl = "http://" + Ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
                webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.HealthCheckTime = FixedCameraComponent.HealthCheckTime;

            // ユニキャスト音声設定
            webVideoCtrl.VoiceFormat = 0;           // ADPCM 
            webVideoCtrl.VoiceBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;      // RTP
            webVideoCtrl.AudioTransSendMethod = 0;  // RTP
            webVideoCtrl.AudioUDPPort = this._equipment.LogOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = this._equipment.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = Ipaddr;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = this._equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = this._equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;       // ADPCM 
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;

            webVideoCtrl.RTPUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            webVideoCtrl.RTPStopUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + this._equipment.LogOnInfo.Uid + streamType;
            webVideoCtrl.RTPStartSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.RTPStopSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + this._equipment.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            webVideoCtrl.AudioHealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + this._equipment.LogOnInfo.Uid + streamType;

            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() End");

        }

        /// <summary>
        /// デュアルJPEGWebビデオ設定
        /// </summary>
        /// <param name="webVideoCtrl"></param>
        /// <param name="mute"></param>
        /// <param name="volume"></param>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            // Sets up JPEG pushed over HTTP with ImageFormat 0, which StartLive's decoder sizing
            // treats as a non-H264 format. Frame rate and resolution go into the push URL rather
            // than control properties. Audio uses HTTP push, send and speaker URLs, and no RTP or
            // multicast URLs are set. Unlike the other setups, this one never checks the
            // CompressType and never throws for it.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() Start");

            // ネットビデオ表示処理に成功したらActiveXコントロール設定

            // カメラのIpアドレス
            string Ipaddr = this.GetIpaddr(this._equipment.HostName);
            string proxyIpaddr = this.GetIpaddr(this._equipment.ProxyName);

            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyIpaddr;
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }
            webVideoCtrl.ImageFormat = 0;             // JPEG
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;                 // (NOT RTSP)
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;               // ユニキャスト
            webVideoCtrl.UDPPort = this._equipment.LogOnInfo.UdpPort;
            // The dual JPEG setup uses the literal "PORT" as its port name, not PORT_CAMERA, and
            // leaves DstUDPPort unset.
            webVideoCtrl.MyPortString = "PORT";
            webVideoCtrl.FixUDPPort = 0;                  // 任意ポートを使う
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // 画像取り込みレート

            int cameraLiveRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, this._equipment.AllFrameRate, this._equipment.JpegResolution, this._equipment.JpegFrameRate);
            webVideoCtrl.MaxViewRate = 0; // Default（開始時にJpegFrameセットするため使わない）

            // cameraLiveRate is in hundredths. Casting to float before dividing keeps the
            // fraction, so 150 becomes 1.5 rather than 1.
            float frameRate = (float)cameraLiveRate / 100;

            // Jpeg解像度
            string resolution;

            // Resolution width as a string. VGA cameras pick a configured name by capture mode and
            // layout; an unmatched layout falls back to the four-screen entry. Example: VGA,
            // Mode13 and NineScreen read JPEG_1.3M_9, and a configured "QVGA" gives "320". VGA
            // with another capture mode gives "320" for nine or sixteen screens and "640"
            // otherwise. QXGA, SXVGA and QVGA map straight to 2048, 1280 and 320, and any other
            // type to 640.
            switch (this._equipment.JpegResolution)
            {
                case ResolutionType.VGA:
                    // 3M
                    if (this._equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        switch (screenNumber)
                        {
                            case (int)OneScreen.OneScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_3M_1);
                                break;
                            case (int)FourScreen.FourScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_3M_4);
                                break;
                            case (int)NineScreen.NineScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_3M_9);
                                break;
                            case (int)SixteenScreen.SixteenScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_3M_16);
                                break;
                            default:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_3M_4);
                                break;
                        }
                    }
                    else if (this._equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        // 1.3M
                        switch (screenNumber)
                        {
                            case (int)OneScreen.OneScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_13M_1);
                                break;
                            case (int)FourScreen.FourScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_13M_4);
                                break;
                            case (int)NineScreen.NineScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_13M_9);
                                break;
                            case (int)SixteenScreen.SixteenScreen:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_13M_16);
                                break;
                            default:
                                resolution = this.ChangeJpegResolution(this.JPEG_RESOLUTION_13M_4);
                                break;
                        }
                    }
                    else
                    {
                        //9分割、16分割の場合は320で表示する
                        if (screenNumber == (int)NineScreen.NineScreen || screenNumber == (int)SixteenScreen.SixteenScreen)
                            resolution = "320";
                        else
                            resolution = "640";
                    }
                    break;
                case ResolutionType.QXGA:
                    resolution = "2048";
                    break;
                case ResolutionType.SXVGA:
                    resolution = "1280";
                    break;
                case ResolutionType.QVGA:
                    resolution = "320";
                    break;
                default:
                    resolution = "640";
                    break;
            }

            // Logs the computed rate and width before the push URL is built.
            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent FixedCameraLiveRate=" + cameraLiveRate + "Resolution=" + resolution);

            // The fixed ja-JP culture writes the rate with a period as the decimal separator,
            // whatever the thread culture. Example: UID "abc", rate 250, width "640" give
            // "...jpeg?connect=start&UID=abc&framerate=2.5&resolution=640". The stop URL carries
            // only the UID.
            webVideoCtrl.JPEGPushUrl = "http://" + Ipaddr + "/cgi-bin/jpeg?connect=start&UID=" + this._equipment.LogOnInfo.Uid + "&framerate=" + frameRate.ToString(new System.Globalization.CultureInfo("ja-JP")) + "&resolution=" + resolution;   // JPEG画像配信開始CGI(ActiveXが内部で接続方法を自動的に付加するので不要)
            webVideoCtrl.JPEGPushStopUrl = "http://" + Ipaddr + "/cgi-bin/jpeg?connect=stop&UID=" + this._equipment.LogOnInfo.Uid;                                                                                                  // JPEG画像配信終了CGI(ActiveXが内部で接続方法を自動的に付加するので不要)
            webVideoCtrl.HealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + this._equipment.LogOnInfo.Uid;  // ヘルスチェックに使用するURLを指定する(HTTPでJPEGを使用する場合は、ActiveXが自動で生成するので指定する必要は無い)
            webVideoCtrl.HealthCheckTime = FixedCameraComponent.HealthCheckTime;

            // ユニキャスト音声設定
            webVideoCtrl.VoiceFormat = 0;           // ADPCM
            webVideoCtrl.VoiceBitRate = this._equipment.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = this._equipment.LogOnInfo.AudioBitrate;
            // HTTP (1) for both audio directions. This matches the HTTP push and send URLs below
            // and replaces the RTP settings used by the other setups.
            webVideoCtrl.AudioTransMethod = 1;      // HTTP
            webVideoCtrl.AudioTransSendMethod = 1;  // HTTP
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = this._equipment.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = this._equipment.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;       // ADPCM
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.HTTPPushUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + this._equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPPushStopUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + this._equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStartSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + this._equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = "http://" + Ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + this._equipment.LogOnInfo.Uid;
            webVideoCtrl.AudioHealthCheckUrl = "http://" + Ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + this._equipment.LogOnInfo.Uid;
            // The speaker URL is the only audio URL here without a UID parameter.
            webVideoCtrl.HTTPSpkrUrl = "http://" + Ipaddr + "/cgi-bin/audio_out";

            APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() End");

        }


        /// <summary>
        /// Maps a configured resolution name to a pixel width. Names are matched case-sensitively,
        /// and anything unrecognised, including null or empty, returns "640". For example "SXVGA"
        /// gives "1280", while "sxvga" gives "640".
        /// </summary>
        private string ChangeJpegResolution(string resolution)
        {

            switch (resolution)
            {
                case "QVGA":
                    return "320";
                case "VGA":
                    return "640";
                case "SXVGA":
                    return "1280";
                case "QXGA":
                    return "2048";
                default:
                    return "640";
            }
        }


        /// <summary>
        /// IPアドレス取得
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        private string GetIpaddr(string host)
        {
            // Returns IP text for a host name, or the input unchanged. Null or empty input is
            // returned as is, and a string IPAddress.TryParse accepts is returned without
            // reformatting. Anything else goes to a blocking DNS lookup, and the first entry of
            // AddressList is returned. Callers can therefore receive a name rather than an address
            // and build URLs with it.
            try
            {

                if (!string.IsNullOrEmpty(host))
                {
                    // IPアドレスに変換
                    System.Net.IPAddress ipAddress;
                    bool canConvert = System.Net.IPAddress.TryParse(host, out ipAddress);
                    if (canConvert == false)
                    {
                        System.Net.IPHostEntry hostEntry = System.Net.Dns.GetHostEntry(host);
                        // ※複数のIPアドレスを持つ場合は返されるIPアドレスも複数になる
                        System.Net.IPAddress[] hostIpAddresses = hostEntry.AddressList;
                        // Only the first address is used when a host has several; the order is
                        // whatever the resolver returned. An empty list throws here and falls into
                        // the catch below.
                        return hostIpAddresses[0].ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // A failed lookup or an empty result is logged at debug level and swallowed, so
                // setup continues with the unresolved name.
                APLog.Print("FixedCamera", APLog.LogLevel.Debug, "LiveComponent.GetIpaddr() 変換失敗 ex=" + ex.ToString());
                
            }

            // Reached for empty input, for input that already parses as an IP address, and after
            // any caught exception.
            return host;

        }
    }


}

/*
 * Configures one AxWebMedia player for a camera's live view and tears it down again. StartLive
 * logs the shared equipment on, chooses the audio handling, fills the player through either the
 * DualJpeg path or the MPEG-4/H.264 path, and only then starts the stream. StopLive stops the
 * player, decides from the network status and the last log-on result whether to start log-on
 * retries, and logs off. Both setup paths go through SetWebVideoAccess for proxy and host
 * resolution, and they build every camera CGI URL from the UID in the equipment's LogOnInfo.
 * LogOnInfo is read only after LogOn has run.
 */
using System;
using System.Globalization;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// Capability情報対応カメラのライブ映像クラスです
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        #region 定数定義
        /// <summary>
        /// Name of the query parameter that carries the client's UDP port in the audio send URLs;
        /// the DualJpeg setup uses "PORT" instead.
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
        #endregion

        #region メンバ変数
        /// <summary>
        /// Cast once in the constructor. Every method reads connection settings and LogOnInfo from
        /// it, so LogOnInfo must come from a successful LogOn before the Set* methods run.
        /// </summary>
        private CapabilityCameraComponent _equipment;

        /// <summary>
        /// Resolution names ("VGA", ...) per capture mode and screen layout, read once per instance.
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");
        /// <summary>
        /// The 3M set is used when the capture mode is Mode3 and the 1.3M set when it is Mode13.
        /// Both pass through SelectByScreen and then ChangeJpegResolution.
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラクラス</param>
        public LiveComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment, so this component
            // works only with a CapabilityCameraComponent.
            this._equipment = (CapabilityCameraComponent)equipment;
        }
        #endregion

        #region ILive メンバ
        /// <summary>
        /// ライブ映像を開始します
        /// </summary>
        /// <param name="activeX">VideoActiveXクラス配列</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>処理結果</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start ip=" + this._equipment.HostName);
            // TickCount is in milliseconds; the difference written in the End log line is the
            // elapsed time of the call.
            int startTime = Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one player is handled per call; any other length throws before any status or
            // log-on state changes.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // Set before LogOn, so the status reads LiveStart even when log-on fails and the error
            // branch is taken.
            activeX[0].Status = VideoActiveXStatus.LiveStart;

            // ログオンリトライを止めてからログオンする
            this._equipment.StopLogOnRetry();
            // The result checked next is read from LogOnInfo after this call returns.
            this._equipment.LogOn();

            // For any result other than Ok, no player property is set and the stream is not
            // started; only the network error event is raised.
            if (this._equipment.LogOnInfo.Result == LogOnResult.Ok)
            {
                // The host control is expected to be an AxWebMedia; any other control makes this
                // cast throw.
                AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

                // 音声設定をするかつ音声表示画面の場合
                if (this._equipment.AudioSetting && activeX[0].AudioPossibleScreen)
                {
                    // Audio status is polled only on the monitor that shows the speaker icon, and
                    // not for multicast or a camera whose audio is stopped.
                    if (activeX[0].AudioIconDisplayMonitor)
                    {
                        if (this._equipment.LogOnInfo.Delivery == Delivery.Multicast || this._equipment.LogOnInfo.AudioMode == AudioMode.Stop)
                        {
                            // Without polling, the audio status is filled in directly as "no
                            // speaker icon" with an OK result.
                            this._equipment.AudioStatus.AudioInfo.OutStatus = OutStatus.NoSpklIcon;
                            this._equipment.AudioStatus.AudioInfo.AudioMode = this._equipment.LogOnInfo.AudioMode;
                            this._equipment.AudioStatus.AudioInfo.Result = CameraAudioResult.OK;
                        }
                        else
                        {
                            // Paired with StopAudioStatus in StopLive.
                            this._equipment.StartAudioStatus();
                        }
                    }

                    // Talk-only mode leaves receive audio off on the player.
                    switch (this._equipment.LogOnInfo.AudioMode)
                    {
                        case AudioMode.Spkr:
                        case AudioMode.SpkrTwr:
                        case AudioMode.Mic:
                            webVideoCtrl.AudioMode = 1;
                            break;
                        // Stop and every other mode not listed above land here.
                        default:
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // With audio disabled, or on a screen that cannot carry audio, receive audio
                    // is always off.
                    webVideoCtrl.AudioMode = 0;
                }

                // 配信方式でパスを分岐
                if (this._equipment.LogOnInfo.Delivery == Delivery.DualJpeg)
                {
                    // DualJpeg needs the screen count to choose frame rate and resolution; the
                    // MPEG path needs the internet-mode constant instead.
                    this.SetWebVideoDualJpeg(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, screenNumber);
                }
                else
                {
                    // CameraInternetmode is read on every start. A value of 1, together with the
                    // camera setting "True", switches AutoUnicast to RTSP.
                    this.SetWebVideoMpeg(webVideoCtrl, activeX[0].MuteLevel, activeX[0].VolumeLevel, ConstantManager.Instance.GetAsInt("CameraInternetmode"));
                }

                webVideoCtrl.EleZoom = 1;
                // ユーザー認証設定
                if (string.IsNullOrEmpty(this._equipment.UserName))
                {
                    // A null or empty user name both lead here, with authentication turned off.
                    webVideoCtrl.SetUserAuth("", "", false);
                }
                else
                {
                    webVideoCtrl.SetUserAuth(this._equipment.UserName, this._equipment.Password, true);
                }
                // A single screen decodes H.264 at 1.3M and other formats at VGA, four screens at
                // VGA, and more screens at QVGA.
                if (screenNumber == 1 && webVideoCtrl.ImageFormat == 2)
                {
                    webVideoCtrl.MPEG4DecWidth = 1280;
                    webVideoCtrl.MPEG4DecHeight = 960;
                }
                else if (screenNumber == 1 || screenNumber == 4)
                {
                    // ImageFormat was set by the setup call above: 0 for DualJpeg, 1 for MPEG-4, 2
                    // for H.264. Example: one screen with format 0 or 1 lands here, as do four
                    // screens with any format.
                    webVideoCtrl.MPEG4DecWidth = 640;
                    webVideoCtrl.MPEG4DecHeight = 480;
                }
                else
                {
                    // Example: 9, 16, or any other count besides 1 and 4 gets 320x240.
                    webVideoCtrl.MPEG4DecWidth = 320;
                    webVideoCtrl.MPEG4DecHeight = 240;
                }
                // The decode mode also depends only on the screen count.
                webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
                webVideoCtrl.RecorderType = 0;

                // All player properties must be set before this call, which starts the stream.
                webVideoCtrl.StartLive();
            }
            else
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent ★ログイン失敗=" + this._equipment.LogOnInfo.Result);
                // If StopLive is later called with NetworkDone, it uses this same LogOnInfo.Result
                // to decide whether to start retries.
                this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.NetworkDone, this._equipment.LogOnInfo.Result);
            }

            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + this._equipment.HostName + ", time=" + (Environment.TickCount - startTime));
            // Returns true even when log-on failed; the failure is reported only through the
            // event.
            return true;
        }

        /// <summary>
        /// ライブ映像を停止します
        /// </summary>
        /// <param name="activeX">VideoActiveXクラス配列</param>
        /// <param name="networkErrorStatus">ネットワーク障害状態</param>
        /// <returns>処理結果</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start ip=" + this._equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus);
            int startTime = Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // A network error starts the log-on retry, except for results that come from settings
            // or authentication, which a retry would not change.
            if (networkErrorStatus != NetworkErrorStatus.NetworkDone)
            {
                // For every status other than NetworkDone, any running retry is stopped and none
                // is started.
                this._equipment.StopLogOnRetry();
            }
            else
            {
                switch (this._equipment.LogOnInfo.Result)
                {
                    case LogOnResult.PortCompositeError:
                    case LogOnResult.ResolutionError:
                    case LogOnResult.MulticastAutoStartAuthenticationError:
                        break;
                    default:
                        // Example: Timeout or UserExcess starts a retry with that result. Ok and
                        // NoOperation also fall into this default branch.
                        this._equipment.StartLogOnRetry(this._equipment.LogOnInfo.Result);
                        break;
                }
            }

            activeX[0].Status = VideoActiveXStatus.LiveStop;

            AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;
            // Sending stops before the live stream, and the image is then cleared so no old frame
            // is left in the control.
            webVideoCtrl.StopSend();
            webVideoCtrl.StopLive();
            webVideoCtrl.ClearImage();

            // Audio is stopped before LogOff, while the session is still valid.
            this._equipment.StopAudioStatus();
            // Logs off only after the player has stopped using the session's URLs.
            this._equipment.LogOff();

            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End ip=" + this._equipment.HostName + ", time=" + (Environment.TickCount - startTime));
            // Always returns true once the argument checks pass.
            return true;
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// マルチキャスト・ユニキャスト（MPEG4/H264）のWebビデオ設定
        /// </summary>
        private void SetWebVideoMpeg(AxWebMedia webVideoCtrl, int mute, int volume, int cameraInternetModeNum)
        {
            // Taken once, so every URL below uses the same Uid and addresses the same session.
            LogOnInfo logOnInfo = this._equipment.LogOnInfo;
            // Returns the camera IP, or the host string as given if resolution fails, and sets
            // proxy access on the control as a side effect.
            string ipaddr = this.SetWebVideoAccess(webVideoCtrl);
            string codec;

            if (this._equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.ImageFormat = 1;
                codec = "mpeg4";
            }
            else if (this._equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = 2;
                codec = "h264";
            }
            else
            {
                // Only MPEG-4 and H.264 are handled; any other format throws before the remaining
                // properties are set.
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;                   // (NOT RTSP)

            // Stream C is the camera's second stream; with no stream type the choice is left to
            // the camera.
            string streamNo = (this._equipment.StreamType == StreamType.StreamC) ? "2" : "1";
            bool streamChosen = (this._equipment.StreamType != StreamType.None);
            // Example: StreamC gives "&stream=2", any other chosen type gives "&stream=1", and
            // None gives an empty string. The same suffix is added to every URL below.
            string streamType = streamChosen ? "&stream=" + streamNo : string.Empty;

            switch (logOnInfo.Delivery)
            {
                case Delivery.Multicast:
                    // FixUDPPort is left unchanged on the multicast branch.
                    webVideoCtrl.MultiCastMode = 1;
                    webVideoCtrl.MultiCastAddr = logOnInfo.MulticastAddress;
                    break;
                case Delivery.AutoUnicast:
                    // カメラインターネットモード
                    if (cameraInternetModeNum == 1 && this._equipment.CameraInternetModeSetting == "True")
                    {
                        webVideoCtrl.TransMethod = 4;   // (RTSP)
                        webVideoCtrl.RTSPDstHost = ipaddr;
                        // Example: H.264 with StreamC gives /MediaInput/h264/stream_2; with no
                        // stream type it gives /MediaInput/h264.
                        webVideoCtrl.RTSPPathName = "/MediaInput/" + codec + (streamChosen ? "/stream_" + streamNo : string.Empty);
                    }
                    webVideoCtrl.MultiCastMode = 0;
                    webVideoCtrl.FixUDPPort = 0;        // 任意ポートを使う
                    break;
                default:
                    // ManualUnicast and Ap take this branch; DualJpeg never reaches this method
                    // because StartLive sends it to SetWebVideoDualJpeg.
                    webVideoCtrl.MultiCastMode = 0;
                    webVideoCtrl.FixUDPPort = 1;        // 任意ポートを固定で使う
                    break;
            }
            webVideoCtrl.ShowMode = 0;
            // The UDP port from log-on is used for every delivery mode.
            webVideoCtrl.UDPPort = logOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;                   // Default / 無制限
            webVideoCtrl.MPEG4ViewMode = 0;                 // Normal / 通常
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // カメラサーバに対して映像配信の開始・終了・ヘルスチェックを要求するURL
            string start = "http://" + ipaddr + "/cgi-bin/" + codec + "?connect=start&protocol=rtp&UID=" + logOnInfo.Uid + streamType;
            string stop = "http://" + ipaddr + "/cgi-bin/" + codec + "?connect=stop&protocol=rtp&UID=" + logOnInfo.Uid + streamType;
            // Only the start/stop pair for the current format is filled in; the other pair keeps
            // whatever the control already holds.
            if (this._equipment.ImageFormat == CompressType.Mpeg4)
            {
                webVideoCtrl.MPEG4Url = start;
                webVideoCtrl.MPEG4StopUrl = stop;
            }
            else
            {
                webVideoCtrl.H264StartUrl = start;
                webVideoCtrl.H264StopUrl = stop;
            }
            webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=" + codec + "&protocol=rtp&UID=" + logOnInfo.Uid + streamType;
            webVideoCtrl.HealthCheckTime = 30;

            // 音声設定（RTP）
            webVideoCtrl.VoiceFormat = 0;                   // ADPCM
            webVideoCtrl.VoiceBitRate = logOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = logOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;              // RTP
            webVideoCtrl.AudioTransSendMethod = 0;          // RTP
            webVideoCtrl.AudioUDPPort = logOnInfo.AudioUdpPort;
            webVideoCtrl.DstUDPPort = logOnInfo.OutPort;
            webVideoCtrl.DstHost = ipaddr;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = logOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = logOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;               // ADPCM
            // Takes the value 10 through ActiveXRetryTime.
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + logOnInfo.Uid + streamType;
            webVideoCtrl.RTPStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + logOnInfo.Uid + streamType;
            // The send URLs read AudioMyPortString and DstUDPPort back from the control, so both
            // are assigned above.
            webVideoCtrl.RTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + logOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            // Example: with OutPort 10000 and a Stream A camera, the tail of the URL reads
            // "&my_port=10000&stream=1".
            webVideoCtrl.RTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + logOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamType;
            // Audio health checks use the same UID and stream suffix as the video health check.
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + logOnInfo.Uid + streamType;
        }

        /// <summary>
        /// デュアルJPEGのWebビデオ設定
        /// </summary>
        private void SetWebVideoDualJpeg(AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
        {
            LogOnInfo logOnInfo = this._equipment.LogOnInfo;
            // Same proxy and host resolution as the MPEG path; the returned address is the camera
            // host, not the proxy.
            string ipaddr = this.SetWebVideoAccess(webVideoCtrl);

            webVideoCtrl.ImageFormat = 0;                   // JPEG
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = this._equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;                   // (NOT RTSP)
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;                 // ユニキャスト
            webVideoCtrl.UDPPort = logOnInfo.UdpPort;
            // The DualJpeg setup names the port parameter "PORT", while the MPEG path uses
            // "my_port".
            webVideoCtrl.MyPortString = "PORT";
            webVideoCtrl.FixUDPPort = 0;                    // 任意ポートを使う
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;
            // The frame rate goes in the push URL, so the player's own limit stays 0.
            webVideoCtrl.MaxViewRate = 0;

            // Hundredths of a frame per second: 250 becomes 2.5.
            float frameRate = (float)FrameRateCalculation.GetCameraLiveRate(screenNumber, this._equipment.AllFrameRate, this._equipment.JpegResolution, this._equipment.JpegFrameRate) / 100;
            // Chosen from the camera's JPEG resolution, its capture mode and the screen count; see
            // GetJpegResolution.
            string resolution = this.GetJpegResolution(screenNumber);
            // Example: 250 from GetCameraLiveRate, with a VGA camera at 9 screens and no capture
            // mode, gives framerate=2.5 and the LogOnInfo.QVga resolution.
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent frameRate=" + frameRate + ", resolution=" + resolution);

            // The ja-JP culture keeps "." as the decimal separator on every client.
            webVideoCtrl.JPEGPushUrl = "http://" + ipaddr + "/cgi-bin/jpeg?connect=start&UID=" + logOnInfo.Uid + "&framerate=" + frameRate.ToString(new CultureInfo("ja-JP")) + "&resolution=" + resolution;
            // The stop and health-check URLs carry only the UID; frame rate and resolution are
            // needed only to start the push.
            webVideoCtrl.JPEGPushStopUrl = "http://" + ipaddr + "/cgi-bin/jpeg?connect=stop&UID=" + logOnInfo.Uid;
            webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + logOnInfo.Uid;
            webVideoCtrl.HealthCheckTime = 30;

            // 音声設定（JPEG配信はHTTPで音声を送受する）
            webVideoCtrl.VoiceFormat = 0;                   // ADPCM
            webVideoCtrl.VoiceBitRate = logOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = logOnInfo.AudioBitrate;
            // Unlike the MPEG path, no audio UDP ports, destination host or port parameter name
            // are set, because audio goes over HTTP.
            webVideoCtrl.AudioTransMethod = 1;              // HTTP
            webVideoCtrl.AudioTransSendMethod = 1;          // HTTP
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = logOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = logOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;               // ADPCM
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
            webVideoCtrl.HTTPPushUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + logOnInfo.Uid;
            webVideoCtrl.HTTPPushStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + logOnInfo.Uid;
            webVideoCtrl.HTTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + logOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + logOnInfo.Uid;
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + logOnInfo.Uid;
            // The speaker URL carries no UID.
            webVideoCtrl.HTTPSpkrUrl = "http://" + ipaddr + "/cgi-bin/audio_out";
        }

        /// <summary>
        /// カメラへの接続方法（直接・プロキシ経由）を設定し、カメラのIPアドレスを返します
        /// </summary>
        private string SetWebVideoAccess(AxWebMedia webVideoCtrl)
        {
            // AccessType 1 is direct access; with a proxy it becomes 2, and the proxy name is
            // resolved the same way as the camera host.
            webVideoCtrl.AccessType = 1;
            if (this._equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = this.GetIpaddr(this._equipment.ProxyName);
                webVideoCtrl.ProxyPort = this._equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }
            // Only the camera host is returned; the proxy exists only as control properties.
            return this.GetIpaddr(this._equipment.HostName);
        }

        /// <summary>
        /// JPEG配信の解像度（横幅）を取得します
        /// </summary>
        private string GetJpegResolution(int screenNumber)
        {
            // Any resolution type not listed falls to Vga.
            switch (this._equipment.JpegResolution)
            {
                case ResolutionType.Vga:
                    // VGA follows the camera's capture mode and the screen layout.
                    if (this._equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        // Example: Mode3 at 9 screens reads the JPEG_3M_9 constant. If that
                        // constant holds "QVGA", the result is LogOnInfo.QVga.
                        return ChangeJpegResolution(SelectByScreen(screenNumber, this.JPEG_RESOLUTION_3M_1, this.JPEG_RESOLUTION_3M_4, this.JPEG_RESOLUTION_3M_9, this.JPEG_RESOLUTION_3M_16));
                    }
                    if (this._equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        return ChangeJpegResolution(SelectByScreen(screenNumber, this.JPEG_RESOLUTION_13M_1, this.JPEG_RESOLUTION_13M_4, this.JPEG_RESOLUTION_13M_9, this.JPEG_RESOLUTION_13M_16));
                    }
                    // 9分割、16分割の場合は320で表示する
                    return (screenNumber == 9 || screenNumber == 16) ? LogOnInfo.QVga : LogOnInfo.Vga;
                case ResolutionType.Qxga:
                    return LogOnInfo.Qxga;
                case ResolutionType.FourVga:
                    return LogOnInfo.FourVga;
                case ResolutionType.Svga:
                    return LogOnInfo.Svga;
                case ResolutionType.Qvga:
                    return LogOnInfo.QVga;
                default:
                    return LogOnInfo.Vga;
            }
        }

        /// <summary>
        /// 画面分割数に合った値を選びます（1・4・9・16分割以外は4分割の値）
        /// </summary>
        private static string SelectByScreen(int screenNumber, string one, string four, string nine, string sixteen)
        {
            // Example: 2 or 6 screens fall to default and use the 4-screen value.
            switch (screenNumber)
            {
                case 1:
                    return one;
                case 9:
                    return nine;
                case 16:
                    return sixteen;
                default:
                    return four;
            }
        }

        /// <summary>
        /// 解像度名を横幅に変換します（不明な名前はVGA）
        /// </summary>
        private static string ChangeJpegResolution(string resolution)
        {
            // Matching is exact and case-sensitive. "qvga", "VGA" and null all return
            // LogOnInfo.Vga.
            switch (resolution)
            {
                case "QVGA":
                    return LogOnInfo.QVga;
                case "SXVGA":
                    return LogOnInfo.FourVga;
                case "QXGA":
                    return LogOnInfo.Qxga;
                default:
                    return LogOnInfo.Vga;
            }
        }

        /// <summary>
        /// ホスト名をIPアドレスに変換します（変換できなければそのまま返す）
        /// </summary>
        private string GetIpaddr(string host)
        {
            try
            {
                System.Net.IPAddress ipAddress;
                // A null or empty host, or one that already parses as an IP address, skips DNS and
                // is returned unchanged.
                if (!string.IsNullOrEmpty(host) && !System.Net.IPAddress.TryParse(host, out ipAddress))
                {
                    // ※複数のIPアドレスを持つ場合は先頭を使う
                    return System.Net.Dns.GetHostEntry(host).AddressList[0].ToString();
                }
            }
            catch (Exception ex)
            {
                // A DNS failure, including an empty address list, is only logged, and the host
                // name is returned as given.
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LiveComponent.GetIpaddr() 変換失敗 ex=" + ex.Message);
            }
            return host;
        }
        #endregion
    }
}

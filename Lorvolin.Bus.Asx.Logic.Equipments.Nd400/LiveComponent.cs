/*
 * Starts and stops live video for the channels of one Nd400 recorder on the video ActiveX controls
 * passed in. StartLive logs on to the recorder. For each control it then either hands the work to
 * the camera's own Live component or sets the control up as a recorder stream and starts it. The
 * recorder stream setup depends on the compression type, the screen count and the audio settings.
 * StopLive works through the controls the same way, choosing a normal or forced stop from the
 * recorder's last health check, and then logs off. The private setters build the CGI URLs from a
 * host name that GetIpaddr resolves first, and every setting they read comes from the
 * Nd400Component given at construction.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ライブ画像の表示・停止を行うクラスです。
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        // ポート名
        const string PORT_RECORDER = "PORT";

        // 操作対象の機器
        Nd400Component _equipment = null;

        /// <summary>
        /// コンストラクタ。機器を設定します。
        /// </summary>
        /// <param name="equipment">操作対象機器</param>
        public LiveComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment type. A null argument
            // passes the cast and fails only later, on the first use of _equipment.
            this._equipment = (Nd400Component)equipment;
        }

        #region ILive メンバ

        /// <summary>
        /// ライブ画像を表示する
        /// </summary>
        /// <param name="activeX">ライブ画像を表示するビデオActiveX（配置情報を含む）</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成否（ログオン失敗時はfalse）</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            // 開始時刻
            int starttickcount = Environment.TickCount;
            // The start tick count is kept in starttickcount and later overwritten with the
            // elapsed milliseconds for the final log line. Subtracting two TickCount readings
            // still gives the right interval across the counter's wrap to negative in the default
            // unchecked context.
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

            // 例外処理（引数チェック）
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // 未接続の状態にする
            foreach (IVideoActiveX x in activeX)
            {
                // Every control is marked Unconnected before the logon attempt. If logon fails
                // they all stay Unconnected, because this method sets no other status on the start
                // path.
                x.Status = VideoActiveXStatus.Unconnected;
            }
            
            // 機器にログオンする
            LogOnResult logOnResult =  _equipment.RecorderLogOn(LogOnCondition.Normal);
            // Only Success and NoAuthority let the start continue. Any other LogOnResult raises
            // the network error event with NetworkErrorStatus.Live, reports the result through
            // StartStatus, logs and returns false without touching the controls again.
            if (logOnResult != LogOnResult.Success && logOnResult != LogOnResult.NoAuthority)
            {
                // 終了時刻
                int starttickcount2 = Environment.TickCount;
                starttickcount = starttickcount2 - starttickcount;
                APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() ★ログイン失敗=" + logOnResult);                
                // The error event is raised before StartStatus receives the failing result, and
                // both happen before the method returns false.
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.Live, logOnResult);
                _equipment.StartStatus(logOnResult); 
                APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + starttickcount);
                return false;
            }

            // Success and NoAuthority are reported through the same StartStatus call as the
            // failure path, before any stream is started.
            _equipment.StartStatus(logOnResult);

            // フレームレート計算
            int frameRate = FrameRateCalculation.GetRecorderLiveRate(screenNumber,_equipment.AllFrameRate);
 
            // ライブ画像表示
            foreach (IVideoActiveX x in activeX)
            {
                // The equipment ID is checked per control inside the loop. A mismatch therefore
                // throws ArgumentException after earlier controls in the array have already been
                // started, and the remaining ones are left Unconnected.
                if (_equipment.EquipmentId != x.EquipmentId) { throw new ArgumentException("機器IDと一致しないActiveXが渡されました。"); }

                APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() Ch=" + x.ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera ? "Camera" : "Recorder"));
                // DisplayImage is indexed by the control's camera ID and chooses the source. The
                // Camera value delegates to the camera's own Live component; any other value
                // streams from the recorder through this control.
                if (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera)
                { // カメラからの表示
                    // カメラ操作機能コンポーネント取得
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(x.CameraId, "Live", null);
                    // If the camera has no usable Live command, the control is skipped without an
                    // error and keeps the Unconnected status set above. The method still returns
                    // true.
                    if (info.CommandStatus == CommandStatus.OK)
                    {
                        // カメラからのライブ画像表示
                        ILive componentCamera = (ILive)info.Command;
                        // A one-element array and the same screen count are passed, so the camera
                        // component handles only this control and uses the same layout.
                        componentCamera.StartLive(new IVideoActiveX[] { x },screenNumber);
                    }
                }
                else
                { // レコーダからの表示
                    // On the recorder path the control's AxHost must be an AxWebMedia; any other
                    // host type throws InvalidCastException.
                    AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)x.AxHost;
                    short chNo = x.ChannelNo;

                    int imageFormat = _equipment.ImageFormat[x.CameraId];
                    // The stored compression type for the camera picks the setter. An unknown
                    // value throws ArgumentException before any display, audio or start setting is
                    // applied to this control.
                    switch (imageFormat)
                    {
                        //プロパティ設定
                        case (int)NdCompType.JPEG:
                            // Only JPEG takes a rate cap, and the calculated frame rate is
                            // integer-divided by ten. A rate of 75 gives 7, and any rate below 10
                            // gives 0.
                            webVideoJpegSet(chNo, axWebMedia, frameRate / 10);
                            break;
                        case (int)NdCompType.MPEG:
                            webVideoMpegSet(chNo, axWebMedia);
                            break;
                        case (int)NdCompType.H264:
                            webVideoH264Set(chNo, axWebMedia);
                            break;
                        default:
                            throw new ArgumentException("CompressType");
                    }

                    // The decode size follows the layout. One screen gets 1280x960 for H.264 and
                    // 640x480 for the other formats, four screens get 640x480, and every other
                    // count, such as 9, 16 or 0, falls to 320x240.
                    if (screenNumber == 1)
                    {
                        if (imageFormat == (int)NdCompType.H264)
                        {
                            axWebMedia.MPEG4DecWidth = 1280;
                            axWebMedia.MPEG4DecHeight = 960;
                        }
                        else
                        {
                            axWebMedia.MPEG4DecWidth = 640;
                            axWebMedia.MPEG4DecHeight = 480;
                        }
                    }
                    else if (screenNumber == 4)
                    {
                        axWebMedia.MPEG4DecWidth = 640;
                        axWebMedia.MPEG4DecHeight = 480;
                    }
                    else
                    {
                        axWebMedia.MPEG4DecWidth = 320;
                        axWebMedia.MPEG4DecHeight = 240;
                    }

                    // The decode mode follows the same screen count, and EleZoom is set to 1 on
                    // every start. Neither value depends on what an earlier start left on the same
                    // control.
                    axWebMedia.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
                    axWebMedia.EleZoom = 1;

                    // AudioMode and RecorderType are reset to 0 first. Audio is turned back on
                    // below only when the control allows audio and the recorder has audio enabled,
                    // so a reused control without audio never keeps an earlier audio mode.
                    axWebMedia.AudioMode = 0;
                    axWebMedia.RecorderType = 0;

                    if (x.AudioPossibleScreen && _equipment.AudioSetting)
                    {
                        axWebMedia.AudioMode = 1;
                        axWebMedia.Mute = x.MuteLevel;
                        axWebMedia.Volume = x.VolumeLevel;
                        // Bitrate and interval are read per camera from the recorder. The format
                        // is fixed to G.726 and the buffer to 500, and mute and volume come from
                        // the control itself.
                        axWebMedia.VoiceBitRate = _equipment.AudioBitrate[x.CameraId];
                        axWebMedia.VoiceInterval = _equipment.AudioInterval[x.CameraId];
                        axWebMedia.VoiceFormat = (int)NdAudioType.G726;
                        axWebMedia.VoiceBuffer = 500;
                    }

                    // ライブ画像表示
                    APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() axWebMedia.StartLive() Start");
                    int starttickcounttmp = Environment.TickCount;
                    // The control's own StartLive call is timed separately, so the log shows its
                    // duration apart from the whole method's time.
                    axWebMedia.StartLive();
                    int endtickcounttmp = Environment.TickCount;
                    endtickcounttmp -= starttickcounttmp;
                    APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() axWebMedia.StartLive() End time=" + endtickcounttmp);
                }
            }

            // 終了時刻
            int endtickcount = Environment.TickCount;
            // 時間
            starttickcount = endtickcount - starttickcount;
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + starttickcount);
            
            // True is returned even when some camera-sourced controls were skipped because their
            // Live command was not available.
            return true;
        }


        /// <summary>
        /// （Jpeg）プロパティ設定
        /// </summary>
        /// <param name="camCh"></param>
        /// <param name="webVideoCtrl"></param>
        /// <param name="viewRate"></param>
        private void webVideoJpegSet(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl, int viewRate)
        {
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoJpegSet() Start");
            // ホスト名をIPに変換
            string host = GetIpaddr(_equipment.HostName);
            // Both names are resolved on every call. The proxy address is computed even when
            // ProxySetting is false, but it is only assigned in the proxy branch.
            string proxy = GetIpaddr(_equipment.ProxyName);

            // CH別IPアドレスは非対応
            webVideoCtrl.RateEstimateMode = (int)NdEstimateType.RECONNECTION; // 再接続
            webVideoCtrl.ImageFormat = (int)NdImageType.JPEG; // 圧縮方式：JPEG（プロトコル用の値）

            // HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // プロキシ
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = (int)NdAccessType.NotSetProxy; // プロキシ未使用
            }
            else
            {
                webVideoCtrl.AccessType = (int)NdAccessType.SetProxy; // プロキシ使用
                webVideoCtrl.ProxyName = proxy; // プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort; // プロキシポート番号
            }
            
            // RetryCount -1 with RetryTime 10 is the same retry setting used in all three setters.
            webVideoCtrl.RetryCount = -1; // 時間内に再接続する
            webVideoCtrl.RetryTime = 10; // 再接続駆動時間 
            webVideoCtrl.TransMethod = (int)NdConMethodType.AUTO; // 接続方式自動
            webVideoCtrl.ShowMode = (int)NdShowType.LATEST; // 最新画表示
            // viewRate is the rate already divided by ten in StartLive. The MPEG and H.264 setters
            // set this property to 0 instead.
            webVideoCtrl.MaxViewRate = viewRate; // 転送レート
            // The pull and push URLs carry the recorder UID and the camera channel as query
            // parameters. Push start and stop differ only in CMD=START or CMD=STOP, and the JPEG
            // setter has no Internet mode variant.
            webVideoCtrl.JPEGPullUrl = "http://" + host + "/cgi-bin/pull.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh;
            webVideoCtrl.JPEGPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=JPEG";
            webVideoCtrl.JPEGPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=JPEG";
            webVideoCtrl.GetLiveFrameRateCgi = "http://" + host + "/cgi-bin/hdrinfo.cgi";

            // 音声蓄積用URL
            webVideoCtrl.HTTPPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
            // Audio for JPEG always uses the HTTP push CGI with COMP=AUDIO, whatever
            // InternetModeSetting holds.
            webVideoCtrl.HTTPPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            webVideoCtrl.AudioTransMethod = (int)NdTransportType.HTTP;
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoJpegSet() End");
        }

        /// <summary>
        /// （Nd400/Nd40_MPEG4）プロパティ設定
        /// </summary>
        /// <param name="camCh">チャンネル</param>
        /// <param name="webVideoCtrl">WEB Video コントローラ</param>
        private void webVideoMpegSet(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoMpegSet() Start");
            // ホスト名をIPに変換
            string host = GetIpaddr(_equipment.HostName);
            string proxy = GetIpaddr(_equipment.ProxyName);

            webVideoCtrl.RateEstimateMode = (int)NdEstimateType.RECONNECTION; // 再接続
            // The MPEG setter and the H.264 setter share the same proxy, retry, port and audio
            // logic; they differ in image format and URL properties.
            webVideoCtrl.ImageFormat = (int)NdImageType.MPEG_NORMAL; // 圧縮方式：MPEG（プロトコル用の値）

            // HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // プロキシ
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = (int)NdAccessType.NotSetProxy; // プロキシ未使用
            }
            else
            {
                webVideoCtrl.AccessType = (int)NdAccessType.SetProxy; // プロキシ使用
                webVideoCtrl.ProxyName = proxy; // プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort; // プロキシポート番号
            }

            webVideoCtrl.RetryCount = -1; // 時間内に再接続する
            webVideoCtrl.RetryTime = 10; // 再接続駆動時間 

            // インターネットモード設定
            if (_equipment.InternetModeSetting == false)
            {
                // InternetModeSetting switches three things together in this setter: the transfer
                // method, the INTERNETMODE=ON flag on the video start URL, and audio over HTTP
                // push instead of UDP with RTP URLs.
                webVideoCtrl.TransMethod = (int)NdConMethodType.AUTO; // 接続方式自動
            }
            else
            {
                webVideoCtrl.TransMethod = (int)NdConMethodType.MPEG4_HTTP; // HTTP通信(MPEG4/H.264)
            }

            webVideoCtrl.ShowMode = (int)NdShowType.LATEST; // 最新画表示
            webVideoCtrl.MultiCastMode = (int)NdCastType.NOUSE; // ユニキャスト

            // ポート番号はUDPとTCPの両方に使用されることに注意
            int tmp = RandomUdpPort.NextPortNumber();
            // A port is drawn from RandomUdpPort on every call. The audio port set below is
            // derived from this same value.
            webVideoCtrl.UDPPort = tmp; // ポート設定

            // 何も指定しないとリーダ・レコーダ・ビューワのそれぞれのローカルアドレスが送信ポート名に使われてしまうのでそれを避ける意味。送信ポート名に使われても不具合はない
            webVideoCtrl.MyPortString = PORT_RECORDER;

            webVideoCtrl.FixUDPPort = (int)NdChangePortType.AUTO; // 自動チェンジポート
            webVideoCtrl.MaxViewRate = 0; // 全フレーム
            webVideoCtrl.MPEG4ViewMode = (int)NdShowType.LATEST; // 最新画表示（MPEG4専用）
            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.MPEG4Url = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=MPEG4"; // 映像開始CGI
            }
            else
            {
                // 戻りパケットありのHTTPパースモードPUSH（IP）
                webVideoCtrl.MPEG4Url = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=MPEG4";
            }
            // The stop URL carries no INTERNETMODE flag in either mode; only the start URL
            // differs. The audio UDP port set below is the video port moved up by the configured
            // range width. With MPEG4Port_MinValue 10000, MPEG4Port_MaxValue 10999 and a drawn
            // port of 10500, audio gets 11499.
            webVideoCtrl.MPEG4StopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=MPEG4"; // 映像停止CGI

            // 音声に関する設定はMPEG4でも共通
            webVideoCtrl.AudioMyPortString = PORT_RECORDER; // MyPort名
            // オーディオポートは映像用ポートにポート範囲分を加えた値
            webVideoCtrl.AudioUDPPort = tmp + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            webVideoCtrl.ErrorConcealment = (int)NdEccorType.USE; // 音切れ防止の有無

            if (_equipment.InternetModeSetting == false)
            {
                // Without Internet mode, audio goes over UDP and the RTP start and stop URLs are
                // set. The HTTP push audio URLs are left at whatever the control already held.
                webVideoCtrl.AudioTransMethod = (int)NdTransportType.UDP;
                webVideoCtrl.RTPUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            else
            {
                // In Internet mode, audio uses the HTTP push URLs with INTERNETMODE=ON on the
                // start URL only, mirroring the video URLs.
                webVideoCtrl.AudioTransMethod = (int)NdTransportType.HTTP;
                webVideoCtrl.HTTPPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoMpegSet() End");
        }

        /// <summary>
        /// （Nd400/Nd40_H.264）プロパティ設定
        /// </summary>
        /// <param name="camCh">チャンネル</param>
        /// <param name="webVideoCtrl">WEB Video コントローラ</param>
        private void webVideoH264Set(short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoH264Set() Start");
            // ホスト名をIPに変換
            string host = GetIpaddr(_equipment.HostName);
            string proxy = GetIpaddr(_equipment.ProxyName);

            webVideoCtrl.RateEstimateMode = (int)NdEstimateType.RECONNECTION; // 再接続
            // The flow is the same as the MPEG setter, except for this image format and the
            // H264StartUrl and H264StopUrl properties, which use COMP=H264. MPEG4ViewMode and the
            // MPEG4 transfer method value are still used here.
            webVideoCtrl.ImageFormat = (int)NdImageType.H264; // 圧縮方式：H.264（プロトコル用の値）

            // HTTPポート
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // プロキシ
            if (_equipment.ProxySetting == false)
            {
                webVideoCtrl.AccessType = (int)NdAccessType.NotSetProxy; // プロキシ未使用
            }
            else
            {
                webVideoCtrl.AccessType = (int)NdAccessType.SetProxy; // プロキシ使用
                webVideoCtrl.ProxyName = proxy; // プロキシ名
                webVideoCtrl.ProxyPort = _equipment.ProxyPort; // プロキシポート番号
            }

            webVideoCtrl.RetryCount = -1; // 時間内に再接続する
            webVideoCtrl.RetryTime = 10; // 再接続駆動時間 

            // インターネットモード設定
            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.TransMethod = (int)NdConMethodType.AUTO; // 接続方式自動
            }
            else
            {
                webVideoCtrl.TransMethod = (int)NdConMethodType.MPEG4_HTTP; // HTTP通信(MPEG4/H.264)
            }

            webVideoCtrl.ShowMode = (int)NdShowType.LATEST; // 最新画表示
            webVideoCtrl.MultiCastMode = (int)NdCastType.NOUSE; // ユニキャスト

            // ポート番号はUDPとTCPの両方に使用されることに注意
            int tmp = RandomUdpPort.NextPortNumber();
            // As in the MPEG setter, a new port is drawn on each call. The audio port below is
            // offset from it by the same MPEG4Port range settings.
            webVideoCtrl.UDPPort = tmp; // ポート設定

            // 何も指定しないとリーダ・レコーダ・ビューワのそれぞれのローカルアドレスが送信ポート名に使われてしまうのでそれを避ける意味。送信ポート名に使われても不具合はない
            webVideoCtrl.MyPortString = PORT_RECORDER;

            webVideoCtrl.FixUDPPort = (int)NdChangePortType.AUTO; // 自動チェンジポート
            webVideoCtrl.MaxViewRate = 0; // 全フレーム
            webVideoCtrl.MPEG4ViewMode = (int)NdShowType.LATEST; // 最新画表示（H.264専用）

            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.H264StartUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=H264"; // 映像開始CGI
            }
            else
            {
                // 戻りパケットありのHTTPパースモードPUSH（IP）
                webVideoCtrl.H264StartUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=H264";
            }

            // Like the MPEG stop URL, this one is identical in both modes. Only the start URL
            // gains INTERNETMODE=ON.
            webVideoCtrl.H264StopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=H264"; // 映像停止CGI

            // 音声に関する設定はMPEG4でも共通
            webVideoCtrl.AudioMyPortString = PORT_RECORDER; // MyPort名
            // オーディオポートは映像用ポートにポート範囲分を加えた値
            webVideoCtrl.AudioUDPPort = tmp + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            webVideoCtrl.ErrorConcealment = (int)NdEccorType.USE; // 音切れ防止の有無

            if (_equipment.InternetModeSetting == false)
            {
                webVideoCtrl.AudioTransMethod = (int)NdTransportType.UDP;
                webVideoCtrl.RTPUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            else
            {
                webVideoCtrl.AudioTransMethod = (int)NdTransportType.HTTP;
                webVideoCtrl.HTTPPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.webVideoH264Set() End");
        }

        /// <summary>
        /// ライブ画像を停止する
        /// </summary>
        /// <param name="activeX">ライブ画像を停止するビデオActiveX（配置情報を含む）</param>
        /// <returns>成否（常にtrue）</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // 開始時刻
            int starttickcount = Environment.TickCount;
            // Unlike StartLive, this method does not log on. It relies on the recorder's stored
            // health check result and logs off at the end.
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            // 例外処理（引数チェック）
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // The last health check picks the stop call. Success uses StopLive on each recorder
            // control, and any other result uses StopLiveCompel. The ID check and the camera path
            // are the same in both branches.
            if (_equipment.HealthCheckResult == HealthCheckStatus.Success)
            {
                // ライブ画像停止
                foreach (IVideoActiveX x in activeX)
                {
                    // A mismatched control throws here, so the log-off at the end is skipped and
                    // controls earlier in the array are already stopped.
                    if (_equipment.EquipmentId != x.EquipmentId) { throw new ArgumentException("機器IDと一致しないActiveXが渡されました。"); }

                    APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() Ch=" + x.ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera)
                    {// カメラからの停止
                        // カメラ操作機能コンポーネント取得
                        CommandInfo info = EquipmentManager.Instance.QueryCommand(x.CameraId, "Live", null);
                        if (info.CommandStatus == CommandStatus.OK)
                        {
                            // カメラからのライブ画像停止
                            ILive componentCamera = (ILive)info.Command;
                            // Camera-sourced controls get no status change in this method. The
                            // camera component receives the same networkErrorStatus for its own
                            // handling.
                            componentCamera.StopLive(new IVideoActiveX[] { x }, networkErrorStatus);
                        }
                    }
                    else
                    {// レコーダからの停止
                        AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)x.AxHost;

                        APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                        int starttickcounttmp = Environment.TickCount;
                        axWebMedia.StopLive();
                        int endtickcounttmp = Environment.TickCount;
                        endtickcounttmp -= starttickcounttmp;
                        APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + endtickcounttmp);
                        
                        // The status becomes Stopped only after the control's stop call returns,
                        // and the image is cleared afterward.
                        x.Status = VideoActiveXStatus.Stopped;
                        axWebMedia.ClearImage();
                    }
                }

            } //ヘルスチェックOKの場合
            else//ヘルスチェックNGの場合
            {
                // ライブ画像停止
                foreach (IVideoActiveX x in activeX)
                {
                    if (_equipment.EquipmentId != x.EquipmentId) { throw new ArgumentException("機器IDと一致しないActiveXが渡されました。"); }
                    APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() Ch=" + x.ChannelNo + ", LiveImageSorce=" + (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera ? "Camera" : "Recorder"));
                    if (_equipment.DisplayImage[x.CameraId] == (int)ImageSorce.Camera)
                    {// カメラからの停止
                        // カメラ操作機能コンポーネント取得
                        CommandInfo info = EquipmentManager.Instance.QueryCommand(x.CameraId, "Live", null);
                        if (info.CommandStatus == CommandStatus.OK)
                        {
                            // カメラからのライブ画像停止
                            ILive componentCamera = (ILive)info.Command;
                            componentCamera.StopLive(new IVideoActiveX[] { x },networkErrorStatus);
                        }
                    }
                    else
                    {// レコーダからの停止
                        AxWEBMEDIALib.AxWebMedia axWebMedia = (AxWEBMEDIALib.AxWebMedia)x.AxHost;

                        APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() Start");
                        int starttickcounttmp = Environment.TickCount;
                    	// The forced stop is used for every health check result other than
                    	// Success.
                    	axWebMedia.StopLiveCompel();// ライブ停止(管理番号NO.28)

                        int endtickcounttmp = Environment.TickCount;
                        endtickcounttmp -= starttickcounttmp;
                        APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() webVideoCtrl.StopLiveCompel() End time=" + endtickcounttmp);

                        x.Status = VideoActiveXStatus.Stopped;
                    	// The status and image clearing match the healthy branch, so both branches
                    	// leave recorder controls Stopped and blank.
                    	axWebMedia.ClearImage();// 画像クリア(管理番号NO.29)
                    }
                    
                }
            } // ヘルスチェックNGの場合

            // 機器のログオフ
            _equipment.RecorderLogOff(networkErrorStatus);

            // 終了時刻
            int endtickcount = Environment.TickCount;
            // 時間
            starttickcount = endtickcount - starttickcount;
            // RecorderLogOff has just run with the caller's networkErrorStatus after every control
            // in the array was handled.
            APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + starttickcount);
            // True is returned on every path that reaches this line. Failures show up only as
            // exceptions, and those skip RecorderLogOff.
            return true;
        }

        #endregion
        #region ローカルメソッド

        /// <summary>
        /// ホスト名をipアドレスに変換する
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        private string GetIpaddr(string host)
        {
            // Returns host unchanged when it is null, empty or already an IP literal. A name is
            // looked up by DNS, and the first address in the list is returned.
            try
            {
                if (!string.IsNullOrEmpty(host))
                {
                    // ipアドレスがどうか確認
                    IPAddress serverAddress;
                    bool bParse = IPAddress.TryParse(host, out serverAddress);

                    if (bParse == false)
                    {
                        // Any failure here, such as a lookup error or an empty address list
                        // indexed at [0], is caught and logged. The method then returns the
                        // original host name, so the URLs are built from the name itself.
                        IPHostEntry entry = Dns.GetHostEntry(host);
                        IPAddress ip = entry.AddressList[0];
                        return ip.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                APLog.Print("Nd400", APLog.LogLevel.Informational, "LiveComponent.GetIpaddr() 変換失敗 ex=" + e.ToString());
            }
            return host;
        }

        #endregion
    }
}

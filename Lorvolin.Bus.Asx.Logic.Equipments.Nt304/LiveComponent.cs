/*
 * Drives live viewing for NT304 encoder channels: StartLive logs each channel on, then configures
 * and starts the video control hosted by each IVideoActiveX, and StopLive stops that control and
 * tears the channel down. StartLive takes the channel's EncoderChInfo from the shared equipment
 * object and picks the control's audio mode. It then hands the control to one of five private
 * SetWebVideo methods, chosen by the logon's Delivery type, which fill in connection settings and
 * camera CGI URLs before the control starts. StopLive decides on logon retries, drops auto-start
 * records, stops the control and clears the logon info last, because earlier steps read it.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Net;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// NT304用ライブ制御コンポーネントクラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        /// <summary>
        /// Name of the query variable the control uses to receive its UDP port. The multicast and
        /// unicast setups pass it as MyPortString and AudioMyPortString, and it then appears in the
        /// send-audio URLs as my_port= followed by DstUDPPort. The dual JPEG setup uses the literal
        /// PORT instead.
        /// </summary>
        private const string PORT_CAMERA = "my_port";
        /// <summary>
        /// Seconds between control reconnect attempts, written to RetryTime in every SetWebVideo
        /// method. The same methods also write this value to MicrophoneVolume, so changing it
        /// changes both settings.
        /// </summary>
        public const int ActiveXRetryTime = 10;      //コンポーネント再試行間隔(sec)
        /// <summary>
        /// Written to RetryCount in every SetWebVideo method; the property comment there gives -1
        /// as the unlimited setting.
        /// </summary>
        public const int ActiveXRetryCount = -1;     //コンポーネント再試行回数
        private const string CATEGORY_TYPE_AUDIO = "audio";     //カテゴリタイプ(音声)
        /// <summary>
        /// Values placed in the resolution= parameter of the JPEG push URL. ChangeJpegResolution
        /// and the XVGA and QVGA cases in SetWebVideoDualJPEG return these strings.
        /// </summary>
        private const string STRING_QVGA = "320";    //JPEG解像度(QVGA)
        private const string STRING_VGA = "640";     //JPEG解像度(VGA)
        private const string STRING_XVGA = "1280";   //JPEG解像度(SXVGA)
        #region メンバ変数

        /// <summary>
        /// The NT304 equipment this component controls, set once by the constructor. Its
        /// EncoderChDictionary, keyed by channel number, supplies the per-channel EncoderChInfo
        /// whose LogOnInfo both StartLive and StopLive read and change.
        /// </summary>
        Nt304Component _equipment = null;

        /// <summary>
        /// Resolution names read from ConstantManager when an instance is created, one per
        /// split-screen count (1, 4, 9 and 16). SetWebVideoDualJPEG passes them through
        /// ChangeJpegResolution, which expects QVGA, VGA or SXVGA. A settings change made after
        /// construction is not seen by an existing instance.
        /// </summary>
        private readonly String JPEG_RESOLUTION_VGA_1 = ConstantManager.Instance.GetAsString("JPEG_VGA_1");
        private readonly String JPEG_RESOLUTION_VGA_4 = ConstantManager.Instance.GetAsString("JPEG_VGA_4");
        private readonly String JPEG_RESOLUTION_VGA_9 = ConstantManager.Instance.GetAsString("JPEG_VGA_9");
        private readonly String JPEG_RESOLUTION_VGA_16 = ConstantManager.Instance.GetAsString("JPEG_VGA_16");
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Casts the equipment to Nt304Component, so any other IEquipment type throws
        /// InvalidCastException here. A null argument passes the cast, and StartLive or StopLive
        /// would then fail on the first _equipment access, which is the HostName in their opening
        /// log line.
        /// </summary>
        public LiveComponent(IEquipment equipment)
        {
            _equipment = (Nt304Component)equipment;
        }
        #endregion


        #region ライブ開始
        /// <summary>
        /// ライブ開始
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成否結果</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

            // A null array is rejected only after the start log line. An empty array skips the
            // loop and returns true without touching the equipment.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Elapsed times here are TickCount differences in milliseconds, used only for the
            // debug log lines. Int subtraction gives the right interval even across TickCount
            // wraparound.
            int totalstart = Environment.TickCount;     //DEBUG
            int totalend;                               //DEBUG
            int videoLength;                            //DEBUG
            int audioStatus;
            int video;

            // Each control is handled on its own: a failed logon on one channel raises an error
            // event, and the loop moves on to the next control.
            for (video = 0; video < activeX.Length; video++)
            {
                // Status becomes Start before the logon attempt and is left as Start even when the
                // logon fails.
                activeX[video].Status = VideoActiveXStatus.Start;

                //オーディオステータス初期化
                audioStatus = ConstantManager.Instance.GetAsInt("MulticastAutoStart");

                // The control's ChannelNo is the key into EncoderChDictionary, so every control
                // must belong to a channel already registered on the equipment. The same
                // EncoderChInfo object is updated in place by the logon and audio calls below.
                EncoderChInfo manageEncoderUid = _equipment.EncoderChDictionary[activeX[video].ChannelNo];

                // Stops any logon retry that StopLive may have started for this channel before the
                // new logon call.
                _equipment.StopLogOnRetry(manageEncoderUid);
                // audioStatus holds the MulticastAutoStart setting. Only the value 1 selects
                // LogOnAutoStart; any other value uses the plain LogOn.
                if(audioStatus != 1)
                {
                    _equipment.LogOn(manageEncoderUid);
                }
                else
                {
                    _equipment.LogOnAutoStart(manageEncoderUid);
                }
                // The logon calls report through LogOnInfo.Result rather than a return value. Only
                // LogOnResult.Ok goes on to configure and start the control.
                if (manageEncoderUid.LogOnInfo.Result == LogOnResult.Ok)
                {
                    //ログ
                    APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() Ch=" + manageEncoderUid.ChNumber);

                    // The hosted control must be an AxWebMedia; a different AxHost type throws
                    // InvalidCastException here.
                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[video].AxHost;
                    // The WebMediaActiveX view supplies AudioPossibleScreen. The audio branch
                    // below runs only when the equipment has AudioSetting on, that flag is true
                    // and the channel's ChNumber is 1; every other control gets AudioMode Disable.
                    WebMediaActiveX wcosActiveX = (WebMediaActiveX)webVideoCtrl;
                    

                    //ver2.0 音声送受信設定
                    if (_equipment.AudioSetting && wcosActiveX.AudioPossibleScreen && manageEncoderUid.ChNumber == 1)
                    {

                        // The channel's AudioStatus record is set up only for a control that shows
                        // the audio icon. The AudioMode applied to the control below is chosen
                        // whether or not the icon is shown.
                        if (activeX[video].AudioIconDisplayMonitor)
                        {
                            // Multicastしか動作保証していない掟を反映
                            switch (manageEncoderUid.LogOnInfo.Delivery)
                            {
                                // Multicast delivery never starts audio status. The record is
                                // reset, the logon's AudioMode is copied in and Result is set to
                                // Disable.
                                case Delivery.Multicast:
                                    manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.InitValue;
                                    manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                    manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Disable;

                                    break;
                                // Unicast and dual JPEG deliveries start audio status tracking
                                // unless the logon granted no audio at all. In that case the
                                // record is reset the same way as for multicast.
                                case Delivery.AutoUnicast:
                                case Delivery.ManualUnicast:
                                case Delivery.DualJpeg:
                                    //音声を受信できない場合は、音声アイコンは表示しない。
                                    if (manageEncoderUid.LogOnInfo.AudioMode == AudioMode.Disable)
                                    {
                                        manageEncoderUid.AudioStatus.AudioInfo.OutStatus = OutStatus.InitValue;
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = manageEncoderUid.LogOnInfo.AudioMode;
                                        manageEncoderUid.AudioStatus.AudioInfo.Result = CameraAudioResult.Disable;
                                    }
                                    else
                                    {
                                        _equipment.StartAudioStatus(manageEncoderUid);
                                    }
                                    break;
                                // Any other delivery leaves the AudioStatus record untouched.
                                default:
                                    break;
                            }
                        }
                        // Maps the audio permission from the logon onto the control. Only the
                        // send-capable modes can turn audio on for the control.
                        switch (manageEncoderUid.LogOnInfo.AudioMode)
                        {
                            case AudioMode.Disable:                 //音声許可なしの場合
                                webVideoCtrl.AudioMode = (short)AudioMode.Disable;
                                break;

                            // Receive-only permission still sets the control's AudioMode to
                            // Disable.
                            case AudioMode.ReceiveMode:             //受信のみの場合
                                webVideoCtrl.AudioMode = (short)AudioMode.Disable;
                                break;

                            // The three send-capable modes all map to SendReceiveMode. When the
                            // channel has an auto-start record in MultiAutoLogOnInfoManager, keyed
                            // by equipment id, stream type and camera id as strings,
                            // MulticastAutoAudioCheck decides instead.
                            case AudioMode.SendReceiveMode:         //送受信の場合
                            case AudioMode.SendOnlyMode:            //送信のみの場合
                            case AudioMode.TalkButtonMode:          //TalkButton許可の場合
                                //オーディオモードの判定変更
                                if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                                    manageEncoderUid.StreamType.ToString(),manageEncoderUid.CameraId.ToString()) == false)
                                {
                                    // With no auto-start record, the send-capable modes enable
                                    // SendReceiveMode directly.
                                    webVideoCtrl.AudioMode = (short)AudioMode.SendReceiveMode;
                                }
                                else
                                {
                                    if(_equipment.MulticastAutoAudioCheck(manageEncoderUid))
                                    {
                                        webVideoCtrl.AudioMode = (short)AudioMode.SendReceiveMode;
                                    }
                                    else
                                    {
                                        webVideoCtrl.AudioMode = (short)AudioMode.Disable;
                                        // When the auto-start audio check fails, the channel's
                                        // recorded AudioMode is also forced to Disable, so it
                                        // matches the control setting rather than the logon's
                                        // permission.
                                        manageEncoderUid.AudioStatus.AudioInfo.AudioMode = AudioMode.Disable;   //DEBUG add
                                    }
                                }                            

                                break;

                            // Unknown audio mode values fall back to Disable.
                            default:                                //その他の場合
                                webVideoCtrl.AudioMode = (short)AudioMode.Disable;
                                break;
                        }
                    }
                    else
                    {
                        //画面にアイコン表示を行わないActiveX
                        webVideoCtrl.AudioMode = (short)AudioMode.Disable;
                    }

                    // Read for each control but used only by SetWebVideoAutoUnicast, where 1
                    // together with the equipment's CameraInternetModeSetting selects RTSP
                    // transfer.
                    int iCameraInternetmode = ConstantManager.Instance.GetAsInt("CameraInternetmode");

                    // There is no default case. An unrecognized Delivery leaves the control's
                    // connection properties as they were, yet the common settings and StartLive
                    // below still run.
                    switch (manageEncoderUid.LogOnInfo.Delivery)
                    {
                        // A multicast channel with an auto-start record uses the AutoStart setup,
                        // which leaves the video start URLs empty. The lookup key is the same as
                        // in the audio check above.
                        case Delivery.Multicast:
                            //MulticastAutoStart判定処理追加
                            if(MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                                    manageEncoderUid.StreamType.ToString(),manageEncoderUid.CameraId.ToString()) == false)
                            {
                                SetWebVideoMulticast(webVideoCtrl, manageEncoderUid, activeX[video].MuteLevel, activeX[video].VolumeLevel, activeX[video].ChannelNo);
                            }
                            else
                            {
                                SetWebVideoMulticastAutoStart(webVideoCtrl, manageEncoderUid, activeX[video].MuteLevel, activeX[video].VolumeLevel, activeX[video].ChannelNo);
                            }
                            break;
                        case Delivery.AutoUnicast:
                            SetWebVideoAutoUnicast(webVideoCtrl, manageEncoderUid, activeX[video].MuteLevel, activeX[video].VolumeLevel, activeX[video].ChannelNo, iCameraInternetmode);
                            break;
                        case Delivery.ManualUnicast:
                            SetWebVideoManualUnicast(webVideoCtrl, manageEncoderUid, activeX[video].MuteLevel, activeX[video].VolumeLevel, activeX[video].ChannelNo);
                            break;
                        case Delivery.DualJpeg:
                            SetWebVideoDualJPEG(webVideoCtrl, screenNumber, manageEncoderUid, activeX[video].MuteLevel, activeX[video].VolumeLevel, activeX[video].ChannelNo);
                            break;
                    }

                    //アクティブフレームの拡大倍率を倍に設定する
                    webVideoCtrl.EleZoom = 1;

                    // A null or empty UserName turns authentication off with empty credentials.
                    // Otherwise the equipment's name and password are passed with the flag true.
                    if (string.IsNullOrEmpty(_equipment.UserName) == true)
                    {
                        webVideoCtrl.SetUserAuth("", "", false);
                    }
                    else
                    {
                        webVideoCtrl.SetUserAuth(_equipment.UserName, _equipment.Password, true);
                    }

                    // Decode size depends on the split count: 1 or 4 panes decode at 640x480, and
                    // any other count, such as 9 or 16, decodes at 320x240.
                    if (screenNumber == 1)
                    {
                        webVideoCtrl.MPEG4DecWidth = 640;
                        webVideoCtrl.MPEG4DecHeight = 480;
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
                    // Decode mode is also derived from the split count, by FrameRateCalculation.
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode (screenNumber);

                    //20080827 960h-20 Start↓
                    webVideoCtrl.RecorderType = 0;
                    //20080827 960h-20 End↑
                    
                    //ライブ動画再生
                    //ログ
                    APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");
                    videoLength = Environment.TickCount;    //DEBUG
                    // Called only after every connection, URL, audio and decode property above has
                    // been set. Only this call is timed, and the logged value is its duration in
                    // milliseconds.
                    webVideoCtrl.StartLive();
                    int videoend = Environment.TickCount;   //DEBUG
                    videoend = videoend - videoLength;
                    APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + videoend);

                }
                else
                {
                    // Any logon result other than Ok, whatever its cause, is reported through
                    // FireNetworkErrorEvent with MULTICAST_CURRENT_USER_EXCEEDED. The control is
                    // left unconfigured and is not started.
                    APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() ★ログイン失敗=" + manageEncoderUid.LogOnInfo.Result);
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.MULTICAST_CURRENT_USER_EXCEEDED, manageEncoderUid);
                }
            }
            totalend = Environment.TickCount;           //DEBUG
            // totalstart is reused to hold the total elapsed milliseconds for the closing log
            // line.
            totalstart = totalend - totalstart;         //DEBUG
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + totalstart);
            // Returns true whenever it finishes. Per-channel logon failures are reported only
            // through the error event, and exceptions from lookups, casts or configuration escape
            // to the caller.
            return true;
        }
        #endregion

        #region ライブ終了
        /// <summary>
        /// ライブ終了
        /// </summary>
        /// <param name="activeX">ActiveXコントロール</param>
        /// <returns>成否結果</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            // Same null rule as StartLive; an empty array just logs and returns true.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            int totalstart = System.Environment.TickCount;      //DEBUG
            int totalend;                                       //DEBUG
            int video;
            // Each control is stopped regardless of its Status or whether its earlier logon
            // succeeded.
            for (video = 0; video < activeX.Length; video++)
            {
                EncoderChInfo manageEncoderUid = _equipment.EncoderChDictionary[activeX[video].ChannelNo];
                //ログ
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StopLive() Ch=" + manageEncoderUid.ChNumber);

                // For any status other than MULTICAST_CURRENT_USER_EXCEEDED, the channel's logon
                // retry is stopped. For that status a retry is started, unless the stored logon
                // result is one of the three listed errors, which get no retry. This reads
                // LogOnInfo.Result, so it must run before LogOnInfo.Clear below.
                if (networkErrorStatus != NetworkErrorStatus.MULTICAST_CURRENT_USER_EXCEEDED)
                {
                    _equipment.StopLogOnRetry(manageEncoderUid);
                }
                else
                {
                    switch (manageEncoderUid.LogOnInfo.Result)
                    {
                        case LogOnResult.PortCompositeError:
                        case LogOnResult.JpegD1Error:
                        case LogOnResult.MulticastAutoStartAuthenticationError:
                            break;

                        default:
                            _equipment.StartLogOnRetry(manageEncoderUid);
                            break;
                    }
                }

                //MULTICAST_CURRENT_USER_EXCEEDED&NETWORK_DISCONNECTを受けて引数情報削除
                if((networkErrorStatus == NetworkErrorStatus.MULTICAST_CURRENT_USER_EXCEEDED) ||
                    (networkErrorStatus == NetworkErrorStatus.NETWORK_DISCONNECT))
                {
                    // On a user-limit or network-disconnect status, the channel's auto-start logon
                    // record is removed if present, so the next StartLive takes the plain
                    // multicast path. Other statuses keep the record.
                    if(MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(),
                        manageEncoderUid.StreamType.ToString(),manageEncoderUid.CameraId.ToString()) == true)
                    {
                        MultiAutoLogOnInfoManager.Instance.Delete(_equipment.EquipmentId.ToString(),
                             manageEncoderUid.StreamType.ToString(),manageEncoderUid.CameraId.ToString());
                    }
                }

                // Cast to AxWebMedia as in StartLive. A different host type throws here, after the
                // retry and record changes above have already been made.
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[video].AxHost;


                //アクティブフレームにイベント用変数を追加
                activeX[video].Status = VideoActiveXStatus.Stop;

                //ライブ再生停止
                webVideoCtrl.StopSend();

                //ログ
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
                int videostart = System.Environment.TickCount;      //DEBUG
                // StopSend runs before StopLive, and ClearImage after it. Only the StopLive call
                // is timed for the debug log.
                webVideoCtrl.StopLive();

                int videoend = Environment.TickCount;               //DEBUG
                videoend = videoend - videostart;
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + videoend);

                webVideoCtrl.ClearImage();

                //ver3.0対応、アクティブページが変わったチャネルだけ音声オフにする ログアウト時は直ぐオフ
                if (networkErrorStatus != NetworkErrorStatus.LOGOUT)
                {
                    // Audio status is stopped here for every status except LOGOUT.
                    _equipment.StopAudioStatus(manageEncoderUid);
                }
                //ver2.0 音声送受信設定
                WebMediaActiveX wcosActiveX = (WebMediaActiveX)webVideoCtrl;

                // Audio status is stopped again when audio applies to this control. Unlike
                // StartLive, this test uses the control's ChannelNo rather than the record's
                // ChNumber. For statuses other than LOGOUT, StopAudioStatus can therefore be
                // called twice; under LOGOUT this is the only call.
                if (_equipment.AudioSetting && wcosActiveX.AudioPossibleScreen && activeX[video].ChannelNo == 1 && activeX[video].AudioIconDisplayMonitor)
                {
                    _equipment.StopAudioStatus(manageEncoderUid);
                }
                // Clearing the logon info is the last step for the channel, because the retry
                // decision and audio calls above read it. The next StartLive logs on afresh.
                manageEncoderUid.LogOnInfo.Clear();
                
            }
            totalend = Environment.TickCount;           //DEBUG
            totalstart = totalend - totalstart;         //DEBUG
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + totalstart);


            // Returns true on completion; exceptions propagate to the caller.
            return true;
        }
        #endregion
        
        #region その他メソッド

        /// <summary>
        /// WebVideoMulticastコントローラー設定
        /// </summary>
        /// <param name="webVideoCtrl">コントローラー</param>
        /// <param name="manageEncoderUid">＜管理UID付エンコーダ情報＞</param>
        /// <param name="mute">ミュート設定値</param>
        /// <param name="volume">音量設定値</param>
        /// <param name="channel">チャネル値</param>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticast() Start");

            // GetIpaddr turns the host and proxy names into address strings. The proxy name is
            // resolved even when ProxySetting is off, although it is used only when it is on.
            string ipaddr = GetIpaddr(_equipment.HostName);
            string proxyaddr = GetIpaddr (_equipment.ProxyName);

            // AccessType starts at 1 and becomes 2, with the proxy's name and port, only when
            // ProxySetting is true.
            webVideoCtrl.AccessType = 1;    //AccessType ［接続⽅法を選択］

            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyaddr;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // MPEG4 maps to control ImageFormat 1 and H264 to 2. Any other channel format throws
            // before later properties are set, which leaves the control partly configured.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = 1;     //ImageFormat ［配信形式を選択］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = 2;     //ImageFormat ［配信形式を選択］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;  //RateEstimateMode ［フレームレート/ビットレートの設定］

            webVideoCtrl.HttpPort = _equipment.HttpPort;             //HttpPort ［HTTPポート番号 １～65535 (1~65535)］
            webVideoCtrl.RetryCount = ActiveXRetryCount;                  //RetryCount ［再試行回数 -1 or １～65535 (-1 or 1~65535)］ -1=無限的
            webVideoCtrl.RetryTime = ActiveXRetryTime;                    //RetryTime ［再試行間隔 0～9999 秒(0~9999 sec.)］
            webVideoCtrl.TransMethod = 0;       //TransMethod ［転送⽅式を選択］
            webVideoCtrl.ShowMode = 0;          //ShowMode ［表⽰モード］
            // MultiCastMode 1, together with the multicast address and UDP port from LogOnInfo, is
            // what sets this setup apart from the unicast ones, which use MultiCastMode 0.
            webVideoCtrl.MultiCastMode = 1;     //MultiCastMode ［マルチキャストの制御］
            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;     //MultiCastAddr ［マルチキャスト IP アドレス "255.*.*.*"（String）］
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;//UDPPort ［UDP ポート番号（UDP 基底ポート番号）1024～65535 or 0 (1024~65535 or 0)］0の場合はシステム設定よりUDPポート取得
            webVideoCtrl.MaxViewRate = 0;       //MaxViewRate ［最大レート設定]
            webVideoCtrl.MPEG4ViewMode = 0;     // 2007/11/06 UP
            webVideoCtrl.MyPortString = PORT_CAMERA; //MyPortString ［UDP ポート番号受け取り⽤ 変数名（String）］
            webVideoCtrl.HttpTimeout = Nt304Component.HttpTimeout;      //HTTPIN受信タイムアウト設定

            // ストリーム対応2010/09/09　開始
            string avCom;
            // avCom is a query suffix that selects the camera stream. DEFAULT gives no suffix,
            // DUAL gives &stream=1, TRIPLE gives &stream=2, and any other value gives &stream=1.
            // The same mapping is repeated in the AutoStart and unicast setups.
            if (_equipment.EncoderChDictionary[channel].StreamType == (int)StreamType.DEFAULT)
            {
                avCom = "";
            }
            else
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.DUAL:
                        avCom = "&stream=1";
                        break;
                    case (int)StreamType.TRIPLE:
                        avCom = "&stream=2";
                        break;
                    default:
                        avCom = "&stream=1";
                        break;
                }
            }
            // ストリーム対応2010/09/09　終了

            //StatusCheckTime ［ステータス監視時間 0～65535 秒(0~65535 sec.)]
            webVideoCtrl.HealthCheckTime = Nt304Component.HealthCheckTime;

            // The start, stop and keep-alive URLs use the mpeg4 or h264 CGI to match the format
            // chosen above. For UID U, a TRIPLE stream and channel 1, the MPEG4 start URL ends in
            // /cgi-bin/mpeg4?connect=start&protocol=rtp&UID=U&stream=2&ch=1.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.MPEG4Url = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //MPEG4Url ［MPEG4 URL 127 Byte以下（String）］
                webVideoCtrl.MPEG4StopUrl = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //MPEG4StopUrl ［MPEG4 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //H264StartUrl ［H264 URL 127 Byte以下（String）］
                webVideoCtrl.H264StopUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //H264StopUrl ［H264 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }


            // Audio settings come from LogOnInfo. One AudioBitrate serves both receive and send,
            // InInterval and OutInterval set the receive and send intervals, and audio is sent to
            // the camera's resolved address on OutPort.
            webVideoCtrl.VoiceFormat = 0;           //VoiceFormat ［音声フォーマット選択（受信）］
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;            //VoiceBitRate ［指定ビットレート設定（受信）］
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;        //VoiceSendBitRate ［指定ビットレート設定（送信）］
            webVideoCtrl.AudioTransMethod = 0;      //AudioTransMethod ［音声転送⽅式を選択（受信）］
            webVideoCtrl.AudioTransSendMethod = 0;  //AudioTransSendMethod ［音声転送⽅式を選択（送信)］
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;            //AudioUDPPort ［音声 UDP ポート番号 1024～65535 or 0 (偶数指定)(1024~65535 or 0 (even number))］
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;                   //DstUDPPort ［音声送信転送先UDPポート番号 1～65535 (1~65535)］
            webVideoCtrl.DstHost = ipaddr;             //DstHost ［音声送信転送先アドレス（String 20バイト以内)］
            webVideoCtrl.Mute = mute;               //Mute ［Mute制御］
            webVideoCtrl.Volume = volume;           //Volume ［Volume制御］
            webVideoCtrl.ErrorConcealment = 1;      //ErrorConcealment ［音声欠損補間機能有無(受信)］
            webVideoCtrl.VoiceBuffer = 500;         //VoiceBuffer ［音声受信バッファの設定値（ms）（受信）］ ver2.0 100固定⇒500に変更
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;            //VoiceInterval ［音声の転送間隔(ms)（受信）］
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;        //VoiceSendInterval ［音声の転送間隔(ms)（送信）］
            webVideoCtrl.VoiceSendFormat = 0;       //VoiceSendFormat [音声フォーマット選択（送信）]
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;       //MicrophoneVolume ［マイク入力音量(送信)］
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;    //AudioMyPortString ［自側UDPポート番号受け取り用 変数名（受信）］


            // Receive-audio URLs carry the UID and the stream suffix but no ch parameter, unlike
            // the video URLs.
            webVideoCtrl.RTPUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;      //RTPUrl [RTP制御用URL 127 Byte以下（受信)]
            webVideoCtrl.RTPStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;      //RTPStopUrl [RTP制御用URL 終了 127 Byte以下（受信）]
            // The send URLs read AudioMyPortString and DstUDPPort back from the control, so they
            // must stay after those two properties are set. With OutPort P, the query contains
            // &my_port=P before the stream suffix.
            webVideoCtrl.RTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;   //RTPStartSendUrl [RTP制御用URL監視開始127 Byte以下（送信）]
            webVideoCtrl.RTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;  //RTPStopSendUrl [RTP制御用URL監視停止127 Byte以下（送信）]
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;     //AudioHealthCheckUrl [音声監視 URL 127 Byteまで（受信）送信]

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticast() End");
        }

         /// <summary>
        /// WebVideoMulticastコントローラー設定(AutoStart)
        /// </summary>
        /// <param name="webVideoCtrl">コントローラー</param>
        /// <param name="manageEncoderUid">＜管理UID付エンコーダ情報＞</param>
        /// <param name="mute">ミュート設定値</param>
        /// <param name="volume">音量設定値</param>
        /// <param name="channel">チャネル値</param>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            // Uses the same settings as SetWebVideoMulticast except for the URLs. The video start,
            // stop and keep-alive URLs and the receive-audio URLs are set empty, and only the two
            // send-audio URLs are built.
            string ipaddr = GetIpaddr(_equipment.HostName);
            string proxyaddr = GetIpaddr (_equipment.ProxyName);

            webVideoCtrl.AccessType = 1;    //AccessType ［接続⽅法を選択］

            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyaddr;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // The format check still throws for formats other than MPEG4 and H264, even though no
            // video URL is built from it.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = 1;     //ImageFormat ［配信形式を選択］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = 2;     //ImageFormat ［配信形式を選択］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;  //RateEstimateMode ［フレームレート/ビットレートの設定］

            webVideoCtrl.HttpPort = _equipment.HttpPort;             //HttpPort ［HTTPポート番号 １～65535 (1~65535)］
            webVideoCtrl.RetryCount = ActiveXRetryCount;                  //RetryCount ［再試行回数 -1 or １～65535 (-1 or 1~65535)］ -1=無限的
            webVideoCtrl.RetryTime = ActiveXRetryTime;                    //RetryTime ［再試行間隔 0～9999 秒(0~9999 sec.)］
            webVideoCtrl.TransMethod = 0;       //TransMethod ［転送⽅式を選択］
            webVideoCtrl.ShowMode = 0;          //ShowMode ［表⽰モード］
            webVideoCtrl.MultiCastMode = 1;     //MultiCastMode ［マルチキャストの制御］
            webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;     //MultiCastAddr ［マルチキャスト IP アドレス "255.*.*.*"（String）］
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;//UDPPort ［UDP ポート番号（UDP 基底ポート番号）1024～65535 or 0 (1024~65535 or 0)］0の場合はシステム設定よりUDPポート取得
            webVideoCtrl.MaxViewRate = 0;       //MaxViewRate ［最大レート設定]
            webVideoCtrl.MPEG4ViewMode = 0;     // 2007/11/06 UP
            webVideoCtrl.MyPortString = PORT_CAMERA; //MyPortString ［UDP ポート番号受け取り⽤ 変数名（String）］
            webVideoCtrl.HttpTimeout = Nt304Component.HttpTimeout;      //HTTPIN受信タイムアウト設定

            // ストリーム対応2010/09/09　開始
            string avCom;
            if (_equipment.EncoderChDictionary[channel].StreamType == (int)StreamType.DEFAULT)
            {
                avCom = "";
            }
            else
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.DUAL:
                        avCom = "&stream=1";
                        break;
                    case (int)StreamType.TRIPLE:
                        avCom = "&stream=2";
                        break;
                    default:
                        avCom = "&stream=1";
                        break;
                }
            }
            // ストリーム対応2010/09/09　終了

            //StatusCheckTime ［ステータス監視時間 0～65535 秒(0~65535 sec.)]
            webVideoCtrl.HealthCheckTime = Nt304Component.HealthCheckTime;

            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.MPEG4Url = "";
                webVideoCtrl.MPEG4StopUrl = "";
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = "";
                webVideoCtrl.H264StopUrl = "";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            // This second format test repeats the first; HealthCheckUrl is emptied for both
            // formats.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }


            webVideoCtrl.VoiceFormat = 0;           //VoiceFormat ［音声フォーマット選択（受信）］
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;            //VoiceBitRate ［指定ビットレート設定（受信）］
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;        //VoiceSendBitRate ［指定ビットレート設定（送信）］
            webVideoCtrl.AudioTransMethod = 0;      //AudioTransMethod ［音声転送⽅式を選択（受信）］
            webVideoCtrl.AudioTransSendMethod = 0;  //AudioTransSendMethod ［音声転送⽅式を選択（送信)］
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;            //AudioUDPPort ［音声 UDP ポート番号 1024～65535 or 0 (偶数指定)(1024~65535 or 0 (even number))］
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;                   //DstUDPPort ［音声送信転送先UDPポート番号 1～65535 (1~65535)］
            webVideoCtrl.DstHost = ipaddr;             //DstHost ［音声送信転送先アドレス（String 20バイト以内)］
            webVideoCtrl.Mute = mute;               //Mute ［Mute制御］
            webVideoCtrl.Volume = volume;           //Volume ［Volume制御］
            webVideoCtrl.ErrorConcealment = 1;      //ErrorConcealment ［音声欠損補間機能有無(受信)］
            webVideoCtrl.VoiceBuffer = 500;         //VoiceBuffer ［音声受信バッファの設定値（ms）（受信）］ ver2.0 100固定⇒500に変更
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;            //VoiceInterval ［音声の転送間隔(ms)（受信）］
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;        //VoiceSendInterval ［音声の転送間隔(ms)（送信）］
            webVideoCtrl.VoiceSendFormat = 0;       //VoiceSendFormat [音声フォーマット選択（送信）]
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;       //MicrophoneVolume ［マイク入力音量(送信)］
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;    //AudioMyPortString ［自側UDPポート番号受け取り用 変数名（受信）］


            // The receive and keep-alive audio URLs are empty here. The send URLs keep the my_port
            // form used by the other RTP setups.
            webVideoCtrl.RTPUrl = "";      //RTPUrl [RTP制御用URL 127 Byte以下（受信)]
            webVideoCtrl.RTPStopUrl = "";      //RTPStopUrl [RTP制御用URL 終了 127 Byte以下（受信）]
            webVideoCtrl.RTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;   //RTPStartSendUrl [RTP制御用URL監視開始127 Byte以下（送信）]
            webVideoCtrl.RTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;  //RTPStopSendUrl [RTP制御用URL監視停止127 Byte以下（送信）]
            webVideoCtrl.AudioHealthCheckUrl = "";      //AudioHealthCheckUrl [音声監視 URL 127 Byteまで（受信）送信]

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// WebVideoAutoUnicastコントローラー設定
        /// </summary>
        /// <param name="webVideoCtrl">コントローラー</param>
        /// <param name="manageEncoderUid">＜管理UID付エンコーダ情報＞</param>
        /// <param name="mute">ミュート設定値</param>
        /// <param name="volume">音量設定値</param>
        /// <param name="channel">チャネル値</param>
        /// <param name="cameraInternetModeNum">CameraInternetmode判定用</param>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int cameraInternetModeNum)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() Start");

            // A unicast setup with two transport choices. RTSP is used when the CameraInternetmode
            // setting is 1 and the equipment's CameraInternetModeSetting is exactly the string
            // True. Otherwise it uses the same CGI URLs as the manual unicast setup, with
            // FixUDPPort 0.
            string ipaddr = GetIpaddr(_equipment.HostName);
            string proxyaddr = GetIpaddr(_equipment.ProxyName);

            webVideoCtrl.AccessType = 1;    //AccessType ［接続⽅法を選択］

            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyaddr;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = 1;     //ImageFormat ［配信形式を選択］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = 2;     //ImageFormat ［配信形式を選択］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;  //RateEstimateMode ［フレームレート/ビットレートの設定］

            webVideoCtrl.HttpPort = _equipment.HttpPort;             //HttpPort ［HTTPポート番号 １～65535 (1~65535)］
            webVideoCtrl.RetryCount = ActiveXRetryCount;                  //RetryCount ［再試行回数 -1 or １～65535 (-1 or 1~65535)］ -1=無限的
            webVideoCtrl.RetryTime = ActiveXRetryTime;                    //RetryTime ［再試行間隔 0～9999 秒(0~9999 sec.)］

            //20080827 960h-20 Start↓
            if ( ( cameraInternetModeNum == 1 ) && ( _equipment.CameraInternetModeSetting == "True" ) )
            {
                // Sets TransMethod 4 and points RTSPDstHost at the camera's resolved address.
                // RTSPPathName is then built up in three steps.
                webVideoCtrl.TransMethod = 4;         //TransMethod ［転送⽅式を選択］
                webVideoCtrl.RTSPDstHost = ipaddr;     //RTSPDstHost ［RTSPサーバの宛先IPアドレス "255.*.*.*"(String 20バイト以内)］

                // The raw format value 2 picks the mpeg4 path and 3 the h264 path; any other value
                // throws. For value 3, a TRIPLE stream and channel 2, the final path is
                // /MediaInput/h264/stream_2/ch_2.
                if (_equipment.EncoderChDictionary[channel].ImageFormat == 2)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";  //RTSPPathName ［フォルダ パス/ファイル名.拡張子 "/folder/*/"（String）］
                }
                else if (_equipment.EncoderChDictionary[channel].ImageFormat == 3)
                {
                    webVideoCtrl.RTSPPathName = "/MediaInput/h264";  //RTSPPathName ［フォルダ パス/ファイル名.拡張子 "/folder/*/"（String）］
                }
                else
                {
                    throw new ArgumentNullException("CameraImageFormatError");
                }

                // ストリーム対応2010/09/09　開始

                if (_equipment.EncoderChDictionary[channel].StreamType != (int)StreamType.DEFAULT )
                {
                    // Non-default streams append /stream_2 for TRIPLE and /stream_1 for DUAL or
                    // any other value. The code reads the property back and concatenates, so this
                    // must follow the base path assignment.
                    switch (_equipment.EncoderChDictionary[channel].StreamType)
                    {
                        case (int)StreamType.DUAL:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                        case (int)StreamType.TRIPLE:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_2";
                            break;
                        default:
                            webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_1";
                            break;
                    }
                }
                
                // ストリーム対応2010/09/09　終了

                webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/ch_" + _equipment.EncoderChDictionary[channel].ChNumber;
            }
            else
            {
                // Without RTSP, TransMethod 0 is used, as in the other setups.
                webVideoCtrl.TransMethod = 0;       //TransMethod ［転送⽅式を選択］
            }
            //20080827 960h-20 End↑

            webVideoCtrl.ShowMode = 0;          //ShowMode ［表⽰モード］
            // MultiCastMode 0 selects unicast; the UDP port still comes from LogOnInfo.
            webVideoCtrl.MultiCastMode = 0;     //MultiCastMode ［マルチキャストの制御］
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;//UDPPort ［UDP ポート番号（UDP 基底ポート番号）1024～65535 or 0 (1024~65535 or 0)］0の場合はシステム設定よりUDPポート取得

            //2007/10/22 IAS_Ver1.4　ログインUIDごとに異なるポート番号を取得するため、FixUDPPortプロパティを追加
            webVideoCtrl.MyPortString = PORT_CAMERA; //MyPortString ［UDP ポート番号受け取り⽤ 変数名（String）］
            // FixUDPPort is 0 here, whereas the manual unicast setup sets 1. This flag is the main
            // difference between the two outside the RTSP branch.
            webVideoCtrl.FixUDPPort = 0;  //FixUDPPort ［UDPポート固定（受信）］

            webVideoCtrl.MaxViewRate = 0;       //MaxViewRate ［最大レート設定]
            webVideoCtrl.MPEG4ViewMode = 0;     // 2007/11/06 UP
            webVideoCtrl.HttpTimeout = Nt304Component.HttpTimeout;      //HTTPIN受信タイムアウト設定

            // ストリーム対応2010/09/09　開始
            string avCom;
            if (_equipment.EncoderChDictionary[channel].StreamType == (int)StreamType.DEFAULT)
            {
                avCom = "";
            }
            else
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.DUAL:
                        avCom = "&stream=1";
                        break;
                    case (int)StreamType.TRIPLE:
                        avCom = "&stream=2";
                        break;
                    default:
                        avCom = "&stream=1";
                        break;
                }
            }
            // ストリーム対応2010/09/09　終了

            //StatusCheckTime ［ステータス監視時間 0～65535 秒(0~65535 sec.)]
            webVideoCtrl.HealthCheckTime = Nt304Component.HealthCheckTime;

            // The video and audio URLs below are built exactly as in SetWebVideoMulticast, even
            // when RTSP transfer was chosen above.
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.MPEG4Url = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //MPEG4Url ［MPEG4 URL 127 Byte以下（String）］
                webVideoCtrl.MPEG4StopUrl = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //MPEG4StopUrl ［MPEG4 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //H264StartUrl ［H264 URL 127 Byte以下（String）］
                webVideoCtrl.H264StopUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //H264StopUrl ［H264 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }


            webVideoCtrl.VoiceFormat = 0;           //VoiceFormat ［音声フォーマット選択（受信）］
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;              //VoiceBitRate ［指定ビットレート設定（受信）］
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;          //VoiceSendBitRate ［指定ビットレート設定（送信）］
            webVideoCtrl.AudioTransMethod = 0;      //AudioTransMethod ［音声転送⽅式を選択（受信）］
            webVideoCtrl.AudioTransSendMethod = 0;  //AudioTransSendMethod ［音声転送⽅式を選択（送信)］
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;              //AudioUDPPort ［音声 UDP ポート番号 1024～65535 or 0 (偶数指定)(1024~65535 or 0 (even number))］
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;                     //DstUDPPort ［音声送信転送先UDPポート番号 1～65535 (1~65535)］
            webVideoCtrl.DstHost = ipaddr;             //DstHost ［音声送信転送先アドレス（String 20バイト以内)］
            webVideoCtrl.Mute = mute;               //Mute ［Mute制御］
            webVideoCtrl.Volume = volume;           //Volume ［Volume制御］
            webVideoCtrl.ErrorConcealment = 1;      //ErrorConcealment ［音声欠損補間機能有無(受信)］
            webVideoCtrl.VoiceBuffer = 500;         //VoiceBuffer ［音声受信バッファの設定値（ms）（受信）］ ver2.0 100固定⇒500に変更
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;            //VoiceInterval ［音声の転送間隔(ms)（受信）］
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;        //VoiceSendInterval ［音声の転送間隔(ms)（送信）］
            webVideoCtrl.VoiceSendFormat = 0;       //VoiceSendFormat [音声フォーマット選択（送信）]
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;       //MicrophoneVolume ［マイク入力音量(送信)］
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;    //AudioMyPortString ［自側UDPポート番号受け取り用 変数名（受信）］


            webVideoCtrl.RTPUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;      //RTPUrl [RTP制御用URL 127 Byte以下（受信)]
            webVideoCtrl.RTPStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;          //RTPStopUrl [RTP制御用URL 終了 127 Byte以下（受信）]
            webVideoCtrl.RTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;   //RTPStartSendUrl [RTP制御用URL監視開始127 Byte以下（送信）]
            webVideoCtrl.RTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom;  //RTPStopSendUrl [RTP制御用URL監視停止127 Byte以下（送信）]
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;   //AudioHealthCheckUrl [音声監視 URL 127 Byteまで（受信）送信]

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// WebVideoManualUnicastコントローラー設定
        /// </summary>
        /// <param name="webVideoCtrl">コントローラー</param>
        /// <param name="manageEncoderUid">＜管理UID付エンコーダ情報＞</param>
        /// <param name="mute">ミュート設定値</param>
        /// <param name="volume">音量設定値</param>
        /// <param name="channel">チャネル値</param>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() Start");

            // Matches the non-RTSP path of SetWebVideoAutoUnicast, except that FixUDPPort is 1.
            string ipaddr = GetIpaddr(_equipment.HostName);
            string proxyaddr = GetIpaddr(_equipment.ProxyName);
            //20080523-Start
            webVideoCtrl.AccessType = 1;    //AccessType ［接続⽅法を選択］

            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyaddr;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                webVideoCtrl.ImageFormat = 1;     //ImageFormat ［配信形式を選択］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.ImageFormat = 2;     //ImageFormat ［配信形式を選択］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;  //RateEstimateMode ［フレームレート/ビットレートの設定］

            webVideoCtrl.HttpPort = _equipment.HttpPort;             //HttpPort ［HTTPポート番号 １～65535 (1~65535)］
            webVideoCtrl.RetryCount = ActiveXRetryCount;                  //RetryCount ［再試行回数 -1 or １～65535 (-1 or 1~65535)］ -1=無限的
            webVideoCtrl.RetryTime = ActiveXRetryTime;                    //RetryTime ［再試行間隔 0～9999 秒(0~9999 sec.)］
            webVideoCtrl.TransMethod = 0;       //TransMethod ［転送⽅式を選択］
            webVideoCtrl.ShowMode = 0;          //ShowMode ［表⽰モード］
            webVideoCtrl.MultiCastMode = 0;     //MultiCastMode ［マルチキャストの制御］
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;//UDPPort ［UDP ポート番号（UDP 基底ポート番号）1024～65535 or 0 (1024~65535 or 0)］0の場合はシステム設定よりUDPポート取得

            //2007/10/22 IAS_Ver1.4　ログインUIDごとに異なるポート番号を取得するため、FixUDPPortプロパティを追加
            webVideoCtrl.MyPortString = PORT_CAMERA; //MyPortString ［UDP ポート番号受け取り⽤ 変数名（String）］
            webVideoCtrl.FixUDPPort = 1;  ////FixUDPPort ［UDPポート固定（受信）］

            webVideoCtrl.MaxViewRate = 0;       //MaxViewRate ［最大レート設定]
            webVideoCtrl.MPEG4ViewMode = 0;     // 2007/11/06 UP
            webVideoCtrl.HttpTimeout = Nt304Component.HttpTimeout;      //HTTPIN受信タイムアウト設定

            // ストリーム対応2010/09/09　開始
            string avCom;
            // Uses the same stream suffix mapping as the other setups.
            if (_equipment.EncoderChDictionary[channel].StreamType == (int)StreamType.DEFAULT)
            {
                avCom = "";
            }
            else
            {
                switch (_equipment.EncoderChDictionary[channel].StreamType)
                {
                    case (int)StreamType.DUAL:
                        avCom = "&stream=1";
                        break;
                    case (int)StreamType.TRIPLE:
                        avCom = "&stream=2";
                        break;
                    default:
                        avCom = "&stream=1";
                        break;
                }
            }
            // ストリーム対応2010/09/09　終了

            //StatusCheckTime ［ステータス監視時間 0～65535 秒(0~65535 sec.)]
            webVideoCtrl.HealthCheckTime = Nt304Component.HealthCheckTime;


            //MPEG4Url ［MPEG4 URL 127 Byte以下（String）］

            //MPEG4StopUrl ［MPEG4 Stop URL 127 Byte以下（String）］
            //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.MPEG4)
            {
                // URLs are built as in the multicast and auto unicast setups, so a change to the
                // CGI query format has to be made in all three places.
                webVideoCtrl.MPEG4Url = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=start&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //MPEG4Url ［MPEG4 URL 127 Byte以下（String）］
                webVideoCtrl.MPEG4StopUrl = "http://" + ipaddr + "/cgi-bin/mpeg4?connect=stop&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //MPEG4StopUrl ［MPEG4 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ImageFormat.H264)
            {
                webVideoCtrl.H264StartUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=start&protocol=rtp&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //H264StartUrl ［H264 URL 127 Byte以下（String）］
                webVideoCtrl.H264StopUrl = "http://" + ipaddr + "/cgi-bin/h264?connect=stop&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;     //H264StopUrl ［H264 Stop URL 127 Byte以下（String）］
                webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=h264&protocol=rtp&UID=" + 
                                        manageEncoderUid.LogOnInfo.Uid + avCom + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }


            webVideoCtrl.VoiceFormat = 0;           //VoiceFormat ［音声フォーマット選択（受信）］
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;//VoiceBitRate ［指定ビットレート設定（受信）］
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;//VoiceSendBitRate ［指定ビットレート設定（送信）］
            webVideoCtrl.AudioTransMethod = 0;      //AudioTransMethod ［音声転送⽅式を選択（受信）］
            webVideoCtrl.AudioTransSendMethod = 0;  //AudioTransSendMethod ［音声転送⽅式を選択（送信)］
            webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;//AudioUDPPort ［音声 UDP ポート番号 1024～65535 or 0 (偶数指定)(1024~65535 or 0 (even number))］
            webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort; //DstUDPPort ［音声送信転送先UDPポート番号 1～65535 (1~65535)］
            webVideoCtrl.DstHost = ipaddr;      //DstHost ［音声送信転送先アドレス（String 20バイト以内)］
            webVideoCtrl.Mute = mute;               //Mute ［Mute制御］
            webVideoCtrl.Volume = volume;           //Volume ［Volume制御］
            webVideoCtrl.ErrorConcealment = 1;      //ErrorConcealment ［音声欠損補間機能有無(受信)］
            webVideoCtrl.VoiceBuffer = 500;           //VoiceBuffer ［音声受信バッファの設定値（ms）（受信）］ ver2.0 100固定⇒500に変更
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;//VoiceInterval ［音声の転送間隔(ms)（受信）］
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval; //VoiceSendInterval ［音声の転送間隔(ms)（送信）］
            webVideoCtrl.VoiceSendFormat = 0;    //VoiceSendFormat[音声フォーマット選択（送信）]
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;       //MicrophoneVolume ［マイク入力音量(送信)］
            webVideoCtrl.AudioMyPortString = PORT_CAMERA; //AudioMyPortString ［自側UDPポート番号受け取り用 変数名（受信）］


            webVideoCtrl.RTPUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;   //RTPUrl [RTP制御用URL 127 Byte以下（受信)]
            webVideoCtrl.RTPStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;    //RTPStopUrl [RTP制御用URL 終了 127 Byte以下（受信）]
            webVideoCtrl.RTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom; //RTPStartSendUrl [RTP制御用URL監視開始127 Byte以下（送信）]
            webVideoCtrl.RTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + avCom; //RTPStopSendUrl [RTP制御用URL監視停止127 Byte以下（送信）]
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + avCom;//AudioHealthCheckUrl [音声監視 URL 127 Byteまで（受信）送信]

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoManualUnicast() End");
        }

        /// <summary>
        /// WebVideoDualJPEGコントローラー設定
        /// </summary>
        /// <param name="webVideoCtrl">コントローラー</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <param name="manageEncoderUid">＜管理UID付エンコーダ情報＞</param>
        /// <param name="mute">ミュート設定値</param>
        /// <param name="volume">音量設定値</param>
        /// <param name="channel">対象チャンネル</param>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int screenNumber, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
        {
            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoDualJPEG() Start");
            // Dual JPEG setup: video is pulled as HTTP JPEG push and audio goes over HTTP. The
            // channel's ImageFormat and StreamType are not consulted, and no RTP URL is set here.
            string ipaddr = GetIpaddr(_equipment.HostName);
            string proxyaddr = GetIpaddr(_equipment.ProxyName);
            //20080523-Start
            webVideoCtrl.AccessType = 1;    //AccessType ［接続⽅法を選択］

            if (_equipment.ProxySetting == true)
            {
                webVideoCtrl.ProxyName = proxyaddr;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // ImageFormat 0 is written regardless of the channel's ImageFormat, so this setup has
            // no format check.
            webVideoCtrl.ImageFormat = 0;     //ImageFormat ［配信形式を選択］
            webVideoCtrl.RateEstimateMode = 0;  //RateEstimateMode ［フレームレート/ビットレートの設定］

            webVideoCtrl.HttpPort = _equipment.HttpPort;             //HttpPort ［HTTPポート番号 １～65535 (1~65535)］
            webVideoCtrl.RetryCount = ActiveXRetryCount;                  //RetryCount ［再試行回数 -1 or １～65535 (-1 or 1~65535)］ -1=無限的
            webVideoCtrl.RetryTime = ActiveXRetryTime;                    //RetryTime ［再試行間隔 0～9999 秒(0~9999 sec.)］
            webVideoCtrl.TransMethod = 0;       //TransMethod ［転送⽅式を選択］
            webVideoCtrl.ShowMode = 0;          //ShowMode ［表⽰モード］
            webVideoCtrl.MultiCastMode = 0;     //MultiCastMode ［マルチキャストの制御］
            webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;//UDPPort ［UDP ポート番号（UDP 基底ポート番号）1024～65535 or 0 (1024~65535 or 0)］0の場合はシステム設定よりUDPポート取得
            // MyPortString is the literal PORT here rather than PORT_CAMERA, and no
            // AudioMyPortString is set.
            webVideoCtrl.MyPortString = "PORT"; //MyPortString ［UDP ポート番号受け取り⽤ 変数名（String）］
            webVideoCtrl.FixUDPPort = 0;  //FixUDPPort ［UDPポート固定（受信）］
            webVideoCtrl.HttpTimeout = Nt304Component.HttpTimeout;      //HTTPIN受信タイムアウト設定

            webVideoCtrl.MaxViewRate = 0;       //MaxViewRate ［最大レート設定]

            // CameraLiveRate is computed from the split count, the equipment's AllFrameRate, the
            // JPEG resolution type and the channel's FrameRate. The URL carries this value divided
            // by 100, so 150 is sent as framerate=1.5 and 50 as framerate=0.5.
            int CameraLiveRate = FrameRateCalculation.GetCameraLiveRate (screenNumber, _equipment.AllFrameRate, ResolutionType.JPEG, manageEncoderUid.FrameRate);

            //MaxLiveRate ［最大live画像フレームレート（fps/100）（配信)］]
            //最大live画像フレームレート（fps/100）= 設定値/100
            float CameraLiveRate2 = (float)CameraLiveRate / 100;
            string resolution;
            // resolution is always assigned here, even when it ends up unused: for JpegResolution
            // 0, neither the log line nor the URL includes it.
            switch (_equipment.EncoderChDictionary[channel].JpegResolution)
            {
                // For a VGA channel, the pane count picks one of the configured names, and
                // ChangeJpegResolution converts it. For example, 9 panes reads JPEG_VGA_9, and a
                // configured QVGA becomes 320.
                case (int)JpegResolution.VGA:
                    // VGAの場合画面数によりJPEG解像度を変更する。
                    switch (screenNumber)
	                {
                        case 1:
                            resolution = ChangeJpegResolution(this.JPEG_RESOLUTION_VGA_1);
                            break;
                        case 4:
                            resolution = ChangeJpegResolution(this.JPEG_RESOLUTION_VGA_4);
                            break;
                        case 9:
                            resolution = ChangeJpegResolution(this.JPEG_RESOLUTION_VGA_9);
                            break;
                        case 16:
                            resolution = ChangeJpegResolution(this.JPEG_RESOLUTION_VGA_16);
                            break;
                        // Pane counts other than 1, 4, 9 and 16 use the 4-pane setting.
                        default:
                            resolution = ChangeJpegResolution(this.JPEG_RESOLUTION_VGA_4);
                            break;
	                }
                    break;
                // The XVGA setting yields "1280". Any unlisted resolution value falls back to
                // "640".
                case (int)JpegResolution.XVGA:
                    resolution = STRING_XVGA;
                    break;
                case (int)JpegResolution.QVGA:
                    resolution = STRING_QVGA;
                    break;
                default:
                    resolution = STRING_VGA;
                    break;
            }

            // 2007/10/06 [運用テスト障害対応]20071103 追加
            // JPEG解像度が0の場合、解像度は含めないようにする。
            if (_equipment.EncoderChDictionary[channel].JpegResolution == 0)
            {
                // Only the log line differs here; the same zero test decides the URL format below.
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "Nt304LiveRate=" + CameraLiveRate);
            }
            else
            {
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "Nt304LiveRate=" + CameraLiveRate + "Resolution=" + resolution);
            }
            //20071127 Added 通報機能課題対応
            webVideoCtrl.HealthCheckTime = Nt304Component.HealthCheckTime;
            // With JpegResolution 0, the push URL has no resolution parameter. Otherwise the
            // resolution goes between framerate and ch.
            if (_equipment.EncoderChDictionary[channel].JpegResolution == 0)
            {
                // The rate is formatted with the ja-JP culture, which writes a dot as the decimal
                // separator, so the URL does not depend on the PC's regional settings.
                webVideoCtrl.JPEGPushUrl = "http://" + ipaddr + "/cgi-bin/jpeg?connect=start&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&framerate=" + CameraLiveRate2.ToString(new CultureInfo("ja-JP")) + "&ch=" + manageEncoderUid.ChNumber;  //JPEGPushUrl ［JPEG Push URL 127 Byte以下（String）］
            }
            else
            {
                //[鑞運用]20071103 解像度を追加
                webVideoCtrl.JPEGPushUrl = "http://" + ipaddr + "/cgi-bin/jpeg?connect=start&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&framerate=" + CameraLiveRate2.ToString(new CultureInfo("ja-JP")) + "&resolution=" + resolution + "&ch=" + manageEncoderUid.ChNumber;  //JPEGPushUrl ［JPEG Push URL 127 Byte以下（String）］
            }
            // The stop and keep-alive URLs carry only UID and ch, with no frame rate or
            // resolution.
            webVideoCtrl.JPEGPushStopUrl = "http://" + ipaddr + "/cgi-bin/jpeg?connect=stop&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&ch=" + manageEncoderUid.ChNumber;    //JPEGPushStopUrl ［JPEG Push Stop URL 127 Byte以下（String）］
            webVideoCtrl.HealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" +
                                    manageEncoderUid.LogOnInfo.Uid + "&ch=" + manageEncoderUid.ChNumber;    //HealthCheckUrl ［動画監視 URL 127 Byte以下（String）］

            webVideoCtrl.VoiceFormat = 0;           //VoiceFormat ［音声フォーマット選択（受信）］
            webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;              //VoiceBitRate ［指定ビットレート設定（受信）］
            webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;          //VoiceSendBitRate ［指定ビットレート設定（送信）］]
            // AudioTransMethod and AudioTransSendMethod are 1 here, against 0 in the RTP setups,
            // matching the HTTP audio URLs below.
            webVideoCtrl.AudioTransMethod = 1;      //AudioTransMethod ［音声転送⽅式を選択（受信）］
            webVideoCtrl.AudioTransSendMethod = 1;  //AudioTransSendMethod ［音声転送⽅式を選択（送信)］
            webVideoCtrl.Mute = mute;               //Mute ［Mute制御］
            webVideoCtrl.Volume = volume;           //Volume ［Volume制御］
            webVideoCtrl.VoiceBuffer = 500;         //VoiceBuffer ［音声受信バッファの設定値（ms）（受信）］ ver2.0 100固定⇒500に変更
            webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;           //VoiceInterval ［音声の転送間隔(ms)（受信）］
            webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;       //VoiceSendInterval ［音声の転送間隔(ms)（送信）］
            webVideoCtrl.VoiceSendFormat = 0;       //VoiceSendFormat[音声フォーマット選択（送信）]
            webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;       //MicrophoneVolume ［マイク入力音量(送信)］

            // The HTTP audio URLs carry only the UID, with no stream suffix or ch, and HTTPSpkrUrl
            // has no parameters at all.
            webVideoCtrl.HTTPPushUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;     //HTTPPushUrl ［HTTPPush制御用URL 127 Byte以下（受信）］
            webVideoCtrl.HTTPPushStopUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;     //HTTPPushStopUrl ［HTTPPush制御用URL 終了 127 Byte以下（受信）］
            webVideoCtrl.HTTPStartSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;       //HTTPStartSendUrl ［HTTP制御用URL監視開始127 Byte以下（送信）］
            webVideoCtrl.HTTPStopSendUrl = "http://" + ipaddr + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;    //HTTPStopSendUrl ［HTTP制御用URL監視停止127 Byte以下（送信）］
            webVideoCtrl.AudioHealthCheckUrl = "http://" + ipaddr + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" +
                                        manageEncoderUid.LogOnInfo.Uid;   //AudioHealthCheckUrl [音声監視 URL 127 Byteまで（受信）送信]
            webVideoCtrl.HTTPSpkrUrl = "http://" + ipaddr + "/cgi-bin/audio_out";    //HTTPSpkrUrl [音声出力 URLまで長さ127 Byteまで（送信）]

            //ログ
            APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// JPEG解像度を文字列変換して返す
        /// </summary>
        /// <param name="resolution">JPEG解像度</param>
        /// <returns>変換した文字列</returns>
        private string ChangeJpegResolution(string resolution)
        {
            string changeResolution;
            // Maps the configured names QVGA, VGA and SXVGA to 320, 640 and 1280. The match is
            // exact and case-sensitive, and any other value, including null or an empty setting,
            // yields 640.
            switch (resolution)
            {
                case "QVGA":
                    changeResolution = STRING_QVGA;
                    break;
                case "VGA":
                    changeResolution = STRING_VGA;
                    break;
                case "SXVGA":
                    changeResolution = STRING_XVGA;
                    break;
                default:
                    changeResolution = STRING_VGA;
                    break;
            }
            return changeResolution;
        }

        /// <summary>
        /// ドメインからｉｐを取得する
        /// </summary>
        private string GetIpaddr(string host)
        {
            // Returns the host unchanged when it is null or empty or is already a literal IP
            // address; only other names go through DNS.
            try
            {
                string result;
                if (!String.IsNullOrEmpty(host))
                {
                    IPAddress addrTemp;
                    // TryParse accepts both IPv4 and IPv6 literals, so either kind skips the DNS
                    // lookup.
                    bool b = System.Net.IPAddress.TryParse(host, out addrTemp);
                    if (!b)
                    {
                        // Dns.GetHostEntry blocks until the resolver answers or fails. It runs on
                        // every SetWebVideo call, for both the host name and the proxy name.
                        IPHostEntry addrDetail = Dns.GetHostEntry(host);
                        // Only the first address of the result is used, and it may be IPv4 or IPv6
                        // depending on what the resolver returns. An empty list throws into the
                        // catch below.
                        IPAddress addr = addrDetail.AddressList[0];
                        result = addr.ToString();
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup failures are only logged at DEBUG level. The caller then gets the
                // unresolved name back and builds its URLs from it.
                APLog.Print(Nt304LogDef.CAMERALOGICNAME, APLog.LogLevel.DEBUG, "LiveComponent.GetIpaddr() 変換失敗 ex=" + ex.ToString());
            }
            //ホスト名からIPへの変換失敗またはドメイン名ではない場合はHostNameをそのままの返す
            return host; 
        }
        #endregion
    }
}

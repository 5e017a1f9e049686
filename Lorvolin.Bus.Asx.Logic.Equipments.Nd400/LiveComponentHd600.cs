/*
 * Starts and stops live video for the channels of one recorder-type device, driving one WebMedia
 * ActiveX control per channel. StartLive logs on to the recorder and computes a view rate from the
 * screen split count. For each channel it then either hands the control to the camera's own live
 * component, or fills the control with format-specific stream URLs, ports, proxy and audio
 * settings and calls its StartLive. StopLive walks the same channels, stops each control
 * gracefully when the health check is Healthy and forcibly otherwise, then logs off. GetIpaddr
 * turns the configured host and proxy names into address strings for the URLs.
 */
using System;
using System.Diagnostics;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Implements ILive against one Nd400Component. Every public call reads host, UID, per-camera
    /// tables and settings from that shared instance, so the same object serves both StartLive and
    /// the later StopLive.
    /// </summary>
    public class LiveComponentHd600 : ILive, ICommand
    {
        /// <summary>
        /// Written to both MyPortString and AudioMyPortString by the MPEG4 and H.264 setters, so
        /// video and audio of every recorder channel use this one label.
        /// </summary>
        private const string PORT_RECORDER = "PORT";

        /// <summary>
        /// 機器にインスタンス
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public LiveComponentHd600(IEquipment equipment)
        {
            // Because of the explicit cast, passing any other equipment type throws
            // InvalidCastException here at construction rather than on a later call.
            _equipment = (Nd400Component)equipment;
        }

        #region ILive メンバ

        /// <summary>
        /// ライブ画像表示開始の準備をする
        /// </summary>
        /// <param name="activeX">ライブ画像を表示するAxHostの配列</param>
        /// <param name="screenNumber">画面分割数</param>
        /// <returns>成否</returns>
        /// <exception cref="ArgumentNullException">activeXがnullのとき</exception>
        /// <exception cref="ArgumentException">activeXが機器IDと一致しない時</exception>
        public bool StartLive( IVideoActiveX[] activeX, int screenNumber )
        {
            // Taken at entry. Both the failure path and the normal end subtract it to log the
            // elapsed milliseconds of the whole call.
            var tmpTick = Environment.TickCount;
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() Start ip=" + _equipment.HostName );

            if ( activeX == null )
            {
                throw new ArgumentNullException( "activeX" );
            }

            // Every passed control is marked Processing before logon, including controls later
            // handed to a camera. If the logon fails, this method returns without changing these
            // statuses again.
            for ( int i = 0 ; i < activeX.Length ; i++ )
            {
                // ステータスを処理中にする
                activeX[i].Status = VideoActiveXStatus.Processing;
            }

            // ネットワークに接続していないとき、ライブ表示を開始できない
            // ログオンに失敗した場合、表示開始失敗のハンドリングは複雑そうなので、取り敢えず、エラー要因記録してLive画面から抜けるように対応した
            var logResult = _equipment.RecorderLogOn( LogOnCondition.Normal );
            // Both SuccessLogOn and SavedSuccessLog count as a usable session. Any other result
            // takes the failure branch below.
            if ( logResult == LogOnResult.SuccessLogOn || logResult == LogOnResult.SavedSuccessLog )
            {
                // StartStatus receives the logon result on success and on failure alike, so it is
                // called once for every call that gets a logon result.
                _equipment.StartStatus( logResult );
            }
            else
            {
                var tmpTick2 = Environment.TickCount;
                tmpTick = tmpTick2 - tmpTick;
                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() ★ログイン失敗=" + logResult );
                // The network error event is raised as Logout, with the logon result as its cause,
                // before false is returned. No channel is configured or started in this case.
                _equipment.FireNetworkErrorEvent( NetworkErrorStatus.Logout, logResult );
                _equipment.StartStatus( logResult );
                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + tmpTick );
                return false;
            }

            // フレームレート計算
            int viewRate = FrameRateCalculation.GetRecorderLiveRate( screenNumber, _equipment.AllFrameRate );

            // The view rate is computed once from screenNumber and AllFrameRate and shared by
            // every channel. The equipment ID check runs for each element inside this loop. If a
            // later element carries another ID, earlier elements have already been configured and
            // started when ArgumentException is thrown.
            for ( int i = 0 ; i < activeX.Length ; i++ )
            {
                if ( _equipment.EquipmentId != activeX[i].EquipmentId )
                {
                    throw new ArgumentException( "機器IDと一致しないActiveXが渡されました。" );
                }

                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + ( _equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder" ) );
                // 画像ソースがカメラのとき
                if ( _equipment.DisplayImage[activeX[i].CameraId] == 2 )
                {
                    // A DisplayImage value of 2 (logged as Camera) routes the channel to the
                    // camera named by CameraId. The manager is asked for that camera's "Live"
                    // command, and if its status is Good, that ILive starts just this one control
                    // with the same screen number. Any other status skips the channel without an
                    // error.
                    CommandInfo ret = EquipmentManager.Instance.QueryCommand( activeX[i].CameraId, "Live", null );
                    // 接続可能ならば
                    if ( ret.CommandStatus == CommandStatus.Good )
                    {
                        ILive info = (ILive)ret.Command;
                        info.StartLive( new[] { activeX[i] }, screenNumber );
                    }
                    // Skips all recorder-side setup below, so a camera-sourced control gets no
                    // URL, size, audio or RecorderType settings from this class.
                    continue;
                }

                // 画像ソースが機器のとき
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                short camCh = activeX[i].ChannelNo;

                int compressType = _equipment.ImageFormat[activeX[i].CameraId];

                // An ImageFormat value outside the three cases throws ArgumentException for this
                // channel, after earlier channels have started. Only JPEG takes the rate, divided
                // by 10 with integer division: a computed rate of 75 gives a MaxViewRate of 7, and
                // any rate below 10 gives 0.
                switch ( compressType )
                {
                    //JPEGの場合 
                    case 1:
                        // Jpegに固有な部分の設定
                        webVideoJpegSet( camCh, webVideoCtrl, viewRate / 10 );
                        break;

                    //MPEG4の場合
                    case 2:
                        webVideoMpegSet( camCh, webVideoCtrl );
                        break;

                    //H.264の場合
                    case 3:
                        webVideoH264Set( camCh, webVideoCtrl );
                        break;

                    default:
                        throw new ArgumentException( "CompressType" );
                }

                // 画面サイズ設定
                if ( screenNumber == 1 || screenNumber == 4 )
                {
                    // Split counts 1 and 4 decode at 640x480. Every other count, such as 9 or 16,
                    // decodes at 320x240.
                    webVideoCtrl.MPEG4DecWidth = 640;  //MPEG4:1ch
                    webVideoCtrl.MPEG4DecHeight = 480; //MPEG4:1ch
                }
                else
                {
                    webVideoCtrl.MPEG4DecWidth = 320;  //MPEG4:1ch
                    webVideoCtrl.MPEG4DecHeight = 240; //MPEG4:1ch
                }

                // 同期設定
                webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecMode( screenNumber );

                // This block must run after the format setter, because it appends to the
                // H264StartUrl that webVideoH264Set has just built; moved earlier, the setter
                // would overwrite the suffix. For split counts 1 and 4, the matching per-layout
                // setting chooses: 0 and any unlisted value leave the URL unchanged, 1 appends
                // "&RES=1", and 2 appends "&RES=0".
                if ( screenNumber == 1 )
                {
                    switch ( _equipment.liveResolutionScreen1 )
                    {
                        case 0:
                            break;
                        case 1:
                            webVideoCtrl.H264StartUrl = webVideoCtrl.H264StartUrl + "&RES=1";
                            break;
                        case 2:
                            webVideoCtrl.H264StartUrl = webVideoCtrl.H264StartUrl + "&RES=0";
                            break;
                    }
                }
                else if ( screenNumber == 4 )
                {
                    switch ( _equipment.liveResolutionScreen4 )
                    {
                        case 0:
                            break;
                        case 1:
                            webVideoCtrl.H264StartUrl = webVideoCtrl.H264StartUrl + "&RES=1";
                            break;
                        case 2:
                            webVideoCtrl.H264StartUrl = webVideoCtrl.H264StartUrl + "&RES=0";
                            break;
                    }
                }
                else
                {
                    // Any split count other than 1 or 4 always appends "&RES=0", whatever the
                    // resolution settings hold.
                    webVideoCtrl.H264StartUrl = webVideoCtrl.H264StartUrl + "&RES=0";
                }

                webVideoCtrl.EleZoom = 1;//電子ズーム

                //-- 音声機能のON/OFF -->
                webVideoCtrl.AudioMode = 0;
                // AudioMode is set to 0 just above, so audio stays off unless both the screen
                // allows it and the equipment's AudioSetting is on.
                if ( activeX[i].AudioPossibleScreen )
                {
                    if ( _equipment.AudioSetting )
                    {
                        webVideoCtrl.AudioMode = 1;
                        webVideoCtrl.Mute = activeX[i].MuteLevel;
                        webVideoCtrl.Volume = activeX[i].VolumeLevel;
                        // Bitrate and interval come from per-camera tables indexed by CameraId,
                        // while mute and volume come from the control's own wrapper.
                        webVideoCtrl.VoiceBitRate = _equipment.AudioBitrate[activeX[i].CameraId];
                        webVideoCtrl.VoiceInterval = _equipment.AudioInterval[activeX[i].CameraId];
                        webVideoCtrl.VoiceFormat = 0;
                        webVideoCtrl.VoiceBuffer = 500;//音声バッファリング設定
                    }
                }
                //<-- 音声機能のON/OFF

                webVideoCtrl.RecorderType = 1;//レコーダ

                //WebVideoライブ開始宣言
                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() axWebMedia.StartLive() Start" );
                var tmpTick1 = Environment.TickCount;
                // The control's StartLive is timed on its own, and its duration is logged per
                // channel, apart from the total logged at the end.
                webVideoCtrl.StartLive();
                var tmpTick2 = Environment.TickCount;
                tmpTick2 = tmpTick2 - tmpTick1;
                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() axWebMedia.StartLive() End time=" + tmpTick2 );
            }
            var tick2 = Environment.TickCount;
            tmpTick = tick2 - tmpTick;
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StartLive() End ip=" + _equipment.HostName + ", time=" + tmpTick );

            // Returned once every channel has been handled, even if some camera-sourced channels
            // were skipped because their command status was not Good.
            return true;
        }

        /// <summary>
        /// jpegフォーマットのWebVideoの設定を行う
        /// </summary>
        /// <param name="camCh">カメラチャンネル番号</param>
        /// <param name="webVideoCtrl">[ref]設定対象のWebVideoのActiveX</param>
        /// <param name="viewRate">最大ビューレート</param>
        private void webVideoJpegSet( short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl, int viewRate )
        {
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoJpegSet() Start" );
            // Host and proxy are resolved on every call, so a name lookup happens for each
            // configured channel. The proxy is resolved even when ProxySetting is off, and an
            // unresolvable name comes back unchanged from GetIpaddr.
            var host = GetIpaddr( _equipment.HostName );
            var proxy = GetIpaddr( _equipment.ProxyName );
            webVideoCtrl.RateEstimateMode = 1;//フレームレート計測：するDEC時
            webVideoCtrl.ImageFormat = 0;//INT型JPEGを設定
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            // When ProxySetting is off, ProxyName and ProxyPort are not written, so the control
            // keeps whatever values it already holds.
            if ( !_equipment.ProxySetting ) // プロキシの設定がOffのとき
            {
                webVideoCtrl.AccessType = 1;// APIを使用する通信方式 (プロキシを経由したアクセスを許可しない/Proxy禁止)
            }
            else
            {
                webVideoCtrl.AccessType = 2;// APIを使用する通信方式 (プロキシを経由したアクセスを許可する)
                webVideoCtrl.ProxyName = proxy;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            // These retry values are the same in all three setters; changing them in one setter
            // alone makes the formats behave differently.
            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;

            webVideoCtrl.MaxViewRate = viewRate;

            // The pull and push URLs differ only in the CGI name and the CMD and COMP values. UID
            // comes from the equipment, and CAM is the channel number, not the CameraId used for
            // table lookups.
            webVideoCtrl.JPEGPullUrl = "http://" + host + "/cgi-bin/pull.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh;
            webVideoCtrl.JPEGPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=JPEG";
            webVideoCtrl.JPEGPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=JPEG";

            webVideoCtrl.GetLiveFrameRateCgi = "http://" + host + "/cgi-bin/hdrinfo.cgi";

            // For JPEG, audio uses HTTP push URLs with AudioTransMethod 1. The H.264 setter uses
            // the same pair in internet mode.
            webVideoCtrl.HTTPPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
            webVideoCtrl.HTTPPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";

            webVideoCtrl.AudioTransMethod = 1;
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoJpegSet() End" );
        }

        /// <summary>
        /// mpegフォーマットのWebVideoの設定を行う
        /// </summary>
        /// <param name="camCh">カメラチャンネル番号</param>
        /// <param name="webVideoCtrl">[ref]設定対象のWebVideoのActiveX</param>
        private void webVideoMpegSet( short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl )
        {
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoMpegSet() Start" );
            var host = GetIpaddr( _equipment.HostName );
            var proxy = GetIpaddr( _equipment.ProxyName );
            webVideoCtrl.RateEstimateMode = 1;//フレームレート計測：するDEC時
            // Unlike the JPEG setter, this one assigns a UDP video port, uses RTP audio URLs with
            // AudioTransMethod 0, and sets MaxViewRate to 0 instead of the computed rate.
            webVideoCtrl.ImageFormat = 1;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            if ( !_equipment.ProxySetting ) // プロキシの設定がOffのとき
            {
                webVideoCtrl.AccessType = 1;// APIを使用する通信方式 (プロキシを経由したアクセスを許可しない/Proxy禁止)
            }
            else
            {
                webVideoCtrl.AccessType = 2;// APIを使用する通信方式 (プロキシを経由したアクセスを許可する)
                webVideoCtrl.ProxyName = proxy;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }

            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;//無効

            //Udpポートの相対値はダイアログ上のAudioの方と合わせてある必要がある
            int upPort = RandomUdpPort.NextPortNumber();
            // A fresh port is drawn from RandomUdpPort for each channel. The audio port is derived
            // from it below, so the two keep a fixed offset.
            webVideoCtrl.UDPPort = upPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;//ステートメント数なので、インスタンス依存してはいけない(共通化しておく)
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;//レートコントロールモード;0=Rate Controll, 1= Display Control
            webVideoCtrl.MPEG4Url = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=MPEG4";
            webVideoCtrl.MPEG4StopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=MPEG4";
            webVideoCtrl.AudioMyPortString = PORT_RECORDER;//ライブダイアログと共通で良い
            // The audio port is the video port shifted by the width of the configured MPEG4 port
            // range. With MPEG4Port_MinValue 1000 and MPEG4Port_MaxValue 1999, video port 1500
            // gives audio port 2499. Both constants are read from ConstantManager on each call.
            webVideoCtrl.AudioUDPPort = upPort + ConstantManager.Instance.GetAsInt( "MPEG4Port_MaxValue" ) - ConstantManager.Instance.GetAsInt( "MPEG4Port_MinValue" );
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.AudioTransMethod = 0;//RTPの場合
            webVideoCtrl.RTPUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
            webVideoCtrl.RTPStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";

            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoMpegSet() End" );
        }

        /// <summary>
        /// H.264フォーマットのWebVideoの設定を行う
        /// </summary>
        /// <param name="camCh">カメラチャンネル番号</param>
        /// <param name="webVideoCtrl">[ref]設定対象のWebVideoのActiveX</param>
        private void webVideoH264Set( short camCh, AxWEBMEDIALib.AxWebMedia webVideoCtrl )
        {
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoH264Set() Start" );

            var host = GetIpaddr( _equipment.HostName );
            var proxy = GetIpaddr( _equipment.ProxyName );
            webVideoCtrl.RateEstimateMode = 1; //フレームレート計測：するDEC時
            webVideoCtrl.ImageFormat = 2;
            webVideoCtrl.HttpPort = _equipment.HttpPort;

            if ( !_equipment.ProxySetting ) // プロキシの設定がOffのとき
            {
                webVideoCtrl.AccessType = 1; // APIを使用する通信方式 (プロキシを経由したアクセスを許可しない/Proxy禁止)
            }
            else
            {
                webVideoCtrl.AccessType = 2; // APIを使用する通信方式 (プロキシを経由したアクセスを許可する)
                webVideoCtrl.ProxyName = proxy;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
            }
            webVideoCtrl.RetryCount = -1;
            webVideoCtrl.RetryTime = 10;
            // InternetModeSetting drives three choices in this setter: TransMethod 6 instead of 0,
            // the INTERNETMODE=ON flag in the start URL, and HTTP push audio instead of RTP.
            if ( !_equipment.InternetModeSetting ) // InternetモードのSettingがOffのとき
            {
                webVideoCtrl.TransMethod = 0; // 通信方式設定 0:TCP/IP 1:TCP
            }
            else
            {
                webVideoCtrl.TransMethod = 6; // 通信方式設定 Http Tunneling
            }
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0; //無効

            //Udpポートの相対値はダイアログ上のAudioの方と合わせてある必要がある
            int upPort = RandomUdpPort.NextPortNumber();
            webVideoCtrl.UDPPort = upPort;
            webVideoCtrl.MyPortString = PORT_RECORDER;//ステートメント数なので、インスタンス依存してはいけない(共通化しておく)
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;//レートコントロールモード;0=Rate Controll, 1= Display Control

            if ( !_equipment.InternetModeSetting )
            {
                webVideoCtrl.H264StartUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=H264";
            }
            else
            {
                // Only the start URL carries INTERNETMODE=ON; the stop URL is the same in both
                // modes.
                webVideoCtrl.H264StartUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=H264";
            }

            webVideoCtrl.H264StopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=H264";
            webVideoCtrl.AudioMyPortString = PORT_RECORDER;//ライブダイアログと共通で良い
            // Uses the same offset rule as the MPEG4 setter, so audio again sits one range width
            // above the video port.
            webVideoCtrl.AudioUDPPort = upPort + ConstantManager.Instance.GetAsInt( "MPEG4Port_MaxValue" ) - ConstantManager.Instance.GetAsInt( "MPEG4Port_MinValue" );
            webVideoCtrl.ErrorConcealment = 1;

            if ( !_equipment.InternetModeSetting )
            {
                webVideoCtrl.AudioTransMethod = 0;//RTPの場合
                webVideoCtrl.RTPUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&COMP=AUDIO";
                webVideoCtrl.RTPStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            else
            {
                // In internet mode the RTP URLs are not written. The audio start URL carries the
                // internet flag, while the stop URL does not.
                webVideoCtrl.AudioTransMethod = 1;
                webVideoCtrl.HTTPPushUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=START&INTERNETMODE=ON&COMP=AUDIO";
                webVideoCtrl.HTTPPushStopUrl = "http://" + host + "/cgi-bin/push.cgi?UID=" + _equipment.Uid + "&CAM=" + camCh + "&CMD=STOP&COMP=AUDIO";
            }
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.webVideoH264Set() End" );
        }

        /// <summary>
        /// ライブ画像表示終了の準備をする
        /// </summary>
        /// <param name="activeX">ライブ画像を表示するAxHostの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーの標示</param>
        /// <returns>終了成否</returns>
        /// <exception cref="ArgumentNullException">activeXがnullのとき</exception>
        /// <exception cref="ArgumentException">activeXが機器IDと一致しない時</exception>
        public bool StopLive( IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus )
        {
            var tmpTick = Environment.TickCount;
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus );

            if ( activeX == null )
            {
                throw new ArgumentNullException( "activeX" );
            }

            // The health check result chooses how controls are stopped: Healthy calls StopLive,
            // and any other result calls StopLiveCompel. Both branches otherwise do the same work
            // for each channel.
            if ( _equipment.HealthCheckResult == HealthCheckStatus.Healthy )
            {
                for ( int i = 0 ; i < activeX.Length ; i++ )
                {
                    // As in StartLive, the ID is checked for each element, so a mismatch throws
                    // after earlier controls have been stopped and before RecorderLogOff is
                    // reached.
                    if ( _equipment.EquipmentId != activeX[i].EquipmentId )
                    {
                        throw new ArgumentException( "機器IDと一致しないActiveXが渡されました。" );
                    }

                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + ( _equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder" ) );
                    // 画像ソースがカメラのとき
                    if ( _equipment.DisplayImage[activeX[i].CameraId] == 2 )
                    {
                        // Camera-sourced channels are stopped by the camera's own ILive with the
                        // same network error status. If the command is not Good, the control is
                        // left untouched and its status is not set to Prepare.
                        CommandInfo ret = EquipmentManager.Instance.QueryCommand( activeX[i].CameraId, "Live", null );
                        // 接続可能ならば
                        if ( ret.CommandStatus == CommandStatus.Good )
                        {
                            ILive info = (ILive)ret.Command;
                            info.StopLive( new[] { activeX[i] }, networkErrorStatus );
                        }
                        continue;
                    }

                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                    //WebVideoライブ終了宣言
                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() Start" );
                    var tmpTick1 = Environment.TickCount;
                    // After the stop call, each recorder-sourced control is set to Prepare and its
                    // image is cleared, leaving it ready for a later StartLive.
                    webVideoCtrl.StopLive();
                    var tmpTick2 = Environment.TickCount;
                    tmpTick2 = tmpTick2 - tmpTick1;
                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() webVideoCtrl.StopLive() End time=" + tmpTick2 );

                    // ステータスを【再生準備】にする
                    activeX[i].Status = VideoActiveXStatus.Prepare;

                    // 画像を初期化
                    webVideoCtrl.ClearImage();
                }
            }
            else
            {
                // This unhealthy branch repeats the validation and camera hand-off of the healthy
                // branch; only the stop call on the control differs.
                for ( int i = 0 ; i < activeX.Length ; i++ )
                {
                    if ( _equipment.EquipmentId != activeX[i].EquipmentId )
                    {
                        throw new ArgumentException( "機器IDと一致しないActiveXが渡されました。" );
                    }

                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() Ch=" + activeX[i].ChannelNo + ", LiveImageSorce=" + ( _equipment.DisplayImage[activeX[i].CameraId] == 2 ? "Camera" : "Recorder" ) );
                    // 画像ソースがカメラのとき
                    if ( _equipment.DisplayImage[activeX[i].CameraId] == 2 )
                    {
                        CommandInfo ret = EquipmentManager.Instance.QueryCommand( activeX[i].CameraId, "Live", null );
                        // 接続可能ならば
                        if ( ret.CommandStatus == CommandStatus.Good )
                        {
                            ILive info = (ILive)ret.Command;
                            info.StopLive( new[] { activeX[i] }, networkErrorStatus );
                        }
                        continue;
                    }

                    AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                    //WebVideoライブ強制終了
                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() Start" );
                    var tmpTick1 = Environment.TickCount;
                    webVideoCtrl.StopLiveCompel();
                    var tmpTick2 = Environment.TickCount;
                    tmpTick2 = tmpTick2 - tmpTick1;
                    APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() webVideoCtrl.StopLiveCompel() End time=" + tmpTick2 );

                    // ステータスを【再生準備】にする
                    activeX[i].Status = VideoActiveXStatus.Prepare;

                    // 画像を初期化
                    webVideoCtrl.ClearImage();
                }
            }

            // Runs once after every channel has been handled, whichever branch ran, and passes on
            // the caller's network error status. It is the counterpart of the RecorderLogOn in
            // StartLive.
            _equipment.RecorderLogOff( networkErrorStatus );

            var tick2 = Environment.TickCount;
            tmpTick = tick2 - tmpTick;
            APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.StopLive() End ip=" + _equipment.HostName + ", time=" + tmpTick );
            // Returned whenever no exception is thrown; this method has no path that returns
            // false.
            return true;
        }

        #endregion

        /// <summary>
        /// IPアドレスを解決する
        /// </summary>
        /// <param name="host">IPアドレス文字列 or ホスト名</param>
        /// <returns>IPアドレス文字列</returns>
        private string GetIpaddr( string host )
        {
            // Any exception from the lookup is caught, logged at Debug level and answered with the
            // original string. This includes an empty AddressList when the first entry is indexed.
            try
            {
                // Null or empty input skips the lookup and is returned as given.
                if ( !String.IsNullOrEmpty( host ) )
                {
                    IPAddress address;
                    // A string that already parses as an IPv4 or IPv6 literal is returned as the
                    // caller wrote it, not in IPAddress's normalized form.
                    bool isIp = IPAddress.TryParse( host, out address );
                    if ( !isIp )
                    {
                        // Only strings that are not address literals reach DNS. The first entry of
                        // AddressList is used, whichever address family it belongs to.
                        var hostInfo = Dns.GetHostEntry( host );
                        IPAddress ipAddress = hostInfo.AddressList[0];
                        return ipAddress.ToString();
                    }
                }
            }
            catch ( Exception ex )
            {
                APLog.Print( "Nd400", APLog.LogLevel.Debug, "LiveComponentHd600.GetIpaddr() 変換失敗 ex=" + ex );
            }
            // Reached for null, empty, literal and failed inputs, so the result is null only when
            // the input was null.
            return host;
        }
    }
}

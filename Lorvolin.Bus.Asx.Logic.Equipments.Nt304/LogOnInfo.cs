/*
 * Holds the result of an NT304 logon request, exposing each value as a plain get/set property. The
 * constructor and Clear reset every field to one set of defaults. Clone gives a copy whose
 * properties can be changed without affecting the original. EncoderLogOnCgiSender returns
 * instances of this class, either as parsed CGI responses or as a cleared instance with its Result
 * replaced.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// NT304 ログオン情報 クラス。
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        /// <summary>
        /// 4CIF画像(720×480)
        /// </summary>
        public const string FourVga = "1280";

        /// <summary>
        /// CIF画像(360×240)
        /// </summary>
        public const string Vga = "640";

        /// <summary>
        /// QCIF画像(180×120)
        /// </summary>
        public const string QVga = "320";

        /// <summary>
        /// Backing fields for the properties below. Clear is the single place that gives all of
        /// them their default values.
        /// </summary>
        private string _Uid;
        /// <summary>
        /// When a channel's LogOnInfo.Delivery is Mpeg, GetAudioInfo narrows the stored audio mode.
        /// The default set by Clear is DualJpeg.
        /// </summary>
        private Delivery _delivery;
        private string _multicastAddress;
        private int _udpPort;
        private LogOnResult _logOnResult;
        private int _audioUdpPort;
        private int _audioBitrate;
        private AudioMode _audioMode;
        private int _inInterval;
        private int _outInterval;
        private int _outPort;
        /// <summary>
        /// EncoderLogOnCgiSender compares this with ImageCapture.ModeD1 for JPEG logons to flag a
        /// D1 error.
        /// </summary>
        private ImageCapture _imageCaptureMode;
        /// <summary>
        /// Four multi-screen settings, one each for the first and second MPEG and H.264 streams by
        /// name, all reset to MultiAutoSetting.None.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;
        private MultiAutoSetting _multiAutoSettingMode_H264_1;
        private MultiAutoSetting _multiAutoSettingMode_H264_2;

        /// <summary>
        /// UID
        /// </summary>
        public string Uid
        {
            get { return _Uid; }
            set { _Uid = value; }
        }

        /// <summary>
        /// 配信方式
        /// </summary>
        public Delivery Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        /// <summary>
        /// マルチキャストアドレス
        /// </summary>
        public string MulticastAddress
        {
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }

        /// <summary>
        /// UDPポート
        /// </summary>
        public int UdpPort
        {
            get { return _udpPort; }
            set { _udpPort = value; }
        }

        /// <summary>
        /// ログオン結果
        /// </summary>
        public LogOnResult Result
        {
            // Result starts as NG after Clear, so an instance that no response has filled reports
            // failure. EncoderLogOnCgiSender overwrites it with Timeout or JpegD1Error in those
            // cases.
            get { return _logOnResult; }
            set { _logOnResult = value; }
        }

        /// <summary>
        /// 音声UDPポート
        /// </summary>
        public int AudioUdpPort
        {
            get { return _audioUdpPort; }
            set { _audioUdpPort = value; }
        }

        /// <summary>
        /// 音声ビットレート
        /// </summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
            set { _audioBitrate = value; }
        }

        /// <summary>
        /// 音声モード
        /// </summary>
        public AudioMode AudioMode
        {
            get { return _audioMode;}
            set { _audioMode = value;}
        }

        /// <summary>
        /// タイムアウト間隔(LIVE受信開始)
        /// </summary>
        public int InInterval
        {
            get { return _inInterval; }
            set { _inInterval = value; }
        }

        /// <summary>
        /// タイムアウト間隔(LIVE送信開始)
        /// </summary>
        public int OutInterval
        {
            get { return _outInterval; }
            set { _outInterval = value; }
        }

        /// <summary>
        /// LIVE出力ポート
        /// </summary>
        public int OutPort
        {
            get { return _outPort; }
            set { _outPort = value; }
        }

        /// <summary>
        /// 画像キャプチャーモード
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            get { return _imageCaptureMode; }
            set { _imageCaptureMode = value; }
        }

        /// <summary>
        /// マルチ画面設定MPEG_1
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
        {
            get { return _multiAutoSettingMode_Mpeg_1; }
            set { _multiAutoSettingMode_Mpeg_1 = value; }
        }

        /// <summary>
        /// マルチ画面設定MPEG_2
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
        {
            get { return _multiAutoSettingMode_Mpeg_2; }
            set { _multiAutoSettingMode_Mpeg_2 = value; }
        }

        /// <summary>
        /// マルチ画面設定H264_1
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get { return _multiAutoSettingMode_H264_1; }
            set { _multiAutoSettingMode_H264_1 = value; }
        }

        /// <summary>
        /// マルチ画面設定H264_2
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { return _multiAutoSettingMode_H264_2; }
            set { _multiAutoSettingMode_H264_2 = value; }
        }
        
        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Defaults come only from Clear, so a new instance and a reused one after Clear hold
            // identical values.
            Clear();
        }

        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>クローンしたオブジェクト</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field value, so assigning a property on the clone never
            // changes the original. The cast to LogOnInfo does not change the returned object.
            return (LogOnInfo)this.MemberwiseClone();
        }

        /// <summary>
        /// 保持値をクリア
        /// </summary>
        public void Clear()
        {
            // Strings are set to string.Empty, not null, so reading Uid or MulticastAddress after
            // Clear yields a non-null string.
            _Uid = string.Empty;
            _delivery = Delivery.DualJpeg;
            _multicastAddress = string.Empty;
            _udpPort = 0;
            // NG is the starting result; success is reported only when a CGI response sets Result.
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
            _multiAutoSettingMode_Mpeg_1= MultiAutoSetting.None;
            _multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _audioUdpPort = 0;
            _audioBitrate = 0;
            // AudioMode defaults to ReceiverOnly, the same mode GetAudioInfo substitutes for
            // Bidirection under MPEG delivery.
            _audioMode = AudioMode.ReceiverOnly;
            _inInterval = 0;
            _outInterval = 0;
            _outPort = 0;
        }
        #endregion
    }
}

/*
 * Holds the values unpacked from a camera's logon reply: UID, delivery mode, multicast address,
 * video and audio ports, audio settings, intervals, capture and multi auto setting modes, and
 * audio codec. The string constants give the width values used for resolutions. The constructor
 * and CameraDataClear set every field to a fixed default, and Clone returns a memberwise copy so a
 * caller can keep a snapshot.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// ログオン応答結果の展開情報クラス
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        ///2048×1536／UXGA
        public const string Qxga = "2048";

        ///1280×960／4CIF相当
        public const string FourVga = "1280";

        ///800×600
        public const string Svga = "800";

        ///640×480
        public const string Vga = "640";

        ///320×240
        public const string QVga = "320";

        #region プロパティ

        /// <summary>
        /// UID
        /// </summary>
        public string Uid
        {
            get { return _uid; }
            // Setters store the value as given with no check, so null, empty or negative values
            // are kept unchanged.
            set { _uid = value; }
        }

        /// <summary>
        /// 配信モード
        /// </summary>
        public Delivery Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        /// <summary>
        /// マルチキャストIP
        /// </summary>
        public string MulticastAddress
        {
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }

        /// <summary>
        /// ビデオUDPポート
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
            get { return _audioMode; }
            set { _audioMode = value; }
        }
        
        /// <summary>
        /// IN間隔
        /// </summary>
        public int InInterval
        {
            get { return _inInterval; }
            set { _inInterval = value; }
        }

        /// <summary>
        /// OUT間隔
        /// </summary>
        public int OutInterval
        {
            get { return _outInterval; }
            set { _outInterval = value; }
        }

        /// <summary>
        /// OUTポート番号
        /// </summary>
        public int OutPort
        {
            get { return _outPort; }
            set { _outPort = value; }
        }

        /// <summary>
        /// 静止画キャプチャモード
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            get { return _imageCaptureMode; }
            set { _imageCaptureMode = value; }
        }

        /// <summary>
        /// マルチ自動設定 MPEG4モード
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
        {
            get { return _multiAutoSettingMode_Mpeg_1; }
            set { _multiAutoSettingMode_Mpeg_1 = value; }
        }

        /// <summary>
        /// マルチ自動設定 MPEG4モード
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
        {
            get { return _multiAutoSettingMode_Mpeg_2; }
            set { _multiAutoSettingMode_Mpeg_2 = value; }
        }

        /// <summary>
        /// マルチ自動設定 H264モード
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get { return _multiAutoSettingMode_H264_1; }
            set { _multiAutoSettingMode_H264_1 = value; }
        }

        /// <summary>
        /// マルチ自動設定 H264モード
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { return _multiAutoSettingMode_H264_2; }
            set { _multiAutoSettingMode_H264_2 = value; }
        }

        /// <summary>
        /// 音声PCM/AAC
        /// </summary>
        public AudioCodecType AudioCodec
        {
            get { return _audioCodec; }
            set { _audioCodec = value; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Construction runs the same reset as CameraDataClear, so a new object and a cleared
            // one hold identical defaults.
            CameraDataClear();
        }

        /// <summary>
        /// クローン作成処理
        /// </summary>
        /// <returns>複製したオブジェクトを返す</returns>
        public object Clone()
        {
            // MemberwiseClone copies every field in one step. Because each setter only replaces
            // the clone's own field, changing the clone through its properties leaves the original
            // unchanged.
            return this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// カメラ情報を初期化する
        /// </summary>
        public void CameraDataClear()
        {
            //ログオン応答
            //展開情報
            _uid = string.Empty;
            // Delivery returns to DualJpeg rather than to a "none" value, so a cleared object
            // still reports that delivery mode.
            _delivery = Delivery.DualJpeg;
            _multicastAddress = string.Empty;
            // The video and audio ports, bitrate, intervals and out port all reset to 0 in this
            // method.
            _udpPort = 0;
            // A cleared object reports NG, so it reads as a failed logon until Result is set.
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
            // All four multi auto setting modes, two MPEG and two H264, are reset together to
            // None.
            _multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _audioUdpPort = 0;
            _audioBitrate = 0;
            _audioMode = AudioMode.Off;
            _inInterval = 0;
            _outInterval = 0;
            _outPort = 0;
            // The audio codec resets to None, alongside AudioMode Off.
            _audioCodec = AudioCodecType.None;
        }

        #region フィールド
        /// <summary>
        /// These fields are read and written only through the properties above, and CameraDataClear
        /// must set each one to keep a cleared object fully reset.
        /// </summary>
        private string _uid;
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
        private ImageCapture _imageCaptureMode;
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;
        private MultiAutoSetting _multiAutoSettingMode_H264_1;
        private MultiAutoSetting _multiAutoSettingMode_H264_2;
        private AudioCodecType _audioCodec;
        #endregion
    }
}

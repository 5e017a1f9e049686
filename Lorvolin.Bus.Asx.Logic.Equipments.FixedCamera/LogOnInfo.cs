/*
 * Holds what a fixed camera logon produced: the camera UID, delivery type, multicast and audio
 * stream settings, image capture and Multi Auto Setting modes, and a LogOnResult. Every field
 * starts at the same cleared values that CameraDataClear assigns. The constructor also calls
 * CameraDataClear, so a new instance and a cleared one are identical. Clone gives a memberwise
 * copy.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// ログオン情報
    /// </summary>
    public class LogOnInfo:ICloneable
    {
        /// <summary>
        /// QXGA
        /// </summary>
        public const string Qxga = "2048";

        /// <summary>
        /// 4VGA
        /// </summary>
        public const string FourVga = "1280";

        /// <summary>
        /// VGA
        /// </summary>
        public const string Vga = "640";

        /// <summary>
        /// QVGA
        /// </summary>
        public const string QVga = "320";

        /// <summary>
        /// Empty means no UID. AudioStatusComponent tests the logon Uid with string.IsNullOrEmpty
        /// and sends no status CGI while it is empty.
        /// </summary>
        private string          _uid = string.Empty;                         //カメラＵＩＤ
        /// <summary>
        /// DualJpeg is the cleared value, and AudioStatusInfo narrows the audio mode it reports
        /// whenever the logon delivery is DualJpeg.
        /// </summary>
        private Delivery        _delivery = Delivery.DualJpeg;               //配信サーバ
        private string          _multicastAddress = "";                      //マルチキャストアドレス
        /// <summary>
        /// 0 is the cleared value for every numeric field in this class.
        /// </summary>
        private int             _udpPort = 0;                                //配信ポート
        /// <summary>
        /// NG until a logon reply sets it. LogOnCgiSender can replace the CGI's value with
        /// ResolutionError or Timeout.
        /// </summary>
        private LogOnResult     _logOnResult = LogOnResult.NG;               //ログオンに失敗した理由を示す
        private int             _audioUdpPort = 0;                           //音声配信ポート
        private int             _audioBitrate = 0;                           //音声配信レート
        private AudioMode       _audioMode = AudioMode.Off;                  //音声モード
        private int             _inInterval = 0;                             //In間隔
        private int             _outInterval = 0;                            //Out間隔
        private int             _outPort = 0;                                //Outポート
        /// <summary>
        /// For JPEG logons, LogOnCgiSender compares this with Mode3 and Mode13 to reject
        /// resolutions. None skips that check.
        /// </summary>
        private ImageCapture    _imageCaptureMode = ImageCapture.None;       //Image Capture機能有無
        /// <summary>
        /// One mode per stream. By the property summaries, the _1 fields serve MPEG-4 and H.264 and
        /// the _2 fields their Plus variants, the same split as the codec values LogOnCgiSender
        /// sends.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None; //Multi Auto Setting機能有無
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None; //Multi Auto Setting機能有無
        private MultiAutoSetting _multiAutoSettingMode_H264_1 = MultiAutoSetting.None; //Multi Auto Setting機能有無
        private MultiAutoSetting _multiAutoSettingMode_H264_2 = MultiAutoSetting.None; //Multi Auto Setting機能有無

        /// <summary>
        /// カメラＵＩＤを設定,取得する
        /// </summary>
        public string Uid
        {
            get 
            {
                // The status thread compares the camera's output UID with this value. Output held
                // under any other UID is reported as REJECT.
                return _uid;
            }
            set 
            {
                _uid = value;
            }
        }

        /// <summary>
        /// 配信先のサーバ名
        /// </summary>
        public Delivery Delivery
        {
            get 
            {
                return _delivery;
            }
            set
            {
                _delivery = value;
            }
        }

        /// <summary>
        /// マルチキャストアドレスを設定,取得する
        /// </summary>
        public string MulticastAddress
        {
            get 
            {
                return _multicastAddress;
            }
            set
            {
                _multicastAddress = value;
            }
        }

        /// <summary>
        /// 配信ポートを設定,取得する
        /// </summary>
        public int UdpPort
        {
            get 
            {
                return _udpPort;
            }
            set
            {
                _udpPort = value;
            }
        }

        /// <summary>
        /// ログオンに失敗した理由を示すLogOnResultを取得、設定する
        /// </summary>
        public LogOnResult Result
        {
            get 
            {
                return _logOnResult;
            }
            set
            {
                _logOnResult = value;
            }
        }

        /// <summary>
        /// UDP送信ポートを設定,取得する
        /// </summary>
        public int AudioUdpPort
        {
            get
            {
                return _audioUdpPort;
            }
            set
            {
                _audioUdpPort = value;
            }
        }

        /// <summary>
        /// 配信レートを設定,取得する
        /// </summary>
        public int AudioBitrate
        {
            get
            {
                return _audioBitrate;
            }
            set
            {
                _audioBitrate = value;
            }
        }

        /// <summary>
        ///音声モードを設定,取得する
        /// </summary>
        public AudioMode AudioMode
        {
            get
            {
                return _audioMode;
            }
            set
            {
                _audioMode = value;
            }
        }

        /// <summary>
        ///In間隔を設定,取得する
        /// </summary>
        public int InInterval
        {
            get
            {
                return _inInterval;
            }
            set
            {
                _inInterval = value;
            }
        }

        /// <summary>
        ///Out間隔を設定,取得する
        /// </summary>
        public int OutInterval
        {
            get
            {
                return _outInterval;
            }
            set
            {
                _outInterval = value;
            }
        }

        /// <summary>
        ///Outポートを設定,取得する
        /// </summary>
        public int OutPort
        {
            get
            {
                return _outPort;
            }
            set
            {
                _outPort = value;
            }
        }

        /// <summary>
        ///Image Capture機能の有無を取得する
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            get
            {
                return _imageCaptureMode;
            }
            set
            {
                _imageCaptureMode = value;
            }
        }

        /// <summary>
        /// MPEG-4のMulti Auto Settingモード種類を設定,取得する
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
        {
            get
            {
                return _multiAutoSettingMode_Mpeg_1;
            }
            set
            {
                _multiAutoSettingMode_Mpeg_1 = value;
            }
        }

        /// <summary>
        /// MPEG-4Plusの、Multi Auto Settingモード種類を設定,取得する
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
        {
            get
            {
                return _multiAutoSettingMode_Mpeg_2;
            }
            set
            {
                _multiAutoSettingMode_Mpeg_2 = value;
            }
        }

        /// <summary>
        /// H.264のMulti Auto Settingモード種類を設定,取得する
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get
            {
                return _multiAutoSettingMode_H264_1;
            }
            set
            {
                _multiAutoSettingMode_H264_1 = value;
            }
        }

        /// <summary>
        /// H.264Plusの、Multi Auto Settingモード種類を設定,取得する
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get
            {
                return _multiAutoSettingMode_H264_2;
            }
            set
            {
                _multiAutoSettingMode_H264_2 = value;
            }
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            //保持しているカメラデータのクリア
            CameraDataClear();
        }

        /// <summary>
        /// 自身のシャローコピーを生成(メンバのオブジェクトは生成/複製されない)
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field. The int fields and the immutable strings cannot
            // be changed in the original through the clone.
            return this.MemberwiseClone();
        }

        /// <summary>
        ///  保持しているカメラデータを初期値に戻す
        /// </summary>
        public void CameraDataClear()
        {
            // Resets all sixteen fields to the same values the field initializers give. A field
            // added to the class needs a reset here too, or a cleared instance will keep its old
            // value.
            _uid = string.Empty;
            _delivery = Delivery.DualJpeg;
            _multicastAddress = string.Empty;
            _udpPort = 0;
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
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
        }
    }
}

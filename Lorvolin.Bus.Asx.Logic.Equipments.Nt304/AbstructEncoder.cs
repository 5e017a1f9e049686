/*
 * Defines the NT304 encoder's result and mode enumerations, and EncoderChInfo, the per-channel
 * record that the other components look up in Nt304Component.EncoderChDictionary. EncoderChInfo
 * takes its channel number, image format, frame rate, camera id, JPEG resolution and stream type
 * at construction and exposes them read-only. The logon info, logon retry worker and audio status
 * worker can be set after construction. LogOnRetry reads the fixed values to build its logon CGI
 * and writes LogOnInfo back into the record. Both LogOnRetry and AudioStatusComponent read
 * LogOnInfo.Uid to decide whether the channel is logged on. LogOnResult.NoOperation is the retry
 * worker's starting state, and Ok ends its loop.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// ログオン結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>再接続動作なし</summary>
        NoOperation,
        /// <summary>ログオン2回目</summary>
        Ok,
        /// <summary>認証エラー</summary>
        UserAttestationError,
        /// <summary>ポートカウントエラー</summary>
        PortCompositeError,
        /// <summary>ユーザー超過</summary>
        UserExcess,
        /// <summary>ストリームタイプが合っていない</summary>
        StreamTypeMismatchError,
        /// <summary>ストリームタイプが未設定 ※未使用</summary>
        StreamTypeOffError,
        /// <summary>CHが合っていない ※未使用</summary>
        CHError,
        /// <summary>JPEG-D1でマルチキャストダイナミック配信していないエンコーダが混在するエンコーダに対して１回目LOGONを行った場合のエラー。</summary>
        JpegD1Error,
        /// <summary>応答なしエラー</summary>
        Timeout,
        /// <summary>エンコーダの場合、ビデオの切替えを行った</summary>
        ActivexVideoLossError,
        /// <summary>マルチキャスト自動起動によるLOGONの場合の認証エラー NT304はここも参照</summary>
        MulticastAutoStartAuthenticationError,
        /// <summary>実装不明：ActiveX.RTSP_LogonLogoffReturnとして以下のように取得しているようだが…不明</summary>
        ActivexRtspError,
        /// <summary>failCGIResUID</summary>
        NG
    }

    /// <summary>
    /// マルチモード
    /// </summary>
    public enum MultiAutoSetting
    {
        /// <summary>マルチ切 固定表示</summary>
        Off = 0,
        /// <summary>マルチ入時間設定 ローテーション</summary>
        On = 1,
        /// <summary>マルチ入画像設定 ローテーション</summary>
        On_image = 2,
        /// <summary>マルチ切画像設定 固定表示　※未使用</summary>
        Off_image = 3,
        /// <summary>不明</summary>
        None = 4,
    }

    /// <summary>
    /// CameraのUDP配信にかかわる設定の決定するEnum
    /// </summary>
    public enum Delivery
    {
        /// <summary>マルチキャスト配信</summary>
        Multicast = 0,
        /// <summary>UDPポートがオートマチックの場合</summary>
        AutoUnicast,
        /// <summary>ユニキャストが設定された場合</summary>
        ManualUnicast,
        /// <summary>二分岐の場合</summary>
        DualJpeg,
        /// <summary>マルチキャスト配信（別名）</summary>
        Mpeg = Multicast
    }

    /// <summary>
    /// カメラのJPEG再発行モードの通信の種類
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>カメラへのアクセスエラーが1度でもあったエンコーダ用に利用</summary>
        None = 0,
        /// <summary>カメラのLogOn.CGIのストリームタイプに"JPEG-H"が返信される場合</summary>
        /// <remarks>HBのカメラの場合は、VGAサーバーへ組込みに通信を行います。</remarks>
        ModeVGA = 1,
        /// <summary>カメラのLogOn.CGIのストリームタイプに"JPEG-D1"が返信される場合</summary>
        /// <remarks>XGA以上かつVGAと同等または縦=VGA以上HDTV以下のカメラに接続された時用</remarks>
        ModeD1 = 2
    }

    /// <summary>
    /// カメラIDに付随したエンコーダチャンネルクラス
    /// </summary>
    public class EncoderChInfo
    {
        /// <summary>
        /// LogOnRetry replaces this after a retried logon returns Ok, or returns a failure that
        /// differs from the previous one. A non-empty Uid here is what the audio and retry threads
        /// treat as logged on.
        /// </summary>
        LogOnInfo _logOnInfo;
        /// <summary>
        /// Backing field for the LogOnRetry property; the field name differs from the property, but
        /// both refer to the same object.
        /// </summary>
        LogOnRetry _getUidRetry;
        AudioStatusComponent _audioStatus;
        /// <summary>
        /// Channel number on the encoder itself. The CGI senders put ChNumber.ToString() into the
        /// request values, while the dictionary key passed to them as chNo only selects this
        /// record.
        /// </summary>
        int _chNumber;
        /// <summary>
        /// ImageFormat, JpegResolution and StreamType are passed unchanged into the logon CGI by
        /// LogOnRetry on every retry attempt.
        /// </summary>
        int _imageFormat;
        float _frameRate;
        int _cameraId;
        /// <summary>
        /// Sent as the resolution argument of the logon CGI when a retry is made.
        /// </summary>
        int _jpegResolution;
        /// <summary>
        /// Sent as the stream type argument of the logon CGI when a retry is made.
        /// </summary>
        int _streamType;

        /// <summary>
        /// LogOnInfo
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            get
            {
                return _logOnInfo;
            }
            set
            {
                _logOnInfo = value;
            }
        }

        /// <summary>
        /// GetUidRetry
        /// </summary>
        public LogOnRetry LogOnRetry
        {
            get
            {
                return _getUidRetry;
            }
            set
            {
                _getUidRetry = value;
            }
        }

        /// <summary>
        /// AudioStatus
        /// </summary>
        public AudioStatusComponent AudioStatus
        {
            get
            {
                return _audioStatus;
            }
            set
            {
                _audioStatus = value;
            }
        }

        /// <summary>
        /// ChNumber
        /// </summary>
        public int ChNumber
        {
            get
            {
                return _chNumber;
            }
        }

        /// <summary>
        /// 画像フォーマット
        /// </summary>
        /// <remarks>LogOnのパラメータ</remarks>
        public int ImageFormat
        {
            get
            {
                return _imageFormat;
            }
        }

        /// <summary>
        /// フレームレート
        /// </summary>
        public float FrameRate
        {
            get
            {
                return _frameRate;
            }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
        }

        /// <summary>
        /// JpegResolution
        /// </summary>
        public int JpegResolution
        {
            get
            {
                return _jpegResolution;
            }
        }

        /// <summary>
        /// StreamType
        /// </summary>
        public int StreamType
        {
            get
            {
                return _streamType;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="JpegResolution"></param>
        /// <param name="StreamType"></param>
        /// <param name="encoderCh"></param>
        /// <param name="cameraId"></param>
        /// <param name="frameRate"></param>
        /// <param name="imageFormat"></param>
        public EncoderChInfo(int encoderCh, int imageFormat, float frameRate, int cameraId, int JpegResolution, int StreamType)
        {
            // Five of the six parameters are int, so swapping two of them still compiles. Callers
            // must keep the order: channel, format, frame rate, camera id, resolution, stream
            // type.
            _chNumber = encoderCh;
            _imageFormat = imageFormat;
            _frameRate = frameRate;
            _cameraId = cameraId;
            _jpegResolution = JpegResolution;
            _streamType = StreamType;
        }
    }
}

/*
 * Holds the settings of one camera channel from an equipment catalog entry, copied from an
 * HdrInfoItem together with a catalog version and a time-zone value. The constructor looks up the
 * equipment type by catalog name and version through EquipmentManager. When that type's "Type"
 * info is "Encoder", it also works out which encoder channel the camera uses: either the source
 * channel itself, or the number at the end of the display catalog name, parsed by
 * GetEncoderChannel. All fields except the four resolution values are fixed after construction;
 * the resolution values start at 0 and are filled in later through their setters.
 */
using System;

using Lorvolin.Bus.Asx.FW.Equipments;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 装置カタログ内の、カメラ情報（HDR情報）の値を保持するクラス。
    /// </summary>
    //-------------------------------------------------------------------------
    public class CameraCatalogInfo
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// The source channel as given by the HDR entry. For an independent encoder it is also used
        /// as the encoder channel.
        /// </summary>
        private short _channel;
        private string _catalogName;
        private string _dispCatalogName;
        /// <summary>
        /// Stays 0 unless the equipment type is "Encoder". For encoders it holds either the source
        /// channel or the number parsed from the display catalog name.
        /// </summary>
        private short _encoderChannel;
        private string _version;
        private string _cameraTitle;
        private string _userId;
        /// <summary>
        /// Copied straight from the HDR entry and returned unchanged by the Password getter; this
        /// class does not hide or transform it.
        /// </summary>
        private string _password;
        private string _ipAddress;
        private int _port;
        private PanTiltType _panTiltType;
        private int _timeZone;
        private float _frameRate;
        private CompressType _compressType;
        private int _audioBitrate;
        private int _audioInterval;

        // 解像度値 (JPEG)
        private int _resolutionValue;

        // 解像度値 (H.264)
        private int _h264ResolutionValue;

        // 解像度値 (JPEG)
        private int _resolutionValue2;

        // 解像度値 (H.264)
        private int _h264ResolutionValue2;

        //---------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="hdrInfoItem">
        /// HDR情報。
        /// </param>
        /// <param name="version">
        /// 装置カタログ内装置(EQUIPMENTタグ)要素のVERSION属性値。
        /// </param>
        /// <param name="timeZone">
        /// 時間帯情報。
        /// </param>
        //---------------------------------------------------------------------
        public CameraCatalogInfo(HdrInfoItem hdrInfoItem, string version, int timeZone)
        //---------------------------------------------------------------------
        {
            // Checked first, so a missing HDR entry fails with a named argument before any
            // EquipmentManager lookup happens.
            if (hdrInfoItem == null)
            {
                throw new ArgumentNullException("hdrInfoItem");
            }

            _channel = hdrInfoItem.Channel;
            _catalogName = hdrInfoItem.CatalogName;
            _dispCatalogName = hdrInfoItem.DispCatalogName;
            _version = version;
            // The lookup uses the catalog name and the version just stored, so the version passed
            // in decides which type definition applies to this camera.
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType(_catalogName, _version);
            string equipmentType = type.GetInfo("Type");
            // Only encoder types need an encoder channel. For any other "Type" value the channel
            // field is left at 0 and no name parsing is done.
            if ("Encoder".Equals(equipmentType))
            {
                string independenceType = type.GetInfo("IndependenceType");
                // The comparison is exact and case-sensitive, so any other value takes the parsing
                // branch below, including "true" or a missing value.
                if ("True".Equals(independenceType))
                {
                    //独立CHは指定CHを登録
                    _encoderChannel = hdrInfoItem.Channel;
                }
                else
                {
                    //装置ID情報より、指定CHを取得して登録
                    bool isEncoder;

                    //-  を用いた場合
                    isEncoder = this.GetEncoderChannel(_dispCatalogName, "-", out _encoderChannel);
                    // The hyphen form is tried first and the "_Enc" form only if that fails.
                    // Example: for a display name "ABC_Enc3" with no hyphen, the first call finds
                    // no "-" and returns false. The second call then reads "3" after "_Enc" and
                    // sets the channel to 3.
                    if (!isEncoder)
                    {
                        //_Enc  を用いた場合
                        isEncoder = this.GetEncoderChannel(_dispCatalogName, "_Enc", out _encoderChannel);
                    }
                    // Both forms failed, so the encoder channel cannot be known, and the
                    // constructor throws instead of leaving the channel at 0.
                    if (!isEncoder)
                    {
                        throw new System.ArgumentException("Encoderの表示品番からCHが特定できない:" + _dispCatalogName);
                    }

                }
            }
            _cameraTitle = hdrInfoItem.CameraTitle;
            _userId = hdrInfoItem.UserId;
            _password = hdrInfoItem.Password;
            _ipAddress = hdrInfoItem.IPAddress;
            _port = hdrInfoItem.Port;
            _panTiltType = hdrInfoItem.PanTiltType;
            // The time zone comes from the caller, not from the HDR entry, so it can differ from
            // camera to camera within the same equipment.
            _timeZone = timeZone;
            _frameRate = hdrInfoItem.FrameRate;
            _compressType = hdrInfoItem.CompressType;
            _audioBitrate = hdrInfoItem.AudioBitrate;
            _audioInterval = hdrInfoItem.AudioInterval;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 表示品番のキーワード以降からエンコーダのチャンネルを取得します。
        /// </summary>
        /// <param name="name">
        /// 表示品番
        /// </param>
        /// <param name="key">
        /// キーワード
        /// </param>
        /// <param name="encoderChannel">
        /// 発見したらチャンネル数、発見しなければ0
        /// </param>
        //---------------------------------------------------------------------
        private bool GetEncoderChannel(string name, string key, out short encoderChannel)
        //---------------------------------------------------------------------
        {
            // Starts as "not found" with channel 0, so every failing path below returns false and
            // leaves encoderChannel at 0.
            bool find = false;
            encoderChannel = 0;
            // LastIndexOf uses the last occurrence of the key. In "A-B-12" with key "-", only the
            // text after the second hyphen, "12", is parsed.
            int index = name.LastIndexOf(key);
            if (index >= 0)
            {
                index += key.Length;
                // If the key is the last thing in the name there is nothing left to parse, so the
                // search counts as not found.
                if (index < name.Length)
                {
                    string ch = name.Substring(index);
                    short number;
                    // The whole rest of the name must parse as a short. For "AB-2x" the text "2x"
                    // fails and the method returns false; values above 32767 also fail.
                    if (short.TryParse(ch, out number))
                    {
                        encoderChannel = number;
                        find = true;
                    }
                }
            }
            return find;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ソースチャンネル。
        /// </summary>
        public short Channel
        //---------------------------------------------------------------------
        {
            get { return _channel; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 品番。
        /// </summary>
        public string CatalogName
        //---------------------------------------------------------------------
        {
            get { return _catalogName; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 画面表示用品番。
        /// </summary>
        public string DispCatalogName
        //---------------------------------------------------------------------
        {
            get { return _dispCatalogName; }
        }

        //---------------------------------------------------------------------
        public short EncoderChannel
        //---------------------------------------------------------------------
        {
            get { return _encoderChannel; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 装置カタログ内装置(EQUIPMENTタグ)要素のVERSION属性値。
        /// </summary>
        public string Version
        //---------------------------------------------------------------------
        {
            get { return _version; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// カメラタイトル。
        /// </summary>
        public string CameraTitle
        //---------------------------------------------------------------------
        {
            get { return _cameraTitle; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ユーザーID。
        /// </summary>
        public string UserId
        //---------------------------------------------------------------------
        {
            get { return _userId; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// パスワード。
        /// </summary>
        public string Password
        //---------------------------------------------------------------------
        {
            get { return _password; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// IPアドレス。
        /// </summary>
        public string IPAddress
        //---------------------------------------------------------------------
        {
            get { return _ipAddress; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ポート番号。
        /// </summary>
        public int Port
        //---------------------------------------------------------------------
        {
            get { return _port; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// パンチルト種別。
        /// </summary>
        public PanTiltType PanTiltType
        //---------------------------------------------------------------------
        {
            get { return _panTiltType; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 時間帯情報。
        /// </summary>
        public int TimeZone
        //---------------------------------------------------------------------
        {
            get { return _timeZone; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// フレームレート。
        /// </summary>
        public float FrameRate
        //---------------------------------------------------------------------
        {
            get { return _frameRate; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 圧縮形式。
        /// </summary>
        public CompressType CompressType
        //---------------------------------------------------------------------
        {
            get { return _compressType; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 音声ビットレート。
        /// </summary>
        public int AudioBitrate
        //---------------------------------------------------------------------
        {
            get { return _audioBitrate; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 音声ビット数。
        /// </summary>
        public int AudioInterval
        //---------------------------------------------------------------------
        {
            get { return _audioInterval; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 解像度値 (JPEG)
        /// </summary>
        public int ResolutionValue
        //---------------------------------------------------------------------
        {
            // The resolution values have no constructor input, so they read 0 until a caller sets
            // them after construction.
            get { return _resolutionValue; }
            set { _resolutionValue = value; }
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// 解像度値 (H.264)
        /// </summary>
        public int H264ResolutionValue
        //---------------------------------------------------------------------
        {
            get { return _h264ResolutionValue; }
            set { _h264ResolutionValue = value; }
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// 解像度値2 (JPEG)
        /// </summary>
        public int ResolutionValue2
        //---------------------------------------------------------------------
        {
            get { return _resolutionValue2; }
            set { _resolutionValue2 = value; }
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// 解像度値2 (H.264)
        /// </summary>
        public int H264ResolutionValue2
        //---------------------------------------------------------------------
        {
            get { return _h264ResolutionValue2; }
            set { _h264ResolutionValue2 = value; }
        }
    }
}

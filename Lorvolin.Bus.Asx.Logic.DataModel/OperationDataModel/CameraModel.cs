/*
 * Carries the settings of one camera: ids that tie it to a channel and equipment, names,
 * connection details such as IP address, HTTP and FTP ports and log-on credentials, and int codes
 * for pan-tilt, time zone, resolution, compression, audio and stream, plus a float frame rate.
 * Every property is a plain get/set pair over a private field with no validation. ToString
 * supplies a display name, with a placeholder when the name is missing. Clone goes through the
 * copy constructor, and because every field is a value type or an immutable string, the copy is
 * independent of its source.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// Jï•Ä°À
    /// </summary>
    /// <remarks>
    /// Jï<ü<@néNÔ½îñ
    /// </remarks>
    public class CameraModel : ICloneable
    {
        #region private _
        /// <summary>
        /// All int fields start at 0 and all string fields at null until a setter runs; nothing in
        /// this class supplies other defaults.
        /// </summary>
        private int _cameraId;
        private string _cameraName;
        private int _channelId;
        private int _equipmentId;
        /// <summary>
        /// Kept separate from _dispCatalogName; neither value is derived from the other, and the
        /// copy constructor carries both.
        /// </summary>
        private string _catalogName;
        private string _dispCatalogName;
        private int _encChannelId;
        private string _versionNo;
        /// <summary>
        /// Together with _cameraLogPass this holds a log-on id and password pair as plain strings;
        /// Clone copies both of them.
        /// </summary>
        private string _cameraLogId;    //Kûo[Wîñæ¾µÄ½O¤Id
        private string _cameraLogPass;  //Kûo[Wîñæ¾µÄ½O¤pX[h

        /// <summary>
        /// IPAhXB
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// HTTP|[gÔB
        /// </summary>
        private int _httpPortNo;
        /// <summary>
        /// FTP|[gÔB
        /// </summary>
        private int _ftpPortNo;
        /// <summary>
        /// æ¾¾Û¹B
        /// </summary>
        private int _getTarget;
        /// <summary>
        /// Ú¢TWvAE½½æÌ±­Õ¯ê²àÓBEùPiz500±¾°Bj
        /// </summary>
        private int _panTiltType;
        /// <summary>
        /// ‚µ°îñŽgp»îñr¹ÝÑÓB
        /// </summary>
        private int _timeZone;
        /// <summary>
        /// úÌúÌÚ‚ô‚ÉÞÝÞ Nª¯­ µûéÌÈÌÅÊÏÝBŽÞÝÞiz0cTVGAbvÓB
        /// </summary>
        private int _resolutionType;
        /// <summary>
        /// üüÚ‚ô‚Ìõà–Ë°ÄÞæ¾Ú¢Éûé¥Þúè‚Ì½‚ß° Ìü”ÚaïÓB
        /// </summary>
        private float _frameRate;
        /// <summary>
        /// íÞÝÞ”ÌïÓB
        /// </summary>
        private int _compressType;

        /// <summary>
        /// áDx³Ä‘ÅxNO¤pX[hB
        /// </summary>
        private string _encCameraLogPass;

        /// <summary>
        /// Žæðžžµ½é¥Þ²Ê‚ô‚ÉÞÝÞÌ”Ê»Þ½ÞìŠžÝ½ð¯ÄŠß°ÌÊ½Bõà—ÊÏÝÌÍ1:1BŽÞÝÞê©éÔ‘ÙÌÊBöÜÞÌêÍkbps‚Ì»×½ÞÓÉÅ‚éBŽÞÝÞ‹ö–Ë°ÄÞæ¾È’®Ý½‚ß° Ì½‚ß° Ìú•Ò °Ìö¼Þ¯Ìèû‚Ì½‚ß° «Ì›úIbîñ#83n83H#82#120#122#d8#ed#83#98#83#93#83#56è¯Ú¢Éêé¾Ýß¹Ìl@@
        /// </summary>
        private int _audioBitrate;

        /// <summary>
        /// êžžµ½öžÊÙB
        /// </summary>
        private int _audioInterval;

        #region ³¶Þ½Ý           
        /// <summary>
        /// “CawÌÚ¼_xbïÖŽŒÏBŒÄµûé½>‰‰Ô µ/4-9999l/1000XfCAX>Ìœ‚½‚ß° æ¾
        /// </summary>
        private int _streamType;
        #endregion
        #endregion

        #region public ƒvƒpƒeƒB
        /// <summary>
        /// J2ÅÝßê²Ýª¯­µ½8ú¯Ì0µéB
        /// </summary>
        /// <value></value>
        public int CameraId
        {
            // Only callers set this id; nothing in CameraModel assigns one, so a new instance
            // keeps 0 until it is set.
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        /// <summary>
        /// Jï“o^„¯ÄŠß°Ý’ Ñtè½è½ÛE“KÉµÄŠß°ÝûÈ©ð <<ü>ß°ÜèÞÞÈ½ÆIW~©ó‚Ì¾Ýß¹Ì½©Tü×¸¼B
        /// </summary>
        /// <value></value>
        public string CameraName
        {
            // ToString reads the field behind this property, so changing the name changes what a
            // list of cameras shows.
            get { return _cameraName; }
            set { _cameraName = value; }
        }
        /// <summary>
        /// P_oÚ¯ÄŠË°ðËÞÀµ½êç»Þµèæ¾ú¯ÌÅ¯ÄŠß°Ì”Ë°Ì¿ßü‚ÉÏB
        /// </summary>
        /// <value></value>
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        /// <summary>
        /// Æ¢Ì‰¡ŒOútùŽÞ“è½í¶ü ç‰¡ŒOútùŽÞE“o^ ûÆsÈÌÅÊÏÝB
        /// </summary>
        /// <value></value>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        /// <summary>
        /// JZvAüÓBÝßê²Ýª¯­µ½êÌîñvAü_J¯êÅÅŠß°Ì
        /// </summary>
        /// <value></value>
        public string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        /// <summary>
        /// Jº¥¼ÄÞÚÌiebgÌvAïÖŽŒÏB«¾Ú¢ iZ@ ¬Å¹ªq‰ò¥¼Çj
        /// </summary>
        public string DispCatalogName
        {
            get
            {
                return _dispCatalogName;
            }
            set
            {
                _dispCatalogName = value;
            }
        }

        /// <summary>
        /// êbvÀµÄŠß°Ì·m¹iãìA¾A­à²Ê‚ô‚ÉÞÝÞÉÌ”Ë°ÌèûšÞìŠö´È©éÀÌÅÊÏÝBAÝßê²Ýª¯­µ½êÌÄÞ]àà æñÞ°é³ÀÞeúŠûé
        /// </summary>
        public int EncChannelId
        {
            get
            {
                return _encChannelId;
            }
            set
            {
                _encChannelId = value;
            }
        }

        /// <summary>
        /// Ì§Ý‚ü`£B
        /// </summary>
        public string VersionNo
        {
            get
            {
                return _versionNo;
            }
            set
            {
                _versionNo = value;
            }
        }

        /// <summary>
        /// KûŸèÏ²ÝB
        /// </summary>
        public string CameraLogId
        {
            get
            {
                return _cameraLogId;
            }
            set
            {
                _cameraLogId = value;
            }
        }
        /// <summary>
        /// KûŸèÊpX[hB
        /// </summary>
        public string CameraLogPass
        {
            get
            {
                return _cameraLogPass;
            }
            set
            {
                _cameraLogPass = value;
            }
        }

        /// <summary>
        /// IPAhXB
        /// </summary>
        public string IPAddress
        {
            // Stored as a free string with no format check, so an empty or malformed address is
            // kept exactly as given.
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
            }
        }
        /// <summary>
        /// HTTP|[gÔB
        /// </summary>
        public int HttpPortNo
        {
            // Any int is accepted, including 0 or values outside 0 to 65535; no port range is
            // enforced here.
            get
            {
                return _httpPortNo;
            }
            set
            {
                _httpPortNo = value;
            }
        }
        /// <summary>
        /// FTP|[gÔB
        /// </summary>
        public int FtpPortNo
        {
            get
            {
                return _ftpPortNo;
            }
            set
            {
                _ftpPortNo = value;
            }
        }

        /// <summary>
        /// æ¾¾Û¹B
        /// </summary>
        public int GetTarget
        {
            get
            {
                return _getTarget;
            }
            set
            {
                _getTarget = value;
            }
        }

        /// <summary>
        /// Ú¢TWvAE½½æÌ±­Õ¯ê²àÓBEùPiz500±¾°Bj
        /// </summary>
        public int PanTiltType
        {
            // An int code with no enumeration defined in this class; the setter stores any value
            // it is given.
            get
            {
                return _panTiltType;
            }
            set
            {
                _panTiltType = value;
            }
        }

        /// <summary>
        /// ‚µ°îñŽgp»îñr¹ÝÑÓB
        /// </summary>
        public int TimeZone
        {
            get
            {
                return _timeZone;
            }
            set
            {
                _timeZone = value;
            }
        }

        /// <summary>
        /// úÌúÌÚ‚ô‚ÉÞÝÞ Nª¯­ µûéÌÈÌÅÊÏÝBŽÞÝÞiz0cTVGAbvÓB
        /// </summary>
        public int ResolutionType
        {
            get
            {
                return _resolutionType;
            }
            set
            {
                _resolutionType = value;
            }
        }

        /// <summary>
        /// üüÚ‚ô‚Ìõà–Ë°ÄÞæ¾Ú¢Éûé¥Þúè‚Ì½‚ß° Ìü”ÚaïÓB
        /// </summary>
        public float FrameRate
        {
            // The only float in the class; every other numeric setting is an int.
            get
            {
                return _frameRate;
            }
            set
            {
                _frameRate = value;
            }
        }

        /// <summary>
        /// íÞÝÞ”ÌïÓB
        /// </summary>
        public int CompressType
        {
            get
            {
                return _compressType;
            }
            set
            {
                _compressType = value;
            }
        }

        /// <summary>
        /// áDx³Ä‘ÅxNO¤pX[hB
        /// </summary>
        public string EncCameraLogPass
        {
            get
            {
                return _encCameraLogPass;
            }
            set
            {
                _encCameraLogPass = value;
            }
        }

        /// <summary>
        /// Žæðžžµ½é¥Þ²Ê‚ô‚ÉÞÝÞÌ”Ê»Þ½ÞìŠžÝ½ð¯ÄŠß°ÌÊ½Bõà—ÊÏÝÌÍ1:1BŽÞÝÞê©éÔ‘ÙÌÊBöÜÞÌêÍkbps‚Ì»×½ÞÓÉÅ‚éBŽÞÝÞ‹ö–Ë°ÄÞæ¾È’®Ý½‚ß° Ì½‚ß° Ìú•Ò °Ìö¼Þ¯Ìèû‚Ì½‚ß° «Ì›úIbîñ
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
        /// êžµ½öž¢¯ÄŠß°Ì·mB
        /// </summary>
        public int AudionInterval
        {
            get
            {
                return _audioInterval;
            }
            set
            {
                _audioInterval = value;
            }
        }


        #region ³¶Þ½Ý
        /// <summary>
        /// “CawÌÚ¼_xbïÖŽŒÏBŒÄµûé½>‰‰Ô µ/4-9999l/1000XfCAX>Ìœ‚½‚ß° æ¾
        /// </summary>
        public int StreamType
        {
            // Like the other int codes, this value is not checked against any set of allowed
            // values.
            get
            {
                return _streamType;
            }
            set
            {
                _streamType = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Jï“o^„¯ÄŠß°Ý’ Ñtè½è½ÛE“KÉµÄŠß°ÝûÈ©ð <<ü>ß°ÜèÞÞÈ½ÆIW~©ó‚Ì¾Ýß¹Ì½©Tü×¸¼B
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null name and an empty name fall back to the same placeholder, so a list of
            // cameras never shows a blank entry. For example, CameraName = "" gives "--".
            if (_cameraName == null)
            {
                return "--";
            }
            // This line is reached only with a non-null name. Length <= 0 is true only for the
            // empty string, because Length is never negative.
            if (_cameraName.Length <= 0)
            {
                return "--";
            }
            // Any non-empty name is returned unchanged, including a name made only of spaces,
            // since "   " has length 3.
            return _cameraName;
        }

        /// <summary>
        /// Returns Object to satisfy ICloneable, so callers cast the result back to CameraModel;
        /// the copy constructor below does the work.
        /// </summary>
        public Object Clone()
        {
            return new CameraModel(this);
        }

        /// <summary>
        /// Leaves every field at its language default: ids and codes are 0, FrameRate is 0.0f and
        /// strings are null.
        /// </summary>
        public CameraModel()
        {
          
        }

        /// <summary>
        /// Copies all 23 fields of source one by one. Any field added to the class must also be
        /// added here, or Clone will silently leave it at its default.
        /// </summary>
        public CameraModel(CameraModel source)
        {
            // A null source is rejected with an ArgumentNullException naming the parameter, before
            // any field is touched.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Most values are read through the public properties; every getter returns its field
            // unchanged, so the result is the same as reading the fields.
            _cameraId = source.CameraId;
            _cameraName = source.CameraName;
            _channelId = source.ChannelId;
            _equipmentId = source.EquipmentId;
            _catalogName = source.CatalogName;
            _dispCatalogName = source.DispCatalogName;
            _encChannelId = source.EncChannelId;
            _versionNo = source.VersionNo;
            // Reads the field directly instead of going through the CameraLogId property; both
            // give the same value because that getter returns the field as it is.
            _cameraLogId = source._cameraLogId;
            _cameraLogPass = source.CameraLogPass;
            _ipAddress = source.IPAddress;
            _httpPortNo = source.HttpPortNo;
            _ftpPortNo = source.FtpPortNo;
            _getTarget = source.GetTarget;
            _panTiltType = source.PanTiltType;
            _timeZone = source.TimeZone;
            _resolutionType = source.ResolutionType;
            // The float is copied exactly, so a fractional rate such as 7.5 survives the copy.
            _frameRate = source.FrameRate;
            _compressType = source.CompressType;
            // EncCameraLogPass is copied as well.
            _encCameraLogPass = source.EncCameraLogPass;
            _audioBitrate = source.AudioBitrate;
            // The source value comes through the AudionInterval property, which is the public name
            // for _audioInterval.
            _audioInterval = source.AudionInterval;
            // This is the last field copied; the new instance now matches source in all 23 fields.
            _streamType = source.StreamType;	        //³¶Þ½Ý

        }
    }

}

/*
 * Holds one piece of equipment's settings as a mutable record: identity and catalog strings,
 * network address and ports, a time-zone offset with a separate sign selector, ten optional
 * start/end time pairs, two resolution values, thirty-two optional long values and a sorted list
 * of CameraModel entries keyed by int. The copy constructor copies every field from a source
 * instance and rebuilds the camera list by cloning each entry. Clone simply calls that
 * constructor, so both routes produce the same copy. ToString returns the equipment name, or "--"
 * when the name is null or empty. Apart from the camera list, every property is a plain
 * getter/setter with no validation.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 受信機データクラス
    /// </summary>
    public class EquipmentModel : ICloneable
    {
        #region フィールド定義
        /// <summary>受信機ID</summary>
        private int _equipmentId;
        /// <summary>カタログ形式名</summary>
        private string _catalogName;
        /// <summary>表示用カタログ形式名</summary>
        private string _dispCatalogName;
        /// <summary>バージョン番号</summary>
        private string _versionNo;
        /// <summary>受信機名称</summary>
        private string _equipmentName;
        /// <summary>受信機種別</summary>
        private int _equipmentType;
        /// <summary>IPアドレス</summary>
        private string _ipAddress;
        /// <summary>HTTPポート番号</summary>
        private int _httpPortNo;
        /// <summary>FTPポート番号</summary>
        private int _ftpPortNo;
        /// <summary>MACアドレス</summary>
        private string _macAddress;
        /// <summary>TimeZone(現地時間のUTCからの差)</summary>
        private int _timeZone;
        /// <summary>TimeZoneType(TimeZoneの表示 0:-TimeZone/1:+TimeZone)</summary>
        private int _timeZoneType;
        /// <summary>時刻データ(サマータイム開始時刻1)</summary>
        private DateTime? _summerOnDateTime1;
        /// <summary>時刻データ(サマータイム終了時刻1)</summary>
        private DateTime? _summerOffDateTime1;
        /// <summary>時刻データ(サマータイム開始時刻2)</summary>
        private DateTime? _summerOnDateTime2;
        /// <summary>時刻データ(サマータイム終了時刻2)</summary>
        private DateTime? _summerOffDateTime2;
        /// <summary>時刻データ(サマータイム開始時刻3)</summary>
        private DateTime? _summerOnDateTime3;
        /// <summary>時刻データ(サマータイム終了時刻3)</summary>
        private DateTime? _summerOffDateTime3;
        /// <summary>時刻データ(サマータイム開始時刻4)</summary>
        private DateTime? _summerOnDateTime4;
        /// <summary>時刻データ(サマータイム終了時刻4)</summary>
        private DateTime? _summerOffDateTime4;
        /// <summary>時刻データ(サマータイム開始時刻5)</summary>
        private DateTime? _summerOnDateTime5;
        /// <summary>時刻データ(サマータイム終了時刻5)</summary>
        private DateTime? _summerOffDateTime5;
        /// <summary>時刻データ(サマータイム開始時刻6)</summary>
        private DateTime? _summerOnDateTime6;
        /// <summary>時刻データ(サマータイム終了時刻6)</summary>
        private DateTime? _summerOffDateTime6;
        /// <summary>時刻データ(サマータイム開始時刻7)</summary>
        private DateTime? _summerOnDateTime7;
        /// <summary>時刻データ(サマータイム終了時刻7)</summary>
        private DateTime? _summerOffDateTime7;
        /// <summary>時刻データ(サマータイム開始時刻8)</summary>
        private DateTime? _summerOnDateTime8;
        /// <summary>時刻データ(サマータイム終了時刻8)</summary>
        private DateTime? _summerOffDateTime8;
        /// <summary>時刻データ(サマータイム開始時刻9)</summary>
        private DateTime? _summerOnDateTime9;
        /// <summary>時刻データ(サマータイム終了時刻9)</summary>
        private DateTime? _summerOffDateTime9;
        /// <summary>時刻データ(サマータイム開始時刻10)</summary>
        private DateTime? _summerOnDateTime10;
        /// <summary>時刻データ(サマータイム終了時刻10)</summary>
        private DateTime? _summerOffDateTime10;
        /// <summary>HTTP使用フラグ</summary>
        private bool _useHttpFlag;
        /// <summary>FTP使用フラグ</summary>
        private bool _useFtpFlag;
        /// <summary>ライブ映像の解像度(1画面)</summary>
        private int _liveResolutionScreen1;
        /// <summary>ライブ映像の解像度(4画面)</summary>
        private int _liveResolutionScreen4;
        /// <summary>接続端子情報 端子1*32</summary>
        private long? _terminal1Camera164;
        /// <summary>接続端子情報 端子2*32</summary>
        private long? _terminal2Camera164;
        /// <summary>接続端子情報 端子3*32</summary>
        private long? _terminal3Camera164;
        /// <summary>接続端子情報 端子4*32</summary>
        private long? _terminal4Camera164;
        /// <summary>接続端子情報 端子5*32</summary>
        private long? _terminal5Camera164;
        /// <summary>接続端子情報 端子6*32</summary>
        private long? _terminal6Camera164;
        /// <summary>接続端子情報 端子7*32</summary>
        private long? _terminal7Camera164;
        /// <summary>接続端子情報 端子8*32</summary>
        private long? _terminal8Camera164;
        /// <summary>接続端子情報 端子9*32</summary>
        private long? _terminal9Camera164;
        /// <summary>接続端子情報 端子10*32</summary>
        private long? _terminal10Camera164;
        /// <summary>接続端子情報 端子11*32</summary>
        private long? _terminal11Camera164;
        /// <summary>接続端子情報 端子12*32</summary>
        private long? _terminal12Camera164;
        /// <summary>接続端子情報 端子13*32</summary>
        private long? _terminal13Camera164;
        /// <summary>接続端子情報 端子14*32</summary>
        private long? _terminal14Camera164;
        /// <summary>接続端子情報 端子15*32</summary>
        private long? _terminal15Camera164;
        /// <summary>接続端子情報 端子16*32</summary>
        private long? _terminal16Camera164;
        /// <summary>接続端子情報 端子17*32</summary>
        private long? _terminal17Camera164;
        /// <summary>接続端子情報 端子18*32</summary>
        private long? _terminal18Camera164;
        /// <summary>接続端子情報 端子19*32</summary>
        private long? _terminal19Camera164;
        /// <summary>接続端子情報 端子20*32</summary>
        private long? _terminal20Camera164;
        /// <summary>接続端子情報 端子21*32</summary>
        private long? _terminal21Camera164;
        /// <summary>接続端子情報 端子22*32</summary>
        private long? _terminal22Camera164;
        /// <summary>接続端子情報 端子23*32</summary>
        private long? _terminal23Camera164;
        /// <summary>接続端子情報 端子24*32</summary>
        private long? _terminal24Camera164;
        /// <summary>接続端子情報 端子25*32</summary>
        private long? _terminal25Camera164;
        /// <summary>接続端子情報 端子26*32</summary>
        private long? _terminal26Camera164;
        /// <summary>接続端子情報 端子27*32</summary>
        private long? _terminal27Camera164;
        /// <summary>接続端子情報 端子28*32</summary>
        private long? _terminal28Camera164;
        /// <summary>接続端子情報 端子29*32</summary>
        private long? _terminal29Camera164;
        /// <summary>接続端子情報 端子30*32</summary>
        private long? _terminal30Camera164;
        /// <summary>接続端子情報 端子31*32</summary>
        private long? _terminal31Camera164;
        /// <summary>接続端子情報 端子32*32</summary>
        private long? _terminal32Camera164;
        /// <summary>カメラ情報</summary>
        private SortedList<int, CameraModel> _cameraList = new SortedList<int, CameraModel>(); 
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentModel()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="source">コピー元のインスタンス</param>
        public EquipmentModel(EquipmentModel source)
        {
            // All 68 scalar fields are copied here, one line each, by reading the source's public
            // properties, whose getters return their fields unchanged. A field added to the class
            // without a matching line here would be left at its default in every copy and clone. A
            // null source throws NullReferenceException at this first line, before anything is
            // copied.
            this._equipmentId = source.EquipmentId;
            // Strings are assigned by reference. Because .NET strings are immutable, assigning a
            // new catalog or name string on either instance afterwards does not change the other.
            this._catalogName = source.CatalogName;
            this._dispCatalogName = source.DispCatalogName;
            // The version is copied as the stored string, without parsing or comparison.
            this._versionNo = source.VersionNo;
            this._equipmentName = source.EquipmentName;
            this._equipmentType = source.EquipmentType;
            // IP address, ports and MAC address are copied verbatim, and nothing here checks their
            // format or range.
            this._ipAddress = source.IPAddress;
            this._httpPortNo = source.HttpPortNo;
            this._ftpPortNo = source.FtpPortNo;
            this._macAddress = source.MacAddress;
            // TimeZone and TimeZoneType are copied as two separate ints with no adjustment between
            // them, so the copy keeps exactly the pair the source had.
            this._timeZone = source.TimeZone;
            this._timeZoneType = source.TimeZoneType;
            // The ten start/end pairs are nullable DateTime values, copied by value in order, each
            // start immediately before its end. A null slot stays null, so an unused pair in the
            // source remains unused in the copy.
            this._summerOnDateTime1 = source.SummerOnDateTime1;
            this._summerOffDateTime1 = source.SummerOffDateTime1;
            this._summerOnDateTime2 = source.SummerOnDateTime2;
            this._summerOffDateTime2 = source.SummerOffDateTime2;
            this._summerOnDateTime3 = source.SummerOnDateTime3;
            this._summerOffDateTime3 = source.SummerOffDateTime3;
            this._summerOnDateTime4 = source.SummerOnDateTime4;
            this._summerOffDateTime4 = source.SummerOffDateTime4;
            this._summerOnDateTime5 = source.SummerOnDateTime5;
            this._summerOffDateTime5 = source.SummerOffDateTime5;
            this._summerOnDateTime6 = source.SummerOnDateTime6;
            this._summerOffDateTime6 = source.SummerOffDateTime6;
            this._summerOnDateTime7 = source.SummerOnDateTime7;
            this._summerOffDateTime7 = source.SummerOffDateTime7;
            this._summerOnDateTime8 = source.SummerOnDateTime8;
            this._summerOffDateTime8 = source.SummerOffDateTime8;
            this._summerOnDateTime9 = source.SummerOnDateTime9;
            this._summerOffDateTime9 = source.SummerOffDateTime9;
            this._summerOnDateTime10 = source.SummerOnDateTime10;
            this._summerOffDateTime10 = source.SummerOffDateTime10;
            // The HTTP and FTP flags are copied independently of the port numbers.
            this._useHttpFlag = source.UseHttpFlag;
            this._useFtpFlag = source.UseFtpFlag;
            // Both resolution values are copied as raw ints.
            this._liveResolutionScreen1 = source.LiveResolutionScreen1;
            this._liveResolutionScreen4 = source.LiveResolutionScreen4;
            // All thirty-two nullable long values are copied in order from 1 to 32. A null entry
            // stays null, which is distinct from 0.
            this._terminal1Camera164 = source.Terminal1Camera164;
            this._terminal2Camera164 = source.Terminal2Camera164;
            this._terminal3Camera164 = source.Terminal3Camera164;
            this._terminal4Camera164 = source.Terminal4Camera164;
            this._terminal5Camera164 = source.Terminal5Camera164;
            this._terminal6Camera164 = source.Terminal6Camera164;
            this._terminal7Camera164 = source.Terminal7Camera164;
            this._terminal8Camera164 = source.Terminal8Camera164;
            this._terminal9Camera164 = source.Terminal9Camera164;
            this._terminal10Camera164 = source.Terminal10Camera164;
            this._terminal11Camera164 = source.Terminal11Camera164;
            this._terminal12Camera164 = source.Terminal12Camera164;
            this._terminal13Camera164 = source.Terminal13Camera164;
            this._terminal14Camera164 = source.Terminal14Camera164;
            this._terminal15Camera164 = source.Terminal15Camera164;
            this._terminal16Camera164 = source.Terminal16Camera164;
            this._terminal17Camera164 = source.Terminal17Camera164;
            this._terminal18Camera164 = source.Terminal18Camera164;
            this._terminal19Camera164 = source.Terminal19Camera164;
            this._terminal20Camera164 = source.Terminal20Camera164;
            this._terminal21Camera164 = source.Terminal21Camera164;
            this._terminal22Camera164 = source.Terminal22Camera164;
            this._terminal23Camera164 = source.Terminal23Camera164;
            this._terminal24Camera164 = source.Terminal24Camera164;
            this._terminal25Camera164 = source.Terminal25Camera164;
            this._terminal26Camera164 = source.Terminal26Camera164;
            this._terminal27Camera164 = source.Terminal27Camera164;
            this._terminal28Camera164 = source.Terminal28Camera164;
            this._terminal29Camera164 = source.Terminal29Camera164;
            this._terminal30Camera164 = source.Terminal30Camera164;
            this._terminal31Camera164 = source.Terminal31Camera164;
            this._terminal32Camera164 = source.Terminal32Camera164;

            // The copy's list is already a new, empty SortedList from the field initializer, so
            // only entries are added here. Iteration runs in the source's ascending key order, and
            // because the source's keys are unique, Add cannot hit a duplicate. For example, a
            // source holding keys 2 and 5 yields a copy with keys 2 and 5, each value taken from
            // CameraModel.Clone. Adding or removing cameras on one instance afterwards does not
            // change the other's list.
            foreach (KeyValuePair<int,CameraModel> item in source.CameraList)
            {
                // Clone returns object, so the cast is needed. If Clone returned anything other
                // than a CameraModel, the cast would throw InvalidCastException. A null value in
                // the source list throws NullReferenceException; either exception aborts the copy.
                this._cameraList.Add(item.Key, (CameraModel) item.Value.Clone());
            }
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// 受信機IDのgetter/setter
        /// </summary>
        public int EquipmentId
        {
            get
            {
                // A new instance returns 0 until set, and the setter accepts any int.
                return _equipmentId;
            }
            set
            {
                _equipmentId = value;
            }
        }
        /// <summary>
        /// カタログ形式名のgetter/setter
        /// </summary>
        public string CatalogName
        {
            get
            {
                // CatalogName and DispCatalogName are separate fields: setting one never updates
                // the other, and both are null until assigned.
                return _catalogName;
            }
            set
            {
                _catalogName = value;
            }
        }

        /// <summary>
        /// 表示用カタログ形式名のgetter/setter
        /// </summary>
        public string DispCatalogName
        {
            get
            {
                return _dispCatalogName;
            }
            set
            {
                this._dispCatalogName = value;
            }
        }

        /// <summary>
        /// バージョン番号のgetter/setter
        /// </summary>
        public string VersionNo
        {
            get
            {
                return _versionNo;
            }
            set
            {
                // Stored as an opaque string; nothing in this class compares or parses versions.
                this._versionNo = value;
            }
        }
        /// <summary>
        /// 受信機名称のgetter/setter
        /// </summary>
        public string EquipmentName
        {
            get
            {
                // ToString reads the same field, so setting this to null or to an empty string
                // makes ToString return "--".
                return _equipmentName;
            }
            set
            {
                _equipmentName = value;
            }
        }
        /// <summary>
        /// 受信機種別のgetter/setter
        /// </summary>
        public int EquipmentType
        {
            get
            {
                return _equipmentType;
            }
            set
            {
                // Any int is accepted, and no set of allowed types is enforced here.
                _equipmentType = value;
            }
        }
        /// <summary>
        /// IPアドレスのgetter/setter
        /// </summary>
        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                // Kept as a string without parsing, so any text, including null, is accepted.
                _ipAddress = value;
            }
        }
        /// <summary>
        /// HTTPポート番号のgetter/setter
        /// </summary>
        public int HttpPortNo
        {
            get
            {
                return _httpPortNo;
            }
            set
            {
                // Port numbers are not range-checked, so values outside 0 to 65535 are stored as
                // given. Setting a port leaves UseHttpFlag unchanged.
                _httpPortNo = value;
            }
        }
        /// <summary>
        /// FTPポート番号のgetter/setter
        /// </summary>
        public int FtpPortNo
        {
            get
            {
                return _ftpPortNo;
            }
            set
            {
                // As with the HTTP port, there is no range check, and UseFtpFlag is not touched.
                _ftpPortNo = value;
            }
        }
        /// <summary>
        /// MACアドレスのgetter/setter
        /// </summary>
        public string MacAddress
        {
            get
            {
                return _macAddress;
            }
            set
            {
                // Stored as given with no format normalisation, so different spellings of the same
                // address are different strings here.
                _macAddress = value;
            }
        }

        /// <summary>
        /// TimeZone(現地時間のUTCからの差)のgetter/setter
        /// </summary>
        public int TimeZone
        {
            get
            {
                return _timeZone;
            }
            set
            {
                // Any int is stored. This class neither applies the offset to the time values
                // below nor checks it against TimeZoneType.
                _timeZone = value;
            }
        }

        /// <summary>
        /// TimeZoneType(TimeZoneの表示 0:-TimeZone/1:+TimeZone)のgetter/setter
        /// </summary>
        public int TimeZoneType
        {
            get
            {
                return _timeZoneType;
            }
            set
            {
                // The setter does not restrict the value to 0 or 1; any other value is stored
                // unchanged.
                _timeZoneType = value;
            }
        }

        /// <summary>
        /// 時刻データ(サマータイム開始時刻1)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime1
        {
            get
            {
                // Null means the slot is unset; the same holds for every SummerOn/SummerOff
                // property up to 10.
                return _summerOnDateTime1;
            }
            set
            {
                _summerOnDateTime1 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻1)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime1
        {
            get
            {
                return _summerOffDateTime1;
            }
            set
            {
                // Nothing checks that the end time follows the start time of the same pair, or
                // that the pairs are ordered or non-overlapping.
                _summerOffDateTime1 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻2)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime2
        {
            get
            {
                return _summerOnDateTime2;
            }
            set
            {
                _summerOnDateTime2 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻2)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime2
        {
            get
            {
                return _summerOffDateTime2;
            }
            set
            {
                _summerOffDateTime2 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻3)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime3
        {
            get
            {
                return _summerOnDateTime3;
            }
            set
            {
                _summerOnDateTime3 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻3)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime3
        {
            get
            {
                return _summerOffDateTime3;
            }
            set
            {
                _summerOffDateTime3 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻4)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime4
        {
            get
            {
                return _summerOnDateTime4;
            }
            set
            {
                _summerOnDateTime4 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻4)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime4
        {
            get
            {
                return _summerOffDateTime4;
            }
            set
            {
                _summerOffDateTime4 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻5)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime5
        {
            get
            {
                return _summerOnDateTime5;
            }
            set
            {
                _summerOnDateTime5 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻5)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime5
        {
            get
            {
                return _summerOffDateTime5;
            }
            set
            {
                _summerOffDateTime5 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻6)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime6
        {
            get
            {
                return _summerOnDateTime6;
            }
            set
            {
                _summerOnDateTime6 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻6)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime6
        {
            get
            {
                return _summerOffDateTime6;
            }
            set
            {
                _summerOffDateTime6 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻7)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime7
        {
            get
            {
                return _summerOnDateTime7;
            }
            set
            {
                _summerOnDateTime7 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻7)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime7
        {
            get
            {
                return _summerOffDateTime7;
            }
            set
            {
                _summerOffDateTime7 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻8)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime8
        {
            get
            {
                return _summerOnDateTime8;
            }
            set
            {
                _summerOnDateTime8 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻8)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime8
        {
            get
            {
                return _summerOffDateTime8;
            }
            set
            {
                _summerOffDateTime8 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻9)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime9
        {
            get
            {
                return _summerOnDateTime9;
            }
            set
            {
                _summerOnDateTime9 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻9)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime9
        {
            get
            {
                return _summerOffDateTime9;
            }
            set
            {
                _summerOffDateTime9 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム開始時刻10)のgetter/setter
        /// </summary>
        public DateTime? SummerOnDateTime10
        {
            get
            {
                return _summerOnDateTime10;
            }
            set
            {
                _summerOnDateTime10 = value;
            }
        }
        /// <summary>
        /// 時刻データ(サマータイム終了時刻10)のgetter/setter
        /// </summary>
        public DateTime? SummerOffDateTime10
        {
            get
            {
                return _summerOffDateTime10;
            }
            set
            {
                // Pair 10 is the last slot. The pairs are individual fields rather than a
                // collection, so an eleventh would need a new field, two properties and two
                // copy-constructor lines.
                _summerOffDateTime10 = value;
            }
        }
        
        /// <summary>
        /// HTTP使用フラグのgetter/setter
        /// </summary>
        public bool UseHttpFlag
        {
            get
            {
                return _useHttpFlag;
            }
            set
            {
                // The flag is independent of HttpPortNo, so a port can be set while the flag is
                // false.
                _useHttpFlag = value;
            }
        }
        /// <summary>
        /// FTP使用フラグのgetter/setter
        /// </summary>
        public bool UseFtpFlag
        {
            get
            {
                return _useFtpFlag;
            }
            set
            {
                // This flag is likewise independent of FtpPortNo.
                _useFtpFlag = value;
            }
        }
        /// <summary>
        /// ライブ映像の解像度(1画面)のgetter/setter
        /// </summary>
        public int LiveResolutionScreen1
        {
            get
            {
                return _liveResolutionScreen1;
            }
            set
            {
                // Stored as a raw int. This class does not translate it into a size or check it
                // against LiveResolutionScreen4.
                _liveResolutionScreen1 = value;
            }
        }
        /// <summary>
        /// ライブ映像の解像度(4画面)のgetter/setter
        /// </summary>
        public int LiveResolutionScreen4
        {
            get
            {
                return _liveResolutionScreen4;
            }
            set
            {
                // Set independently of the single-screen value; both default to 0.
                _liveResolutionScreen4 = value;
            }
        }

        /// <summary>
        /// 接続端子情報 端子1*32のgetter/setter
        /// </summary>
        public long? Terminal1Camera164
        {
            get
            {
                // Null means no value was stored, which differs from 0. The same holds for
                // Terminal2Camera164 through Terminal32Camera164.
                return _terminal1Camera164;
            }
            set
            {
                _terminal1Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子2*32のgetter/setter
        /// </summary>
        public long? Terminal2Camera164
        {
            get
            {
                return _terminal2Camera164;
            }
            set
            {
                _terminal2Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子3*32のgetter/setter
        /// </summary>
        public long? Terminal3Camera164
        {
            get
            {
                return _terminal3Camera164;
            }
            set
            {
                _terminal3Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子4*32のgetter/setter
        /// </summary>
        public long? Terminal4Camera164
        {
            get
            {
                return _terminal4Camera164;
            }
            set
            {
                _terminal4Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子5*32のgetter/setter
        /// </summary>
        public long? Terminal5Camera164
        {
            get
            {
                return _terminal5Camera164;
            }
            set
            {
                _terminal5Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子6*32のgetter/setter
        /// </summary>
        public long? Terminal6Camera164
        {
            get
            {
                return _terminal6Camera164;
            }
            set
            {
                _terminal6Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子7*32のgetter/setter
        /// </summary>
        public long? Terminal7Camera164
        {
            get
            {
                return _terminal7Camera164;
            }
            set
            {
                _terminal7Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子8*32のgetter/setter
        /// </summary>
        public long? Terminal8Camera164
        {
            get
            {
                return _terminal8Camera164;
            }
            set
            {
                _terminal8Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子9*32のgetter/setter
        /// </summary>
        public long? Terminal9Camera164
        {
            get
            {
                return _terminal9Camera164;
            }
            set
            {
                _terminal9Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子10*32のgetter/setter
        /// </summary>
        public long? Terminal10Camera164
        {
            get
            {
                return _terminal10Camera164;
            }
            set
            {
                _terminal10Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子11*32のgetter/setter
        /// </summary>
        public long? Terminal11Camera164
        {
            get
            {
                return _terminal11Camera164;
            }
            set
            {
                _terminal11Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子12*32のgetter/setter
        /// </summary>
        public long? Terminal12Camera164
        {
            get
            {
                return _terminal12Camera164;
            }
            set
            {
                _terminal12Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子13*32のgetter/setter
        /// </summary>
        public long? Terminal13Camera164
        {
            get
            {
                return _terminal13Camera164;
            }
            set
            {
                _terminal13Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子14*32のgetter/setter
        /// </summary>
        public long? Terminal14Camera164
        {
            get
            {
                return _terminal14Camera164;
            }
            set
            {
                _terminal14Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子15*32のgetter/setter
        /// </summary>
        public long? Terminal15Camera164
        {
            get
            {
                return _terminal15Camera164;
            }
            set
            {
                _terminal15Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子16*32のgetter/setter
        /// </summary>
        public long? Terminal16Camera164
        {
            get
            {
                return _terminal16Camera164;
            }
            set
            {
                _terminal16Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子17*32のgetter/setter
        /// </summary>
        public long? Terminal17Camera164
        {
            get
            {
                return _terminal17Camera164;
            }
            set
            {
                _terminal17Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子18*32のgetter/setter
        /// </summary>
        public long? Terminal18Camera164
        {
            get
            {
                return _terminal18Camera164;
            }
            set
            {
                _terminal18Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子19*32のgetter/setter
        /// </summary>
        public long? Terminal19Camera164
        {
            get
            {
                return _terminal19Camera164;
            }
            set
            {
                _terminal19Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子20*32のgetter/setter
        /// </summary>
        public long? Terminal20Camera164
        {
            get
            {
                return _terminal20Camera164;
            }
            set
            {
                _terminal20Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子21*32のgetter/setter
        /// </summary>
        public long? Terminal21Camera164
        {
            get
            {
                return _terminal21Camera164;
            }
            set
            {
                _terminal21Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子22*32のgetter/setter
        /// </summary>
        public long? Terminal22Camera164
        {
            get
            {
                return _terminal22Camera164;
            }
            set
            {
                _terminal22Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子23*32のgetter/setter
        /// </summary>
        public long? Terminal23Camera164
        {
            get
            {
                return _terminal23Camera164;
            }
            set
            {
                _terminal23Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子24*32のgetter/setter
        /// </summary>
        public long? Terminal24Camera164
        {
            get
            {
                return _terminal24Camera164;
            }
            set
            {
                _terminal24Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子25*32のgetter/setter
        /// </summary>
        public long? Terminal25Camera164
        {
            get
            {
                return _terminal25Camera164;
            }
            set
            {
                _terminal25Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子26*32のgetter/setter
        /// </summary>
        public long? Terminal26Camera164
        {
            get
            {
                return _terminal26Camera164;
            }
            set
            {
                _terminal26Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子27*32のgetter/setter
        /// </summary>
        public long? Terminal27Camera164
        {
            get
            {
                return _terminal27Camera164;
            }
            set
            {
                _terminal27Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子28*32のgetter/setter
        /// </summary>
        public long? Terminal28Camera164
        {
            get
            {
                return _terminal28Camera164;
            }
            set
            {
                _terminal28Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子29*32のgetter/setter
        /// </summary>
        public long? Terminal29Camera164
        {
            get
            {
                return _terminal29Camera164;
            }
            set
            {
                _terminal29Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子30*32のgetter/setter
        /// </summary>
        public long? Terminal30Camera164
        {
            get
            {
                return _terminal30Camera164;
            }
            set
            {
                _terminal30Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子31*32のgetter/setter
        /// </summary>
        public long? Terminal31Camera164
        {
            get
            {
                return _terminal31Camera164;
            }
            set
            {
                _terminal31Camera164 = value;
            }
        }
        /// <summary>
        /// 接続端子情報 端子32*32のgetter/setter
        /// </summary>
        public long? Terminal32Camera164
        {
            get
            {
                return _terminal32Camera164;
            }
            set
            {
                // This is the last of the 32 such properties, each a nullable long copied by the
                // copy constructor.
                _terminal32Camera164 = value;
            }
        }
        /// <summary>
        /// カメラ情報のgetter
        /// </summary>
        public SortedList<int, CameraModel> CameraList
        {
            get
            {
                // Returns the live list, not a copy: callers add, remove or replace cameras
                // through it, and anyone holding this instance sees the changes. There is no
                // setter, so the list reference never changes for the object's lifetime and is
                // never null. SortedList keeps entries ordered by key, and Add with an existing
                // key throws ArgumentException.
                return _cameraList;
            }
        } 
        #endregion

        #region メソッド
        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <returns>機器名称</returns>
        public override string ToString()
        {
            // A null name would make the Length check below throw, so null is handled first.
            if (this._equipmentName == null)
            {
                return "--";
            }
            // Length is never negative, so this catches only the empty string. A name made of
            // spaces, such as " ", is returned as is.
            if (this._equipmentName.Length <= 0)
            {
                return "--";
            }
            // Example: a name of "Gate A" returns "Gate A", while null or "" returns "--".
            return this._equipmentName;
        }

        /// <summary>
        /// Cloneメソッド
        /// </summary>
        /// <returns>生成されたインスタンス</returns>
        public object Clone()
        {
            // Returns a new EquipmentModel built by the copy constructor, so the clone has its own
            // camera list filled from CameraModel.Clone. Callers receive object and must cast it
            // back to EquipmentModel.
            return new EquipmentModel(this);
        }

        #endregion
    }
}

/*
 * Carries one controller operation-log record, or the conditions of a log search, between
 * applications: sequence numbers, status, date range, maximum count, occurrence time, content, and
 * the related equipment, camera and user, plus the time-zone and summer-time state at capture.
 * Almost every member is plain storage with no validation. The exceptions are ChannelId and
 * IsPlayOk, which look up the camera through EquipmentManager from EquipmentId and CameraId on
 * every call. Their results therefore follow the equipment registry at call time rather than
 * anything stored here. SummerTimesFlag and SummerTimeFlag are two names for one field.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// [DataModel]
    /// コントローラの操作ログ情報
    /// （アプリケーション間データ受渡し）
    /// </summary>
    public class LogInfoModel
    {
        #region フィールド

        /// <summary>
        /// コントローラの操作ログ情報シーケンス
        /// </summary>
        private int _logSeq;

        /// <summary>
        /// コントローラの操作ログ情報シーケンス配列
        /// </summary>
        public int[] _logSequences;

        /// <summary>
        /// ログステータス
        /// </summary>
        private int _logStatus;

        /// <summary>
        /// 最大件数
        /// </summary>
        private int _maxNumber;
        
        /// <summary>
        /// 開始年月日
        /// </summary>
        private DateTime _startDate;

        /// <summary>
        /// 終了年月日
        /// </summary>
        private DateTime _endDate;

        /// <summary>
        /// "再生可"フラグ
        /// </summary>
        private bool _repFlag;

        /// <summary>
        /// 発生日時 
        /// </summary>
        private DateTime _outbreakTime;

        /// <summary>
        /// ログ内容
        /// </summary>
        private string _logContents;
        
        /// <summary>
        /// コントローラのログ情報機器部品シーケンス
        /// </summary>
        private int _logEquipmentSeq;

        /// <summary>
        /// ログ情報のカメラ部品シーケンス
        /// </summary>
        private int _logCameraSeq;

        /// <summary>
        /// ログ情報のユーザ部品シーケンス
        /// </summary>
        private int _logUserSeq;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;
        
        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// ユーザID
        /// </summary>
        private string _dispUserId;

        /// <summary>
        /// カメラ名
        /// </summary>
        private string _dispCameraName;

        /// <summary>
        /// 機器名
        /// </summary>
        private string _dispEquipmentName;

        /// <summary>
        /// ログ取得時のサマータイム設定有効/無効フラグ
        /// </summary>
        private bool _summerTimeFlag;

        /// <summary>
        /// ログ取得時のタイムゾーン取得用のオフセット（分）
        /// （PCで管理しているタイムゾーンから　何分ズレているか。）
        /// </summary>
        private int _timeZone;

        /// <summary>
        /// ユーザ名
        /// </summary>
        private string _logUserName;

        /// <summary>
        /// ログ取得時のスクリーンID
        /// </summary>
        private string _ScreenId;

        /// <summary>
        /// ログ取得時のメッセージID
        /// </summary>
        private int _messageId;

        /// <summary>
        /// ログ検索時に使用
        /// </summary>
        private int _logCount;

        /// <summary>
        /// カテゴリ区分
        /// </summary>
        private int _categoryDiv;

        /// <summary>
        /// ログ検索開始日時
        /// </summary>
        private DateTime _searchDateTime;

        /// <summary>
        /// リモートログ退避数
        /// </summary>
        private int _maxAfterDelCount;

        #endregion

        /// <summary>
        /// コントローラの操作ログ情報シーケンス
        /// </summary>
        public int LogSeq
        {
            get { return _logSeq; }
            set { _logSeq = value; }
        }
       
        /// <summary>
        /// ログステータス
        /// </summary>
        public int LogStatus
        {
            get { return _logStatus; }
            set { _logStatus = value; }
        }
        
        /// <summary>
        /// 最大件数
        /// </summary>
        public int MaxNumber
        {
            // The value is stored as given, and zero or negative counts are not rejected here.
            get { return _maxNumber; }
            set { _maxNumber = value; }
        }
        
        /// <summary>
        /// 開始年月日
        /// </summary>
        public DateTime StartDate
        {
            // Nothing here checks that StartDate is not later than EndDate. An unset date reads as
            // DateTime.MinValue.
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// 終了年月日
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }
        
        /// <summary>
        /// "再生可"フラグ
        /// </summary>
        public bool RepFlag
        {
            get { return _repFlag; }
            set { _repFlag = value; }
        }
        
        /// <summary>
        /// 発生日時 
        /// </summary>
        public DateTime OutbreakTime
        {
            // This is a plain DateTime. TimeZone and SummerTimeFlag are stored beside it but are
            // never applied to it inside this class.
            get { return _outbreakTime; }
            set { _outbreakTime = value; }
        }
        
        /// <summary>
        /// ログ内容
        /// </summary>
        public string LogContents
        {
            get { return _logContents; }
            set { _logContents = value; }
        }
        
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
         {
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        /// <summary>
        /// ユーザID
        /// </summary>
        public string DispUserId
        {
            get { return _dispUserId; }
            set { _dispUserId = value; }
        }

        /// <summary>
        /// 機器名
        /// </summary>
        public string DispEquipmentName
        {
            get { return _dispEquipmentName; }
            set { _dispEquipmentName = value; }
        }

        /// <summary>
        /// カメラ名
        /// </summary>
        public string DispCameraName
        {
            get { return _dispCameraName; }
            set { _dispCameraName = value; }
        }

        /// <summary>
        /// コントローラのログ情報機器部品シーケンス
        /// </summary>
        public int LogEquipmentSeq
        {
            get { return _logEquipmentSeq; }
            set { _logEquipmentSeq = value; }
        }

        /// <summary>
        /// ログ情報のカメラ部品シーケンス
        /// </summary>
        public int LogCameraSeq
        {
            get { return _logCameraSeq; }
            set { _logCameraSeq = value; }
        }

        /// <summary>
        /// ログ情報のユーザ部品シーケンス
        /// </summary>
        public int LogUserSeq
        {
            get { return _logUserSeq; }
            set { _logUserSeq = value; }
        }
        
        /// <summary>
        /// ユーザ名
        /// </summary>
        public string LogUserName
        {
            get { return _logUserName; }
            set { _logUserName = value; }
        }

        /// <summary>
        /// ログ取得時のサマータイム設定有効/無効フラグ
        /// </summary>
        public bool SummerTimesFlag
        {
            // Shares _summerTimeFlag with SummerTimeFlag, so setting either one changes what both
            // return.
            get { return _summerTimeFlag; }
            set { _summerTimeFlag = value; }
        }

        /// <summary>
        /// ログ取得時のサマータイム設定有効/無効フラグ
        /// </summary>
        public bool SummerTimeFlag
        {
            get { return _summerTimeFlag; }
            set { _summerTimeFlag = value; }
        }

        /// <summary>
        /// ログ取得時のタイムゾーン取得用のオフセット（分）
        /// （PCで管理しているタイムゾーンから　何分ズレているか。）
        /// </summary>
        public int TimeZone
        {
            // The offset is held as whole minutes. For example, a stored 60 means the capture-time
            // zone differs by one hour from the PC's zone.
            get { return _timeZone; }
            set { _timeZone = value; }
        }
        
        /// <summary>
        /// ログ取得時のスクリーンID
        /// </summary>
        public string ScreenId
        {
            get { return _ScreenId; }
            set { _ScreenId = value; }
        }
        
        /// <summary>
        /// ログ検索時に使用
        /// (ろぐが記録された順に一意に決まっている。)
        /// </summary>
        public int LogCount
        {
            // This is only storage, and the recording-order uniqueness described above is not
            // enforced by this class.
            set { _logCount = value; }
            get { return _logCount; }
        }

        /// <summary>
        /// ログ取得時のメッセージID
        /// </summary>
        public int MessageId
        {
            set { _messageId = value; }
            get { return _messageId; }
        }
        
        /// <summary>
        /// カテゴリ区分
        /// </summary>
        public int CategoryDiv
        {
            set { _categoryDiv = value; }
            get { return _categoryDiv; }
        }
        
        /// <summary>
        /// チャンネルID
        /// </summary>
        public int ChannelId
        {
            // Computed on every read and has no setter. The value comes from the CameraKey
            // matching EquipmentId and CameraId.
            get
            {
                // The camera lookup is attempted only after the equipment ID passes
                // EquipmentManager's validity check.
                if (EquipmentManager.IsValidEquipmentId(_equipmentId))
                {
                    CameraKey key = EquipmentManager.GetCameraKeyFromId(_equipmentId, _cameraId);
                    if (key != null)
                    {
                        return key.ChannelNo;
                    }
                }
                // Returned both when the equipment ID is invalid and when no CameraKey matches. A
                // caller cannot tell either case apart from a key whose ChannelNo is 0.
                return 0;
            }
        }
       
        /// <summary>
        /// ログ検索開始日時
        /// (リモートログデータのすべての検索フラグを基に判断する)
        /// </summary>
        public DateTime SearchDateTime
        {
            set { _searchDateTime = value; }
            get { return _searchDateTime; }
        }

        /// <summary>
        /// リモートログ退避数
        /// </summary>
        public int MaxAfterDelCount
        {
            get { return _maxAfterDelCount; }
            set { _maxAfterDelCount = value; }
        }

        /// <summary>
        /// 再生可能情報チャック
        /// </summary>
        /// <returns>true　:再生可／false：再生不能</returns>
        public bool IsPlayOk()
        {
            // RepFlag is checked first, so when it is false the method returns false without
            // touching EquipmentManager.
            if (_repFlag == true)
            {
                if (EquipmentManager.IsValidEquipmentId(_equipmentId) == true)
                {
                    // Only the existence of a key matters here. Unlike ChannelId, this method does
                    // not read the key's channel number.
                    CameraKey key = EquipmentManager.GetCameraKeyFromId(_equipmentId, _cameraId);
                    if (key != null)
                    {
                        return true;
                    }
                }
            }
            // Reached whenever any condition fails. For example, RepFlag true with an EquipmentId
            // that fails IsValidEquipmentId gives false, and so does a valid ID whose camera has
            // no key.
            return false;
        }

        /// <summary>
        /// コントローラの操作ログ情報シーケンス配列
        /// </summary>
        public int[] LogSequences
        {
            // The backing field _logSequences is itself public, so the array can be read or
            // replaced either way. The getter hands out the same array reference, so element
            // changes made by a caller are seen by this model.
            get { return _logSequences; }
            set { _logSequences = value; }
        }

    }
}

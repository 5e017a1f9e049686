/*
 * Holds one user record: UserSeq and UserId, the current Password with NewPassword and OldPassword
 * slots, AccessLevel and OperateLevel, CameraPartSeq, deletion and admin flags, three timestamps,
 * and the start monitor values. Every property is a direct get/set over its field with no checks.
 * Keeping levels, flags and passwords consistent is left to the code that fills the object.
 * AdminUserSettingModel and UserSettingDataModel extend this class with extra fields.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// ƒ[U[æŒíÊiƒ[Uƒf[ÅŽæœj
    /// </summary>
    /// <remarks>
    /// ƒ[U[æŒíÊA’ÊÉŽæœeœ
    /// </remarks>
    public class UserDataModel
    {
        #region private _       

        /// <summary>
        /// Not generated here; a new instance holds 0 until a caller assigns a value.
        /// </summary>
        private int _userSeq;                       // ƒ[U[Â‡
        private string _userId;                     // ƒ[U[ID
        /// <summary>
        /// _password, _newPassword and _oldPassword are independent strings. Setting NewPassword
        /// does not change Password, so any swap has to be done by the caller.
        /// </summary>
        private string _password;                   // pX[h
        /// <summary>
        /// AccessLevel and OperateLevel are separate ints, and no relation between them is
        /// enforced.
        /// </summary>
        private int _accessLevel;                   // Ç«Öãbv
        private int _operateLevel;                  // vxÅ‹ï”\ƒxƒ‹
        private int _cameraPartSeq;                 // Jæª¯Â‡
        /// <summary>
        /// Each DateTime field defaults to DateTime.MinValue, and that is how an unset
        /// UpdatePassDateTime, InsDateTime or UpdateDateTime appears.
        /// </summary>
        private DateTime _updatePassDateTime;       // pX[hXVú
        /// <summary>
        /// Starts false here, unlike AccessLevelInfo, which sets its own deletion flag to true when
        /// it is constructed.
        /// </summary>
        private bool _deleteEnableFlag;              // íœÂtO
        private bool _adminFlag;                    // ÇÒ”FØtO
        private DateTime _insDateTime;              // o^ú 
        private DateTime _updateDateTime;           // XVúÔ
        
        /// <summary>
        /// Three plain ints stored side by side; nothing here ties StartMonitorGroup or
        /// StartMonitorSequence to the value of StartMonitorStatus.
        /// </summary>
        private int _startMonitorStatus;            // JnÊu
        private int _startMonitorGroup;             // JnÅJ´Q
        private int _startMonitorSequence;          // JnÅƒ‰X

        /// <summary>
        /// Null until set, so a reader must handle a missing new or old password.
        /// </summary>
        private string _newPassword;                // VpX[h
        private string _oldPassword;                // ÌƒpX[h

        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// ƒ[U[Â‡B
        /// </summary>
        /// <value></value>
        public int UserSeq
        {
            get { return _userSeq; }
            set { _userSeq = value; }
        }

        /// <summary>
        /// ƒ[U[IDB
        /// </summary>
        /// <value></value>
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// pX[hB
        /// </summary>
        /// <value></value>
        public string Password
        {
            // Returns the stored string as it is; no hashing or other transformation happens in
            // this class.
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Ç«Öãbvöç‰Bƒf[^»næ
        /// </summary>
        /// <value></value>
        public int AccessLevel
        {
            get { return _accessLevel; }
            set { _accessLevel = value; }
        }

        /// <summary>
        /// váÁ”\ƒxƒ‹B
        /// </summary>
        /// <value></value>
        public int OperateLevel
        {
            get { return _operateLevel; }
            set { _operateLevel = value; }
        }

        /// <summary>
        /// Jæª¯Â‡B
        /// </summary>
        /// <value></value>
        public int CameraPartSeq
        {
            get { return _cameraPartSeq; }
            set { _cameraPartSeq = value; }
        }
        
        /// <summary>
        /// pX[hXVúB
        /// </summary>
        /// <value></value>
        public DateTime UpdatePassDateTime
        {
            // When unset this returns DateTime.MinValue, not null, because DateTime is a value
            // type.
            get { return _updatePassDateTime; }
            set { _updatePassDateTime = value; }
        }

        /// <summary>
        /// íœt°ûB
        /// </summary>
        /// <value></value>
        public bool DeleteEnableFlag
        {
            get { return _deleteEnableFlag; }
            set { _deleteEnableFlag = value; }
        }

        /// <summary>
        /// ÇÒ”FØûB
        /// </summary>
        /// <value></value>
        public bool AdminFlag
        {
            get { return _adminFlag; }
            set { _adminFlag = value; }
        }

        /// <summary>
        /// o^úB
        /// </summary>
        /// <value></value>
        public DateTime InsDateTime
        {
            get { return _insDateTime; }
            set { _insDateTime = value; }
        }

        /// <summary>
        /// XVúÔB
        /// </summary>
        /// <value></value>
        public DateTime UpdateDateTime
        {
            get { return _updateDateTime; }
            set { _updateDateTime = value; }
        }

        /// <summary>
        /// JnÊuB
        /// </summary>
        public int StartMonitorStatus
        {
            get
            {
                return _startMonitorStatus;
            }
            set
            {
                _startMonitorStatus = value;
            }
        }
        /// <summary>
        /// JnJ´QB
        /// </summary>
        public int StartMonitorGroup
        {
            get
            {
                return _startMonitorGroup;
            }
            set
            {
                _startMonitorGroup = value;
            }
        }
        /// <summary>
        /// Jnƒ‰B
        /// </summary>
        public int StartMonitorSequence
        {
            get
            {
                return _startMonitorSequence;
            }
            set
            {
                _startMonitorSequence = value;
            }
        }

        /// <summary>
        /// VpX[hB
        /// </summary>
        /// <value></value>
        public string NewPassword
        {
            // Held alongside Password without any comparison; this class makes no equality check
            // between new, old and current passwords.
            get { return _newPassword; }
            set { _newPassword = value; }
        }

        /// <summary>
        /// ÌƒpX[hB
        /// </summary>
        /// <value></value>
        public string OldPassword
        {
            get { return _oldPassword; }
            set { _oldPassword = value; }
        }
        #endregion
    }

}

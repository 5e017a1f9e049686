/*
 * Logged-on user record holding sequence, id and password from the first row of the T_MUSER view.
 * It also holds three parts loaded from the same AccountDataSet: access level, operate level and
 * camera partition. PermissionController builds it from a provider's data and reads
 * OperateLevelInfo to decide command access.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class UserInfo : AccountInfo
    {
        private const string COL_NAME_USER_SEQ = "USER_SEQ";
        private const string COL_NAME_USER_ID = "USER_ID";
        private const string COL_NAME_PASSWORD = "PASSWORD";

        #region Field
        private AccessLevelInfo _accessLevelInfo;
        private OperateLevelInfo _operateLevelInfo;
        private CameraPartitionInfo _cameraPartition;

        private readonly string[] _columnNames =
        {
            COL_NAME_USER_SEQ,
            COL_NAME_USER_ID,
            COL_NAME_PASSWORD
        };
        #endregion

        #region Constructor
        [Obsolete("Use the argument.")]
        internal UserInfo()
        {
            // Gives each part an empty instance, so these accessors return objects rather than
            // null.
            _accessLevelInfo = new AccessLevelInfo();
            _operateLevelInfo = new OperateLevelInfo();
            _cameraPartition = new CameraPartitionInfo();
        }

        /// <summary>
        /// Every table used must have at least one row in its default view, since only index 0 is
        /// read and any other rows are ignored.
        /// </summary>
        internal UserInfo(AccountDataSet accountDataSet)
            : base(accountDataSet.T_MUSER.DefaultView[0].Row)
        {
            // 各条件情報のロード
            _accessLevelInfo = new AccessLevelInfo(accountDataSet.T_MEQUIP_ACC_LEVEL.DefaultView[0].Row);
            // These two parts take the whole data set and pick out their own tables.
            _operateLevelInfo = new OperateLevelInfo(accountDataSet);
            _cameraPartition = new CameraPartitionInfo(accountDataSet);
        }
        #endregion

        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }


        public AccessLevelInfo AccessLevelInfo
        {
            get { return _accessLevelInfo; }
        }

        public OperateLevelInfo OperateLevelInfo
        {
            get { return _operateLevelInfo; }
        }
        
        public CameraPartitionInfo CameraPartition
        {
            get { return _cameraPartition; }
        }

        public int UserSeq
        {
            get { return (int)Columns[COL_NAME_USER_SEQ]; }
        }

        public string UserId
        {
            get { return (string)Columns[COL_NAME_USER_ID]; }
        }

        public string Password
        {
            get { return (string)Columns[COL_NAME_PASSWORD]; }
        }
    }
}

/*
 * Loads everything known about one logged-on user into an AccountDataSet in a single pass over one
 * database connection. The caller sets UserId, then hands LoadLogOnUserInfoExecTrans to the
 * database layer, which runs the user query and five dependent queries in registration order and
 * loads each result into the dataset table of the same name. When the user query finishes, its
 * completion handler copies the user's access level, operate level and camera part seq into the
 * dependent queries' parameters. If the user's camera part has all devices enabled, the enabled
 * hardware list is rebuilt from every equipment and every camera. The dataset lives until this
 * component is disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB.Properties;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログオンユーザー情報を取得するクラス
    /// </summary>
    public class SqlLogOnUserInfo : Component
    {
        #region "データメンバ"
        private Dictionary<string, SqlCommand> _commandTable = new Dictionary<string, SqlCommand>();
        private AccountDataSet _accountData;
        private IContainer components;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlGetUserInfo;
        private SqlCommand sqlGetAccessLevelInfo;
        private SqlCommand sqlGetOperateLevelInfo;
        private SqlCommand sqlGetEnableCommandInfo;
        private SqlCommand sqlGetCameraPartInfo;
        private SqlCommand sqlGetEnableHwInfo;
        private SqlCommand sqlGetAllEquipment;
        private SqlCommand sqlGetAllCamera;
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlLogOnUserInfo()
        {
            InitializeComponent();
            // InitializeField must run after InitializeComponent because it registers the command
            // fields that InitializeComponent creates; in the reverse order the command table
            // would hold nulls.
            InitializeField();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public SqlLogOnUserInfo(IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // its other components.
            container.Add(this);
            InitializeComponent();
            InitializeField();
        }
        #endregion

        #region "プロパティ"
        /// <summary>
        /// ユーザＩＤ
        /// </summary>
        public string UserId
        {
            get
            {
                // Returns whatever value is bound, so before the first set, or when a non-string
                // was bound, this gives null.
                return sqlGetUserInfo.Parameters["@USER_ID"].Value as string;
            }
            set
            {
                // Only the user query takes this value; the other queries get their parameters
                // from the user's row when the user query completes.
                sqlGetUserInfo.Parameters["@USER_ID"].Value = value;
            }
        }

        /// <summary>
        /// アカウント情報
        /// </summary>
        public AccountDataSet AccountData
        {
            get { return _accountData; }
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// ログオンユーザー情報を取得
        /// </summary>
        /// <param name="dbConnect">DBConnectionオブジェクト</param>
        public void LoadLogOnUserInfoExecTrans(DBConnection dbConnect)
        {

            // Insertion order matters: T_MUSER must load first because its StatementCompleted
            // handler sets the parameters for every later command.
            foreach (string name in _commandTable.Keys)
            {
                using (SqlDataReader wrapper = dbConnect.ExecQuery(_commandTable[name]))
                {
                    // A query with no rows leaves its table unloaded, and the using block still
                    // closes the reader before the next command runs on the connection.
                    if (wrapper.HasRows)
                    {
                        // Each result is loaded into the dataset table whose name matches the
                        // dictionary key, so the keys must equal the AccountDataSet table names.
                        _accountData.Tables[name].Load(wrapper);
                    }
                }
            }

            if (_accountData.T_MCAMERA_PART.Rows.Count > 0)
            {
                // Runs only when the camera part query returned a row; with an unknown user the parameter
                // is -1 and no row is returned.
                AccountDataSet.T_MCAMERA_PARTRow cameraPartRow = (AccountDataSet.T_MCAMERA_PARTRow)_accountData.T_MCAMERA_PART.Rows[0];
                // When all devices are enabled, the per-part list is replaced by every equipment
                // (HW_TYPE 0) and every camera (HW_TYPE 1) tagged with the user's camera part seq.
                if (cameraPartRow.ALL_ENABLED_FLG)
                {
                    // Clearing drops the rows that the per-part T_MENABLE_HW_INFO query loaded in
                    // the loop above, so the list ends up holding only the full device set.
                    _accountData.T_MENABLE_HW_INFO.Clear();
                    // The camera part seq comes from the first user row, which is the same value
                    // the camera part query was bound with.
                    AccountDataSet.T_MUSERRow userRow = _accountData.T_MUSER[0];

                    // T_MENABLE_HW_INFO(アカウント情報)に全機器・全カメラの情報を設定
                    sqlGetAllEquipment.Parameters["@CAMERA_PART_SEQ"].Value = userRow.CAMERA_PART_SEQ;
                    // The parameter is only echoed back as a column and is not used as a filter,
                    // so each T_MEQUIPMENT row yields one row, for example CAMERA_PART_SEQ 5,
                    // HW_TYPE 0 and HW_ID set to that equipment id.
                    using (SqlDataReader wrapper = dbConnect.ExecQuery(sqlGetAllEquipment))
                    {
                        if (wrapper.HasRows)
                        {
                            _accountData.T_MENABLE_HW_INFO.Load(wrapper);
                        }
                    }

                    sqlGetAllCamera.Parameters["@CAMERA_PART_SEQ"].Value = userRow.CAMERA_PART_SEQ;
                    // The camera query works the same way as the equipment query above, returning
                    // one row per T_MCAMERA row with HW_TYPE 1.
                    using (SqlDataReader wrapper = dbConnect.ExecQuery(sqlGetAllCamera))
                    {
                        if (wrapper.HasRows)
                        {
                            // Cameras are loaded into a temporary table and merged, so the
                            // equipment rows already loaded above are kept.
                            using (AccountDataSet.T_MENABLE_HW_INFODataTable tmp = new AccountDataSet.T_MENABLE_HW_INFODataTable())
                            {
                                tmp.Load(wrapper);
                                _accountData.T_MENABLE_HW_INFO.Merge(tmp);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        private void InitializeField()
        {
            // 各データをロードするコマンドを登録
            _commandTable.Add("T_MUSER", sqlGetUserInfo);
            _commandTable.Add("T_MEQUIP_ACC_LEVEL", sqlGetAccessLevelInfo);
            _commandTable.Add("T_MOPERATE_LEVEL", sqlGetOperateLevelInfo);
            _commandTable.Add("T_MENABLE_COMMAND_INFO", sqlGetEnableCommandInfo);
            _commandTable.Add("T_MCAMERA_PART", sqlGetCameraPartInfo);
            _commandTable.Add("T_MENABLE_HW_INFO", sqlGetEnableHwInfo);

            _accountData = new AccountDataSet();

            // Hooking Disposed ties the dataset's lifetime to this component's lifetime.
            Disposed += new EventHandler(SqlLogOnUserInfo_Disposed);
        }

        /// <summary>
        /// ユーザ情報を取得した時、アクセスレベル・オペレートレベル・カメラパートを更新
        /// </summary>
        private void sqlGetUserInfo_StatementCompleted(object sender, StatementCompletedEventArgs e)
        {
            // With no matching user, -1 is bound to every dependent query so they presumably
            // return no rows instead of reusing the previous user's values.
            if (e.RecordCount > 0)
            {
                // The handler reads the user row from T_MUSER, so it relies on Load having stored
                // that row by the time the statement completes; if several users matched, only the
                // first row drives the parameters.
                AccountDataSet.T_MUSERRow userRow = _accountData.T_MUSER[0];
                // Example: a user with ACCESS_LEVEL 2, OPERATE_LEVEL 3 and CAMERA_PART_SEQ 5 binds
                // 2 to the access level query, 3 to both operate level queries and 5 to both
                // camera part queries.
                sqlGetAccessLevelInfo.Parameters["@ACCESS_LEVEL"].Value = userRow.ACCESS_LEVEL;
                sqlGetOperateLevelInfo.Parameters["@OPERATE_LEVEL"].Value = userRow.OPERATE_LEVEL;
                sqlGetEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = userRow.OPERATE_LEVEL;
                sqlGetCameraPartInfo.Parameters["@CAMERA_PART_SEQ"].Value = userRow.CAMERA_PART_SEQ;
                sqlGetEnableHwInfo.Parameters["@CAMERA_PART_SEQ"].Value = userRow.CAMERA_PART_SEQ;
            }
            else
            {
                sqlGetAccessLevelInfo.Parameters["@ACCESS_LEVEL"].Value = -1;
                sqlGetOperateLevelInfo.Parameters["@OPERATE_LEVEL"].Value = -1;
                sqlGetEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = -1;
                sqlGetCameraPartInfo.Parameters["@CAMERA_PART_SEQ"].Value = -1;
                sqlGetEnableHwInfo.Parameters["@CAMERA_PART_SEQ"].Value = -1;
            }
        }

        /// <summary>
        /// アカウント情報の破棄
        /// </summary>
        private void SqlLogOnUserInfo_Disposed(object sender, EventArgs e)
        {
            // The dataset is owned by this component and is disposed together with it, so
            // AccountData must not be used afterwards.
            _accountData.Dispose();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlLogOnUserInfo));
            this.sqlConnection1 = new SqlConnection();
            this.sqlGetUserInfo = new SqlCommand();
            this.sqlGetAccessLevelInfo = new SqlCommand();
            this.sqlGetOperateLevelInfo = new SqlCommand();
            this.sqlGetEnableCommandInfo = new SqlCommand();
            this.sqlGetCameraPartInfo = new SqlCommand();
            this.sqlGetEnableHwInfo = new SqlCommand();
            this.sqlGetAllEquipment = new SqlCommand();
            this.sqlGetAllCamera = new SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost1.example\\AS100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetUserInfo
            // 
            this.sqlGetUserInfo.CommandText = "SELECT          USER_SEQ, USER_ID, PASSWORD, ACCESS_LEVEL, OPERATE_LEVEL, \r\n                      CAMERA_PART_SEQ, DELETE_ENABLE_FLG\r\nFROM            T_MUSER\r\nWHERE           (USER_ID = @USER_ID)";
            this.sqlGetUserInfo.Connection = this.sqlConnection1;
            this.sqlGetUserInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@USER_ID", SqlDbType.NVarChar, 14, "USER_ID")});
            this.sqlGetUserInfo.StatementCompleted += new StatementCompletedEventHandler(this.sqlGetUserInfo_StatementCompleted);
            // 
            // sqlGetAccessLevelInfo
            // 
            this.sqlGetAccessLevelInfo.CommandText = "SELECT          ACCESS_LEVEL, EQUIPMENT_LOG_ID, EQUIPMENT_LOG_PASS, \r\n                      DELETE_ENABLE_FLG\r\nFROM            T_MEQUIP_ACC_LEVEL\r\nWHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlGetAccessLevelInfo.Connection = this.sqlConnection1;
            this.sqlGetAccessLevelInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@ACCESS_LEVEL", SqlDbType.Int, 4, "ACCESS_LEVEL")});
            // 
            // sqlGetOperateLevelInfo
            // 
            this.sqlGetOperateLevelInfo.CommandText = "SELECT          OPERATE_LEVEL\r\nFROM            T_MOPERATE_LEVEL\r\nWHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
            this.sqlGetOperateLevelInfo.Connection = this.sqlConnection1;
            this.sqlGetOperateLevelInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@OPERATE_LEVEL", SqlDbType.Int, 4, "OPERATE_LEVEL")});
            // 
            // sqlGetEnableCommandInfo
            // 
            this.sqlGetEnableCommandInfo.CommandText = "SELECT          OPERATE_LEVEL, COMMAND_CATEGORY_NAME\r\nFROM            T_MENABLE_COMMAND_INFO\r\nWHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
            this.sqlGetEnableCommandInfo.Connection = this.sqlConnection1;
            this.sqlGetEnableCommandInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@OPERATE_LEVEL", SqlDbType.Int, 4, "OPERATE_LEVEL")});
            // 
            // sqlGetCameraPartInfo
            // 
            this.sqlGetCameraPartInfo.CommandText = "SELECT          CAMERA_PART_SEQ, ALL_ENABLED_FLG, DELETE_ENABLE_FLG\r\nFROM            T_MCAMERA_PART\r\nWHERE           (CAMERA_PART_SEQ = @CAMERA_PART_SEQ)";
            this.sqlGetCameraPartInfo.Connection = this.sqlConnection1;
            this.sqlGetCameraPartInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@CAMERA_PART_SEQ", SqlDbType.Int, 4, "CAMERA_PART_SEQ")});
            // 
            // sqlGetEnableHwInfo
            // 
            this.sqlGetEnableHwInfo.CommandText = resources.GetString("sqlGetEnableHwInfo.CommandText");
            this.sqlGetEnableHwInfo.Connection = this.sqlConnection1;
            this.sqlGetEnableHwInfo.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@CAMERA_PART_SEQ", SqlDbType.Int, 4, "CAMERA_PART_SEQ")});
            // 
            // sqlGetAllEquipment
            // 
            this.sqlGetAllEquipment.CommandText = "SELECT          @CAMERA_PART_SEQ AS CAMERA_PART_SEQ, 0 AS HW_TYPE, \r\n                      EQUIPMENT_ID AS HW_ID\r\nFROM            T_MEQUIPMENT";
            this.sqlGetAllEquipment.Connection = this.sqlConnection1;
            this.sqlGetAllEquipment.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@CAMERA_PART_SEQ", SqlDbType.VarChar, 1024)});
            // 
            // sqlGetAllCamera
            // 
            this.sqlGetAllCamera.CommandText = "SELECT          @CAMERA_PART_SEQ AS CAMERA_PART_SEQ, 1 AS HW_TYPE, \r\n                      CAMERA_ID AS HW_ID\r\nFROM            T_MCAMERA";
            this.sqlGetAllCamera.Connection = this.sqlConnection1;
            this.sqlGetAllCamera.Parameters.AddRange(new SqlParameter[] {
                new SqlParameter("@CAMERA_PART_SEQ", SqlDbType.VarChar, 1024)});
        }
    }
}

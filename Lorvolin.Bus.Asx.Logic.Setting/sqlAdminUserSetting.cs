/*
 * Reads and updates the administrator row of the user master through a DBConnection, keeping the
 * values in the AdminUserSettingModel exposed by DataAdminUserSettingModel. GetAdminUserExecTrans
 * loads the first row returned by the admin-flag query, storing the encrypted password in
 * IncPassword and its decrypted form in Password. UpdateAdminUserInfoExecTrans first checks that
 * no non-admin user has the same ID and validates non-zero start group and sequence numbers. It
 * then re-encrypts Password and runs the update. Comparing that ciphertext with IncPassword
 * decides whether the password change time is reset, so the model should come from a prior load.
 */
using System;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Data.SqlClient;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 管理者ユーザー設定情報テーブルを操作するクラスの機能を提供します
    /// </summary>
    public class SqlAdminUserSetting : Component
    {
        /// <summary>
        /// 管理者ユーザの判別用フラグ(ON)
        /// </summary>
        private const bool ON_ADMIN_FLAG = true;

        private SqlConnection sqlConnection1;
        private SqlCommand sqlGetAdminUserInfo;
        private SqlCommand sqlCheckUserId;
        private SqlCommand sqlUpdateAdminUser;
        /// <summary>
        /// Both public operations first set -9999, which is left in place when an exception
        /// escapes. Only the update changes it afterwards: 0 on success, or 2 when the user ID
        /// clash check refuses the update.
        /// </summary>
        private int _result;
        private AdminUserSettingModel _adminUserSettingModel;

        /// <summary>
        /// デザイナのサポートに必要なメソッドです
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlAdminUserSetting));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetAdminUserInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlCheckUserId = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateAdminUser = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetAdminUserInfo
            // 
            this.sqlGetAdminUserInfo.CommandText = resources.GetString("sqlGetAdminUserInfo.CommandText");
            this.sqlGetAdminUserInfo.Connection = this.sqlConnection1;
            this.sqlGetAdminUserInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@adminFlag", System.Data.SqlDbType.Bit, 1, "ADMIN_FLG")});
            // 
            // sqlCheckUserId
            // 
            this.sqlCheckUserId.CommandText = "SELECT          COUNT(USER_SEQ) AS RESULT\r\nFROM            T_MUSER\r\nWHERE        " +
                "   (USER_ID = @userId) AND (ADMIN_FLG <> @adminFlag)";
            this.sqlCheckUserId.Connection = this.sqlConnection1;
            this.sqlCheckUserId.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 14, "USER_ID"),
            new System.Data.SqlClient.SqlParameter("@adminFlag", System.Data.SqlDbType.Bit, 1, "ADMIN_FLG")});
            // 
            // sqlUpdateAdminUser
            // 
            this.sqlUpdateAdminUser.CommandText = resources.GetString("sqlUpdateAdminUser.CommandText");
            this.sqlUpdateAdminUser.Connection = this.sqlConnection1;
            this.sqlUpdateAdminUser.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 14, "USER_ID"),
            new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.NVarChar, 100, "PASSWORD"),
            new System.Data.SqlClient.SqlParameter("@startMonitorStatus", System.Data.SqlDbType.TinyInt, 1, "START_MONITOR_STATUS"),
            new System.Data.SqlClient.SqlParameter("@startGroupSeq", System.Data.SqlDbType.Int, 4, "START_GROUP_SEQ"),
            new System.Data.SqlClient.SqlParameter("@startSequenceSeq", System.Data.SqlDbType.Int, 4, "START_SEQUENCE_SEQ"),
            new System.Data.SqlClient.SqlParameter("@updPassDatetime", System.Data.SqlDbType.DateTime, 8, "UPD_PASS_DATETIME"),
            new System.Data.SqlClient.SqlParameter("@adminFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN_FLG", System.Data.DataRowVersion.Original, null)});
        }

        /// <summary>
        /// 管理者ユーザー設定情報データモデルを取得、または、設定します
        /// </summary>
        public AdminUserSettingModel DataAdminUserSettingModel
        {
            get
            {
                // Lazily creates an empty model, so reads never see null and an update can run
                // even without a prior load.
                if (this._adminUserSettingModel==null)
                {
                    _adminUserSettingModel = new AdminUserSettingModel();

                }

                return _adminUserSettingModel;
            }
            set
            {
                // Assigning null is allowed; the next get then creates a fresh empty model.
                if (this._adminUserSettingModel!=null)
                {
                    _adminUserSettingModel = null;
                }
                _adminUserSettingModel = value;
            }
        }

        /// <summary>
        /// DBから取得した検索結果の値を取得、設定します
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public SqlAdminUserSetting()
		{
			//
			// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        /// <summary>
        /// 管理者ユーザー設定情報テーブルから管理者ユーザーを取得し、管理者ユーザー設定情報データモデルに格納します
        /// </summary>
        /// <param name="connection">DBへの接続情報</param>
        public void GetAdminUserExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SQLUser.GetAdminUserExecTrans()");

            // This method sets -9999 and never changes it again, whether the load succeeds or
            // fails.
            Result = -9999;

            // 復号化のために一時的にパスワードを格納する変数
            string sTmpPasswd = "";

            try
            {
                SqlCommand cmd = this.sqlGetAdminUserInfo;
                cmd.Parameters["@adminFlag"].Value = SqlAdminUserSetting.ON_ADMIN_FLAG;

                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                // DB接続（ユーザ情報取得）
                using (SqlDataReader sdr = connection.ExecQuery(cmd))
                {
                    // Only the first returned row is read; when no row comes back,
                    // IllegalDBDataException is raised.
                    if (sdr.Read())
                    {
                        // Convert.ToInt32, ToDateTime and ToBoolean throw InvalidCastException on
                        // DBNull. A NULL in any of these columns therefore aborts the load part
                        // way, leaving the model holding the fields already set.
                        DataAdminUserSettingModel.UserSeq = Convert.ToInt32(sdr["USER_SEQ"]);
                        DataAdminUserSettingModel.UserId = sdr["USER_ID"].ToString();

                        // IncPassword keeps the stored ciphertext as read, so
                        // UpdateAdminUserInfoExecTrans can tell whether Password was edited.
                        DataAdminUserSettingModel.IncPassword = sdr["PASSWORD"].ToString();	// 暗号化パスワード
                        // デスクリプタ  暗号化済みのパスワードデータ->パスワード文字列
                        DBCommon.TDesToString(sdr["PASSWORD"].ToString(), out sTmpPasswd);
                        DataAdminUserSettingModel.Password = sTmpPasswd;						// パスワード

                        DataAdminUserSettingModel.AccessLevel = Convert.ToInt32(sdr["ACCESS_LEVEL"]);
                        DataAdminUserSettingModel.OperateLevel = Convert.ToInt32(sdr["OPERATE_LEVEL"]);
                        DataAdminUserSettingModel.CameraPartSeq = Convert.ToInt32(sdr["CAMERA_PART_SEQ"]);

                        DataAdminUserSettingModel.UpdatePassDateTime = Convert.ToDateTime(sdr["UPD_PASS_DATETIME"]);
                        DataAdminUserSettingModel.DeleteEnableFlag = Convert.ToBoolean(sdr["DELETE_ENABLE_FLG"]);
                        DataAdminUserSettingModel.AdminFlag = Convert.ToBoolean(sdr["ADMIN_FLG"]);
                        DataAdminUserSettingModel.StartMonitorStatus = Convert.ToInt32(sdr["START_MONITOR_STATUS"]);
                        DataAdminUserSettingModel.StartMonitorGroup = Convert.ToInt32(sdr["START_GROUP_SEQ"]);
                        DataAdminUserSettingModel.StartMonitorSequence= Convert.ToInt32(sdr["START_SEQUENCE_SEQ"]);

                        DataAdminUserSettingModel.InsDateTime = Convert.ToDateTime(sdr["INS_DATETIME"]);
                        DataAdminUserSettingModel.UpdateDateTime = Convert.ToDateTime(sdr["UPD_DATETIME"]);
                    }
                    else
                    {// 管理者ユーザがユーザーマスタ情報に存在しない場合
                        throw new IllegalDBDataException("管理者データがユーザマスタに存在しない");
                    }
                }
            }
            catch
            {
                // Rethrows the original exception unchanged; the reader has already been disposed
                // by its using block by then.
                throw;
            }
        }

        /// <summary>
        /// 管理者ユーザー設定情報テーブルを更新します
        /// </summary>
        /// <param name="dbConnect">DBへのコネクション</param>
        public void UpdateAdminUserInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SQLUser.UpdateAdminUserInfoExecTrans()");

            string sPasswd;//暗号化文字列

            Result = -9999;

            try
            {
                //同一のユーザーIDが存在しないかチェック
                if (!this.CheckUserIdRep(dbConnect))
                {//同一のユーザーIDが存在した場合
                    // The clash check returned false, either because a non-admin user has this ID
                    // or because the count query returned no row. The update is skipped and
                    // reported through Result 2 rather than an exception.
                    Result = 2;
                    return;
                }
                //スタートモニタシーケンスSEQがDBに存在するかチェック
                if (DataAdminUserSettingModel.StartMonitorSequence != 0)
                {
                    // A start sequence of 0 skips this lookup. Any other value must be found by
                    // ConfirmSequenceInfo, or the update is aborted with ArgumentException before
                    // anything is written.
                    SqlSequenceSetting sqlSequenceSetting = new SqlSequenceSetting();
                    if (sqlSequenceSetting.ConfirmSequenceInfo(DataAdminUserSettingModel.StartMonitorSequence, dbConnect) == 0)
                    {
                        throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                    }
                }
                //スタートグループSEQがDBに存在するかチェック
                if (DataAdminUserSettingModel.StartMonitorGroup != 0)
                {
                    // Same rule for the start group, checked through ConfirmGroupInfo.
                    SqlGroupSetting sqlGroupSetting = new SqlGroupSetting();
                    if (sqlGroupSetting.ConfirmGroupInfo(DataAdminUserSettingModel.StartMonitorGroup, dbConnect) == 0)
                    {
                        throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                    }
                }

                // Encrypts the plain password from the model. The ciphertext is both the value
                // stored and the input to the change test below.
                DBCommon.StringToTDes(DataAdminUserSettingModel.Password, out sPasswd);

                SqlCommand cmd = this.sqlUpdateAdminUser;
                cmd.Parameters["@userId"].Value = DataAdminUserSettingModel.UserId;
                cmd.Parameters["@password"].Value = sPasswd;
                cmd.Parameters["@startMonitorStatus"].Value = DataAdminUserSettingModel.StartMonitorStatus;
                cmd.Parameters["@startGroupSeq"].Value = DataAdminUserSettingModel.StartMonitorGroup;
                cmd.Parameters["@startSequenceSeq"].Value = DataAdminUserSettingModel.StartMonitorSequence;
                cmd.Parameters["@adminFlag"].Value = SqlAdminUserSetting.ON_ADMIN_FLAG;

                // 入力パスワードとDB上のパスワードが異なる場合、パスワード変更日をシステム日付に更新
                if (sPasswd.CompareTo(DataAdminUserSettingModel.IncPassword) != 0)
                {
                    // A different ciphertext stamps the current local time. Because
                    // string.CompareTo(null) is positive, an IncPassword of null also takes this
                    // branch.
                    cmd.Parameters["@updPassDatetime"].Value = DateTime.Now;
                }
                else
                {
                    // An unchanged password keeps the change date that GetAdminUserExecTrans read
                    // into the model.
                    cmd.Parameters["@updPassDatetime"].Value = DataAdminUserSettingModel.UpdatePassDateTime;
                }

                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                dbConnect.ExecCommand(cmd);

                // Set only after ExecCommand returns without throwing.
                Result = 0;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 管理者ユーザー設定情報テーブルを更新の際、同一のユーザーIDが存在しないかチェックします
        /// </summary>
        /// <param name="dbConnect">DBへのコネクション</param>
        /// <returns>チェック結果</returns>
        private bool CheckUserIdRep(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SQLUser.CheckUserIdRep()");

            // Starts false, so the method returns true only when the count query yields a row
            // whose RESULT is 0.
            bool hasData = false;

            try
            {
                SqlCommand cmd = this.sqlCheckUserId;
                cmd.Parameters["@userId"].Value = DataAdminUserSettingModel.UserId;
                cmd.Parameters["@adminFlag"].Value = SqlAdminUserSetting.ON_ADMIN_FLAG;
                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }
                
                using (SqlDataReader sdr = dbConnect.ExecQuery(cmd))
                {
                    if (sdr.Read())
                    {
                        // For example, if the admin model's UserId is op01 and a non-admin user
                        // also has op01, COUNT is 1. hasData then stays false and the caller sets
                        // Result to 2.
                        if(Convert.ToInt32(sdr["RESULT"])==0)
                        {//データが存在しない場合データ存在フラグをTrueにセットする
                            hasData = true;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }

            return hasData;
        }
    }
}

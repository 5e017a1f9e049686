/*
 * Runs the user-account queries on T_MUSER: the password log-on check, a password change, the
 * password-expiry check, loading the auto log-on user, and looking up a user id by sequence
 * number. The public instance methods share two pieces of state. DataUserDataModel carries input
 * such as UserId and passwords in and is overwritten with the columns read back. Result is set to
 * -9999 first and then to a code. Passwords from the caller go to the database, or are compared,
 * only after DBCommon.StringToTDes has converted them. An exception raised before a code is chosen
 * leaves Result at -9999.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DBでユーザ情報を管理するクラス
    /// </summary>
    public class SqlUser : System.ComponentModel.Component
    {
        private SqlCommand sqlAuthentication;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlUpdatePass;
        private SqlCommand sqlGetUser;
        private SqlCommand sqlGetAutoLogOnUser;
        /// <summary>
        /// Only sqlGetAutoLogOnUser is attached to this second connection, and the shown methods
        /// pass every command to the DBConnection given to them.
        /// </summary>
        private SqlConnection sqlConnection2;

        /// <summary>
        /// DBに対する処理結果
        /// 0:処理が成功
        /// 1:該当ユーザが存在しない
        /// 2:自動ログインが設定されていない
        /// 4:パスワードが不正
        /// -2:DBが更新されていない
        /// -9999:想定外の結果
        /// </summary>
        private int _result;
        /// <summary>
        /// Created on the first read of DataUserDataModel. Each method reads the property before it
        /// writes through this field directly, so the field is non-null at those writes.
        /// </summary>
        private UserDataModel _dataParamUserDataModel = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlUser));
            this.sqlAuthentication = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlUpdatePass = new System.Data.SqlClient.SqlCommand();
            this.sqlGetUser = new System.Data.SqlClient.SqlCommand();
            this.sqlGetAutoLogOnUser = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlAuthentication
            // 
            this.sqlAuthentication.CommandText = resources.GetString("sqlAuthentication.CommandText");
            this.sqlAuthentication.Connection = this.sqlConnection1;
            this.sqlAuthentication.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 14, "USER_ID"),
            new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.NVarChar, 100, "PASSWORD")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost1.example\\AS100;Initial Catalog=ASDB;Persist Security Info=True;User ID" +
                "=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlUpdatePass
            // 
            this.sqlUpdatePass.CommandText = "UPDATE         T_MUSER\r\nSET                PASSWORD = @newPassword, UPD_PASS_DATETIM" +
                "E = @updPassDatetime\r\nWHERE           (USER_ID = @userId)";
            this.sqlUpdatePass.Connection = this.sqlConnection1;
            this.sqlUpdatePass.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@newPassword", System.Data.SqlDbType.NVarChar, 100, "PASSWORD"),
            new System.Data.SqlClient.SqlParameter("@updPassDatetime", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPD_PASS_DATETIME", System.Data.DataRowVersion.Current, ""),
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 100, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USER_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetUser
            // 
            this.sqlGetUser.CommandText = resources.GetString("sqlGetUser.CommandText");
            this.sqlGetUser.Connection = this.sqlConnection1;
            this.sqlGetUser.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 100, "USER_ID")});
            // 
            // sqlGetAutoLogOnUser
            // 
            this.sqlGetAutoLogOnUser.CommandText = resources.GetString("sqlGetAutoLogOnUser.CommandText");
            this.sqlGetAutoLogOnUser.Connection = this.sqlConnection2;
            this.sqlGetAutoLogOnUser.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userSeq", System.Data.SqlDbType.Int, 4, "USER_SEQ")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=dbhost2.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;

        }
        public SqlUser()
        {
            InitializeComponent();
        }

        #region プロパティ
        /// <summary>
        /// ユーザ情報
        /// </summary>
        public UserDataModel DataUserDataModel
        {
            get
            {
                if (this._dataParamUserDataModel == null)
                {
                    this._dataParamUserDataModel = new UserDataModel();
                }
                return this._dataParamUserDataModel;
            }
            set
            {
                this._dataParamUserDataModel = value;
            }
        }

        /// <summary>
        /// DBに対する処理結果
        /// </summary>
        public int Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }
        #endregion

        #region ユーザ認証処理
        /// <summary>
        /// ユーザ認証処理
        /// </summary>
        public void UserAuthenticationExecTrans(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.UserAuthenticationExecTrans()");

            //処理結果を初期化
            this.Result = -9999;

            try
            {
                //パスワードを暗号化する。
                string EncryptedPass;
                // The plain-text Password in the model is converted and bound, and the model's own
                // Password is left unchanged.
                DBCommon.StringToTDes(DataUserDataModel.Password, out EncryptedPass);

                //SQLComand
                SqlCommand cmd = this.sqlAuthentication;
                cmd.Parameters["@userId"].Value = DataUserDataModel.UserId;
                cmd.Parameters["@password"].Value = EncryptedPass;

                //SqlDataReader(カーソル)の取得
                if (dbConnect == null) throw new ArgumentNullException("dbConnect");
                SqlDataReader sqlUserInfo = dbConnect.ExecQuery(cmd);
                try
                {
                    // Only the first row is read. Any returned row copies eight columns into the
                    // model and sets Result to 0; no row sets Result to 1.
                    if (sqlUserInfo.Read())
                    {
                        _dataParamUserDataModel.OperateLevel = System.Convert.ToInt32(sqlUserInfo["OPERATE_LEVEL"]);
                        _dataParamUserDataModel.AccessLevel = System.Convert.ToInt32(sqlUserInfo["ACCESS_LEVEL"]);
                        _dataParamUserDataModel.CameraPartSeq = System.Convert.ToInt32(sqlUserInfo["CAMERA_PART_SEQ"]);
                        _dataParamUserDataModel.AdminFlag = System.Convert.ToBoolean(sqlUserInfo["ADMIN_FLG"]);
                        _dataParamUserDataModel.UserSeq = System.Convert.ToInt32(sqlUserInfo["USER_SEQ"]);
                        _dataParamUserDataModel.StartMonitorStatus = System.Convert.ToInt32(sqlUserInfo["START_MONITOR_STATUS"]);
                        _dataParamUserDataModel.StartMonitorGroup = System.Convert.ToInt32(sqlUserInfo["START_GROUP_SEQ"]);
                        _dataParamUserDataModel.StartMonitorSequence = System.Convert.ToInt32(sqlUserInfo["START_SEQUENCE_SEQ"]);
                        this.Result = 0;
                    }
                    else
                    {
                        this.Result = 1;
                    }
                }
                catch
                {
                    // Rethrows the exception unchanged with its stack trace. The finally block
                    // still runs first and closes the reader.
                    throw;
                }
                finally
                {
                    // SqlDataReader(カーソル)を解放
                    if (sqlUserInfo.IsClosed != true)
                    {
                        sqlUserInfo.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region パスワード更新処理
        /// <summary>
        /// パスワードを更新する処理
        /// </summary>
        public void UpdatePasswordExecTrans(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.UpdatePasswordExecTrans()");

            //処理結果を初期化
            this.Result = -9999;

            try
            {
                //パスワードを暗号化する。
                string OldEncryptedPass;
                // Both passwords are converted before the lookup, so they are compared with, and
                // written in, the same stored form.
                DBCommon.StringToTDes(DataUserDataModel.OldPassword, out OldEncryptedPass);

                //パスワードを暗号化する。
                string NewEncryptedPass;
                DBCommon.StringToTDes(DataUserDataModel.NewPassword, out NewEncryptedPass);


                //パスワード判定用ユーザ情報を取得
                int getUserInfoResult = GetUserInfo(dbConnect, DataUserDataModel.UserId);
                // GetUserInfo has just overwritten the model, including Password with the stored
                // value and UserId with the database's copy, and the comparison below relies on
                // that. An unknown user throws instead of setting a code.
                if (getUserInfoResult != 0)
                {
                    throw new ArgumentException("該当するユーザIDがDBに存在しない");
                }

                //旧パスワードの入力値と現状のパスワードが異なる場合
                if (OldEncryptedPass.CompareTo(DataUserDataModel.Password) != 0)
                {
                    // Code 4 here means the old password did not match the stored one; nothing is
                    // written.
                    this.Result = 4;
                    return;
                }

                //SQLComand
                SqlCommand cmd = this.sqlUpdatePass;
                cmd.Parameters["@userId"].Value = DataUserDataModel.UserId;
                cmd.Parameters["@newPassword"].Value = NewEncryptedPass;
                // The change time comes from the local clock of this process, not from the
                // database server.
                cmd.Parameters["@updPassDatetime"].Value = System.DateTime.Now;

                //コマンドの実行
                if (dbConnect == null) throw new ArgumentNullException("dbConnect");
                // The return value is treated as the number of rows changed: 0 gives -2 and any
                // other value gives 0.
                int execResult = dbConnect.ExecCommand(cmd);
                //結果が0行は更新されなかった場合
                if (execResult == 0)
                {
                    this.Result = -2;
                }
                else
                {
                    this.Result = 0;
                }
            }
            catch
            {
                throw;//内部で拡張済みの例外をキャッチしたので、例外を投げ返す。
            }
        }
        #endregion

        #region ユーザ情報取得
        /// <summary>
        /// ユーザ情報取得
        /// </summary>
        /// <param name="userId"> ユーザID</param>
        private int GetUserInfo(DBConnection dbConnect, string userId)
        {
            // When a row is found, returns 0 and copies thirteen columns into DataUserDataModel;
            // otherwise returns 1. It does not touch Result, and it throws if dbConnect is null.
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.GetUserInfo()");

            //処理結果を初期化
            int result = -9999;

            try
            {
                //SQLComand
                SqlCommand cmd = this.sqlGetUser;
                cmd.Parameters["@userId"].Value = userId;


                //SqlDataReader(カーソル)の取得
                if (dbConnect == null) throw new ArgumentNullException("dbConnect");
                SqlDataReader userInfoCursol = dbConnect.ExecQuery(cmd);
                try
                {
                    if (userInfoCursol.Read())
                    {
                        DataUserDataModel.UserSeq = System.Convert.ToInt32(userInfoCursol["USER_SEQ"]);
                        DataUserDataModel.UserId = userInfoCursol["USER_ID"].ToString();
                        DataUserDataModel.Password = userInfoCursol["PASSWORD"].ToString();
                        DataUserDataModel.AccessLevel = System.Convert.ToInt32(userInfoCursol["ACCESS_LEVEL"]);
                        DataUserDataModel.OperateLevel = System.Convert.ToInt32(userInfoCursol["OPERATE_LEVEL"]);
                        DataUserDataModel.CameraPartSeq = System.Convert.ToInt32(userInfoCursol["CAMERA_PART_SEQ"]);
                        DataUserDataModel.UpdatePassDateTime = System.Convert.ToDateTime(userInfoCursol["UPD_PASS_DATETIME"]);
                        DataUserDataModel.DeleteEnableFlag = System.Convert.ToBoolean(userInfoCursol["DELETE_ENABLE_FLG"]);
                        DataUserDataModel.AdminFlag = System.Convert.ToBoolean(userInfoCursol["ADMIN_FLG"]);
                        DataUserDataModel.StartMonitorStatus = System.Convert.ToInt32(userInfoCursol["START_MONITOR_STATUS"]);
                        DataUserDataModel.StartMonitorGroup = System.Convert.ToInt32(userInfoCursol["START_GROUP_SEQ"]);
                        DataUserDataModel.StartMonitorSequence = System.Convert.ToInt32(userInfoCursol["START_SEQUENCE_SEQ"]);
                        DataUserDataModel.UpdateDateTime = System.Convert.ToDateTime(userInfoCursol["UPD_DATETIME"]);
                        result = 0;
                    }
                    else
                    {
                        result = 1;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // SqlDataReader(カーソル)を解放
                    if (userInfoCursol.IsClosed != true)
                    {
                        userInfoCursol.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
            return result;
        }
        #endregion



        #region 有効期間チェック
        /// <summary>
        /// パスワードの有効期限のチェック
        /// </summary>
        public void CheckEnablePassExecTrans(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.CheckEnablePassExecTrans()");

            //処理結果を初期化
            this.Result = -9999;

            // These defaults apply when the system settings table has no row, leaving the check
            // switched on with a limit of zero days.
            double limitDays = 0;   //有効期間(単位：Day)
            bool limitDaysFlg = true;	//有効期間のチェックに利用

            try
            {
                //システム設定から有効日数を取得する。
                SqlSystemSetting sqlSystemSetting = new SqlSystemSetting();
                sqlSystemSetting.GetSystemSettingExecTrans(dbConnect);
                if (sqlSystemSetting.SystemSettingInfoTable.Rows.Count != 0)
                {
                    // Only the first settings row is used.
                    limitDays = System.Convert.ToDouble(sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS"]);
                    limitDaysFlg = System.Convert.ToBoolean(sqlSystemSetting.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS_FLG"]);
                }

                //有効日数がOffの場合
                if (!limitDaysFlg)
                {
                    this.Result = 0;
                    return;
                }

                //有効日数がOnの場合(パスワード判定用ユーザ情報を取得)
                int getUserInfoResult = GetUserInfo(dbConnect, DataUserDataModel.UserId);
                // A user id missing from T_MUSER throws instead of returning a result code.
                if (getUserInfoResult != 0)
                {
                    //DBから該当するユーザ情報が取られない。
                    throw new ArgumentException("該当するユーザIDがDBに存在しない");
                }

                //有効期間が無限大の時処理を行わない
                if (System.Convert.ToDateTime(DataUserDataModel.UpdatePassDateTime) !=
                    System.Convert.ToDateTime("9999/12/31 23:59:59"))
                {
                    //日付でのみの比較
                    DateTime tmpDateTime = System.Convert.ToDateTime(DataUserDataModel.UpdatePassDateTime);
                    // The time of day is dropped, so the expiry moves in whole days.
                    DateTime updatePassDateTime = tmpDateTime.Date;

                    //有効期限[開始日＋有効日数−1日]で取得しておく。
                    if (updatePassDateTime.AddDays(limitDays - 1) <= System.DateTime.Now.Date)
                    {
                        // Worked example: with LIMIT_DAYS 30 and a password changed on day D, the
                        // limit is D+29, so Result is 4 from day D+29 on and 0 from D to D+28.
                        // With the default of 0 days the limit is D-1, which has always passed.
                        this.Result = 4;
                    }
                    else
                    {
                        this.Result = 0;
                    }
                }
                else
                {
                    // A stored change time equal to the sentinel in the comparison above skips the
                    // day check and counts as never expiring.
                    this.Result = 0;
                }
            }
            catch
            {
                throw;//内部で拡張済みの例外をキャッチしたので、例外を投げ返す。
            }
        }

        #endregion

        #region 自動ログインのユーザ情報を取得
        /// <summary>
        /// 自動ログインのユーザ情報を取得する
        /// </summary>
        public void GetAutoLogOnUserInfo(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.GetAutoLogOnUserInfo()");

            //処理結果を初期化
            this.Result = -9999;
            // Stays false when there is no settings row, which leads to Result 2.
            bool autoLogOnFlg = false;	//自動ログインのONoff
            int autoLogOnUserSeq = 0;		//自動ログインユーザシーケンス

            try
            {
                //DBから自動ログインの設定情報を取得する。
                SqlSystemSetting sqlSystemSetting = new SqlSystemSetting();
                sqlSystemSetting.GetSystemSettingExecTrans(dbConnect);
                if (sqlSystemSetting.SystemSettingInfoTable.Rows.Count != 0)
                {
                    autoLogOnFlg = (bool)sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_FLG"];
                }

                //自動ログイン設定がonの場合
                if (autoLogOnFlg)
                {
                    // Read only when the flag is on, which also means row 0 exists.
                    autoLogOnUserSeq = System.Convert.ToInt32(sqlSystemSetting.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_USER_SEQ"]);
                }
                else
                {
                    //自動ログインがオフの場合はリターンする。
                    this.Result = 2;
                    return;
                }

                //SQLComand
                SqlCommand cmd = this.sqlGetAutoLogOnUser;
                // The user is chosen by the sequence from the settings row. Any UserId already in
                // the model plays no part and is replaced by the row read below.
                cmd.Parameters["@userSeq"].Value = autoLogOnUserSeq;

                //SqlDataReader(カーソル)の取得
                if (dbConnect == null) throw new ArgumentNullException("dbConnect");
                SqlDataReader autoLogOnUserInfo = dbConnect.ExecQuery(cmd);
                try
                {
                    if (autoLogOnUserInfo.Read())
                    {
                        // Ten columns are copied. UpdatePassDateTime, DeleteEnableFlag and
                        // UpdateDateTime keep whatever the model held before.
                        DataUserDataModel.UserSeq = System.Convert.ToInt32(autoLogOnUserInfo["USER_SEQ"]);
                        DataUserDataModel.UserId = autoLogOnUserInfo["USER_ID"].ToString();
                        DataUserDataModel.Password = autoLogOnUserInfo["PASSWORD"].ToString();
                        DataUserDataModel.AccessLevel = System.Convert.ToInt32(autoLogOnUserInfo["ACCESS_LEVEL"]);
                        DataUserDataModel.OperateLevel = System.Convert.ToInt32(autoLogOnUserInfo["OPERATE_LEVEL"]);
                        DataUserDataModel.CameraPartSeq = System.Convert.ToInt32(autoLogOnUserInfo["CAMERA_PART_SEQ"]);
                        _dataParamUserDataModel.StartMonitorStatus = System.Convert.ToInt32(autoLogOnUserInfo["START_MONITOR_STATUS"]);
                        _dataParamUserDataModel.StartMonitorGroup = System.Convert.ToInt32(autoLogOnUserInfo["START_GROUP_SEQ"]);
                        _dataParamUserDataModel.StartMonitorSequence = System.Convert.ToInt32(autoLogOnUserInfo["START_SEQUENCE_SEQ"]);
                        _dataParamUserDataModel.AdminFlag = System.Convert.ToBoolean(autoLogOnUserInfo["ADMIN_FLG"]);
                        this.Result = 0;
                    }
                    else
                    {
                        // A configured sequence with no matching user raises an exception rather
                        // than a result code, so Result stays -9999.
                        throw new ArgumentException("該当するユーザIDがDBに存在しない");
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // SqlDataReader(カーソル)を解放
                    if (autoLogOnUserInfo.IsClosed != true)
                    {
                        autoLogOnUserInfo.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        //----static関数
        #region ユーザ名取得
        /// <summary>
        /// ユーザ名取得
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        /// <param name="userSeq">ユーザシーケンス</param>
        /// <param name="userName">ユーザ名取得先</param>
        public static void GetUserName(DBConnection dbConnect, int userSeq, out string userName)
        {
            // Static, so it shares no state with any instance and sets no Result. It builds its
            // own parameterised command and leaves the choice of connection to dbConnect.
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlUser.GetUserName()");

            userName = null;

            string sql = "SELECT USER_ID FROM T_MUSER WHERE USER_SEQ = @userSeq";
            if (dbConnect == null) throw new ArgumentNullException("dbConnect");
            SqlCommand cmd = new SqlCommand(sql);
            cmd.Parameters.Add("@userSeq", SqlDbType.Int).Value = userSeq;
            SqlDataReader cursol = dbConnect.ExecQuery(cmd);
            // No matching row yields an empty string. With several matches, the loop keeps the
            // last USER_ID read.
            if (cursol.HasRows)
            {
                while (cursol.Read())
                {
                    userName = (string)cursol["USER_ID"];
                }
            }
            else
            {
                userName = "";
            }
            cursol.Close();
        }
        #endregion
    }
}

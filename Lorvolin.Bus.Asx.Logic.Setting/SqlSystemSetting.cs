/*
 * Loads and saves the single system settings row of T_MSYSTEM_SETTING through a DBConnection.
 * GetSystemExecTrans fills SystemSettingInfoTable using the select command whose text comes from
 * resources. SetSystemSettingType builds the column-to-type map. UpdateSystemInfoExecTrans walks
 * that map to write the table's first row back as an UPDATE statement built as text. Neither the
 * table nor the map is created by the update, so both must be in place before it runs. Non-zero
 * start group and start sequence values are checked against their own tables before the statement
 * is sent.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// システム設定情報テーブルを操作するクラスの機能を提供します
    /// </summary>
    public class SqlSystemSetting : Component
    {
        /// <summary>
        /// システム設定情報テーブル更新時使用するSQL文
        /// </summary>
        private const String SQL_UPDATE = "UPDATE T_MSYSTEM_SETTING SET";

        /// <summary>
        /// Select command whose text comes from the component's resources; GetSystemExecTrans hands
        /// it to DBConnection.ExecLoadTable.
        /// </summary>
        private SqlCommand sqlGetSystemSetting;
        private SqlCommand sqlUpdaterSystemSetting;
        private SqlConnection sqlConnection1;
        /// <summary>
        /// Every read in UpdateSystemInfoExecTrans goes to Rows[0], so this table needs at least
        /// one row. That row must hold the mapped columns plus HTTP_PROXY_PORT_NO,
        /// FTP_PROXY_PORT_NO and MANAGEMENT_SEQ.
        /// </summary>
        private DataTable _systemSettingInfoTable;
        /// <summary>
        /// Column name to value type map; it stays null until SetSystemSettingType runs. Its
        /// Boolean and String entries decide which values are quoted in the generated UPDATE.
        /// </summary>
        private Dictionary<String, Type> _systemSettingType;

        /// <summary>
        /// デザイナのサポートに必要なメソッドです
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlSystemSetting));
            this.sqlGetSystemSetting = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlUpdaterSystemSetting = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlGetSystemSetting
            // 
            this.sqlGetSystemSetting.CommandText = resources.GetString("sqlGetSystemSetting.CommandText");
            this.sqlGetSystemSetting.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID" +
                "=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlUpdaterSystemSetting
            // 
            this.sqlUpdaterSystemSetting.CommandText = resources.GetString("sqlUpdaterSystemSetting.CommandText");
            this.sqlUpdaterSystemSetting.Connection = this.sqlConnection1;
            this.sqlUpdaterSystemSetting.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@userId", System.Data.SqlDbType.NVarChar, 14, "USER_ID"),
            new System.Data.SqlClient.SqlParameter("@password", System.Data.SqlDbType.NVarChar, 100, "PASSWORD"),
            new System.Data.SqlClient.SqlParameter("@startMonitorStatus", System.Data.SqlDbType.TinyInt, 1, "START_MONITOR_STATUS"),
            new System.Data.SqlClient.SqlParameter("@startGroupSeq", System.Data.SqlDbType.Int, 4, "START_GROUP_SEQ"),
            new System.Data.SqlClient.SqlParameter("@startSequenceSeq", System.Data.SqlDbType.Int, 4, "START_SEQUENCE_SEQ"),
            new System.Data.SqlClient.SqlParameter("@updPassDatetime", System.Data.SqlDbType.DateTime, 8, "UPD_PASS_DATETIME"),
            new System.Data.SqlClient.SqlParameter("@adminFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN_FLG", System.Data.DataRowVersion.Original, null)});
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected internal SqlSystemSetting()
		{
			//
			// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

        /// <summary>
        /// システム設定情報かVRポートレコーダー設定情報かアラーム受信ポート設定情報をデータテーブルで取得、または、設定します
        /// </summary>
        protected internal DataTable SystemSettingInfoTable
        {
            get { return _systemSettingInfoTable; }
            // Lets a caller supply or replace the table that UpdateSystemInfoExecTrans writes
            // back.
            set { _systemSettingInfoTable = value; }
        }

        /// <summary>
        /// システム設定情報テーブルの各フィールドとデータ型を格納するディクショナリ
        /// </summary>
        protected internal Dictionary<String, Type> SystemSettingType
        {
            get { return _systemSettingType; }
        }

        /// <summary>
        /// システム設定情報テーブルからパラメータに一致する列情報を取得し、システム設定情報データテーブルに格納します
        /// </summary>
        /// <param name="dbConnect">DBへのコネクション</param>
        protected internal void GetSystemExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlSystemSetting.GetSystemSettingExecTrans()");

            //システム設定情報データテーブル初期化
            this.SystemSettingInfoTable=null;

            // The property was cleared just above, before the argument check, so it stays null
            // whenever this method throws, including for a null connection.
            SqlCommand cmd = this.sqlGetSystemSetting;


            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            
            // ExecLoadTable puts the command's result into a DataSet table named SYSTEMSETTING,
            // the name read back below.
            DataSet ds= dbConnect.ExecLoadTable("SYSTEMSETTING", cmd);

            if (ds.Tables["SYSTEMSETTING"].Rows.Count != 0)//システム設定情報テーブル内にレコードが存在した場合
            {
                this.SystemSettingInfoTable = ds.Tables["SYSTEMSETTING"];
            }
            else//システム設定情報テーブル内にレコードが存在しない場合
            {
                throw new IllegalDBDataException("システム設定マスタにデータが存在しません。");
            }
        }

        /// <summary>
        /// システム設定情報テーブルを更新します
        /// </summary>
        /// <param name="dbConnect">DBへのコネクション</param>
        protected internal void UpdateSystemInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlSystemSetting.UpdateSystemInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            String sqlUpdateString = null;
            StringBuilder sbUpdateString = new StringBuilder();

            sbUpdateString.Append(SQL_UPDATE);

            // Builds one "COLUMN = value," fragment per map entry whose cell is not empty. For
            // example, AUTO_LOGIN_FLG holding True and LIMIT_DAYS holding 30 give " AUTO_LOGIN_FLG
            // = 'True', LIMIT_DAYS = 30,". DBNull turns into an empty string, so NULL cells are
            // left out and those columns keep their stored values, apart from the proxy address
            // case below.
            foreach (KeyValuePair<String, System.Type> keyValueParirs in this._systemSettingType)
            {
                if (!(string.IsNullOrEmpty(_systemSettingInfoTable.Rows[0][keyValueParirs.Key].ToString())))
                {
                    //スタートモニタシーケンスSEQの存在チェック
                    if (keyValueParirs.Key.Equals("START_SEQUENCE_SEQ"))
                    {
                        // The test is on the cell's text, so only a value whose string form is
                        // exactly "0" skips the lookup. Any other value goes through
                        // Convert.ToInt32 and must exist in the sequence table.
                        if(!_systemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ"].ToString().Equals("0"))//0は初期データの為、処理を省く
                        {
                            SqlSequenceSetting sqlSequenceSetting = new SqlSequenceSetting();
                            // A zero result from ConfirmSequenceInfo aborts the whole update
                            // before the UPDATE is sent.
                            if (sqlSequenceSetting.ConfirmSequenceInfo(Convert.ToInt32(_systemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ"]), dbConnect) == 0)
                            {
                                throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                            }
                        }
                    }
                    //スタートモニタグループSEQの存在チェック
                    if (keyValueParirs.Key.Equals("START_GROUP_SEQ"))
                    {
                        // Same rule as for the sequence: "0" skips the lookup, and any other
                        // number must be found by ConfirmGroupInfo.
                        if (!_systemSettingInfoTable.Rows[0]["START_GROUP_SEQ"].ToString().Equals("0"))//0は初期データの為、処理を省く
                        {
                            SqlGroupSetting sqlGroupSetting = new SqlGroupSetting();
                            if (sqlGroupSetting.ConfirmGroupInfo(Convert.ToInt32(_systemSettingInfoTable.Rows[0]["START_GROUP_SEQ"]), dbConnect) == 0)
                            {
                                throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                            }
                        }
                    }

                    sqlUpdateString = " " + keyValueParirs.Key + " = ";

                    // Boolean and String values are written as quoted text with each single quote
                    // doubled, so a'b becomes 'a''b'. Every other mapped type is written as a bare
                    // integer.
                    if (keyValueParirs.Value == typeof(Boolean) || keyValueParirs.Value == typeof(String))
                    {
                        sqlUpdateString = sqlUpdateString + "'" + _systemSettingInfoTable.Rows[0][keyValueParirs.Key].ToString().Replace("'", "''") + "'" + ",";
                    }
                    else
                    {
                        // Convert.ToInt32 turns the cell into an integer literal. A non-numeric
                        // string raises FormatException and a value outside the Int32 range raises
                        // OverflowException, both before the UPDATE is sent.
                        sqlUpdateString = sqlUpdateString + Convert.ToInt32(_systemSettingInfoTable.Rows[0][keyValueParirs.Key]).ToString() + ",";
                    }
                    sbUpdateString.Append(sqlUpdateString);
                }
                else 
                {
                    //HTTP－Proxyアドレスはポート番号が存在する場合に限り空文字を格納
                    //FTP－Proxyアドレスはポート番号が存在する場合に限り空文字を格納
                    if ((!(string.IsNullOrEmpty(_systemSettingInfoTable.Rows[0]["HTTP_PROXY_PORT_NO"].ToString()))
                            && keyValueParirs.Key.Equals("HTTP_PROXY_ADDRESS")) 
                        || (!(string.IsNullOrEmpty(_systemSettingInfoTable.Rows[0]["FTP_PROXY_PORT_NO"].ToString()))
                            && keyValueParirs.Key.Equals("FTP_PROXY_ADDRESS")))
                    {
                        // The cell is empty in this branch, so the fragment is always KEY = ''. A
                        // proxy address is written as an empty string only while its port number
                        // is filled in; otherwise the column is skipped.
                        sqlUpdateString = " " + keyValueParirs.Key + " = '" + _systemSettingInfoTable.Rows[0][keyValueParirs.Key].ToString() + "'" + ",";
                        sbUpdateString.Append(sqlUpdateString);
                    }
                }
            }

            //取得データがなかった場合
            if (sbUpdateString.ToString().Equals(SQL_UPDATE))
            {
                // Reached when no column produced a fragment, so the builder still holds only
                // SQL_UPDATE and the statement would have no SET list.
                throw new ArgumentException("更新用データモデルが異常です");
            }

            // Drops the trailing comma of the last fragment, so "... LIMIT_DAYS = 30," becomes
            // "... LIMIT_DAYS = 30" ahead of the WHERE clause.
            sbUpdateString.Remove(sbUpdateString.Length - 1, 1);
            //WHEREを作成
            sbUpdateString.Append(" WHERE MANAGEMENT_SEQ = " + Convert.ToInt32(_systemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"]).ToString());
            //更新処理を行う
            if (dbConnect.ExecCommand(sbUpdateString.ToString()) == 0)
            {
                // A return of 0 from ExecCommand means no row matched the MANAGEMENT_SEQ taken
                // from the first row, and this is reported as missing master data.
                throw new IllegalDBDataException("システム設定マスタ上に更新するデータが存在しません");
            }
        }

        /// <summary>
        /// システム設定テーブルの各フィールドにデータ型を設定します
        /// </summary>
        protected internal void SetSystemSettingType()
        {
            // Each call starts a new dictionary, so repeated calls never hit duplicate-key errors
            // from Add. MANAGEMENT_SEQ is not listed because it only forms the WHERE clause.
            _systemSettingType = new Dictionary<String, Type>();
            //自動ログイン有フラグ
            _systemSettingType.Add("AUTO_LOGIN_FLG", typeof(Boolean));
            //ユーザー認証有むフラグ
            _systemSettingType.Add("AUTHENTICATION_FLG", typeof(Boolean));
            //パスワード有効日数有無フラグ
            _systemSettingType.Add("LIMIT_DAYS_FLG", typeof(Boolean));
            //自動ログインユーザーSEQ
            _systemSettingType.Add("AUTO_LOGIN_USER_SEQ", typeof(Int32));
            //パスワード有効日数
            _systemSettingType.Add("LIMIT_DAYS", typeof(Int32));
            //異常発生時ポップアップ表示フラグ
            _systemSettingType.Add("ALARM_DISP_FLG", typeof(Boolean));
            //異常発生時警告音設定フラグ
            _systemSettingType.Add("ALARM_SOUND_OUT_FLG", typeof(Boolean));
            //自動ライブ切替有無フラグ
            _systemSettingType.Add("AUTO_LIVE_SWITCH_FLG", typeof(Boolean));
            //ライブ自動切替画面数
            _systemSettingType.Add("AUTO_LIVE_SCREEN_COUNT", typeof(Int32));
            //ライブ画面戻り時間
            _systemSettingType.Add("AUTO_RET_TIME", typeof(Int32));
            //故障発生時ポップアップ表示フラグ
            _systemSettingType.Add("TROUBLE_DISP_FLG", typeof(Boolean));
            //故障発生時警告音設定フラグ
            _systemSettingType.Add("TROUBLE_SOUND_OUT_FLG", typeof(Boolean));
            //HTTPプロキシアドレス
            _systemSettingType.Add("HTTP_PROXY_ADDRESS", typeof(String));
            //HTTPプロキシポート番号
            _systemSettingType.Add("HTTP_PROXY_PORT_NO", typeof(Int32));
            //FTPプロキシアドレス
            _systemSettingType.Add("FTP_PROXY_ADDRESS", typeof(String));
            //FTPプロキシポート番号
            _systemSettingType.Add("FTP_PROXY_PORT_NO", typeof(Int32));
            //FTPモードフラグ
            _systemSettingType.Add("FTP_MODE", typeof(Boolean));
            //アナログカメラ受信フラグ
            _systemSettingType.Add("ORIGINAL_ALARM_RECEPT_FLG", typeof(Boolean));
            //アナログカメラ受信ポート番号
            _systemSettingType.Add("ORIGINAL_PORT_NO", typeof(Int32));
            //自動ログ削除フラグ
            _systemSettingType.Add("LOG_AUTO_DEL_FLG", typeof(Boolean));
            //ログ保存日数
            _systemSettingType.Add("LOG_SAVE_DAYS", typeof(Int32));

            //モニタ自動起動有無フラグ
            _systemSettingType.Add("MONITOR_USE_FLG", typeof(Boolean));
            //スタートモニタ状態
            _systemSettingType.Add("START_MONITOR_STATUS", typeof(Int32));
            //スタートモニタグループSEQ
            _systemSettingType.Add("START_GROUP_SEQ", typeof(Int32));
            //スタートモニタシーケンスSEQ
            _systemSettingType.Add("START_SEQUENCE_SEQ", typeof(Int32));
            //シーケンス送り時間
            _systemSettingType.Add("SEQUENCE_INTERVAL", typeof(Int32));

            //コントロール有無フラグ
            _systemSettingType.Add("CONTROL_USE_FLG", typeof(Boolean));
            //通信コントロールポート番号
            _systemSettingType.Add("COM_PORT_NO", typeof(String));

            //取込フレーム数
            _systemSettingType.Add("RECEPT_FRAME_RATE", typeof(Int32));
            //異常発生時ブザー鳴動回数
            _systemSettingType.Add("ALARM_BUZZER_COUNT", typeof(Int32));
            //故障発生時ブザー鳴動回数
            _systemSettingType.Add("TROUBLE_BUZZER_COUNT", typeof(Int32));

            //自動マップ切替有無フラグ
            _systemSettingType.Add("AUTO_MAP_SWITCH_FLG", typeof(Boolean));
        }
    }
}

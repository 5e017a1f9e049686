/*
 * Reads and writes the display text settings (position, font size and flag) in T_MSYSTEM_SETTING,
 * working on a DBConnection that the caller passes in. The values travel through the
 * DispTextSettingModel held in _dispTextSettingModel. GetDispTextSettingExecTrans fills that model
 * from the table. UpdateDispTextSettingExecTrans writes it back with the UPDATE command that
 * InitializeComponent builds once per instance. Both methods are marked to run inside a
 * transaction, and the update reports success through ReturnData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;

using DispTextSettingModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.DispTextSettingModel;
using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>ディスプレイ文字設定DB操作クラスです</summary>
    public class SqlDispTextSetting : System.ComponentModel.Component
    {
        /// <summary>
        /// Disposed in Dispose(bool) whenever it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as a new model, so it is null only if a caller assigns null through
        /// DataDispTextSetting. Both database methods use it without a null check.
        /// </summary>
        private DispTextSettingModel _dispTextSettingModel = new DispTextSettingModel();
        /// <summary>
        /// Built once in InitializeComponent and reused by every update; only its parameter values
        /// change between calls.
        /// </summary>
        private SqlCommand sqlUpdateDispTextSetting;
        private SqlConnection sqlConnection1;
        /// <summary>
        /// Set to RetValue.OK only after a successful update, so a failed update leaves the
        /// previous value in place.
        /// </summary>
        private RetValue _returnData;

        /// <summary>
        /// リソースのクリーンアップをします
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Component cleanup runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// このメソッドはデザイナ サポートで必要とされるメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        ///</summary>
        private void InitializeComponent()
        {
            this.sqlUpdateDispTextSetting = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlUpdateDispTextSetting
            // 
            this.sqlUpdateDispTextSetting.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                DISP_TEXT_POSITION = @dispPosition, DISP_TEXT_FONT_SIZ " +
                "= @dispFontSize, \r\n                      DISP_TEXT_FLG = @dispFlag";
            this.sqlUpdateDispTextSetting.Connection = this.sqlConnection1;
            this.sqlUpdateDispTextSetting.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@dispPosition", System.Data.SqlDbType.Int, 4, "DISP_TEXT_POSITION"),
            new System.Data.SqlClient.SqlParameter("@dispFontSize", System.Data.SqlDbType.Int, 4, "DISP_TEXT_FONT_SIZ"),
            new System.Data.SqlClient.SqlParameter("@dispFlag", System.Data.SqlDbType.Bit, 1, "DISP_TEXT_FLG")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User I" +
                "D=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }

        #endregion

        /// <summary>ディスプレイ文字設定情報プロパティ</summary>
        public DispTextSettingModel DataDispTextSetting
        {
            get { return this._dispTextSettingModel; }
            set { this._dispTextSettingModel = value; }
        }

        /// <summary>
        /// DB登録結果を返します。
        /// </summary>
        public RetValue ReturnData
        {
            get { return this._returnData; }
            set { this._returnData = value; }
        }

        /// <summary>基本クラスの初期化</summary>
        public SqlDispTextSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンテナクラスで初期化
        /// </summary>
        public SqlDispTextSetting(IContainer container)
        {
            ///
            /// Windows フォーム デザイナ サポートに必要です。
            /// 
            container.Add(this);
            // Both constructors call InitializeComponent, so the update command exists before any
            // method runs.
            InitializeComponent();
        }

        /// <summary>ディスプレイ文字設定情報を取得します</summary>
        /// <remarks>重要:トランザクション内で実行してください</remarks>
        /// <param name="dbConnect">DBコネクション</param>
        public void GetDispTextSettingExecTrans(DBConnection dbConnect)
        {
            //ログ出力
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "SqlSystemSetting.UpdateSystemInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Each CASE substitutes a configured default when its column is NULL, so a row with
            // unset values still yields all three columns. The defaults are bound as parameters
            // rather than joined into the SQL text.
            string strSelect
                = @"SELECT CASE WHEN DISP_TEXT_POSITION IS NULL THEN @defaultPosition"
                + @" ELSE DISP_TEXT_POSITION END AS DISP_TEXT_POSITION, CASE WHEN DISP_TEXT_FONT_SIZ " 
                + @"IS NULL THEN @defaultFontSize" 
                + @" ELSE DISP_TEXT_FONT_SIZ END AS DISP_TEXT_FONT_SIZ, CASE WHEN DISP_TEXT_FLG IS NULL THEN @defaultFlag" 
                + @" ELSE DISP_TEXT_FLG END AS DISP_TEXT_FLG FROM T_MSYSTEM_SETTING";

            SqlDataReader reader =null;

            try
            {
                SqlCommand sqlCommand = new SqlCommand(strSelect);
                // The defaults are read from ConstantManager as strings. The casts further down
                // assume the CASE results come back as bit and int values.
                sqlCommand.Parameters.AddWithValue("@defaultPosition",
                    ConstantManager.Instance.GetAsString("CameraDispTextPosition"));
                sqlCommand.Parameters.AddWithValue("@defaultFontSize",
                    ConstantManager.Instance.GetAsString("CameraDispTextFontSize"));
                sqlCommand.Parameters.AddWithValue("@defaultFlag",
                    ConstantManager.Instance.GetAsString("CameraDispTextFlag"));
                // The command is created without a connection of its own, and dbConnect.ExecQuery
                // is what runs it.
                reader = dbConnect.ExecQuery(sqlCommand);

                // カーソルのデータを最初から最後まで取得
                while (reader.Read())
                {

                    // Every row overwrites the same model, so with several rows the last one wins.
                    // With no rows the model keeps its earlier values.
                    this._dispTextSettingModel.DispTextFlag = (Boolean)reader["DISP_TEXT_FLG"];
                    this._dispTextSettingModel.DispTextFontSize = (Int32)reader["DISP_TEXT_FONT_SIZ"];
                    this._dispTextSettingModel.DispTextPosition = (Int32)reader["DISP_TEXT_POSITION"];

                }
                

            }
            finally
            {
                // The reader is closed even when a read or a cast throws. The null check covers a
                // failure that happens before ExecQuery returns.
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

        /// <summary>ディスプレイ文字設定情報を更新します</summary>
        /// <remarks>重要:トランザクション内で実行してください</remarks>
        /// <param name="dbConnect">DBコネクション</param>
        public void UpdateDispTextSettingExecTrans(DBConnection dbConnect)
        {
            //ログ出力
            APLog.Print("TRACE",
                APLog.LogLevel.Information, "SqlSystemSetting.UpdateDispTextSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                SqlCommand cmd = this.sqlUpdateDispTextSetting;
                // Parameter values are taken from the model at call time, so DataDispTextSetting
                // must be set before this method is called.
                cmd.Parameters["@dispPosition"].Value = this._dispTextSettingModel.DispTextPosition;
                cmd.Parameters["@dispFontSize"].Value = this._dispTextSettingModel.DispTextFontSize;
                cmd.Parameters["@dispFlag"].Value = this._dispTextSettingModel.DispTextFlag;
          
                // The statement has no WHERE clause, so these values are written to every row of
                // T_MSYSTEM_SETTING.
                dbConnect.ExecCommand(cmd);
                this._returnData = RetValue.OK;
            }
            catch (SqlException sqlEx)
            {
                // The log text is the full exception followed by each SqlError joined with "|".
                // For example, two errors give text|err1|err2.
                StringBuilder msg = new StringBuilder();
                msg.Append(sqlEx.ToString());
                for (int i = 0; i < sqlEx.Errors.Count; i++)
                {
                    msg.Append("|").Append(sqlEx.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, msg.ToString());
                // throw; rethrows the same exception with its stack trace, so the caller still
                // sees the failure and ReturnData is not set to OK.
                throw;
            }
            catch (Exception ex)
            {
                // Failures other than SqlException are logged to the same SQLTRACE category and
                // rethrown unchanged.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            } 
        }

    }
}

/*
 * Builds and runs the SQL that removes operation-log rows past their save period.
 * DeleteLogInfoExecTrans is called with a DBConnection; it builds the DELETE from LogSaveDays and
 * today's date, runs it on that connection, and on failure records a system error log entry and
 * rethrows.
 */
using System;
using System.Text;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// SQLの記述用クラス
    /// </summary>
    public class SqlAutoDelete : Component
    {
        #region フィールド

        /// <summary>
        /// SqlCommand「操作ログを削除する」
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlDeleteLogInfo  = new System.Data.SqlClient.SqlCommand();

        #endregion フィールド

        #region プロパティ
        /// <summary>
        /// 操作ログの保存期間 (Sys_Set)
        /// </summary>
        private int _logSaveDays;
        /// <summary>
        /// Must be set before DeleteLogInfoExecTrans runs; an unset value is 0.
        /// </summary>
        public int LogSaveDays
        {
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        public SqlAutoDelete()
        {
        }

        #endregion コンストラクタ

        #region データベース操作

        /// <summary>
        /// ・　操作ログテーブル「保存期間を過ぎた操作ログを削除する」
        /// </summary>
        /// <param name="connection">DB接続</param>
        public void DeleteLogInfoExecTrans( DBConnection connection )
        {

            APLog.Print( "TRACE", APLog.LogLevel.Debug, "SqlAutoDelete.DeleteLogInfoExecTrans()"); 

            LogInfo newLog = new LogInfo();

            StringBuilder comSql = new StringBuilder();
            comSql.Append(" DELETE ");
            comSql.Append(" FROM ");
            comSql.Append(" T_TLOG_INFO ");
            comSql.Append(" WHERE ");
            comSql.Append(" LOG_STATUS = ");
            // Only rows with LOG_STATUS 4 are removed.
            comSql.Append(4);
            comSql.Append(" AND ");
            comSql.Append("DATEADD");
            comSql.Append("(");
            comSql.Append("DAY, ");
            // Compares each row's date, shifted forward by the save period minus one, with today.
            // With 7, a row dated six days ago lands on today and is deleted, while one dated five
            // days ago lands on tomorrow and is kept. With 0, the shift is -1, so every matching
            // row dated today or earlier is deleted.
            comSql.Append(this.LogSaveDays - 1 );
            comSql.Append(", CONVERT(CHAR,SEARCH_DATETIME,112)");
            comSql.Append(")");
            comSql.Append(" <= ");
            comSql.Append(" CONVERT(CHAR,");
            comSql.Append(" ' ");
            // Today's date at midnight as text, which SQL Server converts to compare with the
            // DATEADD result.
            comSql.Append(DateTime.Now.Date.ToString(@"yyyyMMdd"));
            comSql.Append(" 00:00:00");
            comSql.Append(" ' ,112)");

            this.sqlDeleteLogInfo.CommandText = comSql.ToString();

            // The command text is already set, but nothing runs without a connection.
            if( connection == null )
            {
                throw new ArgumentNullException( "connection" );
            }

            try
            {
                connection.ExecCommand( this.sqlDeleteLogInfo );
            }
            catch( Exception ex )
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlAutoDelete.DeleteLogInfoExecTrans() ex=" + ex.ToString() );
                // Records a system error entry, then rethrows the original exception so the caller
                // sees the failure.
                newLog.AddSystemErrorLog("SYS_LOG_OPE_LOG_AUTO_DEL_ERR", 0, 0, 0);
                throw;
            }
        }

        #endregion  データベース操作

    }

}

/*
 * Wraps one SQL Server connection and one local transaction so that queries, commands and table
 * loads all run inside that transaction. A caller opens it with SqlConnection, which looks up the
 * connection string by name, opens the connection and begins the transaction at once. Every Exec
 * method then attaches the stored connection and transaction to its command and logs the command
 * under SQLTRACE before running it. Commit or Rollback ends the work and Disconnect closes the
 * connection. ExecTransCommand wraps that whole sequence around a callback: open, run, commit, and
 * on an exception roll back, log and rethrow, disconnecting in every case.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Transactions;
using System.Xml.Serialization;

using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Text;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// DBのコネクションを簡易に行うためのクラス
    /// </summary>
    public class DBConnection : IDisposable
    {
        /// <summary>
        /// コネクション
        /// </summary>
        private SqlConnection _conn;

        /// <summary>
        /// トランザクション
        /// </summary>
        private SqlTransaction _trans;

        /// <summary>
        /// コネクション文字列を取得します。
        /// </summary>
        /// <returns>DBの接続文字列</returns>
        public static string GetConnectionString(string connectionName)
        {
            // コネクション文字列クラスを取得
            DBConnectString cs = new DBConnectString(connectionName);

            return cs.ConnectionString;
        }

        /// <summary>
        /// 切断を行う
        /// </summary>
        public void Disconnect()
        {
            // Errors are logged and not rethrown, so Disconnect can run in a finally block without
            // replacing an exception already in flight; only SqlException is caught, and other
            // exceptions from Close still propagate.
            try
            {
                // 接続が有効なら切断する
                if (_conn != null)
                {
                    // Closing a SqlConnection that has a pending local transaction rolls that
                    // transaction back on the server, so disconnecting without Commit discards the
                    // work; the connection and transaction objects are not disposed here, which is
                    // left to Dispose.
                    _conn.Close();
                }
            }
            catch (SqlException ex)
            {
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, "Disconnect()でエラーが発生しました。");
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// DBへの接続とトランザクションの開始を行う
        /// </summary>
        public void SqlConnection()
        {
            // Uses the connection named "Default"; ExecTransCommand(callback) relies on this
            // overload.
            SqlConnection("Default");
        }

        /// <summary>
        /// DBへの接続とトランザクションの開始を行う
        /// </summary>
        public void SqlConnection(string connectionName)
        {
            // コネクション文字列の取得
            string connStr = GetConnectionString(connectionName);

            // データベースへの接続
            _conn = new SqlConnection(connStr);
            // If Open throws, _conn already refers to the unopened connection and no transaction
            // is begun, so on a fresh instance Commit and Rollback then do nothing because _trans
            // is still null.
            _conn.Open();

            // トランザクションの開始
            _trans = _conn.BeginTransaction();
        }

        /// <summary>
        /// 検索系クエリを実行する。
        /// </summary>
        /// <param name="command">SQLコマンド</param>
        /// <returns>結果参照用のリーダ</returns>
        public SqlDataReader ExecQuery(SqlCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Every command run through this class must carry the stored transaction, because
            // SqlClient refuses to run a command on a connection with a pending local transaction
            // unless the command's Transaction is set to it; SqlConnection must be called first,
            // or _conn is null and execution fails.
            command.Connection = _conn;
            // The returned reader keeps the connection busy, so it must be closed before the next
            // command on this connection unless the connection string enables multiple active
            // result sets.
            command.Transaction = _trans;

            // クエリ文は全て出力する
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));

            // リーダを返す
            return command.ExecuteReader();
        }

        /// <summary>
        /// ロールバックを行う
        /// </summary>
        public void Rollback()
        {
            try
            {
                // トランザクションが有効ならロールバックを行う
                if (_trans != null)
                {
                    // Rollback after Commit, after an earlier Rollback, or after the server has
                    // already ended the transaction throws InvalidOperationException, which the
                    // catch below swallows so that error paths can always call this method.
                    _trans.Rollback();
                }
            }
            catch (InvalidOperationException)
            {
                // トランザクション状態がAbortとなる場合がある
            }
        }

        /// <summary>
        /// コミットを行う
        /// </summary>
        public void Commit()
        {
            // トランザクションが有効ならコミットを行う
            if (_trans != null)
            {
                // _trans is not cleared after committing, so a later Rollback on the same instance
                // reaches the swallowed InvalidOperationException instead of skipping.
                _trans.Commit();
            }
        }


        /// <summary>
        /// 検索系以外のトランザクションを実行する共通メソッド
        /// </summary>
        /// <param name="callback">トランザクション内の処理を委譲</param>
        public static void ExecTransCommand(ExecTransCommandCallback callback)
        {
            // The callback receives an open DBConnection whose transaction has already begun; it
            // should issue its statements through the Exec methods and leave Commit, Rollback and
            // Disconnect to this method.
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // A new instance is created per call, so each callback runs in its own connection and
            // transaction and nothing is shared between concurrent calls.
            DBConnection conn = new DBConnection();
            try
            {
                // SqlConnection()の中でトランザクションをBeginTransactionする
                conn.SqlConnection();

                // 委譲元で受け取ったイベントを呼び出す
                callback(conn);

                // コミット
                conn.Commit();
            }
            catch (SqlException e)
            {
                // ロールバック
                conn.Rollback();

                // クエリログの出力
                StringBuilder sb = new StringBuilder();
                // The log line is the exception message followed by each SqlError joined with "|",
                // for example "msg|err1|err2" for two errors; the bare throw below keeps the
                // original stack trace for the caller.
                sb.Append(e.Message);
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    sb.Append("|").Append(e.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());

                // 再度発行する
                throw;
            }
            catch (Exception e)
            {
                // ロールバック
                conn.Rollback();

                // クエリログの出力
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());

                // 再度発行する
                throw;
            }
            finally
            {
                // コネクションを切る
                conn.Disconnect();
            }
        }





        #region delegate宣言

        /// <summary>
        /// トランザクションの内容を委譲するためのデリゲート
        /// </summary>
        /// <param name="connection">内容を渡す</param>
        public delegate void ExecTransCommandCallback(DBConnection connection);

        #endregion


        /// <summary>
        /// 検索系以外のトランザクションを実行する共通メソッド
        /// </summary>
        /// <param name="callback">トランザクション内の処理を委譲</param>
        /// <param name="connectionName">コネクション名</param>
        public static void ExecTransCommand(string connectionName, ExecTransCommandCallback callback)
        {
            // Same sequence as the overload above, except that the named connection string is used
            // instead of "Default".
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            DBConnection conn = new DBConnection();
            try
            {
                // SqlConnection()の中でトランザクションをBeginTransactionする
                conn.SqlConnection(connectionName);

                // 委譲元で受け取ったイベントを呼び出す
                callback(conn);

                // コミット
                conn.Commit();
            }
            catch (SqlException e)
            {
                // ロールバック
                conn.Rollback();

                // クエリログの出力
                StringBuilder sb = new StringBuilder();
                sb.Append(e.Message);
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    sb.Append("|").Append(e.Errors[i].ToString());
                }
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());

                // 再度発行する
                throw;
            }
            catch (Exception e)
            {
                // ロールバック
                conn.Rollback();

                // クエリログの出力
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());

                // 再度発行する
                throw;
            }
            finally
            {
                // コネクションを切る
                conn.Disconnect();
            }
        }

        /// <summary>
        /// SQLコマンドを実行する
        /// </summary>
        /// <param name="command">SQLコマンド</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecCommand(SqlCommand command)
        {
            // Returns the ExecuteNonQuery count; for statements other than INSERT, UPDATE and
            // DELETE, SqlClient reports -1.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            command.Connection = _conn;
            command.Transaction = _trans;
            
            // クエリ文は全て出力する
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));

            // SQLを実行する
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// SQL文を実行する
        /// </summary>
        /// <param name="commandText">SQL文</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecCommand(string commandText)
        {
            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }
            // Builds a text command without parameters and hands it to ExecCommand(SqlCommand),
            // which attaches the connection and transaction again and writes the SQLTRACE log
            // line.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = _conn;
            cmd.Transaction = _trans;
            cmd.CommandText = commandText;
            return ExecCommand(cmd);
        }

        /// <summary>
        /// SQL文を実行し、結果を格納したデータセットを返す
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="commandText">SQL文</param>
        /// <returns>DataSet</returns>
        public DataSet ExecLoadTable(string tableName, string commandText)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }
            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }

            // クエリ文は全て出力する
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\nCommand:" + commandText);

            SqlDataAdapter da = new SqlDataAdapter(commandText, _conn);
            // The adapter's select command is bound to the connection but not to the pending
            // transaction, so it is set explicitly; without it SqlClient rejects the command.
            da.SelectCommand.Transaction = _trans;
            da.SelectCommand.CommandType = CommandType.Text;

            // ロケールを英語にする
            DataSet ds = new DataSet();
            // An invariant locale makes string comparison, sorting and filtering inside the
            // DataSet independent of the current thread culture.
            ds.Locale = CultureInfo.InvariantCulture;

            // テーブル・スキーマを作成
            da.FillSchema(ds, SchemaType.Source, tableName);

            // データを格納
            da.Fill(ds.Tables[tableName]);
            // FillSchema with SchemaType.Source creates a table named by tableName with the source
            // columns and keys, and Fill loads rows into that same table; for example tableName
            // "Items" yields ds.Tables["Items"]. The adapter is disposed, but the returned DataSet
            // does not depend on it.
            da.Dispose();
            da = null;

            return ds;
        }

        /// <summary>
        /// SQLコマンドを実行し、結果を格納したデータセットを返す
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="command">SQLコマンド</param>
        /// <returns>DataSet</returns>
        public DataSet ExecLoadTable(string tableName, SqlCommand command)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            command.Connection = _conn;
            command.Transaction = _trans;

            // クエリ文は全て出力する
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + GetApLogString(command));
            
            // Unlike the string overload, the caller's command keeps its parameters and timeout,
            // but its CommandType is forced to Text, so a command prepared as a stored procedure
            // call is sent as plain text.
            SqlDataAdapter da = new SqlDataAdapter(command);
            da.SelectCommand.Transaction = _trans;
            da.SelectCommand.CommandType = CommandType.Text;

            DataSet ds = new DataSet();
            ds.Locale = CultureInfo.InvariantCulture;

            // テーブル・スキーマを作成
            da.FillSchema(ds, SchemaType.Source, tableName);

            // データを格納
            da.Fill(ds.Tables[tableName]);
            da.Dispose();
            da = null;

            return ds;
        }

        /// <summary>
        /// クエリ文を含めたログに出力する文字列を取得します。
        /// </summary>
        /// <param name="command">SQLコマンド</param>
        /// <returns>ログに出力する文字列</returns>
        public static string GetApLogString(SqlCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Produces "Command:<text>", "CommandTimeout:<seconds>" and one "name=value" line per
            // parameter, joined with CRLF; a parameter whose Value is null appends nothing after
            // "=".
            StringBuilder sb = new StringBuilder("Command:" + command.CommandText);
            sb.Append("\r\nCommandTimeout:" + command.CommandTimeout);
            if (command.Parameters != null)
            {
                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    sb.Append("\r\n" + command.Parameters[i].ParameterName);
                    sb.Append("=");
                    sb.Append(command.Parameters[i].Value);
                }
            }

            return sb.ToString();
        }

        #region IDisposable メンバ
        /// <summary>
        /// リソースの開放を行う
        /// </summary>
        public void Dispose()
        {
            // Releases the transaction before the connection; both fields are set to null, so a
            // second call does nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DBConnection()
        {
            // Only the disposing path releases anything; from the finalizer Dispose(false) leaves
            // both objects alone, since they may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// リソースの開放を行う
        /// </summary>
        /// <param name="disposing">マネージド、アンマネージド（true時は両方開放）</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // トランザクションの開放
                if (_trans != null)
                {
                    _trans.Dispose();
                    _trans = null;
                }

                // コネクションの開放
                if (_conn != null)
                {
                    _conn.Dispose();
                    _conn = null;
                }
            }
        }


        #endregion
    };
}

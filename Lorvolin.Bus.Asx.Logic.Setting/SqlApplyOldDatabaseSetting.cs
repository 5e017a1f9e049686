/*
 * Copies the table data of an older backup into the current SQL Server database and adjusts it
 * with columns and default rows from tableScheme.xml. CreateTempDatabase runs the restore stored
 * procedure on the Master connection. ApplyOldDatabaseExecTrans then reads that XML and compares
 * the highest DB_VERSION of the current database with that of the "Temp" database. Only when the
 * current one is greater does it write each listed table as INSERT lines into one dump file, empty
 * those tables and replay the file. Map images, default rows and buzzer counts are set afterwards,
 * then the temporary database is dropped and the dump deleted.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 旧データベースの設定情報を適用するクラスです。
    /// </summary>
    public class SqlApplyOldDatabaseSetting : Component
    {
        /// <summary>データベースのバージョンを調べる定数</summary>
        private const double CHECK_DB_VERSION = (double)3;

        /// <summary>アラームの警報回数</summary>
        private const int ALARM_BUZZER_COUNT_ONECE = 1;
        /// <summary>アラームの警報回数（鳴らない）</summary>
        private const int ALARM_BUZZER_COUNT_OFF = 0;

        /// <summary>トラブルの警報回数</summary>
        private const int TROUBLE_BUZZER_COUNT_ONECE = 1;
        /// <summary>トラブルの警報回数（鳴らない）</summary>
        private const int TROUBLE_BUZZER_COUNT_OFF = 0;

        /// <summary>タイムアウト値（200秒）</summary>
        private const int TIME_OUT_NUM = 200;
        /// <summary>タイムアウト値（最大値）</summary>
        private const int TIME_OUT_NUM_MAX = int.MaxValue;

        /// <summary>バックアップファイルのパス</summary>
        private string _backupFilePath;
        /// <summary>データベースファイルのパス</summary>
        private string _databaseFilePath;
        /// <summary>ダンプファイルのパス</summary>
        private string _dumpFilePath;
        /// <summary>バックアップデータベースのリストアップ</summary>
        private string _backupDBLineup;
        /// <summary>テーブル名の一覧（配列）</summary>
        private string[] _arrayTableName;
        /// <summary>ライブカメラの最大表示数</summary>
        private int _updateLiveMonitorMax;
        /// <summary>返却コード</summary>
        private int _retValue;
        /// <summary>バックアップファイルのデータベースバージョン</summary>
        private string _backupDBVersion;

        // 設定ファイルの読込用で使用する構造体
        private struct AddColumnData
        {
            /// <summary>
            /// One column read from tableScheme.xml, used both for extra columns added to dumped
            /// rows and for default rows. A type of exactly "int" makes the value go into SQL
            /// unquoted, and any other type gets single quotes.
            /// </summary>
            public string columnName;
            /// <summary>
            /// Goes into the generated SQL text exactly as written in the XML. Only the surrounding
            /// quotes for non-int types are added around it.
            /// </summary>
            public string columnValue;
            /// <summary>
            /// Compared case-sensitively with "int", so a type written as "INT" or "Int" is treated
            /// like text and quoted.
            /// </summary>
            public string columnType;
        }
        /// <summary>テーブル情報を格納するコレクション</summary>
        private Dictionary<string, Collection<AddColumnData>> _dicTableScchemeColumnInfoData = new Dictionary<string, Collection<AddColumnData>>();
        /// <summary>テーブルの初期行情報を格納するコレクション</summary>
        private Dictionary<string, Collection<Collection<AddColumnData>>> _dicTableScchemeAddDataRows = new Dictionary<string, Collection<Collection<AddColumnData>>>();

        /// <summary>設定ファイルのパスです。</summary>
        private static string _xmlFilePath = ConstantManager.GetApplicationXmlPath() + @"\tableScheme.xml";

        /// <summary>
        /// MAPを更新対象となるMAP_SEQを格納するリストです。
        /// </summary>
        private List<int> _listUpdateMapId = new List<int>();

        /// <summary>
        /// System.ComponentModel.Component クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SqlApplyOldDatabaseSetting()
        {
            // InitializeComponent has to run first because it creates every SqlCommand field the
            // public methods reuse. GetDumpFilePath then fixes the dump file name once for the
            // life of this instance.
            InitializeComponent();
            // The name carries a timestamp to the second, so every table dumped by this instance
            // goes into the same file, and two instances made in the same second share one path.
            GetDumpFilePath();
        }

        /// <summary>
        /// System.ComponentModel.Component クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">
        /// このインスタンスを格納するコンテナーにこのインスタンスを追加済み
        /// </param>
        public SqlApplyOldDatabaseSetting(IContainer container)
        {
            ///
            /// Windows フォーム デザイナでサポートされるように要求されます
            ///
            container.Add(this);

            // Same setup as the parameterless constructor, after the instance has been registered
            // with the designer container.
            InitializeComponent();
            GetDumpFilePath();
        }

        #region プロパティ
        /// <summary>バックアップファイルのパスを示す文字列を取得および設定します。</summary>
        /// <value>
        /// バックアップファイルのパスを返します。
        /// </value>
        public string BackupFilePath
        {
            get { return _backupFilePath; }
            // CreateTempDatabase passes this unchanged as @backUpFilePass. Nothing in this class
            // checks it.
            set { _backupFilePath = value; }
        }
        /// <summary>データベースファイルのパスを示す文字列を取得および設定します。</summary>
        /// <value>
        /// データベースファイルのパスを返します。
        /// </value>
        public string DatabaseFilePath
        {
            get { return _databaseFilePath; }
            // CreateTempDatabase passes this unchanged as @dataFilePass.
            set { _databaseFilePath = value; }
        }
        /// <summary>バックアップデータベースのリストアップを示す文字列を取得および設定します。</summary>
        /// <value>
        /// バックアップデータベースのリストアップを返します。
        /// </value>
        public string BackupDBLineup
        {
            get { return _backupDBLineup; }
            // Matched against each lineup element's name attribute in tableScheme.xml. A value
            // that matches no lineup leaves every table with no extra columns and no default rows.
            set { _backupDBLineup = value; }
        }
        /// <summary>ライブカメラの表示台数の最大値を示す文字列を取得および設定します。</summary>
        /// <value>
        /// ライブカメラの表示台数の最大値を返します。
        /// </value>
        public int LiveMonitorMax
        {
            get { return _updateLiveMonitorMax; }
            // UpdateLiveMonitorMax writes this value to LIVE_MONITOR_MAX of every
            // T_MSYSTEM_SETTING row.
            set { _updateLiveMonitorMax = value; }
        }
        /// <summary>返却コードを示す文字列を取得および設定します。</summary>
        /// <value>
        /// 返却コードを返します。
        /// </value>
        public int Result
        {
            // Read-only. It is 0 until ApplyOldDatabaseExecTrans or UpdateLiveMonitorMax runs,
            // which is also the value UpdateLiveMonitorMax uses for success.
            get { return _retValue; }
        }
        /// <summary>バックアップファイルのデータベースバージョンを示す文字列を取得および設定します。</summary>
        /// <value>
        /// バックアップファイルのデータベースバージョンを返します。
        /// </value>
        public string BackupDBVersion
        {
            get { return _backupDBVersion; }
            // AddDefaultNewRows keeps only the digits of this string. It must hold at least one
            // digit whenever the chosen lineup has default rows, or Int32.Parse throws.
            set { _backupDBVersion = value; }
        }
        #endregion

        /// <summary>
        /// ダンプファイルのパスを取得するメソッド
        /// </summary>
        private void GetDumpFilePath()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "GetDumpFilePath()");

            // If TEMP is not defined, the backup path from ConstantManager is used instead.
            string tempPath = Environment.GetEnvironmentVariable("TEMP");
            // Only a TEMP variable that is not defined at all switches to the backup path.
            if (tempPath == null)
            {
                tempPath = ConstantManager.GetBackupPath();
            }
            // The file name carries a timestamp to the second.
            string fileName = @"\DumpFile_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // The drive root of the temp folder is joined with the bare file name, so the dump
            // lands at that drive's root. For TEMP = D:\work\tmp, GetPathRoot gives D:\ and
            // GetFileName of D:\work\tmp\DumpFile_<stamp>.txt gives DumpFile_<stamp>.txt, which
            // makes D:\DumpFile_<stamp>.txt.
            _dumpFilePath = Path.GetPathRoot(Path.GetFullPath(tempPath)) + Path.GetFileName(tempPath + fileName);
        }

        /// <summary>
        /// 一時Database作成メソッドです
        /// </summary>
        public RetValue CreateTempDatabase()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "CreateTempDatabase()");
            // Every exception below is rethrown, so a value that is actually returned is always
            // NORMAL.
            RetValue enRet = RetValue.UNEXPECTED;
            // The designer-made command is shared by this instance. Its parameters are overwritten
            // on each call.
            SqlCommand sqlComm = sqlCreatTempDatabase;
            // BackupFilePath and DatabaseFilePath must be set before this call. They go straight
            // to SP_RestoreTempDataBase.
            sqlComm.Parameters["@backUpFilePass"].Value = BackupFilePath;
            sqlComm.Parameters["@dataFilePass"].Value = DatabaseFilePath;
            // The restore runs through the Master connection string rather than through a
            // connection to the database being restored.
            string conString = DBConnection.GetConnectionString("Master");
            // A fresh connection for each call. The finally block closes it whether the restore
            // succeeds or fails.
            SqlConnection conObj = new SqlConnection(conString);
            SqlDataReader SqlDr = null;
            try
            {
                if (conObj == null)
                {
                    throw new ArgumentNullException("conn");
                }

                conObj.Open();
                // InitializeComponent gives this command no connection, so it is attached here
                // after the connection is opened.
                sqlComm.Connection = conObj;
                // Restoring a backup can take long, so the timeout is set to its maximum and is in
                // effect unbounded.
                sqlComm.CommandTimeout = TIME_OUT_NUM_MAX;
                //戻り値と、エラー処理処理のためのリーダ
                SqlDr = sqlComm.ExecuteReader();

                // Success here only means ExecuteReader returned without throwing.
                enRet = RetValue.NORMAL;

            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreateTempDatabase() ★SqlException ex=" + ex.ToString());
                // Logs every server error carried by the exception, then rethrows it unchanged to
                // the caller.
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreateTempDatabase() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Both the connection and the reader are released on success and on failure.
                if (conObj != null)
                {
                    conObj.Close();
                }
                if (SqlDr != null)
                {
                    SqlDr.Close();
                    SqlDr.Dispose();
                }
            }
            return enRet;
        }

        /// <summary>
        /// 旧データベースの情報を適用する
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        public void ApplyOldDatabaseExecTrans(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "ApplyOldDatabaseExecTrans()");

            // Checked before the XML is read, so a null target fails before any file or database
            // work.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The XML fills the table order and both dictionaries. Calling
            // ApplyOldDatabaseExecTrans twice on one instance adds the same keys again, and
            // Dictionary.Add throws.
            ReadTableSchemeXML();
            // Marks the run as in progress. This value stays if anything below throws before a
            // final code is set.
            _retValue = 1;
            try
            {
                // A second connection object for the temporary database, set up under the "Temp"
                // name. The caller's connection is the target that receives the data.
                DBConnection tempDBConnection = new DBConnection();
                tempDBConnection.SqlConnection("Temp");
                // No table in the current database is written unless this check passes.
                if (CheckApplyDBVersion(connection, tempDBConnection))
                {
                    // 一時テーブルのデータを外部ファイル出力

                    for (int i = 0; i < _arrayTableName.Length; i++)
                    {
                        // Tables are dumped in tableOrder sequence into one file, so the replay
                        // inserts them in that same order. T_MMAP must be dumped here before
                        // UpdateMapImage runs, because this step fills the MAP_SEQ list.
                        WriteTableData(tempDBConnection, _arrayTableName[i]);
                    }

                    // 登録テーブルを作成
                    CreatRegistryTable(connection);
                    // 既存テーブルのデータを削除
                    DeleteTableData(connection);
                    // 一時テーブルのデータをテーブルにインポート
                    TableDataImport(tempDBConnection, connection);
                    // ブザー回数の更新
                    UpdateAlarmTroublBuzzerCount(connection);

                    // Result codes used by this class: 1 means running or failed, 7 means applied,
                    // 8 means the version was refused. UpdateLiveMonitorMax uses 0 for success.
                    _retValue = 7; // 処理終了
                }
                else
                {
                    // In this branch the temporary database is still dropped below, and no table
                    // of the current database has been touched.
                    _retValue = 8; //DBのバージョン違い エラー
                }
                // データベース再接続
                tempDBConnection.Disconnect();
                // 一時データベースの削除
                DropTempDatabase();
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ApplyOldDatabaseExecTrans() ★SqlException ex=" + ex.ToString());
                // An exception raised before DropTempDatabase skips the drop, so the temporary
                // database stays in place.
                WriteAPLogSqlException(ex);
                // Set again so that a failure in any step reports 1, whatever code had been set
                // before it.
                _retValue = 1; //エラー
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ApplyOldDatabaseExecTrans() ★Exception ex=" + ex.ToString());
                _retValue = 1; //エラー
                throw;
            }
            finally
            {
                // The dump file is removed on success and on failure alike, because it holds the
                // backup's table contents.
                DumpFileDelete();
            }


        }

        #region プライベートメソッド

        /// <summary>データベースバージョンを確認するメソッド</summary>
        /// <param name="ASDBConnection">DBConnectionオブジェクト</param>
        ///<param name="ASDB_TEMPConnection">一時データベースへのコネクション</param>
        private bool CheckApplyDBVersion(DBConnection ASDBConnection, DBConnection ASDB_TEMPConnection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "CheckApplyDBVersion()");

            // The same SELECT MAX(DB_VERSION) command is sent through both connection objects. It
            // gives the highest version in each database's T_MVERSION.
            SqlCommand cmd = sqlGetMaxDBVersion;
            // 200 seconds, the timeout used for ordinary queries in this class.
            cmd.CommandTimeout = TIME_OUT_NUM;
            //リーダオブジェクト
            SqlDataReader dr = null;
            //リーダオブジェクト
            SqlDataReader TempDr = null;
            // Any path that does not reach one of the greater-than branches leaves this false.
            bool result = false;
            try
            {
                //現在の換装データベースのMAXバージョンを取得
                dr = ASDBConnection.ExecQuery(cmd);

                //一時データベースのMAXバージョンを取得
                TempDr = ASDB_TEMPConnection.ExecQuery(cmd);

                //現環境のデータベースバージョンがバックアップファイルに記録されているバージョンより
                //新しい場合に処理を行う
                if (dr.HasRows && TempDr.HasRows)
                {
                    //読み込み行を次に移動
                    dr.Read();
                    // MAX returns a single row, so one Read on each reader is enough.
                    TempDr.Read();

                    try
                    {
                        // Go on only when the current database version is strictly greater than
                        // the backup's. If the two are equal or the backup is newer, this stays
                        // false and the caller reports code 8 with no table touched.
                        if (Convert.ToDecimal(dr["MAX_DB_VERSION"].ToString()) > Convert.ToDecimal(TempDr["MAX_DB_VERSION"].ToString()))
                        {
                            // For example, current "3.1" against backup "2.5" gives true. Current
                            // "3" against backup "3.0" compares equal as decimals and stays false.
                            result = true;
                        }

                    }
                    catch (FormatException e)
                    {
                        APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CheckApplyDBVersion() ★FormatException ex=" + e.ToString());
                        // Both raw values are logged so the text that failed to parse can be seen.
                        string asdb_Version = dr["MAX_DB_VERSION"].ToString();
                        string asdbTemp_Version = TempDr["MAX_DB_VERSION"].ToString();
                        APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CheckApplyDBVersion() ASDB_Version=" + asdb_Version + ", ASDBTemp_Version" + asdbTemp_Version);
                        // If either version is not a decimal number, fall back to an ordinal
                        // string comparison. It works character by character, so "9" ranks above
                        // "10".
                        if (asdb_Version.CompareTo(asdbTemp_Version) > 0)
                        {
                            result = true;
                        }
                    }
                }

            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CheckApplyDBVersion() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CheckApplyDBVersion() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Each reader is released even when the comparison throws.
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
                if (TempDr != null && !TempDr.IsClosed)
                {
                    TempDr.Close();
                    TempDr.Dispose();
                }
            }
            // The caller uses this to choose between result code 7 and result code 8.
            return result;
        }

        /// <summary>
        /// 一時テーブルよりデータを取得しダンプファイルへ出力するメソッド
        /// </summary>
        /// <param name="tempDBConnection">DBConnectionオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        private void WriteTableData(DBConnection tempDBConnection, string tableName)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "WriteTableData()");

            if (tempDBConnection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            // GetInsertColumnData sets this through its out parameter from the temporary
            // database's columns.
            bool isIdentityFlag = false;
            Collection<AddColumnData> colInsertColumnData;

            // 指定したテーブルのカラム情報を取得
            string insertColumn = GetInsertColumnData(tempDBConnection, tableName, out colInsertColumnData, out isIdentityFlag);
            
            // Tables skipped here are still emptied later by DeleteTableData, which walks the full
            // table order.
            if (insertColumn != null)
            {
                // Starts as null. Concatenation treats null as nothing, so the first XML column
                // adds just a comma and its value.
                string insertValue = null;

                if (colInsertColumnData != null)
                {
                    if (colInsertColumnData.Count != 0)
                    {
                        // For example, XML columns (FLAG, int, 0) and (NOTE, text, abc) build
                        // insertValue ",0,'abc'".
                        foreach (AddColumnData colsInsertColumnData in colInsertColumnData)
                        {
                            switch (colsInsertColumnData.columnType)
                            {
                                case "int":
                                    // XML values of type "int" are written unquoted. Any other
                                    // type is wrapped in single quotes as written in the XML.
                                    insertValue = insertValue + "," + colsInsertColumnData.columnValue;
                                    break;
                                default:
                                    insertValue = insertValue + ",'" + colsInsertColumnData.columnValue + "'";
                                    break;
                            }
                        }
                    }
                }

                SqlDataReader dr = null;
                // Indexes _listUpdateMapId and is advanced only while dumping T_MMAP.
                int i = 0;
                SqlCommand addcmd;

                try
                {
                    // A fresh command with the table name concatenated into it. The names come
                    // only from the tableOrder element of the XML.
                    SqlCommand cmd = new SqlCommand();

                    cmd.CommandText = @"SELECT * FROM " + tableName;
                    cmd.CommandTimeout = TIME_OUT_NUM;

                    // T_MMAP is read one row per MAP_SEQ, while every other table uses the single
                    // SELECT * above.
                    if (tableName.Equals("T_MMAP"))
                    {
                        // Cleared each time T_MMAP is dumped, so UpdateMapImage later sees only
                        // the MAP_SEQ values from this run.
                        _listUpdateMapId.Clear();

                        addcmd = new SqlCommand();
                        addcmd.CommandText = @"SELECT MAP_SEQ FROM " + tableName;
                        addcmd.CommandTimeout = TIME_OUT_NUM;
                        // A separate reader for the key list. It is closed before the main query
                        // opens on the same connection.
                        SqlDataReader addDr = tempDBConnection.ExecQuery(addcmd);
                        if (addDr.HasRows)
                        {
                            while (addDr.Read())
                            {
                                // MAP_SEQ is parsed from its text form, so every value must be an
                                // integer.
                                _listUpdateMapId.Add(Int32.Parse(addDr[0].ToString()));
                            }
                            // For T_MMAP, rows are fetched one MAP_SEQ at a time rather than in a
                            // single SELECT *. Index i points at the MAP_SEQ currently being read.
                            cmd.CommandText = @"SELECT * FROM " + tableName + @" WHERE MAP_SEQ=" + _listUpdateMapId[i];
                        }
                        if (!addDr.IsClosed)
                        {
                            addDr.Close();
                            addDr.Dispose();
                        }
                    }

                    // For a T_MMAP with rows this fetches only the first MAP_SEQ. For an empty
                    // T_MMAP it is the plain SELECT *, which returns nothing.
                    dr = tempDBConnection.ExecQuery(cmd);

                    // An empty table adds nothing to the dump, not even the IDENTITY_INSERT lines.
                    if (dr.HasRows)
                    {
                        Collection<string> insertSpell = new Collection<string>();

                        // With IDENTITY_INSERT ON, the replayed INSERTs keep the identity values
                        // from the backup.
                        if (isIdentityFlag)
                        {
                            // Identity列がある場合、下記のINSERT文を追加しないとINSERTできない
                            insertSpell.Add("SET IDENTITY_INSERT " + tableName + " ON");
                        }

                        while (dr.Read())
                        {
                            // Reset for each row, so values never leak from one row into the next.
                            string getValue = null;

                            // Values follow the reader's column order and must line up with the
                            // names GetColumnData read from sys.columns for the same table.
                            for (int j = 0; j < dr.FieldCount; j++)
                            {
                                // The switch looks at the runtime type name of each value, so a
                                // NULL arrives as DBNull whatever the column type is.
                                switch (dr[j].GetType().Name)
                                {
                                    case "Int32":
                                        // Int32 values are written unquoted. Other numeric types
                                        // fall to the default branch and are written as quoted
                                        // strings.
                                        getValue = getValue + dr[j].ToString() + ",";
                                        break;
                                    case "Byte[]":
                                        // Binary columns are written as NULL because they cannot
                                        // go through a text line. For T_MMAP, UpdateMapImage
                                        // copies MAP_IMAGE back from the temporary database after
                                        // the import, so it must run after the replay.
                                        getValue = getValue + "NULL" + ",";
                                        break;
                                    case "DBNull":
                                        getValue = getValue + "NULL" + ",";
                                        break;
                                    // For example, a time of 14:05:07.250 is written with the time
                                    // part T14:05:07, so the .250 is lost.
                                    case "DateTime":
                                        // The "s" format gives yyyy-MM-ddTHH:mm:ss. SQL Server
                                        // reads it the same way under any language setting, but
                                        // fractional seconds are dropped.
                                        getValue = getValue + "'" + Convert.ToDateTime(dr[j]).ToString("s") + "',";
                                        break;
                                    // For example, a bool true becomes 'True', which SQL Server
                                    // converts to bit 1. A decimal 1.5 becomes '1.5'.
                                    default:
                                        // Every other type goes through ToSqlStringLiteral, so
                                        // each INSERT stays on one line. The import reads the dump
                                        // with ReadLine and runs one line as one statement.
                                        getValue = getValue + ToSqlStringLiteral(dr[j].ToString()) + ",";
                                        break;
                                }
                            }

                            // insertValue starts with a comma and holds the XML default values. It
                            // is appended after the row's own values, matching the extra column
                            // names that GetInsertColumnData put at the end of insertColumn.
                            insertSpell.Add("INSERT INTO " + tableName + " (" + insertColumn + ") VALUES (" + getValue.TrimEnd(',') + insertValue + ")");

                            // ArrayIndexOutOfBoundException対処
                            if (tableName.Equals("T_MMAP"))
                            {
                                // After each T_MMAP row, close the reader and open a new one for
                                // the next MAP_SEQ. The while loop then reads from that new
                                // reader. When the last MAP_SEQ is reached, the loop ends on the
                                // next Read.
                                if ((i + 1) < _listUpdateMapId.Count)
                                {
                                    // The reader for the current MAP_SEQ is closed before a new
                                    // one is opened on the same connection.
                                    if (!dr.IsClosed)
                                    {
                                        dr.Close();
                                        dr.Dispose();
                                    }
                                    // Pre-incrementing i fetches the next key. With list [4, 7,
                                    // 9], readers hold 4, 7 and 9 in turn. At 9, i + 1 is 3, which
                                    // is not less than 3, so no new reader opens and the next Read
                                    // ends the loop.
                                    cmd.CommandText = @"SELECT * FROM " + tableName + @" WHERE MAP_SEQ=" + _listUpdateMapId[++i];
                                    dr = tempDBConnection.ExecQuery(cmd);

                                    // If the next MAP_SEQ no longer returns a row, stop. The
                                    // statements collected so far are still written.
                                    if (dr.HasRows.Equals(false))
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // Written after the last row so the table's inserts stay bracketed by ON
                        // and OFF in the file.
                        if (isIdentityFlag)
                        {
                            insertSpell.Add("SET IDENTITY_INSERT " + tableName + " OFF");
                        }
                        // The whole table is appended at once. A table that throws before this
                        // point adds nothing to the file.
                        DumpFileExport(insertSpell);
                    }
                }
                catch (SqlException ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "WriteTableData() ★SqlException ex=" + ex.ToString());
                    WriteAPLogSqlException(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "WriteTableData() ★Exception ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    // Closes whichever reader is current, including the last T_MMAP reader.
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// 文字列をSQLの文字列リテラルに変換するメソッド（改行はCHAR関数で連結し1行に収める）
        /// </summary>
        /// <param name="value">変換する文字列</param>
        /// <returns>SQLの文字列リテラル</returns>
        private static string ToSqlStringLiteral(string value)
        {
            // Quotes are doubled and line breaks become CHAR calls. For example, it's followed by
            // CRLF and then ok becomes 'it''s' + CHAR(13) + '' + CHAR(10) + 'ok'.
            return "'" + value.Replace("'", "''").Replace("\r", "' + CHAR(13) + '").Replace("\n", "' + CHAR(10) + '") + "'";
        }

        /// <summary>
        /// 指定したテーブルのカラム情報を取得するメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="colAddColumnData">XMLに記載された追加情報</param>
        /// <param name="isIdentityFlag">Identity列指定フラグ</param>
        /// <returns>コンマで結合したカラム情報</returns>
        private string GetInsertColumnData(DBConnection connection, string tableName, out Collection<AddColumnData> colAddColumnData, out bool isIdentityFlag)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "GetInsertColumnData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            string column = null;
            // A new collection on every call, so the caller gets an empty one rather than null
            // when no XML columns apply.
            colAddColumnData = new Collection<AddColumnData>();
            isIdentityFlag = false;

            Collection<AddColumnData> _columnData;
            // This call also sets isIdentityFlag from the temporary database's column list.
            Collection<string> tableFieldName = GetColumnData(connection, tableName, out isIdentityFlag);

            // A table with no columns in the temporary database returns null, and WriteTableData
            // then writes nothing for it.
            if (!tableFieldName.Count.Equals(0))
            {
                // Only tables that have an entry for the chosen lineup get extra columns.
                if (_dicTableScchemeColumnInfoData.TryGetValue(tableName, out _columnData))
                {
                    foreach (AddColumnData _col in _columnData)
                    {
                        // An XML column is added only when the backup table lacks it. The name
                        // goes to the column list and the value to colAddColumnData in the same
                        // order, which keeps names and values aligned.
                        if (!tableFieldName.Contains(_col.columnName))
                        {
                            // For example, backup columns A and B with XML columns B and C give
                            // the list A,B,C, and colAddColumnData holds only C.
                            tableFieldName.Add(_col.columnName);
                            colAddColumnData.Add(_col);
                        }
                    }
                }



                foreach (string name in tableFieldName)
                {
                    // For example, ID and NAME build "ID,NAME,", and the trailing comma is trimmed
                    // on return.
                    column = column + name + ",";
                }

                return column.TrimEnd(',');
            }
            // Null, not an empty string, is what WriteTableData tests to skip a table.
            return null;
        }

        /// <summary>
        /// 指定したテーブルのカラムの中身の配列を返します。
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="isIdentityFlag">Identity列指定フラグ</param>
        /// <returns>テーブルのカラムを格納した配列</returns>
        /// <exception cref="ArgumentNullException">
        /// connection がnullです。
        /// または
        /// tableName がnullです。
        /// </exception>
        private static Collection<string> GetColumnData(DBConnection connection, string tableName, out bool isIdentityFlag)
        {
            APLog.Print(typeof(SqlApplyOldDatabaseSetting).Name, APLog.LogLevel.Debug, "GetColumnData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            // Stays empty when the table name resolves to no object, so an unknown table gives an
            // empty collection, not null.
            Collection<string> colNames = new Collection<string>();

            isIdentityFlag = false;

            SqlDataReader dr = null;
            try
            {
                SqlCommand cmd = new SqlCommand();

                // object_id is resolved in the database the given connection points at. Here that
                // is the temporary database, so the column list is the backup's.
                cmd.CommandText = @"select name,is_Identity from sys.columns where object_id = object_id(@tableName)";
                // The table name goes to OBJECT_ID as a parameter instead of being concatenated
                // into the text.
                cmd.Parameters.Add("@tableName", SqlDbType.NVarChar).Value = tableName;

                cmd.CommandTimeout = TIME_OUT_NUM;

                dr = connection.ExecQuery(cmd);

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // is_identity is a bit column. Its ToString is "True" or "False", which
                        // bool.Parse accepts.
                        if (bool.Parse(dr["is_Identity"].ToString()))
                        {
                            // One identity column is enough to set the flag for the whole table.
                            isIdentityFlag = true;
                        }

                        // Names are collected in the order sys.columns returns them, which
                        // WriteTableData pairs with the SELECT * column order.
                        colNames.Add(dr["name"].ToString());
                    }
                }
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(typeof(SqlApplyOldDatabaseSetting).Name, APLog.LogLevel.Error, "GetColumnData() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(typeof(SqlApplyOldDatabaseSetting).Name, APLog.LogLevel.Error, "GetColumnData() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // The reader is closed on success and on failure, so the connection is free for
                // the next query.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
            // Returns an empty collection for a table with no columns.
            return colNames;
        }

        /// <summary>
        /// 一時テーブルのデータを外部ファイルに出力するメソッド
        /// </summary>
        /// <param name="insertSpell">INSERT文</param>
        private void DumpFileExport(Collection<string> insertSpell)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DumpFileExport()");

            if (insertSpell == null)
            {
                throw new ArgumentNullException("insertSpell");
            }

            // Opened in append mode, so every table's statements collect in one file in table
            // order. TableDataImport replays that file top to bottom.
            StreamWriter sw = new StreamWriter(_dumpFilePath, true, Encoding.UTF8);
            // Every statement is one line, because the replay reads one line per command.
            try
            {
                foreach (string insert in insertSpell)
                {
                    sw.WriteLine(insert);
                }

                sw.Flush();
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "DumpFileExport() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;

            }
            catch (Exception ex)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "DumpFileExport() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Closing releases the file so the next table can open it again in append mode.
                sw.Close();
                sw.Dispose();
            }
        }

        /// <summary>
        /// 登録テーブルを作成するメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        private void CreatRegistryTable(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "CreatRegistryTable()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SqlDataReader dr = null;

            try
            {

                // Runs SP_CreateRegistryTable through the caller's connection before any table is
                // emptied. The reader it returns is only closed.
                SqlCommand cmd = sqlCreateRegistryTable;
                cmd.CommandTimeout = TIME_OUT_NUM;

                //戻り値
                dr = connection.ExecQuery(cmd);
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreatRegistryTable() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreatRegistryTable() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Released on success and on failure.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        /// <summary>
        /// 既存テーブルのデータを削除するメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        private void DeleteTableData(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DeleteTableData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // One command is reused for every table, and only its text changes.
            SqlCommand cmd = new SqlCommand();
            SqlDataReader dr = null;

            try
            {
                // Tables are emptied in tableOrder sequence, the same order used for the dump and
                // the replay.
                for (int i = 0; i < _arrayTableName.Length; i++)
                {
                    // Rows are cleared table by table. The structure and identity settings of each
                    // table stay as they are.
                    cmd.CommandText = @"DELETE FROM " + _arrayTableName[i];

                    // Deleting large tables may take long, so there is no practical timeout here.
                    cmd.CommandTimeout = TIME_OUT_NUM_MAX;
                    dr = connection.ExecQuery(cmd);
                    // Closed right away so the next DELETE can run on the same connection.
                    dr.Close();
                    dr.Dispose();
                }
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DeleteTableData() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DeleteTableData() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        /// <summary>
        /// 一時テーブルのデータをデータベースにインポートするメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        /// <param name="tempConnection">DBConnectionオブジェクト</param>
        private void TableDataImport(DBConnection tempConnection, DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "TableDataImport()");

            // The target is checked first, but both connections must be non-null before the dump
            // is read.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            try
            {
                //ダンプファイルより読み込みオブジェクトを取得する
                StreamReader sr = new StreamReader(_dumpFilePath, Encoding.UTF8);
                // Holds one line of the dump at a time, and each line is one complete statement.
                string sqlStrings = null;
                try
                {
                    // One command serves every line, and the 200-second timeout applies to each
                    // statement separately.
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandTimeout = TIME_OUT_NUM;
                    SqlDataReader dr = null;
                    //行読み込み
                    while ((sqlStrings = sr.ReadLine()) != null)
                    {
                        // Each line runs as it is. A rejected statement stops the replay and the
                        // exception propagates, so earlier rows stay inserted and later tables
                        // stay empty.
                        cmd.CommandText = sqlStrings;

                        //SQLを実行
                        dr = connection.ExecQuery(cmd);
                        // Closed at once so the next line can run on the same connection.
                        dr.Close();
                        dr.Dispose();
                    }
                }
                catch (SqlException ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "TableDataImport() ★SqlException ex=" + ex.ToString());
                    WriteAPLogSqlException(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "TableDataImport() ★Exception ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    // The reader is closed on success and on failure, so DumpFileDelete can remove
                    // the file afterwards.
                    sr.Close();
                }

                // Images are copied after the rows exist, since the UPDATE matches on MAP_SEQ.
                UpdateMapImage(tempConnection, connection);

                // Default rows come after the replay, so the existence check sees the restored
                // data.
                AddDefaultNewRows(connection);
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "TableDataImport() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "TableDataImport() ★Exception ex=" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// MAP画像を更新するメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        /// <param name="tempConnection">DBConnectionオブジェクト</param>
        private void UpdateMapImage(DBConnection tempConnection, DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateMapImage()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            // _listUpdateMapId is filled only while dumping T_MMAP. If that table had no rows, no
            // images are copied.
            if (_listUpdateMapId.Count > 0)
            {
                SqlDataReader UpdateDr = null;
                SqlDataReader dr = null;

                try
                {
                    // This designer command carries an Image-typed @mapImage parameter, so binary
                    // data goes through a parameter instead of the dump text.
                    SqlCommand UpdateSqlComm = SqlUpdateMapImage;
                    UpdateSqlComm.CommandTimeout = TIME_OUT_NUM;
                    SqlCommand cmd = new SqlCommand();
                    cmd.CommandTimeout = TIME_OUT_NUM;
                    // For example, list [4, 7] runs two SELECTs on the temporary database and up
                    // to two UPDATEs on the current one.
                    foreach (int MapSeq in _listUpdateMapId)
                    {
                        // Read the image from the temporary database. The dump only holds NULL for
                        // it.
                        cmd.CommandText = "SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ=" + MapSeq;
                        dr = tempConnection.ExecQuery(cmd);

                        // A MAP_SEQ that no longer exists in the temporary database gets no
                        // UPDATE.
                        if (dr.HasRows && dr.Read())
                        {
                            UpdateSqlComm.Parameters["@mapSeq"].Value = MapSeq;
                            // If the stored image is DBNull, that value goes through as is and
                            // MAP_IMAGE becomes NULL.
                            UpdateSqlComm.Parameters["@mapImage"].Value = dr[0];

                            UpdateDr = connection.ExecQuery(UpdateSqlComm);
                        }

                        if (!dr.IsClosed)
                        {
                            dr.Close();
                            dr.Dispose();
                        }
                        if (!UpdateDr.IsClosed)
                        {
                            UpdateDr.Close();
                            UpdateDr.Dispose();
                        }
                    }

                }
                catch (SqlException ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateMapImage() ★SqlException ex=" + ex.ToString());
                    WriteAPLogSqlException(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    //WriteLog
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateMapImage() ★Exception ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    if (UpdateDr != null && !UpdateDr.IsClosed)
                    {
                        UpdateDr.Close();
                        UpdateDr.Dispose();
                    }
                    if (dr != null && !dr.IsClosed)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// テーブル毎の追加テーブルを取得し格納するメソッド
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        private void AddDefaultNewRows(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "AddDefaultNewRows()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SqlDataReader dr = null;
            SqlDataReader Insertdr = null;
            try
            {
                // Walks tables in tableOrder and acts only on those that have addRow entries for
                // the chosen lineup.
                for (int i = 0; i < _arrayTableName.Length; i++)
                {
                    //該当テーブルの追加行情報Collectionを取得
                    Collection<Collection<AddColumnData>> _addDataRows = null;
                    if (_dicTableScchemeAddDataRows.TryGetValue(_arrayTableName[i], out _addDataRows))
                    {
                        //既存データの参照用
                        SqlCommand cmd = new SqlCommand();
                        // The 200-second timeout applies to each existence check.
                        cmd.CommandTimeout = TIME_OUT_NUM;

                        // Each inner collection is one row to insert, and its entries are that
                        // row's columns.
                        foreach (Collection<AddColumnData> _addCols in _addDataRows)
                        {
                            #region 登録用情報の作成
                            string addColumn = null;
                            string addValues = null;
                            //データ存在チェック用SQL
                            string sameDataSql = null;
                            //検索用Value
                            string sameDateValue = null;
                            //挿入用INSERT文
                            string insertDataStrings = null;

                            foreach (AddColumnData _addcol in _addCols)
                            {
                                // For example, columns (CAM_NO, int, 5) and (NAME, text, X) build
                                // addColumn "CAM_NO,NAME,", addValues "5,'X'," and sameDataSql
                                // "CAM_NO=5 AND NAME='X' AND ".
                                addColumn += _addcol.columnName + ",";

                                switch (_addcol.columnType)
                                {
                                    case "int":
                                        addValues += _addcol.columnValue + ",";
                                        // The lookup value gets the same quoting as the insert
                                        // value, so the existence check compares like with like.
                                        sameDateValue = _addcol.columnValue;
                                        break;
                                    default:
                                        addValues += "'" + _addcol.columnValue + "'" + ",";
                                        sameDateValue = "'" + _addcol.columnValue + "'";
                                        break;
                                }

                                sameDataSql += _addcol.columnName + "=" + sameDateValue + " AND ";
                            }

                            #endregion
                            // Rebuilt for every row from the same BackupDBVersion string, so all
                            // rows in a run get the same number.
                            string dbversion = string.Empty;
                            Regex objRegex = new Regex("[0-9]");
                            // Only the digits of the backup version are kept and joined. For
                            // example, "2" gives 2, and "1.2" gives 12. A version with no digits
                            // makes Int32.Parse throw.
                            for (Match objMatch = objRegex.Match(_backupDBVersion); objMatch.Success; objMatch = objMatch.NextMatch())
                            {
                                dbversion += objMatch.ToString();
                            }

                            // For example, "2" gives 2, which is below 3, so the rows are added.
                            // "3.0" gives 30, which is not below 3, so every table is skipped.
                            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "AddDefaultNewRows() バックアップファイルのバージョン:" + dbversion.ToString());

                            // バックアップファイルのバージョンが基準値未満で、かつ追加対象がカメラ情報テーブル以外の場合に
                            // 下記処理を行う。
                            if ((Int32.Parse(dbversion) < CHECK_DB_VERSION) && (_arrayTableName[i] != "T_MENABLE_CAMERA_INFO"))
                            {

                                //既存データ参照用SQL
                                cmd.CommandText = @"SELECT * FROM " + _arrayTableName[i] + " WHERE " + sameDataSql.Remove(sameDataSql.Length - 4);

                                // The WHERE text above loses its tail through Remove(Length - 4).
                                // In "CAM_NO=5 AND " that drops "AND " and leaves "CAM_NO=5 ".
                                dr = connection.ExecQuery(cmd);

                                // Insert only when no row matches every configured value, so
                                // running this again does not add the same default row twice.
                                if (!dr.HasRows)
                                {
                                    // Declared inside the row loop, so this stays null for every
                                    // row that already exists.
                                    insertDataStrings = "INSERT INTO " + _arrayTableName[i] + " (" + addColumn.TrimEnd(',') + ") VALUES (" + addValues.TrimEnd(',') + ")";
                                }
                                // Closed before the INSERT runs on the same connection.
                                dr.Close();
                                dr.Dispose();

                                // Null when a matching row already exists, so no INSERT runs for
                                // it.
                                if (insertDataStrings != null)
                                {
                                    SqlCommand Insertcmd = new SqlCommand();

                                    Insertcmd.CommandText = insertDataStrings;

                                    Insertcmd.CommandTimeout = TIME_OUT_NUM;

                                    // Each missing default row is inserted as its own command.
                                    Insertdr = connection.ExecQuery(Insertcmd);

                                    Insertdr.Close();
                                    Insertdr.Dispose();
                                }
                            }
                        }


                    }

                }
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "AddDefaultNewRows() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "AddDefaultNewRows() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
                if (Insertdr != null && !Insertdr.IsClosed)
                {
                    Insertdr.Close();
                    Insertdr.Dispose();
                }
            }
        }

        /// <summary>
        /// アラーム、トラブルのブザー回数を更新するメソッドです。
        /// </summary>
        /// <param name="connection">DBConnectionオブジェクト</param>
        private void UpdateAlarmTroublBuzzerCount(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateAlarmTroublBuzzerCount()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SqlDataReader dr = null;
            SqlDataReader UpdateDr = null;
            try
            {
                //アラーム数量の初期化
                int alarmCount = ALARM_BUZZER_COUNT_OFF;
                //トラブル数量の初期化
                int troubleCount = TROUBLE_BUZZER_COUNT_OFF;

                //使用するコマンオブジェクト
                SqlCommand cmd = new SqlCommand();

                //SQL内容取得
                cmd = sqlGetAlarmTroubleSound;

                // 200 seconds, the same limit as the other ordinary queries.
                cmd.CommandTimeout = TIME_OUT_NUM;

                dr = connection.ExecQuery(cmd);

                // With no settings row, the counts are left as they are.
                if (dr.HasRows)
                {
                    // Reads the first settings row only.
                    dr.Read();
                    // Only the first T_MSYSTEM_SETTING row is read. A NULL flag makes the bool
                    // cast throw.
                    if ((bool)dr["ALARM_SOUND_OUT_FLG"])
                    {
                        // A true alarm sound flag gives one buzz, and false keeps the count at 0.
                        alarmCount = ALARM_BUZZER_COUNT_ONECE;
                    }

                    if ((bool)dr["TROUBLE_SOUND_OUT_FLG"])
                    {
                        // The same rule as for alarms, applied to trouble sounds.
                        troubleCount = TROUBLE_BUZZER_COUNT_ONECE;
                    }

                    //リーダー閉じる
                    dr.Close();
                    // Closed before the UPDATE is issued, so this reader is no longer open on the
                    // connection.
                    dr.Dispose();

                    SqlCommand UpdateSqlComm = new SqlCommand();

                    UpdateSqlComm = sqlUpdateAlarmTroubleSound;

                    // Each buzzer count is 1 when its sound flag is on and 0 otherwise. The UPDATE
                    // has no WHERE, so every settings row gets these counts.
                    UpdateSqlComm.Parameters["@alarmCount"].Value = alarmCount;
                    // Both parameters are TinyInt, and the values are only ever 0 or 1.
                    UpdateSqlComm.Parameters["@troubleCount"].Value = troubleCount;

                    UpdateSqlComm.CommandTimeout = TIME_OUT_NUM;

                    UpdateDr = connection.ExecQuery(UpdateSqlComm);

                    // Released at once, so the finally block only handles the failure paths.
                    UpdateDr.Close();
                    UpdateDr.Dispose();
                }
            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateAlarmTroublBuzzerCount() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateAlarmTroublBuzzerCount() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
                if (UpdateDr != null && !UpdateDr.IsClosed)
                {
                    UpdateDr.Close();
                    UpdateDr.Dispose();
                }
            }
        }

        /// <summary>
        /// 一時テーブルを削除するメソッド
        /// </summary>
        private void DropTempDatabase()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DropTempDatabase()");

            string conString = DBConnection.GetConnectionString("Temp");
            // This connection object is built only to pick out the pool to clear and is never
            // opened.
            SqlConnection aspackConnection = new SqlConnection(conString);
            // Clear pooled connections to the temporary database first. SQL Server will not drop a
            // database while open connections still use it.
            SqlConnection.ClearPool(aspackConnection);

            // The drop runs on a fresh Master connection, not on the temporary database it
            // removes.
            SqlCommand sqlComm = sqlDropTempDatabase;
            string conString2 = DBConnection.GetConnectionString("Master");
            // A separate Master connection, opened here and closed in finally.
            SqlConnection conObj = new SqlConnection(conString2);
            SqlDataReader SqlDr = null;
            try
            {
                if (conObj == null)
                {
                    throw new ArgumentNullException("conn");
                }
                conObj.Open();
                // Like the create command, this one has no connection from the designer, so it is
                // attached here.
                sqlComm.Connection = conObj;
                // No practical timeout, the same as for the restore.
                sqlComm.CommandTimeout = TIME_OUT_NUM_MAX;
                //戻り値と、エラー処理処理のためのリーダ
                SqlDr = sqlComm.ExecuteReader();

            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DropTempDatabase() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DropTempDatabase() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (conObj != null)
                {
                    // The connection is closed whether the drop succeeds or fails.
                    conObj.Close();
                }

                if (SqlDr != null)
                {
                    SqlDr.Close();
                    SqlDr.Dispose();
                }
            }
        }

        /// <summary>
        /// ダンプファイルを削除するメソッドです。
        /// </summary>
        private void DumpFileDelete()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "DumpFileDelete()");

            // Uses the path fixed at construction. If no table was dumped the file never existed,
            // and nothing happens.
            FileInfo Wfile = new FileInfo(this._dumpFilePath);
            if (Wfile.Exists)
            {
                Wfile.Delete();
            }
        }

        /// <summary>
        /// SQLのエラーログを作成します。
        /// </summary>
        /// <param name="e">SQLの例外</param>
        private static void WriteAPLogSqlException(SqlException e)
        {

            APLog.Print(typeof(SqlApplyOldDatabaseSetting).Name, APLog.LogLevel.Debug, "WriteAPLogSqlException()");

            StringBuilder error = new StringBuilder();
            // The full exception text comes first, followed by each server error.
            error.Append(e.ToString());

            // Every entry in Errors is appended, because one SqlException can carry several server
            // messages.
            for (int index = 0; index < e.Errors.Count; index++)
            {
                // Entries are joined with "|" so they all fit in one log line.
                error.Append("|").Append(e.Errors[index].ToString());
            }

            APLog.Print(typeof(SqlApplyOldDatabaseSetting).Name, APLog.LogLevel.Error, "WriteAPLogSqlException() " + error.ToString());

        }

        /// <summary>
        /// テーブルスキーマXMLを読取メソッド（テーブルのスキーマ情報を読込）
        /// </summary>
        private void ReadTableSchemeXML()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "ReadTableSchemeXML()");

            // GetTableOrder must run before the other two readers, because both walk
            // _arrayTableName.
            XmlDocument oXml = new XmlDocument();
            // A missing or malformed file throws here, before _retValue is set and before any
            // database work begins.
            oXml.Load(_xmlFilePath);

            //テーブルの順序を取得
            GetTableOrder(oXml);
            //指定テーブルの情報を取得
            GetTableSchemeColumnInfo(oXml);
            //テーブルに追加する情報を取得
            GetTableSchemeAddRows(oXml);
        }

        /// <summary>
        /// テーブルの順序を取得するメソッド
        /// </summary>
        /// <param name="reader">xmlDocumentオブジェクト</param>
        private void GetTableOrder(XmlDocument reader)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "GetTableOrder()");

            // Only the first tableOrder element is used.
            XmlNodeList orderList = reader.GetElementsByTagName("tableOrder");
            // tableScheme.xml must contain a tableOrder element. Without one, orderList[0] is null
            // and the next line throws.
            XmlElement orderElm = (XmlElement)orderList[0];
            // GetElementsByTagName finds tableName elements at any depth under tableOrder.
            XmlNodeList tableOrder = orderElm.GetElementsByTagName("tableName");
            _arrayTableName = new string[tableOrder.Count];
            for (int i = 0; i < tableOrder.Count; i++)
            {
                XmlElement Elm = (XmlElement)tableOrder.Item(i);

                // The order of elements in the file becomes the dump, delete and replay order.
                _arrayTableName[i] = Elm.GetAttribute("name");
            }
        }

        /// <summary>
        /// 指定テーブルの追加情報を取得するメソッド
        /// </summary>
        /// <param name="reader">xmlDocumentオブジェクト</param>
        private void GetTableSchemeColumnInfo(XmlDocument reader)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "GetTableSchemeColumnInfo()");

            Collection<AddColumnData> _setColumnData = null;

            // Every table element in the document is searched again for each listed table.
            XmlNodeList tableList = reader.GetElementsByTagName("table");

            for (int i = 0; i < _arrayTableName.Length; i++)
            {
                //該当テーブル向けの追加Column情報

                #region XMLの該当テーブル抽出ロジック
                if (tableList != null && 0 < tableList.Count)
                {
                    for (int t_count = 0; t_count < tableList.Count; t_count++)
                    {
                        XmlElement tableName = (XmlElement)tableList.Item(t_count);

                        // For example, with table name=T_X containing lineup name=L containing
                        // column elements, and BackupDBLineup set to L, those columns are stored
                        // under T_X.
                        if (tableName.GetAttribute("name").Equals(_arrayTableName[i]))
                        {
                            XmlNodeList lineupList = tableName.GetElementsByTagName("lineup");

                            if (lineupList != null && 0 < lineupList.Count)
                            {
                                for (int l_count = 0; l_count < lineupList.Count; l_count++)
                                {
                                    XmlElement Lineup = (XmlElement)lineupList.Item(l_count);

                                    // Only the lineup whose name equals BackupDBLineup is used, so
                                    // set that property before applying. If no lineup matches, the
                                    // table gets no extra columns.
                                    if (Lineup.GetAttribute("name").Equals(_backupDBLineup))
                                    {
                                        // AddColumnData is a struct, so each Add stores a copy.
                                        // Reusing col across columns does not overwrite earlier
                                        // entries.
                                        AddColumnData col = new AddColumnData();

                                        XmlNodeList columnList = Lineup.GetElementsByTagName("column");

                                        if (columnList != null && 0 < columnList.Count)
                                        {
                                            // Created fresh for each matching lineup. If two table
                                            // elements or lineups match, the later list replaces
                                            // the earlier one.
                                            _setColumnData = new Collection<AddColumnData>();
                                            for (int c_count = 0; c_count < columnList.Count; c_count++)
                                            {
                                                XmlElement columnName = (XmlElement)columnList.Item(c_count);

                                                col.columnName = columnName.GetAttribute("name");
                                                col.columnValue = columnName.GetAttribute("value");
                                                // The type decides quoting later. Only "int" stays
                                                // unquoted.
                                                col.columnType = columnName.GetAttribute("type");

                                                _setColumnData.Add(col);

                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                #endregion

                if (_setColumnData != null && 0 < _setColumnData.Count)
                {
                    // A table name listed twice in tableOrder makes Dictionary.Add throw
                    // ArgumentException.
                    _dicTableScchemeColumnInfoData.Add(_arrayTableName[i], _setColumnData);
                }

                // Reset so a table without a matching lineup does not inherit the previous table's
                // columns.
                _setColumnData = null;
            }


        }

        /// <summary>
        /// テーブルに追加する情報を取得するメソッド
        /// </summary>
        /// <param name="reader">xmlDocumentオブジェクト</param>
        private void GetTableSchemeAddRows(XmlDocument reader)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "GetTableSchemeAddRows()");

            Collection<Collection<AddColumnData>> _sotrgeAddRows = null;
            // Replaced for each addRow, so each stored row has its own collection.
            Collection<AddColumnData> _setColumnData = new Collection<AddColumnData>();
            AddColumnData col = new AddColumnData();

            XmlNodeList tableList = reader.GetElementsByTagName("table");

            for (int i = 0; i < _arrayTableName.Length; i++)
            {
                //該当テーブル向けの追加Column情報

                #region XMLの該当テーブル抽出ロジック
                if (tableList != null && 0 < tableList.Count)
                {
                    for (int t_count = 0; t_count < tableList.Count; t_count++)
                    {
                        XmlElement tableName = (XmlElement)tableList.Item(t_count);

                        if (tableName.GetAttribute("name").Equals(_arrayTableName[i]))
                        {
                            XmlNodeList lineupList = tableName.GetElementsByTagName("lineup");

                            if (lineupList != null && 0 < lineupList.Count)
                            {
                                for (int l_count = 0; l_count < lineupList.Count; l_count++)
                                {
                                    XmlElement Lineup = (XmlElement)lineupList.Item(l_count);

                                    // Each addRow under the matching lineup becomes one row to
                                    // insert. Its row elements are that row's columns.
                                    if (Lineup.GetAttribute("name").Equals(_backupDBLineup))
                                    {
                                        // Each addRow element holds one row, whose row child
                                        // elements are its columns.
                                        XmlNodeList columnList = Lineup.GetElementsByTagName("addRow");

                                        if (columnList != null && 0 < columnList.Count)
                                        {
                                            // Created fresh for each matching lineup. A later
                                            // matching lineup replaces the rows of an earlier one.
                                            _sotrgeAddRows = new Collection<Collection<AddColumnData>>();

                                            for (int row_count = 0; row_count < columnList.Count; row_count++)
                                            {
                                                XmlElement rowName = (XmlElement)columnList.Item(row_count);
                                                // For example, an addRow with rows (ID, 1, int) and
                                                // (N, a, text) gives one default row inserted as
                                                // ID=1 and N='a'.
                                                XmlNodeList cols = rowName.GetElementsByTagName("row");
                                                // An addRow with no row children is skipped and adds
                                                // no row.
                                                if (cols != null && 0 < cols.Count)
                                                {

                                                    _setColumnData = new Collection<AddColumnData>();
                                                    for (int col_count = 0; col_count < cols.Count; col_count++)
                                                    {
                                                        // A new struct for each column, so every entry
                                                        // starts with no values carried over.
                                                        col = new AddColumnData();
                                                        XmlElement columnName = (XmlElement)cols.Item(col_count);

                                                        col.columnName = columnName.GetAttribute("name");
                                                        col.columnValue = columnName.GetAttribute("value");
                                                        col.columnType = columnName.GetAttribute("type");

                                                        _setColumnData.Add(col);

                                                    }

                                                    _sotrgeAddRows.Add(_setColumnData);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                #endregion

                // Tables without addRow entries get no dictionary key, and AddDefaultNewRows skips
                // them.
                if (_sotrgeAddRows != null && 0 < _sotrgeAddRows.Count)
                {
                    // Each table in tableOrder is added once. A name listed twice makes
                    // Dictionary.Add throw.
                    _dicTableScchemeAddDataRows.Add(_arrayTableName[i], _sotrgeAddRows);
                }

                // Reset so the next table starts without the previous table's rows.
                _sotrgeAddRows = null;
            }


        }
        

        /// <summary>
        /// ライブカメラの最大表示台数を更新するメソッド
        /// </summary>
        public void UpdateLiveMonitorMax(DBConnection connection)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateLiveMonitorMax()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Stays 1 if the UPDATE throws.
            _retValue = 1;
            // A designer-made command shared by this instance. Its parameter is overwritten on
            // each call.
            SqlCommand cmd = sqlUpdataLiveMonitorMax;
            SqlDataReader dr = null;
            // The value comes from LiveMonitorMax, which the caller must set first. It updates
            // every T_MSYSTEM_SETTING row.
            cmd.Parameters["@updataLiveMonitorMax"].Value = _updateLiveMonitorMax;
            cmd.CommandTimeout = TIME_OUT_NUM;
            try
            {

                //戻り値
                dr = connection.ExecQuery(cmd);

                // Set only after ExecQuery returns without throwing.
                _retValue = 0;

            }
            catch (SqlException ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateLiveMonitorMax() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex);
                throw;
            }
            catch (Exception ex)
            {
                //WriteLog
                APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateLiveMonitorMax() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Released on success and on failure.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand sqlGetTableData;
        private System.Data.SqlClient.SqlCommand sqlGetTableColmuns;
        /// <summary>
        /// Has no connection from InitializeComponent. CreateTempDatabase attaches a fresh Master
        /// connection each time.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlCreatTempDatabase;
        private System.Data.SqlClient.SqlCommand sqlCreateRegistryTable;
        /// <summary>
        /// Has no connection from InitializeComponent. DropTempDatabase attaches a fresh Master
        /// connection each time.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlDropTempDatabase;
        private System.Data.SqlClient.SqlCommand SqlUpdateMapImage;
        private System.Data.SqlClient.SqlCommand sqlGetMaxDBVersion;
        private System.Data.SqlClient.SqlCommand sqlUpdataLiveMonitorMax;
        private System.Data.SqlClient.SqlCommand sqlGetAlarmTroubleSound;
        private System.Data.SqlClient.SqlCommand sqlUpdateAlarmTroubleSound;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container, and only when called through Dispose rather
            // than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetTableData = new System.Data.SqlClient.SqlCommand();
            this.sqlGetTableColmuns = new System.Data.SqlClient.SqlCommand();
            this.sqlCreatTempDatabase = new System.Data.SqlClient.SqlCommand();
            this.sqlCreateRegistryTable = new System.Data.SqlClient.SqlCommand();
            this.sqlDropTempDatabase = new System.Data.SqlClient.SqlCommand();
            this.SqlUpdateMapImage = new System.Data.SqlClient.SqlCommand();
            this.sqlGetMaxDBVersion = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdataLiveMonitorMax = new System.Data.SqlClient.SqlCommand();
            this.sqlGetAlarmTroubleSound = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateAlarmTroubleSound = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa;Pa" +
    "ssword=<password>";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetTableData
            // 
            this.sqlGetTableData.CommandText = "SELECT          *\r\nFROM            @tableName";
            this.sqlGetTableData.Connection = this.sqlConnection1;
            this.sqlGetTableData.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@tableName", System.Data.SqlDbType.NVarChar)});
            // 
            // sqlGetTableColmuns
            // 
            this.sqlGetTableColmuns.CommandText = "SELECT          name\r\nFROM            sys.columns\r\nWHERE           (object_id" +
    " = OBJECT_ID(\'N\'@tableName))";
            this.sqlGetTableColmuns.Connection = this.sqlConnection1;
            // 
            // sqlCreatTempDatabase
            // 
            this.sqlCreatTempDatabase.CommandText = "SP_RestoreTempDataBase";
            this.sqlCreatTempDatabase.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCreatTempDatabase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@backUpFilePass", System.Data.SqlDbType.NVarChar),
            new System.Data.SqlClient.SqlParameter("@dataFilePass", System.Data.SqlDbType.NVarChar),
            new System.Data.SqlClient.SqlParameter("@retValue", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCreateRegistryTable
            // 
            this.sqlCreateRegistryTable.CommandText = "SP_CreateRegistryTable";
            this.sqlCreateRegistryTable.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCreateRegistryTable.Connection = this.sqlConnection1;
            this.sqlCreateRegistryTable.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlDropTempDatabase
            // 
            this.sqlDropTempDatabase.CommandText = "SP_DropTempDatabase";
            this.sqlDropTempDatabase.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDropTempDatabase.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // SqlUpdateMapImage
            // 
            this.SqlUpdateMapImage.CommandText = "UPDATE         T_MMAP\r\nSET                MAP_IMAGE = @mapImage\r\nWHERE           (M" +
    "AP_SEQ = @mapSeq)";
            this.SqlUpdateMapImage.Connection = this.sqlConnection1;
            this.SqlUpdateMapImage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@mapImage", System.Data.SqlDbType.Image, 2147483647, "MAP_IMAGE"),
            new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetMaxDBVersion
            // 
            this.sqlGetMaxDBVersion.CommandText = "SELECT          MAX(DB_VERSION) AS MAX_DB_VERSION\r\nFROM            T_MVERSI" +
    "ON";
            this.sqlGetMaxDBVersion.Connection = this.sqlConnection1;
            // 
            // sqlUpdataLiveMonitorMax
            // 
            this.sqlUpdataLiveMonitorMax.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                LIVE_MONITOR_MAX = @upd" +
    "ataLiveMonitorMax";
            this.sqlUpdataLiveMonitorMax.Connection = this.sqlConnection1;
            this.sqlUpdataLiveMonitorMax.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@updataLiveMonitorMax", System.Data.SqlDbType.Int, 4, "LIVE_MONITOR_MAX")});
            // 
            // sqlGetAlarmTroubleSound
            // 
            this.sqlGetAlarmTroubleSound.CommandText = "SELECT          ALARM_SOUND_OUT_FLG, TROUBLE_SOUND_OUT_FLG\r\nFROM            " +
    "T_MSYSTEM_SETTING";
            this.sqlGetAlarmTroubleSound.Connection = this.sqlConnection1;
            // 
            // sqlUpdateAlarmTroubleSound
            // 
            this.sqlUpdateAlarmTroubleSound.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                ALARM_BUZZER_COUNT" +
    " = @alarmCount, \r\n                      TROUBLE_BUZZER_COUNT = @troubleCount";
            this.sqlUpdateAlarmTroubleSound.Connection = this.sqlConnection1;
            this.sqlUpdateAlarmTroubleSound.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@alarmCount", System.Data.SqlDbType.TinyInt, 1, "ALARM_BUZZER_COUNT"),
            new System.Data.SqlClient.SqlParameter("@troubleCount", System.Data.SqlDbType.TinyInt, 1, "TROUBLE_BUZZER_COUNT")});

        }
        #endregion

    }
}

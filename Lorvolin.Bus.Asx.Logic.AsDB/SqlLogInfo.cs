/*
 * Reads, counts, inserts and trims rows of the T_TLOG_INFO log table for one log status, passing
 * every query through a caller-supplied DBConnection. Callers fill DataLogInfoModel (and
 * DataLogMaxCountModel for trimming) before calling, and the read methods then replace
 * LogInfoModels with freshly built LogInfoModel objects and overwrite DataLogInfoModel.LogCount
 * with a capped row count. Most SQL text is assembled at call time on shared SqlCommand objects:
 * the dates are bound as parameters, while status and TOP limits are written into the text.
 * Inserts go through the designer-built sqlAddLogInfo command and are retried on SQL timeouts.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ情報書込み/読込み操作用のデータプロバイダ
    /// </summary>
    public class SqlLogInfo : Component
    {
        /// <summary>
        /// タイムアウトエラー再実行回数
        /// </summary>
        private const int RETRY_COUNT = 18;
        /// <summary>
        /// タイムアウトエラー番号
        /// </summary>
        private const int TIMEOUT_ERR_NO = -2;

        /// <summary>
        /// Connection object for every designer-built command except sqlAddLogInfo; queries are
        /// actually run through the DBConnection argument of each method.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand sqlGetLogCount;
        private System.Data.SqlClient.SqlCommand sqlDeleteLogInfo;
        private System.Data.SqlClient.SqlCommand sqlInsertLogInfo;
        /// <summary>
        /// Shared by LogInfoExecTrans, GapLogInfoExecTrans and SettingLogInfoExecTrans, each of
        /// which clears its parameters and overwrites its CommandText before running it.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectLogInfo;
        /// <summary>
        /// Shared by both count methods; it is a separate object from sqlSelectLogInfo, so clearing
        /// it does not remove the date parameters already added for the row query.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlSelectLogCount;
        private System.Data.SqlClient.SqlCommand sqlGetSettingLogInfo;
        private System.Data.SqlClient.SqlCommand sqlGetSettingLogCount;
        /// <summary>
        /// Insert command whose text comes from the component resources and whose parameters are
        /// all created once in InitializeComponent; RegisterLogInfoExecTrans only assigns their
        /// values.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlAddLogInfo;
        private System.Data.SqlClient.SqlConnection sqlConnection2;

#region プロパティ
        /// <summary>
        /// Replaced by a new collection on each read call, so a reference taken before a call keeps
        /// the earlier results.
        /// </summary>
        private Collection<LogInfoModel> _logInfoModels;
        /// <summary>ログ情報モデルコレクション</summary>
        public Collection<LogInfoModel> LogInfoModels
        {
            // Any collection may be stored here, but the next read method discards it.
            set
            {
                this._logInfoModels = value;
            }
            get
            {
                return this._logInfoModels;
            }
        }

        /// <summary>
        /// Created on first read of DataLogInfoModel, so the property never returns null; setting
        /// it to null makes the next get create a fresh empty model.
        /// </summary>
        private LogInfoModel _dataLogInfoModel;
        /// <summary>ログ情報データモデル</summary>
        public LogInfoModel DataLogInfoModel
        {
            get
            {
                if (_dataLogInfoModel == null)
                {
                    _dataLogInfoModel = new LogInfoModel();
                }
                return this._dataLogInfoModel;
            }
            set
            {
                this._dataLogInfoModel = value;
            }
        }

        /// <summary>
        /// Lazily created in the same way as the log info model; DeleteLogInfoExecTrans reads
        /// DeleteLogCount from it.
        /// </summary>
        private LogMaxCountModel _logMaxCountModel;
        /// <summary>ログ最大件数データモデル</summary>
        public LogMaxCountModel DataLogMaxCountModel
        {
            get
            {
                if (_logMaxCountModel == null)
                {
                    _logMaxCountModel = new LogMaxCountModel();
                }
                return this._logMaxCountModel;
            }
            set
            {
                this._logMaxCountModel = value;
            }
        }
#endregion ﾌﾟﾛﾊﾟﾃｨ

        /// <summary>
        /// Holds the result of the GetLogCount(DBConnection) overload; it is reset to 0 at the
        /// start of each call, so it stays 0 when the query returns no row or throws.
        /// </summary>
        private int _registerLogCount;
        /// <summary>登録されているログ件数</summary>
        public int RegisterLogCount
        {
            set
            {
                this._registerLogCount = value;
            }
            get
            {
                return this._registerLogCount;
            }
        }

        #region コンストラクタ
        /// <summary>
        /// 標準のコンストラクタ
        /// </summary>
        public SqlLogInfo()
        {
            //コンポーネントの初期化(ﾃﾞｻﾞｲﾅで自動作成)
            InitializeComponent();
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// ログ情報取得 同一コネクション上, Transaction無し
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        public void LogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.LogInfoExecTrans()");
            // Reuses the shared select command, so its state from a previous call has to be reset
            // here.
            SqlCommand command = this.sqlSelectLogInfo;
            // A leftover @selectStartPeliod parameter from an earlier call would clash with the
            // one added below, so old parameters are removed first.
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SearchDateTimeを指定していないときはSQL条件式からは外す
            string whereSqlSearchDate;
            // 検索日付が指定されているかどうか
            DateTime MaxDatetime = Convert.ToDateTime("9999/12/31 23:59:59");
            // Reading the property here also creates the model if needed, which is what makes the
            // direct _dataLogInfoModel field access further down non-null. A StartDate equal to
            // the 9999/12/31 23:59:59 sentinel means no date range: only the status filter is
            // used.
            if (DataLogInfoModel.StartDate != MaxDatetime)
            {
                command.Parameters.Add("@selectStartPeliod", SqlDbType.DateTime).Value = DataLogInfoModel.StartDate;
                command.Parameters.Add("@selectEndPeriod", SqlDbType.DateTime).Value = DataLogInfoModel.EndDate;
                // Start is inclusive and end exclusive; the trailing AND joins this fragment to
                // the LOG_STATUS condition appended below.
                whereSqlSearchDate = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME < @selectEndPeriod AND";
            }
            else
            {
                whereSqlSearchDate = string.Empty;
            }

            // 検索結果表示件数のための件数カウント
            this._dataLogInfoModel.LogCount = GetLogCount(connection, this.DataLogInfoModel.LogCount, this.DataLogInfoModel.LogStatus, this.DataLogInfoModel.StartDate, this.DataLogInfoModel.EndDate);
            // MaxNumber and LogStatus are written into the SQL text as numbers, so only the two
            // dates travel as parameters. Rows come newest first by SEARCH_DATETIME, with LOG_SEQ
            // breaking ties. Example with no date range, MaxNumber 100 and LogStatus 1: SELECT TOP
            // 100 ... WHERE  LOG_STATUS = 1 ORDER BY SEARCH_DATETIME DESC, LOG_SEQ DESC.
            string baseLogVariableSqlMsg2 =
                "SELECT TOP "
                + Convert.ToString(this.DataLogInfoModel.MaxNumber)
                + " LOG_SEQ,REP_FLG,INC_DATETIME,LOG_INFO,EQUIPMENT_ID,CAMERA_ID ,SUMMER_FLG,TIME_ZONE,DISP_EQUIPMENT_NAME,DISP_CAMERA_NAME,DISP_USER_ID,SCREEN_ID ,SEARCH_DATETIME FROM T_TLOG_INFO  WHERE "
                + whereSqlSearchDate
                + " LOG_STATUS = "
                + Convert.ToString(this.DataLogInfoModel.LogStatus)
                + " ORDER BY SEARCH_DATETIME DESC, LOG_SEQ DESC";

            // Checked before CommandText is assigned or anything runs, although GetLogCount above
            // has already received the same argument.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            command.CommandText = baseLogVariableSqlMsg2;

            // The row list is rebuilt from scratch, so an empty result leaves an empty collection
            // rather than the previous rows.
            SqlDataReader _sqldr = connection.ExecQuery(command);
            this._logInfoModels = new Collection<LogInfoModel>();
            if (_sqldr.HasRows)
            {
                while ( _sqldr.Read())
                {
                    LogInfoModel logInfoModel = new LogInfoModel();
                    // The direct casts require every mapped column to be non-null and of exactly
                    // the cast type; a DBNull or a different numeric type throws
                    // InvalidCastException and stops the loop.
                    logInfoModel.LogSeq = (int)_sqldr["LOG_SEQ"];
                    logInfoModel.RepFlag = (bool)_sqldr["REP_FLG"];
                    logInfoModel.OutbreakTime = Convert.ToDateTime(_sqldr["INC_DATETIME"]);
                    logInfoModel.LogContents = (string)_sqldr["LOG_INFO"];
                    logInfoModel.DispUserId = (string)_sqldr["DISP_USER_ID"];
                    logInfoModel.DispEquipmentName = (string)_sqldr["DISP_EQUIPMENT_NAME"];
                    logInfoModel.DispCameraName = (string)_sqldr["DISP_CAMERA_NAME"];
                    logInfoModel.EquipmentId = (int)_sqldr["EQUIPMENT_ID"];
                    logInfoModel.CameraId = (int)_sqldr["CAMERA_ID"];
                    logInfoModel.SummerTimesFlag = (bool)_sqldr["SUMMER_FLG"];
                    logInfoModel.TimeZone = (int)_sqldr["TIME_ZONE"];
                    logInfoModel.ScreenId = (string)_sqldr["SCREEN_ID"];
                    logInfoModel.SearchDateTime = Convert.ToDateTime(_sqldr["SEARCH_DATETIME"]);
                    this._logInfoModels.Add(logInfoModel);
                }
            }

            // The reader must be closed before the same connection can open another reader.
            _sqldr.Close();
        }

        /// <summary>
        /// ギャップ間ログ情報取得 同一コネクション上, Transaction無し
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        public void GapLogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.GapLogInfoExecTrans()");
            // Uses the same shared select command as LogInfoExecTrans, so parameters from that
            // method are cleared here even though this query binds none.
            SqlCommand command = this.sqlSelectLogInfo;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }
            // 先頭n件のログ情報を取得するSQL文作成
            string baseLogVariableSqlMsg = "SELECT T.LOG_SEQ, T.REP_FLG, T.INC_DATETIME, T.LOG_INFO, T.EQUIPMENT_ID, T.CAMERA_ID, T.SUMMER_FLG, T.TIME_ZONE, T.DISP_EQUIPMENT_NAME, T.DISP_CAMERA_NAME, T.DISP_USER_ID, T.SCREEN_ID, T.SEARCH_DATETIME FROM (SELECT TOP "
                + Convert.ToString(this.DataLogInfoModel.LogCount)
                + " LOG_SEQ,REP_FLG,INC_DATETIME,LOG_INFO,EQUIPMENT_ID,CAMERA_ID ,SUMMER_FLG,TIME_ZONE,DISP_EQUIPMENT_NAME,DISP_CAMERA_NAME,DISP_USER_ID,SCREEN_ID ,SEARCH_DATETIME FROM T_TLOG_INFO WHERE LOG_STATUS = "
                + Convert.ToString(this.DataLogInfoModel.LogStatus)
                + " ORDER BY SEARCH_DATETIME DESC, LOG_SEQ DESC) T";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            command.CommandText = baseLogVariableSqlMsg;

            SqlDataReader _sqldr = connection.ExecQuery(command);

            // Copies the sequence numbers the caller already holds; LogSequences must be non-null,
            // and the direct field access depends on DataLogInfoModel having been read above.
            System.Collections.Generic.List<int> lSequences = new System.Collections.Generic.List<int>();
              for (int i = 0; i < this._dataLogInfoModel.LogSequences.Length; i++)
              {
                lSequences.Add(this._dataLogInfoModel.LogSequences[i]);
              }
            this._logInfoModels = new Collection<LogInfoModel>();
            // Unlike the other read methods there is no HasRows check; Read simply returns false
            // at once on an empty result.
            while (_sqldr.Read())
              {
                // Skips rows whose LOG_SEQ is already in LogSequences, so the collection ends up
                // holding only the recent rows the caller does not have. Example: LogCount 5 and
                // LogSequences {10,11} with newest rows 12,11,10,9,8 keeps 12, 9 and 8.
                if (!lSequences.Contains((int)_sqldr["LOG_SEQ"]))
                {
                LogInfoModel logInfoModel = new LogInfoModel();
                logInfoModel.LogSeq = (int)_sqldr["LOG_SEQ"];
                logInfoModel.RepFlag = (bool)_sqldr["REP_FLG"];
                logInfoModel.OutbreakTime = Convert.ToDateTime(_sqldr["INC_DATETIME"]);
                logInfoModel.LogContents = (string)_sqldr["LOG_INFO"];
                logInfoModel.DispUserId = (string)_sqldr["DISP_USER_ID"];
                logInfoModel.DispEquipmentName = (string)_sqldr["DISP_EQUIPMENT_NAME"];
                logInfoModel.DispCameraName = (string)_sqldr["DISP_CAMERA_NAME"];
                logInfoModel.EquipmentId = (int)_sqldr["EQUIPMENT_ID"];
                logInfoModel.CameraId = (int)_sqldr["CAMERA_ID"];
                logInfoModel.SummerTimesFlag = (bool)_sqldr["SUMMER_FLG"];
                logInfoModel.TimeZone = (int)_sqldr["TIME_ZONE"];
                logInfoModel.ScreenId = (string)_sqldr["SCREEN_ID"];
                logInfoModel.SearchDateTime = Convert.ToDateTime(_sqldr["SEARCH_DATETIME"]);
                this._logInfoModels.Add(logInfoModel);
              }
            }

            // Frees the connection for the next reader, as in the other read methods.
            _sqldr.Close();
        }
        
        /// <summary>
        /// 設定ログ情報取得 同一コネクション上, Transaction無し
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        public void SettingLogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.SettingLogInfoExecTrans()");
            SqlCommand command = this.sqlSelectLogInfo;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SearchDateTimeを指定していないときはSQL条件式からは外す
            string whereSqlSearchDate;
            // 検索日付が指定されているかどうか
            DateTime MaxDatetime = Convert.ToDateTime("9999/12/31 23:59:59");
            // Same sentinel test as LogInfoExecTrans; the StartDate value decides whether the date
            // range applies at all.
            if (DataLogInfoModel.StartDate != MaxDatetime)
            {
                command.Parameters.Add("@selectStartPeliod", SqlDbType.DateTime).Value = DataLogInfoModel.StartDate;
                command.Parameters.Add("@selectEndPeriod", SqlDbType.DateTime).Value = DataLogInfoModel.EndDate;
                // Differs from LogInfoExecTrans only in using <= for the end, so rows stamped
                // exactly at EndDate are included.
                whereSqlSearchDate = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME <= @selectEndPeriod AND";
            }
            else
            {
                whereSqlSearchDate = string.Empty;
            }


            // Uses GetSettingLogCount, whose end bound is also inclusive, so the count matches the
            // row query built below; LogCount is again both cap and result.
            this._dataLogInfoModel.LogCount = GetSettingLogCount(connection, this.DataLogInfoModel.LogCount, this.DataLogInfoModel.LogStatus, this.DataLogInfoModel.StartDate, this.DataLogInfoModel.EndDate);                    // 件数取得
            // Same column list, ordering and TOP MaxNumber as LogInfoExecTrans; only the date
            // fragment differs.
            string baseLogVariableSqlMsg2 =
                "SELECT TOP "
                + Convert.ToString(this.DataLogInfoModel.MaxNumber)
                + " LOG_SEQ,REP_FLG,INC_DATETIME,LOG_INFO,EQUIPMENT_ID,CAMERA_ID ,SUMMER_FLG,TIME_ZONE,DISP_EQUIPMENT_NAME,DISP_CAMERA_NAME,DISP_USER_ID,SCREEN_ID ,SEARCH_DATETIME FROM T_TLOG_INFO  WHERE "
                + whereSqlSearchDate
                + " LOG_STATUS = "
                + Convert.ToString(this.DataLogInfoModel.LogStatus)
                + " ORDER BY SEARCH_DATETIME DESC, LOG_SEQ DESC";
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            command.CommandText = baseLogVariableSqlMsg2;
            // Rows are mapped with the same casts and non-null requirements as in
            // LogInfoExecTrans.
            SqlDataReader _sqldr = connection.ExecQuery(command);

            this._logInfoModels = new Collection<LogInfoModel>();
            if (_sqldr.HasRows)
            {
                while (_sqldr.Read())
                {
                    LogInfoModel logInfoModel = new LogInfoModel();
                    logInfoModel.LogSeq = (int)_sqldr["LOG_SEQ"];
                    logInfoModel.RepFlag = (bool)_sqldr["REP_FLG"];
                    logInfoModel.OutbreakTime = Convert.ToDateTime(_sqldr["INC_DATETIME"]);
                    logInfoModel.LogContents = (string)_sqldr["LOG_INFO"];
                    logInfoModel.DispUserId = (string)_sqldr["DISP_USER_ID"];
                    logInfoModel.DispEquipmentName = (string)_sqldr["DISP_EQUIPMENT_NAME"];
                    logInfoModel.DispCameraName = (string)_sqldr["DISP_CAMERA_NAME"];
                    logInfoModel.EquipmentId = (int)_sqldr["EQUIPMENT_ID"];
                    logInfoModel.CameraId = (int)_sqldr["CAMERA_ID"];
                    logInfoModel.SummerTimesFlag = (bool)_sqldr["SUMMER_FLG"];
                    logInfoModel.TimeZone = (int)_sqldr["TIME_ZONE"];
                    logInfoModel.ScreenId = (string)_sqldr["SCREEN_ID"];
                    logInfoModel.SearchDateTime = Convert.ToDateTime(_sqldr["SEARCH_DATETIME"]);
                    this._logInfoModels.Add(logInfoModel);
                }
            }
            // Needed before the connection can run another reader.
            _sqldr.Close();
        }
        
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンテナにコンポーネントを登録するコンストラクタ
        /// </summary>
        /// <param name="container">IContainer</param>
        public SqlLogInfo(IContainer container)
        {
            // The container is checked before InitializeComponent, so a null argument leaves no
            // commands created.
            if (container == null)
            {
                throw (new ArgumentNullException("container"));
            }
            ///
            /// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
            container.Add(this);
            // Builds the connections and commands after the component has been registered with the
            // container.
            InitializeComponent();
        }
        #endregion
        
        #region SQLServerDB更新系

        /// <summary>
        /// ログ情報新規登録
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        /// <remarks>T_TLOG_INFOに対してINSERT文を発行</remarks>
        public void RegisterLogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.RegisterLogInfoExecTrans()");
            // Empty contents and unresolved equipment, camera and user names are stored as "--",
            // while ids default to 0.
            string logVariable = "--";
            string logEquipmentName = "--";
            string logCameraName = "--";
            // Always assigned below: from the model when it has a user name, otherwise from the
            // lookup.
            string logUserName = null;
            string logScreenId = null;
            int logEquipmentId = 0;
            int logCameraId = 0;
            int logUserSeq = 0;
            int logTimeZone = 0;
            int messageId = 0;
            int categoryDiv = 0;
            bool logSummerFlag = false;

            // DateTime型(OutbreakTime,LocalLogSearchTime)はランタイムパラメータ化して値をセットする
            AsDateTime serchDataTime;

            SqlDataReader tmpSqldr = null;
            SqlCommand command = this.sqlAddLogInfo;
            // The status picks the time-setting branch below and is also stored as the @logStatus
            // TinyInt value.
            int logStatus = this.DataLogInfoModel.LogStatus;
            // LogContents must be non-null; an empty string keeps the "--" placeholder.
            if (this.DataLogInfoModel.LogContents.Length != 0)
            {
                logVariable = this.DataLogInfoModel.LogContents;
            }
            if (this.DataLogInfoModel.LogEquipmentSeq != 0)
            {
                logEquipmentId = this.DataLogInfoModel.LogEquipmentSeq;
            }
            if (this.DataLogInfoModel.LogCameraSeq != 0)
            {
                logCameraId = this.DataLogInfoModel.LogCameraSeq;
            }
            // The user sequence is copied only when no user name was given; when a name is present
            // the sequence stays 0 and the name is used directly.
            if (string.IsNullOrEmpty(this.DataLogInfoModel.LogUserName) && this.DataLogInfoModel.LogUserSeq != 0)
            {
                logUserSeq = this.DataLogInfoModel.LogUserSeq;
            }

            // カメラ情報取得
            Camera cam = new Camera();
            DataTable dt;
            // A camera id of 0 or less skips the lookup; on ErrorCode.OK the first row's
            // CAMERA_NAME is passed through DBCommon.ConvertSingleQuote, otherwise "--" remains.
            if (logCameraId > 0 && cam.GetCameraInfo(logCameraId, out dt) == ErrorCode.OK)
            {
                logCameraName =
                    DBCommon.ConvertSingleQuote(System.Convert.ToString(dt.Rows[0]["CAMERA_NAME"]));
            }
            // 録画装置情報取得
            EquipmentInfo sqlEqInfo = new EquipmentInfo();
            DataTable dtt;
            // The equipment name follows the same rule: looked up only for ids above 0, first row
            // on ErrorCode.OK, "--" otherwise.
            if (logEquipmentId > 0 && sqlEqInfo.GetEquipmentInfo(logEquipmentId, out dtt) == ErrorCode.OK)
            {
                logEquipmentName =
                    DBCommon.ConvertSingleQuote(System.Convert.ToString(dtt.Rows[0]["EQUIPMENT_NAME"]));
            }
            // ユーザ名が指定されていない場合
            if (string.IsNullOrEmpty(this.DataLogInfoModel.LogUserName))
            {
                // ユーザ情報取得
                SqlUser.GetUserName(connection, logUserSeq, out logUserName);

                // Reading Length requires GetUserName to return a non-null string.
                if (logUserName.Length < 1)
                {
                    logUserName = "--";
                }
                else
                {
                    logUserName = DBCommon.ConvertSingleQuote(logUserName);
                }
            }
            else
            {
                // A user name supplied by the caller is stored unchanged, without going through
                // ConvertSingleQuote.
                logUserName = this.DataLogInfoModel.LogUserName;
            }

            logSummerFlag = this.DataLogInfoModel.SummerTimesFlag;
            logTimeZone = this.DataLogInfoModel.TimeZone;
            // ScreenId is the only caller-supplied field passed through ConvertSingleQuote here.
            logScreenId = DBCommon.ConvertSingleQuote(this.DataLogInfoModel.ScreenId);
            if (this.DataLogInfoModel.MessageId != 0)
            {
                messageId = this.DataLogInfoModel.MessageId;
            }

            if (this.DataLogInfoModel.CategoryDiv != 0)
            {
                categoryDiv = this.DataLogInfoModel.CategoryDiv;
            }

            // Every branch, including both halves of the LOG_SYSTEM test, assigns the same two
            // values: OutbreakTime as given, and a search time taken from the local time that
            // AsDateTime builds from OutbreakTime, the time zone and the summer flag.
            switch (logStatus)
            {
                case (int)APLog.LOG_STATUS.LOG_OPERATION:
                case (int)APLog.LOG_STATUS.LOG_ERROR:
                    command.Parameters["@logOutbreakTime"].Value = this.DataLogInfoModel.OutbreakTime;
                    serchDataTime = new AsDateTime(
                            this.DataLogInfoModel.OutbreakTime
                            , logTimeZone
                            , logSummerFlag
                            );

                    // Formatting with yyyy/MM/dd HH:mm:ss and parsing the string back drops
                    // fractional seconds. Example: a local time of 10:15:30.742 is stored as
                    // 10:15:30.
                    command.Parameters["@logSerchDatetime"].Value
                        = System.Convert.ToDateTime(serchDataTime.LocalTime.ToString
                            ("yyyy/MM/dd HH:mm:ss"));
                    break;
                case (int)APLog.LOG_STATUS.LOG_SYSTEM:
                    DateTime dt2 = this.DataLogInfoModel.OutbreakTime;
                    // Both branches of this test assign identical values, so a MaxValue
                    // OutbreakTime is stored the same way as any other time.
                    if (dt2.Equals(DateTime.MaxValue))
                    {
                        command.Parameters["@logOutbreakTime"].Value = this.DataLogInfoModel.OutbreakTime;
                        serchDataTime = new AsDateTime(
                            this.DataLogInfoModel.OutbreakTime
                            , logTimeZone
                            , logSummerFlag
                            );

                        command.Parameters["@logSerchDatetime"].Value
                            = System.Convert.ToDateTime(serchDataTime.LocalTime.ToString
                            ("yyyy/MM/dd HH:mm:ss"));
                    }
                    else
                    {
                        command.Parameters["@logOutbreakTime"].Value = this.DataLogInfoModel.OutbreakTime;
                        serchDataTime = new AsDateTime(
                            this.DataLogInfoModel.OutbreakTime
                            , logTimeZone
                            , logSummerFlag
                            );

                        command.Parameters["@logSerchDatetime"].Value
                            = System.Convert.ToDateTime(serchDataTime.LocalTime.ToString
                            ("yyyy/MM/dd HH:mm:ss"));
                    }
                    break;
                default:
                    command.Parameters["@logOutbreakTime"].Value = this.DataLogInfoModel.OutbreakTime;
                    serchDataTime = new AsDateTime(
                        this.DataLogInfoModel.OutbreakTime
                        , logTimeZone
                        , logSummerFlag
                        );

                    command.Parameters["@logSerchDatetime"].Value
                        = System.Convert.ToDateTime(serchDataTime.LocalTime.ToString
                        ("yyyy/MM/dd HH:mm:ss"));
                    break;
            }

            // Values are assigned to the parameters created in InitializeComponent, whose
            // collection is never cleared; each name used here must match one of them or the
            // indexer throws.
            command.Parameters["@logStatus"].Value = logStatus;
            command.Parameters["@logContents"].Value = logVariable;
            command.Parameters["@logEquipmentId"].Value = logEquipmentId;
            command.Parameters["@logCameraId"].Value = logCameraId;
            command.Parameters["@logEquipmentName"].Value = logEquipmentName;
            command.Parameters["@logCameraName"].Value = logCameraName;
            command.Parameters["@logUserId"].Value = logUserName;
            command.Parameters["@logSummerFlag"].Value = logSummerFlag;
            command.Parameters["@logTimeZone"].Value = logTimeZone;
            command.Parameters["@logScreenId"].Value = logScreenId;
            command.Parameters["@messageId"].Value = messageId;
            command.Parameters["@categoryDiv"].Value = categoryDiv;
            // Each attempt may run for 10 seconds, so with RETRY_COUNT 18 the loop allows up to 19
            // attempts, about 190 seconds of timeouts, before giving up.
            command.CommandTimeout = 10;

            // Checked after all values are prepared but before the first insert attempt.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The loop runs from 0 through RETRY_COUNT inclusive; a successful attempt breaks out
            // at once.
            for (int i = 0; i <= RETRY_COUNT; i++)
            {
                try
                {
                    APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.RegisterLogInfoExecTrans() ★ST-871対応 ログ書き込み実行:" + i + "回目");
                    // The insert is run through ExecQuery, so a reader comes back and is closed in
                    // the finally block below.
                    tmpSqldr = connection.ExecQuery(command);
                    break;
                }
                catch (SqlException ex)
                {
                    // Only error number -2 (a client timeout) is retried; any other SqlException
                    // leaves the loop on the first failure.
                    if (ex.Number == TIMEOUT_ERR_NO)
                    {
                        // On the last attempt the values are logged pipe-separated before
                        // rethrowing; the empty field between time zone and screen id stands where
                        // the search time would go.
                        if (i == RETRY_COUNT)
                        {
                            StringBuilder exLogBuilder = new StringBuilder();
                            exLogBuilder.Append(ex.Message);
                            exLogBuilder.Append("|" + logStatus);
                            exLogBuilder.Append("|" + logVariable);
                            exLogBuilder.Append("|" + logEquipmentId);
                            exLogBuilder.Append("|" + logCameraId);
                            exLogBuilder.Append("|" + logEquipmentName);
                            exLogBuilder.Append("|" + logCameraName);
                            exLogBuilder.Append("|" + logUserName);
                            exLogBuilder.Append("|" + logSummerFlag);
                            exLogBuilder.Append("|" + logTimeZone);
                            exLogBuilder.Append("|");
                            exLogBuilder.Append("|" + logScreenId);
                            exLogBuilder.Append("|" + messageId);
                            exLogBuilder.Append("|" + categoryDiv);
                            APLog.Print("AsDB", APLog.LogLevel.ERR, "SqlLogInfo.RegisterLogInfoExecTrans() ex=" + exLogBuilder);
                            throw; // リトライ上限に達してエラーなので再度throw
                        }
                        else
                        {
                            // Moves on to the next attempt with the same parameter values and no
                            // delay.
                            continue;  // タイムアウトエラーだったので継続
                        }
                    }
                    else
                    {
                        // タイムアウトエラー以外だったのでそのままthrow
                        APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.RegisterLogInfoExecTrans() ★ST-871対応 タイムアウト以外のDBエラー ex=" + ex);
                        throw;
                    }
                }
                finally
                {
                    // tmpSqldr is assigned only when ExecQuery succeeds, so it is null on every
                    // failed attempt and closing is skipped.
                    if (tmpSqldr != null)
                    {
                        if (!tmpSqldr.IsClosed)
                        {
                            tmpSqldr.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ログ件数取得
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        /// <remarks>T_TLOG_INFOを取得</remarks>
        public int GetLogCount(DBConnection connection, int maxLogCount, int logStatus, DateTime startDate, DateTime endDate)
        {
            // Used by LogInfoExecTrans; the result is the row count capped at maxLogCount.
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.GetLogCount()");
            int logCount = 0;

            // A null fragment adds nothing when concatenated, so without a date range the WHERE
            // clause holds only the status test.
            string whereSqlSearchDate = null;
            SqlCommand command = this.sqlSelectLogCount;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SearchDateTimeを指定していないときはSQL条件式からは外す

            // 検索日付が指定されているかどうか
            DateTime MaxDatetime = Convert.ToDateTime("9999/12/31 23:59:59");
            // Whether the range applies is decided by DataLogInfoModel.StartDate, while the bound
            // values come from the startDate and endDate arguments. The end bound is exclusive,
            // matching LogInfoExecTrans.
            if (DataLogInfoModel.StartDate != MaxDatetime)
            {
                command.Parameters.Add("@selectStartPeliod", SqlDbType.DateTime).Value = startDate;
                command.Parameters.Add("@selectEndPeriod", SqlDbType.DateTime).Value = endDate;
                whereSqlSearchDate = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME < @selectEndPeriod AND";
            }
            else
            {
                whereSqlSearchDate = null;
            }

            // Example without a range and logStatus 2: SELECT  COUNT(*) AS LOG_COUNT FROM
            // T_TLOG_INFO WHERE  LOG_STATUS = 2.
            string logVariableSqlMsg = "SELECT  COUNT(*) AS LOG_COUNT FROM T_TLOG_INFO WHERE "
                + whereSqlSearchDate
                + " LOG_STATUS = "
                + logStatus;
            
            command.CommandText = logVariableSqlMsg;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SqlDataReader _sqldr = connection.ExecQuery(command);
            // COUNT(*) yields one row; the loop keeps the last value read, which is that single
            // count.
            if (_sqldr.HasRows)
            {
                while (_sqldr.Read())
                {
                    logCount = (int)_sqldr["LOG_COUNT"];
                }

                // Caps the count. Example: 1500 matching rows with maxLogCount 1000 returns 1000;
                // a maxLogCount of 0 always returns 0.
                if (logCount > maxLogCount)
                {
                    logCount = maxLogCount;
                }
            }

            _sqldr.Close();      // SqlDataReaderが連続して使える様にデータリソースを解放

            return logCount;
        }
        /// <summary>
        /// Same as GetLogCount except that the end bound is inclusive (&lt;=), matching
        /// SettingLogInfoExecTrans; it also uses and clears the shared sqlSelectLogCount command.
        /// </summary>
        public int GetSettingLogCount(DBConnection connection, int maxLogCount, int logStatus, DateTime startDate, DateTime endDate)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.GetSettingLogCount()");
            int logCount = 0;

            string whereSqlSearchDate = null;
            SqlCommand command = this.sqlSelectLogCount;
            if (command.Parameters.Count > 0)
            {
                command.Parameters.Clear();
            }

            // SearchDateTimeを指定していないときはSQL条件式からは外す

            // 検索日付が指定されているかどうか
            DateTime MaxDatetime = Convert.ToDateTime("9999/12/31 23:59:59");
            // As in GetLogCount, the model's StartDate decides whether the range applies, while
            // the bound values come from the arguments.
            if (DataLogInfoModel.StartDate != MaxDatetime)
            {
                command.Parameters.Add("@selectStartPeliod", SqlDbType.DateTime).Value = startDate;
                command.Parameters.Add("@selectEndPeriod", SqlDbType.DateTime).Value = endDate;
                whereSqlSearchDate = "SEARCH_DATETIME >= @selectStartPeliod AND SEARCH_DATETIME <= @selectEndPeriod AND";
            }
            else
            {
                whereSqlSearchDate = null;
            }

            string logVariableSqlMsg = "SELECT  COUNT(*) AS LOG_COUNT FROM T_TLOG_INFO WHERE "
                + whereSqlSearchDate
                + " LOG_STATUS = "
                    + logStatus;
            command.CommandText = logVariableSqlMsg;
            
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SqlDataReader _sqldr = connection.ExecQuery(command);
            if (_sqldr.HasRows)
            {
                while (_sqldr.Read())
                {
                    logCount = (int)_sqldr["LOG_COUNT"];
                }

                // The same cap applies: the count never exceeds maxLogCount.
                if (logCount > maxLogCount)
                {
                    logCount = maxLogCount;
                }
            }
            _sqldr.Close();      // SqlDataReaderが連続して使える様にデータリソースを解放

            return logCount;
        }

        /// <summary>
        /// 保持件数を超えたログ情報削除
        /// </summary>
        /// <param name="connection">ログ情報削除を行うDBコネクション</param>
        /// <remarks>T_TLOG_INFOに対してDELETE文を発行</remarks>
        public void DeleteLogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.DeleteLogInfoExecTrans()");
            // No parameters are used; status and keep count are written into the SQL text, so this
            // command's parameter collection is left as it is.
            SqlCommand command = this.sqlDeleteLogInfo;

            StringBuilder logVariableSqlMsg = new StringBuilder();
            // Deletes every row of the status except the newest DeleteLogCount by SEARCH_DATETIME.
            // Example: 1200 rows with DeleteLogCount 1000 removes the 200 oldest. With
            // DeleteLogCount 0 the subquery is empty and NOT IN matches every row, so all rows of
            // the status are deleted.
            logVariableSqlMsg.Append(" DELETE ");
            logVariableSqlMsg.Append(" FROM ");
            logVariableSqlMsg.Append(" T_TLOG_INFO ");
            logVariableSqlMsg.Append(" WHERE ");
            logVariableSqlMsg.Append(" LOG_STATUS = ");
            logVariableSqlMsg.Append(DataLogInfoModel.LogStatus);
            logVariableSqlMsg.Append(" AND ");
            logVariableSqlMsg.Append("LOG_SEQ NOT IN");
            logVariableSqlMsg.Append("(");
            logVariableSqlMsg.Append("SELECT TOP ");
            logVariableSqlMsg.Append(DataLogMaxCountModel.DeleteLogCount);
            logVariableSqlMsg.Append(" LOG_SEQ ");
            logVariableSqlMsg.Append(" FROM ");
            logVariableSqlMsg.Append(" T_TLOG_INFO");
            logVariableSqlMsg.Append(" WHERE ");
            logVariableSqlMsg.Append(" LOG_STATUS = ");
            logVariableSqlMsg.Append(DataLogInfoModel.LogStatus);
            logVariableSqlMsg.Append(" ORDER BY ");
            logVariableSqlMsg.Append(" SEARCH_DATETIME DESC");
            logVariableSqlMsg.Append(")");
            command.CommandText = logVariableSqlMsg.ToString();
            
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // Runs as a non-query command, so there is no reader to close.
            connection.ExecCommand(command);
        }

        /// <summary>
        /// ログ参照件数取得
        /// </summary>
        /// <param name="connection">ログ情報取得を行うDBコネクション</param>
        public void GetLogCount(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlLogInfo.GetLogCount()");
            
            // ログ件数を0で初期化
            this.RegisterLogCount = 0;
            
            try
            {
                SqlCommand command = this.sqlGetLogCount;
                // The designer-built parameter is TinyInt, so the status must fit in 0 to 255 when
                // sent.
                command.Parameters["@logStatus"].Value = this.DataLogInfoModel.LogStatus;

                if (connection == null)
                {
                    throw new ArgumentNullException("connection");
                }
                SqlDataReader _sqldr = connection.ExecQuery(command);

                try
                {
                    // SqlDataReader 情報探索
                    if (_sqldr.Read() == true)
                    {
                        // 件数の取得
                        this.RegisterLogCount = System.Convert.ToInt32(_sqldr["COUNT"]);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // SqlDataReader 後処理
                    if (_sqldr.IsClosed == false)
                    {
                        // Closed in finally so the connection can run another reader even when
                        // reading the count throws.
                        _sqldr.Close();  // ｺﾈｸｼｮﾝが使えなくなるので先に解放
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlLogInfo));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetLogCount = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteLogInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertLogInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectLogInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectLogCount = new System.Data.SqlClient.SqlCommand();
            this.sqlGetSettingLogInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlGetSettingLogCount = new System.Data.SqlClient.SqlCommand();
            this.sqlAddLogInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=db-server.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetLogCount
            // 
            this.sqlGetLogCount.CommandText = "SELECT          COUNT(*) AS COUNT\r\nFROM            T_TLOG_INFO\r\nWHERE           (LOG_STATUS = @logStatus)";
            this.sqlGetLogCount.Connection = this.sqlConnection1;
            this.sqlGetLogCount.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@logStatus", System.Data.SqlDbType.TinyInt, 1, "LOG_STATUS")});
            // 
            // sqlDeleteLogInfo
            // 
            this.sqlDeleteLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlInsertLogInfo
            // 
            this.sqlInsertLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlSelectLogInfo
            // 
            this.sqlSelectLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlSelectLogCount
            // 
            this.sqlSelectLogCount.Connection = this.sqlConnection1;
            // 
            // sqlGetSettingLogInfo
            // 
            this.sqlGetSettingLogInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetSettingLogCount
            // 
            this.sqlGetSettingLogCount.Connection = this.sqlConnection1;
            // 
            // sqlAddLogInfo
            // 
            this.sqlAddLogInfo.CommandText = resources.GetString("sqlAddLogInfo.CommandText");
            this.sqlAddLogInfo.Connection = this.sqlConnection2;
            this.sqlAddLogInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@logOutbreakTime", System.Data.SqlDbType.DateTime, 8, "INC_DATETIME"),
            new System.Data.SqlClient.SqlParameter("@logStatus", System.Data.SqlDbType.TinyInt, 1, "LOG_STATUS"),
            new System.Data.SqlClient.SqlParameter("@logContents", System.Data.SqlDbType.NVarChar, 200, "LOG_INFO"),
            new System.Data.SqlClient.SqlParameter("@logEquipmentId", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@logCameraId", System.Data.SqlDbType.Int, 4, "CAMERA_ID"),
            new System.Data.SqlClient.SqlParameter("@logEquipmentName", System.Data.SqlDbType.NVarChar, 16, "DISP_EQUIPMENT_NAME"),
            new System.Data.SqlClient.SqlParameter("@logCameraName", System.Data.SqlDbType.NVarChar, 16, "DISP_CAMERA_NAME"),
            new System.Data.SqlClient.SqlParameter("@logUserId", System.Data.SqlDbType.NVarChar, 14, "DISP_USER_ID"),
            new System.Data.SqlClient.SqlParameter("@logSummerFlag", System.Data.SqlDbType.Bit, 1, "SUMMER_FLG"),
            new System.Data.SqlClient.SqlParameter("@logTimeZone", System.Data.SqlDbType.Int, 4, "TIME_ZONE"),
            new System.Data.SqlClient.SqlParameter("@logSerchDatetime", System.Data.SqlDbType.DateTime, 8, "SEARCH_DATETIME"),
            new System.Data.SqlClient.SqlParameter("@logScreenId", System.Data.SqlDbType.NVarChar, 50, "SCREEN_ID"),
            new System.Data.SqlClient.SqlParameter("@messageId", System.Data.SqlDbType.TinyInt, 1, "MESSAGE_ID"),
            new System.Data.SqlClient.SqlParameter("@categoryDiv", System.Data.SqlDbType.TinyInt, 1, "CATEGORY_DIV")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
        }
        #endregion

    }
}

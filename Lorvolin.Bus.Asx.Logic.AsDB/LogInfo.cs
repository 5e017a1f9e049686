/*
 * Reads and writes the entries shown on the log list screen, one kind at a time: alarm, equipment
 * fault, network error, system and operation, numbered 0 to 4. Each lookup reads per-kind limits
 * from settings through MaxLogData, writes a request into the model held by the SqlLogInfo helper,
 * runs one of the helper's callbacks through DBConnection.ExecTransCommand and then reads rows and
 * a count back from that same helper. Registration stores the kind and time first, then AddLog or
 * AddLogExt trims old entries, checks the arguments and inserts. Every call writes the same
 * request model, so values left by one call stay there for the next unless overwritten.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ一覧画面に表示するログに関する情報を取得、登録するクラス
    /// </summary>
    public class LogInfo : IAddLogInfo, IAlarmLog, IHardwareErrorLog, INetworkErrorLog, ISystemErrorLog, IAddMainLogInfo, ICommand, IDisposable
    {
        /// <summary>
        /// ログ出力元名
        /// </summary>
        private const string LOG_SOURCE = "AsDB";

        /// <summary>
        /// ログ種別：アラーム
        /// </summary>
        private const int LOG_STATUS_ALARM = 0;

        /// <summary>
        /// ログ種別：設備異常
        /// </summary>
        private const int LOG_STATUS_HARDWARE_ERROR = 1;

        /// <summary>
        /// ログ種別：ネットワークエラー
        /// </summary>
        private const int LOG_STATUS_NETWORK_ERROR = 2;

        /// <summary>
        /// ログ種別：システム
        /// </summary>
        private const int LOG_STATUS_SYSTEM = 3;

        /// <summary>
        /// ログ種別：運転操作
        /// </summary>
        private const int LOG_STATUS_OPERATION = 4;

        /// <summary>
        /// 実行結果：例外エラー
        /// </summary>
        private const int DB_ERR = -9999;

        /// <summary>
        /// 実行結果：正常
        /// </summary>
        private const int RESULT_OK = 0;

        /// <summary>
        /// 実行結果：ログが存在しない
        /// </summary>
        private const int NO_LOG_ERROR = 1;

        /// <summary>
        /// 画面IDが不明な場合の画面ID
        /// </summary>
        private const string UNKNOWN_SCREEN_ID = "--";

        /// <summary>
        /// 検索日時を指定しない場合の検索開始日時
        /// </summary>
        private const string DATE_TIME_MAX = "9999/12/31 23:59:59";

        /// <summary>
        /// 検索日時を指定しない場合の検索終了日時
        /// </summary>
        private const string DATE_TIME_MAX_BEFORE_ONE_DAY = "9999/12/30 23:59:59";

        /// <summary>
        /// DBに保存されるログの最大表示件数
        /// </summary>
        private static string[] MaxRegistCountArray = { "MaxAlarmLog", "MaxHardwareErrorLog", "MaxNetworkErrorLog", "MaxSystemLog", "MaxOperationLog" };

        /// <summary>
        /// ログ取得で取得したログの最大表示件数
        /// </summary>
        private static string[] MaxDispCountArray = { "MaxDispAlarmLog", "MaxDispHardwareErrorLog", "MaxDispNetworkErrorLog", "MaxDispLogForSetupAp", "MaxDispLogForSetupAp" };

        /// <summary>
        /// ログ削除時の最大件数
        /// </summary>
        private static string[] DeleLogCountArray = { "AfterDelAlarmLog", "AfterDelHardwareErrorLog", "AfterDelNetworkErrorLog", "AfterDelSystemLog", "AfterDelOperationLog" };

        /// <summary>
        /// ログ取得API。詳細定義シーケンス図
        /// </summary>
        private SqlLogInfo sqlLogInfo = new SqlLogInfo();

        //ログの一時保存場所
        /// <summary>
        /// ログ取得で取得したログの内容
        /// </summary>
        public Collection<LogInfoModel> LogInfoModels
        {
            get
            {
                // Hands out the collection object the SqlLogInfo helper holds at this moment,
                // which is the same object a successful lookup passes back through logData; after
                // Dispose has set sqlLogInfo to null, reading this property throws
                // NullReferenceException.
                return this.sqlLogInfo.LogInfoModels;
            }
        }

        /// <summary>
        /// 追加されるログの最大文字数
        /// </summary>
        private int MAX_LOG_CONTENTS = 100;

        #region "Dispose"

        /// <summary>
        /// リソースクラス解放
        /// </summary>
        public void Dispose()
        {
            // Runs the managed clean-up path, then tells the garbage collector not to run a
            // finalizer for this object, so a derived class that adds a finalizer won't have it
            // release the helper a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースクラス解放
        /// </summary>
        /// <param name="disposing">true:マネージド、アンマネージドリソースを解放 false:アンマネージドリソースのみを解放</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the true path releases anything; the SqlLogInfo helper is the one disposable
            // object this class holds.
            if (disposing)
            {
                // The null check makes a second Dispose call do nothing instead of throwing.
                if (null != this.sqlLogInfo)
                {
                    this.sqlLogInfo.Dispose();
                    // Clearing the field means any later lookup or registration on this object
                    // fails with NullReferenceException when it touches sqlLogInfo, rather than
                    // reaching a disposed helper.
                    this.sqlLogInfo = null;
                }
            }
        }

        #endregion Dispose

        #region アラームログ参照

        /// <summary>
        /// アラームログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData">ログ</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// アラーム、設備異常、運転操作、システムログの場合
        /// </remarks>
        public int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Pattern shared by every lookup overload: read the kind's limits, pick a row cap from
            // the logAll flag, then let GetLogInfo run the query. This overload passes the
            // sentinel range used when no dates are given and returns both the rows and the count
            // reported back by the query.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetAlarmLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            // MaxLogData fills the DataLogMaxCountModel owned by sqlLogInfo and returns that same
            // object, so the values read here are overwritten by the next MaxLogData call,
            // including the one DeleteLogInfo makes before each registration.
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_ALARM);     //各ログの最大表示件数

            // maxLogCount is the display limit read from the MaxDisp settings key for this kind;
            // it goes to GetLogInfo as the requested LogCount whichever way the flag is set.
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                // With logAll set, the row cap widens to the stored-entry limit instead of the
                // display limit. Example: with a display limit of 500 and a stored-entry limit of
                // 2000, true asks for up to 2000 rows and false for up to 500.
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // The parsed start value lies one day after the parsed end value; this inverted pair
            // is the range the lookup documentation describes as not specified, and the SqlLogInfo
            // callback decides how to treat it. Convert.ToDateTime parses both constants with the
            // current culture.
            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            // Result codes come from GetLogInfo: 0 when at least one row came back, 1 when none
            // did, and logData is null in the second case.
            int result = GetLogInfo(LOG_STATUS_ALARM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// アラームログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData">ログ</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// アラーム、設備異常、運転操作、システムログの場合
        /// </remarks>
        public int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // Same work as the overload above, but the count read back from the query ends up in a
            // local and is dropped.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetAlarmLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_ALARM);     //各ログの最大表示件数

            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            // The count arrives in the local logCount and is discarded when this method returns;
            // callers that need it use the overload with the extra out parameter.
            int result = GetLogInfo(LOG_STATUS_ALARM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// アラームログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得するアラームログの開始日付</param>
        /// <param name="endDate">取得するアラームログの終了日付</param>
        /// <param name="logData">ログ</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果(0:正常 -9999:例外エラー 1:ログガ存在しない)</returns>
        /// <remarks>
        /// アラーム、設備異常、運転操作、システムログの場合
        /// </remarks>
        public int GetAlarmLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Date-range form: the caller's start and end replace the sentinel range, and
            // GetLogInfo moves the end to the midnight after its calendar day so that whole day is
            // covered.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetAlarmLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            // Assigned first because it is an out parameter, though GetLogInfo overwrites it on
            // every path that returns normally.
            logCount = 0;

            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_ALARM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            // Example: an end date of some day at 15:30 becomes midnight at the start of the
            // following day inside GetLogInfo, while the start date is passed on unchanged.
            int result = GetLogInfo(LOG_STATUS_ALARM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// アラームログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得する開始日</param>
        /// <param name="endDate">取得する終了日</param>
        /// <param name="logData">ログガ存在しない場合には、の情報が返却されます</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// アラーム、設備異常、運転操作、システムログの場合
        /// </remarks>
        public int GetAlarmLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Date-range form without the count: identical limits and query, with the reported
            // count left in a local.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetAlarmLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_ALARM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_ALARM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// アラームログの情報を取得する。
        /// </summary>
        /// <param name="logSequences">追加取得したいログのSq</param>
        /// <param name="logData">ログ</param>
        /// <returns>実行結果(0:正常 -9999:例外エラー 1:ログが存在しない)</returns>
        /// <remarks>
        /// アラーム、設備異常、運転操作、システムログの場合
        /// </remarks>
        public int GetAlarmLog(int[] logSequences, out Collection<LogInfoModel> logData)
        {
            // Sequence form: fetches entries by the listed sequence numbers instead of by date.
            // There is no logAll flag, so the row cap is the stored-entry limit.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetAlarmLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_ALARM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            // No flag decides the cap here: maxNumber is fixed at the stored-entry limit while
            // maxLogCount still carries the display limit.
            maxNumber = logMaxCount.MaxRegisterCount;

            // Goes to the GetLogInfo overload that takes sequence numbers, which runs
            // GapLogInfoExecTrans and reports no count.
            int result = GetLogInfo(LOG_STATUS_ALARM, maxLogCount, maxNumber, logSequences, out logData);
            return result;
        }

        #endregion アラームログ参照

        #region 設備異常ログ参照

        /// <summary>
        /// 設備異常ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData">ログが存在しない場合には"0"が返却されます</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 設備異常ログの場合
        /// </remarks>
        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Equipment fault lookup, kind 1; apart from the kind passed to MaxLogData and
            // GetLogInfo it matches the alarm overload with the same parameters.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetHardwareErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            // Index 1 in each settings key array selects the equipment fault keys, so this
            // constant and the order of the arrays must stay in step.
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            // The same kind goes both here and to MaxLogData, which keeps the limits and the query
            // on one kind; passing different kinds would cap one kind's rows with another kind's
            // limits.
            int result = GetLogInfo(LOG_STATUS_HARDWARE_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 設備異常ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData">ログが存在しない場合には"0"が返却されます</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 設備異常ログの場合
        /// </remarks>
        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // Equipment fault lookup without the count; the count is read into a local and
            // dropped.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetHardwareErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_HARDWARE_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 設備異常ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得するアラームログの開始日付</param>
        /// <param name="endDate">取得するアラームログの終了日付</param>
        /// <param name="logData">ログが存在しない場合には、の情報が返却されます</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 設備異常ログの場合
        /// </remarks>
        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Caller-supplied range for equipment faults; inside GetLogInfo the end date moves to
            // the following midnight.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetHardwareErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_HARDWARE_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// 設備異常ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得する開始日付</param>
        /// <param name="endDate">取得する終了日付</param>
        /// <param name="logData">ログ</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 設備異常ログの場合
        /// </remarks>
        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Range form without the count for equipment faults, with the same end-date
            // adjustment.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetHardwareErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_HARDWARE_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 設備異常ログの情報を取得する。
        /// </summary>
        /// <param name="logSequences">追加取得したいログのSq</param>
        /// <param name="logData">ログ</param>
        /// <returns>実行結果(0:正常 -9999:例外エラー 1:ログガ存在しない)</returns>
        /// <remarks>
        /// 設備異常ログの場合
        /// </remarks>
        public int GetHardwareErrorLog(int[] logSequences, out Collection<LogInfoModel> logData)
        {
            // Sequence lookup for equipment faults; the row cap is the stored-entry limit and no
            // count is returned.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetHardwareErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            maxNumber = logMaxCount.MaxRegisterCount;

            // When the callback leaves the helper's collection empty, the result is 1 and logData
            // stays null.
            int result = GetLogInfo(LOG_STATUS_HARDWARE_ERROR, maxLogCount, maxNumber, logSequences, out logData);
            return result;
        }

        #endregion 設備異常ログ参照

        #region ネットワークエラー参照

        /// <summary>
        /// ネットワークエラーログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// ネットワークエラーログの場合
        /// </remarks>
        public int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Network error lookup, kind 2, with the sentinel range and the reported count.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetNetworkErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            // Index 2 picks the network error entries from each settings key array.
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_NETWORK_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// ネットワークエラーログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// ネットワークエラーログの場合
        /// </remarks>
        public int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // Network error lookup with the sentinel range; the count is dropped.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetNetworkErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_NETWORK_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// ネットワークエラーログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得するアラームログの開始日付</param>
        /// <param name="endDate">取得するアラームログの終了日付</param>
        /// <param name="logData">ログガ存在しない場合には、の情報が返却されます</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// ネットワークエラーログの場合
        /// </remarks>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Network error lookup over a caller-supplied range, returning the count; no sequence
            // form exists for this kind.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetNetworkErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_NETWORK_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// ネットワークエラーログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得する開始日付</param>
        /// <param name="endDate">取得する終了日付</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// ネットワークエラーログの場合
        /// </remarks>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Range form without the count for network errors.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetNetworkErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_NETWORK_ERROR, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        #endregion ネットワークエラー参照

        #region システムログ参照

        /// <summary>
        /// システムログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// システムログの場合
        /// </remarks>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // System lookup, kind 3. Its display limit comes from the fourth entry of
            // MaxDispCountArray, which names the same settings key as the fifth, so system and
            // operation lookups share one display limit.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetSystemErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;

            // The stored-entry and after-delete limits for this kind still come from their own
            // system keys in the other two arrays.
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_SYSTEM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// システムログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// システムログの場合
        /// </remarks>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // System lookup with the sentinel range; the count is dropped.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetSystemErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_SYSTEM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// システムログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得するアラームログの開始日付</param>
        /// <param name="endDate">取得するアラームログの終了日付</param>
        /// <param name="logData">ログガ存在しない場合には、の情報が返却されます</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// システムログの場合
        /// </remarks>
        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // System lookup over a caller-supplied range, returning the count.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetSystemErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_SYSTEM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// システムログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得する開始日付</param>
        /// <param name="endDate">取得する終了日付</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// システムログの場合
        /// </remarks>
        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Range form without the count for system entries.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetSystemErrorLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;
            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_SYSTEM, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        #endregion システムログ参照

        #region 運転操作ログ参照

        /// <summary>
        /// 運転操作ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <param name="logCount"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 操作ログ記録の場合
        /// </remarks>
        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Operation lookup, kind 4, with the sentinel range; its display limit is read from
            // the same key as the system lookups.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetManualRecording()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;

            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_OPERATION);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_OPERATION, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 運転操作ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 操作ログ記録の場合
        /// </remarks>
        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // Operation lookup with the sentinel range; the count is dropped.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetManualRecording()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;

            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_OPERATION);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetLogInfo(LOG_STATUS_OPERATION, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 運転操作ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得するアラームログの開始日付</param>
        /// <param name="endDate">取得するアラームログの終了日付</param>
        /// <param name="logData">ログガ存在しない場合には、の情報が返却されます</param>
        /// <param name="logCount">ログ保存件数</param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 操作ログ記録の場合
        /// </remarks>
        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Operation lookup over a caller-supplied range, returning the count.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetOperationLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;

            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_OPERATION);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_OPERATION, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        /// <summary>
        /// 運転操作ログの情報を取得する。
        /// </summary>
        /// <param name="logAll">全件情報取得フラグ</param>
        /// <param name="startDate">取得する開始日付</param>
        /// <param name="endDate">取得する終了日付</param>
        /// <param name="logData"></param>
        /// <returns>実行結果</returns>
        /// <remarks>
        /// 操作ログ記録の場合
        /// </remarks>
        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            // Range form without the count for operation entries.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetOperationLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            int logCount = 0;

            LogMaxCountModel logMaxCount = MaxLogData(LOG_STATUS_OPERATION);     //各ログの最大表示件数
            maxLogCount = logMaxCount.MaxDispCount;
            //全件フラグを取得
            if (logAll)
            {
                maxNumber = logMaxCount.MaxRegisterCount;
            }
            else
            {
                maxNumber = maxLogCount;
            }

            int result = GetLogInfo(LOG_STATUS_OPERATION, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);
            return result;
        }

        #endregion 運転操作ログ参照

        #region ログ取得

        /// <summary>
        /// 検索開始日から検索終了日までのログの情報を取得する。検索日時は指定しなくても良い。
        /// </summary>
        /// <param name="logStatus">ログ種別</param>
        /// <param name="maxLogCount">ログ取得処理取得最大件数</param>
        /// <param name="maxNumber">ログ取得状態別取得最大件数</param>
        /// <param name="startDate">検索開始日時	 指定しない場合はMax</param>
        /// <param name="endDate">検索終了日時	指定しない場合はMaxBeforeOneDay</param>
        /// <param name="logData">ログ取得データ</param>
        /// <param name="logCount">登録しているログの数</param>
        /// <returns>実行結果</returns>
        private int GetLogInfo(int logStatus, int maxLogCount, int maxNumber, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Date-range query: writes the request into DataLogInfoModel, runs LogInfoExecTrans
            // through DBConnection.ExecTransCommand, then reads rows and the count back from
            // sqlLogInfo. All inputs travel through shared fields, so they have to be written
            // before the callback runs.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetLogInfo()");

            // The exception code is only a starting value; both branches below overwrite it, so
            // this method never returns -9999.
            int result = DB_ERR;
            // Null stays in logData whenever the query returns no rows.
            logData = null;

            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            // LogCount is both input and output: it goes in holding the display limit and is read
            // back after the callback as the count handed to the caller.
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            // Moves the end to the midnight after its calendar day so entries anywhere on that day
            // fall before it; for the sentinel end this gives midnight at the start of the
            // sentinel start day. An end on the last day DateTime can represent makes AddDays
            // throw ArgumentOutOfRangeException.
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate.Date.AddDays(1);
            // The callback is a method of the same SqlLogInfo instance, so it reads the fields
            // just set and leaves its rows in LogInfoModels.
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.LogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);

            // If the callback leaves LogCount unchanged, the caller gets back the display limit
            // that went in.
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            // Success is judged by whether rows came back; nothing else from the callback is read
            // to decide the result.
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                result = RESULT_OK;
                // Hands out the helper's own collection object; no copy is made here.
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                // An empty result is reported as 1 rather than as the exception code, and logData
                // stays null.
                result = NO_LOG_ERROR;
            }

            return result;
        }

        /// <summary>
        /// ログの情報を、ログ連番を指定して取得する同一日付、同じログ種別のログは、一行の情報のみ返却する。
        /// </summary>
        /// <param name="logStatus">ログ種別</param>
        /// <param name="maxLogCount">ログ取得処理取得最大件数</param>
        /// <param name="maxNumber">ログ取得状態別取得最大件数</param>
        /// <param name="logSequences">ログ連番配列</param>
        /// <param name="logData">ログ取得データ</param>
        /// <returns>実行結果</returns>
        private int GetLogInfo(int logStatus, int maxLogCount, int maxNumber, int[] logSequences, out Collection<LogInfoModel> logData)
        {
            // Sequence query: same shape as the date-range overload, but the request carries the
            // sequence numbers and runs GapLogInfoExecTrans. StartDate and EndDate are not
            // written, so they keep whatever an earlier call on this object left there.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetLogInfo()");

            int result = DB_ERR;
            logData = null;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            // The array is stored as given; this method passes null or empty arrays on to the
            // callback without checking them.
            this.sqlLogInfo.DataLogInfoModel.LogSequences = logSequences;
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.GapLogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);
            // No count is read back in this form, only whether rows arrived.
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                result = RESULT_OK;
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                result = NO_LOG_ERROR;
            }

            return result;
        }

        #endregion ログ取得

        #region 間引き対応

        /// <summary>
        /// 日付歯抜け時のログ取得関数
        /// </summary>
        /// <param name="logAll">ロギング制限
        /// ロギング制限（True）→取得する制限　
        /// ロギング制限（False）→検索制限	
        /// </param>
        /// <param name="logStatus">ログ種別</param>
        /// <param name="startDate">検索開始日時	 指定しない場合はMax</param>
        /// <param name="endDate">検索終了日時	指定しない場合はMaxBeforeOneDay</param>
        /// <param name="logData">ログ</param>
        /// <param name="logCount">ログの取得件数</param>
        /// <returns>検索状態</returns>
        public int GetDatPeriodLog(bool logAll, int logStatus, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Lookup for a caller-chosen kind and range where the caps come from the after-delete
            // settings key rather than the stored-entry limit. The range goes to GetSetingLogInfo
            // without the next-midnight adjustment that GetLogInfo makes.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetOperationLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            // Stays null if logStatus matches none of the five cases; it is read only in the
            // branch where logAll is false.
            LogMaxCountModel logMaxCount = null;

            // Each case calls MaxLogData with the same value it matched, so the switch acts like
            // MaxLogData(logStatus) restricted to the five known kinds.
            switch (logStatus)
            {
                case LOG_STATUS_ALARM:
                    logMaxCount = MaxLogData(LOG_STATUS_ALARM);
                    break;

                case LOG_STATUS_HARDWARE_ERROR:
                    logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);
                    break;

                case LOG_STATUS_NETWORK_ERROR:
                    logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);
                    break;

                case LOG_STATUS_OPERATION:
                    logMaxCount = MaxLogData(LOG_STATUS_OPERATION);
                    break;

                case LOG_STATUS_SYSTEM:
                    logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);
                    break;
            }

            if (logAll)
            {
                // With logAll set, both caps become the after-delete count for this kind. Example:
                // an after-delete setting of 1000 makes maxLogCount and maxNumber both 1000,
                // whatever the display limit is.
                maxLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                maxNumber = maxLogCount;
            }
            else
            {
                // Without the flag, the query cap is still the after-delete count but the
                // requested count narrows to the display limit. Example: an after-delete value of
                // 1000 and a display limit of 300 give maxNumber 1000 and maxLogCount 300.
                maxNumber = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                maxLogCount = logMaxCount.MaxDispCount;
            }

            // Results follow the same rule as the other lookups: 0 with rows, or 1 with logData
            // null.
            int result = GetSetingLogInfo(logStatus, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// 日付歯抜け時のログ取得関数
        /// </summary>
        /// <param name="logAll">ロギング制限
        /// ロギング制限（True）→取得する制限　
        /// ロギング制限（False）→検索制限
        /// </param>
        /// <param name="logStatus">ログ種別</param>
        /// <param name="logData">ログ</param>
        /// <param name="logCount">ログの取得件数</param>
        /// <returns>検索状態</returns>
        public int GetDatePeriodLog(bool logAll, int logStatus, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Same limit selection as GetDatPeriodLog, but the range is the sentinel pair used
            // when no dates are given.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetOperationLog()");

            int maxNumber = 0;      //DBに保存されるログの最大表示件数
            int maxLogCount = 0;
            logCount = 0;
            LogMaxCountModel logMaxCount = null;

            switch (logStatus)
            {
                case LOG_STATUS_ALARM:
                    logMaxCount = MaxLogData(LOG_STATUS_ALARM);
                    break;

                case LOG_STATUS_HARDWARE_ERROR:
                    logMaxCount = MaxLogData(LOG_STATUS_HARDWARE_ERROR);
                    break;

                case LOG_STATUS_NETWORK_ERROR:
                    logMaxCount = MaxLogData(LOG_STATUS_NETWORK_ERROR);
                    break;

                case LOG_STATUS_OPERATION:
                    logMaxCount = MaxLogData(LOG_STATUS_OPERATION);
                    break;

                case LOG_STATUS_SYSTEM:
                    logMaxCount = MaxLogData(LOG_STATUS_SYSTEM);
                    break;
            }

            if (logAll)
            {
                maxLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                maxNumber = maxLogCount;
            }
            else
            {
                maxNumber = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
                maxLogCount = logMaxCount.MaxDispCount;
            }

            // GetSetingLogInfo does not move the end to the next midnight, so here the end stays
            // at 23:59:59 one day before the start value.
            DateTime startDate = Convert.ToDateTime(DATE_TIME_MAX);
            DateTime endDate = Convert.ToDateTime(DATE_TIME_MAX_BEFORE_ONE_DAY);

            int result = GetSetingLogInfo(logStatus, maxLogCount, maxNumber, startDate, endDate, out logData, out logCount);

            return result;
        }

        /// <summary>
        /// 歯抜けログの検索
        /// 検索開始日から検索終了日までのログの情報を取得する。検索日時は指定しなくても良い。
        /// </summary>
        /// <param name="logStatus">ログ種別</param>
        /// <param name="maxLogCount">ログの取得件数</param>
        /// <param name="maxNumber">歯抜けログの取得件数</param>
        /// <param name="startDate">検索開始日時	 指定しない場合はMax</param>
        /// <param name="endDate">検索終了日時	指定しない場合はMaxBeforeOneDay</param>
        /// <param name="logData">ログ</param>
        /// <param name="logCount">ログの総件数</param>
        /// <returns>実行結果</returns>
        private int GetSetingLogInfo(int logStatus, int maxLogCount, int maxNumber, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Runs SettingLogInfoExecTrans with the same request fields as the date-range
            // GetLogInfo, and reads rows and count back the same way.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.GetLogInfo()");

            int result = DB_ERR;
            logData = null;

            this.sqlLogInfo.DataLogInfoModel.LogStatus = logStatus;
            this.sqlLogInfo.DataLogInfoModel.MaxNumber = maxNumber;
            this.sqlLogInfo.DataLogInfoModel.LogCount = maxLogCount;
            this.sqlLogInfo.DataLogInfoModel.StartDate = startDate;
            // Stored exactly as passed, without the next-midnight adjustment GetLogInfo makes.
            this.sqlLogInfo.DataLogInfoModel.EndDate = endDate;

            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.SettingLogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);

            // Read back the same way as in GetLogInfo: the display or after-delete count that went
            // in, unless the callback replaced it.
            logCount = this.sqlLogInfo.DataLogInfoModel.LogCount;

            // Same result rule as the other queries: 0 with the shared collection when rows exist,
            // otherwise 1 and null.
            if (this.sqlLogInfo.LogInfoModels.Count > 0)
            {
                result = RESULT_OK;
                logData = this.sqlLogInfo.LogInfoModels;
            }
            else
            {
                result = NO_LOG_ERROR;
            }

            return result;
        }

        #endregion 間引き対応

        #region ログ登録

        /// <summary>
        /// アラームログを登録する。
        /// </summary>
        /// <param name="outbreakTime">アラーム発生日時</param>			        <example>2005/04/20 22:22:45</example>
        /// <param name="logContents">発生したアラーム内容を編集した文字列</param>
        /// <param name="logEquipmentId">アラームが発生した設備のＳｑ</param>
        /// <param name="logCameraId">アラームが発生したカメラのＳｑ</param>
        /// <param name="summerTimesFlag">日付作成時に取得したサマータイムフラグ</param>
        /// <param name="timeZone">日付作成時に取得したゾーンオフセット</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="categoryDiv">カテゴリ区分</param>
        /// <seealso cref="AddLog"/>
        public void AddAlarmLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv)
        {
            // Alarm entries carry a caller-supplied time and the caller's summer-time flag and
            // zone offset; the user sequence is 0 and the screen ID is the unknown marker.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddAlarmLog()");

            int logUserSeq = 0;
            string screenId = UNKNOWN_SCREEN_ID;
            // Kind and time have to be in the model before AddLog runs, because DeleteLogInfo
            // inside AddLog reads the kind to choose which limits to check.
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_ALARM;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;
            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// ネットワークエラーログを登録する。
        /// </summary>
        /// <remarks>
        /// サーバー時刻を使用するためにもかけている関数。
        /// サーバー時刻を使用してエラーログを登録したいシステム作成に使用する。
        /// </remarks>
        /// <param name="logContents">発生したエラー内容を編集した文字列</param>
        /// <param name="logEquipmentId">エラーが発生した設備のＳｑ</param>
        /// <param name="logCameraId">エラーが発生した設備のカメラのＳｑ※設備自体のエラーなら０を渡す。</param>
        /// <seealso cref="AddLog"/>
        public void AddNetworkErrorLog(string logContents, int logEquipmentId, int logCameraId)
        {
            // Network error entry stamped with the current moment: AsDateTime.FromNow supplies the
            // stored time and the zone and summer-time values sent with it, so the three come from
            // one reading.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddnetworkErrorLog()");

            int logUserSeq = 0;
            AsDateTime dt = AsDateTime.FromNow();
            int timeZone = dt.TimeZone;
            string screenId = UNKNOWN_SCREEN_ID;
            bool summerTimesFlag = dt.Summertime;
            // The stored time is the Gmt value of that moment, not the local time.
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dt.Gmt;
            int messageId = 0;
            int categoryDiv = 0;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_NETWORK_ERROR;

            // Kind and time are both in the model by this point, which is the order AddLog depends
            // on.
            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// ネットワークエラーログを登録する。
        /// </summary>
        /// <param name="outbreakTime">ネットワークエラー発生日時</param>			        <example>2005/04/20 11:22:33</example>
        /// <param name="logContents">発生したエラー内容を編集した文字列</param>
        /// <param name="logEquipmentId">エラーが発生した設備のＳｑ</param>
        /// <param name="logCameraId">エラーが発生した設備のカメラのＳｑ※設備自体のエラーなら０を渡す。</param>
        /// <param name="summerTimesFlag">日付作成時に取得したサマータイムフラグ</param>
        /// <param name="timeZone">日付作成時に取得したゾーンオフセット</param>
        public void AddNetworkErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone)
        {
            // Network error entry with a caller-supplied time; message ID and category are fixed
            // at 0.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddnetworkErrorLog()");

            int logUserSeq = 0;
            string screenId = UNKNOWN_SCREEN_ID;
            int messageId = 0;
            int categoryDiv = 0;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_NETWORK_ERROR;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;
            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag,
                   timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// 設備異常ログを登録する。
        /// </summary>
        /// <param name="outbreakTime">発生日時</param>			        <example>2005/04/20 21:20:34</example>
        /// <param name="logContents">発生した異常内容を編集した文字列</param>
        /// <param name="logEquipmentId">異常が発生した設備のＳｑ</param>
        /// <param name="logCameraId">異常が発生した設備のカメラのＳｑ※設備自体のエラーなら０を渡す。</param>
        /// <param name="summerTimesFlag">日付作成時に取得したサマータイムフラグ</param>
        /// <param name="timeZone">日付作成時に取得したゾーンオフセット</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="categoryDiv">カテゴリ区分</param>
        /// <seealso cref="AddLog"/>
        public void AddHardwareErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv)
        {
            // Equipment fault entry; the only difference from AddAlarmLog is the kind stored
            // before AddLog.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.RegisterEquipmentWarningLog()");

            int logUserSeq = 0;
            string screenId = UNKNOWN_SCREEN_ID;
            // The kind is written before AddLog so that the trimming inside it checks the
            // equipment fault limits.
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_HARDWARE_ERROR;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = outbreakTime;
            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// システムログを登録する。
        /// </summary>
        /// <param name="logContents">システムログの内容を編集した文字列</param>
        /// <param name="logEquipmentId">異常が発生した設備のＳｑ</param>
        /// <param name="logCameraId">異常が発生した設備のカメラのＳｑ※設備自体のエラーなら０を渡す。</param>
        /// <param name="userSeq">処理したユーザーのSq</param>
        /// <seealso cref="AddLog"/>
        public void AddSystemErrorLog(string logContents, int logEquipmentId = 0, int logCameraId = 0, int userSeq = 0)
        {
            // System entry stamped with the current moment. Equipment, camera and user default to
            // 0, and each still passes through the InputCheck calls in AddLog.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddSystemErrorLog()");

            AsDateTime dt = AsDateTime.FromNow();
            int timeZone = dt.TimeZone;
            string screenId = UNKNOWN_SCREEN_ID;
            bool summerTimesFlag = dt.Summertime;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dt.Gmt;
            int messageId = 0;
            int categoryDiv = 0;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_SYSTEM;

            // The caller's userSeq is forwarded as the user sequence, whereas the alarm, equipment
            // fault and network error entries pass 0.
            AddLog(logContents, logEquipmentId, logCameraId, userSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// システムログ登録拡張
        /// </summary>
        /// <param name="logContents">システムログの内容を編集した文字列</param>
        /// <param name="logEquipmentId">異常が発生した設備のＳｑ</param>
        /// <param name="logCameraId">異常が発生した設備のカメラのＳｑ※設備自体のエラーなら０を渡す。</param>
        /// <param name="logUserName">ユーザー名</param>
        public void AddSystemErrorLogExt(string logContents, int logEquipmentId, int logCameraId, string logUserName)
        {
            // System entry recorded with a user name instead of a user sequence; it goes through
            // AddLogExt, which rejects a null or empty name.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddSystemErrorLogExt()");

            // 現在時刻を取得
            AsDateTime dt = AsDateTime.FromNow();
            int timeZone = dt.TimeZone;
            string screenId = UNKNOWN_SCREEN_ID;
            bool summerTimesFlag = dt.Summertime;
            // Stores the Gmt value of the same reading that supplied the zone and summer-time
            // values above.
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dt.Gmt;
            int messageId = 0;
            int categoryDiv = 0;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_SYSTEM;

            // 呼出し
            AddLogExt(logContents, logEquipmentId, logCameraId, logUserName, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// 操作ログを登録する。
        /// </summary>
        /// <param name="logContents">操作ログの内容を編集した文字列</param>
        /// <param name="logEquipmentId">操作した設備のＳｑ</param>
        /// <param name="logCameraId">操作対象のカメラのＳｑ※設備自体の操作なら０を渡す。</param>
        /// <param name="logUserSeq">操作したユーザーのSq</param>
        /// <param name="screenId">アプリケーションID</param>
        public void AddOperationLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId)
        {
            // Operation entry stamped with the current moment; it is the one registration that
            // forwards a caller-supplied screen ID instead of the unknown marker.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddOperationLog()");

            AsDateTime dt = AsDateTime.FromNow();
            int timeZone = dt.TimeZone;
            bool summerTimesFlag = dt.Summertime;
            this.sqlLogInfo.DataLogInfoModel.OutbreakTime = dt.Gmt;
            int messageId = 0;
            int categoryDiv = 0;
            this.sqlLogInfo.DataLogInfoModel.LogStatus = LOG_STATUS_OPERATION;
            // The caller's user sequence and screen ID both go through AddLog's checks and quote
            // conversion.
            AddLog(logContents, logEquipmentId, logCameraId, logUserSeq, summerTimesFlag, timeZone, screenId, messageId, categoryDiv);
        }

        /// <summary>
        /// 各ログを登録する。
        /// </summary>
        /// <param name="logContents">ログ内容を編集した文字列</param>
        /// <param name="logEquipmentId">処理があった設備のＳｑ</param>
        /// <param name="logCameraId">処理があった設備のカメラのＳｑ※設備自体の処理なら０を渡す。</param>
        /// <param name="logUserSeq">処理したユーザーのSq</param>
        /// <param name="screenId">アプリケーションID</param>
        /// <param name="summerTimeFlag">呼び出し時に取得したサマータイムフラグ</param>
        /// <param name="timeZone">呼び出し時に取得したサマータイムオフセット</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="categoryDiv">カテゴリ区分</param>
        private void AddLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, bool summerTimeFlag, int timeZone, string screenId, int messageId, int categoryDiv)
        {
            // Common insert path: trims old entries for the kind already in the model, cuts and
            // quotes the text, validates the three sequence numbers, fills the remaining fields,
            // then runs RegisterLogInfoExecTrans. LogStatus and OutbreakTime are not parameters,
            // so callers set them beforehand.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddLog()");

            // Runs before any argument is checked, so a call that later throws ArgumentException
            // can still have removed old entries; failures inside DeleteLogInfo are caught there
            // and do not stop the insert.
            DeleteLogInfo();  //ログ保存数を越えていたらログを削除する。

            //ログ文言が格納領域をオーバーしていたら、格納領域までを格納する。
            if (logContents.Length > MAX_LOG_CONTENTS)
            {
                // Keeps the first MAX_LOG_CONTENTS (100) characters; for example a 130-character
                // message is stored as its first 100 characters. A null logContents throws
                // NullReferenceException at the length check.
                logContents = logContents.Substring(0, MAX_LOG_CONTENTS);
            }
            // Quote conversion happens after the cut, so the 100-character limit applies to the
            // text before conversion.
            string _logContents = DBCommon.ConvertSingleQuote(logContents);
            this.sqlLogInfo.DataLogInfoModel.LogContents = _logContents;

            // Only a result of 0 from DBCommon.InputCheck accepts the value; anything else throws
            // ArgumentException naming the parameter, and fields already written to the model keep
            // their new values.
            int ret = DBCommon.InputCheck(logEquipmentId, 0);
            if (ret == 0)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new ArgumentException("AddLog:logEquipmentId");
            }

            ret = DBCommon.InputCheck(logCameraId, 0);
            if (ret == 0)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new ArgumentException("AddLog:logCameraId");
            }

            // The user sequence gets the same check; AddSystemErrorLog and AddOperationLog forward
            // their caller's value here, while the other registrations pass 0.
            ret = DBCommon.InputCheck(logUserSeq, 0);
            if (ret == 0)
            {
                this.sqlLogInfo.DataLogInfoModel.LogUserSeq = logUserSeq;
            }
            else
            {
                throw new ArgumentException("AddLog:logUserSeq");
            }

            // Zone and summer-time values are stored as given, with no check here that they match
            // OutbreakTime.
            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimeFlag;
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;
            // The screen ID gets the same quote conversion as the text, but no length limit is
            // applied to it here.
            string _screenId = DBCommon.ConvertSingleQuote(screenId);
            this.sqlLogInfo.DataLogInfoModel.ScreenId = _screenId;
            this.sqlLogInfo.DataLogInfoModel.MessageId = messageId;
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            // The insert runs in its own ExecTransCommand call, separate from the calls
            // DeleteLogInfo made.
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.RegisterLogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);
        }

        /// <summary>
        /// 各ログを登録する。
        /// </summary>
        /// <param name="logContents">ログ内容を編集した文字列</param>
        /// <param name="logEquipmentId">処理があった設備のＳｑ</param>
        /// <param name="logCameraId">処理があった設備のカメラのＳｑ※設備自体の処理なら０を渡す。</param>
        /// <param name="logUserName">処理したユーザーの名前</param>
        /// <param name="summerTimeFlag">呼び出し時に取得したサマータイムフラグ</param>
        /// <param name="timeZone">呼び出し時に取得したサマータイムオフセット</param>
        /// <param name="screenId">アプリケーションID</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="categoryDiv">カテゴリ区分</param>
        private void AddLogExt(
            string logContents,
            int logEquipmentId,
            int logCameraId,
            string logUserName,
            bool summerTimeFlag,
            int timeZone,
            string screenId,
            int messageId,
            int categoryDiv)
        {
            // Same steps and order as AddLog, except that a non-empty user name is stored instead
            // of a validated user sequence. LogUserSeq is not written here, so the model keeps
            // whatever an earlier AddLog on this object left; in the same way, AddLog leaves
            // LogUserName from an earlier AddLogExt.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Information, "LogInfo.AddLogExt()");

            // As in AddLog, trimming happens before any argument check.
            DeleteLogInfo();  //ログ保存数を越えていたらログを削除する。

            //ログ文言が格納領域をオーバーしていたら、格納領域までを格納する。
            if (logContents.Length > MAX_LOG_CONTENTS)
            {
                // Same 100-character cut as AddLog, applied before quote conversion.
                logContents = logContents.Substring(0, MAX_LOG_CONTENTS);
            }
            string _logContents = DBCommon.ConvertSingleQuote(logContents);
            this.sqlLogInfo.DataLogInfoModel.LogContents = _logContents;

            int ret = DBCommon.InputCheck(logEquipmentId, 0);
            if (ret == 0)
            {
                this.sqlLogInfo.DataLogInfoModel.LogEquipmentSeq = logEquipmentId;
            }
            else
            {
                throw new ArgumentException("AddLogExt:logEquipmentId");
            }

            ret = DBCommon.InputCheck(logCameraId, 0);
            if (ret == 0)
            {
                this.sqlLogInfo.DataLogInfoModel.LogCameraSeq = logCameraId;
            }
            else
            {
                throw new ArgumentException("AddLogExt:logCameraId");
            }

            // Unlike the text and screen ID, the user name is stored without quote conversion.
            if (!string.IsNullOrEmpty(logUserName))
            {
                this.sqlLogInfo.DataLogInfoModel.LogUserName = logUserName;
            }
            else
            {
                // A null or empty name is rejected only after trimming has run and the equipment
                // and camera fields have been written.
                throw new ArgumentException("AddLogExt:logUserName");
            }

            this.sqlLogInfo.DataLogInfoModel.SummerTimesFlag = summerTimeFlag;
            this.sqlLogInfo.DataLogInfoModel.TimeZone = timeZone;
            string _screenId = DBCommon.ConvertSingleQuote(screenId);
            this.sqlLogInfo.DataLogInfoModel.ScreenId = _screenId;
            this.sqlLogInfo.DataLogInfoModel.MessageId = messageId;
            this.sqlLogInfo.DataLogInfoModel.CategoryDiv = categoryDiv;

            // Uses the same insert callback as AddLog; the name and the other fields reach it only
            // through the shared model.
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.RegisterLogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);
        }

        #endregion ログ登録

        #region ログ削除

        /// <summary>
        /// アラーム情報を設定から取得する。
        /// </summary>
        /// <param name="logStatus">ログ種別</param>
        /// <returns>各ログの設定情報</returns>
        private LogMaxCountModel MaxLogData(int logStatus)
        {
            // Each settings key array is indexed by the kind number, so positions 0 to 4 must line
            // up with the LOG_STATUS constants. All three limits are read again on every call;
            // nothing is cached here.
            this.sqlLogInfo.DataLogMaxCountModel.MaxDispCount = DBCommon.GetIntValueFromXml(MaxDispCountArray, logStatus);
            this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount = DBCommon.GetIntValueFromXml(MaxRegistCountArray, logStatus);
            this.sqlLogInfo.DataLogMaxCountModel.DeleteLogCount = DBCommon.GetIntValueFromXml(DeleLogCountArray, logStatus);
            // Returns the helper's shared limits object, so callers hold a reference to it rather
            // than a separate copy.
            return this.sqlLogInfo.DataLogMaxCountModel;
        }

        /// <summary>
        /// ログ削除
        /// 同一トランザクション中には、混入しないように注意すること
        /// </summary>
        private void DeleteLogInfo()
        {
            // Trims stored entries of the current kind once their count reaches the stored-entry
            // limit. The kind comes from the request model, which is why the registration methods
            // write LogStatus before AddLog or AddLogExt runs.
            APLog.Print(LOG_SOURCE, APLog.LogLevel.Debug, "LogInfo.DeleteLogInfo()");

            try
            {
                // The return value is ignored; the limits are used through DataLogMaxCountModel,
                // which this call refills.
                MaxLogData(this.sqlLogInfo.DataLogInfoModel.LogStatus);
                // Counting is a separate ExecTransCommand call that runs before the delete
                // decision.
                int count = GetRegistLogCount();
                // Deletion starts at the limit itself, not above it. Example: with a stored-entry
                // limit of 2000, a count of exactly 2000 runs DeleteLogInfoExecTrans before the
                // next insert, while 1999 does not. How many rows go is left to that callback,
                // with DeleteLogCount already set in the limits model.
                if (count >= this.sqlLogInfo.DataLogMaxCountModel.MaxRegisterCount)
                {
                    APLog.Print(LOG_SOURCE, APLog.LogLevel.Debug, "LogInfo.DeleteLogInfo() ログ削除実行");

                    DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.DeleteLogInfoExecTrans);
                    DBConnection.ExecTransCommand(callback);
                }
            }
            catch (Exception ex)
            {
                // Any exception from counting or deleting is written to the application log at
                // Debug level and swallowed, so registration goes on even when trimming fails.
                APLog.Print(LOG_SOURCE, APLog.LogLevel.Debug, "LogInfo.DeleteLogInfo() ログ種別=" + this.sqlLogInfo.DataLogInfoModel.LogStatus.ToString() + "のログ削除失敗 ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// 指定した種別のログの登録数を取得する。
        /// </summary>
        /// <returns>ログの件数</returns>
        private int GetRegistLogCount()
        {
            // Counts by running GetLogCount against the helper's current state, in which the
            // caller has already set the kind.
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(this.sqlLogInfo.GetLogCount);
            DBConnection.ExecTransCommand(callback);
            // The count is read from a property the callback fills, not from anything
            // ExecTransCommand returns.
            return this.sqlLogInfo.RegisterLogCount;
        }

        #endregion ログ削除
    }
}

/*
 * Writes one tab-separated text line per call to a log file named after the entry assembly, in the
 * application base folder. Both Print overloads end in the string overload. That overload stamps
 * the local time, joins level, category and message, and appends the line under one process-wide
 * lock. Any IOException from the write is swallowed.
 */
using System;
using System.IO;
using System.Reflection;

namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    /// <summary>
    /// アプリケーションログ出力クラス。
    /// 1行ごとに時刻、レベル、カテゴリを付けて、プログラムと同じフォルダのログファイルへ書き出します。
    /// </summary>
    public static class APLog
    {
        #region 定数宣言

        /// <summary>トレースカテゴリ(レベルとしても使われる)</summary>
        public const string TRACE = "TRACE";
        /// <summary>重大レベル</summary>
        public const string SEVERE = "SEVERE";
        /// <summary>中レベル</summary>
        public const string Middle = "Middle";
        /// <summary>SQLトレースカテゴリ</summary>
        public const string SQLTRACE = "SQLTRACE";
        /// <summary>トレースカテゴリ</summary>
        public const string CATEGORY_TRACE = "TRACE";
        /// <summary>SelviBexコンポーネントカテゴリ</summary>
        public const string COMPONENT_SELVIBEX = "SelviBex";

        #endregion

        #region 列挙型

        /// <summary>
        /// ログレベル。
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// Print writes the enum member name through ToString, so members that differ only in
            /// case, such as DEBUG, Debug and debug, appear in the file as different level texts.
            /// </summary>
            ALL, CONST, Daemon, DEBUG, DEBUG_LEVEL1, Debug, DebugInfo, Debug_, DETAIL, DEVELOP, Enter,
            ERR, ERROR, Error, FATAL, Fatal, Finest, Function, INFO, INFORM, Infomation, Info,
            Information, Informational, InDetail, LEVEL4, Light, Log, LOG_LEVEL_DEBUG,
            LOG_LEVEL_ERROR, LOG_LEVEL_INFO, Low, MethodTrace, Middle, Normal, Severe, SYSTEM,
            TRACE, TRACE_MIDDLE, Trace, Verbose, WARN, Warn, debug
        }

        /// <summary>
        /// ログ状態(T_TLOG_INFO.LOG_STATUS)。
        /// </summary>
        public enum LOG_STATUS
        {
            /// <summary>
            /// The numbers are set explicitly, so adding or reordering members does not change the
            /// numbers already stored for existing statuses.
            /// </summary>
            LOG_ALARM = 0,
            LOG_ERROR = 1,
            LOG_NETWORK_ERROR = 2,
            LOG_SYSTEM = 3,
            LOG_OPERATION = 4
        }

        /// <summary>
        /// ログ種別カテゴリ。
        /// </summary>
        public static class LogType
        {
            /// <summary>
            /// Same text as APLog.TRACE and APLog.CATEGORY_TRACE, so lines written with any of them
            /// cannot be told apart in the file.
            /// </summary>
            public const string TRACE = "TRACE";
        }

        /// <summary>
        /// モジュール名カテゴリ。
        /// </summary>
        public static class ModuleName
        {
            public const string Rt416 = "Rt416";
        }

        #endregion

        #region 変数宣言

        /// <summary>書込み排他用オブジェクト</summary>
        private static readonly object _syncRoot = new object();

        /// <summary>ログファイルパス</summary>
        private static readonly string _filePath = Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory,
            (Assembly.GetEntryAssembly() == null ? "APLog" : Assembly.GetEntryAssembly().GetName().Name) + ".log");

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// ログを1行出力する。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="level">レベル</param>
        /// <param name="message">メッセージ</param>
        public static void Print(string category, LogLevel level, string message)
        {
            // The enum only becomes its member name here; all formatting and writing happen in the
            // string overload.
            Print(category, level.ToString(), message);
        }

        /// <summary>
        /// ログを1行出力する(レベルを名前で指定)。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="level">レベル名</param>
        /// <param name="message">メッセージ</param>
        public static void Print(string category, string level, string message)
        {
            // Fields in order are time with milliseconds, level, category and message. The
            // timestamp is taken before the lock, so when threads contend, lines can land in the
            // file slightly out of time order.
            string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "\t" + level + "\t" + category + "\t" + message;
            try
            {
                // The lock serialises appends from threads of this process. AppendAllText opens,
                // writes and closes the file on every call, and creates the file if it is absent.
                lock (_syncRoot)
                {
                    File.AppendAllText(_filePath, line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
                // ログ出力の失敗で処理を止めない
            }
        }

        #endregion
    }
}

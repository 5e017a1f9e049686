/*
 * Chooses the recovery step for a fatal exception and carries a user ID across a restart.
 * ThrowException rethrows an exception caught on a worker thread or timer on a fresh background
 * thread, so it becomes unhandled there. HandleException walks the inner-exception chain to choose
 * database error, reinstall or reboot. For reboot it calls RebootMe, which launches AsReboot.exe
 * with this program's file name and exits. WriteLogOnInfoToRegistry stores a user ID under HKCU
 * before a restart, and ReadLogOnInfoFromRegistry returns it once and deletes it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 例外管理クラス。シングルトンクラス。
    /// 未処理例外の種類から後処理（再起動・再インストール・DB異常）を決め、
    /// 再起動は再起動アプリ(AsReboot.exe)で行う。
    /// </summary>
    public class ExceptionManager
    {
        #region 定数

        /// <summary>
        /// 強制ログオン情報を保存するレジストリキー(HKCU)。
        /// </summary>
        private const string LOGON_INFO_KEY = "SOFTWARE\\Lorvolin\\ASM100";
        /// <summary>
        /// 強制ログオンするユーザIDの値名。
        /// </summary>
        private const string LOGON_INFO_NAME = "ForceLogOnUserId";
        /// <summary>
        /// 再起動アプリのファイル名。
        /// </summary>
        private const string REBOOT_FILE_NAME = "AsReboot.exe";

        #endregion

        #region インスタンス変数

        /// <summary>
        /// 同期処理オブジェクト。
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// ExceptionManagerのインスタンス。
        /// </summary>
        private static ExceptionManager _exceptionManager;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        private ExceptionManager()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ExceptionManagerのインスタンスを取得する。
        /// </summary>
        public static ExceptionManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops a
                // second instance when two threads pass the outer check together.
                if (_exceptionManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_exceptionManager == null)
                        {
                            _exceptionManager = new ExceptionManager();
                        }
                    }
                }
                return _exceptionManager;
            }
        }

        #endregion

        #region 外部メソッド

        /// <summary>
        /// スレッドやタイマーの中で捕捉した例外を、アプリケーションの未処理例外として通知する。
        /// 例外は別スレッドで投げ直すので、このメソッドは呼び出し元に戻る。
        /// </summary>
        /// <param name="ex">例外</param>
        public void ThrowException(Exception ex)
        {
            // The full ToString text is logged here, because throwing the same object again on
            // another thread replaces its stack trace.
            APLog.Print("ExceptionManager", APLog.LogLevel.Fatal, "ThrowException() " + ex.ToString());

            Thread thread = new Thread(delegate() { throw ex; });
            // A background thread never keeps the process alive. The throw ends the thread at
            // once, and the caller returns without waiting for it.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 未処理例外の後処理を決める。再起動の場合は再起動アプリを起動する。
        /// </summary>
        /// <param name="e">例外</param>
        /// <returns>後処理の種類</returns>
        public ExceptionHandleResult HandleException(Exception e)
        {
            APLog.Print("ExceptionManager", APLog.LogLevel.Fatal, "HandleException() " + e.ToString());

            // Reboot is the default, so a chain with no matching type, such as a lone
            // InvalidOperationException, ends in a restart.
            ExceptionHandleResult result = ExceptionHandleResult.Reboot;
            // 内部例外もたどり、最初に見つかった原因で決める
            for (Exception cause = e; cause != null; cause = cause.InnerException)
            {
                // The first matching link wins, outer before inner, and at each link the database
                // test runs before the reinstall test. Example: a TargetInvocationException
                // wrapping a SqlException gives DateBaseError, while a FileNotFoundException whose
                // inner exception is an XmlException gives ReInstall.
                if (cause is SqlException || cause is IllegalDBDataException || cause is XmlException)
                {
                    // データベース、設定ファイルの異常
                    result = ExceptionHandleResult.DateBaseError;
                    break;
                }
                if (cause is FileNotFoundException || cause is DllNotFoundException || cause is TypeLoadException
                    || cause is MissingMemberException || cause is BadImageFormatException)
                {
                    // プログラムファイルの欠落・破損
                    result = ExceptionHandleResult.ReInstall;
                    break;
                }
            }

            APLog.Print("ExceptionManager", APLog.LogLevel.Fatal, "HandleException() result=" + result);
            // Only Reboot restarts here. DateBaseError and ReInstall are just returned, leaving
            // the reaction to the caller.
            if (result == ExceptionHandleResult.Reboot)
            {
                RebootMe();
            }
            return result;
        }

        /// <summary>
        /// 再起動アプリに自アプリの再起動を依頼し、自アプリを終了する。
        /// 再起動アプリは自アプリのプロセス終了を待ってから起動し直す。
        /// </summary>
        public static void RebootMe()
        {
            string fileName = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            APLog.Print("ExceptionManager", APLog.LogLevel.Info, "RebootMe() " + fileName);

            // The reboot app is looked up in the folder returned by
            // ConstantManager.GetAssemblyPath and receives only the file name as its argument
            // string. It is started before Application.Exit, so it is already running while this
            // process shuts down.
            Process.Start(Path.Combine(ConstantManager.GetAssemblyPath(), REBOOT_FILE_NAME), fileName);
            Application.Exit();
        }

        /// <summary>
        /// 再起動前に保存した強制ログオンのユーザIDを読み出す。読み出した値は削除する。
        /// </summary>
        /// <returns>ユーザID（保存されていなければnull）</returns>
        public static string ReadLogOnInfoFromRegistry()
        {
            // The key is opened writable because the value is deleted after reading. A missing key
            // means nothing was saved, so null is returned.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LOGON_INFO_KEY, true))
            {
                if (key == null)
                {
                    return null;
                }
                // A value of another registry type gives null through the as cast and is left in
                // place.
                string userId = key.GetValue(LOGON_INFO_NAME) as string;
                if (userId != null)
                {
                    // 次の通常起動で強制ログオンしないように消す
                    key.DeleteValue(LOGON_INFO_NAME);
                }
                return userId;
            }
        }

        /// <summary>
        /// 再起動後に強制ログオンするユーザIDを保存する。
        /// </summary>
        /// <param name="userId">ユーザID</param>
        public static void WriteLogOnInfoToRegistry(string userId)
        {
            // CreateSubKey opens the key if it exists and creates it otherwise, so the first save
            // works even when the key has never been written.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LOGON_INFO_KEY))
            {
                key.SetValue(LOGON_INFO_NAME, userId);
            }
        }

        #endregion
    }
}

/*
 * Entry point of a helper that restarts one program. It takes a system-wide named mutex so that
 * only one instance runs at a time. It then passes the program file name from the first argument
 * to RebootApplication and runs a message loop until that context exits. Start must be called
 * before Application.Run, because the worker thread it launches is what ends the loop.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.AsReboot
{
    /// <summary>
    /// アプリケーションを指定したプロセスの再起動を行います。
    /// </summary>
    static class Program
    {
        #region 定数宣言

        /// <summary>
        /// 再起動排他Mutex名称
        /// </summary>
        private const string APRESTART_MUTEXNAME = "WV-AS100_RESTART";

        #endregion

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_LEVEL_DEBUG, "AsReboot.Program.Main()");
            // ライン情報を設定
            ConstantManager.Lineup = ConstantManager.LineupValue.PubWebWithRecorderF4K;

            Mutex asRebootMutex = null;

            try
            {
                // The mutex is created without initial ownership. The non-blocking WaitOne in
                // WaitMutex decides who owns it, so a second instance finds it held and exits.
                asRebootMutex = new Mutex(false, APRESTART_MUTEXNAME);
                if (!WaitMutex(asRebootMutex))
                {
                    APLog.Print("Program", APLog.LogLevel.LOG_LEVEL_DEBUG, "Main() 再起動アプリ重複起動");
                    Environment.Exit(0);
                }

                // args[0] must be a file name with an extension, such as App.exe. Reboot strips
                // the extension to match processes and uses the full name to launch the program.
                if (args.Length == 0)
                {
                    throw new ArgumentException("引数が不正");
                }

                // アプリケーションコンテキスト
                RebootApplication application = new RebootApplication(args[0]);
                // 再起動処理開始
                application.Start();
                // アプリケーションキューにメッセージループを発生
                Application.Run(application);
            }
            catch (ArgumentException e)
            {
                APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_ERROR, e.ToString());
            }
            finally
            {
                if (asRebootMutex != null)
                {
                    asRebootMutex.Close();
                }
            }
        }

        /// <summary>
        /// Mutex取得を実施する
        /// </summary>
        /// <param name="mutex"></param>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout makes this a probe that returns at once, true only if this thread
                // now owns the mutex.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException e)
            {
                //放棄されたMutexを取得。今回は全てのアプリを起動できるように処理する
                APLog.Print("Program.WaitMutex", APLog.LogLevel.LOG_LEVEL_DEBUG, e.ToString());
                // An abandoned mutex means a previous holder ended without releasing it. Ownership
                // passes to this thread, so it counts as acquired.
                return true;
            }
        }
    }
}

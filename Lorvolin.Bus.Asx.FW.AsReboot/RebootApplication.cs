/*
 * Waits until a named program is no longer running, then starts it again from this assembly's
 * directory. Start launches Reboot on a background thread and returns, so that Program can enter
 * the message loop. Reboot polls FindProcesses until no match remains or the retries run out, then
 * launches the program. It finally calls Application.Exit to end the loop. FindProcesses matches
 * by process name first and, failing that, by the program named in each process's /proc command
 * line, which it reads through ReadProgram.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.AsReboot
{
    /// <summary>
    /// アプリケーションコンテキスト
    /// メッセージループの発生箇所はApplication.Run(ApplicationContext)を呼び出しています。
    /// </summary>
    public class RebootApplication : ApplicationContext
    {
        #region 定数宣言

        /// <summary>
        /// リトライ回数
        /// </summary>
        private const int RETRY_NUM = 10;

        /// <summary>
        /// リトライウエイト時間[ms]（10秒）
        /// </summary>
        private const int RETRY_WAIT_MS = 10000;

        #endregion

        #region メンバ変数

        /// <summary>
        /// プロセス名
        /// </summary>
        private string _processName;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// プロセス名指定のコンストラクタ
        /// </summary>
        /// <param name="processName"></param>
        public RebootApplication(string processName)
        {
            // The value is expected to be a file name with an extension. Reboot validates it; the
            // constructor does not.
            _processName = processName;
        }

        #endregion

        #region メソッド

        #region パブリックメソッド

        /// <summary>
        /// 開始処理
        /// </summary>
        public void Start()
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_LEVEL_DEBUG, "RebootApplication.Start()");
            try
            {
                // アプリケーション終了処理スレッド起動
                Thread thread = new Thread(new ThreadStart(Reboot));
                // The thread is a background thread, so it cannot keep the process alive once the
                // message loop ends.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception e)
            {
                APLog.Print("AsReboot Start()", APLog.LogLevel.LOG_LEVEL_ERROR, e.ToString());
            }
        }

        #endregion

        #region アプリケーション終了処理

        /// <summary>
        /// 対象プロセスの再起動を行います。
        /// </summary>
        private void Reboot()
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_LEVEL_DEBUG, "RebootApplication.Reboot()");
            try
            {
                // 対象プロセス名の検証
                if (_processName == null)
                {
                    throw new ArgumentException("プロセス名がnull");
                }

                APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_INFO, _processName + "の再起動処理を開始しました。");

                // 拡張子を除いたプロセス名を抽出
                int length = _processName.LastIndexOf('.');
                // For example, "App.Host.exe" gives a length of 8 and the name "App.Host". A name
                // without any '.' is rejected.
                if (length < 0)
                {
                    throw new ArgumentException("プロセス名に拡張子が含まれていない");
                }

                string name = _processName.Substring(0, length);

                // 対象プロセスの検出
                Process[] processes = FindProcesses(name);

                // 対象プロセスが検出できなくなるまでループ
                for (int i = 0; (i <= RETRY_NUM) && (processes.Length != 0); i++)
                {
                    // The enclosing loop runs only while matches remain, at most RETRY_NUM + 1 =
                    // 11 times. Waiting therefore lasts up to about 110 seconds (11 × 10 s) before
                    // Reboot gives up.
                    int tickSleepStart = Environment.TickCount;
                    // スリープ
                    Thread.Sleep(RETRY_WAIT_MS);
                    // 対象プロセスの再検出
                    processes = FindProcesses(name);
                    int tickSleepEnd = Environment.TickCount;

                    // Sleep処理で意図したスリープ時間になっているか確認
                    APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_DEBUG,
                        string.Format("Sleep Time:{0} Num:{1}", (tickSleepEnd - tickSleepStart), i));
                }

                // The launch path is the program file next to this helper's assembly, using the
                // full name with its extension.
                string path = System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), _processName);
                // 対象プロセスが存在していないなら、再起動
                if (processes.Length == 0)
                {
                    APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_DEBUG, path + "再起動実行");
                    Process.Start(path);
                    APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_INFO, _processName + "を再起動しました。");
                }
                else
                {
                    // The program is still running after every retry, so nothing is started.
                    APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_ERROR, _processName + "の再起動に失敗しました。");
                }
            }
            catch (Exception e)
            {
                // Any failure is only logged. Control still reaches Application.Exit, so the
                // message loop ends in every case.
                APLog.Print("AsReboot", APLog.LogLevel.LOG_LEVEL_ERROR, e.ToString());
            }

            // アプリケーション終了(Monoではこのスレッドからのアプリケーション終了でメッセージループが終わる)
            Application.Exit();
        }

        /// <summary>
        /// 対象プロセスを検出します。
        /// A program started as "mono X.exe" runs as mono-sgen and is not found by its name, so
        /// then it is found by the program its command line (/proc) runs: the first argument after
        /// the runtime that is not an option (a shell or this helper only names it further on).
        /// </summary>
        private Process[] FindProcesses(string name)
        {
            Process[] processes = Process.GetProcessesByName(name);
            if (processes.Length != 0)
            {
                // GetProcessesByName expects the name without its extension, which is why Reboot
                // strips it.
                return processes;
            }

            // The fallback compares against the full name with its extension, because the
            // command-line argument is a file path whose last part includes the extension.
            return Array.FindAll(Process.GetProcesses(), p => System.IO.Path.GetFileName(ReadProgram(p.Id)) == _processName);
        }

        /// <summary>
        /// プロセスのコマンドラインから実行するプログラムを読み出します（読めなければ空）。
        /// </summary>
        private static string ReadProgram(int id)
        {
            try
            {
                // cmdline holds NUL-separated arguments. For example, "mono\0--debug\0App.exe\0"
                // splits into [mono, --debug, App.exe, ""], and the search from index 1 skips
                // --debug and returns App.exe.
                string[] args = System.IO.File.ReadAllText("/proc/" + id + "/cmdline").Split('\0');
                int index = Array.FindIndex(args, 1, arg => !arg.StartsWith("-"));
                return (index < 0) ? string.Empty : args[index];
            }
            catch (System.IO.IOException)
            {
                // An unreadable or vanished process yields an empty string, which never equals the
                // name because the name contains a '.'.
                return string.Empty;
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Entry point of the setup application. It installs global exception handlers, logs build and
 * environment details, and then refuses to start while the system administration tool, another
 * setup instance, the main application or the live monitor holds its named mutex. Next it checks
 * the HASP key to choose normal or demo mode, or to quit. It shows the logon dialog and, when
 * logon succeeds, loads permissions and equipment data before showing the main setup form. Of the
 * four mutexes, only the setup mutex is kept open for the whole run, and errors from any step go
 * to OnExceptionRised.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DosCommandLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントを表します。
    /// </summary>
    static class Program
    {
        /// 設定アプリ用Mutex名
        private const String APPSETUP_MUTEXNAME = "WV-AS100_SETUP";
        /// 運用アプリ用Mutex名
        private const String APPMAIN_MUTEXNAME = "WV-AS100_MAIN";
        /// ライブモニター用Mutex名
        private const String APPMAIN_LIVE_MUTEXNAME = "WV-AS100_LIVE";
        /// システムアドミン用Mutex名
        private const String SYSTEMADMIN_MUTEXNAME = "LORVOLIN_SYSTEMADMIN_MAIN";
        /// リソースマネージャ
        private static ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(Program).Assembly);

        /// <summary>
        /// メイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 未処理例外ハンドラの設定
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // The Windows Forms handler sees only exceptions raised in the UI message loop; this
            // domain-wide handler also catches those from other threads. Both handlers end the
            // process.
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            // Set before the log block because its value is written a few lines below.
            ConstantManager.Lineup = ConstantManager.LineupValue.AI;

            Assembly asm = Assembly.GetExecutingAssembly();
            // The version comes from the file version resource of the executing assembly and is
            // logged as major.minor.build.private.
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(asm.Location);

            // Asterisk lines frame the startup details so they are easy to find in the log.
            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "*******************************************************");

            APLog.Print("Program",
                        APLog.LogLevel.Debug,
                        "Main() ASM100 Version "
                        + version.FileMajorPart.ToString() + "." + version.FileMinorPart.ToString() + "." + version.FileBuildPart.ToString() + "." + version.FilePrivatePart.ToString());

            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "Main() Lineup " + ConstantManager.Lineup.ToString());

            APLog.Print("Program", APLog.LogLevel.Debug, "Main() Release");

            // システム環境の出力
            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "Main() " + Environment.OSVersion.VersionString);
            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "Main() " + Environment.Version.ToString());
            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "Main() " + Environment.MachineName);
            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "Main() CurrentCulture " + Thread.CurrentThread.CurrentCulture.ToString());
            APLog.Print("Program",
                        APLog.LogLevel.Debug,
                        "Main() CurrentUICulture " + Thread.CurrentThread.CurrentUICulture.ToString());

            APLog.Print("Program", 
                        APLog.LogLevel.Debug, 
                        "*******************************************************");

            // ドスコマンド登録
            RegisterCommand.Instance.RegisterComponent();
            // ログ情報操作クラス生成
            LogInfo l_LogInfo = new LogInfo();

            // ミューテックス
            Mutex setupMutex = null;
            Mutex mainMutex = null;
            Mutex liveMutex = null;
            // Declared outside the try so the finally block can close whichever mutexes were
            // actually created.
            Mutex sysAdminMutex = null;

            // ビジュアルスタイルを有効にする
            Application.EnableVisualStyles();
            // Both calls must come before any window or message box is created, which is why they
            // precede the first MessageBox below.
            Application.SetCompatibleTextRenderingDefault(false);

            LogOnForm logInForm = null;
            // Declared outside the try so finally can dispose them on every path, including the
            // early returns in the HASP checks.
            SetupMainForm mainForm = null;

            try
            {
                // 231 設定アプリ容量削減対策
                SetupData setupData = SetupData.Instance;
                // 231 設定アプリ容量削減対策

                // アプリケーションの設定ファイルから処理対象のスレッドの言語を設定
                setupData.ReadSetupData();
                // The UI culture is set before any message box, so that ResourceManager.GetString,
                // which uses the current UI culture by default, returns text in the configured
                // language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SetupData.Instance.Culture);

                // システムアドミン判定
                sysAdminMutex = new Mutex(false, SYSTEMADMIN_MUTEXNAME);
                // WaitMutex returns false when another owner holds the mutex, so false here means
                // the administration tool is running.
                if (WaitMutex(sysAdminMutex) == false)
                {
                    APLog.Print("Program",
                                APLog.LogLevel.Debug,
                                "Main() システムアドミン起動中");

                    if (sysAdminMutex != null)
                    {
                        // The handle is closed before Environment.Exit ends the process with code
                        // 0, since a refused start counts as a normal end.
                        sysAdminMutex.Close();
                    }

                    // システムアドミンが起動しています
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_ADMIN_BOOT"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    Environment.Exit(0);
                }
                else
                {
                    if (sysAdminMutex != null)
                    {
                        // This mutex is only probed, so the handle is closed at once and the
                        // process keeps no hold on it.
                        sysAdminMutex.Close();
                    }
                }

                // 設定アプリ判定
                setupMutex = new Mutex(false, APPSETUP_MUTEXNAME);
                // Unlike the other three, the setup mutex stays open once acquired and is owned
                // until the finally block closes it; this makes a second setup launch fail this
                // same check.
                if (WaitMutex(setupMutex) == false)
                {
                    APLog.Print("Program",
                                APLog.LogLevel.Debug,
                                "Main() 設定アプリ重複起動");

                    // 設定アプリは既に起動しています
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_SETUP_BOOT"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    Environment.Exit(0);
                }

                // 運用アプリ判定
                mainMutex = new Mutex(false, APPMAIN_MUTEXNAME);
                // The main application's mutex is probed the same way and then closed.
                if (WaitMutex(mainMutex) == false )
                {
                    APLog.Print("Program",
                                APLog.LogLevel.Debug,
                                "Main() 運用アプリ起動中");

                    if (mainMutex != null)
                    {
                        mainMutex.Close();
                    }

                    // 運用アプリは既に起動しています
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_MAIN_BOOT"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    Environment.Exit(0);
                }
                else
                {
                    if (mainMutex != null)
                    {
                        mainMutex.Close();
                    }
                }

                // ライブモニター判定
                liveMutex = new Mutex(false, APPMAIN_LIVE_MUTEXNAME);
                // The live monitor reuses the main application's duplicate-start message.
                if (WaitMutex(liveMutex) == false )
                {
                    APLog.Print("Program",
                                APLog.LogLevel.Debug,
                                "Main() ライブモニター起動中");

                    if (liveMutex != null)
                    {
                        liveMutex.Close();
                    }

                    // 運用アプリ（ライブモニター）は既に起動しています
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION_MAIN_BOOT"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                    Environment.Exit(0);
                }
                else
                {
                    if (liveMutex != null)
                    {
                        liveMutex.Close();
                    }
                }

                // HASP認証
                if (HaspManager.Instance.IsHaspOK() == false)
                {
                    // HASP認証判定
                    switch (HaspManager.Instance.CheckProductType())
                    {
                        // This switch is reached only when IsHaspOK fails, and CheckProductType
                        // decides whether the demo may run. On the first demo start WriteDateKey
                        // is called before the notice is shown.
                        case HaspManager.ProductType.DemoFirst:
                            // デモ版1回目
                            APLog.Print("Program",
                                        APLog.LogLevel.Debug,
                                        "Main() HASP認証(デモ版1回目)");

                            // 新規でキー書き込み
                            HaspManager.Instance.WriteDateKey();

                            // 試用モードとして起動
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DEMO"),
                                            _resourceManager.GetString("COM_MSG_CAPTION_DEMO"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1,
                                            0);

                            // Breaking out of the switch leads to demo mode being set below.
                            break;

                        // Later demo starts only show the notice and write no key.
                        case HaspManager.ProductType.DemoSecond:
                            // デモ版2回目
                            APLog.Print("Program",
                                        APLog.LogLevel.Debug,
                                        "Main() HASP認証(デモ版2回目以上)");

                            // 試用モードとして起動
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DEMO"),
                                            _resourceManager.GetString("COM_MSG_CAPTION_DEMO"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1,
                                            0);

                            break;

                        case HaspManager.ProductType.DemoErr:
                            // 互換モード起動時の試用期間オーバー
                            APLog.Print("Program",
                                        APLog.LogLevel.Debug,
                                        "Main() HASP認証(試用期間オーバー)");

                            // 試用期間オーバー
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DEMO_ERR"),
                                            _resourceManager.GetString("COM_MSG_CAPTION_DEMO"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1,
                                            0);

                            // Returning leaves the try, so the finally block still disposes the
                            // forms and closes the mutexes, and no start or end entry is written.
                            return;

                        default:
                            // その他
                            APLog.Print("Program",
                                        APLog.LogLevel.Debug,
                                        "Main() HASP認証(その他)");

                            // HASP認証エラーにて起動できません
                            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_HASP_ERR"),
                                            _resourceManager.GetString("COM_MSG_CAPTION_HASP_ERR"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1,
                                            0);

                            // Any other product type also refuses to start.
                            return;
                    }

                    // Reached only from DemoFirst and DemoSecond, because the other two cases
                    // return.
                    ConstantManager.Version = ConstantManager.VersionType.Demo;
                }
                else
                {
                    // With a valid key, the product key is written and the normal version is
                    // selected.
                    HaspManager.Instance.WriteProductKey();
                    ConstantManager.Version = ConstantManager.VersionType.Normal;
                }

                // 設定アプリ起動
                l_LogInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_START", 0, 0, 0);
                
                // ------------------->
                // 216-ログイン処理の変更
                //
                // ログイン処理
                logInForm = new LogOnForm();
                // ShowDialog blocks until the logon form closes; the user ID and admin flag are
                // then copied even if logon was cancelled.
                logInForm.ShowDialog();

                // ユーザIDの保持
                setupData.UserID = logInForm.UserId;

                // 管理者フラグの設定
                setupData.AdminFlag = logInForm.AdminFlag;

                // Only DialogResult.OK goes on to load the user and show the main form; any other
                // result skips straight to the end log entry.
                if (logInForm.DialogResult == DialogResult.OK)
                {
                    // ログインユーザの情報を保持する
                    using (LogOnUserInfoProvider l_LogOnUserInfoProvider = new LogOnUserInfoProvider())
                    {
                        l_LogOnUserInfoProvider.UserId = logInForm.UserId;
                        // The provider lives only inside the using block, and after LoadUserInfo
                        // the user's data is read from PermissionController, whose UserSeq goes
                        // into the login log entry.
                        PermissionController.Instance.LoadUserInfo(l_LogOnUserInfoProvider);
                        l_LogInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN", 0, 0, PermissionController.Instance.LogOnUserInfo.UserSeq);
                    }

                    // 機器別機能取得クラスのロード
                    CapabilityInfoManager.Instance.Load();

                    // Runs after the capability data has been loaded and before the main setup
                    // form is created.
                    EquipmentInitializer.Initialize(logInForm.UserId);

                    //
                    // 216-ログイン処理の変更
                    // <-------------------

                    // 設定アプリメインフォームの生成、表示
                    mainForm = new SetupMainForm();
                    // Modal, so Main waits here until the setup window closes.
                    mainForm.ShowDialog();
                }

                // Written after a normal run and after a cancelled logon alike; an exception skips
                // it.
                l_LogInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_END", 0, 0, 0);
            }
            catch (Exception ex)
            {
                // Exceptions from startup or from either dialog end up here, and OnExceptionRised
                // never throws.
                OnExceptionRised(ex);
            }
            finally
            {
                // リソースの破棄
                if (logInForm != null)
                {
                    // Forms are disposed before the mutexes are closed, on every path out of the
                    // try.
                    logInForm.Dispose();
                }

                if (mainForm != null)
                {
                    mainForm.Dispose();
                }

                // Mutexのクローズ
                if (mainMutex != null)
                {
                    // liveMutex is not closed here because it was already closed right after its
                    // check; closing mainMutex and sysAdminMutex a second time has no further
                    // effect.
                    mainMutex.Close();
                }

                if (setupMutex != null)
                {
                    // Closing the setup mutex ends the hold this instance took at startup.
                    setupMutex.Close();
                }

                if (sysAdminMutex != null)
                {
                    sysAdminMutex.Close();
                }
            }
        }

        /// <summary>
        /// コントロールされていないアプリケーション スレッド例外ハンドラメソッド
        /// </summary>
        /// <param name="sender">イベントを起こしたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            APLog.Print("Program.Application_ThreadException",
                        APLog.LogLevel.Fatal,
                        e.ToString());

            // The process always exits with code -1 after this, whatever result ExceptionManager
            // gives.
            OnExceptionRised(e.Exception);

            // マルチスレッド上からの未処理例外の場合、アプリケーションを終了する
            Environment.Exit(-1);
        }
        
        /// <summary>
        /// 処理されない例外ハンドラメソッド
        /// </summary>
        /// <param name="sender">イベントを起こしたオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception, so the cast may give null; in that case
            // only the event arguments are logged and OnExceptionRised is skipped.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                APLog.Print("Program.Application_UnhandledException",
                            APLog.LogLevel.Fatal,
                            ex.ToString());

                OnExceptionRised(ex);
            }
            else
            {
                APLog.Print("Program.Application_UnhandledException",
                            APLog.LogLevel.Fatal,
                            e.ToString());
            }

            // アプリケーションを終了する
            Environment.Exit(-1);
        }

        /// <summary>
        /// 例外発生ハンドル
        /// </summary>
        /// <param name="e">Exceptionオブジェクト</param>
        private static void OnExceptionRised(Exception e)
        {
            // The outer catch swallows every failure, including one from a message box, so the
            // global handlers that call this always go on to Environment.Exit.
            try
            {
                // A failure while closing forms is swallowed, so the handling below still runs.
                try
                {
                    // 例外発生時には開いているフォームを全て閉じる
                    for (int i = Application.OpenForms.Count - 1; 0 <= i; i--)
                    {
                        // The loop counts down because disposing a form removes it from
                        // Application.OpenForms; counting up would skip forms or run past the end.
                        Application.OpenForms[i].Dispose();
                    }
                }
                catch
                {
                    // 何もしない
                }

                // Three results are acted on: Reboot writes a log entry, and ReInstall and
                // DateBaseError show an error box. Any other result does nothing.
                switch (ExceptionManager.Instance.HandleException(e))
                {
                    case ExceptionHandleResult.Reboot:
                        // ログ情報操作クラス生成
                        LogInfo l_LogInfo = new LogInfo();

                        // Only the log entry is written; no restart is started here.
                        l_LogInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_REBOOT", 0, 0, 0);

                        break;
                    case ExceptionHandleResult.ReInstall:
                        // 設定ソフトを再度インストールしてください
                        MessageBox.Show(_resourceManager.GetString("ERR_MSG_REINSTALL"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1,
                                        0);
                        break;

                    case ExceptionHandleResult.DateBaseError:
                        // データベースや設定ファイルが壊れています
                        MessageBox.Show(_resourceManager.GetString("ERR_MSG_DBMALFUNCTION"),
                                        _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1,
                                        0);
                        break;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// Mutexの取得
        /// </summary>
        /// <param name="mutex">Mutex</param>
        /// <returns>Mutexの所有ステータス</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout tests without blocking. True means this thread now owns the
                // mutex, and false means another owner holds it.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException ex)
            {
                // An abandoned mutex, left by a process that ended while owning it, is logged and
                // reported as not acquired, so startup is refused as though that process were
                // still running.
                APLog.Print("Program.WaitMutex",
                            APLog.LogLevel.Debug,
                            ex.ToString());
            }
            return false;
        }
    }
}

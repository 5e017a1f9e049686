/*
 * Starts the main operating application and runs it until the user leaves it. Main installs the
 * unhandled-exception handlers, logs the build and environment, waits for the remote-object
 * service and loads settings. It then probes three named mutexes so startup stops with a message
 * when any of them is already held, and uses the license check to mark the run as Demo or Release.
 * Next it runs the logon and main-form cycle, repeated while the main form returns Retry. Any
 * exception goes to OnExceptionRised, whose RebootMainAP case writes the logged-on user id to the
 * registry; Main reads that entry at its next start and uses it to log on automatically.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Resources;
using System.Globalization;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Holds only static members; the mutex handles are locals of Main, and the string resources
    /// are looked up in the current UI culture, which Main sets from the settings before it shows
    /// any message box.
    /// </summary>
    internal static class Program
    {

        #region Field

        // アプリケーション二重起動防止用のMutex名
        private const string APPMAIN_MUTEXNAME = "WV-AS100_MAIN";
        private const string APPMAIN_LIVE_MUTEXNAME = "WV-AS100_LIVE";   //'11.10.26
        private const string APPSETUP_MUTEXNAME = "WV-AS100_SETUP";      //'13.07.04

        private const string SYSTEMADMIN_MUTEXNAME = "LORVOLIN_SYSTEMADMIN_MAIN";   //'14.12.08

        // 文字列リソース
        private static ResourceManager _locRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

        #endregion

        #region Method

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
             
            // 未処理例外発生時のイベントハンドラに関連付け
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // Both handlers are attached before any other work, so a failure anywhere in startup
            // still reaches a handler; each handler logs the error, passes it to OnExceptionRised
            // and then ends the process with exit code -1.
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            // Set before the log banner so the lineup line below reports the value actually used.
            ConstantManager.Lineup = ConstantManager.LineupValue.WV_ASE200W_SINGLE;

            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            // The four version parts come from the file version resource of the executing
            // assembly's file, not from the assembly version.
            System.Diagnostics.FileVersionInfo ver = System.Diagnostics.FileVersionInfo.GetVersionInfo(asm.Location);
            APLog.Print("Program", APLog.LogLevel.Error, "*******************************************************");            
            APLog.Print("Program", APLog.LogLevel.Error, "Main() ASM100 Version " + ver.FileMajorPart + "." + ver.FileMinorPart + "." + ver.FileBuildPart + "." + ver.FilePrivatePart);            

            APLog.Print("Program", APLog.LogLevel.Error, "Main() Lineup " + ConstantManager.Lineup);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() Release");
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.OSVersion.VersionString);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.Version.ToString());
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.MachineName);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() CurrentCulture " + Thread.CurrentThread.CurrentCulture.ToString());
            APLog.Print("Program", APLog.LogLevel.Error, "Main() CurrentUICulture " + Thread.CurrentThread.CurrentUICulture.ToString());
            APLog.Print("Program", APLog.LogLevel.Error, "*******************************************************");
                    
            // 起動時アプリケーション重複防止用Mutex生成
            Mutex appSetupMutex = null;
            // Declared outside the try so the finally block can close whichever handles were
            // created; any that were never created stay null and are skipped.
            Mutex appMainMutex = null;
            Mutex systemAdminMutex = null;  //'14.12.08

            try
            {
                //強制ログオン情報取得   //'09.05.22
                string onForceLogOn = ExceptionManager.ReadLogOnInfoFromRegistry();

                // Called before settings are read and before any remote object is registered or
                // queried.
                RemoteObjectManager.WaitUntilStartingService();

                SettingData settings = SettingData.Instance;
                // Must run before the UI culture is set, since the culture name comes from
                // SettingData.Instance.Culture; an invalid name makes the CultureInfo constructor
                // throw, and the catch below handles it.
                settings.ReadSettingData();

                // i18n
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

                //'14.12.08↓↓
                systemAdminMutex = new Mutex(false, SYSTEMADMIN_MUTEXNAME);
                // WaitMutex returning false means another process holds this mutex, so startup is
                // refused.
                if (!WaitMutex(systemAdminMutex))
                {
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() システムアドミン起動中");

                    if (systemAdminMutex != null)
                    {
                        systemAdminMutex.Close();
                    }

                    MessageBox.Show(_locRM.GetString("ERR_MSG_SYSTEMADMINBOOT"),
                                    _locRM.GetString("ERR_MSG_TITLE_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    Environment.Exit(0);
                }
                // The system-admin handle only serves as a probe and is closed right after the
                // check, while the main-application handle stays open until the finally block.
                if (systemAdminMutex != null)
                {
                    systemAdminMutex.Close();
                }
                //'14.12.08↑↑

                // 起動時アプリケーション重複防止用Mutex生成               
                appMainMutex = new Mutex(false, APPMAIN_MUTEXNAME);

                // アプリケーションのほうが動いていなければ、生成したMutexのキーを確保して処理を実行して下さい。
                // もしランタイム例外がある場合、Mutexのreleaseが発生しません。
                if (!WaitMutex(appMainMutex))
                {
                    // Reached when another process already holds the main mutex; unlike the other
                    // two refusals, this handle is not closed here before exiting.
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() 運用アプリ重複起動");

                    MessageBox.Show(_locRM.GetString("ERR_MSG_DUPLICATIONMAINBOOT"),
                                    _locRM.GetString("ERR_MSG_TITLE_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    Environment.Exit(0);
                }
                 
                // The setup mutex is probed the same way as the system-admin one and its handle is
                // closed at once; closing it again in finally does nothing more.
                appSetupMutex = new Mutex(false, APPSETUP_MUTEXNAME);

                if (!WaitMutex(appSetupMutex))
                {
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() 設定アプリ起動中");

                    if (appSetupMutex != null)
                    {
                        appSetupMutex.Close();
                    }

                    MessageBox.Show(_locRM.GetString("ERR_MSG_SETUPBOOT"),
                                    _locRM.GetString("ERR_MSG_TITLE_BOOT"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);

                    Environment.Exit(0);
                }

                if (appSetupMutex != null)
                {
                    appSetupMutex.Close();
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // When the key check passes, the license is treated as Release; otherwise
                // CheckProductType picks the demo case.
                if (!HaspManager.Instance.IsHaspOK())
                {

                    HaspManager.ProductType haspProduct = HaspManager.Instance.CheckProductType();
                    switch (haspProduct)
                    {
                        // First demo start: the start date is written to the key before the demo
                        // notice, and startup continues.
                        case HaspManager.ProductType.DemoFirst:

                            #region デモ版１回目

                            APLog.Print("Program", APLog.LogLevel.Error, "Main() HASP認証(デモ版1回目)");

                            //開始日時を書き込む
                            HaspManager.Instance.WriteDateKey();

                            //動作メッセージダイアログ
                            MessageBox.Show(_locRM.GetString("DEMO_MSG_OK"),
                                            _locRM.GetString("DEMO_MSG_TITLE"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                            break;

                        #endregion

                        // Later demo starts only show the notice and continue; no date is written.
                        case HaspManager.ProductType.DemoSecond:

                            #region デモ版２回目以降

                            APLog.Print("Program", APLog.LogLevel.Error, "Main() HASP認証(デモ版2回目以上)");

                            //動作メッセージダイアログ
                            MessageBox.Show(_locRM.GetString("DEMO_MSG_OK"),
                                            _locRM.GetString("DEMO_MSG_TITLE"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                            break;

                        #endregion

                        // An expired demo returns from Main after the message; the finally block
                        // still runs and closes the mutex handles.
                        case HaspManager.ProductType.DemoOver:

                            #region デモ版、試用版終了後

                            APLog.Print("Program", APLog.LogLevel.Error, "Main() HASP認証(試用期間オーバー)");

                            //システム終了メッセージダイアログ
                            MessageBox.Show(_locRM.GetString("DEMO_MSG_NG"),
                                            _locRM.GetString("DEMO_MSG_TITLE"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information,
                                            MessageBoxDefaultButton.Button1);
                            return;
                        #endregion

                        // Any other product type is treated as a failed check and also returns
                        // from Main.
                        default:

                            #region 起動失敗

                            APLog.Print("Program", APLog.LogLevel.Error, "Main() HASP認証(その他)");

                            //認証失敗メッセージダイアログ
                            MessageBox.Show(_locRM.GetString("ERR_MSG_HASP_BOOT"),
                                            _locRM.GetString("ERR_MSG_HASP_BOOT_TITLE"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning,
                                            MessageBoxDefaultButton.Button1);
                            return;

                        #endregion
                    }

                    // Reached only after DemoFirst or DemoSecond, because the other two cases
                    // return.
                    ConstantManager.Version = ConstantManager.VersionType.Demo;
                }
                else
                {
                    //第一ライセンス認証時に音声録音日に現在日付を書き込む
                    HaspManager.Instance.WriteProductKey();
                    ConstantManager.Version = ConstantManager.VersionType.Release;
                }

                // MainAP用リモートオブジェクト通信起動
                RemoteObjectManager.Instance.RegisterRemoteObject("MainAPRemoteObject");

                //起動時間出力
                LogInfo logInfo = new LogInfo();
                // The start entry is written after the remote object is registered, so a failed
                // registration leaves no start record.
                logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_START");

                // Any running live monitor is told to exit before the logon cycle begins.
                ExitLiveMonitor();

                // abReboot keeps the do-while going; in the logon step it means "logon accepted",
                // and after the main form it means "Retry was chosen".
                bool abReboot = false;
                bool isAutoLogOn = false;   //'09.05.22
                string userId = "";         //'09.05.22
                // These three start values are passed to MainForm; they stay 0 unless the splash
                // form or the logon dialog supplies them.
                int startMonitorStatus = 0;
                int startGroupSeq = 0;
                int startSequenceSeq = 0;


                //保守情報取得
                MaintenanceData maintenanceData = MaintenanceData.Instance;
                // Maintenance data and the logic layer are set up once per process, not once per
                // logon; the same logicMain is used on every pass of the loop below.
                maintenanceData.ReadMaintenanceData();

                //in2012↓↓↓
                AsLogicMain logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);
                logicMain.Initialize();
                //in2012↑↑↑

                //起動スプラシュダイアログ表示
                StartSplashForm startSplashForm = new StartSplashForm(false);
                startSplashForm.ShowDialog();
                // Splash auto logon takes priority and supplies the user id together with all
                // three start values.
                if (startSplashForm.AutoLogOn)
                {
                    //自動ログオン
                    isAutoLogOn = true;
                    userId = startSplashForm.UserId;
                    startMonitorStatus = startSplashForm.StartMonitorStatus;
                    startGroupSeq = startSplashForm.StartGroupSeq;
                    startSequenceSeq = startSplashForm.StartSequenceSeq;
                }
                // A user id read from the registry forces auto logon only if the splash form did
                // not already auto log on; the id comes from the registry but the start values
                // still come from the splash form. For example, with no splash auto logon and a
                // stored id, that id is used with the splash form's StartMonitorStatus.
                if (onForceLogOn != null)
                {
                    if (!startSplashForm.AutoLogOn)
                    {
                        //自動ログオン
                        isAutoLogOn = true;
                        //'11.02.08↓↓
                        userId = onForceLogOn;
                        //'11.02.08↑↑
                        startMonitorStatus = startSplashForm.StartMonitorStatus;
                        startGroupSeq = startSplashForm.StartGroupSeq;
                        startSequenceSeq = startSplashForm.StartSequenceSeq;
                    }
                }
                // Disposed only after all its properties have been copied out.
                startSplashForm.Dispose();


                // Each pass is one logon session; the loop runs again only when the main form
                // closes with Retry.
                do
                {
                    // isAutoLogOn lets the first pass skip the logon dialog; it is cleared inside
                    // the session, so every later pass shows the dialog.
                    if (!isAutoLogOn)
                    {
                        //ログオンダイアログ表示
                        LogOnForm logonDlg = new LogOnForm();
                        logonDlg.ShowDialog();
                        // Cancelling the dialog sets abReboot to false, which skips the session
                        // body and also ends the loop. Trace: auto logon, main form returns Retry,
                        // then the dialog is cancelled, so the loop exits and the end entry is
                        // logged.
                        if (logonDlg.DialogResult == DialogResult.OK)
                        {
                            abReboot = true;
                            userId = logonDlg.UserId;
                            startMonitorStatus = logonDlg.StartMonitorStatus;
                            startGroupSeq = logonDlg.StartGroupSeq;
                            startSequenceSeq = logonDlg.StartSequenceSeq;

                        }
                        else
                        {
                            abReboot = false;
                        }

                        logonDlg.Dispose();
                    }

                    // True for either an accepted logon or a pending auto logon.
                    if (abReboot == true || isAutoLogOn == true)    //'09.05.22
                    {
                        isAutoLogOn = false;
                        //ユーザ管理情報取得
                        using (LogOnUserInfoProvider userInfoProvider = new LogOnUserInfoProvider())
                        {
                            userInfoProvider.UserId = userId;
                            // User info must be loaded before the login entry, which reads UserSeq
                            // from PermissionController.
                            PermissionController.Instance.LoadUserInfo(userInfoProvider);

                            //ログオンログ出力
                            logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN", userSeq: PermissionController.Instance.LogOnUserInfo.UserSeq);
                        }

                        // 機能情報取得
                        CapabilityInfoManager.Instance.Load();

                        // The form is built before AfterLogOn runs and before the event handlers
                        // are connected, and it is shown only after those steps.
                        MainForm mainForm = new MainForm(startMonitorStatus, startGroupSeq, startSequenceSeq);
                        logicMain.AfterLogOn();

                        //エラー表示イベントにハンドラを追加
                        ErrorEventManager.Instance.ConnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(mainForm.AlarmEventHandler));
                        // Alarm, network and hardware error events are routed to this session's
                        // form for as long as it is open.
                        ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(mainForm.NetworkErrorEventHandler));
                        ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(mainForm.HardwareErrorEventHandler));

                        //ヘルスチェックにイベントを起動
                        HealthCheckManager.Instance.StartHealthCheck();

                        // The controller event manager and the form refer to each other: the
                        // manager gets the form, and the form is then given the manager.
                        Cu950ControllerEventManager cuEventMgr = new Cu950ControllerEventManager(mainForm);
                        mainForm.Cu950ControllerEventManagerInstance = cuEventMgr;

                        //'ここで一先ず、IPアドレスと内蔵カメラIDテーブルをセットする。自動接続ができたらセットする
                        ControllerCollection.Instance.SetCamIdTable();

                        // Blocks until the main form closes; its DialogResult decides whether
                        // another logon session follows.
                        mainForm.ShowDialog();

                        if (mainForm.DialogResult == DialogResult.Retry)
                        {
                            abReboot = true;
                        }
                        else
                        {
                            abReboot = false;
                        }

                        // 画面を破棄
                        ErrorEventManager.Instance.DisconnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(mainForm.AlarmEventHandler));
                        // The delegates built here are made from the same methods on the same
                        // form, so they compare equal to the ones connected above.
                        ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(mainForm.NetworkErrorEventHandler));
                        ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(mainForm.HardwareErrorEventHandler));
                        // The logout entry below still reads UserSeq, which works because the user
                        // info is unloaded only at the end of the session.
                        mainForm.Dispose();

                        //ログオフログ出力
                        logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGOUT", userSeq: PermissionController.Instance.LogOnUserInfo.UserSeq);

                        //終了スプラシュダイアログ表示
                        EndSplashForm endSplashForm = new EndSplashForm(logicMain);
                        // The end splash gets the shared logicMain and runs modally before the
                        // user info is released.
                        endSplashForm.ShowDialog();  //'13.02.22
                        endSplashForm.Dispose();

                        // Releases the user info last, so the next pass starts without a logged-on
                        // user.
                        PermissionController.Instance.UnloadUserInfo();
                    }

                } while (abReboot == true);

                //終了時間出力
                logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_END");
            }
            catch (Exception e)
            {
                // Exceptions raised in startup or the session loop end up here; after handling,
                // Main falls through to finally and returns.
                OnExceptionRised(e);
            }
            finally
            {
                // Runs on the normal path, on the early returns from the license check and after
                // the catch.
                SystemCursorChanger.Instance.SetArrow(); // 一応マウスカーソルを矢印にする

                // Mutexクローズ
                if (appSetupMutex != null)
                {
                    // The setup handle may already have been closed at startup; closing it again
                    // has no further effect.
                    appSetupMutex.Close();
                }
                if (appMainMutex != null)
                {
                    appMainMutex.Close();
                }
                if (systemAdminMutex != null)
                {
                    systemAdminMutex.Close();
                }
            }
        }

        #region  Private Method
        /// <summary>
        /// Thread内の未処理例外が発生したときの処理
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handles exceptions raised on the UI thread that Windows Forms reports through
            // Application.ThreadException.
            APLog.Print("Program.Application_ThreadException", APLog.LogLevel.Fatal, e.ToString());

            OnExceptionRised(e.Exception);

            Environment.Exit(-1);
        }

        /// <summary>
        /// 他のスレッド内の未処理例外が発生したときの処理
        /// </summary>
        static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is not necessarily an Exception, so only a real Exception is passed
            // on; any other object is only logged.
            Exception ee = e.ExceptionObject as Exception;

            if (ee != null)
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Fatal, ee.ToString());
                OnExceptionRised(ee);
            }
            else
            {
                APLog.Print("Program.Application_UnhandledException", APLog.LogLevel.Fatal, e.ToString());
            }

            Environment.Exit(-1);
        }

         #endregion


        #region "他アプリ終了処理"
        /// <summary>
        /// Asks the live monitor to close and waits for it to go, then forces Exit if it is still
        /// reachable. Failures are ignored.
        /// </summary>
        public static void CloseLiveMonitor()
        {
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
            {
                LiveMonitor.LiveMonitorRemoteObject liveMonitor = (LiveMonitor.LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
                try
                {
                    // Despite its name, isTimeout becomes true once the client can no longer be
                    // found, meaning the monitor has gone; that ends both loops.
                    bool isTimeout = false;
                    // Up to 60 Close requests, each followed by up to 10 one-second polls, so the
                    // worst case is about 600 seconds before Exit is tried.
                    for (int i = 0; i < 60 && !isTimeout; i++)
                    {
                        //Exit()時はタイムアウトしたら何も言わずそのまま起動する
                        liveMonitor.Close();

                        for (int j = 0; j < 10 && !isTimeout; j++)
                        {
                            // The check comes before the sleep, so a monitor that is already gone
                            // ends the wait without any delay.
                            if (!RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
                            {
                                isTimeout = true;
                                break;
                            }
                            System.Threading.Thread.Sleep(1000);
                        }
                    }

                    //CloseLiveMonitor()失敗時，さらにExit()を実行
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
                    {
                        // Reached only if the monitor is still registered after every Close
                        // attempt.
                        liveMonitor.Exit();
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// Used at startup; unlike CloseLiveMonitor, it sends a single Exit and does not wait.
        /// </summary>
        private static void ExitLiveMonitor()
        {
            // The client is fetched before the existence check; any error from either call is
            // caught below.
            LiveMonitor.LiveMonitorRemoteObject liveMonitor = (LiveMonitor.LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
            try
            {
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
                {
                    liveMonitor.Exit();
                }
            }
            catch(Exception e)
            {
                // The error is logged and not rethrown, so startup goes on even if the monitor
                // cannot be reached.
                APLog.Print("Program.ExitLiveMonitor()", APLog.LogLevel.Error, e.ToString());
            }
        }
        #endregion
         
        #region "例外処理"
        /// <summary>
        /// Last-resort handler used by Main and both unhandled-exception handlers; it swallows its
        /// own failures so it never throws.
        /// </summary>
        private static void OnExceptionRised ( Exception e )
        {
            try
            {
                #region 現在立ち上がっているフォームを撃つ最後の処理
                try
                {
                    // Iterates from the highest index down because disposing a form removes it
                    // from OpenForms, which would shift the indexes of later forms in an upward
                    // loop.
                    for (int i = Application.OpenForms.Count - 1; 0 <= i; --i)
                    {
                        Application.OpenForms[i].Dispose();
                    }
                }
                catch
                {
                }
                #endregion

                // ExceptionManager classifies the exception; only the three cases below act, and
                // any other result does nothing.
                ExceptionHandleResult handleResult = ExceptionManager.Instance.HandleException(e);

                switch (handleResult)
                {
                    // Prepares for a restart by saving the logged-on user id, which Main reads at
                    // its next start through ReadLogOnInfoFromRegistry and uses as a forced auto
                    // logon.
                    case ExceptionHandleResult.RebootMainAP:

                        UserInfo user = PermissionController.Instance.LogOnUserInfo;

                        // User info can be null when the exception comes before logon or after
                        // UnloadUserInfo; then no id is saved and the next start shows the logon
                        // dialog.
                        if (user != null)
                        {
                            ExceptionManager.WriteLogOnInfoToRegistry(user.UserId);
                        }

                        #region 再起動情報ログ出力
                        // Logging the restart is best effort; a failure here must not stop the
                        // rest of the handling.
                        try
                        {
                            LogInfo logInfo = new LogInfo();
                            logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_REBOOT");
                        }
                        catch
                        {
                        }
                        #endregion

                        break;

                    // Only shows an error message; no state is changed.
                    case ExceptionHandleResult.ReinstallMainAP:

                        System.Windows.Forms.MessageBox.Show(_locRM.GetString("ERR_MSG_REINSTALL"), _locRM.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        break;

                    // Same pattern as above, with a database-failure message.
                    case ExceptionHandleResult.DBInterruptMainAP:

                        System.Windows.Forms.MessageBox.Show(_locRM.GetString("ERR_MSG_DBMALFUNCTION"), _locRM.GetString("ERR_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                        break;
                }

            }
            catch
            {
            }
            finally
            {
                // Runs even if the handling above failed.
                SystemCursorChanger.Instance.SetArrow(); // 一応マウスカーソルを矢印にする
            }
        }
        #endregion

        #region "二重起動防止"
        /// <summary>
        /// Mutexの所有権を待たずに取得する
        /// </summary>
        private static bool WaitMutex(Mutex mutex)
        {
            // Tries to take ownership with a zero timeout, so startup never blocks on another
            // process.
            try
            {
                // Returns true when this thread now owns the mutex and false at once when another
                // holder has it.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException e)
            {	// 所有権を持ったままスレッド終了している
                // An abandoned mutex is logged and then reported as false, so the caller refuses
                // startup just as it does for a held mutex.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Error, e.ToString());
            }
            return false;
        }
        #endregion

        #endregion
    }
}

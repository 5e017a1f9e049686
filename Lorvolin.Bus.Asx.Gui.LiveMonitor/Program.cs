/*
 * Starts a live monitor process that depends on a running main application. Main writes a version
 * header to the log and waits for the service. It then reads the display settings and sets the UI
 * culture from them. It holds a named mutex for its whole run so that a second instance exits, and
 * gets the logged-on user and version type through a remote object. Only then does it initialize
 * logic, permissions and capabilities, connect error events to the form, run the message loop and
 * tear down in reverse. Unhandled exceptions dispose the open forms, go to ExceptionManager and
 * end the process with exit code -1.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ単体モニタの起動処理
    /// 運用アプリ(MainAP)のメニューから別プロセスとして起動され、運用アプリにログオン中の
    /// ユーザとバージョン区分(ライセンス認証の結果)を MainAPRemoteObject から受け取る。
    /// </summary>
    internal static class Program
    {
        #region Field

        /// <summary>ライブモニター用Mutex名（設定アプリが起動中判定に使う）</summary>
        private const string APPMAIN_LIVE_MUTEXNAME = "WV-AS100_LIVE";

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
            // UI-thread exceptions and unhandled exceptions on other threads both end the process
            // after logging, unlike exceptions caught inside Main.
            Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

            // Lineup is process-wide static state; it is set before the header so the header line
            // can report it.
            ConstantManager.Lineup = ConstantManager.LineupValue.WV_ASE200W_SINGLE;

            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(asm.Location);
            APLog.Print("Program", APLog.LogLevel.Error, "*******************************************************");
            APLog.Print("Program", APLog.LogLevel.Error, "Main() ASM100 LiveMonitor Version " + ver.FileMajorPart + "." + ver.FileMinorPart + "." + ver.FileBuildPart + "." + ver.FilePrivatePart);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() Lineup " + ConstantManager.Lineup);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.OSVersion.VersionString);
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.Version.ToString());
            APLog.Print("Program", APLog.LogLevel.Error, "Main() " + Environment.MachineName);
            APLog.Print("Program", APLog.LogLevel.Error, "*******************************************************");

            Mutex appLiveMutex = null;
            try
            {
                // サービス起動待ち（AsLogicMain.Initialize がサービスを呼ぶ）
                RemoteObjectManager.WaitUntilStartingService();

                // The culture name comes from these settings, so they must be read first; a null
                // or unknown name makes the CultureInfo constructor throw, and Main then ends
                // through the catch below.
                SettingData.Instance.ReadSettingData();

                // i18n
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

                // 二重起動防止（保持したまま動作する）
                appLiveMutex = new Mutex(false, APPMAIN_LIVE_MUTEXNAME);
                // On a duplicate start the mutex is closed and nulled here, so the finally block
                // does not close it a second time.
                if (!WaitMutex(appLiveMutex))
                {
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() ライブモニター重複起動");
                    appLiveMutex.Close();
                    appLiveMutex = null;
                    return;
                }

                // 運用アプリからログオンユーザとバージョン区分を取得する
                if (!RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    // Returning here still runs the finally block, which closes the held mutex.
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() 運用アプリ未起動");
                    return;
                }
                MainAPRemoteObject mainAP = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                string userId = mainAP.GetLogOnUserId();
                if (userId == null)
                {
                    APLog.Print("Program", APLog.LogLevel.Error, "Main() 運用アプリ未ログオン");
                    return;
                }
                // The version type is stored in ConstantManager before the logic layer below is
                // created and initialized.
                ConstantManager.Version = mainAP.GetVersionType();

                // These two calls have to come before any window is created;
                // SetCompatibleTextRenderingDefault throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // ライブモニター用リモートオブジェクト通信起動
                RemoteObjectManager.Instance.RegisterRemoteObject("LiveMonitorRemoteObject");

                AsLogicMain logicMain = new AsLogicMain(AsLogicMain.AppType.LiveMonitor);
                logicMain.Initialize();

                //ユーザ管理情報取得
                using (LogOnUserInfoProvider userInfoProvider = new LogOnUserInfoProvider())
                {
                    // UserId must be set before LoadUserInfo reads the provider; the using block
                    // disposes the provider once loading is done.
                    userInfoProvider.UserId = userId;
                    PermissionController.Instance.LoadUserInfo(userInfoProvider);
                }

                // 機能情報取得
                CapabilityInfoManager.Instance.Load();

                // LiveMonitorRemoteObject.MainForm はフォームの Load で設定される
                LiveMainForm liveMainForm = new LiveMainForm();
                // AfterLogOn runs after the form object exists but before its message loop starts.
                logicMain.AfterLogOn();

                //エラー表示イベントにハンドラを追加
                ErrorEventManager.Instance.ConnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(liveMainForm.AlarmEventHandler));
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(liveMainForm.NetworkErrorEventHandler));
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(liveMainForm.HardwareErrorEventHandler));

                //ヘルスチェックにイベントを起動
                HealthCheckManager.Instance.StartHealthCheck();

                // Run blocks until the form closes. The teardown below runs only on a normal exit,
                // because an exception jumps to the catch.
                Application.Run(liveMainForm);

                // 画面を破棄
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(liveMainForm.AlarmEventHandler));
                // Removal works with new delegate instances because delegates compare equal by
                // target and method.
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(liveMainForm.NetworkErrorEventHandler));
                ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(liveMainForm.HardwareErrorEventHandler));
                liveMainForm.Dispose();

                //終了スプラシュダイアログ表示（ログオフ、ロジック層の終了）
                EndSplashForm endSplashForm = new EndSplashForm(logicMain);
                // ShowDialog blocks until the splash closes, so user info is unloaded only after
                // logoff and logic shutdown.
                endSplashForm.ShowDialog();
                endSplashForm.Dispose();

                PermissionController.Instance.UnloadUserInfo();
            }
            catch (Exception e)
            {
                // Exceptions inside Main are handled without Environment.Exit. Main returns after
                // the finally block.
                OnExceptionRised(e);
            }
            finally
            {
                // The field is non-null only while this process holds the mutex, so the normal,
                // early-return and error paths all release it here.
                if (appLiveMutex != null)
                {
                    appLiveMutex.Close();
                }
            }
        }

        #region  Private Method
        /// <summary>
        /// Thread内の未処理例外が発生したときの処理
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            APLog.Print("Program.Application_ThreadException", APLog.LogLevel.Fatal, e.Exception.ToString());

            OnExceptionRised(e.Exception);

            // This runs after OnExceptionRised has disposed the forms, and ends the process with
            // exit code -1.
            Environment.Exit(-1);
        }

        /// <summary>
        /// 他のスレッド内の未処理例外が発生したときの処理
        /// </summary>
        static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception. In that case only the event arguments are
            // logged and ExceptionManager is not called.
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

        /// <summary>
        /// 例外処理（開いているフォームを破棄し、例外管理に任せる）
        /// </summary>
        private static void OnExceptionRised(Exception e)
        {
            try
            {
                try
                {
                    // The loop runs backwards because disposing a form removes it from OpenForms.
                    // With three forms, indexes 2, 1 and 0 are disposed in turn, and no index
                    // shifts under the loop.
                    for (int i = Application.OpenForms.Count - 1; 0 <= i; --i)
                    {
                        Application.OpenForms[i].Dispose();
                    }
                }
                catch
                {
                }

                // This is reached even if disposing a form fails, since the inner catch swallows
                // that failure. The outer catch keeps a failing handler from raising a new
                // exception on this path.
                ExceptionManager.Instance.HandleException(e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Mutexの所有権を待たずに取得する
        /// </summary>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout returns at once: true when ownership is taken, false when another
                // process holds the mutex.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException e)
            {	// 所有権を持ったままスレッド終了している
                // An abandoned mutex is logged and reported as not acquired, so Main handles it
                // like a duplicate start.
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Error, e.ToString());
            }
            return false;
        }
        #endregion

        #endregion
    }
}

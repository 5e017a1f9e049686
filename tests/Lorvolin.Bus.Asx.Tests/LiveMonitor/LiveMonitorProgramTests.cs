/*
 * Starts the separate live monitor program and checks how it works with the MainAP remote object
 * published in this process. The constructor resets and seeds the database, logs a user on, gets
 * remote-object clients for MainAP and the live monitor, and turns on the device fixture's request
 * logs for the two devices. ShowsTheStartGroup then waits for the live monitor's form and for
 * those logs to show requests for live view. Two tests start the program and check that MainAP
 * closes it; a third checks that the program ends at once when no MainAP is published.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.LiveMonitor
{
    /// <summary>
    /// The live monitor program (asm100live.exe) beside the database stand-in, the service and
    /// MainAP, which this process is once its user is logged on (MainAPRemoteObject registered, the
    /// administrator logged on): started by the README command and by MainAP's own menu, seen and
    /// closed by MainAP.
    /// </summary>
    [Collection("Devices")]
    public class LiveMonitorProgramTests : IDisposable
    {
        private readonly DeviceStandInFixture _devices;
        private readonly MainAPRemoteObject _mainAP;
        private readonly LiveMonitorRemoteObject _liveMonitor;

        public LiveMonitorProgramTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            database.ResetDatabase();
            LiveMonitorRows.Add(devices);
            DeviceRows.LogOnUser();
            _mainAP = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
            _liveMonitor = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
            // Logging is turned on for each device so that ShowsTheStartGroup can search their
            // requests.
            _devices.Log("fixed", true);
            _devices.Log("selvibex", true);
        }

        public void Dispose()
        {
            PermissionController.Instance.UnloadUserInfo();
        }

        /// <summary>Whether the live monitor shows its window and the start group's two cameras are asked for their live view.</summary>
        private bool ShowsTheStartGroup(Func<bool> ended)
        {
            // The first wait, with a limit of 90, stops early if ended() is true; otherwise it
            // waits until the live monitor's remote object is reachable and reports its form as
            // visible. The second wait, with a limit of 20, needs a getuid request in one device's
            // log and a UTIL=GET request in the other's.
            return LiveMonitorRows.PumpUntil(() => ended()
                    || (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject") && _liveMonitor.IsMainFormVisible()), 90)
                && !ended()
                && LiveMonitorRows.PumpUntil(() => _devices.Log("fixed").Any(l => l.Contains("getuid"))
                    && _devices.Log("selvibex").Any(l => l.Contains("UTIL=GET")), 20);
        }

        [Fact]
        public void StartedByTheReadmeCommandItShowsTheStartGroupUntilMainAPClosesIt()
        {
            Process live = null;
            try
            {
                // Publishing MainAPRemoteObject and running the services process makes this
                // process act as a logged-on MainAP for the live monitor.
                using (new PublishedRemoteObject("MainAPRemoteObject"))
                using (new AsServicesProcess(null))
                {
                    // The flag is set before the start, and CloseLiveMonitor must turn it off
                    // again.
                    _mainAP.DisplayLiveMonitorState = true;
                    live = StartByTheReadmeCommand();
                    Assert.True(ShowsTheStartGroup(() => live.HasExited), "the live monitor did not show the start group");

                    // MainAP's Program.CloseLiveMonitor (its end splash calls it).
                    typeof(ImageAreaUC).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.Program")
                        .GetMethod("CloseLiveMonitor", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                    Assert.True(live.WaitForExit(30000), "the live monitor did not end");
                    Assert.Equal(0, live.ExitCode);
                    Assert.False(_mainAP.DisplayLiveMonitorState);
                }
            }
            finally
            {
                // Kills a process that a failed assert left running, so it does not outlast the
                // test.
                if (live != null && !live.HasExited)
                {
                    live.Kill();
                }
            }
        }

        [Fact]
        public void StartedByMainAPsMenuItIsSeenAtMainAPsEndAndClosedByIt()
        {
            // MainAP's types are reached by reflection through the assembly that holds
            // ImageAreaUC.
            Assembly mainAP = typeof(ImageAreaUC).Assembly;
            Type maintenanceData = mainAP.GetType("Lorvolin.Bus.Asx.Gui.MainAP.MaintenanceData");
            object maintenance = maintenanceData.GetProperty("Instance").GetValue(null, null);
            PropertyInfo liveFormWindowVisible = maintenanceData.GetProperty("LiveFormWindowVisible");
            using (new PublishedRemoteObject("MainAPRemoteObject"))
            using (new AsServicesProcess(null))
            {
                // MainAP after its log on, as its Program.Main goes on.
                SettingData.Instance.ReadSettingData();
                maintenanceData.GetMethod("ReadMaintenanceData").Invoke(maintenance, null);
                AsLogicMain logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);
                // The key list is static, so it is cleared before the equipment is loaded again.
                EquipmentManager.ClearEquipmentKeyList();
                logicMain.Initialize();
                EquipmentManager.Instance.Load();
                CapabilityInfoManager.Instance.Load();
                MainForm mainForm = new MainForm(0, 0, 0);
                logicMain.AfterLogOn();
                mainForm.Cu950ControllerEventManagerInstance = new Cu950ControllerEventManager(mainForm);
                try
                {
                    _mainAP.DisplayLiveMonitorState = true;
                    bool shown = false;
                    // This runs once the dialog is shown, so the menu handlers act on a live form
                    // inside ShowDialog's message loop.
                    mainForm.Shown += delegate
                    {
                        Handler(mainForm, "mnuMonitoringScreen_Click");
                        // The condition never reports an end, since this test holds no process
                        // handle.
                        shown = ShowsTheStartGroup(() => false);
                        // Log off, confirmed: MainAP notes whether the live monitor is showing.
                        using (Timer confirm = new Timer())
                        {
                            // Every 200 ms the timer answers each open message box with OK, which
                            // confirms the log-off.
                            confirm.Interval = 200;
                            confirm.Tick += delegate
                            {
                                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                                {
                                    form.DialogResult = DialogResult.OK;
                                }
                            };
                            confirm.Start();
                            Handler(mainForm, "mnuLogOff_Click");
                        }
                    };
                    mainForm.ShowDialog();
                    Assert.True(shown, "the live monitor did not show the start group");
                    // MainAP's record that the live form was showing, noted during the log-off.
                    Assert.True((bool)liveFormWindowVisible.GetValue(maintenance, null));
                }
                finally
                {
                    mainForm.Dispose();
                    // The flag is reset before the end splash runs, so it does not carry over into
                    // later tests.
                    liveFormWindowVisible.SetValue(maintenance, false, null);
                    // MainAP's end splash closes the live monitor before it logs off.
                    using (Gui.MainAP.EndSplashForm endSplashForm = new Gui.MainAP.EndSplashForm(logicMain))
                    {
                        endSplashForm.ShowDialog();
                    }
                    EquipmentManager.ClearEquipmentKeyList();
                }
                // After the end splash, the live monitor's remote object can no longer be reached
                // and MainAP's flag is off.
                Assert.False(RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"));
                Assert.False(_mainAP.DisplayLiveMonitorState);
            }
        }

        [Fact]
        public void WithoutALoggedOnMainAPItEndsAtOnce()
        {
            // Only log text written after this point is read; the file's current length, or 0 if
            // there is no log yet, is the start offset.
            string log = Path.Combine(TestPaths.OutDir, "asm100live.log");
            long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
            using (new AsServicesProcess(null))
            using (Process live = StartByTheReadmeCommand())
            {
                Assert.True(live.WaitForExit(30000), "the live monitor did not end");
                Assert.Equal(0, live.ExitCode);
            }
            string trace;
            // FileShare.ReadWrite lets the file open even if the program still holds it for
            // writing.
            using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(logged, SeekOrigin.Begin);
                trace = new StreamReader(stream).ReadToEnd();
            }
            // The trace must hold the program's line for this case and no HandleException entry.
            Assert.Contains("Main() 運用アプリ未起動", trace);
            Assert.DoesNotContain("HandleException", trace);
        }

        private static Process StartByTheReadmeCommand()
        {
            // Runs the program under the mono runtime from the output folder; MONO_IOMAP=all makes
            // mono match file paths without regard to case or separators.
            ProcessStartInfo info = new ProcessStartInfo("mono", "asm100live.exe");
            info.WorkingDirectory = TestPaths.OutDir;
            // UseShellExecute must be false for EnvironmentVariables to take effect.
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static void Handler(Form form, string name)
        {
            // Calls a private event handler the way a click would, with a null sender and empty
            // args.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}

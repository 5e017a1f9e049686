using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.LiveMonitor
{
    /// <summary>
    /// The live monitor program (out/asm100live.exe) started as the README says, beside the
    /// database stand-in, the service and MainAP, which this process plays once its user is
    /// logged on (MainAPRemoteObject registered, the administrator logged on).
    /// </summary>
    [Collection("Devices")]
    public class LiveMonitorProgramTests
    {
        private readonly DeviceStandInFixture _devices;

        public LiveMonitorProgramTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            database.ResetDatabase();
            LiveMonitorRows.Add(devices);
        }

        [Fact]
        public void StartsForMainAPsUserAndShowsTheStartGroupUntilMainAPClosesIt()
        {
            if (ChannelServices.GetChannel("MainAPRemoteObject") == null)
            {
                RemoteObjectManager.Instance.RegisterRemoteObject("MainAPRemoteObject");
            }
            // Other tests of this process publish a live monitor object of their own: its port is
            // given up while the program runs.
            IChannelReceiver ownLiveMonitor = ChannelServices.GetChannel("LiveMonitorRemoteObject") as IChannelReceiver;
            if (ownLiveMonitor != null)
            {
                ownLiveMonitor.StopListening(null);
            }
            DeviceRows.LogOnUser();
            MainAPRemoteObject mainAP = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
            mainAP.DisplayLiveMonitorState = true;
            _devices.Log("fixed", true);
            _devices.Log("selvibex", true);
            Process live = null;
            try
            {
                using (new AsServicesProcess(null))
                {
                    ProcessStartInfo info = new ProcessStartInfo("mono", "asm100live.exe");
                    info.WorkingDirectory = TestPaths.OutDir;
                    info.UseShellExecute = false;
                    info.EnvironmentVariables["MONO_IOMAP"] = "all";
                    live = Process.Start(info);

                    LiveMonitorRemoteObject liveMonitor = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
                    Assert.True(AsServicesProcess.WaitFor(() => live.HasExited
                        || (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject") && liveMonitor.IsMainFormVisible()), 90)
                        && !live.HasExited, "the live monitor did not show its window");
                    // The start group's two cameras are logged on for their live view.
                    Assert.True(AsServicesProcess.WaitFor(() => _devices.Log("fixed").Any(l => l.Contains("getuid"))
                        && _devices.Log("selvibex").Any(l => l.Contains("UTIL=GET")), 20), "the start group's cameras were not asked for");

                    // MainAP's end closes it (Program.CloseLiveMonitor, also used by its end splash).
                    typeof(ImageAreaUC).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.Program")
                        .GetMethod("CloseLiveMonitor", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
                    Assert.True(live.WaitForExit(30000), "the live monitor did not end");
                    Assert.Equal(0, live.ExitCode);
                    Assert.False(mainAP.DisplayLiveMonitorState);
                }
            }
            finally
            {
                if (live != null && !live.HasExited)
                {
                    live.Kill();
                }
                if (ownLiveMonitor != null)
                {
                    ownLiveMonitor.StartListening(null);
                }
                PermissionController.Instance.UnloadUserInfo();
            }
        }
    }
}

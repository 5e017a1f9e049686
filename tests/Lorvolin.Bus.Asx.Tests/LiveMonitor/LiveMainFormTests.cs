/*
 * Runs the live monitor form inside this process against a seeded database and device fixture, and
 * drives it by clicking its context-menu items. The constructor seeds rows, creates the form,
 * hooks its alarm handler into ErrorEventManager, finds the image area and shows the form. It then
 * pumps messages for 300 ms so the start group is up before a test begins. Menu and Item look
 * items up by name and text, GroupName and Cameras read what the form shows, and Dispose undoes
 * the constructor's hook and the shared state. Tests wait with PumpUntil because the form's work
 * runs through its message loop.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ActiveXStandIn;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Video;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.LiveMonitor
{
    /// <summary>
    /// The live monitor window's jobs, through its own menu handlers, against the database and
    /// device stand-ins: the start group, the group and sequence menus, sequence stop and resume,
    /// full screen, alarm mode and its end, and the end of the window.
    /// </summary>
    [Collection("Devices")]
    public class LiveMainFormTests : IDisposable
    {
        private readonly LiveMainForm _form;
        private readonly ImageAreaUC _imageArea;
        /// <summary>
        /// The lineup value is static; it is saved here and restored in Dispose, so a change made
        /// during a test does not carry over.
        /// </summary>
        private readonly ConstantManager.LineupValue _lineup = ConstantManager.Lineup;

        public LiveMainFormTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            database.ResetDatabase();
            LiveMonitorRows.Add(devices);
            _form = LiveMonitorRows.NewForm();
            // The handler is attached to the singleton event manager, so Dispose must detach it;
            // otherwise a later alarm would reach this form after it is gone.
            ErrorEventManager.Instance.ConnectAlarmEventHandler(_form.AlarmEventHandler);
            // Find with true also searches nested controls, and [0] takes the first control with
            // that name.
            _imageArea = (ImageAreaUC)_form.Controls.Find("uiaImageArea", true)[0];
            _form.Show();
            MainAP.ConsoleSession.Pump(300);
        }

        public void Dispose()
        {
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(_form.AlarmEventHandler);
            // The End tests close the form themselves, so Close and Dispose run only if it is
            // still open.
            if (!_form.IsDisposed)
            {
                _form.Close();
                _form.Dispose();
            }
            PermissionController.Instance.UnloadUserInfo();
            EquipmentManager.ClearEquipmentKeyList();
            ConstantManager.Lineup = _lineup;
        }

        private ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)_form.ContextMenuStrip.Items[name];
        }

        private ToolStripMenuItem Item(string menu, string text)
        {
            // Single throws if no item has the text or more than one does, so duplicate group
            // names make the lookup fail.
            return Menu(menu).DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == text);
        }

        private string GroupName
        {
            get { return _form.Controls.Find("lblGroupName", true)[0].Text; }
        }

        private int[] Cameras
        {
            // Areas whose camera id is 0 are empty and are left out, so a quad screen holding two
            // cameras gives two ids.
            get { return _imageArea.DisplayedImageInfoInfo.Select(i => i.cameraID).Where(c => c != 0).ToArray(); }
        }

        [Fact]
        public void ShowsTheStartGroupsCamerasLiveInFourAreas()
        {
            Assert.Equal("Entrance", GroupName);
            Assert.Equal(ImageAreaUC.AreaModeType.QuadScreen, _imageArea.AreaMode);
            // Quad mode with two cameras: two of the four areas hold a camera.
            Assert.Equal(new[] { LiveMonitorRows.Lobby, LiveMonitorRows.Parking }, Cameras);
            IVideoActiveX[] videos = _imageArea.GetVideoCtrList().SelectMany(v => v.iVideoActiveX).ToArray();
            Assert.Equal(2, videos.Length);
            Assert.All(videos, v => Assert.Equal(VideoState.Live, VideoControls.WebMediaOf((AxWebMedia)v).State));
            Assert.True(Item("mnuGroupChangToolStripMenuItem", "Entrance").Checked);
        }

        [Fact]
        public void GroupMenuShowsTheChosenGroup()
        {
            // PerformClick runs the same handler that a user's click runs.
            Item("mnuGroupChangToolStripMenuItem", "Yard").PerformClick();

            Assert.Equal("Yard", GroupName);
            Assert.Equal(ImageAreaUC.AreaModeType.SingularScreen, _imageArea.AreaMode);
            Assert.Equal(new[] { LiveMonitorRows.Parking }, Cameras);
            // Choosing Yard clears the check on Entrance.
            Assert.False(Item("mnuGroupChangToolStripMenuItem", "Entrance").Checked);
        }

        [Fact]
        public void SequenceRunsItsGroupsInTurnAndStopsAndResumes()
        {
            Item("mnuSequenceChangToolStripMenuItem", "Round").PerformClick();
            // The sequence must show Entrance first and then Yard, each within its wait.
            Assert.True(LiveMonitorRows.PumpUntil(() => GroupName == "Entrance", 5), "the first group was not shown");
            Assert.True(LiveMonitorRows.PumpUntil(() => GroupName == "Yard", 5), "the sequence did not go on to its second group");
            Assert.Equal(new[] { LiveMonitorRows.Parking }, Cameras);

            ToolStripMenuItem startStop = Menu("mnuSequenceStartStopToolStripMenuItem");
            string stopText = startStop.Text;
            // Stopping changes the menu text; the second click brings the original text back and
            // resumes the sequence.
            startStop.PerformClick();
            Assert.NotEqual(stopText, startStop.Text);
            // Pumping for 2500 ms with no change shows that the sequence is held on Yard.
            MainAP.ConsoleSession.Pump(2500);
            Assert.Equal("Yard", GroupName);

            startStop.PerformClick();
            Assert.Equal(stopText, startStop.Text);
            Assert.True(LiveMonitorRows.PumpUntil(() => GroupName == "Entrance", 5), "the sequence did not resume");
        }

        [Fact]
        public void FullScreenAndBack()
        {
            // The window manager maximizes the borderless window; Xvfb has none, so the window
            // state is not asserted here.
            FormBorderStyle before = _form.FormBorderStyle;
            ToolStripMenuItem fullScreen = Menu("mnuAllScreenToolStripMenuItem");
            fullScreen.PerformClick();
            Assert.True(fullScreen.Checked);
            Assert.Equal(FormBorderStyle.None, _form.FormBorderStyle);

            fullScreen.PerformClick();
            Assert.False(fullScreen.Checked);
            Assert.Equal(before, _form.FormBorderStyle);
            Assert.Equal(FormWindowState.Normal, _form.WindowState);
        }

        [Fact]
        public void NotifiedAlarmSwitchesToAlarmModeUntilItIsCancelled()
        {
            // The service calls NotifyAlarm on the live monitor's remote object from a remoting thread.
            Thread service = new Thread(() => new LiveMonitorRemoteObject().NotifyAlarm(DateTime.UtcNow, 9, false, 2, LiveMonitorRows.Parking, "Alarm", true, false));
            service.Start();
            // The handler runs on the form's thread (BeginInvoke), after the service's call has returned.
            Assert.True(LiveMonitorRows.PumpUntil(() => !service.IsAlive && _imageArea.AlarmMode, 10), "the alarm was not handled");

            // Alarm mode uses the quad layout and shows only the alarmed camera.
            Assert.Equal(ImageAreaUC.AreaModeType.QuadScreen, _imageArea.AreaMode);
            Assert.Equal(new[] { LiveMonitorRows.Parking }, Cameras);
            // Available is what the handlers set through Visible (Visible also needs the menu open).
            Assert.True(Menu("mnuAlarmModeCancelToolStripMenuItem").Available);
            Assert.False(Menu("mnuGroupChangToolStripMenuItem").Available);

            Menu("mnuAlarmModeCancelToolStripMenuItem").PerformClick();
            Assert.False(_imageArea.AlarmMode);
            Assert.Equal("Entrance", GroupName);
            Assert.Equal(new[] { LiveMonitorRows.Lobby, LiveMonitorRows.Parking }, Cameras);
        }

        [Fact]
        public void AlarmWithoutPopupLeavesTheGroupShown()
        {
            // The only argument that differs from the alarm-mode test is the seventh, which is
            // true there and false here.
            Thread service = new Thread(() => new LiveMonitorRemoteObject().NotifyAlarm(DateTime.UtcNow, 9, false, 2, LiveMonitorRows.Parking, "Alarm", false, false));
            service.Start();
            Assert.True(LiveMonitorRows.PumpUntil(() => !service.IsAlive, 10), "the alarm was not handled");
            // Extra pumping after the thread has ended lets any handler queued with BeginInvoke
            // run before the asserts.
            MainAP.ConsoleSession.Pump(500);

            Assert.False(_imageArea.AlarmMode);
            Assert.Equal("Entrance", GroupName);
            Assert.Equal(new[] { LiveMonitorRows.Lobby, LiveMonitorRows.Parking }, Cameras);
        }

        [Fact]
        public void EndClosesTheWindowAndWithdrawsItFromTheRemoteObject()
        {
            LiveMonitorRemoteObject remote = new LiveMonitorRemoteObject();
            Assert.True(remote.IsMainFormVisible());

            Menu("mnuEndToolStripMenuItem").PerformClick();
            MainAP.ConsoleSession.Pump(200);

            Assert.False(_form.Visible);
            Assert.False(remote.IsMainFormVisible());
            // Ending releases all video controls of the image area.
            Assert.Empty(_imageArea.GetVideoCtrList());
        }

        [Fact]
        public void EndKeepsTheAvmdFrameChoiceForTheNextStart()
        {
            // The saved frame choice is read first so that the finally can put it back.
            RegistryKey live = RegistryFolder.Instance.GetKey("AS100_LiveMonitor");
            int frame = live.GetIntValue("LiveFrameDisplay");
            try
            {
                ((ToolStripMenuItem)Menu("mnuAvmdInfo").DropDownItems["mnuAvmdFrame"]).PerformClick();
                Menu("mnuEndToolStripMenuItem").PerformClick();
                MainAP.ConsoleSession.Pump(200);

                // The frame menu flips a 0/1 value, so one click followed by End saves 1 - frame;
                // for example, 0 becomes 1.
                Assert.Equal(1 - frame, live.GetIntValue("LiveFrameDisplay"));
            }
            finally
            {
                live.SetIntValue("LiveFrameDisplay", frame);
            }
        }
    }
}

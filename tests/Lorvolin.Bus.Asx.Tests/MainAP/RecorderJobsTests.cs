using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// The recorder jobs of the status bar and the operation panel on an ND400 of the device
    /// stand-in registered through the setup logic: SD backup, camera text.
    /// </summary>
    [Collection("Devices")]
    public class RecorderJobsTests
    {
        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public RecorderJobsTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        private ConsoleSession Start()
        {
            _database.ResetDatabase();
            return new ConsoleSession(() => ConsoleSession.RegisterRecorder("Entrance", "ND400", _devices.Port("nd400"), _devices.FtpPort("nd400"), 2));
        }

        [Fact]
        public void SdBackupAsksTheRecorderThenBacksUpWhatItHolds()
        {
            using (ConsoleSession session = Start())
            {
                session.ClickCamera("Entrance 1");
                ConsoleSession.Pump(2500);
                PictureBox sdBackup = session.Field<PictureBox>("picSdBackup");
                Assert.True(sdBackup.Visible);
                _devices.Log("nd400", true);

                // The first click asks whether the cameras' SD cards hold recordings; the status then shows they do.
                List<string> asked = ModalSteps.Run(DialogResult.OK, () => session.Click("picSdBackup_MouseClick"));
                ConsoleSession.Pump(2500);
                Assert.Empty(asked);
                Assert.True(session.Field<bool>("_hasSdData"));

                // The next click, confirmed, backs them up.
                asked = ModalSteps.Run(DialogResult.OK, () => session.Click("picSdBackup_MouseClick"));
                Assert.Single(asked);
                Assert.Equal(new[] { "sd_backup.cgi CMD=QUERY", "sd_backup.cgi CMD=BEGIN" },
                    _devices.Log("nd400").Where(line => line.StartsWith("sd_backup")).Select(line => line.Substring(0, line.IndexOf(" UID"))));
            }
        }

        /// <summary>Quick playback of camera 1 at 2024/05/01 09:10, a recording of the stand-in recorder.</summary>
        private static void PlayRecording(ConsoleSession session)
        {
            session.ClickCamera("Entrance 1");
            session.Field<MonthCalendar>("monthCalendar").SetDate(new DateTime(2024, 5, 1));
            session.Field<ComboBox>("cboEasinessPlayBackHour").SelectedIndex = 9;
            session.Field<ComboBox>("cboEasinessPlayBackMinute").SelectedIndex = 10;
            session.Click("picGoToDate_MouseClick");
            ConsoleSession.Pump(1000);
        }

        /// <summary>Clicks the text button; the text dialog, when it opens, gets the new text and OK. Returns the text it opened with.</summary>
        private static string WriteText(ConsoleSession session, string text)
        {
            string shown = null;
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    CommentInputDialog dialog = Application.OpenForms.OfType<CommentInputDialog>().FirstOrDefault();
                    if (dialog != null && shown == null)
                    {
                        TextBox box = (TextBox)dialog.Controls.Find("txtCameraText", true)[0];
                        shown = box.Text;
                        box.Text = text;
                        typeof(CommentInputDialog).GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                };
                timer.Start();
                session.Click("picInputText_MouseClick");
            }
            return shown;
        }

        [Fact]
        public void CameraTextIsWrittenToThePausedRecording()
        {
            using (ConsoleSession session = Start())
            {
                PlayRecording(session);
                session.Click("picTemporaryStop_MouseClick");
                ConsoleSession.Pump(500);
                _devices.Log("nd400", true);

                Assert.Equal("", WriteText(session, "Van at gate"));
                Assert.Contains(_devices.Log("nd400"), line => line.StartsWith("text.cgi CMD=SET") && line.EndsWith(" TEXT=Van at gate"));
                // Asked again, the recording has its text.
                Assert.Equal("Van at gate", WriteText(session, "Van at gate"));
            }
        }

        [Fact]
        public void CameraTextCannotBeWrittenWhileTheRecordingPlays()
        {
            using (ConsoleSession session = Start())
            {
                PlayRecording(session);

                // The recorder plays (it is not paused): the text is refused with its message.
                List<string> shown = ModalSteps.Run(DialogResult.OK, () => session.Click("picInputText_MouseClick"));
                Assert.Equal(new[] { "Text cannot be written to the recorder at present." }, shown);
                Assert.Empty(Application.OpenForms.OfType<CommentInputDialog>());
            }
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// The recorder jobs of the status bar and the operation panel, on an ND400 recorder of the
    /// device stand-in registered through the setup logic: SD backup.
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
                List<string> asked = ConsoleSession.AnswerMessageBoxes(DialogResult.OK, () => session.Click("picSdBackup_MouseClick"));
                ConsoleSession.Pump(2500);
                Assert.Empty(asked);
                Assert.True(session.Field<bool>("_hasSdData"));

                // The next click, confirmed, backs them up.
                asked = ConsoleSession.AnswerMessageBoxes(DialogResult.OK, () => session.Click("picSdBackup_MouseClick"));
                Assert.Single(asked);
                Assert.Equal(new[] { "sd_backup.cgi CMD=QUERY", "sd_backup.cgi CMD=BEGIN" },
                    _devices.Log("nd400").Where(line => line.StartsWith("sd_backup")).Select(line => line.Substring(0, line.IndexOf(" UID"))));
            }
        }
    }
}

using ActiveXStandIn;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Manual recording from the recorder panel, on an RT416 (the recorder of the controller SDK's
    /// stand-in) registered through the setup logic and shown live.
    /// </summary>
    [Collection("Devices")]
    public class ManualRecordingTests
    {
        private readonly SqlServerFixture _database;

        public ManualRecordingTests(SqlServerFixture database)
        {
            _database = database;
        }

        [Fact]
        public void ManualRecordingStopsAndStartsTheRecorderShown()
        {
            _database.ResetDatabase();
            int port = int.Parse(DeviceRows.Rt416("port"));
            using (ConsoleSession session = new ConsoleSession(() =>
            {
                // An RT416 (the controller SDK's stand-in recorder); the equipment access level holds its log-on password.
                ConsoleSession.RegisterRecorder("Store", "RT416", port, 21, 4);
                DeviceRows.SetEquipmentPassword(DeviceRows.Rt416("password"));
            }))
            {
                session.ClickCamera("Store 1");
                Rt416Recorder recorder = Rt416Recorder.Find("127.0.0.1", port);
                Assert.True(recorder.Recording);

                session.Click("picRecordingStop_MouseClick");
                Assert.False(recorder.Recording);
                session.Click("picRecordingStart_MouseClick");
                Assert.True(recorder.Recording);
            }
        }
    }
}

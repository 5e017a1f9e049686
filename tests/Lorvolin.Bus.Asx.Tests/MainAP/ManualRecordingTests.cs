using ActiveXStandIn;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Services;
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
            using (ConsoleSession session = new ConsoleSession(() =>
            {
                // An RT416 (the controller SDK's stand-in recorder); the equipment access level holds its log-on password.
                ConsoleSession.RegisterRecorder("Store", "RT416", 18031, 21, 4);
                string password;
                DBCommon.StringToTDes("rt416pass", out password);
                AsServicesProcess.Sql("UPDATE T_MEQUIP_ACC_LEVEL SET EQUIPMENT_LOG_PASS = @pass", "@pass", password);
            }))
            {
                session.ClickCamera("Store 1");
                Rt416Recorder recorder = Rt416Recorder.Find("127.0.0.1", 18031);
                Assert.True(recorder.Recording);

                session.Click("picRecordingStop_MouseClick");
                Assert.False(recorder.Recording);
                session.Click("picRecordingStart_MouseClick");
                Assert.True(recorder.Recording);
            }
        }
    }
}

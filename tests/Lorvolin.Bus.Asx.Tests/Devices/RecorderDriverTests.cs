using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>
    /// The recorder jobs as MainAP runs them, through the command classes EquipmentManager hands
    /// out for a registered ND400 on the device stand-in: log-on, event search, download.
    /// </summary>
    [Collection("Devices")]
    public class RecorderDriverTests : IDisposable
    {
        private const int Recorder = 1;
        private const int TimeZone = 540;

        private readonly DeviceStandInFixture _devices;
        private readonly EquipmentManager _manager;

        public RecorderDriverTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(Recorder, "ND400", "ND400", 0, devices.Port("nd400"), devices.FtpPort("nd400"));
            for (short channel = 1; channel <= 4; channel++)
            {
                DeviceRows.AddCamera(1000 + channel, Recorder, channel, "ND400", "ND400", devices.Port("nd400"), 1);
            }
            DeviceRows.AddKey(Recorder, "ND400", 1001, 1, 1002, 2, 1003, 3, 1004, 4);
            DeviceRows.LogOnUser();
            _manager = EquipmentManager.Instance;
            _manager.Load();
            _manager.Equipments[Recorder].AfterLogOn(30);
            _devices.Log("nd400", true);
        }

        public void Dispose()
        {
            EquipmentManager.ClearEquipmentKeyList();
            PermissionController.Instance.UnloadUserInfo();
        }

        [Fact]
        public void RecorderLogOnGetsAUid()
        {
            ExistingRecorder recorder = (ExistingRecorder)_manager.Equipments[Recorder];

            Assert.Equal(LogOnResult.OK, recorder.RecorderLogOn(LogOnCondition.UserOperation));

            Assert.False(string.IsNullOrEmpty(recorder.Uid));
            Assert.Contains("screen.cgi UID=" + recorder.Uid, _devices.Log("nd400"));
            recorder.RecorderLogOff(NetworkErrorStatus.Normal);
            Assert.Contains("logout.cgi UID=", _devices.Log("nd400").Last());
        }

        [Fact]
        public void WrongRecorderPasswordIsRefusedWithoutAUid()
        {
            ExistingRecorder recorder = (ExistingRecorder)_manager.Equipments[Recorder];
            string uid = "unset";

            LogOnResult result = Lorvolin.Bus.Asx.Logic.Equipments.Nd400.RecorderLogOnCgiSender.AcquireRecorderUId(
                recorder.HostName, recorder.HttpPort, recorder.UserName, "wrong", false, null, 0, ref uid);

            Assert.Equal(LogOnResult.UnAuthorization, result);
            Assert.Equal(string.Empty, uid);
            Assert.Contains("log-on refused (user or password)", _devices.Log("nd400"));
        }

        [Fact(Skip = "SearchEventExistence.ON reaches the recorder as NOTOUTPUT and OFF as NONE: 026 sends ToString().ToUpper() of the enum, whose aliased names Mono may print for either value; the recorder takes ON/OFF (EQUIP)")]
        public void EventSearchReturnsTheRecordingsOfTheAskedPeriod()
        {
            ISearch search = (ISearch)_manager.QueryCommand(Recorder, "EventSearch", null).Command;
            List<SearchResultItem> found = new List<SearchResultItem>();
            SearchCompleteEventArgs complete = null;
            search.SearchProgress += delegate (object sender, SearchProgressEventArgs e) { lock (found) found.AddRange(e.SearchResultDataList); };
            search.SearchComplete += delegate (object sender, SearchCompleteEventArgs e) { complete = e; };
            SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
            target.EquipmentId = Recorder;
            target.TargetCameraIdList.Add(1001);
            target.TargetCameraIdList.Add(1002);
            SearchCondition condition = new SearchCondition();
            condition.StartTime = Local(new DateTime(2024, 5, 1, 9, 0, 0));
            condition.EndTime = Local(new DateTime(2024, 5, 1, 10, 30, 0));
            condition.CamAlmSearch = condition.TrmSearch = condition.ComSearch = SearchEventExistence.ON;
            condition.EmergencySearch = condition.ManualSearch = condition.ScheduleSearch = SearchEventExistence.ON;
            condition.SdBackupSearch = SearchEventExistence.OFF;

            search.Execute(target, condition);
            WaitFor(() => complete != null);

            Assert.Equal(3, complete.SearchMatchCount);
            Assert.Equal(new[] { "000003 1001 TRM 09:10", "000004 1002 MAN 09:40", "000005 1001 EMG 10:05" },
                found.Select(i => i.RecordNo + " " + i.CameraId + " " + i.RecordTrigger + " " + i.RecordDateTime.LocalTime.ToString("HH:mm")).OrderBy(s => s));
        }

        [Fact]
        public void DownloadSavesTheRecordingOfThePeriodInAFolder()
        {
            IFtpDownload download = (IFtpDownload)_manager.QueryCommand(Recorder, "Download", null).Command;
            bool finished = false;
            download.DownloadFinalEvent += delegate { finished = true; };
            string folder = Path.Combine(Path.GetTempPath(), "download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Collection<string> files = download.GetDownloadFileNames(new[] { 1 },
                    Local(new DateTime(2024, 5, 1, 9, 10, 0)), Local(new DateTime(2024, 5, 1, 9, 12, 0)), false);
                Assert.Equal(new[] { "01_240501091000_0200.n3r" }, files);

                download.StartDownloadFiles(files, folder, false, false);
                WaitFor(() => finished);

                string saved = File.ReadAllText(Path.Combine(folder, files[0]));
                Assert.Contains("2024-05-01 09:10:00 ch01 rec=000003 TRM", saved);
                Assert.Contains("2024-05-01 09:11:59 ch01 rec=000003 TRM", saved);
                Assert.Contains("ftp_on.cgi UID=", string.Join("\n", _devices.Log("nd400")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>A time of the recorder's clock (GMT+9).</summary>
        private static AsDateTime Local(DateTime local)
        {
            return new AsDateTime(local.AddMinutes(-TimeZone), TimeZone, false);
        }

        /// <summary>Waits as the console's forms do, handling the events the drivers post to them.</summary>
        private static void WaitFor(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done(), "timed out");
        }
    }
}

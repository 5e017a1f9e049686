using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;
using Nd400 = Lorvolin.Bus.Asx.Logic.Equipments.Nd400;

namespace Lorvolin.Bus.Asx.Tests.Equipments
{
    /// <summary>
    /// The jobs of the Nd400 driver (ND400, HD600 and NV200 classes) against the stand-in recorders
    /// (their recordings in DeviceStandIn.recordings.txt): log-on and log-off, and the HD600's and
    /// NV200's own event search, play and FTP download.
    /// </summary>
    [Collection("Devices")]
    public class RecorderDeviceTests
    {
        /// <summary>
        /// RecorderId is the id that QueryCommand is asked with, and the cameras take the ids 1001
        /// to 1004 from it.
        /// </summary>
        private const int RecorderId = 1;
        /// <summary>
        /// Every AsDateTime.FromLocalTime call takes this value, so the search and download windows
        /// are built with one and the same offset.
        /// </summary>
        private const int TimeZone = 540;

        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public RecorderDeviceTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        [Fact]
        public void RecorderLogsOnAndOffWithTheAccessLevelsCredentials()
        {
            // Every family of the driver logs on through Nd400Component: one is enough.
            const string device = "nd400";
            Nd400.Nd400Component recorder = Load(device, "ND400");
            try
            {
                _devices.Log(device, true);
                // The log is started just before this log-on, so the logout line found later
                // belongs to this test.
                LogOnResult result = recorder.RecorderLogOn(LogOnCondition.UserOperation);

                Assert.Equal(LogOnResult.Normal, result);
                Assert.False(string.IsNullOrEmpty(recorder.Uid));
                // A second log-on while the first holds its id is refused as busy.
                Assert.Equal(LogOnResult.Busy, recorder.RecorderLogOn(LogOnCondition.UserOperation));

                // The Busy case is checked while the first log-on still holds its id; after this
                // log-off the Uid must be empty.
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                Assert.True(string.IsNullOrEmpty(recorder.Uid));
                Assert.Contains(_devices.Log(device), line => line.StartsWith("logout"));
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void EventSearchFindsTheRecordingsOfTheChosenTriggerAndCamera()
        {
            // SearchComponentHd600 (the ND400's and NV200's SearchComponent: MainAP.SearchTests).
            const string device = "hd600";
            Nd400.Nd400Component recorder = Load(device, "HD600");
            try
            {
                ISearch search = (ISearch)EquipmentManager.Instance.QueryCommand(RecorderId, "EventSearch", null).Command;
                List<SearchResultItem> items = new List<SearchResultItem>();
                SearchCompleteEventArgs complete = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // Progress batches are gathered under a lock on items, and a null list is skipped.
                search.SearchProgress += delegate (object sender, SearchProgressEventArgs e)
                {
                    if (e.SearchResultDataList != null)
                    {
                        lock (items)
                        {
                            items.AddRange(e.SearchResultDataList);
                        }
                    }
                };
                search.SearchComplete += delegate (object sender, SearchCompleteEventArgs e)
                {
                    // complete is stored before done is set, so once WaitOne returns true,
                    // complete is no longer null.
                    complete = e;
                    done.Set();
                };

                SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
                target.EquipmentId = RecorderId;
                // Only camera 1001 is targeted, so the single match must come from that camera.
                target.TargetCameraIdList.Add(1001);
                SearchCondition condition = new SearchCondition();
                condition.SearchType = SearchCondition.KindOfSearch.Event;
                condition.StartTime = AsDateTime.FromLocalTime(new DateTime(2024, 4, 30, 0, 0, 0), TimeZone, false);
                condition.EndTime = AsDateTime.FromLocalTime(new DateTime(2024, 5, 3, 0, 0, 0), TimeZone, false);
                // Only schedule recordings are asked for, and the search line in the log is
                // expected to carry SCH=ON and EMG=OFF.
                condition.ScheduleSearch = SearchEventExistence.ON;
                _devices.Log(device, true);
                // Execute runs only after both handlers are attached, so neither a progress batch
                // nor the completion can arrive unheard.
                search.Execute(target, condition);

                // After 30 seconds WaitOne returns false, which fails the test with this message
                // instead of hanging it.
                Assert.True(done.WaitOne(30000), "the search did not complete");
                Assert.Contains(_devices.Log(device), line => line.StartsWith("search") && line.Contains("SCH=ON") && line.Contains("EMG=OFF"));
                Assert.Equal(1, complete.SearchMatchCount);
                Assert.Equal(1001, items.Single().CameraId);
                Assert.Equal("2024-05-01 09:00:00", items.Single().RecordDateTime.LocalTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void SearchResultPlayTimeWithAFourDigitYearIsRead()
        {
            // The item pattern takes a listed play time of 12 to 14 digits.
            Assert.Equal(new DateTime(2024, 5, 1, 9, 0, 0), Nd400.SearchCgiRetAnalyzer.NonDelimiterDateTimeString2DateTime("20240501090000"));
        }

        [Theory]
        [InlineData("hd600", "HD600")]     // the ND400's: MainAP.DownloadTests
        [InlineData("nv200", "NV200")]
        public void DownloadFetchesTheRecordedMinutesByFtp(string device, string catalogName)
        {
            Nd400.Nd400Component recorder = Load(device, catalogName);
            // A new folder named with a GUID keeps runs from finding each other's files, and
            // finally deletes it with everything in it.
            string folder = Path.Combine(Path.GetTempPath(), "equip-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(RecorderId, "Download", null).Command;
                // The names asked for cover channel 1 over a two-minute window; the list must be
                // non-empty, and none of the files may be in the new folder yet.
                Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                    AsDateTime.FromLocalTime(new DateTime(2024, 5, 1, 9, 0, 0), TimeZone, false),
                    AsDateTime.FromLocalTime(new DateTime(2024, 5, 1, 9, 2, 0), TimeZone, false), false);
                Assert.NotEmpty(names);
                Assert.False(download.CheckFileNameINFolder(names, folder, false));

                List<DownloadStatus> statuses = new List<DownloadStatus>();
                DownloadFinalEventArgs final = null;
                // Every per-file status is collected, while the final event only sets final, which
                // is what ends the wait loop below.
                download.DownloadEvent += delegate (object sender, DownloadEventArgs e) { statuses.Add(e.ResultDownloadFilesStatus); };
                download.DownloadFinalEvent += delegate (object sender, DownloadFinalEventArgs e) { final = e; };
                download.StartDownloadFiles(names, folder, false, false);
                // The events come through the control the command made on this thread.
                for (int i = 0; i < 600 && final == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Assert.NotNull(final);
                Assert.Contains(DownloadStatus.DownloadOk, statuses);
                // The same check that returned false before the download must now return true, and
                // every file written must hold data.
                Assert.True(download.CheckFileNameINFolder(names, folder, false));
                Assert.All(Directory.GetFiles(folder), file => Assert.True(new FileInfo(file).Length > 0, file));
            }
            finally
            {
                Unload(recorder);
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData("hd600", "HD600")]     // the ND400's: MainAP.PlaybackTests
        [InlineData("nv200", "NV200")]
        public void PlayCommandsReachTheRecorderAndTheVideoControl(string device, string catalogName)
        {
            Nd400.Nd400Component recorder = Load(device, catalogName);
            try
            {
                // The video control made for camera 1001 must report channel 1, the channel paired
                // with 1001 in Load's key.
                WebMediaActiveX activeX = (WebMediaActiveX)recorder.NewVideoActiveX(1001, "NW");
                Assert.Equal(1, activeX.ChannelNo);
                IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(RecorderId, "Play", null).Command;
                IVideoActiveX[] screens = { activeX };
                // Play, pause and stop run inside the delegate passed to ShowInForm, after activeX
                // has been handed to it.
                Video.VideoControls.ShowInForm(activeX, delegate
                {
                    _devices.Log(device, true);
                    Assert.True(play.StartPlay(screens, 1));
                    Assert.Equal(VideoActiveXStatus.Play, activeX.Status);
                    Assert.True(play.Pause(screens));
                    Assert.True(play.StopPlay(screens, NetworkErrorStatus.Normal));
                    // After StopPlay the control's status goes from Play back to None.
                    Assert.Equal(VideoActiveXStatus.None, activeX.Status);

                    string[] log = _devices.Log(device);
                    Assert.Contains(log, line => line.StartsWith("play") && line.Contains("CMD=PLAY"));
                    Assert.Contains(log, line => line.StartsWith("play") && line.Contains("CMD=PAUSE"));
                    Assert.Contains(log, line => line.StartsWith("play") && line.Contains("CMD=STOP"));
                });
            }
            finally
            {
                // Here the recorder is logged off before Unload, whether or not the play steps
                // succeeded.
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                Unload(recorder);
            }
        }

        /// <summary>
        /// The recorder and its four cameras as the setup tool stores them and AsLogicMain
        /// registers them; the administrator logged on as MainAP does, then EquipmentManager loads
        /// and the recorder takes the log-on id of the access level.
        /// </summary>
        private Nd400.Nd400Component Load(string device, string catalogName)
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(RecorderId, catalogName, catalogName, 0, _devices.Port(device), _devices.FtpPort(device));
            // Channels 1 to 4 become the camera ids 1001 to 1004, the same ids the key lists in
            // pairs with their channels.
            for (short channel = 1; channel <= 4; channel++)
            {
                DeviceRows.AddCamera(1000 + channel, RecorderId, channel, catalogName, catalogName, _devices.Port(device), 1);
            }
            DeviceRows.AddKey(RecorderId, catalogName, 1001, 1, 1002, 2, 1003, 3, 1004, 4);
            // The user is logged on before Load, and AfterLogOn is called only once Load has
            // created the component.
            DeviceRows.LogOnUser();
            EquipmentManager.Instance.Load();
            Nd400.Nd400Component recorder = (Nd400.Nd400Component)EquipmentManager.Instance.Equipments[RecorderId];
            // AfterLogOn gets the access level id 30, the same value the encoder test in
            // CameraDeviceTests passes.
            recorder.AfterLogOn(30);
            return recorder;
        }

        private static void Unload(Nd400.Nd400Component recorder)
        {
            // The recorder is disposed first, and only then are the manager's keys and the user
            // information cleared.
            recorder.Dispose();
            EquipmentManager.ClearEquipmentKeyList();
            PermissionController.Instance.UnloadUserInfo();
        }
    }
}

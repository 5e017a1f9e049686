using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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
    /// The jobs of the ND400 driver against the stand-in recorder nd400 (its recordings in
    /// DeviceStandIn.recordings.txt): log-on and log-off, the status it polls, event search, FTP
    /// download.
    /// </summary>
    [Collection("Devices")]
    public class RecorderDeviceTests
    {
        private const int RecorderId = 1;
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
            Nd400.Nd400Component recorder = Load();
            try
            {
                _devices.Log("nd400", true);
                LogOnResult result = recorder.RecorderLogOn(LogOnCondition.UserOperation);

                Assert.Equal(LogOnResult.Normal, result);
                Assert.False(string.IsNullOrEmpty(recorder.Uid));
                // A second log-on while the first holds its id is refused as busy.
                Assert.Equal(LogOnResult.Busy, recorder.RecorderLogOn(LogOnCondition.UserOperation));

                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                Assert.True(string.IsNullOrEmpty(recorder.Uid));
                Assert.Contains(_devices.Log("nd400"), line => line.StartsWith("logout"));
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void StatusCommandReportsWhatTheRecorderAnswers()
        {
            Nd400.Nd400Component recorder = Load();
            try
            {
                LogOnResult result = recorder.RecorderLogOn(LogOnCondition.UserOperation);
                Assert.Equal(LogOnResult.Normal, result);
                recorder.StartStatus(result);
                IStatus status = (IStatus)EquipmentManager.Instance.QueryCommand(RecorderId, "Status", null).Command;

                StatusInfoData data = status.AcquisitionRecorderInfo();
                for (int i = 0; i < 100 && data == null; i++)
                {
                    Thread.Sleep(100);
                    data = status.AcquisitionRecorderInfo();
                }

                Assert.NotNull(data);
                Assert.Contains(_devices.Log("nd400"), line => line.StartsWith("status"));
            }
            finally
            {
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                Unload(recorder);
            }
        }

        [Fact]
        public void EventSearchFindsTheScheduleRecordingsOfTheChosenCamera()
        {
            Nd400.Nd400Component recorder = Load();
            try
            {
                ISearch search = (ISearch)EquipmentManager.Instance.QueryCommand(RecorderId, "EventSearch", null).Command;
                List<SearchResultItem> items = new List<SearchResultItem>();
                SearchCompleteEventArgs complete = null;
                ManualResetEvent done = new ManualResetEvent(false);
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
                    complete = e;
                    done.Set();
                };

                SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
                target.EquipmentId = RecorderId;
                target.TargetCameraIdList.Add(1001);
                SearchCondition condition = new SearchCondition();
                condition.SearchType = SearchCondition.KindOfSearch.Event;
                condition.StartTime = AsDateTime.FromLocalTime(new DateTime(2024, 4, 30, 0, 0, 0), TimeZone, false);
                condition.EndTime = AsDateTime.FromLocalTime(new DateTime(2024, 5, 3, 0, 0, 0), TimeZone, false);
                condition.ScheduleSearch = SearchEventExistence.ON;
                _devices.Log("nd400", true);
                search.Execute(target, condition);

                Assert.True(done.WaitOne(30000), "the search did not complete");
                Assert.Contains(_devices.Log("nd400"), line => line.StartsWith("search.cgi") && line.Contains("SCH=ON") && line.Contains("MAN=OFF"));
                Assert.Equal(2, complete.SearchMatchCount);
                Assert.Equal(2, items.Count);
                Assert.All(items, item => Assert.Equal(1001, item.CameraId));
                Assert.Equal(new[] { new DateTime(2024, 5, 1, 8, 0, 0), new DateTime(2024, 5, 2, 9, 0, 0) },
                    items.Select(item => item.RecordDateTime.LocalTime).OrderBy(time => time).ToArray());
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void DownloadFetchesTheRecordedMinutesByFtp()
        {
            Nd400.Nd400Component recorder = Load();
            string folder = Path.Combine(Path.GetTempPath(), "equip-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(RecorderId, "Download", null).Command;
                Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                    AsDateTime.FromLocalTime(new DateTime(2024, 5, 1, 9, 10, 0), TimeZone, false),
                    AsDateTime.FromLocalTime(new DateTime(2024, 5, 1, 9, 12, 0), TimeZone, false), false);
                Assert.Equal(new[] { "01_240501091000_0200.n3r" }, names.ToArray());
                Assert.False(download.CheckFileNameINFolder(names, folder, false));

                List<DownloadStatus> statuses = new List<DownloadStatus>();
                DownloadFinalEventArgs final = null;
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
                Assert.True(download.CheckFileNameINFolder(names, folder, false));
                Assert.True(new FileInfo(Path.Combine(folder, names[0])).Length > 0);
            }
            finally
            {
                Unload(recorder);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void PlayCommandsReachTheRecorderAndTheVideoControl()
        {
            Nd400.Nd400Component recorder = Load();
            try
            {
                WebMediaActiveX activeX = (WebMediaActiveX)recorder.NewVideoActiveX(1001, "NW");
                Assert.Equal(1, activeX.ChannelNo);
                IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(RecorderId, "Play", null).Command;
                IVideoActiveX[] screens = { activeX };
                Video.VideoControlFormTests.ShowInForm(activeX, delegate
                {
                    _devices.Log("nd400", true);
                    Assert.True(play.StartPlay(screens, 1));
                    Assert.Equal(VideoActiveXStatus.Play, activeX.Status);
                    Assert.True(play.Pause(screens));
                    Assert.True(play.StopPlay(screens, NetworkErrorStatus.Normal));
                    Assert.Equal(VideoActiveXStatus.None, activeX.Status);

                    string[] log = _devices.Log("nd400");
                    Assert.Contains(log, line => line.StartsWith("play_mask.cgi"));
                    Assert.Contains(log, line => line.StartsWith("play.cgi") && line.Contains("CMD=PLAY"));
                    Assert.Contains(log, line => line.StartsWith("play.cgi") && line.Contains("CMD=PAUSE"));
                    Assert.Contains(log, line => line.StartsWith("play.cgi") && line.Contains("CMD=STOP"));
                });
            }
            finally
            {
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                Unload(recorder);
            }
        }

        [Fact]
        public void SearchFlagsAreSentUnderTheWordsTheRecorderReads()
        {
            // The Nd400 searches send the flag's name: every name of a value gives the same word.
            Assert.Equal("OFF", SearchEventExistence.Off.ToString().ToUpper());
            Assert.Equal("OFF", SearchEventExistence.None.ToString().ToUpper());
            Assert.Equal("ON", SearchEventExistence.NotOutput.ToString().ToUpper());
            Assert.Equal("ON", SearchEventExistence.Valid.ToString().ToUpper());
            Assert.Equal("ON", SearchEventExistence.Existence.ToString().ToUpper());
            Assert.Equal("BOTH", SearchEventExistence.Nop.ToString().ToUpper());
        }

        /// <summary>
        /// The recorder and its four cameras as the setup tool stores them and AsLogicMain
        /// registers them; the administrator logged on as MainAP does, then EquipmentManager loads
        /// and the recorder takes the log-on id of the access level.
        /// </summary>
        private Nd400.Nd400Component Load()
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(RecorderId, "ND400", "ND400", 0, _devices.Port("nd400"), _devices.FtpPort("nd400"));
            for (short channel = 1; channel <= 4; channel++)
            {
                DeviceRows.AddCamera(1000 + channel, RecorderId, channel, "ND400", "ND400", _devices.Port("nd400"), 1);
            }
            DeviceRows.AddKey(RecorderId, "ND400", 1001, 1, 1002, 2, 1003, 3, 1004, 4);
            DeviceRows.LogOnUser();
            EquipmentManager.Instance.Load();
            Nd400.Nd400Component recorder = (Nd400.Nd400Component)EquipmentManager.Instance.Equipments[RecorderId];
            recorder.AfterLogOn(30);
            return recorder;
        }

        private static void Unload(Nd400.Nd400Component recorder)
        {
            recorder.Dispose();
            EquipmentManager.ClearEquipmentKeyList();
        }
    }
}

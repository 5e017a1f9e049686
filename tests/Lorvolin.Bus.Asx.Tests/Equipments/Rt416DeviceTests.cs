/*
 * Drives the RT416 recorder component against a seeded database through the commands the equipment
 * manager hands out by name. Each test first calls Load, which resets the database, seeds one
 * recorder with four cameras and a key, sets the access-level password, loads
 * EquipmentManager.Instance and runs AfterLogOn. The test then asks QueryCommand for a command and
 * asserts on its return value or events. Unload in every finally logs the recorder off, clears the
 * static equipment key list and reseeds the database and logged-on user, so the shared manager
 * state does not reach the next test of the Database collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ActiveXStandIn;
using AxRt416Video;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;
using Rt416 = Lorvolin.Bus.Asx.Logic.Equipments.Rt416;

namespace Lorvolin.Bus.Asx.Tests.Equipments
{
    /// <summary>
    /// The Rt416 driver against the controller SDK stand-in (ActiveXStandIn, recorders of
    /// Rt416Recorder.xml): log-on with the access level's password (and its refusal with
    /// another), event search and download.
    /// </summary>
    [Collection("Database")]
    public class Rt416DeviceTests
    {
        /// <summary>
        /// Equipment id under which Load seeds the recorder; the QueryCommand calls, the search
        /// target and the video control all use it, so changing it here changes all of them
        /// together.
        /// </summary>
        private const int RecorderId = 6;

        private readonly SqlServerFixture _database;

        /// <summary>
        /// xUnit passes in the shared fixture of the Database collection, and tests of one
        /// collection do not run at the same time as one another.
        /// </summary>
        public Rt416DeviceTests(SqlServerFixture database)
        {
            _database = database;
        }

        [Fact]
        public void RecorderLogsOnAndFindsTheScheduleRecordingOfChannelOne()
        {
            // The password is the one the fixture's device row holds, so the log-on below must
            // return Ok.
            Rt416.Rt416Component recorder = Load(DeviceRows.Rt416("password"));
            try
            {
                Assert.Equal(LogOnResult.Ok, recorder.RecorderLogOn(LogOnCondition.UserOperation));
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);

                ISearch search = (ISearch)EquipmentManager.Instance.QueryCommand(RecorderId, "EventSearch", null).Command;
                List<SearchResultItem> items = new List<SearchResultItem>();
                SearchCompleteEventArgs complete = null;
                ManualResetEvent done = new ManualResetEvent(false);
                // The lock guards the list because the progress handler may run on a thread other
                // than the test's; a progress event with a null result list adds nothing.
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
                // The completion args are stored before the event is set, so once WaitOne returns
                // true, complete is not null.
                search.SearchComplete += delegate (object sender, SearchCompleteEventArgs e)
                {
                    complete = e;
                    done.Set();
                };
                SearchTargetEquipmentInfo target = new SearchTargetEquipmentInfo();
                target.EquipmentId = RecorderId;
                // Camera 1061 is channel 1 in Load's seeding (1060 + channel).
                target.TargetCameraIdList.Add(1061);
                SearchCondition condition = new SearchCondition();
                condition.SearchType = SearchCondition.KindOfSearch.Event;
                // A window from midnight to the next midnight; the single expected match lies at
                // 10:00 inside it.
                condition.StartTime = AsDateTime.FromLocalTime(new DateTime(2024, 1, 15, 0, 0, 0), 540, false);
                condition.EndTime = AsDateTime.FromLocalTime(new DateTime(2024, 1, 16, 0, 0, 0), 540, false);
                condition.ScheduleSearch = SearchEventExistence.ON;
                // SearchManager sets the limit of each recorder before it searches.
                search.MaxSearchNum = 100;
                // Results are read only through the two events wired above, so the test blocks on
                // done rather than on Execute's return.
                search.Execute(target, condition);

                // Waits up to 30000 ms; a timeout fails here with its own message instead of as a
                // null complete below.
                Assert.True(done.WaitOne(30000), "the search did not complete");
                Assert.Equal(1, complete.SearchMatchCount);
                SearchResultItem item = Assert.Single(items);
                Assert.Equal(1061, item.CameraId);
                Assert.Equal(new DateTime(2024, 1, 15, 10, 0, 0), item.RecordDateTime.LocalTime);
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void DownloadWritesTheRecordingsOfThePeriodEachReportedAsDownloaded()
        {
            Rt416.Rt416Component recorder = Load(DeviceRows.Rt416("password"));
            // A fresh folder for each run, named with a GUID in N form (32 hex digits), so the
            // file count below sees only this download's files.
            string folder = Path.Combine(Path.GetTempPath(), "rt416-download-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                IFtpDownload download = (IFtpDownload)EquipmentManager.Instance.QueryCommand(RecorderId, "Download", null).Command;
                // Names for channel 1 between 09:00 and 12:00; the list is passed unchanged to
                // StartDownloadFiles.
                Collection<string> names = download.GetDownloadFileNames(new[] { 1 },
                    AsDateTime.FromLocalTime(new DateTime(2024, 1, 15, 9, 0, 0), 540, false),
                    AsDateTime.FromLocalTime(new DateTime(2024, 1, 15, 12, 0, 0), 540, false), false);
                List<DownloadStatus> statuses = new List<DownloadStatus>();
                DownloadFinalEventArgs final = null;
                // Both handlers are attached before StartDownloadFiles, so no status raised during
                // the download is missed.
                download.DownloadEvent += delegate (object sender, DownloadEventArgs e) { statuses.Add(e.ResultDownloadFilesStatus); };
                download.DownloadFinalEvent += delegate (object sender, DownloadFinalEventArgs e) { final = e; };
                download.StartDownloadFiles(names, folder, false, false);
                // At most 600 passes of 50 ms each, about 30 s. Each pass pumps this thread's
                // Windows messages, so anything queued to its message loop can run while the test
                // waits.
                for (int i = 0; i < 600 && final == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                // A null here means the loop ran out of passes before the final event arrived.
                Assert.NotNull(final);
                // Channel 1's two recordings of the period; each is listed as downloaded, none as no data.
                Assert.Equal(2, Directory.GetFiles(folder).Length);
                Assert.Equal(2, statuses.Count(status => status == DownloadStatus.DownloadOk));
                Assert.DoesNotContain(DownloadStatus.DataEnd, statuses);
            }
            finally
            {
                Unload(recorder);
                // The recursive delete removes the downloaded files together with the folder.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RecorderRefusesTheLogOnWithAnotherPassword()
        {
            // Load stores "wrong" as the access-level password, which differs from the device's,
            // so the log-on is refused.
            Rt416.Rt416Component recorder = Load("wrong");
            try
            {
                Assert.Equal(LogOnResult.PasswordRejected, recorder.RecorderLogOn(LogOnCondition.UserOperation));
            }
            finally
            {
                Unload(recorder);
            }
        }

        [Fact]
        public void PlayRestartsFromThePictureShownNotFromTheClock()
        {
            Rt416.Rt416Component recorder = Load(DeviceRows.Rt416("password"));
            // The using disposes the video control after Unload has run in the inner finally.
            using (Rt416VideoControl video = new Rt416VideoControl())
            {
                try
                {
                    Rt416VideoPlayer player = new Rt416VideoPlayer();
                    // Reflection places a Rt416VideoPlayer in the private ocx field of the
                    // AxCRt416VideoControl wrapper, so the wrapper's calls reach a player the test
                    // can inspect.
                    typeof(AxCRt416VideoControl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(video, player);
                    video.EquipmentId = RecorderId;
                    video.CameraId = 1061;
                    // The channel now shows the picture of 10:03:00, and the play command must
                    // restart from that frame.
                    player.StartPlay(new DateTime(2024, 1, 15, 10, 3, 0));

                    IPlay play = (IPlay)EquipmentManager.Instance.QueryCommand(RecorderId, "Play", null).Command;
                    // StartPlay gets the single video control and must return true.
                    Assert.True(play.StartPlay(new IVideoActiveX[] { video }, 1));

                    // Playing again from the picture the channel shows, not from 15 minutes before the PC's clock.
                    Assert.Equal("2024/01/15 10:03:00", player.FrameDate);
                }
                finally
                {
                    Unload(recorder);
                }
            }
        }

        /// <summary>
        /// The recorder with four cameras; the access level holds the recorder's password (the
        /// program logs on to every stand-alone device with the access level's).
        /// </summary>
        private Rt416.Rt416Component Load(string password)
        {
            // The database and the static key list are cleared first, so equipment from an earlier
            // test is not loaded again.
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            // The port comes from the device row settings, and the recorder and each camera get
            // the same port.
            int port = int.Parse(DeviceRows.Rt416("port"));
            DeviceRows.AddEquipment(RecorderId, "RT416", "RT416", 0, port, 21);
            // Channels 1 to 4 become cameras 1061 to 1064.
            for (short channel = 1; channel <= 4; channel++)
            {
                DeviceRows.AddCamera(1060 + channel, RecorderId, channel, "RT416", "RT416", port, 1);
            }
            // The key pairs each camera id with its channel, in the same order as the cameras
            // seeded above.
            DeviceRows.AddKey(RecorderId, "RT416", 1061, 1, 1062, 2, 1063, 3, 1064, 4);
            // The recorder's log-on uses this access-level password, which is how the
            // wrong-password test is driven.
            DeviceRows.SetEquipmentPassword(password);
            DeviceRows.LogOnUser();
            // Load reads the rows seeded above, so it must come after all of them.
            EquipmentManager.Instance.Load();
            Rt416.Rt416Component recorder = (Rt416.Rt416Component)EquipmentManager.Instance.Equipments[RecorderId];
            recorder.AfterLogOn(30);
            return recorder;
        }

        private void Unload(Rt416.Rt416Component recorder)
        {
            // Logs off first, while the recorder is still held by the manager.
            recorder.RecorderLogOff(NetworkErrorStatus.Normal);
            EquipmentManager.ClearEquipmentKeyList();
            // The logged-on user's access level goes back to the seeded one for the tests after.
            _database.ResetDatabase();
            DeviceRows.LogOnUser();
        }
    }
}

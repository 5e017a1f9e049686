using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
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
    /// Rt416Recorder.xml): log-on with the access level's password and event search.
    /// </summary>
    [Collection("Database")]
    public class Rt416DeviceTests
    {
        private const int RecorderId = 6;
        private const int Port = 18031;
        private const string Password = "rt416pass";

        private readonly SqlServerFixture _database;

        public Rt416DeviceTests(SqlServerFixture database)
        {
            _database = database;
        }

        [Fact]
        public void RecorderLogsOnAndFindsTheScheduleRecordingOfChannelOne()
        {
            Rt416.Rt416Component recorder = Load();
            try
            {
                Assert.Equal(LogOnResult.Ok, recorder.RecorderLogOn(LogOnCondition.UserOperation));
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);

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
                target.TargetCameraIdList.Add(1061);
                SearchCondition condition = new SearchCondition();
                condition.SearchType = SearchCondition.KindOfSearch.Event;
                condition.StartTime = AsDateTime.FromLocalTime(new DateTime(2024, 1, 15, 0, 0, 0), 540, false);
                condition.EndTime = AsDateTime.FromLocalTime(new DateTime(2024, 1, 16, 0, 0, 0), 540, false);
                condition.ScheduleSearch = SearchEventExistence.ON;
                // SearchManager sets the limit of each recorder before it searches.
                search.MaxSearchNum = 100;
                search.Execute(target, condition);

                Assert.True(done.WaitOne(30000), "the search did not complete");
                Assert.Equal(1, complete.SearchMatchCount);
                SearchResultItem item = Assert.Single(items);
                Assert.Equal(1061, item.CameraId);
                Assert.Equal(new DateTime(2024, 1, 15, 10, 0, 0), item.RecordDateTime.LocalTime);
            }
            finally
            {
                recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                EquipmentManager.ClearEquipmentKeyList();
                // The logged-on user's access level goes back to the seeded one for the tests after.
                _database.ResetDatabase();
                DeviceRows.LogOnUser();
            }
        }

        /// <summary>
        /// The recorder with four cameras; the access level holds the recorder's password (the
        /// program logs on to every stand-alone device with the access level's).
        /// </summary>
        private Rt416.Rt416Component Load()
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(RecorderId, "RT416", "RT416", 0, Port, 21);
            for (short channel = 1; channel <= 4; channel++)
            {
                DeviceRows.AddCamera(1060 + channel, RecorderId, channel, "RT416", "RT416", Port, 1);
            }
            DeviceRows.AddKey(RecorderId, "RT416", 1061, 1, 1062, 2, 1063, 3, 1064, 4);
            string password;
            DBCommon.StringToTDes(Password, out password);
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            using (SqlCommand command = new SqlCommand("UPDATE T_MEQUIP_ACC_LEVEL SET EQUIPMENT_LOG_PASS = @p WHERE ACCESS_LEVEL = 1", connection))
            {
                command.Parameters.AddWithValue("@p", password);
                connection.Open();
                command.ExecuteNonQuery();
            }
            DeviceRows.LogOnUser();
            EquipmentManager.Instance.Load();
            Rt416.Rt416Component recorder = (Rt416.Rt416Component)EquipmentManager.Instance.Equipments[RecorderId];
            recorder.AfterLogOn(30);
            return recorder;
        }
    }
}

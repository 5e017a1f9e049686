/*
 * Writes log rows with LogInfo into T_TLOG_INFO and reads them back through GetSystemErrorLog and
 * GetAlarmLog. The tests check the display columns, the inclusive day range of the date search and
 * the deletion of old rows once a per-kind limit is reached. Every written text carries a random
 * suffix, so each test finds its own row among rows left by other tests on the shared database.
 * The limit test points ConstantManager at a temporary copy of the constants file and restores the
 * original in finally.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>LogInfo: logs written and read back through the database (T_TLOG_INFO).</summary>
    [Collection("Database")]
    public class LogInfoTests
    {
        private static string NewText(string prefix)
        {
            // Appends the first eight hex digits of a new Guid, so a 12-character prefix such as
            // "SYS_LOG_DAY_" gives a 20-character text.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static Collection<LogInfoModel> SystemLogs(DateTime startDate, DateTime endDate)
        {
            Collection<LogInfoModel> data;
            int count;
            using (LogInfo reader = new LogInfo())
            {
                reader.GetSystemErrorLog(true, startDate, endDate, out data, out count);
            }
            // A null result becomes an empty collection so Contains and DoesNotContain can be
            // asserted on any date range.
            return data ?? new Collection<LogInfoModel>();
        }

        private static int CountRows(int logStatus)
        {
            int count = 0;
            // The count is taken inside ExecTransCommand and copied out through the captured
            // local.
            DBConnection.ExecTransCommand(conn =>
            {
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) AS N FROM T_TLOG_INFO WHERE LOG_STATUS = @status");
                cmd.Parameters.AddWithValue("@status", logStatus);
                using (SqlDataReader reader = conn.ExecQuery(cmd))
                {
                    reader.Read();
                    count = (int)reader["N"];
                }
            });
            return count;
        }

        [Fact]
        public void SystemLogWrittenAsTheProgramsDoIsReturnedByTheSystemLogReader()
        {
            string text = NewText("SYS_LOG_START_");
            using (LogInfo log = new LogInfo())
            {
                log.AddSystemErrorLog(text);
            }

            Collection<LogInfoModel> data;
            int count;
            using (LogInfo reader = new LogInfo())
            {
                // The overload without dates returns 0 here; count is only bounded below because
                // earlier tests leave their own rows.
                Assert.Equal(0, reader.GetSystemErrorLog(true, out data, out count));
            }
            LogInfoModel row = data.Single(m => m.LogContents == text);
            // Without a user or equipment, the display columns show "--".
            Assert.Equal("--", row.DispUserId);
            Assert.Equal("--", row.DispEquipmentName);
            Assert.True(count >= 1);
        }

        [Fact]
        public void UserSeqOfTheLogIsShownAsThatUsersId()
        {
            string text = NewText("SYS_LOG_LOGIN_");
            using (LogInfo log = new LogInfo())
            {
                log.AddSystemErrorLog(text, userSeq: 1);
            }

            // User seq 1 in the fresh database is the administrator, whose id is "admin".
            Assert.Equal("admin", SystemLogs(DateTime.Today, DateTime.Today).Single(m => m.LogContents == text).DispUserId);
        }

        [Fact]
        public void DateSearchTakesTheWholeEndDayAndNothingBeforeTheStart()
        {
            string text = NewText("SYS_LOG_DAY_");
            using (LogInfo log = new LogInfo())
            {
                log.AddSystemErrorLog(text);
            }

            // A row written now falls inside a range whose end is today, so the end day is taken
            // whole rather than cut at its midnight start.
            Assert.Contains(SystemLogs(DateTime.Today, DateTime.Today), m => m.LogContents == text);
            Assert.DoesNotContain(SystemLogs(DateTime.Today.AddDays(-10), DateTime.Today.AddDays(-1)), m => m.LogContents == text);
            Assert.DoesNotContain(SystemLogs(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2)), m => m.LogContents == text);
        }

        [Fact]
        public void ReachingTheLimitDeletesOldRowsOfThatKindOnly()
        {
            string original = ConstantManager.XmlPathName;
            string limits = Path.Combine(Path.GetTempPath(), "constants-" + Guid.NewGuid().ToString("N") + ".xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(original);
            // Every constant named Max…Log becomes 3 and every AfterDel… constant becomes 2, so a
            // handful of writes is enough to reach the limit.
            foreach (XmlElement e in doc.GetElementsByTagName("constant"))
            {
                string name = e.GetAttribute("name");
                if (name.StartsWith("Max") && name.EndsWith("Log"))
                {
                    e.SetAttribute("value", "3");
                }
                else if (name.StartsWith("AfterDel"))
                {
                    e.SetAttribute("value", "2");
                }
            }
            doc.Save(limits);
            ConstantManager.XmlPathName = limits;
            ConstantManager.Instance.Load();
            try
            {
                string alarm = NewText("ALM_");
                string last = null;
                using (LogInfo log = new LogInfo())
                {
                    AsDateTime now = AsDateTime.FromNow();
                    // One alarm row is written before the system logs; its survival shows that
                    // trimming touches only the kind that reached its limit.
                    log.AddAlarmLog(now.Gmt, alarm, 0, 0, now.Summertime, now.TimeZone, 0, 0);
                    for (int i = 0; i < 4; i++)
                    {
                        last = NewText("SYS_LOG_" + i + "_");
                        log.AddSystemErrorLog(last);
                    }
                }

                // Exactly 3 rows of status 3 remain despite rows left by earlier tests, so the
                // four writes against a limit of 3 must have trimmed older ones.
                Assert.Equal(3, CountRows(3));
                Assert.Contains(SystemLogs(DateTime.Today, DateTime.Today), m => m.LogContents == last);
                Collection<LogInfoModel> alarms;
                using (LogInfo reader = new LogInfo())
                {
                    Assert.Equal(0, reader.GetAlarmLog(true, out alarms));
                }
                Assert.Contains(alarms, m => m.LogContents == alarm);
            }
            finally
            {
                ConstantManager.XmlPathName = original;
                // The original limits are reloaded before the temporary file is deleted, so later
                // tests run on the normal constants.
                ConstantManager.Instance.Load();
                File.Delete(limits);
            }
        }
    }
}

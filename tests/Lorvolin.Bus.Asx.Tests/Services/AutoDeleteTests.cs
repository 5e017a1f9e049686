using System;
using System.Threading;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Services
{
    /// <summary>Log auto-delete (AutoDeleter): operation logs older than LOG_SAVE_DAYS go at a delete time.</summary>
    [Collection("Database")]
    public class AutoDeleteTests
    {
        public AutoDeleteTests(SqlServerFixture database)
        {
            database.ResetDatabase();
        }

        private static void AddLog(int logStatus, int daysAgo, string text)
        {
            AsServicesProcess.Sql("INSERT INTO T_TLOG_INFO (LOG_STATUS, INC_DATETIME, LOG_INFO, SEARCH_DATETIME) VALUES (@status, @date, @text, @date)",
                "@status", logStatus, "@date", DateTime.UtcNow.Date.AddDays(-daysAgo).AddHours(12), "@text", text);
        }

        private static int Count(string text)
        {
            return (int)AsServicesProcess.Sql("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_INFO = @text", "@text", text);
        }

        /// <summary>
        /// The service runs the deletion once for each delete time (AutoDeleteTime1-12, even hours
        /// from 00:00) it reaches, the first at its start unless its clock is in the 00:00 slot: it
        /// is run at 13:xx of today's UTC date (Etc/GMT-N is N hours east of UTC).
        /// </summary>
        private static string TimeZoneAtOnePm()
        {
            int offset = 13 - DateTime.UtcNow.Hour;
            return offset >= 0 ? "Etc/GMT-" + offset : "Etc/GMT+" + (-offset);
        }

        [Fact]
        public void OldOperationLogsAreDeletedAtTheDeleteTimeOnlyWhenAutoDeleteIsSet()
        {
            AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET LOG_AUTO_DEL_FLG = 'false', LOG_SAVE_DAYS = 7");
            AddLog(4, 30, "old operation");
            AddLog(4, 6, "operation 6 days ago");
            AddLog(4, 5, "operation 5 days ago");
            AddLog(0, 30, "old alarm");

            using (new AsServicesProcess(TimeZoneAtOnePm()))
            {
                // The first check (10 s after the start) keeps everything while auto-delete is off.
                Thread.Sleep(15000);
                Assert.Equal(1, Count("old operation"));

                AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET LOG_AUTO_DEL_FLG = 'true'");
                Assert.True(AsServicesProcess.WaitFor(() => Count("old operation") == 0, 30), "the old operation log was not deleted");
                // LOG_SAVE_DAYS counts today: with 7, the logs of the last 6 days stay.
                Assert.Equal(0, Count("operation 6 days ago"));
                Assert.Equal(1, Count("operation 5 days ago"));
                Assert.Equal(1, Count("old alarm"));
            }
        }
    }
}

/*
 * Checks logon against T_MUSER through User, LogOnUserInfoProvider and PermissionController on the
 * shared database. It covers password change and authentication, loading an unknown user, refusal
 * of a change with a wrong old password, automatic logon and password expiry. Each test that
 * changes the admin password or a T_MSYSTEM_SETTING column restores it in finally. The other tests
 * assume the password "admin" and the settings of a fresh database.
 */
using System;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>User, SqlUser and LogOnUserInfoProvider: logon of the console against T_MUSER.</summary>
    [Collection("Database")]
    public class UserTests
    {
        private static void Execute(string sql, DateTime? date = null)
        {
            DBConnection.ExecTransCommand(conn =>
            {
                SqlCommand cmd = new SqlCommand(sql);
                if (date.HasValue)
                {
                    cmd.Parameters.AddWithValue("@date", date.Value);
                }
                conn.ExecCommand(cmd);
            });
        }

        [Fact]
        public void PasswordStoredByUserLogicAuthenticatesAndAWrongOneDoesNot()
        {
            string password = "pw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (User user = new User())
            {
                // UpdatePassword takes the user id, the current password and the new one, and
                // returns 0 on success.
                Assert.Equal(0, user.UpdatePassword("admin", "admin", password));
                try
                {
                    bool admin;
                    int status, group, sequence;
                    Assert.Equal(0, user.UserAuthentication("admin", password, out admin, out status, out group, out sequence));
                    Assert.True(admin);
                    // The replaced password now gives result 1 and leaves admin false.
                    Assert.Equal(1, user.UserAuthentication("admin", "admin", out admin, out status, out group, out sequence));
                    Assert.False(admin);
                    // An unknown user id gives 1 as well, the same result as a wrong password.
                    Assert.Equal(1, user.UserAuthentication("nobody", password, out admin, out status, out group, out sequence));
                }
                finally
                {
                    // Restores "admin" so later tests can still log on with it.
                    Assert.Equal(0, user.UpdatePassword("admin", password, "admin"));
                }
            }

            PermissionController permission = PermissionController.Instance;
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "admin";
                // UnloadUserInfo in finally clears what LoadUserInfo put into the shared
                // PermissionController instance.
                permission.LoadUserInfo(provider);
                try
                {
                    Assert.Equal(1, permission.LogOnUserInfo.UserSeq);
                    Assert.True(permission.QueryCommandCategory("referSetting"));
                    Assert.Equal("admin", provider.AccountData.T_MEQUIP_ACC_LEVEL.Rows[0]["EQUIPMENT_LOG_PASS"]);
                }
                finally
                {
                    permission.UnloadUserInfo();
                }
            }
        }

        [Fact]
        public void LoadingAnUnknownUserGivesNoRows()
        {
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "nobody";
                // LoadData reports success even when the id matches no row; the result is an empty
                // T_MUSER table.
                Assert.True(provider.LoadData());
                Assert.Equal(0, provider.AccountData.T_MUSER.Rows.Count);
            }
        }

        [Fact]
        public void PasswordChangeWithAWrongOldPasswordIsRefused()
        {
            using (User user = new User())
            {
                // A wrong old password gives 4 and leaves the stored password as it was, which the
                // next authentication confirms.
                Assert.Equal(4, user.UpdatePassword("admin", "not-the-password", "changed"));
                bool admin;
                int status, group, sequence;
                Assert.Equal(0, user.UserAuthentication("admin", "admin", out admin, out status, out group, out sequence));
            }
        }

        [Fact]
        public void AutomaticLogOnGivesTheSetUserOnlyWhenSwitchedOn()
        {
            using (User user = new User())
            {
                string userId;
                bool admin;
                int status, group, sequence;
                // With automatic logon off in a fresh database, the result is 2 and the user id is
                // empty.
                Assert.Equal(2, user.GetAutoLogOnUserInfo(out userId, out admin, out status, out group, out sequence));
                Assert.Equal("", userId);

                Execute("UPDATE T_MSYSTEM_SETTING SET AUTO_LOGIN_FLG = 'true', AUTO_LOGIN_USER_SEQ = 1");
                try
                {
                    Assert.Equal(0, user.GetAutoLogOnUserInfo(out userId, out admin, out status, out group, out sequence));
                    Assert.Equal("admin", userId);
                    Assert.True(admin);
                }
                finally
                {
                    Execute("UPDATE T_MSYSTEM_SETTING SET AUTO_LOGIN_FLG = 'false'");
                }
            }
        }

        [Fact]
        public void PasswordExpiresOnTheLastDayOfItsPeriod()
        {
            // The password is dated five days back; counting that day as day 1, today is day 6 of
            // its period.
            Execute("UPDATE T_MUSER SET UPD_PASS_DATETIME = @date WHERE USER_ID = 'admin'", DateTime.Today.AddDays(-5));
            try
            {
                using (User user = new User())
                {
                    // With LIMIT_DAYS_FLG off, the check gives true whatever the date.
                    Assert.True(user.CheckLimitDateTime("admin"));
                    Execute("UPDATE T_MSYSTEM_SETTING SET LIMIT_DAYS_FLG = 'true', LIMIT_DAYS = 7");
                    // A 7-day period ends tomorrow, so today is still before its last day and the
                    // check gives true.
                    Assert.True(user.CheckLimitDateTime("admin"));
                    Execute("UPDATE T_MSYSTEM_SETTING SET LIMIT_DAYS = 6");
                    // A 6-day period ends today; the password expires on that last day, so the
                    // check turns false.
                    Assert.False(user.CheckLimitDateTime("admin"));
                }
            }
            finally
            {
                // Puts back the limit settings and a current change date for the tests that
                // follow.
                Execute("UPDATE T_MSYSTEM_SETTING SET LIMIT_DAYS_FLG = 'false', LIMIT_DAYS = 90");
                Execute("UPDATE T_MUSER SET UPD_PASS_DATETIME = @date WHERE USER_ID = 'admin'", DateTime.Now);
            }
        }
    }
}

/*
 * Drives the setup tool's log on form and main form through their private fields and handlers,
 * reached by reflection. While a handler runs, a Windows Forms timer answers its message boxes,
 * and failed log ons are counted as rows in T_TLOG_INFO. The log on tests fill the two text boxes,
 * call btnOk_Click, then check the form's DialogResult, UserId and the captions shown. The tab
 * test runs a separate executable under mono and parses the tab names it prints. Each instance
 * switches the lineup to AI and rereads the setup data, and Dispose puts the lineup back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;
using SetupLogOnForm = Lorvolin.Bus.Asx.Gui.SetupAp.LogOnForm;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// The setup tool behind its licence check: the log on form and the form Program.Main opens
    /// after it (the main form with each of its tabs), against the database stand-in.
    /// </summary>
    [Collection("Database")]
    public class SetupApScreenTests : IDisposable
    {
        /// <summary>
        /// Resolved by name from the setup tool's assembly; its Instance property is reached with
        /// non-public binding and its ReadSetupData method by name.
        /// </summary>
        private static readonly Type SetupDataType = typeof(SetupMainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");

        /// <summary>The tests of this class only add log rows, so the database is made fresh once for all of them.</summary>
        private static bool _databaseReset;

        /// <summary>
        /// Read when the instance is built, before the constructor switches to AI, so Dispose
        /// restores the process's own value rather than AI.
        /// </summary>
        private readonly ConstantManager.LineupValue _lineup = ConstantManager.Lineup;

        public SetupApScreenTests(SqlServerFixture database)
        {
            // The flag is static, so only the first instance resets the database; later tests
            // reuse it, which is why the log tests compare counts before and after instead of
            // absolute numbers.
            if (!_databaseReset)
            {
                database.ResetDatabase();
                _databaseReset = true;
            }
            // The lineup is switched before ReadSetupData runs, so the setup data is read while AI
            // is in effect.
            ConstantManager.Lineup = ConstantManager.LineupValue.AI;
            SetupDataType.GetMethod("ReadSetupData").Invoke(SetupData, null);
        }

        /// <summary>The lineup goes back to what the other tests of the process have.</summary>
        public void Dispose()
        {
            ConstantManager.Lineup = _lineup;
        }

        private static object SetupData
        {
            get { return SetupDataType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null); }
        }

        /// <summary>
        /// Looks only at non-public instance fields declared on the owner's own type, with no walk
        /// up the base classes; an unknown name makes GetField return null and the call throw a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a non-public handler with the given sender and EventArgs.Empty; anything the
        /// handler throws arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static void Invoke(object owner, string handler, object sender)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { sender, EventArgs.Empty });
        }

        /// <summary>Runs the action, answering every message box it shows with OK; returns their captions.</summary>
        private static List<string> AnswerMessageBoxes(Action action)
        {
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it still fires inside the modal
            // loop of a message box the action opens.
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Each tick answers at most one box and returns, so two boxes need at
                        // least two ticks; their captions are collected in the order they were
                        // answered.
                        if (form.GetType().Name.Contains("MessageBox"))
                        {
                            shown.Add(form.Text);
                            // Setting DialogResult on a modal form closes it and lets the action
                            // continue.
                            form.DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static SetupLogOnForm TryLogOn(string userId, string password, out List<string> messages)
        {
            // The form is never shown; the handler reads the text boxes directly.
            SetupLogOnForm logOn = new SetupLogOnForm();
            Field<TextBox>(logOn, "txtUserName").Text = userId;
            Field<TextBox>(logOn, "txtUserPassword").Text = password;
            messages = AnswerMessageBoxes(() => Invoke(logOn, "btnOk_Click", null));
            return logOn;
        }

        private static int LogCount(string contents)
        {
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_INFO = @info", connection))
            {
                // The log text goes in as a parameter, and the count uses a new connection on the
                // "Default" connection string.
                command.Parameters.AddWithValue("@info", contents);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        [Fact]
        public void LogOnRefusesAnEmptyUserIdWithoutAskingTheDatabase()
        {
            // Counted before the attempt, so earlier tests' rows do not matter.
            int failures = LogCount("SYS_LOG_SETUPSOFT_LOGIN_ERRER");
            List<string> messages;
            using (SetupLogOnForm logOn = TryLogOn("", "admin", out messages))
            {
                // An empty id leaves OK disabled, shows one "Log on" box and sets no result or
                // user; the unchanged count shows no failure row was written.
                Assert.False(Field<Button>(logOn, "btnOk").Enabled);
                Assert.Equal(new string[] { "Log on" }, messages.ToArray());
                Assert.Equal(DialogResult.None, logOn.DialogResult);
                Assert.Null(logOn.UserId);
            }
            Assert.Equal(failures, LogCount("SYS_LOG_SETUPSOFT_LOGIN_ERRER"));
        }

        [Fact]
        public void LogOnRefusesAWrongPasswordAndLogsTheFailure()
        {
            int failures = LogCount("SYS_LOG_SETUPSOFT_LOGIN_ERRER");
            List<string> messages;
            using (SetupLogOnForm logOn = TryLogOn("admin", "wrong1", out messages))
            {
                Assert.Equal(new string[] { "Log on" }, messages.ToArray());
                Assert.Equal(DialogResult.None, logOn.DialogResult);
                Assert.Null(logOn.UserId);
            }
            // Exactly one failure row is added by the wrong password.
            Assert.Equal(failures + 1, LogCount("SYS_LOG_SETUPSOFT_LOGIN_ERRER"));
        }

        [Fact]
        public void LogOnAcceptsTheFirstAdministrator()
        {
            List<string> messages;
            using (SetupLogOnForm logOn = TryLogOn("admin", "admin", out messages))
            {
                // The right password shows no box, closes with OK and exposes the user id and the
                // administrator flag.
                Assert.Empty(messages);
                Assert.Equal(DialogResult.OK, logOn.DialogResult);
                Assert.Equal("admin", logOn.UserId);
                Assert.True(logOn.AdminFlag);
            }
        }

        [Fact]
        public void MainFormOpensEveryTabOfEveryGroupInTurn()
        {
            // In a process of its own: the version tab shows the version of the process's entry
            // assembly, which the test runner's domain does not have.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupApScreens.exe") + "\" admin");
            // Run from the test output folder so the executable's relative file lookups resolve
            // there.
            info.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // MONO_IOMAP=all makes Mono resolve file paths without regard to case and accept
            // backslash separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            List<string> tabs = new List<string>();
            string output;
            using (Process screens = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child;
                // the wait allows at most 120000 ms, and a nonzero exit code shows the output as
                // the failure message.
                output = screens.StandardOutput.ReadToEnd();
                Assert.True(screens.WaitForExit(120000));
                Assert.True(screens.ExitCode == 0, output);
            }
            foreach (string line in output.Split('\n'))
            {
                // Only lines starting with "tab " count; the second space-separated word is the
                // tab's class name, and any such line containing "(not shown)" fails the test.
                if (line.StartsWith("tab "))
                {
                    Assert.DoesNotContain("(not shown)", line);
                    tabs.Add(line.Split(' ')[1]);
                }
            }
            // All 24 names must appear in exactly this order, grouped as in the main form's
            // groups.
            Assert.Equal(new string[] {
                "MiddleItemSystemMain", "MiddleItemSystemPerformance", "MiddleItemEquipmentMain",
                "MiddleItemUserMain", "MiddleItemUserAdmin", "MiddleItemUserLevel", "MiddleItemUserEquipmentAccess", "MiddleItemUserUser",
                "MiddleItemCameraGroup", "MiddleItemCameraSequence",
                "MiddleItemMonitorLive", "MiddleItemMonitorMap",
                "MiddleItemControllerCameraNumber", "MiddleItemControllerGroupNumber", "MiddleItemControllerSequenceNumber",
                "MiddleItemEventAlarm", "MiddleItemEventError",
                "MiddleItemCommunicationMain", "MiddleItemCommunicationLorvolinAlarm",
                "MiddleItemMaintenanceVersion", "MiddleItemMaintenanceASLog", "MiddleItemMaintenanceEquipmentLog", "MiddleItemMaintenanceDelete", "MiddleItemMaintenanceManagement" },
                tabs.ToArray());
        }
    }
}

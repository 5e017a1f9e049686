/*
 * Tests the setup tool's system, controller-number and communication screens. Each opens its tab
 * with the shared driver, fills private controls, presses btnSet_Click through Run, then reads
 * T_MSYSTEM_SETTING, the controller tables or the registry. Every test starts from a freshly reset
 * database and an administrator log on, and logs off in Dispose. Saved values are checked twice:
 * where they are stored, and on a new main form that loads them again. Refusal tests pass one
 * Message step per expected box, and each ends by checking that the stored values are unchanged or
 * that no rows were written.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;
using RegistryKey = Lorvolin.Bus.Asx.FW.RegistryLib.RegistryKey;
using RegistryFolder = Lorvolin.Bus.Asx.FW.RegistryLib.RegistryFolder;
using static Lorvolin.Bus.Asx.Tests.SetupAp.SetupApJobDriver;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// The setup tool's system, controller and communication jobs, each through its screen's own
    /// handlers and Logic.Setting against the database stand-in: saved, stored, shown again when
    /// the screen is opened anew; and the entries the screens refuse.
    /// </summary>
    [Collection("Database")]
    public class SetupApSettingJobsTests : IDisposable
    {
        /// <summary>
        /// The communication test first checks that nothing accepts connections here, then that a
        /// connection succeeds once the alarm screen has set this port.
        /// </summary>
        private const int AlarmPort = 50522;

        /// <summary>
        /// Integer registry values saved before the system test and written back after it; their
        /// order matches the expected array {3, 0, 1, 1, 1}.
        /// </summary>
        private static readonly string[] RegistryInts = { "DateFormatSetting", "TimeFormatSetting", "ColorTypeSetting", "AudioLivePlay", "OpeStartMonitor" };

        public SetupApSettingJobsTests(SqlServerFixture database)
        {
            // Unlike the screen tests, the database is reset for every test, before the log on
            // reads from it.
            database.ResetDatabase();
            LogOnAdministrator();
        }

        public void Dispose()
        {
            LogOffAdministrator();
        }

        private static object Setting(string column)
        {
            // The column name is pasted into the query text, so only the fixed names used in this
            // class are passed.
            return AsServicesProcess.Sql("SELECT " + column + " FROM T_MSYSTEM_SETTING");
        }

        private static ComboBox Combo(Control page, string name)
        {
            return Field<ComboBox>(page, name);
        }

        [Fact]
        public void SystemSettingsAreSavedAndShownAgain()
        {
            // The language string and the five integers are read before the screen changes them,
            // so the finally block can write them back and Save even when an assertion fails.
            RegistryKey key = RegistryFolder.Instance.GetKey("AS100_Setting");
            string language = key.GetStringValue("LanguageSetting");
            int[] saved = Array.ConvertAll(RegistryInts, key.GetIntValue);
            try
            {
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemSystemMain page = OpenTab<MiddleItemSystemMain>(form);
                    Combo(page, "cboLanguage").SelectedIndex = 1;
                    Combo(page, "cboDateFormat").SelectedIndex = 3;
                    Combo(page, "cboTimeFormat").SelectedIndex = 0;
                    // The colour combo is bound to values, so it is set by value rather than by
                    // index.
                    Combo(page, "cboColorFormat").SelectedValue = (int)ColorType.HIGH_COLOR;
                    Combo(page, "cboOperationMaxScreenNumber").SelectedIndex = 2;
                    Combo(page, "cboLiveMaxScreenNumber").SelectedIndex = 2;
                    Field<RadioButton>(page, "rdoAudioOn").Checked = true;
                    Field<RadioButton>(page, "rdoOperationMonitorModeOn").Checked = true;
                    // No steps are given, so any dialog opening during the save fails the test.
                    Run(() => Click(page, "btnSet_Click"));
                }

                // Index 2 of both screen combos was stored as 9 operation screens and 4 live
                // screens.
                Assert.Equal(9, Convert.ToInt32(Setting("OPE_MONITOR_MAX")));
                Assert.Equal(4, Convert.ToInt32(Setting("LIVE_MONITOR_MAX")));
                // Read straight from the current user's hive with Microsoft.Win32, not through the
                // RegistryLib wrapper the test uses to restore values.
                using (Microsoft.Win32.RegistryKey stored = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Lorvolin\ASM100\Setting"))
                {
                    Assert.Equal("en", stored.GetValue("LanguageSetting"));
                    // Date index 3, time index 0, and high colour, audio on and operation monitor
                    // mode on, each stored as 1.
                    Assert.Equal(new[] { 3, 0, 1, 1, 1 }, Array.ConvertAll(RegistryInts, name => Convert.ToInt32(stored.GetValue(name))));
                }

                // A new form reads everything back, so these checks show the values are loaded,
                // not just kept in the old form's controls.
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemSystemMain page = OpenTab<MiddleItemSystemMain>(form);
                    // Language index 1 comes back as the string table's text for that language.
                    Assert.Equal(Text("SYS_CTL_BASIC_LANGUAGE_1"), Combo(page, "cboLanguage").Text);
                    Assert.Equal(3, Combo(page, "cboDateFormat").SelectedIndex);
                    Assert.Equal(0, Combo(page, "cboTimeFormat").SelectedIndex);
                    Assert.Equal((int)ColorType.HIGH_COLOR, Combo(page, "cboColorFormat").SelectedValue);
                    Assert.Equal("9", Combo(page, "cboOperationMaxScreenNumber").Text);
                    Assert.Equal("4", Combo(page, "cboLiveMaxScreenNumber").Text);
                    Assert.True(Field<RadioButton>(page, "rdoAudioOn").Checked);
                    Assert.True(Field<RadioButton>(page, "rdoOperationMonitorModeOn").Checked);
                }
            }
            finally
            {
                key.SetStringValue("LanguageSetting", language);
                for (int i = 0; i < RegistryInts.Length; i++)
                {
                    key.SetIntValue(RegistryInts[i], saved[i]);
                }
                key.Save();
            }
        }

        [Fact]
        public void MoreThanTwentyMonitorScreensAreRefused()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemSystemMain page = OpenTab<MiddleItemSystemMain>(form);
                // 16 + 9 and 16 + 16 operation and live screens (the fresh database holds 4 + 16).
                foreach (int live in new[] { 3, 4 })
                {
                    Combo(page, "cboOperationMaxScreenNumber").SelectedIndex = 3;
                    Combo(page, "cboLiveMaxScreenNumber").SelectedIndex = live;
                    // Each save must open exactly one COM_MSG_TEXT_MAX_SCREEN box.
                    Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_MAX_SCREEN"));
                }
            }
            // Neither refused save changed the stored maxima.
            Assert.Equal(4, Convert.ToInt32(Setting("OPE_MONITOR_MAX")));
            Assert.Equal(16, Convert.ToInt32(Setting("LIVE_MONITOR_MAX")));
        }

        /// <summary>A recorder with two cameras, a camera group and a sequence, for the controller numbers.</summary>
        private static void AddCamerasGroupAndSequence()
        {
            // The camera grid later shows Gate as row 0 and Hall as row 1, which the following
            // tests rely on.
            AsServicesProcess.Sql("INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE) VALUES (1, N'Rec', 0)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (11, 1, N'Gate', 1)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (12, 1, N'Hall', 2)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Quad', 4)");
            AsServicesProcess.Sql("INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME) VALUES (N'Tour')");
        }

        private static DataGridView Numbers(MiddleItemBase page)
        {
            // Column 0 of this grid holds the controller number the tests type in.
            return Field<DataGridView>(page, "dgvNumberList");
        }

        [Fact]
        public void ControllerNumbersAreSavedAndShownAgain()
        {
            AddCamerasGroupAndSequence();
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemBase page = OpenTab<MiddleItemControllerCameraNumber>(form);
                // Only Gate, CAMERA_ID 11, gets a number; Hall is left empty.
                Numbers(page).Rows[0].Cells[0].Value = "12";
                Run(() => Click(page, "btnSet_Click"));
                page = OpenTab<MiddleItemControllerGroupNumber>(form);
                Numbers(page).Rows[0].Cells[0].Value = "34";
                Run(() => Click(page, "btnSet_Click"));
                page = OpenTab<MiddleItemControllerSequenceNumber>(form);
                Numbers(page).Rows[0].Cells[0].Value = "56";
                Run(() => Click(page, "btnSet_Click"));
            }

            // One row per table was written, holding the typed numbers.
            Assert.Equal("12", AsServicesProcess.Sql("SELECT CONTROLLER_CAMERA_ID FROM T_MCONTROLLER_CAMERA_INFO WHERE CAMERA_ID = 11"));
            Assert.Equal("34", AsServicesProcess.Sql("SELECT CONTROLLER_GROUP_ID FROM T_MCONTROLLER_GROUP_INFO"));
            Assert.Equal("56", AsServicesProcess.Sql("SELECT CONTROLLER_SEQUENCE_ID FROM T_MCONTROLLER_SEQUENCE_INFO"));

            using (SetupMainForm form = new SetupMainForm())
            {
                DataGridView cameras = Numbers(OpenTab<MiddleItemControllerCameraNumber>(form));
                Assert.Equal(new object[] { "12", "Rec", "Gate" }, new[] { cameras.Rows[0].Cells[0].Value, cameras.Rows[0].Cells[1].Value, cameras.Rows[0].Cells[2].Value });
                // Hall, which got no number, shows an empty string in the number cell.
                Assert.Equal(new object[] { "", "Hall" }, new[] { cameras.Rows[1].Cells[0].Value, cameras.Rows[1].Cells[2].Value });
                Assert.Equal("34", Numbers(OpenTab<MiddleItemControllerGroupNumber>(form)).Rows[0].Cells[0].Value);
                Assert.Equal("56", Numbers(OpenTab<MiddleItemControllerSequenceNumber>(form)).Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void ControllerNumbersOutOfRangeOrTakenTwiceAreRefused()
        {
            AddCamerasGroupAndSequence();
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemBase page = OpenTab<MiddleItemControllerCameraNumber>(form);
                DataGridView cameras = Numbers(page);
                // Zero, an over-large value, letters, a negative number and a decimal are each
                // refused with COM_MSG_TEXT_OUTOFUSE.
                foreach (string number in new[] { "0", "10000", "12a", "-1", "1.5" })
                {
                    cameras.Rows[0].Cells[0].Value = number;
                    Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                }
                cameras.Rows[0].Cells[0].Value = "7";
                // The same number on two cameras is refused as a duplicate rather than out of
                // range.
                cameras.Rows[1].Cells[0].Value = "7";
                Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_DUPLICATION"));

                page = OpenTab<MiddleItemControllerGroupNumber>(form);
                Numbers(page).Rows[0].Cells[0].Value = "99999";
                Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                page = OpenTab<MiddleItemControllerSequenceNumber>(form);
                Numbers(page).Rows[0].Cells[0].Value = "x";
                Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
            }
            // The three counts add up to zero, so no refused save wrote a row in any controller
            // table.
            Assert.Equal(0, Convert.ToInt32(AsServicesProcess.Sql("SELECT (SELECT COUNT(*) FROM T_MCONTROLLER_CAMERA_INFO) + (SELECT COUNT(*) FROM T_MCONTROLLER_GROUP_INFO) + (SELECT COUNT(*) FROM T_MCONTROLLER_SEQUENCE_INFO)")));
        }

        private static bool AlarmPortAccepts()
        {
            try
            {
                // Success means something listens on the loopback port; the connection is closed
                // at once.
                using (new TcpClient("127.0.0.1", AlarmPort))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                // A refused connection raises SocketException and counts as nothing listening.
                return false;
            }
        }

        [Fact]
        public void CommunicationSettingsAreSavedAndTheServiceReceivesAlarmsOnThePortSet()
        {
            // The whole test runs within an AsServicesProcess instance, which is disposed when the
            // block ends.
            using (new AsServicesProcess(null))
            {
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemCommunicationMain page = OpenTab<MiddleItemCommunicationMain>(form);
                    Field<TextBox>(page, "txtHttpProxyAddress").Text = "proxy.example";
                    Field<TextBox>(page, "txtHttpProxyPortNo").Text = "8080";
                    Field<RadioButton>(page, "rdoFtpModePassive").Checked = true;
                    Run(() => Click(page, "btnSet_Click"));

                    // Checked before the alarm screen is set, so the later connection is due to
                    // the new setting.
                    Assert.False(AlarmPortAccepts());
                    MiddleItemCommunicationLorvolinAlarm alarm = OpenTab<MiddleItemCommunicationLorvolinAlarm>(form);
                    Field<RadioButton>(alarm, "rdoReceiveOn").Checked = true;
                    Field<TextBox>(alarm, "txtReceivePortNo").Text = AlarmPort.ToString();
                    Run(() => Click(alarm, "btnSet_Click"));
                }

                Assert.Equal("proxy.example", Setting("HTTP_PROXY_ADDRESS"));
                Assert.Equal(8080, Convert.ToInt32(Setting("HTTP_PROXY_PORT_NO")));
                // Passive FTP mode is stored as true.
                Assert.True(Convert.ToBoolean(Setting("FTP_MODE")));
                Assert.True(Convert.ToBoolean(Setting("ORIGINAL_ALARM_RECEPT_FLG")));
                Assert.Equal(AlarmPort, Convert.ToInt32(Setting("ORIGINAL_PORT_NO")));
                // The screen had the service read the setting again: it now takes alarms there.
                Assert.True(AsServicesProcess.WaitFor(AlarmPortAccepts, 10), "alarm reception did not start");

                // A new form shows that both screens load the stored values again.
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemCommunicationMain page = OpenTab<MiddleItemCommunicationMain>(form);
                    Assert.Equal("proxy.example", Field<TextBox>(page, "txtHttpProxyAddress").Text);
                    Assert.Equal("8080", Field<TextBox>(page, "txtHttpProxyPortNo").Text);
                    Assert.True(Field<RadioButton>(page, "rdoFtpModePassive").Checked);
                    MiddleItemCommunicationLorvolinAlarm alarm = OpenTab<MiddleItemCommunicationLorvolinAlarm>(form);
                    Assert.True(Field<RadioButton>(alarm, "rdoReceiveOn").Checked);
                    Assert.Equal(AlarmPort.ToString(), Field<TextBox>(alarm, "txtReceivePortNo").Text);
                }
            }
        }

        [Fact]
        public void WrongProxyAndAlarmPortEntriesAreRefused()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemCommunicationMain page = OpenTab<MiddleItemCommunicationMain>(form);
                // The address entries use a double dot, a leading dot and a space; the port
                // entries use 65536, a letter and zero. Each must be refused with
                // COM_MSG_TEXT_OUTOFUSE.
                foreach (string[] entry in new[] { new[] { "proxy..example", "8080" }, new[] { ".proxy", "8080" }, new[] { "proxy example", "8080" },
                    new[] { "proxy.example", "65536" }, new[] { "proxy.example", "80a" }, new[] { "proxy.example", "0" } })
                {
                    Field<TextBox>(page, "txtHttpProxyAddress").Text = entry[0];
                    Field<TextBox>(page, "txtHttpProxyPortNo").Text = entry[1];
                    Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                }
                MiddleItemCommunicationLorvolinAlarm alarm = OpenTab<MiddleItemCommunicationLorvolinAlarm>(form);
                Field<RadioButton>(alarm, "rdoReceiveOn").Checked = true;
                // With reception on, the refused ports are empty, zero, 65536, one containing a
                // letter, and six digits.
                foreach (string port in new[] { "", "0", "65536", "5052x", "123456" })
                {
                    Field<TextBox>(alarm, "txtReceivePortNo").Text = port;
                    Run(() => Click(alarm, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                }
            }
            // After the reset, the address is still empty and reception is still off, so no
            // refused entry was saved.
            Assert.Equal("", Convert.ToString(Setting("HTTP_PROXY_ADDRESS")));
            Assert.False(Convert.ToBoolean(Setting("ORIGINAL_ALARM_RECEPT_FLG")));
        }
    }
}

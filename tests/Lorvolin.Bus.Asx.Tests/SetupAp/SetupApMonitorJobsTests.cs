/*
 * Drives the setup tool's alarm, error, live monitor, map and maintenance screens as a user would,
 * then checks what they store and show. xUnit builds a new instance for each test: the constructor
 * resets the database and runs the administrator log on, and Dispose logs off, so no equipment,
 * user or lineup carries over between tests. Each test opens a screen in a SetupMainForm, or in a
 * bare Form for maintenance pages. It sets private controls by reflection and calls the screen's
 * handlers inside Run, giving the dialog steps in the order the dialogs open. It reads tables
 * through AsServicesProcess.Sql, then opens a fresh form to check the stored values are shown
 * again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;
using static Lorvolin.Bus.Asx.Tests.SetupAp.SetupApJobDriver;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// The setup tool's event, monitor (live monitor, maps) and maintenance jobs, each through its
    /// screen's own handlers and Logic.Setting against the database stand-in: saved, stored, shown
    /// again when the screen is opened anew; and the entries the screens refuse.
    /// </summary>
    [Collection("Database")]
    public sealed class SetupApMonitorJobsTests : IDisposable
    {
        /// <summary>
        /// Kept for its DataFolder, where the map images and database backups are written.
        /// </summary>
        private readonly SqlServerFixture _database;

        /// <summary>
        /// Resets the database before the log on, so every test starts from a fresh database with
        /// the administrator logged on.
        /// </summary>
        public SetupApMonitorJobsTests(SqlServerFixture database)
        {
            _database = database;
            database.ResetDatabase();
            LogOnAdministrator();
        }

        public void Dispose()
        {
            // Undoes LogOnAdministrator: unloads the equipment plug-ins and the user info and
            // restores the lineup the process had before.
            LogOffAdministrator();
        }

        private static object Sql(string text)
        {
            return AsServicesProcess.Sql(text);
        }

        private static int Setting(string column)
        {
            // Reads one column of the settings table and converts it with Convert.ToInt32, so a
            // bit column compares as 0 or 1; for example LOG_AUTO_DEL_FLG set on reads back as 1.
            return Convert.ToInt32(Sql("SELECT " + column + " FROM T_MSYSTEM_SETTING"));
        }

        private static bool Checked(Control page, string radio)
        {
            // Reaches the screen's private radio button by name through Field, which also searches
            // base classes.
            return Field<RadioButton>(page, radio).Checked;
        }

        private static void Check(Control page, string radio)
        {
            Field<RadioButton>(page, radio).Checked = true;
        }

        /// <summary>
        /// Returns the item value the combo box has selected, not its text, so asserts compare
        /// against stored numbers such as 30000.
        /// </summary>
        private static object Value(Control page, string combo)
        {
            return Field<ComboBox>(page, combo).SelectedValue;
        }

        [Fact]
        public void AlarmAndErrorSettingsAreSavedAndShownAgain()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                // OpenTab clicks each group in top-to-bottom order until a tab page holds a
                // MiddleItemEventAlarm, then selects that tab.
                MiddleItemEventAlarm alarm = OpenTab<MiddleItemEventAlarm>(form);
                Check(alarm, "rdoAlarmOff");
                Field<ComboBox>(alarm, "cmbAudio").SelectedValue = 2;
                Check(alarm, "rdoAutoChangeOn");
                // Setting SelectedValue picks the list item whose value is 9; that value is
                // asserted below as AUTO_LIVE_SCREEN_COUNT.
                Field<ComboBox>(alarm, "cboSysncDispUnit").SelectedValue = 9;
                // The return time is left as a fresh database has it.
                Check(alarm, "rdoAutoMapChangeOff");
                // Run with no steps fails if the save opens any dialog or message box, so a
                // successful save shows nothing.
                Run(() => Click(alarm, "btnSet_Click"));
                MiddleItemEventError error = OpenTab<MiddleItemEventError>(form);
                Check(error, "rdoErrorOff");
                Field<ComboBox>(error, "cmbAudio").SelectedValue = 1;
                Run(() => Click(error, "btnSet_Click"));
            }

            // Each expected number lines up with the column at the same position. rdoAlarmOff
            // gives ALARM_DISP_FLG 0, the audio combo gives buzzer count 2, and rdoAutoChangeOn
            // gives 1. The untouched return time stays at 30000, rdoErrorOff gives 0, and the
            // error audio gives 1.
            Assert.Equal(new[] { 0, 2, 1, 9, 30000, 0, 0, 1 }, new[] { "ALARM_DISP_FLG", "ALARM_BUZZER_COUNT", "AUTO_LIVE_SWITCH_FLG", "AUTO_LIVE_SCREEN_COUNT",
                "AUTO_RET_TIME", "AUTO_MAP_SWITCH_FLG", "TROUBLE_DISP_FLG", "TROUBLE_BUZZER_COUNT" }.Select(Setting));

            // A new form loads everything from the database again, so these checks see the stored
            // values, not the edited controls.
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemEventAlarm alarm = OpenTab<MiddleItemEventAlarm>(form);
                Assert.True(Checked(alarm, "rdoAlarmOff"));
                Assert.Equal(2, Value(alarm, "cmbAudio"));
                Assert.True(Checked(alarm, "rdoAutoChangeOn"));
                Assert.Equal(9, Value(alarm, "cboSysncDispUnit"));
                // The unchanged AUTO_RET_TIME of 30000 appears as the selected value of the
                // return-time list.
                Assert.Equal(30000, Value(alarm, "cboRebootInterval"));
                Assert.True(Checked(alarm, "rdoAutoMapChangeOff"));
                MiddleItemEventError error = OpenTab<MiddleItemEventError>(form);
                Assert.True(Checked(error, "rdoErrorOff"));
                Assert.Equal(1, Value(error, "cmbAudio"));
            }

            // A stored return time the list does not offer is shown and saved as 20 seconds.
            Sql("UPDATE T_MSYSTEM_SETTING SET AUTO_RET_TIME = 15000");
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemEventAlarm alarm = OpenTab<MiddleItemEventAlarm>(form);
                // The stored 15000 is not offered, so the list shows 20000 even before anything is
                // saved.
                Assert.Equal(20000, Value(alarm, "cboRebootInterval"));
                Run(() => Click(alarm, "btnSet_Click"));
            }
            // Saving without touching the list writes the 20000 that is shown, replacing the
            // stored 15000.
            Assert.Equal(20000, Setting("AUTO_RET_TIME"));
        }

        [Fact]
        public void LiveMonitorSettingsAreSavedAndShownAgain()
        {
            // A four-screen camera group and a sequence are added so the live screen's start lists
            // have something to offer.
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Quad', 4)");
            Sql("INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME) VALUES (N'Tour')");
            // The current registry value is read first so the finally block can put it back after
            // the screen's saves.
            string password = Lorvolin.Bus.Asx.FW.RegistryLib.RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LiveRT416Password");
            try
            {
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemMonitorLive page = OpenTab<MiddleItemMonitorLive>(form);
                    Check(page, "rdoStartMonitorSequence");
                    // The sequence is chosen by its text because its SEQUENCE_SEQ is generated by
                    // the database.
                    Field<ComboBox>(page, "cboStartMonitor").Text = "Tour";
                    Field<ComboBox>(page, "cboStartMonitorSequence").SelectedValue = 15000;
                    Run(() => Click(page, "btnSet_Click"));
                }

                Assert.Equal(1, Setting("START_MONITOR_STATUS"));
                // The stored start sequence must be the generated key of the only sequence row,
                // read back from T_MSEQUENCE_GRP.
                Assert.Equal(Convert.ToInt32(Sql("SELECT SEQUENCE_SEQ FROM T_MSEQUENCE_GRP")), Setting("START_SEQUENCE_SEQ"));
                Assert.Equal(15000, Setting("SEQUENCE_INTERVAL"));

                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemMonitorLive page = OpenTab<MiddleItemMonitorLive>(form);
                    Assert.True(Checked(page, "rdoStartMonitorSequence"));
                    Assert.Equal("Tour", Field<ComboBox>(page, "cboStartMonitor").Text);
                    Assert.Equal(15000, Value(page, "cboStartMonitorSequence"));
                }

                // The start group kept is gone: the screen shows none and refuses to save.
                Sql("UPDATE T_MSYSTEM_SETTING SET START_MONITOR_STATUS = 0, START_GROUP_SEQ = 99");
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemMonitorLive page = OpenTab<MiddleItemMonitorLive>(form);
                    // Exactly one message box must open, with the COM_MSG_TEXT_OUTOFUSE text, and
                    // it is answered OK.
                    Run(() => Click(page, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                }
                // The refused save leaves the missing group key 99 in place.
                Assert.Equal(99, Setting("START_GROUP_SEQ"));

                // Saved on the sequence, the screen opens on it though the start group kept is gone.
                Sql("UPDATE T_MSYSTEM_SETTING SET START_MONITOR_STATUS = 1");
                using (SetupMainForm form = new SetupMainForm())
                {
                    MiddleItemMonitorLive page = OpenTab<MiddleItemMonitorLive>(form);
                    Assert.True(Checked(page, "rdoStartMonitorSequence"));
                    Assert.Equal("Tour", Field<ComboBox>(page, "cboStartMonitor").Text);
                }
            }
            finally
            {
                // Restores the value read before the test: it is deleted if it was absent, and
                // written back otherwise.
                using (Microsoft.Win32.RegistryKey stored = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Lorvolin\ASM100\Setting", true))
                {
                    if (password == null)
                    {
                        stored.DeleteValue("LiveRT416Password", false);
                    }
                    else
                    {
                        stored.SetValue("LiveRT416Password", password);
                    }
                }
            }
        }

        /// <summary>A map image file of the given size.</summary>
        private string MapImage(string name, int width, int height)
        {
            // The image is written into the test's data folder and its path returned; the size is
            // checked again after it goes through the database.
            string path = Path.Combine(_database.DataFolder, name);
            using (Bitmap image = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    // A solid colour fill gives the bitmap defined pixels before it is saved as
                    // BMP.
                    g.Clear(Color.SeaGreen);
                }
                image.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// A step for a file dialog of the form or control: the path typed in and the dialog's
        /// Open/Save button. The dialog opens in the folder the tool keeps for it (SetupData),
        /// here the one the file is in.
        /// </summary>
        private static Action<Form> ChooseFile(Control owner, string dialogField, string path)
        {
            // The form handed in by Run is not used; the file dialog is reached through the
            // owner's field instead.
            return shown =>
            {
                FileDialog dialog = Field<FileDialog>(owner, dialogField);
                // Types the path into the dialog's file name box, then invokes the handler of its
                // Open/Save button as a click would, which closes the dialog with that file.
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
        }

        /// <summary>The folder the tool opens one of its file dialogs in (a property of SetupData, as the user's last choice leaves it).</summary>
        private static void DialogFolder(string property, string folder)
        {
            // Sets a property on the SetupData singleton by reflection; the property is read back
            // through the static Instance.
            Type setupData = typeof(SetupMainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            setupData.GetProperty(property).SetValue(setupData.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null), folder, null);
        }

        /// <summary>Drops an item of the register dialog's camera tree or map list at a point of its map.</summary>
        private static void Drop(Form dialog, object item, Point at)
        {
            Panel map = Field<Panel>(dialog, "pnlMap");
            // The drop event below carries x and y of 0, so the point is given by placing the
            // cursor there on screen.
            Cursor.Position = map.PointToScreen(at);
            DragEventArgs drop = new DragEventArgs(new DataObject(item), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // Calls the register form's drop handler directly with a data object that wraps the
            // tree node or list item.
            typeof(MiddleItemMonitorMapRegisterForm).GetMethod("pnlMap_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { map, drop });
        }

        [Fact]
        public void MapsWithImageAndIconsAreRegisteredAndShownAgain()
        {
            // A recorder with two cameras, known to the equipment manager as at the tool's start.
            DeviceRows.AddEquipment(1, "ND400", "Rec", 0, 80, 21);
            DeviceRows.AddCamera(11, 1, 1, "ND400", "ND400", 80, 0);
            DeviceRows.AddCamera(12, 1, 2, "ND400", "ND400", 80, 0);
            // Initialises the equipment again because the log on ran before these recorder and
            // camera rows existed.
            EquipmentInitializer.Initialize("admin");
            string image = MapImage("floor.bmp", 320, 200);
            // Makes the map file dialog open in the folder that holds floor.bmp.
            DialogFolder("MapOpenDialogDirectory", _database.DataFolder);
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemMonitorMap page = OpenTab<MiddleItemMonitorMap>(form);
                // The step receives the register dialog; the Run calls nested inside it handle the
                // file dialog and the save while that dialog is open.
                Run(() => Click(page, "btnAdd_Click"), dialog =>
                {
                    Field<TextBox>(dialog, "txtMapName").Text = "Site";
                    Run(() => Click(dialog, "btnOpenMapFile_Click"), ChooseFile(dialog, "openDialog", image));
                    Run(() => Click(dialog, "btnSet_Click"));
                });
                Run(() => Click(page, "btnAdd_Click"), dialog =>
                {
                    Field<TextBox>(dialog, "txtMapName").Text = "Floor";
                    Run(() => Click(dialog, "btnOpenMapFile_Click"), ChooseFile(dialog, "openDialog", image));
                    Panel map = Field<Panel>(dialog, "pnlMap");
                    // Nodes[0].Nodes[1] is the recorder's second camera, camera 12. It is dropped
                    // at half the panel's width and a quarter of its height, which is stored as 50
                    // and 25.
                    Drop(dialog, Field<TreeView>(dialog, "tvwCameraList").Nodes[0].Nodes[1], new Point(map.Width / 2, map.Height / 4));
                    // Items[0] is the map Site registered just before. It is dropped at a quarter
                    // of the width and half the height, which is stored as 25 and 50.
                    Drop(dialog, Field<ListView>(dialog, "lvwMapList").Items[0], new Point(map.Width / 4, map.Height / 2));
                    Assert.Equal("1", Field<Label>(dialog, "lblCameraCount").Text);
                    Assert.Equal("1", Field<Label>(dialog, "lblMapCount").Text);
                    Run(() => Click(dialog, "btnSet_Click"));
                });
                // The page's list shows both maps in the order they were added.
                Assert.Equal(new[] { "Site", "Floor" }, Field<ListView>(page, "lvwMapList").Items.Cast<ListViewItem>().Select(item => item.Text));
            }

            int site = Convert.ToInt32(Sql("SELECT MAP_SEQ FROM T_MMAP WHERE MAP_NAME = N'Site'"));
            int floor = Convert.ToInt32(Sql("SELECT MAP_SEQ FROM T_MMAP WHERE MAP_NAME = N'Floor'"));
            // Checks that the camera arrangement row of Floor holds camera 12 with the percentage
            // position of its drop.
            Assert.Equal("12 50 25", Sql("SELECT CAST(ORIGIN_CAMERA_ID AS nvarchar) + ' ' + CAST(CAMERA_X_COORDINATES AS nvarchar) + ' ' + CAST(CAMERA_Y_COORDINATES AS nvarchar) FROM T_MCAMERA_ARRANGE WHERE PARENT_MAP_SEQ = " + floor));
            // Checks that the map arrangement row of Floor links to Site, with the percentage
            // position of its drop.
            Assert.Equal(site + " 25 50", Sql("SELECT CAST(ORIGIN_MAP_SEQ AS nvarchar) + ' ' + CAST(MAP_X_COORDINATES AS nvarchar) + ' ' + CAST(MAP_Y_COORDINATES AS nvarchar) FROM T_MMAP_ARRANGE WHERE PARENT_MAP_SEQ = " + floor));
            // Decodes the stored MAP_IMAGE bytes; a size of 320 by 200 shows the image was kept at
            // the file's size.
            using (Image stored = Image.FromStream(new MemoryStream((byte[])Sql("SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ = " + floor))))
            {
                Assert.Equal(new Size(320, 200), stored.Size);
            }

            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemMonitorMap page = OpenTab<MiddleItemMonitorMap>(form);
                ListView maps = Field<ListView>(page, "lvwMapList");
                // Selects Floor and pumps messages so the page's selection handling runs before
                // Update is clicked.
                maps.Items[1].Selected = true;
                Pump();
                Run(() => Click(page, "btnUpdate_Click"), dialog =>
                {
                    Assert.Equal("Floor", Field<TextBox>(dialog, "txtMapName").Text);
                    Panel map = Field<Panel>(dialog, "pnlMap");
                    Assert.NotNull(map.BackgroundImage);
                    MiddleItemMonitorMapIcon[] icons = map.Controls.OfType<MiddleItemMonitorMapIcon>().ToArray();
                    // Single requires exactly one camera icon and one map icon; their tags carry
                    // the stored camera ID and map key.
                    Assert.Equal(12, ((CameraSettingInfoModel)icons.Single(icon => icon.Tag is CameraSettingInfoModel).Tag).OriginCameraId);
                    Assert.Equal(site, ((MapSettingInfoModel)icons.Single(icon => icon.Tag is MapSettingInfoModel).Tag).OriginMapSeq);
                    // Closing the dialog ends the step without saving anything.
                    dialog.Close();
                });
            }
        }

        [Fact]
        public void MapWithoutNameOrWithANameTakenIsRefused()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemMonitorMap page = OpenTab<MiddleItemMonitorMap>(form);
                Run(() => Click(page, "btnAdd_Click"), dialog =>
                {
                    Field<TextBox>(dialog, "txtMapName").Text = "Site";
                    Run(() => Click(dialog, "btnSet_Click"));
                });
                Run(() => Click(page, "btnAdd_Click"), dialog =>
                {
                    // An empty name and a 17-character name are both refused with the out-of-use
                    // message, and the dialog stays open for the next try.
                    foreach (string name in new[] { "", "Seventeen letters" })
                    {
                        Field<TextBox>(dialog, "txtMapName").Text = name;
                        Run(() => Click(dialog, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                    }
                    Field<TextBox>(dialog, "txtMapName").Text = "Site";
                    // Site is already taken by the first map, so the duplication message is
                    // expected.
                    Run(() => Click(dialog, "btnSet_Click"), Message("COM_MSG_TEXT_DUPLICATION"));
                    dialog.Close();
                });
            }
            // Only the first Site map reached the table; none of the refused entries were stored.
            Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MMAP")));
        }

        /// <summary>
        /// A maintenance screen on a form of its own: the maintenance group opens on its version
        /// tab, which shows the version of the process's entry assembly, and the test runner's
        /// domain has none.
        /// </summary>
        private static T Show<T>(Form host) where T : MiddleItemBase, new()
        {
            // Each call adds another page to the same host form; the host is shown and messages
            // pumped so the page loads.
            T page = new T();
            host.Controls.Add(page);
            host.Show();
            Pump();
            return page;
        }

        private static string[] Logs(MiddleItemBase page, string kinds, int kind)
        {
            // Selects a log kind by list index, clicks Display, and returns the second column of
            // each row in the page's log list.
            Field<ComboBox>(page, kinds).SelectedIndex = kind;
            Click(page, "btnDisplay_Click");
            return Field<ListView>(page, "lvwLogList").Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void LogDaysAreSavedAndLogsShownAndTheDatabaseSaved()
        {
            // One log of each kind, written as the programs write them.
            using (LogInfo log = new LogInfo())
            {
                // Writes one hardware, network, system and operation log each, so every kind below
                // lists exactly one text.
                log.AddHardwareErrorLog(DateTime.Now, "hardware", 0, 0, false, 0, 0, 0);
                log.AddNetworkErrorLog("network", 0, 0);
                log.AddSystemErrorLog("system");
                log.AddOperationLog("operation", 0, 0, 1, "SetupAp");
            }
            string backup = Path.Combine(_database.DataFolder, "setup.bak");
            DialogFolder("SetUpDataSaveDialogDirectory", _database.DataFolder);
            DialogFolder("SetUpDataOpenDialogDirectory", _database.DataFolder);
            using (Form form = new Form())
            {
                MiddleItemMaintenanceDelete delete = Show<MiddleItemMaintenanceDelete>(form);
                Check(delete, "rdoDeleteOpeLogOn");
                // 184 is the saving term chosen from the list; it is checked later as
                // LOG_SAVE_DAYS.
                Field<ComboBox>(delete, "cboSavingTermOpeLog").SelectedValue = 184;
                Run(() => Click(delete, "btnSet_Click"));

                MiddleItemMaintenanceASLog asLog = Show<MiddleItemMaintenanceASLog>(form);
                // On the AS log page, kind 0 lists system logs and kind 1 lists operation logs.
                Assert.Equal(new[] { "system" }, Logs(asLog, "cboLogKind", 0));
                Assert.Equal(new[] { "operation" }, Logs(asLog, "cboLogKind", 1));
                MiddleItemMaintenanceEquipmentLog equipmentLog = Show<MiddleItemMaintenanceEquipmentLog>(form);
                // On the equipment log page, kind 0 lists hardware logs and kind 1 lists network
                // logs.
                Assert.Equal(new[] { "hardware" }, Logs(equipmentLog, "cboLogKind", 0));
                Assert.Equal(new[] { "network" }, Logs(equipmentLog, "cboLogKind", 1));

                // Without %TEMP% the save's work file goes to the program's backup folder.
                MiddleItemMaintenanceManagement management = Show<MiddleItemMaintenanceManagement>(form);
                // TEMP is cleared only around this save and restored in the finally block, so
                // later code in the process sees it again.
                string temp = Environment.GetEnvironmentVariable("TEMP");
                Environment.SetEnvironmentVariable("TEMP", null);
                try
                {
                    // The save asks for a file in its save dialog and then reports success with a
                    // message box.
                    Run(() => Click(management, "btnSave_Click"), ChooseFile(management, "saveFileDialog", backup), Message("MNT_MSG_TEXT_RESULT_OK"));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("TEMP", temp);
                }
                Assert.True(File.Exists(backup));
                // A file not named .bak is refused.
                Run(() => Click(management, "btnSave_Click"), ChooseFile(management, "saveFileDialog", backup + ".txt"), Message("COM_MSG_TEXT_SAVE_FAILED"));
                // A BMP file handed to Load is confirmed first, then refused with the not-read
                // message.
                Run(() => Click(management, "btnLoad_Click"), ChooseFile(management, "openFileDialog", MapImage("map.bmp", 4, 4)), Message("COM_MSG_TEXT_LOAD"), Message("COM_MSG_TEXT_NOT_READ"));
                // The saved backup loads as far as the services, which are not Windows services here.
                Run(() => Click(management, "btnLoad_Click"), ChooseFile(management, "openFileDialog", backup), Message("COM_MSG_TEXT_LOAD"), Message("MNT_CTL_RESULT_SERVICE_STOP_NG"));
                // A backup of a newer version with more digits ("10.0" against the installed "6.0") is refused
                // before the services are stopped; starting them again then fails (not Windows services here),
                // and that message replaces the version's.
                string newer = Path.Combine(_database.DataFolder, "newer.bak");
                // Writes a backup whose version is the lineup's number, with AI set by the log on,
                // followed by "-10.0".
                AsServicesProcess.Sql("EXEC SP_BackUpDataBase @filePath = @f, @version = @v", "@f", newer, "@v", Convert.ToInt32(ConstantManager.Lineup) + "-10.0");
                Run(() => Click(management, "btnLoad_Click"), ChooseFile(management, "openFileDialog", newer), Message("COM_MSG_TEXT_LOAD"), Message("MNT_CTL_RESULT_SERVICE_START_NG"));
                // Initialise finds the fresh database's backup, agrees with its version and stops at
                // the services, which are not Windows services here.
                Run(() => Click(management, "btnInit_Click"), Message("COM_MSG_TEXT_INITIALIZE"), Message("MNT_CTL_RESULT_SERVICE_STOP_NG"));
            }

            // Choosing rdoDeleteOpeLogOn stored the auto-delete flag as 1.
            Assert.Equal(1, Setting("LOG_AUTO_DEL_FLG"));
            Assert.Equal(184, Setting("LOG_SAVE_DAYS"));
            using (Form form = new Form())
            {
                // A fresh delete page reads the stored flag and days back into its controls.
                MiddleItemMaintenanceDelete delete = Show<MiddleItemMaintenanceDelete>(form);
                Assert.True(Checked(delete, "rdoDeleteOpeLogOn"));
                Assert.Equal(184, Value(delete, "cboSavingTermOpeLog"));
            }
        }
    }
}

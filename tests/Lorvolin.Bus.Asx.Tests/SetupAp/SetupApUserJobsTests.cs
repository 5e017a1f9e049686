/*
 * Drives the setup tool's user and camera screens from end to end. Each test opens SetupMainForm,
 * picks a tab with OpenTab, writes into private controls through Field, and fires private handlers
 * by name through Click or Raise. It then checks the rows left in the tables and opens a new form
 * to see them loaded back. Dialogs are handled by Action<Form> steps given to Run; EnterUser,
 * EnterGroup and Refused build such steps, and they nest, as when the user step runs the cameras
 * step. AddCameras must run before any screen that has to list cameras is opened.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;
using static Lorvolin.Bus.Asx.Tests.SetupAp.SetupApJobDriver;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// The setup tool's user and camera jobs, each through its screen's own handlers and dialogs
    /// and Logic.Setting against the database stand-in: the user settings, the administrator,
    /// the operator levels, the equipment access levels, the users with their cameras, the camera
    /// groups and the sequences; saved, stored, shown again when the screen is opened anew; and
    /// the entries the screens refuse.
    /// </summary>
    [Collection("Database")]
    public sealed class SetupApUserJobsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a freshly reset
        /// database with the administrator logged on. The Database collection keeps these tests
        /// from running alongside others that share the fixture.
        /// </summary>
        public SetupApUserJobsTests(SqlServerFixture database)
        {
            database.ResetDatabase();
            LogOnAdministrator();
        }

        /// <summary>
        /// Undoes the logon made in the constructor after every test, whether the test passed or
        /// failed.
        /// </summary>
        public void Dispose()
        {
            LogOffAdministrator();
        }

        /// <summary>
        /// Callers use it for inserts, ignoring the result, and for queries that yield one value,
        /// which they compare directly with a string or convert through Number.
        /// </summary>
        private static object Sql(string text)
        {
            return AsServicesProcess.Sql(text);
        }

        /// <summary>The first column of every row, joined by spaces.</summary>
        private static string Rows(string text)
        {
            // Reads through its own connection, opened with the connection string named Default,
            // so that several rows can be collected. Rows come back in the order the query sets,
            // so rows 1:11 and 4:12 give "1:11 4:12", and no rows give an empty string.
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            using (SqlCommand command = new SqlCommand(text, connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    List<string> rows = new List<string>();
                    while (reader.Read())
                    {
                        // Convert.ToString turns a NULL column into an empty string, so a null
                        // value still takes its place between the spaces.
                        rows.Add(Convert.ToString(reader[0]));
                    }
                    return string.Join(" ", rows);
                }
            }
        }

        /// <summary>
        /// Used for COUNT results and single numbers, so they compare with int literals.
        /// </summary>
        private static int Number(string text)
        {
            return Convert.ToInt32(Sql(text));
        }

        /// <summary>Calls a handler of a form or control with the given event arguments.</summary>
        private static void Raise(object owner, string handler, object sender, EventArgs args)
        {
            // The handler is looked up by exact name among non-public instance methods only. A
            // wrong name leaves method null, and the Invoke below then fails with a
            // NullReferenceException.
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                method.Invoke(owner, new[] { sender, args });
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps whatever the handler throws. Rethrowing the inner exception
                // with its own stack trace lets a failed assertion or a handler's exception
                // surface as itself.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>A recorder with two cameras (11 Gate, 12 Hall), known to the equipment manager as the equipment screen leaves it.</summary>
        private static void AddCameras()
        {
            // One recorder with id 1. The camera ids 11 and 12 are the values later queries expect
            // in T_MENABLE_CAMERA_INFO and T_MCAMERA_GRP_INFO, and the tests expect Gate before
            // Hall under the recorder node.
            Sql("INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, CATALOG_NAME, VERSION_NO, IP_ADDRESS) VALUES (1, N'Rec', 0, N'ND400', N'1.00', N'127.0.0.1')");
            Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (11, 1, N'Gate', 1)");
            Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (12, 1, N'Hall', 2)");
            // The rows bypass the screens, so UnloadEquipments and a new Initialize for admin
            // follow the inserts. The camera dialogs in the tests list Gate and Hall only after
            // this reload.
            UnloadEquipments();
            EquipmentInitializer.Initialize("admin");
        }

        /// <summary>
        /// Clears the selection first so exactly one item ends up selected. Pump runs before the
        /// caller reads fields that the selection fills, such as the password box after Select.
        /// </summary>
        private static void Select(ListView list, int index)
        {
            list.SelectedItems.Clear();
            list.Items[index].Selected = true;
            Pump();
        }

        [Fact]
        public void UserSettingsAreSavedAndShownAgain()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserMain page = OpenTab<MiddleItemUserMain>(form);
                Field<RadioButton>(page, "rdoUserAuthenticateOff").Checked = true;
                // Turning authentication off is what enables the auto-logon user box; this
                // assertion checks that link before a user is chosen.
                Assert.True(Field<ComboBox>(page, "cboAutoLogInUser").Enabled);
                Field<ComboBox>(page, "cboAutoLogInUser").SelectedValue = 1;
                Field<RadioButton>(page, "rdoPasswordValidOn").Checked = true;
                Field<ComboBox>(page, "cboPasswordTerm").SelectedValue = 2;
                Run(() => Click(page, "btnSet_Click"));
            }

            // The five values are read back as one string: authentication off (0), auto logon on,
            // auto-logon user sequence 1, the limit flag on, and the number of days stored for
            // term value 2.
            Assert.Equal("0 1 1 1 184", Sql("SELECT CAST(AUTHENTICATION_FLG AS nvarchar) + ' ' + CAST(AUTO_LOGIN_FLG AS nvarchar) + ' ' + CAST(AUTO_LOGIN_USER_SEQ AS nvarchar) + ' ' + CAST(LIMIT_DAYS_FLG AS nvarchar) + ' ' + CAST(LIMIT_DAYS AS nvarchar) FROM T_MSYSTEM_SETTING"));

            // A new SetupMainForm loads from the tables, so these asserts check what was stored,
            // not what stayed in the controls.
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserMain page = OpenTab<MiddleItemUserMain>(form);
                Assert.True(Field<RadioButton>(page, "rdoUserAuthenticateOff").Checked);
                // Sequence 1 is shown by name here, so the auto-logon user saved above is the
                // administrator.
                Assert.Equal("admin", Field<ComboBox>(page, "cboAutoLogInUser").Text);
                Assert.True(Field<RadioButton>(page, "rdoPasswordValidOn").Checked);
                Assert.Equal(2, Field<ComboBox>(page, "cboPasswordTerm").SelectedValue);
            }
        }

        [Fact]
        public void AdministratorIsSavedAndShownAgain()
        {
            // A group and a sequence named Tour are inserted first, so the start monitor box has a
            // sequence to choose.
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Quad', 4)");
            Sql("INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME) VALUES (N'Tour')");
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserAdmin page = OpenTab<MiddleItemUserAdmin>(form);
                Assert.Equal("admin", Field<TextBox>(page, "txtAdmin").Text);
                // Before any change, both the administrator's id and the equipment access user
                // read admin.
                Assert.Equal("admin", Field<Label>(page, "lblEquipmentAccessUser").Text);
                Field<TextBox>(page, "txtAdmin").Text = "chief";
                Field<TextBox>(page, "txtAdminPassword").Text = "s3cret";
                Field<RadioButton>(page, "rdoSequence").Checked = true;
                Field<ComboBox>(page, "cboStartMonitor").Text = "Tour";
                Run(() => Click(page, "btnSet_Click"));
            }

            // A sequence start is stored as status 1 with sequence 1, which is the Tour row
            // inserted above.
            Assert.Equal("chief 1 1", Sql("SELECT USER_ID + ' ' + CAST(START_MONITOR_STATUS AS nvarchar) + ' ' + CAST(START_SEQUENCE_SEQ AS nvarchar) FROM T_MUSER WHERE ADMIN_FLG = 1"));
            // The column does not hold the typed text, yet the reopened screen below shows s3cret
            // again. The stored form is therefore turned back into plain text when loading.
            Assert.NotEqual("s3cret", Sql("SELECT PASSWORD FROM T_MUSER WHERE ADMIN_FLG = 1"));

            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserAdmin page = OpenTab<MiddleItemUserAdmin>(form);
                Assert.Equal("chief", Field<TextBox>(page, "txtAdmin").Text);
                Assert.Equal("s3cret", Field<TextBox>(page, "txtAdminPassword").Text);
                Assert.True(Field<RadioButton>(page, "rdoSequence").Checked);
                Assert.Equal("Tour", Field<ComboBox>(page, "cboStartMonitor").Text);
            }
        }

        [Fact]
        public void OperatorLevelsAndEquipmentAccessLevelsAreSavedAndShownAgain()
        {
            using (SetupMainForm form = new SetupMainForm())
            {
                // Level 3 gets "control" (item 6); without "play" (item 8) it loses "download" (item 7) too.
                MiddleItemUserLevel levels = OpenTab<MiddleItemUserLevel>(form);
                // Item 7 starts checked for level 3. Unchecking item 8 clears it without item 7
                // being touched, which the next assert relies on.
                Assert.True(Field<CheckBox>(levels, "chkLvl3Item07").Checked);
                Field<CheckBox>(levels, "chkLvl3Item06").Checked = true;
                Field<CheckBox>(levels, "chkLvl3Item08").Checked = false;
                Assert.False(Field<CheckBox>(levels, "chkLvl3Item07").Checked);
                Run(() => Click(levels, "btnSet_Click"));

                MiddleItemUserEquipmentAccess access = OpenTab<MiddleItemUserEquipmentAccess>(form);
                ListView list = Field<ListView>(access, "lvwAccessList");
                Field<TextBox>(access, "txtUserId").Text = "viewer";
                Field<TextBox>(access, "txtPassword").Text = "view1234";
                // Each add appends a row after the admin row at index 0, so viewer lands at index
                // 1 and keeper at index 2.
                Click(access, "btnAdd_Click");
                Field<TextBox>(access, "txtUserId").Text = "keeper";
                Field<TextBox>(access, "txtPassword").Text = "keep1234";
                Click(access, "btnAdd_Click");
                Select(list, 1);
                Assert.Equal("view1234", Field<TextBox>(access, "txtPassword").Text);
                // Renaming the selected row through btnUpdate keeps its password. Keeper at index
                // 2 is then deleted, leaving admin and watcher.
                Field<TextBox>(access, "txtUserId").Text = "watcher";
                Click(access, "btnUpdate_Click");
                Select(list, 2);
                Click(access, "btnDelete_Click");
                Run(() => Click(access, "btnSet_Click"));
            }

            // The categories left for level 3, sorted by name: control is among them, and none is
            // named for play or download, matching the boxes set above.
            Assert.Equal("alarmLog control default hardwareErrorLog networkErrorLog print", Rows("SELECT COMMAND_CATEGORY_NAME FROM T_MENABLE_COMMAND_INFO WHERE OPERATE_LEVEL = 3 ORDER BY COMMAND_CATEGORY_NAME"));
            // The administrator's level keeps the setup tool's right (its row), so the administrator still logs on.
            bool adminFlag;
            using (SettingAuthentication authentication = new SettingAuthentication())
            {
                // A return of 0 is taken as a successful logon for admin with password admin after
                // the level change.
                Assert.Equal(0, authentication.UserAuthentication("admin", "admin", out adminFlag));
            }
            // Watcher keeps level 2, the level viewer had, and keeper's row is gone.
            Assert.Equal("1 admin 2 watcher", Rows("SELECT CAST(ACCESS_LEVEL AS nvarchar) + ' ' + EQUIPMENT_LOG_ID FROM T_MEQUIP_ACC_LEVEL ORDER BY ACCESS_LEVEL"));
            // The stored password is not the typed text, yet the reopened screen shows view1234
            // again.
            Assert.NotEqual("view1234", Sql("SELECT EQUIPMENT_LOG_PASS FROM T_MEQUIP_ACC_LEVEL WHERE ACCESS_LEVEL = 2"));

            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserLevel levels = OpenTab<MiddleItemUserLevel>(form);
                // The reopened screen shows item 6 on and items 7 and 8 off for level 3, as saved.
                Assert.Equal(new[] { true, false, false }, new[] { "06", "07", "08" }.Select(item => Field<CheckBox>(levels, "chkLvl3Item" + item).Checked));
                Assert.True(Field<CheckBox>(levels, "chkLvl2Item08").Checked);
                // Row 12 carries the text looked up under referSetting; it is on for level 1 and
                // off for level 2.
                Assert.Equal(Text("referSetting"), Field<Label>(levels, "lblCategoryName12").Text);
                Assert.Equal(new[] { true, false }, new[] { 1, 2 }.Select(level => Field<CheckBox>(levels, "chkLvl" + level + "Item12").Checked));
                MiddleItemUserEquipmentAccess access = OpenTab<MiddleItemUserEquipmentAccess>(form);
                ListView list = Field<ListView>(access, "lvwAccessList");
                // The second column of the access list holds the equipment log id.
                Assert.Equal(new[] { "admin", "watcher" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
                Select(list, 1);
                Assert.Equal("view1234", Field<TextBox>(access, "txtPassword").Text);
            }
        }

        /// <summary>A step for the user dialog: the entries, the cameras dialog (the given step), saved.</summary>
        private static Action<Form> EnterUser(string name, string password, int level, Action<Form> cameras)
        {
            // The level box is set by value, 3 or 4 in the tests. The step requires the user
            // dialog to end with an OK result after btnSet.
            return dialog =>
            {
                Field<TextBox>(dialog, "txtUserName").Text = name;
                Field<TextBox>(dialog, "txtPassword").Text = password;
                Field<ComboBox>(dialog, "cboLevel").SelectedValue = level;
                // The btnOpen click opens the cameras dialog, which the given step handles and
                // closes; only then is the user saved.
                Run(() => Click(dialog, "btnOpen_Click"), cameras);
                Run(() => Click(dialog, "btnSet_Click"));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            };
        }

        [Fact]
        public void UsersWithTheirCamerasAreAddedChangedAndDeleted()
        {
            AddCameras();
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemUserUser page = OpenTab<MiddleItemUserUser>(form);
                ListView list = Field<ListView>(page, "lvwUserList");
                Run(() => Click(page, "btnAdd_Click"), EnterUser("guard1", "pass1", 3, cameras =>
                {
                    // The first root node is the recorder from AddCameras, and its children are
                    // its cameras.
                    TreeNode recorder = Field<TreeView>(cameras, "tvwCameraList").Nodes[0];
                    Assert.Equal(new[] { "Gate", "Hall" }, recorder.Nodes.Cast<TreeNode>().Select(node => node.Text));
                    // Hall starts checked for a new user; unchecking it leaves only Gate enabled.
                    Assert.True(recorder.Nodes[1].Checked);
                    recorder.Nodes[1].Checked = false;
                    Run(() => Click(cameras, "btnOk_Click"));
                }));
                // The administrator has a screen of its own; the list shows the other users.
                Assert.Equal(new[] { "guard1" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                // The row shows the operator level as Lv 3 in its second column and admin in its
                // third.
                Assert.Equal(new[] { "Lv 3", "admin" }, new[] { list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text });

                // Level 3, access level 1, and the all-cameras flag at 0 because one camera was
                // unchecked.
                Assert.Equal("3 1 0", Sql("SELECT CAST(u.OPERATE_LEVEL AS nvarchar) + ' ' + CAST(u.ACCESS_LEVEL AS nvarchar) + ' ' + CAST(p.ALL_ENABLED_FLG AS nvarchar) FROM T_MUSER u JOIN T_MCAMERA_PART p ON p.CAMERA_PART_SEQ = u.CAMERA_PART_SEQ WHERE u.USER_ID = N'guard1'"));
                // With a camera part that is not all enabled, each enabled camera has a row; only
                // Gate, id 11, has one.
                Assert.Equal("11", Rows("SELECT c.CAMERA_ID FROM T_MENABLE_CAMERA_INFO c JOIN T_MUSER u ON u.CAMERA_PART_SEQ = c.CAMERA_PART_SEQ WHERE u.USER_ID = N'guard1'"));

                // Changed: the dialogs show what was saved.
                Select(list, 0);
                // The update opens the same dialog, filled from the saved user, including the
                // plain password pass1.
                Run(() => Click(page, "btnUpdate_Click"), dialog =>
                {
                    Assert.Equal("guard1", Field<TextBox>(dialog, "txtUserName").Text);
                    Assert.Equal("pass1", Field<TextBox>(dialog, "txtPassword").Text);
                    Assert.Equal(3, Field<ComboBox>(dialog, "cboLevel").SelectedValue);
                    EnterUser("guard2", "pass2", 4, cameras =>
                    {
                        TreeNode recorder = Field<TreeView>(cameras, "tvwCameraList").Nodes[0];
                        // The cameras dialog restores Gate on and Hall off from the saved rows.
                        Assert.Equal(new[] { true, false }, recorder.Nodes.Cast<TreeNode>().Select(node => node.Checked));
                        recorder.Nodes[1].Checked = true;
                        Run(() => Click(cameras, "btnOk_Click"));
                    })(dialog);
                });
                // With both cameras checked again, the flag turns to 1.
                Assert.Equal("guard2 4 1", Sql("SELECT u.USER_ID + ' ' + CAST(u.OPERATE_LEVEL AS nvarchar) + ' ' + CAST(p.ALL_ENABLED_FLG AS nvarchar) FROM T_MUSER u JOIN T_MCAMERA_PART p ON p.CAMERA_PART_SEQ = u.CAMERA_PART_SEQ WHERE u.ADMIN_FLG = 0"));
                // No camera rows are left in the whole table once the part is all enabled.
                Assert.Equal(0, Number("SELECT COUNT(*) FROM T_MENABLE_CAMERA_INFO"));

                Select(list, 0);
                // The delete asks for confirmation under COM_MSG_TEXT_DELETE, and the reply given
                // lets it go ahead, as the empty list shows.
                Run(() => Click(page, "btnDelete_Click"), Message("COM_MSG_TEXT_DELETE"));
                Assert.Empty(list.Items);
            }
            // After guard2 is deleted, only one user and one camera part remain.
            Assert.Equal(1, Number("SELECT COUNT(*) FROM T_MUSER"));
            Assert.Equal(1, Number("SELECT COUNT(*) FROM T_MCAMERA_PART"));
        }

        /// <summary>A step for the group dialog: name, areas (the picture clicked), cameras dropped on areas (camera index, area), saved.</summary>
        private static Action<Form> EnterGroup(string name, string areas, params int[] drops)
        {
            // Area pictures are named pbxScreenNumber plus two digits, 01, 09 or 16 in the tests;
            // null keeps the dialog's own layout, which the Four group saves with 4 areas. Drops
            // come in pairs of camera index under the recorder and 1-based area, so 0, 1, 1, 4
            // puts Gate in area 1 and Hall in area 4.
            return dialog =>
            {
                Field<TextBox>(dialog, "txtGroupName").Text = name;
                if (areas != null)
                {
                    PictureBox picture = Field<PictureBox>(dialog, "pbxScreenNumber" + areas);
                    // The mouse-down handler is raised with the picture as sender, left button at
                    // 1,1 with one click, before the picture's click handler runs.
                    Raise(dialog, "pbxScreen_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Click(dialog, "pbxScreenNumber" + areas + "_Click", picture);
                }
                // The panel's first child is the area table. It is read after the layout click, so
                // it has that layout's number of areas.
                MiddleItemCameraGroupTable table = (MiddleItemCameraGroupTable)Field<Panel>(dialog, "pnlCameraUnit").Controls[0];
                TreeNode recorder = Field<TreeView>(dialog, "tvwCameraList").Nodes[0];
                for (int i = 0; i < drops.Length; i += 2)
                {
                    // drops[i + 1] - 1 turns the 1-based area into an index of CameraControlList;
                    // for example, area 16 becomes index 15.
                    MiddleItemCameraGroupPanel area = table.CameraControlList[drops[i + 1] - 1];
                    // The dragged data is the camera's tree node wrapped in a DataObject, and the
                    // area panel is the sender.
                    Raise(table, "uctCameraUnit_DragDrop", area, new DragEventArgs(new DataObject(recorder.Nodes[drops[i]]), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                }
                Run(() => Click(dialog, "btnSet_Click"));
                // A save that passes the checks leaves the dialog hidden.
                Assert.False(dialog.Visible);
            };
        }

        private static string GroupAreas(string name)
        {
            // Lists a group's areas as area:camera in area order, for example "7:11 16:12".
            return Rows("SELECT CAST(i.AREA_NO AS nvarchar) + ':' + CAST(i.CAMERA_ID AS nvarchar) FROM T_MCAMERA_GRP_INFO i JOIN T_MCAMERA_GRP g ON g.GROUP_SEQ = i.GROUP_SEQ WHERE g.GROUP_NAME = N'" + name + "' ORDER BY i.AREA_NO");
        }

        [Fact]
        public void CameraGroupsOfOneFourNineAndSixteenAreasAreSavedChangedAndDeleted()
        {
            AddCameras();
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemCameraGroup page = OpenTab<MiddleItemCameraGroup>(form);
                ListView list = Field<ListView>(page, "lvwGroupList");
                // One holds Hall alone in area 1; Four keeps the default layout, with Gate in area
                // 1 and Hall in area 4; Nine puts them in areas 5 and 9.
                Run(() => Click(page, "btnAdd_Click"), EnterGroup("One", "01", 1, 1));
                Run(() => Click(page, "btnAdd_Click"), EnterGroup("Four", null, 0, 1, 1, 4));
                Run(() => Click(page, "btnAdd_Click"), EnterGroup("Nine", "09", 0, 5, 1, 9));
                // A camera dropped twice moves to the last area it was dropped on.
                Run(() => Click(page, "btnAdd_Click"), EnterGroup("Sixteen", "16", 0, 2, 1, 16, 0, 7));
                // The list keeps the order of adding, and lblCount shows the 4 groups.
                Assert.Equal(new[] { "One", "Four", "Nine", "Sixteen" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                Assert.Equal("4", Field<Label>(page, "lblCount").Text);

                // The screen count saved is the chosen layout's area count: 1, 4, 9 and 16.
                Assert.Equal("One 1 Four 4 Nine 9 Sixteen 16", Rows("SELECT GROUP_NAME + ' ' + CAST(SCREEN_COUNT AS nvarchar) FROM T_MCAMERA_GRP ORDER BY GROUP_SEQ"));
                Assert.Equal("1:12", GroupAreas("One"));
                Assert.Equal("1:11 4:12", GroupAreas("Four"));
                Assert.Equal("5:11 9:12", GroupAreas("Nine"));
                // Gate was dropped on area 2 and then on area 7, so only 7:11 is stored.
                Assert.Equal("7:11 16:12", GroupAreas("Sixteen"));

                // Changed: the dialog shows the areas saved; cleared, one camera set anew, in 9 areas.
                Select(list, 1);
                Run(() => Click(page, "btnUpdate_Click"), dialog =>
                {
                    MiddleItemCameraGroupTable table = (MiddleItemCameraGroupTable)Field<Panel>(dialog, "pnlCameraUnit").Controls[0];
                    // The four areas of Four come back with Gate first and Hall fourth; an empty
                    // area's label reads as "" whether its text is empty or null.
                    Assert.Equal(new[] { "Gate", "", "", "Hall" }, table.CameraControlList.Select(area => area.LabelCameraName.Text ?? ""));
                    // Clearing first means only the new drop, Hall in area 2, is saved.
                    Click(dialog, "btnClear_Click");
                    EnterGroup("Front", "09", 1, 2)(dialog);
                });
                // The edited row is renamed in place at index 1.
                Assert.Equal("Front", list.Items[1].Text);
                Assert.Equal(9, Number("SELECT SCREEN_COUNT FROM T_MCAMERA_GRP WHERE GROUP_NAME = N'Front'"));
                Assert.Equal("2:12", GroupAreas("Front"));

                Select(list, 0);
                Run(() => Click(page, "btnDelete_Click"), Message("COM_MSG_TEXT_DELETE"));
                // Deleting index 0, One, leaves Front, Nine and Sixteen.
                Assert.Equal(new[] { "Front", "Nine", "Sixteen" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
            }
            // One's only area row, Hall in area 1, went away with the group.
            Assert.Equal(0, Number("SELECT COUNT(*) FROM T_MCAMERA_GRP_INFO WHERE CAMERA_ID = 12 AND AREA_NO = 1"));

            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemCameraGroup page = OpenTab<MiddleItemCameraGroup>(form);
                ListView list = Field<ListView>(page, "lvwGroupList");
                Assert.Equal(new[] { "Front", "Nine", "Sixteen" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                Select(list, 2);
                Run(() => Click(page, "btnUpdate_Click"), dialog =>
                {
                    Assert.Equal("Sixteen", Field<TextBox>(dialog, "txtGroupName").Text);
                    MiddleItemCameraGroupTable table = (MiddleItemCameraGroupTable)Field<Panel>(dialog, "pnlCameraUnit").Controls[0];
                    Assert.Equal(16, table.CameraControlList.Count);
                    // Gate in area 7 sits at index 6, and area 16 at index 15; this is the same
                    // 1-based to 0-based shift that EnterGroup uses.
                    Assert.Equal("Gate", table.CameraControlList[6].LabelCameraName.Text);
                    Assert.Equal("Rec", table.CameraControlList[15].LabelRecorderName.Text);
                    // Cancel closes the dialog without saving.
                    dialog.DialogResult = DialogResult.Cancel;
                });
            }
        }

        [Fact]
        public void SequencesAreSavedChangedAndDeleted()
        {
            // Two 4-area groups and one 9-area group. The later asserts rely on them getting
            // GROUP_SEQ 1, 2 and 3 in insert order.
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'North', 4)");
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'South', 4)");
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Wide', 9)");
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemCameraSequence page = OpenTab<MiddleItemCameraSequence>(form);
                ListView list = Field<ListView>(page, "lvwSequenceList");
                Run(() => Click(page, "btnAdd_Click"), dialog =>
                {
                    Field<TextBox>(dialog, "txtSequenceName").Text = "Tour";
                    ListView groups = Field<ListView>(dialog, "lvwGroupList");
                    ListView chosen = Field<ListView>(dialog, "lvwSequenceGroupList");
                    // Only the 4-area groups are offered at first, so Wide, with 9 areas, is
                    // missing.
                    Assert.Equal(new[] { "North", "South" }, groups.Items.Cast<ListViewItem>().Select(item => item.Text));
                    groups.Items[0].Selected = true;
                    groups.Items[1].Selected = true;
                    // Both selected groups are added in list order, North then South.
                    Click(dialog, "btnAdd_Click");
                    Select(chosen, 1);
                    // Moving South, at index 1, up puts it first.
                    Click(dialog, "btnUp_Click");
                    Assert.Equal(new[] { "South", "North" }, chosen.Items.Cast<ListViewItem>().Select(item => item.Text));
                    Run(() => Click(dialog, "btnSet_Click"));
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                });
                Assert.Equal("Tour", list.Items[0].Text);
                // Order 1 holds South (2) and order 2 holds North (1).
                Assert.Equal("1:2 2:1", Rows("SELECT CAST(SEQUENCE_INFO_SEQ AS nvarchar) + ':' + CAST(GROUP_SEQ AS nvarchar) FROM T_MSEQUENCE_GRP_INFO ORDER BY SEQUENCE_INFO_SEQ"));

                // A group the sequence shows is deleted only after the warning.
                MiddleItemCameraGroup groupPage = OpenTab<MiddleItemCameraGroup>(form);
                Select(Field<ListView>(groupPage, "lvwGroupList"), 0);
                // North is in the sequence, so the delete warns under COM_MSG_TEXT_INFLUENCE;
                // answering Cancel keeps all three groups.
                Run(() => Click(groupPage, "btnDelete_Click"), Message("COM_MSG_TEXT_INFLUENCE", DialogResult.Cancel));
                Assert.Equal(3, Number("SELECT COUNT(*) FROM T_MCAMERA_GRP"));

                // Changed to the 9-area groups.
                page = OpenTab<MiddleItemCameraSequence>(form);
                list = Field<ListView>(page, "lvwSequenceList");
                Select(list, 0);
                Run(() => Click(page, "btnUpdate_Click"), dialog =>
                {
                    Assert.Equal("Tour", Field<TextBox>(dialog, "txtSequenceName").Text);
                    Assert.Equal(new[] { "South", "North" }, Field<ListView>(dialog, "lvwSequenceGroupList").Items.Cast<ListViewItem>().Select(item => item.Text));
                    // Choosing item 2 of the screen count offers the 9-area groups and empties the
                    // chosen list.
                    Field<ComboBox>(dialog, "cboScreenCount").SelectedIndex = 2;
                    Assert.Empty(Field<ListView>(dialog, "lvwSequenceGroupList").Items);
                    ListView groups = Field<ListView>(dialog, "lvwGroupList");
                    // The first group offered now is Wide, group 3.
                    groups.Items[0].Selected = true;
                    Click(dialog, "btnAdd_Click");
                    Field<TextBox>(dialog, "txtSequenceName").Text = "Wide tour";
                    Run(() => Click(dialog, "btnSet_Click"));
                });
                Assert.Equal("Wide tour", list.Items[0].Text);
                // The sequence now holds Wide alone, at order 1.
                Assert.Equal("1:3", Rows("SELECT CAST(SEQUENCE_INFO_SEQ AS nvarchar) + ':' + CAST(GROUP_SEQ AS nvarchar) FROM T_MSEQUENCE_GRP_INFO"));

                Select(list, 0);
                Run(() => Click(page, "btnDelete_Click"), Message("COM_MSG_TEXT_DELETE"));
                Assert.Empty(list.Items);
            }
            // Deleting the sequence leaves no rows in either sequence table.
            Assert.Equal(0, Number("SELECT (SELECT COUNT(*) FROM T_MSEQUENCE_GRP) + (SELECT COUNT(*) FROM T_MSEQUENCE_GRP_INFO)"));
        }

        /// <summary>A step for a dialog: the entries made, saved, refused with the message; then the dialog cancelled.</summary>
        private static Action<Form> Refused(string message, Action<Form> enter)
        {
            // The dialog stays visible after the refused save, so it is closed by setting
            // DialogResult to Cancel.
            return dialog =>
            {
                enter(dialog);
                Run(() => Click(dialog, "btnSet_Click"), Message(message));
                Assert.True(dialog.Visible);
                dialog.DialogResult = DialogResult.Cancel;
            };
        }

        [Fact]
        public void WrongEntriesAreRefused()
        {
            AddCameras();
            Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Quad', 4)");
            using (SetupMainForm form = new SetupMainForm())
            {
                // The user: an empty or a too-short name, a too-long password, a name taken.
                MiddleItemUserUser users = OpenTab<MiddleItemUserUser>(form);
                // Each pair is a name and a password: an empty name, a three-letter name, a
                // nine-character password, and a password with a space; each is refused with
                // COM_MSG_TEXT_OUTOFUSE.
                foreach (string[] entry in new[] { new[] { "", "pass1" }, new[] { "abc", "pass1" }, new[] { "guard1", "123456789" }, new[] { "guard1", "pa ss" } })
                {
                    Run(() => Click(users, "btnAdd_Click"), Refused("COM_MSG_TEXT_OUTOFUSE", dialog =>
                    {
                        Field<TextBox>(dialog, "txtUserName").Text = entry[0];
                        Field<TextBox>(dialog, "txtPassword").Text = entry[1];
                    }));
                }
                // The name admin already exists, so the add is refused with
                // COM_MSG_TEXT_DUPLICATION instead.
                Run(() => Click(users, "btnAdd_Click"), Refused("COM_MSG_TEXT_DUPLICATION", dialog =>
                {
                    Field<TextBox>(dialog, "txtUserName").Text = "admin";
                    Field<TextBox>(dialog, "txtPassword").Text = "pass1";
                }));

                // The administrator.
                MiddleItemUserAdmin admin = OpenTab<MiddleItemUserAdmin>(form);
                // The administrator screen is checked in place, with no dialog: first an empty id,
                // then a nine-character password, and each is refused.
                Field<TextBox>(admin, "txtAdmin").Text = "";
                Run(() => Click(admin, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                Field<TextBox>(admin, "txtAdmin").Text = "chief";
                Field<TextBox>(admin, "txtAdminPassword").Text = "123456789";
                Run(() => Click(admin, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));

                // The equipment access level: an empty id, a too-long password.
                MiddleItemUserEquipmentAccess access = OpenTab<MiddleItemUserEquipmentAccess>(form);
                // With no id typed, the add is refused; a 15-character password is refused too, so
                // the list keeps only its admin row.
                Field<TextBox>(access, "txtPassword").Text = "view1234";
                Run(() => Click(access, "btnAdd_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                Field<TextBox>(access, "txtUserId").Text = "viewer";
                Field<TextBox>(access, "txtPassword").Text = "123456789012345";
                Run(() => Click(access, "btnAdd_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                Assert.Single(Field<ListView>(access, "lvwAccessList").Items);

                // The camera group: an empty or a too-long name, a name taken.
                MiddleItemCameraGroup groups = OpenTab<MiddleItemCameraGroup>(form);
                // An empty name and a name of 17 characters.
                foreach (string name in new[] { "", "12345678901234567" })
                {
                    Run(() => Click(groups, "btnAdd_Click"), Refused("COM_MSG_TEXT_OUTOFUSE", dialog => Field<TextBox>(dialog, "txtGroupName").Text = name));
                }
                // Quad was inserted above, so its name counts as taken.
                Run(() => Click(groups, "btnAdd_Click"), Refused("COM_MSG_TEXT_DUPLICATION", dialog => Field<TextBox>(dialog, "txtGroupName").Text = "Quad"));

                // The sequence: an empty name, no group.
                MiddleItemCameraSequence sequences = OpenTab<MiddleItemCameraSequence>(form);
                // First groups chosen but no name, then a name but no group; both are refused with
                // the same message.
                Run(() => Click(sequences, "btnAdd_Click"), Refused("COM_MSG_TEXT_OUTOFUSE", dialog =>
                {
                    Field<ListView>(dialog, "lvwGroupList").Items[0].Selected = true;
                    Click(dialog, "btnAdd_Click");
                }));
                Run(() => Click(sequences, "btnAdd_Click"), Refused("COM_MSG_TEXT_OUTOFUSE", dialog => Field<TextBox>(dialog, "txtSequenceName").Text = "Tour"));
            }
            // After all the refusals, the tables hold only what the test started with: the
            // administrator, one access level and Quad.
            Assert.Equal("admin 1 1 1", Sql("SELECT (SELECT USER_ID FROM T_MUSER) + ' ' + CAST((SELECT COUNT(*) FROM T_MUSER) AS nvarchar) + ' ' + CAST((SELECT COUNT(*) FROM T_MEQUIP_ACC_LEVEL) AS nvarchar) + ' ' + CAST((SELECT COUNT(*) FROM T_MCAMERA_GRP) AS nvarchar)"));
            Assert.Equal(0, Number("SELECT COUNT(*) FROM T_MSEQUENCE_GRP"));
        }
    }
}

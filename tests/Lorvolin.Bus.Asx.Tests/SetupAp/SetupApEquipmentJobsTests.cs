/*
 * Drives the setup tool's equipment page end to end. Each test opens SetupMainForm's equipment tab
 * and invokes the page's and dialogs' click handlers through SetupApJobDriver. Dialogs and message
 * boxes are answered by step delegates, and the results are checked in the list views and in
 * T_MEQUIPMENT, T_MCAMERA and T_MCAMERA_GRP_INFO. The constructor resets the database, keeps the
 * capability file's bytes and logs on as administrator; Dispose logs off, writes the bytes back
 * and reloads CapabilityInfoManager. The registration tests run the service process throughout,
 * and device ports come from DeviceStandInFixture.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;
using static Lorvolin.Bus.Asx.Tests.SetupAp.SetupApJobDriver;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// The setup tool's equipment screen: a recorder, an encoder and a camera registered from what
    /// the device stand-in reports, their cameras set in the camera setting dialogs, changed and
    /// deleted, through the screen's own handlers, Logic.Setting, the database stand-in and the
    /// service (told to reload the alarm receiver after each change).
    /// </summary>
    [Collection("Devices")]
    public sealed class SetupApEquipmentJobsTests : IDisposable
    {
        /// <summary>
        /// Gives each device's HTTP and FTP ports by name and exposes the requests a device
        /// received through Log.
        /// </summary>
        private readonly DeviceStandInFixture _devices;

        /// <summary>The capability data file the screens write (restored after each test).</summary>
        private readonly string _capabilityFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "capabilityinfo.xml");

        /// <summary>
        /// The capability file's bytes as they were before the test. Registering a network camera
        /// adds an entry to the file, and Dispose undoes this by writing these bytes back.
        /// </summary>
        private readonly byte[] _capabilityData;

        public SetupApEquipmentJobsTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            database.ResetDatabase();
            // Read before logging on and before any screen runs, so the copy is the file as it
            // stood before the test changed it.
            _capabilityData = File.ReadAllBytes(_capabilityFile);
            LogOnAdministrator();
        }

        public void Dispose()
        {
            LogOffAdministrator();
            File.WriteAllBytes(_capabilityFile, _capabilityData);
            // Reloading after the restore makes CapabilityInfoManager hold the restored file's
            // data rather than what this test wrote.
            CapabilityInfoManager.Instance.Load();
        }

        /// <summary>A control of a camera's row (channel) in a camera setting dialog.</summary>
        private static T Camera<T>(Form dialog, int channel, string control)
        {
            // _ctlCameraInfoList is read as a dictionary keyed by channel, whose value holds one
            // row's controls; the named field is then read from that row. For example, channel 5
            // with CompressType gives that row's compression combo box.
            return Field<T>(Field<IDictionary>(dialog, "_ctlCameraInfoList")[channel], control);
        }

        private static string[] Items(ComboBox combo)
        {
            // GetItemText returns each item's displayed text, which follows the combo box's
            // DisplayMember, so tests compare the names the user sees rather than the bound
            // values.
            return combo.Items.Cast<object>().Select(combo.GetItemText).ToArray();
        }

        /// <summary>
        /// A step for the registration dialog: name, address and ports entered, the device's
        /// information got, its cameras set in the camera setting dialog (the given step), saved.
        /// </summary>
        private static Action<Form> Register(string name, int port, int ftpPort, string model, Action<Form> cameraSettings)
        {
            // The returned step runs inside the registration dialog. Get Info is clicked first and
            // the model label is asserted before the camera settings step runs. Set must then
            // close the dialog with OK.
            return dialog =>
            {
                Field<TextBox>(dialog, "txtEquipmentName").Text = name;
                Field<TextBox>(dialog, "txtIpAddress").Text = "127.0.0.1";
                Field<TextBox>(dialog, "txtPortNo").Text = port.ToString();
                Field<TextBox>(dialog, "txtFtpPortNo").Text = ftpPort.ToString();
                Run(() => Click(dialog, "btnGetInfo_Click"));
                Assert.Equal(model, Field<Label>(dialog, "lblModelName").Text);
                Run(() => Click(dialog, "btnCameraSetting_Click"), cameraSettings);
                Run(() => Click(dialog, "btnSet_Click"));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            };
        }

        /// <summary>A step for the change dialog: the saved entries are shown; the new name and the camera settings (step) saved.</summary>
        private static Action<Form> Change(string name, int port, string newName, Action<Form> cameraSettings)
        {
            // Unlike Register, the address and port are only checked, not entered, and Get Info is
            // not clicked, so only the name and the camera settings change.
            return dialog =>
            {
                Assert.Equal(name, Field<TextBox>(dialog, "txtEquipmentName").Text);
                Assert.Equal("127.0.0.1", Field<TextBox>(dialog, "txtIpAddress").Text);
                Assert.Equal(port.ToString(), Field<TextBox>(dialog, "txtPortNo").Text);
                Field<TextBox>(dialog, "txtEquipmentName").Text = newName;
                Run(() => Click(dialog, "btnCameraSetting_Click"), cameraSettings);
                Run(() => Click(dialog, "btnSet_Click"));
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            };
        }

        private static void Select(ListView list)
        {
            // Selects the first row, the only one these tests ever list; Pump lets selection
            // events run before a button handler reads the selection.
            list.Items[0].Selected = true;
            Pump();
        }

        private static object Sql(string text)
        {
            // Shorthand for statements without parameters.
            return AsServicesProcess.Sql(text);
        }

        [Fact]
        public void RecorderIsRegisteredFromTheDeviceChangedAndDeleted()
        {
            using (new AsServicesProcess(null))
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemEquipmentMain page = OpenTab<MiddleItemEquipmentMain>(form);
                ListView list = Field<ListView>(page, "lvwRecorderList");

                // Channel 5 is a network camera: set to deliver itself (NAS), the dialog reads the
                // compression and stream choices from the camera's capability data.
                Run(() => Click(page, "btnAdd_Click"), Register("Rec1", _devices.Port("nd400"), _devices.FtpPort("nd400"), "ND400", settings =>
                {
                    Assert.Equal("Entrance", Camera<TextBox>(settings, 1, "CameraName").Text);
                    Assert.Equal(Text("EQP_CTL_PANTILTTYPE_0"), Camera<ComboBox>(settings, 1, "PanTiltType").Text);
                    Assert.Equal(Text("EQP_CTL_PANTILTTYPE_1"), Camera<ComboBox>(settings, 2, "PanTiltType").Text);
                    _devices.Log("capability", true);
                    // Choosing NAS for channel 5 must make the dialog request the camera's
                    // capability data, which the device log shows. The compression list then holds
                    // the three choices from that data.
                    Camera<ComboBox>(settings, 5, "GetTarget").SelectedValue = (int)GetTargetCode.NAS;
                    Assert.NotEmpty(_devices.Log("capability"));
                    Assert.Equal(new[] { "JPEG", "MPEG-4", "H.264" }, Items(Camera<ComboBox>(settings, 5, "CompressType")));
                    // CompressType 3 is the entry later shown as H.264, and StreamType 3 is stored
                    // as STREAM_TYPE 3.
                    Camera<ComboBox>(settings, 5, "CompressType").SelectedValue = 3;
                    Camera<ComboBox>(settings, 5, "StreamType").SelectedValue = 3;
                    Run(() => Click(settings, "btnOk_Click"));
                }));

                Assert.Equal(new[] { "Rec1", "ND400", "127.0.0.1" }, new[] { list.Items[0].SubItems[0].Text, list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text });
                Assert.Equal(_devices.Port("nd400"), Convert.ToInt32(Sql("SELECT HTTP_PORT_NO FROM T_MEQUIPMENT WHERE EQUIPMENT_NAME = N'Rec1'")));
                Assert.Equal(_devices.FtpPort("nd400"), Convert.ToInt32(Sql("SELECT FTP_PORT_NO FROM T_MEQUIPMENT WHERE EQUIPMENT_NAME = N'Rec1'")));
                Assert.Equal(5, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MCAMERA")));
                // The stored pan-tilt values 1 and 2 correspond to the texts EQP_CTL_PANTILTTYPE_0
                // and EQP_CTL_PANTILTTYPE_1 shown in the dialog.
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT PAN_TILT_TYPE FROM T_MCAMERA WHERE CHANNEL_ID = 1")));
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT PAN_TILT_TYPE FROM T_MCAMERA WHERE CHANNEL_ID = 2")));
                // One concatenated string checks four columns of channel 5 together: the catalog
                // name, GET_TARGET (2 after choosing NAS, shown later as EQP_CTL_GETTARGET_2),
                // FTP_PORT_NO and STREAM_TYPE.
                Assert.Equal("CAPABILITY_CAMERA 2 3 3", Sql("SELECT CATALOG_NAME + ' ' + CAST(GET_TARGET AS nvarchar) + ' ' + CAST(FTP_PORT_NO AS nvarchar) + ' ' + CAST(STREAM_TYPE AS nvarchar) FROM T_MCAMERA WHERE CHANNEL_ID = 5"));
                // The network camera's entry is written to the capability file; Dispose restores
                // the file.
                Assert.Contains("**-CP1", File.ReadAllText(_capabilityFile));

                // Changed: the dialogs show what was saved.
                Select(list);
                Run(() => Click(page, "btnUpdate_Click"), Change("Rec1", _devices.Port("nd400"), "Rec1b", settings =>
                {
                    Assert.Equal(Text("EQP_CTL_GETTARGET_2"), Camera<ComboBox>(settings, 5, "GetTarget").Text);
                    Assert.Equal("H.264", Camera<ComboBox>(settings, 5, "CompressType").Text);
                    Assert.Equal(3, Camera<ComboBox>(settings, 5, "StreamType").SelectedValue);
                    Camera<TextBox>(settings, 1, "CameraName").Text = "Front door";
                    Run(() => Click(settings, "btnOk_Click"));
                }));
                Assert.Equal("Rec1b", list.Items[0].Text);
                Assert.Equal("Front door", Sql("SELECT CAMERA_NAME FROM T_MCAMERA WHERE CHANNEL_ID = 1"));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MEQUIPMENT")));

                // A camera group shows camera 1: the screen warns, and Cancel keeps the recorder.
                GroupSettingModel group = new GroupSettingModel { GroupName = "Doors", ScreenCount = 1 };
                // The group is saved directly through GroupSetting, not through the screen, so
                // that camera 1 is in use when the recorder is deleted.
                group.SettingInfoCollection.Add(new GroupSettingInfoModel { AreaNo = 1, CameraId = Convert.ToInt32(Sql("SELECT CAMERA_ID FROM T_MCAMERA WHERE CHANNEL_ID = 1")) });
                using (GroupSetting groups = new GroupSetting())
                {
                    Assert.Equal(0, groups.AddGroupSetting(group));
                }
                Select(list);
                // The influence warning is answered with Cancel, which stops the delete before any
                // confirmation, so the equipment row stays.
                Run(() => Click(page, "btnDelete_Click"), Message("COM_MSG_TEXT_INFLUENCE", DialogResult.Cancel));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MEQUIPMENT")));

                // Confirmed twice, the recorder goes with its cameras and their place in the group.
                Select(list);
                // The two messages are answered in the order they appear: the influence warning,
                // then the delete confirmation.
                Run(() => Click(page, "btnDelete_Click"), Message("COM_MSG_TEXT_INFLUENCE"), Message("COM_MSG_TEXT_DELETE"));
                Assert.Empty(list.Items);
                Assert.Equal("0", Field<Label>(page, "lblCount").Text);
                // One sum checks that equipment, camera and group-area rows are all gone,
                // including the area that referred to camera 1.
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT (SELECT COUNT(*) FROM T_MEQUIPMENT) + (SELECT COUNT(*) FROM T_MCAMERA) + (SELECT COUNT(*) FROM T_MCAMERA_GRP_INFO)")));
            }
        }

        [Fact]
        public void EncoderIsRegisteredFromTheDeviceChangedAndDeleted()
        {
            using (new AsServicesProcess(null))
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemEquipmentMain page = OpenTab<MiddleItemEquipmentMain>(form);
                // Index 1 selects the encoder tab; Pump lets the tab change be handled before the
                // list is read.
                Field<TabControl>(page, "tabEquipmentList").SelectedIndex = 1;
                Pump();
                ListView list = Field<ListView>(page, "lvwEncoderList");

                Run(() => Click(page, "btnEncAdd_Click"), Register("Enc1", _devices.Port("nt304"), 21, "NT304", settings =>
                {
                    // For an encoder, the pan-tilt choices are listed with EQP_CTL_PANTILTTYPE_1
                    // first, then EQP_CTL_PANTILTTYPE_0.
                    Assert.Equal(new[] { Text("EQP_CTL_PANTILTTYPE_1"), Text("EQP_CTL_PANTILTTYPE_0") }, Items(Camera<ComboBox>(settings, 1, "PanTiltType")));
                    Camera<ComboBox>(settings, 1, "PanTiltType").SelectedValue = 1;
                    Camera<ComboBox>(settings, 1, "CompressType").SelectedValue = 3;
                    Run(() => Click(settings, "btnOk_Click"));
                }));

                Assert.Equal(new[] { "Enc1", "NT304" }, new[] { list.Items[0].SubItems[0].Text, list.Items[0].SubItems[1].Text });
                // Only one equipment row exists, so this SELECT without WHERE reads the encoder's
                // row.
                Assert.Equal(EquipmentSetting.EquipmentTypeEncoder, Convert.ToInt32(Sql("SELECT EQUIPMENT_TYPE FROM T_MEQUIPMENT")));
                // The encoder is saved with four camera rows, although only channel 1 was changed
                // in the dialog.
                Assert.Equal(4, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MCAMERA")));
                Assert.Equal("1 3", Sql("SELECT CAST(PAN_TILT_TYPE AS nvarchar) + ' ' + CAST(COMPRESS_TYPE AS nvarchar) FROM T_MCAMERA WHERE CHANNEL_ID = 1"));
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT PAN_TILT_TYPE FROM T_MCAMERA WHERE CHANNEL_ID = 2")));

                Select(list);
                Run(() => Click(page, "btnEncUpdate_Click"), Change("Enc1", _devices.Port("nt304"), "Enc1b", settings =>
                {
                    Assert.Equal(Text("EQP_CTL_PANTILTTYPE_0"), Camera<ComboBox>(settings, 1, "PanTiltType").Text);
                    Assert.Equal(Text("EQP_CTL_PANTILTTYPE_1"), Camera<ComboBox>(settings, 2, "PanTiltType").Text);
                    Assert.Equal("H.264", Camera<ComboBox>(settings, 1, "CompressType").Text);
                    Camera<TextBox>(settings, 2, "CameraName").Text = "Yard";
                    Run(() => Click(settings, "btnOk_Click"));
                }));
                Assert.Equal("Enc1b", list.Items[0].Text);
                Assert.Equal("Yard", Sql("SELECT CAMERA_NAME FROM T_MCAMERA WHERE CHANNEL_ID = 2"));

                Select(list);
                // Only the delete confirmation is answered here, because no group refers to the
                // encoder's cameras.
                Run(() => Click(page, "btnEncDelete_Click"), Message("COM_MSG_TEXT_DELETE"));
                Assert.Empty(list.Items);
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT (SELECT COUNT(*) FROM T_MEQUIPMENT) + (SELECT COUNT(*) FROM T_MCAMERA)")));
            }
        }

        /// <summary>Stand-alone cameras of two families: each family's catalog component takes the device's answer.</summary>
        [Theory]
        [InlineData("selvibex", "CAM-SB1", "IND_SELVIBEX")]
        [InlineData("np1000", "CAM-PT1", "IND_NS202A")]
        public void CameraIsRegisteredFromTheDeviceChangedAndDeleted(string device, string model, string catalog)
        {
            // Runs once for each camera family; catalog is the CATALOG_NAME expected from that
            // device's answer, and EQUIPMENT_TYPE is 1 for both families.
            using (new AsServicesProcess(null))
            using (SetupMainForm form = new SetupMainForm())
            {
                MiddleItemEquipmentMain page = OpenTab<MiddleItemEquipmentMain>(form);
                Field<TabControl>(page, "tabEquipmentList").SelectedIndex = 2;
                Pump();
                ListView list = Field<ListView>(page, "lvwCameraList");

                Run(() => Click(page, "btnCamAdd_Click"), Register("Cam1", _devices.Port(device), 21, model, settings =>
                {
                    Camera<ComboBox>(settings, 1, "PanTiltType").SelectedValue = 1;
                    Camera<ComboBox>(settings, 1, "StreamType").SelectedValue = 3;
                    // The stand-alone camera's settings dialog is closed through btnSet_Click, not
                    // btnOk_Click as for recorders and encoders.
                    Run(() => Click(settings, "btnSet_Click"));
                }));

                Assert.Equal(new[] { "Cam1", model, "127.0.0.1" }, new[] { list.Items[0].SubItems[0].Text, list.Items[0].SubItems[1].Text, list.Items[0].SubItems[2].Text });
                Assert.Equal("Cam1 " + catalog + " 1", Sql("SELECT EQUIPMENT_NAME + ' ' + CATALOG_NAME + ' ' + CAST(EQUIPMENT_TYPE AS nvarchar) FROM T_MEQUIPMENT"));
                Assert.Equal("Cam1 1 3", Sql("SELECT CAMERA_NAME + ' ' + CAST(PAN_TILT_TYPE AS nvarchar) + ' ' + CAST(STREAM_TYPE AS nvarchar) FROM T_MCAMERA"));

                Select(list);
                Run(() => Click(page, "btnCamUpdate_Click"), Change("Cam1", _devices.Port(device), "Porch", settings =>
                {
                    Assert.Equal(Text("EQP_CTL_PANTILTTYPE_0"), Camera<ComboBox>(settings, 1, "PanTiltType").Text);
                    Assert.Equal(3, Camera<ComboBox>(settings, 1, "StreamType").SelectedValue);
                    Run(() => Click(settings, "btnSet_Click"));
                }));
                Assert.Equal("Porch", list.Items[0].Text);
                // The cross join yields one row because each table holds one row; it shows the
                // camera row took the equipment's new name.
                Assert.Equal("Porch Porch", Sql("SELECT EQUIPMENT_NAME + ' ' + CAMERA_NAME FROM T_MEQUIPMENT, T_MCAMERA"));

                Select(list);
                Run(() => Click(page, "btnCamDelete_Click"), Message("COM_MSG_TEXT_DELETE"));
                Assert.Empty(list.Items);
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT (SELECT COUNT(*) FROM T_MEQUIPMENT) + (SELECT COUNT(*) FROM T_MCAMERA)")));
            }
        }

        [Fact]
        public void WrongRegistrationEntriesAreRefused()
        {
            // The registration dialog is shown on its own, outside SetupMainForm, and every
            // attempt is refused; the final count shows no equipment row was written.
            using (MiddleItemEquipmentRegistForm dialog = new MiddleItemEquipmentRegistForm())
            {
                dialog.Show();
                Pump();
                // In each entry exactly one field is wrong: an empty or blank name; an empty or
                // malformed address; an empty, zero, too large or non-numeric port; or an empty or
                // too large FTP port.
                string[][] entries =
                {
                    // name, address, port, FTP port
                    new[] { "", "127.0.0.1", "80", "21" }, new[] { "   ", "127.0.0.1", "80", "21" },
                    new[] { "Rec", "", "80", "21" }, new[] { "Rec", "127..0.1", "80", "21" }, new[] { "Rec", "127.0.0.1:80", "80", "21" },
                    new[] { "Rec", "127.0.0.1", "", "21" }, new[] { "Rec", "127.0.0.1", "0", "21" }, new[] { "Rec", "127.0.0.1", "65536", "21" }, new[] { "Rec", "127.0.0.1", "8o", "21" },
                    new[] { "Rec", "127.0.0.1", "80", "" }, new[] { "Rec", "127.0.0.1", "80", "70000" },
                };
                foreach (string[] entry in entries)
                {
                    Field<TextBox>(dialog, "txtEquipmentName").Text = entry[0];
                    Field<TextBox>(dialog, "txtIpAddress").Text = entry[1];
                    Field<TextBox>(dialog, "txtPortNo").Text = entry[2];
                    Field<TextBox>(dialog, "txtFtpPortNo").Text = entry[3];
                    // Each entry must be refused with the COM_MSG_TEXT_OUTOFUSE message.
                    Run(() => Click(dialog, "btnSet_Click"), Message("COM_MSG_TEXT_OUTOFUSE"));
                }

                // Entries right, but nothing got from the device yet.
                Field<TextBox>(dialog, "txtFtpPortNo").Text = "21";
                Run(() => Click(dialog, "btnSet_Click"), Message("EQP_MSG_TEXT_NOT_GET_INFO"));
                // A camera does not answer as a recorder.
                Field<TextBox>(dialog, "txtPortNo").Text = _devices.Port("selvibex").ToString();
                Run(() => Click(dialog, "btnGetInfo_Click"), Message("EQP_MSG_TEXT_GET_INFO_NG"));
                Assert.Equal(string.Empty, Field<Label>(dialog, "lblModelName").Text);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM T_MEQUIPMENT")));
        }
    }
}

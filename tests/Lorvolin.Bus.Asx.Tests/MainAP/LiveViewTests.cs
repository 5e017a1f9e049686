/*
 * Drives the console's main form through its own private handlers, called by reflection via
 * ConsoleSession, and checks what each area's video control was told to play. Open starts a
 * session with the "nd400" recorder and registers the stand-alone camera "Lobby" before any extra
 * registration the test passes in. ShowLive sends "Cam n" names to the "Store" recorder and every
 * other name to a root node of the equipment tree. Live turns each playing control into an
 * "area:port/what" string, and Cam, Lobby and Parking build the expected strings in the same
 * format, so assertions compare whole arrays. ClickArea must come before ShowLive: the camera
 * shown next goes to the area just clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiveXStandIn;
using AxRt416Video;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Lorvolin.Bus.Asx.Tests.Setting;
using Lorvolin.Bus.Asx.Tests.Video;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// MainAP's live view jobs through the main form's handlers: cameras from the equipment tree in
    /// the area layouts, full screen, camera groups and a timed sequence, the map, the still image
    /// and printing. The ND400 of the device stand-in ("Store", Cam 1-3) and its fixed camera as a
    /// stand-alone camera ("Lobby") are registered through the setup logic (the tree's test adds
    /// the capability camera, "Parking"); the video stand-in shows what each area's control was told.
    /// </summary>
    [Collection("Devices")]
    public class LiveViewTests
    {
        /// <summary>
        /// Fixtures are shared by xUnit across the "Devices" collection; the database fixture is
        /// only handed on to ConsoleSession.WithRecorders.
        /// </summary>
        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public LiveViewTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        /// <summary>
        /// Reads a private member of a form or control by name, such as the designer control
        /// "tvwEquipments", through ConsoleSession.Field.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return ConsoleSession.Field<T>(form, name);
        }

        private static CameraModel Camera(string name)
        {
            CameraModel camera = new CameraModel();
            // The camera must already be registered, so callers use this inside the registration
            // action, after Lobby is added. Only CameraId is filled, because groups and map
            // entries here need nothing else.
            camera.CameraId = Convert.ToInt32(AsServicesProcess.Sql("SELECT CAMERA_ID FROM T_MCAMERA WHERE CAMERA_NAME = @name", "@name", name));
            return camera;
        }

        private ConsoleSession Open(Action register = null)
        {
            return ConsoleSession.WithRecorders(_database, _devices, () =>
            {
                // Lobby is registered before the caller's action so that action can look up
                // Lobby's id through Camera("Lobby").
                ConsoleSession.RegisterCamera("Lobby", "IND_FIXED_CAMERA", "IND_FIXED_CAMERA", _devices.Port("fixed"), null, 3);
                if (register != null)
                {
                    register();
                }
            }, "nd400");
        }

        /// <summary>A camera node of the tree clicked (the stand-alone cameras "Lobby" and "Parking" are at the tree's root).</summary>
        private static void ShowLive(ConsoleSession console, string camera)
        {
            // Any name without the "Cam " prefix is treated as a stand-alone camera at the tree's
            // root. Single throws unless exactly one root node has that text.
            if (!camera.StartsWith("Cam "))
            {
                TreeView tree = Field<TreeView>(console.Form, "tvwEquipments");
                TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == camera);
                tree.SelectedNode = node;
                // The node is selected first and is also passed in the click arguments, as a real
                // left click on it would do.
                ConsoleSession.Call(console.Form, "tvwEquipmentsTree_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            }
            else
            {
                // Only the last character sets the channel index, counted from 0: "Cam 3" gives
                // '3' - '1' = 2.
                console.ShowLive("Store", camera[camera.Length - 1] - '1');
            }
        }

        /// <summary>A click on an area of the image area (on its panel, where the mouse lands under Mono).</summary>
        private static void ClickArea(ImageAreaUC area, int areaNo)
        {
            // Each panel carries its area number in Tag. Equals on the boxed int matches only an
            // int tag with the same value, and Single requires exactly one such panel.
            Control panel = area.Controls.Cast<Control>().Single(c => areaNo.Equals(c.Tag));
            // The panel is the sender, so the handler sees the same control a mouse click would
            // report.
            ConsoleSession.Call(area, "Area_Click", panel, EventArgs.Empty);
        }

        private static void SwitchAreas(ConsoleSession console, string layout)
        {
            // The menu item name is built from the layout, for example "4A" gives
            // "mnuStrokesSwitch4A", and that item is passed as the sender.
            ConsoleSession.Call(console.Form, "mnuStrokesSwitch_Click", Field<ToolStripMenuItem>(console.Form, "mnuStrokesSwitch" + layout), EventArgs.Empty);
        }

        /// <summary>What each area's video control shows: "area:port/what", what being the recorder channel or the stand-alone camera's stream; only live ones.</summary>
        private static string[] Live(ImageAreaUC area)
        {
            List<string> shown = new List<string>();
            // Flattens the video controls of every area in the current layout into one sequence.
            foreach (IVideoActiveX video in area.GetVideoCtrList().SelectMany(v => v.iVideoActiveX))
            {
                // The cast assumes WebMedia controls. The Rt416 test reads its player another way.
                WebMediaActiveX control = (WebMediaActiveX)video;
                WebMediaControl stand = VideoControls.WebMediaOf(control);
                // Only controls in the Live state count, so Assert.Empty means no area is playing.
                if (stand.State == VideoState.Live)
                {
                    string url = control.H264StartUrl;
                    // Example: Tag 1 with URL "...CAM=2&..." becomes "1:<port>/CAM=2", cut at the
                    // first '&'. A URL without "CAM=" keeps everything from "stream=" onward, for
                    // example "stream=1".
                    shown.Add(video.Tag + ":" + control.HttpPort + "/" + (url.Contains("CAM=") ? url.Substring(url.IndexOf("CAM=")).Split('&')[0] : url.Substring(url.IndexOf("stream="))));
                }
            }
            // Sorting by the numeric area number puts area 10 after area 2. Plain string order
            // would put "10" first.
            return shown.OrderBy(s => int.Parse(s.Split(':')[0])).ToArray();
        }

        private string Cam(int areaNo, int channel)
        {
            // Channels here count from 1, matching the URL, so Cam(1, 2) is "1:<nd400
            // port>/CAM=2".
            return areaNo + ":" + _devices.Port("nd400") + "/CAM=" + channel;
        }

        private string Lobby(int areaNo)
        {
            return areaNo + ":" + _devices.Port("fixed") + "/stream=1";
        }

        private string Parking(int areaNo)
        {
            return areaNo + ":" + _devices.Port("capability") + "/stream=1";
        }

        [Fact]
        public void CamerasGoLiveFromTheTreeInOneFourNineAndSixteenAreas()
        {
            // Parking, the capability camera on the "capability" port, is registered only for this
            // test.
            using (ConsoleSession console = Open(() => ConsoleSession.RegisterCamera("Parking", "IND_CAPABILITY_CAMERA", "CAM-CP1", _devices.Port("capability"), null, 3)))
            {
                ImageAreaUC area = Field<ImageAreaUC>(console.Form, "uiaImageArea");
                ShowLive(console, "Cam 1");
                // The layout starts with a single area, so the first camera lands in area 0.
                Assert.Equal(new[] { Cam(0, 1) }, Live(area));
                Assert.Equal("Store Cam 1", Field<Label>(console.Form, "lblRecorderAndCamName").Text);

                // 4 areas (A: areas 1-4): a camera of the recorder and the stand-alone camera in the areas clicked.
                SwitchAreas(console, "4A");
                // Area 0 keeps Cam 1 from the single layout. Clicking area 1 sends Cam 2 there,
                // which gives Cam(1, 2).
                ClickArea(area, 1);
                ShowLive(console, "Cam 2");
                ClickArea(area, 2);
                ShowLive(console, "Lobby");
                Assert.Equal(ImageAreaUC.AreaModeType.FourAMode, area.AreaMode);
                Assert.Equal(new[] { Cam(0, 1), Cam(1, 2), Lobby(2) }, Live(area));

                // 4 areas B (areas 5-8): the stand-alone camera once more, and the capability camera.
                SwitchAreas(console, "4B");
                ClickArea(area, 5);
                ShowLive(console, "Lobby");
                ClickArea(area, 6);
                ShowLive(console, "Parking");
                // While layout 4B is shown, the cameras placed in 4A's areas are not live. Only
                // areas 5 and 6 play.
                Assert.Equal(new[] { Lobby(5), Parking(6) }, Live(area));

                // 9 and 16 areas show every area chosen so far, the stand-alone camera twice.
                SwitchAreas(console, "9");
                Assert.Equal(ImageAreaUC.AreaModeType.NineMode, area.AreaMode);
                Assert.Equal(new[] { Cam(0, 1), Cam(1, 2), Lobby(2), Lobby(5), Parking(6) }, Live(area));
                SwitchAreas(console, "16");
                // The 16-area layout has one panel per area in the image area's Controls.
                Assert.Equal(16, area.Controls.Count);
                Assert.Equal(new[] { Cam(0, 1), Cam(1, 2), Lobby(2), Lobby(5), Parking(6) }, Live(area));
                Assert.Contains(_devices.Log("nd400"), line => line.StartsWith("login.cgi"));
            }
        }

        [Fact]
        public void FullScreenShowsTheAreasLiveAndGivesThemBackWhenClosed()
        {
            using (ConsoleSession console = Open())
            {
                ImageAreaUC area = Field<ImageAreaUC>(console.Form, "uiaImageArea");
                ShowLive(console, "Cam 1");
                SwitchAreas(console, "4A");
                ClickArea(area, 1);
                ShowLive(console, "Lobby");

                ConsoleSession.Call(console.Form, "mnuFullScreen_Click", null, EventArgs.Empty);
                FullScreenForm full = Application.OpenForms.OfType<FullScreenForm>().Single();
                // Pumping messages for a while lets the new full screen form finish starting its
                // controls before they are read.
                ConsoleSession.Pump(300);
                ImageAreaUC fullArea = Field<ImageAreaUC>(full, "uiaImageArea");
                Assert.Equal(new[] { Cam(0, 1), Lobby(1) }, Live(fullArea));
                // While full screen is open, the main form's areas play nothing and the form is
                // disabled.
                Assert.Empty(Live(area));
                Assert.False(console.Form.Enabled);
                // Nothing of the form covers its image area.
                Assert.Same(fullArea, full.GetChildAtPoint(new Point(full.ClientSize.Width / 2, full.ClientSize.Height / 2)));

                ConsoleSession.Call(full, "mnuCloseToolStripMenuItem_Click", null, EventArgs.Empty);
                // Pumping after the close lets the main form restart its areas before they are
                // checked.
                ConsoleSession.Pump(300);
                Assert.Empty(Application.OpenForms.OfType<FullScreenForm>());
                Assert.True(console.Form.Enabled);
                Assert.Equal(new[] { Cam(0, 1), Lobby(1) }, Live(area));
            }
        }

        [Fact]
        public void GroupsAndATimedSequenceFromTheGroupList()
        {
            using (ConsoleSession console = Open(() =>
            {
                // Yard's cameras are listed in area order, so they are expected in areas 0, 1 and
                // 2, with Lobby in area 1.
                GroupSettingModel entrance = SettingJobs.AddGroup("Entrance", 1, Camera("Cam 1"));
                GroupSettingModel yard = SettingJobs.AddGroup("Yard", 4, Camera("Cam 2"), Camera("Lobby"), Camera("Cam 3"));
                SequenceSettingModel round = new SequenceSettingModel();
                round.SequenceName = "Round";
                foreach (GroupSettingModel group in new[] { entrance, yard })
                {
                    // The sequence refers to its groups only by CameraGroupSeq, in the order they
                    // were added.
                    round.ColSequenceSetting.Add(new SequenceSettingInfoModel { CameraGroupSeq = group.CameraGroupSeq });
                }
                using (SequenceSetting setting = new SequenceSetting())
                {
                    // The assertion expects AddSequenceInfo to return 0.
                    Assert.Equal(0, setting.AddSequenceInfo(round));
                }
            }))
            {
                ImageAreaUC area = Field<ImageAreaUC>(console.Form, "uiaImageArea");
                ListView groups = Field<ListView>(console.Form, "lvwGroup");
                groups.Items.Cast<ListViewItem>().Single(item => item.Text == "Yard").Selected = true;
                // The Yard item is selected first, then the handler is called with a left click,
                // as the mouse would do.
                ConsoleSession.Call(console.Form, "lvwGroup_MouseClick", groups, ConsoleSession.LeftClick);
                Assert.Equal(ImageAreaUC.AreaModeType.FourAMode, area.AreaMode);
                Assert.Equal(new[] { Cam(0, 2), Lobby(1), Cam(2, 3) }, Live(area));

                // The sequence in full screen, 3 seconds a group: Entrance, then Yard.
                Assert.Equal("Round", Field<ComboBox>(console.Form, "cboSequenceSelection").Text);
                // Picks the first entry of the interval list.
                Field<ComboBox>(console.Form, "cboSequenceInterval").SelectedIndex = 0;
                console.Click("picSequenceStart_MouseClick");
                // Starting the sequence opens exactly one full screen form, which Single checks.
                FullScreenForm full = Application.OpenForms.OfType<FullScreenForm>().Single();
                ImageAreaUC fullArea = Field<ImageAreaUC>(full, "uiaImageArea");
                string[][] shown = { new[] { Cam(0, 1) }, new[] { Cam(0, 2), Lobby(1), Cam(2, 3) } };
                foreach (string[] group in shown)
                {
                    // Each poll pumps messages, then compares the whole live array. The groups are
                    // awaited in order, so Entrance must appear before Yard, and the failure
                    // message lists what was live.
                    Assert.True(AsServicesProcess.WaitFor(() =>
                    {
                        ConsoleSession.Pump(200);
                        return Live(fullArea).SequenceEqual(group);
                    }, 10), string.Join(", ", Live(fullArea)));
                }

                ConsoleSession.Call(full, "mnuCloseToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Empty(Application.OpenForms.OfType<FullScreenForm>());
            }
        }

        [Fact]
        public void CameraIconOnTheMapOpensItsLiveView()
        {
            using (ConsoleSession console = Open(() =>
            {
                using (MapSetting setting = new MapSetting())
                {
                    // Floor is stored first so its MapSeq can be read back and linked from Site.
                    Assert.Equal(0, setting.AddMapSetting(new MapSettingModel { MapName = "Floor" }));
                    System.Collections.ObjectModel.Collection<MapSettingModel> maps;
                    setting.GetMapSetting(out maps);
                    MapSettingModel site = new MapSettingModel();
                    site.MapName = "Site";
                    using (Bitmap plan = new Bitmap(320, 240))
                    using (MemoryStream stream = new MemoryStream())
                    {
                        // A blank 320x240 bitmap saved as JPEG serves as Site's map image.
                        plan.Save(stream, ImageFormat.Jpeg);
                        site.MapImage = stream.ToArray();
                    }
                    // Camera icons are placed by coordinates on Site and tied to the cameras' ids.
                    site.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = Camera("Cam 2").CameraId, CameraIconStatus = 0, CameraXCoordinates = 20, CameraYCoordinates = 20 });
                    site.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = Camera("Lobby").CameraId, CameraIconStatus = 8, CameraXCoordinates = 60, CameraYCoordinates = 50 });
                    // A map icon on Site leads to Floor, giving the picture exactly one
                    // MapIconPicture.
                    site.MapSettingInfoCollection.Add(new MapSettingInfoModel { OriginMapSeq = maps.Single(m => m.MapName == "Floor").MapSeq, MapXCoordinates = 80, MapYCoordinates = 80 });
                    Assert.Equal(0, setting.AddMapSetting(site));
                }
                // Turns on automatic map switching, which the alarm step below depends on.
                AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET AUTO_MAP_SWITCH_FLG = 'true'");
            }))
            {
                ConsoleSession.Call(console.Form, "mnuMapForm_Click", null, EventArgs.Empty);
                MapForm map = Application.OpenForms.OfType<MapForm>().Single();
                try
                {
                    // Setting the combo box text picks the map shown in picMap.
                    Field<ComboBox>(map, "cboSelectMapList").Text = "Site";
                    PictureBox picture = Field<PictureBox>(map, "picMap");
                    Assert.NotNull(picture.Image);
                    CameraIconPicture[] cameras = picture.Controls.OfType<CameraIconPicture>().ToArray();
                    Assert.Equal(new[] { "Cam 2", "Lobby" }, cameras.Select(icon => icon.CameraName).OrderBy(n => n));
                    Assert.Single(picture.Controls.OfType<MapIconPicture>());

                    ConsoleSession.Call(map, "picCameraIcon_MouseClick", cameras.Single(icon => icon.CameraName == "Lobby"), ConsoleSession.LeftClick);
                    Assert.Equal(new[] { Lobby(0) }, Live(Field<ImageAreaUC>(console.Form, "uiaImageArea")));
                    ConsoleSession.Call(map, "picCameraIcon_MouseClick", cameras.Single(icon => icon.CameraName == "Cam 2"), ConsoleSession.LeftClick);
                    Assert.Equal(new[] { Cam(0, 2) }, Live(Field<ImageAreaUC>(console.Form, "uiaImageArea")));

                    // An alarm of a camera on another map switches to that map and marks the camera there.
                    Field<ComboBox>(map, "cboSelectMapList").Text = "Floor";
                    // Floor is shown when Lobby's alarm is raised, so moving back to Site proves
                    // the automatic switch.
                    map.SetAlarm(Camera("Lobby").CameraId, true);
                    Assert.Equal("Site", Field<ComboBox>(map, "cboSelectMapList").Text);
                    Assert.Equal(CameraIconPicture.CameraStatusType.Alaram, picture.Controls.OfType<CameraIconPicture>().Single(icon => icon.CameraName == "Lobby").CameraStatus);
                }
                finally
                {
                    // Closing in finally keeps a failed assertion from leaving a MapForm open,
                    // which would break later OpenForms.Single calls.
                    map.Close();
                }
            }
        }

        [Fact]
        public void StillImageOfARecordersCameraIsSavedAsJpeg()
        {
            // A unique temporary folder, so that the single file found is the one this test saved.
            string folder = Path.Combine(Path.GetTempPath(), "still-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (ConsoleSession console = Open())
                {
                    // Sets the form's private save directory so the still image is written into
                    // the test folder.
                    console.Form.GetType().GetField("_saveFileDialogSaveDirectory", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(console.Form, folder);
                    ShowLive(console, "Cam 1");
                    // Runs the handler and answers the "DialogForm" step by clicking the button
                    // whose text, with '&' removed, is "Save". The list holds any messages shown.
                    List<string> messages = ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuStillPicturePreservation_Click", null, EventArgs.Empty),
                        "DialogForm", (Action<Form>)(dialog => AllButtons(dialog).Single(b => b.Text.Replace("&", "") == "Save").PerformClick()));
                    Assert.Empty(messages);
                    string file = Directory.GetFiles(folder).Single();
                    // The saved name is 14 digits followed by ".jpg".
                    Assert.Matches(@"^\d{14}\.jpg$", Path.GetFileName(file));
                    using (Image image = Image.FromFile(file))
                    {
                        Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
                    }

                    // A stand-alone camera gives no still image: refused with its message, nothing saved.
                    ShowLive(console, "Lobby");
                    messages = ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuStillPicturePreservation_Click", null, EventArgs.Empty));
                    Assert.Equal(new[] { "The image could not be obtained." }, messages);
                    // The refused still image adds no second file.
                    Assert.Single(Directory.GetFiles(folder));
                }
            }
            finally
            {
                // Recursive delete in finally removes the folder even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each button, including buttons inside
        /// nested panels.
        /// </summary>
        private static IEnumerable<Button> AllButtons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button)
                {
                    yield return (Button)child;
                }
                foreach (Button button in AllButtons(child))
                {
                    yield return button;
                }
            }
        }

        [Fact]
        public void PrintOfTheStillImageNeedsAPrinter()
        {
            using (ConsoleSession console = Open())
            {
                ShowLive(console, "Cam 1");
                // PrinterSettings.IsValid reports whether a default printer is set up, and the
                // expectations below branch on it.
                bool printer = new PrinterSettings().IsValid;
                bool printForm = false;
                // With a printer, the PrintForm step records that the form appeared and closes it.
                // Without one, no step is given.
                List<string> messages = ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuPrint_Click", null, EventArgs.Empty),
                    printer ? new object[] { "PrintForm", (Action<Form>)(form => { printForm = true; form.Close(); }) } : new object[0]);
                // Without a printer (as here under Mono with none set up) printing is refused with its message.
                Assert.Equal(printer ? new string[0] : new[] { "No printer that can print images is set up." }, messages);
                Assert.Equal(printer, printForm);
            }
        }

        [Fact]
        public void CamerasOfAnRt416RecorderGoLive()
        {
            // The Rt416 of the SDK stand-in (4 channels), logged on with the equipment password of the user's access level.
            int port = int.Parse(DeviceRows.Rt416("port"));
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, () =>
            {
                EquipmentModel recorder = new EquipmentModel();
                recorder.EquipmentName = "Yard";
                recorder.CatalogName = recorder.DispCatalogName = "RT416";
                recorder.VersionNo = "0.00";
                recorder.IPAddress = "127.0.0.1";
                recorder.HttpPortNo = port;
                for (int channel = 1; channel <= 4; channel++)
                {
                    // Four cameras keyed by channel 1 to 4, with the stream settings the Rt416
                    // registration is given.
                    recorder.CameraList.Add(channel, new CameraModel { CameraName = "Yard " + channel, ChannelId = channel, CatalogName = "RT416", DispCatalogName = "RT416", VersionNo = "0.00", GetTarget = 1, CompressType = 1, StreamType = 2, ResolutionType = 3, FrameRate = 15 });
                }
                Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(recorder));
                DeviceRows.SetEquipmentPassword(DeviceRows.Rt416("password"));
            }))
            {
                ImageAreaUC area = Field<ImageAreaUC>(console.Form, "uiaImageArea");
                // Camera indexes passed to ShowLive count from 0, so "Yard", 0 is channel 1.
                console.ShowLive("Yard", 0);
                SwitchAreas(console, "4A");
                ClickArea(area, 1);
                console.ShowLive("Yard", 1);
                ConsoleSession.Pump(300);

                string[] shown = area.GetVideoCtrList().SelectMany(v => v.iVideoActiveX).Select(video =>
                {
                    // The AxCRt416VideoControl keeps its player in a private "ocx" field, which is
                    // read by reflection to get address, port, channel and state.
                    Rt416VideoPlayer player = (Rt416VideoPlayer)typeof(AxCRt416VideoControl).GetField("ocx", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(video);
                    return video.Tag + ":" + player.IPAddress + ":" + player.Port + "/" + player.Channel + " " + player.State;
                }).OrderBy(s => s).ToArray();
                // Channels 1 and 2 (the control counts from 0).
                Assert.Equal(new[] { "0:127.0.0.1:" + port + "/0 Live", "1:127.0.0.1:" + port + "/1 Live" }, shown);
            }
        }
    }
}

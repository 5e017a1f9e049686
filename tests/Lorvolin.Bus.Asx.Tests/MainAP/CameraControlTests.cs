using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Camera control from the main form: stand-alone cameras registered against the device
    /// stand-in are shown live from the equipment tree, then the camera operation panel's handlers
    /// (and the image area's click, wheel and drag) send their commands, which the stand-in
    /// cameras record.
    /// </summary>
    [Collection("Devices")]
    public class CameraControlTests
    {
        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public CameraControlTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        /// <summary>The console with two cameras registered: "Parking" (every control but the iris) and "Lobby".</summary>
        private ConsoleSession Start()
        {
            _database.ResetDatabase();
            return new ConsoleSession(() =>
            {
                ConsoleSession.RegisterCamera("Parking", "IND_CAPABILITY_CAMERA", "CAM-CP1", _devices.Port("capability"));
                ConsoleSession.RegisterCamera("Lobby", "IND_SELVIBEX", "CAM-SB1", _devices.Port("selvibex"));
            });
        }

        /// <summary>Presses the pan/tilt pad at a point of its hit map and lets go.</summary>
        private static void Pad(ConsoleSession session, int x, int y)
        {
            PictureBox pad = session.Field<PictureBox>("picPanTilt");
            session.Invoke("picPanTilt_MouseDown", pad, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            session.Invoke("picPanTilt_MouseUp", pad, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static void Select(ConsoleSession session, string comboBox, int index)
        {
            session.Field<ComboBox>(comboBox).SelectedIndex = index;
        }

        private static ImageClickEventArgs ImageClick(int percentX, int percentY)
        {
            return new ImageClickEventArgs(MouseButtons.Left, 1, percentX, percentY, percentX * 640 / 100, percentY * 480 / 100, 0);
        }

        [Fact]
        public void OperationPanelSteersTheLiveCamera()
        {
            using (ConsoleSession session = Start())
            {
                session.ClickCamera("Parking");
                _devices.Log("capability", true);

                Pad(session, 60, 5);                                        // the pad's up arrow
                Pad(session, 30, 30);                                       // inside its circle: speed by position, then stop
                session.Click("picPlusZoom_MouseDown");
                session.Click("picZoom_MouseUp");
                session.Click("picMinusZoom_MouseDown");
                session.Click("picZoom_MouseUp");
                session.Click("picNearFocus_MouseDown");
                session.Click("picFocus_MouseUp");
                session.Click("picAutoFocus_MouseClick");
                Select(session, "cboAuto", 0);                              // auto track
                session.Click("picStartAuto_MouseClick");
                Select(session, "cboAuto", 4);                              // patrol 1
                session.Click("picStartAuto_MouseClick");
                session.Click("picEndAuto_MouseClick");
                Select(session, "cboPreset", 3);
                List<string> asked = ModalSteps.Run(DialogResult.OK, () => session.Click("picRegistrationPreset_MouseClick"));
                session.Click("picSetPreset_MouseClick");
                session.Click("picOpenAux_MouseClick");
                session.Click("picCloseAux_MouseClick");
                session.Invoke("uiaImageArea_AreaPanTiltClick", null, ImageClick(75, 25));
                // A drag over the whole picture asks for the whole frame (640 x 480).
                Control video = (Control)session.Video(0);
                ImageAreaUC.DragAndZoomInfo drag = new ImageAreaUC.DragAndZoomInfo();
                drag.ex = video.Width;
                drag.ey = video.Height;
                session.Invoke("uiaImageArea_DragAndZoom", drag);

                Assert.Single(asked);
                Assert.Equal(new[]
                {
                    "camctrl pan=0 tilt=-4", "camctrl pan=-16 tilt=-16", "camctrl pan=0 tilt=0",
                    "camctrl zoom=up", "camctrl zoom=down", "camctrl focus=-3", "camctrl focus=on",
                    "camctrl auto=attrack", "camctrl auto=patrol", "camctrl auto=off",
                    "preset entry=3", "preset move=3", "camctrl aux=no", "camctrl aux=nc",
                    "centering x=480 y=120 width=640", "dragzoom sx=0 sy=0 ex=640 ey=480 width=640",
                }, _devices.Log("capability"));

                // The brightness buttons steer the iris of a camera that has one; another family's zoom.
                session.ClickCamera("Lobby");
                _devices.Log("selvibex", true);
                session.Click("picUpLuminosity_MouseDown");
                session.Click("picLuminosity_MouseUp");
                session.Click("picDownLuminosity_MouseDown");
                session.Click("picLuminosity_MouseUp");
                session.Click("picPlusZoom_MouseDown");
                session.Click("picZoom_MouseUp");
                Assert.Equal(new[] { "iris IRIS=2", "iris IRIS=-2", "zoom ZOOM=3" }, _devices.Log("selvibex"));
            }
        }

        [Fact]
        public void ElectronicZoomHoldsBackTheImageClicksThatMoveTheCamera()
        {
            using (ConsoleSession session = Start())
            {
                session.ClickCamera("Parking");
                ImageAreaUC.DragAndZoomInfo drag = new ImageAreaUC.DragAndZoomInfo();
                drag.ex = drag.ey = 50;
                MouseEventArgs wheel = new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120);

                // At 4x the picture is magnified in the console: clicks, the wheel and drags do not move the camera.
                session.Click("cmnElectronicZoom4_Click");
                Assert.Equal(ElectronicZoomValue.FourTimes, session.Video(0).ElectronicZoom);
                _devices.Log("capability", true);
                session.Invoke("uiaImageArea_AreaPanTiltClick", null, ImageClick(75, 25));
                session.Invoke("uiaImageArea_AreaMouseWheel", null, wheel);
                session.Invoke("uiaImageArea_DragAndZoom", drag);
                Assert.Empty(_devices.Log("capability"));

                // Back at 1x the wheel zooms the camera again.
                session.Click("cmnElectronicZoom1_Click");
                Assert.Equal(ElectronicZoomValue.OneTimes, session.Video(0).ElectronicZoom);
                session.Invoke("uiaImageArea_AreaMouseWheel", null, wheel);
                Assert.Equal(new[] { "camctrl zoom=up" }, _devices.Log("capability"));
            }
        }
    }
}

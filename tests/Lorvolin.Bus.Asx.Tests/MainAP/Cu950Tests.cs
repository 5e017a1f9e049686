using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// The CU-950 controller: the test connects to the console's controller listener (Cu950_Port)
    /// as the controller would and sends key and joystick frames; Cu950ControllerEventManager turns them into
    /// the main form's camera handlers, whose commands the stand-in cameras record.
    /// </summary>
    [Collection("Devices")]
    public class Cu950Tests
    {
        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public Cu950Tests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        /// <summary>Sends one STX..ETX frame and lets the console handle it.</summary>
        private static void Send(TcpClient controller, string frame)
        {
            byte[] data = Encoding.ASCII.GetBytes("\x02" + frame + "\x03");
            controller.GetStream().Write(data, 0, data.Length);
            ConsoleSession.Pump(500);
        }

        /// <summary>The camera the selected image area shows.</summary>
        private static string Shown(ConsoleSession session)
        {
            return session.Field<ImageAreaUC>("uiaImageArea").SelectAreaInfo.cameraName;
        }

        /// <summary>The setup tool's controller numbers: camera name, number.</summary>
        private static void NumberCameras(Dictionary<string, int> numbers)
        {
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                Collection<ControllerCameraNumberSettingModel> cameras;
                setting.GetControllerCamera(out cameras);
                foreach (ControllerCameraNumberSettingModel camera in cameras)
                {
                    camera.ControllerCameraId = numbers[camera.CameraName];
                }
                Assert.Equal(RetValue.Normal, setting.UpdateControllerCamera(cameras));
            }
        }

        [Fact]
        public void KeysAndJoystickSteerTheCameraTheirNumberSelects()
        {
            _database.ResetDatabase();
            using (ConsoleSession session = new ConsoleSession(() =>
            {
                ConsoleSession.RegisterCamera("Parking", "IND_CAPABILITY_CAMERA", "CAM-CP1", _devices.Port("capability"));
                ConsoleSession.RegisterCamera("Lobby", "IND_SELVIBEX", "CAM-SB1", _devices.Port("selvibex"));
                NumberCameras(new Dictionary<string, int> { { "Parking", 1 }, { "Lobby", 2 } });
            }))
            {
                // An area clicked before the controller connects: its first key still counts.
                session.ClickCamera("Lobby");
                using (TcpClient controller = new TcpClient("127.0.0.1", ConstantManager.Instance.GetAsInt("Cu950_Port")))
                {
                    // Camera number 1 goes live, then the joystick and the keys steer it.
                    Send(controller, "P,10,1,0,0");
                    Assert.Equal("Parking", Shown(session));
                    _devices.Log("capability", true);
                    Send(controller, "J,20,-10,0,0");
                    Send(controller, "J,0,0,0,0");
                    session.Field<ComboBox>("cboAuto").SelectedIndex = 1;      // the panel's auto mode: auto pan
                    Send(controller, "P,40,0,0,0");                             // auto start
                    Send(controller, "P,41,0,0,0");                             // auto end
                    Send(controller, "D,45,0,0,0");                             // focus near, held ...
                    Send(controller, "U,45,0,0,0");                             // ... and let go
                    Send(controller, "P,48,0,0,0");                             // aux 1
                    List<string> asked = ModalSteps.Run(DialogResult.OK, () => Send(controller, "P,52,7,0,0"));
                    Send(controller, "P,51,7,0,0");                             // preset 7 registered, then called
                    Assert.Single(asked);
                    Assert.Equal(new[]
                    {
                        "direct scale=256 pan=130 tilt=-107 zoom=0", "direct scale=256 pan=0 tilt=0 zoom=0",
                        "camctrl auto=atpan", "camctrl auto=off", "camctrl focus=-3", "camctrl aux=no",
                        "preset entry=7", "preset move=7",
                    }, _devices.Log("capability"));

                    // Camera number 2 takes over the keys.
                    Send(controller, "P,10,2,0,0");
                    _devices.Log("selvibex", true);
                    Send(controller, "D,43,0,0,0");                             // brightness up
                    Send(controller, "U,43,0,0,0");
                    Assert.Equal(new[] { "iris IRIS=2" }, _devices.Log("selvibex"));

                    // The jog dial steps through the camera numbers: on from the last to the first, and back.
                    Send(controller, "P,30,0,0,0");
                    Assert.Equal("Parking", Shown(session));
                    Send(controller, "P,31,0,0,0");
                    Assert.Equal("Lobby", Shown(session));
                }
            }
        }

        [Fact]
        public void WhileAnotherProgramIsActiveOnlyTheSticksReturnStopsTheCamera()
        {
            _database.ResetDatabase();
            using (ConsoleSession session = new ConsoleSession(() =>
                ConsoleSession.RegisterCamera("Parking", "IND_CAPABILITY_CAMERA", "CAM-CP1", _devices.Port("capability"))))
            using (TcpClient controller = new TcpClient("127.0.0.1", ConstantManager.Instance.GetAsInt("Cu950_Port")))
            {
                session.ClickCamera("Parking");
                ConsoleSession.MakeActive(null);
                _devices.Log("capability", true);
                Send(controller, "J,20,-10,0,0");
                Send(controller, "P,42,0,0,0");
                Send(controller, "J,0,0,0,0");
                Assert.Equal(new[] { "direct scale=256 pan=0 tilt=0 zoom=0" }, _devices.Log("capability"));
            }
        }
    }
}

using ActiveXStandIn;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Video
{
    /// <summary>
    /// The drivers' live command starts the video control with the address and stream of the
    /// equipment rows: the device logs on to its stand-in (stubs/Devices), and the control that a
    /// form holds is told where to pull the stream from and is live.
    /// </summary>
    [Collection("Devices")]
    public class LiveCommandTests
    {
        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public LiveCommandTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        /// <summary>The device and its camera on channel 1 (H.264, stream 1, shown from the device) as the setup tool stores them; the administrator logged on; EquipmentManager loaded.</summary>
        private EquipmentManager Load(int equipmentId, int cameraId, string catalogName, int type, string device)
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(equipmentId, catalogName, catalogName, type, _devices.Port(device), 21);
            DeviceRows.AddCamera(cameraId, equipmentId, 1, catalogName, catalogName, _devices.Port(device), 1, 3);
            DeviceRows.AddKey(equipmentId, catalogName, cameraId, 1);
            DeviceRows.LogOnUser();
            EquipmentManager manager = EquipmentManager.Instance;
            manager.Load();
            manager.Equipments[equipmentId].AfterLogOn(0);
            return manager;
        }

        [Fact]
        public void LiveOnACameraStartsTheControlWithTheCamerasAddressAndStream()
        {
            // The fixed camera of the device stand-in, user admin/admin (its settings, as the access level's).
            const int equipmentId = 9;
            const int cameraId = 1009;
            try
            {
                EquipmentManager manager = Load(equipmentId, cameraId, "IND_FIXED_CAMERA", 2, "fixed");
                WebMediaActiveX control = (WebMediaActiveX)manager.NewVideoActiveX(equipmentId, cameraId, "NW");
                VideoControlFormTests.ShowInForm(control, delegate
                {
                    ILive live = (ILive)manager.QueryCommand(equipmentId, "Live", null).Command;
                    live.StartLive(new IVideoActiveX[] { control }, 1);

                    WebMediaControl webMedia = VideoControlFormTests.WebMediaOf(control);
                    Assert.Equal(VideoState.Live, webMedia.State);
                    Assert.Equal(_devices.Port("fixed"), control.HttpPort);
                    Assert.Equal(2, control.ImageFormat);
                    Assert.StartsWith("http://127.0.0.1/cgi-bin/h264?connect=start", control.H264StartUrl);
                    Assert.EndsWith("&stream=1", control.H264StartUrl);
                    Assert.Equal("admin", webMedia.UserName);
                });
            }
            finally
            {
                PermissionController.Instance.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void LiveOnAnNd400RecorderStartsTheControlWithTheRecordersAddressAndChannel()
        {
            // The ND400 recorder of the device stand-in, user admin/admin; its camera on channel 1
            // shown from the recorder.
            const int equipmentId = 1;
            const int cameraId = 1001;
            try
            {
                EquipmentManager manager = Load(equipmentId, cameraId, "ND400", 0, "nd400");
                WebMediaActiveX control = (WebMediaActiveX)manager.NewVideoActiveX(equipmentId, cameraId, "NW");
                VideoControlFormTests.ShowInForm(control, delegate
                {
                    ILive live = (ILive)manager.QueryCommand(equipmentId, "Live", null).Command;
                    live.StartLive(new IVideoActiveX[] { control }, 1);

                    Assert.Equal(VideoState.Live, VideoControlFormTests.WebMediaOf(control).State);
                    Assert.Equal(_devices.Port("nd400"), control.HttpPort);
                    Assert.StartsWith("http://127.0.0.1/cgi-bin/push.cgi?UID=", control.H264StartUrl);
                    Assert.EndsWith("&CAM=1&CMD=START&COMP=H264", control.H264StartUrl);
                });
            }
            finally
            {
                // Log the recorder off so its status polling stops with the test.
                Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder recorder =
                    EquipmentManager.Instance.Equipments.ContainsKey(equipmentId) ? EquipmentManager.Instance.Equipments[equipmentId] as Lorvolin.Bus.Asx.Logic.Equipments.Common.ExistingRecorder : null;
                if (recorder != null)
                {
                    recorder.RecorderLogOff(NetworkErrorStatus.Normal);
                }
                PermissionController.Instance.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
            }
        }
    }
}

using System.Collections.ObjectModel;
using System.Data.SqlClient;
using ActiveXStandIn;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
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
    [Collection("Database")]
    public class LiveCommandTests : IClassFixture<DeviceStandInFixture>
    {
        private readonly SqlServerFixture _database;

        public LiveCommandTests(SqlServerFixture database)
        {
            _database = database;
        }

        /// <summary>Hands over the account rows of one user with the devices' user and password.</summary>
        private class UserRows : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();

            public UserRows(string equipmentUser, string equipmentPassword)
            {
                _data.T_MUSER.Rows.Add(1, "operator1", "", 1, 2, 3);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, equipmentUser, equipmentPassword);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MCAMERA_PART.Rows.Add(3, null, false, false);
            }

            public bool LoadData() { return true; }
            public bool SaveData() { return false; }
            public AccountDataSet AccountData { get { return _data; } }
        }

        [Fact]
        public void LiveOnACameraStartsTheControlWithTheCamerasAddressAndStream()
        {
            // The fixed camera of the device stand-in: 127.0.0.1:18012, user admin/admin,
            // registered with H.264 (COMPRESS_TYPE 3) on stream 1 (STREAM_TYPE 2).
            const int equipmentId = 9;
            const int cameraId = 1009;
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            PermissionController permission = PermissionController.Instance;
            permission.LoadUserInfo(new UserRows("admin", "admin"));
            try
            {
                using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
                {
                    connection.Open();
                    Execute(connection, "INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO) " +
                        "VALUES (@id, 'Fixed', 2, '127.0.0.1', 18012, 21, 'IND_FIXED_CAMERA', 'IND_FIXED_CAMERA', '1.00')", equipmentId, cameraId);
                    Execute(connection, "INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE) " +
                        "VALUES (@camera, @id, 'Fixed', 1, 1, 'IND_FIXED_CAMERA', 'IND_FIXED_CAMERA', '1.00', '127.0.0.1', 18012, 1, 'admin', '', 1, 3, 2, 3, 15)", equipmentId, cameraId);
                }
                Collection<CameraKey> cameras = new Collection<CameraKey>();
                cameras.Add(new CameraKey(cameraId, 1, false, 0));
                EquipmentManager.AddEquipmentKey(new EquipmentKey(equipmentId, "IND_FIXED_CAMERA", "1.00", null, cameras));
                EquipmentManager manager = EquipmentManager.Instance;
                manager.Load();
                manager.Equipments[equipmentId].AfterLogOn(0);

                WebMediaActiveX control = (WebMediaActiveX)manager.NewVideoActiveX(equipmentId, cameraId, "NW");
                VideoControlFormTests.ShowInForm(control, delegate
                {
                    ILive live = (ILive)manager.QueryCommand(equipmentId, "Live", null).Command;
                    live.StartLive(new IVideoActiveX[] { control }, 1);

                    WebMediaControl webMedia = VideoControlFormTests.WebMediaOf(control);
                    Assert.Equal(VideoState.Live, webMedia.State);
                    Assert.Equal(18012, control.HttpPort);
                    Assert.Equal(2, control.ImageFormat);
                    Assert.StartsWith("http://127.0.0.1/cgi-bin/h264?connect=start", control.H264StartUrl);
                    Assert.EndsWith("&stream=1", control.H264StartUrl);
                    Assert.Equal("admin", webMedia.UserName);
                });
            }
            finally
            {
                permission.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void LiveOnAnNd400RecorderStartsTheControlWithTheRecordersAddressAndChannel()
        {
            // The ND400 recorder of the device stand-in: 127.0.0.1:18001 (FTP 18021), user
            // admin/admin; its camera on channel 1 shown from the recorder (GET_TARGET 1) in H.264
            // (COMPRESS_TYPE 3).
            const int equipmentId = 1;
            const int cameraId = 1001;
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            PermissionController permission = PermissionController.Instance;
            permission.LoadUserInfo(new UserRows("admin", "admin"));
            try
            {
                using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
                {
                    connection.Open();
                    Execute(connection, "INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO) " +
                        "VALUES (@id, 'ND400', 0, '127.0.0.1', 18001, 18021, 'ND400', 'ND400', '1.00')", equipmentId, cameraId);
                    Execute(connection, "INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE) " +
                        "VALUES (@camera, @id, 'Entrance', 1, 1, 'ND400', 'ND400', '1.00', '127.0.0.1', 18011, 1, 'admin', '', 1, 3, 2, 3, 15)", equipmentId, cameraId);
                }
                Collection<CameraKey> cameras = new Collection<CameraKey>();
                cameras.Add(new CameraKey(cameraId, 1, false, 0));
                EquipmentManager.AddEquipmentKey(new EquipmentKey(equipmentId, "ND400", "1.00", null, cameras));
                EquipmentManager manager = EquipmentManager.Instance;
                manager.Load();
                manager.Equipments[equipmentId].AfterLogOn(0);

                WebMediaActiveX control = (WebMediaActiveX)manager.NewVideoActiveX(equipmentId, cameraId, "NW");
                VideoControlFormTests.ShowInForm(control, delegate
                {
                    ILive live = (ILive)manager.QueryCommand(equipmentId, "Live", null).Command;
                    live.StartLive(new IVideoActiveX[] { control }, 1);

                    Assert.Equal(VideoState.Live, VideoControlFormTests.WebMediaOf(control).State);
                    Assert.Equal(18001, control.HttpPort);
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
                permission.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        private static void Execute(SqlConnection connection, string sql, int equipmentId, int cameraId)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", equipmentId);
                command.Parameters.AddWithValue("@camera", cameraId);
                command.ExecuteNonQuery();
            }
        }
    }
}

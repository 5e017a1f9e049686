using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;
using CapabilityCamera = Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera;
using FixedCamera = Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera;
using Np1000 = Lorvolin.Bus.Asx.Logic.Equipments.Np1000;
using Nt304 = Lorvolin.Bus.Asx.Logic.Equipments.Nt304;
using SelviBex = Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;

namespace Lorvolin.Bus.Asx.Tests.Equipments
{
    /// <summary>
    /// The jobs of the camera families against the device stand-in: the cameras sit on a recorder
    /// (RT416) and deliver themselves, so each component reads its address and credentials from
    /// its T_MCAMERA row, logs on and is steered.
    /// </summary>
    [Collection("Devices")]
    public class CameraDeviceTests
    {
        /// <summary>
        /// The camera ids are used both as CAMERA_ID in T_MCAMERA and as the keys looked up in
        /// manager.Equipments, so each one must stay distinct from the others and from RecorderId.
        /// </summary>
        private const int RecorderId = 6;
        private const int FixedId = 3001;
        private const int Np1000Id = 3002;
        private const int CapabilityId = 3003;
        private const int SelviBexId = 3004;
        private const int SecondNp1000Id = 3005;
        /// <summary>
        /// The same version string goes into each camera row's VERSION_NO and into every
        /// EquipmentKey built in Load.
        /// </summary>
        private const string Version = "1.00";

        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public CameraDeviceTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        [Fact]
        public void EachCameraFamilyLogsOnWithTheCredentialsOfItsRow()
        {
            Load();
            try
            {
                EquipmentManager manager = EquipmentManager.Instance;

                // Each family's block calls Log with true before its own LogOn and reads the log
                // after it, so the line it checks comes from that camera's log-on.
                _devices.Log("fixed", true);
                // The cast to the concrete component class throws InvalidCastException if
                // EquipmentManager built a different class for this row.
                FixedCamera.FixedCameraComponent fixedCamera = (FixedCamera.FixedCameraComponent)manager.Equipments[FixedId];
                fixedCamera.LogOn();
                Assert.Equal(FixedCamera.LogOnResult.Ok, fixedCamera.LogOnInfo.Result);
                Assert.False(string.IsNullOrEmpty(fixedCamera.LogOnInfo.Uid));
                Assert.Contains(_devices.Log("fixed"), line => line.StartsWith("getuid"));

                _devices.Log("np1000", true);
                Np1000.Np1000Component np1000 = (Np1000.Np1000Component)manager.Equipments[Np1000Id];
                np1000.LogOn();
                Assert.Equal(Np1000.LogOnResult.Ok, np1000.LogOnInfo.Result);
                Assert.False(string.IsNullOrEmpty(np1000.LogOnInfo.Uid));
                Assert.Contains(_devices.Log("np1000"), line => line.StartsWith("getuid"));

                _devices.Log("capability", true);
                CapabilityCamera.CapabilityCameraComponent capability = (CapabilityCamera.CapabilityCameraComponent)manager.Equipments[CapabilityId];
                capability.LogOn();
                Assert.Equal(CapabilityCamera.LogOnResult.Ok, capability.LogOnInfo.Result);
                Assert.False(string.IsNullOrEmpty(capability.LogOnInfo.Uid));
                Assert.Contains(_devices.Log("capability"), line => line.StartsWith("getuid"));

                _devices.Log("selvibex", true);
                SelviBex.SelviBexComponent selviBex = (SelviBex.SelviBexComponent)manager.Equipments[SelviBexId];
                // SelviBex logs on through CameraLogOn rather than LogOn, and the line its device
                // writes starts with uidutil UTIL=GET instead of getuid.
                selviBex.CameraLogOn();
                Assert.Equal(SelviBex.LogOnResult.Ok, selviBex.LogOnInfo.Result);
                Assert.False(string.IsNullOrEmpty(selviBex.LogOnInfo.Uid));
                Assert.Contains(_devices.Log("selvibex"), line => line.StartsWith("uidutil UTIL=GET"));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void EncoderLogsOnEachChannelWithTheAccessLevelsCredentials()
        {
            // Instead of calling Load, this test builds its own rows: one NT304 encoder of
            // equipment type 1 with two cameras on channels 1 and 2, all on the same nt304 port.
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            try
            {
                const int encoderId = 7;
                DeviceRows.AddEquipment(encoderId, "NT304", "NT304", 1, _devices.Port("nt304"), 21);
                DeviceRows.AddCamera(1071, encoderId, 1, "NT304", "NT304", _devices.Port("nt304"), 1);
                DeviceRows.AddCamera(1072, encoderId, 2, "NT304", "NT304", _devices.Port("nt304"), 1);
                // The key pairs each camera id with its channel, 1071 with 1 and 1072 with 2,
                // which is why EncoderChDictionary is expected to hold two entries.
                DeviceRows.AddKey(encoderId, "NT304", 1071, 1, 1072, 2);
                DeviceRows.LogOnUser();
                EquipmentManager.Instance.Load();
                Nt304.Nt304Component encoder = (Nt304.Nt304Component)EquipmentManager.Instance.Equipments[encoderId];
                // A stand-alone device takes the log-on id of the user's equipment access level.
                encoder.AfterLogOn(30);
                // The log is started only after AfterLogOn, so the lines checked below come from
                // the per-channel log-ons alone.
                _devices.Log("nt304", true);

                Assert.Equal(2, encoder.EncoderChDictionary.Count);
                foreach (Nt304.EncoderChInfo channel in encoder.EncoderChDictionary.Values)
                {
                    // Each channel logs on separately and keeps its own LogOnInfo, so the result
                    // and the UID are checked once per channel.
                    encoder.LogOn(channel);
                    Assert.Equal(Nt304.LogOnResult.Ok, channel.LogOnInfo.Result);
                    Assert.False(string.IsNullOrEmpty(channel.LogOnInfo.Uid));
                }
                string[] log = _devices.Log("nt304");
                Assert.Contains(log, line => line.StartsWith("getuid") && line.Contains("ch=1"));
                Assert.Contains(log, line => line.StartsWith("getuid") && line.Contains("ch=2"));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void PanTiltCommandMovesTheCamera()
        {
            // The Np1000 family's own command class (the capability camera's: MainAP.CameraControlTests).
            Load();
            try
            {
                _devices.Log("np1000", true);
                // The status is checked for Ok before Command is cast to ICameraPanTilt; any other
                // status would leave nothing usable to cast.
                CommandInfo info = EquipmentManager.Instance.QueryCommand(Np1000Id, "CameraPanTilt", null);
                Assert.Equal(CommandStatus.Ok, info.CommandStatus);
                ICameraPanTilt panTilt = (ICameraPanTilt)info.Command;
                // The test expects this Left move at speed 1, followed by End, to show up in the
                // log as pan=-4 with tilt=0.
                panTilt.Left(1, null);
                panTilt.End(1, null);

                string[] log = _devices.Log("np1000");
                Assert.Contains(log, line => line.Contains("pan=-4") && line.Contains("tilt=0"));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void EndingTheMoveOfOneCameraLeavesTheHeldMoveOfAnotherRunning()
        {
            Load();
            try
            {
                // There are two separate Np1000 components, each with its own command object, but
                // both rows point at the np1000 port, so one log holds the requests of both
                // cameras.
                ICameraPanTilt first = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(Np1000Id, "CameraPanTilt", null).Command;
                ICameraPanTilt second = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(SecondNp1000Id, "CameraPanTilt", null).Command;
                first.Left(1, null);
                second.Right(1, null);
                // Only the first camera is ended, and only after both moves have started, so any
                // pan=4 line logged afterwards can come only from the second camera's Right move
                // still being held.
                first.End(1, null);
                // The log starts after the first End, and 2500 ms leaves room for at least two of
                // the once-a-second resends.
                _devices.Log("np1000", true);
                // The held move is resent once a second until its own End.
                Thread.Sleep(2500);
                string[] log = _devices.Log("np1000");
                // The second move is ended only after the log has been read, so it stays held for
                // the whole window.
                second.End(1, null);

                Assert.Contains(log, line => line.Contains("pan=4") && line.Contains("tilt=0"));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        [Fact]
        public void DragAndZoomLeavesTheHeldMoveAlone()
        {
            Load();
            try
            {
                ICameraPanTilt panTilt = (ICameraPanTilt)EquipmentManager.Instance.QueryCommand(CapabilityId, "CameraPanTilt", null).Command;
                panTilt.Left(1, null);
                // DragAndZoom is sent while the Left move is held; the assertion then expects the
                // held move's camctrl line to keep arriving afterwards.
                panTilt.DragAndZoom(1, 10, 20, 30, 40);
                _devices.Log("capability", true);
                // At one resend a second, 1500 ms covers at least one resend of the held move.
                Thread.Sleep(1500);
                string[] log = _devices.Log("capability");
                panTilt.End(1, null);

                Assert.Contains("camctrl pan=-4 tilt=0", log);
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        /// <summary>
        /// The recorder and the five cameras (two Np1000) as the setup tool stores them, pointing at the
        /// stand-in's cameras, and the keys AsLogicMain makes from them; then EquipmentManager loads.
        /// </summary>
        private void Load()
        {
            // Resetting the rows and the keys first means each test starts from the same state,
            // whichever test ran before it.
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            DeviceRows.AddEquipment(RecorderId, "RT416", "RT416", 0, 80, 21);
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            {
                connection.Open();
                InsertCamera(connection, FixedId, 1, "FIXED_CAMERA", "CAM-FX1", "fixed");
                InsertCamera(connection, Np1000Id, 2, "NS202A", "CAM-PT1", "np1000");
                InsertCamera(connection, CapabilityId, 3, "CAPABILITY_CAMERA", "CAM-CP1", "capability");
                InsertCamera(connection, SelviBexId, 4, "SELVIBEX", "CAM-SB1", "selvibex");
                // The second Np1000 reuses the np1000 device and the CAM-PT1 display name but has
                // its own id and channel 5.
                InsertCamera(connection, SecondNp1000Id, 5, "NS202A", "CAM-PT1", "np1000");
            }

            // Each CameraKey ties a camera id to the same channel written as CHANNEL_ID above, and
            // the recorder's key carries all five.
            Collection<CameraKey> cameras = new Collection<CameraKey>();
            cameras.Add(new CameraKey(FixedId, 1, true, 0));
            cameras.Add(new CameraKey(Np1000Id, 2, true, 0));
            cameras.Add(new CameraKey(CapabilityId, 3, true, 0));
            cameras.Add(new CameraKey(SelviBexId, 4, true, 0));
            cameras.Add(new CameraKey(SecondNp1000Id, 5, true, 0));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(RecorderId, "RT416", Version, null, cameras));
            // Each camera also gets its own key with no camera list, and the tests fetch each of
            // these components by camera id.
            EquipmentManager.AddEquipmentKey(new EquipmentKey(FixedId, "FIXED_CAMERA", Version, null, null));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(Np1000Id, "NS202A", Version, null, null));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(CapabilityId, "CAPABILITY_CAMERA", Version, null, null));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(SelviBexId, "SELVIBEX", Version, null, null));
            EquipmentManager.AddEquipmentKey(new EquipmentKey(SecondNp1000Id, "NS202A", Version, null, null));
            // Both managers load from the rows and keys written above, so they run last.
            CapabilityInfoManager.Instance.Load();
            EquipmentManager.Instance.Load();
        }

        /// <summary>
        /// A camera on the recorder that delivers itself (GET_TARGET 2), JPEG (the FTP_PORT_NO column
        /// holds the compression of such a camera); the password is stored encrypted as the setup tool stores it.
        /// </summary>
        private void InsertCamera(SqlConnection connection, int cameraId, int channel, string catalogName, string dispCatalogName, string device)
        {
            string password;
            // The device's plain password from the fixture settings comes back encrypted through
            // the out parameter and fills @password below.
            DBCommon.StringToTDes(_devices.Setting(device, "password"), out password);
            using (SqlCommand command = new SqlCommand(
                "INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE) " +
                "VALUES (@id, @recorder, @name, @channel, @channel, @catalog, @disp, @version, '127.0.0.1', @port, 1, @user, @password, 2, 1, 0, 0, 15)", connection))
            {
                command.Parameters.AddWithValue("@id", cameraId);
                command.Parameters.AddWithValue("@recorder", RecorderId);
                command.Parameters.AddWithValue("@name", "Camera" + cameraId);
                // Passing a short makes AddWithValue type the parameter as a 16-bit SmallInt
                // instead of an int.
                command.Parameters.AddWithValue("@channel", (short)channel);
                command.Parameters.AddWithValue("@catalog", catalogName);
                command.Parameters.AddWithValue("@disp", dispCatalogName);
                command.Parameters.AddWithValue("@version", Version);
                command.Parameters.AddWithValue("@port", _devices.Port(device));
                command.Parameters.AddWithValue("@user", _devices.Setting(device, "user"));
                command.Parameters.AddWithValue("@password", password);
                command.ExecuteNonQuery();
            }
        }
    }
}

using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Rt416;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Video
{
    /// <summary>
    /// The Rt416 recorder logs on through its controller SDK (stubs/ActiveX, recorder 127.0.0.1:18031
    /// of Rt416Recorder.xml) with the address of its equipment row and the equipment password of the
    /// logged-on user.
    /// </summary>
    [Collection("Database")]
    public class Rt416LogOnTests
    {
        private const int RecorderId = 6;

        private readonly SqlServerFixture _database;

        public Rt416LogOnTests(SqlServerFixture database)
        {
            _database = database;
        }

        /// <summary>Hands over the account rows of one user whose equipment password is the given one.</summary>
        private class UserRows : IAccountDataProvider
        {
            private readonly AccountDataSet _data = new AccountDataSet();

            public UserRows(string equipmentPassword)
            {
                _data.T_MUSER.Rows.Add(1, "operator1", "", 1, 2, 3);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", equipmentPassword);
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MCAMERA_PART.Rows.Add(3, null, false, false);
            }

            public bool LoadData() { return true; }
            public bool SaveData() { return false; }
            public AccountDataSet AccountData { get { return _data; } }
        }

        [Fact]
        public void Rt416RecorderLogsOnWithItsPasswordAndIsRejectedWithAnother()
        {
            Assert.Equal(LogOnResult.OK, LogOn("rt416pass"));
            Assert.Equal(LogOnResult.PasswordRejected, LogOn("wrong"));
        }

        /// <summary>Loads the recorder as the program does after the user's logon, and logs it on.</summary>
        private LogOnResult LogOn(string equipmentPassword)
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            PermissionController permission = PermissionController.Instance;
            permission.LoadUserInfo(new UserRows(equipmentPassword));
            try
            {
                Collection<CameraKey> cameras = new Collection<CameraKey>();
                using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
                {
                    connection.Open();
                    Execute(connection, "INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO) " +
                        "VALUES (@id, 'RT416', 0, '127.0.0.1', 18031, 21, 'RT416', 'RT416', '1.00')", RecorderId, 0);
                    for (short channel = 1; channel <= 4; channel++)
                    {
                        Execute(connection, "INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE) " +
                            "VALUES (@camera, @id, 'Camera', @channel, @channel, 'RT416', 'RT416', '1.00', '127.0.0.1', 80, 1, 'admin', '', 1, 1, 2, 3, 15)", RecorderId, channel);
                        cameras.Add(new CameraKey(1000 + channel, channel, false, 0));
                    }
                }
                EquipmentManager.AddEquipmentKey(new EquipmentKey(RecorderId, "RT416", "1.00", null, cameras));
                EquipmentManager.Instance.Load();

                Rt416Component recorder = (Rt416Component)EquipmentManager.Instance.Equipments[RecorderId];
                recorder.AfterLogOn(0);
                LogOnResult result = recorder.RecorderLogOn(LogOnCondition.Normal);
                recorder.RecorderLogOff();
                return result;
            }
            finally
            {
                permission.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        private static void Execute(SqlConnection connection, string sql, int equipmentId, short channel)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("@id", equipmentId);
                command.Parameters.AddWithValue("@camera", 1000 + channel);
                command.Parameters.AddWithValue("@channel", channel);
                command.ExecuteNonQuery();
            }
        }
    }
}

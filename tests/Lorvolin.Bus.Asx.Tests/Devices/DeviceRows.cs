using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>
    /// Equipment rows pointing at the device stand-in, as the setup tool stores them, the keys
    /// AsLogicMain makes of them, and the user logged on as MainAP does (its equipment access level
    /// holds the log-on id and password the program uses for stand-alone devices and FTP).
    /// </summary>
    internal static class DeviceRows
    {
        public const string Version = "1.00";

        public static void AddEquipment(int id, string catalogName, string dispCatalogName, int type, int httpPort, int ftpPort)
        {
            Execute("INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, TIME_ZONE) " +
                "VALUES (@p0, @p1, @p2, '127.0.0.1', @p3, @p4, @p5, @p6, @p7, 540)",
                id, dispCatalogName, type, httpPort, ftpPort, catalogName, dispCatalogName, Version);
        }

        /// <param name="compressType">1 JPEG, 3 H.264</param>
        public static void AddCamera(int cameraId, int equipmentId, short channel, string catalogName, string dispCatalogName, int httpPort, int getTarget, int compressType = 1)
        {
            Execute("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE, TIME_ZONE) " +
                "VALUES (@p0, @p1, @p2, @p3, @p3, @p4, @p5, @p6, '127.0.0.1', @p7, 21, 'admin', @p8, @p9, @p10, 2, 3, 15, 540)",
                cameraId, equipmentId, "Camera" + cameraId, channel, catalogName, dispCatalogName, Version, httpPort, Encode("admin"), getTarget, compressType);
        }

        /// <summary>The key AsLogicMain hands to EquipmentManager for a device and its cameras (id, channel).</summary>
        public static void AddKey(int id, string catalogName, params int[] cameras)
        {
            Collection<CameraKey> keys = new Collection<CameraKey>();
            for (int i = 0; i + 1 < cameras.Length; i += 2)
            {
                keys.Add(new CameraKey(cameras[i], (short)cameras[i + 1], false, 540));
            }
            EquipmentManager.AddEquipmentKey(new EquipmentKey(id, catalogName, Version, null, keys));
        }

        /// <summary>An attribute of the Rt416 recorder of the controller SDK's stand-in (out/Rt416Recorder.xml), e.g. "port".</summary>
        public static string Rt416(string name)
        {
            XmlDocument settings = new XmlDocument();
            settings.Load(Path.Combine(TestPaths.OutDir, "Rt416Recorder.xml"));
            return ((XmlElement)settings.SelectSingleNode("/recorders/recorder")).GetAttribute(name);
        }

        /// <summary>Sets the equipment password of every access level (stored encrypted, as the setup tool stores it).</summary>
        public static void SetEquipmentPassword(string password)
        {
            Execute("UPDATE T_MEQUIP_ACC_LEVEL SET EQUIPMENT_LOG_PASS = @p0", Encode(password));
        }

        /// <summary>Logs on the administrator of a fresh database, as MainAP does.</summary>
        public static void LogOnUser()
        {
            using (LogOnUserInfoProvider user = new LogOnUserInfoProvider())
            {
                user.UserId = "admin";
                PermissionController.Instance.LoadUserInfo(user);
            }
        }

        private static string Encode(string text)
        {
            string encoded;
            DBCommon.StringToTDes(text, out encoded);
            return encoded;
        }

        private static void Execute(string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}

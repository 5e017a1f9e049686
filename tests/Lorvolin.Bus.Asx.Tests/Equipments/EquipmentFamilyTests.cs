using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Equipments
{
    /// <summary>
    /// Every device family of aplxml\Equipments.xml as the program meets it: the database rows the
    /// setup tool registers, the keys AsLogicMain hands to EquipmentManager, the component
    /// EquipmentManager creates from them and the command classes QueryCommand gives back.
    /// </summary>
    [Collection("Database")]
    public class EquipmentFamilyTests
    {
        /// <summary>The interface each command name stands for.</summary>
        private static readonly Dictionary<string, Type> Commands = new Dictionary<string, Type>
        {
            { "Live", typeof(ILive) }, { "Play", typeof(IPlay) }, { "EventSearch", typeof(ISearch) },
            { "VmdSearch", typeof(IVmdSearch) }, { "Download", typeof(IFtpDownload) }, { "Print", typeof(IPrint) },
            { "Record", typeof(IRecord) }, { "Text", typeof(IText) }, { "Status", typeof(IStatus) },
            { "SdBackup", typeof(ISdBackup) }, { "AlarmReset", typeof(IReset) }, { "ErrorReset", typeof(IReset) },
            { "CameraStatus", typeof(ICameraStatus) }, { "CameraPanTilt", typeof(ICameraPanTilt) },
            { "CameraZoom", typeof(ICameraZoom) }, { "CameraFocus", typeof(ICameraFocus) },
            { "CameraIris", typeof(ICameraIris) }, { "CameraAutoPan", typeof(ICameraAutoPan) },
            { "CameraAux", typeof(ICameraAux) }, { "CameraDirectCtrl", typeof(ICameraDirectCtrl) },
            { "CameraEntry", typeof(ICameraPresetEntry) }, { "CameraSet", typeof(ICameraPresetSet) },
            { "ForcedStop", typeof(IForcedStop) },
        };

        /// <summary>Id, catalog name, component class, family namespace of the commands (a recorder row each).</summary>
        private static readonly object[][] Recorders =
        {
            new object[] { 1, "ND400", "Nd400.Nd400Component", "Nd400" },
            new object[] { 2, "HD600", "Nd400.Nd400Component", "Nd400" },
            new object[] { 3, "NV200", "Nd400.Nd400Component", "Nd400" },
            new object[] { 4, "HD300", "Hd300.Hd300Component", "Hd300" },
            new object[] { 5, "ND300", "Nd400.Nd400Component", "Nd400" },
            new object[] { 6, "RT416", "Rt416.Rt416Component", "Rt416" },
        };

        /// <summary>Id, catalog name, component class, family namespace (an independent encoder or camera row each).</summary>
        private static readonly object[][] Independents =
        {
            new object[] { 7, "NT304", "Nt304.Nt304Component", "Nt304", 1 },
            new object[] { 8, "GXE500", "Nt304.Nt304Component", "Nt304", 1 },
            new object[] { 9, "IND_FIXED_CAMERA", "FixedCamera.FixedCameraComponent", "FixedCamera", 2 },
            new object[] { 10, "IND_NS202A", "Np1000.Np1000Component", "Np1000", 2 },
            new object[] { 11, "IND_NS950", "Np1000.Np1000Component", "Np1000", 2 },
            new object[] { 12, "IND_SELVIBEX", "SelviBex.SelviBexComponent", "SelviBex", 2 },
            new object[] { 13, "IND_NW474", "SelviBex.SelviBexComponent", "SelviBex", 2 },
            new object[] { 14, "IND_CAPABILITY_CAMERA", "CapabilityCamera.CapabilityCameraComponent", "CapabilityCamera", 2 },
        };

        /// <summary>Camera id, catalog name, component class, family namespace (cameras on the recorder 6 that deliver themselves).</summary>
        private static readonly object[][] CamerasOnRecorder =
        {
            new object[] { 2001, "FIXED_CAMERA", "FixedCamera.FixedCameraComponent", "FixedCamera" },
            new object[] { 2002, "NS202A", "Np1000.Np1000Component", "Np1000" },
            new object[] { 2003, "NS95x", "Np1000.Np1000Component", "Np1000" },
            new object[] { 2004, "SELVIBEX", "SelviBex.SelviBexComponent", "SelviBex" },
            new object[] { 2005, "NW474", "SelviBex.SelviBexComponent", "SelviBex" },
            new object[] { 2006, "CAPABILITY_CAMERA", "CapabilityCamera.CapabilityCameraComponent", "CapabilityCamera" },
        };

        private const string Version = "1.00";

        /// <summary>The recorder the cameras of CamerasOnRecorder are connected to.</summary>
        private const int CameraRecorderId = 6;

        private readonly SqlServerFixture _database;

        public EquipmentFamilyTests(SqlServerFixture database)
        {
            _database = database;
        }

        [Fact]
        public void EveryFamilyIsCreatedFromItsKeyAndHandsOutItsCommands()
        {
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            try
            {
                RegisterFamilies();
                EquipmentManager manager = EquipmentManager.Instance;
                manager.Load();

                List<object[]> all = new List<object[]>(Recorders);
                all.AddRange(Independents);
                all.AddRange(CamerasOnRecorder);
                foreach (object[] family in all)
                {
                    int id = (int)family[0];
                    string catalogName = (string)family[1];
                    IEquipment equipment = manager.Equipments[id];
                    Assert.Equal("Lorvolin.Bus.Asx.Logic.Equipments." + family[2], equipment.GetType().FullName);

                    EquipmentType type = manager.GetEquipmentType(catalogName, Version);
                    int commandCount = 0;
                    foreach (KeyValuePair<string, Type> command in Commands)
                    {
                        CommandInfo info = manager.QueryCommand(id, command.Key, null);
                        if (!type.ContainsCommandName(command.Key))
                        {
                            Assert.Equal(CommandStatus.NotImplemented, info.CommandStatus);
                            continue;
                        }
                        commandCount++;
                        Assert.Equal(CommandStatus.Ok, info.CommandStatus);
                        Assert.IsAssignableFrom(command.Value, info.Command);
                        string commandNamespace = info.Command.GetType().Namespace;
                        Assert.True(commandNamespace.EndsWith("." + family[3]) || commandNamespace.EndsWith(".Nd400") || commandNamespace.EndsWith(".Nd300"),
                            catalogName + " " + command.Key + ": " + info.Command.GetType().FullName);
                        // The command is made once per device, so its state lasts between queries.
                        Assert.Same(info.Command, manager.QueryCommand(id, command.Key, null).Command);
                    }
                    Assert.True(commandCount > 0, catalogName);
                    // The catalog reader the setup tool makes from the type alone.
                    if (type.ContainsTypeCommandName("CatalogInfo"))
                    {
                        Assert.IsAssignableFrom<ICatalogInfo>(type.NewTypeCommand("CatalogInfo"));
                    }
                    Assert.Equal(CommandStatus.NotImplemented, manager.QueryCommand(id, "NoSuchCommand", null).CommandStatus);
                }

                Assert.Equal("RT416", manager.GetInfo(6, "IconType", null));
                Assert.Equal("Encoder", manager.GetInfo(7, "Type", null));
                Assert.Equal("NS202A", manager.FindCatalogName("CAM-PT1", false));
                Assert.Equal("IND_NS202A", manager.FindCatalogName("CAM-PT1", true));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }

        /// <summary>
        /// The rows of every family as the setup tool stores them and the keys AsLogicMain makes from
        /// them: recorders and independent devices by their own id, cameras that deliver themselves
        /// (GET_TARGET 2) also by their camera id.
        /// </summary>
        private static void RegisterFamilies()
        {
            using (SqlConnection connection = new SqlConnection(DBConnection.GetConnectionString("Default")))
            {
                connection.Open();
                Collection<CameraKey> recorderOneCameras = new Collection<CameraKey>();
                foreach (object[] recorder in Recorders)
                {
                    int id = (int)recorder[0];
                    InsertEquipment(connection, id, (string)recorder[1], 0);
                    InsertCamera(connection, 1000 + id, id, 1, (string)recorder[1], 1);
                    Collection<CameraKey> cameras = new Collection<CameraKey>();
                    cameras.Add(new CameraKey(1000 + id, 1, false, 0));
                    if (id == CameraRecorderId)
                    {
                        short channel = 2;
                        foreach (object[] camera in CamerasOnRecorder)
                        {
                            InsertCamera(connection, (int)camera[0], CameraRecorderId, channel, (string)camera[1], 2);
                            cameras.Add(new CameraKey((int)camera[0], channel, true, 0));
                            channel++;
                        }
                        recorderOneCameras = cameras;
                        continue;
                    }
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(id, (string)recorder[1], Version, null, cameras));
                }
                foreach (object[] camera in CamerasOnRecorder)
                {
                    EquipmentManager.AddEquipmentKey(new EquipmentKey((int)camera[0], (string)camera[1], Version, null, null));
                }
                EquipmentManager.AddEquipmentKey(new EquipmentKey(CameraRecorderId, "RT416", Version, null, recorderOneCameras));

                foreach (object[] device in Independents)
                {
                    int id = (int)device[0];
                    InsertEquipment(connection, id, (string)device[1], (int)device[4]);
                    InsertCamera(connection, 1000 + id, id, 1, (string)device[1], 1);
                    Collection<CameraKey> cameras = new Collection<CameraKey>();
                    cameras.Add(new CameraKey(1000 + id, 1, false, 0));
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(id, (string)device[1], Version, null, cameras));
                }
            }
        }

        private static void InsertEquipment(SqlConnection connection, int id, string catalogName, int equipmentType)
        {
            using (SqlCommand command = new SqlCommand(
                "INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO) " +
                "VALUES (@id, @name, @type, '127.0.0.1', 80, 21, @catalog, @disp, @version)", connection))
            {
                command.Parameters.AddWithValue("@id", id);
                command.Parameters.AddWithValue("@name", catalogName.Length > 16 ? catalogName.Substring(0, 16) : catalogName);
                command.Parameters.AddWithValue("@type", equipmentType);
                command.Parameters.AddWithValue("@catalog", catalogName);
                command.Parameters.AddWithValue("@disp", catalogName == "IND_CAPABILITY_CAMERA" ? "CAM-CP1" : catalogName);
                command.Parameters.AddWithValue("@version", Version);
                command.ExecuteNonQuery();
            }
        }

        private static void InsertCamera(SqlConnection connection, int cameraId, int equipmentId, short channel, string catalogName, int getTarget)
        {
            using (SqlCommand command = new SqlCommand(
                "INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, ENC_CHANNEL_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, IP_ADDRESS, HTTP_PORT_NO, FTP_PORT_NO, CAMERA_LOG_ID, CAMERA_LOG_PASS, GET_TARGET, COMPRESS_TYPE, STREAM_TYPE, RESOLUTION_TYPE, FRAME_RATE) " +
                "VALUES (@id, @equipment, @name, @channel, @channel, @catalog, @disp, @version, '127.0.0.1', 80, 1, 'admin', '', @target, 1, 2, 3, 15)", connection))
            {
                command.Parameters.AddWithValue("@id", cameraId);
                command.Parameters.AddWithValue("@equipment", equipmentId);
                command.Parameters.AddWithValue("@name", "Camera" + cameraId);
                command.Parameters.AddWithValue("@channel", channel);
                command.Parameters.AddWithValue("@catalog", catalogName);
                command.Parameters.AddWithValue("@disp", catalogName == "CAPABILITY_CAMERA" ? "CAM-CP1" : catalogName);
                command.Parameters.AddWithValue("@version", Version);
                command.Parameters.AddWithValue("@target", getTarget);
                command.ExecuteNonQuery();
            }
        }
    }
}

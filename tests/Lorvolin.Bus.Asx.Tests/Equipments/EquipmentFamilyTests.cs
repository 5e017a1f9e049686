using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Equipments
{
    /// <summary>
    /// Each component class of aplxml\Equipments.xml as the program meets it: the database rows the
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

        /// <summary>
        /// Id, catalog name, component class, the family namespaces its commands come from (the
        /// ND400's text command is the Nd300's, the HD300 takes most of its commands from the
        /// Nd400), equipment type (0 recorder, 1 encoder, 2 independent camera): one row per
        /// component class (the other catalog names of a class differ only in the class names
        /// Equipments.xml gives).
        /// </summary>
        private static readonly object[][] Families =
        {
            new object[] { 1, "ND400", "Nd400.Nd400Component", "Nd400 Nd300", 0 },
            new object[] { 4, "HD300", "Hd300.Hd300Component", "Hd300 Nd400 Nd300", 0 },
            new object[] { 6, "RT416", "Rt416.Rt416Component", "Rt416", 0 },
            new object[] { 7, "NT304", "Nt304.Nt304Component", "Nt304", 1 },
            new object[] { 9, "IND_FIXED_CAMERA", "FixedCamera.FixedCameraComponent", "FixedCamera", 2 },
            new object[] { 10, "IND_NS202A", "Np1000.Np1000Component", "Np1000", 2 },
            new object[] { 12, "IND_SELVIBEX", "SelviBex.SelviBexComponent", "SelviBex", 2 },
            new object[] { 14, "IND_CAPABILITY_CAMERA", "CapabilityCamera.CapabilityCameraComponent", "CapabilityCamera", 2 },
        };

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
                // The rows as the setup tool stores them, a camera each, and the keys AsLogicMain makes from them.
                foreach (object[] family in Families)
                {
                    int id = (int)family[0];
                    string catalogName = (string)family[1];
                    DeviceRows.AddEquipment(id, catalogName, catalogName == "IND_CAPABILITY_CAMERA" ? "CAM-CP1" : catalogName, (int)family[4], 80, 21);
                    DeviceRows.AddCamera(1000 + id, id, 1, catalogName, catalogName, 80, 1);
                    DeviceRows.AddKey(id, catalogName, 1000 + id, 1);
                }
                EquipmentManager manager = EquipmentManager.Instance;
                manager.Load();

                foreach (object[] family in Families)
                {
                    int id = (int)family[0];
                    string catalogName = (string)family[1];
                    IEquipment equipment = manager.Equipments[id];
                    Assert.Equal("Lorvolin.Bus.Asx.Logic.Equipments." + family[2], equipment.GetType().FullName);

                    EquipmentType type = manager.GetEquipmentType(catalogName, DeviceRows.Version);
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
                        Assert.True(((string)family[3]).Split(' ').Any(name => commandNamespace == "Lorvolin.Bus.Asx.Logic.Equipments." + name),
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
    }
}

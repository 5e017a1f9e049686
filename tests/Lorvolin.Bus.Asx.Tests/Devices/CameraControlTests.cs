using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Devices
{
    /// <summary>
    /// A preset entry that the camera refuses (a number it does not have) comes back as refused,
    /// one it has as done (camera control itself: MainAP.CameraControlTests).
    /// </summary>
    [Collection("Devices")]
    public class CameraControlTests
    {
        private const int CameraEquipment = 10;

        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public CameraControlTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        [Fact]
        public void PresetEntryOfANumberTheCameraLacksIsRefused()
        {
            // Starts from a fresh database and an empty key list so rows and keys of other tests
            // do not reach Load.
            _database.ResetDatabase();
            EquipmentManager.ClearEquipmentKeyList();
            try
            {
                DeviceRows.AddEquipment(CameraEquipment, "IND_SELVIBEX", "CAM-SB1", 2, _devices.Port("selvibex"), 21);
                DeviceRows.AddCamera(1010, CameraEquipment, 1, "IND_SELVIBEX", "CAM-SB1", _devices.Port("selvibex"), 1);
                DeviceRows.AddKey(CameraEquipment, "IND_SELVIBEX", 1010, 1);
                DeviceRows.LogOnUser();
                EquipmentManager manager = EquipmentManager.Instance;
                manager.Load();
                manager.Equipments[CameraEquipment].AfterLogOn(30);
                // Clears the device's log so the later Contains check sees only what this test
                // sent.
                _devices.Log("selvibex", true);

                ICameraPresetEntry preset = (ICameraPresetEntry)manager.QueryCommand(CameraEquipment, "CameraEntry", null).Command;
                PresetEntryInfoCommon entry = (PresetEntryInfoCommon)preset.PresetEntry(1, 5, null);

                Assert.Equal(PresetEntryResult.OK, entry.Result);
                Assert.Contains("preset ENTRY=5", _devices.Log("selvibex"));
                Assert.Equal(PresetEntryResult.ComInvError, ((PresetEntryInfoCommon)preset.PresetEntry(1, 999, null)).Result);
            }
            finally
            {
                // Clears the static key list and the logged-on user so the shared singletons do
                // not carry this setup into other tests.
                EquipmentManager.ClearEquipmentKeyList();
                PermissionController.Instance.UnloadUserInfo();
            }
        }
    }
}

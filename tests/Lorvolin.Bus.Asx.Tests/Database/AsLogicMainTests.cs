using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>023 AsLogicMain: the console's start checks the service and loads equipment and cameras.</summary>
    [Collection("Database")]
    public class AsLogicMainTests
    {
        [Fact]
        public void InitializeRegistersTheEquipmentWithItsCamerasOnceTheServiceAnswers()
        {
            AsServicesProcess.Sql("INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, CATALOG_NAME, VERSION_NO) VALUES (9300, N'rec', 0, N'REC', N'1.00')");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, GET_TARGET) VALUES (9301, 9300, N'door', 1, 0)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID, GET_TARGET, CATALOG_NAME, VERSION_NO) VALUES (9302, 9300, N'yard', 2, 2, N'CAM', N'2.00')");
            EquipmentManager.ClearEquipmentKeyList();
            try
            {
                AsLogicMain logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);
                using (new AsServicesProcess(null))
                {
                    logicMain.Initialize();
                }

                Assert.Equal(2, EquipmentManager.GetChildCameraKeyCollection(9300).Count);
                Assert.Equal(9300, EquipmentManager.GetParentEquipmentId(9301));
                Assert.Equal(9302, EquipmentManager.GetCameraKeyFromChannel(9300, 2).CameraId);
                Assert.True(EquipmentManager.IsValidEquipmentId(9302));
                Assert.False(EquipmentManager.IsValidEquipmentId(9301));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }
    }
}

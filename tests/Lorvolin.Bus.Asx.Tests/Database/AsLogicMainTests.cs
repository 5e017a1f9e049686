using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.MainAP;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>AsLogicMain: the console's start checks the service and loads equipment and cameras.</summary>
    [Collection("Database")]
    public class AsLogicMainTests
    {
        private readonly SqlServerFixture _database;

        public AsLogicMainTests(SqlServerFixture database)
        {
            _database = database;
        }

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

        [Fact]
        public void InitializeStartsWithARecordersCameraSetToCameraDirectOnAFreshDatabase()
        {
            // The setup tool's logic: a recorder, then its first camera set to camera direct (the camera setting dialog's OK).
            _database.ResetDatabase();
            EquipmentModel recorder = ConsoleSession.RegisterRecorder("Store", "ND400", 1, 21, "Cam 1");
            CameraModel camera = recorder.CameraList[1];
            camera.GetTarget = 2;
            Assert.Equal(RetValue.OK, new EquipmentSetting().UpdateEquipmentInfo(recorder));
            EquipmentManager.ClearEquipmentKeyList();
            try
            {
                using (new AsServicesProcess(null))
                {
                    new AsLogicMain(AsLogicMain.AppType.MainAP).Initialize();
                }

                // The camera is an equipment key of its own beside its recorder's.
                Assert.True(EquipmentManager.IsValidEquipmentId(camera.CameraId));
                Assert.Equal(recorder.EquipmentId, EquipmentManager.GetParentEquipmentId(camera.CameraId));
            }
            finally
            {
                EquipmentManager.ClearEquipmentKeyList();
            }
        }
    }
}

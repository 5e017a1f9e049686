/*
 * Registers a user through UserSetting, loads it into the PermissionController singleton as the
 * logged-on user and checks the user's command rights and enabled cameras. The constructor resets
 * the database, and xUnit runs it before each test. UnloadUserInfo in the finally clears the
 * loaded user from the singleton before later tests.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Setting;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.FW
{
    [Collection("Database")]
    public class PermissionControllerTests
    {
        public PermissionControllerTests(SqlServerFixture database)
        {
            database.ResetDatabase();
        }

        [Fact]
        public void TheLoggedOnUserGetsTheRightsOfItsLevelAndOnlyItsCameras()
        {
            // A user of operator level 4 (logs only) who may see one camera of two, registered as the setup tool registers it.
            EquipmentModel recorder = SettingJobs.AddRecorder("Rec", 1, 2);
            // The partition names one recorder and, of its cameras, only the second one in
            // CameraList (index 1).
            UserDataCameraPartition part = new UserDataCameraPartition();
            part.CameraPartEquip = recorder.EquipmentId;
            part.CameraPartCameraID = new Collection<int> { recorder.CameraList[1].CameraId };
            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "operator1";
            user.NewPassword = "pass1";
            user.AccessLevel = 1;
            user.OperateLevel = 4;
            // With AllEnabledFlag false, the partition below decides which cameras the user gets.
            user.AllEnabledFlag = false;
            user.CameraPartInfo = new Collection<UserDataCameraPartition> { part };
            using (UserSetting setting = new UserSetting())
            {
                // AddUserInfo returns 0 when the user is added.
                Assert.Equal(0, setting.AddUserInfo(user));
            }

            PermissionController permission = PermissionController.Instance;
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "operator1";
                // The provider is disposed right after LoadUserInfo, so the controller must not
                // need it afterwards.
                permission.LoadUserInfo(provider);
            }
            try
            {
                Assert.True(permission.QueryCommandCategory("alarmLog"));
                Assert.False(permission.QueryCommandCategory("play"));
                CommandInfo info;
                // The out value is not checked; the refusal shows in the false return and in
                // LastErrorCode.
                Assert.False(permission.QueryCommand("EventSearch", null, out info));
                Assert.Equal(PermissionController.StatusCommandNotPermitted, permission.LastErrorCode);

                EnableCameraInfoCollection cameras = permission.LogOnUserInfo.CameraPartition.EnableCameras;
                Assert.True(cameras.Contains(EnableCamera.LayerEquipmentId, recorder.EquipmentId));
                Assert.True(cameras.Contains(EnableCamera.LayerCameraId, recorder.CameraList[1].CameraId));
                Assert.False(cameras.Contains(EnableCamera.LayerCameraId, recorder.CameraList[2].CameraId));
            }
            finally
            {
                permission.UnloadUserInfo();
            }
        }
    }
}

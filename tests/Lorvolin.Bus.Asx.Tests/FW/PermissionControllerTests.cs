using System;
using System.Data;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.FW
{
    public class PermissionControllerTests
    {
        /// <summary>Hands over the account rows the database would return for one user.</summary>
        private class RowsProvider : IAccountDataProvider
        {
            private AccountDataSet _data = new AccountDataSet();

            public bool LoadData()
            {
                _data.T_MUSER.Rows.Add(1, "operator1", "", 1, 2, 3);
                _data.T_MEQUIP_ACC_LEVEL.Rows.Add(1, "admin", "");
                _data.T_MOPERATE_LEVEL.Rows.Add(2);
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "default");
                _data.T_MENABLE_COMMAND_INFO.Rows.Add(2, "play");
                _data.T_MCAMERA_PART.Rows.Add(3, null, false, false);
                _data.T_MENABLE_HW_INFO.Rows.Add(3, EnableCamera.LayerEquipmentId, 10);
                _data.T_MENABLE_HW_INFO.Rows.Add(3, EnableCamera.LayerCameraId, 101);
                return true;
            }

            public bool SaveData()
            {
                return false;
            }

            public AccountDataSet AccountData
            {
                get { return _data; }
            }
        }

        [Fact]
        public void TheLoggedOnUserGetsTheRightsAndCamerasOfTheRows()
        {
            PermissionController permission = PermissionController.Instance;
            permission.LoadUserInfo(new RowsProvider());
            try
            {
                Assert.True(permission.QueryCommandCategory("play"));
                Assert.False(permission.QueryCommandCategory("control"));
                CommandInfo info;
                Assert.False(permission.QueryCommand("AlarmLog", null, out info));
                Assert.Equal(PermissionController.StatusCommandNotPermitted, permission.LastErrorCode);

                EnableCameraInfoCollection cameras = permission.LogOnUserInfo.CameraPartition.EnableCameras;
                Assert.True(cameras.Contains(EnableCamera.LayerEquipmentId, 10));
                Assert.True(cameras.Contains(EnableCamera.LayerCameraId, 101));
                Assert.False(cameras.Contains(EnableCamera.LayerCameraId, 10));
            }
            finally
            {
                permission.UnloadUserInfo();
            }
        }
    }
}

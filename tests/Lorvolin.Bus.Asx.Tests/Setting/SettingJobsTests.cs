using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Setting
{
    /// <summary>
    /// The setup tool's jobs through Logic.Setting (031) against the database stand-in: each saves
    /// through the setting classes the screens use and reads back through them.
    /// </summary>
    [Collection("Database")]
    public class SettingJobsTests
    {
        private readonly SqlServerFixture _database;

        public SettingJobsTests(SqlServerFixture database)
        {
            _database = database;
            _database.ResetDatabase();
        }

        /// <summary>A recorder with cameras on the given channels, registered as the equipment screen does.</summary>
        internal static EquipmentModel AddRecorder(string name, params int[] channels)
        {
            EquipmentModel recorder = new EquipmentModel();
            recorder.EquipmentName = name;
            recorder.EquipmentType = 0;
            recorder.IPAddress = "127.0.0.1";
            recorder.HttpPortNo = 80;
            recorder.FtpPortNo = 21;
            recorder.CatalogName = "REC";
            recorder.DispCatalogName = "REC";
            recorder.VersionNo = "1.00";
            foreach (int channel in channels)
            {
                CameraModel camera = new CameraModel();
                camera.CameraName = name + "-" + channel;
                camera.ChannelId = channel;
                camera.IPAddress = "127.0.0.1";
                camera.CameraLogPass = "";
                camera.FrameRate = 7.5f;
                recorder.CameraList.Add(channel, camera);
            }
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(recorder));
            return recorder;
        }

        internal static GroupSettingModel AddGroup(string name, int screenCount, params CameraModel[] cameras)
        {
            GroupSettingModel group = new GroupSettingModel();
            group.GroupName = name;
            group.ScreenCount = screenCount;
            for (int i = 0; i < cameras.Length; i++)
            {
                GroupSettingInfoModel area = new GroupSettingInfoModel();
                area.AreaNo = i + 1;
                area.CameraId = cameras[i].CameraId;
                group.SettingInfoCollection.Add(area);
            }
            using (GroupSetting setting = new GroupSetting())
            {
                Assert.Equal(0, setting.AddGroupSetting(group));
            }
            return FindGroup(name);
        }

        internal static GroupSettingModel FindGroup(string name)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                Collection<GroupSettingModel> groups;
                setting.GetGroupSetting(out groups);
                return groups.SingleOrDefault(g => g.GroupName == name);
            }
        }

        [Fact]
        public void CameraGroupIsSavedAndReadBack()
        {
            EquipmentModel recorder = AddRecorder("GroupRec", 1, 2);

            GroupSettingModel group = AddGroup("Entrance", 4, recorder.CameraList[2], recorder.CameraList[1]);

            Assert.NotNull(group);
            Assert.Equal(4, group.ScreenCount);
            Assert.Equal(new[] { 1, 2 }, group.SettingInfoCollection.Select(a => a.AreaNo));
            Assert.Equal(new[] { "GroupRec-2", "GroupRec-1" }, group.SettingInfoCollection.Select(a => a.CameraName));
            Assert.All(group.SettingInfoCollection, a => Assert.Equal("GroupRec", a.EquipmentName));
            Assert.All(group.SettingInfoCollection, a => Assert.Equal(recorder.EquipmentId, a.EquipmentId));
        }

        [Fact]
        public void SequenceIsSavedAndReadBack()
        {
            GroupSettingModel first = AddGroup("SeqFirst", 1);
            GroupSettingModel second = AddGroup("SeqSecond", 1);
            SequenceSettingModel sequence = new SequenceSettingModel();
            sequence.SequenceName = "Patrol";
            foreach (GroupSettingModel group in new[] { second, first, second })
            {
                SequenceSettingInfoModel item = new SequenceSettingInfoModel();
                item.CameraGroupSeq = group.CameraGroupSeq;
                sequence.ColSequenceSetting.Add(item);
            }

            using (SequenceSetting setting = new SequenceSetting())
            {
                Assert.Equal(0, setting.AddSequenceInfo(sequence));

                Collection<SequenceSettingModel> sequences;
                Assert.Equal(0, setting.GetSequenceList(out sequences));
                SequenceSettingModel saved = sequences.Single(s => s.SequenceName == "Patrol");
                Assert.Equal(new[] { "SeqSecond", "SeqFirst", "SeqSecond" }, saved.ColSequenceSetting.Select(i => i.GroupName));
                Assert.Equal(new[] { 1, 2, 3 }, saved.ColSequenceSetting.Select(i => i.OrderSeq));

                Collection<GroupSettingModel> oneScreenGroups;
                Assert.Equal(0, setting.GetSequenceSettingGroupList(SettingScreenCount.Screen1, out oneScreenGroups));
                Assert.Contains(oneScreenGroups, g => g.CameraGroupSeq == first.CameraGroupSeq);
            }
        }

        [Fact]
        public void UserWithOperatorLevelAndEquipmentAccessLevelIsSavedAndReadBack()
        {
            // operator level 3 may now use the setup tool
            LevelSetting levelSetting = new LevelSetting();
            Dictionary<int, LevelSettingModel> levels;
            Assert.Equal(0, levelSetting.GetLevelSetting(out levels));
            levels[3].CategoryCollection.Add("referSetting");
            levelSetting.UpdateLevelSetting(new Dictionary<int, LevelSettingModel> { { 3, levels[3] } });

            // equipment access level 2 with its own equipment log-on
            EquipmentAccessUserSetting accessSetting = new EquipmentAccessUserSetting();
            SortedList<int, AccessLevelInfo> accessLevels;
            accessSetting.GetEquipmentAccessLevelInfoList(out accessLevels);
            AccessLevelInfo operatorAccess = new AccessLevelInfo();
            operatorAccess.AccessLevel = 2;
            operatorAccess.EquipmentLogId = "viewer";
            operatorAccess.EquipmentLogPass = "viewpass";
            accessLevels.Add(2, operatorAccess);
            Assert.Equal(RetValue.NORMAL, accessSetting.UpdateEquipmentAccessLevelInfoList(accessLevels));

            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "guard";
            user.NewPassword = "secret";
            user.AccessLevel = 2;
            user.OperateLevel = 3;
            user.AllEnabledFlag = true;
            user.CameraPartInfo = new Collection<UserDataCameraPartition>();
            using (UserSetting userSetting = new UserSetting())
            {
                Assert.Equal(0, userSetting.AddUserInfo(user));

                Collection<UserSettingDataModel> users;
                Assert.Equal(0, userSetting.GetUserList(out users));
                UserSettingDataModel saved = users.Single(u => u.UserId == "guard");
                Assert.Equal("secret", saved.NewPassword);
                Assert.Equal(2, saved.AccessLevel);
                Assert.Equal(3, saved.OperateLevel);
                Assert.True(saved.AllEnabledFlag);
            }

            Assert.Equal(0, levelSetting.GetLevelSetting(out levels));
            Assert.Contains("referSetting", levels[3].CategoryCollection);
            Assert.Contains("play", levels[3].CategoryCollection);
            accessSetting.GetEquipmentAccessLevelInfoList(out accessLevels);
            Assert.Equal("viewer", accessLevels[2].EquipmentLogId);
            Assert.Equal("viewpass", accessLevels[2].EquipmentLogPass);
            Assert.True(accessLevels[2].DeleteEnableFlag);

            bool adminFlag;
            Assert.Equal(0, new SettingAuthentication().UserAuthentication("guard", "secret", out adminFlag));
            Assert.False(adminFlag);
        }

        [Fact]
        public void MapWithImageIsSavedAndReadBack()
        {
            byte[] image = new byte[70000];
            new Random(7).NextBytes(image);
            MapSettingModel map = new MapSettingModel();
            map.MapName = "Floor 1";
            map.MapImage = image;
            CameraSettingInfoModel camera = new CameraSettingInfoModel();
            camera.OriginCameraId = 5;
            camera.CameraIconStatus = 1;
            camera.CameraXCoordinates = 120;
            camera.CameraYCoordinates = 45;
            map.CameraSettingInfoCollection.Add(camera);

            using (MapSetting setting = new MapSetting())
            {
                Assert.Equal(0, setting.AddMapSetting(map));

                Collection<MapSettingModel> maps;
                Assert.Equal(0, setting.GetMapSetting(out maps));
                MapSettingModel saved = maps.Single(m => m.MapName == "Floor 1");
                CameraSettingInfoModel placed = saved.CameraSettingInfoCollection.Single();
                Assert.Equal(5, placed.OriginCameraId);
                Assert.Equal(1, placed.CameraIconStatus);
                Assert.Equal(120, placed.CameraXCoordinates);
                Assert.Equal(45, placed.CameraYCoordinates);

                byte[] savedImage;
                Assert.Equal(0, setting.GetMapImage(saved.MapSeq, out savedImage));
                Assert.Equal(image, savedImage);
            }
        }

        [Fact]
        public void SystemSettingsAreSavedAndReadBack()
        {
            SettingSystemSetting setting = new SettingSystemSetting();
            AlarmSettingModel alarm;
            setting.GetAlarmInfo(out alarm);
            alarm.AlarmDispFlag = false;
            alarm.AlarmSoundOutStatus = 2;
            alarm.AutoLiveSwitchFlag = true;
            alarm.AutoLiveScreenCount = 9;
            alarm.AutoRetTime = 60000;
            alarm.AutoMapSwitchFlag = true;
            setting.UpdateAlarmInfo(alarm);
            NetworkSettingModel network = new NetworkSettingModel();
            setting.GetNetworkInfo(ref network);
            network.HttpProxyAddress = "proxy.example";
            network.HttpProxyPortNo = 8080;
            network.FtpMode = false;
            setting.UpdateNetworkInfo(network);
            AutoDeleteSettingModel autoDelete = new AutoDeleteSettingModel();
            autoDelete.LogAutoDelFlag = true;
            autoDelete.LogSaveDays = 92;
            setting.UpdateAutoDeleteInfo(autoDelete);

            SettingSystemSetting reader = new SettingSystemSetting();
            reader.GetAlarmInfo(out alarm);
            Assert.False(alarm.AlarmDispFlag);
            Assert.Equal(2, alarm.AlarmSoundOutStatus);
            Assert.True(alarm.AutoLiveSwitchFlag);
            Assert.Equal(9, alarm.AutoLiveScreenCount);
            Assert.Equal(60000, alarm.AutoRetTime);
            Assert.True(alarm.AutoMapSwitchFlag);
            reader.GetNetworkInfo(ref network);
            Assert.Equal("proxy.example", network.HttpProxyAddress);
            Assert.Equal(8080, network.HttpProxyPortNo);
            Assert.False(network.FtpMode);
            reader.GetAutoDeleteInfo(ref autoDelete);
            Assert.True(autoDelete.LogAutoDelFlag);
            Assert.Equal(92, autoDelete.LogSaveDays);
        }

        [Fact]
        public void DatabaseSaveThenLoadBringsBackWhatWasSaved()
        {
            string backup = Path.Combine(_database.DataFolder, "saved.bak");
            AddGroup("BeforeSave", 1);
            // The save stores the language setting the registry holds (the user's registry: another
            // run or the setup tool may have set it), and the load gives it back.
            string language = RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LanguageSetting");

            // save: the maintenance screen's "save" job (its work file goes to %TEMP%)
            string temp = Environment.GetEnvironmentVariable("TEMP");
            Environment.SetEnvironmentVariable("TEMP", _database.DataFolder);
            try
            {
                using (DatabaseMaintenance maintenance = new DatabaseMaintenance())
                using (WorkProgressDialog work = new WorkProgressDialog())
                {
                    maintenance.SaveDBData(backup, work);
                    work.RunWork(new ProgressDialog());
                    Assert.Equal(0, maintenance.Result);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("TEMP", temp);
            }
            Assert.True(File.Exists(backup));

            AddGroup("AfterSave", 1);
            using (GroupSetting groups = new GroupSetting())
            {
                groups.DeleteGroupSetting(new Collection<int> { FindGroup("BeforeSave").CameraGroupSeq });
            }

            // load: the database steps of the "load" job, in its order (the job stops Windows services
            // first, which cannot be controlled here; see DatabaseMaintenance.workProgressDialog_LoadDoWork)
            using (SqlMaintenance load = new SqlMaintenance())
            {
                load.FilePath = backup;
                load.ExeDistinction = Convert.ToInt32(ConstantManager.Lineup).ToString();
                load.DBVersion = "6.0";
                DBConnection.ExecTransCommand(load.CheckVersionAgreementExecTrans);
                Assert.Equal(0, load.Result);

                int apply = new ApplyOldDatabaseSetting().ApplyOldDatabase(load.FilePath, _database.DataFolder, load.ExeDistinction, load.BackupDBVersion);
                Assert.Equal((int)ApplyOldDatabaseSetting.ReturnCode.APPLY, apply);

                load.ImportDBData();
                Assert.Equal(0, load.Result);
                DBConnection.ExecTransCommand(load.GetRegistrySettingExecTrans);
                Assert.Equal(0, load.Result);
                Assert.Equal(language, load.LanguageValue);
                DBConnection.ExecTransCommand(load.DropRegistryTableExecTrans);
            }

            Assert.NotNull(FindGroup("BeforeSave"));
            Assert.Null(FindGroup("AfterSave"));
        }

        /// <summary>Stands in for the progress form: shows nothing and closes when the work has ended.</summary>
        internal sealed class ProgressDialog : IWorkProgressIndicationDialog
        {
            private readonly ManualResetEvent _closed = new ManualResetEvent(false);
            private DialogResult _result;

            public event EventHandler Shown;
            public event EventHandler WorkCanceled;
            public event CancelEventHandler Closing;

            public DialogResult DialogResult
            {
                get { return _result; }
                set { _result = value; _closed.Set(); }
            }

            public DialogResult ShowDialog()
            {
                Shown(this, EventArgs.Empty);
                Assert.True(_closed.WaitOne(60000), "the work did not end");
                return _result;
            }

            public void ReportProgress(int percentProgress, params object[] progressParameters)
            {
            }

            public void Dispose()
            {
                _closed.Close();
            }
        }
    }
}

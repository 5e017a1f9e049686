/*
 * Checks the rules Logic.Setting enforces, each test starting on a reset database. The rules
 * covered are setup log-on results by credential and level right, and name uniqueness for
 * sequences and maps. Also covered are the live monitor's start sequence and start group, moving
 * users off a deleted access level, matching cameras by channel when a recorder is updated, and
 * listing a stand-alone camera that has no camera rows. Rows are built with the Logic.Setting
 * classes and SettingJobs, then read back through the same classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Setting
{
    /// <summary>The rules the setup tool's jobs rest on, through Logic.Setting against the database stand-in.</summary>
    [Collection("Database")]
    public class SettingRulesTests
    {
        public SettingRulesTests(SqlServerFixture database)
        {
            database.ResetDatabase();
        }

        /// <summary>
        /// Builds an unsaved sequence with one item for each group, in the order given, each item
        /// pointing at its group by CameraGroupSeq; a group given twice yields two items. The
        /// groups should be ones read back from the database, as SettingJobs.AddGroup returns them.
        /// </summary>
        private static SequenceSettingModel Sequence(string name, params GroupSettingModel[] groups)
        {
            SequenceSettingModel sequence = new SequenceSettingModel();
            sequence.SequenceName = name;
            foreach (GroupSettingModel group in groups)
            {
                SequenceSettingInfoModel item = new SequenceSettingInfoModel();
                item.CameraGroupSeq = group.CameraGroupSeq;
                sequence.ColSequenceSetting.Add(item);
            }
            return sequence;
        }

        /// <summary>
        /// Rereads every sequence on each call and returns the one with the name, or null when none
        /// has it, so the result reflects the latest save.
        /// </summary>
        private static SequenceSettingModel FindSequence(SequenceSetting setting, string name)
        {
            Collection<SequenceSettingModel> sequences;
            setting.GetSequenceList(out sequences);
            return sequences.SingleOrDefault(s => s.SequenceName == name);
        }

        /// <summary>
        /// UserAuthentication returns 0 for a user let into the setup tool, with adminFlag set only
        /// for admin. It returns 1 for a wrong password or an unknown user, and 2 for right
        /// credentials on an operate level without the setup right.
        /// </summary>
        [Fact]
        public void SetupLogOnTellsBadCredentialsFromALevelWithoutSettingRights()
        {
            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "viewer4";
            user.NewPassword = "pw4";
            user.AccessLevel = 1;
            // Operate level 4 is the level that is later given the setup right.
            user.OperateLevel = 4;
            user.AllEnabledFlag = true;
            user.CameraPartInfo = new Collection<UserDataCameraPartition>();
            using (UserSetting setting = new UserSetting())
            {
                Assert.Equal(0, setting.AddUserInfo(user));
            }

            SettingAuthentication authentication = new SettingAuthentication();
            bool adminFlag;
            Assert.Equal(0, authentication.UserAuthentication("admin", "admin", out adminFlag));
            Assert.True(adminFlag);
            Assert.Equal(1, authentication.UserAuthentication("admin", "wrong", out adminFlag));
            Assert.Equal(1, authentication.UserAuthentication("nobody", "admin", out adminFlag));
            Assert.Equal(2, authentication.UserAuthentication("viewer4", "pw4", out adminFlag));
            Assert.False(adminFlag);

            // The level given the setup tool's right ("referSetting"): its user logs on, not as administrator.
            LevelSetting levelSetting = new LevelSetting();
            Dictionary<int, LevelSettingModel> levels;
            Assert.Equal(0, levelSetting.GetLevelSetting(out levels));
            // Only level 4 is changed and passed to UpdateLevelSetting; that is enough for
            // viewer4's next log-on to return 0 while adminFlag stays false.
            levels[4].CategoryCollection.Add("referSetting");
            levelSetting.UpdateLevelSetting(new Dictionary<int, LevelSettingModel> { { 4, levels[4] } });
            Assert.Equal(0, authentication.UserAuthentication("viewer4", "pw4", out adminFlag));
            Assert.False(adminFlag);
        }

        /// <summary>
        /// Adding a sequence under a name another sequence has, or renaming one to it, returns 2.
        /// Updating a sequence under its own name returns 0, even when only its items change.
        /// </summary>
        [Fact]
        public void SequenceNameTakenByAnotherSequenceIsRefusedButItsOwnNameIsKept()
        {
            GroupSettingModel group = SettingJobs.AddGroup("DupGroup", 1);
            using (SequenceSetting setting = new SequenceSetting())
            {
                Assert.Equal(0, setting.AddSequenceInfo(Sequence("Night", group)));
                Assert.Equal(0, setting.AddSequenceInfo(Sequence("Day", group)));
                // The refused duplicate must not be stored; the final check finds exactly one
                // Night sequence, since SingleOrDefault would throw on two.
                Assert.Equal(2, setting.AddSequenceInfo(Sequence("Night", group)));

                SequenceSettingModel day = FindSequence(setting, "Day");
                day.SequenceName = "Night";
                Assert.Equal(2, setting.UpdateSequenceInfo(day));
                day.SequenceName = "Day";
                // The first item is added again, so Day is saved with two items for the same
                // group. The later count of 2 shows duplicate items are kept, and Night's single
                // item shows the refused rename changed nothing.
                day.ColSequenceSetting.Add(day.ColSequenceSetting[0]);
                Assert.Equal(0, setting.UpdateSequenceInfo(day));

                Assert.Equal(2, FindSequence(setting, "Day").ColSequenceSetting.Count);
                Assert.Single(FindSequence(setting, "Night").ColSequenceSetting);
            }
        }

        /// <summary>
        /// ConfirmSystemSettingSequenceInfoUsage returns 0 while no live monitor setting names the
        /// selected sequence and 1 once StartSequenceSeq does. Deleting the sequence anyway also
        /// sets StartSequenceSeq back to 0.
        /// </summary>
        [Fact]
        public void DeletingTheStartSequenceIsReportedAndResetsTheStartMonitor()
        {
            GroupSettingModel group = SettingJobs.AddGroup("StartGroup", 1);
            using (SequenceSetting setting = new SequenceSetting())
            {
                Assert.Equal(0, setting.AddSequenceInfo(Sequence("Start", group)));
                SequenceSettingModel start = FindSequence(setting, "Start");
                Collection<SequenceSettingModel> selected = new Collection<SequenceSettingModel> { start };
                Assert.Equal(0, setting.ConfirmSystemSettingSequenceInfoUsage(selected));

                SettingSystemSetting system = new SettingSystemSetting();
                LiveMonitorSettingModel live;
                system.GetLiveMonitorInfo(out live);
                live.StartMonitorStatus = 1;
                live.StartSequenceSeq = start.SequenceSeq;
                system.UpdateLiveMonitorInfo(live);
                Assert.Equal(1, setting.ConfirmSystemSettingSequenceInfoUsage(selected));

                setting.DeleteSequenceInfo(selected);

                Assert.Null(FindSequence(setting, "Start"));
                system.GetLiveMonitorInfo(out live);
                Assert.Equal(0, live.StartSequenceSeq);
            }
        }

        /// <summary>
        /// UpdateLiveMonitorInfo throws ArgumentException when StartGroupSeq names no saved group,
        /// and the value read afterwards is not the refused 9999.
        /// </summary>
        [Fact]
        public void StartMonitorMustNameAnExistingGroup()
        {
            SettingSystemSetting system = new SettingSystemSetting();
            LiveMonitorSettingModel live;
            system.GetLiveMonitorInfo(out live);
            live.StartMonitorStatus = 0;
            live.StartGroupSeq = 9999;

            Assert.Throws<ArgumentException>(() => system.UpdateLiveMonitorInfo(live));
            system.GetLiveMonitorInfo(out live);
            Assert.NotEqual(9999, live.StartGroupSeq);
        }

        /// <summary>
        /// An access level held by a user reports UsedByUser. Removing that level from the list and
        /// saving moves the user to the level GetEquipmentAccessLevelInfoAdmin returns. Saving an
        /// empty list throws InvalidOperationException.
        /// </summary>
        [Fact]
        public void UsersOfADeletedAccessLevelMoveToTheAdministratorLevel()
        {
            EquipmentAccessUserSetting accessSetting = new EquipmentAccessUserSetting();
            SortedList<int, AccessLevelInfo> levels;
            accessSetting.GetEquipmentAccessLevelInfoList(out levels);
            AccessLevelInfo temporary = new AccessLevelInfo();
            temporary.AccessLevel = 7;
            temporary.EquipmentLogId = "temp";
            temporary.EquipmentLogPass = "temppass";
            // Level 7 is added to the list read from the database, so the update saves the
            // existing levels together with the new one.
            levels.Add(7, temporary);
            accessSetting.UpdateEquipmentAccessLevelInfoList(levels);

            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "temporary";
            user.NewPassword = "pw";
            user.AccessLevel = 7;
            user.OperateLevel = 2;
            user.AllEnabledFlag = true;
            user.CameraPartInfo = new Collection<UserDataCameraPartition>();
            using (UserSetting setting = new UserSetting())
            {
                // The result of AddUserInfo is not checked here; the UsedByUser assertion below
                // shows whether the user was saved with level 7.
                setting.AddUserInfo(user);
            }
            Assert.Equal(EquipmentAccessUserUsageStatus.UsedByUser, accessSetting.ConfirmEquipmentAccessLevelUsage(temporary));

            accessSetting.GetEquipmentAccessLevelInfoList(out levels);
            // The list is read again before removing, so level 7 is the only difference from what
            // is stored.
            levels.Remove(7);
            accessSetting.UpdateEquipmentAccessLevelInfoList(levels);

            accessSetting.GetEquipmentAccessLevelInfoList(out levels);
            Assert.False(levels.ContainsKey(7));
            AccessLevelInfo admin;
            accessSetting.GetEquipmentAccessLevelInfoAdmin(out admin);
            using (UserSetting setting = new UserSetting())
            {
                Collection<UserSettingDataModel> users;
                setting.GetUserList(out users);
                Assert.Equal(admin.AccessLevel, users.Single(u => u.UserId == "temporary").AccessLevel);
            }
            Assert.Throws<InvalidOperationException>(() => accessSetting.UpdateEquipmentAccessLevelInfoList(new SortedList<int, AccessLevelInfo>()));
        }

        /// <summary>
        /// UpdateEquipmentInfo matches cameras by channel. Channel 1, with only its name changed,
        /// keeps its CameraId. Channel 2, with a new IP address, is saved under a new CameraId. The
        /// new channel 3 is added, and its model is expected to carry the same CameraId as the
        /// saved row.
        /// </summary>
        [Fact]
        public void UpdatingARecorderKeepsSameCamerasAndReplacesOthersByChannel()
        {
            EquipmentModel recorder = SettingJobs.AddRecorder("SyncRec", 1, 2);
            int keptId = recorder.CameraList[1].CameraId;
            int movedId = recorder.CameraList[2].CameraId;
            recorder.CameraList[1].CameraName = "renamed";
            recorder.CameraList[2].IPAddress = "127.0.0.2";
            recorder.CameraList.Add(3, new CameraModel { CameraName = "SyncRec-3", ChannelId = 3, IPAddress = "127.0.0.1" });

            EquipmentSetting setting = new EquipmentSetting();
            Assert.Equal(RetValue.OK, setting.UpdateEquipmentInfo(recorder));

            Collection<EquipmentModel> recorders;
            Assert.Equal(RetValue.OK, setting.GetEquipmentInfoList(0, out recorders));
            EquipmentModel saved = recorders.Single(e => e.EquipmentName == "SyncRec");
            // Assert.Equal compares the keys as an ordered sequence, so the saved cameras must
            // come back in channel order 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, saved.CameraList.Keys);
            Assert.Equal(keptId, saved.CameraList[1].CameraId);
            Assert.Equal("renamed", saved.CameraList[1].CameraName);
            Assert.NotEqual(movedId, saved.CameraList[2].CameraId);
            Assert.Equal("127.0.0.2", saved.CameraList[2].IPAddress);
            Assert.Equal(recorder.CameraList[3].CameraId, saved.CameraList[3].CameraId);
        }

        /// <summary>
        /// An independent camera saved with an empty CameraList must still be listed, with no null
        /// entries, by both EquipmentSetting.GetEquipmentInfoList and
        /// EquipmentInfo.GetEquipmentList.
        /// </summary>
        [Fact]
        public void AnIndependentCameraWithoutCameraRowsIsStillListed()
        {
            EquipmentModel camera = new EquipmentModel();
            camera.EquipmentName = "BareCam";
            camera.EquipmentType = EquipmentSetting.EquipmentTypeIndependentCamera;
            camera.IPAddress = "127.0.0.1";
            camera.HttpPortNo = 80;
            camera.FtpPortNo = 21;
            camera.CatalogName = "CAM";
            camera.DispCatalogName = "CAM";
            camera.VersionNo = "1.00";
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(camera));

            Collection<EquipmentModel> settingList;
            Assert.Equal(RetValue.OK, new EquipmentSetting().GetEquipmentInfoList(out settingList));
            Assert.DoesNotContain(null, settingList);
            Assert.Contains(settingList, e => e.EquipmentName == "BareCam");

            using (EquipmentInfo info = new EquipmentInfo())
            {
                Collection<EquipmentModel> list;
                Assert.Equal(0, info.GetEquipmentList(out list));
                Assert.DoesNotContain(null, list);
                Assert.Contains(list, e => e.EquipmentName == "BareCam");
            }
        }

        /// <summary>
        /// Placements stay with the map they were saved on. Site keeps its link to Building and
        /// camera 11, and Building keeps only camera 12 after its update. A second map named Site
        /// returns 2, and ConfirmMapArangeUsage returns 1 for Building, which Site places.
        /// </summary>
        [Fact]
        public void EachMapKeepsOnlyItsOwnPlacements()
        {
            using (MapSetting setting = new MapSetting())
            {
                MapSettingModel building = new MapSettingModel();
                building.MapName = "Building";
                Assert.Equal(0, setting.AddMapSetting(building));
                Collection<MapSettingModel> maps;
                setting.GetMapSetting(out maps);
                // The map's sequence number is read back by name because the model given to
                // AddMapSetting has none. It is then set on the building model so that
                // UpdateMapSetting changes the saved row.
                int buildingSeq = maps.Single(m => m.MapName == "Building").MapSeq;

                MapSettingModel site = new MapSettingModel();
                site.MapName = "Site";
                site.MapSettingInfoCollection.Add(new MapSettingInfoModel { OriginMapSeq = buildingSeq, MapXCoordinates = 10, MapYCoordinates = 20 });
                site.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = 11, CameraXCoordinates = 1, CameraYCoordinates = 2 });
                Assert.Equal(0, setting.AddMapSetting(site));
                building.MapSeq = buildingSeq;
                building.CameraSettingInfoCollection.Add(new CameraSettingInfoModel { OriginCameraId = 12, CameraXCoordinates = 3, CameraYCoordinates = 4 });
                Assert.Equal(0, setting.UpdateMapSetting(building));
                Assert.Equal(2, setting.AddMapSetting(new MapSettingModel { MapName = "Site" }));

                setting.GetMapSetting(out maps);
                MapSettingModel savedSite = maps.Single(m => m.MapName == "Site");
                MapSettingModel savedBuilding = maps.Single(m => m.MapName == "Building");
                Assert.Equal(buildingSeq, savedSite.MapSettingInfoCollection.Single().OriginMapSeq);
                Assert.Equal(11, savedSite.CameraSettingInfoCollection.Single().OriginCameraId);
                Assert.Empty(savedBuilding.MapSettingInfoCollection);
                Assert.Equal(12, savedBuilding.CameraSettingInfoCollection.Single().OriginCameraId);
                Assert.Equal(1, setting.ConfirmMapArangeUsage(new Collection<int> { buildingSeq }));
            }
        }
    }
}

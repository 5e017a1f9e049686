/*
 * Builds test rows through the Logic.Setting classes and asserts that each save reports success.
 * AddRecorder fills an EquipmentModel with fixed address, port and catalog values, adds one camera
 * for each given channel and saves it through EquipmentSetting. AddGroup saves a group whose areas
 * are numbered from 1 in camera order, then reads it back by name through FindGroup, so callers
 * get the group as stored rather than as built.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Setting
{
    /// <summary>
    /// Rows the tests register through Logic.Setting, with the setting classes the setup
    /// tool's screens use.
    /// </summary>
    internal static class SettingJobs
    {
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
            // CameraList is keyed by channel, and each camera is named after the recorder, a dash
            // and the channel: name Rec with channel 2 gives Rec-2. With no channels, the recorder
            // is saved without cameras.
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
            // Areas are numbered in the order the cameras are given, so the first camera fills
            // area 1 and the second fills area 2. With no cameras, as in the sequence tests, the
            // group is saved with no areas.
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
            // The group is read back because the caller needs fields the model built here is not
            // given, such as CameraGroupSeq for sequence items.
            return FindGroup(name);
        }

        internal static GroupSettingModel FindGroup(string name)
        {
            using (GroupSetting setting = new GroupSetting())
            {
                Collection<GroupSettingModel> groups;
                setting.GetGroupSetting(out groups);
                // SingleOrDefault gives null when no group has the name and throws when more than
                // one does.
                return groups.SingleOrDefault(g => g.GroupName == name);
            }
        }
    }
}

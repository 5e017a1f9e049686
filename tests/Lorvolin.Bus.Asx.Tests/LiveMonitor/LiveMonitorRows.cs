using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;

namespace Lorvolin.Bus.Asx.Tests.LiveMonitor
{
    /// <summary>
    /// The rows the live monitor shows, as the setup tool stores them: two cameras of the device
    /// stand-in, the group "Entrance" (4 areas: Lobby door, Parking lot) that the live monitor
    /// settings name as start group, the group "Yard" (1 area: Parking lot), the sequence "Round"
    /// (Entrance, then Yard, one second each) and the alarm switch to 4 areas.
    /// </summary>
    internal static class LiveMonitorRows
    {
        public const int Lobby = 101;
        public const int Parking = 201;

        public static void Add(DeviceStandInFixture devices)
        {
            DeviceRows.AddEquipment(1, "IND_FIXED_CAMERA", "CAM-FX1", 2, devices.Port("fixed"), 21);
            DeviceRows.AddCamera(Lobby, 1, 1, "IND_FIXED_CAMERA", "CAM-FX1", devices.Port("fixed"), 1);
            DeviceRows.AddEquipment(2, "IND_SELVIBEX", "CAM-SB1", 2, devices.Port("selvibex"), 21);
            DeviceRows.AddCamera(Parking, 2, 1, "IND_SELVIBEX", "CAM-SB1", devices.Port("selvibex"), 1);
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Entrance', 4)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (N'Yard', 1)");
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (1, 1, @c)", "@c", Lobby);
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (1, 2, @c)", "@c", Parking);
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA_GRP_INFO (GROUP_SEQ, AREA_NO, CAMERA_ID) VALUES (2, 1, @c)", "@c", Parking);
            AsServicesProcess.Sql("INSERT INTO T_MSEQUENCE_GRP (SEQUENCE_NAME) VALUES (N'Round')");
            AsServicesProcess.Sql("INSERT INTO T_MSEQUENCE_GRP_INFO (SEQUENCE_SEQ, SEQUENCE_INFO_SEQ, GROUP_SEQ) VALUES (1, 1, 1)");
            AsServicesProcess.Sql("INSERT INTO T_MSEQUENCE_GRP_INFO (SEQUENCE_SEQ, SEQUENCE_INFO_SEQ, GROUP_SEQ) VALUES (1, 2, 2)");
            AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET START_MONITOR_STATUS = 0, START_GROUP_SEQ = 1, SEQUENCE_INTERVAL = 1000, " +
                "AUTO_LIVE_SWITCH_FLG = 'true', AUTO_LIVE_SCREEN_COUNT = 4, AUTO_RET_TIME = 30000");
        }

        /// <summary>
        /// What the live monitor's Program does: its lineup first, then, once it has the user, settings,
        /// equipment from the database (with the service up), the user, the capability data, the form.
        /// </summary>
        public static LiveMainForm NewForm()
        {
            ConstantManager.Lineup = ConstantManager.LineupValue.WV_ASE200W_SINGLE;
            Type settingData = typeof(LiveMainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.LiveMonitor.SettingData");
            object settings = settingData.GetProperty("Instance").GetValue(null, null);
            settingData.GetMethod("ReadSettingData").Invoke(settings, null);
            EquipmentManager.ClearEquipmentKeyList();
            Logic.AsDB.AsLogicMain logicMain = new Logic.AsDB.AsLogicMain(Logic.AsDB.AsLogicMain.AppType.LiveMonitor);
            using (new AsServicesProcess(null))
            {
                logicMain.Initialize();
            }
            EquipmentManager.Instance.Load();
            DeviceRows.LogOnUser();
            CapabilityInfoManager.Instance.Load();
            LiveMainForm form = new LiveMainForm();
            logicMain.AfterLogOn();
            return form;
        }

        /// <summary>Pumps until the condition holds or the seconds pass.</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                MainAP.ConsoleSession.Pump(50);
            }
            return true;
        }
    }
}

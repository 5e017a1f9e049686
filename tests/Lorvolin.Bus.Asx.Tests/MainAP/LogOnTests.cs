using System;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// MainAP's log on and log off, behind the licence check: the console's logic started against
    /// the database stand-in and the service as Program.Main starts it, then its log on form and
    /// main form driven through their own handlers.
    /// </summary>
    [Collection("Database")]
    public class LogOnTests : IDisposable
    {
        private readonly AsServicesProcess _service;
        private readonly AsLogicMain _logicMain;
        private readonly ConstantManager.LineupValue _lineup = ConstantManager.Lineup;

        public LogOnTests(SqlServerFixture database)
        {
            database.ResetDatabase();
            _service = new AsServicesProcess(null);
            // Program.Main sets the console's lineup before anything else.
            ConstantManager.Lineup = ConstantManager.LineupValue.WV_ASE200W_SINGLE;
            SettingData.Instance.ReadSettingData();
            Type maintenanceData = typeof(MainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.MaintenanceData");
            object maintenance = maintenanceData.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            maintenanceData.GetMethod("ReadMaintenanceData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(maintenance, null);
            _logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);
        }

        public void Dispose()
        {
            _service.Dispose();
            ConstantManager.Lineup = _lineup;
        }

        /// <summary>
        /// AsLogicMain.Initialize reads the registered equipment (as at program start); the equipment
        /// manager, made once per process, then loads it again.
        /// </summary>
        private void InitializeLogic()
        {
            EquipmentManager.ClearEquipmentKeyList();
            _logicMain.Initialize();
            EquipmentManager.Instance.Load();
        }

        private static T Field<T>(object form, string name)
        {
            return ConsoleSession.Field<T>(form, name);
        }

        /// <summary>Runs the handler; every message box it shows is answered with OK. Returns how many were shown.</summary>
        private static int Click(object form, string handler)
        {
            return ModalSteps.Run(() => ConsoleSession.Call(form, handler, null, EventArgs.Empty)).Count;
        }

        private static LogOnForm TryLogOn(string userId, string password, out int messages)
        {
            LogOnForm logOn = new LogOnForm();
            Field<TextBox>(logOn, "txtUserName").Text = userId;
            Field<TextBox>(logOn, "txtUserPassword").Text = password;
            messages = Click(logOn, "btnOk_Click");
            return logOn;
        }

        private static int LogCount(string contents)
        {
            return Convert.ToInt32(AsServicesProcess.Sql("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_INFO = @info", "@info", contents));
        }

        [Fact]
        public void LogOnRefusesAnEmptyUserId()
        {
            InitializeLogic();
            int messages;
            using (LogOnForm logOn = TryLogOn("", "admin", out messages))
            {
                Assert.False(Field<Button>(logOn, "btnOk").Enabled);
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.None, logOn.DialogResult);
                Assert.Null(logOn.UserId);
            }
        }

        [Fact]
        public void LogOnRefusesAWrongPasswordAndLogsTheFailure()
        {
            InitializeLogic();
            int messages;
            using (LogOnForm logOn = TryLogOn("admin", "wrong", out messages))
            {
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.None, logOn.DialogResult);
                Assert.Null(logOn.UserId);
            }
            Assert.Equal(1, LogCount("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER"));
        }

        [Fact]
        public void SetupRegisteredUserLogsOnSeesTheEquipmentTreeLogsOffAndExits()
        {
            // The setup tool's logic registers a user (starting in sequence mode, no sequence chosen) and a recorder with two cameras.
            UserSettingDataModel user = new UserSettingDataModel();
            user.UserId = "operator1";
            user.NewPassword = "pass1234";
            user.OperateLevel = 2;
            user.AccessLevel = 1;
            user.AllEnabledFlag = true;
            user.StartMonitorStatus = 1;
            Assert.Equal(0, new UserSetting().AddUserInfo(user));
            EquipmentModel recorder = new EquipmentModel();
            recorder.EquipmentName = "Entrance";
            recorder.CatalogName = recorder.DispCatalogName = "ND400";
            recorder.VersionNo = "0.00";
            recorder.IPAddress = "127.0.0.1";        // no device answers (no port set): the test needs the tree only
            for (int channel = 1; channel <= 2; channel++)
            {
                CameraModel camera = new CameraModel();
                camera.CameraName = "Gate " + channel;
                camera.ChannelId = channel;
                camera.CatalogName = camera.DispCatalogName = "ND400";
                camera.VersionNo = "0.00";
                camera.GetTarget = 1;
                recorder.CameraList.Add(channel, camera);
            }
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(recorder));
            InitializeLogic();

            int messages;
            LogOnForm logOn = TryLogOn("operator1", "pass1234", out messages);
            Assert.Equal(0, messages);
            Assert.Equal(DialogResult.OK, logOn.DialogResult);
            Assert.Equal("operator1", logOn.UserId);
            Assert.Equal(1, logOn.StartMonitorStatus);

            MainForm mainForm = OpenMainForm(logOn);
            try
            {
                TreeView tree = Field<TreeView>(mainForm, "tvwEquipments");
                Assert.Equal(1, tree.Nodes.Count);
                Assert.Equal("Entrance", tree.Nodes[0].Text);
                Assert.Equal(new[] { "Gate 1", "Gate 2" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });

                // Log off from the menu, confirmed: the form closes with Retry, which takes Program back to the log on form.
                mainForm.Shown += delegate { messages = Click(mainForm, "mnuLogOff_Click"); };
                mainForm.ShowDialog();
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.Retry, mainForm.DialogResult);
                Assert.Equal(1, LogCount("OPE_LOG_LOG_OUT"));
            }
            finally
            {
                mainForm.Dispose();
                // What Program.Main does after a log off (ends the session's logic).
                ConsoleSession.End(_logicMain);
            }

            // Logged on again, File > Exit, confirmed: the form closes with Cancel, which ends Program.Main's loop.
            mainForm = OpenMainForm(TryLogOn("operator1", "pass1234", out messages));
            try
            {
                mainForm.Shown += delegate { messages = Click(mainForm, "mnuExit_Click"); };
                mainForm.ShowDialog();
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.Cancel, mainForm.DialogResult);
                Assert.Equal(1, LogCount("OPE_LOG_FILE_END"));
            }
            finally
            {
                mainForm.Dispose();
                ConsoleSession.End(_logicMain);
            }
        }

        /// <summary>What Program.Main does with an OK from the log on form: the user's rights, the main form made for them.</summary>
        private MainForm OpenMainForm(LogOnForm logOn)
        {
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = logOn.UserId;
                PermissionController.Instance.LoadUserInfo(provider);
            }
            CapabilityInfoManager.Instance.Load();
            MainForm mainForm = new MainForm(logOn.StartMonitorStatus, logOn.StartGroupSeq, logOn.StartSequenceSeq);
            _logicMain.AfterLogOn();
            mainForm.Cu950ControllerEventManagerInstance = new Cu950ControllerEventManager(mainForm);
            return mainForm;
        }
    }
}

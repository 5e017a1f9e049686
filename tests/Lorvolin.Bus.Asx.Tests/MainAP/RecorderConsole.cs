using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// MainAP behind the licence check with recorders of the device stand-in registered through the
    /// setup logic: the service, the console's logic, the administrator logged on and the main form
    /// shown, as Program.Main does after the log on form; the form is then driven through its own
    /// handlers. Dispose logs off and ends the session as Program.Main does.
    /// </summary>
    internal sealed class RecorderConsole : IDisposable
    {
        private readonly AsServicesProcess _service;
        private readonly AsLogicMain _logicMain;

        /// <summary>Registers the named recorders ("nd400": cameras "Cam 1".."Cam 3" on channels 1-3; "hd600": "Gate" on channel 1) and opens the main form.</summary>
        public RecorderConsole(SqlServerFixture database, DeviceStandInFixture devices, params string[] recorders)
        {
            database.ResetDatabase();
            _service = new AsServicesProcess(null);
            // The console set (as the setup tool sets it) to start in its normal screen, not full screen.
            RegistryKey setting = RegistryFolder.Instance.GetKey("AS100_Setting");
            setting.SetIntValue("OpeStartMonitor", 0);
            setting.Save();
            SettingData.Instance.ReadSettingData();
            Type maintenanceData = typeof(MainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.MaintenanceData");
            object maintenance = maintenanceData.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
            maintenanceData.GetMethod("ReadMaintenanceData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(maintenance, null);
            _logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);

            foreach (string device in recorders)
            {
                Register(device == "nd400" ? "Store" : "Gate house", device.ToUpperInvariant(), devices.Port(device), devices.FtpPort(device),
                    device == "nd400" ? new[] { "Cam 1", "Cam 2", "Cam 3" } : new[] { "Gate" });
            }
            EquipmentManager.ClearEquipmentKeyList();
            _logicMain.Initialize();
            EquipmentManager.Instance.Load();

            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "admin";
                PermissionController.Instance.LoadUserInfo(provider);
            }
            CapabilityInfoManager.Instance.Load();
            Form = new MainForm(0, 0, 0);
            _logicMain.AfterLogOn();
            Form.Cu950ControllerEventManagerInstance = new Cu950ControllerEventManager(Form);
            Form.Show();
            Application.DoEvents();
        }

        public MainForm Form { get; private set; }

        /// <summary>A recorder and its cameras as the setup tool stores them (IP address, HTTP and FTP ports and time zone (+09:00) of the stand-in).</summary>
        private static void Register(string name, string catalogName, int httpPort, int ftpPort, string[] cameras)
        {
            EquipmentModel recorder = new EquipmentModel();
            recorder.EquipmentName = name;
            recorder.CatalogName = recorder.DispCatalogName = catalogName;
            recorder.VersionNo = "0.00";
            recorder.IPAddress = "127.0.0.1";
            recorder.HttpPortNo = httpPort;
            recorder.FtpPortNo = ftpPort;
            recorder.TimeZone = 540;
            for (int channel = 1; channel <= cameras.Length; channel++)
            {
                CameraModel camera = new CameraModel();
                camera.CameraName = cameras[channel - 1];
                camera.ChannelId = channel;
                camera.CatalogName = camera.DispCatalogName = catalogName;
                camera.VersionNo = "0.00";
                camera.GetTarget = 1;
                camera.CompressType = 3;
                camera.FrameRate = 15;
                camera.ResolutionType = 3;
                camera.StreamType = 2;
                camera.TimeZone = 540;
                recorder.CameraList.Add(channel, camera);
            }
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(recorder));
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs a handler of the form (private or public) with the given sender and arguments.</summary>
        public static void Call(object form, string handler, object sender, EventArgs e)
        {
            try
            {
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, new[] { sender, e });
            }
            catch (TargetInvocationException ex)
            {
                throw new InvalidOperationException(handler + " threw", ex.InnerException);
            }
        }

        /// <summary>A left click as the picture buttons receive it.</summary>
        public static MouseEventArgs LeftClick
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
        }

        public void Click(string handler)
        {
            Call(Form, handler, null, LeftClick);
        }

        /// <summary>A click on a tree node's check box: the node is selected (as MouseDown does) and checked, and AfterCheck runs as for the mouse.</summary>
        public static void CheckNode(object form, TreeView tree, TreeNode node, string afterCheck)
        {
            tree.SelectedNode = node;
            node.Checked = !node.Checked;
            Call(form, afterCheck, tree, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
        }

        /// <summary>Opens a panel of the control column by a click on its header (the header's picture), unless it is open (the last session's may be).</summary>
        public void OpenPanel(string header)
        {
            Control picture = Field<Control>(Form, header);
            if (Field<int>(Form, "_panelOpenRowNo") != Convert.ToInt32(picture.Tag))
            {
                Call(Form, "ControlPanel_MouseClick", picture, LeftClick);
            }
        }

        /// <summary>The camera node of the main form's equipment tree clicked: its live image in the selected area.</summary>
        public void ShowLive(string recorder, int camera)
        {
            TreeView tree = Field<TreeView>(Form, "tvwEquipments");
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == recorder).Nodes[camera];
            tree.SelectedNode = node;
            Call(Form, "tvwEquipmentsTree_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        public ImageAreaUC.PlayStateType PlayState
        {
            get { return Field<ImageAreaUC>(Form, "uiaImageArea").PlayState; }
        }

        /// <summary>Lets the form's timers and posted work run for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            try
            {
                // Log off from the menu (confirmed) and close, as the user leaves.
                ModalSteps.Run(() =>
                {
                    Call(Form, "mnuLogOff_Click", null, EventArgs.Empty);
                    Form.Close();
                });
                Form.Dispose();
                // What Program.Main does after a log off, and the end of the process: the session's
                // logic ends and the recorders' status polling stops.
                using (EndSplashForm endSplashForm = new EndSplashForm(_logicMain))
                {
                    endSplashForm.ShowDialog();
                }
                PermissionController.Instance.UnloadUserInfo();
                foreach (IEquipment equipment in EquipmentManager.Instance.Equipments.Values)
                {
                    ExistingRecorder existing = equipment as ExistingRecorder;
                    if (existing != null)
                    {
                        existing.RecorderLogOff(NetworkErrorStatus.Normal);
                    }
                }
            }
            finally
            {
                _service.Dispose();
            }
        }
    }

    /// <summary>
    /// Runs an action that opens modal forms (dialogs, message boxes) and works them as a user
    /// would: each step runs once on the first shown form of its type name, posted to it so that
    /// the form's own loop goes on; every message box is answered (OK unless told) and its text kept.
    /// </summary>
    internal static class ModalSteps
    {
        public static List<string> Run(Action action, params object[] steps)
        {
            return Run(action, DialogResult.OK, steps);
        }

        /// <param name="steps">pairs of form type name and Action&lt;Form&gt;</param>
        public static List<string> Run(Action action, DialogResult answer, params object[] steps)
        {
            List<string> messages = new List<string>();
            Exception failure = null;
            int next = 0;
            DateTime giveUp = DateTime.Now.AddSeconds(120);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                    Form box = open.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (box != null)
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        messages.Add(text != null ? (string)text.GetValue(box) : box.Text);
                        box.DialogResult = answer;
                        return;
                    }
                    if (DateTime.Now > giveUp)
                    {
                        // A dialog nobody works: close it so that the test ends and fails.
                        failure = failure ?? new TimeoutException("a modal form stayed open: " + string.Join(", ", open.Where(f => f.Modal).Select(f => f.GetType().Name)));
                        foreach (Form form in open.Where(f => f.Modal))
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                        return;
                    }
                    Form target = next < steps.Length ? open.FirstOrDefault(f => f.GetType().Name == (string)steps[next]) : null;
                    if (target != null)
                    {
                        Action<Form> step = (Action<Form>)steps[next + 1];
                        next += 2;
                        target.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                step(target);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                if (target.Modal)
                                {
                                    target.DialogResult = DialogResult.Cancel;
                                }
                            }
                        });
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("a step on a modal form failed", failure);
            }
            Assert.True(next >= steps.Length, "the form for step " + (next / 2 + 1) + " did not open: " + (next < steps.Length ? steps[next] : ""));
            return messages;
        }
    }
}

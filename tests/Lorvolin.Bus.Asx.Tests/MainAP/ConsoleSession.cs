using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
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
    /// A console session behind the licence check, as Program.Main makes it: the service runs, the
    /// setup tool's logic has registered the equipment, the administrator of a fresh database is
    /// logged on and the main form is shown; the tests then drive the form's own handlers.
    /// </summary>
    internal sealed class ConsoleSession : IDisposable
    {
        private readonly AsServicesProcess _service;
        private readonly AsLogicMain _logicMain;
        private readonly PublishedRemoteObject _mainAP;
        private readonly ConstantManager.LineupValue _lineup = ConstantManager.Lineup;

        public MainForm Form { get; private set; }

        /// <summary>
        /// Registers what the setup tool would (the database is already reset), starts the service,
        /// then the console's logic and its main form.
        /// </summary>
        public ConsoleSession(Action registerEquipment)
        {
            registerEquipment();
            _service = new AsServicesProcess(null);
            try
            {
                // Program.Main sets the console's lineup before anything else.
                ConstantManager.Lineup = ConstantManager.LineupValue.WV_ASE200W_SINGLE;
                // The console publishes its remote object for the service.
                _mainAP = new PublishedRemoteObject("MainAPRemoteObject");
                // The console set (as the setup tool sets it, in the machine-wide registry) to start in its normal screen.
                RegistryKey setting = RegistryFolder.Instance.GetKey("AS100_Setting");
                setting.SetIntValue("OpeStartMonitor", 0);
                setting.Save();
                SettingData.Instance.ReadSettingData();
                Type maintenanceData = typeof(MainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.MaintenanceData");
                object maintenance = maintenanceData.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
                maintenanceData.GetMethod("ReadMaintenanceData", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(maintenance, null);
                // The window state is kept in the (machine-wide) registry: no map or live monitor window from an earlier session.
                maintenanceData.GetProperty("MapFormWindowVisible").SetValue(maintenance, false);
                maintenanceData.GetProperty("LiveFormWindowVisible").SetValue(maintenance, false);
                _logicMain = new AsLogicMain(AsLogicMain.AppType.MainAP);
                EquipmentManager.ClearEquipmentKeyList();
                _logicMain.Initialize();
                EquipmentManager.Instance.Load();

                using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
                {
                    provider.UserId = "admin";
                    PermissionController.Instance.LoadUserInfo(provider);
                }
                CapabilityInfoManager.Instance.Load();
                Form = new MainForm(2, 0, 0);
                _logicMain.AfterLogOn();
                ErrorEventManager.Instance.ConnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(Form.AlarmEventHandler));
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(Form.NetworkErrorEventHandler));
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(Form.HardwareErrorEventHandler));
                Form.Cu950ControllerEventManagerInstance = new Cu950ControllerEventManager(Form);
                ControllerCollection.Instance.SetCamIdTable();
                Form.Show();
                MakeActive(Form);
                Pump(500);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// A session on a fresh database with the named recorders of the device stand-in ("nd400":
        /// "Store", cameras "Cam 1".."Cam 3" on channels 1-3; "hd600": "Gate house", camera "Gate"),
        /// then what register adds (cameras, groups, sequences, maps).
        /// </summary>
        public static ConsoleSession WithRecorders(SqlServerFixture database, DeviceStandInFixture devices, params string[] recorders)
        {
            return WithRecorders(database, devices, null, recorders);
        }

        public static ConsoleSession WithRecorders(SqlServerFixture database, DeviceStandInFixture devices, Action register, params string[] recorders)
        {
            database.ResetDatabase();
            return new ConsoleSession(() =>
            {
                foreach (string device in recorders)
                {
                    RegisterRecorder(device == "nd400" ? "Store" : "Gate house", device.ToUpperInvariant(), devices.Port(device), devices.FtpPort(device),
                        device == "nd400" ? new[] { "Cam 1", "Cam 2", "Cam 3" } : new[] { "Gate" });
                }
                if (register != null)
                {
                    register();
                }
            });
        }

        /// <summary>A stand-alone camera as the setup tool registers it, pointing at a camera of the device stand-in (compress type 1: JPEG, the catalogs' default; 3: H.264).</summary>
        public static EquipmentModel RegisterCamera(string name, string catalogName, string dispCatalogName, int port, string macAddress = null, int compressType = 1)
        {
            EquipmentModel equipment = new EquipmentModel();
            equipment.EquipmentName = name;
            equipment.EquipmentType = 1;
            equipment.CatalogName = catalogName;
            equipment.DispCatalogName = dispCatalogName;
            equipment.VersionNo = "1.00";
            equipment.IPAddress = "127.0.0.1";
            equipment.HttpPortNo = port;
            equipment.FtpPortNo = 21;
            equipment.MacAddress = macAddress;
            CameraModel camera = new CameraModel();
            camera.CameraName = name;
            camera.ChannelId = 1;
            camera.EncChannelId = 1;
            camera.CatalogName = catalogName;
            camera.DispCatalogName = dispCatalogName;
            camera.VersionNo = "1.00";
            camera.IPAddress = "127.0.0.1";
            camera.HttpPortNo = port;
            camera.CameraLogId = "admin";
            camera.CameraLogPass = "admin";
            camera.GetTarget = 1;
            // The catalogs' defaults, as the setup tool stores them: JPEG, VGA, 15 fps, stream 1.
            camera.CompressType = compressType;
            camera.ResolutionType = 3;
            camera.StreamType = 2;
            camera.FrameRate = 15;
            equipment.CameraList.Add(1, camera);
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddIndependentEquipmentInfo(equipment));
            return equipment;
        }

        /// <summary>
        /// Makes the form the active window, as a window manager does on a desktop (Xvfb runs none):
        /// Mono's Form.ActiveForm reads the root window's _NET_ACTIVE_WINDOW. Null: another program's window is active.
        /// </summary>
        public static void MakeActive(Form form)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            IntPtr window = form == null ? IntPtr.Zero : form.Handle;
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33, 32, 0, ref window, 1);
            XCloseDisplay(display);
            Pump(200);
        }

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);

        [DllImport("libX11")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);

        [DllImport("libX11")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int elements);

        [DllImport("libX11")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>A recorder as the setup tool registers it from its catalog: its cameras "name n" on channels 1..n (H.264, stream 1), the stand-in's time zone (+09:00).</summary>
        public static EquipmentModel RegisterRecorder(string name, string catalogName, int port, int ftpPort, int channels)
        {
            return RegisterRecorder(name, catalogName, port, ftpPort, Enumerable.Range(1, channels).Select(channel => name + " " + channel).ToArray());
        }

        /// <summary>The same with the cameras' names (on channels 1, 2, ...).</summary>
        public static EquipmentModel RegisterRecorder(string name, string catalogName, int port, int ftpPort, params string[] cameras)
        {
            EquipmentModel recorder = new EquipmentModel();
            recorder.EquipmentName = name;
            recorder.CatalogName = recorder.DispCatalogName = catalogName;
            recorder.VersionNo = "1.00";
            recorder.IPAddress = "127.0.0.1";
            recorder.HttpPortNo = port;
            recorder.FtpPortNo = ftpPort;
            recorder.TimeZone = 540;
            for (int channel = 1; channel <= cameras.Length; channel++)
            {
                CameraModel camera = new CameraModel();
                camera.CameraName = cameras[channel - 1];
                camera.ChannelId = camera.EncChannelId = channel;
                camera.CatalogName = camera.DispCatalogName = catalogName;
                camera.VersionNo = "1.00";
                camera.GetTarget = 1;
                camera.CompressType = 3;
                camera.StreamType = 2;
                camera.ResolutionType = 3;
                camera.FrameRate = 15;
                camera.TimeZone = 540;
                recorder.CameraList.Add(channel, camera);
            }
            Assert.Equal(RetValue.OK, new EquipmentSetting().AddEquipmentInfo(recorder));
            return recorder;
        }

        /// <summary>Runs the message loop for the given milliseconds.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            while (DateTime.Now < end);
        }

        /// <summary>Clicks the camera of that name in the equipment tree (it goes live in the selected area).</summary>
        public void ClickCamera(string name)
        {
            TreeView tree = Field<TreeView>("tvwEquipments");
            TreeNode node = Find(tree.Nodes, name);
            tree.SelectedNode = node;
            Invoke("tvwEquipmentsTree_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 5, 5));
            Pump(500);
        }

        /// <summary>The camera node (by its place) of a recorder of the equipment tree clicked: its live image in the selected area.</summary>
        public void ShowLive(string recorder, int camera)
        {
            TreeView tree = Field<TreeView>("tvwEquipments");
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == recorder).Nodes[camera];
            tree.SelectedNode = node;
            Invoke("tvwEquipmentsTree_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>Opens a panel of the control column by a click on its header (the header's picture), unless it is open (the last session's may be).</summary>
        public void OpenPanel(string header)
        {
            Control picture = Field<Control>(header);
            if (Field<int>("_panelOpenRowNo") != Convert.ToInt32(picture.Tag))
            {
                Invoke("ControlPanel_MouseClick", picture, LeftClick);
            }
        }

        public ImageAreaUC.PlayStateType PlayState
        {
            get { return Field<ImageAreaUC>("uiaImageArea").PlayState; }
        }

        /// <summary>The video control of an image area (null when the area shows nothing).</summary>
        public IVideoActiveX Video(int areaNo)
        {
            return (IVideoActiveX)typeof(ImageAreaUC).GetMethod("GetIVideoActiveXOfSpecifiedArea", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<ImageAreaUC>("uiaImageArea"), new object[] { areaNo });
        }

        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : Find(node.Nodes, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Calls one of the form's handlers with the given arguments.</summary>
        public void Invoke(string name, params object[] args)
        {
            Call(Form, name, args);
        }

        /// <summary>Runs a handler (private or public) of any form with the given arguments (a handler's: sender and event arguments).</summary>
        public static void Call(object form, string handler, params object[] args)
        {
            try
            {
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>A left click as the picture buttons receive it.</summary>
        public static MouseEventArgs LeftClick
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
        }

        /// <summary>A click on a tree node's check box: the node is selected (as MouseDown does) and checked, and AfterCheck runs as for the mouse.</summary>
        public static void CheckNode(object form, TreeView tree, TreeNode node, string afterCheck)
        {
            tree.SelectedNode = node;
            node.Checked = !node.Checked;
            Call(form, afterCheck, tree, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public T Field<T>(string name)
        {
            return Field<T>(Form, name);
        }

        /// <summary>Calls one of the form's handlers with the arguments a left click on its control gives.</summary>
        public void Click(string name)
        {
            MethodInfo method = typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            bool mouse = method.GetParameters()[1].ParameterType == typeof(MouseEventArgs);
            Invoke(name, Form, mouse ? new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) : EventArgs.Empty);
        }

        public void Dispose()
        {
            try
            {
                if (Form != null)
                {
                    // File > Exit, confirmed, as the operator ends the console; then what Program.Main does after it.
                    ModalSteps.Run(() => { Form.Close(); Pump(300); });
                    // As Program.Main, the form's error handlers are taken off (closing full screen connects them).
                    ErrorEventManager.Instance.DisconnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(Form.AlarmEventHandler));
                    ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(Form.NetworkErrorEventHandler));
                    ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(Form.HardwareErrorEventHandler));
                    Form.Dispose();
                    End(_logicMain);
                }
            }
            finally
            {
                PermissionController.Instance.UnloadUserInfo();
                EquipmentManager.ClearEquipmentKeyList();
                if (_mainAP != null)
                {
                    _mainAP.Dispose();
                }
                _service.Dispose();
                ConstantManager.Lineup = _lineup;
            }
        }

        /// <summary>
        /// What Program.Main does once the main form has closed, and the end of the process: the
        /// session's logic ends, the user is logged off and the recorders' status polling stops.
        /// </summary>
        public static void End(AsLogicMain logicMain)
        {
            using (EndSplashForm endSplashForm = new EndSplashForm(logicMain))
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

        /// <summary>Answers every message box shown while the action runs; returns their texts.</summary>
        public static List<string> Run(DialogResult answer, Action action)
        {
            return Run(action, answer);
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

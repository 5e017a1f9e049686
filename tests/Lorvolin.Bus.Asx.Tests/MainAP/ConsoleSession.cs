using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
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

        /// <summary>A stand-alone camera as the setup tool registers it, pointing at a camera of the device stand-in.</summary>
        public static EquipmentModel RegisterCamera(string name, string catalogName, string dispCatalogName, int port, string macAddress = null)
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
            EquipmentModel recorder = new EquipmentModel();
            recorder.EquipmentName = name;
            recorder.CatalogName = recorder.DispCatalogName = catalogName;
            recorder.VersionNo = "1.00";
            recorder.IPAddress = "127.0.0.1";
            recorder.HttpPortNo = port;
            recorder.FtpPortNo = ftpPort;
            recorder.TimeZone = 540;
            for (int channel = 1; channel <= channels; channel++)
            {
                CameraModel camera = new CameraModel();
                camera.CameraName = name + " " + channel;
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
            try
            {
                typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Answers every message box shown while the action runs; returns their texts.</summary>
        public static System.Collections.Generic.List<string> AnswerMessageBoxes(DialogResult answer, Action action)
        {
            System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.GetType().Name.Contains("MessageBox") && form.DialogResult == DialogResult.None)
                        {
                            shown.Add(MessageText(form));
                            form.DialogResult = answer;
                            return;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static string MessageText(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls)
            {
                text += " " + MessageText(child);
            }
            return text;
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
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
                    ErrorEventManager.Instance.DisconnectAlarmEventHandler(new EventHandler<AlarmEventArgs>(Form.AlarmEventHandler));
                    ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(new EventHandler<NetworkErrorEventArgs>(Form.NetworkErrorEventHandler));
                    ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(new EventHandler<HardwareErrorEventArgs>(Form.HardwareErrorEventHandler));
                    AnswerMessageBoxes(DialogResult.OK, () => { Form.Close(); Pump(300); });
                    Form.Dispose();
                    using (EndSplashForm endSplashForm = new EndSplashForm(_logicMain))
                    {
                        endSplashForm.ShowDialog();
                    }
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
            }
        }
    }
}

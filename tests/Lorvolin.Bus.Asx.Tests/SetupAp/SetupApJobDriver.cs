using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.SetupAp
{
    /// <summary>
    /// Drives the setup tool's screens as a user does, behind the licence check: what Program.Main
    /// sets up after the log on, the main form's groups and tabs, the screens' own handlers, and the
    /// dialogs and message boxes they open (each handed in turn to a step of the test).
    /// </summary>
    internal static class SetupApJobDriver
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        private static readonly ResourceManager Strings = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(SetupMainForm).Assembly);

        /// <summary>A text of the setup tool's string table.</summary>
        public static string Text(string key)
        {
            return Strings.GetString(key);
        }

        /// <summary>The lineup the process had before LogOnAdministrator.</summary>
        private static ConstantManager.LineupValue _lineup;

        /// <summary>What Program.Main does after the administrator's log on, before it opens the main form.</summary>
        public static void LogOnAdministrator()
        {
            _lineup = ConstantManager.Lineup;
            ConstantManager.Lineup = ConstantManager.LineupValue.AI;
            Type setupDataType = typeof(SetupMainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
            object setupData = setupDataType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null);
            setupDataType.GetMethod("ReadSetupData").Invoke(setupData, null);
            setupDataType.GetProperty("UserID").SetValue(setupData, "admin", null);
            setupDataType.GetProperty("AdminFlag").SetValue(setupData, true, null);
            using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
            {
                provider.UserId = "admin";
                PermissionController.Instance.LoadUserInfo(provider);
            }
            CapabilityInfoManager.Instance.Load();
            EquipmentInitializer.Initialize("admin");
        }

        /// <summary>Ends what LogOnAdministrator started (the equipment plug-ins, the logged-on user) and gives the process back its lineup.</summary>
        public static void LogOffAdministrator()
        {
            UnloadEquipments();
            PermissionController.Instance.UnloadUserInfo();
            ConstantManager.Lineup = _lineup;
        }

        /// <summary>Ends the equipment plug-ins the screens started (EquipmentInitializer).</summary>
        public static void UnloadEquipments()
        {
            foreach (IEquipment equipment in EquipmentManager.Instance.Equipments.Values)
            {
                IDisposable disposable = equipment as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            EquipmentManager.ClearEquipmentKeyList();
            EquipmentManager.Instance.Load();
        }

        /// <summary>Opens the main form and shows the tab of the given class, as a click on its group and its tab does.</summary>
        public static T OpenTab<T>(SetupMainForm form) where T : MiddleItemBase
        {
            if (!form.Visible)
            {
                form.Show();
                Pump();
            }
            TabControl tabMain = Field<TabControl>(form, "tabMain");
            List<Label> groups = Field<System.Collections.IDictionary>(form, "_largeItemDictionary").Keys.Cast<Label>().OrderBy(label => label.Top).ToList();
            foreach (Label group in groups)
            {
                typeof(SetupMainForm).GetField("_isLabelLeftClick", Members).SetValue(form, true);
                Click(form, "lblLargeItem_Click", group);
                Pump();
                for (int i = 0; i < tabMain.TabPages.Count; i++)
                {
                    T page = tabMain.TabPages[i].Controls[0] as T;
                    if (page != null)
                    {
                        tabMain.SelectedIndex = i;
                        Pump();
                        return page;
                    }
                }
            }
            throw new InvalidOperationException("no tab " + typeof(T).Name);
        }

        /// <summary>A field of a form or control (its own or a base class's).</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls an event handler of a form or control (sender, EventArgs.Empty).</summary>
        public static void Click(object owner, string handler, object sender = null)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(handler, Members | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(owner, new object[] { sender, EventArgs.Empty });
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return;
                }
            }
            throw new MissingMethodException(owner.GetType().Name, handler);
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action; each dialog or message box it opens is handed in turn to the next step
        /// (the progress dialog of a device query closes by itself and is left alone). Fails when a
        /// form opens with no step left for it, or when a step is left over.
        /// </summary>
        public static void Run(Action action, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception failure = null;
            bool busy = false;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    if (busy)
                    {
                        return;
                    }
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f) && !(f is ProgressBarForm));
                    if (form == null)
                    {
                        return;
                    }
                    seen.Add(form);
                    busy = true;
                    try
                    {
                        if (queue.Count == 0)
                        {
                            throw new InvalidOperationException("unexpected " + Describe(form));
                        }
                        queue.Dequeue()(form);
                    }
                    catch (Exception e)
                    {
                        failure = failure ?? e;
                        form.DialogResult = DialogResult.Cancel;
                    }
                    finally
                    {
                        busy = false;
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.True(queue.Count == 0, queue.Count + " expected dialog(s) did not open");
        }

        /// <summary>A step for a message box: checks its text and answers it.</summary>
        public static Action<Form> Message(string textKey, DialogResult answer = DialogResult.OK)
        {
            return box =>
            {
                Assert.True(box.GetType().Name.Contains("MessageBox"), "a message box, not " + Describe(box));
                Assert.Equal(Text(textKey), MessageText(box));
                box.DialogResult = answer;
            };
        }

        private static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", Members).GetValue(box);
        }

        private static string Describe(Form form)
        {
            return form.GetType().Name + " \"" + form.Text + "\"" + (form.GetType().Name.Contains("MessageBox") ? ": " + MessageText(form) : "");
        }
    }
}

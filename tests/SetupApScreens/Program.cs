/*
 * Runs SetupAp's setup screens headless and reports each tab it reaches. It reaches SetupData's
 * singleton by reflection, reads it, and sets the given user as administrator. It then loads that
 * user's permissions, capabilities and equipment before the form is built. A UI timer watches for
 * message boxes while the form is open. Private fields and a click handler of SetupMainForm are
 * reached by reflection to select each group, and Pump lets the form paint between steps.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.SetupAp;
using Lorvolin.Bus.Asx.Logic.AsDB;

/// <summary>
/// Opens SetupAp's main form as Program.Main does after the licence check and the log on of the
/// given user, shows each group and each of its tabs in turn, and prints one line "tab
/// &lt;class&gt; &lt;tab name&gt;" per tab. Any exception (in a handler too) or message box ends it with 1.
/// </summary>
static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        // With no argument the run logs on as "admin".
        string userId = args.Length > 0 ? args[0] : "admin";
        int exitCode = 0;
        // The lambda captures exitCode, so an exception caught on the UI thread is printed and the
        // run goes on but still ends with 1.
        Application.ThreadException += (sender, e) => { Console.WriteLine("exception " + e.Exception); exitCode = 1; };
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        ConstantManager.Lineup = ConstantManager.LineupValue.AI;

        Type setupDataType = typeof(SetupMainForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.SetupAp.SetupData");
        object setupData = setupDataType.GetProperty("Instance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null, null);
        setupDataType.GetMethod("ReadSetupData").Invoke(setupData, null);
        setupDataType.GetProperty("UserID").SetValue(setupData, userId, null);
        setupDataType.GetProperty("AdminFlag").SetValue(setupData, true, null);
        // The provider is only needed while LoadUserInfo reads from it, and is disposed right
        // after.
        using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
        {
            provider.UserId = userId;
            PermissionController.Instance.LoadUserInfo(provider);
        }
        CapabilityInfoManager.Instance.Load();
        EquipmentInitializer.Initialize(userId);

        System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer();
        watch.Interval = 200;
        // A Forms timer ticks on the UI thread, so this check runs only inside Pump's DoEvents or
        // a modal loop. Setting DialogResult closes the box, and the return leaves at most one box
        // handled per tick.
        watch.Tick += delegate
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.GetType().Name.Contains("MessageBox"))
                {
                    Console.WriteLine("message box " + open.Text);
                    exitCode = 1;
                    open.DialogResult = DialogResult.OK;
                    return;
                }
            }
        };
        watch.Start();

        using (SetupMainForm form = new SetupMainForm())
        {
            form.Show();
            Pump();
            TabControl tabMain = (TabControl)typeof(SetupMainForm).GetField("tabMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            System.Collections.IDictionary groups = (System.Collections.IDictionary)typeof(SetupMainForm).GetField("_largeItemDictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            List<Label> labels = new List<Label>();
            foreach (Label label in groups.Keys)
            {
                labels.Add(label);
            }
            // Groups are visited top to bottom by label position, not in the dictionary's order.
            labels.Sort((a, b) => a.Top.CompareTo(b.Top));
            foreach (Label label in labels)
            {
                // A left click on the group's label, as lblLargeItem_MouseDown and Click see it.
                typeof(SetupMainForm).GetField("_isLabelLeftClick", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
                // The handler is invoked directly instead of simulating a mouse event.
                typeof(SetupMainForm).GetMethod("lblLargeItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { label, EventArgs.Empty });
                Pump();
                // TabPages is read after each group click, so the loop covers that group's tabs.
                for (int i = 0; i < tabMain.TabPages.Count; i++)
                {
                    tabMain.SelectedIndex = i;
                    Pump();
                    MiddleItemBase page = (MiddleItemBase)tabMain.TabPages[i].Controls[0];
                    // " (not shown)" marks a page that has no window handle or is not visible
                    // after its tab was selected.
                    Console.WriteLine("tab " + page.GetType().Name + " " + page.TabName + (page.IsHandleCreated && page.Visible ? "" : " (not shown)"));
                }
            }
            form.Close();
        }
        watch.Stop();
        Console.WriteLine("end");
        return exitCode;
    }

    /// <summary>
    /// Ten rounds of DoEvents with 20 ms sleeps give about 200 ms, roughly one tick of the watch
    /// timer.
    /// </summary>
    private static void Pump()
    {
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}

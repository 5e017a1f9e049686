/*
 * Builds the setup window: group labels on the left and a tab control on the right whose pages
 * come from the page types registered for the chosen group. On load it picks a title image by
 * edition and lineup, fills the label-to-group map, hiding Monitor and Controller for the BsaNVR
 * lineup, and shows the System group. A left-button MouseDown on a label sets a flag that the
 * following Click reads. The Click covers the tab area, records the new active label and rebuilds
 * the pages through ShowLargeItem. Tab height follows the group's largest page, and selecting a
 * tab asks its page to refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Every group label shares the same Click and MouseDown handlers, and the tab control's
    /// SelectedIndexChanged is wired in InitializeComponent.
    /// </summary>
    public class SetupMainForm : Form
    {
        /// <summary>
        /// Set on every MouseDown over a group label and read by lblLargeItem_Click, which fires
        /// after MouseDown.
        /// </summary>
        private bool _isLabelLeftClick;
        /// <summary>
        /// This is used to load the cover panel's background image by name when switching groups.
        /// </summary>
        private System.Resources.ResourceManager _objectResourcesManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// The key is the label on the left side and the value holds the page types for that group.
        /// </summary>
        private Dictionary<Label, LargeItem> _largeItemDictionary = new Dictionary<Label, LargeItem>();
        /// <summary>
        /// This placeholder is replaced before first use, in InitializeLargeItems.
        /// </summary>
        private Label _activeLargeItem = new Label();

        /// <summary>
        /// Only the designer layout is built here; the group map stays empty until the Load handler
        /// calls InitializeLargeItems.
        /// </summary>
        public SetupMainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills _largeItemDictionary once per form. Each Add throws if its label is already a key,
        /// so a second call would fail at the System entry. The order of types in each array
        /// becomes the tab order for that group.
        /// </summary>
        private void InitializeLargeItems()
        {
            // This must name the same label that frmSetupMain_Load shows first, because
            // ChangeTabMainSize reads the sizes of the active group.
            this._activeLargeItem = this.lblLargeItemSystem;

            Type[] itemType;

            itemType = new Type[]{
                typeof(MiddleItemSystemMain),
                typeof(MiddleItemSystemPerformance)
            };
            // The System group gets two pages, so showing it produces tabPage0 and tabPage1.
            this._largeItemDictionary.Add(this.lblLargeItemSystem, new LargeItem(itemType));

            itemType = new Type[]{
                typeof(MiddleItemEquipmentMain)
            };
            this._largeItemDictionary.Add(this.lblLargeItemEquipmentManagement, new LargeItem(itemType));

            itemType = new Type[]{
                typeof(MiddleItemUserMain),
                typeof(MiddleItemUserAdmin),
                typeof(MiddleItemUserLevel),
                typeof(MiddleItemUserEquipmentAccess),
                typeof(MiddleItemUserUser),
            };
            this._largeItemDictionary.Add(this.lblLargeItemUserManagement, new LargeItem(itemType));

            itemType = new Type[]{
                typeof(MiddleItemCameraGroup),
                typeof(MiddleItemCameraSequence)
            };
            this._largeItemDictionary.Add(this.lblLargeItemCamera, new LargeItem(itemType));

            itemType = new Type[]{
                typeof(MiddleItemEventAlarm),
                typeof(MiddleItemEventError)
            };
            this._largeItemDictionary.Add(this.lblLargeItemEvent, new LargeItem(itemType));

            // Do not display Monitor and Controller for BSA NVR version 
            if (!ConstantManager.Lineup.Equals(ConstantManager.LineupValue.BsaNVR))
            {
                // This switch runs only for lineups other than BsaNVR, because the surrounding if
                // has already excluded it.
                switch (ConstantManager.Lineup)
                {
                    // StandAlone gets only the live page. Every other lineup that reaches this
                    // switch, including StandAlone2 to StandAlone4, also gets the map page.
                    case ConstantManager.LineupValue.StandAlone:
                        itemType = new Type[]{
                            typeof(MiddleItemMonitorLive)
                        };
                        break;
                    default:
                        itemType = new Type[]{
                            typeof(MiddleItemMonitorLive),
                            typeof(MiddleItemMonitorMap)
                        };
                        break;
                }

                this._largeItemDictionary.Add(this.lblLargeItemMonitor, new LargeItem(itemType));

                itemType = new Type[]{
                    typeof(MiddleItemControllerCameraNumber),
                    typeof(MiddleItemControllerGroupNumber),
                    typeof(MiddleItemControllerSequenceNumber)
                };
                this._largeItemDictionary.Add(this.lblLargeItemController, new LargeItem(itemType));
            }
            else
            {
                // Display supported menu only for BSA NVR version 
                this.lblLargeItemMonitor.Visible = false;
                // Hidden labels are never added to the dictionary, so ChangeLargeItemForeColor
                // never recolors them and a lookup with them as key would throw.
                this.lblLargeItemController.Visible = false;

                // Re-arrange label to be above where monitor apd controller is shown
                this.lblLargeItemEvent.Top = 259;
                this.lblLargeItemCommunication.Top = 317;
                this.lblLargeItemMaintenance.Top = 375;
                
            }
            // Communication and Maintenance are registered for every lineup, after the
            // lineup-dependent groups.
            itemType = new Type[]{
                typeof(MiddleItemCommunicationMain),
                typeof(MiddleItemCommunicationLorvolinAlarm)
            };
            this._largeItemDictionary.Add(this.lblLargeItemCommunication, new LargeItem(itemType));

            itemType = new Type[]{
                typeof(MiddleItemMaintenanceVersion),
                typeof(MiddleItemMaintenanceASLog),
                typeof(MiddleItemMaintenanceEquipmentLog),
                typeof(MiddleItemMaintenanceDelete),
                typeof(MiddleItemMaintenanceManagement)
            };
            this._largeItemDictionary.Add(this.lblLargeItemMaintenance, new LargeItem(itemType));

        }

        /// <summary>
        /// The order matters: the highlight changes first, then the old tabs go, then the new ones
        /// are built and sized. Callers must set _activeLargeItem to the same label beforehand,
        /// because sizing reads the active label and not l.
        /// </summary>
        private void ShowLargeItem(Label l)
        {
            ChangeLargeItemForeColor(l);
            this.DeleteMiddleItemControls(l);
            this.CreateMiddleItemControls(l);
        }

        /// <summary>
        /// Only labels that are keys in the dictionary are visited, so the recolor covers the
        /// registered groups and nothing else.
        /// </summary>
        private void ChangeLargeItemForeColor(Label l)
        {
            // Only the first matching label turns Lime and every other label is reset to White, so
            // exactly one group is highlighted.
            bool changed = false;
            Color foreColor;
            foreach (KeyValuePair<Label, LargeItem> pair in this._largeItemDictionary)
            {
                foreColor = Color.White;
                if (pair.Key.Equals(l) && !changed)
                {
                    foreColor = Color.Lime;
                    changed = true;
                }
                pair.Key.ForeColor = foreColor;
            }
        }

        /// <summary>
        /// The label passed in is used only to pick which group's instances to delete; the tab
        /// pages cleared here are whatever tabMain currently holds, including the designer's five
        /// placeholder pages on the first call.
        /// </summary>
        private void DeleteMiddleItemControls(Label l)
        {
            // Each page's controls are detached before the pages are removed, and the group's
            // instances are deleted only after that, so no page still holds a control that is
            // being deleted.
            for (int i = 0; i < this.tabMain.TabPages.Count; i++)
            {
                this.tabMain.TabPages[i].Controls.Clear();
            }
            // The first page is selected before the pages go, as .NET does when the selected page is
            // removed (Mono steps the selection down page by page, past the new group's tabs).
            this.tabMain.SelectedIndex = 0;
            this.tabMain.TabPages.Clear();

            // The instances are deleted for the group that is about to be shown, and the next line
            // creates them again, so every visit starts with fresh controls.
            this._largeItemDictionary[l].DeleteMiddleItemInstances();
        }

        private void CreateMiddleItemControls(Label l)
        {
            // The group's page instances must exist before the loop, because the loop reads
            // MiddleControlInstances right after this call.
            this._largeItemDictionary[l].CreateMiddleItemInstances();

            int count = 0;
            TabPage newTabPage;
            // Tabs are added in the same order as MiddleControlInstances, so a tab's index is also
            // its index in that list. tabMain_SelectedIndexChanged depends on this. Page names run
            // tabPage0, tabPage1 and so on.
            foreach (MiddleItemBase control in this._largeItemDictionary[l].MiddleControlInstances)
            {
                newTabPage = new TabPage();
                // The first page is named tabPage0, the third tabPage2; the caption comes from the
                // page's TabName, not from this name.
                newTabPage.Name = "tabPage" + count;
                newTabPage.Text = control.TabName;

                // Following BackColor and Location don't decide appearance.
                // Those pages won't be shown with there own size(property of each MiddleItem* class).
                // They will be resized to the largest size(included in LargeItem class).
                // Those properties are set for next time to show in their own(small) size.
                newTabPage.BackColor = Color.FromArgb(54, 84, 120);
                control.Location = new Point(0, 0);

                // Add into TabPage class
                newTabPage.Controls.Add(control);

                // Add into MainTab class
                tabMain.TabPages.Add(newTabPage);

                count++;
            }
            // Sizing runs once, after every tab of the group has been added.
            this.ChangeTabMainSize();
        }

        private void ChangeTabMainSize()
        {
            Size maxSize;

            // set size to (0, 0) when there is no TabPage
            if (tabMain.SelectedTab.Text.Equals(null))
            {
                maxSize = new Size(0, 0);
            }
            else
            {
                // The lookup goes through the active label and passes the selected tab's caption.
                // Only the Height of the returned size is used in the next step.
                maxSize = this._largeItemDictionary[this._activeLargeItem].GetMaximumSize(this.tabMain.SelectedTab.Text);
            }

            // The height is the tallest page of the group plus the height of the tab strip, for
            // example 400 + 24 = 424. The width stays the same.
            tabMain.Size = new Size(tabMain.Size.Width, maxSize.Height + tabMain.GetTabRect(0).Height);
        }

        /// <summary>
        /// The title image depends on the edition and the lineup. Lineups without their own case
        /// fall back to the default image.
        /// </summary>
        private void frmSetupMain_Load(object sender, EventArgs e)
        {
            // The current cursor is kept so it can be put back after the title, group map and
            // first group are set up.
            Cursor c = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ConstantManager.LineupValue lv = ConstantManager.Lineup;

            // The edition is checked first, and the lineup then picks one of two parallel image
            // sets with the same six cases and a default.
            if (ConstantManager.Version == ConstantManager.VersionType.Demo)
            {
                // Demo editions also show a marker in the window title.
                this.Text = this.Text + @" [90 days demo version]";

                // WvAsm100, BsaNVR and StandAlone to StandAlone4 have their own demo images; any
                // other lineup uses the default demo title.
                switch (lv)
                {
                    case ConstantManager.LineupValue.WvAsm100:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_wvasm100;
                        break;
                    case ConstantManager.LineupValue.BsaNVR:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_asm100L;
                        break;

                    case ConstantManager.LineupValue.StandAlone:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_dgasm100L1;
                        break;
                    case ConstantManager.LineupValue.StandAlone2:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_dgasm100L2;
                        break;
                    case ConstantManager.LineupValue.StandAlone3:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_dgasm100L3;
                        break;
                    case ConstantManager.LineupValue.StandAlone4:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_b_tittle_dgasm100L4;
                        break;
                    default:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.demo_tittle_dgasm100;
                        break;
                }
            }
            else
            {
                // The non-demo switch mirrors the demo one case for case, replacing the title
                // image that InitializeComponent set.
                switch (lv)
                {
                    case ConstantManager.LineupValue.WvAsm100:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100;
                        break;
                    case ConstantManager.LineupValue.BsaNVR:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100L;
                        break;
                    case ConstantManager.LineupValue.StandAlone:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100_L1;
                        break;
                    case ConstantManager.LineupValue.StandAlone2:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100_L2;
                        break;
                    case ConstantManager.LineupValue.StandAlone3:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100_L3;
                        break;
                    case ConstantManager.LineupValue.StandAlone4:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100_L4;
                        break;
                    default:
                        this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_DG_ASM100;
                        break;
                }
            }

            // The dictionary has to be filled before ShowLargeItem, because that method looks
            // labels up in it. The System group is shown first to match the label chosen in
            // InitializeLargeItems.
            this.InitializeLargeItems();
            // This call happens with _activeLargeItem already set to the System label, so the
            // first sizing lookup finds a registered group.
            this.ShowLargeItem(lblLargeItemSystem);
            // Restores the cursor that was showing before the wait cursor was set.
            System.Windows.Forms.Cursor.Current = c;
        }

        private void lblLargeItem_Click(object sender, EventArgs e)
        {
            // Clicks on every group label funnel through here. The body compares against and then
            // replaces _activeLargeItem before rebuilding the tab pages.
            lock (this)
            {
                APLog.Print("TRACE", APLog.LogLevel.Info, "frmSetupMain.lblLargeItem_Click() START");

                // The sender is cast without a check; only Label controls are wired to this
                // handler in InitializeComponent.
                Label label = (Label)sender;
                APLog.Print("TRACE", APLog.LogLevel.Info, "frmSetupMain.lblLargeItem_Click() START --> " + label.Text);

                // Label.Click fires for any mouse button, so only a click whose preceding
                // MouseDown was the left button switches the group.
                if (!this._isLabelLeftClick)
                {
                    return;
                }

                // If nothing is changed, do nothing
                if (this._activeLargeItem.Equals(label))
                {
                    return;
                }

                // The wait cursor is shown only once a real group change is certain, after both
                // early returns.
                Cursor c = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


                // A backgroung panel will be inserted to hide tabMain before it is sent to back.
                Panel backGroundCoverPanel = new Panel();
                // The cover uses the same resource name that Panel2 uses as its background in
                // InitializeComponent, so while it is shown the area looks like the empty panel.
                backGroundCoverPanel.BackgroundImage = (System.Drawing.Image)this._objectResourcesManager.GetObject("BackGraund");
                backGroundCoverPanel.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
                // The width is the container width minus the splitter distance, roughly the width
                // of Panel2, measured from its top left corner.
                backGroundCoverPanel.Size = new Size(
                    this.splBottom.Size.Width - this.splBottom.SplitterDistance,
                    this.splBottom.Size.Height);
                // The panel is placed at Panel2's origin; with a container 800 wide and the
                // splitter at 180, it is 620 wide and as tall as the container.
                backGroundCoverPanel.Location = new Point(0, 0);
                this.splBottom.Panel2.Controls.Add(backGroundCoverPanel);

                // SendToBack puts tabMain beneath every other child of Panel2, including the new
                // cover, so the pages are rebuilt out of sight.
                this.tabMain.SendToBack();

                // This must be set before ShowLargeItem, because ChangeTabMainSize looks up the
                // sizes through _activeLargeItem rather than through the label passed in.
                this._activeLargeItem = label;
        
                // The pages are rebuilt with the new label already active, so the sizing inside
                // this call reads the new group.
                this.ShowLargeItem(label);

                // Reactivate tabMain and remove cover panel
                System.Windows.Forms.Cursor.Current = c;
                // Disposing the panel removes it from Panel2 and uncovers the rebuilt tabMain.
                // DoEvents then lets the uncovered area repaint before the handler returns.
                backGroundCoverPanel.Dispose();
                // DoEvents processes pending window messages, including the repaint of the
                // uncovered tabs, while the handler still holds its lock.
                Application.DoEvents();

                APLog.Print("TRACE", APLog.LogLevel.Info, "frmSetupMain.lblLargeItem_Click() END --> " + label.Text);
            }
        }

        /// <summary>
        /// Each MouseDown overwrites the flag, so a right click after a left click clears it and
        /// the next Click is ignored.
        /// </summary>
        private void lblLargeItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._isLabelLeftClick = true;
                return;
            }
            this._isLabelLeftClick = false;
        }

        /// <summary>
        /// This handler runs both for user tab changes and for changes made while
        /// CreateMiddleItemControls adds pages.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the pages are being cleared during a group switch, so that
            // case returns early.
            if (tabMain.SelectedIndex < 0) return;

            // The tab height is recalculated for the new selection before the page is refreshed.
            this.ChangeTabMainSize();             

            // Update Information of new MiddleItemControl
            if (0 < this._largeItemDictionary[this._activeLargeItem].MiddleControlInstances.Count)
            {
                // The selected index is used directly as an index into MiddleControlInstances,
                // which relies on the tab order matching that list.
                this._largeItemDictionary[this._activeLargeItem].MiddleControlInstances[tabMain.SelectedIndex].UpdateInformation();
            }
        }

        /// <summary>
        /// Besides the base form, only the designer's components container is disposed here, and
        /// only when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: splTop holds the title picture above splBottom, whose first panel holds
        /// the nine group labels and whose second panel holds tabMain. ApplyResources supplies
        /// sizes, positions and texts from the form's resources. The five designer tab pages and
        /// the initial title image are replaced at load time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupMainForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.splBottom = new System.Windows.Forms.SplitContainer();
            this.lblLargeItemController = new System.Windows.Forms.Label();
            this.lblLargeItemMaintenance = new System.Windows.Forms.Label();
            this.lblLargeItemCommunication = new System.Windows.Forms.Label();
            this.lblLargeItemEvent = new System.Windows.Forms.Label();
            this.lblLargeItemMonitor = new System.Windows.Forms.Label();
            this.lblLargeItemCamera = new System.Windows.Forms.Label();
            this.lblLargeItemEquipmentManagement = new System.Windows.Forms.Label();
            this.lblLargeItemUserManagement = new System.Windows.Forms.Label();
            this.lblLargeItemSystem = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.splBottom.Panel1.SuspendLayout();
            this.splBottom.Panel2.SuspendLayout();
            this.splBottom.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.AccessibleDescription = null;
            this.splTop.AccessibleName = null;
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.BackgroundImage = null;
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Font = null;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.AccessibleDescription = null;
            this.splTop.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(33, 62, 94);
            this.splTop.Panel1.BackgroundImage = null;
            this.splTop.Panel1.Controls.Add(this.pictureBoxTitle);
            this.splTop.Panel1.Font = null;
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.AccessibleDescription = null;
            this.splTop.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = null;
            this.splTop.Panel2.Controls.Add(this.splBottom);
            this.splTop.Panel2.Font = null;
            this.splTop.TabStop = false;
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.AccessibleDescription = null;
            this.pictureBoxTitle.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxTitle, "pictureBoxTitle");
            this.pictureBoxTitle.BackgroundImage = null;
            this.pictureBoxTitle.Font = null;
            this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_WV_ASM100_L1;
            this.pictureBoxTitle.ImageLocation = null;
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.TabStop = false;
            // 
            // splBottom
            // 
            this.splBottom.AccessibleDescription = null;
            this.splBottom.AccessibleName = null;
            resources.ApplyResources(this.splBottom, "splBottom");
            this.splBottom.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.BackgroundImage = null;
            this.splBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splBottom.Font = null;
            this.splBottom.Name = "splBottom";
            // 
            // splBottom.Panel1
            // 
            this.splBottom.Panel1.AccessibleDescription = null;
            this.splBottom.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splBottom.Panel1, "splBottom.Panel1");
            this.splBottom.Panel1.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.Panel1.BackgroundImage = null;
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemController);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemMaintenance);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemCommunication);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemEvent);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemMonitor);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemCamera);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemEquipmentManagement);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemUserManagement);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemSystem);
            this.splBottom.Panel1.Font = null;
            // 
            // splBottom.Panel2
            // 
            this.splBottom.Panel2.AccessibleDescription = null;
            this.splBottom.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splBottom.Panel2, "splBottom.Panel2");
            this.splBottom.Panel2.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splBottom.Panel2.Controls.Add(this.tabMain);
            this.splBottom.Panel2.Font = null;
            this.splBottom.TabStop = false;
            // 
            // lblLargeItemController
            // 
            this.lblLargeItemController.AccessibleDescription = null;
            this.lblLargeItemController.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemController, "lblLargeItemController");
            this.lblLargeItemController.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemController.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemController.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemController.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemController.Name = "lblLargeItemController";
            this.lblLargeItemController.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemController.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemMaintenance
            // 
            this.lblLargeItemMaintenance.AccessibleDescription = null;
            this.lblLargeItemMaintenance.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemMaintenance, "lblLargeItemMaintenance");
            this.lblLargeItemMaintenance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemMaintenance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemMaintenance.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemMaintenance.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemMaintenance.Name = "lblLargeItemMaintenance";
            this.lblLargeItemMaintenance.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemMaintenance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemCommunication
            // 
            this.lblLargeItemCommunication.AccessibleDescription = null;
            this.lblLargeItemCommunication.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemCommunication, "lblLargeItemCommunication");
            this.lblLargeItemCommunication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemCommunication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemCommunication.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemCommunication.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemCommunication.Name = "lblLargeItemCommunication";
            this.lblLargeItemCommunication.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemCommunication.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemEvent
            // 
            this.lblLargeItemEvent.AccessibleDescription = null;
            this.lblLargeItemEvent.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemEvent, "lblLargeItemEvent");
            this.lblLargeItemEvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemEvent.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemEvent.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemEvent.Name = "lblLargeItemEvent";
            this.lblLargeItemEvent.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemMonitor
            // 
            this.lblLargeItemMonitor.AccessibleDescription = null;
            this.lblLargeItemMonitor.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemMonitor, "lblLargeItemMonitor");
            this.lblLargeItemMonitor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemMonitor.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemMonitor.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemMonitor.Name = "lblLargeItemMonitor";
            this.lblLargeItemMonitor.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemMonitor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemCamera
            // 
            this.lblLargeItemCamera.AccessibleDescription = null;
            this.lblLargeItemCamera.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemCamera, "lblLargeItemCamera");
            this.lblLargeItemCamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemCamera.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemCamera.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemCamera.Name = "lblLargeItemCamera";
            this.lblLargeItemCamera.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemEquipmentManagement
            // 
            this.lblLargeItemEquipmentManagement.AccessibleDescription = null;
            this.lblLargeItemEquipmentManagement.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemEquipmentManagement, "lblLargeItemEquipmentManagement");
            this.lblLargeItemEquipmentManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemEquipmentManagement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemEquipmentManagement.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemEquipmentManagement.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemEquipmentManagement.Name = "lblLargeItemEquipmentManagement";
            this.lblLargeItemEquipmentManagement.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemEquipmentManagement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemUserManagement
            // 
            this.lblLargeItemUserManagement.AccessibleDescription = null;
            this.lblLargeItemUserManagement.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemUserManagement, "lblLargeItemUserManagement");
            this.lblLargeItemUserManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemUserManagement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemUserManagement.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemUserManagement.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemUserManagement.Name = "lblLargeItemUserManagement";
            this.lblLargeItemUserManagement.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemUserManagement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemSystem
            // 
            this.lblLargeItemSystem.AccessibleDescription = null;
            this.lblLargeItemSystem.AccessibleName = null;
            resources.ApplyResources(this.lblLargeItemSystem, "lblLargeItemSystem");
            this.lblLargeItemSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemSystem.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemSystem.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BtnMain;
            this.lblLargeItemSystem.Name = "lblLargeItemSystem";
            this.lblLargeItemSystem.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // tabMain
            // 
            this.tabMain.AccessibleDescription = null;
            this.tabMain.AccessibleName = null;
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.BackgroundImage = null;
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Controls.Add(this.tabPage4);
            this.tabMain.Controls.Add(this.tabPage5);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.AccessibleDescription = null;
            this.tabPage3.AccessibleName = null;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackgroundImage = null;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.AccessibleDescription = null;
            this.tabPage4.AccessibleName = null;
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackgroundImage = null;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.AccessibleDescription = null;
            this.tabPage5.AccessibleName = null;
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackgroundImage = null;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // SetupMainForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(78, 114, 154);
            this.BackgroundImage = null;
            this.Controls.Add(this.splTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SetupMainForm";
            this.Load += new System.EventHandler(this.frmSetupMain_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.splBottom.Panel1.ResumeLayout(false);
            this.splBottom.Panel2.ResumeLayout(false);
            this.splBottom.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.SplitContainer splBottom;
        private System.Windows.Forms.Label lblLargeItemSystem;
        private System.Windows.Forms.Label lblLargeItemMaintenance;
        private System.Windows.Forms.Label lblLargeItemCommunication;
        private System.Windows.Forms.Label lblLargeItemEvent;
        private System.Windows.Forms.Label lblLargeItemMonitor;
        private System.Windows.Forms.Label lblLargeItemCamera;
        private System.Windows.Forms.Label lblLargeItemEquipmentManagement;
        private System.Windows.Forms.Label lblLargeItemUserManagement;
        private System.Windows.Forms.TabControl tabMain;
        /// <summary>
        /// These designer pages exist only until the first ShowLargeItem clears tabMain; the pages
        /// shown afterwards are created in CreateMiddleItemControls.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.Label lblLargeItemController;

    }
}

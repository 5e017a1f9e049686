using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary> 
	/// 検索フォームクラス
	/// </summary>
	public partial class SearchForm : Form
	{
        #region メソッド

        /// <summary>
        /// コンポーネントの生成と初期化を行います。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.tabSearch = new System.Windows.Forms.TabControl();
            this.tabEventSearch = new System.Windows.Forms.TabPage();
            this.pnlEventSearch = new System.Windows.Forms.Panel();
            this.grpiVMD = new System.Windows.Forms.GroupBox();
            this.chkRetentionDetect = new System.Windows.Forms.CheckBox();
            this.chkMotionDetect = new System.Windows.Forms.CheckBox();
            this.chkInterferenceDetect = new System.Windows.Forms.CheckBox();
            this.chkDirectionDetect = new System.Windows.Forms.CheckBox();
            this.chkLeftDetect = new System.Windows.Forms.CheckBox();
            this.chkiVMDTerminalAlarm = new System.Windows.Forms.CheckBox();
            this.lblColon2 = new System.Windows.Forms.Label();
            this.lblColon1 = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.cboText = new System.Windows.Forms.ComboBox();
            this.lblEventSearchResultCount = new System.Windows.Forms.Label();
            this.btnEventSearchCancel = new System.Windows.Forms.Button();
            this.lvwEventSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.grbEventSearchSeparator = new System.Windows.Forms.GroupBox();
            this.btnEventSearchStart = new System.Windows.Forms.Button();
            this.cboEventSearchToMinute = new System.Windows.Forms.ComboBox();
            this.cboEventSearchToHour = new System.Windows.Forms.ComboBox();
            this.cboEventSearchFromMinute = new System.Windows.Forms.ComboBox();
            this.cboEventSearchFromHour = new System.Windows.Forms.ComboBox();
            this.dtpEventSearchToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEventSearchFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblEventSearchToTime = new System.Windows.Forms.Label();
            this.lblEventSearchFromTime = new System.Windows.Forms.Label();
            this.grpEvent = new System.Windows.Forms.GroupBox();
            this.chkLoss = new System.Windows.Forms.CheckBox();
            this.chkVmd = new System.Windows.Forms.CheckBox();
            this.chkSchedule = new System.Windows.Forms.CheckBox();
            this.chkManual = new System.Windows.Forms.CheckBox();
            this.chkEmergency = new System.Windows.Forms.CheckBox();
            this.chkCommandAlarm = new System.Windows.Forms.CheckBox();
            this.chkTerminalAlarm = new System.Windows.Forms.CheckBox();
            this.chkSdMemory = new System.Windows.Forms.CheckBox();
            this.chkSiteAlarm = new System.Windows.Forms.CheckBox();
            this.grpEventSearchTarget = new System.Windows.Forms.GroupBox();
            this.tvwEventSearchEquipmentUnit = new System.Windows.Forms.TreeView();
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.lvwEventSearchGroupUnit = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageListGroupList = new System.Windows.Forms.ImageList(this.components);
            this.lvwEventSearchMapUnit = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.rboEventSearchMapUnit = new System.Windows.Forms.RadioButton();
            this.rboEventSearchGroupUnit = new System.Windows.Forms.RadioButton();
            this.rboEventSearchRecorderUnit = new System.Windows.Forms.RadioButton();
            this.tabVmdSearch = new System.Windows.Forms.TabPage();
            this.pnlVmdSearch = new System.Windows.Forms.Panel();
            this.cboMaskInterval = new System.Windows.Forms.ComboBox();
            this.lblMaskInterval = new System.Windows.Forms.Label();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.btnAllArea = new System.Windows.Forms.Button();
            this.grbArea = new System.Windows.Forms.GroupBox();
            this.cboSensitive4 = new System.Windows.Forms.ComboBox();
            this.cboSensitive3 = new System.Windows.Forms.ComboBox();
            this.cboSensitive2 = new System.Windows.Forms.ComboBox();
            this.cboSensitive1 = new System.Windows.Forms.ComboBox();
            this.lblSensitive = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            this.btnDeleteRed = new System.Windows.Forms.Button();
            this.btnDeleteGreen = new System.Windows.Forms.Button();
            this.btnDeleteBlue = new System.Windows.Forms.Button();
            this.btnDeleteWhite = new System.Windows.Forms.Button();
            this.lblImageInfomation = new System.Windows.Forms.Label();
            this.btnImageDisplay = new System.Windows.Forms.Button();
            this.lblVmdSearchResultCount = new System.Windows.Forms.Label();
            this.lvwVmdSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.grbVmdSearchSeparator = new System.Windows.Forms.GroupBox();
            this.btnVmdSearchCancel = new System.Windows.Forms.Button();
            this.btnVmdSearchOk = new System.Windows.Forms.Button();
            this.lblColon4 = new System.Windows.Forms.Label();
            this.lblColon3 = new System.Windows.Forms.Label();
            this.cboVmdSearchToMinute = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchToHour = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchFromMinute = new System.Windows.Forms.ComboBox();
            this.cboVmdSearchFromHour = new System.Windows.Forms.ComboBox();
            this.dtpVmdSearchToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpVmdSearchFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblVmdSearchToTime = new System.Windows.Forms.Label();
            this.lblVmdSearchFromTime = new System.Windows.Forms.Label();
            this.grbVmdSearchEquipment = new System.Windows.Forms.GroupBox();
            this.tvwVmdSearchEquipment = new System.Windows.Forms.TreeView();
            this.workProgressEventDialog = new Lorvolin.Bus.Asx.Gui.GuiLib.WorkProgressDialog(this.components);
            this.searchManager = new Lorvolin.Bus.Asx.Gui.GuiLib.SearchManager(this.components);
            this.workProgressVmdDialog = new Lorvolin.Bus.Asx.Gui.GuiLib.WorkProgressDialog(this.components);
            this.tabSearch.SuspendLayout();
            this.tabEventSearch.SuspendLayout();
            this.pnlEventSearch.SuspendLayout();
            this.grpiVMD.SuspendLayout();
            this.grpEvent.SuspendLayout();
            this.grpEventSearchTarget.SuspendLayout();
            this.tabVmdSearch.SuspendLayout();
            this.pnlVmdSearch.SuspendLayout();
            this.grbArea.SuspendLayout();
            this.grbVmdSearchEquipment.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSearch
            // 
            this.tabSearch.AccessibleDescription = null;
            this.tabSearch.AccessibleName = null;
            resources.ApplyResources(this.tabSearch, "tabSearch");
            this.tabSearch.BackgroundImage = null;
            this.tabSearch.Controls.Add(this.tabEventSearch);
            this.tabSearch.Controls.Add(this.tabVmdSearch);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.SelectedIndex = 0;
            this.tabSearch.SelectedIndexChanged += new System.EventHandler(this.tabSearch_SelectedIndexChanged);
            // 
            // tabEventSearch
            // 
            this.tabEventSearch.AccessibleDescription = null;
            this.tabEventSearch.AccessibleName = null;
            resources.ApplyResources(this.tabEventSearch, "tabEventSearch");
            this.tabEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabEventSearch.BackgroundImage = null;
            this.tabEventSearch.Controls.Add(this.pnlEventSearch);
            this.tabEventSearch.Font = null;
            this.tabEventSearch.ForeColor = System.Drawing.Color.White;
            this.tabEventSearch.Name = "tabEventSearch";
            this.tabEventSearch.UseVisualStyleBackColor = true;
            // 
            // pnlEventSearch
            // 
            this.pnlEventSearch.AccessibleDescription = null;
            this.pnlEventSearch.AccessibleName = null;
            resources.ApplyResources(this.pnlEventSearch, "pnlEventSearch");
            this.pnlEventSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.pnlEventSearch.BackgroundImage = null;
            this.pnlEventSearch.Controls.Add(this.grpiVMD);
            this.pnlEventSearch.Controls.Add(this.lblColon2);
            this.pnlEventSearch.Controls.Add(this.lblColon1);
            this.pnlEventSearch.Controls.Add(this.lblText);
            this.pnlEventSearch.Controls.Add(this.cboText);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchResultCount);
            this.pnlEventSearch.Controls.Add(this.btnEventSearchCancel);
            this.pnlEventSearch.Controls.Add(this.lvwEventSearchResult);
            this.pnlEventSearch.Controls.Add(this.grbEventSearchSeparator);
            this.pnlEventSearch.Controls.Add(this.btnEventSearchStart);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchToMinute);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchToHour);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchFromMinute);
            this.pnlEventSearch.Controls.Add(this.cboEventSearchFromHour);
            this.pnlEventSearch.Controls.Add(this.dtpEventSearchToDate);
            this.pnlEventSearch.Controls.Add(this.dtpEventSearchFromDate);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchToTime);
            this.pnlEventSearch.Controls.Add(this.lblEventSearchFromTime);
            this.pnlEventSearch.Controls.Add(this.grpEvent);
            this.pnlEventSearch.Controls.Add(this.grpEventSearchTarget);
            this.pnlEventSearch.Font = null;
            this.pnlEventSearch.Name = "pnlEventSearch";
            // 
            // grpiVMD
            // 
            this.grpiVMD.AccessibleDescription = null;
            this.grpiVMD.AccessibleName = null;
            resources.ApplyResources(this.grpiVMD, "grpiVMD");
            this.grpiVMD.BackgroundImage = null;
            this.grpiVMD.Controls.Add(this.chkRetentionDetect);
            this.grpiVMD.Controls.Add(this.chkMotionDetect);
            this.grpiVMD.Controls.Add(this.chkInterferenceDetect);
            this.grpiVMD.Controls.Add(this.chkDirectionDetect);
            this.grpiVMD.Controls.Add(this.chkLeftDetect);
            this.grpiVMD.Controls.Add(this.chkiVMDTerminalAlarm);
            this.grpiVMD.ForeColor = System.Drawing.Color.White;
            this.grpiVMD.Name = "grpiVMD";
            this.grpiVMD.TabStop = false;
            // 
            // chkRetentionDetect
            // 
            this.chkRetentionDetect.AccessibleDescription = null;
            this.chkRetentionDetect.AccessibleName = null;
            resources.ApplyResources(this.chkRetentionDetect, "chkRetentionDetect");
            this.chkRetentionDetect.BackgroundImage = null;
            this.chkRetentionDetect.Checked = true;
            this.chkRetentionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRetentionDetect.Name = "chkRetentionDetect";
            this.chkRetentionDetect.Tag = "5";
            this.chkRetentionDetect.UseVisualStyleBackColor = true;
            this.chkRetentionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkMotionDetect
            // 
            this.chkMotionDetect.AccessibleDescription = null;
            this.chkMotionDetect.AccessibleName = null;
            resources.ApplyResources(this.chkMotionDetect, "chkMotionDetect");
            this.chkMotionDetect.BackgroundImage = null;
            this.chkMotionDetect.Checked = true;
            this.chkMotionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMotionDetect.Name = "chkMotionDetect";
            this.chkMotionDetect.Tag = "4";
            this.chkMotionDetect.UseVisualStyleBackColor = true;
            this.chkMotionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkInterferenceDetect
            // 
            this.chkInterferenceDetect.AccessibleDescription = null;
            this.chkInterferenceDetect.AccessibleName = null;
            resources.ApplyResources(this.chkInterferenceDetect, "chkInterferenceDetect");
            this.chkInterferenceDetect.BackgroundImage = null;
            this.chkInterferenceDetect.Checked = true;
            this.chkInterferenceDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInterferenceDetect.Name = "chkInterferenceDetect";
            this.chkInterferenceDetect.Tag = "3";
            this.chkInterferenceDetect.UseVisualStyleBackColor = true;
            this.chkInterferenceDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkDirectionDetect
            // 
            this.chkDirectionDetect.AccessibleDescription = null;
            this.chkDirectionDetect.AccessibleName = null;
            resources.ApplyResources(this.chkDirectionDetect, "chkDirectionDetect");
            this.chkDirectionDetect.BackgroundImage = null;
            this.chkDirectionDetect.Checked = true;
            this.chkDirectionDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirectionDetect.Name = "chkDirectionDetect";
            this.chkDirectionDetect.Tag = "2";
            this.chkDirectionDetect.UseVisualStyleBackColor = true;
            this.chkDirectionDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkLeftDetect
            // 
            this.chkLeftDetect.AccessibleDescription = null;
            this.chkLeftDetect.AccessibleName = null;
            resources.ApplyResources(this.chkLeftDetect, "chkLeftDetect");
            this.chkLeftDetect.BackgroundImage = null;
            this.chkLeftDetect.Checked = true;
            this.chkLeftDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLeftDetect.Name = "chkLeftDetect";
            this.chkLeftDetect.Tag = "1";
            this.chkLeftDetect.UseVisualStyleBackColor = true;
            this.chkLeftDetect.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // chkiVMDTerminalAlarm
            // 
            this.chkiVMDTerminalAlarm.AccessibleDescription = null;
            this.chkiVMDTerminalAlarm.AccessibleName = null;
            resources.ApplyResources(this.chkiVMDTerminalAlarm, "chkiVMDTerminalAlarm");
            this.chkiVMDTerminalAlarm.BackgroundImage = null;
            this.chkiVMDTerminalAlarm.Checked = true;
            this.chkiVMDTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkiVMDTerminalAlarm.Name = "chkiVMDTerminalAlarm";
            this.chkiVMDTerminalAlarm.Tag = "0";
            this.chkiVMDTerminalAlarm.UseVisualStyleBackColor = true;
            this.chkiVMDTerminalAlarm.CheckedChanged += new System.EventHandler(this.chkiVMDEvent_CheckedChanged);
            // 
            // lblColon2
            // 
            this.lblColon2.AccessibleDescription = null;
            this.lblColon2.AccessibleName = null;
            resources.ApplyResources(this.lblColon2, "lblColon2");
            this.lblColon2.ForeColor = System.Drawing.Color.White;
            this.lblColon2.Name = "lblColon2";
            // 
            // lblColon1
            // 
            this.lblColon1.AccessibleDescription = null;
            this.lblColon1.AccessibleName = null;
            resources.ApplyResources(this.lblColon1, "lblColon1");
            this.lblColon1.ForeColor = System.Drawing.Color.White;
            this.lblColon1.Name = "lblColon1";
            // 
            // lblText
            // 
            this.lblText.AccessibleDescription = null;
            this.lblText.AccessibleName = null;
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.ForeColor = System.Drawing.Color.White;
            this.lblText.Name = "lblText";
            // 
            // cboText
            // 
            this.cboText.AccessibleDescription = null;
            this.cboText.AccessibleName = null;
            resources.ApplyResources(this.cboText, "cboText");
            this.cboText.BackColor = System.Drawing.SystemColors.Window;
            this.cboText.BackgroundImage = null;
            this.cboText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboText.FormattingEnabled = true;
            this.cboText.Items.AddRange(new object[] {
            resources.GetString("cboText.Items"),
            resources.GetString("cboText.Items1"),
            resources.GetString("cboText.Items2")});
            this.cboText.Name = "cboText";
            // 
            // lblEventSearchResultCount
            // 
            this.lblEventSearchResultCount.AccessibleDescription = null;
            this.lblEventSearchResultCount.AccessibleName = null;
            resources.ApplyResources(this.lblEventSearchResultCount, "lblEventSearchResultCount");
            this.lblEventSearchResultCount.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchResultCount.Name = "lblEventSearchResultCount";
            // 
            // btnEventSearchCancel
            // 
            this.btnEventSearchCancel.AccessibleDescription = null;
            this.btnEventSearchCancel.AccessibleName = null;
            resources.ApplyResources(this.btnEventSearchCancel, "btnEventSearchCancel");
            this.btnEventSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnEventSearchCancel.BackgroundImage = null;
            this.btnEventSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEventSearchCancel.Name = "btnEventSearchCancel";
            this.btnEventSearchCancel.UseVisualStyleBackColor = false;
            this.btnEventSearchCancel.Click += new System.EventHandler(this.btnEventSearchCancel_Click);
            // 
            // lvwEventSearchResult
            // 
            this.lvwEventSearchResult.AccessibleDescription = null;
            this.lvwEventSearchResult.AccessibleName = null;
            resources.ApplyResources(this.lvwEventSearchResult, "lvwEventSearchResult");
            this.lvwEventSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.lvwEventSearchResult.BackgroundImage = null;
            this.lvwEventSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvwEventSearchResult.Font = null;
            this.lvwEventSearchResult.FullRowSelect = true;
            this.lvwEventSearchResult.MultiSelect = false;
            this.lvwEventSearchResult.Name = "lvwEventSearchResult";
            this.lvwEventSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwEventSearchResult_MouseClick);
            this.lvwEventSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwEventSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwEventSearchResult_KeyPress);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // grbEventSearchSeparator
            // 
            this.grbEventSearchSeparator.AccessibleDescription = null;
            this.grbEventSearchSeparator.AccessibleName = null;
            resources.ApplyResources(this.grbEventSearchSeparator, "grbEventSearchSeparator");
            this.grbEventSearchSeparator.BackColor = System.Drawing.Color.White;
            this.grbEventSearchSeparator.BackgroundImage = null;
            this.grbEventSearchSeparator.Font = null;
            this.grbEventSearchSeparator.Name = "grbEventSearchSeparator";
            this.grbEventSearchSeparator.TabStop = false;
            // 
            // btnEventSearchStart
            // 
            this.btnEventSearchStart.AccessibleDescription = null;
            this.btnEventSearchStart.AccessibleName = null;
            resources.ApplyResources(this.btnEventSearchStart, "btnEventSearchStart");
            this.btnEventSearchStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnEventSearchStart.BackgroundImage = null;
            this.btnEventSearchStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEventSearchStart.Name = "btnEventSearchStart";
            this.btnEventSearchStart.UseVisualStyleBackColor = false;
            this.btnEventSearchStart.Click += new System.EventHandler(this.btnEventSearchStart_Click);
            // 
            // cboEventSearchToMinute
            // 
            this.cboEventSearchToMinute.AccessibleDescription = null;
            this.cboEventSearchToMinute.AccessibleName = null;
            resources.ApplyResources(this.cboEventSearchToMinute, "cboEventSearchToMinute");
            this.cboEventSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToMinute.BackgroundImage = null;
            this.cboEventSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchToMinute.FormattingEnabled = true;
            this.cboEventSearchToMinute.Name = "cboEventSearchToMinute";
            this.cboEventSearchToMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchToHour
            // 
            this.cboEventSearchToHour.AccessibleDescription = null;
            this.cboEventSearchToHour.AccessibleName = null;
            resources.ApplyResources(this.cboEventSearchToHour, "cboEventSearchToHour");
            this.cboEventSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchToHour.BackgroundImage = null;
            this.cboEventSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchToHour.FormattingEnabled = true;
            this.cboEventSearchToHour.Name = "cboEventSearchToHour";
            this.cboEventSearchToHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromMinute
            // 
            this.cboEventSearchFromMinute.AccessibleDescription = null;
            this.cboEventSearchFromMinute.AccessibleName = null;
            resources.ApplyResources(this.cboEventSearchFromMinute, "cboEventSearchFromMinute");
            this.cboEventSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromMinute.BackgroundImage = null;
            this.cboEventSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchFromMinute.FormattingEnabled = true;
            this.cboEventSearchFromMinute.Name = "cboEventSearchFromMinute";
            this.cboEventSearchFromMinute.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboEventSearchFromHour
            // 
            this.cboEventSearchFromHour.AccessibleDescription = null;
            this.cboEventSearchFromHour.AccessibleName = null;
            resources.ApplyResources(this.cboEventSearchFromHour, "cboEventSearchFromHour");
            this.cboEventSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventSearchFromHour.BackgroundImage = null;
            this.cboEventSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventSearchFromHour.FormattingEnabled = true;
            this.cboEventSearchFromHour.Name = "cboEventSearchFromHour";
            this.cboEventSearchFromHour.SelectionChangeCommitted += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpEventSearchToDate
            // 
            this.dtpEventSearchToDate.AccessibleDescription = null;
            this.dtpEventSearchToDate.AccessibleName = null;
            resources.ApplyResources(this.dtpEventSearchToDate, "dtpEventSearchToDate");
            this.dtpEventSearchToDate.BackgroundImage = null;
            this.dtpEventSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpEventSearchToDate.CustomFormat = null;
            this.dtpEventSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEventSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchToDate.Name = "dtpEventSearchToDate";
            this.dtpEventSearchToDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpEventSearchFromDate
            // 
            this.dtpEventSearchFromDate.AccessibleDescription = null;
            this.dtpEventSearchFromDate.AccessibleName = null;
            resources.ApplyResources(this.dtpEventSearchFromDate, "dtpEventSearchFromDate");
            this.dtpEventSearchFromDate.BackgroundImage = null;
            this.dtpEventSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpEventSearchFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpEventSearchFromDate.CustomFormat = null;
            this.dtpEventSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEventSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpEventSearchFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.Name = "dtpEventSearchFromDate";
            this.dtpEventSearchFromDate.Value = new System.DateTime(2006, 8, 18, 0, 0, 0, 0);
            this.dtpEventSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // lblEventSearchToTime
            // 
            this.lblEventSearchToTime.AccessibleDescription = null;
            this.lblEventSearchToTime.AccessibleName = null;
            resources.ApplyResources(this.lblEventSearchToTime, "lblEventSearchToTime");
            this.lblEventSearchToTime.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchToTime.Name = "lblEventSearchToTime";
            // 
            // lblEventSearchFromTime
            // 
            this.lblEventSearchFromTime.AccessibleDescription = null;
            this.lblEventSearchFromTime.AccessibleName = null;
            resources.ApplyResources(this.lblEventSearchFromTime, "lblEventSearchFromTime");
            this.lblEventSearchFromTime.ForeColor = System.Drawing.Color.White;
            this.lblEventSearchFromTime.Name = "lblEventSearchFromTime";
            // 
            // grpEvent
            // 
            this.grpEvent.AccessibleDescription = null;
            this.grpEvent.AccessibleName = null;
            resources.ApplyResources(this.grpEvent, "grpEvent");
            this.grpEvent.BackgroundImage = null;
            this.grpEvent.Controls.Add(this.chkLoss);
            this.grpEvent.Controls.Add(this.chkVmd);
            this.grpEvent.Controls.Add(this.chkSchedule);
            this.grpEvent.Controls.Add(this.chkManual);
            this.grpEvent.Controls.Add(this.chkEmergency);
            this.grpEvent.Controls.Add(this.chkCommandAlarm);
            this.grpEvent.Controls.Add(this.chkTerminalAlarm);
            this.grpEvent.Controls.Add(this.chkSdMemory);
            this.grpEvent.Controls.Add(this.chkSiteAlarm);
            this.grpEvent.ForeColor = System.Drawing.Color.White;
            this.grpEvent.Name = "grpEvent";
            this.grpEvent.TabStop = false;
            // 
            // chkLoss
            // 
            this.chkLoss.AccessibleDescription = null;
            this.chkLoss.AccessibleName = null;
            resources.ApplyResources(this.chkLoss, "chkLoss");
            this.chkLoss.BackgroundImage = null;
            this.chkLoss.Checked = true;
            this.chkLoss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLoss.Name = "chkLoss";
            this.chkLoss.Tag = "7";
            this.chkLoss.UseVisualStyleBackColor = true;
            this.chkLoss.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkVmd
            // 
            this.chkVmd.AccessibleDescription = null;
            this.chkVmd.AccessibleName = null;
            resources.ApplyResources(this.chkVmd, "chkVmd");
            this.chkVmd.BackgroundImage = null;
            this.chkVmd.Checked = true;
            this.chkVmd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVmd.Name = "chkVmd";
            this.chkVmd.Tag = "6";
            this.chkVmd.UseVisualStyleBackColor = true;
            this.chkVmd.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSchedule
            // 
            this.chkSchedule.AccessibleDescription = null;
            this.chkSchedule.AccessibleName = null;
            resources.ApplyResources(this.chkSchedule, "chkSchedule");
            this.chkSchedule.BackgroundImage = null;
            this.chkSchedule.Checked = true;
            this.chkSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.Tag = "1";
            this.chkSchedule.UseVisualStyleBackColor = true;
            this.chkSchedule.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkManual
            // 
            this.chkManual.AccessibleDescription = null;
            this.chkManual.AccessibleName = null;
            resources.ApplyResources(this.chkManual, "chkManual");
            this.chkManual.BackgroundImage = null;
            this.chkManual.Checked = true;
            this.chkManual.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkManual.Name = "chkManual";
            this.chkManual.Tag = "0";
            this.chkManual.UseVisualStyleBackColor = true;
            this.chkManual.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkEmergency
            // 
            this.chkEmergency.AccessibleDescription = null;
            this.chkEmergency.AccessibleName = null;
            resources.ApplyResources(this.chkEmergency, "chkEmergency");
            this.chkEmergency.BackgroundImage = null;
            this.chkEmergency.Checked = true;
            this.chkEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmergency.Name = "chkEmergency";
            this.chkEmergency.Tag = "2";
            this.chkEmergency.UseVisualStyleBackColor = true;
            this.chkEmergency.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkCommandAlarm
            // 
            this.chkCommandAlarm.AccessibleDescription = null;
            this.chkCommandAlarm.AccessibleName = null;
            resources.ApplyResources(this.chkCommandAlarm, "chkCommandAlarm");
            this.chkCommandAlarm.BackgroundImage = null;
            this.chkCommandAlarm.Checked = true;
            this.chkCommandAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommandAlarm.Name = "chkCommandAlarm";
            this.chkCommandAlarm.Tag = "5";
            this.chkCommandAlarm.UseVisualStyleBackColor = true;
            this.chkCommandAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkTerminalAlarm
            // 
            this.chkTerminalAlarm.AccessibleDescription = null;
            this.chkTerminalAlarm.AccessibleName = null;
            resources.ApplyResources(this.chkTerminalAlarm, "chkTerminalAlarm");
            this.chkTerminalAlarm.BackgroundImage = null;
            this.chkTerminalAlarm.Checked = true;
            this.chkTerminalAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTerminalAlarm.Name = "chkTerminalAlarm";
            this.chkTerminalAlarm.Tag = "4";
            this.chkTerminalAlarm.UseVisualStyleBackColor = true;
            this.chkTerminalAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSdMemory
            // 
            this.chkSdMemory.AccessibleDescription = null;
            this.chkSdMemory.AccessibleName = null;
            resources.ApplyResources(this.chkSdMemory, "chkSdMemory");
            this.chkSdMemory.BackgroundImage = null;
            this.chkSdMemory.Name = "chkSdMemory";
            this.chkSdMemory.Tag = "8";
            this.chkSdMemory.UseVisualStyleBackColor = true;
            this.chkSdMemory.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // chkSiteAlarm
            // 
            this.chkSiteAlarm.AccessibleDescription = null;
            this.chkSiteAlarm.AccessibleName = null;
            resources.ApplyResources(this.chkSiteAlarm, "chkSiteAlarm");
            this.chkSiteAlarm.BackgroundImage = null;
            this.chkSiteAlarm.Checked = true;
            this.chkSiteAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSiteAlarm.Name = "chkSiteAlarm";
            this.chkSiteAlarm.Tag = "3";
            this.chkSiteAlarm.UseVisualStyleBackColor = true;
            this.chkSiteAlarm.CheckedChanged += new System.EventHandler(this.chkEvent_CheckedChanged);
            // 
            // grpEventSearchTarget
            // 
            this.grpEventSearchTarget.AccessibleDescription = null;
            this.grpEventSearchTarget.AccessibleName = null;
            resources.ApplyResources(this.grpEventSearchTarget, "grpEventSearchTarget");
            this.grpEventSearchTarget.BackgroundImage = null;
            this.grpEventSearchTarget.Controls.Add(this.tvwEventSearchEquipmentUnit);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchGroupUnit);
            this.grpEventSearchTarget.Controls.Add(this.lvwEventSearchMapUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchMapUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchGroupUnit);
            this.grpEventSearchTarget.Controls.Add(this.rboEventSearchRecorderUnit);
            this.grpEventSearchTarget.ForeColor = System.Drawing.Color.White;
            this.grpEventSearchTarget.Name = "grpEventSearchTarget";
            this.grpEventSearchTarget.TabStop = false;
            // 
            // tvwEventSearchEquipmentUnit
            // 
            this.tvwEventSearchEquipmentUnit.AccessibleDescription = null;
            this.tvwEventSearchEquipmentUnit.AccessibleName = null;
            resources.ApplyResources(this.tvwEventSearchEquipmentUnit, "tvwEventSearchEquipmentUnit");
            this.tvwEventSearchEquipmentUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.tvwEventSearchEquipmentUnit.BackgroundImage = null;
            this.tvwEventSearchEquipmentUnit.CheckBoxes = true;
            this.tvwEventSearchEquipmentUnit.ImageList = this.imageListEquipmentTree;
            this.tvwEventSearchEquipmentUnit.Name = "tvwEventSearchEquipmentUnit";
            this.tvwEventSearchEquipmentUnit.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwEventSearchEquipmentUnit_AfterCheck);
            this.tvwEventSearchEquipmentUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwEventSearchEquipmentUnit_MouseDown);
            // 
            // imageListEquipmentTree
            // 
            this.imageListEquipmentTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEquipmentTree.ImageStream")));
            this.imageListEquipmentTree.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListEquipmentTree.Images.SetKeyName(0, "");
            this.imageListEquipmentTree.Images.SetKeyName(1, "");
            this.imageListEquipmentTree.Images.SetKeyName(2, "");
            this.imageListEquipmentTree.Images.SetKeyName(3, "");
            this.imageListEquipmentTree.Images.SetKeyName(4, "");
            this.imageListEquipmentTree.Images.SetKeyName(5, "");
            this.imageListEquipmentTree.Images.SetKeyName(6, "");
            this.imageListEquipmentTree.Images.SetKeyName(7, "");
            this.imageListEquipmentTree.Images.SetKeyName(8, "");
            this.imageListEquipmentTree.Images.SetKeyName(9, "");
            this.imageListEquipmentTree.Images.SetKeyName(RT416_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(RT416_X_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(ND400_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(ND400_X_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(HD600_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(HD600_X_IMAGE_INDEX, "");
            this.imageListEquipmentTree.Images.SetKeyName(16, "b_NV200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(NV200_X_IMAGE_INDEX, "b_NV200_x.bmp");
            // 
            // lvwEventSearchGroupUnit
            // 
            this.lvwEventSearchGroupUnit.AccessibleDescription = null;
            this.lvwEventSearchGroupUnit.AccessibleName = null;
            resources.ApplyResources(this.lvwEventSearchGroupUnit, "lvwEventSearchGroupUnit");
            this.lvwEventSearchGroupUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.lvwEventSearchGroupUnit.BackgroundImage = null;
            this.lvwEventSearchGroupUnit.CheckBoxes = true;
            this.lvwEventSearchGroupUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.lvwEventSearchGroupUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwEventSearchGroupUnit.Name = "lvwEventSearchGroupUnit";
            this.lvwEventSearchGroupUnit.SmallImageList = this.imageListGroupList;
            this.lvwEventSearchGroupUnit.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchGroupUnit.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchGroupUnit.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwEventSearchGroupUnit_ItemChecked);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // imageListGroupList
            // 
            this.imageListGroupList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupList.ImageStream")));
            this.imageListGroupList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListGroupList.Images.SetKeyName(0, "Screen1.bmp");
            this.imageListGroupList.Images.SetKeyName(1, "Screen4.bmp");
            this.imageListGroupList.Images.SetKeyName(2, "Screen9.bmp");
            this.imageListGroupList.Images.SetKeyName(3, "Screen16.bmp");
            // 
            // lvwEventSearchMapUnit
            // 
            this.lvwEventSearchMapUnit.AccessibleDescription = null;
            this.lvwEventSearchMapUnit.AccessibleName = null;
            resources.ApplyResources(this.lvwEventSearchMapUnit, "lvwEventSearchMapUnit");
            this.lvwEventSearchMapUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.lvwEventSearchMapUnit.BackgroundImage = null;
            this.lvwEventSearchMapUnit.CheckBoxes = true;
            this.lvwEventSearchMapUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lvwEventSearchMapUnit.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwEventSearchMapUnit.Name = "lvwEventSearchMapUnit";
            this.lvwEventSearchMapUnit.UseCompatibleStateImageBehavior = false;
            this.lvwEventSearchMapUnit.View = System.Windows.Forms.View.Details;
            this.lvwEventSearchMapUnit.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwEventSearchMapUnit_ItemChecked);
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // rboEventSearchMapUnit
            // 
            this.rboEventSearchMapUnit.AccessibleDescription = null;
            this.rboEventSearchMapUnit.AccessibleName = null;
            resources.ApplyResources(this.rboEventSearchMapUnit, "rboEventSearchMapUnit");
            this.rboEventSearchMapUnit.BackgroundImage = null;
            this.rboEventSearchMapUnit.Name = "rboEventSearchMapUnit";
            this.rboEventSearchMapUnit.Tag = "2";
            this.rboEventSearchMapUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchMapUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchGroupUnit
            // 
            this.rboEventSearchGroupUnit.AccessibleDescription = null;
            this.rboEventSearchGroupUnit.AccessibleName = null;
            resources.ApplyResources(this.rboEventSearchGroupUnit, "rboEventSearchGroupUnit");
            this.rboEventSearchGroupUnit.BackgroundImage = null;
            this.rboEventSearchGroupUnit.Name = "rboEventSearchGroupUnit";
            this.rboEventSearchGroupUnit.Tag = "1";
            this.rboEventSearchGroupUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchGroupUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // rboEventSearchRecorderUnit
            // 
            this.rboEventSearchRecorderUnit.AccessibleDescription = null;
            this.rboEventSearchRecorderUnit.AccessibleName = null;
            resources.ApplyResources(this.rboEventSearchRecorderUnit, "rboEventSearchRecorderUnit");
            this.rboEventSearchRecorderUnit.BackgroundImage = null;
            this.rboEventSearchRecorderUnit.Checked = true;
            this.rboEventSearchRecorderUnit.Name = "rboEventSearchRecorderUnit";
            this.rboEventSearchRecorderUnit.TabStop = true;
            this.rboEventSearchRecorderUnit.Tag = "0";
            this.rboEventSearchRecorderUnit.UseVisualStyleBackColor = true;
            this.rboEventSearchRecorderUnit.CheckedChanged += new System.EventHandler(this.chkSearchObject_CheckedChanged);
            // 
            // tabVmdSearch
            // 
            this.tabVmdSearch.AccessibleDescription = null;
            this.tabVmdSearch.AccessibleName = null;
            resources.ApplyResources(this.tabVmdSearch, "tabVmdSearch");
            this.tabVmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tabVmdSearch.BackgroundImage = null;
            this.tabVmdSearch.Controls.Add(this.pnlVmdSearch);
            this.tabVmdSearch.Font = null;
            this.tabVmdSearch.Name = "tabVmdSearch";
            this.tabVmdSearch.UseVisualStyleBackColor = true;
            // 
            // pnlVmdSearch
            // 
            this.pnlVmdSearch.AccessibleDescription = null;
            this.pnlVmdSearch.AccessibleName = null;
            resources.ApplyResources(this.pnlVmdSearch, "pnlVmdSearch");
            this.pnlVmdSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.pnlVmdSearch.BackgroundImage = null;
            this.pnlVmdSearch.Controls.Add(this.cboMaskInterval);
            this.pnlVmdSearch.Controls.Add(this.lblMaskInterval);
            this.pnlVmdSearch.Controls.Add(this.pnlImage);
            this.pnlVmdSearch.Controls.Add(this.btnAllArea);
            this.pnlVmdSearch.Controls.Add(this.grbArea);
            this.pnlVmdSearch.Controls.Add(this.lblImageInfomation);
            this.pnlVmdSearch.Controls.Add(this.btnImageDisplay);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchResultCount);
            this.pnlVmdSearch.Controls.Add(this.lvwVmdSearchResult);
            this.pnlVmdSearch.Controls.Add(this.grbVmdSearchSeparator);
            this.pnlVmdSearch.Controls.Add(this.btnVmdSearchCancel);
            this.pnlVmdSearch.Controls.Add(this.btnVmdSearchOk);
            this.pnlVmdSearch.Controls.Add(this.lblColon4);
            this.pnlVmdSearch.Controls.Add(this.lblColon3);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchToMinute);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchToHour);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchFromMinute);
            this.pnlVmdSearch.Controls.Add(this.cboVmdSearchFromHour);
            this.pnlVmdSearch.Controls.Add(this.dtpVmdSearchToDate);
            this.pnlVmdSearch.Controls.Add(this.dtpVmdSearchFromDate);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchToTime);
            this.pnlVmdSearch.Controls.Add(this.lblVmdSearchFromTime);
            this.pnlVmdSearch.Controls.Add(this.grbVmdSearchEquipment);
            this.pnlVmdSearch.Font = null;
            this.pnlVmdSearch.ForeColor = System.Drawing.Color.White;
            this.pnlVmdSearch.Name = "pnlVmdSearch";
            // 
            // cboMaskInterval
            // 
            this.cboMaskInterval.AccessibleDescription = null;
            this.cboMaskInterval.AccessibleName = null;
            resources.ApplyResources(this.cboMaskInterval, "cboMaskInterval");
            this.cboMaskInterval.BackgroundImage = null;
            this.cboMaskInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaskInterval.Font = null;
            this.cboMaskInterval.FormattingEnabled = true;
            this.cboMaskInterval.Items.AddRange(new object[] {
            resources.GetString("cboMaskInterval.Items"),
            resources.GetString("cboMaskInterval.Items1"),
            resources.GetString("cboMaskInterval.Items2"),
            resources.GetString("cboMaskInterval.Items3"),
            resources.GetString("cboMaskInterval.Items4"),
            resources.GetString("cboMaskInterval.Items5"),
            resources.GetString("cboMaskInterval.Items6"),
            resources.GetString("cboMaskInterval.Items7"),
            resources.GetString("cboMaskInterval.Items8")});
            this.cboMaskInterval.Name = "cboMaskInterval";
            // 
            // lblMaskInterval
            // 
            this.lblMaskInterval.AccessibleDescription = null;
            this.lblMaskInterval.AccessibleName = null;
            resources.ApplyResources(this.lblMaskInterval, "lblMaskInterval");
            this.lblMaskInterval.Font = null;
            this.lblMaskInterval.Name = "lblMaskInterval";
            // 
            // pnlImage
            // 
            this.pnlImage.AccessibleDescription = null;
            this.pnlImage.AccessibleName = null;
            resources.ApplyResources(this.pnlImage, "pnlImage");
            this.pnlImage.BackColor = System.Drawing.Color.Black;
            this.pnlImage.BackgroundImage = null;
            this.pnlImage.Font = null;
            this.pnlImage.Name = "pnlImage";
            // 
            // btnAllArea
            // 
            this.btnAllArea.AccessibleDescription = null;
            this.btnAllArea.AccessibleName = null;
            resources.ApplyResources(this.btnAllArea, "btnAllArea");
            this.btnAllArea.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllArea.BackgroundImage = null;
            this.btnAllArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAllArea.Name = "btnAllArea";
            this.btnAllArea.UseVisualStyleBackColor = false;
            this.btnAllArea.Click += new System.EventHandler(this.btnAllArea_Click);
            // 
            // grbArea
            // 
            this.grbArea.AccessibleDescription = null;
            this.grbArea.AccessibleName = null;
            resources.ApplyResources(this.grbArea, "grbArea");
            this.grbArea.BackgroundImage = null;
            this.grbArea.Controls.Add(this.cboSensitive4);
            this.grbArea.Controls.Add(this.cboSensitive3);
            this.grbArea.Controls.Add(this.cboSensitive2);
            this.grbArea.Controls.Add(this.cboSensitive1);
            this.grbArea.Controls.Add(this.lblSensitive);
            this.grbArea.Controls.Add(this.lblRed);
            this.grbArea.Controls.Add(this.lblBlue);
            this.grbArea.Controls.Add(this.lblGreen);
            this.grbArea.Controls.Add(this.lblWhite);
            this.grbArea.Controls.Add(this.btnDeleteRed);
            this.grbArea.Controls.Add(this.btnDeleteGreen);
            this.grbArea.Controls.Add(this.btnDeleteBlue);
            this.grbArea.Controls.Add(this.btnDeleteWhite);
            this.grbArea.Font = null;
            this.grbArea.ForeColor = System.Drawing.Color.White;
            this.grbArea.Name = "grbArea";
            this.grbArea.TabStop = false;
            // 
            // cboSensitive4
            // 
            this.cboSensitive4.AccessibleDescription = null;
            this.cboSensitive4.AccessibleName = null;
            resources.ApplyResources(this.cboSensitive4, "cboSensitive4");
            this.cboSensitive4.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive4.BackgroundImage = null;
            this.cboSensitive4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive4.FormattingEnabled = true;
            this.cboSensitive4.Items.AddRange(new object[] {
            resources.GetString("cboSensitive4.Items"),
            resources.GetString("cboSensitive4.Items1"),
            resources.GetString("cboSensitive4.Items2"),
            resources.GetString("cboSensitive4.Items3")});
            this.cboSensitive4.Name = "cboSensitive4";
            // 
            // cboSensitive3
            // 
            this.cboSensitive3.AccessibleDescription = null;
            this.cboSensitive3.AccessibleName = null;
            resources.ApplyResources(this.cboSensitive3, "cboSensitive3");
            this.cboSensitive3.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive3.BackgroundImage = null;
            this.cboSensitive3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive3.FormattingEnabled = true;
            this.cboSensitive3.Items.AddRange(new object[] {
            resources.GetString("cboSensitive3.Items"),
            resources.GetString("cboSensitive3.Items1"),
            resources.GetString("cboSensitive3.Items2"),
            resources.GetString("cboSensitive3.Items3")});
            this.cboSensitive3.Name = "cboSensitive3";
            // 
            // cboSensitive2
            // 
            this.cboSensitive2.AccessibleDescription = null;
            this.cboSensitive2.AccessibleName = null;
            resources.ApplyResources(this.cboSensitive2, "cboSensitive2");
            this.cboSensitive2.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive2.BackgroundImage = null;
            this.cboSensitive2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive2.FormattingEnabled = true;
            this.cboSensitive2.Items.AddRange(new object[] {
            resources.GetString("cboSensitive2.Items"),
            resources.GetString("cboSensitive2.Items1"),
            resources.GetString("cboSensitive2.Items2"),
            resources.GetString("cboSensitive2.Items3")});
            this.cboSensitive2.Name = "cboSensitive2";
            // 
            // cboSensitive1
            // 
            this.cboSensitive1.AccessibleDescription = null;
            this.cboSensitive1.AccessibleName = null;
            resources.ApplyResources(this.cboSensitive1, "cboSensitive1");
            this.cboSensitive1.BackColor = System.Drawing.SystemColors.Window;
            this.cboSensitive1.BackgroundImage = null;
            this.cboSensitive1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSensitive1.FormattingEnabled = true;
            this.cboSensitive1.Items.AddRange(new object[] {
            resources.GetString("cboSensitive1.Items"),
            resources.GetString("cboSensitive1.Items1"),
            resources.GetString("cboSensitive1.Items2"),
            resources.GetString("cboSensitive1.Items3")});
            this.cboSensitive1.Name = "cboSensitive1";
            // 
            // lblSensitive
            // 
            this.lblSensitive.AccessibleDescription = null;
            this.lblSensitive.AccessibleName = null;
            resources.ApplyResources(this.lblSensitive, "lblSensitive");
            this.lblSensitive.ForeColor = System.Drawing.Color.White;
            this.lblSensitive.Name = "lblSensitive";
            // 
            // lblRed
            // 
            this.lblRed.AccessibleDescription = null;
            this.lblRed.AccessibleName = null;
            resources.ApplyResources(this.lblRed, "lblRed");
            this.lblRed.BackColor = System.Drawing.Color.Red;
            this.lblRed.Font = null;
            this.lblRed.Name = "lblRed";
            // 
            // lblBlue
            // 
            this.lblBlue.AccessibleDescription = null;
            this.lblBlue.AccessibleName = null;
            resources.ApplyResources(this.lblBlue, "lblBlue");
            this.lblBlue.BackColor = System.Drawing.Color.Blue;
            this.lblBlue.Font = null;
            this.lblBlue.Name = "lblBlue";
            // 
            // lblGreen
            // 
            this.lblGreen.AccessibleDescription = null;
            this.lblGreen.AccessibleName = null;
            resources.ApplyResources(this.lblGreen, "lblGreen");
            this.lblGreen.BackColor = System.Drawing.Color.Lime;
            this.lblGreen.Font = null;
            this.lblGreen.Name = "lblGreen";
            // 
            // lblWhite
            // 
            this.lblWhite.AccessibleDescription = null;
            this.lblWhite.AccessibleName = null;
            resources.ApplyResources(this.lblWhite, "lblWhite");
            this.lblWhite.BackColor = System.Drawing.Color.White;
            this.lblWhite.Font = null;
            this.lblWhite.Name = "lblWhite";
            // 
            // btnDeleteRed
            // 
            this.btnDeleteRed.AccessibleDescription = null;
            this.btnDeleteRed.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteRed, "btnDeleteRed");
            this.btnDeleteRed.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteRed.BackgroundImage = null;
            this.btnDeleteRed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteRed.Name = "btnDeleteRed";
            this.btnDeleteRed.Tag = "3";
            this.btnDeleteRed.UseVisualStyleBackColor = false;
            this.btnDeleteRed.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteGreen
            // 
            this.btnDeleteGreen.AccessibleDescription = null;
            this.btnDeleteGreen.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteGreen, "btnDeleteGreen");
            this.btnDeleteGreen.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteGreen.BackgroundImage = null;
            this.btnDeleteGreen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteGreen.Name = "btnDeleteGreen";
            this.btnDeleteGreen.Tag = "2";
            this.btnDeleteGreen.UseVisualStyleBackColor = false;
            this.btnDeleteGreen.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteBlue
            // 
            this.btnDeleteBlue.AccessibleDescription = null;
            this.btnDeleteBlue.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteBlue, "btnDeleteBlue");
            this.btnDeleteBlue.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteBlue.BackgroundImage = null;
            this.btnDeleteBlue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteBlue.Name = "btnDeleteBlue";
            this.btnDeleteBlue.Tag = "1";
            this.btnDeleteBlue.UseVisualStyleBackColor = false;
            this.btnDeleteBlue.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteWhite
            // 
            this.btnDeleteWhite.AccessibleDescription = null;
            this.btnDeleteWhite.AccessibleName = null;
            resources.ApplyResources(this.btnDeleteWhite, "btnDeleteWhite");
            this.btnDeleteWhite.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteWhite.BackgroundImage = null;
            this.btnDeleteWhite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDeleteWhite.Name = "btnDeleteWhite";
            this.btnDeleteWhite.Tag = "0";
            this.btnDeleteWhite.UseVisualStyleBackColor = false;
            this.btnDeleteWhite.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblImageInfomation
            // 
            this.lblImageInfomation.AccessibleDescription = null;
            this.lblImageInfomation.AccessibleName = null;
            resources.ApplyResources(this.lblImageInfomation, "lblImageInfomation");
            this.lblImageInfomation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblImageInfomation.Font = null;
            this.lblImageInfomation.Name = "lblImageInfomation";
            // 
            // btnImageDisplay
            // 
            this.btnImageDisplay.AccessibleDescription = null;
            this.btnImageDisplay.AccessibleName = null;
            resources.ApplyResources(this.btnImageDisplay, "btnImageDisplay");
            this.btnImageDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.btnImageDisplay.BackgroundImage = null;
            this.btnImageDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImageDisplay.Name = "btnImageDisplay";
            this.btnImageDisplay.UseVisualStyleBackColor = false;
            this.btnImageDisplay.Click += new System.EventHandler(this.btnImageDisplay_Click);
            // 
            // lblVmdSearchResultCount
            // 
            this.lblVmdSearchResultCount.AccessibleDescription = null;
            this.lblVmdSearchResultCount.AccessibleName = null;
            resources.ApplyResources(this.lblVmdSearchResultCount, "lblVmdSearchResultCount");
            this.lblVmdSearchResultCount.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchResultCount.Name = "lblVmdSearchResultCount";
            // 
            // lvwVmdSearchResult
            // 
            this.lvwVmdSearchResult.AccessibleDescription = null;
            this.lvwVmdSearchResult.AccessibleName = null;
            resources.ApplyResources(this.lvwVmdSearchResult, "lvwVmdSearchResult");
            this.lvwVmdSearchResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.lvwVmdSearchResult.BackgroundImage = null;
            this.lvwVmdSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvwVmdSearchResult.Font = null;
            this.lvwVmdSearchResult.FullRowSelect = true;
            this.lvwVmdSearchResult.MultiSelect = false;
            this.lvwVmdSearchResult.Name = "lvwVmdSearchResult";
            this.lvwVmdSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwVmdSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwVmdSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwVmdSearchResult_MouseClick);
            this.lvwVmdSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwVmdSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwVmdSearchResult_KeyPress);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // grbVmdSearchSeparator
            // 
            this.grbVmdSearchSeparator.AccessibleDescription = null;
            this.grbVmdSearchSeparator.AccessibleName = null;
            resources.ApplyResources(this.grbVmdSearchSeparator, "grbVmdSearchSeparator");
            this.grbVmdSearchSeparator.BackColor = System.Drawing.Color.White;
            this.grbVmdSearchSeparator.BackgroundImage = null;
            this.grbVmdSearchSeparator.Font = null;
            this.grbVmdSearchSeparator.Name = "grbVmdSearchSeparator";
            this.grbVmdSearchSeparator.TabStop = false;
            // 
            // btnVmdSearchCancel
            // 
            this.btnVmdSearchCancel.AccessibleDescription = null;
            this.btnVmdSearchCancel.AccessibleName = null;
            resources.ApplyResources(this.btnVmdSearchCancel, "btnVmdSearchCancel");
            this.btnVmdSearchCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnVmdSearchCancel.BackgroundImage = null;
            this.btnVmdSearchCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVmdSearchCancel.Name = "btnVmdSearchCancel";
            this.btnVmdSearchCancel.UseVisualStyleBackColor = false;
            this.btnVmdSearchCancel.Click += new System.EventHandler(this.btnVmdSearchCancel_Click);
            // 
            // btnVmdSearchOk
            // 
            this.btnVmdSearchOk.AccessibleDescription = null;
            this.btnVmdSearchOk.AccessibleName = null;
            resources.ApplyResources(this.btnVmdSearchOk, "btnVmdSearchOk");
            this.btnVmdSearchOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnVmdSearchOk.BackgroundImage = null;
            this.btnVmdSearchOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVmdSearchOk.Name = "btnVmdSearchOk";
            this.btnVmdSearchOk.UseVisualStyleBackColor = false;
            this.btnVmdSearchOk.Click += new System.EventHandler(this.btnVmdSearchOk_Click);
            // 
            // lblColon4
            // 
            this.lblColon4.AccessibleDescription = null;
            this.lblColon4.AccessibleName = null;
            resources.ApplyResources(this.lblColon4, "lblColon4");
            this.lblColon4.ForeColor = System.Drawing.Color.White;
            this.lblColon4.Name = "lblColon4";
            // 
            // lblColon3
            // 
            this.lblColon3.AccessibleDescription = null;
            this.lblColon3.AccessibleName = null;
            resources.ApplyResources(this.lblColon3, "lblColon3");
            this.lblColon3.ForeColor = System.Drawing.Color.White;
            this.lblColon3.Name = "lblColon3";
            // 
            // cboVmdSearchToMinute
            // 
            this.cboVmdSearchToMinute.AccessibleDescription = null;
            this.cboVmdSearchToMinute.AccessibleName = null;
            resources.ApplyResources(this.cboVmdSearchToMinute, "cboVmdSearchToMinute");
            this.cboVmdSearchToMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToMinute.BackgroundImage = null;
            this.cboVmdSearchToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchToMinute.FormattingEnabled = true;
            this.cboVmdSearchToMinute.Name = "cboVmdSearchToMinute";
            this.cboVmdSearchToMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchToHour
            // 
            this.cboVmdSearchToHour.AccessibleDescription = null;
            this.cboVmdSearchToHour.AccessibleName = null;
            resources.ApplyResources(this.cboVmdSearchToHour, "cboVmdSearchToHour");
            this.cboVmdSearchToHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchToHour.BackgroundImage = null;
            this.cboVmdSearchToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchToHour.FormattingEnabled = true;
            this.cboVmdSearchToHour.Name = "cboVmdSearchToHour";
            this.cboVmdSearchToHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromMinute
            // 
            this.cboVmdSearchFromMinute.AccessibleDescription = null;
            this.cboVmdSearchFromMinute.AccessibleName = null;
            resources.ApplyResources(this.cboVmdSearchFromMinute, "cboVmdSearchFromMinute");
            this.cboVmdSearchFromMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromMinute.BackgroundImage = null;
            this.cboVmdSearchFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchFromMinute.FormattingEnabled = true;
            this.cboVmdSearchFromMinute.Name = "cboVmdSearchFromMinute";
            this.cboVmdSearchFromMinute.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // cboVmdSearchFromHour
            // 
            this.cboVmdSearchFromHour.AccessibleDescription = null;
            this.cboVmdSearchFromHour.AccessibleName = null;
            resources.ApplyResources(this.cboVmdSearchFromHour, "cboVmdSearchFromHour");
            this.cboVmdSearchFromHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboVmdSearchFromHour.BackgroundImage = null;
            this.cboVmdSearchFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVmdSearchFromHour.FormattingEnabled = true;
            this.cboVmdSearchFromHour.Name = "cboVmdSearchFromHour";
            this.cboVmdSearchFromHour.SelectedIndexChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpVmdSearchToDate
            // 
            this.dtpVmdSearchToDate.AccessibleDescription = null;
            this.dtpVmdSearchToDate.AccessibleName = null;
            resources.ApplyResources(this.dtpVmdSearchToDate, "dtpVmdSearchToDate");
            this.dtpVmdSearchToDate.BackgroundImage = null;
            this.dtpVmdSearchToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpVmdSearchToDate.CustomFormat = null;
            this.dtpVmdSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVmdSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchToDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.Name = "dtpVmdSearchToDate";
            this.dtpVmdSearchToDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchToDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // dtpVmdSearchFromDate
            // 
            this.dtpVmdSearchFromDate.AccessibleDescription = null;
            this.dtpVmdSearchFromDate.AccessibleName = null;
            resources.ApplyResources(this.dtpVmdSearchFromDate, "dtpVmdSearchFromDate");
            this.dtpVmdSearchFromDate.BackgroundImage = null;
            this.dtpVmdSearchFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpVmdSearchFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.dtpVmdSearchFromDate.CustomFormat = null;
            this.dtpVmdSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVmdSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 23, 59, 59, 0);
            this.dtpVmdSearchFromDate.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.Name = "dtpVmdSearchFromDate";
            this.dtpVmdSearchFromDate.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dtpVmdSearchFromDate.ValueChanged += new System.EventHandler(this.ChangedSearchDateTime);
            // 
            // lblVmdSearchToTime
            // 
            this.lblVmdSearchToTime.AccessibleDescription = null;
            this.lblVmdSearchToTime.AccessibleName = null;
            resources.ApplyResources(this.lblVmdSearchToTime, "lblVmdSearchToTime");
            this.lblVmdSearchToTime.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchToTime.Name = "lblVmdSearchToTime";
            // 
            // lblVmdSearchFromTime
            // 
            this.lblVmdSearchFromTime.AccessibleDescription = null;
            this.lblVmdSearchFromTime.AccessibleName = null;
            resources.ApplyResources(this.lblVmdSearchFromTime, "lblVmdSearchFromTime");
            this.lblVmdSearchFromTime.ForeColor = System.Drawing.Color.White;
            this.lblVmdSearchFromTime.Name = "lblVmdSearchFromTime";
            // 
            // grbVmdSearchEquipment
            // 
            this.grbVmdSearchEquipment.AccessibleDescription = null;
            this.grbVmdSearchEquipment.AccessibleName = null;
            resources.ApplyResources(this.grbVmdSearchEquipment, "grbVmdSearchEquipment");
            this.grbVmdSearchEquipment.BackgroundImage = null;
            this.grbVmdSearchEquipment.Controls.Add(this.tvwVmdSearchEquipment);
            this.grbVmdSearchEquipment.ForeColor = System.Drawing.Color.White;
            this.grbVmdSearchEquipment.Name = "grbVmdSearchEquipment";
            this.grbVmdSearchEquipment.TabStop = false;
            // 
            // tvwVmdSearchEquipment
            // 
            this.tvwVmdSearchEquipment.AccessibleDescription = null;
            this.tvwVmdSearchEquipment.AccessibleName = null;
            resources.ApplyResources(this.tvwVmdSearchEquipment, "tvwVmdSearchEquipment");
            this.tvwVmdSearchEquipment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(211)))), ((int)(((byte)(229)))));
            this.tvwVmdSearchEquipment.BackgroundImage = null;
            this.tvwVmdSearchEquipment.CheckBoxes = true;
            this.tvwVmdSearchEquipment.ImageList = this.imageListEquipmentTree;
            this.tvwVmdSearchEquipment.Name = "tvwVmdSearchEquipment";
            this.tvwVmdSearchEquipment.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwVmdSearchEquipment_AfterCheck);
            this.tvwVmdSearchEquipment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwVmdSearchEquipment_MouseDown);
            // 
            // workProgressEventDialog
            // 
            this.workProgressEventDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workProgressEventDialog_DoWork);
            this.workProgressEventDialog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workProgressEventDialog_RunWorkerCompleted);
            this.workProgressEventDialog.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workProgressEventDialog_ProgressChanged);
            // 
            // workProgressVmdDialog
            // 
            this.workProgressVmdDialog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workProgressVmdDialog_DoWork);
            this.workProgressVmdDialog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workProgressVmdDialog_RunWorkerCompleted);
            this.workProgressVmdDialog.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.workProgressVmdDialog_ProgressChanged);
            // 
            // this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tabSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SearchForm_Load);
            this.Shown += new System.EventHandler(this.SearchForm_Shown);
            this.tabSearch.ResumeLayout(false);
            this.tabEventSearch.ResumeLayout(false);
            this.pnlEventSearch.ResumeLayout(false);
            this.pnlEventSearch.PerformLayout();
            this.grpiVMD.ResumeLayout(false);
            this.grpiVMD.PerformLayout();
            this.grpEvent.ResumeLayout(false);
            this.grpEvent.PerformLayout();
            this.grpEventSearchTarget.ResumeLayout(false);
            this.grpEventSearchTarget.PerformLayout();
            this.tabVmdSearch.ResumeLayout(false);
            this.pnlVmdSearch.ResumeLayout(false);
            this.pnlVmdSearch.PerformLayout();
            this.grbArea.ResumeLayout(false);
            this.grbArea.PerformLayout();
            this.grbVmdSearchEquipment.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

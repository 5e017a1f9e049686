using Lorvolin.Bus.Asx.Gui.MainAP.Properties;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.uiPermissionController1.SetCommandCategoryName(this.picDownloadStart, "");
            this.picDownloadStart.Font = null;
            this.picDownloadStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picDownloadStart.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picDownloadStart, false);
            this.picDownloadStart.Name = "picDownloadStart";
            this.picDownloadStart.TabStop = false;
            this.picDownloadStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picDownloadStart_MouseClick);
            // 
            // lblDownloadColon2
            // 
            this.lblDownloadColon2.AccessibleDescription = null;
            this.lblDownloadColon2.AccessibleName = null;
            resources.ApplyResources(this.lblDownloadColon2, "lblDownloadColon2");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon2, "");
            this.lblDownloadColon2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon2, false);
            this.lblDownloadColon2.Name = "lblDownloadColon2";
            // 
            // lblDownloadColon3
            // 
            this.lblDownloadColon3.AccessibleDescription = null;
            this.lblDownloadColon3.AccessibleName = null;
            resources.ApplyResources(this.lblDownloadColon3, "lblDownloadColon3");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon3, "");
            this.lblDownloadColon3.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon3, false);
            this.lblDownloadColon3.Name = "lblDownloadColon3";
            // 
            // lblDownloadColon4
            // 
            this.lblDownloadColon4.AccessibleDescription = null;
            this.lblDownloadColon4.AccessibleName = null;
            resources.ApplyResources(this.lblDownloadColon4, "lblDownloadColon4");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon4, "");
            this.lblDownloadColon4.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon4, false);
            this.lblDownloadColon4.Name = "lblDownloadColon4";
            // 
            // lblDownloadColon1
            // 
            this.lblDownloadColon1.AccessibleDescription = null;
            this.lblDownloadColon1.AccessibleName = null;
            resources.ApplyResources(this.lblDownloadColon1, "lblDownloadColon1");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon1, "");
            this.lblDownloadColon1.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon1, false);
            this.lblDownloadColon1.Name = "lblDownloadColon1";
            // 
            // chkViewer
            // 
            this.chkViewer.AccessibleDescription = null;
            this.chkViewer.AccessibleName = null;
            resources.ApplyResources(this.chkViewer, "chkViewer");
            this.chkViewer.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.chkViewer, "");
            this.chkViewer.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.chkViewer, false);
            this.chkViewer.Name = "chkViewer";
            this.chkViewer.TabStop = false;
            this.chkViewer.UseVisualStyleBackColor = true;
            // 
            // cboDownloadToSec
            // 
            this.cboDownloadToSec.AccessibleDescription = null;
            this.cboDownloadToSec.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadToSec, "cboDownloadToSec");
            this.cboDownloadToSec.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToSec, "");
            this.cboDownloadToSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToSec.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToSec, false);
            this.cboDownloadToSec.Name = "cboDownloadToSec";
            this.cboDownloadToSec.TabStop = false;
            this.cboDownloadToSec.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromSec
            // 
            this.cboDownloadFromSec.AccessibleDescription = null;
            this.cboDownloadFromSec.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadFromSec, "cboDownloadFromSec");
            this.cboDownloadFromSec.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromSec, "");
            this.cboDownloadFromSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromSec.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromSec, false);
            this.cboDownloadFromSec.Name = "cboDownloadFromSec";
            this.cboDownloadFromSec.TabStop = false;
            this.cboDownloadFromSec.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // chkReservedSD
            // 
            this.chkReservedSD.AccessibleDescription = null;
            this.chkReservedSD.AccessibleName = null;
            resources.ApplyResources(this.chkReservedSD, "chkReservedSD");
            this.chkReservedSD.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.chkReservedSD, "");
            this.chkReservedSD.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.chkReservedSD, false);
            this.chkReservedSD.Name = "chkReservedSD";
            this.chkReservedSD.TabStop = false;
            this.chkReservedSD.UseVisualStyleBackColor = true;
            // 
            // cboDownloadToMinute
            // 
            this.cboDownloadToMinute.AccessibleDescription = null;
            this.cboDownloadToMinute.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadToMinute, "cboDownloadToMinute");
            this.cboDownloadToMinute.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToMinute, "");
            this.cboDownloadToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToMinute, false);
            this.cboDownloadToMinute.Name = "cboDownloadToMinute";
            this.cboDownloadToMinute.TabStop = false;
            this.cboDownloadToMinute.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadToHour
            // 
            this.cboDownloadToHour.AccessibleDescription = null;
            this.cboDownloadToHour.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadToHour, "cboDownloadToHour");
            this.cboDownloadToHour.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToHour, "");
            this.cboDownloadToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToHour, false);
            this.cboDownloadToHour.Name = "cboDownloadToHour";
            this.cboDownloadToHour.TabStop = false;
            this.cboDownloadToHour.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromMinute
            // 
            this.cboDownloadFromMinute.AccessibleDescription = null;
            this.cboDownloadFromMinute.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadFromMinute, "cboDownloadFromMinute");
            this.cboDownloadFromMinute.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromMinute, "");
            this.cboDownloadFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromMinute, false);
            this.cboDownloadFromMinute.Name = "cboDownloadFromMinute";
            this.cboDownloadFromMinute.TabStop = false;
            this.cboDownloadFromMinute.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromHour
            // 
            this.cboDownloadFromHour.AccessibleDescription = null;
            this.cboDownloadFromHour.AccessibleName = null;
            resources.ApplyResources(this.cboDownloadFromHour, "cboDownloadFromHour");
            this.cboDownloadFromHour.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromHour, "");
            this.cboDownloadFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromHour, false);
            this.cboDownloadFromHour.Name = "cboDownloadFromHour";
            this.cboDownloadFromHour.TabStop = false;
            this.cboDownloadFromHour.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // dtpDownloadToDate
            // 
            this.dtpDownloadToDate.AccessibleDescription = null;
            this.dtpDownloadToDate.AccessibleName = null;
            resources.ApplyResources(this.dtpDownloadToDate, "dtpDownloadToDate");
            this.dtpDownloadToDate.BackgroundImage = null;
            this.dtpDownloadToDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpDownloadToDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.dtpDownloadToDate, "");
            this.dtpDownloadToDate.CustomFormat = null;
            this.dtpDownloadToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uiPermissionController1.SetIsManageTarget(this.dtpDownloadToDate, false);
            this.dtpDownloadToDate.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpDownloadToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpDownloadToDate.Name = "dtpDownloadToDate";
            this.dtpDownloadToDate.TabStop = false;
            this.dtpDownloadToDate.Value = new System.DateTime(2006, 8, 29, 0, 0, 0, 0);
            this.dtpDownloadToDate.ValueChanged += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // dtpDownloadFromDate
            // 
            this.dtpDownloadFromDate.AccessibleDescription = null;
            this.dtpDownloadFromDate.AccessibleName = null;
            resources.ApplyResources(this.dtpDownloadFromDate, "dtpDownloadFromDate");
            this.dtpDownloadFromDate.BackgroundImage = null;
            this.dtpDownloadFromDate.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpDownloadFromDate.CalendarTitleBackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.dtpDownloadFromDate, "");
            this.dtpDownloadFromDate.CustomFormat = null;
            this.dtpDownloadFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.uiPermissionController1.SetIsManageTarget(this.dtpDownloadFromDate, false);
            this.dtpDownloadFromDate.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpDownloadFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpDownloadFromDate.Name = "dtpDownloadFromDate";
            this.dtpDownloadFromDate.TabStop = false;
            this.dtpDownloadFromDate.Value = new System.DateTime(2006, 8, 29, 0, 0, 0, 0);
            this.dtpDownloadFromDate.ValueChanged += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // lblToDateTime
            // 
            this.lblToDateTime.AccessibleDescription = null;
            this.lblToDateTime.AccessibleName = null;
            resources.ApplyResources(this.lblToDateTime, "lblToDateTime");
            this.uiPermissionController1.SetCommandCategoryName(this.lblToDateTime, "");
            this.lblToDateTime.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblToDateTime, false);
            this.lblToDateTime.Name = "lblToDateTime";
            // 
            // lblFromDateTime
            // 
            this.lblFromDateTime.AccessibleDescription = null;
            this.lblFromDateTime.AccessibleName = null;
            resources.ApplyResources(this.lblFromDateTime, "lblFromDateTime");
            this.uiPermissionController1.SetCommandCategoryName(this.lblFromDateTime, "");
            this.lblFromDateTime.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblFromDateTime, false);
            this.lblFromDateTime.Name = "lblFromDateTime";
            // 
            // tvwDownload
            // 
            this.tvwDownload.AccessibleDescription = null;
            this.tvwDownload.AccessibleName = null;
            resources.ApplyResources(this.tvwDownload, "tvwDownload");
            this.tvwDownload.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.tvwDownload.BackgroundImage = null;
            this.tvwDownload.CheckBoxes = true;
            this.uiPermissionController1.SetCommandCategoryName(this.tvwDownload, "");
            this.tvwDownload.ImageList = this.imageListEquipmentTree;
            this.uiPermissionController1.SetIsManageTarget(this.tvwDownload, false);
            this.tvwDownload.Name = "tvwDownload";
            this.tvwDownload.TabStop = false;
            this.tvwDownload.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwDownload_AfterCheck);
            this.tvwDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwDownload_MouseDown);
            // 
            // imageListEquipmentTree
            // 
            this.imageListEquipmentTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEquipmentTree.ImageStream")));
            this.imageListEquipmentTree.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListEquipmentTree.Images.SetKeyName(0, "HD-300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(1, "ND-300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(2, "ND-200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(3, "PTZCamera.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(4, "FIXCamera.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(5, "HD300_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(6, "ND300_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(7, "ND200_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(8, "PTZCamera_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(9, "FixCamera_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(10, "b_NT304.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(11, "b_NT304_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.RT416_IMAGE_INDEX, "b_RT416.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(13, "b_RT416_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.ND400_IMAGE_INDEX, "b_ND400.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.ND400_X_IMAGE_INDEX, "b_ND400_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(016, "b_HD716.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.HD600_X_IMAGE_INDEX, "b_HD716_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.NV200_IMAGE_INDEX, "b_NV200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(MainForm.NV200_X_IMAGE_INDEX, "b_NV200_x.bmp");
            // 
            // pnlDownloadTitle
            // 
            this.pnlDownloadTitle.AccessibleDescription = null;
            this.pnlDownloadTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlDownloadTitle, "pnlDownloadTitle");
            this.pnlDownloadTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlDownloadTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownloadTitle, "");
            this.pnlDownloadTitle.Controls.Add(this.lblDownLoad);
            this.pnlDownloadTitle.Controls.Add(this.picDownLoad);
            this.pnlDownloadTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownloadTitle, false);
            this.pnlDownloadTitle.Name = "pnlDownloadTitle";
            // 
            // lblDownLoad
            // 
            this.lblDownLoad.AccessibleDescription = null;
            this.lblDownLoad.AccessibleName = null;
            resources.ApplyResources(this.lblDownLoad, "lblDownLoad");
            this.lblDownLoad.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownLoad, "");
            this.lblDownLoad.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownLoad, false);
            this.lblDownLoad.Name = "lblDownLoad";
            this.lblDownLoad.Tag = "5";
            this.lblDownLoad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picDownLoad
            // 
            this.picDownLoad.AccessibleDescription = null;
            this.picDownLoad.AccessibleName = null;
            resources.ApplyResources(this.picDownLoad, "picDownLoad");
            this.picDownLoad.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picDownLoad, "");
            this.picDownLoad.Font = null;
            this.picDownLoad.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picDownLoad.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picDownLoad, false);
            this.picDownLoad.Name = "picDownLoad";
            this.picDownLoad.TabStop = false;
            this.picDownLoad.Tag = "5";
            this.picDownLoad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlSearch
            // 
            this.pnlSearch.AccessibleDescription = null;
            this.pnlSearch.AccessibleName = null;
            resources.ApplyResources(this.pnlSearch, "pnlSearch");
            this.pnlSearch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearch, MainForm.CATEGORY_TYPE_PLAY);
            this.pnlSearch.Controls.Add(this.pnlSearchDetails);
            this.pnlSearch.Controls.Add(this.pnlSearchTitle);
            this.pnlSearch.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearch, true);
            this.pnlSearch.Name = "pnlSearch";
            // 
            // pnlSearchDetails
            // 
            this.pnlSearchDetails.AccessibleDescription = null;
            this.pnlSearchDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlSearchDetails, "pnlSearchDetails");
            this.pnlSearchDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearchDetails, "");
            this.pnlSearchDetails.Controls.Add(this.lvwSearchResult);
            this.pnlSearchDetails.Controls.Add(this.lblSearchResult);
            this.pnlSearchDetails.Controls.Add(this.lblReSearch);
            this.pnlSearchDetails.Controls.Add(this.picReSearch);
            this.pnlSearchDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearchDetails, false);
            this.pnlSearchDetails.Name = "pnlSearchDetails";
            // 
            // lvwSearchResult
            // 
            this.lvwSearchResult.AccessibleDescription = null;
            this.lvwSearchResult.AccessibleName = null;
            resources.ApplyResources(this.lvwSearchResult, "lvwSearchResult");
            this.lvwSearchResult.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.lvwSearchResult.BackgroundImage = null;
            this.lvwSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader18});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwSearchResult, "");
            this.lvwSearchResult.ContextMenuStrip = this.cmnSearchResult;
            this.lvwSearchResult.FullRowSelect = true;
            this.uiPermissionController1.SetIsManageTarget(this.lvwSearchResult, false);
            this.lvwSearchResult.MultiSelect = false;
            this.lvwSearchResult.Name = "lvwSearchResult";
            this.lvwSearchResult.TabStop = false;
            this.lvwSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwSearchResult_MouseClick);
            this.lvwSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwSearchResult_KeyPress);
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
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // lblSearchResult
            // 
            this.lblSearchResult.AccessibleDescription = null;
            this.lblSearchResult.AccessibleName = null;
            resources.ApplyResources(this.lblSearchResult, "lblSearchResult");
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchResult, "");
            this.lblSearchResult.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchResult, false);
            this.lblSearchResult.Name = "lblSearchResult";
            // 
            // lblReSearch
            // 
            this.lblReSearch.AccessibleDescription = null;
            this.lblReSearch.AccessibleName = null;
            resources.ApplyResources(this.lblReSearch, "lblReSearch");
            this.lblReSearch.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblReSearch, "");
            this.lblReSearch.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblReSearch, false);
            this.lblReSearch.Name = "lblReSearch";
            this.lblReSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReSearch_MouseClick);
            // 
            // picReSearch
            // 
            this.picReSearch.AccessibleDescription = null;
            this.picReSearch.AccessibleName = null;
            resources.ApplyResources(this.picReSearch, "picReSearch");
            this.picReSearch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picReSearch, "");
            this.picReSearch.Font = null;
            this.picReSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picReSearch.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picReSearch, false);
            this.picReSearch.Name = "picReSearch";
            this.picReSearch.TabStop = false;
            this.picReSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReSearch_MouseClick);
            // 
            // pnlSearchTitle
            // 
            this.pnlSearchTitle.AccessibleDescription = null;
            this.pnlSearchTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlSearchTitle, "pnlSearchTitle");
            this.pnlSearchTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlSearchTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearchTitle, "");
            this.pnlSearchTitle.Controls.Add(this.lblSearch);
            this.pnlSearchTitle.Controls.Add(this.picSearch);
            this.pnlSearchTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearchTitle, false);
            this.pnlSearchTitle.Name = "pnlSearchTitle";
            // 
            // lblSearch
            // 
            this.lblSearch.AccessibleDescription = null;
            this.lblSearch.AccessibleName = null;
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearch, "");
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearch, false);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Tag = "4";
            this.lblSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picSearch
            // 
            this.picSearch.AccessibleDescription = null;
            this.picSearch.AccessibleName = null;
            resources.ApplyResources(this.picSearch, "picSearch");
            this.picSearch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSearch, "");
            this.picSearch.Font = null;
            this.picSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picSearch.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSearch, false);
            this.picSearch.Name = "picSearch";
            this.picSearch.TabStop = false;
            this.picSearch.Tag = "4";
            this.picSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlEasinessPlayBack
            // 
            this.pnlEasinessPlayBack.AccessibleDescription = null;
            this.pnlEasinessPlayBack.AccessibleName = null;
            resources.ApplyResources(this.pnlEasinessPlayBack, "pnlEasinessPlayBack");
            this.pnlEasinessPlayBack.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasinessPlayBack, MainForm.CATEGORY_TYPE_PLAY);
            this.pnlEasinessPlayBack.Controls.Add(this.pnlEasynessPlayBackDetails);
            this.pnlEasinessPlayBack.Controls.Add(this.pnlEasynessPlayBackTitle);
            this.pnlEasinessPlayBack.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasinessPlayBack, true);
            this.pnlEasinessPlayBack.Name = "pnlEasinessPlayBack";
            // 
            // pnlEasynessPlayBackDetails
            // 
            this.pnlEasynessPlayBackDetails.AccessibleDescription = null;
            this.pnlEasynessPlayBackDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlEasynessPlayBackDetails, "pnlEasynessPlayBackDetails");
            this.pnlEasynessPlayBackDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasynessPlayBackDetails, "");
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblGoToDate);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.picGoToDate);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblGoToLast);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.picGoToLast);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.chkSdPlay);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblEasinessPlayBackTimeColon);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.cboEasinessPlayBackMinute);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.cboEasinessPlayBackHour);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.monthCalendar);
            this.pnlEasynessPlayBackDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasynessPlayBackDetails, false);
            this.pnlEasynessPlayBackDetails.Name = "pnlEasynessPlayBackDetails";
            // 
            // lblGoToDate
            // 
            this.lblGoToDate.AccessibleDescription = null;
            this.lblGoToDate.AccessibleName = null;
            resources.ApplyResources(this.lblGoToDate, "lblGoToDate");
            this.lblGoToDate.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblGoToDate, "");
            this.lblGoToDate.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblGoToDate, false);
            this.lblGoToDate.Name = "lblGoToDate";
            this.lblGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // picGoToDate
            // 
            this.picGoToDate.AccessibleDescription = null;
            this.picGoToDate.AccessibleName = null;
            resources.ApplyResources(this.picGoToDate, "picGoToDate");
            this.picGoToDate.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picGoToDate, "");
            this.picGoToDate.Font = null;
            this.picGoToDate.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picGoToDate.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picGoToDate, false);
            this.picGoToDate.Name = "picGoToDate";
            this.picGoToDate.TabStop = false;
            this.picGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // lblGoToLast
            // 
            this.lblGoToLast.AccessibleDescription = null;
            this.lblGoToLast.AccessibleName = null;
            resources.ApplyResources(this.lblGoToLast, "lblGoToLast");
            this.lblGoToLast.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblGoToLast, "");
            this.lblGoToLast.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblGoToLast, false);
            this.lblGoToLast.Name = "lblGoToLast";
            this.lblGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // picGoToLast
            // 
            this.picGoToLast.AccessibleDescription = null;
            this.picGoToLast.AccessibleName = null;
            resources.ApplyResources(this.picGoToLast, "picGoToLast");
            this.picGoToLast.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picGoToLast, "");
            this.picGoToLast.Font = null;
            this.picGoToLast.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picGoToLast.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picGoToLast, false);
            this.picGoToLast.Name = "picGoToLast";
            this.picGoToLast.TabStop = false;
            this.picGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // chkSdPlay
            // 
            this.chkSdPlay.AccessibleDescription = null;
            this.chkSdPlay.AccessibleName = null;
            resources.ApplyResources(this.chkSdPlay, "chkSdPlay");
            this.chkSdPlay.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.chkSdPlay, "");
            this.chkSdPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.chkSdPlay, false);
            this.chkSdPlay.Name = "chkSdPlay";
            this.chkSdPlay.TabStop = false;
            this.chkSdPlay.UseVisualStyleBackColor = true;
            this.chkSdPlay.CheckedChanged += new System.EventHandler(this.chkSdPlay_CheckedChanged);
            // 
            // lblEasinessPlayBackTimeColon
            // 
            this.lblEasinessPlayBackTimeColon.AccessibleDescription = null;
            this.lblEasinessPlayBackTimeColon.AccessibleName = null;
            resources.ApplyResources(this.lblEasinessPlayBackTimeColon, "lblEasinessPlayBackTimeColon");
            this.uiPermissionController1.SetCommandCategoryName(this.lblEasinessPlayBackTimeColon, "");
            this.lblEasinessPlayBackTimeColon.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEasinessPlayBackTimeColon, false);
            this.lblEasinessPlayBackTimeColon.Name = "lblEasinessPlayBackTimeColon";
            // 
            // cboEasinessPlayBackMinute
            // 
            this.cboEasinessPlayBackMinute.AccessibleDescription = null;
            this.cboEasinessPlayBackMinute.AccessibleName = null;
            resources.ApplyResources(this.cboEasinessPlayBackMinute, "cboEasinessPlayBackMinute");
            this.cboEasinessPlayBackMinute.BackColor = System.Drawing.SystemColors.Window;
            this.cboEasinessPlayBackMinute.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboEasinessPlayBackMinute, "");
            this.cboEasinessPlayBackMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEasinessPlayBackMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboEasinessPlayBackMinute, false);
            this.cboEasinessPlayBackMinute.Name = "cboEasinessPlayBackMinute";
            this.cboEasinessPlayBackMinute.TabStop = false;
            // 
            // cboEasinessPlayBackHour
            // 
            this.cboEasinessPlayBackHour.AccessibleDescription = null;
            this.cboEasinessPlayBackHour.AccessibleName = null;
            resources.ApplyResources(this.cboEasinessPlayBackHour, "cboEasinessPlayBackHour");
            this.cboEasinessPlayBackHour.BackColor = System.Drawing.SystemColors.Window;
            this.cboEasinessPlayBackHour.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboEasinessPlayBackHour, "");
            this.cboEasinessPlayBackHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEasinessPlayBackHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboEasinessPlayBackHour, false);
            this.cboEasinessPlayBackHour.Name = "cboEasinessPlayBackHour";
            this.cboEasinessPlayBackHour.TabStop = false;
            // 
            // monthCalendar
            // 
            this.monthCalendar.AccessibleDescription = null;
            this.monthCalendar.AccessibleName = null;
            resources.ApplyResources(this.monthCalendar, "monthCalendar");
            this.monthCalendar.BackColor = System.Drawing.Color.White;
            this.monthCalendar.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.monthCalendar, "");
            this.monthCalendar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiPermissionController1.SetIsManageTarget(this.monthCalendar, false);
            this.monthCalendar.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowToday = false;
            this.monthCalendar.TabStop = false;
            this.monthCalendar.TitleBackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.monthCalendar.TitleForeColor = System.Drawing.Color.Black;
            // 
            // pnlEasynessPlayBackTitle
            // 
            this.pnlEasynessPlayBackTitle.AccessibleDescription = null;
            this.pnlEasynessPlayBackTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlEasynessPlayBackTitle, "pnlEasynessPlayBackTitle");
            this.pnlEasynessPlayBackTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlEasynessPlayBackTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasynessPlayBackTitle, "");
            this.pnlEasynessPlayBackTitle.Controls.Add(this.lblEasinessPlayBack);
            this.pnlEasynessPlayBackTitle.Controls.Add(this.picEasinessPlayBack);
            this.pnlEasynessPlayBackTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasynessPlayBackTitle, false);
            this.pnlEasynessPlayBackTitle.Name = "pnlEasynessPlayBackTitle";
            // 
            // lblEasinessPlayBack
            // 
            this.lblEasinessPlayBack.AccessibleDescription = null;
            this.lblEasinessPlayBack.AccessibleName = null;
            resources.ApplyResources(this.lblEasinessPlayBack, "lblEasinessPlayBack");
            this.lblEasinessPlayBack.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblEasinessPlayBack, "");
            this.lblEasinessPlayBack.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEasinessPlayBack, false);
            this.lblEasinessPlayBack.Name = "lblEasinessPlayBack";
            this.lblEasinessPlayBack.Tag = "3";
            this.lblEasinessPlayBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picEasinessPlayBack
            // 
            this.picEasinessPlayBack.AccessibleDescription = null;
            this.picEasinessPlayBack.AccessibleName = null;
            resources.ApplyResources(this.picEasinessPlayBack, "picEasinessPlayBack");
            this.picEasinessPlayBack.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picEasinessPlayBack, "");
            this.picEasinessPlayBack.Font = null;
            this.picEasinessPlayBack.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picEasinessPlayBack.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picEasinessPlayBack, false);
            this.picEasinessPlayBack.Name = "picEasinessPlayBack";
            this.picEasinessPlayBack.TabStop = false;
            this.picEasinessPlayBack.Tag = "3";
            this.picEasinessPlayBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlSequence
            // 
            this.pnlSequence.AccessibleDescription = null;
            this.pnlSequence.AccessibleName = null;
            resources.ApplyResources(this.pnlSequence, "pnlSequence");
            this.pnlSequence.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequence, MainForm.CATEGORY_TYPE_DEFAULT);
            this.pnlSequence.Controls.Add(this.pnlSequenceDetails);
            this.pnlSequence.Controls.Add(this.pnlSequenceTitle);
            this.pnlSequence.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequence, true);
            this.pnlSequence.Name = "pnlSequence";
            // 
            // pnlSequenceDetails
            // 
            this.pnlSequenceDetails.AccessibleDescription = null;
            this.pnlSequenceDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlSequenceDetails, "pnlSequenceDetails");
            this.pnlSequenceDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequenceDetails, "");
            this.pnlSequenceDetails.Controls.Add(this.lblSequenceStart);
            this.pnlSequenceDetails.Controls.Add(this.picSequenceStart);
            this.pnlSequenceDetails.Controls.Add(this.cboSequenceInterval);
            this.pnlSequenceDetails.Controls.Add(this.cboSequenceSelection);
            this.pnlSequenceDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequenceDetails, false);
            this.pnlSequenceDetails.Name = "pnlSequenceDetails";
            // 
            // lblSequenceStart
            // 
            this.lblSequenceStart.AccessibleDescription = null;
            this.lblSequenceStart.AccessibleName = null;
            resources.ApplyResources(this.lblSequenceStart, "lblSequenceStart");
            this.lblSequenceStart.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSequenceStart, "");
            this.lblSequenceStart.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblSequenceStart, false);
            this.lblSequenceStart.Name = "lblSequenceStart";
            this.lblSequenceStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSequenceStart_MouseClick);
            // 
            // picSequenceStart
            // 
            this.picSequenceStart.AccessibleDescription = null;
            this.picSequenceStart.AccessibleName = null;
            resources.ApplyResources(this.picSequenceStart, "picSequenceStart");
            this.picSequenceStart.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSequenceStart, "");
            this.picSequenceStart.Font = null;
            this.picSequenceStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picSequenceStart.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSequenceStart, false);
            this.picSequenceStart.Name = "picSequenceStart";
            this.picSequenceStart.TabStop = false;
            this.picSequenceStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSequenceStart_MouseClick);
            // 
            // cboSequenceInterval
            // 
            this.cboSequenceInterval.AccessibleDescription = null;
            this.cboSequenceInterval.AccessibleName = null;
            resources.ApplyResources(this.cboSequenceInterval, "cboSequenceInterval");
            this.cboSequenceInterval.BackColor = System.Drawing.SystemColors.Window;
            this.cboSequenceInterval.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboSequenceInterval, "");
            this.cboSequenceInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSequenceInterval.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboSequenceInterval, false);
            this.cboSequenceInterval.Items.AddRange(new object[] {
            resources.GetString("cboSequenceInterval.Items"),
            resources.GetString("cboSequenceInterval.Items1"),
            resources.GetString("cboSequenceInterval.Items2"),
            resources.GetString("cboSequenceInterval.Items3"),
            resources.GetString("cboSequenceInterval.Items4"),
            resources.GetString("cboSequenceInterval.Items5"),
            resources.GetString("cboSequenceInterval.Items6"),
            resources.GetString("cboSequenceInterval.Items7"),
            resources.GetString("cboSequenceInterval.Items8"),
            resources.GetString("cboSequenceInterval.Items9"),
            resources.GetString("cboSequenceInterval.Items10"),
            resources.GetString("cboSequenceInterval.Items11"),
            resources.GetString("cboSequenceInterval.Items12")});
            this.cboSequenceInterval.Name = "cboSequenceInterval";
            this.cboSequenceInterval.TabStop = false;
            // 
            // cboSequenceSelection
            // 
            this.cboSequenceSelection.AccessibleDescription = null;
            this.cboSequenceSelection.AccessibleName = null;
            resources.ApplyResources(this.cboSequenceSelection, "cboSequenceSelection");
            this.cboSequenceSelection.BackColor = System.Drawing.SystemColors.Window;
            this.cboSequenceSelection.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboSequenceSelection, "");
            this.cboSequenceSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSequenceSelection.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboSequenceSelection, false);
            this.cboSequenceSelection.Name = "cboSequenceSelection";
            this.cboSequenceSelection.TabStop = false;
            // 
            // pnlSequenceTitle
            // 
            this.pnlSequenceTitle.AccessibleDescription = null;
            this.pnlSequenceTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlSequenceTitle, "pnlSequenceTitle");
            this.pnlSequenceTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlSequenceTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequenceTitle, "");
            this.pnlSequenceTitle.Controls.Add(this.lblSequence);
            this.pnlSequenceTitle.Controls.Add(this.picSequence);
            this.pnlSequenceTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequenceTitle, false);
            this.pnlSequenceTitle.Name = "pnlSequenceTitle";
            // 
            // lblSequence
            // 
            this.lblSequence.AccessibleDescription = null;
            this.lblSequence.AccessibleName = null;
            resources.ApplyResources(this.lblSequence, "lblSequence");
            this.lblSequence.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblSequence, "");
            this.lblSequence.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSequence, false);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Tag = "2";
            this.lblSequence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picSequence
            // 
            this.picSequence.AccessibleDescription = null;
            this.picSequence.AccessibleName = null;
            resources.ApplyResources(this.picSequence, "picSequence");
            this.picSequence.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSequence, "");
            this.picSequence.Font = null;
            this.picSequence.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picSequence.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSequence, false);
            this.picSequence.Name = "picSequence";
            this.picSequence.TabStop = false;
            this.picSequence.Tag = "2";
            this.picSequence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlGroup
            // 
            this.pnlGroup.AccessibleDescription = null;
            this.pnlGroup.AccessibleName = null;
            resources.ApplyResources(this.pnlGroup, "pnlGroup");
            this.pnlGroup.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroup, MainForm.CATEGORY_TYPE_DEFAULT);
            this.pnlGroup.Controls.Add(this.pnlGroupDetails);
            this.pnlGroup.Controls.Add(this.pnlGroupTitle);
            this.pnlGroup.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroup, true);
            this.pnlGroup.Name = "pnlGroup";
            // 
            // pnlGroupDetails
            // 
            this.pnlGroupDetails.AccessibleDescription = null;
            this.pnlGroupDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlGroupDetails, "pnlGroupDetails");
            this.pnlGroupDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroupDetails, "");
            this.pnlGroupDetails.Controls.Add(this.lvwGroup);
            this.pnlGroupDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroupDetails, false);
            this.pnlGroupDetails.Name = "pnlGroupDetails";
            // 
            // lvwGroup
            // 
            this.lvwGroup.AccessibleDescription = null;
            this.lvwGroup.AccessibleName = null;
            resources.ApplyResources(this.lvwGroup, "lvwGroup");
            this.lvwGroup.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.lvwGroup.BackgroundImage = null;
            this.lvwGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwGroup, "");
            this.lvwGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.uiPermissionController1.SetIsManageTarget(this.lvwGroup, false);
            this.lvwGroup.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwGroup.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwGroup.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvwGroup.Items2")))});
            this.lvwGroup.MultiSelect = false;
            this.lvwGroup.Name = "lvwGroup";
            this.lvwGroup.SmallImageList = this.imageListGroupList;
            this.lvwGroup.TabStop = false;
            this.lvwGroup.UseCompatibleStateImageBehavior = false;
            this.lvwGroup.View = System.Windows.Forms.View.Details;
            this.lvwGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwGroup_MouseClick);
            this.lvwGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwGroup_KeyPress);
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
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
            // pnlGroupTitle
            // 
            this.pnlGroupTitle.AccessibleDescription = null;
            this.pnlGroupTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlGroupTitle, "pnlGroupTitle");
            this.pnlGroupTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlGroupTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroupTitle, "");
            this.pnlGroupTitle.Controls.Add(this.lblGroup);
            this.pnlGroupTitle.Controls.Add(this.picGroup);
            this.pnlGroupTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroupTitle, false);
            this.pnlGroupTitle.Name = "pnlGroupTitle";
            // 
            // lblGroup
            // 
            this.lblGroup.AccessibleDescription = null;
            this.lblGroup.AccessibleName = null;
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblGroup, "");
            this.lblGroup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblGroup, false);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Tag = "1";
            this.lblGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picGroup
            // 
            this.picGroup.AccessibleDescription = null;
            this.picGroup.AccessibleName = null;
            resources.ApplyResources(this.picGroup, "picGroup");
            this.picGroup.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picGroup, "");
            this.picGroup.Font = null;
            this.picGroup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picGroup.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picGroup, false);
            this.picGroup.Name = "picGroup";
            this.picGroup.TabStop = false;
            this.picGroup.Tag = "1";
            this.picGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlEquipmentsTree
            // 
            this.pnlEquipmentsTree.AccessibleDescription = null;
            this.pnlEquipmentsTree.AccessibleName = null;
            resources.ApplyResources(this.pnlEquipmentsTree, "pnlEquipmentsTree");
            this.pnlEquipmentsTree.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentsTree, MainForm.CATEGORY_TYPE_DEFAULT);
            this.pnlEquipmentsTree.Controls.Add(this.pnlEquipmentTreeDetails);
            this.pnlEquipmentsTree.Controls.Add(this.pnlEquipmentTreeTitle);
            this.pnlEquipmentsTree.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentsTree, true);
            this.pnlEquipmentsTree.Name = "pnlEquipmentsTree";
            // 
            // pnlEquipmentTreeDetails
            // 
            this.pnlEquipmentTreeDetails.AccessibleDescription = null;
            this.pnlEquipmentTreeDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlEquipmentTreeDetails, "pnlEquipmentTreeDetails");
            this.pnlEquipmentTreeDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentTreeDetails, "");
            this.pnlEquipmentTreeDetails.Controls.Add(this.tvwEquipments);
            this.pnlEquipmentTreeDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentTreeDetails, false);
            this.pnlEquipmentTreeDetails.Name = "pnlEquipmentTreeDetails";
            // 
            // tvwEquipments
            // 
            this.tvwEquipments.AccessibleDescription = null;
            this.tvwEquipments.AccessibleName = null;
            resources.ApplyResources(this.tvwEquipments, "tvwEquipments");
            this.tvwEquipments.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.tvwEquipments.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tvwEquipments, "");
            this.tvwEquipments.ImageList = this.imageListEquipmentTree;
            this.uiPermissionController1.SetIsManageTarget(this.tvwEquipments, false);
            this.tvwEquipments.Name = "tvwEquipments";
            this.tvwEquipments.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvwEquipments.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tvwEquipments.Nodes1")))});
            this.tvwEquipments.TabStop = false;
            this.tvwEquipments.Tag = "";
            this.tvwEquipments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwEquipmentsTree_MouseDown);
            this.tvwEquipments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvwEquipmentsTree_KeyPress);
            this.tvwEquipments.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwEquipmentsTree_NodeMouseClick);
            // 
            // pnlEquipmentTreeTitle
            // 
            this.pnlEquipmentTreeTitle.AccessibleDescription = null;
            this.pnlEquipmentTreeTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlEquipmentTreeTitle, "pnlEquipmentTreeTitle");
            this.pnlEquipmentTreeTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlEquipmentTreeTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentTreeTitle, "");
            this.pnlEquipmentTreeTitle.Controls.Add(this.lblEquipmentsTree);
            this.pnlEquipmentTreeTitle.Controls.Add(this.picEquipmentsTree);
            this.pnlEquipmentTreeTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentTreeTitle, false);
            this.pnlEquipmentTreeTitle.Name = "pnlEquipmentTreeTitle";
            // 
            // lblEquipmentsTree
            // 
            this.lblEquipmentsTree.AccessibleDescription = null;
            this.lblEquipmentsTree.AccessibleName = null;
            resources.ApplyResources(this.lblEquipmentsTree, "lblEquipmentsTree");
            this.lblEquipmentsTree.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblEquipmentsTree, "");
            this.lblEquipmentsTree.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEquipmentsTree, false);
            this.lblEquipmentsTree.Name = "lblEquipmentsTree";
            this.lblEquipmentsTree.Tag = "0";
            this.lblEquipmentsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picEquipmentsTree
            // 
            this.picEquipmentsTree.AccessibleDescription = null;
            this.picEquipmentsTree.AccessibleName = null;
            resources.ApplyResources(this.picEquipmentsTree, "picEquipmentsTree");
            this.picEquipmentsTree.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picEquipmentsTree, "");
            this.picEquipmentsTree.Font = null;
            this.picEquipmentsTree.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picEquipmentsTree.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picEquipmentsTree, false);
            this.picEquipmentsTree.Name = "picEquipmentsTree";
            this.picEquipmentsTree.TabStop = false;
            this.picEquipmentsTree.Tag = "0";
            this.picEquipmentsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlOperation
            // 
            this.pnlOperation.AccessibleDescription = null;
            this.pnlOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlOperation, "pnlOperation");
            this.pnlOperation.BackColor = System.Drawing.Color.Black;
            this.pnlOperation.BackgroundImage = null;
            this.pnlOperation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlOperation, "");
            this.pnlOperation.Controls.Add(this.pnlCamOperation);
            this.pnlOperation.Controls.Add(this.pnlHddOperation);
            this.pnlOperation.Controls.Add(this.pnlOperationTab);
            this.pnlOperation.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlOperation, false);
            this.pnlOperation.Name = "pnlOperation";
            // 
            // pnlCamOperation
            // 
            this.pnlCamOperation.AccessibleDescription = null;
            this.pnlCamOperation.AccessibleName = null;
            resources.ApplyResources(this.pnlCamOperation, "pnlCamOperation");
            this.pnlCamOperation.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.pnlCamOperation.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlCamOperation, MainForm.CATEGORY_TYPE_CONTROL);
            this.pnlCamOperation.Controls.Add(this.lblRegistrationPreset);
            this.pnlCamOperation.Controls.Add(this.picRegistrationPreset);
            this.pnlCamOperation.Controls.Add(this.pnlAux);
            this.pnlCamOperation.Controls.Add(this.pnlLuminosity);
            this.pnlCamOperation.Controls.Add(this.pnlPreset);
            this.pnlCamOperation.Controls.Add(this.pnlFocus);
            this.pnlCamOperation.Controls.Add(this.pnlAuto);
            this.pnlCamOperation.Controls.Add(this.pnlHddControl);
            this.pnlCamOperation.Controls.Add(this.pnlZoom);
            this.uiPermissionController1.SetIsManageTarget(this.pnlCamOperation, true);
            this.pnlCamOperation.Name = "pnlCamOperation";
            // 
            // lblRegistrationPreset
            // 
            this.lblRegistrationPreset.AccessibleDescription = null;
            this.lblRegistrationPreset.AccessibleName = null;
            resources.ApplyResources(this.lblRegistrationPreset, "lblRegistrationPreset");
            this.lblRegistrationPreset.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblRegistrationPreset, MainForm.CATEGORY_TYPE_PRESET);
            this.lblRegistrationPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiPermissionController1.SetIsManageTarget(this.lblRegistrationPreset, true);
            this.lblRegistrationPreset.Name = "lblRegistrationPreset";
            this.lblRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRegistrationPreset_MouseClick);
            // 
            // picRegistrationPreset
            // 
            this.picRegistrationPreset.AccessibleDescription = null;
            this.picRegistrationPreset.AccessibleName = null;
            resources.ApplyResources(this.picRegistrationPreset, "picRegistrationPreset");
            this.picRegistrationPreset.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
            this.picRegistrationPreset.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picRegistrationPreset, MainForm.CATEGORY_TYPE_PRESET);
            this.picRegistrationPreset.Font = null;
            this.picRegistrationPreset.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_set;
            this.picRegistrationPreset.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picRegistrationPreset, true);
            this.picRegistrationPreset.Name = "picRegistrationPreset";
            this.picRegistrationPreset.TabStop = false;
            this.picRegistrationPreset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picRegistrationPreset_MouseClick);
            // 
            // pnlAux
            // 
            this.pnlAux.AccessibleDescription = null;
            this.pnlAux.AccessibleName = null;
            resources.ApplyResources(this.pnlAux, "pnlAux");
            this.pnlAux.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
            this.pnlAux.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAux, "");
            this.pnlAux.Controls.Add(this.cboAux);
            this.pnlAux.Controls.Add(this.lblOpenAux);
            this.pnlAux.Controls.Add(this.lblCloseAux);
            this.pnlAux.Controls.Add(this.lblAux);
            this.pnlAux.Controls.Add(this.picCloseAux);
            this.pnlAux.Controls.Add(this.picOpenAux);
            this.pnlAux.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlAux, false);
            this.pnlAux.Name = "pnlAux";
            // 
            // cboAux
            // 
            this.cboAux.AccessibleDescription = null;
            this.cboAux.AccessibleName = null;
            resources.ApplyResources(this.cboAux, "cboAux");
            this.cboAux.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cboAux, "");
            this.cboAux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAux.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboAux, false);
        }
    }
}

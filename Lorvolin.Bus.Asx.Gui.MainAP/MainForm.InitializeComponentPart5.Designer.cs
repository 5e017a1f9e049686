using SM = System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	partial class MainForm
	{
        private void InitializeComponentPart5() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.picJump.Name = "picJump";
			this.uiPermissionController1.SetIsManageTarget(this.picJump, false);
			this.picJump.TabStop = false;
			this.picJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picJump_MouseClick);
			// 
			// picSkip
			// 
			this.picSkip.AccessibleDescription = null;
			this.picSkip.AccessibleName = null;
			resources.ApplyResources(this.picSkip, "picSkip");
			this.picSkip.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picSkip, "");
			this.picSkip.Font = null;
			this.picSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_skip;
			this.picSkip.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picSkip, false);
			this.picSkip.Name = "picSkip";
			this.picSkip.TabStop = false;
			this.picSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSkip_MouseClick);
			// 
			// picReverseSkip
			// 
			this.picReverseSkip.AccessibleDescription = null;
			this.picReverseSkip.AccessibleName = null;
			resources.ApplyResources(this.picReverseSkip, "picReverseSkip");
			this.picReverseSkip.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picReverseSkip, "");
			this.picReverseSkip.Font = null;
			this.picReverseSkip.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_skip2;
			this.picReverseSkip.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picReverseSkip, false);
			this.picReverseSkip.Name = "picReverseSkip";
			this.picReverseSkip.TabStop = false;
			this.picReverseSkip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSkip_MouseClick);
			// 
			// picReverseJump
			// 
			this.picReverseJump.AccessibleDescription = null;
			this.picReverseJump.AccessibleName = null;
			resources.ApplyResources(this.picReverseJump, "picReverseJump");
			this.picReverseJump.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picReverseJump, "");
			this.picReverseJump.Font = null;
			this.picReverseJump.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_jump;
			this.picReverseJump.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picReverseJump, false);
			this.picReverseJump.Name = "picReverseJump";
			this.picReverseJump.TabStop = false;
			this.picReverseJump.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseJump_MouseClick);
			// 
			// picReverseSceneSending
			// 
			this.picReverseSceneSending.AccessibleDescription = null;
			this.picReverseSceneSending.AccessibleName = null;
			resources.ApplyResources(this.picReverseSceneSending, "picReverseSceneSending");
			this.picReverseSceneSending.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picReverseSceneSending, "");
			this.picReverseSceneSending.Font = null;
			this.picReverseSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_sp2;
			this.picReverseSceneSending.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picReverseSceneSending, false);
			this.picReverseSceneSending.Name = "picReverseSceneSending";
			this.picReverseSceneSending.TabStop = false;
			this.picReverseSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSceneSending_MouseClick);
			// 
			// picTemporaryStop
			// 
			this.picTemporaryStop.AccessibleDescription = null;
			this.picTemporaryStop.AccessibleName = null;
			resources.ApplyResources(this.picTemporaryStop, "picTemporaryStop");
			this.picTemporaryStop.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picTemporaryStop, "");
			this.picTemporaryStop.Font = null;
			this.picTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_pause;
			this.picTemporaryStop.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picTemporaryStop, false);
			this.picTemporaryStop.Name = "picTemporaryStop";
			this.picTemporaryStop.TabStop = false;
			this.picTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTemporaryStop_MouseClick);
			// 
			// picStop
			// 
			this.picStop.AccessibleDescription = null;
			this.picStop.AccessibleName = null;
			resources.ApplyResources(this.picStop, "picStop");
			this.picStop.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picStop, "");
			this.picStop.Font = null;
			this.picStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_stop;
			this.picStop.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picStop, false);
			this.picStop.Name = "picStop";
			this.picStop.TabStop = false;
			this.picStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseClick);
			// 
			// picSceneSending
			// 
			this.picSceneSending.AccessibleDescription = null;
			this.picSceneSending.AccessibleName = null;
			resources.ApplyResources(this.picSceneSending, "picSceneSending");
			this.picSceneSending.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picSceneSending, "");
			this.picSceneSending.Font = null;
			this.picSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_sp;
			this.picSceneSending.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picSceneSending, false);
			this.picSceneSending.Name = "picSceneSending";
			this.picSceneSending.TabStop = false;
			this.picSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSceneSending_MouseClick);
			// 
			// picReversePlay
			// 
			this.picReversePlay.AccessibleDescription = null;
			this.picReversePlay.AccessibleName = null;
			resources.ApplyResources(this.picReversePlay, "picReversePlay");
			this.picReversePlay.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picReversePlay, "");
			this.picReversePlay.Font = null;
			this.picReversePlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_play;
			this.picReversePlay.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picReversePlay, false);
			this.picReversePlay.Name = "picReversePlay";
			this.picReversePlay.TabStop = false;
			this.picReversePlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReversePlay_MouseClick);
			// 
			// picPlay
			// 
			this.picPlay.AccessibleDescription = null;
			this.picPlay.AccessibleName = null;
			resources.ApplyResources(this.picPlay, "picPlay");
			this.picPlay.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picPlay, "");
			this.picPlay.Font = null;
			this.picPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_play2;
			this.picPlay.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picPlay, false);
			this.picPlay.Name = "picPlay";
			this.picPlay.TabStop = false;
			this.picPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlay_MouseClick);
			// 
			// lblJumpInterval
			// 
			this.lblJumpInterval.AccessibleDescription = null;
			this.lblJumpInterval.AccessibleName = null;
			resources.ApplyResources(this.lblJumpInterval, "lblJumpInterval");
			this.uiPermissionController1.SetCommandCategoryName(this.lblJumpInterval, "");
			this.lblJumpInterval.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblJumpInterval, false);
			this.lblJumpInterval.Name = "lblJumpInterval";
			// 
			// lblTemporaryStop
			// 
			this.lblTemporaryStop.AccessibleDescription = null;
			this.lblTemporaryStop.AccessibleName = null;
			resources.ApplyResources(this.lblTemporaryStop, "lblTemporaryStop");
			this.uiPermissionController1.SetCommandCategoryName(this.lblTemporaryStop, "");
			this.lblTemporaryStop.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblTemporaryStop, false);
			this.lblTemporaryStop.Name = "lblTemporaryStop";
			// 
			// lblStop
			// 
			this.lblStop.AccessibleDescription = null;
			this.lblStop.AccessibleName = null;
			resources.ApplyResources(this.lblStop, "lblStop");
			this.uiPermissionController1.SetCommandCategoryName(this.lblStop, "");
			this.lblStop.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblStop, false);
			this.lblStop.Name = "lblStop";
			// 
			// lblSceneSending
			// 
			this.lblSceneSending.AccessibleDescription = null;
			this.lblSceneSending.AccessibleName = null;
			resources.ApplyResources(this.lblSceneSending, "lblSceneSending");
			this.uiPermissionController1.SetCommandCategoryName(this.lblSceneSending, "");
			this.lblSceneSending.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblSceneSending, false);
			this.lblSceneSending.Name = "lblSceneSending";
			// 
			// lblJump
			// 
			this.lblJump.AccessibleDescription = null;
			this.lblJump.AccessibleName = null;
			resources.ApplyResources(this.lblJump, "lblJump");
			this.uiPermissionController1.SetCommandCategoryName(this.lblJump, "");
			this.lblJump.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblJump, false);
			this.lblJump.Name = "lblJump";
			// 
			// lblReversePlay
			// 
			this.lblReversePlay.AccessibleDescription = null;
			this.lblReversePlay.AccessibleName = null;
			resources.ApplyResources(this.lblReversePlay, "lblReversePlay");
			this.uiPermissionController1.SetCommandCategoryName(this.lblReversePlay, "");
			this.lblReversePlay.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblReversePlay, false);
			this.lblReversePlay.Name = "lblReversePlay";
			// 
			// lblPlay
			// 
			this.lblPlay.AccessibleDescription = null;
			this.lblPlay.AccessibleName = null;
			resources.ApplyResources(this.lblPlay, "lblPlay");
			this.uiPermissionController1.SetCommandCategoryName(this.lblPlay, "");
			this.lblPlay.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblPlay, false);
			this.lblPlay.Name = "lblPlay";
			// 
			// lblSkip
			// 
			this.lblSkip.AccessibleDescription = null;
			this.lblSkip.AccessibleName = null;
			resources.ApplyResources(this.lblSkip, "lblSkip");
			this.uiPermissionController1.SetCommandCategoryName(this.lblSkip, "");
			this.lblSkip.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblSkip, false);
			this.lblSkip.Name = "lblSkip";
			// 
			// lblHighSpeedPlay
			// 
			this.lblHighSpeedPlay.AccessibleDescription = null;
			this.lblHighSpeedPlay.AccessibleName = null;
			resources.ApplyResources(this.lblHighSpeedPlay, "lblHighSpeedPlay");
			this.uiPermissionController1.SetCommandCategoryName(this.lblHighSpeedPlay, "");
			this.lblHighSpeedPlay.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblHighSpeedPlay, false);
			this.lblHighSpeedPlay.Name = "lblHighSpeedPlay";
			// 
			// lblReverseJump
			// 
			this.lblReverseJump.AccessibleDescription = null;
			this.lblReverseJump.AccessibleName = null;
			resources.ApplyResources(this.lblReverseJump, "lblReverseJump");
			this.uiPermissionController1.SetCommandCategoryName(this.lblReverseJump, "");
			this.lblReverseJump.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblReverseJump, false);
			this.lblReverseJump.Name = "lblReverseJump";
			// 
			// lblReverseSceneSending
			// 
			this.lblReverseSceneSending.AccessibleDescription = null;
			this.lblReverseSceneSending.AccessibleName = null;
			resources.ApplyResources(this.lblReverseSceneSending, "lblReverseSceneSending");
			this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSceneSending, "");
			this.lblReverseSceneSending.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblReverseSceneSending, false);
			this.lblReverseSceneSending.Name = "lblReverseSceneSending";
			// 
			// lblReverseSkip
			// 
			this.lblReverseSkip.AccessibleDescription = null;
			this.lblReverseSkip.AccessibleName = null;
			resources.ApplyResources(this.lblReverseSkip, "lblReverseSkip");
			this.uiPermissionController1.SetCommandCategoryName(this.lblReverseSkip, "");
			this.lblReverseSkip.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblReverseSkip, false);
			this.lblReverseSkip.Name = "lblReverseSkip";
			// 
			// lblReversehighSpeedPlay
			// 
			this.lblReversehighSpeedPlay.AccessibleDescription = null;
			this.lblReversehighSpeedPlay.AccessibleName = null;
			resources.ApplyResources(this.lblReversehighSpeedPlay, "lblReversehighSpeedPlay");
			this.uiPermissionController1.SetCommandCategoryName(this.lblReversehighSpeedPlay, "");
			this.lblReversehighSpeedPlay.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.lblReversehighSpeedPlay, false);
			this.lblReversehighSpeedPlay.Name = "lblReversehighSpeedPlay";
			// 
			// picReverseHighSpeedPlay
			// 
			this.picReverseHighSpeedPlay.AccessibleDescription = null;
			this.picReverseHighSpeedPlay.AccessibleName = null;
			resources.ApplyResources(this.picReverseHighSpeedPlay, "picReverseHighSpeedPlay");
			this.picReverseHighSpeedPlay.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picReverseHighSpeedPlay, "");
			this.picReverseHighSpeedPlay.Font = null;
			this.picReverseHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_7_but_ff;
			this.picReverseHighSpeedPlay.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picReverseHighSpeedPlay, false);
			this.picReverseHighSpeedPlay.Name = "picReverseHighSpeedPlay";
			this.picReverseHighSpeedPlay.TabStop = false;
			this.picReverseHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseHighSpeedPlay_MouseClick);
			// 
			// pnlOperationTab
			// 
			this.pnlOperationTab.AccessibleDescription = null;
			this.pnlOperationTab.AccessibleName = null;
			resources.ApplyResources(this.pnlOperationTab, "pnlOperationTab");
			this.pnlOperationTab.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.pnlOperationTab, "");
			this.pnlOperationTab.Controls.Add(this.picHddTab);
			this.pnlOperationTab.Controls.Add(this.picCamTab);
			this.pnlOperationTab.Font = null;
			this.uiPermissionController1.SetIsManageTarget(this.pnlOperationTab, false);
			this.pnlOperationTab.Name = "pnlOperationTab";
			// 
			// picHddTab
			// 
			this.picHddTab.AccessibleDescription = null;
			this.picHddTab.AccessibleName = null;
			resources.ApplyResources(this.picHddTab, "picHddTab");
			this.picHddTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
			this.picHddTab.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picHddTab, "");
			this.picHddTab.Font = null;
			this.picHddTab.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_tab02_hdd_off;
			this.picHddTab.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picHddTab, false);
			this.picHddTab.Name = "picHddTab";
			this.picHddTab.TabStop = false;
			this.picHddTab.Tag = "1";
			this.picHddTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHddTab_MouseClick);
			// 
			// picCamTab
			// 
			this.picCamTab.AccessibleDescription = null;
			this.picCamTab.AccessibleName = null;
			resources.ApplyResources(this.picCamTab, "picCamTab");
			this.picCamTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
			this.picCamTab.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.picCamTab, "");
			this.picCamTab.Font = null;
			this.picCamTab.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_tab01_cam_on;
			this.picCamTab.ImageLocation = null;
			this.uiPermissionController1.SetIsManageTarget(this.picCamTab, false);
			this.picCamTab.Name = "picCamTab";
			this.picCamTab.TabStop = false;
			this.picCamTab.Tag = "0";
			this.picCamTab.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picCamTab_MouseClick);
			// 
			// cmnImageArea
			// 
			this.cmnImageArea.AccessibleDescription = null;
			this.cmnImageArea.AccessibleName = null;
			resources.ApplyResources(this.cmnImageArea, "cmnImageArea");
			this.cmnImageArea.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnImageArea, "");
			this.cmnImageArea.Font = null;
			this.uiPermissionController1.SetIsManageTarget(this.cmnImageArea, false);
			this.cmnImageArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnStillPicturePreservation,
            this.cmnPrint,
            this.cmnElectronicZoom,
            this.cmnDownload,
            this.cmnClear});
			this.cmnImageArea.Name = "cmnMain";
			this.cmnImageArea.Opening += new System.ComponentModel.CancelEventHandler(this.cmnImageArea_Opening);
			// 
			// cmnStillPicturePreservation
			// 
			this.cmnStillPicturePreservation.AccessibleDescription = null;
			this.cmnStillPicturePreservation.AccessibleName = null;
			this.cmnStillPicturePreservation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			resources.ApplyResources(this.cmnStillPicturePreservation, "cmnStillPicturePreservation");
			this.cmnStillPicturePreservation.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnStillPicturePreservation, CATEGORY_TYPE_PRINT);
			this.uiPermissionController1.SetIsManageTarget(this.cmnStillPicturePreservation, true);
			this.cmnStillPicturePreservation.Name = "cmnStillPicturePreservation";
			this.cmnStillPicturePreservation.ShortcutKeyDisplayString = null;
			this.cmnStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);
			// 
			// cmnPrint
			// 
			this.cmnPrint.AccessibleDescription = null;
			this.cmnPrint.AccessibleName = null;
			resources.ApplyResources(this.cmnPrint, "cmnPrint");
			this.cmnPrint.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnPrint, CATEGORY_TYPE_PRINT);
			this.uiPermissionController1.SetIsManageTarget(this.cmnPrint, true);
			this.cmnPrint.Name = "cmnPrint";
			this.cmnPrint.ShortcutKeyDisplayString = null;
			this.cmnPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			// 
			// cmnElectronicZoom
			// 
			this.cmnElectronicZoom.AccessibleDescription = null;
			this.cmnElectronicZoom.AccessibleName = null;
			resources.ApplyResources(this.cmnElectronicZoom, "cmnElectronicZoom");
			this.cmnElectronicZoom.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom, "");
			this.cmnElectronicZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnElectronicZoom1,
            this.cmnElectronicZoom2,
            this.cmnElectronicZoom4});
			this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom, false);
			this.cmnElectronicZoom.Name = "cmnElectronicZoom";
			this.cmnElectronicZoom.ShortcutKeyDisplayString = null;
			// 
			// cmnElectronicZoom1
			// 
			this.cmnElectronicZoom1.AccessibleDescription = null;
			this.cmnElectronicZoom1.AccessibleName = null;
			resources.ApplyResources(this.cmnElectronicZoom1, "cmnElectronicZoom1");
			this.cmnElectronicZoom1.BackgroundImage = null;
			this.cmnElectronicZoom1.Checked = true;
			this.cmnElectronicZoom1.CheckOnClick = true;
			this.cmnElectronicZoom1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom1, "");
			this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom1, false);
			this.cmnElectronicZoom1.Name = "cmnElectronicZoom1";
			this.cmnElectronicZoom1.ShortcutKeyDisplayString = null;
			this.cmnElectronicZoom1.Click += new System.EventHandler(this.cmnElectronicZoom1_Click);
			// 
			// cmnElectronicZoom2
			// 
			this.cmnElectronicZoom2.AccessibleDescription = null;
			this.cmnElectronicZoom2.AccessibleName = null;
			resources.ApplyResources(this.cmnElectronicZoom2, "cmnElectronicZoom2");
			this.cmnElectronicZoom2.BackgroundImage = null;
			this.cmnElectronicZoom2.Checked = true;
			this.cmnElectronicZoom2.CheckOnClick = true;
			this.cmnElectronicZoom2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom2, "");
			this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom2, false);
			this.cmnElectronicZoom2.Name = "cmnElectronicZoom2";
			this.cmnElectronicZoom2.ShortcutKeyDisplayString = null;
			this.cmnElectronicZoom2.Click += new System.EventHandler(this.cmnElectronicZoom2_Click);
			// 
			// cmnElectronicZoom4
			// 
			this.cmnElectronicZoom4.AccessibleDescription = null;
			this.cmnElectronicZoom4.AccessibleName = null;
			resources.ApplyResources(this.cmnElectronicZoom4, "cmnElectronicZoom4");
			this.cmnElectronicZoom4.BackgroundImage = null;
			this.cmnElectronicZoom4.Checked = true;
			this.cmnElectronicZoom4.CheckOnClick = true;
			this.cmnElectronicZoom4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom4, "");
			this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom4, false);
			this.cmnElectronicZoom4.Name = "cmnElectronicZoom4";
			this.cmnElectronicZoom4.ShortcutKeyDisplayString = null;
			this.cmnElectronicZoom4.Click += new System.EventHandler(this.cmnElectronicZoom4_Click);
			// 
			// cmnDownload
			// 
			this.cmnDownload.AccessibleDescription = null;
			this.cmnDownload.AccessibleName = null;
			resources.ApplyResources(this.cmnDownload, "cmnDownload");
			this.cmnDownload.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnDownload, CATEGORY_TYPE_DOWNLOAD);
			this.uiPermissionController1.SetIsManageTarget(this.cmnDownload, true);
			this.cmnDownload.Name = "cmnDownload";
			this.cmnDownload.ShortcutKeyDisplayString = null;
			this.cmnDownload.Tag = "5";
			this.cmnDownload.Click += new System.EventHandler(this.cmnDownload_Click);
			// 
			// cmnClear
			// 
			this.cmnClear.AccessibleDescription = null;
			this.cmnClear.AccessibleName = null;
			resources.ApplyResources(this.cmnClear, "cmnClear");
			this.cmnClear.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this.cmnClear, "");
			this.uiPermissionController1.SetIsManageTarget(this.cmnClear, false);
			this.cmnClear.Name = "cmnClear";
			this.cmnClear.ShortcutKeyDisplayString = null;
			this.cmnClear.Click += new System.EventHandler(this.cmnClear_Click);
			// 
			// tmrStatus
			// 
			this.tmrStatus.Interval = 1000;
			this.tmrStatus.Tick += new System.EventHandler(this.getStatusTimer_Tick);
			// 
			// alarmUpdateTimer
			// 
			this.alarmUpdateTimer.Interval = 3000;
			this.alarmUpdateTimer.Tick += new System.EventHandler(this.alarmUpdateTimer_Tick);
			// 
			// RecButtonMovementTimer
			// 
			this.RecButtonMovementTimer.Interval = 10;
			this.RecButtonMovementTimer.Tick += new System.EventHandler(this.RecButtonMovementTimer_Tick);
			// 
			// uiaImageArea
			// 
			this.uiaImageArea.AccessibleDescription = null;
			this.uiaImageArea.AccessibleName = null;
			resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
			this.uiaImageArea.AreaPosition = ImageAreaUC.AreaPositionType.Left;
			this.uiaImageArea.AudioAreaStop = 0;
			this.uiaImageArea.AvmdAreaMode = 0;
			this.uiaImageArea.AvmdFrameColorAfter = 0;
			this.uiaImageArea.AvmdFrameColorBefore = 0;
			this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
			this.uiaImageArea.AvmdFrameSize = 0;
			this.uiaImageArea.AvmdFrameValid = 0;
			this.uiaImageArea.AvmdTraceLineColor = 0;
			this.uiaImageArea.AvmdTraceLineSize = 0;
			this.uiaImageArea.BackColor = System.Drawing.Color.Black;
			this.uiaImageArea.BackgroundImage = null;
			this.uiaImageArea.CameraTextPosition = ImageAreaUC.CameraTextPositionType.TopLeft;
			this.uiaImageArea.ClickScreenChanges = false;
			this.uiPermissionController1.SetCommandCategoryName(this.uiaImageArea, "");
			this.uiaImageArea.ContextMenuStrip = this.cmnImageArea;
			this.uiaImageArea.DateFormat = Lorvolin.Bus.Asx.FW.DateLib.AsDateFormat.AD;
			this.uiaImageArea.ForeColor = System.Drawing.Color.White;
			this.uiPermissionController1.SetIsManageTarget(this.uiaImageArea, false);
			this.uiaImageArea.Monitor = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType.Cam;
			this.uiaImageArea.Mute = 0;
			this.uiaImageArea.Name = "uiaImageArea";
			this.uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;
			this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.Playtime")));
			this.uiaImageArea.SelectAreaElectronicZoom = ImageAreaUC.ElectronicZoomType.OneTimes;
			this.uiaImageArea.Sequence = false;
			this.uiaImageArea.TabStop = false;
			this.uiaImageArea.TraceLineTime = 0;
			this.uiaImageArea.TraceLineValid = 0;
			this.uiaImageArea.Volume = 0;
			this.uiaImageArea.AreaModeChange += new ImageAreaUC.NumberOfAreaChange(this.uiaImageArea_AreaModeChange);
			this.uiaImageArea.AreaPanTiltClick += new Lorvolin.Bus.Asx.Logic.Equipments.ImageClickEventHandler(this.uiaImageArea_AreaPanTiltClick);
			this.uiaImageArea.SelectAreaChanging += new System.EventHandler(this.uiaImageArea_SelectAreaChanging);
			this.uiaImageArea.AreaDragAndZoom += new ImageAreaUC.AreaDragAndZoomDelegate(this.uiaImageArea_DragAndZoom);
			this.uiaImageArea.AreaDoubleClick += new System.EventHandler(this.uiaImageArea_AreaDoubleClick);
			this.uiaImageArea.AreaClick += new System.EventHandler(this.uiaImageArea_AreaClick);
			// 
			// MainForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImage = null;
			this.uiPermissionController1.SetCommandCategoryName(this, "");
			this.Controls.Add(this.pnlOperation);
			this.Controls.Add(this.tlpControl);
			this.Controls.Add(this.uiaImageArea);
			this.Controls.Add(this.pnlStatusBar);
			this.Controls.Add(this.tbrMain);
			this.Controls.Add(this.mnuMain);
			this.Font = null;
			this.ForeColor = System.Drawing.Color.Navy;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.uiPermissionController1.SetIsManageTarget(this, false);
			this.MainMenuStrip = this.mnuMain;
			this.Name = "MainForm";
			this.Tag = "MainForm";
			this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.Move += new System.EventHandler(this.MainForm_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.cmnSearchResult.ResumeLayout(false);
			this.mnuMain.ResumeLayout(false);
			this.mnuMain.PerformLayout();
			this.tbrMain.ResumeLayout(false);
			this.tbrMain.PerformLayout();
			this.pnlStatusBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picMicGray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMicMute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSoundGray)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSoundMute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSound)).EndInit();
			this.cmnVolume.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picMic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAmPm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picGradation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDateTimeStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRecorderAndCamName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSdBackup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAlarm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTitleAS100)).EndInit();
			this.tlpControl.ResumeLayout(false);
			this.pnlNwAlarmNotice.ResumeLayout(false);
			this.pnlNwTroubleNoticeDetails.ResumeLayout(false);
			this.pnlNwTroubleNoticeDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picNwAlarmNoticeBuzzerStop)).EndInit();
			this.pnlNwAlarmNoticeTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picNWTroubleNotice)).EndInit();
			this.pnlTroubleNotice.ResumeLayout(false);
			this.pnlTroubleNoticeDetails.ResumeLayout(false);
			this.pnlTroubleNoticeDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTroubleNoticeBuzzerStop)).EndInit();
			this.pnlTroubleNoticeTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picTroubleNotice)).EndInit();
			this.pnlAlarmNotice.ResumeLayout(false);
			this.pnlAlarmNoticeDetails.ResumeLayout(false);
			this.pnlAlarmNoticeDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picAlarmLogBuzzerStop)).EndInit();
			this.pnlAlarmNoticeTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picAlarmNotice)).EndInit();
			this.pnlDownload.ResumeLayout(false);
			this.pnlDownloadDetails.ResumeLayout(false);
			this.pnlDownloadDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDownloadStart)).EndInit();
			this.pnlDownloadTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picDownLoad)).EndInit();
			this.pnlSearch.ResumeLayout(false);
			this.pnlSearchDetails.ResumeLayout(false);
			this.pnlSearchDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picReSearch)).EndInit();
			this.pnlSearchTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
			this.pnlEasinessPlayBack.ResumeLayout(false);
			this.pnlEasynessPlayBackDetails.ResumeLayout(false);
			this.pnlEasynessPlayBackDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).EndInit();
			this.pnlEasynessPlayBackTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picEasinessPlayBack)).EndInit();
			this.pnlSequence.ResumeLayout(false);
			this.pnlSequenceDetails.ResumeLayout(false);
			this.pnlSequenceDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSequenceStart)).EndInit();
			this.pnlSequenceTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSequence)).EndInit();
			this.pnlGroup.ResumeLayout(false);
			this.pnlGroupDetails.ResumeLayout(false);
			this.pnlGroupTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picGroup)).EndInit();
			this.pnlEquipmentsTree.ResumeLayout(false);
			this.pnlEquipmentTreeDetails.ResumeLayout(false);
			this.pnlEquipmentTreeTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picEquipmentsTree)).EndInit();
			this.pnlOperation.ResumeLayout(false);
			this.pnlCamOperation.ResumeLayout(false);
			this.pnlCamOperation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picRegistrationPreset)).EndInit();
			this.pnlAux.ResumeLayout(false);
			this.pnlAux.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCloseAux)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOpenAux)).EndInit();
			this.pnlLuminosity.ResumeLayout(false);
			this.pnlLuminosity.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUpLuminosity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNormalLuminosity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDownLuminosity)).EndInit();
			this.pnlPreset.ResumeLayout(false);
			this.pnlPreset.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSetPreset)).EndInit();
			this.pnlFocus.ResumeLayout(false);
			this.pnlFocus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFarFocus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNearFocus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAutoFocus)).EndInit();
			this.pnlAuto.ResumeLayout(false);
			this.pnlAuto.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopAuto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStartAuto)).EndInit();
			this.pnlHddControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picPanTilt)).EndInit();
			this.pnlZoom.ResumeLayout(false);
			this.pnlZoom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picResetZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPlusZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picMinusZoom)).EndInit();
			this.pnlHddOperation.ResumeLayout(false);
			this.pnlSpeedAdjust.ResumeLayout(false);
			this.pnlSpeedAdjust.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpeedup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSpeedDown)).EndInit();
			this.pnlRecording.ResumeLayout(false);
			this.pnlRecording.PerformLayout();
			this.pnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picRecordingStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRecordingStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRecording)).EndInit();
			this.pnlInputText.ResumeLayout(false);
			this.pnlInputText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInputText)).EndInit();
			this.pnlCameraOperationDetails.ResumeLayout(false);
			this.pnlCameraOperationDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picJump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSkip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReverseJump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).EndInit();
			this.pnlOperationTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picHddTab)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCamTab)).EndInit();
			this.cmnImageArea.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

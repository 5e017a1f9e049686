namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MapForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapForm));
            this.pnlMap = new System.Windows.Forms.Panel();
            this.cboSelectMapList = new System.Windows.Forms.ComboBox();
            this.pnlMapImage = new System.Windows.Forms.Panel();
            this.picMap = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmnCameraOperation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aUX1ToolStripMenuItemAUX1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX1OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX1CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX2CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aUX3CloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMap.SuspendLayout();
            this.pnlMapImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).BeginInit();
            this.cmnCameraOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMap
            // 
            this.pnlMap.AccessibleDescription = null;
            this.pnlMap.AccessibleName = null;
            resources.ApplyResources(this.pnlMap, "pnlMap");
            this.pnlMap.BackgroundImage = null;
            this.pnlMap.Controls.Add(this.cboSelectMapList);
            this.pnlMap.Font = null;
            this.pnlMap.Name = "pnlMap";
            this.toolTip.SetToolTip(this.pnlMap, resources.GetString("pnlMap.ToolTip"));
            // 
            // cboSelectMapList
            // 
            this.cboSelectMapList.AccessibleDescription = null;
            this.cboSelectMapList.AccessibleName = null;
            resources.ApplyResources(this.cboSelectMapList, "cboSelectMapList");
            this.cboSelectMapList.BackgroundImage = null;
            this.cboSelectMapList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelectMapList.FormattingEnabled = true;
            this.cboSelectMapList.Name = "cboSelectMapList";
            this.toolTip.SetToolTip(this.cboSelectMapList, resources.GetString("cboSelectMapList.ToolTip"));
            this.cboSelectMapList.SelectedIndexChanged += new System.EventHandler(this.cboSelectMapList_SelectedIndexChanged);
            // 
            // pnlMapImage
            // 
            this.pnlMapImage.AccessibleDescription = null;
            this.pnlMapImage.AccessibleName = null;
            resources.ApplyResources(this.pnlMapImage, "pnlMapImage");
            this.pnlMapImage.BackgroundImage = null;
            this.pnlMapImage.Controls.Add(this.picMap);
            this.pnlMapImage.Font = null;
            this.pnlMapImage.Name = "pnlMapImage";
            this.toolTip.SetToolTip(this.pnlMapImage, resources.GetString("pnlMapImage.ToolTip"));
            // 
            // picMap
            // 
            this.picMap.AccessibleDescription = null;
            this.picMap.AccessibleName = null;
            resources.ApplyResources(this.picMap, "picMap");
            this.picMap.BackColor = System.Drawing.Color.White;
            this.picMap.BackgroundImage = null;
            this.picMap.ErrorImage = null;
            this.picMap.Font = null;
            this.picMap.ImageLocation = null;
            this.picMap.Name = "picMap";
            this.picMap.TabStop = false;
            this.toolTip.SetToolTip(this.picMap, resources.GetString("picMap.ToolTip"));
            // 
            // cmnCameraOperation
            // 
            this.cmnCameraOperation.AccessibleDescription = null;
            this.cmnCameraOperation.AccessibleName = null;
            resources.ApplyResources(this.cmnCameraOperation, "cmnCameraOperation");
            this.cmnCameraOperation.BackgroundImage = null;
            this.cmnCameraOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX1ToolStripMenuItemAUX1,
            this.aUX2ToolStripMenuItem,
            this.aUX3ToolStripMenuItem});
            this.cmnCameraOperation.Name = "cmnCameraOperation";
            this.toolTip.SetToolTip(this.cmnCameraOperation, resources.GetString("cmnCameraOperation.ToolTip"));
            this.cmnCameraOperation.Opening += new System.ComponentModel.CancelEventHandler(this.cmnCameraOperation_Opening);
            // 
            // aUX1ToolStripMenuItemAUX1
            // 
            this.aUX1ToolStripMenuItemAUX1.AccessibleDescription = null;
            this.aUX1ToolStripMenuItemAUX1.AccessibleName = null;
            resources.ApplyResources(this.aUX1ToolStripMenuItemAUX1, "aUX1ToolStripMenuItemAUX1");
            this.aUX1ToolStripMenuItemAUX1.BackgroundImage = null;
            this.aUX1ToolStripMenuItemAUX1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX1OpenToolStripMenuItem,
            this.aUX1CloseToolStripMenuItem});
            this.aUX1ToolStripMenuItemAUX1.Name = "aUX1ToolStripMenuItemAUX1";
            this.aUX1ToolStripMenuItemAUX1.ShortcutKeyDisplayString = null;
            // 
            // aUX1OpenToolStripMenuItem
            // 
            this.aUX1OpenToolStripMenuItem.AccessibleDescription = null;
            this.aUX1OpenToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX1OpenToolStripMenuItem, "aUX1OpenToolStripMenuItem");
            this.aUX1OpenToolStripMenuItem.BackgroundImage = null;
            this.aUX1OpenToolStripMenuItem.Name = "aUX1OpenToolStripMenuItem";
            this.aUX1OpenToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX1OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX1OpenToolStripMenuItem_Click);
            // 
            // aUX1CloseToolStripMenuItem
            // 
            this.aUX1CloseToolStripMenuItem.AccessibleDescription = null;
            this.aUX1CloseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX1CloseToolStripMenuItem, "aUX1CloseToolStripMenuItem");
            this.aUX1CloseToolStripMenuItem.BackgroundImage = null;
            this.aUX1CloseToolStripMenuItem.Name = "aUX1CloseToolStripMenuItem";
            this.aUX1CloseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX1CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX1CloseToolStripMenuItem_Click);
            // 
            // aUX2ToolStripMenuItem
            // 
            this.aUX2ToolStripMenuItem.AccessibleDescription = null;
            this.aUX2ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX2ToolStripMenuItem, "aUX2ToolStripMenuItem");
            this.aUX2ToolStripMenuItem.BackgroundImage = null;
            this.aUX2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX2OpenToolStripMenuItem,
            this.aUX2CloseToolStripMenuItem});
            this.aUX2ToolStripMenuItem.Name = "aUX2ToolStripMenuItem";
            this.aUX2ToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aUX2OpenToolStripMenuItem
            // 
            this.aUX2OpenToolStripMenuItem.AccessibleDescription = null;
            this.aUX2OpenToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX2OpenToolStripMenuItem, "aUX2OpenToolStripMenuItem");
            this.aUX2OpenToolStripMenuItem.BackgroundImage = null;
            this.aUX2OpenToolStripMenuItem.Name = "aUX2OpenToolStripMenuItem";
            this.aUX2OpenToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX2OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX2OpenToolStripMenuItem_Click);
            // 
            // aUX2CloseToolStripMenuItem
            // 
            this.aUX2CloseToolStripMenuItem.AccessibleDescription = null;
            this.aUX2CloseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX2CloseToolStripMenuItem, "aUX2CloseToolStripMenuItem");
            this.aUX2CloseToolStripMenuItem.BackgroundImage = null;
            this.aUX2CloseToolStripMenuItem.Name = "aUX2CloseToolStripMenuItem";
            this.aUX2CloseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX2CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX2CloseToolStripMenuItem_Click);
            // 
            // aUX3ToolStripMenuItem
            // 
            this.aUX3ToolStripMenuItem.AccessibleDescription = null;
            this.aUX3ToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX3ToolStripMenuItem, "aUX3ToolStripMenuItem");
            this.aUX3ToolStripMenuItem.BackgroundImage = null;
            this.aUX3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aUX3OpenToolStripMenuItem,
            this.aUX3CloseToolStripMenuItem});
            this.aUX3ToolStripMenuItem.Name = "aUX3ToolStripMenuItem";
            this.aUX3ToolStripMenuItem.ShortcutKeyDisplayString = null;
            // 
            // aUX3OpenToolStripMenuItem
            // 
            this.aUX3OpenToolStripMenuItem.AccessibleDescription = null;
            this.aUX3OpenToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX3OpenToolStripMenuItem, "aUX3OpenToolStripMenuItem");
            this.aUX3OpenToolStripMenuItem.BackgroundImage = null;
            this.aUX3OpenToolStripMenuItem.Name = "aUX3OpenToolStripMenuItem";
            this.aUX3OpenToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX3OpenToolStripMenuItem.Click += new System.EventHandler(this.aUX3OpenToolStripMenuItem_Click);
            // 
            // aUX3CloseToolStripMenuItem
            // 
            this.aUX3CloseToolStripMenuItem.AccessibleDescription = null;
            this.aUX3CloseToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.aUX3CloseToolStripMenuItem, "aUX3CloseToolStripMenuItem");
            this.aUX3CloseToolStripMenuItem.BackgroundImage = null;
            this.aUX3CloseToolStripMenuItem.Name = "aUX3CloseToolStripMenuItem";
            this.aUX3CloseToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.aUX3CloseToolStripMenuItem.Click += new System.EventHandler(this.aUX3CloseToolStripMenuItem_Click);
            // 
            // MapForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlMapImage);
            this.Controls.Add(this.pnlMap);
            this.Name = "MapForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MapForm_FormClosed);
            this.Resize += new System.EventHandler(this.MapForm_Resize);
            this.Load += new System.EventHandler(this.MapForm_Load);
            this.pnlMap.ResumeLayout(false);
            this.pnlMapImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).EndInit();
            this.cmnCameraOperation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.ComboBox cboSelectMapList;
        private System.Windows.Forms.Panel pnlMapImage;
        private System.Windows.Forms.PictureBox picMap;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip cmnCameraOperation;
        private System.Windows.Forms.ToolStripMenuItem aUX1ToolStripMenuItemAUX1;
        private System.Windows.Forms.ToolStripMenuItem aUX1OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX1CloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX2CloseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aUX3CloseToolStripMenuItem;
    }
}

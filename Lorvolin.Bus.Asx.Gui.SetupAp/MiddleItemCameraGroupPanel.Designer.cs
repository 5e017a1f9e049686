namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true (必要な場合)。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraGroupPanel));
            this.lblRecName = new System.Windows.Forms.Label();
            this.lblCamName = new System.Windows.Forms.Label();
            this.tblCameraGroup = new System.Windows.Forms.TableLayoutPanel();
            this.mnuCameraGroupPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tblCameraGroup.SuspendLayout();
            this.mnuCameraGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRecName
            // 
            this.lblRecName.AccessibleDescription = null;
            this.lblRecName.AccessibleName = null;
            resources.ApplyResources(this.lblRecName, "lblRecName");
            this.lblRecName.AutoEllipsis = true;
            this.lblRecName.Font = null;
            this.lblRecName.ForeColor = System.Drawing.Color.Black;
            this.lblRecName.Name = "lblRecName";
            this.lblRecName.UseMnemonic = false;
            // 
            // lblCamName
            // 
            this.lblCamName.AccessibleDescription = null;
            this.lblCamName.AccessibleName = null;
            resources.ApplyResources(this.lblCamName, "lblCamName");
            this.lblCamName.AutoEllipsis = true;
            this.lblCamName.Font = null;
            this.lblCamName.ForeColor = System.Drawing.Color.Black;
            this.lblCamName.Name = "lblCamName";
            this.lblCamName.UseMnemonic = false;
            // 
            // tblCameraGroup
            // 
            this.tblCameraGroup.AccessibleDescription = null;
            this.tblCameraGroup.AccessibleName = null;
            resources.ApplyResources(this.tblCameraGroup, "tblCameraGroup");
            this.tblCameraGroup.BackgroundImage = null;
            this.tblCameraGroup.Controls.Add(this.lblRecName, 0, 0);
            this.tblCameraGroup.Controls.Add(this.lblCamName, 0, 1);
            this.tblCameraGroup.Font = null;
            this.tblCameraGroup.Name = "tblCameraGroup";
            // 
            // mnuCameraGroupPanel
            // 
            this.mnuCameraGroupPanel.AccessibleDescription = null;
            this.mnuCameraGroupPanel.AccessibleName = null;
            resources.ApplyResources(this.mnuCameraGroupPanel, "mnuCameraGroupPanel");
            this.mnuCameraGroupPanel.BackgroundImage = null;
            this.mnuCameraGroupPanel.Font = null;
            this.mnuCameraGroupPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClear});
            this.mnuCameraGroupPanel.Name = "mnuCameraGroupPanel";
            this.mnuCameraGroupPanel.Opening += new System.ComponentModel.CancelEventHandler(this.mnuCameraGroupPanel_Opening);
            // 
            // mnuClear
            // 
            this.mnuClear.AccessibleDescription = null;
            this.mnuClear.AccessibleName = null;
            resources.ApplyResources(this.mnuClear, "mnuClear");
            this.mnuClear.BackgroundImage = null;
            this.mnuClear.Name = "mnuClear";
            this.mnuClear.ShortcutKeyDisplayString = null;
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // MiddleItemCameraGroupPanel
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = null;
            this.ContextMenuStrip = this.mnuCameraGroupPanel;
            this.Controls.Add(this.tblCameraGroup);
            this.Font = null;
            this.Name = "MiddleItemCameraGroupPanel";
            this.tblCameraGroup.ResumeLayout(false);
            this.tblCameraGroup.PerformLayout();
            this.mnuCameraGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblRecName;
        private System.Windows.Forms.Label lblCamName;
        private System.Windows.Forms.TableLayoutPanel tblCameraGroup;
        private System.Windows.Forms.ContextMenuStrip mnuCameraGroupPanel;
        private System.Windows.Forms.ToolStripMenuItem mnuClear;
    }
}

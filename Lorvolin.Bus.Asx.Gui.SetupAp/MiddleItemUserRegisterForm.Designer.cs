namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemUserRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartMonitorTitle = new System.Windows.Forms.Label();
            this.lblSelectedCamera = new System.Windows.Forms.Label();
            this.lblAccessUser = new System.Windows.Forms.Label();
            this.lblUserLevel = new System.Windows.Forms.Label();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.panel30 = new System.Windows.Forms.Panel();
            this.cboAccessUser = new System.Windows.Forms.ComboBox();
            this.panel36 = new System.Windows.Forms.Panel();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlUserName = new System.Windows.Forms.Panel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlStartMonitor = new System.Windows.Forms.Panel();
            this.cboStartMonitor = new System.Windows.Forms.ComboBox();
            this.rdoSequence = new System.Windows.Forms.RadioButton();
            this.rdoGroup = new System.Windows.Forms.RadioButton();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel38.SuspendLayout();
            this.pnlUserName.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.AccessibleDescription = null;
            this.splTop.AccessibleName = null;
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.BackgroundImage = null;
            this.splTop.Font = null;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.AccessibleDescription = null;
            this.splTop.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.BackgroundImage = null;
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            this.splTop.Panel1.Font = null;
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.AccessibleDescription = null;
            this.splTop.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.Panel2.Font = null;
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = null;
            this.lblTitle.AccessibleName = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = null;
            this.pnlMain.AccessibleName = null;
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlMain.BackgroundImage = null;
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Name = "pnlMain";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblStartMonitorTitle, 0, 5);
            this.tblMain.Controls.Add(this.lblSelectedCamera, 0, 4);
            this.tblMain.Controls.Add(this.lblAccessUser, 0, 3);
            this.tblMain.Controls.Add(this.lblUserLevel, 0, 2);
            this.tblMain.Controls.Add(this.lblUserPassword, 0, 1);
            this.tblMain.Controls.Add(this.lblUserName, 0, 0);
            this.tblMain.Controls.Add(this.panel28, 1, 4);
            this.tblMain.Controls.Add(this.panel30, 1, 3);
            this.tblMain.Controls.Add(this.panel36, 1, 2);
            this.tblMain.Controls.Add(this.panel38, 1, 1);
            this.tblMain.Controls.Add(this.pnlUserName, 1, 0);
            this.tblMain.Controls.Add(this.pnlStartMonitor, 1, 5);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // lblStartMonitorTitle
            // 
            this.lblStartMonitorTitle.AccessibleDescription = null;
            this.lblStartMonitorTitle.AccessibleName = null;
            resources.ApplyResources(this.lblStartMonitorTitle, "lblStartMonitorTitle");
            this.lblStartMonitorTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStartMonitorTitle.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitorTitle.Name = "lblStartMonitorTitle";
            // 
            // lblSelectedCamera
            // 
            this.lblSelectedCamera.AccessibleDescription = null;
            this.lblSelectedCamera.AccessibleName = null;
            resources.ApplyResources(this.lblSelectedCamera, "lblSelectedCamera");
            this.lblSelectedCamera.AutoEllipsis = true;
            this.lblSelectedCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblSelectedCamera.ForeColor = System.Drawing.Color.White;
            this.lblSelectedCamera.Name = "lblSelectedCamera";
            // 
            // lblAccessUser
            // 
            this.lblAccessUser.AccessibleDescription = null;
            this.lblAccessUser.AccessibleName = null;
            resources.ApplyResources(this.lblAccessUser, "lblAccessUser");
            this.lblAccessUser.AutoEllipsis = true;
            this.lblAccessUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblAccessUser.ForeColor = System.Drawing.Color.White;
            this.lblAccessUser.Name = "lblAccessUser";
            // 
            // lblUserLevel
            // 
            this.lblUserLevel.AccessibleDescription = null;
            this.lblUserLevel.AccessibleName = null;
            resources.ApplyResources(this.lblUserLevel, "lblUserLevel");
            this.lblUserLevel.AutoEllipsis = true;
            this.lblUserLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblUserLevel.ForeColor = System.Drawing.Color.White;
            this.lblUserLevel.Name = "lblUserLevel";
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.AccessibleDescription = null;
            this.lblUserPassword.AccessibleName = null;
            resources.ApplyResources(this.lblUserPassword, "lblUserPassword");
            this.lblUserPassword.AutoEllipsis = true;
            this.lblUserPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblUserPassword.ForeColor = System.Drawing.Color.White;
            this.lblUserPassword.Name = "lblUserPassword";
            // 
            // lblUserName
            // 
            this.lblUserName.AccessibleDescription = null;
            this.lblUserName.AccessibleName = null;
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Name = "lblUserName";
            // 
            // panel28
            // 
            this.panel28.AccessibleDescription = null;
            this.panel28.AccessibleName = null;
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel28.BackgroundImage = null;
            this.panel28.Controls.Add(this.btnOpen);
            this.panel28.Font = null;
            this.panel28.Name = "panel28";
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleDescription = null;
            this.btnOpen.AccessibleName = null;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            this.btnOpen.BackgroundImage = null;
            this.btnOpen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // panel30
            // 
            this.panel30.AccessibleDescription = null;
            this.panel30.AccessibleName = null;
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel30.BackgroundImage = null;
            this.panel30.Controls.Add(this.cboAccessUser);
            this.panel30.Font = null;
            this.panel30.Name = "panel30";
            // 
            // cboAccessUser
            // 
            this.cboAccessUser.AccessibleDescription = null;
            this.cboAccessUser.AccessibleName = null;
            resources.ApplyResources(this.cboAccessUser, "cboAccessUser");
            this.cboAccessUser.BackgroundImage = null;
            this.cboAccessUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccessUser.FormattingEnabled = true;
            this.cboAccessUser.Name = "cboAccessUser";
            // 
            // panel36
            // 
            this.panel36.AccessibleDescription = null;
            this.panel36.AccessibleName = null;
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel36.BackgroundImage = null;
            this.panel36.Controls.Add(this.cboLevel);
            this.panel36.Font = null;
            this.panel36.Name = "panel36";
            // 
            // cboLevel
            // 
            this.cboLevel.AccessibleDescription = null;
            this.cboLevel.AccessibleName = null;
            resources.ApplyResources(this.cboLevel, "cboLevel");
            this.cboLevel.BackgroundImage = null;
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            resources.GetString("cboLevel.Items"),
            resources.GetString("cboLevel.Items1"),
            resources.GetString("cboLevel.Items2"),
            resources.GetString("cboLevel.Items3"),
            resources.GetString("cboLevel.Items4")});
            this.cboLevel.Name = "cboLevel";
            // 
            // panel38
            // 
            this.panel38.AccessibleDescription = null;
            this.panel38.AccessibleName = null;
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel38.BackgroundImage = null;
            this.panel38.Controls.Add(this.txtPassword);
            this.panel38.Font = null;
            this.panel38.Name = "panel38";
            // 
            // txtPassword
            // 
            this.txtPassword.AccessibleDescription = null;
            this.txtPassword.AccessibleName = null;
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.Name = "txtPassword";
            // 
            // pnlUserName
            // 
            this.pnlUserName.AccessibleDescription = null;
            this.pnlUserName.AccessibleName = null;
            resources.ApplyResources(this.pnlUserName, "pnlUserName");
            this.pnlUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlUserName.BackgroundImage = null;
            this.pnlUserName.Controls.Add(this.txtUserName);
            this.pnlUserName.Font = null;
            this.pnlUserName.Name = "pnlUserName";
            // 
            // txtUserName
            // 
            this.txtUserName.AccessibleDescription = null;
            this.txtUserName.AccessibleName = null;
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.BackColor = System.Drawing.SystemColors.Window;
            this.txtUserName.BackgroundImage = null;
            this.txtUserName.Name = "txtUserName";
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.AccessibleDescription = null;
            this.pnlStartMonitor.AccessibleName = null;
            resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
            this.pnlStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor.BackgroundImage = null;
            this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
            this.pnlStartMonitor.Controls.Add(this.rdoSequence);
            this.pnlStartMonitor.Controls.Add(this.rdoGroup);
            this.pnlStartMonitor.Font = null;
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            // 
            // cboStartMonitor
            // 
            this.cboStartMonitor.AccessibleDescription = null;
            this.cboStartMonitor.AccessibleName = null;
            resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
            this.cboStartMonitor.BackgroundImage = null;
            this.cboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartMonitor.FormattingEnabled = true;
            this.cboStartMonitor.Name = "cboStartMonitor";
            // 
            // rdoSequence
            // 
            this.rdoSequence.AccessibleDescription = null;
            this.rdoSequence.AccessibleName = null;
            resources.ApplyResources(this.rdoSequence, "rdoSequence");
            this.rdoSequence.BackgroundImage = null;
            this.rdoSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoSequence.Name = "rdoSequence";
            this.rdoSequence.UseVisualStyleBackColor = true;
            // 
            // rdoGroup
            // 
            this.rdoGroup.AccessibleDescription = null;
            this.rdoGroup.AccessibleName = null;
            resources.ApplyResources(this.rdoGroup, "rdoGroup");
            this.rdoGroup.BackgroundImage = null;
            this.rdoGroup.Checked = true;
            this.rdoGroup.ForeColor = System.Drawing.Color.Black;
            this.rdoGroup.Name = "rdoGroup";
            this.rdoGroup.TabStop = true;
            this.rdoGroup.UseVisualStyleBackColor = true;
            this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // MiddleItemUserRegisterForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemUserRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemUserRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.pnlUserName.ResumeLayout(false);
            this.pnlUserName.PerformLayout();
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label lblSelectedCamera;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.ComboBox cboAccessUser;
        private System.Windows.Forms.Label lblAccessUser;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.ComboBox cboLevel;
        private System.Windows.Forms.Label lblUserLevel;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblUserPassword;
        private System.Windows.Forms.Panel pnlUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Panel pnlStartMonitor;
        private System.Windows.Forms.ComboBox cboStartMonitor;
        private System.Windows.Forms.RadioButton rdoSequence;
        private System.Windows.Forms.RadioButton rdoGroup;
        private System.Windows.Forms.Label lblStartMonitorTitle;
    }
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemEventAlarm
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEventAlarm));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblAutoMapChange = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoAutoMapChangeOff = new System.Windows.Forms.RadioButton();
            this.rdoAutoMapChangeOn = new System.Windows.Forms.RadioButton();
            this.lblRebootInterval = new System.Windows.Forms.Label();
            this.lblSysncDispUnit = new System.Windows.Forms.Label();
            this.lblAutoChange = new System.Windows.Forms.Label();
            this.lblAudio = new System.Windows.Forms.Label();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.pnlAudioFile = new System.Windows.Forms.Panel();
            this.rdoAutoChangeOff = new System.Windows.Forms.RadioButton();
            this.rdoAutoChangeOn = new System.Windows.Forms.RadioButton();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.cmbAudio = new System.Windows.Forms.ComboBox();
            this.pnlAlarm = new System.Windows.Forms.Panel();
            this.rdoAlarmOff = new System.Windows.Forms.RadioButton();
            this.rdoAlarmOn = new System.Windows.Forms.RadioButton();
            this.pnlSysncDispUnit = new System.Windows.Forms.Panel();
            this.cboSysncDispUnit = new System.Windows.Forms.ComboBox();
            this.pnlRebootInterval = new System.Windows.Forms.Panel();
            this.cboRebootInterval = new System.Windows.Forms.ComboBox();
            this.lblComent = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlAudioFile.SuspendLayout();
            this.pnlAudio.SuspendLayout();
            this.pnlAlarm.SuspendLayout();
            this.pnlSysncDispUnit.SuspendLayout();
            this.pnlRebootInterval.SuspendLayout();
            this.SuspendLayout();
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
            this.tblMain.Controls.Add(this.lblAutoMapChange, 0, 5);
            this.tblMain.Controls.Add(this.panel1, 0, 5);
            this.tblMain.Controls.Add(this.lblRebootInterval, 0, 4);
            this.tblMain.Controls.Add(this.lblSysncDispUnit, 0, 3);
            this.tblMain.Controls.Add(this.lblAutoChange, 0, 2);
            this.tblMain.Controls.Add(this.lblAudio, 0, 1);
            this.tblMain.Controls.Add(this.lblAlarm, 0, 0);
            this.tblMain.Controls.Add(this.pnlAudioFile, 1, 2);
            this.tblMain.Controls.Add(this.pnlAudio, 1, 1);
            this.tblMain.Controls.Add(this.pnlAlarm, 1, 0);
            this.tblMain.Controls.Add(this.pnlSysncDispUnit, 1, 3);
            this.tblMain.Controls.Add(this.pnlRebootInterval, 1, 4);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // lblAutoMapChange
            // 
            this.lblAutoMapChange.AccessibleDescription = null;
            this.lblAutoMapChange.AccessibleName = null;
            resources.ApplyResources(this.lblAutoMapChange, "lblAutoMapChange");
            this.lblAutoMapChange.AutoEllipsis = true;
            this.lblAutoMapChange.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAutoMapChange.ForeColor = System.Drawing.Color.White;
            this.lblAutoMapChange.Name = "lblAutoMapChange";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.rdoAutoMapChangeOff);
            this.panel1.Controls.Add(this.rdoAutoMapChangeOn);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // rdoAutoMapChangeOff
            // 
            this.rdoAutoMapChangeOff.AccessibleDescription = null;
            this.rdoAutoMapChangeOff.AccessibleName = null;
            resources.ApplyResources(this.rdoAutoMapChangeOff, "rdoAutoMapChangeOff");
            this.rdoAutoMapChangeOff.BackgroundImage = null;
            this.rdoAutoMapChangeOff.ForeColor = System.Drawing.Color.Black;
            this.rdoAutoMapChangeOff.Name = "rdoAutoMapChangeOff";
            this.rdoAutoMapChangeOff.UseVisualStyleBackColor = true;
            // 
            // rdoAutoMapChangeOn
            // 
            this.rdoAutoMapChangeOn.AccessibleDescription = null;
            this.rdoAutoMapChangeOn.AccessibleName = null;
            resources.ApplyResources(this.rdoAutoMapChangeOn, "rdoAutoMapChangeOn");
            this.rdoAutoMapChangeOn.BackgroundImage = null;
            this.rdoAutoMapChangeOn.Checked = true;
            this.rdoAutoMapChangeOn.ForeColor = System.Drawing.Color.Black;
            this.rdoAutoMapChangeOn.Name = "rdoAutoMapChangeOn";
            this.rdoAutoMapChangeOn.TabStop = true;
            this.rdoAutoMapChangeOn.UseVisualStyleBackColor = true;
            // 
            // lblRebootInterval
            // 
            this.lblRebootInterval.AccessibleDescription = null;
            this.lblRebootInterval.AccessibleName = null;
            resources.ApplyResources(this.lblRebootInterval, "lblRebootInterval");
            this.lblRebootInterval.AutoEllipsis = true;
            this.lblRebootInterval.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblRebootInterval.ForeColor = System.Drawing.Color.White;
            this.lblRebootInterval.Name = "lblRebootInterval";
            // 
            // lblSysncDispUnit
            // 
            this.lblSysncDispUnit.AccessibleDescription = null;
            this.lblSysncDispUnit.AccessibleName = null;
            resources.ApplyResources(this.lblSysncDispUnit, "lblSysncDispUnit");
            this.lblSysncDispUnit.AutoEllipsis = true;
            this.lblSysncDispUnit.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSysncDispUnit.ForeColor = System.Drawing.Color.White;
            this.lblSysncDispUnit.Name = "lblSysncDispUnit";
            // 
            // lblAutoChange
            // 
            this.lblAutoChange.AccessibleDescription = null;
            this.lblAutoChange.AccessibleName = null;
            resources.ApplyResources(this.lblAutoChange, "lblAutoChange");
            this.lblAutoChange.AutoEllipsis = true;
            this.lblAutoChange.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAutoChange.ForeColor = System.Drawing.Color.White;
            this.lblAutoChange.Name = "lblAutoChange";
            // 
            // lblAudio
            // 
            this.lblAudio.AccessibleDescription = null;
            this.lblAudio.AccessibleName = null;
            resources.ApplyResources(this.lblAudio, "lblAudio");
            this.lblAudio.AutoEllipsis = true;
            this.lblAudio.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAudio.ForeColor = System.Drawing.Color.White;
            this.lblAudio.Name = "lblAudio";
            // 
            // lblAlarm
            // 
            this.lblAlarm.AccessibleDescription = null;
            this.lblAlarm.AccessibleName = null;
            resources.ApplyResources(this.lblAlarm, "lblAlarm");
            this.lblAlarm.AutoEllipsis = true;
            this.lblAlarm.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAlarm.ForeColor = System.Drawing.Color.White;
            this.lblAlarm.Name = "lblAlarm";
            // 
            // pnlAudioFile
            // 
            this.pnlAudioFile.AccessibleDescription = null;
            this.pnlAudioFile.AccessibleName = null;
            resources.ApplyResources(this.pnlAudioFile, "pnlAudioFile");
            this.pnlAudioFile.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAudioFile.BackgroundImage = null;
            this.pnlAudioFile.Controls.Add(this.rdoAutoChangeOff);
            this.pnlAudioFile.Controls.Add(this.rdoAutoChangeOn);
            this.pnlAudioFile.Font = null;
            this.pnlAudioFile.Name = "pnlAudioFile";
            // 
            // rdoAutoChangeOff
            // 
            this.rdoAutoChangeOff.AccessibleDescription = null;
            this.rdoAutoChangeOff.AccessibleName = null;
            resources.ApplyResources(this.rdoAutoChangeOff, "rdoAutoChangeOff");
            this.rdoAutoChangeOff.BackgroundImage = null;
            this.rdoAutoChangeOff.ForeColor = System.Drawing.Color.Black;
            this.rdoAutoChangeOff.Name = "rdoAutoChangeOff";
            this.rdoAutoChangeOff.UseVisualStyleBackColor = true;
            this.rdoAutoChangeOff.CheckedChanged += new System.EventHandler(this.rdoAutoChange_CheckedChanged);
            // 
            // rdoAutoChangeOn
            // 
            this.rdoAutoChangeOn.AccessibleDescription = null;
            this.rdoAutoChangeOn.AccessibleName = null;
            resources.ApplyResources(this.rdoAutoChangeOn, "rdoAutoChangeOn");
            this.rdoAutoChangeOn.BackgroundImage = null;
            this.rdoAutoChangeOn.Checked = true;
            this.rdoAutoChangeOn.ForeColor = System.Drawing.Color.Black;
            this.rdoAutoChangeOn.Name = "rdoAutoChangeOn";
            this.rdoAutoChangeOn.TabStop = true;
            this.rdoAutoChangeOn.UseVisualStyleBackColor = true;
            this.rdoAutoChangeOn.CheckedChanged += new System.EventHandler(this.rdoAutoChange_CheckedChanged);
            // 
            // pnlAudio
            // 
            this.pnlAudio.AccessibleDescription = null;
            this.pnlAudio.AccessibleName = null;
            resources.ApplyResources(this.pnlAudio, "pnlAudio");
            this.pnlAudio.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAudio.BackgroundImage = null;
            this.pnlAudio.Controls.Add(this.cmbAudio);
            this.pnlAudio.Font = null;
            this.pnlAudio.Name = "pnlAudio";
            // 
            // cmbAudio
            // 
            this.cmbAudio.AccessibleDescription = null;
            this.cmbAudio.AccessibleName = null;
            resources.ApplyResources(this.cmbAudio, "cmbAudio");
            this.cmbAudio.BackgroundImage = null;
            this.cmbAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAudio.FormattingEnabled = true;
            this.cmbAudio.Items.AddRange(new object[] {
            resources.GetString("cmbAudio.Items"),
            resources.GetString("cmbAudio.Items1"),
            resources.GetString("cmbAudio.Items2")});
            this.cmbAudio.Name = "cmbAudio";
            // 
            // pnlAlarm
            // 
            this.pnlAlarm.AccessibleDescription = null;
            this.pnlAlarm.AccessibleName = null;
            resources.ApplyResources(this.pnlAlarm, "pnlAlarm");
            this.pnlAlarm.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAlarm.BackgroundImage = null;
            this.pnlAlarm.Controls.Add(this.rdoAlarmOff);
            this.pnlAlarm.Controls.Add(this.rdoAlarmOn);
            this.pnlAlarm.Font = null;
            this.pnlAlarm.Name = "pnlAlarm";
            // 
            // rdoAlarmOff
            // 
            this.rdoAlarmOff.AccessibleDescription = null;
            this.rdoAlarmOff.AccessibleName = null;
            resources.ApplyResources(this.rdoAlarmOff, "rdoAlarmOff");
            this.rdoAlarmOff.BackgroundImage = null;
            this.rdoAlarmOff.ForeColor = System.Drawing.Color.Black;
            this.rdoAlarmOff.Name = "rdoAlarmOff";
            this.rdoAlarmOff.UseVisualStyleBackColor = true;
            // 
            // rdoAlarmOn
            // 
            this.rdoAlarmOn.AccessibleDescription = null;
            this.rdoAlarmOn.AccessibleName = null;
            resources.ApplyResources(this.rdoAlarmOn, "rdoAlarmOn");
            this.rdoAlarmOn.BackgroundImage = null;
            this.rdoAlarmOn.Checked = true;
            this.rdoAlarmOn.ForeColor = System.Drawing.Color.Black;
            this.rdoAlarmOn.Name = "rdoAlarmOn";
            this.rdoAlarmOn.TabStop = true;
            this.rdoAlarmOn.UseVisualStyleBackColor = true;
            // 
            // pnlSysncDispUnit
            // 
            this.pnlSysncDispUnit.AccessibleDescription = null;
            this.pnlSysncDispUnit.AccessibleName = null;
            resources.ApplyResources(this.pnlSysncDispUnit, "pnlSysncDispUnit");
            this.pnlSysncDispUnit.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSysncDispUnit.BackgroundImage = null;
            this.pnlSysncDispUnit.Controls.Add(this.cboSysncDispUnit);
            this.pnlSysncDispUnit.Font = null;
            this.pnlSysncDispUnit.Name = "pnlSysncDispUnit";
            // 
            // cboSysncDispUnit
            // 
            this.cboSysncDispUnit.AccessibleDescription = null;
            this.cboSysncDispUnit.AccessibleName = null;
            resources.ApplyResources(this.cboSysncDispUnit, "cboSysncDispUnit");
            this.cboSysncDispUnit.BackgroundImage = null;
            this.cboSysncDispUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSysncDispUnit.FormattingEnabled = true;
            this.cboSysncDispUnit.Items.AddRange(new object[] {
            resources.GetString("cboSysncDispUnit.Items"),
            resources.GetString("cboSysncDispUnit.Items1"),
            resources.GetString("cboSysncDispUnit.Items2"),
            resources.GetString("cboSysncDispUnit.Items3")});
            this.cboSysncDispUnit.Name = "cboSysncDispUnit";
            // 
            // pnlRebootInterval
            // 
            this.pnlRebootInterval.AccessibleDescription = null;
            this.pnlRebootInterval.AccessibleName = null;
            resources.ApplyResources(this.pnlRebootInterval, "pnlRebootInterval");
            this.pnlRebootInterval.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlRebootInterval.BackgroundImage = null;
            this.pnlRebootInterval.Controls.Add(this.cboRebootInterval);
            this.pnlRebootInterval.Font = null;
            this.pnlRebootInterval.Name = "pnlRebootInterval";
            // 
            // cboRebootInterval
            // 
            this.cboRebootInterval.AccessibleDescription = null;
            this.cboRebootInterval.AccessibleName = null;
            resources.ApplyResources(this.cboRebootInterval, "cboRebootInterval");
            this.cboRebootInterval.BackgroundImage = null;
            this.cboRebootInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRebootInterval.FormattingEnabled = true;
            this.cboRebootInterval.Items.AddRange(new object[] {
            resources.GetString("cboRebootInterval.Items"),
            resources.GetString("cboRebootInterval.Items1"),
            resources.GetString("cboRebootInterval.Items2"),
            resources.GetString("cboRebootInterval.Items3"),
            resources.GetString("cboRebootInterval.Items4"),
            resources.GetString("cboRebootInterval.Items5")});
            this.cboRebootInterval.Name = "cboRebootInterval";
            // 
            // lblComent
            // 
            this.lblComent.AccessibleDescription = null;
            this.lblComent.AccessibleName = null;
            resources.ApplyResources(this.lblComent, "lblComent");
            this.lblComent.AutoEllipsis = true;
            this.lblComent.ForeColor = System.Drawing.Color.White;
            this.lblComent.Name = "lblComent";
            // 
            // MiddleItemEventAlarm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.lblComent);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Font = null;
            this.Name = "MiddleItemEventAlarm";
            this.Load += new System.EventHandler(this.MiddleItemEventAlarm_Load);
            this.tblMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlAudioFile.ResumeLayout(false);
            this.pnlAudioFile.PerformLayout();
            this.pnlAudio.ResumeLayout(false);
            this.pnlAlarm.ResumeLayout(false);
            this.pnlAlarm.PerformLayout();
            this.pnlSysncDispUnit.ResumeLayout(false);
            this.pnlRebootInterval.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlAudioFile;
        private System.Windows.Forms.Panel pnlAudio;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.Label lblAudio;
        private System.Windows.Forms.Label lblAutoChange;
        private System.Windows.Forms.Panel pnlAlarm;
        private System.Windows.Forms.RadioButton rdoAlarmOff;
        private System.Windows.Forms.RadioButton rdoAlarmOn;
        private System.Windows.Forms.Label lblComent;
        private System.Windows.Forms.Label lblRebootInterval;
        private System.Windows.Forms.RadioButton rdoAutoChangeOff;
        private System.Windows.Forms.RadioButton rdoAutoChangeOn;
        private System.Windows.Forms.Panel pnlRebootInterval;
        private System.Windows.Forms.ComboBox cboRebootInterval;
        private System.Windows.Forms.ComboBox cmbAudio;
        private System.Windows.Forms.Label lblSysncDispUnit;
        private System.Windows.Forms.Panel pnlSysncDispUnit;
        private System.Windows.Forms.ComboBox cboSysncDispUnit;
        private System.Windows.Forms.Label lblAutoMapChange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoAutoMapChangeOff;
        private System.Windows.Forms.RadioButton rdoAutoMapChangeOn;
    }
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemSystemMain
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
            System.Windows.Forms.Panel pnlOperationMonitorMode;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemMain));
            this.rdoOperationMonitorModeOff = new System.Windows.Forms.RadioButton();
            this.rdoOperationMonitorModeOn = new System.Windows.Forms.RadioButton();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblOperationMonitorMode = new System.Windows.Forms.Label();
            this.lblLiveMaxScreenNumber = new System.Windows.Forms.Label();
            this.pnlColorFormat = new System.Windows.Forms.Panel();
            this.cboColorFormat = new System.Windows.Forms.ComboBox();
            this.lblOperationMaxScreenNumber = new System.Windows.Forms.Label();
            this.lblColorFormat = new System.Windows.Forms.Label();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.pnlCell12 = new System.Windows.Forms.Panel();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.pnlCell11 = new System.Windows.Forms.Panel();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.pnlCell10 = new System.Windows.Forms.Panel();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblAudio = new System.Windows.Forms.Label();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.rdoAudioOff = new System.Windows.Forms.RadioButton();
            this.rdoAudioOn = new System.Windows.Forms.RadioButton();
            this.pnlOperationMaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboOperationMaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.pnlLiveMaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboLiveMaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.btnSet = new System.Windows.Forms.Button();
            pnlOperationMonitorMode = new System.Windows.Forms.Panel();
            pnlOperationMonitorMode.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlColorFormat.SuspendLayout();
            this.pnlCell12.SuspendLayout();
            this.pnlCell11.SuspendLayout();
            this.pnlCell10.SuspendLayout();
            this.pnlAudio.SuspendLayout();
            this.pnlOperationMaxScreenNumber.SuspendLayout();
            this.pnlLiveMaxScreenNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOperationMonitorMode
            // 
            pnlOperationMonitorMode.AccessibleDescription = null;
            pnlOperationMonitorMode.AccessibleName = null;
            resources.ApplyResources(pnlOperationMonitorMode, "pnlOperationMonitorMode");
            pnlOperationMonitorMode.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            pnlOperationMonitorMode.BackgroundImage = null;
            pnlOperationMonitorMode.Controls.Add(this.rdoOperationMonitorModeOff);
            pnlOperationMonitorMode.Controls.Add(this.rdoOperationMonitorModeOn);
            pnlOperationMonitorMode.Font = null;
            pnlOperationMonitorMode.Name = "pnlOperationMonitorMode";
            // 
            // rdoOperationMonitorModeOff
            // 
            this.rdoOperationMonitorModeOff.AccessibleDescription = null;
            this.rdoOperationMonitorModeOff.AccessibleName = null;
            resources.ApplyResources(this.rdoOperationMonitorModeOff, "rdoOperationMonitorModeOff");
            this.rdoOperationMonitorModeOff.BackgroundImage = null;
            this.rdoOperationMonitorModeOff.Name = "rdoOperationMonitorModeOff";
            this.rdoOperationMonitorModeOff.TabStop = true;
            this.rdoOperationMonitorModeOff.UseVisualStyleBackColor = true;
            // 
            // rdoOperationMonitorModeOn
            // 
            this.rdoOperationMonitorModeOn.AccessibleDescription = null;
            this.rdoOperationMonitorModeOn.AccessibleName = null;
            resources.ApplyResources(this.rdoOperationMonitorModeOn, "rdoOperationMonitorModeOn");
            this.rdoOperationMonitorModeOn.BackgroundImage = null;
            this.rdoOperationMonitorModeOn.Name = "rdoOperationMonitorModeOn";
            this.rdoOperationMonitorModeOn.TabStop = true;
            this.rdoOperationMonitorModeOn.UseVisualStyleBackColor = true;
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(pnlOperationMonitorMode, 1, 7);
            this.tblMain.Controls.Add(this.lblOperationMonitorMode, 0, 7);
            this.tblMain.Controls.Add(this.lblLiveMaxScreenNumber, 0, 5);
            this.tblMain.Controls.Add(this.pnlColorFormat, 1, 3);
            this.tblMain.Controls.Add(this.lblOperationMaxScreenNumber, 0, 4);
            this.tblMain.Controls.Add(this.lblColorFormat, 0, 3);
            this.tblMain.Controls.Add(this.lblTimeFormat, 0, 2);
            this.tblMain.Controls.Add(this.lblLanguage, 0, 0);
            this.tblMain.Controls.Add(this.pnlCell12, 1, 2);
            this.tblMain.Controls.Add(this.pnlCell11, 1, 1);
            this.tblMain.Controls.Add(this.pnlCell10, 1, 0);
            this.tblMain.Controls.Add(this.lblDateFormat, 0, 1);
            this.tblMain.Controls.Add(this.lblAudio, 0, 6);
            this.tblMain.Controls.Add(this.pnlAudio, 1, 6);
            this.tblMain.Controls.Add(this.pnlOperationMaxScreenNumber, 1, 4);
            this.tblMain.Controls.Add(this.pnlLiveMaxScreenNumber, 1, 5);
            this.tblMain.Font = null;
            this.tblMain.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain.Name = "tblMain";
            // 
            // lblOperationMonitorMode
            // 
            this.lblOperationMonitorMode.AccessibleDescription = null;
            this.lblOperationMonitorMode.AccessibleName = null;
            resources.ApplyResources(this.lblOperationMonitorMode, "lblOperationMonitorMode");
            this.lblOperationMonitorMode.AutoEllipsis = true;
            this.lblOperationMonitorMode.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblOperationMonitorMode.ForeColor = System.Drawing.Color.White;
            this.lblOperationMonitorMode.Name = "lblOperationMonitorMode";
            // 
            // lblLiveMaxScreenNumber
            // 
            this.lblLiveMaxScreenNumber.AccessibleDescription = null;
            this.lblLiveMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.lblLiveMaxScreenNumber, "lblLiveMaxScreenNumber");
            this.lblLiveMaxScreenNumber.AutoEllipsis = true;
            this.lblLiveMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblLiveMaxScreenNumber.ForeColor = System.Drawing.Color.White;
            this.lblLiveMaxScreenNumber.Name = "lblLiveMaxScreenNumber";
            // 
            // pnlColorFormat
            // 
            this.pnlColorFormat.AccessibleDescription = null;
            this.pnlColorFormat.AccessibleName = null;
            resources.ApplyResources(this.pnlColorFormat, "pnlColorFormat");
            this.pnlColorFormat.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlColorFormat.BackgroundImage = null;
            this.pnlColorFormat.Controls.Add(this.cboColorFormat);
            this.pnlColorFormat.Font = null;
            this.pnlColorFormat.Name = "pnlColorFormat";
            // 
            // cboColorFormat
            // 
            this.cboColorFormat.AccessibleDescription = null;
            this.cboColorFormat.AccessibleName = null;
            resources.ApplyResources(this.cboColorFormat, "cboColorFormat");
            this.cboColorFormat.BackgroundImage = null;
            this.cboColorFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColorFormat.FormattingEnabled = true;
            this.cboColorFormat.Name = "cboColorFormat";
            // 
            // lblOperationMaxScreenNumber
            // 
            this.lblOperationMaxScreenNumber.AccessibleDescription = null;
            this.lblOperationMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.lblOperationMaxScreenNumber, "lblOperationMaxScreenNumber");
            this.lblOperationMaxScreenNumber.AutoEllipsis = true;
            this.lblOperationMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblOperationMaxScreenNumber.ForeColor = System.Drawing.Color.White;
            this.lblOperationMaxScreenNumber.Name = "lblOperationMaxScreenNumber";
            // 
            // lblColorFormat
            // 
            this.lblColorFormat.AccessibleDescription = null;
            this.lblColorFormat.AccessibleName = null;
            resources.ApplyResources(this.lblColorFormat, "lblColorFormat");
            this.lblColorFormat.AutoEllipsis = true;
            this.lblColorFormat.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblColorFormat.ForeColor = System.Drawing.Color.White;
            this.lblColorFormat.Name = "lblColorFormat";
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AccessibleDescription = null;
            this.lblTimeFormat.AccessibleName = null;
            resources.ApplyResources(this.lblTimeFormat, "lblTimeFormat");
            this.lblTimeFormat.AutoEllipsis = true;
            this.lblTimeFormat.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblTimeFormat.ForeColor = System.Drawing.Color.White;
            this.lblTimeFormat.Name = "lblTimeFormat";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AccessibleDescription = null;
            this.lblLanguage.AccessibleName = null;
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.AutoEllipsis = true;
            this.lblLanguage.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblLanguage.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // pnlCell12
            // 
            this.pnlCell12.AccessibleDescription = null;
            this.pnlCell12.AccessibleName = null;
            resources.ApplyResources(this.pnlCell12, "pnlCell12");
            this.pnlCell12.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCell12.BackgroundImage = null;
            this.pnlCell12.Controls.Add(this.cboTimeFormat);
            this.pnlCell12.Font = null;
            this.pnlCell12.Name = "pnlCell12";
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.AccessibleDescription = null;
            this.cboTimeFormat.AccessibleName = null;
            resources.ApplyResources(this.cboTimeFormat, "cboTimeFormat");
            this.cboTimeFormat.BackgroundImage = null;
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTimeFormat.FormattingEnabled = true;
            this.cboTimeFormat.Name = "cboTimeFormat";
            // 
            // pnlCell11
            // 
            this.pnlCell11.AccessibleDescription = null;
            this.pnlCell11.AccessibleName = null;
            resources.ApplyResources(this.pnlCell11, "pnlCell11");
            this.pnlCell11.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCell11.BackgroundImage = null;
            this.pnlCell11.Controls.Add(this.cboDateFormat);
            this.pnlCell11.Font = null;
            this.pnlCell11.Name = "pnlCell11";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.AccessibleDescription = null;
            this.cboDateFormat.AccessibleName = null;
            resources.ApplyResources(this.cboDateFormat, "cboDateFormat");
            this.cboDateFormat.BackgroundImage = null;
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateFormat.FormattingEnabled = true;
            this.cboDateFormat.Name = "cboDateFormat";
            // 
            // pnlCell10
            // 
            this.pnlCell10.AccessibleDescription = null;
            this.pnlCell10.AccessibleName = null;
            resources.ApplyResources(this.pnlCell10, "pnlCell10");
            this.pnlCell10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCell10.BackgroundImage = null;
            this.pnlCell10.Controls.Add(this.cboLanguage);
            this.pnlCell10.Font = null;
            this.pnlCell10.Name = "pnlCell10";
            // 
            // cboLanguage
            // 
            this.cboLanguage.AccessibleDescription = null;
            this.cboLanguage.AccessibleName = null;
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.BackgroundImage = null;
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Name = "cboLanguage";
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AccessibleDescription = null;
            this.lblDateFormat.AccessibleName = null;
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.AutoEllipsis = true;
            this.lblDateFormat.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblDateFormat.ForeColor = System.Drawing.Color.White;
            this.lblDateFormat.Name = "lblDateFormat";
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
            // pnlAudio
            // 
            this.pnlAudio.AccessibleDescription = null;
            this.pnlAudio.AccessibleName = null;
            resources.ApplyResources(this.pnlAudio, "pnlAudio");
            this.pnlAudio.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAudio.BackgroundImage = null;
            this.pnlAudio.Controls.Add(this.rdoAudioOff);
            this.pnlAudio.Controls.Add(this.rdoAudioOn);
            this.pnlAudio.Font = null;
            this.pnlAudio.Name = "pnlAudio";
            // 
            // rdoAudioOff
            // 
            this.rdoAudioOff.AccessibleDescription = null;
            this.rdoAudioOff.AccessibleName = null;
            resources.ApplyResources(this.rdoAudioOff, "rdoAudioOff");
            this.rdoAudioOff.BackgroundImage = null;
            this.rdoAudioOff.Name = "rdoAudioOff";
            this.rdoAudioOff.TabStop = true;
            this.rdoAudioOff.UseVisualStyleBackColor = true;
            // 
            // rdoAudioOn
            // 
            this.rdoAudioOn.AccessibleDescription = null;
            this.rdoAudioOn.AccessibleName = null;
            resources.ApplyResources(this.rdoAudioOn, "rdoAudioOn");
            this.rdoAudioOn.BackgroundImage = null;
            this.rdoAudioOn.Name = "rdoAudioOn";
            this.rdoAudioOn.TabStop = true;
            this.rdoAudioOn.UseVisualStyleBackColor = true;
            // 
            // pnlOperationMaxScreenNumber
            // 
            this.pnlOperationMaxScreenNumber.AccessibleDescription = null;
            this.pnlOperationMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.pnlOperationMaxScreenNumber, "pnlOperationMaxScreenNumber");
            this.pnlOperationMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlOperationMaxScreenNumber.BackgroundImage = null;
            this.pnlOperationMaxScreenNumber.Controls.Add(this.cboOperationMaxScreenNumber);
            this.pnlOperationMaxScreenNumber.Font = null;
            this.pnlOperationMaxScreenNumber.Name = "pnlOperationMaxScreenNumber";
            // 
            // cboOperationMaxScreenNumber
            // 
            this.cboOperationMaxScreenNumber.AccessibleDescription = null;
            this.cboOperationMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.cboOperationMaxScreenNumber, "cboOperationMaxScreenNumber");
            this.cboOperationMaxScreenNumber.BackgroundImage = null;
            this.cboOperationMaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOperationMaxScreenNumber.FormattingEnabled = true;
            this.cboOperationMaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboOperationMaxScreenNumber.Items"),
            resources.GetString("cboOperationMaxScreenNumber.Items1"),
            resources.GetString("cboOperationMaxScreenNumber.Items2"),
            resources.GetString("cboOperationMaxScreenNumber.Items3")});
            this.cboOperationMaxScreenNumber.Name = "cboOperationMaxScreenNumber";
            // 
            // pnlLiveMaxScreenNumber
            // 
            this.pnlLiveMaxScreenNumber.AccessibleDescription = null;
            this.pnlLiveMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.pnlLiveMaxScreenNumber, "pnlLiveMaxScreenNumber");
            this.pnlLiveMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLiveMaxScreenNumber.BackgroundImage = null;
            this.pnlLiveMaxScreenNumber.Controls.Add(this.cboLiveMaxScreenNumber);
            this.pnlLiveMaxScreenNumber.Font = null;
            this.pnlLiveMaxScreenNumber.Name = "pnlLiveMaxScreenNumber";
            // 
            // cboLiveMaxScreenNumber
            // 
            this.cboLiveMaxScreenNumber.AccessibleDescription = null;
            this.cboLiveMaxScreenNumber.AccessibleName = null;
            resources.ApplyResources(this.cboLiveMaxScreenNumber, "cboLiveMaxScreenNumber");
            this.cboLiveMaxScreenNumber.BackgroundImage = null;
            this.cboLiveMaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLiveMaxScreenNumber.FormattingEnabled = true;
            this.cboLiveMaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboLiveMaxScreenNumber.Items"),
            resources.GetString("cboLiveMaxScreenNumber.Items1"),
            resources.GetString("cboLiveMaxScreenNumber.Items2"),
            resources.GetString("cboLiveMaxScreenNumber.Items3"),
            resources.GetString("cboLiveMaxScreenNumber.Items4")});
            this.cboLiveMaxScreenNumber.Name = "cboLiveMaxScreenNumber";
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.FlatAppearance.BorderSize = 2;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemSystemMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemSystemMain";
            this.Load += new System.EventHandler(this.MiddleItemSystemBase_Load);
            pnlOperationMonitorMode.ResumeLayout(false);
            pnlOperationMonitorMode.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.pnlColorFormat.ResumeLayout(false);
            this.pnlCell12.ResumeLayout(false);
            this.pnlCell11.ResumeLayout(false);
            this.pnlCell10.ResumeLayout(false);
            this.pnlAudio.ResumeLayout(false);
            this.pnlAudio.PerformLayout();
            this.pnlOperationMaxScreenNumber.ResumeLayout(false);
            this.pnlLiveMaxScreenNumber.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlCell12;
        private System.Windows.Forms.ComboBox cboTimeFormat;
        private System.Windows.Forms.Label lblTimeFormat;
        private System.Windows.Forms.Panel pnlCell11;
        private System.Windows.Forms.ComboBox cboDateFormat;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Panel pnlCell10;
        private System.Windows.Forms.ComboBox cboLanguage;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.Panel pnlColorFormat;
        private System.Windows.Forms.ComboBox cboColorFormat;
        private System.Windows.Forms.Label lblColorFormat;
        private System.Windows.Forms.Label lblAudio;
        private System.Windows.Forms.Panel pnlAudio;
        private System.Windows.Forms.RadioButton rdoAudioOff;
        private System.Windows.Forms.RadioButton rdoAudioOn;
        private System.Windows.Forms.Panel pnlOperationMaxScreenNumber;
        private System.Windows.Forms.ComboBox cboOperationMaxScreenNumber;
        private System.Windows.Forms.Panel pnlLiveMaxScreenNumber;
        private System.Windows.Forms.ComboBox cboLiveMaxScreenNumber;
        private System.Windows.Forms.Label lblLiveMaxScreenNumber;
        private System.Windows.Forms.Label lblOperationMaxScreenNumber;
        private System.Windows.Forms.RadioButton rdoOperationMonitorModeOff;
        private System.Windows.Forms.RadioButton rdoOperationMonitorModeOn;
        private System.Windows.Forms.Label lblOperationMonitorMode;
    }
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemEquipmentSelfCameraSettingForm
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Gui.SetupAp.MiddleItemEquipmentSelfCameraSettingForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBase1 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStramMode = new System.Windows.Forms.Panel();
            this.cboStreamMode = new System.Windows.Forms.ComboBox();
            this.lblStreamMode = new System.Windows.Forms.Label();
            this.lblCameraTitle = new System.Windows.Forms.Label();
            this.lblPanTiltType = new System.Windows.Forms.Label();
            this.lblCompressType = new System.Windows.Forms.Label();
            this.lblResolutionType = new System.Windows.Forms.Label();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.pnlCameraTitle = new System.Windows.Forms.Panel();
            this.txtCameraName = new System.Windows.Forms.TextBox();
            this.pnlPanTiltType = new System.Windows.Forms.Panel();
            this.cboPanTiltType = new System.Windows.Forms.ComboBox();
            this.pnlCompressType = new System.Windows.Forms.Panel();
            this.cboCompressType = new System.Windows.Forms.ComboBox();
            this.pnlResolutionType = new System.Windows.Forms.Panel();
            this.cboResolutionType = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate = new System.Windows.Forms.Panel();
            this.cboFrameRate = new System.Windows.Forms.ComboBox();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlBase1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlStramMode.SuspendLayout();
            this.pnlCameraTitle.SuspendLayout();
            this.pnlPanTiltType.SuspendLayout();
            this.pnlCompressType.SuspendLayout();
            this.pnlResolutionType.SuspendLayout();
            this.pnlFrameRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.pnlBase1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlBase1
            // 
            this.pnlBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlBase1.Controls.Add(this.btnSet);
            this.pnlBase1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlBase1, "pnlBase1");
            this.pnlBase1.Name = "pnlBase1";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlStramMode, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblStreamMode, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPanTiltType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblResolutionType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblFrameRate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlPanTiltType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlResolutionType, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlStramMode
            // 
            this.pnlStramMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStramMode.Controls.Add(this.cboStreamMode);
            resources.ApplyResources(this.pnlStramMode, "pnlStramMode");
            this.pnlStramMode.Name = "pnlStramMode";
            // 
            // cboStreamMode
            // 
            this.cboStreamMode.DisplayMember = "ItemName";
            this.cboStreamMode.DropDownHeight = 500;
            this.cboStreamMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStreamMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboStreamMode, "cboStreamMode");
            this.cboStreamMode.Name = "cboStreamMode";
            this.cboStreamMode.ValueMember = "ItemValue";
            // 
            // lblStreamMode
            // 
            this.lblStreamMode.AutoEllipsis = true;
            this.lblStreamMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblStreamMode, "lblStreamMode");
            this.lblStreamMode.ForeColor = System.Drawing.Color.White;
            this.lblStreamMode.Name = "lblStreamMode";
            // 
            // lblCameraTitle
            // 
            this.lblCameraTitle.AutoEllipsis = true;
            this.lblCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCameraTitle, "lblCameraTitle");
            this.lblCameraTitle.ForeColor = System.Drawing.Color.White;
            this.lblCameraTitle.Name = "lblCameraTitle";
            // 
            // lblPanTiltType
            // 
            this.lblPanTiltType.AutoEllipsis = true;
            this.lblPanTiltType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblPanTiltType, "lblPanTiltType");
            this.lblPanTiltType.ForeColor = System.Drawing.Color.White;
            this.lblPanTiltType.Name = "lblPanTiltType";
            // 
            // lblCompressType
            // 
            this.lblCompressType.AutoEllipsis = true;
            this.lblCompressType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCompressType, "lblCompressType");
            this.lblCompressType.ForeColor = System.Drawing.Color.White;
            this.lblCompressType.Name = "lblCompressType";
            // 
            // lblResolutionType
            // 
            this.lblResolutionType.AutoEllipsis = true;
            this.lblResolutionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblResolutionType, "lblResolutionType");
            this.lblResolutionType.ForeColor = System.Drawing.Color.White;
            this.lblResolutionType.Name = "lblResolutionType";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoEllipsis = true;
            this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
            this.lblFrameRate.ForeColor = System.Drawing.Color.White;
            this.lblFrameRate.Name = "lblFrameRate";
            // 
            // pnlCameraTitle
            // 
            this.pnlCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle.Controls.Add(this.txtCameraName);
            resources.ApplyResources(this.pnlCameraTitle, "pnlCameraTitle");
            this.pnlCameraTitle.Name = "pnlCameraTitle";
            // 
            // txtCameraName
            // 
            resources.ApplyResources(this.txtCameraName, "txtCameraName");
            this.txtCameraName.Name = "txtCameraName";
            // 
            // pnlPanTiltType
            // 
            this.pnlPanTiltType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPanTiltType.Controls.Add(this.cboPanTiltType);
            resources.ApplyResources(this.pnlPanTiltType, "pnlPanTiltType");
            this.pnlPanTiltType.Name = "pnlPanTiltType";
            // 
            // cboPanTiltType
            // 
            this.cboPanTiltType.DisplayMember = "ItemName";
            this.cboPanTiltType.DropDownHeight = 500;
            this.cboPanTiltType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType, "cboPanTiltType");
            this.cboPanTiltType.Name = "cboPanTiltType";
            this.cboPanTiltType.ValueMember = "ItemValue";
            // 
            // pnlCompressType
            // 
            this.pnlCompressType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType.Controls.Add(this.cboCompressType);
            resources.ApplyResources(this.pnlCompressType, "pnlCompressType");
            this.pnlCompressType.Name = "pnlCompressType";
            // 
            // cboCompressType
            // 
            this.cboCompressType.DisplayMember = "ItemName";
            this.cboCompressType.DropDownHeight = 500;
            this.cboCompressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType, "cboCompressType");
            this.cboCompressType.Name = "cboCompressType";
            this.cboCompressType.ValueMember = "ItemValue";
            // 
            // pnlResolutionType
            // 
            this.pnlResolutionType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlResolutionType.Controls.Add(this.cboResolutionType);
            resources.ApplyResources(this.pnlResolutionType, "pnlResolutionType");
            this.pnlResolutionType.Name = "pnlResolutionType";
            // 
            // cboResolutionType
            // 
            this.cboResolutionType.DisplayMember = "ItemName";
            this.cboResolutionType.DropDownHeight = 500;
            this.cboResolutionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResolutionType.FormattingEnabled = true;
            resources.ApplyResources(this.cboResolutionType, "cboResolutionType");
            this.cboResolutionType.Name = "cboResolutionType";
            this.cboResolutionType.ValueMember = "ItemValue";
            // 
            // pnlFrameRate
            // 
            this.pnlFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate.Controls.Add(this.cboFrameRate);
            resources.ApplyResources(this.pnlFrameRate, "pnlFrameRate");
            this.pnlFrameRate.Name = "pnlFrameRate";
            // 
            // cboFrameRate
            // 
            this.cboFrameRate.DisplayMember = "ItemName";
            this.cboFrameRate.DropDownHeight = 500;
            this.cboFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate, "cboFrameRate");
            this.cboFrameRate.Name = "cboFrameRate";
            this.cboFrameRate.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentSelfCameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentSelfCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentSelfCameraSettingForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.pnlBase1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlStramMode.ResumeLayout(false);
            this.pnlCameraTitle.ResumeLayout(false);
            this.pnlCameraTitle.PerformLayout();
            this.pnlPanTiltType.ResumeLayout(false);
            this.pnlCompressType.ResumeLayout(false);
            this.pnlResolutionType.ResumeLayout(false);
            this.pnlFrameRate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Panel pnlBase1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCameraTitle;
        private System.Windows.Forms.Label lblPanTiltType;
        private System.Windows.Forms.Label lblCompressType;
        private System.Windows.Forms.Label lblResolutionType;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Panel pnlCameraTitle;
        private System.Windows.Forms.Panel pnlPanTiltType;
        private System.Windows.Forms.Panel pnlCompressType;
        private System.Windows.Forms.Panel pnlResolutionType;
        private System.Windows.Forms.Panel pnlFrameRate;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtCameraName;
        private System.Windows.Forms.ComboBox cboPanTiltType;
        private System.Windows.Forms.ComboBox cboCompressType;
        private System.Windows.Forms.ComboBox cboResolutionType;
        private System.Windows.Forms.ComboBox cboFrameRate;
        private System.Windows.Forms.Panel pnlStramMode;
        private System.Windows.Forms.ComboBox cboStreamMode;
        private System.Windows.Forms.Label lblStreamMode;

    }
}

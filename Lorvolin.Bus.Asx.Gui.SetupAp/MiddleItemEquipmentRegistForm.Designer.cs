namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemEquipmentRegistForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentRegistForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblEquipmentName = new System.Windows.Forms.TableLayoutPanel();
            this.lblEquipmentName = new System.Windows.Forms.Label();
            this.pnlEquipmentName = new System.Windows.Forms.Panel();
            this.txtEquipmentName = new System.Windows.Forms.TextBox();
            this.tblAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblAddress = new System.Windows.Forms.Label();
            this.pnlAddress = new System.Windows.Forms.Panel();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.chkUseProxy = new System.Windows.Forms.CheckBox();
            this.tblModel = new System.Windows.Forms.TableLayoutPanel();
            this.lblModel = new System.Windows.Forms.Label();
            this.pnlModel = new System.Windows.Forms.Panel();
            this.lblModelName = new System.Windows.Forms.Label();
            this.btnGetInfo = new System.Windows.Forms.Button();
            this.lblFtpPortNo = new System.Windows.Forms.Label();
            this.txtFtpPortNo = new System.Windows.Forms.TextBox();
            this.tblCamera = new System.Windows.Forms.TableLayoutPanel();
            this.lblCamera = new System.Windows.Forms.Label();
            this.pnlCamera = new System.Windows.Forms.Panel();
            this.lblCameraCount = new System.Windows.Forms.Label();
            this.btnCameraSetting = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splTop.SuspendLayout();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblEquipmentName.SuspendLayout();
            this.pnlEquipmentName.SuspendLayout();
            this.tblAddress.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.tblModel.SuspendLayout();
            this.pnlModel.SuspendLayout();
            this.tblCamera.SuspendLayout();
            this.pnlCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.TabStop = false;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlMain.Controls.Add(this.tblEquipmentName);
            this.pnlMain.Controls.Add(this.tblAddress);
            this.pnlMain.Controls.Add(this.tblModel);
            this.pnlMain.Controls.Add(this.tblCamera);
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Name = "pnlMain";
            // 
            // tblEquipmentName
            // 
            resources.ApplyResources(this.tblEquipmentName, "tblEquipmentName");
            this.tblEquipmentName.Controls.Add(this.lblEquipmentName, 0, 0);
            this.tblEquipmentName.Controls.Add(this.pnlEquipmentName, 1, 0);
            this.tblEquipmentName.Name = "tblEquipmentName";
            // 
            // lblEquipmentName
            // 
            resources.ApplyResources(this.lblEquipmentName, "lblEquipmentName");
            this.lblEquipmentName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblEquipmentName.ForeColor = System.Drawing.Color.White;
            this.lblEquipmentName.Name = "lblEquipmentName";
            // 
            // pnlEquipmentName
            // 
            resources.ApplyResources(this.pnlEquipmentName, "pnlEquipmentName");
            this.pnlEquipmentName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlEquipmentName.Controls.Add(this.txtEquipmentName);
            this.pnlEquipmentName.Name = "pnlEquipmentName";
            // 
            // txtEquipmentName
            // 
            resources.ApplyResources(this.txtEquipmentName, "txtEquipmentName");
            this.txtEquipmentName.MaxLength = 16;
            this.txtEquipmentName.Name = "txtEquipmentName";
            // 
            // tblAddress
            // 
            resources.ApplyResources(this.tblAddress, "tblAddress");
            this.tblAddress.Controls.Add(this.lblAddress, 0, 0);
            this.tblAddress.Controls.Add(this.pnlAddress, 1, 0);
            this.tblAddress.Name = "tblAddress";
            // 
            // lblAddress
            // 
            resources.ApplyResources(this.lblAddress, "lblAddress");
            this.lblAddress.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblAddress.ForeColor = System.Drawing.Color.White;
            this.lblAddress.Name = "lblAddress";
            // 
            // pnlAddress
            // 
            resources.ApplyResources(this.pnlAddress, "pnlAddress");
            this.pnlAddress.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlAddress.Controls.Add(this.txtIpAddress);
            this.pnlAddress.Controls.Add(this.lblPortNo);
            this.pnlAddress.Controls.Add(this.txtPortNo);
            this.pnlAddress.Controls.Add(this.chkUseProxy);
            this.pnlAddress.Name = "pnlAddress";
            // 
            // txtIpAddress
            // 
            resources.ApplyResources(this.txtIpAddress, "txtIpAddress");
            this.txtIpAddress.MaxLength = 255;
            this.txtIpAddress.Name = "txtIpAddress";
            // 
            // lblPortNo
            // 
            resources.ApplyResources(this.lblPortNo, "lblPortNo");
            this.lblPortNo.ForeColor = System.Drawing.Color.Black;
            this.lblPortNo.Name = "lblPortNo";
            // 
            // txtPortNo
            // 
            resources.ApplyResources(this.txtPortNo, "txtPortNo");
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            // 
            // chkUseProxy
            // 
            resources.ApplyResources(this.chkUseProxy, "chkUseProxy");
            this.chkUseProxy.ForeColor = System.Drawing.Color.Black;
            this.chkUseProxy.Name = "chkUseProxy";
            // 
            // tblModel
            // 
            resources.ApplyResources(this.tblModel, "tblModel");
            this.tblModel.Controls.Add(this.lblModel, 0, 0);
            this.tblModel.Controls.Add(this.pnlModel, 1, 0);
            this.tblModel.Name = "tblModel";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblModel.ForeColor = System.Drawing.Color.White;
            this.lblModel.Name = "lblModel";
            // 
            // pnlModel
            // 
            resources.ApplyResources(this.pnlModel, "pnlModel");
            this.pnlModel.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlModel.Controls.Add(this.lblModelName);
            this.pnlModel.Controls.Add(this.btnGetInfo);
            this.pnlModel.Controls.Add(this.lblFtpPortNo);
            this.pnlModel.Controls.Add(this.txtFtpPortNo);
            this.pnlModel.Name = "pnlModel";
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.AutoEllipsis = true;
            this.lblModelName.ForeColor = System.Drawing.Color.Black;
            this.lblModelName.Name = "lblModelName";
            // 
            // btnGetInfo
            // 
            resources.ApplyResources(this.btnGetInfo, "btnGetInfo");
            this.btnGetInfo.BackColor = System.Drawing.SystemColors.Control;
            this.btnGetInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGetInfo.UseVisualStyleBackColor = false;
            this.btnGetInfo.Click += new System.EventHandler(this.btnGetInfo_Click);
            this.btnGetInfo.Name = "btnGetInfo";
            // 
            // lblFtpPortNo
            // 
            resources.ApplyResources(this.lblFtpPortNo, "lblFtpPortNo");
            this.lblFtpPortNo.ForeColor = System.Drawing.Color.Black;
            this.lblFtpPortNo.Name = "lblFtpPortNo";
            // 
            // txtFtpPortNo
            // 
            resources.ApplyResources(this.txtFtpPortNo, "txtFtpPortNo");
            this.txtFtpPortNo.MaxLength = 5;
            this.txtFtpPortNo.Name = "txtFtpPortNo";
            // 
            // tblCamera
            // 
            resources.ApplyResources(this.tblCamera, "tblCamera");
            this.tblCamera.Controls.Add(this.lblCamera, 0, 0);
            this.tblCamera.Controls.Add(this.pnlCamera, 1, 0);
            this.tblCamera.Name = "tblCamera";
            // 
            // lblCamera
            // 
            resources.ApplyResources(this.lblCamera, "lblCamera");
            this.lblCamera.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblCamera.ForeColor = System.Drawing.Color.White;
            this.lblCamera.Name = "lblCamera";
            // 
            // pnlCamera
            // 
            resources.ApplyResources(this.pnlCamera, "pnlCamera");
            this.pnlCamera.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCamera.Controls.Add(this.lblCameraCount);
            this.pnlCamera.Controls.Add(this.btnCameraSetting);
            this.pnlCamera.Name = "pnlCamera";
            // 
            // lblCameraCount
            // 
            resources.ApplyResources(this.lblCameraCount, "lblCameraCount");
            this.lblCameraCount.ForeColor = System.Drawing.Color.Black;
            this.lblCameraCount.Name = "lblCameraCount";
            // 
            // btnCameraSetting
            // 
            resources.ApplyResources(this.btnCameraSetting, "btnCameraSetting");
            this.btnCameraSetting.BackColor = System.Drawing.SystemColors.Control;
            this.btnCameraSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCameraSetting.UseVisualStyleBackColor = false;
            this.btnCameraSetting.Click += new System.EventHandler(this.btnCameraSetting_Click);
            this.btnCameraSetting.Name = "btnCameraSetting";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.btnSet.Name = "btnSet";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            // 
            // MiddleItemEquipmentRegistForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentRegistForm_Load);
            this.Controls.Add(this.splTop);
            this.Name = "MiddleItemEquipmentRegistForm";
            this.pnlCamera.ResumeLayout(false);
            this.tblCamera.ResumeLayout(false);
            this.pnlModel.ResumeLayout(false);
            this.tblModel.ResumeLayout(false);
            this.pnlAddress.ResumeLayout(false);
            this.tblAddress.ResumeLayout(false);
            this.pnlEquipmentName.ResumeLayout(false);
            this.tblEquipmentName.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblEquipmentName;
        private System.Windows.Forms.Label lblEquipmentName;
        private System.Windows.Forms.Panel pnlEquipmentName;
        private System.Windows.Forms.TextBox txtEquipmentName;
        private System.Windows.Forms.TableLayoutPanel tblAddress;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Panel pnlAddress;
        private System.Windows.Forms.TextBox txtIpAddress;
        private System.Windows.Forms.Label lblPortNo;
        private System.Windows.Forms.TextBox txtPortNo;
        private System.Windows.Forms.CheckBox chkUseProxy;
        private System.Windows.Forms.TableLayoutPanel tblModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Panel pnlModel;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.Button btnGetInfo;
        private System.Windows.Forms.Label lblFtpPortNo;
        private System.Windows.Forms.TextBox txtFtpPortNo;
        private System.Windows.Forms.TableLayoutPanel tblCamera;
        private System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.Panel pnlCamera;
        private System.Windows.Forms.Label lblCameraCount;
        private System.Windows.Forms.Button btnCameraSetting;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;
    }
}

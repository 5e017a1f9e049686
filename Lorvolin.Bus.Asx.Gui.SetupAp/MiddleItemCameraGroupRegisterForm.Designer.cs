namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemCameraGroupRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraGroupRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblGroupPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblGroupPanel = new System.Windows.Forms.Label();
            this.pnlArrangementPlan = new System.Windows.Forms.Panel();
            this.pnlCameraUnit = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.tblSelectScreen = new System.Windows.Forms.TableLayoutPanel();
            this.lblScreenUnit = new System.Windows.Forms.Label();
            this.pnlScreenNumber = new System.Windows.Forms.Panel();
            this.pbxScreenNumber16 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber09 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber04 = new System.Windows.Forms.PictureBox();
            this.pbxScreenNumber01 = new System.Windows.Forms.PictureBox();
            this.tblSelectCamera = new System.Windows.Forms.TableLayoutPanel();
            this.lblCameraList = new System.Windows.Forms.Label();
            this.pnlSelectingCamera = new System.Windows.Forms.Panel();
            this.tvwCameraList = new System.Windows.Forms.TreeView();
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.tblGroupName = new System.Windows.Forms.TableLayoutPanel();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.pnlGroupName = new System.Windows.Forms.Panel();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblComent1 = new System.Windows.Forms.Label();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblGroupPanel.SuspendLayout();
            this.pnlArrangementPlan.SuspendLayout();
            this.tblSelectScreen.SuspendLayout();
            this.pnlScreenNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber01)).BeginInit();
            this.tblSelectCamera.SuspendLayout();
            this.pnlSelectingCamera.SuspendLayout();
            this.tblGroupName.SuspendLayout();
            this.pnlGroupName.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.Panel2.Controls.Add(this.lblComent1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblGroupPanel);
            this.pnlMain.Controls.Add(this.tblSelectScreen);
            this.pnlMain.Controls.Add(this.tblSelectCamera);
            this.pnlMain.Controls.Add(this.tblGroupName);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblGroupPanel
            // 
            resources.ApplyResources(this.tblGroupPanel, "tblGroupPanel");
            this.tblGroupPanel.Controls.Add(this.lblGroupPanel, 0, 0);
            this.tblGroupPanel.Controls.Add(this.pnlArrangementPlan, 0, 1);
            this.tblGroupPanel.Name = "tblGroupPanel";
            // 
            // lblGroupPanel
            // 
            resources.ApplyResources(this.lblGroupPanel, "lblGroupPanel");
            this.lblGroupPanel.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblGroupPanel.ForeColor = System.Drawing.Color.White;
            this.lblGroupPanel.Name = "lblGroupPanel";
            // 
            // pnlArrangementPlan
            // 
            this.pnlArrangementPlan.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlArrangementPlan.Controls.Add(this.pnlCameraUnit);
            this.pnlArrangementPlan.Controls.Add(this.btnClear);
            resources.ApplyResources(this.pnlArrangementPlan, "pnlArrangementPlan");
            this.pnlArrangementPlan.Name = "pnlArrangementPlan";
            // 
            // pnlCameraUnit
            // 
            resources.ApplyResources(this.pnlCameraUnit, "pnlCameraUnit");
            this.pnlCameraUnit.Name = "pnlCameraUnit";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tblSelectScreen
            // 
            resources.ApplyResources(this.tblSelectScreen, "tblSelectScreen");
            this.tblSelectScreen.Controls.Add(this.lblScreenUnit, 0, 0);
            this.tblSelectScreen.Controls.Add(this.pnlScreenNumber, 1, 0);
            this.tblSelectScreen.Name = "tblSelectScreen";
            // 
            // lblScreenUnit
            // 
            this.lblScreenUnit.AutoEllipsis = true;
            this.lblScreenUnit.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblScreenUnit, "lblScreenUnit");
            this.lblScreenUnit.ForeColor = System.Drawing.Color.White;
            this.lblScreenUnit.Name = "lblScreenUnit";
            // 
            // pnlScreenNumber
            // 
            this.pnlScreenNumber.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlScreenNumber.Controls.Add(this.pbxScreenNumber16);
            this.pnlScreenNumber.Controls.Add(this.pbxScreenNumber09);
            this.pnlScreenNumber.Controls.Add(this.pbxScreenNumber04);
            this.pnlScreenNumber.Controls.Add(this.pbxScreenNumber01);
            resources.ApplyResources(this.pnlScreenNumber, "pnlScreenNumber");
            this.pnlScreenNumber.Name = "pnlScreenNumber";
            // 
            // pbxScreenNumber16
            // 
            this.pbxScreenNumber16.ErrorImage = null;
            this.pbxScreenNumber16.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._16;
            this.pbxScreenNumber16.InitialImage = null;
            resources.ApplyResources(this.pbxScreenNumber16, "pbxScreenNumber16");
            this.pbxScreenNumber16.Name = "pbxScreenNumber16";
            this.pbxScreenNumber16.TabStop = false;
            this.pbxScreenNumber16.Click += new System.EventHandler(this.pbxScreenNumber16_Click);
            this.pbxScreenNumber16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber09
            // 
            this.pbxScreenNumber09.ErrorImage = null;
            this.pbxScreenNumber09.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._9;
            this.pbxScreenNumber09.InitialImage = null;
            resources.ApplyResources(this.pbxScreenNumber09, "pbxScreenNumber09");
            this.pbxScreenNumber09.Name = "pbxScreenNumber09";
            this.pbxScreenNumber09.TabStop = false;
            this.pbxScreenNumber09.Click += new System.EventHandler(this.pbxScreenNumber09_Click);
            this.pbxScreenNumber09.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber04
            // 
            this.pbxScreenNumber04.ErrorImage = null;
            this.pbxScreenNumber04.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._4;
            this.pbxScreenNumber04.InitialImage = null;
            resources.ApplyResources(this.pbxScreenNumber04, "pbxScreenNumber04");
            this.pbxScreenNumber04.Name = "pbxScreenNumber04";
            this.pbxScreenNumber04.TabStop = false;
            this.pbxScreenNumber04.Click += new System.EventHandler(this.pbxScreenNumber04_Click);
            this.pbxScreenNumber04.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // pbxScreenNumber01
            // 
            this.pbxScreenNumber01.ErrorImage = null;
            this.pbxScreenNumber01.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources._1;
            this.pbxScreenNumber01.InitialImage = null;
            resources.ApplyResources(this.pbxScreenNumber01, "pbxScreenNumber01");
            this.pbxScreenNumber01.Name = "pbxScreenNumber01";
            this.pbxScreenNumber01.TabStop = false;
            this.pbxScreenNumber01.Click += new System.EventHandler(this.pbxScreenNumber01_Click);
            this.pbxScreenNumber01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScreen_MouseDown);
            // 
            // tblSelectCamera
            // 
            resources.ApplyResources(this.tblSelectCamera, "tblSelectCamera");
            this.tblSelectCamera.Controls.Add(this.lblCameraList, 0, 0);
            this.tblSelectCamera.Controls.Add(this.pnlSelectingCamera, 0, 1);
            this.tblSelectCamera.Name = "tblSelectCamera";
            // 
            // lblCameraList
            // 
            this.lblCameraList.AutoEllipsis = true;
            this.lblCameraList.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblCameraList, "lblCameraList");
            this.lblCameraList.ForeColor = System.Drawing.Color.White;
            this.lblCameraList.Name = "lblCameraList";
            // 
            // pnlSelectingCamera
            // 
            this.pnlSelectingCamera.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSelectingCamera.Controls.Add(this.tvwCameraList);
            resources.ApplyResources(this.pnlSelectingCamera, "pnlSelectingCamera");
            this.pnlSelectingCamera.Name = "pnlSelectingCamera";
            // 
            // tvwCameraList
            // 
            this.tvwCameraList.AllowDrop = true;
            this.tvwCameraList.FullRowSelect = true;
            resources.ApplyResources(this.tvwCameraList, "tvwCameraList");
            this.tvwCameraList.ImageList = this.imageListEquipmentTree;
            this.tvwCameraList.Name = "tvwCameraList";
            this.tvwCameraList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwCameraList_MouseDown);
            this.tvwCameraList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwSelectingCamera_ItemDrag);
            this.tvwCameraList.DragOver += new System.Windows.Forms.DragEventHandler(this.tvwSelectingCamera_DragOver);
            // 
            // imageListEquipmentTree
            // 
            this.imageListEquipmentTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEquipmentTree.ImageStream")));
            this.imageListEquipmentTree.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListEquipmentTree.Images.SetKeyName(0, "b_HD300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(1, "b_ND300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(2, "b_ND200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(3, "b_NT304.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(4, "RT416.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(5, "b_ND400.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(6, "b_HD716.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(7, "b_domecamera.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(8, "b_camera.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(9, "b_NV200.bmp");
            // 
            // tblGroupName
            // 
            resources.ApplyResources(this.tblGroupName, "tblGroupName");
            this.tblGroupName.Controls.Add(this.lblGroupName, 0, 0);
            this.tblGroupName.Controls.Add(this.pnlGroupName, 1, 0);
            this.tblGroupName.Name = "tblGroupName";
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoEllipsis = true;
            this.lblGroupName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblGroupName, "lblGroupName");
            this.lblGroupName.ForeColor = System.Drawing.Color.White;
            this.lblGroupName.Name = "lblGroupName";
            // 
            // pnlGroupName
            // 
            this.pnlGroupName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlGroupName.Controls.Add(this.txtGroupName);
            resources.ApplyResources(this.pnlGroupName, "pnlGroupName");
            this.pnlGroupName.Name = "pnlGroupName";
            // 
            // txtGroupName
            // 
            resources.ApplyResources(this.txtGroupName, "txtGroupName");
            this.txtGroupName.Name = "txtGroupName";
            // 
            // lblComent1
            // 
            this.lblComent1.AutoEllipsis = true;
            this.lblComent1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblComent1, "lblComent1");
            this.lblComent1.ForeColor = System.Drawing.Color.White;
            this.lblComent1.Name = "lblComent1";
            // 
            // MiddleItemCameraGroupRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemCameraGroupRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemCameraGroupRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblGroupPanel.ResumeLayout(false);
            this.tblGroupPanel.PerformLayout();
            this.pnlArrangementPlan.ResumeLayout(false);
            this.tblSelectScreen.ResumeLayout(false);
            this.pnlScreenNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScreenNumber01)).EndInit();
            this.tblSelectCamera.ResumeLayout(false);
            this.pnlSelectingCamera.ResumeLayout(false);
            this.tblGroupName.ResumeLayout(false);
            this.pnlGroupName.ResumeLayout(false);
            this.pnlGroupName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblComent1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblGroupPanel;
        private System.Windows.Forms.Label lblGroupPanel;
        private System.Windows.Forms.Panel pnlArrangementPlan;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TableLayoutPanel tblSelectScreen;
        private System.Windows.Forms.Panel pnlScreenNumber;
        private System.Windows.Forms.PictureBox pbxScreenNumber16;
        private System.Windows.Forms.PictureBox pbxScreenNumber09;
        private System.Windows.Forms.PictureBox pbxScreenNumber04;
        private System.Windows.Forms.PictureBox pbxScreenNumber01;
        private System.Windows.Forms.Label lblScreenUnit;
        private System.Windows.Forms.TableLayoutPanel tblSelectCamera;
        private System.Windows.Forms.Label lblCameraList;
        private System.Windows.Forms.Panel pnlSelectingCamera;
        private System.Windows.Forms.TreeView tvwCameraList;
        private System.Windows.Forms.TableLayoutPanel tblGroupName;
        private System.Windows.Forms.TextBox txtGroupName;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.Panel pnlGroupName;
        private System.Windows.Forms.Panel pnlCameraUnit;
        private System.Windows.Forms.ImageList imageListEquipmentTree;
    }
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemUserCameraRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserCameraRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle2 = new System.Windows.Forms.Label();
            this.pnlCmaeraList = new System.Windows.Forms.Panel();
            this.btnCheckingAll = new System.Windows.Forms.Button();
            this.tvwCameraList = new System.Windows.Forms.TreeView();
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlCmaeraList.SuspendLayout();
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
            this.splTop.Panel1.Controls.Add(this.lblTitle1);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.TabStop = false;
            // 
            // lblTitle1
            // 
            this.lblTitle1.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle1, "lblTitle1");
            this.lblTitle1.ForeColor = System.Drawing.Color.White;
            this.lblTitle1.Name = "lblTitle1";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.tblMain);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblTitle2, 0, 0);
            this.tblMain.Controls.Add(this.pnlCmaeraList, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblTitle2
            // 
            this.lblTitle2.AutoEllipsis = true;
            this.lblTitle2.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTitle2, "lblTitle2");
            this.lblTitle2.ForeColor = System.Drawing.Color.White;
            this.lblTitle2.Name = "lblTitle2";
            // 
            // pnlCmaeraList
            // 
            this.pnlCmaeraList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlCmaeraList.Controls.Add(this.btnCheckingAll);
            this.pnlCmaeraList.Controls.Add(this.tvwCameraList);
            resources.ApplyResources(this.pnlCmaeraList, "pnlCmaeraList");
            this.pnlCmaeraList.Name = "pnlCmaeraList";
            // 
            // btnCheckingAll
            // 
            this.btnCheckingAll.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnCheckingAll, "btnCheckingAll");
            this.btnCheckingAll.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCheckingAll.Name = "btnCheckingAll";
            this.btnCheckingAll.UseVisualStyleBackColor = false;
            this.btnCheckingAll.Click += new System.EventHandler(this.btnCheckingAll_Click);
            // 
            // tvwCameraList
            // 
            this.tvwCameraList.CheckBoxes = true;
            resources.ApplyResources(this.tvwCameraList, "tvwCameraList");
            this.tvwCameraList.ImageList = this.imageListEquipmentTree;
            this.tvwCameraList.Name = "tvwCameraList";
            this.tvwCameraList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwCameraList_AfterCheck);
            this.tvwCameraList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwCameraList_MouseDown);
            // 
            // imageListEquipmentTree
            // 
            this.imageListEquipmentTree.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListEquipmentTree.ImageStream");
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
            // MiddleItemUserCameraRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemUserCameraRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemUserCameraRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.pnlCmaeraList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlCmaeraList;
        private System.Windows.Forms.Button btnCheckingAll;
        private System.Windows.Forms.TreeView tvwCameraList;
        private System.Windows.Forms.Label lblTitle2;
        private System.Windows.Forms.ImageList imageListEquipmentTree;
    }
}

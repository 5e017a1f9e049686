namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemMonitorMapRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMonitorMapRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.splBottum = new System.Windows.Forms.SplitContainer();
            this.splMiddle = new System.Windows.Forms.SplitContainer();
            this.tblBottum = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSelectedMap = new System.Windows.Forms.Panel();
            this.lblMapMaxCount = new System.Windows.Forms.Label();
            this.lblMapSlash = new System.Windows.Forms.Label();
            this.lblMapCount = new System.Windows.Forms.Label();
            this.lblMapCountTitle = new System.Windows.Forms.Label();
            this.lvwMapList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSelectedCamera = new System.Windows.Forms.Label();
            this.pnlSelectedCamera = new System.Windows.Forms.Panel();
            this.lblCameraMaxCount = new System.Windows.Forms.Label();
            this.lblCameraSlash = new System.Windows.Forms.Label();
            this.lblCameraCount = new System.Windows.Forms.Label();
            this.lblCameraCountTitle = new System.Windows.Forms.Label();
            this.tvwCameraList = new System.Windows.Forms.TreeView();
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.lblCountUnit = new System.Windows.Forms.Label();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblSelectedMap = new System.Windows.Forms.Label();
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblMapFile = new System.Windows.Forms.Label();
            this.pnlMapName = new System.Windows.Forms.Panel();
            this.txtMapName = new System.Windows.Forms.TextBox();
            this.lblMapName = new System.Windows.Forms.Label();
            this.pnlMapFile = new System.Windows.Forms.Panel();
            this.btnOpenMapFile = new System.Windows.Forms.Button();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.lblComent = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.openDialog = new System.Windows.Forms.OpenFileDialog();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.splBottum.Panel1.SuspendLayout();
            this.splBottum.Panel2.SuspendLayout();
            this.splBottum.SuspendLayout();
            this.splMiddle.Panel1.SuspendLayout();
            this.splMiddle.Panel2.SuspendLayout();
            this.splMiddle.SuspendLayout();
            this.tblBottum.SuspendLayout();
            this.pnlSelectedMap.SuspendLayout();
            this.pnlSelectedCamera.SuspendLayout();
            this.tblTop.SuspendLayout();
            this.pnlMapName.SuspendLayout();
            this.pnlMapFile.SuspendLayout();
            this.pnlMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.splTop.Panel2.Controls.Add(this.splBottum);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // splBottum
            // 
            resources.ApplyResources(this.splBottum, "splBottum");
            this.splBottum.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splBottum.Name = "splBottum";
            // 
            // splBottum.Panel1
            // 
            this.splBottum.Panel1.Controls.Add(this.splMiddle);
            // 
            // splBottum.Panel2
            // 
            this.splBottum.Panel2.Controls.Add(this.btnSet);
            this.splBottum.TabStop = false;
            // 
            // splMiddle
            // 
            resources.ApplyResources(this.splMiddle, "splMiddle");
            this.splMiddle.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splMiddle.Name = "splMiddle";
            // 
            // splMiddle.Panel1
            // 
            this.splMiddle.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.splMiddle.Panel1.Controls.Add(this.tblBottum);
            this.splMiddle.Panel1.Controls.Add(this.tblTop);
            // 
            // splMiddle.Panel2
            // 
            this.splMiddle.Panel2.AllowDrop = true;
            this.splMiddle.Panel2.Controls.Add(this.pnlMap);
            this.splMiddle.TabStop = false;
            // 
            // tblBottum
            // 
            resources.ApplyResources(this.tblBottum, "tblBottum");
            this.tblBottum.Controls.Add(this.pnlSelectedMap, 0, 3);
            this.tblBottum.Controls.Add(this.lblSelectedCamera, 0, 0);
            this.tblBottum.Controls.Add(this.pnlSelectedCamera, 0, 1);
            this.tblBottum.Controls.Add(this.lblSelectedMap, 0, 2);
            this.tblBottum.Name = "tblBottum";
            // 
            // pnlSelectedMap
            // 
            this.pnlSelectedMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSelectedMap.Controls.Add(this.lblMapMaxCount);
            this.pnlSelectedMap.Controls.Add(this.lblMapSlash);
            this.pnlSelectedMap.Controls.Add(this.lblMapCount);
            this.pnlSelectedMap.Controls.Add(this.lblMapCountTitle);
            this.pnlSelectedMap.Controls.Add(this.lvwMapList);
            this.pnlSelectedMap.Controls.Add(this.label2);
            this.pnlSelectedMap.Controls.Add(this.label3);
            this.pnlSelectedMap.Controls.Add(this.label4);
            this.pnlSelectedMap.Controls.Add(this.label5);
            this.pnlSelectedMap.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlSelectedMap, "pnlSelectedMap");
            this.pnlSelectedMap.Name = "pnlSelectedMap";
            // 
            // lblMapMaxCount
            // 
            this.lblMapMaxCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblMapMaxCount, "lblMapMaxCount");
            this.lblMapMaxCount.ForeColor = System.Drawing.Color.Black;
            this.lblMapMaxCount.Name = "lblMapMaxCount";
            // 
            // lblMapSlash
            // 
            this.lblMapSlash.AutoEllipsis = true;
            resources.ApplyResources(this.lblMapSlash, "lblMapSlash");
            this.lblMapSlash.ForeColor = System.Drawing.Color.Black;
            this.lblMapSlash.Name = "lblMapSlash";
            // 
            // lblMapCount
            // 
            this.lblMapCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblMapCount, "lblMapCount");
            this.lblMapCount.ForeColor = System.Drawing.Color.Black;
            this.lblMapCount.Name = "lblMapCount";
            // 
            // lblMapCountTitle
            // 
            this.lblMapCountTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblMapCountTitle, "lblMapCountTitle");
            this.lblMapCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblMapCountTitle.Name = "lblMapCountTitle";
            // 
            // lvwMapList
            // 
            this.lvwMapList.AllowDrop = true;
            this.lvwMapList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwMapList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.lvwMapList, "lvwMapList");
            this.lvwMapList.MultiSelect = false;
            this.lvwMapList.Name = "lvwMapList";
            this.lvwMapList.UseCompatibleStateImageBehavior = false;
            this.lvwMapList.View = System.Windows.Forms.View.Details;
            this.lvwMapList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvwMapList_ItemDrag);
            this.lvwMapList.DragOver += new System.Windows.Forms.DragEventHandler(this.lvwMapList_DragOver);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // lblSelectedCamera
            // 
            this.lblSelectedCamera.AutoEllipsis = true;
            this.lblSelectedCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSelectedCamera, "lblSelectedCamera");
            this.lblSelectedCamera.ForeColor = System.Drawing.Color.White;
            this.lblSelectedCamera.Name = "lblSelectedCamera";
            // 
            // pnlSelectedCamera
            // 
            this.pnlSelectedCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSelectedCamera.Controls.Add(this.lblCameraMaxCount);
            this.pnlSelectedCamera.Controls.Add(this.lblCameraSlash);
            this.pnlSelectedCamera.Controls.Add(this.lblCameraCount);
            this.pnlSelectedCamera.Controls.Add(this.lblCameraCountTitle);
            this.pnlSelectedCamera.Controls.Add(this.tvwCameraList);
            this.pnlSelectedCamera.Controls.Add(this.lblCountUnit);
            this.pnlSelectedCamera.Controls.Add(this.lblMaximumCount);
            this.pnlSelectedCamera.Controls.Add(this.lblCount);
            this.pnlSelectedCamera.Controls.Add(this.lblCountTitle);
            resources.ApplyResources(this.pnlSelectedCamera, "pnlSelectedCamera");
            this.pnlSelectedCamera.Name = "pnlSelectedCamera";
            // 
            // lblCameraMaxCount
            // 
            this.lblCameraMaxCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblCameraMaxCount, "lblCameraMaxCount");
            this.lblCameraMaxCount.ForeColor = System.Drawing.Color.Black;
            this.lblCameraMaxCount.Name = "lblCameraMaxCount";
            // 
            // lblCameraSlash
            // 
            this.lblCameraSlash.AutoEllipsis = true;
            resources.ApplyResources(this.lblCameraSlash, "lblCameraSlash");
            this.lblCameraSlash.ForeColor = System.Drawing.Color.Black;
            this.lblCameraSlash.Name = "lblCameraSlash";
            // 
            // lblCameraCount
            // 
            this.lblCameraCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblCameraCount, "lblCameraCount");
            this.lblCameraCount.ForeColor = System.Drawing.Color.Black;
            this.lblCameraCount.Name = "lblCameraCount";
            // 
            // lblCameraCountTitle
            // 
            this.lblCameraCountTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblCameraCountTitle, "lblCameraCountTitle");
            this.lblCameraCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCameraCountTitle.Name = "lblCameraCountTitle";
            // 
            // tvwCameraList
            // 
            this.tvwCameraList.AllowDrop = true;
            resources.ApplyResources(this.tvwCameraList, "tvwCameraList");
            this.tvwCameraList.ImageList = this.imageListEquipmentTree;
            this.tvwCameraList.Name = "tvwCameraList";
            this.tvwCameraList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwCameraList_MouseDown);
            this.tvwCameraList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwCameraList_ItemDrag);
            this.tvwCameraList.DragOver += new System.Windows.Forms.DragEventHandler(this.tvwCameraList_DragOver);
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
            // lblCountUnit
            // 
            this.lblCountUnit.AutoEllipsis = true;
            resources.ApplyResources(this.lblCountUnit, "lblCountUnit");
            this.lblCountUnit.ForeColor = System.Drawing.Color.Black;
            this.lblCountUnit.Name = "lblCountUnit";
            // 
            // lblMaximumCount
            // 
            this.lblMaximumCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            // 
            // lblCount
            // 
            this.lblCount.AutoEllipsis = true;
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // lblCountTitle
            // 
            this.lblCountTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // lblSelectedMap
            // 
            this.lblSelectedMap.AutoEllipsis = true;
            this.lblSelectedMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSelectedMap, "lblSelectedMap");
            this.lblSelectedMap.ForeColor = System.Drawing.Color.White;
            this.lblSelectedMap.Name = "lblSelectedMap";
            // 
            // tblTop
            // 
            resources.ApplyResources(this.tblTop, "tblTop");
            this.tblTop.Controls.Add(this.lblMapFile, 0, 1);
            this.tblTop.Controls.Add(this.pnlMapName, 1, 0);
            this.tblTop.Controls.Add(this.lblMapName, 0, 0);
            this.tblTop.Controls.Add(this.pnlMapFile, 1, 1);
            this.tblTop.Name = "tblTop";
            // 
            // lblMapFile
            // 
            resources.ApplyResources(this.lblMapFile, "lblMapFile");
            this.lblMapFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblMapFile.ForeColor = System.Drawing.Color.White;
            this.lblMapFile.Name = "lblMapFile";
            // 
            // pnlMapName
            // 
            this.pnlMapName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlMapName.Controls.Add(this.txtMapName);
            resources.ApplyResources(this.pnlMapName, "pnlMapName");
            this.pnlMapName.Name = "pnlMapName";
            // 
            // txtMapName
            // 
            resources.ApplyResources(this.txtMapName, "txtMapName");
            this.txtMapName.Name = "txtMapName";
            // 
            // lblMapName
            // 
            this.lblMapName.AutoEllipsis = true;
            this.lblMapName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblMapName, "lblMapName");
            this.lblMapName.ForeColor = System.Drawing.Color.White;
            this.lblMapName.Name = "lblMapName";
            // 
            // pnlMapFile
            // 
            this.pnlMapFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlMapFile.Controls.Add(this.btnOpenMapFile);
            resources.ApplyResources(this.pnlMapFile, "pnlMapFile");
            this.pnlMapFile.Name = "pnlMapFile";
            // 
            // btnOpenMapFile
            // 
            this.btnOpenMapFile.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOpenMapFile, "btnOpenMapFile");
            this.btnOpenMapFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOpenMapFile.Name = "btnOpenMapFile";
            this.btnOpenMapFile.UseVisualStyleBackColor = false;
            this.btnOpenMapFile.Click += new System.EventHandler(this.btnOpenMapFile_Click);
            // 
            // pnlMap
            // 
            this.pnlMap.AllowDrop = true;
            resources.ApplyResources(this.pnlMap, "pnlMap");
            this.pnlMap.Controls.Add(this.lblComent);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnlMap_DragDrop);
            this.pnlMap.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnlMap_DragEnter);
            this.pnlMap.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.pnlMap_ControlRemoved);
            // 
            // lblComent
            // 
            resources.ApplyResources(this.lblComent, "lblComent");
            this.lblComent.ForeColor = System.Drawing.Color.White;
            this.lblComent.Name = "lblComent";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // openDialog
            // 
            this.openDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openDialog_FileOk);
            // 
            // MiddleItemMonitorMapRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemMonitorMapRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemMonitorMapRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.splBottum.Panel1.ResumeLayout(false);
            this.splBottum.Panel2.ResumeLayout(false);
            this.splBottum.ResumeLayout(false);
            this.splMiddle.Panel1.ResumeLayout(false);
            this.splMiddle.Panel2.ResumeLayout(false);
            this.splMiddle.ResumeLayout(false);
            this.tblBottum.ResumeLayout(false);
            this.pnlSelectedMap.ResumeLayout(false);
            this.pnlSelectedCamera.ResumeLayout(false);
            this.tblTop.ResumeLayout(false);
            this.tblTop.PerformLayout();
            this.pnlMapName.ResumeLayout(false);
            this.pnlMapName.PerformLayout();
            this.pnlMapFile.ResumeLayout(false);
            this.pnlMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMapName;
        private System.Windows.Forms.Label lblMapFile;
        private System.Windows.Forms.SplitContainer splBottum;
        private System.Windows.Forms.SplitContainer splMiddle;
        private System.Windows.Forms.TableLayoutPanel tblTop;
        private System.Windows.Forms.Panel pnlMapName;
        private System.Windows.Forms.Panel pnlMapFile;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblBottum;
        private System.Windows.Forms.Label lblSelectedCamera;
        private System.Windows.Forms.Panel pnlSelectedCamera;
        private System.Windows.Forms.TextBox txtMapName;
        private System.Windows.Forms.Button btnOpenMapFile;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblMaximumCount;
        private System.Windows.Forms.Label lblCountUnit;
        private System.Windows.Forms.Panel pnlSelectedMap;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblSelectedMap;
        private System.Windows.Forms.TreeView tvwCameraList;
        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.Label lblComent;
        private System.Windows.Forms.ListView lvwMapList;
        private System.Windows.Forms.Label lblCameraCount;
        private System.Windows.Forms.Label lblCameraCountTitle;
        private System.Windows.Forms.Label lblMapCount;
        private System.Windows.Forms.Label lblMapCountTitle;
        private System.Windows.Forms.ImageList imageListEquipmentTree;
        private System.Windows.Forms.OpenFileDialog openDialog;
        private System.Windows.Forms.Label lblCameraMaxCount;
        private System.Windows.Forms.Label lblCameraSlash;
        private System.Windows.Forms.Label lblMapSlash;
        private System.Windows.Forms.Label lblMapMaxCount;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}

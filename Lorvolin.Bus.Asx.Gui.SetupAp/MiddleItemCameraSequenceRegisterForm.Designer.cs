namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	partial class MiddleItemCameraSequenceRegisterForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCameraSequenceRegisterForm));
			this.splTop = new System.Windows.Forms.SplitContainer();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.tblSequenceName = new System.Windows.Forms.TableLayoutPanel();
			this.lblSequenceName = new System.Windows.Forms.Label();
			this.pnlSequenceName = new System.Windows.Forms.Panel();
			this.txtSequenceName = new System.Windows.Forms.TextBox();
			this.tblScreenCount = new System.Windows.Forms.TableLayoutPanel();
			this.lblScreenCount = new System.Windows.Forms.Label();
			this.pnlScreenCount = new System.Windows.Forms.Panel();
			this.cboScreenCount = new System.Windows.Forms.ComboBox();
			this.tblGroup = new System.Windows.Forms.TableLayoutPanel();
			this.lblGroup = new System.Windows.Forms.Label();
			this.pnlGroup = new System.Windows.Forms.Panel();
			this.lblGroupList = new System.Windows.Forms.Label();
			this.lvwGroupList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lblSequenceGroupList = new System.Windows.Forms.Label();
			this.lvwSequenceGroupList = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.splTop.SuspendLayout();
			this.splTop.Panel1.SuspendLayout();
			this.splTop.Panel2.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.tblSequenceName.SuspendLayout();
			this.pnlSequenceName.SuspendLayout();
			this.tblScreenCount.SuspendLayout();
			this.pnlScreenCount.SuspendLayout();
			this.tblGroup.SuspendLayout();
			this.pnlGroup.SuspendLayout();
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
			this.pnlMain.Controls.Add(this.tblSequenceName);
			this.pnlMain.Controls.Add(this.tblScreenCount);
			this.pnlMain.Controls.Add(this.tblGroup);
			this.pnlMain.Controls.Add(this.btnSet);
			this.pnlMain.Controls.Add(this.btnCancel);
			this.pnlMain.Name = "pnlMain";
			// 
			// tblSequenceName
			// 
			resources.ApplyResources(this.tblSequenceName, "tblSequenceName");
			this.tblSequenceName.Controls.Add(this.lblSequenceName, 0, 0);
			this.tblSequenceName.Controls.Add(this.pnlSequenceName, 1, 0);
			this.tblSequenceName.Name = "tblSequenceName";
			// 
			// lblSequenceName
			// 
			resources.ApplyResources(this.lblSequenceName, "lblSequenceName");
			this.lblSequenceName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblSequenceName.ForeColor = System.Drawing.Color.White;
			this.lblSequenceName.Name = "lblSequenceName";
			// 
			// pnlSequenceName
			// 
			resources.ApplyResources(this.pnlSequenceName, "pnlSequenceName");
			this.pnlSequenceName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlSequenceName.Controls.Add(this.txtSequenceName);
			this.pnlSequenceName.Name = "pnlSequenceName";
			// 
			// txtSequenceName
			// 
			resources.ApplyResources(this.txtSequenceName, "txtSequenceName");
			this.txtSequenceName.MaxLength = 16;
			this.txtSequenceName.Name = "txtSequenceName";
			// 
			// tblScreenCount
			// 
			resources.ApplyResources(this.tblScreenCount, "tblScreenCount");
			this.tblScreenCount.Controls.Add(this.lblScreenCount, 0, 0);
			this.tblScreenCount.Controls.Add(this.pnlScreenCount, 1, 0);
			this.tblScreenCount.Name = "tblScreenCount";
			// 
			// lblScreenCount
			// 
			resources.ApplyResources(this.lblScreenCount, "lblScreenCount");
			this.lblScreenCount.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblScreenCount.ForeColor = System.Drawing.Color.White;
			this.lblScreenCount.Name = "lblScreenCount";
			// 
			// pnlScreenCount
			// 
			resources.ApplyResources(this.pnlScreenCount, "pnlScreenCount");
			this.pnlScreenCount.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlScreenCount.Controls.Add(this.cboScreenCount);
			this.pnlScreenCount.Name = "pnlScreenCount";
			// 
			// cboScreenCount
			// 
			resources.ApplyResources(this.cboScreenCount, "cboScreenCount");
			this.cboScreenCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboScreenCount.Items.AddRange(new object[] {
			resources.GetString("cboScreenCount.Items"),
			resources.GetString("cboScreenCount.Items1"),
			resources.GetString("cboScreenCount.Items2"),
			resources.GetString("cboScreenCount.Items3")});
			this.cboScreenCount.SelectedIndexChanged += new System.EventHandler(this.cboScreenCount_SelectedIndexChanged);
			this.cboScreenCount.Name = "cboScreenCount";
			// 
			// tblGroup
			// 
			resources.ApplyResources(this.tblGroup, "tblGroup");
			this.tblGroup.Controls.Add(this.lblGroup, 0, 0);
			this.tblGroup.Controls.Add(this.pnlGroup, 1, 0);
			this.tblGroup.Name = "tblGroup";
			// 
			// lblGroup
			// 
			resources.ApplyResources(this.lblGroup, "lblGroup");
			this.lblGroup.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblGroup.ForeColor = System.Drawing.Color.White;
			this.lblGroup.Name = "lblGroup";
			// 
			// pnlGroup
			// 
			resources.ApplyResources(this.pnlGroup, "pnlGroup");
			this.pnlGroup.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlGroup.Controls.Add(this.lblGroupList);
			this.pnlGroup.Controls.Add(this.lvwGroupList);
			this.pnlGroup.Controls.Add(this.btnAdd);
			this.pnlGroup.Controls.Add(this.btnRemove);
			this.pnlGroup.Controls.Add(this.lblSequenceGroupList);
			this.pnlGroup.Controls.Add(this.lvwSequenceGroupList);
			this.pnlGroup.Controls.Add(this.btnUp);
			this.pnlGroup.Controls.Add(this.btnDown);
			this.pnlGroup.Name = "pnlGroup";
			// 
			// lblGroupList
			// 
			resources.ApplyResources(this.lblGroupList, "lblGroupList");
			this.lblGroupList.ForeColor = System.Drawing.Color.Black;
			this.lblGroupList.Name = "lblGroupList";
			// 
			// lvwGroupList
			// 
			resources.ApplyResources(this.lvwGroupList, "lvwGroupList");
			this.lvwGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.lvwGroupList.FullRowSelect = true;
			this.lvwGroupList.HideSelection = false;
			this.lvwGroupList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwGroupList.UseCompatibleStateImageBehavior = false;
			this.lvwGroupList.View = System.Windows.Forms.View.Details;
			this.lvwGroupList.SelectedIndexChanged += new System.EventHandler(this.lvwList_SelectedIndexChanged);
			this.lvwGroupList.Name = "lvwGroupList";
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			this.columnHeader1.Name = "columnHeader1";
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			this.btnAdd.Name = "btnAdd";
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.BackColor = System.Drawing.SystemColors.Control;
			this.btnRemove.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRemove.UseVisualStyleBackColor = false;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			this.btnRemove.Name = "btnRemove";
			// 
			// lblSequenceGroupList
			// 
			resources.ApplyResources(this.lblSequenceGroupList, "lblSequenceGroupList");
			this.lblSequenceGroupList.ForeColor = System.Drawing.Color.Black;
			this.lblSequenceGroupList.Name = "lblSequenceGroupList";
			// 
			// lvwSequenceGroupList
			// 
			resources.ApplyResources(this.lvwSequenceGroupList, "lvwSequenceGroupList");
			this.lvwSequenceGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader2});
			this.lvwSequenceGroupList.FullRowSelect = true;
			this.lvwSequenceGroupList.HideSelection = false;
			this.lvwSequenceGroupList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvwSequenceGroupList.UseCompatibleStateImageBehavior = false;
			this.lvwSequenceGroupList.View = System.Windows.Forms.View.Details;
			this.lvwSequenceGroupList.SelectedIndexChanged += new System.EventHandler(this.lvwList_SelectedIndexChanged);
			this.lvwSequenceGroupList.Name = "lvwSequenceGroupList";
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			this.columnHeader2.Name = "columnHeader2";
			// 
			// btnUp
			// 
			resources.ApplyResources(this.btnUp, "btnUp");
			this.btnUp.BackColor = System.Drawing.SystemColors.Control;
			this.btnUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUp.UseVisualStyleBackColor = false;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			this.btnUp.Name = "btnUp";
			// 
			// btnDown
			// 
			resources.ApplyResources(this.btnDown, "btnDown");
			this.btnDown.BackColor = System.Drawing.SystemColors.Control;
			this.btnDown.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDown.UseVisualStyleBackColor = false;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			this.btnDown.Name = "btnDown";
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
			// MiddleItemCameraSequenceRegisterForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.MiddleItemCameraSequenceRegisterForm_Load);
			this.Controls.Add(this.splTop);
			this.Name = "MiddleItemCameraSequenceRegisterForm";
			this.pnlGroup.ResumeLayout(false);
			this.tblGroup.ResumeLayout(false);
			this.pnlScreenCount.ResumeLayout(false);
			this.tblScreenCount.ResumeLayout(false);
			this.pnlSequenceName.ResumeLayout(false);
			this.tblSequenceName.ResumeLayout(false);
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
		private System.Windows.Forms.TableLayoutPanel tblSequenceName;
		private System.Windows.Forms.Label lblSequenceName;
		private System.Windows.Forms.Panel pnlSequenceName;
		private System.Windows.Forms.TextBox txtSequenceName;
		private System.Windows.Forms.TableLayoutPanel tblScreenCount;
		private System.Windows.Forms.Label lblScreenCount;
		private System.Windows.Forms.Panel pnlScreenCount;
		private System.Windows.Forms.ComboBox cboScreenCount;
		private System.Windows.Forms.TableLayoutPanel tblGroup;
		private System.Windows.Forms.Label lblGroup;
		private System.Windows.Forms.Panel pnlGroup;
		private System.Windows.Forms.Label lblGroupList;
		private System.Windows.Forms.ListView lvwGroupList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label lblSequenceGroupList;
		private System.Windows.Forms.ListView lvwSequenceGroupList;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnCancel;
	}
}

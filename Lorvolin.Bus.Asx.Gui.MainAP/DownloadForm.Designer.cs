using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Generating Means DownloadFormDesigner.
	/// </summary>
	public partial class DownloadForm : Form
	{
		/// <summary>
		/// FormDesignerGenerating
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Instructorary coding in active state of Designer
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Gui.MainAP.DownloadForm));
			this.lblDownloadFileName = new System.Windows.Forms.Label();
			this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
			this.lvwDownloadList = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.btnDownloadCancel = new System.Windows.Forms.Button();
			this.lbldispDownloadCount = new System.Windows.Forms.Label();
			this.DownloadProgressTimer = new System.Windows.Forms.Timer(this.components);
			this.btnDownloadOK = new System.Windows.Forms.Button();
			this.lblMaxFile = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblDownloadFileName
			// 
			this.lblDownloadFileName.AccessibleDescription = null;
			this.lblDownloadFileName.AccessibleName = null;
			resources.ApplyResources(this.lblDownloadFileName, "lblDownloadFileName");
			this.lblDownloadFileName.ForeColor = System.Drawing.Color.White;
			this.lblDownloadFileName.Name = "lblDownloadFileName";
			// 
			// DownloadProgressBar
			// 
			this.DownloadProgressBar.AccessibleDescription = null;
			this.DownloadProgressBar.AccessibleName = null;
			resources.ApplyResources(this.DownloadProgressBar, "DownloadProgressBar");
			this.DownloadProgressBar.BackgroundImage = null;
			this.DownloadProgressBar.Font = null;
			this.DownloadProgressBar.Name = "DownloadProgressBar";
			// 
			// lvwDownloadList
			// 
			this.lvwDownloadList.AccessibleDescription = null;
			this.lvwDownloadList.AccessibleName = null;
			resources.ApplyResources(this.lvwDownloadList, "lvwDownloadList");
			this.lvwDownloadList.BackgroundImage = null;
			this.lvwDownloadList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lvwDownloadList.Name = "lvwDownloadList";
			this.lvwDownloadList.UseCompatibleStateImageBehavior = false;
			this.lvwDownloadList.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// btnDownloadCancel
			// 
			this.btnDownloadCancel.AccessibleDescription = null;
			this.btnDownloadCancel.AccessibleName = null;
			resources.ApplyResources(this.btnDownloadCancel, "btnDownloadCancel");
			this.btnDownloadCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnDownloadCancel.BackgroundImage = null;
			this.btnDownloadCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDownloadCancel.Name = "btnDownloadCancel";
			this.btnDownloadCancel.UseVisualStyleBackColor = false;
			this.btnDownloadCancel.Click += new System.EventHandler(this.btnDownloadCancel_Click);
			// 
			// lbldispDownloadCount
			// 
			this.lbldispDownloadCount.AccessibleDescription = null;
			this.lbldispDownloadCount.AccessibleName = null;
			resources.ApplyResources(this.lbldispDownloadCount, "lbldispDownloadCount");
			this.lbldispDownloadCount.ForeColor = System.Drawing.Color.White;
			this.lbldispDownloadCount.Name = "lbldispDownloadCount";
			// 
			// DownloadProgressTimer
			// 
			this.DownloadProgressTimer.Interval = 1000;
			this.DownloadProgressTimer.Tick += new System.EventHandler(this.DownloadProgressTimer_Tick);
			// 
			// btnDownloadOK
			// 
			this.btnDownloadOK.AccessibleDescription = null;
			this.btnDownloadOK.AccessibleName = null;
			resources.ApplyResources(this.btnDownloadOK, "btnDownloadOK");
			this.btnDownloadOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnDownloadOK.BackgroundImage = null;
			this.btnDownloadOK.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDownloadOK.Name = "btnDownloadOK";
			this.btnDownloadOK.UseVisualStyleBackColor = false;
			this.btnDownloadOK.Click += new System.EventHandler(this.btnDownloadOK_Click);
			// 
			// lblMaxFile
			// 
			this.lblMaxFile.AccessibleDescription = null;
			this.lblMaxFile.AccessibleName = null;
			resources.ApplyResources(this.lblMaxFile, "lblMaxFile");
			this.lblMaxFile.ForeColor = System.Drawing.Color.White;
			this.lblMaxFile.Name = "lblMaxFile";
			// 
			// DownloadForm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.BackgroundImage = null;
			this.Controls.Add(this.lblMaxFile);
			this.Controls.Add(this.btnDownloadOK);
			this.Controls.Add(this.lbldispDownloadCount);
			this.Controls.Add(this.btnDownloadCancel);
			this.Controls.Add(this.lvwDownloadList);
			this.Controls.Add(this.DownloadProgressBar);
			this.Controls.Add(this.lblDownloadFileName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "DownloadForm";
			this.Shown += new System.EventHandler(this.DownloadForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblDownloadFileName;
		private System.Windows.Forms.ProgressBar DownloadProgressBar;
		private System.Windows.Forms.ListView lvwDownloadList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button btnDownloadCancel;
		private System.Windows.Forms.Label lbldispDownloadCount;
		private System.Windows.Forms.Timer DownloadProgressTimer;
		private System.Windows.Forms.Button btnDownloadOK;
		private System.Windows.Forms.Label lblMaxFile;
	}
}

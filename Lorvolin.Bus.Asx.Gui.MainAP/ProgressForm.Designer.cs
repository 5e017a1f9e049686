using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// This is Generating Means ProgressFormDesigner.
	/// </summary>
	public partial class ProgressForm : Form
	{

		/// <summary>
		/// Generating Means FormDesignerGenerating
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Gui.MainAP.ProgressForm));
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblSearching = new System.Windows.Forms.Label();
			this.lblSearchCount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// progressBar
			//
			this.progressBar.AccessibleDescription = null;
			this.progressBar.AccessibleName = null;
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.BackColor = System.Drawing.Color.White;
			this.progressBar.BackgroundImage = null;
			this.progressBar.Font = null;
			this.progressBar.ForeColor = System.Drawing.Color.Lime;
			this.progressBar.Name = "progressBar";
			//
			// btnCancel
			//
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblSearching
			// 
			this.lblSearching.AccessibleDescription = null;
			this.lblSearching.AccessibleName = null;
			resources.ApplyResources(this.lblSearching, "lblSearching");
			this.lblSearching.ForeColor = System.Drawing.Color.White;
			this.lblSearching.Name = "lblSearching";
			// 
			// lblSearchCount
			// 
			this.lblSearchCount.AccessibleDescription = null;
			this.lblSearchCount.AccessibleName = null;
			resources.ApplyResources(this.lblSearchCount, "lblSearchCount");
			this.lblSearchCount.ForeColor = System.Drawing.Color.White;
			this.lblSearchCount.Name = "lblSearchCount";
			// 
			// ProgressForm
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor =System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
			this.BackgroundImage = null;
			this.Controls.Add(this.lblSearchCount);
			this.Controls.Add(this.lblSearching);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressForm_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblSearching;
		private System.Windows.Forms.Label lblSearchCount;

		#region IWorkProgressIndicationDialog member

		public event EventHandler WorkCanceled;

		/// <summary>
		/// This is the realization of IWorkProgressIndicationDialog.
		/// </summary>
		DialogResult IWorkProgressIndicationDialog.ShowDialog()
		{
			return this.ShowDialog();
		}

		/// <summary>
		/// This is the realization of IWorkProgressIndicationDialog.
		/// </summary>
		DialogResult IWorkProgressIndicationDialog.DialogResult
		{
			get	{ return this.DialogResult; }
			set { this.DialogResult = value; }
		}

		/// <summary>
		/// This is the realization of IWorkProgressIndicationDialog.
		/// </summary>
		event EventHandler IWorkProgressIndicationDialog.Shown
		{
			add    { this.Shown += value; }
			remove { this.Shown -= value; }
		}

		/// <summary>
		/// This is the realization of IWorkProgressIndicationDialog.
		/// </summary>
		event System.ComponentModel.CancelEventHandler IWorkProgressIndicationDialog.Closing
		{
			add { this.Closing += value; }
			remove { this.Closing -= value; }
		}
		#endregion
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// A screen that displays the search status
	/// </summary>
	public partial class ProgressForm : Form, IWorkProgressIndicationDialog
	{
		/// <summary>
		/// Specify supported design （Blue,Silver）
		/// </summary>
		private void ChageDesigner()
		{
			switch(SettingData.Instance.Design)
			{
				case SettingData.DesignType.Blue:
					break;
				case SettingData.DesignType.Silver:
					this.BackColor = Color.FromArgb(unchecked((int)0xFF5F5F5F));
					// Silver also recolours the bar so that it matches the form.
					this.progressBar.BackColor = Color.FromArgb(unchecked((int)0xFF5F5F5F));
					break;
				default:
					break;
			}
		}


		#region Initialize

		/// <summary>
		/// ProgressForm constructor
		/// </summary>
		public ProgressForm()
		{
			InitializeComponent();
			
			ChageDesigner();

			// Focus to the cancel button
			btnCancel.Focus();

			// Set Esc and Enter
			this.CancelButton = this.btnCancel;
			// Enter and Esc both press Cancel, so neither key can do anything else on this form.
			this.AcceptButton = this.btnCancel;
		}

		/// <summary>
		/// Event handler for cancel button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Disabled so the user cannot cancel twice. The wait cursor stays until FormClosed
			// resets it.
			this.btnCancel.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			WorkCanceled(this, e);
		}

		#endregion

		#region Public Method

		/// <summary>
		/// Progress bar control
		/// </summary>
		/// <param name="percentProgress">Value of the progress bar</param>
		/// <param name="progressParameters">The first element is shown as the number of found files</param>
		public void ReportProgress(int percentProgress, params object[] progressParameters)
		{
			if (progressParameters != null)
			{
				// percentProgress must lie between the bar's Minimum and Maximum, and
				// progressParameters needs at least one element. Nothing changes when no array is
				// passed.
				this.progressBar.Value = percentProgress;
				this.lblSearchCount.Text = progressParameters[0].ToString();
			}
		}


		#endregion

		#region  event handler

		private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
		}

		private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		#endregion
	}
}

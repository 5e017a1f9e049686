using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Resources;
using System.Drawing;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Screen to display status during FTP-download
	/// </summary>
	public partial class DownloadForm : Form
	{
		#region Constant & FieldDefinition
		private const string COMMAND_TYPE_DOWNLOAD = "Download";
		private const string ICON_TYPE = "IconType";
		private const string RT416 = "RT416";
		private int _suitabilityCounter;
		private Collection<String> _downloadFileList = null;
		private int _equipmentId;
		private String _equipmentName;
		private Boolean _flagClosing = false;
		private DownloadStatus _downloadStatus;
		private IFtpDownload _downLoadComponent;
		#endregion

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
					// Silver replaces the designer background colour; Blue keeps the colour set in
					// InitializeComponent.
					this.BackColor = Color.FromArgb(unchecked((int)0xFF5F5F5F));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Whether the download has ended (OK button is shown)
		/// </summary>
		public bool FlagdownloadEnd
		{
			// True only after DownloadFinalEvent, the one place that makes the OK button visible.
			get { return this.btnDownloadOK.Visible; }
		}

		private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(DownloadForm).Assembly);

		/// <summary>
		/// DownloadForm constructor
		/// </summary>
		/// <param name="downloadFileList">Files to download</param>
		/// <param name="equipmentId">Equipment to download from</param>
		public DownloadForm(Collection<String> downloadFileList, int equipmentId)
		{
			// The UI culture is set before InitializeComponent so the resource manager loads the
			// texts and layout for the configured culture.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
			InitializeComponent();
			ChageDesigner();

			_downloadFileList = downloadFileList;
			_equipmentId = equipmentId;
			// The icon type decides the layout below. For RT416 the file name and count stay empty
			// until the first download event fills them.
			_equipmentName = EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null);

			if (RT416 != _equipmentName)
			{
				// On this path the list must hold at least one entry.
				lblDownloadFileName.Text = downloadFileList[0];
				lbldispDownloadCount.Text = "0/" + downloadFileList.Count.ToString(CultureInfo.CurrentCulture);
				lblMaxFile.Visible = false;
				this.Height = 368;
			}
			else
			{
				lblDownloadFileName.Text = String.Empty;
				lbldispDownloadCount.Text = String.Empty;
				lblMaxFile.Visible = true;
			}

			btnDownloadCancel.Focus();

			// Get the download component of the equipment
			CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_DOWNLOAD, null);
			// If the command query does not succeed, the download component stays null.
			if (commandInfo.CommandStatus == CommandStatus.Success)
			{
				_downLoadComponent = (IFtpDownload)commandInfo.Command;
			}
		}

		#region Event Handler
		/// <summary>
		/// Event for updating progress status at every second
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DownloadProgressTimer_Tick(object sender,EventArgs e)
		{
			// The bar shows only that work is going on, not real progress. With Maximum 50 and a
			// 1000 ms interval, the value climbs from 0 to 50 and then restarts at 0, so each
			// sweep takes about 51 seconds.
			this.DownloadProgressBar.Value = _suitabilityCounter;
			_suitabilityCounter++;

			if(this.DownloadProgressBar.Value == this.DownloadProgressBar.Maximum)
			{
				_suitabilityCounter = 0;
				this.DownloadProgressBar.Value =_suitabilityCounter;
			}
		}

		private void DownloadForm_Shown(object sender, EventArgs e)
		{
			// If a file error was reported before the form appeared, the moving bar is not
			// started.
			if(_downloadStatus != DownloadStatus.FileError)
			{
				this.DownloadProgressTimer.Enabled = true;
			}
			this.DownloadProgressBar.Maximum = 50;
			this.DownloadProgressBar.Minimum = 0;
		}

		/// <summary>
		/// Event for clicking OK button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDownloadOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Event for clicking Cancel button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDownloadCancel_Click(object sender, EventArgs e)
		{
			// A confirmation dialog for download whether to stop is displayed
			DialogResult result = MessageBox.Show(
				this._mainRM.GetString("DL_MSG_CANCEL"),
				this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2);

			if (result == DialogResult.OK)
			{
				//Set status,component to stop downloading
				if (_downLoadComponent != null)
				{
					_downLoadComponent.StopDownloadFiles();
				}
				// Records that the user has already confirmed, so FormClosing does not ask a
				// second time.
				_flagClosing =true;
				Close();
			}
		}

		/// <summary>
		/// Event for progressing download process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void DownloadEvent(Object sender, DownloadEventArgs e)
		{
			// No row has been added yet, so this is the first result. The total shown comes from
			// the event, not from the list passed to the constructor.
			if(lvwDownloadList.Items.Count == 0)
			{
			   	lbldispDownloadCount.Text= "0/"+ e.FileMax;
			   	if(e.FileMax>=5000)
		       	{
				   	lblMaxFile.Text= this._mainRM.GetString("DL_ETC_TEXT_MAXFILE");
				}
			}

			// Store status that Download progressed
			this._downloadStatus = e.ResultDownloadFilesStatus;

			String[] lvwitem = new String[2];
			switch (e.ResultDownloadFilesStatus)
			{
				// Only the current file name changes here; a row is added once the file has a
				// result.
				case DownloadStatus.Downloading:
					// Change status and display label of StatusBar to current status
					lblDownloadFileName.Text = e.ResultDownloadFilesName;
				break;

				case DownloadStatus.CrcNg:
					// Change label for CRC-Error
					lvwitem[0] = e.ResultDownloadFilesName;
					lvwitem[1] =this._mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
					lvwDownloadList.Items.Add(new ListViewItem(lvwitem));
					// The count is the rows shown over the total, so 3 rows out of 10 files gives
					// "3/10".
					this.lbldispDownloadCount.Text= lvwDownloadList.Items.Count + "/" + e.FileMax;
					break;

				case DownloadStatus.DownloadOk:
				case DownloadStatus.BackupOk:
					// Change label for COMPLETED
					lvwitem[0] = e.ResultDownloadFilesName;
					lvwitem[1] =this._mainRM.GetString("MF_ETC_DOWNLOADSTATUS_OK");
					lvwDownloadList.Items.Add(new ListViewItem(lvwitem));
					this.lbldispDownloadCount.Text= lvwDownloadList.Items.Count + "/" + e.FileMax;
					break;

				case DownloadStatus.NoData:
					// Change label for NO-DATA
					lvwitem[0] = e.ResultDownloadFilesName;
					lvwitem[1] = this._mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
					lvwDownloadList.Items.Add(new ListViewItem(lvwitem));
					this.lbldispDownloadCount.Text= lvwDownloadList.Items.Count + "/" + e.FileMax;
					break;

				case DownloadStatus.FileError:
					// Change label for OTHER ERROR
					lblDownloadFileName.Text = e.ResultDownloadFilesName;
					lvwitem[0] = e.ResultDownloadFilesName;
					lvwitem[1] = this._mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
					lvwDownloadList.Items.Add(new ListViewItem(lvwitem));
					this.lbldispDownloadCount.Text = "0/"+ e.FileMax;
					break;

				case DownloadStatus.DataEnd:
					// Change label for Data-END
					lblDownloadFileName.Text = e.ResultDownloadFilesName;
					lvwitem[0] = e.ResultDownloadFilesName;
					lvwitem[1] = this._mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
					lvwDownloadList.Items.Add(new ListViewItem(lvwitem));
					this.lbldispDownloadCount.Text= "0/" + e.FileMax;
					break;
			}
		}

		/// <summary>
		/// Event occurred when download is completed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void DownloadFinalEvent(Object sender, DownloadFinalEventArgs e)
		{
			// Filling the bar and stopping the timer end the sweep. Swapping Cancel for OK makes
			// FlagdownloadEnd return true.
			this.DownloadProgressBar.Value = this.DownloadProgressBar.Maximum;
			this.DownloadProgressTimer.Enabled = false;
			this.btnDownloadCancel.Visible = false;
			this.btnDownloadOK.Visible = true;

			// The event arguments may be null; in that case only the bar and buttons change.
			if (e != null)
			{
				if (e.ViewerCopyResult == ViewerCopyResult.FileCopyError)
				{
					MessageBox.Show(this._mainRM.GetString("DL_MSG_VIEWER_COPY"),
									this._mainRM.GetString("DL_MSG_TITLE"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Exclamation,
									MessageBoxDefaultButton.Button1,0);
				}
			}
		}

		private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When the form does not have focus, another form is displayed, so the download is
			// stopped without asking.
			if (this.ContainsFocus)
			{
				// Display confirmation dialog when stop button is present.
				if (this.btnDownloadCancel.Visible && !_flagClosing)
				{
					// A visible Cancel button means the download is still running. _flagClosing is
					// set once the Cancel button has been confirmed, so the question is not asked
					// twice.
					DialogResult dr = MessageBox.Show(
							   this._mainRM.GetString("DL_MSG_CANCEL"),
							   this._mainRM.GetString("DL_MSG_TITLE"),
							   MessageBoxButtons.OKCancel,
							   MessageBoxIcon.Asterisk,
							   MessageBoxDefaultButton.Button1,0);
					// Choosing Cancel keeps the form open and lets the download go on.
					e.Cancel = (dr == DialogResult.Cancel);
					if (!e.Cancel && _downLoadComponent != null)
					{
						//Set status,component to stop downloading
						_downLoadComponent.StopDownloadFiles();
					}
				}
			}
			else
			{
				//Set to be in canceled state when other form displayed
				if (_downLoadComponent != null)
				{
					_downLoadComponent.StopDownloadFiles();
				}
			}
			//release event
			if (!e.Cancel && _downLoadComponent != null)
			{
				_downLoadComponent.DownloadEvent -= new EventHandler<DownloadEventArgs>(this.DownloadEvent);
				_downLoadComponent.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(this.DownloadFinalEvent);
			}
		}

		#endregion
	}
}

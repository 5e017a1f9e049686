/*
 * Drives the search-result context menu and the download panel of the main form. The menu offers
 * group playback for groups that hold a selected camera, and it offers downloading. The panel
 * builds an equipment and camera tree, and user check clicks keep one equipment checked.
 * picDownloadStart_MouseClick reads the checked cameras and the picker times, validates the
 * options and a span of at most one day, asks for a folder and passes the file list to
 * StartFtpDownload. The shared _flgDownloadForm flag is set when a DownloadForm is shown; while it
 * is set, CheckDownloadCondition and the context menu keep the download controls disabled.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs before the search-result context menu shows. With rows selected, Download is
        /// enabled unless a download window is open, and Group Play is enabled and filled with
        /// matching groups only for VMD searches or event searches that include SD. With nothing
        /// selected, both items are disabled.
        /// </summary>
        private void cmnSearchResult_Opening(object sender, CancelEventArgs e)
        {
            // Forces the menu to open; a null argument is tolerated, so calls without event data
            // still reach the enabling logic below.
            if (e != null)
                e.Cancel = false;
            
            if (this.lvwSearchResult.SelectedItems.Count != 0)
            {
                // Group playback is offered for VMD searches, or for event searches whose SD
                // backup condition covers SD, either SD only or both HDD and SD.
                if ((_searchForm.SearchInfo.searchType == SearchForm.KindOfSearch.Vmd) ||
                    (_searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.ExistInBothHddAndSd) ||
                    (_searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.ExistInSd))
                {
                    cmnSearchResultGroupPlay.Enabled = true;

                    // While a DownloadForm is open (_flgDownloadForm is set by StartFtpDownload),
                    // a second download cannot be started from this menu.
                    if (_flgDownloadForm)
                        cmnSearchResultDownload.Enabled = false;
                    else
                        cmnSearchResultDownload.Enabled = true;
                    
                    // Cleared first so that idx, counted from zero below, matches the position of
                    // each item added in this pass.
                    cmnSearchResultGroupPlay.DropDownItems.Clear();

                    bool flgSuccess = false;
                    int idx = 0;
                    // Every selected row is matched against every camera id of every group, and a
                    // group is added once per match. A group holding two selected cameras, or the
                    // same camera id twice, therefore appears twice.
                    foreach (ListViewItem item in lvwSearchResult.SelectedItems)
                    {
                        if (item.Tag != null)
                        {
                            SearchResultItem sri = (SearchResultItem)item.Tag;
                            foreach (ListViewItem guItem in lvwGroup.Items)
                            {
                                GroupListItem glItem = (GroupListItem)guItem;
                                foreach (int Id in glItem.CameraId)
                                {
                                    if (Id == sri.CameraId)
                                    {
                                        // Doubling each ampersand stops the ToolStrip from
                                        // treating it as a mnemonic marker, so a group named "A&B"
                                        // shows the ampersand literally.
                                        cmnSearchResultGroupPlay.DropDownItems.Add(glItem.Text.Replace("&", "&&"));
                                        // The group itself is kept in Tag;
                                        // cmnSearchResultGroupPlay_DropDownItemClicked casts it
                                        // back to build the playback layout.
                                        cmnSearchResultGroupPlay.DropDownItems[idx].Tag = glItem;

                                        // The icon follows the group's screen layout: images 0 to
                                        // 3 for the 1, 4, 9 and 16 screen layouts. Any other count
                                        // leaves the item without an image.
                                        switch (glItem.ScreenCount)
                                        {
                                            case (int)CameraListParam.ScreenCount.ONESCREEN:
                                                cmnSearchResultGroupPlay.DropDownItems[idx].Image = this.imageListGroupList.Images[0];
                                                break;
                                            case (int)CameraListParam.ScreenCount.FOURSCREEN:
                                                cmnSearchResultGroupPlay.DropDownItems[idx].Image = this.imageListGroupList.Images[1];
                                                break;
                                            case (int)CameraListParam.ScreenCount.NINESCREEN:
                                                cmnSearchResultGroupPlay.DropDownItems[idx].Image = this.imageListGroupList.Images[2];
                                                break;
                                            case (int)CameraListParam.ScreenCount.SIXTEEN:
                                                cmnSearchResultGroupPlay.DropDownItems[idx].Image = this.imageListGroupList.Images[3];
                                                break;
                                        }

                                        flgSuccess = true;
                                        idx += 1;
                                    }
                                }
                            }
                        }
                    }
                    // When no group contains any selected camera, one disabled placeholder text is
                    // added so the submenu is not empty.
                    if (!flgSuccess)
                    {
                        cmnSearchResultGroupPlay.DropDownItems.Add(this._mainRM.GetString("MF_SEARCHRESULT_GROUP_NOTHING"));
                        cmnSearchResultGroupPlay.DropDownItems[0].Enabled = false;
                    }
                }
                else
                {
                    // Other search kinds cannot group-play, but Download follows the same
                    // open-window rule as above.
                    cmnSearchResultGroupPlay.Enabled = false;
                
                    if (_flgDownloadForm)
                        cmnSearchResultDownload.Enabled = false;
                    else
                        cmnSearchResultDownload.Enabled = true;
                }
            }
            else
            {
                cmnSearchResultGroupPlay.Enabled = false;
                cmnSearchResultDownload.Enabled = false;
            }
        }

        /// <summary>
        /// Starts group playback of the clicked submenu entry in the image area, with the start
        /// time taken from the selected search result. It then logs the operation and refreshes the
        /// camera label, the area mode and the SD play display.
        /// </summary>
        private void cmnSearchResultGroupPlay_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG_LEVEL1, "cmnSearchResultGroupPlay_DropDownItemClicked()");

            
                // The wait cursor is restored in finally, even when the lookup or the playback
                // throws.
                this.Cursor = Cursors.WaitCursor;

                GroupListItem glItem = (GroupListItem)e.ClickedItem.Tag;
        
                // Holds one slot per screen of the group's layout; each per-camera array of the
                // group must hold at least ScreenCount entries, or the indexing below throws.
                ImageAreaUC.ImageInfo[] targetInfo = new ImageAreaUC.ImageInfo[glItem.ScreenCount];

                AsDateTime reservedStart = null;

                for (int idx = 0; idx < glItem.ScreenCount; idx++)
                {
                    targetInfo[idx].equipmentID = glItem.EquipmentId[idx];
                    targetInfo[idx].equipmentName = glItem.EquipmentName[idx];
                    targetInfo[idx].equipmentType = glItem.EquipmentType[idx];
                    targetInfo[idx].cameraID = glItem.CameraId[idx];
                    targetInfo[idx].cameraCH = glItem.CameraCh[idx];
                    targetInfo[idx].cameraName = glItem.CameraName[idx];
                    targetInfo[idx].type = COMMAND_TYPE_LIVE;

                    // An equipment id of 0 marks an empty slot, which gets an empty icon type
                    // instead of an EquipmentManager lookup.
                    if (0 == glItem.EquipmentId[idx])
                        targetInfo[idx].iconType = "";
                    else
                        targetInfo[idx].iconType = EquipmentManager.Instance.GetInfo(glItem.EquipmentId[idx], ICON_TYPE, null);
                }
                        
                // When several rows are selected, the last one iterated supplies the start time;
                // with none selected, reservedStart stays null.
                foreach (ListViewItem item in lvwSearchResult.SelectedItems)
                {
                    SearchResultItem sri = (SearchResultItem)item.Tag;
                    reservedStart = sri.RecordDateTime;
                }
                
                //グループの再生開始
                uiaImageArea.StartPlayMultitudeImage(targetInfo, reservedStart, ImageAreaUC.PlayMode.Play);

                OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_GROUP_PLAY", false, false, false);
            
                // Read after playback starts, so the label names the area that the image area
                // reports as selected.
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // Feeds the image area's current mode to the mode-change handler as if the mode
                // had just changed.
                uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);

                SetDisplaySdPlayMode(SdSearchStatus.Live);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the download tree from scratch. Each equipment of type 0 that is enabled in the
        /// user's camera partition (kind 0) gets one top-level node, with child nodes for its
        /// partition-enabled cameras (kind 1). If the equipment command is unavailable or the list
        /// call returns non-zero, the tree stays empty.
        /// </summary>
        private void SetDownloadTree()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG_LEVEL1, "SetDownloadTree()");

            tvwDownload.Nodes.Clear();

            CommandInfo ci;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out ci);
            if (CommandStatus.NONE == ci.CommandStatus)
            {
                IEquipmentInfo ec = (IEquipmentInfo)ci.Command;
                Collection<EquipmentModel> em = new Collection<EquipmentModel>();
                // A return of 0 means the list was read; any other code skips the whole tree.
                if (0 == ec.GetEquipmentList(out em))
                {
                    foreach (EquipmentModel e in em)
                    {
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, e.EquipmentId) &&
                            0 == e.EquipmentType)
                        {
                            EquipmentTreeNode et = new EquipmentTreeNode();
                            et.Text = e.EquipmentName;
                            et.EquipmentId = e.EquipmentId;
                            et.EquipmentType = e.EquipmentType;

                            // Picks the equipment icon from its icon type; an unrecognized type
                            // keeps the node's default image index. CheckDownloadCondition later
                            // recognizes RT416 equipment by the index set here.
                            switch (EquipmentManager.Instance.GetInfo(e.EquipmentId, ICON_TYPE, null))
                            {
                                case HD300:
                                    et.ImageIndex = 0;
                                    et.SelectedImageIndex = 0;
                                    break;
                                case ND300:
                                    et.ImageIndex = 1;
                                    et.SelectedImageIndex = 1;
                                    break;
                                case ND200:
                                    et.ImageIndex = 2;
                                    et.SelectedImageIndex = 2;
                                    break;
                                case ND400:
                                    et.ImageIndex = ND400_IMAGE_INDEX;
                                    et.SelectedImageIndex = ND400_IMAGE_INDEX;
                                    break;
                                case RT416:
                                    et.ImageIndex = RT416_IMAGE_INDEX;
                                    et.SelectedImageIndex = RT416_IMAGE_INDEX;
                                    break;
                                case HD600:
                                    et.ImageIndex = 16;
                                    et.SelectedImageIndex = 16;
                                    break;
                                case NV200:
                                    et.ImageIndex = NV200_IMAGE_INDEX;
                                    et.SelectedImageIndex = NV200_IMAGE_INDEX;
                                    break;
                            }
                        
                            tvwDownload.Nodes.Add(et);

                            // The camera-info command is queried again for each equipment; if it
                            // is unavailable, the equipment node stays without children.
                            CommandInfo ci2;
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out ci2);
                            if(CommandStatus.NONE == ci2.CommandStatus)
                            {
                                ICameraInfo ca = (ICameraInfo)ci2.Command;
                                Collection<CameraModel> cm = new Collection<CameraModel>();
                                if (0 == ca.GetCameraList(e.EquipmentId, out cm))
                                {
                                    foreach (CameraModel c in cm)
                                    {
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, c.CameraId))
                                        {
                                            EquipmentTreeNode eg = new EquipmentTreeNode();
                                            eg.Text = c.CameraName;
                                            eg.CameraId = c.CameraId;
                                            eg.CameraCh = c.ChannelId;
                                            // EquipmentId on the child lets
                                            // picDownloadStart_MouseClick take the equipment from
                                            // the checked camera alone.
                                            eg.EquipmentId = c.EquipmentId;

                                            // Wide cameras get image 3 and pan-tilt cameras get
                                            // image 4; other types keep the default index.
                                            if ((int)CameraListParam.PanTiltType.WIDE == c.PanTiltType)
                                            {
                                                eg.ImageIndex = 3;
                                                eg.SelectedImageIndex = 3;
                                            }
                                            else if ((int)CameraListParam.PanTiltType.PANTILT == c.PanTiltType)
                                            {
                                                eg.ImageIndex = 4;
                                                eg.SelectedImageIndex = 4;
                                            }

                                            et.Nodes.Add(eg);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a download on a left click. It gathers the checked cameras of the first checked
        /// equipment and builds the from/to times. It rejects unsupported audio or SD options and
        /// spans over one day, then loops on a folder dialog until a download starts or the dialog
        /// is cancelled.
        /// </summary>
        private void picDownloadStart_MouseClick(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG_LEVEL1, "picDownloadStart_MouseClick()");

                // The first pass only counts checked cameras so the arrays below can be sized
                // exactly. It stops at the first checked equipment, matching the one-equipment
                // rule kept by tvwDownload_AfterCheck. A checked equipment without cameras ends
                // the search with a count of 0.
                int flgCh = 0;
                foreach (TreeNode tn in tvwDownload.Nodes)
                {
                    if (tn.Checked)
                    {
                        if (0 == tn.Nodes.Count)
                            break;

                        foreach (TreeNode node in tn.Nodes)
                        {
                            if (node.Checked)
                                flgCh += 1;
                        }
                        break;
                    }
                }

                int equipmentID = 0;
                int[] channelID = new int[flgCh];
                
                int[] cameraID = new int[flgCh];
                
                int index = 0;
                // The second pass walks the same nodes in the same order, so index stays within
                // the count from the first pass.
                foreach (TreeNode tn in tvwDownload.Nodes)
                {
                    if (tn.Checked)
                    {
                        if (0 == tn.Nodes.Count)
                            break;

                        foreach (TreeNode node in tn.Nodes)
                        {
                            if (node.Checked)
                            {
                                EquipmentTreeNode etn = (EquipmentTreeNode)node;
                                // Every checked camera belongs to the same equipment, so each
                                // assignment stores the same id.
                                equipmentID = etn.EquipmentId;
                                channelID[index] = etn.CameraCh;
                                cameraID[index] = etn.CameraId;

                                index += 1;
                            }
                        }
                        break;
                    }
                }

                DateTime tmp = dtpDownloadFromDate.Value;
                // The hour is the hour combo's selected index, while minutes and seconds are
                // parsed from their text. Non-numeric text makes Convert.ToInt32 throw, and an
                // index of -1 makes the DateTime constructor throw.
                DateTime dtFrom = new DateTime(tmp.Year, dtpDownloadFromDate.Value.Month, dtpDownloadFromDate.Value.Day, Convert.ToInt32(cboDownloadFromHour.SelectedIndex), Convert.ToInt32(cboDownloadFromMinute.Text), Convert.ToInt32(cboDownloadFromSec.Text));

                tmp = dtpDownloadToDate.Value;
                DateTime dtTo = new DateTime(tmp.Year, dtpDownloadToDate.Value.Month, dtpDownloadToDate.Value.Day, Convert.ToInt32(cboDownloadToHour.SelectedIndex), Convert.ToInt32(cboDownloadToMinute.Text), Convert.ToInt32(cboDownloadToSec.Text));

                AsDateTime asDTFrom = null;
                AsDateTime asDTTo = null;

                // With no checked camera, equipmentID stays 0 and the times stay null. The empty
                // channel array then leads to the no-camera message.
                if (0 != equipmentID)
                {
                    asDTFrom = EquipmentManager.ToAsDateTime(equipmentID, dtFrom);
                    asDTTo = EquipmentManager.ToAsDateTime(equipmentID, dtTo);
                }
            

                if (0 != channelID.Length)
                {
                    // Audio download is refused for ND300 equipment.
                    if (chkAudio.Checked)
                    {
                        string equipmentType = EquipmentManager.Instance.GetInfo(equipmentID, ICON_TYPE, null);
                        if (equipmentType == ND300)
                        {
                            MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_AUDIO_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                            return;
                        }
                    }
                    // SD download is refused for HD300, RT416, HD600 and NV200 equipment, and it
                    // cannot be combined with audio.
                    if (chkReservedSD.Checked)
                    {
                        string equipmentType = EquipmentManager.Instance.GetInfo(equipmentID, ICON_TYPE, null);
                        if (equipmentType == HD300 || equipmentType == RT416 || equipmentType == HD600 || equipmentType == NV200)
                        {
                            MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_SD_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                            return;
                        }
                        if (chkAudio.Checked)
                        {
                            MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_AUDIO_SD_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                            return;
                        }
                    }
                    // The span may be at most 1440 minutes (24 hours): 10:00:00 to 10:00:00 the
                    // next day passes, but one second later fails. A reversed span also passes
                    // here; CheckDownloadCondition keeps the button disabled for it.
                    if (dtFrom.AddMinutes(1440d) >= dtTo)
                    {
                        bool flg = true;
                        // The folder dialog reopens after a refused overwrite confirmation or an
                        // unavailable download command. Only Cancel in the folder dialog, or a
                        // started download, ends the loop.
                        while (flg)
                        {
                            FolderBrowserDialog fbd = new FolderBrowserDialog();
                            fbd.Description = _mainRM.GetString("MF_ETC_DOWNLOAD_FOLDER");
                            // Opens at the folder of the last started download.
                            fbd.SelectedPath = _downloadSelectedPath;

                            if (DialogResult.OK == fbd.ShowDialog(this))
                            {

                                CommandInfo ci = EquipmentManager.Instance.QueryCommand(equipmentID, COMMAND_TYPE_DOWNLOAD, null);

                                if (CommandStatus.NONE == ci.CommandStatus)
                                {
                                    IFtpDownload ftpDL = (IFtpDownload)ci.Command;
                                    // The file list is computed once from the channels, times and
                                    // audio option, so the same list is both checked against the
                                    // folder and downloaded.
                                    Collection<string> result = ftpDL.GetDownloadFileNames(channelID, asDTFrom, asDTTo, chkAudio.Checked);

                                    // True when the folder check reports that files of the list
                                    // are already present (the SD flag is passed along). The user
                                    // must then confirm with OK, and Cancel is the default button.
                                    if (ftpDL.CheckFileNameINFolder(result, fbd.SelectedPath, chkReservedSD.Checked))
                                    {
                                        if (DialogResult.OK == MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_REPETITION_ERR"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0))
                                        {
                                            for (int idx = 0; idx < cameraID.Length; idx++)
                                            {
                                                // Writes one operation-log entry per checked camera
                                                // before the download starts.
                                                OperationLogWriterLap("OPE_LOG_DOWNLOAD", equipmentID, cameraID[idx]);
                                            }
                                        
                                            StartFtpDownload(ftpDL, result, fbd.SelectedPath, equipmentID);
                                            // The path is remembered only after a download has
                                            // started, so the next dialog opens there.
                                            _downloadSelectedPath = fbd.SelectedPath;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        for (int idx = 0; idx < cameraID.Length; idx++)
                                        {
                                            OperationLogWriterLap("OPE_LOG_DOWNLOAD", equipmentID, cameraID[idx]);
                                        }
                                        
                                        StartFtpDownload(ftpDL, result, fbd.SelectedPath, equipmentID);
                                        _downloadSelectedPath = fbd.SelectedPath;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Cancelling the folder dialog leaves without downloading and
                                // without changing the remembered path.
                                flg = false;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                    }
                }
                else
                {
                    MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE"), _mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                }
            }
        }

        /// <summary>
        /// Opens a modeless DownloadForm for the file list and wires the download object's progress
        /// and completion events to it. It then starts the transfer into path and locks the
        /// download panel through _flgDownloadForm.
        /// </summary>
        private void StartFtpDownload(IFtpDownload ftpDownload, Collection<string> downloadFileList, string path, int equipmentId)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG_LEVEL1, "StartFtpDownload()");

            // The form's DownloadEvent and DownloadFinalEvent handlers are attached before
            // StartDownloadFiles runs, so events raised once the transfer begins reach the form.
            DownloadForm frmDownload = new DownloadForm(downloadFileList, equipmentId);
            // Kept in _frmDownload so other members of the form can reach the open window.
            this._frmDownload = frmDownload;

            //ダウンロードイベント定義
            ftpDownload.DownloadEvent += new EventHandler<DownloadEventArgs>(frmDownload.DownloadEvent);
            //ダウンロード終了イベント定義
            ftpDownload.DownloadFinalEvent += new EventHandler<DownloadFinalEventArgs>(frmDownload.DownloadFinalEvent);

            //ダウンロード開始
            ftpDownload.StartDownloadFiles(downloadFileList, path, chkViewer.Checked, chkReservedSD.Checked);

            frmDownload.Closed += new EventHandler(this.frmDownload_Closed);

            frmDownload.StartPosition = FormStartPosition.CenterParent;
            // Set before CheckDownloadCondition runs, so that call disables every download
            // control. The search-result menu also keeps Download disabled while this flag stays
            // true.
            this._flgDownloadForm = true;
            frmDownload.Show();
            
            CheckDownloadCondition();
        }

        /// <summary>
        /// Any committed hour, minute or second combo change re-evaluates the start button.
        /// </summary>
        private void cboDownloadDateTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CheckDownloadCondition();
        }

        /// <summary>
        /// Enables the start button and label only when a checked top-level node is not shown with
        /// the RT416 image and the from time is strictly earlier than the to time. While a
        /// DownloadForm is open, the whole panel is then disabled regardless, and this method never
        /// re-enables those controls.
        /// </summary>
        private void CheckDownloadCondition()
        {
            DateTime dtFrom = dtpDownloadFromDate.Value;
            // Built the same way as in picDownloadStart_MouseClick, with the hour taken from the
            // selected index, so both agree on the span.
            DateTime from = new DateTime(dtFrom.Year, dtpDownloadFromDate.Value.Month, dtpDownloadFromDate.Value.Day, Convert.ToInt32(cboDownloadFromHour.SelectedIndex), Convert.ToInt32(cboDownloadFromMinute.Text), Convert.ToInt32(cboDownloadFromSec.Text));
            
            DateTime dtTo = dtpDownloadToDate.Value;
            DateTime to = new DateTime(dtTo.Year, dtpDownloadToDate.Value.Month, dtpDownloadToDate.Value.Day, Convert.ToInt32(cboDownloadToHour.SelectedIndex), Convert.ToInt32(cboDownloadToMinute.Text), Convert.ToInt32(cboDownloadToSec.Text));
            
            bool bFlg = false;
            foreach (TreeNode tn in tvwDownload.Nodes)
            {
                if (tn.Checked)
                {
                    // Only top-level nodes are inspected, and RT416 equipment is recognized by its
                    // image index. A checked RT416 equipment therefore leaves the button disabled.
                    if(tn.ImageIndex != RT416_IMAGE_INDEX)
                    {
                        bFlg = true;
                        break;
                    }
                }
            }

            if (bFlg)
            {
                // Equal times count as invalid: 10:00:00 to 10:00:00 disables the button.
                if (from < to)
                {
                    picDownloadStart.Enabled = true;
                    lblDownloadStart.Enabled = true;
                }
                else
                {
                    picDownloadStart.Enabled = false;
                    lblDownloadStart.Enabled = false;
                }
            }
            else
            {
                picDownloadStart.Enabled = false;
                lblDownloadStart.Enabled = false;
            }

            // Runs last so it overrides any enabling above.
            if (_flgDownloadForm)
            {
                tvwDownload.Enabled = false;
                picDownloadStart.Enabled = false;
                lblDownloadStart.Enabled = false;
                dtpDownloadFromDate.Enabled = false;
                dtpDownloadToDate.Enabled = false;
                cboDownloadFromHour.Enabled = false;
                cboDownloadFromMinute.Enabled = false;
                cboDownloadFromSec.Enabled = false;
                cboDownloadToHour.Enabled = false;
                cboDownloadToMinute.Enabled = false;
                cboDownloadToSec.Enabled = false;
                chkViewer.Enabled = false;
                chkReservedSD.Enabled = false;
                chkAudio.Enabled = false;
            }
        }

        /// <summary>ダウンロードの開始日時、終了日時のデフォルトを設定する
        /// </summary>
        private void SetDefaultDisplayDownloadTime()
        {
	        // Leaves every field untouched while a download window is open.
	        if ( !_flgDownloadForm ) 
	        {
                /* 指定可能な日付の範囲内であれば本日を指定 */
		        if ( DateTime.Now >= DateTime.Parse(FROM_DATETIME_RANGE)
			        && DateTime.Now  <=DateTime.Parse(TO_DATETIME_RANGE) ) {
                    // When now lies within FROM_DATETIME_RANGE and TO_DATETIME_RANGE, ends
                    // included, both spans start from the current date, hour and minute, with the
                    // first seconds entry.
                    SetDisplayTimeToComboBox(DateTime.Now, cboDownloadFromHour);
                    SetDisplayTimeToComboBox(DateTime.Now, cboDownloadToHour);
			        // Minutes below 10 get a leading zero, so minute 7 is written as "07".
			        if ( DateTime.Now.Minute < 10 ) {
			            cboDownloadFromMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
			            cboDownloadToMinute.Text   = Convert.ToString("0" + DateTime.Now.Minute);
		        	} else {
			            cboDownloadFromMinute.Text = Convert.ToString(DateTime.Now.Minute);
			            cboDownloadToMinute.Text   = Convert.ToString(DateTime.Now.Minute);
		        	}
			        cboDownloadFromSec.Text = cboDownloadFromSec.Items[0].ToString();
			        cboDownloadToSec.Text   = cboDownloadToSec.Items[0].ToString();
			        this.dtpDownloadFromDate.Value = DateTime.Now;
			        this.dtpDownloadToDate.Value   = DateTime.Now;
		        } else {
		            // Outside the range, every combo takes its first entry and both date pickers
		            // get the fixed fallback date written in the code.
		            cboDownloadFromHour.Text = cboDownloadFromHour.Items[0].ToString();
		            cboDownloadFromMinute.Text = cboDownloadFromMinute.Items[0].ToString();
		            cboDownloadFromSec.Text = cboDownloadFromSec.Items[0].ToString();
			        cboDownloadToHour.Text = cboDownloadToHour.Items[0].ToString();
		            cboDownloadToMinute.Text = cboDownloadToMinute.Items[0].ToString();
		            cboDownloadToSec.Text = cboDownloadToSec.Items[0].ToString();
			        this.dtpDownloadFromDate.Value = new DateTime(2005, 1, 1, 0, 0, 0);
			        this.dtpDownloadToDate.Value   = new DateTime(2005, 1, 1, 0, 0, 0);
		        }
            } 
        }
        
        /// <summary>
        /// Selects the node under the pointer on any button press, so a right click also makes that
        /// node the selected one.
        /// </summary>
        private void tvwDownload_MouseDown(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates while GetNodeAt expects client coordinates,
            // hence the conversion; GetNodeAt gives null when no node is there.
            Point p = tvwDownload.PointToClient(Cursor.Position);

            tvwDownload.SelectedNode = tvwDownload.GetNodeAt(p); 
        }
        /// <summary>
        /// Keeps user checks to one equipment. Checking an equipment copies its state to its
        /// cameras and clears all others, and checking a camera checks its equipment. Unchecking
        /// the last checked camera unchecks the equipment, and the start button is then
        /// re-evaluated.
        /// </summary>
        private void tvwDownload_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked changes made in code raise AfterCheck with TreeViewAction.Unknown; skipping
            // them stops the cascading assignments below from re-entering this handler.
            if (TreeViewAction.Unknown != e.Action)
            {
                // Handles an equipment node that has cameras; a camera node, or an equipment
                // without cameras, goes to the else branch.
                if (0 < e.Node.Nodes.Count)
                {
                    foreach (TreeNode node in tvwDownload.Nodes)
                    {
                        if (node == e.Node)
                        {
                            foreach (TreeNode ch in e.Node.Nodes)
                            {
                                if (e.Node.Checked)
                                    ch.Checked = true;
                                else
                                    ch.Checked = false;
                            }
                        }
                        else
                        {
                            // Every other equipment and all its cameras are cleared.
                            node.Checked = false;
                            foreach (TreeNode ch in node.Nodes)
                            {
                                ch.Checked = false;
                            }
                        }
                    }
                }
                else
                {
                    if (null != e.Node.Parent)
                    {
                        foreach (TreeNode node in tvwDownload.Nodes)
                        {
                            // Other equipment is cleared, so only cameras of one equipment can
                            // stay checked.
                            if (e.Node.Parent != node)
                            {
                                node.Checked = false;
                                foreach (TreeNode ch in node.Nodes)
                                {
                                    ch.Checked = false;
                                }
                            }
                            else
                            {
                                if (e.Node.Checked)
                                {
                                    e.Node.Parent.Checked = true;
                                }
                                else
                                {
                                    // The parent is unchecked only when none of its cameras is
                                    // still checked. For example, unchecking camera 2 while camera
                                    // 1 stays checked keeps the equipment checked.
                                    bool flgChkChild = true;
                                    foreach (TreeNode ch in e.Node.Parent.Nodes)
                                    {
                                        if (ch.Checked)
                                            flgChkChild = false;
                                    }
                                    if (flgChkChild)
                                        e.Node.Parent.Checked = false;
                                }
                            }

                        }

                    }
                    else
                    {
                        // A top-level equipment without cameras: all other nodes are cleared, and
                        // its own state stays as clicked.
                        foreach (TreeNode node in tvwDownload.Nodes)
                        {
                            if (node != e.Node)
                            {
                                node.Checked = false;
                                foreach (TreeNode ch in node.Nodes)
                                {
                                    ch.Checked = false;
                                }
                            }
                        }
                        Console.WriteLine("ダウンロードツリー：子ノード無がクリックされました");
                    }
                }
                // Runs once per user action, after all cascading changes are made.
                CheckDownloadCondition();
            }
        }

        /// <summary>
        /// Narrows the tree to one equipment and channel. The equipment matching equipmentID is
        /// checked and expanded, with only its cameras on channel cameraCH checked; every other
        /// equipment is unchecked, collapsed and has its cameras cleared. Each node is cast to
        /// EquipmentTreeNode, the type SetDownloadTree creates.
        /// </summary>
        private void CheckDownloadTreeFromRightClick(int equipmentID, int cameraCH)
        {
            foreach(TreeNode parent in tvwDownload.Nodes)
            {
                EquipmentTreeNode parentNode = (EquipmentTreeNode)parent;
                if (parentNode.EquipmentId == equipmentID)
                {
                    // These changes are made in code, so tvwDownload_AfterCheck ignores them. No
                    // cascade runs, and CheckDownloadCondition is not called from here.
                    parentNode.Checked = true;
                    parentNode.Expand();
                    foreach (TreeNode child in parent.Nodes)
                    {
                        EquipmentTreeNode childNode = (EquipmentTreeNode)child;
                        if (childNode.CameraCh == cameraCH)
                        {
                            // Matching is by channel, not camera id, and every child with that
                            // channel is checked.
                            childNode.Checked = true;
                        }
                        else
                        {
                            childNode.Checked = false;
                        }
                    }
                }
                else
                {
                    parentNode.Checked = false;
                    if (parentNode.IsExpanded)
                    {
                        // Toggle on an expanded node collapses it.
                        parentNode.Toggle();
                    }
                    foreach (TreeNode child in parent.Nodes)
                    {
                        child.Checked = false;
                    }
                }
            }
        }
    }
}

/*
 * Builds the camera group list and the sequence combo box from command objects obtained through
 * PermissionController, keeping only cameras that the logged-on user's camera partition enables,
 * then starts live multi-screen monitoring or a full-screen sequence from them. Each item in
 * lvwGroup carries per-screen arrays that StartMonitorGroup turns into ImageAreaUC.ImageInfo
 * entries. SetSequenceList fills _sequenceListModel alongside cboSequenceSelection, so the
 * sequence starts can pick a model by combo index or by SequenceSeq and hand it, with an interval
 * in milliseconds, to a FullScreenForm while this form is disabled. The remaining handlers drive
 * uiaImageArea for latest-image, go-to-date and search-result playback, switching between
 * SdSearchStatus.Live and Playback, and handlers that set a wait cursor restore it in a finally
 * block.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Main form.
    /// </summary>
    public partial class MainForm : Form
    {
        #region Private Method

        /// <summary>
        /// Set group list.
        /// </summary>
        private void SetGroupList()
        {
            APLog.Print("MainForm", APLog.LogLevel.Information, "SetGroupList()");

            // The list is rebuilt from scratch on every call, so items from an earlier call never
            // mix with the new ones.
            lvwGroup.Items.Clear();

            CommandInfo cmdLogOnGet;
            // The camera group command object comes from the permission layer; if its status is
            // not Success the list simply stays empty and no columns are resized.
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAGROUP,
                null,
                out cmdLogOnGet);

            if (cmdLogOnGet.CommandStatus == CommandStatus.Success)
            {
                ICameraGroup pCameraGroup = (ICameraGroup)cmdLogOnGet.Command;
                Collection<CameraGroupModel> columnListModel = new Collection<CameraGroupModel>();

                // A return value of 0 is treated as success; any other value leaves the list
                // empty.
                if (pCameraGroup.GetGroupList(out columnListModel) == 0)
                {
                    foreach (CameraGroupModel cameraGroupModel in columnListModel)
                    {
                        // The six parallel arrays hold one slot per screen of the group, and the
                        // same index in each describes the same screen.
                        int[] iaEquipmentId = new int[cameraGroupModel.ScreenCount];
                        int[] iaEquipmentType = new int[cameraGroupModel.ScreenCount];
                        string[] saEquipmentName = new string[cameraGroupModel.ScreenCount];
                        int[] iaCameraId = new int[cameraGroupModel.ScreenCount];
                        int[] iaCameraCh = new int[cameraGroupModel.ScreenCount];
                        string[] saCameraName = new string[cameraGroupModel.ScreenCount];
                        // flagMatch becomes true only when at least one camera in the group passes
                        // the partition check, and only such groups are shown.
                        bool flagMatch = false;
                        // Index of the next slot to fill, advanced once per CameraGroupDataModel
                        // in the order the group lists them.
                        int cameraGroupCount = 0;

                        // Confirmation of screen number.
                        if (cameraGroupModel.ScreenCount <= this._operationMaxScreenNumber)
                        {
                            // Reached only when ScreenCount is within _operationMaxScreenNumber; a
                            // larger group never sets flagMatch and is never listed.
                            foreach (CameraGroupDataModel model in cameraGroupModel.CameraGroupData)
                            {
                                // Both the equipment id (key 0) and the camera id (key 1) must be
                                // enabled for the logged-on user; a camera on an enabled recorder
                                // but not itself enabled is still blanked.
                                if ((PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, model.EquipmentId)) &&
                                    (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, model.CameraId)))
                                {
                                    // Get equipment info.
                                    CommandInfo cmdEquipmentInfo;
                                    PermissionController.Instance.QueryCommand(
                                        COMMAND_TYPE_EQUIPMENTINFO,
                                        null,
                                        out cmdEquipmentInfo);

                                    if (cmdEquipmentInfo.CommandStatus == CommandStatus.Success)
                                    {
                                        EquipmentInfo pEquipmentInfo = (EquipmentInfo)cmdEquipmentInfo.Command;
                                        EquipmentModel equipmentModel;
                                        // The slot is filled only when the equipment lookup
                                        // returns 0; on any other result it keeps its default
                                        // values (0 or null).
                                        if (pEquipmentInfo.GetEquipmentInfo(model.EquipmentId, out equipmentModel) == 0)
                                        {
                                            iaCameraId[cameraGroupCount] = model.CameraId;
                                            iaCameraCh[cameraGroupCount] = model.ChannelId;
                                            iaEquipmentId[cameraGroupCount] = model.EquipmentId;
                                            saCameraName[cameraGroupCount] = model.CameraName;
                                            saEquipmentName[cameraGroupCount] = equipmentModel.EquipmentName;
                                            iaEquipmentType[cameraGroupCount] = equipmentModel.EquipmentType;
                                        }
                                    }
                                    // Set even if the equipment lookup failed, so a permitted
                                    // camera makes the group visible although its slot may be
                                    // empty.
                                    flagMatch = true;
                                }
                                else
                                {
                                    // A disallowed camera keeps its position as an empty slot, so
                                    // the group still has ScreenCount entries and screen positions
                                    // stay aligned. StartMonitorGroup recognises such slots by an
                                    // equipment id of 0.
                                    iaEquipmentId[cameraGroupCount] = 0;
                                    iaEquipmentType[cameraGroupCount] = 0;
                                    saEquipmentName[cameraGroupCount] = null;
                                    iaCameraId[cameraGroupCount] = 0;
                                    iaCameraCh[cameraGroupCount] = 0;
                                    saCameraName[cameraGroupCount] = null;
                                }
                                // Incremented for permitted and blanked cameras alike, so slot i
                                // always matches the i-th entry of CameraGroupData.
                                cameraGroupCount++;
                            }
                        }

                        // Groups with no permitted camera, or over the screen limit, are dropped
                        // here.
                        if (flagMatch)
                        {
                            GroupListItem tempItem = new GroupListItem(
                                iaEquipmentId,
                                iaEquipmentType,
                                saEquipmentName,
                                iaCameraId,
                                iaCameraCh,
                                saCameraName,
                                cameraGroupModel.GroupSeq,
                                cameraGroupModel.ScreenCount);

                            tempItem.Text = cameraGroupModel.GroupName;

                            // Only layouts of 1, 4, 9 or 16 screens are added, with image indexes
                            // 0 to 3. A group with any other ScreenCount, say 6, is built but
                            // never added to lvwGroup.
                            switch (tempItem.ScreenCount)
                            {
                                case 1:
                                    tempItem.ImageIndex = 0;
                                    lvwGroup.Items.Add(tempItem);
                                    break;
                                case 4:
                                    tempItem.ImageIndex = 1;
                                    lvwGroup.Items.Add(tempItem);
                                    break;
                                case 9:
                                    tempItem.ImageIndex = 2;
                                    lvwGroup.Items.Add(tempItem);
                                    break;
                                case 16:
                                    tempItem.ImageIndex = 3;
                                    lvwGroup.Items.Add(tempItem);
                                    break;
                            }
                        }                        
                    }

                    // Runs after all items are added, so the widths reflect the final list.
                    foreach (ColumnHeader columnHeaderItem in lvwGroup.Columns)
                    {
                        // In WinForms a column width of -2 sizes the column to its header text.
                        columnHeaderItem.Width = -2;
                    }
                }
            }
        }

        /// <summary>
        /// Start monitor group.
        /// </summary>
        private void StartMonitorGroup()
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "StartMonitorGroup()");

                this.Cursor = Cursors.WaitCursor;

                // A _startGroupSeq of 0 means no start group is set, and nothing is shown.
                if (this._startGroupSeq != 0)
                {
                    foreach (ListViewItem itemX in lvwGroup.Items)
                    {
                        // The cast holds because SetGroupList adds only GroupListItem objects to
                        // lvwGroup.
                        GroupListItem dataX = (GroupListItem)itemX;
                        // Only the first item with a matching GroupSeq is started; the break below
                        // ends the search.
                        if (dataX.GroupSeq == this._startGroupSeq)
                        {
                            ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[dataX.ScreenCount];

                            // One ImageInfo per screen, copied slot by slot from the item's
                            // parallel arrays, so blanked screens are passed on as empty entries.
                            // Every screen is requested with COMMAND_TYPE_LIVE.
                            for (int i = 0; i < dataX.ScreenCount; i++)
                            {
                                imageInfo[i].equipmentID = dataX.EquipmentId[i];
                                imageInfo[i].equipmentName = dataX.EquipmentName[i];
                                imageInfo[i].equipmentType = dataX.EquipmentType[i];
                                imageInfo[i].cameraID = dataX.CameraId[i];
                                imageInfo[i].cameraCH = dataX.CameraCh[i];
                                imageInfo[i].cameraName = dataX.CameraName[i];
                                imageInfo[i].type = COMMAND_TYPE_LIVE;

                                // An equipment id of 0 marks a screen SetGroupList blanked for
                                // lack of permission, so no icon lookup is made for it.
                                if (dataX.EquipmentId[i] == 0)
                                {
                                    imageInfo[i].iconType = string.Empty;
                                }
                                else
                                {
                                    imageInfo[i].iconType = EquipmentManager.Instance.GetInfo(
                                        dataX.EquipmentId[i],
                                        ICON_TYPE,
                                        null);
                                }
                            }

                            // The label below reads SelectAreaInfo only after this call, so it
                            // shows the area that is selected once the group has started.
                            uiaImageArea.StartLiveMultitudeImage(imageInfo);

                            lblRecorderAndCamName.Text =
                                uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;
                            break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Restores the cursor whether the group started, was not found, or threw.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set sequence list.
        /// </summary>
        private void SetSequenceList()
        {
            APLog.Print("MainForm", APLog.LogLevel.Information, "SetSequenceList()");

            // Only the combo box is cleared here, while models are appended to _sequenceListModel.
            // picSequenceStart_MouseClick indexes _sequenceListModel by the combo's SelectedIndex,
            // so combo entries and stored models must stay in the same order.
            cboSequenceSelection.Items.Clear();

            CommandInfo cmd;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_SEQUENCELIST,
                null,
                out cmd);

            if (cmd.CommandStatus == CommandStatus.Success)
            {
                SequenceList pSequenceList = (SequenceList)cmd.Command;
                Collection<SequenceListModel> sequenceListModel = new Collection<SequenceListModel>();
                // As with the group list, 0 means success; on failure the combo stays empty and
                // the start controls are disabled below.
                if (pSequenceList.GetSequenceList(out sequenceListModel) == 0)
                {
                    foreach (SequenceListModel model in sequenceListModel)
                    {
                        bool flagMatch = false;
                        bool flagScreenPossible = false;

                        // groupModel is assigned model on the next line, so the object from this
                        // constructor is not used.
                        SequenceListModel groupModel = new SequenceListModel();
                        groupModel = model;

                        Collection<CameraGroupModel> seqCameraGroupCollection = new Collection<CameraGroupModel>();
                        // Each group of the sequence is rebuilt as a filtered copy. Name,
                        // ScreenCount and GroupSeq are copied, and each camera entry is either
                        // copied or replaced by an empty one.
                        foreach (CameraGroupModel cameraGroupModel in model.SeqCameraGroupData)
                        {
                            CameraGroupModel screenModel = new CameraGroupModel();

                            Collection<CameraGroupDataModel> cameraGroupCollection = new Collection<CameraGroupDataModel>();
                            screenModel.GroupName = cameraGroupModel.GroupName;
                            screenModel.ScreenCount = cameraGroupModel.ScreenCount;
                            screenModel.GroupSeq = cameraGroupModel.GroupSeq;

                            // Set CameraGroupData.
                            foreach (CameraGroupDataModel dataModel in cameraGroupModel.CameraGroupData)
                            {
                                // A fresh entry is created for every camera, so a camera that
                                // fails a check still takes its place in the copy as a default
                                // CameraGroupDataModel.
                                CameraGroupDataModel cameraGroupModel2 = new CameraGroupDataModel();

                                // The screen limit is checked against the number of camera
                                // entries, not ScreenCount as in SetGroupList. For a group over
                                // the limit, every entry stays empty and the group adds no match
                                // and no screen-possible flag.
                                if (cameraGroupModel.CameraGroupData.Count <= _operationMaxScreenNumber)
                                {
                                    // Uses the same partition check as SetGroupList: equipment id
                                    // under key 0 and camera id under key 1.
                                    if ((PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, dataModel.EquipmentId)) &&
                                    (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, dataModel.CameraId)))
                                    {
                                        cameraGroupModel2.CameraId = dataModel.CameraId;
                                        cameraGroupModel2.EquipmentId = dataModel.EquipmentId;
                                        cameraGroupModel2.ChannelId = dataModel.ChannelId;
                                        cameraGroupModel2.AreaNo = dataModel.AreaNo;
                                        cameraGroupModel2.CameraName = dataModel.CameraName;
                                        flagMatch = true;
                                    }

                                    // Set for any camera of a group within the limit, even one the
                                    // user may not see. A sequence therefore needs at least one
                                    // group within the limit and at least one permitted camera,
                                    // though these may come from different groups.
                                    flagScreenPossible = true;
                                }

                                // Added whether or not it was filled, so positions in the copy
                                // match the source group.
                                cameraGroupCollection.Add(cameraGroupModel2);
                            }

                            screenModel.CameraGroupData = cameraGroupCollection;

                            seqCameraGroupCollection.Add(screenModel);
                        }

                        // A sequence is offered only when both flags hold; otherwise neither the
                        // combo nor _sequenceListModel gets an entry for it.
                        if (flagMatch)
                        {
                            if (flagScreenPossible)
                            {
                                groupModel.SeqCameraGroupData = seqCameraGroupCollection;

                                this._sequenceListModel.Add(groupModel);

                                // Appended right after the model, so combo index n refers to the
                                // model most recently appended at that position.
                                this.cboSequenceSelection.Items.Add(model.SequenceName);
                            }
                        }
                    }
                }
            }

            // With no selectable sequence, both start controls are disabled, and
            // picSequenceStart_MouseClick then returns early. This branch only disables; it does
            // not re-enable them when entries exist.
            if (cboSequenceSelection.Items.Count == 0)
            {
                lblSequenceStart.Enabled = false;
                picSequenceStart.Enabled = false;
            }
            else
            {
                // Preselects the first sequence by setting the combo's text.
                this.cboSequenceSelection.Text = cboSequenceSelection.Items[0].ToString();
            }
        }

        /// <summary>
        /// Click start sequence control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">MouseEventArgs.</param>
        public void picSequenceStart_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e is accepted, so the handler can be called from code without mouse
            // arguments; real clicks other than the left button are ignored.
            if (e != null)
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
            }

            APLog.Print("MainForm", APLog.LogLevel.Information, "picSequenceStart_MouseClick()");

            // Guards calls from code when the controls were disabled because no sequence was
            // available.
            if (!picSequenceStart.Enabled)
            {
                return;
            }

            try
            {
                // _flgFullScreenForm is true while a sequence form is being opened or is open, so
                // a second start is ignored instead of opening another form.
                if (this._flgFullScreenForm)
                {
                    return;
                }

                // Set before any further work so a re-entrant call during setup is rejected. The
                // catch block and the full screen menu branch set it back to false.
                _flgFullScreenForm = true;

                OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START", false, false, false);

                // Switches the display to live mode before the full screen menu check. This switch
                // therefore also happens when the method returns early on that check.
                this.SetDisplaySdPlayMode(SdSearchStatus.Live);

                // If the full screen menu is checked the method clears the flag and returns.
                if (this.mnuFullScreen.Checked)
                {
                    _flgFullScreenForm = false;
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                // Set sequence interval.
                int seqLin = 0;
                // Maps the interval combo index to seconds: index 0 gives 3, index 1 gives 5, then
                // steps of 5 up to index 12 giving 60. Any other index, including -1 with no
                // selection, leaves 0.
                switch (this.cboSequenceInterval.SelectedIndex)
                {
                    case 0:
                        seqLin = 3;
                        break;
                    case 1:
                        seqLin = 5;
                        break;
                    case 2:
                        seqLin = 10;
                        break;
                    case 3:
                        seqLin = 15;
                        break;
                    case 4:
                        seqLin = 20;
                        break;
                    case 5:
                        seqLin = 25;
                        break;
                    case 6:
                        seqLin = 30;
                        break;
                    case 7:
                        seqLin = 35;
                        break;
                    case 8:
                        seqLin = 40;
                        break;
                    case 9:
                        seqLin = 45;
                        break;
                    case 10:
                        seqLin = 50;
                        break;
                    case 11:
                        seqLin = 55;
                        break;
                    case 12:
                        seqLin = 60;
                        break;
                }

                // Stops all image areas on this form before the full-screen form takes over
                // display.
                this.uiaImageArea.StopAllArea();

                // The interval is passed in milliseconds; index 3 gives 15 seconds, passed as 15 ×
                // 1000 = 15000. The model is taken by the combo's SelectedIndex, which relies on
                // the combo and _sequenceListModel being filled in the same order.
                FullScreenForm fullScreenForm = new FullScreenForm(
                    this._sequenceListModel[this.cboSequenceSelection.SelectedIndex],
                    seqLin * 1000,
                    this._cu950ControllerEventManager);
                this._fullScreenForm = fullScreenForm;

                // Called before the closing event is hooked and before Show.
                this.ShowFullScreenPopupMessage(fullScreenForm);

                fullScreenForm.InformationBar = uiaImageArea.ImageInformation;

                // Set event
                fullScreenForm.FormClosedBefore += new System.EventHandler(this.FullScreenFormClosedHandler);

                // As an owned form in WinForms, the full-screen form stays above this form and is
                // minimized and closed with it.
                this.AddOwnedForm(fullScreenForm);

                // The one-display menu state decides whether the sequence uses a single area or
                // the selected area.
                if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
                {
                    fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;
                }
                else
                {
                    fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
                }
                // The controller event manager receives the form only after it is shown.
                fullScreenForm.Show();
                this._cu950ControllerEventManager.SetSequenceObject = fullScreenForm;
                // The main form's position is saved only in the normal window state, then moved
                // onto the full-screen form. _mainFormLocation is left unchanged when the form is
                // maximized or minimized.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this._mainFormLocation = this.Location;
                    this.Location = fullScreenForm.Location;
                }
                // Disabling this form blocks input to it while the sequence runs.
                this.Enabled = false;
            }
            catch
            {
                // Clears the guard so a failed start does not block later starts, then rethrows;
                // the finally block still restores the cursor.
                _flgFullScreenForm = false;
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Start monitor sequence.
        /// </summary>
        private void StartMonitorSequence()
        {
            // Opens the sequence whose SequenceSeq equals _startSequenceSeq. Unlike the click
            // handler, it does not check _flgFullScreenForm or the full screen menu, does not stop
            // the image areas and writes no operation log.
            APLog.Print("MainForm", APLog.LogLevel.Information, "StartMonitorSequence()");
        
            // Confirmation of sequence interval.
            int seqLin = 0;
            // Same index-to-seconds mapping as picSequenceStart_MouseClick; an unlisted index
            // gives an interval of 0.
            switch (this.cboSequenceInterval.SelectedIndex)
            {
                case 0:
                    seqLin = 3;
                    break;
                case 1:
                    seqLin = 5;
                    break;
                case 2:
                    seqLin = 10;
                    break;
                case 3:
                    seqLin = 15;
                    break;
                case 4:
                    seqLin = 20;
                    break;
                case 5:
                    seqLin = 25;
                    break;
                case 6:
                    seqLin = 30;
                    break;
                case 7:
                    seqLin = 35;
                    break;
                case 8:
                    seqLin = 40;
                    break;
                case 9:
                    seqLin = 45;
                    break;
                case 10:
                    seqLin = 50;
                    break;
                case 11:
                    seqLin = 55;
                    break;
                case 12:
                    seqLin = 60;
                    break;
            }

            // A _startSequenceSeq of 0 means no start sequence is set; the interval is still
            // computed, but nothing else happens.
            if (this._startSequenceSeq != 0)
            {
                int count = 0;
                foreach (SequenceListModel item in this._sequenceListModel)
                {
                    // count tracks the foreach position, so _sequenceListModel[count] is the
                    // current item.
                    if (this._startSequenceSeq == this._sequenceListModel[count].SequenceSeq)
                    {
                        FullScreenForm fullScreenForm = new FullScreenForm(
                            this._sequenceListModel[count],
                            seqLin * 1000,
                            this._cu950ControllerEventManager);
                        this._fullScreenForm = fullScreenForm;

                        this.ShowFullScreenPopupMessage(fullScreenForm);

                        fullScreenForm.InformationBar = uiaImageArea.ImageInformation;

                        // Set event.
                        fullScreenForm.FormClosedBefore += new System.EventHandler(this.FullScreenFormClosedHandler);
                        // Here the guard is set only after the form is built, just before it is
                        // made owned and shown.
                        _flgFullScreenForm = true;
                        this.AddOwnedForm(fullScreenForm);

                        if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
                        {
                            fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;
                        }
                        else
                        {
                            fullScreenForm.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
                        }

                        fullScreenForm.Show();

                        this._cu950ControllerEventManager.SetSequenceObject = fullScreenForm;

                        if (this.WindowState == FormWindowState.Normal)
                        {
                            this._mainFormLocation = this.Location;
                            this.Location = fullScreenForm.Location;
                        }

                        // As in the click handler, the main form stays disabled while the sequence
                        // runs; the break ends the search at the first matching SequenceSeq.
                        this.Enabled = false;

                        break;
                    }

                    count++;
                }
            }
        }

        /// <summary>
        /// Click go to last control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">MouseEventArgs.</param>
        public void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            // A null e is accepted here too, for calls from code; real clicks other than the left
            // button are ignored.
            if (e != null)
            {
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
            }

            APLog.Print("MainForm", APLog.LogLevel.Information, "picGoToLast_MouseClick()");

            try
            {
                // JudgmentFlag stays false for the whole jump and is set back to true in finally,
                // even when an exception is thrown.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // Live mode is set before GoToLast, so the latest image is shown in live mode.
                this.SetDisplaySdPlayMode(SdSearchStatus.Live);

                this.uiaImageArea.GoToLast();

                OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE", true, true, true);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Go to date Click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void picGoToDate_MouseClick(object sender, MouseEventArgs e)
        {
            // e is dereferenced without a null check, so callers must pass real mouse arguments.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "picGoToDate_MouseClick()");

                try
                {
                    // When the object which play back an image is get video from recorder.
                    if (this.chkSdPlay.Checked)
                    {
                        // SD playback is refused for the four listed icon types on the selected
                        // area. An area with equipment id 0 skips this check.
                        int equipmentId = this.uiaImageArea.SelectAreaInfo.equipmentID;
                        if (equipmentId != 0)
                        {
                            if ((this.uiaImageArea.SelectAreaInfo.iconType == MainForm.HD300) ||
                                (this.uiaImageArea.SelectAreaInfo.iconType == MainForm.RT416) ||
                                (this.uiaImageArea.SelectAreaInfo.iconType == MainForm.HD600) ||
                                (this.uiaImageArea.SelectAreaInfo.iconType == MainForm.NV200))
                            {
                                MessageBox.Show(
                                    this._mainRM.GetString("MF_MSG_SIMPLE-PLAY_SD_ERR"),
                                    this._mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    0);

                                // Returns before the wait cursor is set, and no time or flag is
                                // changed.
                                return;
                            }
                        }
                    }

                    this.Cursor = Cursors.WaitCursor;

                    // Builds "year/month/day hour:minute" from the calendar and the two combo
                    // boxes and parses it with DateTime.Parse under the current culture. Combo
                    // text that does not parse throws, and the finally block resets the cursor.
                    AsDateTime asDateTimeFrom = new AsDateTime(DateTime.Parse(monthCalendar.SelectionStart.Year.ToString() + "/" +
                                                 monthCalendar.SelectionStart.Month.ToString() + "/" +
                                                 monthCalendar.SelectionStart.Day.ToString() + " " +
                                                 cboEasinessPlayBackHour.Text + ":" +
                                                 cboEasinessPlayBackMinute.Text));

                    // The same time is parsed again and kept in _goToDateTime. With
                    // _displayGoToDateFlg, SetEasinessPlayBackTime can restore the controls to it
                    // later.
                    this._goToDateTime =
                        DateTime.Parse(monthCalendar.SelectionStart.Year.ToString() + "/" +
                                       monthCalendar.SelectionStart.Month.ToString() + "/" +
                                       monthCalendar.SelectionStart.Day.ToString() + " " +
                                       cboEasinessPlayBackHour.Text + ":" +
                                       cboEasinessPlayBackMinute.Text);

                    // The flag is set before playback starts; from then on SetEasinessPlayBackTime
                    // restores this time instead of the current time.
                    this._displayGoToDateFlg = true;
                    if (this.chkSdPlay.Checked.Equals(true))
                    {
                        this.SetDisplaySdPlayMode(SdSearchStatus.Playback);
                        this.uiaImageArea.GoToPlayForSearch(asDateTimeFrom, SdSearchStatus.Playback);
                    }
                    else
                    {
                        // Set Live status.
                        this.SetDisplaySdPlayMode(SdSearchStatus.Live);
                        this.uiaImageArea.GoToPlayForSearch(asDateTimeFrom, SdSearchStatus.Live);
                    }

                    // The log entry is written after playback has been requested, in both modes.
                    OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME", true, true, true);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Set Easiness play back time combo box.
        /// </summary>
        private void SetEasinessPlayBackTime()
        {
            // After a go-to-date search, the calendar and combos show the last requested time
            // instead of the current time.
            if (this._displayGoToDateFlg)
            {
                monthCalendar.SelectionStart = this._goToDateTime.Date;
                cboEasinessPlayBackHour.Text = this._goToDateTime.Hour.ToString();
                cboEasinessPlayBackMinute.Text = this._goToDateTime.Minute.ToString();
            }
            else
            {
                // The current time is used only when it lies inclusively between the two parsed
                // range constants; otherwise the controls fall back to the start of the range.
                if ((DateTime.Now >= DateTime.Parse(MainForm.FROM_DATETIME_RANGE)) &&
                    (DateTime.Now <= DateTime.Parse(MainForm.TO_DATETIME_RANGE)))
                {
                    monthCalendar.SelectionStart = DateTime.Now;
                    SetDisplayTimeToComboBox(DateTime.Now, cboEasinessPlayBackHour);
                    // Selects the minute item by position, which assumes item n of the minute
                    // combo stands for minute n; reaching minute 59 requires at least 60 items.
                    cboEasinessPlayBackMinute.Text = cboEasinessPlayBackMinute.Items[DateTime.Now.Minute].ToString();
                }
                else
                {
                    // Both selection ends are set to the range start, giving a one-day selection.
                    // Hour and minute fall back to the first items.
                    monthCalendar.SelectionStart = DateTime.Parse(MainForm.FROM_DATETIME_RANGE);
                    monthCalendar.SelectionEnd = DateTime.Parse(MainForm.FROM_DATETIME_RANGE);
                    cboEasinessPlayBackHour.Text = cboEasinessPlayBackHour.Items[0].ToString();
                    cboEasinessPlayBackMinute.Text = cboEasinessPlayBackMinute.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// Check box Sd play change checked
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void chkSdPlay_CheckedChanged(object sender, EventArgs e)
        {
            // Go-to-last works only in live mode, so it is disabled while SD playback is checked.
            if (this.chkSdPlay.Checked)
            {
                this.lblGoToLast.Enabled = false;
                this.picGoToLast.Enabled = false;
            }
            else
            {
                // Unchecking re-enables go-to-last only when the selected area's equipment type is
                // 0; for other types the controls stay disabled.
                if (this.uiaImageArea.SelectAreaInfo.equipmentType == 0)
                {
                    this.lblGoToLast.Enabled = true;
                    this.picGoToLast.Enabled = true;
                }
            }
        }
  
        /// <summary>
        /// Click re search control.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">MouseEventArgs.</param>
        private void picReSearch_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button reopens the search; other buttons do nothing.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "picReSearch_MouseClick()");
            
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Passes a null sender and these mouse arguments to the search menu handler,
                    // so the button acts like the menu item.
                    this.mnuSearchForm_Click(null, e);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Search result list sort.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Information, "lvwSearchResult_ColumnClick()");

            // Set the number of columns.
            this._itemSorter.ColumnCount = lvwSearchResult.Columns.Count;
            // SortColumn is set one past the last column index, outside 0 to Count-1, before the
            // sorter is attached. In WinForms, assigning ListViewItemSorter sorts at once, so that
            // sort runs with the Column value left from the previous click.
            this._itemSorter.SortColumn = lvwSearchResult.Columns.Count + 1;

            // Set ListViewItemSorter.
            this.lvwSearchResult.ListViewItemSorter = this._itemSorter;
            // Column is set only after the sorter is attached, so the explicit Sort below is the
            // first sort that uses the clicked column.
            this._itemSorter.Column = e.Column;

            // Sort.
            this.lvwSearchResult.Sort();

            // Set.
            if (e.Column == 0)
            {
                // Clicking column 0 adds a second sort with SortColumn equal to the column count,
                // one more value outside the index range. With 4 columns the sorts use SortColumn
                // 5, then 4, and SortColumn ends at 0.
                this._itemSorter.SortColumn = lvwSearchResult.Columns.Count;
                this.lvwSearchResult.Sort();
            }
            // Leaves SortColumn equal to the clicked column once sorting is done.
            this._itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// Select image in search result list.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void lvwSearchResult_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click plays the selected results; other buttons leave the selection
            // alone.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "lvwSearchResult_MouseClick()");

                try
                {
                    // SetOneStrokePlayImageInfo sets the wait cursor itself, so this handler only
                    // restores it in finally.
                    this.SetOneStrokePlayImageInfo();

                    // The image area is switched to one-area mode after the selected results start
                    // playing.
                    this.uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Search images in list pressing Enter key.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event.</param>
        private void lvwSearchResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Information, "lvwSearchResult_KeyPress()");

                // Keys pressed with nothing selected are ignored, and the cursor is never changed
                // in that case.
                if (this.lvwSearchResult.SelectedItems.Count > 0)
                {
                    // Wait cursor.
                    this.Cursor = Cursors.WaitCursor;

                    // When Enter key is pressed.
                    if (e.KeyChar == '\r')
                    {
                        // Only the Enter key ('\r') plays the selection; for any other key, only
                        // the wait cursor flashes before finally resets it.
                        this.SetOneStrokePlayImageInfo();
                        this.uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Set one stroke play image info.
        /// </summary>
        private void SetOneStrokePlayImageInfo()
        {
            // Callers reset the cursor to the default; this method only sets the wait cursor.
            APLog.Print("MainForm", APLog.LogLevel.Information, "SetOneStrokePlayImageInfo()");

            // Wait cursor.
            this.Cursor = Cursors.WaitCursor;

            // Each selected row is played in turn; each row's Tag must hold a SearchResultItem for
            // the cast below.
            foreach (ListViewItem item in lvwSearchResult.SelectedItems)
            {
                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                SearchResultItem data = (SearchResultItem)item.Tag;

                imageInfo.equipmentID = data.EquipmentId;

                // Equipment name, equipment type and camera name are looked up again by id; the
                // row itself supplies the ids, channel and record time.
                imageInfo.equipmentName = GetEquipmentName(data.EquipmentId);
                imageInfo.equipmentType = GetEquipmentType(data.EquipmentId);
                imageInfo.cameraCH = data.ChannelId;

                imageInfo.cameraID = data.CameraId;
                imageInfo.cameraName = GetCameraName(data.CameraId);
                
                imageInfo.type = COMMAND_TYPE_LIVE;

                // The icon type comes from EquipmentManager by equipment id, without the zero
                // check used in StartMonitorGroup.
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(
                data.EquipmentId,
                ICON_TYPE,
                null);

                imageInfo.additionImageInfo.alarmMessage = "";
                // The alarm message is cleared and getTarget set to 0 for every row before
                // playback starts.
                imageInfo.getTarget = 0;

                // Event search.
                if (this._searchForm.SearchInfo.searchType == SearchForm.KindOfSearch.Event)
                {
                    // Playback mode is used only for an event search whose SD backup condition is
                    // Exist; keyword and other searches, and event searches without SD backup,
                    // play in live mode from the recorded time.
                    if (this._searchForm.SearchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.Exist)
                    {
                        OneStrokePlayForSearch(imageInfo, data.RecordDateTime, SdSearchStatus.Playback);
                    }
                    else
                    {
                        OneStrokePlayForSearch(imageInfo, data.RecordDateTime, SdSearchStatus.Live);
                    }
                }
                else
                {
                    // Non-event searches always play in live mode from the row's recorded time.
                    OneStrokePlayForSearch(imageInfo, data.RecordDateTime, SdSearchStatus.Live);
                }

                // Log writing.
                OperationLogWriterLap("OPE_LOG_SEARCH_RET_CLICK_PLAY", imageInfo.equipmentID, imageInfo.cameraID);
            }
        }
        #endregion
    }
}

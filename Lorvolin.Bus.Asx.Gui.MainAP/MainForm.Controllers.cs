/*
 * Turns input from the Cu950 hardware controller into actions on the main form's image area, and
 * provides helpers for the pan/tilt hit-test bitmap and the Rt416 player. Each controller handler
 * reads a number or function code from its event args and resolves it through ControllerNumberInfo
 * or ControllerCollection to a camera, camera group or sequence. It then starts live video,
 * changes the split-screen layout or opens a full-screen sequence window, and records the action
 * through OperationLogWriterLap. Several handlers set _cu950ControllerEventManager.JudgmentFlag to
 * false while they run and set it back to true in a finally block. The hit-test helpers map a
 * pixel of _hitcheckBmp to a PanTiltHitCheck value and cache the rectangle bounding its white
 * pixels in _circleRect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        #region MainForm

        #region Cu950ControllerjbgÎ

        /// <summary>
        /// Cu950Controller_DirectFast
        /// <para>©®\¥pÌ¶Zbg·é</para>
        /// </summary>
        /// <param name="directStep">Çz¶ÅYYÃ</param>
        public void picDirectFastPlayForController(int directStep)
        {
            // Runs a fast forward playback step on every displayed video for a controller request;
            // directStep is passed unchanged to each IPlay.DirectFastPlay call.
            try
            {
                // Nothing happens while the area is in the StopLive state, though the finally
                // block below still runs and sets JudgmentFlag to true.
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.StopLive)  // Xg bvóÔàÈOÌêÌàs
                {
                    // JudgmentFlag is cleared while the playback command runs. The finally block
                    // sets it back to true even if an exception is thrown.
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // ©®\¥pÌ¶Zbg
                    this.DirectFastPlaySetting(true, directStep);
                    // Cª
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace, so the try
                // block adds only the finally cleanup.
                throw;
            }
            finally
            {
                // This runs on every exit path, including the StopLive early skip, so the cursor
                // and JudgmentFlag always end up as Default and true.
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Cu950Controller_DirectBackFast
        /// <para>©®\¥pÌ¶Zbg·é</para>
        /// </summary>
        /// <param name="directStep">Çz¶ÅYYÃ</param>
        public void picDirectBackFastPlayForController(int directStep)
        {
            // Mirror of picDirectFastPlayForController: the same guard and flag handling, but
            // DirectFastPlaySetting is called with false to play backward.
            try
            {
                // Backward playback is also skipped while the area is in the StopLive state.
                if (this.uiaImageArea.PlayState != ImageAreaUC.PlayStateType.StopLive)  // Xg bvóÔàÈOÌêÌàs
                {
                    // The flag is cleared for the length of the command and restored in finally,
                    // as in the forward handler.
                    this._cu950ControllerEventManager.JudgmentFlag = false;
                    this.Cursor = Cursors.WaitCursor;
                    // ©®\¥pÌ¶Zbg
                    this.DirectFastPlaySetting(false, directStep);
                    // Cª
                    this.OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                }
            }
            catch
            {
                // The exception is rethrown unchanged after the finally block runs.
                throw;
            }
            finally
            {
                // The cursor and JudgmentFlag are restored on every exit path.
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// ¶Zbg
        /// </summary>
        /// <param name="playFlags">Cu950kÎsendÆÎÆ</param>
        /// <param name="directStep">Çz¶ÅYYÃ</param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // Each VideoCtrs entry carries its own equipment id and its own set of video controls.
            // A play command is therefore looked up per entry, not once for the whole list.
            List<VideoCtrs> vdo = this.uiaImageArea.GetVideoCtrList();
            // åížÆ\¦obN[h111€æ
            foreach (VideoCtrs vc in vdo)
            {
                // Play[hAõMÍÙÈèchCX^X·é
                // ïˆÝ
                QueryCommandParameter parameter = new QueryCommandParameter();
                // The play command is looked up by equipment, so entries on different equipment
                // can get different IPlay implementations.
                parameter.EquipmentId = vc.EquipmentId;

                // [hCX^X·é
                CommandInfo cInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parameter);
                // If the command lookup fails, that entry is skipped without error and the loop
                // moves on to the next video control.
                if (cInfo.CommandStatus == CommandStatus.Success)
                {
                    // Play[hAõMÍÙÈèchCX^X·é
                    IPlay iPlay = (IPlay)cInfo.Command;
                    // Çzv¶ÅZbgàs
                    if (playFlags)
                    {
                        // ©®\¥pÌ¶Zbg
                        iPlay.DirectFastPlay(vc.iVideoActiveX.ToArray(), directStep);
                    }
                    else
                    {
                        // playFlags false selects backward playback. Both directions receive the
                        // same control array and the same directStep value.
                        iPlay.DirectBackFastPlay(vc.iVideoActiveX.ToArray(), directStep);
                    }
                }
            }
        }

        #region Cu950ControllerpJoystickCxg

        #region   JoystickEvent
        /// <summary>
        /// LvCt@NVOÌèC
        /// ãüÖÌå/ãüOãüÌåæpÌ~SÊuÆoCAXÍùÆæpÌÄ¶Z]ggKÜ¹é
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e)
        {
            // Starts camera pan/tilt/zoom on the currently selected display position, using the
            // joystick values carried in the event args.
            try
            {
                // A wait cursor is shown during the call and reset in finally, even if the camera
                // call throws.
                this.Cursor = Cursors.WaitCursor;
                // ænXLvêêæ¾ÅÈ¢ê
                if (e != null)
                {
                    // When the event args are null, no camera command is sent; only the cursor
                    // changes.
                    this.uiaImageArea.ControllerCameraPanTiltStart(this.uiaImageArea.SelectPositon, e.Pan, e.Tilt, e.Zoom, e.Direct);
                }
            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }
        }

        /// <summary>
        /// »èÝüÌPan/TiltÔð[X©çöü
        /// Ü¯ÉXÊuð¼B
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e)
        {
            // Ends the pan/tilt started by ControllerPanTiltStart on the same selected position,
            // then writes an operation log entry.
            try
            {
                // The log entry is written only if ControllerCameraPanTiltEnd returns without
                // throwing.
                this.Cursor = Cursors.WaitCursor;
                // ÊuNXKÜèAXÊuð¼B
                // Ý\¦æªPÌÝÁà½êÌÝ
                this.uiaImageArea.ControllerCameraPanTiltEnd(this.uiaImageArea.SelectPositon);
                // Cª
                this.OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT", true, true, false);
            }
            catch { throw; }
            finally { this.Cursor = Cursors.Default; }
        }

        #endregion

        #region ñAvgÌJaC@__

        /// <summary>CU©çÌZµÌjÎ</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CuController_CameraSelect(object sender, Cu950KeyEventArgs e)
        {
            // This handler has no try/finally, so the cursor is reset to Default only when the
            // code reaches the last line normally.
            this.Cursor = Cursors.WaitCursor;

            // camInfo is filled by GetControllerCameraInfo through its out parameter before it is
            // read.
            CameraModel camInfo;
            // equInfo is filled by GetEquipmentInfo below; its return value is not checked before
            // equInfo's fields are read.
            EquipmentModel equInfo = null;

            // One ImageInfo is built here and passed as a one-element array to
            // StartLiveMultitudeImage.
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();

            // piDÌåæÆXÊu ðs¤i0PÎXÊu ÚPÎåæj
            ControllerNumberInfo controllerNumberClass = new ControllerNumberInfo();
            // Both conditions must hold: e.Number must resolve to a camera, and the logged-on user
            // must have LiveImage rights for that camera. Otherwise only the cursor changes.
            if (controllerNumberClass.GetControllerCameraInfo(e.Number, out camInfo) == ReturnValue.OK &&
                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(AuthCamera.LiveImage, camInfo.CameraId))
            {
                // SD playback is put into the Stop state before live video starts on the image
                // area.
                this.SetDisplaySdPlayMode(SdSearchStatus.Stop);
                equInfo = null;
                // A new EquipmentInfo is created to look up the camera's equipment record by id.
                EquipmentInfo equipmentInfo = new EquipmentInfo();
                equipmentInfo.GetEquipmentInfo(camInfo.EquipmentId, out equInfo);
                imageInfo.equipmentID = equInfo.EquipmentId;
                imageInfo.equipmentName = equInfo.EquipmentName;
                imageInfo.equipmentType = equInfo.EquipmentType;
                imageInfo.cameraID = camInfo.CameraId;
                imageInfo.cameraCH = camInfo.ChannelId;
                imageInfo.cameraName = camInfo.CameraName;
                imageInfo.type = MainForm.COMMAND_TYPE_LIVE;
                // The icon type is read from EquipmentManager under the ICON_TYPE key for this
                // equipment.
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(equInfo.EquipmentId, MainForm.ICON_TYPE);
                //çèÊÉ±±ÜÅ

                // Xg bvãÅæª1æÊ©çÌJÚÍçèÈµÅs¤
                this.uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { imageInfo });

                // Cª
                this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", imageInfo.equipmentID, imageInfo.cameraID);
                //vo[Ö\¦
                this.lblRecorderAndCamName.Text = this.uiaImageArea.SelectAreaInfo.equipmentName + " " + this.uiaImageArea.SelectAreaInfo.cameraName;
                // The label is updated from SelectAreaInfo after the live start, so it shows
                // whatever area the image area now reports as selected. This call then refreshes
                // the UI for the current area mode.
                this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);
            }

            // The cursor is reset whether or not a camera was started.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// [ªçÍëÖ
        /// Cª5 controller ô ü
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void CuController_CameraSwitching(object sender, Cu950KeyEventArgs e)
        {
            // Steps to the next or previous camera from the one in the selected area, using the
            // controller lever. JudgmentFlag is off for the duration of the switch.
            try
            {
                // y}Åô¯è¢hÅÇWIÉÍ³hXÜçÈ
                this._cu950ControllerEventManager.JudgmentFlag = false;
                // The wait cursor is reset in finally together with JudgmentFlag.
                this.Cursor = Cursors.WaitCursor;
                // Filled by GetControllerCameraInfo below.
                CameraModel camInfo;
                // Filled by GetEquipmentInfo below.
                EquipmentModel equInfo = null;
                // The single ImageInfo passed to StartLiveSingularImage.
                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                // XÊuNXpCX^X·é
                ControllerNumberInfo controllerNumberClass = new ControllerNumberInfo();
                // The value read from e.Number is always replaced by one of the two Search results
                // below.
                int number = e.Number;

                // The camera id of the currently selected area is the starting point for the
                // search.
                ImageAreaUC.ImageInfo clickImage = this.uiaImageArea.SelectAreaInfo;
                // Only LeverVSW_xF searches forward. Every other code searches in reverse.
                if (e.Code == Cu950Function.LeverVSW_xF) // UP 
                {
                    // Search returns the controller number of the next camera in forward order.
                    number = ControllerCollection.Instance.Search(clickImage.cameraID, ControllerCollection.SearchDirection.Forward);
                }
                else  // DOWN 
                {
                    // Search returns the controller number of the previous camera.
                    number = ControllerCollection.Instance.Search(clickImage.cameraID, ControllerCollection.SearchDirection.Reverse);
                }

                // piDÌåæÆXÊuðs¤
                if (controllerNumberClass.GetControllerCameraInfo(number, out camInfo) == ReturnValue.OK &&
                     PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(AuthCamera.LiveImage, camInfo.CameraId))
                {
                    // The same permission check and setup as CuController_CameraSelect; SD
                    // playback is stopped first.
                    this.SetDisplaySdPlayMode(SdSearchStatus.Stop);
                    equInfo = null;
                    // The equipment record is looked up by id; the return value of
                    // GetEquipmentInfo is not checked.
                    EquipmentInfo equipmentInfo = new EquipmentInfo();
                    // equInfo is filled here through the out parameter.
                    equipmentInfo.GetEquipmentInfo(camInfo.EquipmentId, out equInfo);
                    imageInfo.equipmentID = equInfo.EquipmentId;
                    imageInfo.equipmentName = equInfo.EquipmentName;
                    imageInfo.equipmentType = equInfo.EquipmentType;
                    imageInfo.cameraID = camInfo.CameraId;
                    imageInfo.cameraCH = camInfo.ChannelId;
                    imageInfo.cameraName = camInfo.CameraName;
                    imageInfo.type = MainForm.COMMAND_TYPE_LIVE;
                    // The icon type is looked up the same way as in camera selection.
                    imageInfo.iconType = EquipmentManager.Instance.GetInfo(equInfo.EquipmentId, MainForm.ICON_TYPE);

                    // Xg bvãÅæª1æÊ©çÌJÚÍçèÈµÅs¤
                    this.uiaImageArea.StartLiveSingularImage(imageInfo);

                    // Cª
                    this.OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", imageInfo.equipmentID, imageInfo.cameraID);
                    //vo[Ö\¦
                    this.lblRecorderAndCamName.Text = this.uiaImageArea.SelectAreaInfo.equipmentName + " " + this.uiaImageArea.SelectAreaInfo.cameraName;
                    // Unlike camera selection, StartLiveSingularImage is called above and not the
                    // multi-image start. This call then refreshes the area-mode UI.
                    this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);
                }
            }
            catch
            {
                // The exception is rethrown unchanged after finally restores the cursor and the
                // flag.
                throw;
            }
            finally
            {
                // Runs on every exit, including when the resolved camera is not permitted.
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Ob©çÌZµÌjÎ
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            // This handler has no try/finally; the cursor is reset to Default only when the last
            // line is reached.
            this.Cursor = Cursors.WaitCursor;

            // index is the array slot being filled. It advances once per group entry, whether or
            // not that entry is permitted.
            int index = 0;
            // Replaced through the out parameter of GetControllerGroupInfo.
            CameraGroupModel camGroup = new CameraGroupModel();
            // Resolves e.Number to a camera group definition.
            ControllerNumberInfo controllerNumberClass = new ControllerNumberInfo();
            // If the number does not resolve to a group, nothing but the cursor changes.
            if (controllerNumberClass.GetControllerGroupInfo(e.Number, out camGroup) == ReturnValue.OK)
            {
                // One slot is allocated for each screen in the group, and slots are filled in the
                // group's entry order.
                ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[camGroup.ScreenCount];

                //ÅåúÊÉ¶ÁnÈÎ
                if (camGroup.ScreenCount <= SettingData.Instance.OperationMaxScreenNumber)
                {
                    // A group is shown only when its screen count fits the configured maximum. For
                    // example, a 9-screen group is ignored when OperationMaxScreenNumber is 4.
                    this.SetDisplaySdPlayMode(SdSearchStatus.Stop);
                    //æt@CÌÌJÚÈÉCNO®íÆð¯¶¶êÉÚui¦»"
                    CommandInfo cInfo;          // tbINGIFW.Commonìè`
                    // equInfo is the command object from cInfo, cast to EquipmentInfo.
                    EquipmentInfo equInfo;      // ChpÌDataModel
                    // equModel is the record returned for the entry's equipment id.
                    EquipmentModel equModel;

                    // Each entry needs both Equipment rights on its equipment and LiveImage rights
                    // on its camera. Other entries get a blank slot.
                    foreach (CameraGroupDataModel camGroupData in camGroup.CameraGroupData)
                    {
                        // Equipment rights are checked on the equipment id and LiveImage rights on
                        // the camera id.
                        if ( PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains( AuthCamera.Equipment, camGroupData.EquipmentId )
                            && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains( AuthCamera.LiveImage, camGroupData.CameraId ) )
                        {
                            // The equipment-info command is queried again for each permitted
                            // entry.
                            PermissionController.Instance.QueryCommand(MainForm.COMMAND_TYPE_EQUIPMENTINFO, null, out cInfo);
                            // If the command lookup or the equipment lookup fails, the slot is
                            // left as it was allocated and nothing else is written to it.
                            if (cInfo.CommandStatus == CommandStatus.Success)
                            {
                                // The command object is cast to EquipmentInfo before the lookup.
                                equInfo = (EquipmentInfo)cInfo.Command;
                                // Only an OK result fills the slot.
                                if (equInfo.GetEquipmentInfo(camGroupData.EquipmentId, out equModel) == ReturnValue.OK)
                                {
                                    // Camera fields come from the group entry; equipment fields
                                    // come from the looked-up record.
                                    imageInfo[index].equipmentID = equModel.EquipmentId;
                                    imageInfo[index].equipmentName = equModel.EquipmentName;
                                    imageInfo[index].equipmentType = equModel.EquipmentType;
                                    imageInfo[index].cameraID = camGroupData.CameraId;
                                    imageInfo[index].cameraCH = camGroupData.ChannelId;
                                    imageInfo[index].cameraName = camGroupData.CameraName;
                                    imageInfo[index].type = MainForm.COMMAND_TYPE_LIVE;
                                    // The icon type is read with the same ICON_TYPE key used for
                                    // single cameras.
                                    imageInfo[index].iconType = EquipmentManager.Instance.GetInfo(equModel.EquipmentId, MainForm.ICON_TYPE);
                                }
                            }
                        }
                        else
                        {
                            // Zero ids, null names and empty type strings mark a slot with no
                            // permitted camera. Its position in the layout is kept.
                            imageInfo[index].equipmentID = 0;
                            imageInfo[index].equipmentType = 0;
                            imageInfo[index].equipmentName = null;
                            imageInfo[index].cameraID = 0;
                            imageInfo[index].cameraCH = 0;
                            imageInfo[index].cameraName = null;
                            imageInfo[index].type = "";
                            imageInfo[index].iconType = "";
                        }
                        // The index advances after every entry, so skipped cameras still use up a
                        // screen position.
                        index++;
                    }
                    //çèÊÉ±±ÜÅ
                    // Xg bvãÅæª1æÊ©çÌJÚÍçèÈµÅs¤
                    this.uiaImageArea.StartLiveMultitudeImage(imageInfo);

                    // Cª
                    this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON");
                    //vo[Ö\¦
                    this.lblRecorderAndCamName.Text = this.uiaImageArea.SelectAreaInfo.equipmentName + " " + this.uiaImageArea.SelectAreaInfo.cameraName;
                    // After the group starts, the label and the area-mode UI are refreshed from
                    // the selected area.
                    this.uiaImageArea_AreaModeChange(this.uiaImageArea.AreaMode);
                }
            }

            // Reached on every normal exit.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// VPXgÎ
        /// Controller_SEQ_KEY_1.....D
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
            //t@NV¯®ÍÈµ
            if (e.Number == 0)
            {
                // Controller number 0 starts no sequence.
                return;
            }
            // Seconds between camera switches, chosen by the combo box index. Any index outside 0
            // to 12, such as -1 when nothing is selected, leaves 0.
            int interval = 0;
            // Most indexes map to fixed second values. For example, index 1 gives 5, and 5 becomes
            // 5000 ms when passed to FullScreenForm.
            switch (this.cboSequenceInterval.SelectedIndex)
            {
                // Index 0 gives 3 seconds.
                case 0:
                    // 3 becomes 3000 ms below.
                    interval = 3;
                    break;
                // Index 1 gives 5 seconds.
                case 1:
                    interval = 5;
                    break;
                // Index 2 gives 10 seconds.
                case 2:
                    interval = 10;
                    break;
                // Index 3 takes its value from the ND400_X_IMAGE_INDEX constant, not from a
                // literal.
                case 3:
                    // That constant is used as a number of seconds, like the other cases.
                    interval = ND400_X_IMAGE_INDEX;
                    break;
                // Indexes 4 to 12 step by 5, from 20 up to 60 seconds.
                case 4:
                    interval = 20;
                    break;
                // Index 5 gives 25 seconds.
                case 5:
                    interval = 25;
                    break;
                // Index 6 gives 30 seconds.
                case 6:
                    interval = 30;
                    break;
                // Index 7 gives 35 seconds.
                case 7:
                    interval = 35;
                    break;
                // Index 8 gives 40 seconds.
                case 8:
                    interval = 40;
                    break;
                // Index 9 gives 45 seconds.
                case 9:
                    interval = 45;
                    break;
                // Index 10 gives 50 seconds.
                case 10:
                    interval = 50;
                    break;
                // Index 11 gives 55 seconds.
                case 11:
                    interval = 55;
                    break;
                // Index 12 gives 60 seconds, the largest value.
                case 12:
                    interval = 60;
                    break;
            }

            // Replaced through the out parameter below.
            SequenceListModel seqInfo = new SequenceListModel();
            // Resolves e.Number to a sequence definition.
            ControllerNumberInfo controllerNumberClass = new ControllerNumberInfo();
            // Sequences that do not resolve are ignored.
            if (controllerNumberClass.GetControllerSequenceInfo(e.Number, out seqInfo) == ReturnValue.OK)
            {
                // number tracks the foreach position, so _sequenceListModel[number] is the same
                // item as sequenceListModel.
                int number = 0;
                // The first item in the loaded list with a matching SequenceSeq is used, and the
                // loop stops there.
                foreach (SequenceListModel sequenceListModel in this._sequenceListModel)
                {
                    // Matches are by SequenceSeq only.
                    if (seqInfo.SequenceSeq == this._sequenceListModel[number].SequenceSeq)
                    {
                        // Cª
                        this.OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START");
                        //æA[È©ç¶UæÉÚs
                        this.uiaImageArea.StopAllArea();

                        // The matching list item is passed to the form; the interval is converted
                        // from seconds to milliseconds, and the controller event manager is passed
                        // too.
                        FullScreenForm formFullScreen = new FullScreenForm(this._sequenceListModel[number], interval * 1000, this._cu950ControllerEventManager);
                        // The new form is kept in _fullScreenForm and _flgFullScreenForm is set,
                        // so other code can tell that a full-screen sequence is open.
                        this._fullScreenForm = formFullScreen;
                        // ùèqÊ\¦
                        this.ShowFullScreenPopupMessage(formFullScreen);
                        // The full-screen form uses the image area's information bar.
                        formFullScreen.InformationBar = this.uiaImageArea.ImageInformation;
                        // FullScreenFormClosedHandler is attached before the form is shown, so it
                        // receives the form's FormClosedBefore event.
                        formFullScreen.FormClosedBefore += new EventHandler(FullScreenFormClosedHandler);
                        // Marks the full-screen sequence as open.
                        this._flgFullScreenForm = true;
                        // The form becomes owned by the main form.
                        this.AddOwnedForm(formFullScreen);
                        // »fKvàot_EXq¦Éô¯¡CuÌdü éOÌ
                        this._cu950ControllerEventManager.SetSequenceObject = formFullScreen;
                        // Cç{[hÌÝèðQÆ·éðÏX
                        if (this.mnuOneDisplayMode.CheckState == CheckState.Checked)
                        {
                            // The menu check state decides the mode: checked gives OneArea.
                            formFullScreen.CameraSetMode = FullScreenForm.CameraSetModeType.OneArea;
                        }
                        else
                        {
                            // Unchecked gives SelectArea.
                            formFullScreen.CameraSetMode = FullScreenForm.CameraSetModeType.SelectArea;
                        }
                        // The form is shown without blocking, so the code below runs right after
                        // it opens.
                        formFullScreen.Show();
                        // Only a Normal window is moved. Its old position is saved first in
                        // _mainFormLocation.
                        if (this.WindowState == FormWindowState.Normal)
                        {
                            // Saves the current position before the move.
                            this._mainFormLocation = this.Location;
                            // The main form is placed at the full-screen form's location.
                            this.Location = formFullScreen.Location;
                        }
                        // The main form stays disabled while the sequence form is open; break ends
                        // the search after the first match.
                        this.Enabled = false;
                        break;
                    }
                    // Advances in step with the foreach.
                    number++;
                }
                // The cursor is reset here only when the sequence number resolved; this method
                // never sets the wait cursor itself.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ê³Ø¦jÎ
        /// Controller_SCR_KEY_1 .... D
        /// É¶æÌÊÌØèÖ¦ð¹¢é
        /// Ê³ØèÖ¦Ìã½¾ Ü¯ÉX·éêS¯æÉÚIFOperationForm{pÖÌ´@füǯ½ÉðÄÑo·ê½ ¨CS¯æÉÚ»ZbgÊÌÝÉÌ×ÌÄ¶¦»Zbg]Ínp
        /// dlg¥x[Não±{pÖÖÆæª³ÈÆÛ8é
        /// RĶò¯½ãÉ
        /// S¯æÌÉCNð³¢é¨úÏX
        /// </summary>
        /// <param name="sender">Cu950kÎsendÆÎÆ</param>
        /// <param name="e">IxgõÌêîñ</param> 
        public void CuController_DisplayScreenChange(object sender, Cu950KeyEventArgs e)
        {
            // Changes the image-area split layout from controller keys. Every layout change is
            // limited by SettingData.Instance.OperationMaxScreenNumber.
            this.Cursor = Cursors.WaitCursor;
            // Stays null unless a branch sets it; only the TenKey_Right and 16-screen Ten_Four
            // paths read it.
            string operationLogId = null;

            // »¶æÊàÈO¨pÌ¦ææª1æÊÌêÍêwàèÈµ
            if ((this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.PlaySD) && (e.Code != Cu950Function.Ten_One))
            {
                // During SD playback, only the one-screen key is accepted; any other key returns
                // here.
                this.Cursor = Cursors.Default;
                // The early return resets the cursor first.
                return;
            }

            // Codes not listed below change nothing.
            switch (e.Code)
            {
                //^bÔ¯æï¶æÉ
                case Cu950Function.Ten_One:
                    //P¯ærÉ
                    this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                    // Restart is called after each AreaMode change so the new layout takes effect.
                    this.uiaImageArea.Restart();
                    // P¯ærð°é·É
                    this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_1");
                    // One-screen mode is always allowed.
                    break;
                //^bÔ¯æï¶æÉ
                case Cu950Function.Ten_Four:
                    //S¯ærÉ
                    if ((SettingData.Instance.OperationMaxScreenNumber == 4) || (SettingData.Instance.OperationMaxScreenNumber == 9))
                    {
                        // With a maximum of 4 or 9, the four-screen key always selects FourAMode.
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                        // The new layout takes effect on Restart.
                        this.uiaImageArea.Restart();
                        // S¯ærð°é·É
                        this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_4");
                    }
                    else if (SettingData.Instance.OperationMaxScreenNumber == 16)
                    {
                        // With a maximum of 16, repeated presses cycle FourA, FourB, FourC, FourD
                        // and back to FourA. Any other current mode goes to FourA.
                        switch (this.uiaImageArea.AreaMode)
                        {
                            // FourA goes to FourB.
                            case ImageAreaUC.AreaModeType.FourAMode:
                                // The log id is chosen together with the new mode.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4B";
                                // FourB is the second four-screen page.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
                                break;
                            // FourB goes to FourC.
                            case ImageAreaUC.AreaModeType.FourBMode:
                                // Logged as page 4C.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4C";
                                // FourC is the third page.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
                                break;
                            // FourC goes to FourD.
                            case ImageAreaUC.AreaModeType.FourCMode:
                                // Logged as page 4D.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4D";
                                // FourD is the last page.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
                                break;
                            // FourD wraps back to FourA.
                            case ImageAreaUC.AreaModeType.FourDMode:
                                // Logged as page 4A.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4A";
                                // The cycle starts again.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                            // A mode that is not a four-screen page starts the cycle at FourA.
                            default:
                                // Logged as page 4A.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4A";
                                // Enters the first four-screen page.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                break;
                        }
                        // With any other maximum, this key does nothing.
                        this.uiaImageArea.Restart();
                        // S¯ærð°é·É
                        this.OperationLogWriterLap(operationLogId);
                    }
                    // No log is written when the maximum is not 4, 9 or 16.
                    break;
                //9¯ærÉ
                case Cu950Function.Ten_Nine:
                    //999¯ærÉ
                    if (SettingData.Instance.OperationMaxScreenNumber >= 9)
                    {
                        // The nine-screen layout needs a maximum of at least 9.
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                        // The layout takes effect on Restart.
                        this.uiaImageArea.Restart();
                        // 9¯ærð°é·É
                        this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_9");
                    }
                    // Below 9, the key is ignored.
                    break;
                //1È¯ærÉ
                case Cu950Function.Ten_One_Six :
                    //166¯ærÉ
                    if (SettingData.Instance.OperationMaxScreenNumber >= 16)
                    {
                        // The sixteen-screen layout needs a maximum of at least 16.
                        this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                        // The layout takes effect on Restart.
                        this.uiaImageArea.Restart();
                         // 1È¯ærð°é·É
                        this.OperationLogWriterLap("OPE_LOG_DISP_SCREEN_16");
                    }
                    // Below 16, the key is ignored.
                    break;
                //ú{^És³X­ü
                case Cu950Function.TenKey_Right:
                    // The right key steps to the next layout the maximum allows. With a maximum of
                    // 16: One, FourA, FourB, FourC, FourD, Nine, Sixteen, then One again. With 9:
                    // One, FourA, Nine, One. With 4: One, FourA, One.
                    switch (this.uiaImageArea.AreaMode)
                    {
                        //P¯æ¨S¯ærÍS1
                        case ImageAreaUC.AreaModeType.OneMode:
                            // With a maximum of 1, the mode stays One, but Restart and the log
                            // still run.
                            if (SettingData.Instance.OperationMaxScreenNumber == 1)
                            {
                                // Logged as one screen.
                                operationLogId = "OPE_LOG_DISP_SCREEN_1";
                                // The mode is set again to One.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else
                            {
                                // The log id depends on whether four-screen pages exist, which
                                // happens only with a maximum of 16.
                                if ((SettingData.Instance.OperationMaxScreenNumber == 4) || (SettingData.Instance.OperationMaxScreenNumber == 9))
                                {
                                    // Logged as plain four-screen.
                                    operationLogId = "OPE_LOG_DISP_SCREEN_4";
                                }
                                else
                                {
                                    // Logged as page 4A.
                                    operationLogId = "OPE_LOG_DISP_SCREEN_4A";
                                }
                                // Any maximum above 1 moves from One to FourA.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                            }
                            // Leaves the inner switch.
                            break;
                        //S¯æ¨ÅåVXe.MxÌÝÏæ».. 
                        case ImageAreaUC.AreaModeType.FourAMode:
                            //S¯ærÍS1
                            if (SettingData.Instance.OperationMaxScreenNumber == 4)
                            {
                                // A maximum of 4 wraps back to One.
                                operationLogId = "OPE_LOG_DISP_SCREEN_1";
                                // Back to the one-screen layout.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            //9¯ærÍS¨9¯æÌó
                            else if (SettingData.Instance.OperationMaxScreenNumber == 9)
                            {
                                // A maximum of 9 goes from FourA to Nine.
                                operationLogId = "OPE_LOG_DISP_SCREEN_9";
                                // Enters the nine-screen layout.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                            }
                            //553¯ærÍS¨SÍS
                            else if (SettingData.Instance.OperationMaxScreenNumber == 16)
                            {
                                // A maximum of 16 goes to the next four-screen page.
                                operationLogId = "OPE_LOG_DISP_SCREEN_4B";
                                // Enters FourB.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;
                            }
                            // Any other maximum leaves the mode and the null log id unchanged, but
                            // Restart below still runs.
                            break;
                        //SB­É
                        case ImageAreaUC.AreaModeType.FourBMode:
                            // FourB goes to FourC.
                            operationLogId = "OPE_LOG_DISP_SCREEN_4C";
                            // Enters FourC.
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;
                            // Leaves the inner switch.
                            break;
                        //SC­É
                        case ImageAreaUC.AreaModeType.FourCMode:
                            // FourC goes to FourD.
                            operationLogId = "OPE_LOG_DISP_SCREEN_4D";
                            // Enters FourD.
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;
                            // Leaves the inner switch.
                            break;
                        //SD­É
                        case ImageAreaUC.AreaModeType.FourDMode:
                            // After the last four-screen page comes the nine-screen layout.
                            operationLogId = "OPE_LOG_DISP_SCREEN_9";     // SÉ¨Í9ð½·ès·@ÖÉÇíµ½Æ»oÄèÜ¹ñ
                            // Enters Nine.
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode;
                            // Leaves the inner switch.
                            break;
                        //99¯æÉ¨´ÏWfÅN![óÌêP¯æ¨S¯æÌóÖo¤Öü
                        case ImageAreaUC.AreaModeType.NineMode:
                            // A maximum of 9 wraps back to One; 16 goes on to Sixteen; any other
                            // maximum leaves the mode as it is.
                            if (SettingData.Instance.OperationMaxScreenNumber == 9)
                            {
                                // Logged as one screen.
                                operationLogId = "OPE_LOG_DISP_SCREEN_1";
                                // Back to the one-screen layout.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            }
                            else if (SettingData.Instance.OperationMaxScreenNumber == 16)
                            {
                                // Logged as sixteen screens.
                                operationLogId = "OPE_LOG_DISP_SCREEN_16";
                                // Enters Sixteen.
                                this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            }
                            // Leaves the inner switch.
                            break;
                        //166¯æÏðÊÉ¨553¯æ
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // Sixteen always wraps back to One.
                            operationLogId = "OPE_LOG_DISP_SCREEN_1";
                            // Back to the one-screen layout.
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            // Leaves the inner switch.
                            break;
                        // An unlisted mode falls back to One.
                        default:
                            // Logged as one screen.
                            operationLogId = "OPE_LOG_DISP_SCREEN_1";
                            // Back to the one-screen layout.
                            this.uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                            // Leaves the inner switch.
                            break;
                    }
                    // Restart runs even when the mode did not change.
                    this.uiaImageArea.Restart();
                    // A log entry is written only when a branch above chose an id.
                    if (operationLogId != null)
                    {
                        // **¯ærð°é·É
                        this.OperationLogWriterLap(operationLogId);
                    }
                    // Leaves the outer switch.
                    break;
            }
            // The cursor is reset after every handled or ignored code.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #endregion

        #region Cu950ControllerèpÖ

        /// <summary>
        /// w¦EBhEªC¶É\¦³êÄ¢¢©
        /// </summary>
        /// <returns>True : C¶\¦,  False : tXN[pE]</returns>
        public static bool FormCheck()
        {
            // Form.ActiveForm is null when none of the application's forms is active, and the
            // method then returns false.
            Form frm = Form.ActiveForm;
            // No active form means false.
            if (frm != null)
            {
                // The types are compared exactly, so a subclass of these forms does not count.
                if (frm.GetType() == typeof(MainForm) ||
                    frm.GetType() == typeof(MapForm) ||
                    frm.GetType() == typeof(FullScreenForm))
                {
                    // Any of the three listed forms gives true.
                    return true;
                }
            }

            // Any other active form gives false.
            return false;
        }

        /// <summary>
        /// Ä¶óÔ
        /// </summary>
        public ImageAreaUC.PlayStateType GetPlayStateTypeObject
        {
            // Read-only access to the image area's current play state.
            get
            {
                // Read directly from the image area on each get.
                return this.uiaImageArea.PlayState;
            }
        }

        #endregion

        #endregion

        #region çèpbgHitñÆþÄ¶Ìæª

        /// <summary>Ü+\[t</summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private PanTiltHitCheck CheckPanTiltHit(int x, int y)
        {
            // Exceptions from GetPixel, for example a point outside the bitmap, are turned into
            // NoHit.
            try
            {
                // The 13-entry table of packed RGB values; a pixel's position in this table
                // decides the PanTiltHitCheck value returned.
                int[] colors = { 0x00FFFF00, 0x00800080, 0x0000FF00, 0x00008000, 0x0000FFFF, 0x00008080, 0x000000FF, 0x00000080, 0x00FF0000, 0x00800000, 0x00808080, 0x00808000, 0x00FFFFFF };
                // Alpha is ignored; only the R, G and B channels are packed below.
                Color c = this._hitcheckBmp.GetPixel(x, y);
                // The channels are packed as 0xRRGGBB so they can be compared with the table
                // entries.
                int n = (c.R << 16 | c.G << 8 | c.B);
                // i is declared outside the loop so it can be read after it ends.
                int i;
                // The loop stops at the first matching table entry.
                for (i = 0; i < colors.Length; i++)
                {
                    // When nothing matches, i ends equal to colors.Length.
                    if (n == colors[i])
                    {
                        // Leaves the loop with i at the matching position.
                        break;
                    }
                }
                // NoHit is the default when no table entry matches.
                PanTiltHitCheck panTiltHit = PanTiltHitCheck.NoHit;
                // The table position is shifted by one: a match at index 0 gives enum value 1, and
                // index 12 gives 13.
                if (i < colors.Length)
                {
                    // The cast relies on the enum values lining up with the table order.
                    panTiltHit = (PanTiltHitCheck)(i + 1);
                }
                // Returns the matched or default value.
                return panTiltHit;
            }
            catch
            {
                // The catch returns NoHit for any error.
                return PanTiltHitCheck.NoHit;
            }
        }

        /// <summary>~`Ì»èN[X</summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private bool IsInCircle(int x, int y)
        {
            // Combines the pixel lookup with the static classification below.
            MainForm.PanTiltHitCheck panTiltHitCheck = this.CheckPanTiltHit(x, y);
            // The static overload classifies the hit value.
            return MainForm.IsInCircle(panTiltHitCheck);
        }

        /// <summary>
        /// ®nÊuì¬
        /// ~`Ì»è
        /// </summary>
        /// <param name="hitCheck"></param>
        /// <returns></returns>
        private static bool IsInCircle(PanTiltHitCheck hitCheck)
        {
            // ~`Ìæ¢¶Ì³ü`ôâ±±ÉçªÁæ
            if (hitCheck == PanTiltHitCheck.CircleUp || hitCheck == PanTiltHitCheck.CircleRight
                || hitCheck == PanTiltHitCheck.CircleDown || hitCheck == PanTiltHitCheck.CircleLeft  // ~`Ìæ
                || hitCheck == PanTiltHitCheck.CircleRect) // ¶Ì³ü`Ì´
            {
                // Only the four circle directions and CircleRect count as inside.
                return true;
            }
            else // ~`¢O·åÈÇ
            {
                // Every other hit value, including NoHit, counts as outside.
                return false;
            }
        }

        /// <summary>
        /// çèpbgÌî_©ç~`ØèoµððèpÆÈègû©ç£ê½³üÊuðßé
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private Point ToPanTiltPosition(int x, int y)
        {
            // XÊué~`çèpÌÉÈÁÄ¢é©³ÜçªAÐÆ[PÊÏX·é
            Rectangle circleRect = this.GetCircleRect();

            // Converts a point to coordinates relative to the top-left of the circle rectangle.
            // For example, with the rectangle at (10,20), the point (15,25) becomes (5,5).
            return new Point(x - circleRect.Left, y - circleRect.Top);
        }

        /// <summary>
        /// ~`Ì³üèø»µÄæ¾·é
        /// çèpbgÌ(255,255,255)ÌÌæÍÌ¦æÌ·[hÅðß
        /// </summary>
        /// <returns>~`Ì³üçè</returns>
        private Rectangle GetCircleRect()
        {
            // The rectangle is computed once and cached in _circleRect. Later calls return the
            // cached value until the field is reset to Rectangle.Empty.
            if (_circleRect == Rectangle.Empty)
            {
                // ÌæªÌ¾©÷ÌÅ
                bool firstFlag = true;
                // ÌæÌüïÍÌYW
                Point leftUpEdge = new Point();
                // Both corners start at (0,0). If no white pixel is found, the result is
                // Rectangle(0,0,1,1), which is not Empty, so it is cached as well.
                Point rightDowmEdge = new Point();

                // The bitmap is scanned column by column (x outer, y inner), so first and last
                // mean first and last in that order.
                for (int x = 0; x < this._hitcheckBmp.Width; x++)
                {
                    // Top to bottom within each column.
                    for (int y = 0; y < this._hitcheckBmp.Height; y++)
                    {
                        // GetPixel is called once for every pixel of the bitmap on the first call.
                        Color c = this._hitcheckBmp.GetPixel(x, y);
                        // The same 0xRRGGBB packing as CheckPanTiltHit.
                        int n = (c.R << 16 | c.G << 8 | c.B);
                        // Only pure white pixels are used.
                        if (n == 0x00FFFFFF)
                        {
                            // SDPsÜ
                            if (firstFlag)
                            {
                                // The first white pixel found, with the smallest x and then the
                                // smallest y in that column, sets the top-left corner.
                                leftUpEdge.X = x;
                                // Its y value is the top edge.
                                leftUpEdge.Y = y;

                                // Later white pixels no longer change the top-left corner.
                                firstFlag = false;
                            }

                            // CÊu©ç·ßéÆ
                            rightDowmEdge.X = x;
                            // The last white pixel found sets the bottom-right corner. For
                            // example, white pixels at (10,20), (10,21) and (50,30) give
                            // Rectangle(10,20,41,11).
                            rightDowmEdge.Y = y;
                        }
                    }
                }

                // Ì³ü`ÌDB
                _circleRect = new Rectangle(leftUpEdge.X, leftUpEdge.Y, rightDowmEdge.X - leftUpEdge.X + 1, rightDowmEdge.Y - leftUpEdge.Y + 1);
            }
            // Returns the cached rectangle.
            return _circleRect;
        }

        #endregion

        #region Rt416Controller

        /// <summary>
        /// æRt416Controllerh®®ªz¦éÆ³Í¢×A2_n­Ì¡ßÉAJE^g2å³Äú®³¹é
        /// </summary>
        private void SetRT416Controller()
        {
            // A new player object is created on each call; the previous _rt416Controller reference
            // is replaced.
            this._rt416Controller = new Rt416Controller.CRt416ControllerControlClass();

            // The form's window handle is passed to PlayerStartup as a 32-bit integer.
            int winh = this.Handle.ToInt32();
            // n­
            this._rt416Controller.PlayerStartup(winh);
        }

        /// <summary>
        /// aE^ÌRt416Controller¨æp¨ú®³¹é
        /// </summary>
        private void ResetRT416Controller()
        {
            // When no player was created, only the flag is cleared.
            if (this._rt416Controller != null)
            {
                // PlayerCleanup is called, but the field still holds the object afterwards.
                this._rt416Controller.PlayerCleanup();
            }
            //»Ì¨«Ì½L³¹½t
            this._setRt416ControllerFlag = false;
        }

        #endregion

        #endregion

    }
}

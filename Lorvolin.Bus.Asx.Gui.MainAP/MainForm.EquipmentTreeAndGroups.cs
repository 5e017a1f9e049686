/*
 * Manages the stack of control panels on the left side of the form, and the equipment tree and
 * group list that start live video. Rows of tlpControl act as accordion panels: a click on a panel
 * header calls ReplaceTheCloseBitmap for the row that was open, then ReplaceTheOpenBitmap for the
 * new row, then ExpandtlpControl to resize the rows. _panelOpenRowNo and _lastTimePanelOpenRowNo
 * hold the open row between clicks, and -1 means no panel is open. Which rows are visible depends
 * on the command categories that PermissionController grants. SetEquipmentTree fills tvwEquipments
 * with the permitted equipment and camera nodes; tree clicks, Enter presses and group selections
 * build ImageAreaUC.ImageInfo values and pass them to uiaImageArea to start live images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// YSC-1000-00 ⁈®허氇걪뒮뽯샮묬똶䦽팲鈼
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 렞볼먗樂
        /// </summary>
        /// <param name="rowNo">렞볼밒촂</param>
        private void ExpandtlpControl(int rowNo)
        {
            // Rows are resized only while the table has a positive height. When the height is zero
            // the loop is skipped, but the dummy row is still set to zero height and
            // _panelOpenRowNo is still updated at the end.
            APLog.Print(GetType().Name, APLog.LogLevel.Log, "ExpandtlpControl()");
            if (tlpControl.Height > 0)
            {
                //렞볼궻Panel궼Height먗樂
                //묬렞볼궻Panel궼Height궻먗樂궼귦궠갃 Panel궼Height|0궵궔먗樂궢궶궋
                for (int i = 0; i < tlpControl.RowCount; i++)
                {
                    // The requested row always gets _panelOpenHeight, whatever the permissions.
                    // Every other row shrinks to _panelCloseHeight if its command category is
                    // granted, or to 0 if it is not, which hides its header entirely. Example:
                    // with rowNo 4 and only the default category granted, rows 0 to 2 get the
                    // close height, row 4 the open height, and rows 3, 5, 6, 7 and 8 get 0. A
                    // rowNo of -1 matches no row, so every permitted panel collapses.
                    switch (i)
                    {
                        #region 빴䦽팲듣옔Panel
                        // Rows 0 to 2 share the default category, so they appear or disappear
                        // together.
                        case 0:    //EquipmentsTree
                        case 1:    //Group
                        case 2:    //Sequence
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡롷됲듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        #region 됢쒐뮍貼뒮
                        // Rows 3 and 4 share the play category.
                        case 3:    //EasinessPlayBack
                        case 4:    //Search
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡됢쒐뮍貼뒮듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        #region 돿귔뮍貼뒮
                        // Row 5 depends only on the download category.
                        case 5:    //Download
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡돿귔뮍貼뒮듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        #region 긃긂긣먗뽯
                        // Row 6 depends on the alarm log category.
                        case 6:    //AlarmLog
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡팲긂긣먗뽯듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        #region 긃긂긣먗뽯
                        // Row 7 depends on the hardware error log category.
                        case 7:    //HardwareErrorLog
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡팲긂긣먗뽯듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        #region 됺댔긲긅긌獸뛊긂긣먗뽯
                        // Row 8 depends on the network error log category.
                        case 8:    //NetworkErrorLog
                            if (i == rowNo)
                            {
                                tlpControl.RowStyles[i].Height = _panelOpenHeight;
                            }
                            else
                            {
                                //볙祥떁멗벍告巑뺣돿궲궗궲궋귡pNetworkErrorLog듣옔궸듺귔궥귡議끶먗樂귩궥귡갃
                                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
                                {
                                    tlpControl.RowStyles[i].Height = _panelCloseHeight;
                                }
                                else
                                {
                                    tlpControl.RowStyles[i].Height = 0;
                                }
                            }
                            break;
                        #endregion
                        // Rows outside 0 to 8 keep their current height in this loop.
                        default:
                            break;
                    }
                }
            }
            //뷜뛘궻벍
            tlpControl.RowStyles[DUMMYPANEL_ROWNO].Height = 0;
            //렊궶궕귞갂둖쀋뵹궻둷궗궴궥귡갃
            _panelOpenRowNo = rowNo;

        }

        /// <summary>
        /// 듺귔귅궳궋귡ControlPanel쀌궼부갃렞볼궢궰궘궳궋궶궋Panel궼귟귡ゎ궔귩귛귡갃
        /// </summary>
        private void CountNonDisplayPanel()
        {
            // Counts the panel headers the current user can see, weighted by the number of rows
            // each category controls, and stores the remainder in _nonDisplayPanelCount.
            int displayPanelCount = 0;
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT))
            {
                // The default category controls three rows (0 to 2 in ExpandtlpControl), so it
                // adds 3.
                displayPanelCount = displayPanelCount + 3;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // The play category controls rows 3 and 4, so it adds 2; each of the remaining
                // four categories controls one row.
                displayPanelCount = displayPanelCount + 2;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
            {
                displayPanelCount++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
            {
                displayPanelCount++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
            {
                displayPanelCount++;
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
            {
                displayPanelCount++;
            }
            // Example: if only the default and play categories are granted, displayPanelCount is 5
            // and _nonDisplayPanelCount becomes DISPLAY_PANEL_COUNT minus 5. If all six categories
            // are granted, the count reaches 9.
            _nonDisplayPanelCount = DISPLAY_PANEL_COUNT - displayPanelCount;
        }

        /// <summary>
        /// ControlPanel귕렞볼귢귢궔귦딁갃
        /// </summary>
        /// <param name="sender">렞볼궢궔귦딁갃</param>
        /// <param name="e">PanelMouseClick궼pEvent궻뽂뵹∫이듃</param>
        private void ControlPanel_MouseClick(object sender, MouseEventArgs e)
        {
            //둪갋Mouse궻踰딪궑
            if (e.Button == MouseButtons.Left)
            {
                // The header control's Tag holds its row index. Convert.ToInt32 accepts a boxed
                // number or a numeric string, and returns 0 for a null Tag.
                int rowNo = Convert.ToInt32((sender as Control).Tag);

                // Clicking the header of the panel that is already open closes it. Its image
                // switches to the closed bitmap and rowNo becomes -1, which ReplaceTheOpenBitmap
                // and ExpandtlpControl both treat as no open panel.
                if (rowNo == _panelOpenRowNo)
                {
                    //둖쀋뵹밒촂궸ゲ믭뻷궻귩궕
                    ReplaceTheCloseBitmap(rowNo);
                    rowNo = -1;
                }

                // The panel that was open is closed before the new one opens. Closing any log
                // panel disables the shared alarmUpdateTimer, so this order leaves the timer
                // enabled when switching between two log panels. Example: with row 0 open,
                // clicking row 5 closes row 0, opens row 5 and expands row 5. With row 2 open,
                // clicking row 2 closes row 2 twice, which only repeats the same property values,
                // and then collapses all rows.
                if (rowNo != _lastTimePanelOpenRowNo)
                {
                    //밒촂궼둖롷, 궢궧궋갈尨궧궘궘귡갉듺귔궧귡듣옔궻볙棚귩빮듖
                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                }

                // The bitmap and tab-order changes run before the resize. ReplaceTheOpenBitmap
                // records the row in _lastTimePanelOpenRowNo for the next click.
                ReplaceTheOpenBitmap(rowNo);
                ExpandtlpControl(rowNo);
            }
        }

        /// <summary>
        /// 딺궰궻궑궻Panel궵궯뛴궲궋귡긃긇긡긞긣글귩밒촂궸귝궵궲쮯궦귣궖궠귩딪궞궞궴궑궎갃
        /// </summary>
        /// <param name="rowNo">쮯궦궎Panel궻惠볙밒촂</param>
        private void ReplaceTheOpenBitmap(int rowNo)
        {
            // Each case marks its panel as open with the open image and the base label color. It
            // also turns on TabStop for the panel's input controls so keyboard focus can reach
            // them; ReplaceTheCloseBitmap turns the same controls off again.
            switch (rowNo)
            {
                #region 빴䦽팲듣옔Panel
                case 0:    //EquipmentsTree
                    picEquipmentsTree.Image = imgOpenpanelOpen;
                    lblEquipmentsTree.BackColor = clrPaneleBase;
                    //TreeView궻TobStop궼먗樂
                    tvwEquipments.TabStop = true;
                    break;

                case 1:    //Group
                    picGroup.Image = imgOpenpanelOpen;
                    lblGroup.BackColor = clrPaneleBase;
                    //ListView궻TobStop궼먗樂
                    lvwGroup.TabStop = true;
                    break;

                case 2:    //Sequence
                    picSequence.Image = imgOpenpanelOpen;
                    lblSequence.BackColor = clrPaneleBase;
                    cboSequenceSelection.TabStop = true;
                    cboSequenceInterval.TabStop = true;
                    break;
                #endregion
                #region 뒮뽯
                case 3:    //EasinessPlayBack
                    // The playback panel refreshes its time fields before it is shown.
                    SetEasinessPlayBackTime();
                    picEasinessPlayBack.Image = imgOpenpanelOpen;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;
                    monthCalendar.TabStop = true;
                    cboEasinessPlayBackHour.TabStop = true;
                    cboEasinessPlayBackMinute.TabStop = true;
                    chkSdPlay.TabStop = true;
                    break;

                case 4:    //Search
                    picSearch.Image = imgOpenpanelOpen;
                    lblSearch.BackColor = clrPaneleBase;
                    lvwSearchResult.TabStop = true;
                    break;

                case 5:    //Download
                    // The download panel resets its default time range and checks the download
                    // condition again each time it opens.
                    SetDefaultDisplayDownloadTime();
                    CheckDownloadCondition();
                    picDownLoad.Image = imgOpenpanelOpen;
                    lblDownLoad.BackColor = clrPaneleBase;
                    tvwDownload.TabStop = true;
                    dtpDownloadFromDate.TabStop = true;
                    dtpDownloadToDate.TabStop = true;
                    cboDownloadFromHour.TabStop = true;
                    cboDownloadFromMinute.TabStop = true;
                    cboDownloadFromSec.TabStop = true;
                    cboDownloadToHour.TabStop = true;
                    cboDownloadToMinute.TabStop = true;
                    cboDownloadToSec.TabStop = true;
                    chkReservedSD.TabStop = true;
                    chkViewer.TabStop = true;
                    chkAudio.TabStop = true;
                    break;
                #endregion
                #region 긃긂긣
                case 6:    //AlarmLog
                    try
                    {
                        // The wait cursor covers the log fetch and is restored in finally even if
                        // GetAlarmLogInfo throws. The exception is rethrown, and
                        // _lastTimePanelOpenRowNo then stays unchanged because it is assigned only
                        // after the switch.
                        this.Cursor = Cursors.WaitCursor;
                        GetAlarmLogInfo(false);
                        // Rows 6, 7 and 8 share alarmUpdateTimer: opening any of them enables it,
                        // and closing any of them disables it.
                        alarmUpdateTimer.Enabled = true;
                        picAlarmNotice.Image = imgOpenpanelOpen;
                        lblAlarmNotice.BackColor = clrPaneleBase;
                        lvwAlarmLog.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;

                case 7:    //HardwareErrorLog
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Follows the same pattern as the alarm log panel, but loads the hardware
                        // error list through GetTroubleNoticeInfo.
                        GetTroubleNoticeInfo(false);
                        alarmUpdateTimer.Enabled = true;
                        lblTroubleNotice.BackColor = clrPaneleBase;
                        picTroubleNotice.Image = imgOpenpanelOpen;
                        lvwTroubleNotice.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;
                #endregion
                #region 됺댔긲긅긌獸뛊긂긣
                case 8:    //NetworkErrorLog
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Follows the same pattern for the network error list, loaded through
                        // GetNwAlarmNoticeInfo.
                        GetNwAlarmNoticeInfo(false);
                        alarmUpdateTimer.Enabled = true;
                        lblNWTroubleNotice.BackColor = clrPaneleBase;
                        picNWTroubleNotice.Image = imgOpenpanelOpen;
                        lvwNwAlarmNotice.TabStop = true;
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                    break;
                #endregion
                // Any other value, including -1 for no open panel, changes no controls but is
                // still recorded below.
                default:
                    break;
            }
            // ControlPanel_MouseClick passes this value to ReplaceTheCloseBitmap on the next
            // click.
            _lastTimePanelOpenRowNo = rowNo;
        }

        /// <summary>
        /// 딺궰궻궑궻Panel궵궯묬궲궋귡긃긇긡긞긣글귩밒촂궸귝궵궲쮯궦귣궖궠귩딪궞궞궴궑궎갃
        /// </summary>
        /// <param name="rowNo">쮯궦궎Panel궻惠볙밒촂</param>
        private void ReplaceTheCloseBitmap(int rowNo)
        {
            // Reverses ReplaceTheOpenBitmap: it shows the closed image and turns off TabStop for
            // the same controls, while the label gets the same clrPaneleBase color as on opening.
            // Unlike opening, it reloads no data and leaves _lastTimePanelOpenRowNo unchanged.
            switch (rowNo)
            {
                #region 빴䦽팲듣옔Panel
                case 0:    //EquipmentsTree
                    picEquipmentsTree.Image = imgOpenpanelClose;
                    lblEquipmentsTree.BackColor = clrPaneleBase;
                    //TreeView궻TobStop궼밞듶
                    tvwEquipments.TabStop = false;
                    break;

                case 1:    //Group
                    picGroup.Image = imgOpenpanelClose;
                    lblGroup.BackColor = clrPaneleBase;
                    //ListView궻TobStop궼밞듶
                    lvwGroup.TabStop = false;
                    break;

                case 2:    //Sequence
                    picSequence.Image = imgOpenpanelClose;
                    lblSequence.BackColor = clrPaneleBase;
                    cboSequenceSelection.TabStop = false;
                    cboSequenceInterval.TabStop = false;
                    break;
                #endregion
                #region 뒮뽯
                case 3:    //EasinessPlayBack
                    picEasinessPlayBack.Image = imgOpenpanelClose;
                    lblEasinessPlayBack.BackColor = clrPaneleBase;
                    monthCalendar.TabStop = false;
                    cboEasinessPlayBackHour.TabStop = false;
                    cboEasinessPlayBackMinute.TabStop = false;
                    chkSdPlay.TabStop = false;
                    break;

                case 4:    //Search
                    picSearch.Image = imgOpenpanelClose;
                    lblSearch.BackColor = clrPaneleBase;
                    lvwSearchResult.TabStop = false;
                    break;

                case 5:    //Download
                    picDownLoad.Image = imgOpenpanelClose;
                    lblDownLoad.BackColor = clrPaneleBase;
                    tvwDownload.TabStop = false;
                    dtpDownloadFromDate.TabStop = false;
                    dtpDownloadToDate.TabStop = false;
                    cboDownloadFromHour.TabStop = false;
                    cboDownloadFromMinute.TabStop = false;
                    cboDownloadFromSec.TabStop = false;
                    cboDownloadToHour.TabStop = false;
                    cboDownloadToMinute.TabStop = false;
                    cboDownloadToSec.TabStop = false;
                    chkReservedSD.TabStop = false;
                    chkViewer.TabStop = false;
                    chkAudio.TabStop = false;
                    break;
                #endregion
                #region 긃긂긣
                case 6:    //AlarmLog
                    picAlarmNotice.Image = imgOpenpanelClose;
                    lblAlarmNotice.BackColor = clrPaneleBase;
                    // Closing any of the three log panels stops the shared update timer.
                    alarmUpdateTimer.Enabled = false;
                    lvwAlarmLog.TabStop = false;
                    break;

                case 7:    //HardwareErrorLog
                    picTroubleNotice.Image = imgOpenpanelClose;
                    lblTroubleNotice.BackColor = clrPaneleBase;
                    alarmUpdateTimer.Enabled = false;
                    lvwTroubleNotice.TabStop = false;
                    break;
                #endregion
                #region 됺댔긲긅긌獸뛊긂긣
                case 8:    //NetworkErrorLog
                    picNWTroubleNotice.Image = imgOpenpanelClose;
                    lblNWTroubleNotice.BackColor = clrPaneleBase;
                    alarmUpdateTimer.Enabled = false;
                    lvwNwAlarmNotice.TabStop = false;
                    break;
                #endregion
                // A row of -1, or any unknown row, changes nothing.
                default:
                    break;
            }
        }

        /// <summary>
        /// 빴땰궻TreeView궸왉맯궕궋궠궸듺귔궔귦딁갃
        /// </summary>
        private void SetEquipmentTree()
        {
            // Rebuilds tvwEquipments from scratch on every call, starting with Clear.
            APLog.Print(GetType().Name, APLog.LogLevel.Log, "SetEquipmentTree()");

            //빴땰궼뭲귔벍귡
            tvwEquipments.Nodes.Clear();

            CommandInfo equipmentCommand;
            // Nodes are added only if the equipment-info command returns Success and
            // GetEquipmentList returns 0; otherwise the tree stays empty after the Clear.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommand);
            if (equipmentCommand.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)equipmentCommand.Command;
                //빴땰릶빑궕귡귞
                Collection<EquipmentModel> equipmentSetList = new Collection<EquipmentModel>();
                //빴땰릶궢궴궶귡귞
                if (equipmentInfo.GetEquipmentList(out equipmentSetList) == 0)
                {
                    // An equipment entry is processed only if the logged-on user's camera
                    // partition contains its id under key 0. Cameras are checked the same way
                    // below, under key 1.
                    foreach (EquipmentModel equipmentItem in equipmentSetList)
                    {
                        //떅밒뵷귩릶궵갂롷귔궶궋뇶궼빴땰궸뱉궔궶궋
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentItem.EquipmentId))
                        {
                            //빴땰
                            EquipmentTreeNode equipmentos = new EquipmentTreeNode();

                            // Only equipment types 0 and 2 get a root node filled with name, id,
                            // type and icon. Type 1 equipment gets no node of its own; its cameras
                            // are added directly to the root below.
                            if (equipmentItem.EquipmentType == 0 ||
                                equipmentItem.EquipmentType == 2)
                            {
                                //빴땰
                                equipmentos.Text = equipmentItem.EquipmentName;
                                equipmentos.EquipmentName = equipmentItem.EquipmentName;
                                equipmentos.EquipmentId = equipmentItem.EquipmentId;
                                equipmentos.EquipmentType = equipmentItem.EquipmentType;

                                //뒮궻쀣갌HD300 ND300 ND200 NT304 RT416 HD600 NV200 궔귦뫣궶귞귢귡
                                string iconType = EquipmentManager.Instance.GetInfo(equipmentItem.EquipmentId, ICON_TYPE, null);
                                // The icon type string from EquipmentManager selects the image
                                // list index, and an unlisted value leaves the node's default
                                // image index in place. A match on RT416 also sets
                                // _setRt416ControllerFlag, and nothing in this method resets that
                                // flag.
                                switch (iconType)
                                {
                                    case HD300:
                                        equipmentos.ImageIndex = 0;
                                        equipmentos.SelectedImageIndex = 0;
                                        break;
                                    case ND300:
                                        equipmentos.ImageIndex = 1;
                                        equipmentos.SelectedImageIndex = 1;
                                        break;
                                    case ND200:
                                        equipmentos.ImageIndex = 2;
                                        equipmentos.SelectedImageIndex = 2;
                                        break;
                                    case NT304:
                                        equipmentos.ImageIndex = 10;
                                        equipmentos.SelectedImageIndex = 10;
                                        break;
                                    case ND400:
                                        equipmentos.ImageIndex = ND400_IMAGE_INDEX;
                                        equipmentos.SelectedImageIndex = ND400_IMAGE_INDEX;
                                        break;
                                    case RT416:
                                        equipmentos.ImageIndex = RT416_IMAGE_INDEX;
                                        equipmentos.SelectedImageIndex = RT416_IMAGE_INDEX;
                                        _setRt416ControllerFlag = true;
                                        break;
                                    case HD600:
                                        equipmentos.ImageIndex = 16;
                                        equipmentos.SelectedImageIndex = 16;
                                        break;
                                    case NV200:
                                        equipmentos.ImageIndex = NV200_IMAGE_INDEX;
                                        equipmentos.SelectedImageIndex = NV200_IMAGE_INDEX;
                                        break;
                                    default:
                                        //NONE암궖빠미궢궶궋
                                        break;
                                }

                                //뇶궻왉맯궼뽧궕궋귡귞궋궯귞궶궋궠왉맯궸왉맯갂뽧궸밙궛궞궫갈떅멻委갦긯긤윑끯갉
                                tvwEquipments.Nodes.Add(equipmentos);
                            }

                            // The camera-info command is queried once for each listed equipment,
                            // whatever its type.
                            CommandInfo cameraCommand;
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
                            if (cameraCommand.CommandStatus == CommandStatus.Success)
                            {
                                //렞볼궼뾭룾궸묜롡뿢볙궸Command궕닅롈붨궯궰궋궫귞츅쏧귉궴궋궑유굾귕돿궎윑궥굿쀣궸듺갂뽺뾁㎛갉
                                ICameraInfo cameraInfo = (ICameraInfo)cameraCommand.Command;
                                Collection<CameraModel> cameraSetList = new Collection<CameraModel>();
                                // Cameras are read for this equipment's id and are added only when
                                // GetCameraList returns 0.
                                if (cameraInfo.GetCameraList(equipmentItem.EquipmentId, out cameraSetList) == 0)
                                {
                                    foreach (CameraModel cameraItem in cameraSetList)
                                    {
                                        //떅밒뵷귩릶궵갂롷귔궶궋뇶궼빴땰궸뱉궔궶궋
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraItem.CameraId))
                                        {
                                            //뇶
                                            EquipmentTreeNode cameral = new EquipmentTreeNode();
                                            // Each camera node copies its name, id and channel,
                                            // plus the parent equipment's name and type, so a
                                            // click on it needs nothing from the parent node.
                                            cameral.Text = cameraItem.CameraName;
                                            cameral.CameraName = cameraItem.CameraName;
                                            cameral.CameraId = cameraItem.CameraId;
                                            cameral.CameraCh = cameraItem.ChannelId;
                                            cameral.EquipmentId = cameraItem.EquipmentId;
                                            cameral.EquipmentName = equipmentItem.EquipmentName;
                                            // EquipmentId is assigned twice; the node keeps this
                                            // second value, which comes from equipmentItem.
                                            cameral.EquipmentId = equipmentItem.EquipmentId;
                                            cameral.EquipmentType = equipmentItem.EquipmentType;

                                            //PT뾣궻귒귢갂RT416뺣떍귕귞틈궻PT궼렱틈궲귒귢믅볓뛘PT
                                            if (cameraItem.PanTiltType == 1)
                                            {
                                                // PanTiltType 1 maps to image index 3 and
                                                // PanTiltType 2 maps to 4; any other value keeps the
                                                // default image. ResetCameraIcon later restores
                                                // these same two indices.
                                                cameral.ImageIndex = 3;
                                                cameral.SelectedImageIndex = 3;
                                            }
                                            else if (cameraItem.PanTiltType == 2)
                                            {
                                                cameral.ImageIndex = 4;
                                                cameral.SelectedImageIndex = 4;
                                            }

                                            //뒮촆뵿궸궼Live듣옔궼롷궥귡
                                            if (equipmentItem.EquipmentType == 1)
                                            {
                                                // Cameras of type 1 equipment sit at the root level,
                                                // while the others are nested one level under their
                                                // equipment node. ResetEquipmentTreeCameraIcon walks
                                                // exactly these two levels.
                                                tvwEquipments.Nodes.Add(cameral);
                                            }
                                            else
                                            {
                                                equipmentos.Nodes.Add(cameral);
                                            }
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
        /// tvwTvwEquipmentsTree_NodeMouseClick_Event
        /// </summary>
        /// <param name="sender">MouseClick궼pEvent궻뽂벍</param>
        /// <param name="e">MouseClick궼pEvent궻뽂뵹∫이듃</param>
        private void tvwEquipmentsTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only the left button starts live video. tvwEquipmentsTree_MouseDown has already
            // moved SelectedNode to the node under the pointer.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Log, "tvwEquipmentsTree_NodeMouseClick()");
                if (tvwEquipments.SelectedNode != null)
                {
                    EquipmentTreeNode selectNode = (EquipmentTreeNode)e.Node;

                    // Only nodes with a nonzero CameraId start live view; the equipment nodes
                    // built in SetEquipmentTree never assign CameraId.
                    if (selectNode.CameraId != 0)
                    {
                        //긏깇긂긘긣렊궪궸궢귝갉뒮긞귏긣궼땂궶궋렄긓긢긣
                        SetDisplaySdPlayMode(SdSearchStatus.LIVE);

                        // The node's fields are copied into locals and passed to EquipmentsLive,
                        // after SetDisplaySdPlayMode has switched the display mode to LIVE.
                        int cameraId = selectNode.CameraId;
                        int cameraCh = selectNode.CameraCh;
                        int equipmentId = selectNode.EquipmentId;
                        string equipmentName = selectNode.EquipmentName;
                        int equipmentType = selectNode.EquipmentType;
                        string cameraName = selectNode.CameraName;

                        EquipmentsLive(cameraId, cameraCh, equipmentId, equipmentName, equipmentType, cameraName);

                        // After live view starts, the operation log records the equipment and
                        // camera ids. The image area's click and mode-change handlers are then
                        // called directly, with this event's sender and arguments and the current
                        // AreaMode.
                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentId, cameraId);
                        uiaImageArea_AreaClick(sender, e);
                        uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);
                    }
                }
            }
        }

        /// <summary>
        /// tvwEquipmentsTree_KeyPress_Event
        /// </summary>
        /// <param name="sender">KeyPress궼pEvent궻뽂벍</param>
        /// <param name="e">KeyPress궼pEvent궻뽂뵹∫이듃</param>
        private void tvwEquipmentsTree_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter ('\r') in the tree runs the same live-start sequence as a left click,
            // applied to the selected node.
            if (e.KeyChar == '\r')
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Log, "tvwEquipmentsTree_KeyPress()");
                if (tvwEquipments.SelectedNode != null)
                {
                    // The node comes from SelectedNode because KeyPress event arguments carry no
                    // node.
                    EquipmentTreeNode selectNode = (EquipmentTreeNode)tvwEquipments.SelectedNode;

                    if (selectNode.CameraId != 0)
                    {
                        //긏깇긂긘긣렊궪궸궢귝갉뒮긞귏긣궼땂궶궋렄긓긢긣
                        SetDisplaySdPlayMode(SdSearchStatus.LIVE);

                        int cameraId = selectNode.CameraId;
                        int cameraCh = selectNode.CameraCh;
                        int equipmentId = selectNode.EquipmentId;
                        int equipmentType = selectNode.EquipmentType;
                        string equipmentName = selectNode.EquipmentName;
                        string cameraName = selectNode.CameraName;

                        EquipmentsLive(cameraId, cameraCh, equipmentId, equipmentName, equipmentType, cameraName);

                        OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipmentId, cameraId);
                        uiaImageArea_AreaClick(sender, e);
                        uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);

                    }
                }
            }

        }

        /// <summary>
        /// tvwEquipmentsTree_MouseDown_Event
        /// </summary>
        /// <param name="sender">MouseDown궼pEvent궻뽂벍</param>
        /// <param name="e">MouseDown궼pEvent궻뽂뵹∫이듃</param>
        private void tvwEquipmentsTree_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Log, "tvwEquipmentsTree_MouseDown()");
            //뾽귽KeyPress뻷궻궋궔궑궔귩랮갃MouseDown궼Node먗럑렆맯궕꼐궥귡귏궳듺귔뾽벍갢
            Point mousePoint = tvwEquipments.PointToClient(Cursor.Position);
            tvwEquipments.SelectedNode = tvwEquipments.GetNodeAt(mousePoint);
        }

        /// <summary>
        /// 빴땰뮔궻뇶궔귦궻긞긏긍갂긞깏긛긞긚맗밒똶
        /// </summary>
        /// <param name="cameraId">뇶ID</param>
        /// <param name="cameraCh">뇶CH</param>
        /// <param name="equipmentId">빴땰ID</param>
        /// <param name="equipmentName">빴땰뼓</param>
        /// <param name="equipmentType">빴땰릲</param>
        /// <param name="cameraName">뇶뼓</param>
        private void EquipmentsLive(int cameraId, int cameraCh, int equipmentId, string equipmentName, int equipmentType, string cameraName)
        {
            APLog.Print(GetType().Name, APLog.LogLevel.Log, "EquipmentsLive()");
            // Fills a single ImageInfo for the chosen camera, with type COMMAND_TYPE_LIVE, an icon
            // type from EquipmentManager, an empty alarm message and a getTarget of 0.
            ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();

            try
            {
                // The wait cursor is restored in finally, and any exception from starting live
                // view is rethrown to the caller after that.
                this.Cursor = Cursors.WaitCursor;

                //빴땰
                info.equipmentID = equipmentId;
                info.equipmentName = equipmentName;
                info.equipmentType = equipmentType;
                //뇶
                info.cameraID = cameraId;
                info.cameraCH = cameraCh;
                info.cameraName = cameraName;
                //띾갌Live갂
                info.type = COMMAND_TYPE_LIVE;
                //뒮
                info.iconType = EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null);
                //矯㎖궼렞볼궢궶궋
                info.additionImageInfo.alarmMessage = "";
                //먧궻뛚떁
                info.getTarget = 0;

                //먧궕랡뾽궻궻귏귏궳궼궶궋
                if (mnuOneDisplayMode.CheckState == CheckState.Checked)
                {
                    // When mnuOneDisplayMode is checked, the single camera is passed as a
                    // one-element array to the multi-image start; otherwise the singular start is
                    // used. The caption that follows is read back from
                    // uiaImageArea.SelectAreaInfo, not from the parameters.
                    uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { info });
                }
                else
                {
                    uiaImageArea.StartLiveSingularImage(info);
                }

                //룎밒궻듦궞몴궸뻛궛궰귡볙裕
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // The camera's icon is restored in the equipment tree and the download tree, and
                // also on the map when a handler is attached to ResetMapCameraIcon.
                ResetEquipmentTreeCameraIcon(cameraId);
                ResetDownloadTreeCameraIcon(cameraId);

                if (ResetMapCameraIcon != null)
                    ResetMapCameraIcon(cameraId, MapForm.CamreIconResetType.ErrorReset);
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
        /// 맯먗뇶궵궯궋궘궋빴땰궻妼뺖궠귩뛮뵳궕귡갃
        /// </summary>
        /// <param name="cameraId">맯묳궸궥귡뇶ID</param>
        private void ResetEquipmentTreeCameraIcon(int cameraId)
        {
            // Walks root nodes and their direct children, the two levels that SetEquipmentTree
            // builds. The root nodes include equipment nodes and the cameras of type 1 equipment.
            foreach (TreeNode equipment in tvwEquipments.Nodes)
            {
                ResetCameraIcon(equipment, cameraId);
                foreach (TreeNode camera in equipment.Nodes)
                {
                    ResetCameraIcon(camera, cameraId);
                }
            }
        }

        /// <summary>
        /// NODE궵궯궋궘궋떅밒궻뇶궻뛀궴힊궋빂묳궼롷귔궶궋궻궻떅밒듣옔궻뇶궸듣궦궯궸뛮뵳궕귡갃
        /// </summary>
        /// <param name="node">뛮뵳궕듗궛궞듣옔궻Node</param>
        /// <param name="cameraId">뛮뵳궕듗궛궞듣옔궻뇶ID</param>
        private void ResetCameraIcon(TreeNode node, int cameraId)
        {
            // Each node is cast to EquipmentTreeNode, so the tree must contain only that node
            // type, as SetEquipmentTree builds it. Image index 8 goes back to 3 and 9 goes back to
            // 4, the two pan-tilt indices SetEquipmentTree assigns; any other index, or a
            // different camera id, is left alone. Example: a node with CameraId 12 and ImageIndex
            // 9, reset for camera 12, ends with ImageIndex and SelectedImageIndex 4.
            if (((EquipmentTreeNode)node).CameraId == cameraId)
            {
                switch (node.ImageIndex)
                {
                    case 8:
                        node.ImageIndex = 3;
                        node.SelectedImageIndex = 3;
                        break;
                    case 9:
                        node.ImageIndex = 4;
                        node.SelectedImageIndex = 4;
                        break;
                    default:
                        //NONE암궖빠미궢궶궋
                        break;
                }
            }
        }

        /// <summary>
        /// lvwGroup_MouseClick_Event
        /// </summary>
        /// <param name="sender">MouseClick궼pEvent궻뽂벍</param>
        /// <param name="e">MouseClick궼pEvent궻뽂뵹∫이듃</param>
        private void lvwGroup_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on the group list starts a multi-image live view for each selected
            // group.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Log, "lvwGroup_MouseClick()");
                try
                {
                    // The wait cursor is restored in finally, and any exception is rethrown after
                    // that. The display mode is switched to LIVE before any group is started.
                    this.Cursor = Cursors.WaitCursor;
                    //궻귒귢갂Group궕뗣궒귒귞귢궫귞긞긏긍궼Group궻긓긢긣귩랡뾽塚궸듕궑궞



                    //긏깇긂긘긣렊궪궸궢귝갉뒮긞귏긣궼땂궶궋렄긓긢긣
                    SetDisplaySdPlayMode(SdSearchStatus.LIVE);

                    // Each selected item is cast to GroupListItem, whose per-screen arrays
                    // (EquipmentId, EquipmentName, EquipmentType, CameraId, CameraCh, CameraName)
                    // are read in parallel for indices 0 to ScreenCount minus 1. The loop runs
                    // once per selected item, and each pass starts the image area again.
                    foreach (GroupListItem gitem in lvwGroup.SelectedItems)
                    {
                        //뾭궹뵫궞궻궯궋궘궋궶갉
                        ImageAreaUC.ImageInfo[] info = new ImageAreaUC.ImageInfo[gitem.ScreenCount];

                        for (int i = 0; i < gitem.ScreenCount; i++)
                        {
                            //빴땰
                            info[i].equipmentID = gitem.EquipmentId[i];
                            info[i].equipmentName = gitem.EquipmentName[i];
                            info[i].equipmentType = gitem.EquipmentType[i];
                            //뇶
                            info[i].cameraID = gitem.CameraId[i];
                            info[i].cameraCH = gitem.CameraCh[i];
                            info[i].cameraName = gitem.CameraName[i];
                            //띾갌Live갂
                            info[i].type = COMMAND_TYPE_LIVE;

                            // A slot with EquipmentId 0 gets an empty icon type without a call to
                            // EquipmentManager. Example: a group with ScreenCount 4 and equipment
                            // ids {5, 0, 7, 0} looks up icons for slots 0 and 2 only.
                            if (gitem.EquipmentId[i] == 0)
                            {
                                //빴땰빂묳궼뒮쀣궸갂뒮緇궸귝귡"None"갌빮걛갃
                                info[i].iconType = "";
                            }
                            else
                            {
                                //뒮
                                info[i].iconType = EquipmentManager.Instance.GetInfo(gitem.EquipmentId[i], ICON_TYPE, null);
                            }
                        }

                        // The whole array is started in one call. The operation is then logged,
                        // the caption is taken from SelectAreaInfo, and the mode-change handler
                        // runs with the resulting AreaMode.
                        uiaImageArea.StartLiveMultitudeImage(info);

                        OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);
                        //룎밒궻듦궞몴궸뻛궛궰귡볙裕
                        lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;
                        uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);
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
        }

        /// <summary>
        /// lvwGroup_KeyPress_Event
        /// </summary>
        /// <param name="sender">KeyPress궼pEvent궻뽂벍</param>
        /// <param name="e">KeyPress궼pEvent궻뽂뵹∫이듃</param>
        private void lvwGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the group list repeats the mouse-click sequence for the selected
            // items, with the same wait cursor and rethrow handling.
            if (e.KeyChar == '\r')
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Log, "lvwGroup_KeyPress()");

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    //궻귒귢갂Group궕뗣궒귒귞귢궫귞긞긏긍궼Group궻긓긢긣귩랡뾽塚궸듕궑궞
                    //긏깇긂긘긣렊궪궸궢귝갉뒮긞귏긣궼땂궶궋렄긓긢긣
                    SetDisplaySdPlayMode(SdSearchStatus.LIVE);

                    // As in lvwGroup_MouseClick, each selected group builds a ScreenCount-long
                    // array from the item's parallel per-screen arrays.
                    foreach (GroupListItem gitem in lvwGroup.SelectedItems)
                    {
                        //뾭궹뵫궞궻궯궋궘궋궶갉
                        ImageAreaUC.ImageInfo[] info = new ImageAreaUC.ImageInfo[gitem.ScreenCount];

                        for (int i = 0; i < gitem.ScreenCount; i++)
                        {
                            //빴땰
                            info[i].equipmentID = gitem.EquipmentId[i];
                            info[i].equipmentName = gitem.EquipmentName[i];
                            info[i].equipmentType = gitem.EquipmentType[i];
                            //뇶
                            info[i].cameraID = gitem.CameraId[i];
                            info[i].cameraCH = gitem.CameraCh[i];
                            info[i].cameraName = gitem.CameraName[i];
                            //띾갌Live갂
                            info[i].type = COMMAND_TYPE_LIVE;

                            // A slot with EquipmentId 0 again gets an empty icon type; any other
                            // slot asks EquipmentManager.
                            if (gitem.EquipmentId[i] == 0)
                            {
                                //빴땰빂묳궼뒮쀣궸갂뒮緇궸귝귡"None"갌빮걛갃
                                info[i].iconType = "";
                            }
                            else
                            {
                                //뒮
                                info[i].iconType = EquipmentManager.Instance.GetInfo(gitem.EquipmentId[i], ICON_TYPE, null);
                            }
                        }

                        // This starts the group and then logs the operation, updates the caption
                        // and calls the mode-change handler, in the same order as the mouse-click
                        // path.
                        uiaImageArea.StartLiveMultitudeImage(info);

                        OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);
                        //룎밒궻듦궞몴궸뻛궛궰귡볙裕
                        lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;
                        uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);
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
        }
    }
}

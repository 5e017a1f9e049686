/*
 * Drives the monitoring screen's log lists and image area. It fills the download time range from a
 * right-clicked time, resets camera icons in the download tree, and loads three log lists (alarm,
 * hardware error, network error), either in full or incrementally, capping how many entries each
 * list keeps. The alarm and hardware error lists share _removeList, which maps a
 * search-time-plus-sequence key to each shown item and supplies the item dropped on overflow. The
 * network error list instead uses _lvwRemoveItems, kept in reverse display order, and
 * _latestLogDate to request only newer entries. Column clicks reuse one _itemSorter across all
 * three lists, and each fill clears that list's sorter so inserted items keep their position.
 * Playable alarm entries start recorder playback five seconds before the alarm, and the remaining
 * handlers stop the buzzer, refresh status for the image area, set the context menu and forward
 * wheel, click and drag to camera zoom and pan-tilt.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Drawing.Printing;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// ダウンロード条件の拡張メニュー：時刻指定へ渡された時刻をセットする
        /// </summary>
        /// <param name="time"></param>
        /// <param name="fromSecond"></param>
        /// <param name="toSecond"></param>
        private void SetDownloadTimeFromRightClick(AsDateTime time, int fromSecond, int toSecond)
        {
            // When time is null every field is left as it was, but CheckDownloadCondition at the
            // end still runs, so the download button state is re-evaluated either way.
            if (time != null)
            {
                // The time is formatted with the standard format and the user's TimeNotation
                // setting and then read back by DateTime.Parse, so the formatted text has to come
                // out in a form Parse accepts; removing the '*' below is the only adjustment made
                // to it.
                AsDateFormatter datefomatter = new AsDateFormatter(AsDateFormat.Standard, SettingData.Instance.TimeNotation);
                string datetime = datefomatter.FormatDateTime(time);
                //2006/12/1*15:22:55 等のフォーマットを JST 文字列から除く
                if (NT304_X_IMAGE_INDEX == datetime.IndexOf('*'))
                {
                    // Only one character is removed, and only when the first '*' in the text sits
                    // exactly at NT304_X_IMAGE_INDEX; a '*' at any other position stays in the
                    // text.
                    datetime = datetime.Remove(NT304_X_IMAGE_INDEX, 1);
                }
                DateTime dateTime = DateTime.Parse(datetime);
                // Both offsets are taken from the same parsed time, for example fromSecond -30 and
                // toSecond 30 on 15:22:55 give 15:22:25 to 15:23:25.
                DateTime from = dateTime.AddSeconds(fromSecond);
                DateTime to = dateTime.AddSeconds(toSecond);
                // 日付を補完
                DateTime minDate = new DateTime(2005, 1, 1, 0, 0, 0);
                // Each end is clamped on its own into the range 2005-01-01 00:00:00 to 2034-12-31
                // 23:59:00; the upper bound has zero seconds, so a value of 2034-12-31 23:59:30
                // becomes 23:59:00.
                DateTime maxDate = new DateTime(2034, 12, 31, 23, 59, 0);
                // Fromの補完
                if (from < minDate)
                {
                    from = minDate;
                }
                else
                {
                    // From and To are clamped independently, so if both fall before 2005 they both
                    // become minDate and the resulting range has zero length.
                    if (from > maxDate)
                    {
                        from = maxDate;
                    }
                }
                // Toの補完
                if (to < minDate)
                {
                    to = minDate;
                }
                else
                {
                    if (to > maxDate)
                    {
                        to = maxDate;
                    }
                }
                //時刻を各UIに設定する
                SetDisplayTimeToComboBox(from, cboDownloadFromHour);
                // Minutes and seconds are padded to two digits by hand, for example minute 5
                // becomes "05" and minute 12 stays "12"; the hour goes through
                // SetDisplayTimeToComboBox instead.
                if (from.Minute < 10)
                {
                    cboDownloadFromMinute.Text = "0" + from.Minute.ToString();
                }
                else
                {
                    cboDownloadFromMinute.Text = from.Minute.ToString();
                }
                if (from.Second < 10)
                {
                    cboDownloadFromSec.Text = "0" + from.Second.ToString();
                }
                else
                {
                    cboDownloadFromSec.Text = from.Second.ToString();
                }
                SetDisplayTimeToComboBox(to, cboDownloadToHour);
                if (to.Minute < 10)
                {
                    cboDownloadToMinute.Text = "0" + to.Minute.ToString();
                }
                else
                {
                    cboDownloadToMinute.Text = to.Minute.ToString();
                }
                if (to.Second < 10)
                {
                    cboDownloadToSec.Text = "0" + to.Second.ToString();
                }
                else
                {
                    cboDownloadToSec.Text = to.Second.ToString();
                }
                // Only the date part goes into the date pickers; the time of day is carried by the
                // hour, minute and second combo boxes set above.
                dtpDownloadFromDate.Value = from.Date;
                dtpDownloadToDate.Value = to.Date;
            }
            //ダウンロードボタンのEnable判定
            CheckDownloadCondition();
        }

        /// <summary>
        /// ダウンロードカメラツリーの更新処理
        /// </summary>
        /// <param name="cameraId"></param>
        private void ResetDownloadTreeCameraIcon(int cameraId)
        {
            // Only two levels are visited: the top-level nodes of tvwDownload and their direct
            // children. Nodes nested any deeper are never checked.
            foreach (TreeNode upperNode in tvwDownload.Nodes)
            {
                //カメラツリーのアイコン更新
                foreach (TreeNode treeNode in upperNode.Nodes)
                {
                    // Every child node is cast to EquipmentTreeNode, so a child of any other type
                    // would throw InvalidCastException here.
                    EquipmentTreeNode camTreeNode = (EquipmentTreeNode)treeNode;
                    if (camTreeNode.CameraId == cameraId)
                    {
                        // Every node whose CameraId matches is updated, not just the first. Image
                        // index 8 becomes 3 and 9 becomes 4, on both ImageIndex and
                        // SelectedImageIndex; any other index is left untouched.
                        switch (treeNode.ImageIndex)
                        {
                            case 8:
                                treeNode.ImageIndex = 3;
                                treeNode.SelectedImageIndex = 3;
                                break;
                            case 9:
                                treeNode.ImageIndex = 4;
                                treeNode.SelectedImageIndex = 4;
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// With alarmUpdateFlg true the list is topped up with the sequence numbers already on
        /// screen passed to GetAlarmLog; with false the list and its _removeList entries are
        /// emptied and reloaded. Nothing happens unless QueryCommand reports Success, and results
        /// are only applied when GetAlarmLog returns 0.
        /// </summary>
        private void GetAlarmLogInfo(bool alarmUpdateFlg)
        {
            CommandInfo alarmLoginfo;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out alarmLoginfo);
            if (alarmLoginfo.CommandStatus == CommandStatus.Success)
            {
                IAlarmLog alarmLog = (IAlarmLog)alarmLoginfo.Command;
                Collection<LogInfoModel> alarmLogInfoList = new Collection<LogInfoModel>();

                if (alarmUpdateFlg)
                {
                    List<int> alarmLogSeq = new List<int>();
                    if (lvwAlarmLog != null)
                    {
                        for (int listcount = 0; listcount < lvwAlarmLog.Items.Count; listcount++)
                        {
                            ListViewItem.ListViewSubItem listTemp = lvwAlarmLog.Items[listcount].SubItems[5];
                            // Column 5 holds LogSeq.ToString() as written by SetAlarmLogInfo; text
                            // that is not an integer would make int.Parse throw FormatException.
                            alarmLogSeq.Add(int.Parse(listTemp.Text));
                        }
                    }

                    if (alarmLog.GetAlarmLog(alarmLogSeq.ToArray(), out alarmLogInfoList) == 0)
                    {
                        SetAlarmLogInfo(alarmLogInfoList, alarmUpdateFlg);
                    }
                }
                else
                {
                    // A full reload empties both the list and its entries in _removeList together,
                    // so the two stay in step before entries are added again.
                    RemoveTrackedItems(lvwAlarmLog);
                    // The entries are taken out of _removeList before Clear, because after Clear
                    // the items no longer report lvwAlarmLog as their ListView and
                    // RemoveTrackedItems could not find them.
                    lvwAlarmLog.Items.Clear();
                    if (alarmLog.GetAlarmLog(false, out alarmLogInfoList) == 0)
                    {
                        SetAlarmLogInfo(alarmLogInfoList, alarmUpdateFlg);
                    }
                }
            }
        }
        /// <summary>
        /// A full load appends items in the received order between BeginUpdate and EndUpdate, then
        /// autosizes the columns. An update inserts at the top while keeping the received order:
        /// models A and B arriving above an existing X give A, B, X.
        /// </summary>
        private void SetAlarmLogInfo(Collection<LogInfoModel> alarmLogInfoModels, bool alarmUpdateFlg)
        {
            if (!alarmUpdateFlg)
            {
                this.lvwAlarmLog.BeginUpdate();
            }
            int insertIndex = 0;

            foreach (LogInfoModel alarmLogInfoModel in alarmLogInfoModels)
            {
                // The sorter is dropped for every item so that Insert and Add keep the given
                // position instead of letting _itemSorter, set by a column click, place the item;
                // the list stays unsorted until the next header click.
                lvwAlarmLog.ListViewItemSorter = null;
                // The outbreak time is combined with its time zone and summer-time flag, and the
                // display text uses "/" for the date and ":" for the time.
                AsDateTime dateTime = new AsDateTime(alarmLogInfoModel.OutbreakTime, alarmLogInfoModel.TimeZone, alarmLogInfoModel.SummerTimeFlag);
                string dispDateTime = this._asDateformatter.FormatDateTime(dateTime, "/", ":");
                AlarmListItem amLogItem = new AlarmListItem(alarmLogInfoModel.CameraId, alarmLogInfoModel.ChannelId,
                    alarmLogInfoModel.DispCameraName, alarmLogInfoModel.EquipmentId,
                    alarmLogInfoModel.DispEquipmentName, dateTime);
                //レコーダーのアラーム録画ログだけ画像は表示可能とする
                if (IsValidEquipmentAndCamera(alarmLogInfoModel.EquipmentId, alarmLogInfoModel.CameraId) &&
                    PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) &&
                    "Recorder" == EquipmentManager.Instance.GetInfo(alarmLogInfoModel.EquipmentId, "Type", null))
                {
                    // Image index 0 marks an item as playable. This requires the user to be
                    // allowed the equipment and camera, the play command category to be permitted,
                    // and the equipment Type to be "Recorder". The click, Enter and play methods
                    // act only on items with index 0; every other item gets index 1.
                    amLogItem.ImageIndex = 0;
                }
                else
                {
                    amLogItem.ImageIndex = 1;
                }
                // Column layout: 0 display time, 1 contents, 2 equipment name, 3 camera name, 4
                // search time in SORT_DATE_FORMAT, 5 LogSeq. GetAlarmLogInfo reads column 5 back
                // on the next update.
                amLogItem.Text = dispDateTime;
                amLogItem.SubItems.Add(alarmLogInfoModel.LogContents);
                amLogItem.SubItems.Add(alarmLogInfoModel.DispEquipmentName);
                amLogItem.SubItems.Add(alarmLogInfoModel.DispCameraName);
                amLogItem.SubItems.Add(alarmLogInfoModel.SearchDateTime.ToString(SORT_DATE_FORMAT));
                amLogItem.SubItems.Add(alarmLogInfoModel.LogSeq.ToString());

                // The _removeList key is the column 4 text followed directly by the column 5 text,
                // with no separator between them.
                string log = amLogItem.SubItems[4].Text + amLogItem.SubItems[5].Text;

                if (alarmUpdateFlg)
                {
                    try
                    {
                        // insertIndex only advances after a successful Insert, so the next model
                        // lands directly below this one.
                        lvwAlarmLog.Items.Insert(insertIndex, amLogItem);
                        insertIndex++;
                        _removeList.Add(log, amLogItem);
                        // Once the count reaches _maxDispAlarmLog, the item at index 0 of
                        // _removeList is removed from the list and from _removeList. With a
                        // maximum of 100, the 100th insert triggers one removal, so after an
                        // update the list holds 99 items.
                        if (lvwAlarmLog.Items.Count >= _maxDispAlarmLog)
                        {
                            lvwAlarmLog.Items.Remove(_removeList.Values[0]);
                            _removeList.RemoveAt(0);
                        }
                    }
                    catch
                    {
                        // Any exception from the insert, the Add or the trim is only logged with
                        // the current _removeList count, and the loop goes on with the next model.
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "アラームログ更新で異常" + _removeList.Count);
                    }

                }
                else
                {
                    lvwAlarmLog.Items.Add(amLogItem);
                    _removeList.Add(log, amLogItem);
                }

            }
            if (!alarmUpdateFlg)
            {
                foreach (ColumnHeader columnHeader in lvwAlarmLog.Columns)
                {
                    // A width of -2 makes WinForms autosize each column to fit its header and
                    // contents. This is done only after a full load, not after an update.
                    columnHeader.Width = -2;
                }
                lvwAlarmLog.EndUpdate();
            }
        }

        private void lvwAlarmLog_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button starts playback; other buttons are ignored. If no selected item
            // has image index 0, nothing is played.
            if (e.Button == MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "lvwAlarmLog_MouseClick()");
                ListView alarmLogList = (ListView)sender;
                // The first selected playable item starts playback once, and SetAlarmPlayImageInfo
                // walks the whole selection itself.
                foreach (ListViewItem alarmLogItem in alarmLogList.SelectedItems)
                {
                    if (alarmLogItem.ImageIndex == 0)
                    {
                        SetDisplaySdPlayMode(SdSearchStatus.LocalPlay);
                        SetAlarmPlayImageInfo();
                        break;
                    }
                }
            }
        }

        //アラームEnterキーが押した時ログの最初の記録を再生する
        private void lvwAlarmLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character the Enter key produces. The rest mirrors the mouse click
            // handler: the first playable selected item triggers one call that plays the whole
            // selection.
            if (e.KeyChar == '\r')
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "lvwAlarmLog_KeyPress()");
                ListView alarmLogList = (ListView)sender;
                foreach (ListViewItem alarmLogItem in alarmLogList.SelectedItems)
                {
                    if (alarmLogItem.ImageIndex == 0)
                    {
                        SetDisplaySdPlayMode(SdSearchStatus.LocalPlay);
                        SetAlarmPlayImageInfo();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For every selected item with image index 0, an ImageInfo is built from the item's
        /// equipment and camera, playback is started through OneStrokePlay in selection order, an
        /// operation log entry is written, and the image area is switched to one-area mode.
        /// </summary>
        private void SetAlarmPlayImageInfo()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "SetAlarmPlayImageInfo()");

            foreach (ListViewItem alarmLogItem in lvwAlarmLog.SelectedItems)
            {
                // Only playable items are played, each one once.
                if (alarmLogItem.ImageIndex == 0)
                {
                    // The cast holds because SetAlarmLogInfo adds only AlarmListItem objects to
                    // lvwAlarmLog.
                    AlarmListItem alarmItem = (AlarmListItem)alarmLogItem;
                    {
                        ImageAreaUC.ImageInfo imgInfo = new ImageAreaUC.ImageInfo();

                        imgInfo.equipmentID = alarmItem.EquipmentId;
                        imgInfo.equipmentName = GetEquipmentName(alarmItem.EquipmentId);
                        imgInfo.equipmentType = GetEquipmentType(alarmItem.EquipmentId);
                        imgInfo.cameraID = alarmItem.CameraId;
                        imgInfo.cameraCH = alarmItem.CameraCh;
                        imgInfo.cameraName = GetCameraName(alarmItem.CameraId);
                        imgInfo.type = COMMAND_TYPE_LIVE;
                        imgInfo.iconType = EquipmentManager.Instance.GetInfo(alarmItem.EquipmentId, ICON_TYPE, null);
                        imgInfo.additionImageInfo.alarmMessage = "";
                        imgInfo.getTarget = (int)Lorvolin.Bus.Asx.Logic.Equipments.Nd400.GetTarget.Recorder;
                        
                        // 録画は開始時刻が正確ではないため、アラームログ発報時刻から5秒戻す
                        AsDateTime start = new AsDateTime(alarmItem.AsDateTime.Gmt.AddSeconds(-5), alarmItem.AsDateTime.TimeZone, alarmItem.AsDateTime.Summertime);

                        // The start time is the alarm's GMT time minus five seconds, with its time
                        // zone and summer-time flag carried over; an alarm at 10:00:05 GMT starts
                        // playback from 10:00:00 GMT.
                        OneStrokePlay(imgInfo, start, SdSearchStatus.LocalPlay);
                        OperationLogWriterLap("OPE_LOG_NOTICE_PLAY_ALARM_LOG", imgInfo.equipmentID, imgInfo.cameraID);
                        // The same handler that the image area control raises is called directly
                        // here, so it also refreshes status, the name label and the partial HDD
                        // panel.
                        uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                    }
                }
            }

        }

        private void lvwAlarmLog_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // _itemSorter is shared by all three lists, so its ColumnCount and SortColumn are
            // reset from this list on every click before it is attached.
            _itemSorter.ColumnCount = this.lvwAlarmLog.Columns.Count;
            _itemSorter.SortColumn = this.lvwAlarmLog.Columns.Count + 1;
            this.lvwAlarmLog.ListViewItemSorter = _itemSorter;

            this._itemSorter.Column = e.Column;
            // The first sort runs with SortColumn at Columns.Count + 1. For column 0 a second sort
            // follows with SortColumn at Columns.Count, and in every case SortColumn is finally
            // left at the clicked column.
            lvwAlarmLog.Sort();
            if (e.Column == 0)
            {
                this._itemSorter.SortColumn = this.lvwAlarmLog.Columns.Count;
                lvwAlarmLog.Sort();
            }
            this._itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// Returns true only when the equipment id is valid, a camera key exists for the pair, and
        /// the logged-on user's camera partition enables both the equipment id and the camera id;
        /// these two are looked up separately, each in its own layer.
        /// </summary>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            if (EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                CameraKey key = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);
                if (key != null &&
                    PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(EnableCamera.LayerEquipmentId, equipmentId) &&
                    PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(EnableCamera.LayerCameraId, cameraId))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// アラームログエリアのBuzzerStop(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAlarmLogBuzzerStop_MouseClick(object sender, MouseEventArgs e)
        {
            // A null event argument is accepted like a left click, so the handler can also be
            // called directly from code. The operation log is written before StopBuzzer is called.
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OperationLogWriterLap("OPE_LOG_BUZZER_STOP_CLICK", false, false, false);
                StopBuzzer();
            }
        }

        /// <summary>
        /// Follows the same flow as GetAlarmLogInfo, but against IHardwareErrorLog and
        /// lvwTroubleNotice; column 5 again supplies the sequence numbers for the update request.
        /// </summary>
        private void GetTroubleNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo troubleNoticeInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_HARDWAREERRORLOG, null, out troubleNoticeInfo);
            if (troubleNoticeInfo.CommandStatus == CommandStatus.Success)
            {
                IHardwareErrorLog troubleNotice = (IHardwareErrorLog)troubleNoticeInfo.Command;
                Collection<LogInfoModel> troubleNoticeInfoList = new Collection<LogInfoModel>();

                if (alarmUpdateFlg)
                {
                    List<int> troublelogSeq = new List<int>();
                    if (this.lvwTroubleNotice != null)
                    {
                        for (int listcount = 0; listcount < lvwTroubleNotice.Items.Count; listcount++)
                        {
                            ListViewItem.ListViewSubItem listTemp = lvwTroubleNotice.Items[listcount].SubItems[5];
                            troublelogSeq.Add(int.Parse(listTemp.Text));
                        }
                    }
                    if (troubleNotice.GetHardwareErrorLog(troublelogSeq.ToArray(), out troubleNoticeInfoList) == 0)
                    {
                        SetTroubleNoticeInfo(troubleNoticeInfoList, alarmUpdateFlg);
                    }
                }
                else
                {
                    // The same _removeList is shared with the alarm log, so only this list's
                    // entries are taken out of it.
                    RemoveTrackedItems(lvwTroubleNotice);
                    lvwTroubleNotice.Items.Clear();
                    if (troubleNotice.GetHardwareErrorLog(false, out troubleNoticeInfoList) == 0)
                    {
                        SetTroubleNoticeInfo(troubleNoticeInfoList, alarmUpdateFlg);
                    }
                }
            }
        }
        /// <summary>
        /// Takes the entries whose items are shown in the given list out of _removeList.
        /// </summary>
        private void RemoveTrackedItems(ListView listView)
        {
            // The loop runs backwards so that RemoveAt does not shift entries not yet visited.
            // With three entries where 0 and 2 match, index 2 is removed first, index 1 is kept,
            // then index 0 is removed.
            for (int i = _removeList.Count - 1; i >= 0; i--)
            {
                // An item's ListView property names the list that currently holds it, which is how
                // entries for the alarm list and the hardware error list are told apart in the
                // shared _removeList.
                if (_removeList.Values[i].ListView == listView)
                {
                    _removeList.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Works like SetAlarmLogInfo but builds plain ListViewItems with no image index setting,
        /// so these entries are never playable, and trims against _maxDispHardwareErrorLog.
        /// </summary>
        private void SetTroubleNoticeInfo(Collection<LogInfoModel> troubleNoticeInfoModels, bool alarmUpdateFlg)
        {
            if (!alarmUpdateFlg)
            {

                lvwTroubleNotice.BeginUpdate();
            }
            int insertIndex = 0;
            foreach (LogInfoModel troubleNoticeInfoModel in troubleNoticeInfoModels)
            {
                lvwTroubleNotice.ListViewItemSorter = null;
                AsDateTime dateTime = new AsDateTime(troubleNoticeInfoModel.OutbreakTime, troubleNoticeInfoModel.TimeZone, troubleNoticeInfoModel.SummerTimeFlag);
                string dispDateTime = this._asDateformatter.FormatDateTime(dateTime, "/", ":");
                string[] troubleLogItem = new string[] { dispDateTime,
                    troubleNoticeInfoModel.LogContents,
                    troubleNoticeInfoModel.DispEquipmentName,
                    troubleNoticeInfoModel.DispCameraName,
                    troubleNoticeInfoModel.SearchDateTime.ToString(SORT_DATE_FORMAT),
                    troubleNoticeInfoModel.LogSeq.ToString()
                };
                // ListViewItem(string[]) makes the first string the item text and the rest
                // subitems, which gives the same six-column layout, so indexes 4 and 5 match the
                // alarm list.
                ListViewItem amLogItem = new ListViewItem(troubleLogItem);

                string log = amLogItem.SubItems[4].Text + amLogItem.SubItems[5].Text;

                if (alarmUpdateFlg)
                {
                    try
                    {
                        lvwTroubleNotice.Items.Insert(insertIndex, amLogItem);
                        insertIndex++;
                        _removeList.Add(log, amLogItem);
                        // As in the alarm list, reaching the maximum removes the entry at index 0
                        // of _removeList, so after an update the count settles at
                        // _maxDispHardwareErrorLog - 1.
                        if (lvwTroubleNotice.Items.Count >= _maxDispHardwareErrorLog)
                        {
                            lvwTroubleNotice.Items.Remove(_removeList.Values[0]);
                            _removeList.RemoveAt(0);
                        }
                    }
                    catch
                    {
                        APLog.Print("MainForm", APLog.LogLevel.INFO, "機器障害ログ更新で異常" + _removeList.Count);
                    }
                }
                else
                {
                    lvwTroubleNotice.Items.Add(amLogItem);
                    _removeList.Add(log, amLogItem);
                }
            }
            if (!alarmUpdateFlg)
            {
                foreach (ColumnHeader columnHeader in lvwTroubleNotice.Columns)
                {
                    columnHeader.Width = -2;
                }
                lvwTroubleNotice.EndUpdate();
            }
        }
        private void lvwTroubleNotice_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _itemSorter.ColumnCount = this.lvwTroubleNotice.Columns.Count;
            _itemSorter.SortColumn = this.lvwTroubleNotice.Columns.Count + 1;
            this.lvwTroubleNotice.ListViewItemSorter = _itemSorter;

            this._itemSorter.Column = e.Column;
            lvwTroubleNotice.Sort();
            if (e.Column == 0)
            {
                this._itemSorter.SortColumn = this.lvwTroubleNotice.Columns.Count;
                lvwTroubleNotice.Sort();
            }
            this._itemSorter.SortColumn = e.Column;
        }
        /// <summary>
        /// 機器障害ログエリアのBuzzerStop(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picTroubleNoticeBuzzerStop_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OperationLogWriterLap("OPE_LOG_BUZZER_STOP_CLICK", false, false, false);
                StopBuzzer();
            }
        }

        /// <summary>
        /// Unlike the other two lists, an update asks for entries between _latestLogDate and
        /// DateTime.Now instead of passing the shown sequence numbers. A full reload clears
        /// lvwNwAlarmNotice together with _lvwRemoveItems and does not touch _removeList.
        /// </summary>
        private void GetNwAlarmNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo nwAlarmNoticeInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORKERRORLOG, null, out nwAlarmNoticeInfo);
            if (nwAlarmNoticeInfo.CommandStatus == CommandStatus.Success)
            {
                INetworkErrorLog nwAlarmNotice = (INetworkErrorLog)nwAlarmNoticeInfo.Command;
                Collection<LogInfoModel> nwAlarmNoticeInfoList = new Collection<LogInfoModel>();
                if (alarmUpdateFlg)
                {
                    if (nwAlarmNotice.GetNetworkErrorLog(false, _latestLogDate, DateTime.Now, out nwAlarmNoticeInfoList) == 0)
                    {
                        SetNwAlarmNoticeInfo(nwAlarmNoticeInfoList, alarmUpdateFlg);
                    }
                }
                else
                {
                    lvwNwAlarmNotice.Items.Clear();
                    _lvwRemoveItems.Clear();
                    if (nwAlarmNotice.GetNetworkErrorLog(false, out nwAlarmNoticeInfoList) == 0)
                    {
                        SetNwAlarmNoticeInfo(nwAlarmNoticeInfoList, alarmUpdateFlg);
                    }
                }
            }
        }
        /// <summary>
        /// _lvwRemoveItems mirrors lvwNwAlarmNotice in reverse: a full load of A, B, C shows A, B,
        /// C but stores C, B, A. Index 0 is therefore the bottom row of the list, and it is the
        /// item removed on overflow.
        /// </summary>
        private void SetNwAlarmNoticeInfo(Collection<LogInfoModel> nwAlarmNoticeInfoModels, bool alarmUpdateFlg)
        {
            if (!alarmUpdateFlg)
            {
                this.lvwNwAlarmNotice.BeginUpdate();
            }
            int insertIndex = 0;
            bool isFirst = true;

            foreach (LogInfoModel nwAlarmNoticeInfoModel in nwAlarmNoticeInfoModels)
            {
                lvwNwAlarmNotice.ListViewItemSorter = null;

                if (isFirst)
                {
                    // _latestLogDate takes the SearchDateTime of the first model, even if that
                    // model is later skipped as a duplicate or the loop breaks. An empty
                    // collection leaves it unchanged.
                    _latestLogDate = nwAlarmNoticeInfoModel.SearchDateTime;
                    isFirst = false;
                }
                AsDateTime dateTime = new AsDateTime(nwAlarmNoticeInfoModel.OutbreakTime, nwAlarmNoticeInfoModel.TimeZone, nwAlarmNoticeInfoModel.SummerTimeFlag);
                string dispDateTime = this._asDateformatter.FormatDateTime(dateTime, "/", ":");
                // LogContents is passed to _logRM.GetString as a resource name for the contents
                // column, whereas the other two lists show LogContents directly.
                string[] nwAlarmLogItem = new string[] { dispDateTime,
                    _logRM.GetString(nwAlarmNoticeInfoModel.LogContents),
                    nwAlarmNoticeInfoModel.DispEquipmentName,
                    nwAlarmNoticeInfoModel.DispCameraName,
                    nwAlarmNoticeInfoModel.SearchDateTime.ToString(SORT_DATE_FORMAT),
                    nwAlarmNoticeInfoModel.LogSeq.ToString()
                };
                ListViewItem nwAmLogItem = new ListViewItem(nwAlarmLogItem);
                #region FIFO更新方法
                if (alarmUpdateFlg)
                {
                    // Inserting at _lvwRemoveItems.Count - insertIndex needs insertIndex to be no
                    // greater than Count. Once trims keep Count fixed while insertIndex grows,
                    // this check ends the loop, and the remaining models are not shown.
                    if (insertIndex > _lvwRemoveItems.Count)
                    {
                        break;
                    }

                    bool IsInsert = true;
                    foreach (ListViewItem item in lvwNwAlarmNotice.Items)
                    {
                        // The sequence is read from subitem Columns.Count + 1; with four columns
                        // that is index 5, where LogSeq is stored. A model whose sequence is
                        // already shown is skipped and does not advance insertIndex.
                        if (item.SubItems[lvwNwAlarmNotice.Columns.Count + 1].Text == nwAlarmNoticeInfoModel.LogSeq.ToString())
                        {
                            IsInsert = false;
                        }
                    }

                    if (IsInsert)
                    {
                        // This keeps the reverse mirror intact. With list X and rm [X], inserting
                        // A puts it at rm index 1, giving [X, A] and list A, X; inserting B then
                        // puts it at rm index 2 - 1 = 1, giving [X, B, A] and list A, B, X.
                        _lvwRemoveItems.Insert(_lvwRemoveItems.Count - insertIndex, nwAmLogItem);
                        lvwNwAlarmNotice.Items.Insert(insertIndex, nwAmLogItem);
                        insertIndex++;

                        // The condition amounts to Count >= _maxDispNetworkErrorLog. With a
                        // maximum of 50, the 50th row triggers one removal, so the list holds 49
                        // rows.
                        if (_maxDispNetworkErrorLog < lvwNwAlarmNotice.Items.Count + 1)
                        {
                            lvwNwAlarmNotice.Items.Remove(_lvwRemoveItems[0]);
                            _lvwRemoveItems.RemoveAt(0);
                        }
                    }
                }
                else
                {
                    // A full load appends to the list but inserts at index 0 of _lvwRemoveItems,
                    // which builds the reverse order the update branch relies on.
                    lvwNwAlarmNotice.Items.Add(nwAmLogItem);
                    _lvwRemoveItems.Insert(0, nwAmLogItem);
                }
                #endregion
            }
            if (!alarmUpdateFlg)
            {
                foreach (ColumnHeader columnHeader in lvwNwAlarmNotice.Columns)
                {
                    columnHeader.Width = -2;
                }
                lvwNwAlarmNotice.EndUpdate();
            }
        }
        private void lvwNwAlarmNotice_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _itemSorter.ColumnCount = this.lvwNwAlarmNotice.Columns.Count;
            _itemSorter.SortColumn = this.lvwNwAlarmNotice.Columns.Count + 1;
            this.lvwNwAlarmNotice.ListViewItemSorter = _itemSorter;

            this._itemSorter.Column = e.Column;
            lvwNwAlarmNotice.Sort();
            if (e.Column == 0)
            {
                this._itemSorter.SortColumn = this.lvwNwAlarmNotice.Columns.Count;
                lvwNwAlarmNotice.Sort();
            }
            this._itemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// NW監視エラーエリアのBuzzerStop(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNwAlarmNoticeBuzzerStop_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OperationLogWriterLap("OPE_LOG_BUZZER_STOP_CLICK", false, false, false);
                StopBuzzer();
            }
        }

        private void uiaImageArea_AreaDoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each area selection sets the label, clears _cu950ControllerEventManager, then refreshes
        /// status and the partial HDD panel. uiaImageArea_AreaModeChange repeats this without the
        /// Clear call and sets the label after GetStatus.
        /// </summary>
        private void uiaImageArea_AreaClick(object sender, EventArgs e)
        {
            lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;
            _cu950ControllerEventManager.Clear();
            GetStatus();
            DisplayPartialHddPanel();
        }

        private void uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType areMode)
        {
            // Besides the image area control, SetAlarmPlayImageInfo and ClearImageArea call this
            // handler directly to reapply the area count and refresh the display.
            ChangeRaiseNumberOfArea(areMode);
            GetStatus();
            lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;
            DisplayPartialHddPanel();
        }

        private void cmnImageArea_Opening(object sender, CancelEventArgs e)
        {
            // A cameraID of 0 on the selected area is treated as nothing to clear, so the Clear
            // item is disabled.
            if (uiaImageArea.SelectAreaInfo.cameraID == 0)
            {
                this.cmnClear.Enabled = false;
            }
            else
            {
                this.cmnClear.Enabled = true;
            }

            // Print, still image, electronic zoom and download are only enabled in one-area mode
            // when JudgeAcquireImage is true for the selected position, and an icon type of RT416
            // disables all four even then.
            if (uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.OneMode &&
                uiaImageArea.JudgeAcquireImage(uiaImageArea.SelectPositon))
            { //画像が出ていない場合は、印刷も静止画も電子拡大も制御できない
                if (uiaImageArea.SelectAreaInfo.iconType == RT416)
                {
                    this.cmnPrint.Enabled = false;
                    this.cmnStillPicturePreservation.Enabled = false;
                    this.cmnElectronicZoom.Enabled = false;
                    this.cmnDownload.Enabled = false;
                }
                else
                {
                    this.cmnPrint.Enabled = true;
                    this.cmnStillPicturePreservation.Enabled = true;
                    this.cmnElectronicZoom.Enabled = true;
                    this.cmnDownload.Enabled = true;
                }
                // Download is additionally disabled while _flgDownloadForm is set, while the play
                // state is PlayStop, or while the control panel menu is unchecked.
                if (
                    _flgDownloadForm ||
                    uiaImageArea.PlayState == ImageAreaUC.PlayStatus.PlayStop ||
                    !mnuControlPanel.Checked
                )
                {
                    this.cmnDownload.Enabled = false;
                }
                // The zoom check marks mirror the area's current electronic zoom. NoElectricZoom
                // and any other value leave the previous marks unchanged.
                switch (uiaImageArea.SelectAreaElectronicZoom)
                {
                    case ImageAreaUC.ElectronicZoomType.NoElectricZoom:
                        break;
                    case ImageAreaUC.ElectronicZoomType.OneTimes:
                        this.cmnElectronicZoom1.Checked = true;
                        this.cmnElectronicZoom2.Checked = false;
                        this.cmnElectronicZoom4.Checked = false;
                        break;
                    case ImageAreaUC.ElectronicZoomType.TwoTimes:
                        this.cmnElectronicZoom1.Checked = false;
                        this.cmnElectronicZoom2.Checked = true;
                        this.cmnElectronicZoom4.Checked = false;
                        break;
                    case ImageAreaUC.ElectronicZoomType.FourTimes:
                        this.cmnElectronicZoom1.Checked = false;
                        this.cmnElectronicZoom2.Checked = false;
                        this.cmnElectronicZoom4.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            else
            { //画像なし時は右クリック無効とする
                this.cmnPrint.Enabled = false;
                this.cmnStillPicturePreservation.Enabled = false;
                this.cmnElectronicZoom.Enabled = false;
                this.cmnDownload.Enabled = false;
            }
        }

        /// <summary>
        /// 画像エリアでのマウスホイール移動時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiaImageArea_AreaMouseWheel(object sender, MouseEventArgs e)
        {
            // Camera zoom only runs with the control command category permitted, the play state
            // PlayStop and the electronic zoom at OneTimes.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) &&
                uiaImageArea.PlayState == ImageAreaUC.PlayStatus.PlayStop &&
                uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes)
            {
                // A positive Delta zooms in and any other value, zero included, zooms out.
                // OperatesCameraZoomEnd always follows, so each wheel event is one start-and-end
                // pair.
                if (e.Delta > 0)
                {
                    uiaImageArea.OperatesCameraZoomPlus(uiaImageArea.SelectPositon);
                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
                }
                else
                {
                    uiaImageArea.OperatesCameraZoomMinus(uiaImageArea.SelectPositon);
                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
                }
                uiaImageArea.OperatesCameraZoomEnd(uiaImageArea.SelectPositon);
            }
        }

        /// <summary>
        /// パンティルトの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiaImageArea_AreaPanTiltClick(object sender, ImageClickEventArgs e)
        {
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) && e.Button == MouseButtons.Left &&
                uiaImageArea.PlayState == ImageAreaUC.PlayStatus.PlayStop &&
                uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes)
            {
                try
                {
                    // 動画ゾーンと動画のアスペクト比が違うと正しく動作しない 対応
                    // 8つの方向キーに合わせて、「Y値の反転」をなくして、「倍率調整値」を追加（Y値の反転は、panning側で修正しているため）
                    int y = 32 - 32 * e.Y / 100;
                    // The arithmetic is integer, multiplying before dividing: e.X of 0, 50, 75 and
                    // 100 give x of 32, 16, 8 and 0, and a small e.X such as 3 gives 96 / 100 = 0,
                    // so x stays 32. The original click coordinates are passed along as well.
                    int x = 32 - 32 * e.X / 100;
                    uiaImageArea.OperatesCameraPanTiltScreen(uiaImageArea.SelectPositon, x, y, e.orgX, e.orgY);

                    OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true, false);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// ドラックゾーン時のイベント
        /// </summary>
        /// <param name="info"></param>
        private void uiaImageArea_DragAndZoom(ImageAreaUC.DragAndZoomInfo info)
        {
            // Drag zoom adds two conditions to the wheel and pan-tilt checks: the area must be in
            // one-area mode and not in sequence display.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) &&
                uiaImageArea.PlayState == ImageAreaUC.PlayStatus.PlayStop &&
                uiaImageArea.SelectAreaElectronicZoom == ImageAreaUC.ElectronicZoomType.OneTimes &&
                uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.OneMode  &&
                !uiaImageArea.Sequence)
            {
                uiaImageArea.DragAndZoom(uiaImageArea.SelectPositon, info.sx, info.sy, info.ex, info.ey);
                OperationLogWriterLap("OPE_LOG_CAM_DRAG_ZOOM", true, true, false);
            }
        }

        /// <summary>
        /// 画像エリアのクリア
        /// </summary>
        private void ClearImageArea()
        {
            // After clearing, the mode-change handler is rerun with the unchanged current mode to
            // refresh status, the name label and the HDD panel, and the play mode is then set back
            // to LocalPlay.
            uiaImageArea.Clear();
            uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);
            SetDisplaySdPlayMode(SdSearchStatus.LocalPlay);
        }
    }
}

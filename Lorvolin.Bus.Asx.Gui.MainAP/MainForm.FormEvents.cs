/*
 * Sets up the main operating screen when it loads and saves its state when it closes.
 * MainForm_Load restores saved window and panel settings, shows or hides the operation panels by
 * the user's permissions, and reopens the map and monitoring windows if they were open at the last
 * close. MainForm_Shown starts group or sequence monitoring and may switch to full screen. While
 * the form runs, Resize and Move record the last non-minimized window state and the last
 * normal-state position. MainForm_FormClosing asks the user to confirm the exit and logs it, and
 * MainForm_FormClosed writes menu checks, combo indices and window position back to
 * MaintenanceData. Helper methods fill the hour, minute and second combo boxes from SettingData
 * and move caption labels onto their picture boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 操作画面を運用する為のクラス
    /// </summary>
    public partial class MainForm : Form
    {

        #region Event-handlers

        /*!
         * \brief 環境設定の日付形式と検索欄の表示を同じにするメソッド
         */
        private void SetMarkAtDateTime() {
            // Both download pickers get the same custom format, so the From and To dates always
            // read alike. A DateFormat value with no case here leaves the pickers' formats as they
            // were. In the DMMY and MMDY patterns, MMM shows the abbreviated month name of the
            // current culture instead of a month number.
            switch (SettingData.Instance.DateFormat) {
                case AsDateFormat.YMD: {
                    dtpDownloadFromDate.CustomFormat = "yyyy/MM/dd";
                    dtpDownloadToDate.CustomFormat = "yyyy/MM/dd";
                    break;
                }
                case AsDateFormat.MDY: {
                    dtpDownloadFromDate.CustomFormat = "MM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MM/dd/yyyy";
                    break;
                }
                case AsDateFormat.DMY: {
                    dtpDownloadFromDate.CustomFormat = "dd/MM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MM/yyyy";
                    break;
                }
                case AsDateFormat.DMMY: {
                    dtpDownloadFromDate.CustomFormat = "dd/MMM/yyyy";
                    dtpDownloadToDate.CustomFormat = "dd/MMM/yyyy";
                    break;
                }
                case AsDateFormat.MMDY: {
                    dtpDownloadFromDate.CustomFormat = "MMM/dd/yyyy";
                    dtpDownloadToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
                }
            }
            // In both branches the item at index n stands for hour n, and SetDisplayTimeToComboBox
            // depends on that. Items are added, never replaced, so the combos must start empty for
            // the indices to line up.
            if (SettingData.Instance.TimeNotation) {
                // 24時間表示(ComboBoxの値をそのまま表示)
                for (int hour = 0; hour < 24; hour++) {
                    // The hours are added as int objects, so they display as "0" to "23" with no
                    // zero padding.
                    cboEasinessPlayBackHour.Items.Add(hour);
                    cboDownloadFromHour.Items.Add(hour);
                    cboDownloadToHour.Items.Add(hour);
                }
            } else {
                // 12時間表示(a.m/p.mの文字列を付加して表示)
                cboEasinessPlayBackHour.Width += 25;
                // Each hour combo grows 25 pixels wider and, below, moves 25 pixels left. Its
                // right edge stays where it was, and the longer AM/PM text fits. A second call
                // would widen and shift the combos again.
                cboDownloadFromHour.Width += 25;
                cboDownloadToHour.Width += 25;
                // Location is a Point struct, so it is replaced with a new Point. Changing X on
                // the returned copy would have no effect.
                cboEasinessPlayBackHour.Location = new Point(cboEasinessPlayBackHour.Location.X - 25, cboEasinessPlayBackHour.Location.Y);
                cboDownloadFromHour.Location = new Point(cboDownloadFromHour.Location.X - 25, cboDownloadFromHour.Location.Y);
                cboDownloadToHour.Location = new Point(cboDownloadToHour.Location.X - 25, cboDownloadToHour.Location.Y);
                for (int hour = 0; hour < 24; hour++) {
                    // Hours map to 12-hour text as follows: 0 gives "AM 12", 1 to 11 give "AM 1"
                    // to "AM 11", 12 gives "PM 12", and 13 to 23 give the hour minus 12. For
                    // example, hour 15 is stored at index 15 as "PM 3".
                    switch (hour) {
                        case 0:
                            cboEasinessPlayBackHour.Items.Add("AM 12");
                            cboDownloadFromHour.Items.Add("AM 12");
                            cboDownloadToHour.Items.Add("AM 12");
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            // String concatenation adds no padding, so hour 7 becomes "AM 7".
                            cboEasinessPlayBackHour.Items.Add("AM " + hour);
                            cboDownloadFromHour.Items.Add("AM " + hour);
                            cboDownloadToHour.Items.Add("AM " + hour);
                            break;
                        case 12:
                            // Noon is written "PM 12" and midnight (case 0) is "AM 12", following
                            // the usual 12-hour convention.
                            cboEasinessPlayBackHour.Items.Add("PM 12");
                            cboDownloadFromHour.Items.Add("PM 12");
                            cboDownloadToHour.Items.Add("PM 12");
                            break;
                        case 13:
                            cboEasinessPlayBackHour.Items.Add("PM 1");
                            cboDownloadFromHour.Items.Add("PM 1");
                            cboDownloadToHour.Items.Add("PM 1");
                            break;
                        case 14:
                            cboEasinessPlayBackHour.Items.Add("PM 2");
                            cboDownloadFromHour.Items.Add("PM 2");
                            cboDownloadToHour.Items.Add("PM 2");
                            break;
                        case 15:
                            cboEasinessPlayBackHour.Items.Add("PM 3");
                            cboDownloadFromHour.Items.Add("PM 3");
                            cboDownloadToHour.Items.Add("PM 3");
                            break;
                        case 16:
                            cboEasinessPlayBackHour.Items.Add("PM 4");
                            cboDownloadFromHour.Items.Add("PM 4");
                            cboDownloadToHour.Items.Add("PM 4");
                            break;
                        case 17:
                            cboEasinessPlayBackHour.Items.Add("PM 5");
                            cboDownloadFromHour.Items.Add("PM 5");
                            cboDownloadToHour.Items.Add("PM 5");
                            break;
                        case 18:
                            cboEasinessPlayBackHour.Items.Add("PM 6");
                            cboDownloadFromHour.Items.Add("PM 6");
                            cboDownloadToHour.Items.Add("PM 6");
                            break;
                        case 19:
                            cboEasinessPlayBackHour.Items.Add("PM 7");
                            cboDownloadFromHour.Items.Add("PM 7");
                            cboDownloadToHour.Items.Add("PM 7");
                            break;
                        case 20:
                            cboEasinessPlayBackHour.Items.Add("PM 8");
                            cboDownloadFromHour.Items.Add("PM 8");
                            cboDownloadToHour.Items.Add("PM 8");
                            break;
                        case 21:
                            cboEasinessPlayBackHour.Items.Add("PM 9");
                            cboDownloadFromHour.Items.Add("PM 9");
                            cboDownloadToHour.Items.Add("PM 9");
                            break;
                        case 22:
                            cboEasinessPlayBackHour.Items.Add("PM 10");
                            cboDownloadFromHour.Items.Add("PM 10");
                            cboDownloadToHour.Items.Add("PM 10");
                            break;
                        case 23:
                            cboEasinessPlayBackHour.Items.Add("PM 11");
                            cboDownloadFromHour.Items.Add("PM 11");
                            cboDownloadToHour.Items.Add("PM 11");
                            break;
                    }
                }
            }

            // 分
            for (int minutes = 0; minutes < 60; minutes++) {
                // Values below 10 are added as strings with a leading zero ("00" to "09") and the
                // rest as ints. Every item therefore displays with two digits, but any code that
                // compares item objects instead of their text sees two different types.
                if (minutes < 10) {
                    cboEasinessPlayBackMinute.Items.Add("0" + minutes);
                } else {
                    cboEasinessPlayBackMinute.Items.Add(minutes);
                }
            }

            // 分・秒
            for (int minutes = 0; minutes < 60; minutes++) {
                // One loop fills the minute and second combos for both From and To, because both
                // ranges are 0 to 59. The padding rule is the same as for the playback minute
                // combo.
                if (minutes < 10) {
                    cboDownloadFromMinute.Items.Add("0" + minutes);
                    cboDownloadToMinute.Items.Add("0" + minutes);

                    cboDownloadFromSec.Items.Add("0" + minutes);
                    cboDownloadToSec.Items.Add("0" + minutes);
                } else {
                    cboDownloadFromMinute.Items.Add(minutes);
                    cboDownloadToMinute.Items.Add(minutes);

                    cboDownloadFromSec.Items.Add(minutes);
                    cboDownloadToSec.Items.Add(minutes);
                }
            }
        }

        /*!
         * \brief ラベルにマウスのイベントを発生させる
         */
        private void KeepTransparentBackgroundColor() {
            // Each label becomes a child of its picture box. A child's Top and Left are measured
            // from its parent, so the box's Top and Left are subtracted to keep the label in the
            // same place on screen. For example, a label at Top 40 over a box at Top 30 ends up at
            // Top 10 inside the box. This assumes the label and the box had the same parent before
            // the call. A second call would subtract the offsets again.
            picSequenceStart.Controls.Add(lblSequenceStart);
            lblSequenceStart.Top = (lblSequenceStart.Top - picSequenceStart.Top);
            lblSequenceStart.Left = (lblSequenceStart.Left - picSequenceStart.Left);
            // Every pair below is handled the same way: the label is added to the box's Controls
            // first, then its position is converted into the box's coordinates.
            picReSearch.Controls.Add(lblReSearch);
            lblReSearch.Top = (lblReSearch.Top - picReSearch.Top);
            lblReSearch.Left = (lblReSearch.Left - picReSearch.Left);
            picGoToDate.Controls.Add(lblGoToDate);
            lblGoToDate.Top = (lblGoToDate.Top - picGoToDate.Top);
            lblGoToDate.Left = (lblGoToDate.Left - picGoToDate.Left);
            picGoToLast.Controls.Add(lblGoToLast);
            lblGoToLast.Top = (lblGoToLast.Top - picGoToLast.Top);
            lblGoToLast.Left = (lblGoToLast.Left - picGoToLast.Left);
            picDownloadStart.Controls.Add(lblDownloadStart);
            lblDownloadStart.Top = (lblDownloadStart.Top - picDownloadStart.Top);
            lblDownloadStart.Left = (lblDownloadStart.Left - picDownloadStart.Left);
            picAutoFocus.Controls.Add(lblAutoFocus);
            lblAutoFocus.Top = (lblAutoFocus.Top - picAutoFocus.Top);
            lblAutoFocus.Left = (lblAutoFocus.Left - picAutoFocus.Left);
            picNearFocus.Controls.Add(lblNearFocus);
            lblNearFocus.Top = (lblNearFocus.Top - picNearFocus.Top);
            lblNearFocus.Left = (lblNearFocus.Left - picNearFocus.Left);
            picFarFocus.Controls.Add(lblFarFocus);
            lblFarFocus.Top = (lblFarFocus.Top - picFarFocus.Top);
            lblFarFocus.Left = (lblFarFocus.Left - picFarFocus.Left);
            picStartAuto.Controls.Add(lblStartAuto);
            lblStartAuto.Top = (lblStartAuto.Top - picStartAuto.Top);
            lblStartAuto.Left = (lblStartAuto.Left - picStartAuto.Left);
            picStopAuto.Controls.Add(lblStopAuto);
            lblStopAuto.Top = (lblStopAuto.Top - picStopAuto.Top);
            lblStopAuto.Left = (lblStopAuto.Left - picStopAuto.Left);
            picDownLuminosity.Controls.Add(lblDownLuminosity);
            lblDownLuminosity.Top = (lblDownLuminosity.Top - picDownLuminosity.Top);
            lblDownLuminosity.Left = (lblDownLuminosity.Left - picDownLuminosity.Left);
            picNormalLuminosity.Controls.Add(lblNormalLuminosity);
            lblNormalLuminosity.Top = (lblNormalLuminosity.Top - picNormalLuminosity.Top);
            lblNormalLuminosity.Left = (lblNormalLuminosity.Left - picNormalLuminosity.Left);
            picUpLuminosity.Controls.Add(lblUpLuminosity);
            lblUpLuminosity.Top = (lblUpLuminosity.Top - picUpLuminosity.Top);
            lblUpLuminosity.Left = (lblUpLuminosity.Left - picUpLuminosity.Left);
            picSetPreset.Controls.Add(lblSetPreset);
            lblSetPreset.Top = (lblSetPreset.Top - picSetPreset.Top);
            lblSetPreset.Left = (lblSetPreset.Left - picSetPreset.Left);
            picRegistrationPreset.Controls.Add(lblRegistrationPreset);
            lblRegistrationPreset.Top = (lblRegistrationPreset.Top - picRegistrationPreset.Top);
            lblRegistrationPreset.Left = (lblRegistrationPreset.Left - picRegistrationPreset.Left);
            picOpenAux.Controls.Add(lblOpenAux);
            lblOpenAux.Top = (lblOpenAux.Top - picOpenAux.Top);
            lblOpenAux.Left = (lblOpenAux.Left - picOpenAux.Left);
            picCloseAux.Controls.Add(lblCloseAux);
            lblCloseAux.Top = (lblCloseAux.Top - picCloseAux.Top);
            lblCloseAux.Left = (lblCloseAux.Left - picCloseAux.Left);
            // The window-name and date/time status labels are reparented the same way as the
            // button labels.
            picRecorderAndCamName.Controls.Add(lblRecorderAndCamName);
            lblRecorderAndCamName.Top = (lblRecorderAndCamName.Top - picRecorderAndCamName.Top);
            lblRecorderAndCamName.Left = (lblRecorderAndCamName.Left - picRecorderAndCamName.Left);
            picDateTimeStatus.Controls.Add(lblDateTimeStatus);
            lblDateTimeStatus.Top = (lblDateTimeStatus.Top - picDateTimeStatus.Top);
            lblDateTimeStatus.Left = (lblDateTimeStatus.Left - picDateTimeStatus.Left);
            // The three buzzer-stop labels are reparented as well. SetOperationAuthority later
            // hides or enables these boxes and labels together.
            picAlarmLogBuzzerStop.Controls.Add(lblAlarmLogBuzzerStop);
            lblAlarmLogBuzzerStop.Top = (lblAlarmLogBuzzerStop.Top - picAlarmLogBuzzerStop.Top);
            lblAlarmLogBuzzerStop.Left = (lblAlarmLogBuzzerStop.Left - picAlarmLogBuzzerStop.Left);
            picTroubleNoticeBuzzerStop.Controls.Add(lblTroubleNoticeBuzzerStop);
            lblTroubleNoticeBuzzerStop.Top = (lblTroubleNoticeBuzzerStop.Top - picTroubleNoticeBuzzerStop.Top);
            lblTroubleNoticeBuzzerStop.Left = (lblTroubleNoticeBuzzerStop.Left - picTroubleNoticeBuzzerStop.Left);
            picNwAlarmNoticeBuzzerStop.Controls.Add(lblNwAlarmNoticeBuzzerStop);
            lblNwAlarmNoticeBuzzerStop.Top = (lblNwAlarmNoticeBuzzerStop.Top - picNwAlarmNoticeBuzzerStop.Top);
            lblNwAlarmNoticeBuzzerStop.Left = (lblNwAlarmNoticeBuzzerStop.Left - picNwAlarmNoticeBuzzerStop.Left);
        }

        /*!
         * \brief コントロールパネルの各コンボボックスに現在時刻を表示するメソッド
         * \param dt 時刻情報
         * \param cb 該当するコンボボックス
         */
        private static void SetDisplayTimeToComboBox(DateTime dt, ComboBox cb) {
            // Converts the hour to text and selects the item at the same index. The combo shows
            // whatever SetMarkAtDateTime placed there. For example, 15:xx shows "15" in 24-hour
            // mode and "PM 3" in 12-hour mode. DateTime.Hour is always 0 to 23, so one case always
            // matches. The combo must hold at least 24 items, or the indexer throws.
            String time = dt.Hour.ToString();
            switch (time) {
                case "0": {
                    // Midnight selects index 0, which is "0" or "AM 12".
                    cb.Text = cb.Items[0].ToString();
                    break;
                }
                case "1": {
                    cb.Text = cb.Items[1].ToString();
                    break;
                }
                case "2": {
                    cb.Text = cb.Items[2].ToString();
                    break;
                }
                case "3": {
                    cb.Text = cb.Items[3].ToString();
                    break;
                }
                case "4": {
                    cb.Text = cb.Items[4].ToString();
                    break;
                }
                case "5": {
                    cb.Text = cb.Items[5].ToString();
                    break;
                }
                case "6": {
                    cb.Text = cb.Items[6].ToString();
                    break;
                }
                case "7": {
                    cb.Text = cb.Items[7].ToString();
                    break;
                }
                case "8": {
                    cb.Text = cb.Items[8].ToString();
                    break;
                }
                case "9": {
                    cb.Text = cb.Items[9].ToString();
                    break;
                }
                case "10": {
                    cb.Text = cb.Items[10].ToString();
                    break;
                }
                case "11": {
                    cb.Text = cb.Items[11].ToString();
                    break;
                }
                // Noon selects index 12, which is "12" or "PM 12".
                case "12": {
                    cb.Text = cb.Items[12].ToString();
                    break;
                }
                case "13": {
                    cb.Text = cb.Items[13].ToString();
                    break;
                }
                case "14": {
                    cb.Text = cb.Items[14].ToString();
                    break;
                }
                case "15": {
                    cb.Text = cb.Items[15].ToString();
                    break;
                }
                case "16": {
                    cb.Text = cb.Items[16].ToString();
                    break;
                }
                case "17": {
                    cb.Text = cb.Items[17].ToString();
                    break;
                }
                case "18": {
                    cb.Text = cb.Items[18].ToString();
                    break;
                }
                case "19": {
                    cb.Text = cb.Items[19].ToString();
                    break;
                }
                case "20": {
                    cb.Text = cb.Items[20].ToString();
                    break;
                }
                case "21": {
                    cb.Text = cb.Items[21].ToString();
                    break;
                }
                case "22": {
                    cb.Text = cb.Items[22].ToString();
                    break;
                }
                case "23": {
                    cb.Text = cb.Items[23].ToString();
                    break;
                }
            }
        }

        /*!
         * \brief メンテナンスファイルの設定を画面に反映するメソッド
         */
        private void SetMaintenanceData() {
            // Applies the values that MainForm_FormClosed saved. Changing what is stored there
            // must be matched here.
            WindowState = MaintenanceData.Instance.MainFormWindowState;
            mnuStatusIndication.Checked = MaintenanceData.Instance.InformationBar;
            mnuControlPanel.Checked = MaintenanceData.Instance.MainFormPanelVisible;
            mnuOperationPanel.Checked = MaintenanceData.Instance.MainFormOperationPanelVisible;
            // The one-display and select-frame modes exclude each other. The menu item and the
            // toolbar button for each mode are set together so they never disagree. Only the
            // one-display check is saved at close; the select-frame state is derived here as its
            // opposite.
            if (MaintenanceData.Instance.CameraSelectDisplayMode) {
                mnuOneDisplayMode.Checked = true;
                tbrOneDisplayMode.Checked = true;
                mnuSelectFrameDisplayMode.Checked = false;
                tbrSelectFrameDisplayMode.Checked = false;
            } else {
                mnuOneDisplayMode.Checked = false;
                tbrOneDisplayMode.Checked = false;
                mnuSelectFrameDisplayMode.Checked = true;
                tbrSelectFrameDisplayMode.Checked = true;
            }
            // The stored values are item indices, taken from SelectedIndex at close. An index
            // outside 0 to Count-1 makes the Items indexer throw. This includes -1, which is
            // stored when a combo had no selection at close.
            cboSequenceInterval.Text = cboSequenceInterval.Items[MaintenanceData.Instance.SequenceInterval].ToString();
            cboJumpInterval.Text = cboJumpInterval.Items[MaintenanceData.Instance.JumpInterval].ToString();
            cboAuto.Text = cboAuto.Items[MaintenanceData.Instance.AutoPan].ToString();
            cboAux.Text = cboAux.Items[MaintenanceData.Instance.Aux].ToString();
            // Refresh forces an immediate repaint so the restored settings appear at once.
            this.Refresh();
        }

        /*!
         * \brief 操作権に応じて画面の表示を設定するメソッド
         */
        private void SetOperationAuthority() {
            // DEFAULT機器、機器・カメラリストの操作権がある場合
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DEFAULT)) {
                // With the DEFAULT category, the equipment tree is built and its panel row is
                // opened. That row is recorded in _lastTimePanelOpenRowNo, and then the group and
                // sequence lists are filled.
                SetEquipmentTree();
                ReplaceTheOpenBitmap(EQUIPMENT_PANEL_ROWNO);
                ExpandtlpControl(EQUIPMENT_PANEL_ROWNO);
                _lastTimePanelOpenRowNo = EQUIPMENT_PANEL_ROWNO;
                SetGroupList();
                SetSequenceList();
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD)) {
                // The download tree is built only for users with the DOWNLOAD category.
                SetDownloadTree();
            }
            // A sound status of zero or less hides the alarm buzzer-stop box and label. Otherwise
            // they are enabled, and their Visible setting is left as it was.
            if (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus <= 0) {
                picAlarmLogBuzzerStop.Visible = false;
                lblAlarmLogBuzzerStop.Visible = false;
            } else {
                picAlarmLogBuzzerStop.Enabled = true;
                lblAlarmLogBuzzerStop.Enabled = true;
            }
            // One setting, TroubleSoundOutStatus, controls both the trouble-notice and the
            // NW-alarm buzzer-stop buttons.
            if (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus <= 0) {
                picTroubleNoticeBuzzerStop.Visible = false;
                lblTroubleNoticeBuzzerStop.Visible = false;
                picNwAlarmNoticeBuzzerStop.Visible = false;
                lblNwAlarmNoticeBuzzerStop.Visible = false;
            } else {
                picTroubleNoticeBuzzerStop.Enabled = true;
                lblTroubleNoticeBuzzerStop.Enabled = true;
                picNwAlarmNoticeBuzzerStop.Enabled = true;
                lblNwAlarmNoticeBuzzerStop.Enabled = true;
            }
            // The lookup result is discarded. The call only tests whether a PluginFileName
            // constant exists: if GetAsString returns, the plugin toolbar button and menu item are
            // enabled; if it throws for any reason, they are hidden.
            try {
                ConstantManager.Instance.GetAsString("PluginFileName");
                tbrPlugin.Enabled = true;
                mnuPlugin.Enabled = true;
            } catch {
                tbrPlugin.Visible = false;
                mnuPlugin.Visible = false;
            }
            // カメラSWのプリセット番号1に初期値をセット
            cboPreset.Text = cboPreset.Items[0].ToString();
            // 画面の再描画
            this.Refresh();
        }

        /*! \brief カレンダーの位置をセットする
         */
        private void SetMonthCalendar() {
            // Centers the calendar horizontally using tlpControl's width and keeps its Y position.
            // Integer division applies: a width of 300 and a calendar of 180 give 150 - 90 = 60.
            monthCalendar.Location = new Point((tlpControl.Width / 2 - monthCalendar.Width / 2), monthCalendar.Location.Y);
        }

        /*!
         * \brief ユーザーのオペレーションに権限にて、どの操作画面を表示するかを判断する
         */
        private void SetOperationPanel() {
            // CONTROL and PLAY permissions select one of four layouts: with both, the camera panel
            // is shown; with neither, the whole operation panel is hidden; with CONTROL alone,
            // only the camera panel is shown; with PLAY alone, only the HDD panel is shown.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
            && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
                //カメラ操作と画像操作パネルの権限がある場合はカメラ操作パネルを表示させる
                pnlCamOperation.Visible = true;
                // With both permissions, the HDD panel is hidden and disabled but its tab shows
                // the Off image. The camera panel fills the operation area.
                pnlHddOperation.Visible = false;
                pnlCamOperation.Enabled = true;
                pnlHddOperation.Enabled = false;
                pnlCamOperation.Dock = DockStyle.Fill;
                picCamTab.Image = imgTab01CamOn;
                picHddTab.Image = imgTab02HddOff;
            } else if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                && !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
                //カメラ操作と画像操作パネルの権限の両方がない場合は操作パネルを非表示にさせる
                mnuOperationPanel.Checked = false;
                // The menu check is cleared and the menu item hidden, so the panel cannot be
                // turned back on. MainForm_FormClosed does not save the panel's visibility in this
                // case, so the stored value is kept.
                mnuOperationPanel.Visible = false;
                pnlOperation.Visible = false;
            } else if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                && !PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
                //カメラ操作権限がある場合はカメラ操作パネルを表示させる
                pnlCamOperation.Visible = true;
                // The HDD panel keeps its designer settings. Its tab gets the NoneOff image to
                // show that no HDD operation is available.
                pnlCamOperation.Enabled = true;
                pnlCamOperation.Dock = DockStyle.Fill;
                picCamTab.Image = imgTab01CamOn;
                picHddTab.Image = imgTab02NoneOff;
            } else {
                //画像操作パネルの権限がある場合は画像操作パネルを表示させる
                pnlHddOperation.Visible = true;
                // The mirror case of CONTROL only: the HDD panel fills the area and the camera tab
                // gets the NoneOff image.
                pnlHddOperation.Enabled = true;
                pnlHddOperation.Dock = DockStyle.Fill;
                picHddTab.Image = imgTab02HddOn;
                picCamTab.Image = imgTab01NoneOff;
            }
        }

        /*! \brief 操作画面が最初に表示されたときに発生するイベント。
         *  \param sender イベントの発生元
         *  \param e イベントデータを格納しているイベント引数
         */

        private void MainForm_Load(object sender, EventArgs e) {
            // The steps run in order. Saved settings are restored first, so the menu checks read
            // below already hold their saved values.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_Load()");
            // The wait cursor stays on until MainForm_Shown sets Cursors.Default after monitoring
            // starts.
            this.Cursor = Cursors.WaitCursor;
            // メンテナンスデータ設定
            SetMaintenanceData();
            //操作パネルの表示・非表示
            SetOperationPanel();
            //表示・非表示
            if (mnuStatusIndication.Checked) {
                // Copies the restored information-bar menu check into the image area's information
                // display.
                uiaImageArea.ImageInformation = true;
            } else {
                uiaImageArea.ImageInformation = false;
            }
            // Calls the resize handler directly, passing on Load's own sender and arguments. This
            // lays out the control panel once before the form is first shown.
            CountNonDisplayPanel();
            tlpControl_Resize(sender, e);
            // MainFormのポインタを保持
            MainFormInstance = this;
            // For the ND280 and LG201 lineups, the map menu is hidden and disabled. Otherwise the
            // map window is reopened by calling its click handler with null arguments, but only if
            // it was open at the last close.
            if ((ConstantManager.Lineup == ConstantManager.LineupValue.ND280) ||
                (ConstantManager.Lineup == ConstantManager.LineupValue.LG201)) {
                // 地図画面なしの機種のため、地図画面メニューを非表示にする
                mnuMapForm.Visible = false;
                mnuMapForm.Enabled = false;
            } else {
                if (MaintenanceData.Instance.MapFormWindowVisible) {
                    mnuMapForm_Click(this, null);
                }
            }
            // The monitoring-screen menu is hidden for LG201, or when MonitorUseFlag is false.
            // Otherwise the monitoring window is reopened if MainForm_FormClosed recorded it as
            // visible.
            if (ConstantManager.Lineup ==
                    ConstantManager.LineupValue.LG201 ||
                !SettingData.Instance.MonitorUseFlag) {
                // 活線保守画面使用フラグがfalseの機種は、活線保守操作画面を表示しない
                mnuMonitoringScreen.Visible = false;
            } else {
                if (MaintenanceData.Instance.LiveFormWindowVisible) {
                    mnuMonitoringScreen_Click(this, null);
                }
            }
            // The calendar is positioned after the layout pass above, so it is centered on
            // tlpControl's current width.
            SetMonthCalendar();
            // 画面の再描画
            this.Refresh();
            // Sets the system cursor to the arrow through SystemCursorChanger. This is separate
            // from the form's own Cursor property, which stays WaitCursor until MainForm_Shown.
            SystemCursorChanger.Instance.SetArrow();
        }

        /*! \brief 操作画面がユーザーに対して表示される直前に発生するイベント。
         *  \param sender イベントの発生元
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_Shown(object sender, EventArgs e) {
            // Every failure inside this block restores the default cursor before rethrowing, so
            // the form is never left showing the wait cursor.
            try {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_Shown()");
                // 画面の再描画
                this.Refresh();
                // モニター開始
                if (_startMonitorStatus == 0) {
                    // A start status of 0 starts group monitoring and 1 starts a sequence. Any
                    // other value starts neither.
                    StartMonitorGroup();
                } else if (_startMonitorStatus == 1) {
                    StartMonitorSequence();
                }
                // マウスカーソルを標準に戻す
                this.Cursor = Cursors.Default;
                // 動画表示エリア全体のウィンドウ名
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // ・起動時常に全画面で表示する設定時
                // ・スケジュール開始時は準備確認ダイアログ表示の後に全画面表示する。
                if (SettingData.Instance.StartScreenMode == SettingData.StartScreenModeType.FullScreenStart) {
                    // The condition reduces to: status is not 1, or no full-screen form exists
                    // yet. A sequence start that has already created _fullScreenForm is therefore
                    // not switched to full screen a second time.
                    if (_startMonitorStatus != 1 ||
                        _startMonitorStatus == 1 && _fullScreenForm == null) {
                        mnuFullScreen_Click(null, null);
                    }
                }
            } catch {
                // マウスカーソルを標準に戻す
                this.Cursor = Cursors.Default;
                // A bare throw keeps the original stack trace. Because of it, the area-mode
                // refresh after the try block runs only when everything above succeeded.
                throw;
            }
            // 再表示
            uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);
        }

        /*! \brief 画面のサイズを変更するタイミングで発生するイベント
         *  \param sender イベントの発生元
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_Resize(object sender, EventArgs e) {
            // Minimized is skipped, so _mainFormWindowState always holds the last Normal or
            // Maximized state.
            if (this.WindowState != FormWindowState.Minimized) {
                _mainFormWindowState = this.WindowState;
            }
        }

        /*! \brief 画面のフォーカスを取得する時に発生するイベント
         *  \param sender イベントの発生元
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_Activated(object sender, EventArgs e) {
            // Only logs the activation; nothing else happens here.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_Activated");
        }

        /*! \brief 画面が閉じた直後に発生するイベント
         *  \param sender 発生源のオブジェクト
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_FormClosed()");
            // メンテナンスファイルの設定
            MaintenanceData.Instance.MainFormWindowState = WindowState;
            MaintenanceData.Instance.InformationBar = mnuStatusIndication.Checked;
            MaintenanceData.Instance.MainFormPanelVisible = mnuControlPanel.Checked;
            // The operation-panel visibility is saved only when the user has CONTROL or PLAY
            // permission. For a user with neither, SetOperationPanel cleared the menu check, and
            // saving it would overwrite the stored preference.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
            || PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
                MaintenanceData.Instance.MainFormOperationPanelVisible = mnuOperationPanel.Checked;
            }
            #region 1画面表示切替判断
            // Only the one-display check is stored. SetMaintenanceData restores the select-frame
            // mode as its opposite.
            MaintenanceData.Instance.CameraSelectDisplayMode = mnuOneDisplayMode.Checked;
            #endregion
            // SelectedIndex is -1 when a combo has no selection. SetMaintenanceData uses these
            // values as Items indices on the next load.
            MaintenanceData.Instance.SequenceInterval = cboSequenceInterval.SelectedIndex;
            MaintenanceData.Instance.JumpInterval = cboJumpInterval.SelectedIndex;
            MaintenanceData.Instance.AutoPan = cboAuto.SelectedIndex;
            MaintenanceData.Instance.Aux = cboAux.SelectedIndex;
            // _flgMapForm decides whether MainForm_Load reopens the map window next time.
            MaintenanceData.Instance.MapFormWindowVisible = _flgMapForm;
            // The monitoring window is stored as closed by default. It becomes true only when the
            // LiveMonitor remote object client is registered and IsMainFormVisible returns true.
            // Any exception from that call is swallowed and the value stays false.
            MaintenanceData.Instance.LiveFormWindowVisible = false;
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient(
                    "LiveMonitorRemoteObject")) {
                LiveMonitorRemoteObject liveMonitor = (LiveMonitorRemoteObject)
                    RemoteObjectManager.Instance.GetRemoteObjectClient(
                    "LiveMonitorRemoteObject");
                try {
                    MaintenanceData.Instance.LiveFormWindowVisible = liveMonitor.IsMainFormVisible();
                } catch { }
            }
            // The loop runs backward because Close removes forms from OpenForms and shifts the
            // later indices; a forward loop would skip forms. AlarmMessageForm instances are left
            // open.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--) {
                if (!(Application.OpenForms[i] is AlarmMessageForm)) {
                    Application.OpenForms[i].Close();
                }
            }
            // Image areas, the controller event manager and the buzzer are stopped after the other
            // forms have been closed.
            uiaImageArea.StopAllArea();
            _cu950ControllerEventManager.Stop();
            StopBuzzer();
            // In the Normal state the current Location is saved. When the window is maximized or
            // minimized, the position recorded by MainForm_Move is saved instead, because
            // MainForm_Move updates it only while the window is Normal.
            if (WindowState == FormWindowState.Normal) {
                MaintenanceData.Instance.MainFormWindowPoint = Location;
            } else {
                MaintenanceData.Instance.MainFormWindowPoint = _mainFormSaveLocation;
            }
            ResetRT416Controller();
            // Saves the AVMD frame and trace-line overlay states of the image area.
            MaintenanceData.Instance.OpeFrameDisplay = uiaImageArea.AvmdFrameValid;
            MaintenanceData.Instance.OpeTraceDisplay = uiaImageArea.TraceLineValid;
        }

        /*! \brief 画面を閉じるタイミングで発生するイベント
         *  \param sender 発生源のオブジェクト
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "MainForm_FormClosing()");
            #region 操作画面を閉じる時の処理
            // When _frmClosingFlg is set, no confirmation is asked and no operation log is written
            // here; the form simply closes.
            if (!_frmClosingFlg) {
                if (_frmDownload != null) {
                    // While a download form is open and its download has not finished, a warning
                    // dialog is shown with Cancel (Button2) as the default, so pressing Enter
                    // keeps the form open. Choosing Cancel sets e.Cancel, which stops the close.
                    if (_flgDownloadForm == true && _frmDownload.FlagdownloadEnd == false) {
                        e.Cancel = (System.Windows.Forms.MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOADING"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel);
                        if (!e.Cancel) {
                            // A log-off that is not also a log-out is recorded as a log-out entry.
                            // All other closes are recorded as a file-end entry.
                            if (_flgLogOff == true && _flgLogOut == false) {
                                OperationLogWriterLap("OPE_LOG_LOG_OUT", false, false, false);
                            } else {
                                OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                            }
                        }
                    } else {
                        // With the download finished or its form closed, the normal exit prompt is
                        // shown with OK as the default button.
                        e.Cancel = (System.Windows.Forms.MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel);
                        if (!e.Cancel) {
                            OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                        }
                    }
                } else {
                    // With no download form at all, the same exit prompt and log entry are used.
                    e.Cancel = (System.Windows.Forms.MessageBox.Show(_mainRM.GetString("MF_MSG_EXIT"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel);
                    if (!e.Cancel) {
                        OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
            }
            // Both flags are cleared even when the close was cancelled. A later close attempt is
            // then logged as an ordinary exit.
            _flgLogOff = false;
            _flgLogOut = false;
            #endregion
        }

        /*! \brief 画面位置を移動した時に発生するイベント
         *  \param sender 発生源のオブジェクト
         *  \param e イベントデータを格納しているイベント引数
         */
        private void MainForm_Move(object sender, EventArgs e) {
            // The position is recorded only while the window is Normal, so moves during maximize
            // or minimize do not overwrite the last real position that MainForm_FormClosed saves.
            if (WindowState == FormWindowState.Normal) {
                _mainFormSaveLocation = this.Location;
            }
        }

        #endregion

        #region Private functions

        #endregion

    }
}

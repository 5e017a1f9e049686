/*
 * Handles the close events of the child forms (alarm and trouble popups, full-screen view, search,
 * download, map), camera-icon actions sent from the map, and keypad events from the Cu950
 * controller, and routes each one to the image area, the side panels and the popups. Several
 * fields are shared between handlers: _ignoreCloseEvent, the popup-shown flags,
 * _lastTimePanelOpenRowNo, _flgFullScreenForm and the controller manager's JudgmentFlag. When this
 * form closes a popup itself, it sets _ignoreCloseEvent just before Close, so amf_Closed skips its
 * user-close work and clears the flag again. When the full-screen form closes, its event handlers,
 * image state and popups are handed back to this form before that form is disposed.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// メイン画面(UI)クラスです。
    /// </summary>
    /// <remarks>
    /// このクラスは、イベント部分です。
    /// </remarks>
    public partial class MainForm : Form {
        #region "Methods"

        /// <summary>
        /// アラーム通知フォーム "Closed" イベント発生時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        /// <remarks>
        /// このメソッドは、アラーム通知フォームの"Closed"イベントが発生時に実行されます。
        /// </remarks>
        public void amf_Closed(object sender, EventArgs e) {
            // Logs at debug level on every call, including calls whose handling is skipped below.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "amf_Closed()");

            // The popup work runs only for a close that the user started. A programmatic close
            // sets _ignoreCloseEvent first and is skipped here. A null sender is also skipped,
            // because the sender is cast to AlarmMessageForm on the next lines.
            if (!_ignoreCloseEvent && sender != null) {
                // The buzzer is stopped for every handled close, whatever the popup type.
                StopBuzzer();

                // Branches on the type of the popup that closed. Alarm popups can also start live
                // or playback. HardwareError opens the hardware error panel. Any other type falls
                // to the default branch, which opens the network error panel.
                switch (((AlarmMessageForm)sender).AlarmType) {
                    case AlarmMessageForm.AlarmFormType.Alarm:
                        try {
                            // The wait cursor stays on during the work, and the finally block
                            // restores it even if a step throws.
                            this.Cursor = Cursors.WaitCursor;
                            // Clearing this flag means the HardwareError and default branches
                            // below no longer reposition the alarm popup.
                            _displayPopupAlarmMessageFlg = false;

                            // 追加 20120614 【障害】ソーシャルアラーム通知画面が「×」をクリックしても閉じない　START
                            // ソーシャルアラームはアラーム全域画面表示中にも通知する。
                            // タイトルバーの×を押下されたのに閉じない不具合改善

                            if (_alarmPopupMessageForm.AlarmLiveState) {
                                // ライブ

                                OperationLogWriter.Write(
                                        "OPE_LOG_ALARM_CLICK_LIVE_START",           // メッセージID
                                        _alarmCameraInfo.EquipmentId, 
                                        _alarmCameraInfo.CameraId,
                                        "OPE_LOG_FORMNAME_ALARM");

                                // StartLiveMultitudeImage takes an array, so the alarmed camera is
                                // put in a one-element array filled from _alarmCameraInfo and the
                                // popup.
                                ImageAreaUC.ImageInfo[] alarmInfo = new ImageAreaUC.ImageInfo[1];
                                alarmInfo[0].equipmentID = _alarmCameraInfo.EquipmentId;
                                alarmInfo[0].equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                // The equipment type is looked up from the equipment ID, not read
                                // from the popup.
                                alarmInfo[0].equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                alarmInfo[0].cameraID = _alarmCameraInfo.CameraId;
                                alarmInfo[0].cameraCH = _alarmCameraInfo.ChannelId;
                                alarmInfo[0].cameraName = _alarmCameraInfo.CameraName;
                                alarmInfo[0].type = MainForm.COMMAND_TYPE_LIVE;
                                // The icon type is read from EquipmentManager under the ICON_TYPE
                                // key, with null as the third argument.
                                alarmInfo[0].iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId
                                                                                                 , MainForm.ICON_TYPE, null);
                                // 追加 20110626 重要　START
                                // ポップアップ表示から開始された場合、マップ上のアイコンを赤くする
                                if (ResetAlarmMapCameraIcon != null) {
                                    // This delegate is null while no map form is open, because
                                    // MapFormClosedHandler clears it, so the call is guarded. It
                                    // passes the alarmed camera's ID to the map.
                                    ResetAlarmMapCameraIcon(this._alarmCameraInfo.CameraId);
                                }
                                // 追加 20110626 重要　End
                                // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                                SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                                // The SD display mode is set to LIVE first, then live starts in
                                // the image area with the single entry.
                                uiaImageArea.StartLiveMultitudeImage(alarmInfo);
                            } 
                            else if (_alarmPopupMessageForm.AlarmPlayState) {
                                // 再生
                                OperationLogWriter.Write(
                                        "OPE_LOG_ALARM_CLICK_PLAY_START",           // メッセージID
                                        _alarmCameraInfo.EquipmentId, 
                                        _alarmCameraInfo.CameraId,
                                        "OPE_LOG_FORMNAME_ALARM");

                                // The playback path fills one ImageInfo with the same fields as
                                // the live path, and type is set to COMMAND_TYPE_LIVE here as
                                // well.
                                ImageAreaUC.ImageInfo alarmPlayInfo = new ImageAreaUC.ImageInfo();
                                alarmPlayInfo.equipmentID = _alarmCameraInfo.EquipmentId;
                                alarmPlayInfo.equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                alarmPlayInfo.equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                alarmPlayInfo.cameraID = _alarmCameraInfo.CameraId;
                                alarmPlayInfo.cameraCH = _alarmCameraInfo.ChannelId;
                                alarmPlayInfo.cameraName = _alarmCameraInfo.CameraName;
                                alarmPlayInfo.type = MainForm.COMMAND_TYPE_LIVE;
                                // After the icon type, the playback start dt is built from the
                                // popup's alarm time in GMT minus 5 seconds, keeping its time zone
                                // and summertime values. For example, an alarm at 10:00:07 GMT
                                // gives a start of 10:00:02 GMT.
                                alarmPlayInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId
                                                                                            , MainForm.ICON_TYPE, null);
                                // 20120614 再生時刻は5秒前に戻す。
                                AsDateTime dt = new AsDateTime(_alarmPopupMessageForm.AlarmPlaytime.Gmt.AddSeconds(-5),
                                                           _alarmPopupMessageForm.AlarmPlaytime.TimeZone,
                                                           _alarmPopupMessageForm.AlarmPlaytime.Summertime);

                                // 追加 20110626 重要　START
                                // ポップアップ表示から開始された場合、マップ上のアイコンを赤くする
                                if (ResetAlarmMapCameraIcon != null) {
                                    // This is the same guarded map delegate call as on the live
                                    // path. After it, OneStrokePlay receives the built ImageInfo,
                                    // dt, and SdSearchStatus.LIVE.
                                    ResetAlarmMapCameraIcon(this._alarmCameraInfo.CameraId);
                                }
                                // 追加 20110626 重要　End

                                // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                                SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                                // 20120614 追加　常時のワンタッチ再生処理へ変更
                                OneStrokePlay(alarmPlayInfo, dt, SdSearchStatus.LIVE);
                            }
                            // 追加 20120614 【障害】ソーシャルアラーム通知画面が「×」をクリックしても閉じない　END

                            // 追加 20130514 Stream 計50拠点以上 問題点　開始
                            // アラーム画面から開かれた場合、アラーム履歴タブに戻る。
                            if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_ALARMLOG) && _lastTimePanelOpenRowNo != ALARMNOTICE_PANEL_ROWNO) {
                                    // The alarm history panel opens only when the user has the
                                    // alarm-log command category and it is not already the open
                                    // row, so the open row is never closed and reopened. The steps
                                    // run in order: close the old row's bitmap, open the new one,
                                    // expand the row, then record it.
                                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                    ReplaceTheOpenBitmap(ALARMNOTICE_PANEL_ROWNO);
                                    ExpandtlpControl(ALARMNOTICE_PANEL_ROWNO);
                                    // Recording the row lets the next panel switch close this
                                    // panel's bitmap.
                                    _lastTimePanelOpenRowNo = ALARMNOTICE_PANEL_ROWNO;
                            }
                            // 追加 20130514 Stream 計50拠点以上 問題点　終了
                            if (this._displayPopupTroubleMessageFlg) {
                                // If the trouble popup is still shown, it moves to (Width - 286,
                                // Height - 207). For a 1280×1024 form that is (994, 817), the
                                // lower of the two stacked positions used in
                                // FullScreenFormClosedHandler.
                                this._troublePopupMessageForm.Location
                                    = new System.Drawing.Point((this.Width - 286), (this.Height - 207));
                            }
                        }  catch {
                            // Rethrows the original exception unchanged, and the finally block
                            // still restores the cursor.
                            throw;
                        } finally {
                            this.Cursor = Cursors.Default;
                        }
                        break;

                    // Hardware-error popup: clears the trouble flag and, when permitted, opens the
                    // hardware error panel with the same four-step switch.
                    case AlarmMessageForm.AlarmFormType.HardwareError:
                        try {
                            this.Cursor = Cursors.WaitCursor;
                            // This branch and the default branch clear the same trouble flag, so
                            // both popup kinds are tracked by _displayPopupTroubleMessageFlg.
                            _displayPopupTroubleMessageFlg = false;

                            if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_HARDWAREERRORLOG) && _lastTimePanelOpenRowNo != TROUBLENOTICE_PANEL_ROWNO) {
                                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                    ReplaceTheOpenBitmap(TROUBLENOTICE_PANEL_ROWNO);
                                    ExpandtlpControl(TROUBLENOTICE_PANEL_ROWNO);
                                    _lastTimePanelOpenRowNo = TROUBLENOTICE_PANEL_ROWNO;
                            }

                            // An alarm popup that is still open moves into the lower slot, the
                            // same position used for the trouble popup in the Alarm branch.
                            if (_displayPopupAlarmMessageFlg) {
                                this._alarmPopupMessageForm.Location
                                    = new System.Drawing.Point((this.Width - 286), (this.Height - 207));
                            }
                        } catch {
                            throw;
                        } finally {
                            this.Cursor = Cursors.Default;
                        }
                        break;

                    // Every other AlarmType lands here. It clears the trouble flag like
                    // HardwareError but checks the network-error-log category and network panel
                    // row.
                    default:
                        try {
                            this.Cursor = Cursors.WaitCursor;
                            _displayPopupTroubleMessageFlg = false;

                            if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_NETWORKERRORLOG) && _lastTimePanelOpenRowNo != NWALARMNOTICE_PANEL_ROWNO) {
                                    ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                    ReplaceTheOpenBitmap(NWALARMNOTICE_PANEL_ROWNO);
                                    ExpandtlpControl(NWALARMNOTICE_PANEL_ROWNO);
                                    _lastTimePanelOpenRowNo = NWALARMNOTICE_PANEL_ROWNO;
                            }

                            if (_displayPopupAlarmMessageFlg) {
                                this._alarmPopupMessageForm.Location
                                    = new System.Drawing.Point((this.Width - 286), (this.Height - 207));
                            }
                        } catch {
                            throw;
                        } finally {
                            this.Cursor = Cursors.Default;
                        }
                        break;
                }
            }

            // Reset on every call, skipped or not, so one setting of the flag suppresses only the
            // close that follows it.
            _ignoreCloseEvent = false;
        }

        /// <summary>
        /// フルスクリーンフォームの "Closed"イベント発生時の処理を行います。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        /// <remarks>
        /// このメソッドは、フルスクリーンフォームの"Closed"イベント発生時に実行されます。
        /// </remarks>
        public void FullScreenFormClosedHandler(object sender, EventArgs e) {
            // The whole body runs in try, so the finally block always disposes the full-screen
            // form and restores the cursor, even when a step throws.
            try {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "FullScreenFormClosedHandler() Start");

                this.Cursor = Cursors.WaitCursor;
                // Re-enables this form before any state is restored.
                this.Enabled = true;

                // The sender must be a FullScreenForm; any other sender makes the cast throw, and
                // the finally block still runs.
                FullScreenForm fullForm = (FullScreenForm)sender;

                // アラーム・エラーイベント解除
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(
                              new EventHandler<AlarmEventArgs>(fullForm.AlarmEventHandler));
                // The full-screen form's three handlers are detached and this form's alarm,
                // hardware-error and network-error handlers are attached again, so error events
                // come back to this form.
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(
                              new EventHandler<NetworkErrorEventArgs>(fullForm.NetworkErrorEventHandler));
                ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(
                              new EventHandler<HardwareErrorEventArgs>(fullForm.HardwareErrorEventHandler));

                //イベントを繋げる(再接続)
                ErrorEventManager.Instance.ConnectAlarmEventHandler(
                              new EventHandler<AlarmEventArgs>(AlarmEventHandler));
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(
                              new EventHandler<HardwareErrorEventArgs>(HardwareErrorEventHandler));
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(
                              new EventHandler<NetworkErrorEventArgs>(NetworkErrorEventHandler));
    
                //画像エリアの状態を設定
                uiaImageArea.AreaImageData = fullForm.AreaImageData;
                // The full-screen form's image data, selected area and area mode are copied back
                // into the image area before Restart is called further down.
                uiaImageArea.SelectPositon = fullForm.SelectAreaNo;
                uiaImageArea.AreaMode = fullForm.AreaMode;

                // Live and SequenceLive both map to Live. Play and SDPlay also carry the playback
                // time over. Only SDPlay sets the SD display mode to PLAY; the others set LIVE.
                // Any other mode leaves PlayState and the SD mode unchanged.
                switch (fullForm.FullScreenMode) {
                    case FullScreenForm.FullScreenModeType.Live:
                    case FullScreenForm.FullScreenModeType.SequenceLive:
                        uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Live;
                        // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                        SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                        break;
                    case FullScreenForm.FullScreenModeType.Play:
                        uiaImageArea.Playtime = fullForm.Playtime;
                        uiaImageArea.PlayState = ImageAreaUC.PlayStateType.Play;
                        // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                        SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                        break;
                    case FullScreenForm.FullScreenModeType.SDPlay:
                        uiaImageArea.Playtime = fullForm.Playtime;
                        uiaImageArea.PlayState = ImageAreaUC.PlayStateType.PlaySD;
                        // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                        SetDisplaySdPlayMode(SdSearchStatus.PLAY);
                        break;
                }
                // ポップアップメッセージの表示
                if (fullForm.DisplayAlarmPopupMessageState && !fullForm.DisplayTroublePopupMessageState) {
                    // The four branches below cover the popup states in full screen: alarm only,
                    // trouble only, both, or neither. The three branches that re-show popups set
                    // _fullScreenPopupMessageFlg.
                    _fullScreenPopupMessageFlg = true;
                    // The full-screen camera info is adopted. The IDs passed to
                    // ShowPopUpAlarmMessage come from it when it is not null, and otherwise from
                    // the full-screen alarm popup.
                    this._alarmCameraInfo = fullForm.AlarmCameraInfo;

                    //アラーム表示
                    ShowPopUpAlarmMessage(fullForm.AlarmCameraInfo == null ? fullForm.AlarmPopupMessageForm.AlarmEquipmentId : fullForm.AlarmCameraInfo.EquipmentId,
                                          fullForm.AlarmCameraInfo == null ? fullForm.AlarmPopupMessageForm.AlarmCameraId : fullForm.AlarmCameraInfo.CameraId,
                                          fullForm.AlarmPopupMessageForm.AlarmEquipmentName, fullForm.AlarmPopupMessageForm.AlarmCameraName,
                                          fullForm.AlarmPopupMessageId, fullForm.AlarmGenerationDate,
                                          fullForm.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullForm.AlarmPopupMessageForm.PopupMessageCount));

                    // エラーポップ表示中＆エラー全域画面表示中にアラームが通知された場合に
                    // 他方のポップアップ表示を閉じる
                    if (this._displayPopupTroubleMessageFlg) {
                        // A trouble popup still open on this form is closed. _ignoreCloseEvent is
                        // set just before Close so amf_Closed skips its work for that close; then
                        // the alarm popup takes the lower slot.
                        this._ignoreCloseEvent = true;
                        this._troublePopupMessageForm.Close();
                        this._displayPopupTroubleMessageFlg = false;

                        // ポジションを変更
                        this._alarmPopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286),
                                                       (this.Height - 207));
                    }
                } 
                else if (!fullForm.DisplayAlarmPopupMessageState && fullForm.DisplayTroublePopupMessageState) {
                    // The trouble popup is re-shown with equipment and camera IDs of 0; only
                    // names, message ID, date, type and count come from the full-screen trouble
                    // popup.
                    _fullScreenPopupMessageFlg = true;
                    
                    //エラー表示
                    ShowPopUpAlarmMessage(0, 0, 
                                          fullForm.TroublePopupMessageForm.AlarmEquipmentName, fullForm.TroublePopupMessageForm.AlarmCameraName,
                                          fullForm.TroublePopupMessageId, fullForm.TroubleGenerationDate,
                                          fullForm.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullForm.TroublePopupMessageForm.PopupMessageCount));
                    
                    // エラーポップ表示中＆エラー全域画面表示中にアラームが通知された場合に
                    // 他方のポップアップ表示を閉じる
                    if (this._displayPopupAlarmMessageFlg) {
                        // Mirror of the alarm-only case: the open alarm popup is closed with the
                        // event ignored, and the trouble popup moves to the lower slot.
                        this._ignoreCloseEvent = true;
                        this._alarmPopupMessageForm.Close();
                        this._displayPopupAlarmMessageFlg = false;

                        // ポジションを変更
                        this._troublePopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286),
                                                       (this.Height - 207));
                    }
                } 
                else if (fullForm.DisplayAlarmPopupMessageState && fullForm.DisplayTroublePopupMessageState) {
                    // Both popups are re-shown, trouble first, then alarm. Both positions are then
                    // set explicitly below.
                    _fullScreenPopupMessageFlg = true;
                    this._alarmCameraInfo = fullForm.AlarmCameraInfo;
                    ShowPopUpAlarmMessage(0, 0, 
                                          fullForm.TroublePopupMessageForm.AlarmEquipmentName, fullForm.TroublePopupMessageForm.AlarmCameraName,
                                          fullForm.TroublePopupMessageId, fullForm.TroubleGenerationDate,
                                          fullForm.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullForm.TroublePopupMessageForm.PopupMessageCount));

                    ShowPopUpAlarmMessage(fullForm.AlarmCameraInfo == null ? fullForm.AlarmPopupMessageForm.AlarmEquipmentId : fullForm.AlarmCameraInfo.EquipmentId,
                                          fullForm.AlarmCameraInfo == null ? fullForm.AlarmPopupMessageForm.AlarmCameraId : fullForm.AlarmCameraInfo.CameraId,
                                          fullForm.AlarmPopupMessageForm.AlarmEquipmentName, fullForm.AlarmPopupMessageForm.AlarmCameraName,
                                          fullForm.AlarmPopupMessageId, fullForm.AlarmGenerationDate,
                                          fullForm.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullForm.AlarmPopupMessageForm.PopupMessageCount));

                    // 20120614 追加　フルスクリーンで開始時に、2つが重なる不具合を改修する。
                    if (fullForm.AlarmPopupMessageForm.Location.Y == fullForm.Height - 171) {
                        // When the full-screen alarm popup's Y equals fullForm.Height - 171, the
                        // alarm popup takes the lower slot here and the trouble popup the upper
                        // slot, 171 pixels higher (378 - 207). Otherwise the two swap. For a form
                        // height of 1024, the slots are Y = 817 and Y = 646.
                        this._alarmPopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286), (this.Height - 207));
                        this._troublePopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286), (this.Height - 378));
                    }
                    else {
                        this._troublePopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286), (this.Height - 207));
                        this._alarmPopupMessageForm.Location
                            = new System.Drawing.Point((this.Width - 286), (this.Height - 378));
                    }
                } 
                else {
                    // With no popups in full screen, any popup still open here is closed.
                    // _ignoreCloseEvent is set right before each Close, so closing both suppresses
                    // both Closed events.
                    if (_displayPopupAlarmMessageFlg) {
                        this._ignoreCloseEvent = true;
                        this._alarmPopupMessageForm.Close();
                        this._displayPopupAlarmMessageFlg = false;
                    }
                    if (_displayPopupTroubleMessageFlg) {
                        this._ignoreCloseEvent = true;
                        this._troublePopupMessageForm.Close();
                        this._displayPopupTroubleMessageFlg = false;
                    }
                }

                //アラーム履歴、ハードエラー、通信エラーパネルの表示
                switch (fullForm.LastClosePopupMessage) {
                    // The panel to open depends on which popup was closed last in full screen,
                    // using the same permission and open-row checks as amf_Closed. Other values
                    // open no panel.
                    case FullScreenForm.ClosePopupMessage.Alarm:
                        if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_ALARMLOG) && _lastTimePanelOpenRowNo != ALARMNOTICE_PANEL_ROWNO) {
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(ALARMNOTICE_PANEL_ROWNO);
                            ExpandtlpControl(ALARMNOTICE_PANEL_ROWNO);
                            _lastTimePanelOpenRowNo = ALARMNOTICE_PANEL_ROWNO;
                        }
                        break;
                    case FullScreenForm.ClosePopupMessage.HardwareError:
                        if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_HARDWAREERRORLOG) && _lastTimePanelOpenRowNo != TROUBLENOTICE_PANEL_ROWNO) {
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(TROUBLENOTICE_PANEL_ROWNO);
                            ExpandtlpControl(TROUBLENOTICE_PANEL_ROWNO);
                            _lastTimePanelOpenRowNo = TROUBLENOTICE_PANEL_ROWNO;
                        }
                        break;
                    case FullScreenForm.ClosePopupMessage.NetworkError:
                        if (PermissionController.Instance.QueryCommandCategory(
                                MainForm.CATEGORY_TYPE_NETWORKERRORLOG) && _lastTimePanelOpenRowNo != NWALARMNOTICE_PANEL_ROWNO) {
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(NWALARMNOTICE_PANEL_ROWNO);
                            ExpandtlpControl(NWALARMNOTICE_PANEL_ROWNO);
                            _lastTimePanelOpenRowNo = NWALARMNOTICE_PANEL_ROWNO;
                        }
                        break;
                }

                // The full-screen button is re-enabled. The saved location is applied only while
                // the window state is Normal.
                tbrFullScreen.Enabled = true;
                if (this.WindowState == FormWindowState.Normal) {
                    this.Location = _mainFormLocation;
                }
                // Restart runs after the area data, selection, mode and play state have been
                // copied back.
                uiaImageArea.Restart();
                // Clearing the flag makes the map icon handlers drive this form's image area
                // instead of the full-screen form.
                _flgFullScreenForm = false;

                //フォームオブジェクトを削除
                this._cu950ControllerEventManager.FullScreenFormObjectSetting(null);
                // The controller manager drops the full-screen and sequence objects and gets this
                // form's alarm popup, so keypad events target this form again.
                this._cu950ControllerEventManager.SetSequenceObject = null;
                this._cu950ControllerEventManager.SetAlarmMessageFormObject = (AlarmMessageForm)this._alarmPopupMessageForm;
                APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "FullScreenFormClosedHandler() End");
            } catch {
                throw;
            } finally {
                // The form is disposed through the _fullScreenForm field, not through the sender,
                // and the field is nulled so later checks see no full-screen form.
                if (_fullScreenForm != null) {
                    _fullScreenForm.Dispose();
                    _fullScreenForm = null;
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 検索画面の"Closed"イベントの処理を行います。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        /// <remarks>
        /// このメソッドは、検索画面の"Closed"イベントが発生時に実行されます。
        /// </remarks>
        private void frmSearch_Closed(object sender, EventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "frmSearch_Closed()");

            // Only a close with DialogResult.OK copies results; any other result leaves the result
            // list as it was.
            if (((Form)sender).DialogResult == DialogResult.OK) {
                try {
                    this.Cursor = Cursors.WaitCursor;
                    // 検索画面がOKボタンで閉じられた場合は、検索結果をリストビューにセットする
                    this.lvwSearchResult.ListViewItemSorter = null;

                    // 20120810 検索結果を表示してから画面が描画されるまでが遅い 修正 開始
                    if (_lastTimePanelOpenRowNo != SEARCH_PANEL_ROWNO) {
                        // When another panel is open, its bitmap is closed before the list is
                        // refilled; the same check further down then opens the search panel.
                        ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);
                    }
                    // 20120810 検索結果を表示してから画面が描画されるまでが遅い 修正 終了

                    this.lvwSearchResult.Items.Clear();
                    // The list was just cleared, so i is the index Items.Add gives each new row,
                    // and the Tag lands on the right row. For example, the third result is added
                    // at index 2.
                    int i = 0;
                    // Rows are read from _searchForm.SearchResult, not from the sender. Each
                    // source row needs at least seven subitems, or indexing throws
                    // ArgumentOutOfRangeException.
                    foreach (ListViewItem item in this._searchForm.SearchResult.Items) {
                        string[] str = {
                            item.SubItems[0].Text,          // No
                            item.SubItems[1].Text,          // レコーダー名
                            item.SubItems[2].Text,          // カメラ名
                            item.SubItems[3].Text,          // トリガー名
                            item.SubItems[4].Text,          // 開始時刻
                            item.SubItems[5].Text,          // 継続時間
                            item.SubItems[6].Text           // 機器種別                          
                        };

                        lvwSearchResult.Items.Add(new ListViewItem(str));
                        // Each new row carries the Tag of its source item.
                        lvwSearchResult.Items[i].Tag = item.Tag;
                        i++;
                    }

                    foreach (ColumnHeader ch in this.lvwSearchResult.Columns) {
                        // A width of -2 tells the ListView to size each column to its header text.
                        ch.Width = -2;
                    }

                    // 時間指定検索(条件検索)で検索ボタンを押下した時)
                    if (_lastTimePanelOpenRowNo != SEARCH_PANEL_ROWNO) {
                        // Switches to the search panel unless it is already the open row, then
                        // records it as the open row.
                        ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);
                        ReplaceTheOpenBitmap(SEARCH_PANEL_ROWNO);
                        ExpandtlpControl(SEARCH_PANEL_ROWNO);
                        _lastTimePanelOpenRowNo = SEARCH_PANEL_ROWNO;
                    }

                    // 追加 20120613 再検索
                    picReSearch.Enabled = true;
                    // The re-search controls are enabled and _flgResearch is set only after a
                    // search that closed with OK.
                    lblReSearch.Enabled = true;
                    _flgResearch = true;

                    // The image area is put into single-area mode after the results are shown.
                    uiaImageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                } 
                catch {
                    throw;
                } finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// ダウンロードフォームの"Closed"イベントの処理を行います。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        /// <remarks>
        /// このメソッドは、ダウンロードフォームの"Closed"イベントが発生時に実行されます。
        /// </remarks>
        private void frmDownload_Closed(object sender, EventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "frmDownload_Closed()");

            // Clears the download-form flag before re-enabling the inputs.
            _flgDownloadForm = false;

            // Every download input that was locked while the form was open is enabled again, the
            // tree, date pickers, time combos and the three check boxes, before
            // CheckDownloadCondition runs.
            this.tvwDownload.Enabled = true;
            this.dtpDownloadFromDate.Enabled = true;
            this.dtpDownloadToDate.Enabled = true;
            this.cboDownloadFromHour.Enabled = true;
            this.cboDownloadFromMinute.Enabled = true;
            this.cboDownloadFromSec.Enabled = true;
            this.cboDownloadToHour.Enabled = true;
            this.cboDownloadToMinute.Enabled = true;
            this.cboDownloadToSec.Enabled = true;
            this.chkViewer.Enabled = true;
            this.chkReservedSD.Enabled = true;
            this.chkAudio.Enabled = true;
            CheckDownloadCondition();

            // Disposes through the _frmDownload field, not the sender, and nulls it.
            if (_frmDownload != null) {
                _frmDownload.Dispose();
                _frmDownload = null;
            }
        }

        // Add 2012.05.23 マップ上のアイコンクリックでライブを開始
        /// <summary>
        /// カメラアイコンクリックイベント ハンドラです。
        /// </summary>
        /// <remarks>
        /// このイベントハンドラは、カメラアイコンクリック時に実行されます。
        /// </remarks>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        private void MapCameraIconClickHandler(object sender, MainApEquipmentEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "MapCameraIconClickHandler()");

            // While full screen is active, live is passed to the full-screen form. If the flag is
            // set but the form is null, no live starts, yet the tree icons below are still reset.
            if (_flgFullScreenForm) {
                if (_fullScreenForm != null) {
                    _fullScreenForm.StartLive(
                        e.CameraId, 
                        e.CameraCh, 
                        e.EquipmentId, 
                        e.EquipmentType, 
                        e.EquipmentName, 
                        e.CameraName);
                }
            } 
            else {
                // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                // Otherwise an ImageInfo is built from the event data, with the icon type from
                // EquipmentManager.
                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                imageInfo.equipmentID = e.EquipmentId;
                imageInfo.equipmentName = e.EquipmentName;
                imageInfo.equipmentType = e.EquipmentType;
                imageInfo.cameraID = e.CameraId;
                imageInfo.cameraCH = e.CameraCh;
                imageInfo.cameraName = e.CameraName;
                imageInfo.type = MainForm.COMMAND_TYPE_LIVE;
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(e.EquipmentId
                                                                                , MainForm.ICON_TYPE, null);
                // A map click carries no alarm text, so the message is set empty.
                imageInfo.additionImageInfo.alarmMessage = "";
                
                // Add 20121101 オペレーション区分は、低遅延で固定、（拠点移動で低遅延MUSEが一瞬うごく）
                imageInfo.getTarget = 0;

                // With the one-display menu item checked, the single entry goes through
                // StartLiveMultitudeImage as a one-element array; otherwise StartLiveSingularImage
                // is used.
                if (mnuOneDisplayMode.CheckState == CheckState.Checked) {
                    uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { imageInfo });
                } else {
                    uiaImageArea.StartLiveSingularImage(imageInfo);
                }
                // Re-applies the image area's current mode through the same handler the area uses.
                uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);

                // The label shows the equipment and camera names of the area that is selected
                // after live starts.
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName
                                                    + " " + uiaImageArea.SelectAreaInfo.cameraName;
            }

            // 機器ツリー、ダウンロード用機器ツリー上のアイコンを変更
            ResetEquipmentTreeCameraIcon(e.CameraId);
            // Both trees get their icon reset for the clicked camera, whether live went to full
            // screen or to this form.
            ResetDownloadTreeCameraIcon(e.CameraId);
        }

        /// <summary>
        /// カメラアイコン Aux操作イベント ハンドラです。
        /// </summary>
        /// <remarks>
        /// このイベントハンドラは、カメラアイコンAux操作時に実行されます。
        /// </remarks>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">EventArgsが発生したイベントデータを含む</param>
        private void MapCameraIconOperateAuxHandler(object sender, MainApEquipmentAuxEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "MapCameraIconOperateAuxHandler()");

            // Same routing as the click handler: full screen gets the Aux request with its number
            // and direction, otherwise live starts here first.
            if (_flgFullScreenForm) {
                if (_fullScreenForm != null) {
                    _fullScreenForm.OperateAux(
                        e.CameraId, 
                        e.CameraCh, 
                        e.EquipmentId, 
                        e.EquipmentType, 
                        e.EquipmentName, 
                        e.CameraName, 
                        e.AuxNo, 
                        e.AuxOperationType);
                }
            } else {
                // 追加 2012/06/11 ALARM再生/ライブでSD標記が残る
                SetDisplaySdPlayMode(SdSearchStatus.LIVE);
                // The ImageInfo is built exactly as in MapCameraIconClickHandler, including the
                // empty alarm message and getTarget 0.
                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                imageInfo.equipmentID = e.EquipmentId;
                imageInfo.equipmentName = e.EquipmentName;
                imageInfo.equipmentType = e.EquipmentType;
                imageInfo.cameraID = e.CameraId;
                imageInfo.cameraCH = e.CameraCh;
                imageInfo.cameraName = e.CameraName;
                imageInfo.type = MainForm.COMMAND_TYPE_LIVE;
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(e.EquipmentId
                                                                                , MainForm.ICON_TYPE, null);
                imageInfo.additionImageInfo.alarmMessage = "";
                // Add 20121101 オペレーション区分は、低遅延で固定、（拠点移動で低遅延MUSEが一瞬うごく）
                imageInfo.getTarget = 0;

                if (mnuOneDisplayMode.CheckState == CheckState.Checked) {
                    uiaImageArea.StartLiveMultitudeImage(new ImageAreaUC.ImageInfo[] { imageInfo });
                } else {
                    uiaImageArea.StartLiveSingularImage(imageInfo);
                }
                uiaImageArea_AreaModeChange(uiaImageArea.AreaMode);

                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName
                                                    + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // Auxを操作する
                if (e.AuxOperationType) {
                    // A true AuxOperationType opens the Aux and false closes it, on the selected
                    // position after live has started. Unlike the click handler, no tree icons are
                    // reset here.
                    uiaImageArea.OperatesCameraAuxOpen(uiaImageArea.SelectPositon, e.AuxNo);
                } else {
                    uiaImageArea.OperatesCameraAuxClose(uiaImageArea.SelectPositon, e.AuxNo);
                }
            }
        }
        // End 2012.05.23 マップ上のアイコンクリックでライブを開始

        /// <summary>
        /// マップフォーム クローズ時の処理を実行します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">FormClosedEventArgsが発生したイベントデータを含む</param>
        private void MapFormClosedHandler(object sender, FormClosedEventArgs e) {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG,
                        "MapFormClosedHandler()");

            // The sender must be a MapForm, since its handlers are detached below.
            MapForm map = (MapForm)sender;
            _flgMapForm = false;

            // フォームクローズ時にデリゲートオブジェクトを解除
            ResetAlarmMapCameraIcon = null;
            // All three map delegates are nulled, so callers such as amf_Closed see null and skip
            // the map.
            SetAlarmMapCameraIcon = null;
            ResetMapCameraIcon = null;

            // マップフォームのイベント解除
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(
                          new EventHandler<AlarmEventArgs>(map.AlarmEventHandler));
            // Detaches the map's three error handlers from ErrorEventManager, using new delegates
            // built over the map's methods.
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(
                          new EventHandler<HardwareErrorEventArgs>(map.HardwareErrorEventHandler));
            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(
                          new EventHandler<NetworkErrorEventArgs>(map.NetworkErrorEventHandler));
        }
        #endregion

        #region EventHandlers

        #region 画像エリア
        #region 外部要因処理
        /// <summary>
        /// 選択画像エリア変更前処理
        /// </summary>
        private void uiaImageArea_SelectAreaChanging(object sender, System.EventArgs e) {
            // 画像エリア変更で前回のCu950イベントを全削除する
            this._cu950ControllerEventManager.Clear();
        }
        #endregion

        #region アプリケーション状態変更
        /// <summary>
        /// コントロールがフォーカスを失うときに発生します
        /// </summary>
        private void MainForm_Deactivate(object sender, System.EventArgs e) {
            // Losing focus clears all controller events held by the manager, just as changing the
            // selected image area does.
            this._cu950ControllerEventManager.Clear();
        }
        #endregion
        #endregion

        #region Cu950
        /// <summary>
        /// 設定・登録(テンキー対応) ハンドラ
        /// </summary>
        public void picSetPresetForController(object sender, Cu950KeyEventArgs e) {
            // Each controller handler sets JudgmentFlag to false while it works. The finally block
            // sets it back to true on every call, even when the condition skipped the work or a
            // step threw.
            try {
                // Skipped when the event data is null or the image area is not playing live.
                if (e != null && this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live) {
                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;
                    // Calls the preset numbered e.Number on the selected area only, and logs it
                    // with OperationLogWriterLap.
                    this.uiaImageArea.OperatesCameraPreset(this.uiaImageArea.SelectPositon, e.Number);
                    // 2012/05/16 Cuからのプリセット呼び出し操作の操作ログを選択画像エリアのみ行う
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true);
                }
            } catch {
                throw;
            } finally {
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        
        /// <summary>
        /// 設定画面表示(テンキー対応) ハンドラ
        /// </summary>
        public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e) {
            // Saving a preset needs live play, an image acquired at the selected area, and a
            // nonzero number; any other input does nothing.
            try {
                if (e != null && this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live 
                    && this.uiaImageArea.JudgeAcquireImage(this.uiaImageArea.SelectPositon)
                    && e.Number != 0) {

                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    // 機構部の登録は取り消せません。
                    // 登録してもよろしいですか？
                    if (System.Windows.Forms.MessageBox.Show(this._mainRM.GetString("MF_MSG_PRESET_REGISTRATION"),
                                                   this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),		// 確認
                                                   System.Windows.Forms.MessageBoxButtons.OKCancel,		// OK,キャンセルボタン
                                                   System.Windows.Forms.MessageBoxIcon.Question,			// 注意
                                                   System.Windows.Forms.MessageBoxDefaultButton.Button1,	// OK,キャンセルボタンの初期選択をOKボタン位置にフォーカス
                                                   0) == DialogResult.OK) {
                        // The preset is saved and logged only when the user confirms with OK;
                        // Cancel leaves it unchanged.
                        this.Cursor = Cursors.WaitCursor;
                        this.uiaImageArea.OperatesCameraPresetSave(this.uiaImageArea.SelectPositon, e.Number);
                        // 2012/05/16 Cuからのプリセット登録操作の操作ログを選択画像エリアのみ行う
                        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true);
                    }
                }
            } catch {
                throw;
            } finally {
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        
        /// <summary>
        /// Aux1制御(Open) ハンドラ
        /// </summary>
        public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e) {
            // Aux handlers act only during live play; the event data is not read, so a null e does
            // not matter here.
            try {
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live) {
                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;
                    // Opens Aux 1 on the selected area and writes the Aux 1 open log.
                    this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, 1);
                    // CuからのAux操作の操作ログを選択画像エリアのみ行う
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true);
                }
            } catch {
                throw;
            } finally {
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Aux1制御(Close) ハンドラ
        /// </summary>
        public void picCloseAux1OffForController(object sender, Cu950KeyEventArgs e) {
            // Same pattern as Aux 1 open, but closes Aux 1.
            try {
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live) {
                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;
                    this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, 1);
                    // CuからのAux操作の操作ログを選択画像エリアのみ行う
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true);
                }
            } catch {
                throw;
            } finally {
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }
        
        /// <summary>
        /// Aux2制御(Open) ハンドラ
        /// </summary>
        public void picOpenAux2OnForController(object sender, Cu950KeyEventArgs e) {
            // Same pattern, opening Aux 2 on the selected area.
            try {
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live) {
                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;
                    this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, 2);
                    // CuからのAux操作の操作ログを選択画像エリアのみ行う
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true);
                }
            } catch {
                throw;
            } finally {
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// Aux2制御(Close) ハンドラ
        /// </summary>
        public void picCloseAux2OffForController(object sender, Cu950KeyEventArgs e) {
            // Same pattern, closing Aux 2 on the selected area.
            try {
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live) {
                    // 遅延排除
                    this._cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = Cursors.WaitCursor;
                    this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, 2);
                    // CuからのAux操作の操作ログを選択画像エリアのみ行う
                    this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true);
                }
            } catch {
                throw;
            } finally {
                // Cursor and JudgmentFlag are restored whether or not Aux 2 was closed.
                this.Cursor = Cursors.Default;
                // 遅延排除解除
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        #endregion

        #endregion

    }
}

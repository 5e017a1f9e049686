/*
 * Shows network-health and alarm notifications on the main form, and mirrors device state in its
 * equipment tree. ShowPopUpAlarmMessage keeps one popup field per kind: one for alarmType 0 and
 * one for every other type. While that kind's flag is set, it updates the existing popup in place.
 * Otherwise it creates, places and registers a new child control, and it keeps a capped count as
 * text on the popup. ShowFullScreenPopupMessage reads those flags, fields, positions and count
 * texts, turns the capped texts back into numbers, replays the open popups on a full-screen form
 * and moves the error event handlers there. SetRecorderAndCameraIcon and SetCameraIcon switch tree
 * node ImageIndex values between normal and fault images using fixed index pairs.
 */
using System;
using System.Text;
using System.Windows.Forms;


using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;


using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.Gui.MainAP;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainAP NWヘルス系change event処理定義用 partial class
    /// </summary>
    public partial class MainForm : Form
    {
        #region Nwヘルス時表示コントロール制御

        /// <summary>
        /// ポップアップメッセージを表示する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="alarmMessageId">アラームメッセージID</param>
        /// <param name="alarmGenerationDate">アラーム発生日時</param>
        /// <param name="alarmType">障害内容</param>
        private void ShowPopUpAlarmMessage(Int32 equipmentId,Int32 cameraId, String equipmentName, String cameraName,String alarmMessageId, AsDateTime alarmGenerationDate, Int32 alarmType, Int32 alarmCount)
        {
            //ポップアップメッセージ変した時にコード処理
            String popupMessege = SetPopupDisplayNwTroubleMessage(alarmMessageId);
            // alarmMessageForm is only assigned on the two paths that build a new popup. The
            // update paths work on _alarmPopupMessageForm or _troublePopupMessageForm directly.
            // popupMessege holds the resource text for the id, or the id itself when it has no
            // entry.
            AlarmMessageForm alarmMessageForm;
            // The permission check below asks about this play category. A false answer removes
            // only the play controls, not the live ones.
            string category = CATEGORY_TYPE_PLAY;
            // An alarmType of 0 is a camera alarm. Any other value is a network or equipment
            // trouble, and each kind has its own single popup.
            if (alarmType == 0)
            {
                // The id and the time are kept so that ShowFullScreenPopupMessage can send them
                // on. They are updated even when an existing popup is reused.
                _alarmPopupMessageId = alarmMessageId;
                _alarmGenerationDate = alarmGenerationDate;
                // 画面にポップアップが表示さた時に、またポップアップが新しく表示するとコントロール変更
                if (_displayPopupAlarmMessageFlg)
                {
                    // Reuse path: the popup already on screen is rewritten field by field. It is
                    // not moved, recreated or brought to front, so it keeps its slot in the stack.
                    _alarmPopupMessageForm.AlarmEquipmentName = equipmentName;
                    _alarmPopupMessageForm.AlarmCameraName = cameraName;
                    _alarmPopupMessageForm.PopupMessage = popupMessege;
                    // The time is kept in two forms: as display text made by _asDateformatter
                    // here, and as the raw AsDateTime in AlarmPlaytime on the next line.
                    _alarmPopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                    _alarmPopupMessageForm.AlarmPlaytime = alarmGenerationDate;

                    // With play permission and a valid equipment and camera, both the live and
                    // play buttons are shown. Without play permission only live is shown. If the
                    // equipment or camera is not valid, neither is shown.
                    if (PermissionController.Instance.QueryCommandCategory(category) && IsValidEquipmentAndCamera(equipmentId, cameraId))
                    {
                        _alarmPopupMessageForm.PicAlarmLiveVisible = true;
                        _alarmPopupMessageForm.LblAlarmLiveVisible = true;
                        _alarmPopupMessageForm.PicAlarmPlayVisible = true;
                        _alarmPopupMessageForm.LblAlarmPlayVisible = true;
                    }
                    else if (!PermissionController.Instance.QueryCommandCategory(category) && IsValidEquipmentAndCamera(equipmentId, cameraId))
                    {
                        _alarmPopupMessageForm.PicAlarmLiveVisible = true;
                        _alarmPopupMessageForm.LblAlarmLiveVisible = true;
                        _alarmPopupMessageForm.PicAlarmPlayVisible = false;
                        _alarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }
                    else
                    {
                        _alarmPopupMessageForm.PicAlarmLiveVisible = false;
                        _alarmPopupMessageForm.LblAlarmLiveVisible = false;
                        _alarmPopupMessageForm.PicAlarmPlayVisible = false;
                        _alarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }

                    // 機器種別が「レコーダ」でないかRT416モードがの場合、プレイアイコンを非表示にするように変更
                    if ((String)EquipmentManager.Instance.GetInfo(equipmentId, "Type", null) != "Recorder"
                        || RT416.Equals(EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null)))
                    {
                        // This check runs after the permission block and can only turn play off,
                        // so it overrides a true set above. Live visibility is left as the
                        // permission block set it. The type is read as an object and cast to
                        // String, so a missing or non-string value fails the "Recorder" test or
                        // throws at the cast.
                        _alarmPopupMessageForm.PicAlarmPlayVisible = false;
                        _alarmPopupMessageForm.LblAlarmPlayVisible = false;
                    }

                    // When the full-screen view passes a count, that count replaces the shown
                    // value. Anything above 1000 is shown as "1000<".
                    if (_fullScreenPopupMessageFlg)
                    {
                        if (alarmCount > 1000)
                        {
                            // For example, a passed count of 1500 shows "1000<", while exactly
                            // 1000 still shows "1000". Counts from this path are never
                            // incremented.
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            _alarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                    else
                    {
                        // Outside full screen, each new alarm adds one to the shown count. Once
                        // the count reaches 1000, it is pinned at "1000<" and stops counting. For
                        // example, "999" becomes "1000", then "1000<", and it stays "1000<" after
                        // that.
                        if(_alarmPopupMessageForm.PopupMessageCount == "1000<")
                        {
                            // The capped text is checked first because Convert.ToInt32 would throw
                            // FormatException on "1000<". Writing the same text back keeps it
                            // unchanged.
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else if (Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) >= 1000)
                        {
                            // This is reached when the text is "1000" or more as a number, such as
                            // "1000" left by a previous increment or set from full screen.
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            // The passed alarmCount is overwritten here, so on this path only the
                            // popup's own text decides the new value. For example, "41" becomes
                            // "42".
                            alarmCount = Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) + 1;
                            _alarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                }
                // 新しくコントロール作成
                else
                {
                    // The current state of both flags goes to the constructor, so the new popup
                    // can see whether the other kind is already on screen.
                    alarmMessageForm = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupMessege, alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg, alarmCount);
                    // The handler is attached before the popup is shown, so a close at any point
                    // after Show reaches amf_Closed.
                    alarmMessageForm.Closed += new EventHandler(amf_Closed);
                    // The popup must be a child control rather than a top-level window before it
                    // can be added to Controls.
                    alarmMessageForm.TopLevel = false;
                    if (_displayPopupTroubleMessageFlg)
                    {
                        // Popups sit 286 pixels in from the right edge. The first popup goes 207
                        // pixels up from the bottom. If the other kind is already showing, the new
                        // one goes 378 pixels up, which stacks it above the first.
                        // ShowFullScreenPopupMessage relies on the 207 offset to tell which popup
                        // is the lower one.
                        alarmMessageForm.Location = new System.Drawing.Point(Width - 286
                                                                                , Height - 378);
                    }
                    else
                    {
                        // Neither popup is showing, so this one takes the lower slot that
                        // ShowFullScreenPopupMessage checks for.
                        alarmMessageForm.Location = new System.Drawing.Point(Width - 286
                                                                                , Height - 207);
                    }
                    // The bottom-right anchor keeps each popup, and the gap between stacked
                    // popups, in place when the main window is resized.
                    alarmMessageForm.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                    // Controls.Add comes after TopLevel is set to false; adding a top-level form
                    // as a child control is rejected by Windows Forms.
                    Controls.Add(alarmMessageForm);
                    alarmMessageForm.Show();
                    // BringToFront raises the popup above the main form's other child controls,
                    // which were added earlier and would otherwise cover it.
                    alarmMessageForm.BringToFront();
                    // 消す
                    _cu950ControllerEventManager.DeleteAlarmMessageForm();
                    // A previous popup that was closed but not yet released is disposed here,
                    // before the field is pointed at the new one.
                    if (_alarmPopupMessageForm != null)
                    {
                        // The field is cleared before it is reassigned on the next line. The popup
                        // being replaced is no longer shown when this path runs, since the flag
                        // was false.
                        _alarmPopupMessageForm.Dispose();
                        _alarmPopupMessageForm = null;
                    }
                    _alarmPopupMessageForm = alarmMessageForm;
                    // This flag makes later alarms update this popup instead of creating a new
                    // one. amf_Closed is attached so that closing the popup can end this state.
                    _displayPopupAlarmMessageFlg = true;
                    // CU950Controllerのオブジェクトを追加
                    _cu950ControllerEventManager.SetAlarmMessageFormObject = alarmMessageForm;
                }
            }
            else
            {
                // As in the alarm branch, the id and time are stored even when an open popup is
                // only updated, so the full-screen replay always sends the latest trouble.
                _troublePopupMessageId = alarmMessageId;
                _troubleGenerationDate = alarmGenerationDate;
                // 画面にポップアップが表示さた時に、またポップアップが新しく表示するとコントロール変更
                if (_displayPopupTroubleMessageFlg)
                {
                    // Unlike the alarm branch, this update path sets no live or play visibility,
                    // and it does copy the new alarmType. Different non-zero types share this one
                    // popup, and it shows the latest one.
                    _troublePopupMessageForm.AlarmEquipmentName = equipmentName;
                    _troublePopupMessageForm.AlarmCameraName = cameraName;
                    _troublePopupMessageForm.PopupMessage = popupMessege;
                    _troublePopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                    _troublePopupMessageForm.AlarmType = alarmType;
                    if (_fullScreenPopupMessageFlg)
                    {
                        // Trouble counts use the same rules as alarm counts, but with a cap of
                        // 2000 and the text "2000<".
                        if (alarmCount > 2000)
                        {
                            // For example, a passed count of 2500 shows "2000<", and 2000 shows
                            // "2000".
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            _troublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                    else
                    {
                        // Checking for the capped text first keeps Convert.ToInt32 from throwing
                        // on "2000<".
                        if (_troublePopupMessageForm.PopupMessageCount == "2000<")
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else if (Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) >= 2000)
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            // For example, "1999" becomes "2000". The next alarm takes the branch
                            // above and pins the text at "2000<".
                            alarmCount = Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) + 1;
                            _troublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                }
                // 新しくコントロール作成
                else
                {
                    // The same constructor as the alarm popup, with a non-zero alarmType. Both
                    // flags are passed, and the alarm flag may already be true here.
                    alarmMessageForm = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupMessege, alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg, alarmCount);
                    alarmMessageForm.Closed += new EventHandler(amf_Closed);
                    alarmMessageForm.TopLevel = false;
                    // The trouble popup is placed the same way as the alarm popup. It goes above
                    // the alarm popup when one is showing.
                    if (_displayPopupAlarmMessageFlg)
                    {
                        // The alarm popup is showing, so this trouble popup goes into the upper
                        // slot, 378 pixels up from the bottom.
                        alarmMessageForm.Location = new System.Drawing.Point(Width - 286
                                                                                , Height - 378);
                    }
                    else
                    {
                        alarmMessageForm.Location = new System.Drawing.Point(Width - 286
                                                                                , Height - 207);
                    }
                    alarmMessageForm.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
                    Controls.Add(alarmMessageForm);
                    alarmMessageForm.Show();
                    alarmMessageForm.BringToFront();
                    // The trouble popup is not registered with the CU950 manager; only alarm
                    // popups are.
                    if (_troublePopupMessageForm != null)
                    {
                        // The old trouble popup, if any, is disposed before the field takes the
                        // new one. This mirrors the alarm branch.
                        _troublePopupMessageForm.Dispose();
                        _troublePopupMessageForm = null;
                    }
                    _troublePopupMessageForm = alarmMessageForm;
                    // While this flag is set, later non-zero alarms take the update path above
                    // instead of creating another popup.
                    _displayPopupTroubleMessageFlg = true;
                }
            }
        }

        /// <summary>
        /// 全画面表示中のポップアップメッセージを表示する
        /// </summary>
        /// <param name="frmFullScreen">全画面表示フォーム</param>
        private void ShowFullScreenPopupMessage(FullScreenForm frmFullScreen)
        {
            // Whichever popups are open are sent on to the full-screen form, using the counts they
            // currently show. A trouble popup carries no equipment or camera, so 0, 0 is passed
            // for it.
            if (_displayPopupAlarmMessageFlg && !_displayPopupTroubleMessageFlg)
            {
                // _alarmCameraInfo stays null while no alarm has named a known camera; the ids the
                // popup was made with are passed then.
                frmFullScreen.ShowPopUpAlarmMessage(_alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmEquipmentId : _alarmCameraInfo.EquipmentId, _alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmCameraId : _alarmCameraInfo.CameraId, _alarmPopupMessageForm.AlarmEquipmentName, _alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate, _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount));
                // Only the alarm popup is open, so false is recorded: the trouble popup is not on
                // top.
                _popupMsgTopState = false;
            }
            else if (!_displayPopupAlarmMessageFlg && _displayPopupTroubleMessageFlg)
            {
                // Only the trouble popup is open. The stored trouble id and time are sent with the
                // popup's current name and type, and its count text is turned back into a number.
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, _troublePopupMessageForm.AlarmEquipmentName, _troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate, _troublePopupMessageForm.AlarmType, GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));
                _popupMsgTopState = true;
            }
            else if (_displayPopupAlarmMessageFlg && _displayPopupTroubleMessageFlg)
            {
                // Both popups are open. The one at the lower, 207-pixel position is sent first, so
                // the full-screen form stacks them in the same order. _popupMsgTopState records
                // whether the trouble popup ends up on top.
                if (_alarmPopupMessageForm.Location.Y == Height - 207)
                {
                    // The alarm popup is in the lower slot, so it is replayed first and the
                    // trouble popup second. For example, an alarm showing "1000<" is sent as 1001.
                    frmFullScreen.ShowPopUpAlarmMessage(_alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmEquipmentId : _alarmCameraInfo.EquipmentId, _alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmCameraId : _alarmCameraInfo.CameraId, _alarmPopupMessageForm.AlarmEquipmentName, _alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate, _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount));
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, _troublePopupMessageForm.AlarmEquipmentName, _troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate, _troublePopupMessageForm.AlarmType, GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = false;
                }
                else
                {
                    // The alarm popup is not at the 207 offset, so the trouble popup is taken as
                    // the lower one and is replayed first.
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, _troublePopupMessageForm.AlarmEquipmentName, _troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate, _troublePopupMessageForm.AlarmType, GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));
                    frmFullScreen.ShowPopUpAlarmMessage(_alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmEquipmentId : _alarmCameraInfo.EquipmentId, _alarmCameraInfo == null ? _alarmPopupMessageForm.AlarmCameraId : _alarmCameraInfo.CameraId, _alarmPopupMessageForm.AlarmEquipmentName, _alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate, _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = true;
                }
            }
            // イベントハンドラ付け直し
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(AlarmEventHandler);
            // The handlers are moved even when neither flag is set and no popup was replayed; in
            // that case _popupMsgTopState keeps its previous value. Because the main form's
            // handlers are disconnected first, later alarm, network and hardware errors reach the
            // full-screen form's handlers instead, and the popups on this form stop receiving
            // updates.
            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(NetworkErrorEventHandler);
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(HardwareErrorEventHandler);
            ErrorEventManager.Instance.ConnectAlarmEventHandler(frmFullScreen.AlarmEventHandler);
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(frmFullScreen.NetworkErrorEventHandler);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(frmFullScreen.HardwareErrorEventHandler);
        }

        /// <summary>
        /// アラームトラブル通知メッセージ表示メッセージ創刊
        /// </summary>
        /// <param name="alarmMessageId">nwヘルス通知メッセージID</param>
        /// <returns>表示メッセージ</returns>
        private String SetPopupDisplayNwTroubleMessage(String alarmMessageId)
        {
            // Maps a health message id to its popup text from the main resources. An id with no
            // entry here is shown as the id itself.
            switch (alarmMessageId)
            {
                // Each known id is looked up in _mainRM with "POPUP" inserted after "NW_LOG_". For
                // example, NW_LOG_HOST_ERR reads NW_LOG_POPUP_HOST_ERR.
                case "NW_LOG_HEALTH_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_OK");
                case "NW_LOG_HEALTH_ENCODER_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_OK");
                case "NW_LOG_HEALTH_CAMERA_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_OK");
                case "NW_LOG_HEALTH_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_NG");
                case "NW_LOG_HEALTH_ENCODER_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_ENCODER_NG");
                case "NW_LOG_HEALTH_CAMERA_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_HEALTH_CAMERA_NG");
                case "NW_LOG_UID_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_UID_OK");
                case "NW_LOG_UID_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_UID_NG");
                case "NW_LOG_EXCESS_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_EXCESS_ERR");
                case "NW_LOG_USER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_USER_ERR");
                case "NW_LOG_NWIMPOSSIBLE_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_NWIMPOSSIBLE_ERR");
                case "NW_LOG_HOST_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_HOST_ERR");
                case "NW_LOG_CONFIG_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIG_ERR");
                case "NW_LOG_MEASUREMENT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_MEASUREMENT_ERR");
                case "NW_LOG_CONFIGUSER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CONFIGUSER_ERR");
                case "NW_LOG_REBOOTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_REBOOTING_ERR");
                case "NW_LOG_SLEEP_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_SLEEP_ERR");
                case "NW_LOG_PLAYONLY_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_PLAYONLY_ERR");
                case "NW_LOG_NODISK_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_NODISK_ERR");
                case "NW_LOG_IPEASYSETTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_IPEASYSETTING_ERR");
                case "NW_LOG_CHANGESETTING_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CHANGESETTING_ERR");
                case "NW_LOG_BLACKOUT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_BLACKOUT_ERR");
                case "NW_LOG_NORESPONSE":
                    return _mainRM.GetString("NW_LOG_POPUP_NORESPONSE");
                case "NW_LOG_CAMERAUID_OK":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUID_OK");
                case "NW_LOG_CAMERAUSER_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERAUSER_ERR");
                case "NW_LOG_CAMERA_NG":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_NG");
                case "NW_LOG_PORT_COMPOSITE":
                    return _mainRM.GetString("NW_LOG_POPUP_PORT_COMPOSITE");
                case "NW_LOG_CAMERA_TIMEOUT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_TIMEOUT_ERR");
                case "NW_LOG_CU_CONNECTION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CU_CONNECTION_ERR");
                case "NW_LOG_CU_REPEAT_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CU_REPEAT_ERR");
                case "NW_LOG_CAMERA_RESOLUTION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_RESOLUTION_ERR");
                case "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_MISMATCH_ERR");
                case "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CAMERA_STREAMTYPE_OFF_ERR");
                case "NW_LOG_CH_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_CH_ERR");
                case "NW_LOG_JPEG_D1_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_JPEG_D1_ERR");
                case "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_ACTIVEX_VIDEO_LOSS_ERR");
                case "NW_LOG_G711_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_G711_ERR");
                case "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR":
                    return _mainRM.GetString("NW_LOG_POPUP_MULTICAST_AUTO_START_AUTHENTICATION_ERR");
                default:
                    // Unknown ids are shown as they are. A null id also lands here, because a
                    // string switch sends null to default.
                    return alarmMessageId;
            }            
        }

        /// <summary>
        /// アラームトラブルアイコンの制御
        /// </summary>
        /// <param name="errWord">アラームメッセージID</param>
        private static void SetRecorderAndCameraIcon(String errWord, int equipmentId, int cameraId, TreeView tv)
        {
            // Only the three health OK ids and the three health NG ids change icons. Every other
            // id falls to default and leaves the tree untouched.
            switch (errWord)
            {
                case "NW_LOG_HEALTH_OK":
                case "NW_LOG_HEALTH_ENCODER_OK":
                case "NW_LOG_HEALTH_CAMERA_OK":
                    // A null tree is skipped without error, so the popup logic can call this
                    // without checking the tree first.
                    if (tv != null)
                    {
                        // Only root nodes are treated as recorders, and each root is cast to
                        // EquipmentTreeNode. Children are cast the same way, so any other node
                        // type in the tree would throw.
                        foreach (TreeNode recoderNode in tv.Nodes)
                        {
                            EquipmentTreeNode recoder = (EquipmentTreeNode)recoderNode;
                            // Every root node with a matching EquipmentId is processed, not just
                            // the first one.
                            if (recoder.EquipmentId == equipmentId)
                            {
                                //機器ではない場合のみ機器アイコンを変更させる
                                if ((cameraId == 0) || cameraId == recoder.CameraId)
                                {
                                    // Fault images are mapped back to normal ones: 5 to 0, 6 to 1,
                                    // 7 to 2, 8 to 3 and 9 to 4, plus the named pairs below. An
                                    // index not listed here keeps its image.
                                    switch (recoder.ImageIndex)
                                    {
                                        case 5:
                                            recoder.ImageIndex = 0;
                                            recoder.SelectedImageIndex = 0;
                                            break;
                                        case 6:
                                            recoder.ImageIndex = 1;
                                            recoder.SelectedImageIndex = 1;
                                            break;
                                        case 7:
                                            recoder.ImageIndex = 2;
                                            recoder.SelectedImageIndex = 2;
                                            break;
                                        // The named constants share one switch with the literal
                                        // cases, and C# rejects duplicate case labels, so none of
                                        // them can equal 5 to 9 or 12.
                                        case NT304_X_IMAGE_INDEX:
                                            recoder.ImageIndex = 10;
                                            recoder.SelectedImageIndex = 10;
                                            break;
                                        case 8:
                                            recoder.ImageIndex = 3;
                                            recoder.SelectedImageIndex = 3;
                                            break;
                                        case 9:
                                            recoder.ImageIndex = 4;
                                            recoder.SelectedImageIndex = 4;
                                            break;
                                        case ND400_X_IMAGE_INDEX:
                                            recoder.ImageIndex = ND400_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = ND400_IMAGE_INDEX;
                                            break;
                                        // Index 12 has no fault image. Returning here also skips
                                        // that node's cameras and every later root node.
                                        case 12:
                                            return;
                                        case HD600_X_IMAGE_INDEX:
                                            // The HD600 images are the pair 16 and 17, with 17
                                            // being the fault image, so the normal image is
                                            // written as one less than 17.
                                            recoder.ImageIndex = HD600_X_IMAGE_INDEX - 1;
                                            recoder.SelectedImageIndex = HD600_X_IMAGE_INDEX - 1;
                                            break;
                                        case NV200_X_IMAGE_INDEX:
                                            recoder.ImageIndex = NV200_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = NV200_IMAGE_INDEX;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // The cameras are checked even when the recorder's own CameraId
                                // did not match above. With cameraId 0, every camera under the
                                // recorder is switched.
                                foreach (TreeNode cameraNode in recoder.Nodes)
                                {
                                    EquipmentTreeNode camera = (EquipmentTreeNode)cameraNode;
                                    if ((cameraId == 0) || cameraId == camera.CameraId)
                                    {
                                        // Camera nodes use only two pairs: 8 to 3 and 9 to 4. Any
                                        // other camera index is left unchanged.
                                        switch (cameraNode.ImageIndex)
                                        {
                                            case 8:
                                                cameraNode.ImageIndex = 3;
                                                cameraNode.SelectedImageIndex = 3;
                                                break;
                                            case 9:
                                                cameraNode.ImageIndex = 4;
                                                cameraNode.SelectedImageIndex = 4;
                                                break;
                                            default:
                                                break;

                                        }
                                    }

                                }
                            }
                        }
                    }
                    // The break ends the switch, after all matching roots have been visited.
                    break;
                case "NW_LOG_HEALTH_NG":
                case "NW_LOG_HEALTH_ENCODER_NG":
                case "NW_LOG_HEALTH_CAMERA_NG":
                    if (tv != null)
                    {
                        foreach (TreeNode recoderNode in tv.Nodes)
                        {
                            EquipmentTreeNode recoder = (EquipmentTreeNode)recoderNode;
                            if (recoder.EquipmentId == equipmentId)
                            {
                                // This uses the same camera test as the OK branch: 0 matches every
                                // node, and any other value must equal the node's CameraId.
                                if ((cameraId == 0) || cameraId == recoder.CameraId)
                                {
                                    // This switch is the inverse of the OK mapping. For example, a
                                    // recorder showing 1 switches to 6, and a later OK message
                                    // turns 6 back into 1.
                                    switch (recoder.ImageIndex)
                                    {
                                        case 0:
                                            recoder.ImageIndex = 5;
                                            recoder.SelectedImageIndex = 5;
                                            break;
                                        case 1:
                                            recoder.ImageIndex = 6;
                                            recoder.SelectedImageIndex = 6;
                                            break;
                                        case 2:
                                            recoder.ImageIndex = 7;
                                            recoder.SelectedImageIndex = 7;
                                            break;
                                        case 10:
                                            recoder.ImageIndex = NT304_X_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = NT304_X_IMAGE_INDEX;
                                            break;
                                        case 3:
                                            recoder.ImageIndex = 8;
                                            recoder.SelectedImageIndex = 8;
                                            break;
                                        case 4:
                                            recoder.ImageIndex = 9;
                                            recoder.SelectedImageIndex = 9;
                                            break;
                                        case ND400_IMAGE_INDEX:
                                            recoder.ImageIndex = ND400_X_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = ND400_X_IMAGE_INDEX;
                                            break;
                                        case 12:
                                            // As in the OK branch, this return ends the whole
                                            // method, so cameras and later roots are not updated.
                                            return;
                                        // HD600_X_IMAGE_INDEX - 1 is a constant expression, so it
                                        // is allowed as a case label. It is the normal image that
                                        // the OK branch writes.
                                        case HD600_X_IMAGE_INDEX - 1:
                                            recoder.ImageIndex = HD600_X_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = HD600_X_IMAGE_INDEX;
                                            break;
                                        case NV200_IMAGE_INDEX:
                                            recoder.ImageIndex = NV200_X_IMAGE_INDEX;
                                            recoder.SelectedImageIndex = NV200_X_IMAGE_INDEX;
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // Each camera child is cast to EquipmentTreeNode before its
                                // CameraId can be compared.
                                foreach (TreeNode cameraNode in recoder.Nodes)
                                {
                                    EquipmentTreeNode camera = (EquipmentTreeNode)cameraNode;

                                    if ((cameraId == 0) || cameraId == camera.CameraId)
                                    {
                                        switch (cameraNode.ImageIndex)
                                        {
                                            // Cameras go from normal to fault: 3 to 8 and 4 to 9.
                                            case 3:
                                                cameraNode.ImageIndex = 8;
                                                cameraNode.SelectedImageIndex = 8;
                                                break;
                                            case 4:
                                                cameraNode.ImageIndex = 9;
                                                cameraNode.SelectedImageIndex = 9;
                                                break;
                                            default:
                                                break;
                                        }
                                    }


                                }
                            }
                        }
                    }
                    break;

                // Any other id leaves every icon unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// CameraのアイコンつけるWith CameraConnectionState
        /// </summary>
        /// <param name="cameraConnectionState">接続状態</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="tv">ツリーノード</param>
        private static void SetCameraIcon( HardwareErrorEventArgs.CameraConnectionState cameraConnectionState , int equipmentId , int cameraId , TreeView tv)
        {
            // 切断時
            if (cameraConnectionState == HardwareErrorEventArgs.CameraConnectionState.Cutoff)
            {
                // Unlike SetRecorderAndCameraIcon, cameraId 0 is not a wildcard here, and the
                // recorder's own icon is never changed; only the camera node with that exact
                // CameraId is switched.
                if (tv != null)
                {
                    foreach (TreeNode recoderNode in tv.Nodes)
                    {
                        EquipmentTreeNode recoder = (EquipmentTreeNode)recoderNode;
                        if (recoder.EquipmentId == equipmentId)
                        {
                            foreach (TreeNode cameraNode in recoder.Nodes)
                            {
                                EquipmentTreeNode camera = (EquipmentTreeNode)cameraNode;
                                // Every camera with this CameraId under a matching recorder is
                                // updated. A camera already showing a fault index stays as it is.
                                if (camera.CameraId == cameraId)
                                {
                                    // On cutoff the fault images are applied: 3 becomes 8 and 4
                                    // becomes 9.
                                    switch (cameraNode.ImageIndex)
                                    {
                                        case 3:
                                            cameraNode.ImageIndex = 8;
                                            cameraNode.SelectedImageIndex = 8;
                                            break;
                                        case 4:
                                            cameraNode.ImageIndex = 9;
                                            cameraNode.SelectedImageIndex = 9;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // 接続時なのに、電波が誰かに使われている時
            else if (cameraConnectionState == HardwareErrorEventArgs.CameraConnectionState.Connect_Behind)
            {
                // In the Connect_Behind state the same camera search runs in the other direction.
                // Any state other than Cutoff or Connect_Behind changes nothing.
                if (tv != null)
                {
                    foreach (TreeNode recoderNode in tv.Nodes)
                    {
                        EquipmentTreeNode recoder = (EquipmentTreeNode)recoderNode;
                        if (recoder.EquipmentId == equipmentId)
                        {
                            foreach (TreeNode cameraNode in recoder.Nodes)
                            {
                                EquipmentTreeNode camera = (EquipmentTreeNode)cameraNode;
                                if (camera.CameraId == cameraId)
                                {
                                    // Fault images are restored to normal: 8 becomes 3 and 9
                                    // becomes 4. Normal indices are left alone.
                                    switch (cameraNode.ImageIndex)
                                    {
                                        case 8:
                                            cameraNode.ImageIndex = 3;
                                            cameraNode.SelectedImageIndex = 3;
                                            break;
                                        case 9:
                                            cameraNode.ImageIndex = 4;
                                            cameraNode.SelectedImageIndex = 4;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Nwヘルス通知アイコン判定

        /// <summary>
        /// アラームカウント取得
        /// </summary>
        /// <param name="popupCount">コントロールカウント</param>
        /// <returns></returns>
        private static int GetAlarmPopupCount(string popupCount)
        {
            // This turns the capped display text back into a number. 1001 is above the 1000 cap,
            // so wherever the greater-than-1000 rule is applied again, as in
            // ShowPopUpAlarmMessage, it shows "1000<" once more.
            if (popupCount == "1000<")
            {
                return 1001;
            }
            else
            {
                // Other text is parsed as an Int32. Non-numeric text throws FormatException, and a
                // null string gives 0.
                return Convert.ToInt32(popupCount);
            }
        }

        /// <summary>
        /// トラブルカウント取得
        /// </summary>
        /// <param name="popupCount">コントロールカウント</param>
        /// <returns></returns>
        private static int GetTroublePopupCount(string popupCount)
        {
            if (popupCount == "2000<")
            {
                // This is the trouble version of the same inverse. 2001 is above the 2000 cap, so
                // a replay shows "2000<" again.
                return 2001;
            }
            else
            {
                // As with alarm counts, null gives 0 and non-numeric text throws FormatException.
                return Convert.ToInt32(popupCount);
            }
        }
        #endregion
    }
}

/*
 * Updates the main form's speaker and microphone status icons, its status bar and operation-log
 * entries, and its reactions to alarm, hardware-error and network-error events.
 * QueryCommandGetIndependentCameraStatus issues a camera-status command for the selected image
 * area. On success, GetCameraStatus maps the returned audio mode and send state onto six picture
 * boxes and records the outcome in _cameraAudioMode. Every failure path falls back to
 * NonDisplayAudioIcon. While the camera is sending, the speaker volume is parked in
 * _volumeBeforeSend and restored once sending stops, so that field carries state from one poll to
 * the next. The three event handlers restore a minimized window, refresh the matching list panel
 * when it was last open, can show a popup, sound a buzzer and update camera icons in both
 * equipment trees.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>メインフォーム</summary>
    public partial class MainForm : Form
    {
        #region メソッド
        /// <summary>カメラのステータス情報取得コマンドを実行する</summary>
        /// <param name="commandInfo">カメラのステータス情報取得コマンド</param>
        private void GetCameraStatus(CommandInfo commandInfo)
        {
            // Each branch of this method either sets icons for a known audio mode or hides them
            // all. The setting checked here gates everything: when it is off, no status is read
            // and the icons are hidden.
            if (SettingData.Instance.AudioLivePlay)      // 音声設定で「モニター時にライブ音声出力」にチェック有りの場合
            {
                // カメラのステータス情報を取得する
                CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
                // The cast assumes the command object carried by a successful camera-status query
                // implements ICameraStatus. Any other type would throw InvalidCastException here.
                ICameraStatus iCameraStatus = (ICameraStatus)commandInfo.Command;
                // Audio information is looked up by the channel of the currently selected image
                // area. Switching the selection therefore changes which camera the icons describe
                // on the next poll.
                cameraAudioInfo = iCameraStatus.GetAudioInfo(uiaImageArea.SelectAreaInfo.cameraCH);

                if (cameraAudioInfo != null)    // nullの場合は、コマンド実行失敗した時
                {
                    // The check on whether the area supports audio comes before the result is
                    // examined. A camera without audio always ends with hidden icons, whatever the
                    // command returned.
                    if (uiaImageArea.AudioArea) // 音声機能有りカメラの場合
                    {
                        // Only OK and ParameterSetInProgress are handled. Any other result value
                        // leaves the icons and _cameraAudioMode exactly as the previous poll set
                        // them.
                        if (cameraAudioInfo.Result == CameraAudioResult.OK)   // 音声制御可能の場合
                        {
                            // NT304でRecorderと架空CHの判断コード追加
                            if (uiaImageArea.SelectAreaInfo.equipmentType == 2 &&
                                (uiaImageArea.SelectAreaInfo.cameraCH != 1)) // 特定CH
                            {
                                // For this equipment type, every channel except channel 1 is
                                // treated as having no audio. NonDisplayAudioIcon also resets
                                // _cameraAudioMode to Off.
                                NonDisplayAudioIcon();
                            }
                            else
                            {
                                // An AudioMode value not listed below matches no case, so icons
                                // and _cameraAudioMode keep their previous values.
                                switch (cameraAudioInfo.AudioMode)
                                {
                                    case AudioMode.Off:    // 送受信オフ
                                        // With both directions off, the icons are hidden. The mode
                                        // is set again after NonDisplayAudioIcon has already set
                                        // it to Off, so both lines agree.
                                        NonDisplayAudioIcon();
                                        _cameraAudioMode = CameraAudioMode.Off;
                                        break;
                                    
                                    case AudioMode.In:     // 受信のみ
                                        // SetSoundIcon chooses between the speaker and
                                        // muted-speaker images from _soundState. The following
                                        // lines handle the grey and microphone images that it does
                                        // not touch.
                                        SetSoundIcon();

                                        // スピーカーのグレーを消す
                                        picSoundGray.Visible = false;

                                        // マイクは関係がないので全部オフ
                                        picMic.Visible = false;
                                        picMicMute.Visible = false;
                                        picMicGray.Visible = false;

                                        // Receive-only never sends, so a volume parked in
                                        // _volumeBeforeSend while sending is restored here. A stored
                                        // value of 0 means nothing is parked, which is why 0 is
                                        // also the cleared state.
                                        _cameraAudioMode = CameraAudioMode.In;

                                        // 音量設定_オフにする前に音量を0にしていなければ、元の値に戻す
                                        if (_volumeBeforeSend != 0)
                                        {
                                            // AdjustedVolume receives the parked value, and the
                                            // field is then zeroed. This makes the restore happen
                                            // once, rather than on every later poll in this mode.
                                            uiaImageArea.AdjustedVolume(_volumeBeforeSend);
                                            _volumeBeforeSend = 0;
                                        }
                                        break;

                                    // 送信のみ リコーダ以外の場合は音量0もしくは音量値でのマイク表示
                                    case AudioMode.Out:   // 送信のみ
                                        // Viewerの場合
                                        if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            // 送信OFF
                                            if (cameraAudioInfo.OutStatus == OutStatus.Off)
                                            {
                                                // Send-only mode hides all speaker images. Only the
                                                // microphone image matching OutStatus stays visible:
                                                // muted for Off, normal for On and grey for
                                                // Bandwidth.
                                                picSound.Visible = false;
                                                picSoundMute.Visible = false;
                                                picSoundGray.Visible = false;

                                                picMic.Visible = false;
                                                picMicMute.Visible = true;
                                                picMicGray.Visible = false;
                                            }
                                            // 送信ON
                                            else if (cameraAudioInfo.OutStatus == OutStatus.On)
                                            {
                                                picSound.Visible = false;
                                                picSoundMute.Visible = false;
                                                picSoundGray.Visible = false;

                                                picMic.Visible = true;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = false;
                                            }
                                            // 送信Bandwidth
                                            else if (cameraAudioInfo.OutStatus == OutStatus.Bandwidth)
                                            {
                                                picSound.Visible = false;
                                                picSoundMute.Visible = false;
                                                picSoundGray.Visible = false;

                                                picMic.Visible = false;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = true;
                                            }
                                            // The mode is recorded only when the operator has the
                                            // audio command category. Without that permission,
                                            // both the icons and _cameraAudioMode keep their
                                            // earlier values.
                                            _cameraAudioMode = CameraAudioMode.Out;
                                        }
                                        // Unlike the receive cases, send-only does not touch
                                        // _volumeBeforeSend, so a parked volume stays parked until a
                                        // receive-capable mode with sending off restores it.
                                        break;

                                    // i-PRO X対応 受送信ともに可能 送信の時は送信状態判定
                                    case AudioMode.Inout: // 受送信ともに可能
                                        // 送信OFF
                                        if (cameraAudioInfo.OutStatus == OutStatus.Off)
                                        {
                                            // スピーカーのグレーを消す
                                            picSoundGray.Visible = false;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                // The microphone images change only for users with
                                                // the audio command category. Others see the speaker
                                                // state but not the microphone state.
                                                picMic.Visible = false;
                                                picMicMute.Visible = true;
                                                picMicGray.Visible = false;
                                            }
                                            // SetSoundIcon runs after the grey speaker image is
                                            // hidden, so exactly one of the speaker or
                                            // muted-speaker images becomes visible.
                                            SetSoundIcon();

                                            // 音量設定_オフにする前に音量を0にしていなければ、元の値に戻す
                                            if (_volumeBeforeSend != 0)
                                            {
                                                uiaImageArea.AdjustedVolume(_volumeBeforeSend);
                                                _volumeBeforeSend = 0;
                                            }
                                        }
                                        // 送信ON
                                        else if (cameraAudioInfo.OutStatus == OutStatus.On)
                                        {
                                            // While the camera is sending, the speaker is greyed
                                            // out and both normal speaker images are hidden,
                                            // whether sound was on or muted.
                                            picSoundGray.Visible = true;
                                            picSound.Visible = false;
                                            picSoundMute.Visible = false;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                picMic.Visible = true;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = false;
                                            }

                                            // 音量設定_ココで音量0或は音量値を設定し画像を元に戻す
                                            if (_soundState == SoundState.SOUND_ON)
                                            {
                                                // The current _volume is saved in _volumeBeforeSend before
                                                // muting, so the Off branch can restore it later.
                                                // This happens only when the sound is on, so a muted
                                                // operator never has a volume parked.
                                                uiaImageArea.AdjustedVolume(0);
                                                // For example, if _volume is 40 when sending starts,
                                                // the area is set to 0 and 40 is parked. Later, the
                                                // Off branch calls AdjustedVolume(40) and clears the
                                                // field back to 0.
                                                _volumeBeforeSend = _volume;
                                            }
                                        }
                                        // 送信Bandwidth
                                        else if (cameraAudioInfo.OutStatus == OutStatus.Bandwidth)
                                        {
                                            // The Bandwidth state uses the same speaker handling
                                            // as the On state: the speaker is greyed and muted.
                                            // Only the microphone image differs, showing grey
                                            // instead of on.
                                            picSound.Visible = false;
                                            picSoundMute.Visible = false;
                                            picSoundGray.Visible = true;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                picMic.Visible = false;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = true;
                                            }

                                            // 音量設定_ココで音量0或は音量値を設定し画像を元に戻す
                                            if (_soundState == SoundState.SOUND_ON)
                                            {
                                                // If this branch runs again on a later poll,
                                                // _volumeBeforeSend is overwritten with _volume. Restoring
                                                // therefore depends on _volume still holding the
                                                // pre-mute value, not the 0 passed here.
                                                uiaImageArea.AdjustedVolume(0);
                                                _volumeBeforeSend = _volume;
                                            }
                                        }

                                        // The mode is set after any of the three send states. An
                                        // OutStatus outside them leaves the icons unchanged but
                                        // still records Inout.
                                        _cameraAudioMode = CameraAudioMode.Inout;
                                        break;

                                    // i-PRO X対応 Interactive時 送信状態
                                    case AudioMode.Interactive: // 相互通話可能
                                        // 送信OFF
                                        if (cameraAudioInfo.OutStatus == OutStatus.Off)
                                        {
                                            // スピーカーのグレーを消す
                                            picSoundGray.Visible = false;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                // In interactive mode the speaker stays usable while
                                                // sending. Every send state here therefore ends with
                                                // SetSoundIcon instead of greying the speaker.
                                                picMic.Visible = false;
                                                picMicMute.Visible = true;
                                                picMicGray.Visible = false;
                                            }
                                            SetSoundIcon();

                                            // 音量設定_オフにする前に音量を0にしていなければ、元の値に戻す
                                            if (_volumeBeforeSend != 0)
                                            {
                                                // Only the Off state restores a parked volume. The
                                                // On and Bandwidth branches below neither park nor
                                                // restore, so a value parked in another mode waits
                                                // here until sending goes off.
                                                uiaImageArea.AdjustedVolume(_volumeBeforeSend);
                                                _volumeBeforeSend = 0;
                                            }
                                        }
                                        // 送信ON
                                        else if (cameraAudioInfo.OutStatus == OutStatus.On)
                                        {
                                            // スピーカーのグレーを消す
                                            picSoundGray.Visible = false;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                // Unlike Inout, sending in interactive mode does not
                                                // mute the area volume. The microphone image is
                                                // shown together with the normal speaker image.
                                                picMic.Visible = true;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = false;
                                            }
                                            SetSoundIcon();
                                        }
                                        // 送信Bandwidth
                                        else if (cameraAudioInfo.OutStatus == OutStatus.Bandwidth)
                                        {
                                            // スピーカーのグレーを消す
                                            picSoundGray.Visible = false;

                                            // Viewerの場合
                                            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                            {
                                                // The grey microphone is shown for Bandwidth. The
                                                // speaker still follows _soundState through the
                                                // SetSoundIcon call below.
                                                picMic.Visible = false;
                                                picMicMute.Visible = false;
                                                picMicGray.Visible = true;
                                            }
                                            SetSoundIcon();
                                        }

                                        _cameraAudioMode = CameraAudioMode.Interactive;      // カメラ音声動作オン/オフ
                                        break;
                                }
                            }
                        }
                        else if (cameraAudioInfo.Result == CameraAudioResult.ParameterSetInProgress)   // 設定パラメータの格納中
                        {
                            // While the camera is still storing parameters, the icons are hidden.
                            // A later poll redraws them once the result is OK.
                            NonDisplayAudioIcon();
                        }
                    }
                    else // 音声機能無しカメラの場合、有りカメラのグレーの表示は消す
                    {
                        NonDisplayAudioIcon();
                    }
                }
                else // FWからnullが返却された場合
                {
                    // A null result from the status command is handled the same as a camera
                    // without audio.
                    NonDisplayAudioIcon();
                }
            }
            else
            {
                NonDisplayAudioIcon(); // 非サポート
            }
        }

        /// <summary>カメラのステータス情報取得コマンドキックメソッド</summary>
        /// <remarks>アイコン情報取得処理(取得タイミング500ms)から呼ばれるコマンド</remarks>
        private void QueryCommandGetIndependentCameraStatus()
        {
            // The status query targets the equipment of the currently selected image area.
            // GetCameraStatus then reads the channel of that same area.
            QueryCommandParameter cameraStatusParam = new QueryCommandParameter();
            cameraStatusParam.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;

            // カメラのステータス情報取得コマンドを実行する
            CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, cameraStatusParam);

            // カメラのステータス情報取得コマンドが成功の場合
            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                // Only a successful command is passed on, so GetCameraStatus can rely on
                // commandInfo.Command being present.
                GetCameraStatus(commandInfo);
            }
            else
            {
                // Any non-success status hides the icons and resets _cameraAudioMode to Off, so a
                // stale icon is not left on screen.
                NonDisplayAudioIcon();
            }
        }

        /// <summary>
        /// This is the common fallback for every case with no usable audio state. It hides all six
        /// audio images and resets _cameraAudioMode to Off.
        /// </summary>
        private void NonDisplayAudioIcon()
        {
            picSound.Visible = false;
            picSoundMute.Visible = false;
            picSoundGray.Visible = false;
            picMic.Visible = false;
            picMicMute.Visible = false;
            picMicGray.Visible = false;
            _cameraAudioMode = CameraAudioMode.Off; // カメラ音声動作：送受信オフ
        }

        /// <summary>音声操作を行った場合、操作時の状態をチェックして音声ON/OFFのアイコンを表示する。</summary>
        private void SetSoundIcon()
        {
            // Only the speaker and muted-speaker images are set here. The callers manage the grey
            // speaker and all microphone images themselves.
            if (_soundState == SoundState.SOUND_ON)
            {
                picSound.Visible = true;
                picSoundMute.Visible = false;
            }
            else
            {
                picSound.Visible = false;
                picSoundMute.Visible = true;
            }
        }

        /// <summary>
        /// Puts every status-bar indicator into its default image. It also hides the SD backup
        /// indicator and disables the download menu item.
        /// </summary>
        private void InitializeStatusBar()
        {
            picState.Image = img3Sta;              //ALL0
            picStep.Image = img3StaStep0;          //3_STA_STEP
            picCopy.Image = img3StaCopyOff;        //3_STA_COPY
            picDelete.Image = img3StaDeleOff;      //3_STA_DELETE
            picRec.Image = img3StaRecOff;          //3_STA_REC
            picSdBackup.Visible = false;           //3_STA_SD
            picAlarm.Image = imgALMg;              //ALM_BLINK
            picError.Image = imgERRg;              //ERR_BLINK
            cmnDownload.Enabled = false;           //DL無効
        }

        /// <summary>
        /// Shows or hides only the alarm and error indicators. The other status-bar images keep
        /// their current state.
        /// </summary>
        private void DisplayPartialStatusBar(bool value)
        {
            picAlarm.Visible = value;
            picError.Visible = value;
        }

        /// <summary>操作ログ出力</summary>
        /// <param name="logMasseg">操作ログのメッセージ</param>
        /// <param name="equipmentID">装置ID</param>
        /// <param name="cameraID">カメラID</param>
        private void OperationLogWriterLap(string logMasseg, int equipmentID, int cameraID)
        {
            string formName;
            // Both overloads pick the form name from _flgFullScreenForm, so log entries written
            // while in full screen are tagged differently from those written in the main window.
            if (_flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }

        /// <summary>
        /// Each flag chooses which IDs are filled in. An ID that is not requested is logged as 0.
        /// </summary>
        private void OperationLogWriterLap(string logMasseg, bool equipment = false, bool camera = false, bool allInfo = false)
        {
            int equipmentID = 0;
            int cameraID = 0;

            string formName;
            if (_flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }
            
            if (allInfo)
            {
                // With allInfo, one entry is written for each displayed image, and the method then
                // returns without logging the selected area. For example, camera=true with three
                // displayed images writes three entries, each carrying that image's camera ID and
                // equipment ID 0.
                foreach (ImageAreaUC.ImageInfo imageInfo in uiaImageArea.DisplayedImageInfoInfo)
                {
                    // The IDs are reset for each image, so a value from a previous image never
                    // leaks into an entry that did not request it.
                    equipmentID = 0;
                    cameraID = 0;
                    if (equipment)
                    {
                        equipmentID = imageInfo.equipmentID;
                    }
                    if (camera)
                    {
                        cameraID = imageInfo.cameraID;
                    }

                    OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
                }
                return;
            }

            if (equipment)
            {
                equipmentID = uiaImageArea.SelectAreaInfo.equipmentID;
            }
            if (camera)
            {
                cameraID = uiaImageArea.SelectAreaInfo.cameraID;
                // When a camera is requested but the selected area holds no camera (ID 0), nothing
                // is written at all. The equipment ID alone is not logged in this case.
                if (cameraID == 0)
                {
                    return;
                }
            }
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, formName);
        }

        /// <summary>
        /// Writes one entry per distinct non-zero equipment ID among the displayed images, always
        /// with camera ID 0, in the order each equipment ID first appears.
        /// </summary>
        private void OperationLogWriterLapForRec(string logMasseg)
        {
            int equipmentID = 0;
            string formName;
            List<int> eqidlist = new List<int>();
            bool alreadySetEquipment = false;

            if (_flgFullScreenForm)
            {
                formName = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            else
            {
                formName = "OPE_LOG_FORMNAME_MAIN";
            }

            foreach (ImageAreaUC.ImageInfo imageInfo in uiaImageArea.DisplayedImageInfoInfo)
            {
                equipmentID = imageInfo.equipmentID;
                // Images with equipment ID 0 are skipped, so empty areas add nothing to the list.
                if (equipmentID != 0)
                {
                    if (eqidlist.Count == 0)
                    {
                        eqidlist.Add(equipmentID);
                    }
                    else
                    {
                        // The flag is true when the ID was not found in the list. It is set true
                        // before the scan and cleared on a match.
                        alreadySetEquipment = true;
                        for (int i = 0; i < eqidlist.Count; i++)
                        {
                            if (eqidlist[i] == equipmentID)
                            {
                                alreadySetEquipment = false;
                            }
                        }

                        // For example, displayed equipment IDs 3, 0, 5, 3 give the list [3, 5],
                        // and two entries are written.
                        if (alreadySetEquipment)
                        {
                            eqidlist.Add(equipmentID);
                        }
                    }
                }
            }

            for (int i = 0; i < eqidlist.Count; i++)
            {
                OperationLogWriter.Write(logMasseg, eqidlist[i], 0, formName);
            }
        }
        #endregion

        #region タイマー　イベント
        /// <summary>ステータス取得処理</summary>
        private void getStatusTimer_Tick(Object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "getStatusTimer_Tick() Start");

            // The timer is disabled while the status work runs and re-enabled at the end. Ticks
            // therefore do not pile up during a slow GetStatus, and the next interval counts from
            // the end of this handler.
            this.tmrStatus.Enabled = false;

            // コマンド実行
            this.GetStatus();

            // メモリを解放する
            APLog.Print("MEMORY", APLog.LogLevel.DEBUG, "★ReleaseMemory Before= " + System.GC.GetTotalMemory(false));
            // A full collection is forced between two GetTotalMemory(false) readings, so the log
            // shows managed memory before and after it on every tick.
            System.GC.Collect();
            APLog.Print("MEMORY", APLog.LogLevel.DEBUG, "☆ReleaseMemory After= " + System.GC.GetTotalMemory(false));

            // リソース使用状況を出力する
            int gdicount = GetGuiResourcesGDICount();
            // The GDI and USER object counts are logged with each tick, so resource growth can be
            // followed in the debug log.
            int usercount = GetGuiResourcesUserCount();
            APLog.Print("MainForm Resource", APLog.LogLevel.DEBUG, "■GDI Resource:" + gdicount + " ■USER Resource:" + usercount);

            // 表示している日時データ取得
            AsDateTime dispDate = this.uiaImageArea.SelectAreaTime;
            string ampm;

            // With no time available for the selected area, the label is cleared and the AM/PM
            // image is hidden.
            if (dispDate != null)
            {
                // When this setting is true, the formatted time is shown as it is, centred,
                // without the AM/PM image.
                if (SettingData.Instance.TimeNotation)
                {
                    this.picAmPm.Visible = false;
                    this.lblDateTimeStatus.TextAlign = ContentAlignment.MiddleCenter;
                    this.lblDateTimeStatus.Text = this._asDateformatter.FormatTimeWithoutSecond(dispDate);
                }
                else
                {
                    // The last two characters of the formatted time are taken as the AM/PM marker,
                    // and the rest becomes the label text. For example, "10:30PM" gives "PM" and
                    // "10:30". A formatted string shorter than two characters would make Substring
                    // throw.
                    ampm = this._asDateformatter.FormatTimeWithoutSecond(dispDate).Substring(this._asDateformatter.FormatTimeWithoutSecond(dispDate).Length - 2, 2);
                    // 末尾2文字のAM/PMを除いた時刻を表示する
                    this.lblDateTimeStatus.Text = this._asDateformatter.FormatTimeWithoutSecond(dispDate).Substring(0, this._asDateformatter.FormatTimeWithoutSecond(dispDate).Length - 2);
                    // Any marker not equal to AM shows the PM image.
                    if (ampm == AM)
                    {
                        this.picAmPm.Visible = true;
                        this.picAmPm.Image = img3DateAm;
                    }
                    else
                    {
                        this.picAmPm.Visible = true;
                        this.picAmPm.Image = img3DatePm;
                    }
                }
            }
            else
            {
                this.lblDateTimeStatus.Text = "";
                this.picAmPm.Visible = false;
            }

            // The timer is re-enabled only if no exception occurred above. An exception from
            // GetStatus would leave it disabled.
            this.tmrStatus.Enabled = true;

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "getStatusTimer_Tick() End");
        }
        /// <summary>アラーム表示一覧の表示パネルを表示している場合の、定期更新処理</summary>
        private void alarmUpdateTimer_Tick(Object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "alarmUpdateTimer_Tick() Start");
            try
            {
                // The wait cursor is shown while a list refresh runs. The finally block resets it
                // to the default cursor even when the refresh throws, and the exception is then
                // passed on.
                this.Cursor = Cursors.WaitCursor;

                // Only the list that matches the open panel row is refreshed. Any other row value
                // makes this tick do nothing except change the cursor.
                if (_panelOpenRowNo == ALARMNOTICE_PANEL_ROWNO)
                {
                    this.GetAlarmLogInfo(true);      // アラームログ取得処理
                }
                else if (_panelOpenRowNo == TROUBLENOTICE_PANEL_ROWNO)
                {
                    this.GetTroubleNoticeInfo(true);  // 故障通知情報取得処理
                }
                else if (_panelOpenRowNo == NWALARMNOTICE_PANEL_ROWNO)
                {
                    this.GetNwAlarmNoticeInfo(true);  // ネットワーク監視情報取得処理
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


            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "alarmUpdateTimer_Tick() End");
        }

        private void RecButtonMovementTimer_Tick(Object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "RecButtonMovementTimer_Tick() Start");

            // The click position decides the direction. A click in the upper band moves the panel
            // up one pixel per tick, and one between 68 and 85 moves it down one pixel per tick.
            if ((_clickPoint.Y > 0) && (_clickPoint.Y < ND400_X_IMAGE_INDEX))
            {
                Point p = pnl.Location;
                // 25未満の場合は動作しない
                if (p.Y >= 25)
                {
                    // The X position is fixed at 10. For example, from Y 25 one more step gives
                    // 24, after which the check fails and the panel stays there.
                    pnl.Location = new Point(10, pnl.Location.Y - 1);
                }
            }
            else if ((_clickPoint.Y > 68) && (_clickPoint.Y < 85))
            {
                Point p = pnl.Location;
                // 100より大きい場合は動作しない
                if (p.Y <= 100)
                {
                    // Going down, the panel can reach 101: at Y 100 the check still passes and
                    // adds one.
                    pnl.Location = new Point(10, pnl.Location.Y + 1);
                }
            }
            else
            {
                // A click outside both bands stops the timer, so it ends its own movement.
                RecButtonMovementTimer.Enabled = false;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "RecButtonMovementTimer_Tick() End");
        }
        #endregion

        #region イベント
        /// <summary>アラーム発生時の処理</summary>
        public void AlarmEventHandler(Object sender, AlarmEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler start:" + System.Environment.TickCount);
            // A null argument skips all alarm handling, but the update counter below still
            // advances.
            if (e != null)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);

                // 最小化されている場合は元の状態に戻す
                if (this.WindowState == FormWindowState.Minimized)
                {
                    // The window is restored to the state saved in _mainFormWindowState rather
                    // than always to Normal.
                    this.WindowState = _mainFormWindowState;
                }

                // When alarm display is off, no list refresh, map highlight or popup happens. The
                // buzzer below still sounds whenever Popup is set.
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    // The alarm list is reloaded only when the user may view it and it was the
                    // last panel opened.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) &&      // アラーム一覧表示コマンドの操作権限あり
                        (_lastTimePanelOpenRowNo == ALARMNOTICE_PANEL_ROWNO))       // メインフォームでアラーム一覧表示パネル表示
                    {
                        this.GetAlarmLogInfo(true);            // アラームログ取得コマンド実行処理
                    }
                    // アラームマップ画像のハイライト
                    if (this.SetAlarmMapCameraIcon != null)
                    {
                        // If a map window has set this delegate, the camera is highlighted there
                        // directly.
                        this.SetAlarmMapCameraIcon(e.CameraId, e.Map);
                    }
                    else if (_alaramAutoMapMonitor == 1 && _mapIconCameraList.Contains(e.CameraId))
                    {
                        // マップ画面を自動表示してハイライト
                        this.mnuMapForm_Click(this, null);
                        // This call relies on mnuMapForm_Click having assigned
                        // SetAlarmMapCameraIcon. Otherwise the delegate is still null here.
                        this.SetAlarmMapCameraIcon(e.CameraId, e.Map);
                    }
                    
                    // The camera name stays empty unless the camera-info command succeeds and
                    // returns the camera, so the popup can still be shown without it.
                    string eqpName = GetEquipmentName(e.EquipmentId);    // 装置名称取得（プロパティデータから取得）
                    String camName = String.Empty;       // カメラ名称取得

                    // QueryCommand fills cmdInf through an out parameter. Its status, not a return
                    // value, decides whether the camera lookup is attempted.
                    CommandInfo cmdInf;
                    // カメラ情報取得コマンドをアカウントオブジェクトのコマンド発行メソッドにキッキング
                    // 本コマンド実行の成功/失敗にかかわらず処理を継続する。
                    // これは、下段の故障通知情報取得時にカメラ名称を表示する為だけにあるため。
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInf);

                    // カメラ情報取得コマンド成功（カメラ情報取得コマンドコマンド情報注入成功時）
                    if (cmdInf.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Success)
                    {
                        Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo iCameraInfo = (Lorvolin.Bus.Asx.Logic.AsDB.ICameraInfo)cmdInf.Command;
                        CameraModel ci = null;
                        // CameraIdが0以外の場合は、カメラ名称取得。ただし取得エラーの場合は空文字
                        if (e.CameraId != 0 && iCameraInfo.GetCameraInfo(e.CameraId, out ci) == 0)
                        {
                            _alarmCameraInfo = ci;
                            camName = ci.CameraName;
                        }
                    }

                    // The flag is cleared before each popup request. The popup code is expected to
                    // set it to true.
                    _fullScreenPopupMessageFlg = false;     //呼ばれたページでtrueになる
                    if (e.Popup)
                    {
                        // 最後のパラメータは「新規取得」の場合は、既定値(-1)で良い。
                        this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, eqpName, camName, e.Message, e.Date, 0, this._dispPopupMessageCount);
                    }
                }
                // ブザー処理
                if (e.Popup)
                {
                    // Buzzer type 0 selects the alarm sound file and the alarm sound-out setting.
                    this.SoundBuzzer(0);
                }
            }

            // The form is repainted only on every N-th call, where N is
            // _numberOfUpdateMainPerAlarmReceived. With N = 3, the counter goes 1, 2, 3, Update
            // runs on the third call and the counter resets to 0. When N is 0 or less, the
            // short-circuit stops the counter from advancing and Update is never called here.
            if ((0 < _numberOfUpdateMainPerAlarmReceived) &&
                (_numberOfUpdateMainPerAlarmReceived <= ++_countOfUpdateMainPerAlarmReceived))
            {
                this.Update();
                _countOfUpdateMainPerAlarmReceived = 0;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler end:" + System.Environment.TickCount);
        }

        /// <summary>故障通知発生時の処理</summary>
        public void HardwareErrorEventHandler(Object sender, HardwareErrorEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() Start");
            // The handler follows the same pattern as the alarm handler, but always shows a popup
            // with type code 1 and always sounds the error buzzer, without checking a Popup flag.
            if (e != null)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() + ", CameraId=" + e.CameraId.ToString() + ", message=" + e.Message);

                // 最小化されている場合は元の状態に戻す
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = _mainFormWindowState;
                }

                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) &&      // 故障通知一覧表示コマンドの操作権限あり
                        (_lastTimePanelOpenRowNo == TROUBLENOTICE_PANEL_ROWNO))       // メインフォームで故障通知一覧表示パネル表示
                    {
                        this.GetTroubleNoticeInfo(true);       // 故障通知ログ取得コマンド実行処理
                    }
                    string eqpName = GetEquipmentName(e.EquipmentId);    // 装置名称取得（プロパティデータから取得）
                    // Here the camera name comes from GetCameraName rather than a camera-info
                    // command.
                    String camName = GetCameraName(e.CameraId);          // カメラ名称取得

                    _fullScreenPopupMessageFlg = false;     //呼ばれたページでtrueになる
                    // 最後のパラメータは「新規取得の場合」は、既定値(-1)で良い。
                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, eqpName, camName, e.Message, e.Date, 1, this._dispPopupMessageCount);
                }

                // ブザー処理
                this.SoundBuzzer(1);

                // For every other camera state, the same icon update is applied to both the
                // equipment tree and the download tree so they stay consistent.
                if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.NODEVICE)  //No Device発生の場合（被写体検知の場合）はカメラアイコン表示、消去は行わない
                {
                    // SNMP監視の場合は、カメラ状態にカメラアイコン表示も合わせて行う。
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwDownload);
                }
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() End");
        }

        /// <summary>NW監視発生時の処理</summary>
        public void NetworkErrorEventHandler(Object sender, NetworkErrorEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "NetworkErrorEventHandler() Start");
            if (e != null)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "NetworkErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString() +
                    ", CameraId=" + e.CameraId.ToString() +
                    ", ErrInfo=" + e.NetworkErrorInfo +
                    ", MessageId=" + e.MessageId);

                // 最小化されている場合は元の状態に戻す
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = _mainFormWindowState;
                }

                // The error code is compared with constants cast to NetworkErrorStatus. The first
                // two matches restart areas regardless of startup status, while all other codes
                // are handled only when ApplicationExecutionStatus is false.
                if (e.NetworkErrorInfo == (NetworkErrorStatus)NT304_X_IMAGE_INDEX)
                {
                    uiaImageArea.DeleteAreaAndRestart(e.EquipmentId, e.CameraId);
                }
                else if (e.NetworkErrorInfo == (NetworkErrorStatus)RT416_IMAGE_INDEX)
                {
                    uiaImageArea.Rt416Restart(e.EquipmentId);
                }
                else if (!(e.ApplicationExecutionStatus)) //起動直後で再生中エリアが見つからない場合はエリア作成しない
                {
                    // These three codes restart the area through RestartFromNoGood. For the
                    // video-loss recovery message, the restart happens only when playback is in
                    // the NOW_START state.
                    if (e.NetworkErrorInfo == (NetworkErrorStatus)0x01 ||
                       e.NetworkErrorInfo == (NetworkErrorStatus)0x04 ||
                       e.NetworkErrorInfo == (NetworkErrorStatus)0x06)
                    {
                        //RT416起動直後の　ビデオロスは回復通知を送らない対処
                        //エリアは作成しないが、第1領域サムネイル更新はしたい
                        if (e.MessageId == "NW_LOG_RT416_VIDEOLOSS_RECOVERY")
                        {
                            if (uiaImageArea.PlayState == ImageAreaUC.NowPlayState.NOW_START)
                            {
                                uiaImageArea.RestartFromNoGood(e.EquipmentId, e.CameraId);
                            }
                        }
                        else
                        {
                            uiaImageArea.RestartFromNoGood(e.EquipmentId, e.CameraId);
                        }
                    }
                    else if (e.MessageId == "NW_LOG_RT416_VIDEOLOSS_ERR")
                    {
                        //RT416起動直後のビデオロスは挙げない対処
                        if (uiaImageArea.PlayState == ImageAreaUC.NowPlayState.NOW_START)
                        {
                            // The video-loss error stops the area only in the NOW_START play
                            // state. In any other state it is ignored here.
                            uiaImageArea.StopArea(e.EquipmentId, e.CameraId, e.NetworkErrorInfo);
                        }
                    }
                    else
                    {
                        uiaImageArea.StopArea(e.EquipmentId, e.CameraId, e.NetworkErrorInfo);
                    }
                }

                // An empty ID, the camera UID OK message and both video-loss messages skip the
                // popup, the buzzer and the tree icons. The area handling above still applies to
                // them.
                if ((e.MessageId != "") && (e.MessageId != "NW_LOG_CAMERAUID_OK") && (e.MessageId != "NW_LOG_RT416_VIDEOLOSS_ERR") && (e.MessageId != "NW_LOG_RT416_VIDEOLOSS_RECOVERY"))
                {
                    // The trouble display flag is shared with hardware errors. When it is off, the
                    // buzzer and the icon updates still run.
                    if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                    {
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG) &&      // ネットワークエラー一覧表示コマンドの操作権限あり
                             (_lastTimePanelOpenRowNo == NWALARMNOTICE_PANEL_ROWNO))       // メインフォームでネットワークエラー一覧表示パネル表示
                        {
                            this.GetNwAlarmNoticeInfo(true);       // ネットワークエラーログ取得コマンド実行処理
                        }
                        string eqpName = GetEquipmentName(e.EquipmentId);    // 装置名称取得
                        String camName = GetCameraName(e.CameraId);          // カメラ名称取得

                        // The message ID is passed as the popup text, and type code 2 marks it as
                        // a network error.
                        _fullScreenPopupMessageFlg = false;     //呼ばれたページでtrueになる
                        // 最後のパラメータは「新規取得」の場合は、既定値(-1)で良い。
                        this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, eqpName, camName, e.MessageId, e.RiseNetworkErrorTime, 2, this._dispPopupMessageCount);
                    }

                    // ブザー処理
                    this.SoundBuzzer(1);

                    // カメラ状態にカメラアイコン表示も合わせて行う。
                    SetRecorderAndCameraIcon(e.MessageId, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    // Icons are updated from the message ID in both trees, mirroring the
                    // hardware-error handler.
                    SetRecorderAndCameraIcon(e.MessageId, e.EquipmentId, e.CameraId, this.tvwDownload);
                }
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "NetworkErrorEventHandler() end");
        }

        /// <summary>ブザー音イベント</summary>
        /// <param name="soundType">ブザー音種類</param>
        private void SoundBuzzer(int soundType)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SoundBuzzer()");
                // A new player is created for each call and disposed at the end of it.
                System.Media.SoundPlayer soundplayer = new System.Media.SoundPlayer();

                // Type 0 uses the alarm file and setting, and type 1 uses the error file and
                // setting. Any other type, or a sound-out setting other than 0, 1 or 2, plays
                // nothing.
                switch (soundType)
                {
                    case 0:    // アラーム音源
                        soundplayer.SoundLocation = SettingData.Instance.AlarmBuzzerFilePath;
                        switch (SettingData.Instance.SystemSettingData.AlarmSoundOutStatus)
                        {
                            case 0:   // 無音
                                break;
                            case 1:   // 1回発音
                                soundplayer.Play();
                                break;
                            case 2:   // 連続発音
                                soundplayer.PlayLooping();
                                break;
                        }
                        break;
                    case 1:    // 故障音源
                        soundplayer.SoundLocation = SettingData.Instance.ErrorBuzzerFilePath;
                        switch (SettingData.Instance.SystemSettingData.TroubleSoundOutStatus)
                        {
                            case 0:   // 無音
                                break;
                            case 1:   // 1回発音
                                soundplayer.Play();
                                break;
                            case 2:   // 連続発音
                                soundplayer.PlayLooping();
                                break;
                        }
                        break;
                }

                // Any exception, such as one from loading the sound file, is caught and ignored,
                // so an event handler calling this method still finishes.
                soundplayer.Dispose();
                soundplayer = null;
            }
            catch
            {
            }
        }

        /// <summary>ブザー音を止める</summary>
        private void StopBuzzer()
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StopBuzzer()");
                // A fresh player with no sound location is created and Stop is called on it. As in
                // SoundBuzzer, any exception is ignored.
                System.Media.SoundPlayer soundplayer = new System.Media.SoundPlayer();
                soundplayer.Stop();
                soundplayer.Dispose();
                soundplayer = null;
            }
            catch
            {
            }
        }
        #endregion
    }
}

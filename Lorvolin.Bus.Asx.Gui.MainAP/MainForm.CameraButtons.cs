using System;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        #region イベント
        /// <summary>
        /// privateアラーム表示ＰｉｃｔｕｒｅＢｏｘの非表示ON/OFFメニュー反映
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void mnuAvmdTraceLine_CheckedChanged(object sender, EventArgs e)
        {
            // While _firstAvmdTraceLine is true, every change of the menu's Checked state is
            // ignored: TraceLineValid is not updated and nothing is logged, so Checked can be set
            // from code in that state without side effects.
            if (!this._firstAvmdTraceLine)
            {
                // The verbose trace entry is written only for changes that pass the
                // _firstAvmdTraceLine guard.
                APLog.Print(
                    "MainForm",
                    APLog.LogLevel.Verbose,
                    "mnuAvmdTraceLine_CheckedChanged");

                // The image area takes the trace line switch as an int rather than a bool, 1 for
                // checked and 0 for unchecked, and the log key written afterwards records the same
                // choice.
                if (this.mnuAvmdTraceLine.Checked)
                {
                    this.uiaImageArea.TraceLineValid = 1;

                    // All three flags of OperationLogWriterLap are false here, whereas the click
                    // handlers below pass true for at least the first flag; keep the flags as they
                    // are if this call is moved or copied.
                    OperationLogWriterLap("OPE_LOG_AVMD_TRACE", false, false, false);
                }
                else
                {
                    this.uiaImageArea.TraceLineValid = 0;

                    // The unchecked path logs OPE_LOG_AVMD_NOT_TRACE with the same all-false flags
                    // as the checked path.
                    OperationLogWriterLap("OPE_LOG_AVMD_NOT_TRACE", false, false, false);
                }
            }
        }

        private void pnlStatusBar_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// privateアラームマーククリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picAlarm_MouseClick(object sender, MouseEventArgs e)
        {
                // This handler is public and treats a null e as a left click, so code can trigger
                // an alarm reset without a mouse event; the null test must stay before the
                // e.Button test or a null argument would throw.
                if(e == null || e.Button == MouseButtons.Left)
                {
                    // Without the alarm reset permission category the click is ignored silently,
                    // with no message and no operation log entry.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
                    {
                        // JudgmentFlag is set to false before the reset starts, and the finally
                        // block sets it back to true whether AlarmResetSelectArea returns or
                        // throws, so the flag never stays false after this handler.
                        try
                        {
                            // RTモードフラグを操作する,排他制御
                            _cu950ControllerEventManager.JudgmentFlag = false;

                            // The reset runs synchronously on the UI thread, so the wait cursor
                            // stays until AlarmResetSelectArea returns.
                            this.Cursor = Cursors.WaitCursor;

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ALARM", true, false, false);

                            // アラーム復帰処理
                            this.uiaImageArea.AlarmResetSelectArea();

                        }
                        catch 
                        {
                            // The catch rethrows the same exception unchanged; its only effect is
                            // that the finally block restores the cursor and the flag before the
                            // exception leaves the handler.
                            throw;
                        }
                        finally
                        {
                            // Runs on success and on failure; the flag is restored right after the
                            // cursor.
                            this.Cursor = Cursors.Default;

                            // RTモードフラグを操作する,排他制御
                            _cu950ControllerEventManager.JudgmentFlag = true;
                        }

                    }
                }
        }

        /// <summary>
        /// privateエラーマーククリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picError_MouseClick(object sender, MouseEventArgs e)
        {
            // Error reset sets no wait cursor and leaves JudgmentFlag untouched, unlike the alarm
            // reset above.
            if (e.Button == MouseButtons.Left)
            {
                // Error reset is gated by the same CATEGORY_TYPE_ALARMRESET category as alarm
                // reset, and the log entry is written before ErrorResetSelectArea runs, so it is
                // recorded even if the reset throws.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
                {
                    // ボタン操作ログ
                    OperationLogWriterLap("OPE_LOG_STATUS_CLICK_ERROR", true, false, false);

                    // エラー復帰処理
                    this.uiaImageArea.ErrorResetSelectArea();
                }
            }
        }

        /// <summary>
        /// SDバックアップクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picSdBackup_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // SD backup is gated by CATEGORY_TYPE_MANUALRECORDING; without it the click does
                // nothing and shows no message.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                {
                    // During emergency recording SD backup is refused with the
                    // MF_MSG_URGENT_RECORDING notice, unless the selected area's icon type is
                    // ND400. Example: _isEmergencyRecording true and iconType ND400 reaches the
                    // backup branch; true with any other icon type only shows the notice.
                    if (!this._isEmergencyRecording
                        || this.uiaImageArea.SelectAreaInfo.iconType == ND400)
                    {
                        // When _hasSdData is false, nothing is backed up. QuerySdBackup is
                        // called for the selected position instead, so a later click can take the
                        // backup branch.
                        if (this._hasSdData)
                        {
                            // The OK/Cancel confirmation defaults to Button2 (Cancel), so pressing
                            // Enter without choosing does not start a backup.
                            DialogResult result = MessageBox.Show(
                                this._mainRM.GetString("MF_MSG_SD_BACKUP"),
                                this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button2,
                                0);

                            // Only OK starts SdBackup, and the log entry is written after SdBackup
                            // returns, so a backup that throws leaves no log entry; Cancel changes
                            // nothing, including _hasSdData.
                            if (result == DialogResult.OK)
                            {
                                //SDのバックアップ実施
                                this.uiaImageArea.SdBackup(this.uiaImageArea.SelectPositon);

                                // ボタン操作ログ
                                OperationLogWriterLap("OPE_LOG_STATUS_CLICK_SD-MEMORY", true, false, false);
                            }
                        }
                        else
                        {

                            // NC201SD判定処理
                            this.uiaImageArea.QuerySdBackup(this.uiaImageArea.SelectPositon);

                        }
                    }
                    else
                    {
                        //緊急録画中なので有機の指示ができない
                        DialogResult result = MessageBox.Show(
                            this._mainRM.GetString("MF_MSG_URGENT_RECORDING"),
                            this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1,
                            0);
                    }
                }
            }
        }

        /// <summary>
        /// スピーカクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void picSound_MouseClick(object sender, MouseEventArgs e)
        {
            // Speaker toggling needs only the AudioLivePlay setting and a left click; unlike the
            // microphone handler it checks no permission category.
            if (SettingData.Instance.AudioLivePlay &&
                e.Button == MouseButtons.Left)
            {
                // The action depends on which control was clicked, identified by its Name compared
                // with SOUND_ON and SOUND_OFF; a name matching neither changes nothing.
                string tag = Convert.ToString(((Control)sender).Name);

                // Clicking the SOUND_ON control stops audio reception and swaps the icons so that
                // picSoundMute is shown in place of picSound; the SOUND_OFF branch does the
                // reverse.
                if (tag == SOUND_ON)
                {
                    // 音声出力を停止
                    this.uiaImageArea.StopReceive();

                    // 画像更新
                    picSound.Visible = false;
                    // Within this handler both icons are always switched together, so exactly one
                    // of picSound and picSoundMute is visible after either branch.
                    picSoundMute.Visible = true;

                    // _soundState and _mute record the same fact twice, SoundState.Mute with 1 and
                    // SoundState.On with 0; any other code that changes one has to change the
                    // other as well.
                    this._soundState = SoundState.Mute;
                    this._mute = 1;

                    // 操作ログ
                    OperationLogWriterLap("OPE_LOG_SOUND_OFF", true, true, false);



                }
                else if (tag == SOUND_OFF)
                {
                    // 音声出力を開始
                    this.uiaImageArea.StartReceive();

                    // 画像更新
                    picSound.Visible = true;
                    picSoundMute.Visible = false;

                    // Mirror of the mute branch: SoundState.On pairs with _mute 0, and reception
                    // is started before the state fields change.
                    this._soundState = SoundState.On;
                    this._mute = 0;

                    // 操作ログ
                    OperationLogWriterLap("OPE_LOG_SOUND_ON", true, true, false);
                }
            }
        }

        /// <summary>
        /// マイククリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数情報</param>
        private void picMic_MouseClick(object sender, MouseEventArgs e)
        {
            // All three conditions must hold: the CATEGORY_TYPE_AUDIO permission, AudioLivePlay
            // enabled, and a left click.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) &&
                SettingData.Instance.AudioLivePlay &&
                e.Button == MouseButtons.Left)
            {
                // マイクのON/OFF判定
                string tag = Convert.ToString(((Control)sender).Name);
                // MIC_ON stops sending; unlike the speaker handler, no icons are swapped and no
                // state field changes here. For MIC_OFF with _cameraAudioMode equal to
                // CameraAudioMode.Inout, the user must confirm a warning whose default button is
                // Cancel, and Cancel leaves sending off with no log entry; in every other audio
                // mode sending starts at once. In both paths sending starts before the log entry
                // is written.
                if (tag == MIC_ON)
                {
                    // 音声出力を停止
                    this.uiaImageArea.StopSend();

                    // 操作ログ
                    OperationLogWriterLap("OPE_LOG_MIC_OFF", true, true, false);
                }
                else if (tag == MIC_OFF)
                {
                    // カメラの場合
                    if (this._cameraAudioMode == CameraAudioMode.Inout)
                    {
                        // 初回送音時はPAに警告メッセージを表示する
                        if (MessageBox.Show(
                                this._mainRM.GetString("MF_MSG_MICSTART"),
                                this._mainRM.GetString("MF_MSG_MICSTART_TITLE"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            // 音声入力を開始
                            this.uiaImageArea.StartSend();

                            // 操作ログ
                            OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false);
                        }
                    }
                    else
                    {
                        // 音声入力を開始
                        this.uiaImageArea.StartSend();

                        // 操作ログ
                        OperationLogWriterLap("OPE_LOG_MIC_ON", true, true, false);
                    }
                }
            }
        }


        /// <summary>
        /// 音量[Up/Nomal/Down]クリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void cmnVolume_Click(object sender, EventArgs e)
        {
            // Volume changes are ignored entirely when AudioLivePlay is off, leaving the menu
            // checks and _volume as they were.
            if (SettingData.Instance.AudioLivePlay)
            {
                // The menu item's Tag carries the volume level code 8, 9 or 10. Example: the item
                // tagged 9 checks cmnVolumeNormal, clears the other two and sets _volume to 9. A
                // tag outside 8 to 10 matches no case, so the checks and _volume stay unchanged,
                // yet AdjustedVolume is still called with the previous _volume.
                int value = Convert.ToInt32(((ToolStripMenuItem)sender).Tag);

                // 音量のチェック
                switch (value)
                {
                    // 音量[-12db]
                    case 8:
                        // Each case sets all three Checked flags, so the menu shows exactly one
                        // level, like a radio group.
                        this.cmnVolumeUp.Checked = false;
                        this.cmnVolumeNormal.Checked = false;
                        this.cmnVolumeDown.Checked = true;
                        // _volume stores the raw tag code, not decibels: 8 is -12 dB, 9 is 0 dB
                        // and 10 is +12 dB according to the case comments.
                        this._volume = 8;
                        break;

                    // 音量[0db]
                    case 9:
                        this.cmnVolumeUp.Checked = false;
                        this.cmnVolumeNormal.Checked = true;
                        this.cmnVolumeDown.Checked = false;
                        this._volume = 9;
                        break;

                    // 音量[12db]
                    case 10:
                        this.cmnVolumeUp.Checked = true;
                        this.cmnVolumeNormal.Checked = false;
                        this.cmnVolumeDown.Checked = false;
                        this._volume = 10;
                        break;
                }

                // 音量の再生
                this.uiaImageArea.AdjustedVolume(this._volume);
            }
        }

        /// <summary>
        /// カメラタブクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void picCamTab_MouseClick(object sender, MouseEventArgs e)
        {
            // Switching to the camera tab needs a left click and the CATEGORY_TYPE_CONTROL
            // permission; otherwise the current tab stays.
            if (e.Button == MouseButtons.Left &&
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                // The two operation panels are switched as a pair, Visible and Enabled together,
                // so the hidden panel also stops taking input; picHddTab_MouseClick sets the
                // opposite values.
                this.pnlCamOperation.Visible = true;
                this.pnlHddOperation.Visible = false;

                // カメラ操作タブの状態を取得
                this.pnlCamOperation.Enabled = true;
                this.pnlHddOperation.Enabled = false;

                // カメラ操作のドック位置
                this.pnlCamOperation.Dock = DockStyle.Fill;

                // 画像切り替え
                this.picCamTab.Image = this.imgTab01CamOn;

                // プリセット、自動、補助
                this.cboPreset.TabStop = true;
                // Tab order follows the visible panel: the preset, auto and aux combo boxes are
                // reached by Tab only on the camera tab, and the jump interval box only on the HDD
                // tab.
                this.cboAuto.TabStop = true;
                this.cboAux.TabStop = true;

                // ジャンプ間隔
                this.cboJumpInterval.TabStop = false;

                // 機器がHDDで再生権限を持っているユーザの場合
                if (this.uiaImageArea.SelectAreaInfo.equipmentType == 0 &&
                    PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
                {
                    // The HDD tab image switches to its off state only when the HDD tab could be
                    // opened, using the same equipmentType 0 and play permission test that
                    // picHddTab_MouseClick applies; otherwise its image is left as it is.
                    this.picHddTab.Image = this.imgTab02HddOff;
                }
            }
        }

        /// <summary>
        /// HDDタブクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void picHddTab_MouseClick(object sender, MouseEventArgs e)
        {
            //機器がHDDの場合
            //再生権限を持っているユーザの場合
            if (this.uiaImageArea.SelectAreaInfo.equipmentType == 0 &&
                e.Button == MouseButtons.Left &&
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {

                // Opening the HDD tab requires equipment type 0 for the selected area, a left
                // click and the CATEGORY_TYPE_PLAY permission, all tested in the condition above;
                // the panel values then mirror those set in picCamTab_MouseClick.
                this.pnlCamOperation.Visible = false;
                this.pnlHddOperation.Visible = true;

                // カメラ操作タブの状態を取得
                this.pnlCamOperation.Enabled = false;
                   // Enabled is paired with Visible for both panels, so keyboard input cannot
                   // reach the hidden camera panel.
                   this.pnlHddOperation.Enabled = true;

                    // カメラ操作のドック位置
                this.pnlHddOperation.Dock = DockStyle.Fill;

                // 画像切り替え
                this.picHddTab.Image = this.imgTab02HddOn;

                // プリセット、自動、補助
                this.cboPreset.TabStop = false;
                // The camera combo boxes leave the tab order while the HDD panel is active, and
                // cboJumpInterval takes their place.
                this.cboAuto.TabStop = false;
                this.cboAux.TabStop = false;

                // ジャンプ間隔
                this.cboJumpInterval.TabStop = true;

                // カメラ操作権限を持っている場合
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                {
                   // The camera tab image changes to its off state only for users with camera
                   // control permission, the same permission picCamTab_MouseClick requires.
                   this.picCamTab.Image = this.imgTab01CamOff;
                }

            }
        }

        #region カメラ操作イベント
        /// <summary>
        ///[-]クリックdownイベント-->zoom
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picMinusZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Like the other camera handlers it is public and accepts a null e, so code can issue
            // the command without a mouse event; nothing is sent unless PlayState is 0. The zoom
            // handlers leave JudgmentFlag untouched, unlike the focus handlers.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    // The verbose trace entry is written only when the command passes both guards.
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picMinusZoom_MouseDown()");
                    try
                    {
                        // The command is sent synchronously, so the wait cursor covers both the
                        // camera call and the log write.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(zoom縮小開始)
                        this.uiaImageArea.OperatesCameraZoomMinus(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_MINUS", true, true, false);
                    }
                    catch 
                    {
                        // Rethrown unchanged; the catch exists only alongside the finally block,
                        // which resets the cursor before the exception propagates.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }

            }
        }

        /// <summary>
        ///[+]クリックdownイベント-->zoom
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picPlusZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts the zoom-in half of a press-and-release pair; picZoom_MouseUp sends the stop
            // command for the selected position.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picPlusZoom_MouseDown()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(zoom拡大開始)
                        this.uiaImageArea.OperatesCameraZoomPlus(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_PLUS", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        // Reset in every path, so a failing zoom command does not leave the wait
                        // cursor showing.
                        this.Cursor = Cursors.Default;
                    }
                }

            }
        }

        /// <summary>
        ///クリックup-->ZOOMイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picZoom_MouseUp(object sender, MouseEventArgs e)
        {
            // Release half of both zoom pairs. It also checks PlayState, so if PlayState is no
            // longer 0 at release no stop command is sent; it writes no operation log entry, so
            // only the press is logged.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picZoom_MouseUp()");
                    try
                    {
                        // The wait cursor covers only the stop command here, as no log entry
                        // follows it.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(zoom停止)
                        this.uiaImageArea.OperatesCameraZoomEnd(this.uiaImageArea.SelectPositon);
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

        /// <summary>
        /// 初期設定_zoomイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picResetZoom_MouseDown(object sender, MouseEventArgs e)
        {
            // Zoom reset is a single command rather than a press-and-release pair, so no MouseUp
            // stop follows it.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picResetZoom_MouseDown()");
                    try
                    {
                        // The reset is logged under OPE_LOG_CAM_CLICK_ZOOM_RESET only after
                        // OperatesCameraZoomReset returns.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(zoom初期設定)
                        this.uiaImageArea.OperatesCameraZoomReset(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_ZOOM_RESET", true, true, false);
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

        /// <summary>
        ///フォーカス自動イベント　[AF]クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picAutoFocus_MouseClick(object sender, MouseEventArgs e)
        {
            // Auto focus is a single click command, but unlike the zoom commands it clears
            // JudgmentFlag while it runs.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picAutoFocus_MouseClick()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // JudgmentFlag has already been cleared inside the try, so the finally
                        // block that restores it also covers a failure while setting the cursor or
                        // sending the command.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(フォーカス自動)
                        this.uiaImageArea.OperatesCameraFocusAuto(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_AUTO", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        // The cursor is reset first, then JudgmentFlag is set back to true; both
                        // run whether or not the command threw.
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }

                }

            }
        }

        /// <summary>
        ///フォーカス遠イベント　[]クリックdownイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picNearFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts focus movement on press; picFocus_MouseUp sends the stop. This handler calls
            // OperatesCameraFocusNear and logs OPE_LOG_CAM_CLICK_FOCUS_NEAR.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picNearFocus_MouseDown()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(フォーカス遠)
                        this.uiaImageArea.OperatesCameraFocusNear(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_NEAR", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        ///フォーカス近イベント　[]クリックdownイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picFarFocus_MouseDown(object sender, MouseEventArgs e)
        {
            // The counterpart calls OperatesCameraFocusFar and logs under
            // OPE_LOG_CAM_CLICK_FOCUS_LONG; its stop also comes from picFocus_MouseUp.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picFarFocus_MouseDown()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(フォーカス近)
                        this.uiaImageArea.OperatesCameraFocusFar(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_FOCUS_LONG", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// フォーカスクリックupイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picFocus_MouseUp(object sender, MouseEventArgs e)
        {
            // Release half of both focus pairs; like the press handlers it clears JudgmentFlag
            // during the stop command, and like picZoom_MouseUp it writes no operation log entry.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picFocus_MouseUp()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(フォーカス停止)
                        this.uiaImageArea.OperatesCameraFocusEnd(this.uiaImageArea.SelectPositon);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// AUTORUN:自動クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picStartAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // The auto mode is chosen by cboAuto.SelectedIndex, 0 through 7, read only when the
            // button is clicked.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picStartAuto_MouseClick()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // Mapping: 0 auto track, 1 auto pan, 2 preset sequence, 3 auto sort, 4
                        // patrol via OperatesCameraAutoPatrol, and 5 to 7 patrol via
                        // OperatesCameraAutoPatrolExtend with numbers 2 to 4. Example: index 6
                        // sends OperatesCameraAutoPatrolExtend(SelectPositon, 3) and logs
                        // OPE_LOG_CAM_CLICK_AUTO_PATROL3. With no selection (-1) or an index above
                        // 7, no command is sent and nothing is logged, though the cursor and
                        // JudgmentFlag still change and are restored.
                        this.Cursor = Cursors.WaitCursor;

                        // クリックイベントによって、カメラに『AUTO追尾開始』コマンドを送信する
                        if (this.cboAuto.SelectedIndex == 0)
                        {
                            // カメラ操作(AUTO追尾)
                            this.uiaImageArea.OperatesCameraAutoAutoTrack(this.uiaImageArea.SelectPositon);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_CHASE", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 1)
                        {
                            // カメラ操作(AUTOパン)
                            this.uiaImageArea.OperatesCameraAutoStart(this.uiaImageArea.SelectPositon);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PAN", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 2)
                        {
                            // カメラ操作(ﾌﾟﾘｾｯﾄｼｰｹﾝｽ)
                            this.uiaImageArea.OperatesCameraAutoPresetSequence(this.uiaImageArea.SelectPositon);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_SEQUENCE", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 3)
                        {
                            // カメラ操作(AUTOソート)
                            this.uiaImageArea.OperatesCameraAutoSort(this.uiaImageArea.SelectPositon);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_SORT", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 4)
                        {
                            // カメラ操作(AUTOパトロール１)
                            this.uiaImageArea.OperatesCameraAutoPatrol(this.uiaImageArea.SelectPositon);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL1", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 5)
                        {
                            // カメラ操作(AUTOパトロール２)
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 2);

                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL2", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 6)
                        {
                            // カメラ操作(AUTOパトロール３)
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 3);
                            
                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL3", true, true, false);
                        }
                        else if (this.cboAuto.SelectedIndex == 7)
                        {
                            // カメラ操作(AUTOパトロール４)
                            this.uiaImageArea.OperatesCameraAutoPatrolExtend(this.uiaImageArea.SelectPositon, 4);
                            
                            // ボタン操作ログ
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUTO_PATROL4", true, true, false);
                        }
                    }
                    catch 
                    {
                        // Rethrown unchanged after the finally block restores the cursor and
                        // JudgmentFlag.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        ///AUTORUN:終了クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picEndAuto_MouseClick(object sender, MouseEventArgs e)
        {
            // The end command takes only the selected position, so the cboAuto selection plays no
            // part here.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picEndAuto_MouseClick()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // JudgmentFlag is cleared for this call just as for the auto start.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(AUTO_END)
                        this.uiaImageArea.OperatesCameraAutoEnd(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_END_AUTO", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// 輝度暗クリックdownイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picDownLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // Brightness down starts on press and picLuminosity_MouseUp sends the stop;
            // JudgmentFlag is cleared for the duration of the call.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picDownLuminosity_MouseDown()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(輝度暗)
                        this.uiaImageArea.OperatesCameraLuminosityDown(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_DARK", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// 輝度標準クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picNormalLuminosity_MouseClick(object sender, MouseEventArgs e)
        {
            // Normal brightness is a single click command and, unlike the brightness down, up and
            // stop handlers, leaves JudgmentFlag untouched.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picNormalLuminosity_MouseClick()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(輝度標準)
                        this.uiaImageArea.OperatesCameraLuminosityNormal(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_STANDARD", true, true, false);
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

        /// <summary>
        /// 輝度明クリックdownイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picUpLuminosity_MouseDown(object sender, MouseEventArgs e)
        {
            // Brightness up starts on press; its stop also comes from picLuminosity_MouseUp.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picUpLuminosity_MouseDown()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(輝度明)
                        this.uiaImageArea.OperatesCameraLuminosityUp(this.uiaImageArea.SelectPositon);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_BRIGHT_LIGHT", true, true, false);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// 輝度クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picLuminosity_MouseUp(object sender, MouseEventArgs e)
        {
            // Release half of both brightness pairs; sends OperatesCameraLuminosityEnd with
            // JudgmentFlag cleared and writes no operation log entry.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picLuminosity_MouseUp()");
                    try
                    {
                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(輝度停止)
                        this.uiaImageArea.OperatesCameraLuminosityEnd(this.uiaImageArea.SelectPositon);
                    }
                    catch 
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;

                        // RTモードフラグを操作する,排他制御
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }

            }
        }

        /// <summary>
        /// プリセットクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picSetPreset_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picSetPreset_MouseClick()");
                    try
                    {
                        // The preset number sent is cboPreset.SelectedIndex unchanged, unlike the
                        // aux handlers, which add 1 to the index.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(プリセット)
                        this.uiaImageArea.OperatesCameraPreset(this.uiaImageArea.SelectPositon, this.cboPreset.SelectedIndex);

                        // ボタン操作ログ
                        OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false);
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

        /// <summary>
        ///プリセット登録イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        private void picRegistrationPreset_MouseClick(object sender, MouseEventArgs e)
        {
            // Registration also requires JudgeAcquireImage to return true for the selected
            // position, tested together with PlayState 0 in the condition below.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0 &&
                    this.uiaImageArea.JudgeAcquireImage(this.uiaImageArea.SelectPositon))
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picRegistrationPreset_MouseClick()");
                    // Index 0 is the '--' placeholder, i.e. no preset chosen. While no preset is
                    // chosen, no confirmation is shown and nothing is saved.
                    try
                    {
                        // プリセットが1の場合、プリセット登録確認メッセージを表示しない。
                        if (this.cboPreset.SelectedIndex != 0)
                        {
                            // 確認メッセージを表示する
                            if (MessageBox.Show(
                                    this._mainRM.GetString("MF_MSG_PRESET_REGISTRATION"),
                                    this._mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1,
                                    0) == DialogResult.OK)
                            {
                                // The wait cursor is set only after the user confirms, so the
                                // dialog appears with the normal cursor. After saving, the log
                                // entry is written before the result is examined, so a failed
                                // registration is still logged; only PresetEntryResult.ComInvError
                                // raises the failure message, and a null result or any other
                                // result shows nothing.
                                this.Cursor = Cursors.WaitCursor;

                                // プリセット登録
                                PresetEntryInfoCommon presetEntryInfo = (PresetEntryInfoCommon)this.uiaImageArea.OperatesCameraPresetSave(this.uiaImageArea.SelectPositon, this.cboPreset.SelectedIndex);

                                // ボタン操作ログ
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);

                                // 結果チェック
                                if ((presetEntryInfo != null) &&
                                    presetEntryInfo.Result == PresetEntryResult.ComInvError)
                                {
                                    // プリセット登録に失敗しました。
                                    MessageBox.Show(
                                        this._mainRM.GetString("MF_MSG_PRESETENTRY_ERR"),
                                        this._mainRM.GetString("MF_MSG_PRESETENTRY_TITLE"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning,
                                        MessageBoxDefaultButton.Button1,
                                        0);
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
                        // Resets the cursor in every path, including Cancel and index 0, where it
                        // was never changed.
                        this.Cursor = Cursors.Default;
                    }
                }

            }
        }

        /// <summary>
        /// 補助Openクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param>
        public void picOpenAux_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the aux output chosen in cboAux for the selected position, under the same
            // PlayState 0 rule as the other camera commands.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picOpenAux_MouseClick()");
                    try
                    {
                        // The aux number is cboAux.SelectedIndex + 1, so the first entry is aux 1.
                        // Example: index 2 sends aux 3 and logs OPE_LOG_CAM_CLICK_AUX3_OPEN.
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(補助Open)
                        this.uiaImageArea.OperatesCameraAuxOpen(this.uiaImageArea.SelectPositon, this.cboAux.SelectedIndex + 1);

                        // ボタン操作ログ
                        switch (this.cboAux.SelectedIndex + 1)
                        {
                            // Only aux numbers 1 to 3 have log keys; any other value is still sent
                            // to the camera but leaves no log entry. For example, SelectedIndex -1
                            // sends 0.
                            case 1:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false);
                                break;
                            case 2:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_OPEN", true, true, false);
                                break;
                            case 3:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX3_OPEN", true, true, false);
                                break;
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

        /// <summary>
        /// 補助Closeクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータオブジェクト</param> 
        public void picCloseAux_MouseClick(object sender, MouseEventArgs e)
        {
            // Close counterpart of picOpenAux_MouseClick, using the same SelectedIndex + 1
            // numbering.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // 停止中の場合
                if (this.uiaImageArea.PlayState == 0)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Verbose, "picCloseAux_MouseClick()");
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // カメラ操作(補助Close)
                        this.uiaImageArea.OperatesCameraAuxClose(this.uiaImageArea.SelectPositon, this.cboAux.SelectedIndex + 1);

                        // ボタン操作ログ
                        switch (this.cboAux.SelectedIndex + 1)
                        {
                            // As with open, numbers outside 1 to 3 are sent to the camera but not
                            // logged.
                            case 1:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_CLOSE", true, true, false);
                                break;
                            case 2:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX2_CLOSE", true, true, false);
                                break;
                            case 3:
                                OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX3_CLOSE", true, true, false);
                                break;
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
        #endregion
        #endregion
    }
}

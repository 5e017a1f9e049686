/*
 * Runs single-image playback in the main window and keeps its menus, toolbar, side panels and
 * status bar in step with the selected image pane. OneStrokePlay and OneStrokePlayForSearch first
 * check play permission. They then lock or unlock the layout switches through
 * SetDisplaySdPlayMode, reset the image area to one screen at position 0, and start playback.
 * After that, ChangeRaiseNumberOfArea reads the selected pane's info to decide which controls are
 * checked, enabled or visible. GetStatus queries the selected equipment's status, maps each
 * numeric field to a status-bar image, and calls SetRecorderAudioIcon for the audio icons outside
 * SD play. The lookup helpers and MakeMapCameraList fetch their data through PermissionController
 * commands, and MakeMapCameraList fills the shared _mapIconCameraList.
 */
using System;
using System.Runtime.Remoting;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Security;
using System.Timers;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic;




namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// MainForm は、ｸﾗｲｱﾝﾄ情報
	/// </summary>
	public partial class MainForm : Form
	{
		#region メソッド
        /// <summary>
		/// ワンストローク再生
		/// </summary>
		/// <param name="imageInfo">再生する画像情報</param>
		/// <param name="playTime">再生時刻</param>
		/// <param name="sdSearchStatus">SD再生状態</param>
		private void OneStrokePlay(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus)
		{
            // 権限チェック
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // Only SDMode locks the layout switches. Normal, and any other status value, takes
                // the unlocking path, so a previous SD playback does not leave the 4, 9 and
                // 16-screen items disabled.
                if (sdSearchStatus == SdSearchStatus.SDMode)
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SDMode);
                }
                else
                {
                    SetDisplaySdPlayMode(SdSearchStatus.Normal);
                }

                // メモ：代表停止→表示配置で変更したとき、
                // 代表は停止してるが他の画面で再生が有効　
                // 再生を選択したときにその画面を修正
                uiaImageArea.Clear();
                // The method runs only with play permission; without it the call returns with no
                // visible change and no message. The selection is set to 0 before the area is
                // switched to OneMode, so the pane started below at index 0 is the same position
                // that is selected.
                uiaImageArea.SelectPositon = 0;

                // 1画面を初期表示
                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                // The last argument is the pane index and matches the SelectPositon set above. The
                // label and ChangeRaiseNumberOfArea both read SelectAreaInfo, so they must stay
                // after this call to reflect what it left for the selected pane.
                uiaImageArea.StartPlaySingularImage(imageInfo, playTime, sdSearchStatus, 0);

                // 表示機器名/カメラ名を表示
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // 変更に伴うUI設定
                ChangeRaiseNumberOfArea(uiaImageArea.AreaMode);
            }
		}

        /// <summary>
		/// ワンストローク再生
		/// SDI検索用ワンストローク再生
		/// </summary>
		/// <param name="imageInfo">再生する画像情報</param>
		/// <param name="playTime">再生時刻</param>
		/// <param name="sdSearchStatus">SD再生状態</param>
		private void OneStrokePlayForSearch(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus)
		{
            // 権限チェック
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // The steps match OneStrokePlay; the only difference is that playback starts
                // through StartPlaySingularImageForSearch. Keep the two methods in step when
                // changing the order of either one.
                if (sdSearchStatus == SdSearchStatus.SDMode)
                {
                    SetDisplaySdPlayMode(SdSearchStatus.SDMode);
                }
                else
                {
                    SetDisplaySdPlayMode(SdSearchStatus.Normal);
                }
                
                // メモ：代表停止→表示配置で変更したとき、
                // 代表は停止してるが他の画面で再生が有効　
                // 再生を選択したときにその画面を修正
                uiaImageArea.Clear();
                uiaImageArea.SelectPositon = 0;

                // 1画面を初期表示
                uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                // Pane index 0 again matches SelectPositon. The label and the UI update stay after
                // this call because both read SelectAreaInfo.
                uiaImageArea.StartPlaySingularImageForSearch(imageInfo, playTime, sdSearchStatus, 0);

                // 表示機器名/カメラ名を表示
                lblRecorderAndCamName.Text = uiaImageArea.SelectAreaInfo.equipmentName + " " + uiaImageArea.SelectAreaInfo.cameraName;

                // 変更に伴うUI設定
                ChangeRaiseNumberOfArea(uiaImageArea.AreaMode);
            }
		}

        /// <summary>
		/// 再生停止
		/// </summary>
		private void StopPlay()
		{
            // 代表のみ再生停止
            uiaImageArea.StopPlay();
		}
		
        /// <summary>
        /// 表示設定変更（パネル・ツールバー）
        /// </summary>
        /// <param name="sdMode">SD再生状態</param>
        private void SetDisplaySdPlayMode(SdSearchStatus sdMode)
        {
            // Twelve items are toggled together: six menu entries and six toolbar buttons for the
            // 4A, 4B, 4C, 4D, 9 and 16 layouts. The one-screen switch is not touched, so it stays
            // usable during SD play. For example, SDMode disables all twelve and Normal enables
            // all twelve.
            if (sdMode == SdSearchStatus.SDMode)
            {
                // 表示配置は変更不可
                mnuStrokesSwitch4A.Enabled = false;
                mnuStrokesSwitch4B.Enabled = false;
                mnuStrokesSwitch4C.Enabled = false;
                mnuStrokesSwitch4D.Enabled = false;
                mnuStrokesSwitch9.Enabled = false;
                mnuStrokesSwitch16.Enabled = false;
                tbrStrokesSwitch4A.Enabled = false;
                tbrStrokesSwitch4B.Enabled = false;
                tbrStrokesSwitch4C.Enabled = false;
                tbrStrokesSwitch4D.Enabled = false;
                tbrStrokesSwitch9.Enabled = false;
                tbrStrokesSwitch16.Enabled = false;
            }
            else
            {
                // 表示配置は変更可
                mnuStrokesSwitch4A.Enabled = true;
                mnuStrokesSwitch4B.Enabled = true;
                mnuStrokesSwitch4C.Enabled = true;
                mnuStrokesSwitch4D.Enabled = true;
                mnuStrokesSwitch9.Enabled = true;
                mnuStrokesSwitch16.Enabled = true;
                tbrStrokesSwitch4A.Enabled = true;
                tbrStrokesSwitch4B.Enabled = true;
                tbrStrokesSwitch4C.Enabled = true;
                tbrStrokesSwitch4D.Enabled = true;
                tbrStrokesSwitch9.Enabled = true;
                tbrStrokesSwitch16.Enabled = true;
            }
        }

        /// <summary>
        /// 変更に伴うUI設定
        /// </summary>
        private void ChangeRaiseNumberOfArea(ImageAreaUC.AreaModeType areaMode)
        {
            // 非表示部分判断
            if (areaMode == ImageAreaUC.AreaModeType.OneMode)
            {                
                // OneMode sets up the single-screen controls from the selected pane's icon type,
                // camera ID and image state. Every other mode clears all checks, disables or hides
                // the single-screen-only controls, and then checks the one layout pair that
                // matches.
                mnuStrokesSwitch1.Checked = true;
                tbrStrokesSwitch1.Checked = true;

                // 入力テキスト表示判断
                if ((uiaImageArea.SelectAreaInfo.iconType == RT416) || (uiaImageArea.SelectAreaInfo.iconType == ND400) || (uiaImageArea.SelectAreaInfo.iconType == HD600) || (uiaImageArea.SelectAreaInfo.iconType == NV200))
                {
                    // The input-text picture and label are hidden for the RT416, ND400, HD600 and
                    // NV200 icon types and shown for any other icon type.
                    picInputText.Visible = false;
                    lblInputText.Visible = false;
                }
                else
                {
                    picInputText.Visible = true;
                    lblInputText.Visible = true;
                }

                // 電子ズーム表示判断
                if ((uiaImageArea.SelectAreaInfo.iconType == RT416) || (uiaImageArea.JudgeAcquireImage(uiaImageArea.SelectPositon) == false))
                {
                    // Zoom is disabled for RT416, or when JudgeAcquireImage reports false for the
                    // selected position, even on another icon type.
                    cmnElectronicZoom.Enabled = false;
                }
                else
                {
                    cmnElectronicZoom.Enabled = true;
                    // The cmnElectronicZoom2 and cmnElectronicZoom4 checks are cleared further
                    // down in this branch, so each switch to one-screen with zoom enabled leaves
                    // only cmnElectronicZoom1 checked.
                    cmnElectronicZoom1.Checked = true;
                }

                // 再生速度表示判断
                if ((uiaImageArea.SelectAreaInfo.cameraID != 0) && (uiaImageArea.SelectAreaInfo.iconType != HD300))
                {
                    // The speed controls are hidden only when cameraID is nonzero and the icon
                    // type is not HD300. For example, cameraID 0 with any icon type shows them,
                    // cameraID 5 with HD300 shows them, and cameraID 5 with ND400 hides them.
                    lblSpeedAdjust.Visible = false;
                    picSpeedDown.Visible = false;
                    picSpeedup.Visible = false;
                }
                else
                {
                    // アナログカメラ表示、REC300再生中は再生速度を表示
                    lblSpeedAdjust.Visible = true;
                    picSpeedDown.Visible = true;
                    picSpeedup.Visible = true;
                }

                // SD再生表示判断
                chkSdPlay.Enabled = true;

                // 複数画面のチェックマークを外す
                mnuStrokesSwitch4A.Checked = false;
                // All multi-screen layout checks are cleared, so only the one-screen pair set at
                // the top of this branch stays checked.
                mnuStrokesSwitch4B.Checked = false;
                mnuStrokesSwitch4C.Checked = false;
                mnuStrokesSwitch4D.Checked = false;
                mnuStrokesSwitch9.Checked = false;
                mnuStrokesSwitch16.Checked = false;
                tbrStrokesSwitch4A.Checked = false;
                tbrStrokesSwitch4B.Checked = false;
                tbrStrokesSwitch4C.Checked = false;
                tbrStrokesSwitch4D.Checked = false;
                tbrStrokesSwitch9.Checked = false;
                tbrStrokesSwitch16.Checked = false;

                // 電子ズーム倍率のチェックマークを外す
                cmnElectronicZoom2.Checked = false;
                // These two checks are cleared whether or not zoom was enabled above.
                cmnElectronicZoom4.Checked = false;

                // 静止画保存、印刷（権限チェック）
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRINT))
                {
                    // 画像取得中かつRT416以外の場合のみ有効
                    bool canOutputImage = uiaImageArea.JudgeAcquireImage(uiaImageArea.SelectPositon) && uiaImageArea.SelectAreaInfo.iconType != RT416;
                    // Without print permission this block is skipped, and the six save and print
                    // items keep whatever enabled state they had. With permission, an acquiring
                    // ND400 pane enables all six, while an RT416 pane disables them even while
                    // acquiring.
                    mnuStillPicturePreservation.Enabled = canOutputImage;
                    tbrStillPicturePreservation.Enabled = canOutputImage;
                    cmnStillPicturePreservation.Enabled = canOutputImage;
                    mnuPrint.Enabled = canOutputImage;
                    tbrPrint.Enabled = canOutputImage;
                    cmnPrint.Enabled = canOutputImage;
                }
            }
            else
            {
                // チェックマークを外す
                //代表?停止
                mnuStrokesSwitch1.Checked = false;
                
                //複数画面
                mnuStrokesSwitch4A.Checked = false;
                // Every layout check, including the one-screen pair, is cleared first. The switch
                // at the end re-checks only the pair that matches areaMode.
                mnuStrokesSwitch4B.Checked = false;
                mnuStrokesSwitch4C.Checked = false;
                mnuStrokesSwitch4D.Checked = false;
                mnuStrokesSwitch9.Checked = false;
                mnuStrokesSwitch16.Checked = false;
                tbrStrokesSwitch1.Checked = false;
                tbrStrokesSwitch4A.Checked = false;
                tbrStrokesSwitch4B.Checked = false;
                tbrStrokesSwitch4C.Checked = false;
                tbrStrokesSwitch4D.Checked = false;
                tbrStrokesSwitch9.Checked = false;
                tbrStrokesSwitch16.Checked = false;

                // 静止画保存、印刷
                mnuStillPicturePreservation.Enabled = false;
                tbrStillPicturePreservation.Enabled = false;
                cmnStillPicturePreservation.Enabled = false;
                mnuPrint.Enabled = false;
                tbrPrint.Enabled = false;
                cmnPrint.Enabled = false;

                // 電子ズーム情報
                cmnElectronicZoom.Enabled = false;

                // 入力テキスト
                picInputText.Visible = false;
                // Input text and the speed controls are hidden unconditionally here, whatever the
                // selected pane's icon type or camera ID.
                lblInputText.Visible = false;

                // 再生速度情報
                lblSpeedAdjust.Visible = false;
                picSpeedDown.Visible = false;
                picSpeedup.Visible = false;

                // SD再生
                chkSdPlay.Enabled = false;
                // SD play is both disabled and unchecked, so moving to a multi-screen layout also
                // drops any SD play selection in the check box.
                chkSdPlay.Checked = false;

                // 表示構成による調整
                switch (areaMode)
                {
                    // OneMode never reaches this switch because the outer branch handles it. An
                    // areaMode with no case here leaves every layout item unchecked.
                    case ImageAreaUC.AreaModeType.FourAMode:
                        mnuStrokesSwitch4A.Checked = true;
                        tbrStrokesSwitch4A.Checked = true;
                        break;
                    case ImageAreaUC.AreaModeType.FourBMode:
                        mnuStrokesSwitch4B.Checked = true;
                        tbrStrokesSwitch4B.Checked = true;
                        break;
                    case ImageAreaUC.AreaModeType.FourCMode:
                        mnuStrokesSwitch4C.Checked = true;
                        tbrStrokesSwitch4C.Checked = true;
                        break;
                    case ImageAreaUC.AreaModeType.FourDMode:
                        mnuStrokesSwitch4D.Checked = true;
                        tbrStrokesSwitch4D.Checked = true;
                        break;
                    case ImageAreaUC.AreaModeType.NineMode:
                        mnuStrokesSwitch9.Checked = true;
                        tbrStrokesSwitch9.Checked = true;
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        mnuStrokesSwitch16.Checked = true;
                        tbrStrokesSwitch16.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 機器種別取得
        /// </summary>
        /// <param name="equipmentId">取得機器ID</param>
        /// <returns>機器種別</returns>
        private static int GetEquipmentType(int equipmentId)
        {
            // The equipment-info command comes from PermissionController. If its status is not
            // Success, the ID is 0, or GetEquipmentInfo returns a nonzero code, the method falls
            // through to -1. An ID of 0 is never passed to GetEquipmentInfo.
            CommandInfo command;
            PermissionController.Instance.QueryCommand(MainForm.COMMAND_TYPE_EQUIPMENTINFO, null, out command);

            // データ取得
            if (command.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo accessor;
                accessor = (IEquipmentInfo)command.Command;
                EquipmentModel equipmentModel;
                if (equipmentId != 0)
                {
                    if (accessor.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                    {
                        // 機器種別返却
                        return equipmentModel.EquipmentType;
                    }
                }
            }
            // Every failure path shares this -1, so a caller cannot tell a missing command from an
            // unknown or zero ID.
            return - 1;
        }

        /// <summary>
        /// 機器名取得
        /// </summary>
        /// <param name="equipmentId">取得機器ID</param>
        /// <returns>機器名</returns>
        private static string GetEquipmentName(int equipmentId)
        {
            // This is the same lookup as GetEquipmentType but returns EquipmentName. A failed
            // command, an ID of 0 or a nonzero result from GetEquipmentInfo all give an empty
            // string.
            CommandInfo command;
            PermissionController.Instance.QueryCommand(MainForm.COMMAND_TYPE_EQUIPMENTINFO, null, out command);

            // データ取得
            if (command.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo accessor;
                accessor = (IEquipmentInfo)command.Command;
                EquipmentModel equipmentModel;
                if (equipmentId != 0)
                {
                    if (accessor.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                    {
                        // 機器名返却
                        return equipmentModel.EquipmentName;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// カメラ名取得
        /// </summary>
        /// <param name="cameraId">取得カメラID</param>
        /// <returns>カメラ名</returns>
        private static string GetCameraName(int cameraId)
        {
            // This uses the camera-info command and GetCameraInfo with the same rules: an ID of 0,
            // a failed command or a nonzero lookup result gives an empty string.
            CommandInfo command;
            PermissionController.Instance.QueryCommand(MainForm.COMMAND_TYPE_CAMERAINFO, null, out command);

            // データ取得
            if (command.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo accessor;
                accessor = (ICameraInfo)command.Command;
                CameraModel cameraModel;
                if (cameraId != 0)
                {
                    if (accessor.GetCameraInfo(cameraId, out cameraModel) == 0)
                    {
                        // カメラ名返却
                        return cameraModel.CameraName;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// マップ情報 表示リストの作成
        /// </summary>
        private void MakeMapCameraList()
        {
            // The method adds to _mapIconCameraList the camera IDs from every map that the
            // logged-on user's camera partition allows. The list is only appended to, never
            // cleared here, so repeated calls keep earlier IDs. If the command fails or no map
            // list comes back, the list is left unchanged.
            CommandInfo command;
            PermissionController.Instance.QueryCommand("MapMonitor", null, out command);

            // データ取得
            if (command.CommandStatus == CommandStatus.Success)
            {
                IMapMonitor accessor;
                accessor = (IMapMonitor)command.Command;
                Collection<MapMonitorInfoModel> mapList = new Collection<MapMonitorInfoModel>();

                // The collection created above is replaced by this out argument, so the null check
                // below is the guard against getting no list.
                accessor.GetMapList(out mapList);

                accessor = null;

                if (mapList == null)
                {
                    return;
                }

                foreach (MapMonitorInfoModel itemMapMonitorInfo in mapList)
                {
                    foreach (MapMonitorInfoCameraModel itemMapMonitorInfoCamera in itemMapMonitorInfo.MapCameraData)
                    {
                        // A camera is added only when both partition checks pass: Contains with 0
                        // and its equipment ID, and Contains with 1 and its camera ID. The last
                        // condition skips IDs already present. For example, if camera 12 appears
                        // on two maps, the second occurrence adds nothing; if its equipment passes
                        // but camera 12 fails, it is left out.
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, itemMapMonitorInfoCamera.EquipmentId) == true &&
                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, itemMapMonitorInfoCamera.CameraId) == true &&
                            _mapIconCameraList.Contains(itemMapMonitorInfoCamera.CameraId) == false)
                        {
                            _mapIconCameraList.Add(itemMapMonitorInfoCamera.CameraId);
                        }
                    }
                }
                mapList = null;
            }
        }

        /// <summary>
		/// 録音アイコン表示処理（ライブ時）
        /// 戻り値：true・・・ライブ音声アイコン表示
        /// 　　　　false・・・ライブ音声アイコン表示以外
		/// </summary>
        /// <param name="status">機器状態情報</param>
        /// <returns>ライブ音声アイコン表示の有無</returns>
        private bool SetRecorderAudioIcon(StatusInfoData status)
        {
            // The method returns true when it has set the audio icons itself and false otherwise;
            // GetStatus hides the audio icons on false. With LivePlay 0, getTarget 2 takes the
            // camera-status path, and an audio area on ND400, HD600 or NV200 reads the per-channel
            // audio flags. With LivePlay 1, an audio area on ND200, ND400, HD600 or NV200 shows
            // the live sound icon without reading channel flags. Any other LivePlay value returns
            // false.
            if (status.LivePlay == 0)
            {
                // カメラは直接接続状態確認
                if (uiaImageArea.SelectAreaInfo.getTarget == 2)
                {
                    // カメラステータス取得Command作成パラメータ
                    QueryCommandParameter cmdParam = new QueryCommandParameter();
                    // The camera ID is placed in the parameter's EquipmentId field, because this
                    // branch asks for the camera's status, not the recorder's.
                    cmdParam.EquipmentId = uiaImageArea.SelectAreaInfo.cameraID;

                    // カメラステータス確認
                    CommandInfo command = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, cmdParam);
                    // On success, GetCameraStatus receives the command and true is returned. On
                    // failure, the icons are cleared here and the method falls through to return
                    // false, so GetStatus clears them a second time.
                    if (command.CommandStatus == CommandStatus.Success)
                    {
                        GetCameraStatus(command);
                        return true;
                    }
                    else
                    {
                        // ステータスが取得できない場合、表示をクリア
                        NonDisplayAudioIcon();
                    }

                }
                else if (uiaImageArea.AudioArea && SettingData.Instance.AudioLivePlay && 
                    (uiaImageArea.SelectAreaInfo.iconType == ND400 || uiaImageArea.SelectAreaInfo.iconType == HD600 || uiaImageArea.SelectAreaInfo.iconType == NV200))
                {
                    // カメラ音声の出力設定判断(出力する(1)/出力しない（2）)
                    if (status.AudioCameraChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1 &&
                        status.LiveAudioChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1)
                    {
                        // ライブ音声のアイコン表示
                        SetSoundIcon();
                    }
                    else
                    {
                        // 音声を出力しない場合はライブ音声アイコンを表示しない。
                        picSound.Visible = false;
                        // This is reached when either flag is not 1. cameraCH is used directly as
                        // an index into AudioCameraChannel and LiveAudioChannel, so it must be
                        // valid for both. For example, flags of 1 and 2 hide the sound and mute
                        // icons, while 1 and 1 show the live sound icon.
                        picSoundMute.Visible = false;
                    }
                    // The gray sound icon and all three mic icons are hidden in both outcomes
                    // before true is returned.
                    picSoundGray.Visible = false;
                    picMic.Visible = false;
                    picMicMute.Visible = false;
                    picMicGray.Visible = false;
                    return true;
                }
            }
            else if (status.LivePlay == 1 && uiaImageArea.AudioArea && SettingData.Instance.AudioLivePlay)
            {
                // ND200 is accepted only in this LivePlay 1 case. With LivePlay 0, an ND200 pane
                // returns false and the caller hides the audio icons.
                if (uiaImageArea.SelectAreaInfo.iconType == ND200 ||
                    uiaImageArea.SelectAreaInfo.iconType == ND400 || 
                    uiaImageArea.SelectAreaInfo.iconType == HD600 ||
                    uiaImageArea.SelectAreaInfo.iconType == NV200)
                {
                    // ライブ音声のアイコン表示
                    SetSoundIcon();
                    picSoundGray.Visible = false;
                    picMic.Visible = false;
                    picMicMute.Visible = false;
                    picMicGray.Visible = false;
                    return true;
                }
            }
            return false;
            
        }

		/// <summary>
		/// 表示設定更新処理ステータス
		/// </summary>
        private void GetStatus()
        {
            // 機器情報更新Command作成パラメータ
            QueryCommandParameter cmdParam = new QueryCommandParameter();
            // The method refreshes the status bar for the selected pane's equipment and has three
            // outcomes. A successful status command maps each StatusInfoData field to an icon. A
            // failed command resets the bar, shows a state icon from the pane's own PlayState, and
            // then queries independent camera status. An equipment ID of 0 resets the bar and
            // hides the audio icons without any query.
            cmdParam.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
            // An equipment ID of 0 goes to the final else branch, which resets the bar without
            // querying.
            if (cmdParam.EquipmentId != 0 || cmdParam.EquipmentId == null)
            {
                // 機器状態情報取得Command
                CommandInfo command;
                command = CommandManager.Instance.QueryCommand(MainForm.COMMAND_TYPE_STATUS, cmdParam);
                if (command.CommandStatus == CommandStatus.Success)
                {
                    // 機器状態情報取得Command：返却Dataの取得
                    StatusInfoData equipStatus = new StatusInfoData();
                    // 機器状態取得の呼び出し
                    IStatus accessor;
                    accessor = (IStatus)command.Command; 
                    // The StatusInfoData created above is replaced by this result. A null result
                    // is treated as status unavailable and handled by the inner else branch.
                    equipStatus = accessor.AcquisitionRecorderInfo();

                    // This stays false during SD play because SetRecorderAudioIcon runs only when
                    // SDPlayMode is 0. As a result, every SD-play refresh hides the audio icons
                    // below.
                    bool acquireAudioIcon = false;
                    if (equipStatus != null)
                    {
                        // 機器状態情報を取得 
                        if (equipStatus.SDPlayMode == 0)
                        {
                            // 録音アイコン表示処理（ライブ时）
                            acquireAudioIcon = SetRecorderAudioIcon(equipStatus);
                            // 再生アイコン取得
                            // 通常再生アイコン
                            switch (equipStatus.PlayMode)
                            {
                                // Play modes 0 to 5 each have an icon. Any other value falls back
                                // to the live icon, as 0 does.
                                case 0:
                                    picState.Image = img3StaLive;
                                    break;
                                case 1:
                                    picState.Image = img3StaPlay;
                                    break;
                                case 2:
                                    picState.Image = img3StaPlay2;
                                    break;
                                case 3:
                                    picState.Image = img3StaFf;
                                    break;
                                case 4:
                                    picState.Image = img3StaFf2;
                                    break;
                                case 5:
                                    picState.Image = img3StaPause;
                                    break;
                                default:
                                    picState.Image = img3StaLive;
                                    break;
                            }
                        }
                        else
                        {
                            // SD再生ならSD用のアイコンを利用
                            switch (equipStatus.PlayMode)
                            {
                                // The numbering matches the normal switch, but 1 to 5 use the SD
                                // icon set. Both 0 and unknown values still show the normal live
                                // icon.
                                case 0:
                                    picState.Image = img3StaLive;
                                    break;
                                case 1:
                                    picState.Image = imgsdPlay;
                                    break;
                                case 2:
                                    picState.Image = imgsdPlay2;
                                    break;
                                case 3:
                                    picState.Image = imgsdFf;
                                    break;
                                case 4:
                                    picState.Image = imgsdFf2;
                                    break;
                                case 5:
                                    picState.Image = imgsdPause;
                                    break;
                                default:
                                    picState.Image = img3StaLive;
                                    break;
                            }
                        }

                        // 再生速度アイコン取得
                        switch (equipStatus.PlaySpeed)
                        {
                            // Speeds 0 to 7 map one to one onto step icons, and any out-of-range
                            // speed shows the step 0 icon.
                            case 0:
                                picStep.Image = img3StaStep0;
                                break;
                            case 1:
                                picStep.Image = img3StaStep1;
                                break;
                            case 2:
                                picStep.Image = img3StaStep2;
                                break;
                            case 3:
                                picStep.Image = img3StaStep3;
                                break;
                            case 4:
                                picStep.Image = img3StaStep4;
                                break;
                            case 5:
                                picStep.Image = img3StaStep5;
                                break;
                            case 6:
                                picStep.Image = img3StaStep6;
                                break;
                            case 7:
                                picStep.Image = img3StaStep7;
                                break;
                            default:
                                picStep.Image = img3StaStep0;
                                break;
                        }

                        // コピー中アイコン取得
                        switch (equipStatus.Copy)
                        {
                            // Only 1 turns the copy icon on; 0 and any other value show it off.
                            case 0:
                                picCopy.Image = img3StaCopyOff;
                                break;
                            case 1:
                                picCopy.Image = img3StaCopy;
                                break;
                            default:
                                picCopy.Image = img3StaCopyOff;
                                break;
                        }

                        // 消去中アイコン取得
                        switch (equipStatus.Delete)
                        {
                            // As with copy, only 1 shows the delete-in-progress icon; everything
                            // else shows it off.
                            case 0:
                                picDelete.Image = img3StaDeleOff;
                                break;
                            case 1:
                                picDelete.Image = img3StaDele;
                                break;
                            default:
                                picDelete.Image = img3StaDeleOff;
                                break;
                        }

                        // 録画中アイコン取得
                        if (uiaImageArea.SelectAreaInfo.cameraCH != 0)
                        {
                            // cameraCH indexes RecordChannel directly and must be in range. Only 0
                            // shows recording off; 1 to 4 and any other value all show
                            // img3StaRec01. For example, RecordChannel[2] = 3 shows the recording
                            // icon.
                            switch (equipStatus.RecordChannel[uiaImageArea.SelectAreaInfo.cameraCH])
                            {
                                case 0:
                                    picRec.Image = img3StaRecOff;
                                    break;
                                case 1:
                                    picRec.Image = img3StaRec01;
                                    break;
                                case 2:
                                    picRec.Image = img3StaRec01;
                                    break;
                                case 3:
                                    picRec.Image = img3StaRec01;
                                    break;
                                case 4:
                                    picRec.Image = img3StaRec01;
                                    break;
                                default:
                                    picRec.Image = img3StaRec01;
                                    break;
                            }
                        }
                        else
                        {
                            // A channel of 0 never indexes RecordChannel. It shows recording off
                            // and writes a diagnostic line to the console.
                            picRec.Image = img3StaRecOff;

                            // カメラCHが0の場合は異常
                            Console.WriteLine("カメラDHが0ですよ。（異常）");
                        }

                        // アラームアイコン取得
                        switch (equipStatus.Alarm)
                        {
                            // Alarm 0 shows imgALMg, and 1, 2 or any other value shows imgALM.
                            case 0:
                                picAlarm.Image = imgALMg;
                                break;
                            case 1:
                                picAlarm.Image = imgALM;
                                break;
                            case 2:
                                picAlarm.Image = imgALM;
                                break;
                            default:
                                picAlarm.Image = imgALM;
                                break;
                        }
                        
                        // エラーアイコン取得
                        switch (equipStatus.Err)
                        {
                            // Err 1 shows imgERR, while 0 and any other value show imgERRg.
                            // Unknown values fall the opposite way from the alarm switch.
                            case 0:
                                picError.Image = imgERRg;
                                break;
                            case 1:
                                picError.Image = imgERR;
                                break;
                            default:
                                picError.Image = imgERRg;
                                break;
                        }

                        // 非常時録画状態取得
                        _isEmergencyRecording = (equipStatus.EmergencyRecord == 1);

                        // SDバックアップアイコン取得
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                        {
                            // The SD backup icon needs both manual-recording permission and
                            // SDRecordButton 1; otherwise it is hidden. ImageData 0 selects the
                            // blue icon and clears _hasSdData, and any nonzero value selects red
                            // and sets it. While the icon is hidden, _hasSdData keeps its previous
                            // value.
                            if (equipStatus.SDRecordButton == 1)
                            {
                                if (equipStatus.ImageData == 0)
                                {
                                    picSdBackup.Image = imgSDblue;
                                    _hasSdData = false;
                                }
                                else
                                {
                                    picSdBackup.Image = imgSDred;
                                    _hasSdData = true;
                                }
                                picSdBackup.Visible = true;
                            }
                            else
                            {
                                picSdBackup.Visible = false;
                            }
                        }
                        else
                        {
                            picSdBackup.Visible = false;
                        }

                        if (equipStatus.LivePlay == 1)
                        {
                            // Download is enabled only for live play in one-screen mode, with the
                            // control panel item checked, _flgDownloadForm false and a non-RT416
                            // pane. Nothing in this method disables it, so it keeps its state when
                            // these conditions fail.
                            if (uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.OneMode && !(_flgDownloadForm) && mnuControlPanel.Checked && uiaImageArea.SelectAreaInfo.iconType != RT416)
                            {
                                cmnDownload.Enabled = true;
                            }
                        }

                        // ステータス変更
                        DisplayPartialStatusBar(true);
                        // The audio icons are hidden whenever SetRecorderAudioIcon did not report
                        // handling them, including every refresh during SD play.
                        if (acquireAudioIcon == false)
                        {
                            NonDisplayAudioIcon();
                        }
                    }
                    else
                    {
                        // 機器状態が取得できない場合はステータスを初期化
                        InitializeStatusBar();
                        // A null status still passes true to DisplayPartialStatusBar, unlike a
                        // failed command below, which passes false.
                        DisplayPartialStatusBar(true);
                        NonDisplayAudioIcon();
                    }
                    equipStatus = null;
                    accessor = null;
                }
                else
                {
                    InitializeStatusBar();
                    DisplayPartialStatusBar(false);
                    // With no recorder status, the state icon follows the pane's own PlayState:
                    // Stop shows the live icon, and any other state shows the play icon.
                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Stop)
                    {
                        picState.Image = img3StaLive;
                    }
                    else
                    {
                        picState.Image = img3StaPlay;
                    }
                    QueryCommandGetIndependentCameraStatus(); 
                }
            }
            else
            {
                // This is the equipment ID 0 case: no status is queried, the bar is reset, and the
                // audio icons are hidden.
                InitializeStatusBar();
                DisplayPartialStatusBar(true);
                NonDisplayAudioIcon();
            }
            
        }

		/// <summary>
		/// HDDタブ部分表示処理
		/// </summary>
		private void DisplayPartialHddPanel()
		{
			// 権限チェック
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
			{
				// Nothing changes without play permission. When the selected pane has
				// equipmentType 0 or cameraID 0, the HDD-side controls are shown and the jump
				// buttons enabled; otherwise the camera side is brought forward and both jump
				// buttons are disabled. Control permission decides whether only tab images change
				// or whole panels are shown and hidden.
				if (uiaImageArea.SelectAreaInfo.equipmentType == 0 || uiaImageArea.SelectAreaInfo.cameraID == 0)
				{
					// 全てのボタンの表示
					if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
					{
						// HDD機能表示中?
						if (pnlCamOperation.Enabled)
						{
							// With control permission only the tab images change: an enabled
							// camera panel keeps the camera tab lit, otherwise the HDD tab is lit.
							picCamTab.Image = imgTab01CamOn;
							picHddTab.Image = imgTab02HddOff;
						}
						else
						{
							picCamTab.Image = imgTab01CamOff;
							picHddTab.Image = imgTab02HddOn;
						}
					}
					else
					{
						// Without control permission, the HDD panels and both tabs are made
						// visible directly, and the HDD operation panel is enabled.
						pnlHddControl.Visible = true;
						pnlHddOperation.Visible = true;
						pnlHddOperation.Enabled = true;
						picHddTab.Visible = true;
						picCamTab.Visible = true;
					}

					picGoToDate.Enabled = true;
					lblGoToDate.Enabled = true;
					
					// SD再生中は無効にする
					if (chkSdPlay.Checked == false)
					{
						// Go-to-last is enabled here only while SD play is unchecked. During SD
						// play it keeps its current state rather than being disabled.
						picGoToLast.Enabled = true;
						lblGoToLast.Enabled = true;
					}

					// 権限チェック
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
					{
						// NVの場合は非表示にする
						if (uiaImageArea.SelectAreaInfo.iconType == NV200)
						{
							// The recording controls change only with manual-recording permission;
							// without it they keep their current visibility. NV200 hides all four,
							// and any other icon type shows them.
							lblRecording.Visible = false;
							picRecordingStart.Visible = false;
							picRecordingStop.Visible = false;
							picRecording.Visible = false;
						}
						else
						{
							lblRecording.Visible = true;
							picRecordingStart.Visible = true;
							picRecordingStop.Visible = true;
							picRecording.Visible = true;
						}	
					}
				}
				else
				{
					// 全てのボタンの非表示
					// １画面かつ機器の場合
					if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
					{
						// With control permission, the HDD operation panel is hidden and disabled,
						// and the camera panel fills the area and is enabled, so the camera tab
						// stays lit.
						pnlHddOperation.Visible = false;
						picHddTab.Image = imgTab02NoneOff;
						pnlCamOperation.Visible = true;
						pnlCamOperation.Dock = DockStyle.Fill;
						picCamTab.Image = imgTab01CamOn;
						// カメラタブ操作可能な時のみプリセットタブにフォーカスが移る。
						cboPreset.TabStop = true;
						cboAuto.TabStop = true;
						cboAux.TabStop = true;
						// Of the four tab-stop changes, only the jump-interval box leaves the tab
						// order, while the preset, auto and aux boxes join it.
						cboJumpInterval.TabStop = false;

						// 起動時２台構成でタブが無効
						pnlCamOperation.Enabled = true;
						pnlHddOperation.Enabled = false;
					}
					else
					{
						// Without control permission, the HDD panels and both tabs are hidden, and
						// the camera panel is left as it is.
						pnlHddControl.Visible = false;
						pnlHddOperation.Visible = false;
						pnlHddOperation.Enabled = false;
						picHddTab.Visible = false;
						picCamTab.Visible = false;
					}

					// Both jump targets are disabled in this branch regardless of control
					// permission or SD play.
					picGoToDate.Enabled = false;
					lblGoToDate.Enabled = false;
					picGoToLast.Enabled = false;
					lblGoToLast.Enabled = false;
				}
			}
		}
		#endregion
	}
}

/*
 * Forwards playback, recording, on-screen text and camera lens requests from the video display
 * control to command objects that belong to each piece of equipment. Each method looks up a
 * command by equipment id and acts only when the lookup reports CommandStatus.Success. It then
 * casts the command to IPlay, IText, IRecord, ICameraZoom, ICameraFocus or ICameraAutoPan and
 * calls it; a failed lookup is skipped without error. Playback and recording loop over the groups
 * from GetVideoCtrList, while speed, zoom, focus and auto-pan address one display area through
 * _area. The shared _playState is written by both go-to methods and read by the jump dispatcher
 * and by GetSelectAreaCameraText, so jumps and text reads depend on the state an earlier writer
 * left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Video表示エリアのコントロールクラス
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Display count handed unchanged to IPlay.GoToDate, GoToLast and StartPlay; no method here
        /// writes it.
        /// </summary>
        private int _imageCount;
        /// <summary>
        /// Per-area state indexed by areaNo, whose imageInfo supplies cameraID, equipmentID and
        /// cameraCH. A cameraID of 0 marks an area with no camera, and the area methods then do
        /// nothing. An areaNo outside the array throws IndexOutOfRangeException before that check
        /// runs.
        /// </summary>
        private AreaInfo[] _area;



        /// <summary>
        /// 検索結果行選択イベント
        /// 指定された開始時刻を再生する(検索結果表示エリア用)
        /// </summary>
        /// <param name="gotoTime">指定日時</param>
        public void GoToPlayForSearch(AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "GoToPlayForSearch() Start");

            // Any status other than NotPlay counts as SD playback. The state is set before the
            // loop and stays set even when no equipment accepts the command, so later jumps take
            // their SdSearchStatus from it.
            if (sdSearchStatus == SdSearchStatus.NotPlay)
            {
                _playState = PlayStateType.Play;                       // 通常再生
            }
            else
            {
                _playState = PlayStateType.PlaySD;    
            }

            //表示されている機器のIPlayに対し、GotDateメソッドを実行
            List<VideoCtrs> list = this.GetVideoCtrList();
            // One IPlay lookup per displayed group; groups whose lookup fails are passed over, and
            // an empty list leaves only the state change. Unlike GoToPlay, nothing is stopped
            // before seeking.
            foreach (VideoCtrs vctrs in list)
            {
                QueryCommandParameter queryParameter = new QueryCommandParameter();
                queryParameter.EquipmentId = vctrs.EquipmentId;

                // Playback lookups go through CommandManager with a parameter carrying the
                // EquipmentId, while the lens, text and recording methods below use
                // EquipmentManager with a null parameter.
                CommandInfo cmdinfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryParameter);
                
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdinfo.Command;

                    // gotoTime goes to every group unchanged, whereas GoToPlay first rebuilds it
                    // for the target equipment with EquipmentManager.ToAsDateTime.
                    play.GoToDate(vctrs.iVideoActiveX.ToArray(), gotoTime, sdSearchStatus, this._imageCount);
                    play = null;
                }
                queryParameter = null;
                cmdinfo        = null;
            }
            list.Clear();
            list = null;

            APLog.Print(ClassName, APLog.LogLevel.Trace, "GoToPlayForSearch() End");
        }


        /// <summary>
        /// TimeLine上にて日時指定表示したい時 
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <param name="gotoTime"></param>
        public void GoToPlay(IVideoActiveX[] iVideoActiveX, AsDateTime gotoTime, SdSearchStatus sdSearchStatus)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "GoToPlay() Start");

            // This test sees the state from before this call, because _playState is overwritten
            // just below; a previous PlaySD state does not trigger the stop.
            if (_playState == PlayStateType.Play)
            {
                // 停止しておかないとPlay.GoToDate()内の処理でエラーが起こる
                this.StopAllImage(NetworkErrorStatus.Executed);
            }

            if (sdSearchStatus == SdSearchStatus.NotPlay)
            {
                _playState = PlayStateType.Play;                       // 通常再生
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            // Only the first control's EquipmentId picks the IPlay command, and the whole array
            // goes to that one command. The array must therefore be non-empty, since an empty one
            // throws IndexOutOfRangeException, and its controls are all handled as one equipment's
            // set.
            QueryCommandParameter queryParameter = new QueryCommandParameter();
            queryParameter.EquipmentId = iVideoActiveX[0].EquipmentId;

            CommandInfo cmdinfoL = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryParameter);

            // If this lookup fails, playback may already be stopped and _playState already
            // changed, yet no seek takes place.
            if (cmdinfoL.CommandStatus == CommandStatus.Success)
            {
                IPlay play = (IPlay)cmdinfoL.Command;

                // The target time is rebuilt from gotoTime.LocalTime through
                // EquipmentManager.ToAsDateTime, keyed by the first control's equipment. It is
                // then passed with the SD status and _imageCount.
                play.GoToDate(iVideoActiveX, EquipmentManager.ToAsDateTime(iVideoActiveX[0].EquipmentId, gotoTime.LocalTime), sdSearchStatus, this._imageCount);
            }
            APLog.Print(ClassName, APLog.LogLevel.Trace, "GoToPlay() End");
        }



        /// <summary>
        /// 再生系のリモコンボタン押下処理の実体メソッド。
        /// 再生状態により、表示されている機器毎に個別のPlayCommand実行メソッドを呼出す。
        /// </summary>
        /// <param name="playCommand"></param>
        private void ExecutivePlayCommandJump(
                                                PlayCommand playCommand,
                                                TimeSpan interval)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "ExecutivePlayCommandJump() Start");

            //表示されている機器のIPlayに対し、playCommandに相当するメソッドを実行
            List<VideoCtrs> list = this.GetVideoCtrList();
            foreach (VideoCtrs vctrs in list)
            {
                QueryCommandParameter queryParameter = new QueryCommandParameter();
                queryParameter.EquipmentId = vctrs.EquipmentId;
                // Same lookup pattern as GoToPlayForSearch: one IPlay per displayed group, with
                // failed lookups skipped.
                CommandInfo cmdinfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryParameter);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdinfo.Command;
                    // The current play state decides the SD flag: Play sends
                    // SdSearchStatus.NotPlay and PlaySD sends SdSearchStatus.Play, and any other
                    // state has no case, so nothing is sent. For example, after GoToPlayForSearch
                    // with a status other than NotPlay, _playState is PlaySD, and a Jump request
                    // reaches IPlay.Jump with SdSearchStatus.Play.
                    switch (_playState)
                    {
                        case PlayStateType.Play:
                            // Only Jump and BackJump are acted on; any other PlayCommand falls
                            // through both branches without a call. The interval reaches IPlay
                            // unchanged.
                            if (PlayCommand.Jump.Equals(playCommand))
                            {
                                play.Jump(vctrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.NotPlay);
                            }
                            else if (PlayCommand.BackJump.Equals(playCommand))
                            {
                                play.BackJump(vctrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.NotPlay);
                            }
                            break;

                        case PlayStateType.PlaySD:
                            if (PlayCommand.Jump.Equals(playCommand))
                            {
                                play.Jump(vctrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.Play);
                            }
                            else if (PlayCommand.BackJump.Equals(playCommand))
                            {
                                play.BackJump(vctrs.iVideoActiveX.ToArray(), interval, SdSearchStatus.Play);
                            }

                            break;
                    }
                    play = null;
                }
                queryParameter = null;
                cmdinfo = null;
            }
            list.Clear();
            list = null;

            APLog.Print(ClassName, APLog.LogLevel.Trace, "ExecutivePlayCommandJump() End");
        }

        /// <summary>
        /// 再生系のリモコンボタン押下処理の実体メソッド。
        /// 再生状態により、表示されている機器毎に個別のPlayCommand実行メソッドを呼出す。
        /// </summary>
        /// <param name="playCommand"></param>
        private void ExecutivePlayCommand(PlayCommand playCommand)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "ExecutivePlayCommand() Start");

            //表示されている機器のIPlayに対し、playCommandに相当するメソッドを実行
            List<VideoCtrs> list = this.GetVideoCtrList();
            foreach (VideoCtrs vctrs in list)
            {
                QueryCommandParameter queryParameter = new QueryCommandParameter();
                queryParameter.EquipmentId = vctrs.EquipmentId;
                // Same per-group lookup as the jump dispatcher, but the state is not consulted;
                // the command alone picks the call.
                CommandInfo cmdinfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryParameter);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdinfo.Command;

                    // Each PlayCommand maps to the IPlay method of the same name, whatever
                    // _playState holds. Jump and BackJump have no case here, so they do nothing
                    // through this method; ExecutivePlayCommandJump handles them together with an
                    // interval.
                    switch (playCommand)
                    {
                        case PlayCommand.BackFastPlay:
                            play.BackFastPlay(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.BackFramePlay:
                            play.BackFramePlay(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.BackPlay:
                            play.BackPlay(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.BackSkip:
                            play.BackSkip(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.FastPlay:
                            play.FastPlay(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.FramePlay:
                            play.FramePlay(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.GoToLast:
                            // GoToLast and StartPlay are the only calls in this switch that also
                            // receive _imageCount.
                            play.GoToLast(vctrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;
                        case PlayCommand.Pause:
                            play.Pause(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.Skip:
                            play.Skip(vctrs.iVideoActiveX.ToArray());
                            break;
                        case PlayCommand.StartPlay:
                            play.StartPlay(vctrs.iVideoActiveX.ToArray(), this._imageCount);
                            break;
                        case PlayCommand.StopPlay:
                            // StopPlay receives NetworkErrorStatus.Executed, the same value
                            // GoToPlay passes to StopAllImage.
                            play.StopPlay(vctrs.iVideoActiveX.ToArray(), NetworkErrorStatus.Executed);
                            break;
                    }
                    play = null;
                }
                queryParameter = null;
                cmdinfo = null;
            }
            list.Clear();
            list = null;

            APLog.Print(ClassName, APLog.LogLevel.Trace, "ExecutivePlayCommand() End");
        }

        /// <summary>
        /// 最高速に変更する
        /// </summary>
        /// <param name="areaNo"></param>
        public void SpeedupUpdateInterval(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "SpeedupUpdateInterval() Start area=" + areaNo.ToString());
            // Areas with cameraID 0 are skipped, but the lookup itself is keyed by the area's
            // equipmentID, not by cameraID.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdinfo.Command;
                    // StepUp takes no area, channel or video control, so areaNo only chooses which
                    // equipment's play command is stepped.
                    play.StepUp();
                }
            }
            APLog.Print(ClassName, APLog.LogLevel.Trace, "SpeedupUpdateInterval() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 最遅に変更する
        /// </summary>
        /// <param name="areaNo"></param>
        public void SpeedDownUpdateInterval(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "SpeedDownUpdateInterval() Start area=" + areaNo.ToString());
            // Counterpart of SpeedupUpdateInterval with the same cameraID gate and equipmentID
            // lookup, calling StepDown instead.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_PLAY, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IPlay play = (IPlay)cmdinfo.Command;
                    play.StepDown();
                }
            }

            APLog.Print(ClassName, APLog.LogLevel.Trace, "SpeedDownUpdateInterval() End area=" + areaNo.ToString());

        }


        /// <summary>
        /// 選択された画像の機種固有の文字の取得
        /// </summary>
        /// <param name="inputText"></param>
        /// <returns></returns>
        public TextRet GetSelectAreaCameraText(out string inputText)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "GetSelectAreaCameraText()");
            // NoEquipment with an empty inputText is the result whenever no call reaches IText.
            // That happens when the state is neither Play nor PlaySD, when no control sits at
            // _selectPositon, when its equipment id is 0, or when the text lookup fails.
            TextRet ret = TextRet.NoEquipment;
            inputText = "";
            if ((this._playState == PlayStateType.Play) || (this._playState == PlayStateType.PlaySD))
            {
                IVideoActiveX videoActiveX = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
                if ((videoActiveX != null) && (videoActiveX.EquipmentId != 0))
                {
                    CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(videoActiveX.EquipmentId, COMMANDNAME_TEXT, null);
                    if (cmdinfo.CommandStatus == CommandStatus.Success)
                    {
                        IText text = (IText)cmdinfo.Command;
                        // Both the return value and inputText come from IText.GetText for the
                        // selected control.
                        return text.GetText(videoActiveX, out inputText);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 選択された画像に機種固有の文字を設定する
        /// </summary>
        /// <param name="inputText"></param>
        public void SetSelectAreaCameraText(string inputText)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "SetSelectAreaCameraText()");
            // Unlike GetSelectAreaCameraText there is no play-state check, so text is written in
            // any state once the selected area holds a control with a non-zero equipment id.
            IVideoActiveX videoActiveX = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            if ((videoActiveX != null) && (videoActiveX.EquipmentId != 0))
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(videoActiveX.EquipmentId, COMMANDNAME_TEXT, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    IText text = (IText)cmdinfo.Command;
                        text.SetText(videoActiveX, inputText);
                }
            }
        }


        /// <summary>
        /// 画像録画開始
        /// </summary>
        public void RecordingStart()
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "RecordingStart()");
            List<VideoCtrs> list = this.GetVideoCtrList();
            foreach (VideoCtrs vctrs in list)
            {
                // Groups with equipment id 0 are skipped before any lookup, a check the playback
                // loops above do not make. Each remaining group gets its own IRecord.RecordStart
                // call, and failed lookups are passed over.
                if (vctrs.EquipmentId != 0)
                {
                    CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(vctrs.EquipmentId, COMMANDNAME_RECORD, null);
                    if (cmdinfo.CommandStatus == CommandStatus.Success)
                    {
                        IRecord record = (IRecord)cmdinfo.Command;
                        record.RecordStart();
                        record = null;
                    }
                    cmdinfo = null;
                }
            }
            list.Clear();
            list = null;
        }

        /// <summary>
        /// 画像録画中止
        /// </summary>
        public void RecordingStop()
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "RecordingStop()");
            List<VideoCtrs> list = this.GetVideoCtrList();
            foreach (VideoCtrs vctrs in list)
            {
                // Mirrors RecordingStart with the same id filter and lookup, calling RecordStop
                // instead.
                if (vctrs.EquipmentId != 0)
                {
                    CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(vctrs.EquipmentId, COMMANDNAME_RECORD, null);
                    if (cmdinfo.CommandStatus == CommandStatus.Success)
                    {
                        IRecord record = (IRecord)cmdinfo.Command;
                        record.RecordStop();
                        record = null;
                    }
                    cmdinfo = null;
                }
            }
            list.Clear();
            list = null;
        }

        /// <summary>
        /// カメラZOOMマイナス処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomMinus(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraZoomMinus() area=" + areaNo.ToString());
            // The cameraID gate matches the other area methods. The zoom command is looked up by
            // the area's equipmentID, and Wide receives the area's camera channel plus the video
            // control at the same area index.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraZoom cameraZoom = (ICameraZoom)cmdinfo.Command;
                    cameraZoom.Wide(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラZOOMプラス処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomPlus(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraZoomPlus() area=" + areaNo.ToString());
            // Same gate and lookup as OperatesCameraZoomMinus; only the called method differs,
            // Tele instead of Wide.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraZoom cameraZoom = (ICameraZoom)cmdinfo.Command;
                    cameraZoom.Tele(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラZOOM停止処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraZoomEnd() area=" + areaNo.ToString());
            // End goes through the same zoom command, channel and control that Wide and Tele use.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraZoom cameraZoom = (ICameraZoom)cmdinfo.Command;
                    cameraZoom.End(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラZOOM初期化処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraZoomReset(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraZoomReset() area=" + areaNo.ToString());
            // Reset uses the same zoom lookup and arguments as the other zoom methods.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraZoom cameraZoom = (ICameraZoom)cmdinfo.Command;
                    cameraZoom.Reset(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラFocus自動処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraFocusAuto() area=" + areaNo.ToString());
            // Focus methods follow the zoom pattern but look up COMMANDNAME_CAMERAFOCUS and cast
            // to ICameraFocus; Auto receives the area's channel and control.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraFocus cameraFocus = (ICameraFocus)cmdinfo.Command;
                    cameraFocus.Auto(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラFocus近接処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraFocusNear() area=" + areaNo.ToString());
            // Same focus lookup as OperatesCameraFocusAuto, calling Near.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraFocus cameraFocus = (ICameraFocus)cmdinfo.Command;
                    cameraFocus.Near(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラFocus無限処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraFocusFar() area=" + areaNo.ToString());
            // Same focus lookup, calling Far.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraFocus cameraFocus = (ICameraFocus)cmdinfo.Command;
                    cameraFocus.Far(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        /// <summary>
        /// カメラFocus停止処理
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraFocusEnd(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraFocusEnd() area=" + areaNo.ToString());
            // End goes through the same focus command, channel and control as Near and Far.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraFocus cameraFocus = (ICameraFocus)cmdinfo.Command;
                    cameraFocus.End(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #region カメラオートパン

        public void OperatesCameraAutoStart(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraAutoStart() area=" + areaNo.ToString());
            // Each auto-pan method looks up COMMANDNAME_CAMERAAUTOPAN by the area's equipmentID
            // and differs only in which ICameraAutoPan method it calls, passing the area's channel
            // and control.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraAutoPan cameraAutoPan = (ICameraAutoPan)cmdinfo.Command;
                    cameraAutoPan.AutoPan(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        public void OperatesCameraAutoAutoTrack(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraAutoAutoTrack() area=" + areaNo.ToString());
            // Same gate and lookup as OperatesCameraAutoStart, calling AutoTrack.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraAutoPan cameraAutoPan = (ICameraAutoPan)cmdinfo.Command;
                    cameraAutoPan.AutoTrack(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        public void OperatesCameraAutoPresetSequence(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraAutoPresetSequence() area=" + areaNo.ToString());
            // Same gate and lookup, calling PresetSequence.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraAutoPan cameraAutoPan = (ICameraAutoPan)cmdinfo.Command;
                    cameraAutoPan.PresetSequence(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        public void OperatesCameraAutoSort(int areaNo)
        {
            APLog.Print(ClassName, APLog.LogLevel.Trace, "OperatesCameraAutoSort() area=" + areaNo.ToString());
            // Same gate and lookup, calling AutoSort.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo cmdinfo = EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == CommandStatus.Success)
                {
                    ICameraAutoPan cameraAutoPan = (ICameraAutoPan)cmdinfo.Command;
                    cameraAutoPan.AutoSort(this._area[areaNo].imageInfo.cameraCH, this.GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }

        #endregion
    }
}

/*
 * Runs the audio and stop/teardown operations for the image areas of this user control, and finds
 * the controls that belong to each area. An area is a panel named CTRNAME_PANEL whose Tag holds
 * the area number. The panel contains a video control named CTRNAME_VIDEO and an information bar
 * named CTRNAME_INFO, and every lookup walks this.Controls matching on these names and tags. The
 * audio methods act on the area in _selectPositon: they get a command from CommandManager by name
 * and equipment or camera ID, then hand it the video control. The delete and init methods first
 * stop video, then detach the Area_* handlers and reset and dispose child controls, so stopping
 * has to come before disposal.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Commands;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using EquipmentModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;

    /// <summary>
    /// イメージ表示エリアUserControl
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region アクセス名

        #endregion

        #region メンバ

        #endregion

        #region 音声操作

        #region +StartReceive() 受信開始
        /// <summary>
        /// [概要]
        /// 受信開始。
        /// </summary>
        public void StartReceive()
        {
            // Trace log only. All the audio work below depends on the selected area and is skipped
            // entirely when that area has no video control.
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StartReceive()");

            // Finds the video control for the currently selected area by matching the panel Tag.
            // The result is null when no panel carries that number or the panel has no control
            // named CTRNAME_VIDEO.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

            // Without a video control there is nothing to address, so no command is queried and
            // _mute keeps its previous value.
            if (video != null)
            {
                // コマンドパラメータの取得
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();

                // _area is indexed by the same number the panel Tag carries, so the two must agree
                // for the selected area. A getTarget of 1 makes the command lookup use the
                // equipment ID, and any other value uses the camera ID. For example, with
                // EquipmentId 12 and CameraId 3, getTarget 1 queries with 12 and getTarget 0
                // queries with 3.
                if (this._area[this._selectPositon].imageInfo.getTarget
                    == 1)
                {
                    queryCommandParameter.EquipmentId = video.EquipmentId;
                }
                else
                {
                    queryCommandParameter.EquipmentId = video.CameraId;
                }

                // コマンドの取得
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, queryCommandParameter);

                // ミュート状態を解除する
                video.MuteLevel = 0;

                // 音声ミュート状態を記録
                this._mute = 0;

                // コマンドの状態が「正常」であれば実行
                if (cmdInfo.CommandStatus == CommandStatus.Normal)
                {
                    // MuteLevel and _mute were already set to 0 above, before the status check. So
                    // the control is unmuted and the field updated even when the command is not
                    // Normal and StartReceive never reaches the audio command. The cast expects
                    // the command registered under COMMANDNAME_AUDIO to implement IAudio.
                    IAudio iAudio = (IAudio)cmdInfo.Command;
                    iAudio.StartReceive(video);
                }
                else
                {
                    // Nothing
                }
            }
            else
            {
                // Nothing
            }
        }
        #endregion

        #region +StopReceive() 受信停止
        /// <summary>
        /// [概要]
        /// 受信停止。
        /// </summary>
        public void StopReceive()
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopReceive()");

            // Same selected-area lookup as StartReceive. This method mirrors it with the mute
            // values reversed.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

            if (video != null)
            {
                // コマンドパラメータの取得
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();

                // Same ID choice as in StartReceive: getTarget 1 selects the equipment ID, and
                // anything else selects the camera ID.
                if (this._area[this._selectPositon].imageInfo.getTarget
                    == 1)
                {
                    queryCommandParameter.EquipmentId = video.EquipmentId;
                }
                else
                {
                    queryCommandParameter.EquipmentId = video.CameraId;
                }

                // コマンドの取得
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, queryCommandParameter);

                // ミュート状態に設定する
                video.MuteLevel = 1;

                // 音声ミュート状態を記録
                this._mute = 1;

                // コマンドの状態が「正常」であれば実行
                if (cmdInfo.CommandStatus == CommandStatus.Normal)
                {
                    // MuteLevel 1 and _mute 1 are applied before this check whatever the command
                    // status is. When the status is not Normal, the control is muted locally even
                    // though the audio command never receives StopReceive.
                    IAudio iAudio = (IAudio)cmdInfo.Command;
                    iAudio.StopReceive(video);
                }
                else
                {
                    // Nothing
                }
            }
            else
            {
                // Nothing
            }
        }
        #endregion

        #region +StartSend() 送信開始
        /// <summary>
        /// [概要]
        /// 送信開始。
        /// </summary>
        public void StartSend()
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StartSend()");

            // Sending changes neither MuteLevel nor _mute; the only effect is the audio command's
            // StartSend, and only when that command's status is Normal.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

            if (video != null)
            {
                // コマンドパラメータの取得
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                
                // getTarget 1 routes the query by the video control's equipment ID; any other
                // value routes it by the camera ID.
                if (this._area[this._selectPositon].imageInfo.getTarget == 1) {
                    queryCommandParameter.EquipmentId = video.EquipmentId;
                } else {
                    queryCommandParameter.EquipmentId = video.CameraId;
                }
                // コマンドの取得
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, queryCommandParameter);
                
                // コマンドの状態が「正常」であれば実行
                if (cmdInfo.CommandStatus == CommandStatus.Normal) {
                    // Unlike the receive methods, no local state is touched here, so a command
                    // that is not Normal leaves everything exactly as it was.
                    IAudio iAudio = (IAudio)cmdInfo.Command;
                    iAudio.StartSend(video);
                } else {
                    // Nothing
                }
            } else {
                // Nothing
            }
        }
        #endregion

        #region +StopSend() 送信停止
        /// <summary>
        /// [概要]
        /// 送信停止。
        /// </summary>
        public void StopSend()
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopSend()");

            // Same lookup as StartSend; a missing video control for the selected area makes the
            // call a no-op apart from the trace log.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

            if (video != null)
            {
                // コマンドパラメータの取得
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                
                // The same equipment-or-camera choice as the other audio methods; the two values
                // are taken from the video control, not from _area.
                if (this._area[this._selectPositon].imageInfo.getTarget == 1) {
                    queryCommandParameter.EquipmentId = video.EquipmentId;
                } else {
                    queryCommandParameter.EquipmentId = video.CameraId;
                }

                // コマンドの取得
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, queryCommandParameter);
                
                // コマンドの状態が「正常」であれば実行
                if (cmdInfo.CommandStatus == CommandStatus.Normal) {
                    // Counterpart of StartSend; it likewise records no local state, so stopping a
                    // send never alters the mute or volume fields.
                    IAudio iAudio = (IAudio)cmdInfo.Command;
                    iAudio.StopSend(video);
                } else {
                    // Nothing
                }
            } else {
                // Nothing
            }
        }
        #endregion

        #region +AdjustedVolume(int volume) ボリューム調整
        /// <summary>
        /// [概要]
        /// ボリューム調整。
        /// </summary>
        /// <param name="volume">設定値</param>
        public void AdjustedVolume(int volume)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "AdjustedVolume()");

            // The volume applies only to the selected area's video control; with no control there,
            // neither VolumeLevel nor _volume changes.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);

            if (video != null)
            {
                // コマンドパラメータの取得
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                
                // The command is looked up with the equipment ID when getTarget is 1 and with the
                // camera ID otherwise.
                if (this._area[this._selectPositon].imageInfo.getTarget == 1) {
                    queryCommandParameter.EquipmentId = video.EquipmentId;
                } else {
                    queryCommandParameter.EquipmentId = video.CameraId;
                }

                // コマンドの取得
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, queryCommandParameter);
                
                // 音量レベルを設定する
                video.VolumeLevel = volume;

                // 音量レベルを記録
                this._volume = volume;

                // コマンドの状態が「正常」であれば実行
                if (cmdInfo.CommandStatus == CommandStatus.Normal) {
                    // VolumeLevel on the control and _volume were set from volume before the
                    // status check, with no range check. The stored level therefore follows the
                    // caller even without a Normal command. The command receives only the control,
                    // whose VolumeLevel is already set, so that assignment must stay before this
                    // call.
                    IAudio iAudio = (IAudio)cmdInfo.Command;
                    iAudio.AdjustedVolume(video);
                } else {
                    // Nothing
                }
            } else {
                // Nothing
            }
        }
        #endregion

        #endregion

        #region 映像エリアの操作

        #region +StopAllImage() ライブ/再生表示中の映像を全エリア分停止
        /// <summary>
        /// [概要]
        /// ライブ/再生表示中の全映像エリアを停止する。
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク断の可能性</param>
        private void StopAllImage(NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopAllImage() Start");

            // プログレス状態のため、再生コントロールを取得
            AsDateTime replayTime = this.AcquiresReplayTime();
            // The replay position is captured before anything is stopped, while it can still be
            // read. A null result leaves the earlier _playBackTime in place rather than clearing
            // it.
            if (replayTime != null)
            {
                // プログレス状態の場合は再生時間を保存する
                this._playBackTime = replayTime;
            }

            // Each VideoCtrs entry pairs an equipment ID with a list of video controls. Stopping
            // works per entry, so one command call covers every control in that entry.
            List<VideoCtrs> videoCtrsList = GetVideoCtrList();
            // The caller's status is kept here because the loop may replace networkErrorStatus for
            // an individual entry.
            NetworkErrorStatus callerStatus = networkErrorStatus;

            foreach (VideoCtrs videoCtrs in videoCtrsList)
            {
                // Example: with CancelProcessing passed in, an entry whose equipment type is 2 is
                // stopped with NotificationSequenceFinish, and the next entry of another type is
                // stopped with CancelProcessing again.
                networkErrorStatus = callerStatus;
                QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                queryCommandParameter.EquipmentId = videoCtrs.EquipmentId;

                EquipmentInfo euipmentInfo = new EquipmentInfo();
                EquipmentModel asDataModel;
                // A non-zero apiResult means the lookup failed, and the caller's status is used
                // unchanged. asDataModel is read only when the result is 0.
                int apiResult = euipmentInfo.GetEquipmentInfo(videoCtrs.EquipmentId, out asDataModel);
                if (apiResult == 0)
                {
                    // 機器の場合
                    if (asDataModel.EquipmentType == 2)
                    {
                        // Overwrites the caller's status for this entry only. It is reset to the
                        // caller's status at the start of each entry.
                        networkErrorStatus = NetworkErrorStatus.NotificationSequenceFinish;
                    }
                    else
                    {
                        // Nothing
                    }
                }
                else
                {
                    // Nothing
                }

                // The status of the entry's first control decides the stop action for the whole
                // entry. Each entry therefore needs at least one control, and all its controls are
                // handled by the same command.
                switch (videoCtrs.iVideoActiveX[0].Status)
                {
                    // Live and Play pass the effective networkErrorStatus to their stop calls;
                    // Blank uses ForcedStop, which takes no status.
                    case VideoActiveXStatus.Live:
                        // ライブ実行

                        CommandInfo liveCommand = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryCommandParameter);
                        // A status other than Normal silently skips stopping this entry, and the
                        // loop goes on with the next one.
                        if (liveCommand.CommandStatus == CommandStatus.Normal)
                        {
                            ILive live = (ILive)liveCommand.Command;
                            live.StopLive(videoCtrs.iVideoActiveX.ToArray(), networkErrorStatus);
                        }
                        else
                        {
                            // Nothing
                        }

                        break;

                    case VideoActiveXStatus.Play:
                        // Play uses the command registered under COMMANDNAME_PLAY with the same
                        // equipment parameter as the live case.
                        CommandInfo playCommand = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryCommandParameter);
                        if (playCommand.CommandStatus == CommandStatus.Normal)
                        {
                            // 再生実行
                            IPlay play = (IPlay)playCommand.Command;
                            play.StopPlay(videoCtrs.iVideoActiveX.ToArray(), networkErrorStatus);
                        }
                        else
                        {
                            // Nothing
                        }

                        break;

                    // Blank entries are still forced to stop, through the command registered under
                    // the literal name ForcedStop.
                    case VideoActiveXStatus.Blank:
                        // 強制停止 
                        CommandInfo stopCommand = CommandManager.Instance.QueryCommand("ForcedStop", queryCommandParameter);
                        if (stopCommand.CommandStatus == CommandStatus.Normal)
                        {
                            IForcedStop forcedStop = (IForcedStop)stopCommand.Command;
                            forcedStop.ForcedStop(videoCtrs.iVideoActiveX.ToArray());
                        }
                        else
                        {
                            // Nothing
                        }

                        break;

                    // Any other status leaves the entry's controls as they are, but its
                    // EquipmentInfo is still disposed below.
                    default:
                        // 何もしない
                        break;
                }

                // The EquipmentInfo is disposed once per entry, after its result has decided the
                // status.
                euipmentInfo.Dispose();
                queryCommandParameter = null;
                euipmentInfo = null;
                asDataModel = null;
            }

            videoCtrsList.Clear();
            videoCtrsList = null;
            replayTime = null;

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopAllImage() End");
        }
        #endregion

        #region +StopImage() 映像ごとに停止
        /// <summary>
        /// [概要]
        /// 映像ごとに停止。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号</param>
        /// <param name="networkErrorStatus">ネットワーク断の可能性</param>
        private void StopImage(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopImage() Start area=" + areaNo.ToString());

            // An unknown area number, or an area without a video control, makes this a no-op apart
            // from logging.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // StopVideoActiveX holds the shared stop logic; networkErrorStatus is passed through
            // unchanged.
            if (video != null)
            {
                // IVideoActiveXの共通映像停止
                StopVideoActiveX(video, networkErrorStatus);
            }

            video = null;

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopImage() End area=" + areaNo.ToString());
        }
        #endregion

        #region +StopImageForSequenceSpeedup() 映像ごとに停止(シーケンス再生用)
        /// <summary>
        /// [概要]
        /// 映像ごとに停止（シーケンス再生で速度変更するとき用）。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号</param>
        /// <param name="networkErrorStatus">ネットワーク断の可能性</param>
        private void StopImageForSequenceSpeedup(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopImageForSequenceSpeedup() Start area=" + areaNo.ToString());

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // The flag has to be set before StopVideoActiveX runs so the common stop path sees it.
            // This is the only difference from StopImage.
            if (video != null)
            {
                // IVideoActiveXの映像を残すフラグを有効にする
                video.LeaveImageEnable = 1;

                // IVideoActiveXの共通映像停止
                StopVideoActiveX(video, networkErrorStatus);
            }

            video = null;

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "StopImageForSequenceSpeedup() End area=" + areaNo.ToString());
        }
        #endregion

        #region +映像エリア検索
        #region +CheckSameEquipmentInEquipmentId(int equipmentId) 既に表示中の装置かチェックを行う
        /// <summary>
        /// [概要]
        /// 選択した装置が既に表示していないかチェックする。
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <returns>前回と同じかどうか</returns>
        private bool CheckSameEquipmentInEquipmentId(int equipmentId)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "CheckSameEquipmentInEquipmentId()");

            // Scans every panel named CTRNAME_PANEL whatever its area number, so the selected area
            // itself also counts. It returns true at the first video control whose EquipmentId
            // matches, and false when none do or there are no panels.
            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control ctr in panel.Controls)
                    {
                        // Only children named CTRNAME_VIDEO are cast, which keeps the information
                        // bar and any other children out of the cast.
                        if (ctr.Name.Equals(CTRNAME_VIDEO))
                        {
                            IVideoActiveX iVideoActiveX = (IVideoActiveX)ctr;
                            if (iVideoActiveX.EquipmentId == equipmentId)
                            {
                                //
                                // 同一の装置IDが見つかった場合
                                //
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region +CheckSameEquipmentInEquipmentId(int equipmentId, int areaNo) 既に表示中の装置かチェックを行う（同一エリアの除く）
        /// <summary>
        /// [概要]
        /// 選択した装置が既に表示していないかチェックする。
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <returns>前回と同じかどうか</returns>
        private bool CheckSameEquipmentInEquipmentId(int equipmentId, int areaNo)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "CheckSameEquipmentInEquipmentId() area=" + areaNo.ToString());

            // Only this one area is examined. The result is true when its video control shows
            // equipmentId, and false when it shows other equipment or the area has no video
            // control.
            IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (iVideoActiveX != null)
            {
                if (iVideoActiveX.EquipmentId == equipmentId)
                {
                    iVideoActiveX = null;
                    return true;
                }
                else
                {
                    // Nothing
                }
            }
            else
            {
                // Nothing
            }

            iVideoActiveX = null;

            return false;
        }
        #endregion

        #region +CheckSameEquipmentInAreaNo(int areaNo) 既に表示中の装置かチェックを行う（エリア番号から装置IDを求める）
        /// <summary>
        /// [概要]
        /// 選択した装置が既に表示していないかチェックする。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <returns>前回と同じかどうか</returns>
        private bool CheckSameEquipmentInAreaNo(int areaNo)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "CheckSameEquipmentInAreaNo() area=" + areaNo.ToString());

            // The equipment ID to compare is taken from the given area's own video control;
            // without one there is nothing to compare, and false is returned.
            IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iVideoActiveX != null)
            {
                foreach (Control panel in this.Controls)
                {
                    // Panels of the given area are skipped, so the answer is whether another area
                    // shows the same equipment. The (int) cast requires every panel Tag to hold a
                    // boxed int. Example: if areas 0 and 1 both show equipment 7, areaNo 0 gives
                    // true; an area whose equipment appears nowhere else gives false.
                    if ((panel.Name.Equals(CTRNAME_PANEL)) && ((int)panel.Tag != areaNo))
                    {
                        foreach (Control ctr in panel.Controls)
                        {
                            if (ctr.Name.Equals(CTRNAME_VIDEO))
                            {
                                IVideoActiveX chkIVideoActiveX = (IVideoActiveX)ctr;
                                if (chkIVideoActiveX.EquipmentId == iVideoActiveX.EquipmentId)
                                {
                                    //
                                    // 同一の装置IDが見つかった場合
                                    //
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region +GetIVideoActiveXOfSpecifiedArea(int areaNo) 指定したエリアのIVideoActiveXを取得
        /// <summary>
        /// [概要]
        /// 指定したエリアのIVideoActiveXを取得処理。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <returns>指定したエリアのIVideoActiveX</returns>
        private IVideoActiveX GetIVideoActiveXOfSpecifiedArea(int areaNo)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "GetIVideoActiveXOfSpecifiedArea() Start area=" + areaNo.ToString());

            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    // Tag.Equals compares the boxed area number by value, so a Tag holding the int
                    // 2 matches areaNo 2, while a Tag of another numeric type does not. The first
                    // matching panel in Controls order wins.
                    if (panel.Tag.Equals(areaNo))
                    {
                        foreach (Control ctrs in panel.Controls)
                        {
                            if (ctrs.Name.Equals(CTRNAME_VIDEO))
                            {
                                // The End trace is written only when a control is found; the null
                                // path logs no End line.
                                APLog.Print("ImageAreaUC",
                                            APLog.LogLevel.Trace,
                                            "GetIVideoActiveXOfSpecifiedArea() End area=" + areaNo.ToString());
                                // IVideoActiveXを返す
                                return (IVideoActiveX)ctrs;
                            }
                        }
                    }
                }
            }

            // Null when no panel carries the number or that panel has no CTRNAME_VIDEO child. The
            // audio, stop and delete methods all test for null before using the result.
            return null;
        }
        #endregion

        #region +GetImageInformationBarOfSpecifiedArea(int areaNo) 指定したエリアの映像エリア情報バーコントロールを取得
        /// <summary>
        /// [概要]
        /// 指定したエリアの映像エリア情報バーコントロールを取得処理。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <returns>指定したエリアの映像エリア情報バー</returns>
        private ImageInformationBar GetImageInformationBarOfSpecifiedArea(int areaNo)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "GetImageInformationBarOfSpecifiedArea() area=" + areaNo.ToString());

            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    // Same panel match as GetIVideoActiveXOfSpecifiedArea, but the child looked
                    // for is the one named CTRNAME_INFO.
                    if (panel.Tag.Equals(areaNo))
                    {
                        foreach (Control ctrs in panel.Controls)
                        {
                            if (ctrs.Name.Equals(CTRNAME_INFO))
                            {
                                // コントロールを返す
                                return (ImageInformationBar)ctrs;
                            }
                        }
                    }
                }
            }

            // Null when the area does not exist or its panel holds no information bar.
            return null;
        }
        #endregion

        #region +GetAreaNo(int equipmentId, int cameraId) カメラIDから映像表示エリア番号番号を取得
        /// <summary>
        /// [概要]
        /// カメラIDから映像表示エリア番号番号を取得処理。
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>映像表示エリア番号(-1は無し)</returns>
        private int GetAreaNo(int equipmentId, int cameraId)
        {
            // Both IDs must match on the same video control, and the first match in Controls order
            // wins. Example: if equipment 5 with camera 2 is shown in areas 1 and 3, the area
            // whose panel comes first in Controls is returned.
            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control ctrs in panel.Controls)
                    {
                        if (ctrs.Name.Equals(CTRNAME_VIDEO))
                        {
                            IVideoActiveX iVideoActiveX = (IVideoActiveX)ctrs;
                            if ((iVideoActiveX.EquipmentId == equipmentId)
                                && (iVideoActiveX.CameraId == cameraId))
                            {
                                // The number is read from the video control's own Tag, not the
                                // panel's, so video controls must also carry their area number as
                                // a boxed int.
                                return (int)ctrs.Tag;
                            }
                        }
                    }
                }
            }
            // -1 means no area currently shows this equipment and camera pair.
            return -1;
        }
        #endregion

        #region +GetAreaNo(int equipmentId) 装置IDから映像表示エリア番号番号を取得
        /// <summary>
        /// [概要]
        /// 装置IDから映像表示エリア番号番号を取得処理。
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        /// <returns>映像表示エリア番号群(ArrayListクラスで返却)</returns>
        private ArrayList GetAreaNo(int equipmentId)
        {
            // Collects the Tags of all video controls showing equipmentId, whatever their camera.
            // The ArrayList holds the numbers boxed and is empty, not null, when no area matches.
            ArrayList areaNoAry = new ArrayList();
            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    foreach (Control ctrs in panel.Controls)
                    {
                        if (ctrs.Name.Equals(CTRNAME_VIDEO))
                        {
                            IVideoActiveX iVideoActiveX = (IVideoActiveX)ctrs;
                            if (iVideoActiveX.EquipmentId == equipmentId)
                            {
                                // The Tag goes in as an object, so callers unbox it to int. Order
                                // follows this.Controls, and an equipment shown in several areas
                                // yields several entries.
                                areaNoAry.Add(ctrs.Tag);
                            }
                        }
                    }
                }
            }
            return areaNoAry;
        }
        #endregion
        #endregion

        #region +DeleteAllImageArea() 全映像エリアを削除
        /// <summary>
        /// [概要]
        /// Controlから全映像エリアを削除処理。
        /// </summary>
        private void DeleteAllImageArea()
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteAllImageArea() Start");

            // 映像停止
            this.StopAllImage(NetworkErrorStatus.CancelProcessing);

            // Video is stopped before this point with CancelProcessing, so the stop commands act
            // on controls that still exist. The walk runs from the last index down because
            // disposing a control removes it from its parent's collection, and counting up would
            // skip entries. Every child of the user control is removed here, not only those named
            // CTRNAME_PANEL.
            int panelCount = this.Controls.Count;
            for (int i = panelCount - 1; i >= 0; i--)
            {
                // panel内のビデオ、情報バー、
                // メニューストリップを削除
                int panelItemCount = this.Controls[i].Controls.Count;
                // The inner walk also runs downward for the same reason: each Dispose shrinks the
                // panel's collection. With three children it visits indices 2, 1, 0.
                for (int j = panelItemCount - 1; j >= 0; j--)
                {
                    // 映像エリアクリア
                    IVideoActiveX ctr = this.Controls[i].Controls[j] as IVideoActiveX;
                    if (ctr != null)
                    {
                        // Detaching with a new delegate works because delegates compare by target
                        // and method. MouseUp is detached twice because Area_MouseUp and
                        // Area_PanTiltClick are separate handlers on the same event.
                        ctr.Click -= new EventHandler(this.Area_Click);
                        ctr.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        ctr.BlackImage -= new EventHandler(this.Area_BlackImage);
                        ctr.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        ctr.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        ctr.MouseUp -= new MouseEventHandler(this.Area_PanTiltClick);
                        ctr.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                    }
                    else
                    {
                        // Nothing
                    }

                    // 情報バークリア
                    ImageInformationBar infoBar = this.Controls[i].Controls[j] as ImageInformationBar;
                    if (infoBar != null)
                    {
                        // The tooltip is reset and the texts, icon, menu, size and position
                        // cleared before the bar is disposed below.
                        infoBar.InitializeToolTip();
                        infoBar.Click -= new EventHandler(this.Area_Click);
                        infoBar.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        infoBar.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        infoBar.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        infoBar.TextAreaA = null;
                        infoBar.TextAreaB = null;
                        infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        infoBar.ContextMenuStrip = null;
                        infoBar.Size = Size.Empty;
                        infoBar.Location = Point.Empty;
                    }
                    else
                    {
                        // Nothing
                    }

                    // コントロールを削除する
                    this.Controls[i].Controls[j].ContextMenuStrip = null;
                    // Every child is disposed whether it is a video control, an information bar or
                    // something else, after its context menu is cleared.
                    this.Controls[i].Controls[j].Dispose();

                    ctr = null;
                    infoBar = null;
                }

                // The panel's own handlers and menu are removed and the panel disposed last, after
                // all of its children are gone.
                this.Controls[i].ContextMenuStrip = null;
                this.Controls[i].Click -= new EventHandler(this.Area_Click);
                this.Controls[i].DoubleClick -= new EventHandler(this.Area_DoubleClick);
                this.Controls[i].MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                this.Controls[i].MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                this.Controls[i].Size = Size.Empty;
                this.Controls[i].Location = Point.Empty;
                this.Controls[i].Dispose();
            }

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteAllImageArea() End");
        }
        #endregion

        #region +DeleteImageArea(int areaNo) 指定した映像エリアを削除
        /// <summary>
        /// [概要]
        /// Controlから指定した映像エリアを削除処理。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <param name="networkErrorStatus">ネットワーク断の可能性</param>
        private void DeleteImageArea(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteImageArea() Start area=" + areaNo.ToString());

            // The area's video is stopped first with the caller's networkErrorStatus, while its
            // controls still exist.
            this.StopImage(areaNo, networkErrorStatus);

            foreach (Control panel in this.Controls)
            {
                if (panel.Name.Equals(CTRNAME_PANEL))
                {
                    if (panel.Tag.Equals(areaNo))
                    {
                        // The child count is fixed before the loop and index 0 is read on every
                        // pass, because disposing the front child moves the next one to index 0.
                        // Example: with a video control first and an information bar second, pass
                        // one disposes the video control and pass two disposes the bar.
                        for (int i = panel.Controls.Count, j = 0; j < i; j++)
                        {
                            // panel内のビデオ、情報バー、
                            // メニューストリップを削除
                            IVideoActiveX video = panel.Controls[0] as IVideoActiveX;
                            if (video != null)
                            {
                                // 映像エリアクリア
                                video.Click -= new EventHandler(this.Area_Click);
                                video.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                                video.BlackImage -= new EventHandler(this.Area_BlackImage);
                                video.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                                video.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                                video.MouseUp -= new MouseEventHandler(this.Area_PanTiltClick);
                                video.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                                ((Control)video).ContextMenuStrip = null;
                            }
                            else
                            {
                                // Nothing
                            }

                            // Each pass tests the same front child against both types; a cast
                            // yields null for the other kind, so only the matching branch acts.
                            ImageInformationBar infoBar = panel.Controls[0] as ImageInformationBar;
                            if (infoBar != null)
                            {
                                // 情報バークリア
                                infoBar.InitializeToolTip();
                                infoBar.Click -= new EventHandler(this.Area_Click);
                                infoBar.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                                infoBar.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                                infoBar.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                                infoBar.TextAreaA = null;
                                infoBar.TextAreaB = null;
                                infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                infoBar.ContextMenuStrip = null;
                                infoBar.Size = Size.Empty;
                                infoBar.Location = Point.Empty;
                            }
                            else
                            {
                                // Nothing
                            }

                            // コントロールを削除する
                            panel.Controls[0].ContextMenuStrip = null;

                            // Disposal comes only after the handlers are detached and the context
                            // menu is cleared, so a disposed control keeps no references into this
                            // user control.
                            if (video != null)
                            {
                                ((Control)video).Dispose();
                                video = null;
                            }
                            else
                            {
                                // Nothing
                            }

                            if (infoBar != null)
                            {
                                infoBar.Dispose();
                                infoBar = null;
                            }
                            else
                            {
                                // Nothing
                            }
                        }

                        // Once its children are gone, the panel itself is unhooked, shrunk to
                        // empty and disposed.
                        panel.ContextMenuStrip = null;
                        panel.Click -= new EventHandler(this.Area_Click);
                        panel.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                        panel.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                        panel.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                        panel.Size = Size.Empty;
                        panel.Location = Point.Empty;
                        panel.Dispose();
                    }
                }
            }

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteImageArea() End area=" + areaNo.ToString());
        }
        #endregion

        #region +DeleteVideoCtr(int areaNo) VideoUserControlを削除
        /// <summary>
        /// VideoUserControlを削除処理。
        /// </summary>
        /// <param name="areaNo">映像表示エリア番号番号</param>
        /// <param name="networkErrorStatus">ネットワーク断の可能性</param>
        private void DeleteVideoCtr(int areaNo, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteVideoCtr() Start area=" + areaNo.ToString());

            // 映像表示停止
            this.StopImage(areaNo, networkErrorStatus);

            // Looked up after StopImage has acted on it. Only the video control is removed; the
            // area's panel and information bar stay in place.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                video.Click -= new EventHandler(this.Area_Click);
                video.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                video.BlackImage -= new EventHandler(this.Area_BlackImage);
                video.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                video.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                video.MouseUp -= new MouseEventHandler(this.Area_PanTiltClick);
                // MouseUp is detached for both Area_MouseUp and Area_PanTiltClick, matching the
                // other teardown paths.
                video.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                ((Control)video).ContextMenuStrip = null;
                ((Control)video).Dispose();
            }
            else
            {
                // Nothing
            }

            video = null;

            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "DeleteVideoCtr() End area=" + areaNo.ToString());
        }
        #endregion

        #region +InitAllImageArea() 全映像エリアを初期化
        /// <summary>
        /// Controlから全映像エリアを初期化処理。
        /// </summary>
        private void InitAllImageArea()
        {
            APLog.Print("ImageAreaUC",
                        APLog.LogLevel.Trace,
                        "InitAllImageArea()");

            // 映像停止
            this.StopAllImage(NetworkErrorStatus.CancelProcessing);

            // Video is stopped first with CancelProcessing. Unlike DeleteAllImageArea, panels and
            // information bars stay; only video controls are disposed and the bars are emptied.
            foreach (Control pannel in this.Controls)
            {
                if (pannel.Name.Equals(CTRNAME_PANEL))
                {
                    // pannel内のビデオ、情報バー、
                    // メニューストリップを削除
                    foreach (Control ctrl in pannel.Controls)
                    {
                        // Video controls are unhooked and disposed, and any child that is not a
                        // video control is left for the second pass.
                        IVideoActiveX video = ctrl as IVideoActiveX;
                        if (video != null)
                        {
                            // 映像エリアクリア
                            video.Click -= new EventHandler(this.Area_Click);
                            video.DoubleClick -= new EventHandler(this.Area_DoubleClick);
                            video.BlackImage -= new EventHandler(this.Area_BlackImage);
                            video.MouseDown -= new MouseEventHandler(this.Area_MouseDown);
                            video.MouseUp -= new MouseEventHandler(this.Area_MouseUp);
                            video.MouseUp -= new MouseEventHandler(this.Area_PanTiltClick);
                            video.MouseWheel -= new MouseEventHandler(this.Area_MouseWheel);
                            ctrl.ContextMenuStrip = null;
                            ctrl.Dispose();
                        }
                        else
                        {
                            // Nothing
                        }
                    }

                    // The second pass clears each information bar's texts and icon, but keeps its
                    // handlers, tooltip, size and position.
                    foreach (Control ctrl in pannel.Controls)
                    {
                        ImageInformationBar infoBar = ctrl as ImageInformationBar;
                        if (infoBar != null)
                        {
                            // 情報バークリア
                            infoBar.TextAreaA = null;
                            infoBar.TextAreaB = null;
                            infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                        }
                        else
                        {
                            // Nothing
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}

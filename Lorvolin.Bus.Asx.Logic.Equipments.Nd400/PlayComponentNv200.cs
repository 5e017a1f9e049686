/*
 * Drives recorded-video playback on an Nd400 recorder for a set of WebMedia ActiveX controls, one
 * per channel, by pairing HTTP CGI commands to the recorder with matching calls on each control.
 * Each public command builds a PlayInfo and passes it either to InitializeDecideOperation (start,
 * go-to-date, go-to-last, which log on and may send a channel mask first) or to DecideOperation
 * (every other command, which needs an existing session Uid). The controls' on-screen frame times
 * go into PlayInfo, the CGI is sent, and AxStatusDecide then configures and restarts the controls
 * according to the play mode the recorder reports back. SkipBlackImage separately restarts all
 * channels past a recording gap at one common next-frame time.
 */
using System;
using System.Net;

using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Holds only the equipment reference and the _clearBuffer flag, so one instance serves
    /// successive commands on the same equipment; each command's working state lives in a fresh
    /// PlayInfo that is created, filled by the CGI reply and discarded within that call.
    /// </summary>
    public class PlayComponentNv200
        : IPlay, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region 定数

        /// <summary>
        /// Decoder output sizes chosen by screen count in PlayInfo: one screen uses the 1280x960
        /// pair, four screens use 640x480, and any other count falls back to 320x240.
        /// </summary>
        private const Int32 VGA_WIDTH = 640;
        private const Int32 VGA_HEIGHT = 480;
        private const Int32 QVGA_WIDTH = 320;
        private const Int32 QVGA_HEIGHT = 240;
        private const Int32 QUAD_VGA_WIDTH = 1280;
        private const Int32 QUAD_VGA_HEIGHT = 960;

        // 戻り値
        private const Int32 PLAY_RET_OK = 0;
        /// <summary>
        /// Used as the initial PlayInfo mode and step; a Mode left at this value matches no
        /// REC_MODE case, so AxStatusDecide would take its default branch and stop the controls.
        /// </summary>
        private const Int32 PLAY_RET_NG = -1;

        #region 映像管理用

        // 初期値
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";

        // チャンネルの最大数
        private const Int32 MAX_CH = 16;

        // 機器状態
        private const Int32 REC_MODE_STOP = 0;
        /// <summary>
        /// Play modes as reported by the recorder in the CGI reply and as read from the equipment
        /// status; AxStatusDecide switches on these values, with 0 for stop and 5 for pause, to
        /// decide how each control is restarted.
        /// </summary>
        private const Int32 REC_MODE_PLAY = 1;
        private const Int32 REC_MODE_BPLAY = 2;
        private const Int32 REC_MODE_FF = 3;
        private const Int32 REC_MODE_REW = 4;
        private const Int32 REC_MODE_PAUSE = 5;

        // 再生コマンド
        private const string PLAY_CMD_PLAY = "PLAY";
        /// <summary>
        /// Command strings sent to the recorder; SendPlayCgi routes GOTODATE, JUMP and BJUMP to the
        /// go-to-date CGI and the two DIRECT_ commands to the direct-step CGI, while every other
        /// command goes to the plain play-command CGI.
        /// </summary>
        private const string PLAY_CMD_BPLAY = "BPLAY";
        private const string PLAY_CMD_FF = "FF";
        private const string PLAY_CMD_REW = "REW";
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";
        private const string PLAY_CMD_NEXTFRAME = "NEXTFRAME";
        private const string PLAY_CMD_PREVFRAME = "PREVFRAME";
        private const string PLAY_CMD_GOTODATE = "GOTODATE";
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";
        private const string PLAY_CMD_PAUSE = "PAUSE";
        private const string PLAY_CMD_STOP = "STOP";
        private const string PLAY_CMD_JUMP = "JUMP";
        private const string PLAY_CMD_BJUMP = "BJUMP";
        /// <summary>
        /// The DIRECT_ commands are never sent as themselves: SendPlayCgi translates them to FF or
        /// REW and adds the clamped DirectStep value.
        /// </summary>
        private const String PLAY_CMD_DIRECT_FF = "DIRECT_FF";
        private const String PLAY_CMD_DIRECT_REW = "DIRECT_REW";

        #endregion

        #endregion

        /// <summary>
        /// Set once in the constructor and used throughout for connection settings, the session
        /// Uid, the health check result and logon or logoff calls.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// Set by AxStatusDecide after each successful command and read by AxPause at the start of
        /// the next one; it is true only when the previous command was PAUSE and the recorder
        /// answered in pause mode, and then the next pause clears every control's buffer.
        /// </summary>
        private Boolean _clearBuffer;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">このコンポーネントを持つ機器</param>
        public PlayComponentNv200(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast requires the equipment to be an Nd400Component; any other IEquipment
            // implementation throws InvalidCastException here.
            this._equipment = (Nd400Component)equipment;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 動画再生開始処理(再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="screenNumber">指定画面数</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Starts normal playback from the current position. The PlayInfo carries the screen
            // count so a control that is not yet playing can get the matching decoder size, and it
            // goes through InitializeDecideOperation because starting may need a logon and a
            // channel mask.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.StartPlay()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);
            
            return InitializeDecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(逆再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean BackPlay(IVideoActiveX[] activeX)
        {
            // This and the other single-command methods rely on an existing session:
            // DecideOperation sends nothing unless the equipment already has a Uid, so StartPlay,
            // GoToDate or GoToLast must have succeeded first. activeX must be non-null and
            // non-empty, since DecideOperation reads activeX[0].
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.BackPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);
           
            return DecideOperation(activeX, playInfo);
        }
        
        /// <summary>
        /// 動画再生開始処理(停止)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="networkErrorStatus">ネットワークエラーの種別</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // The networkErrorStatus reaches DecideOperation, where None logs the recorder off
            // after a successful stop, and where a Lost health check logs off with whatever value
            // was passed; every other command in this class passes Unknown.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.StopPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);
           
            return DecideOperation(activeX, playInfo, networkErrorStatus);
        }

        /// <summary>
        /// 動画再生開始処理(一時停止)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean Pause(IVideoActiveX[] activeX)
        {
            // If the recorder reports pause mode for this PAUSE, AxStatusDecide sets _clearBuffer,
            // so the next command's AxPause clears all control buffers.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.Suspend()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);
           
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(早送り再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean FastPlay(IVideoActiveX[] activeX)
        {
            // Fast forward; a reported FF mode makes AxStatusDecide set forward display and the
            // mapped speed on every control before restarting them.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.FastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);
            
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(巻き戻し再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean BackFastPlay(IVideoActiveX[] activeX)
        {
            // Rewind; a reported REW mode sets every control to reverse display (ShowMode 2) at
            // the mapped speed before restarting them.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.BackFastPlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);
            
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(1コマ送り再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean FramePlay(IVideoActiveX[] activeX)
        {
            // Steps one frame forward. When the recorder stays in pause mode, AxStatusDecide does
            // not restart playback; it sets forward display and calls AxShowImage so only channels
            // whose next frame matches the chosen time show a new image.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.FramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);
          
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(1コマ戻し再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean BackFramePlay(IVideoActiveX[] activeX)
        {
            // Steps one frame back along the same path as FramePlay but with reverse display; in
            // GetNextFrameDate a PREVFRAME answered in pause mode makes the latest next-frame time
            // across channels the target.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.BackFramePlay()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(先送り再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean Skip(IVideoActiveX[] activeX)
        {
            // AxPause clears the displayed images for this command and for the other skip, jump
            // and go-to commands, so the old picture is not left on screen while the recorder
            // moves.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.Skip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);
            
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(後戻り再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean BackSkip(IVideoActiveX[] activeX)
        {
            // Follows the same steps as Skip, with the PREVSKIP command.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.BackSkip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);
          
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(ジャンプ再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="interval">ジャンプ再生間隔(分)</param>
        /// <param name="sdSearch">SDサーチのステータス情報</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            // Jumps forward by interval. AxPause computes FrameDate as the on-screen GMT frame
            // time plus the interval, and SendPlayCgi sends that time through the go-to-date CGI
            // together with the SD search status.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.Jump()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval, sdSearch);
          
            // Stored on the first control so DecideOperation can later see whether a date search
            // is active; activeX must be non-null and non-empty because this runs before any other
            // check.
            activeX[0].SDStatus = (int)sdSearch;
            
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(逆ジャンプ再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="interval">逆ジャンプ再生間隔(分)</param>
        /// <param name="sdSearch">SDサーチのステータス情報</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            // Same as Jump but GetFrameDate subtracts the interval; for both jumps, if the first
            // control is in reverse display, DecideOperation follows the jump with BPLAY so
            // reverse playback continues.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.BackJump()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval, sdSearch);
          
            activeX[0].SDStatus = (int)sdSearch;
            
            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(指定日再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="asDateTime">AsDateTime型日時情報(GMT値)</param>
        /// <param name="sdSearch">SDサーチのステータス情報</param>
        /// <param name="screenNumber">指定画面数</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        /// <exception cref="ArgumentNullException">
        /// 必要とされる引数に null 参照 (Visual Basic では Nothing) が渡された場合にスローされます。
        /// </exception>
        public Boolean GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber)
        {
            // Both arguments are checked before use: asDateTime before its Gmt is logged, activeX
            // before it is indexed.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.GoToDate()");

            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }

            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 GOTODATE = " + asDateTime.Gmt);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            DateTime gmtDateTime = asDateTime.Gmt;

            // The constructor turns the GMT time into the 14-character yyMMddHHmmss00 frame
            // string; the FrameDate setter then ignores later writes for GOTODATE, so AxPause
            // cannot replace the requested time with the on-screen one.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTODATE, gmtDateTime, sdSearch, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);

            // Recorded on the first control so that a later stop in DecideOperation can detect
            // DateSearch and send the SD clear CGI.
            activeX[0].SDStatus = (int)sdSearch;

            return InitializeDecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(終端再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="screenNumber">指定画面数</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // Plays from the end of the recording via InitializeDecideOperation; because FrameDate
            // writes are ignored for GOTOLAST, the play-command CGI receives DEFAULT_TIMEF as its
            // frame time.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.GoToLast()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);

            return InitializeDecideOperation(activeX, playInfo);
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 初期化判定手続き
        /// </summary>
        /// <remarks>
        /// <para>目的：ヘルスチェック状態と画像再生準備状態、ログオン状態 </para>
        /// <para>      をチェックして最適な処理手続きを実行するメソッド</para>
        /// <para>戻り値：正常終了 true・異常終了 false</para>
        /// </remarks>
        /// <param name="activeX"></param>
        /// <param name="playInfo"></param>
        /// <returns></returns>        
        private Boolean InitializeDecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Each control must belong to this equipment and have a channel from 1 to MAX_CH,
            // otherwise ArgumentException is thrown before anything is sent; at least one control
            // is needed, because activeX[0] decides whether playback is already running. Returns
            // true only when the logon and every CGI on the chosen path succeed; any other outcome
            // stops controls marked Playing and returns false.
            for (Int32 i = 0; i < activeX.Length; i++)
            {
                //設定しようとしている機器のEQIDとActiveXのEQIDが異なっていたら
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                // The range matters beyond validation: SetMaskPattern writes the '1' at index
                // ChannelNo-1 of a 16-character mask, so 0 or 17 would fall outside it.
                if (activeX[i].ChannelNo <= 0 || activeX[i].ChannelNo > MAX_CH)
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }

            // Start tick for the elapsed-time log written when logon fails.
            Int32 initBeginTime = Environment.TickCount;
            // With the health check Lost nothing is sent; control falls to the
            // stop-and-return-false block at the end.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Lost)
            {

                // 再生開始前・デバイス取得前・ログオン前にビデオが0秒目から再生されるのを防止するために一時停止処理を実行する
                if (activeX[0].Status == VideoActiveXStatus.Playing)
                {
                    // Pausing first keeps an already playing control from running on while logon
                    // and the CGI calls are in progress; it also captures the on-screen frame time
                    // into playInfo.
                    AxPause(activeX, playInfo);
                }
                

                // 再生準備チェック結果がNGの場合は 当コンポーネントでログオン処理を実施する
                LogOnResult readyCheckResult = this._equipment.RecorderLogOn(LogOnCondition.EveryCase);
                // Both OperationSucceed and ReadySucceed count as success; StartStatus is told the
                // logon result in both the success and the failure branch.
                if (readyCheckResult == LogOnResult.OperationSucceed || readyCheckResult == LogOnResult.ReadySucceed)
                {
                    this._equipment.StartStatus(readyCheckResult);

                    // A control that is not playing needs the channel mask sent first, and the
                    // play CGI follows only if that succeeds; a control already playing skips the
                    // mask and goes straight to the play CGI.
                    if (activeX[0].Status != VideoActiveXStatus.Playing)
                    {
                        // Example: controls on channels 2 and 5 give the mask 0100100000000000.
                        playInfo.Mask = SetMaskPattern(activeX);
                        
                        SendMaskCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
                            SendPlayCgi(playInfo);
                            if (playInfo.CgiRet)
                            {
                                // AxStatusDecide sets up and starts the controls according to the
                                // mode the recorder reported.
                                AxStatusDecide(activeX, playInfo);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        SendPlayCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
                            AxStatusDecide(activeX, playInfo);
                            return true;
                        }
                    }
                }
                else
                {
                    // initBeginTime is reused to hold the milliseconds elapsed since the tick
                    // taken before the health check test.
                    Int32 initEndTime = Environment.TickCount;
                    initBeginTime = initEndTime - initBeginTime;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ★StartRetryUId Nd400StartPlay EndTime=" + initBeginTime);
                    
                    // A failed logon is reported as a Failure network error carrying the logon
                    // result, and StartStatus still receives that result.
                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.Failure, readyCheckResult);
                    
                    this._equipment.StartStatus(readyCheckResult);                    
                 }
            }

            // 再生開始を試行し失敗した場合にビデオを停止する
            // (ログオン結果がNGの場合にビデオを一瞬だけ再生する現象を防止する)
            if (activeX[0].Status == VideoActiveXStatus.Playing)
            {
                // Reached on every failure path; AxStopPlay also clears the images and resets the
                // record-gap state, so a control marked Playing is not left running after a false
                // return.
                AxStopPlay(activeX);
            }
            return false;
            
        }

        /// <summary>
        /// 汎用動作判定処理(再生系で共通のメソッドを呼ぶメソッド)
        /// </summary>
        /// <remarks>
        /// <para>目的：ヘルスチェック状態と動作結果をチェックして、</para>
        ///     <para>　　　最適な処理手続きを実行するメソッド</para>
        /// <para>戻り値：正常終了 true・異常終了 false</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        private Boolean DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Commands routed here use Unknown, which matches neither the None test nor the
            // STOP-only Lost branch, so no logoff happens.
            return DecideOperation(activeX, playInfo, NetworkErrorStatus.Unknown);
        }

        /// <summary>
        /// 汎用動作判定処理(再生系で共通のメソッドを呼ぶメソッド)
        /// </summary>
        /// <remarks>
        /// <para>目的：ヘルスチェック状態と動作結果をチェックして、</para>
        ///     <para>　　　最適な処理手続きを実行するメソッド</para>
        /// <para>戻り値：正常終了 true・異常終了 false</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="networkErrorStatus">ネットワークエラーの種別</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        private Boolean DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, NetworkErrorStatus networkErrorStatus)
        {
            #region ★正常処理
            // With the health check not Lost, the controls are paused and their frame times
            // captured first, then the play CGI is sent only if a session Uid exists; with no Uid,
            // or any CGI failure, control falls to the failure block. Returns true only after
            // AxStatusDecide has applied the recorder's reported mode.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Lost)
            {
                AxPause(activeX, playInfo);

                // An empty Uid means no logon has happened, so nothing is sent and the method
                // returns false after stopping playing controls.
                if (!String.IsNullOrEmpty(this._equipment.Uid))
                {
                    SendPlayCgi(playInfo);
                    if (playInfo.CgiRet)
                    {
                        // After a successful jump, a first control in reverse display (ShowMode 2)
                        // triggers a second CGI with BPLAY; Cmd is overwritten, so AxStatusDecide
                        // then sees BPLAY rather than the jump, and the second reply replaces the
                        // first in playInfo.
                        if (playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP)
                        {
                            // 逆方向表示中の場合は逆再生を継続する
                            if (((AxWebMedia)activeX[0].AxHost).ShowMode == 2)
                            {
                                playInfo.Cmd = PLAY_CMD_BPLAY;
                                SendPlayCgi(playInfo);
                            }
                        }

                        // Rechecked because the extra BPLAY call may have failed; without it this
                        // is the same value tested above.
                        if (playInfo.CgiRet)
                        {
                            AxStatusDecide(activeX, playInfo);

                            // A stop while a date search is marked on the first control sends the
                            // SD clear CGI and resets the marker, so a following stop does not
                            // send it again.
                            if (playInfo.Mode == REC_MODE_STOP && activeX[0].SDStatus == (int)SdSearchStatus.DateSearch)
                            {
                                SendSdClearCgi();
                                activeX[0].SDStatus = (int)SdSearchStatus.None;
                            }

                            // Only StopPlay can pass None, so this logoff happens only after a
                            // successful stop requested with that status.
                            if (networkErrorStatus == NetworkErrorStatus.None)
                            {
                                this._equipment.RecorderLogOff(networkErrorStatus);
                            }

                            return true;
                        }
                    }
                }
            }
            else
            {
                // With the health check Lost, a STOP still logs off using the caller's status,
                // even though no CGI is sent and false is returned.
                if (playInfo.Cmd == PLAY_CMD_STOP)
                {
                    this._equipment.RecorderLogOff(networkErrorStatus);
                }
            }
            #endregion

            #region ★異常処理
            if (activeX[0].Status == VideoActiveXStatus.Playing)
            {
                AxStopPlay(activeX);
            }

            return false;
            #endregion
        }

        /// <summary>
        /// 動画マスクパターン設定
        /// </summary>
        /// <remarks>
        /// <para>目的：動画マスクパターンを設定する</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>動画マスクパターン</returns>
        private static string SetMaskPattern(IVideoActiveX[] activeX)
        {
            // Starts from sixteen zeros and sets '1' at each selected channel's position: Insert
            // puts '1' at ChannelNo-1 and Remove drops the character pushed to ChannelNo, so the
            // length stays 16. Duplicate channels just set the same position again.
            string mask = PlayInfo.DefaultMask;
            for (int i = 0; i < activeX.Length; i++)
            {
                mask = mask.Insert(activeX[i].ChannelNo-1, "1");
                mask = mask.Remove(activeX[i].ChannelNo, 1);
            }
            return mask;
        }

        /// <summary>
        /// 動画再生送信マスクパターンCGI実行
        /// </summary>
        /// <remarks>
        /// <para>目的：動画再生送信マスクパターンCGIを実行する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="playInfo">再生情報</param>
        private void SendMaskCgi(PlayInfo playInfo)
        {
            // Sends the channel mask and current frame time, copying the reply's success flag,
            // mode and step code into playInfo. playInfo is not reset first, so with health Lost
            // the prior values stay; a new PlayInfo starts with CgiRet false, so the caller then
            // sends no play CGI.
            PlayCgiRet playCgiRet = new PlayCgiRet();

            if (this._equipment.HealthCheckResult != HealthCheckStatus.Lost)
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);

                    //画面上のフレーム時刻を渡す
                    playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnection, "ND400_SendMask_Cgi", this._equipment.Uid, playInfo.Mask, playInfo.FrameDate, CgiSender.GetRandomValue);
                    playInfo.CgiRet = playCgiRet.CgiRet;
                    playInfo.Mode = playCgiRet.PlayMode;
                    // The AxStep setter maps the recorder's step code to a speed multiplier, for
                    // example code 3 becomes 8.
                    playInfo.AxStep = playCgiRet.Step;
                }
                catch (WebException ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentNv200.SendMaskCgi() ★WebException ex=" + ex.Message);
                    // Only WebException is caught here; assigning PLAY_RET_NG through the AxStep
                    // setter stores 1, since -1 falls to its default case.
                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }

        /// <summary>
        /// 動画再生CGI実行
        /// </summary>
        /// <remarks>
        /// <para>目的：動画再生CGIを実行する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="playInfo">再生情報</param>
        private void SendPlayCgi(PlayInfo playInfo)
        {
            // The result fields are reset to failure first, so a Lost health check or a
            // WebException leaves CgiRet false and Mode -1; because AxStep goes through its
            // setter, its reset value ends up as 1, not -1. Exceptions other than WebException
            // propagate to the caller.
            PlayCgiRet playCgiRet = new PlayCgiRet();
            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Lost)
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);

                    //画面上のフレーム時刻を渡す
                    if (playInfo.Cmd != PLAY_CMD_GOTODATE && playInfo.Cmd != PLAY_CMD_JUMP
                        && playInfo.Cmd != PLAY_CMD_BJUMP && playInfo.Cmd != PLAY_CMD_DIRECT_FF && playInfo.Cmd != PLAY_CMD_DIRECT_REW)
                    {
                        // Plain commands (PLAY, BPLAY, FF, REW, the skips, the frame steps, PAUSE,
                        // STOP and GOTOLAST) pass the command and the captured frame time.
                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnection, "ND400_PlayCmd_Cgi", this._equipment.Uid, playInfo.Cmd, playInfo.FrameDate, CgiSender.GetRandomValue);
                    }
                    else if(playInfo.Cmd == PLAY_CMD_DIRECT_FF || playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                    {
                        // The direct-step CGI takes the base command FF or REW plus DirectStep,
                        // already clamped to 1..7 by its setter, as a decimal string.
                        String cmd = PLAY_CMD_FF;
                        if (playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                        {
                            cmd = PLAY_CMD_REW;
                        }
                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnection, "ND400_PlayCmd_DirectStepCgi", this._equipment.Uid, cmd, Convert.ToString(playInfo.DirectStep), playInfo.FrameDate, CgiSender.GetRandomValue);
                    }
                    else
                    {
                        // GOTODATE, JUMP and BJUMP share the go-to-date CGI: FrameDate holds the
                        // requested time for GOTODATE or the on-screen time shifted by the
                        // interval for jumps, and SdData is sent as its integer value.
                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(httpConnection,  "ND400_GoToDateCmd_Cgi", this._equipment.Uid, playInfo.FrameDate, Convert.ToString((int)playInfo.SdData), CgiSender.GetRandomValue);
                    }

                    playInfo.CgiRet = playCgiRet.CgiRet;
                    playInfo.Mode = playCgiRet.PlayMode;
                    playInfo.AxStep = playCgiRet.Step;
                }
                catch (WebException ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentNv200.SendPlayCgi() ★WebException ex=" + ex.Message);
                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }


        /// <summary>
        /// ActiveXの状態決定
        /// </summary>
        /// <remarks>
        /// <para>目的：ActiveXの状態を決定する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        private void AxStatusDecide(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // _clearBuffer is decided here for the next command's AxPause: true only for a PAUSE
            // answered with pause mode, false after any other successful command.
            if (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PAUSE)
            {
                this._clearBuffer = true;
            }
            else
            {
                this._clearBuffer = false;
            }

            switch (playInfo.Mode)
            {
                // A stop mode, and any value outside 0..5 through the default branch, stops and
                // blanks all controls.
                case REC_MODE_STOP:
                    AxStopPlay(activeX);
                    break;
                case REC_MODE_PLAY:
                    // A control not yet playing first gets all its connection, format and decoder
                    // settings, and starts at FastPlay 1 whatever step was reported; one already
                    // playing only needs forward display and the reported speed. Only activeX[0]
                    // is checked, so the array is treated as one unit.
                    if (activeX[0].Status != VideoActiveXStatus.Playing)
                    {
                        AxPlayPropertySet(activeX, playInfo.AxViewWidth, playInfo.AxViewHeigh, playInfo.AxMpeg4DecMode);
                    }
                    else
                    {
                        for (Int32 i = 0; i < activeX.Length; i++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                            axWebMedia.ShowMode = 1;
                            axWebMedia.FastPlay = playInfo.AxStep;
                        }
                    }
                    AxStartPlay(activeX, playInfo);
                    break;
                // Reverse play, fast forward and rewind each set the display direction (1 forward,
                // 2 reverse) and the reported speed on every control before restarting from the
                // chosen next frame.
                case REC_MODE_BPLAY:
                    for (Int32 i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                        axWebMedia.ShowMode = 2;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }

                    AxStartPlay(activeX, playInfo);
                    break;
                case REC_MODE_FF:
                    for (Int32 i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                        axWebMedia.ShowMode = 1;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }
                    AxStartPlay(activeX, playInfo);
                    break;
                case REC_MODE_REW:
                    for (Int32 i = 0; i < activeX.Length; i++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                        axWebMedia.ShowMode = 2;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }
                    AxStartPlay(activeX, playInfo);
                    break;
                // In pause mode playback is not restarted; only the frame-step commands move the
                // picture, by setting speed and direction and showing the matching next frame. A
                // plain PAUSE reply changes nothing here beyond _clearBuffer.
                case REC_MODE_PAUSE:
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME || playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        for (Int32 i = 0; i < activeX.Length; i++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                            axWebMedia.FastPlay = playInfo.AxStep;
                            if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                            {
                                axWebMedia.ShowMode = 1;
                            }
                            else
                            {
                                axWebMedia.ShowMode = 2;
                            }
                        }

                        AxShowImage(activeX, playInfo);
                    }

                    break;
                default:
                    AxStopPlay(activeX);
                    break;
            }
        }


        /// <summary>
        /// ActiveXを再生できる状態にする
        /// </summary>
        /// <remarks>
        /// <para>目的：ActiveXを使用するために必要な初期化をする</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="axViewWidth">ACTIVEX表示用の横幅</param>
        /// <param name="axViewHeight">ACTIVEX表示用の縦幅</param>
        /// <param name="axMpeg4DecMode">ACTIVEXのデコードモード</param>
        private void AxPlayPropertySet(IVideoActiveX[] activeX, Int32 axViewWidth, Int32 axViewHeight, Int32 axMpeg4DecMode)
        {
            // Host and proxy names are resolved to addresses once, before the loop, and used in
            // the pull URLs and proxy settings of every control.
            String ip = GetIpaddr(this._equipment.HostName);
            String proxyHost = GetIpaddr(this._equipment.ProxyName);

            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;

                //画像フォーマット設定
                int compressType = this._equipment.ImageFormat[activeX[i].CameraId];

                // Compression types 1, 2 and 3 map to control image formats 0, 1 and 2; any other
                // value throws ArgumentException, leaving the controls earlier in the array
                // already configured.
                switch (compressType)
                {
                    case 1:
                        axWebMedia.ImageFormat = 0;
                        break;
                    case 2:
                        axWebMedia.ImageFormat = 1;
                        break;
                    case 3:
                        axWebMedia.ImageFormat = 2;
                        break;
                    default:
                        throw new ArgumentException("CompressType");
                }

                // 補正方式
                axWebMedia.RateEstimateMode = 0;

                // チャンネル
                short channel = activeX[i].ChannelNo;

                // AudioMode
                // 無音
                axWebMedia.AudioMode = 0;

                // Audio is turned on only when the screen allows audio and the equipment's audio
                // setting is on; otherwise AudioMode stays 0 and no audio URL is assigned.
                if (activeX[i].AudioPossibleScreen && this._equipment.AudioSetting)
                {
                    axWebMedia.AudioMode = 1;
                    axWebMedia.HTTPPullUrl = "http://" + ip + "/cgi-bin/playaudio.cgi?UID=" + this._equipment.Uid + "&CAM=" + channel;
                    axWebMedia.Mute = activeX[i].MuteLevel;
                    axWebMedia.Volume = activeX[i].VolumeLevel;
                    axWebMedia.VoiceBitRate = 0;
                }

                axWebMedia.HttpPort = this._equipment.HttpPort;
                // Without a proxy setting AccessType is 1; with one it is 2 and the resolved proxy
                // address and port are applied.
                if (!this._equipment.ProxySetting)
                {
                    axWebMedia.AccessType = 1;
                }
                else
                {
                    axWebMedia.AccessType = 2;
                    axWebMedia.ProxyName = proxyHost;
                    axWebMedia.ProxyPort = this._equipment.ProxyPort;
                }
                axWebMedia.RetryCount = -1;
                axWebMedia.RetryTime = 10;

                axWebMedia.TransMethod = 1;
                axWebMedia.ShowMode = 1;
                axWebMedia.FastPlay = 1;
                // The JPEG, MPEG4 and H264 pull URLs are identical; each carries the session Uid
                // and the control's channel number.
                axWebMedia.JPEGPullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ip, this._equipment.Uid, activeX[i].ChannelNo);
                axWebMedia.MPEG4PullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ip, this._equipment.Uid, activeX[i].ChannelNo);
                axWebMedia.H264PullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ip, this._equipment.Uid, activeX[i].ChannelNo);
                axWebMedia.RecorderType = 2;
                axWebMedia.MaxViewRate = 0;
                axWebMedia.MPEG4DecMode = 0;
                axWebMedia.MPEG4ViewMode = 0;
                axWebMedia.RecordGapTime = 10000;
                axWebMedia.UseRecordGapEvent = 1;
                axWebMedia.EleZoom = 1;
                // Decode size and mode come from the PlayInfo; one built without a screen count
                // carries 0 for all three. MPEG4DecMode ends up as the value passed in, since this
                // assignment comes after the earlier 0.
                axWebMedia.MPEG4DecWidth = axViewWidth;
                axWebMedia.MPEG4DecHeight = axViewHeight;
                axWebMedia.MPEG4DecMode = axMpeg4DecMode; 
            }
        }


        /// <summary>
        /// 動画再生開始
        /// </summary>
        /// <remarks>
        /// <para>目的：動画再生を開始する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        private void AxStartPlay(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Synchronises each control's next image, then picks one common start time with
            // GetNextFrameDate and starts every control from it, marking each Playing with no
            // record gap. The duration of each NextImageSync call is logged per channel.
            for (Int32 i = 0; i < activeX.Length; i++)
            {
                Int32 startTime = Environment.TickCount;
                Int32 endTime = 0;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ActiveX NextImageSync Start!");
                ((AxWebMedia)activeX[i].AxHost).NextImageSync();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ActiveX NextImageSync End!");
                endTime = Environment.TickCount;
                Int32 time = endTime - startTime;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " NextImageSyncメソッド実行時間 " + time + "msec");
            }

            string frameDate = GetNextFrameDate(activeX, playInfo);
            // frameDate is null when no control reports a next frame or parsing throws
            // ArgumentException, and that null is passed to StartPlay as is.
            if (playInfo.CgiRet)
            {
                for (Int32 i = 0; i < activeX.Length; i++)
                {
                    ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.NotGap;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.AxStartPlay() webvideo.StartPlay() Start");
                    ((AxWebMedia)(WebMediaActiveX)activeX[i].AxHost).StartPlay(frameDate);
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.AxStartPlay() webvideo.StartPlay() End");

                    activeX[i].Status = VideoActiveXStatus.Playing;
                }
            }
        }

        /// <summary>
        /// ActiveXの画像を表示する
        /// </summary>
        /// <remarks>
        /// <para>目的：次フレーム日時が一致するActiveXの画像を表示する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        private static void AxShowImage(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // After syncing, the chosen next-frame time is compared with each control's own next
            // frame in the same format, and only exact matches call ShowImage. Example: stepping
            // forward with channels at 06:35:31:469 and 06:35:30:401, the earliest, 06:35:30:401,
            // is chosen, so only the second channel shows its image.
            for (int i = 0; i < activeX.Length; i++)
            {
                ((AxWebMedia)activeX[i].AxHost).NextImageSync();
            }

            string frameDate = GetNextFrameDate(activeX, playInfo);

            for (Int32 i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;

                // A control with no next frame is skipped and keeps its current picture.
                if (!string.IsNullOrEmpty(axWebMedia.NextFrameDate))
                {
                    DateTime tmpFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                    tmpFrameDate = ChangeGMT(tmpFrameDate, axWebMedia.NextFrameTimeZone);
                    string tempNextFrameDate = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                        tmpFrameDate.Year,
                        tmpFrameDate.Month,
                        tmpFrameDate.Day,
                        tmpFrameDate.Hour,
                        tmpFrameDate.Minute,
                        tmpFrameDate.Second,
                        tmpFrameDate.Millisecond);

                    if (frameDate == tempNextFrameDate)
                    {
                        axWebMedia.ShowImage();

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ShowImage (CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + ")");
                    }
                }
            }
        }

        /// <summary>
        /// 動画再生停止
        /// </summary>
        /// <remarks>
        /// <para>目的：動画再生を停止する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">IVideoActiveXの配列</param>
        private static void AxStopPlay(IVideoActiveX[] activeX)
        {
            // Stops each control, blanks its picture, marks it stopped and resets its record-gap
            // flag, so the next pause does not treat it as being in a gap.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.AxStopPlay() axWebMedia.StopPlay() Start");
                axWebMedia.StopPlay();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.AxStopPlay() axWebMedia.StopPlay() End");
                axWebMedia.ClearImage();
                activeX[i].Status = VideoActiveXStatus.Stop;
                ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.NotGap;
            }
        }

        /// <summary>
        /// ActiveXを一時停止する
        /// </summary>
        /// <remarks>
        /// <para>目的：再生中のActiveXを一時停止する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="activeX">IVideoActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        private void AxPause(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Pauses every control, decides per control whether to clear its buffer, then records
            // the on-screen frame time in playInfo.FrameDate. It must run before SendPlayCgi,
            // since the CGI sends that FrameDate.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                Int32 startTime = Environment.TickCount;
                Int32 endTime = 0;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ActiveX Pause Start!");
                axWebMedia.Pause();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 ActiveX Pause End!");
                endTime = Environment.TickCount;
                Int32 time = endTime - startTime;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " Pauseメソッド実行時間 " + time + "msec");
                // NEXTFRAMEコマンドでは正表示状態かつ再生速度が１、PREVFRAMEコマンドでは逆表示状態かつ再生速度が１の場合、
                // PAUSEコマンドでは機器が一時停止状態でない場合はバッファクリアしない。 それ以外ではバッファクリア
                if ((this._clearBuffer)
                     || (((playInfo.Cmd != PLAY_CMD_NEXTFRAME) || (axWebMedia.ShowMode != 1) || (axWebMedia.FastPlay != 1.0))
                         && ((playInfo.Cmd != PLAY_CMD_PREVFRAME) || (axWebMedia.ShowMode != 2) || (axWebMedia.FastPlay != 1.0))
                         && ((playInfo.Cmd != PLAY_CMD_PAUSE) || (this._equipment.Status.Data.PlayMode == REC_MODE_PAUSE))))
                {
                    // Example: with _clearBuffer false, NEXTFRAME at ShowMode 1 and FastPlay 1.0
                    // keeps the buffer, while the same command at FastPlay 4 clears it.
                    axWebMedia.ClearBuffer();
                }
            }

            // FrameDate is read after the pause so it reflects the frame left on screen; the
            // ignore flag lets gap channels count when every channel is in a no-data gap. For
            // GOTODATE and GOTOLAST the setter discards this value.
            playInfo.FrameDate = GetFrameDate(activeX, playInfo, IgnoreBlackImage(activeX));
            // These commands move to another position, so the current pictures are cleared.
            if (playInfo.Cmd == PLAY_CMD_NEXTSKIP || playInfo.Cmd == PLAY_CMD_PREVSKIP
                || playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP
                || playInfo.Cmd == PLAY_CMD_GOTODATE || playInfo.Cmd == PLAY_CMD_GOTOLAST)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    ((AxWebMedia)activeX[i].AxHost).ClearImage();
                }
            }
        }

        /// <summary>
        /// ブラック画像スキップ設定
        /// </summary>
        /// <remarks>
        /// <para>目的：全てのチャンネルがデータ無しの停止状態の場合、true。</para>
        /// <para>戻り値：ブラック画像スキップ設定がオン状態ならば、true。</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <returns>ブラック画像スキップ設定がオン状態ならば、true。</returns>
        private static Boolean IgnoreBlackImage(IVideoActiveX[] activeX)
        {
            // The loop sets true for each NoDataGap control and stops at the first that is not, so
            // the result is true only if all are; an empty array gives false.
            Boolean skipBlackImage = false;
            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX axWebMedia = (WebMediaActiveX)activeX[i];
                if (axWebMedia.IsRecordGap == RecordStatus.NoDataGap)
                {
                    skipBlackImage = true;
                }
                else
                {
                    skipBlackImage = false;
                    break;
                }
            }
            return skipBlackImage;
        }

        /// <summary>
        /// フレーム日時文字列取得
        /// </summary>
        /// <remarks>
        /// <para>目的：フレーム日時文字列を取得する</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="ignoreBlackImage">ブラック画像を無視するか</param>
        /// <returns>CGI送信用フレーム日時</returns>
        private static string GetFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo, Boolean ignoreBlackImage)
        {
            // Reduces the controls' current frame times to one 14-character CGI string, converted
            // to GMT and shifted by the interval for jumps. Controls with no frame time are
            // skipped, and gap controls too unless ignoreBlackImage is true; if nothing remains,
            // or an ArgumentException occurs, DEFAULT_TIMEF is returned.
            string rcFrameTime = null;

            try
            {
                for (Int32 i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId 
                        + " ActiveX FrameDate = " + axWebMedia.FrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(axWebMedia.FrameDate))
                    {
                        // When gap channels are not ignored, any state other than NotGap excludes
                        // this channel from the choice.
                        if (!ignoreBlackImage && (((WebMediaActiveX)activeX[i]).IsRecordGap != RecordStatus.NotGap))
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo + " IsRecordGap = " + ((WebMediaActiveX)activeX[i]).IsRecordGap);
                            continue;
                        }

                        DateTime tmpFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.FrameDate, true);
                        tmpFrameDate = ChangeGMT(tmpFrameDate, axWebMedia.FrameTimeZone);
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo 
                            + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate(GMT) = " + tmpFrameDate + "(CMD:" + playInfo.Cmd + ")");
                        // Example: JUMP with a 10-minute interval turns 2014/01/18 06:35:31 into
                        // 06:45:31; BJUMP gives 06:25:31.
                        if (playInfo.Cmd == PLAY_CMD_JUMP)
                        {
                            tmpFrameDate = tmpFrameDate.Add(playInfo.Interval);
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 JumpTime = " + tmpFrameDate + "(Interval = " + playInfo.Interval + ")");
                        }
                        else if (playInfo.Cmd == PLAY_CMD_BJUMP)
                        {
                            tmpFrameDate = tmpFrameDate.Subtract(playInfo.Interval);
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 BJumpTime = " + tmpFrameDate + "(Interval = " + playInfo.Interval + ")");
                        }

                        string str = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                            tmpFrameDate.Year,
                            tmpFrameDate.Month,
                            tmpFrameDate.Day,
                            tmpFrameDate.Hour,
                            tmpFrameDate.Minute,
                            tmpFrameDate.Second);

                        // Dropping the first two characters removes the century; for example
                        // 20140118064531 with FrameMsec 46 becomes 14011806453146, the same shape
                        // the GOTODATE constructor builds.
                        str = str.Remove(0, 2) + axWebMedia.FrameMsec.ToString("00");

                        // The first value is taken as is and later ones are compared with it.
                        // SetPlayIndicator sets the direction from this control's ShowMode:
                        // reverse display keeps the earliest time, otherwise the latest.
                        // Fixed-width digit strings compare in the same order as the times they
                        // encode.
                        if (string.IsNullOrEmpty(rcFrameTime))
                        {
                            rcFrameTime = str;
                        }
                        else
                        {
                            SetPlayIndicator("FrameDate", playInfo, axWebMedia.ShowMode);
                            rcFrameTime = CompareFrameDate(str, rcFrameTime, playInfo);
                        }
                    }
                }

                if (string.IsNullOrEmpty(rcFrameTime))
                {
                    rcFrameTime = DEFAULT_TIMEF;
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentNv200.GetFrameDate() ★ArgumentException ex=" + ex.Message);
                rcFrameTime = DEFAULT_TIMEF;
            }

            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CGI送信用FrameDate = " + rcFrameTime +
                "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return rcFrameTime;
        }

        /// <summary>
        /// 次フレーム日時文字列取得
        /// </summary>
        /// <remarks>
        /// <para>目的：次フレーム日時文字列を取得する</para>
        /// </remarks>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>再生開始用の次フレーム日時</returns>
        private static string GetNextFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Reduces the controls' next-frame times, converted to GMT and formatted as yyyy/MM/dd
            // HH:mm:ss:fff, to the single time from which playback restarts. Returns null when no
            // control has a next frame or an ArgumentException occurs.
            string nextFrameDate = null;

            try
            {
                for (Int32 i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId +
                        " ActiveX NextFrameDate = " + axWebMedia.NextFrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(axWebMedia.NextFrameDate))
                    {
                        DateTime tmpNextFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                        tmpNextFrameDate = ChangeGMT(tmpNextFrameDate, axWebMedia.NextFrameTimeZone);
                        string tempNextFrameDate = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                            tmpNextFrameDate.Year,
                            tmpNextFrameDate.Month,
                            tmpNextFrameDate.Day,
                            tmpNextFrameDate.Hour,
                            tmpNextFrameDate.Minute,
                            tmpNextFrameDate.Second,
                            tmpNextFrameDate.Millisecond);
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 CH:" + activeX[i].ChannelNo 
                            + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate(GMT) = " + tempNextFrameDate + "(CMD:" + playInfo.Cmd + ")");

                        // Here the reported mode sets the direction: reverse play, rewind and a
                        // PREVFRAME in pause keep the latest next frame, every other mode the
                        // earliest.
                        if (string.IsNullOrEmpty(nextFrameDate))
                        {
                            nextFrameDate = tempNextFrameDate;
                        }
                        else
                        {
                            SetPlayIndicator("NextFrameDate", playInfo, axWebMedia.ShowMode);
                            nextFrameDate = CompareFrameDate(tempNextFrameDate, nextFrameDate, playInfo);
                        }
                    }
                }

                if (string.IsNullOrEmpty(nextFrameDate))
                {
                    nextFrameDate = null;
                }
            }
            catch (ArgumentException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentNv200.GetNextFrameDate() ★ArgumentException ex=" + ex.Message);
                nextFrameDate = null;
            }

            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 StartPlay用NextFrameDate = " + nextFrameDate +
                "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return nextFrameDate;
        }

        /// <summary>
        /// DateTime型をGMTに変換
        /// </summary>
        /// <remarks>
        /// <para>目的：DateTime型をGMTに変換する</para>
        /// </remarks>
        /// <param name="frameDate">フレーム日時</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <returns>GMT日時</returns>
        private static DateTime ChangeGMT(DateTime frameDate, Int32 timeZone)
        {
            // Treats frameDate as local time in the given time zone value and returns the GMT
            // equivalent computed by AsDateTime.
            AsDateTime asDateTime = AsDateTime.FromLocalTime(frameDate, timeZone, false);
            return asDateTime.Gmt;
        }

        /// <summary>
        /// 再生インジケータ状態設定
        /// </summary>
        /// <remarks>
        /// <para>目的：再生インジケータ状態を設定する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        /// <param name="str">
        /// <para>FrameDateかNextFrameDateの区別文字列</para>
        /// <para>　　　　　FrameDate → "FrameDate"</para>
        /// <para>　　　NextFrameDate → "NextFrameDate"</para>
        /// </param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="showMode">ActiveXの表示状態</param>
        private static void SetPlayIndicator(string str, PlayInfo playInfo, Int32 showMode)
        {
            // Sets playInfo.Indicator, which CompareFrameDate reads: true keeps the earlier of two
            // times, false the later. For current frame times, reverse display (ShowMode 2) sets
            // true; for next-frame times the reported mode and command decide and showMode is not
            // used.
            if (str == "FrameDate")
            {
                if (showMode == 2)
                {
                    playInfo.Indicator = true;
                }
                else
                {
                    playInfo.Indicator = false;
                }
            }
            else
            {
                if(playInfo.Mode == REC_MODE_BPLAY
                    || playInfo.Mode == REC_MODE_REW
                    || (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PREVFRAME))
                {
                    playInfo.Indicator = false;
                }
                else
                {
                    playInfo.Indicator = true;
                }
            }
        }

        /// <summary>
        /// フレーム日時比較
        /// </summary>
        /// <remarks>
        /// <para>目的：フレーム日時の様式を決定して比較する</para>
        /// <para>戻り値：一番未来フレーム時間と一番過去フレーム時間</para>
        /// </remarks>
        /// <param name="frameDate">
        /// <para>比較待ちのチャンネルのフレーム日時(GMT)</para>
        /// <para>例：2014/01/18 06:35:31:469 or NULL</para>
        /// </param>
        /// <param name="compareFrameDate">
        /// <para>比較相手のフレーム日時(GMT)</para>
        /// <para>例：2014/01/18 06:35:30:401 or NULL</para>
        /// </param>
        /// <param name="playInfo">
        /// <para>再生情報</para>
        /// </param>
        /// <returns>比較結果のフレーム日時</returns>
        private static string CompareFrameDate(string frameDate, string compareFrameDate, PlayInfo playInfo)
        {
            // Returns whichever string wins under the indicator, keeping compareFrameDate on a
            // tie. Example: comparing 2014/01/18 06:35:31:469 against 06:35:30:401 keeps
            // 06:35:30:401 with the indicator on and 06:35:31:469 with it off.
            string strFrameTime = compareFrameDate;

            if (playInfo.Indicator)
            {
                // 指標オン状態の場合
                // compareFrameDateの方が日時として未来なら、frameDateを格納する
                if (compareFrameDate.CompareTo(frameDate) > 0)
                {
                    strFrameTime = frameDate;
                }
            }
            else
            {
                // 指標オフ状態の場合
                // compareFrameDateの方が日時として過去なら、frameDateを格納する
                if (compareFrameDate.CompareTo(frameDate) < 0)
                {
                    strFrameTime = frameDate;
                }
            }

            return strFrameTime; 
        }

        #region IPlay メンバ

        /// <summary>
        /// ブラック画像をスキップする
        /// </summary>
        /// <param name="activeX">再生実施対象のアクティブＸ配列</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Moves all channels past a recording gap together. Only equipment IDs are checked,
            // not channel numbers, and the CGI path is not used.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.SkipBlackImage()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //設定しようとしている機器のEQIDとActiveXのEQIDが異なっていたら
            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            Boolean recordGapStates = false;
            // new DateTime(1, 1, 1) equals DateTime.MinValue, which GetSkipBlackImageNextFrameDate
            // treats as no time chosen yet.
            DateTime compareFrameDate = new DateTime(1, 1, 1);
            string nextFrameTime = null;

            // 次フレームを持つ全画面のactiveXが停止状態ありの場合のみスキップ可、そうでないならスキップ不可
            string[] tmpNextFrameDate = new string[activeX.Length];
            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX axWebMedia = (WebMediaActiveX)activeX[i];
                tmpNextFrameDate[i] = axWebMedia.NextFrameDate;
                // Controls with no next frame are ignored here and left untouched later. Skipping
                // needs every control that has a next frame to be in some gap state; one such
                // control with NotGap cancels the whole skip.
                if (!string.IsNullOrEmpty(tmpNextFrameDate[i]))
                {
                    if (axWebMedia.IsRecordGap != RecordStatus.NotGap)
                    {
                        // The target is the earliest next frame in forward display and the latest
                        // in reverse, judged by each control's own ShowMode.
                        recordGapStates = true;

                        compareFrameDate = GetSkipBlackImageNextFrameDate(compareFrameDate, tmpNextFrameDate[i], axWebMedia.NextFrameTimeZone, axWebMedia.ShowMode);
                    }
                    else
                    {
                        recordGapStates = false;
                        break;
                    }
                }
            }

            // If no control had a next frame, recordGapStates stays false and nothing happens.
            // Otherwise each control with a next frame is paused, cleared of its gap state and
            // restarted at the common target in the yyyy/MM/dd HH:mm:ss:fff form AxStartPlay also
            // uses.
            if (recordGapStates)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    if (!string.IsNullOrEmpty(tmpNextFrameDate[i]))
                    {
                        ((AxWebMedia)(WebMediaActiveX)activeX[i]).Pause();
                    }
                }

                nextFrameTime = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                    compareFrameDate.Year,
                    compareFrameDate.Month,
                    compareFrameDate.Day,
                    compareFrameDate.Hour,
                    compareFrameDate.Minute,
                    compareFrameDate.Second,
                    compareFrameDate.Millisecond);

                for (int i = 0; i < activeX.Length; i++)
                {
                    WebMediaActiveX axWebMedia = (WebMediaActiveX)activeX[i];

                    if (!string.IsNullOrEmpty(tmpNextFrameDate[i]))
                    {
                        axWebMedia.IsRecordGap = RecordStatus.NotGap;

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.SkipBlackImage() webvideo.StartPlay() Start");
                        ((AxWebMedia)axWebMedia).StartPlay(nextFrameTime);
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.SkipBlackImage() webvideo.StartPlay() End");

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200 黒画スキップ用NextFrameDate = " + nextFrameTime  
                            + "(機器ID:" + activeX[i].EquipmentId + " CH:" + activeX[i].ChannelNo + ")");
                    }

                }
            }
        }

        /// <summary>
        /// Parses one control's next-frame string, converts it to GMT and folds it into the running
        /// target: the first value is taken, then forward display (any ShowMode but 2) keeps the
        /// earlier and reverse keeps the later. Example: 06:35:31 then 06:35:30 in forward display
        /// gives 06:35:30.
        /// </summary>
        private static DateTime GetSkipBlackImageNextFrameDate(DateTime compareFrameDate, string nextFrameDate, Int32 timeZone, Int32 showMode)
        {
            DateTime dateTime = AsDateTime.GetDateTimeFromString(nextFrameDate, false);
            dateTime = ChangeGMT(dateTime, timeZone);
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = dateTime;
            }
            else
            {
                if (showMode != 2)
                {
                    if (compareFrameDate > dateTime)
                    {
                        compareFrameDate = dateTime;
                    }
                }
                else
                {
                    if (compareFrameDate < dateTime)
                    {
                        compareFrameDate = dateTime;
                    }
                }
            }
            return compareFrameDate;
        }

        #endregion

        /// <summary>
        /// 終端再生解除CGI実行
        /// </summary>
        /// <remarks>
        /// <para>目的：終端再生解除CGIを実行する</para>
        /// <para>戻り値：無し</para>
        /// </remarks>
        private void SendSdClearCgi()
        {

            // Sends only with a live health check and a session Uid; the reply is not read and a
            // WebException is only logged, so DecideOperation resets the SD status either way.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Lost && !String.IsNullOrEmpty(this._equipment.Uid))
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
                    CgiSender.Instance.CallCgi(httpConnection, "ND400_SDClear_Cgi" , this._equipment.Uid, CgiSender.GetRandomValue);
                }
                catch (WebException ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentNv200 ex=" + ex.Message);
                }
            }
        }


        #endregion

        #region 公開メソッド

        /// <summary>
        /// 動画再生開始処理(直接早送り再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="directStep">ステップ</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean DirectFastPlay(Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.DirectFastPlay()");

            // The DirectStep setter clamps the step to 1..7; SendPlayCgi then sends this command
            // as FF through the direct-step CGI.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);

            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 動画再生開始処理(直接巻き戻し再生)
        /// </summary>
        /// <param name="activeX">ActiveXの配列</param>
        /// <param name="directStep">ステップ</param>
        /// <returns>正常終了 true / 異常終了 false</returns>
        public Boolean DirectBackFastPlay(Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.DirectBackFastPlay()");

            // Same as DirectFastPlay, sent as REW.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);

            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo);
        }

        public Boolean StepUp()
        {
            return false;
        }

        public Boolean StepDown()
        {
            return false;
        }
        #endregion

        /// <summary>
        /// IPアドレスへ変換
        /// </summary>
        /// <remarks>
        /// <para>目的：接続先のIPアドレス取得処理の共通化</para>
        /// <para>変更：hostがIPアドレスの場合は、そのまま返す。</para>
        /// <para>　　　hostがドメイン名の場合は、DNS経由で解決する。</para>
        /// </remarks>
        /// <param name="host">機器のホスト名またはIPアドレス</param>
        /// <returns>IPアドレス</returns>
        private string GetIpaddr(string host)
        {
            // Returns an IP literal unchanged and resolves any other non-empty name by DNS, taking
            // the first listed address. Null, empty, or a failed lookup (any exception, which is
            // logged) returns the input unchanged, so the URLs then carry the name itself.
            try
            {
                if (!string.IsNullOrEmpty(host))
                {
                    // 渡された文字列がIPアドレスではなくドメイン名の場合はDNS経由でIPアドレスを取得する
                    IPAddress result;
                    bool isIpaddr = IPAddress.TryParse(host, out result);

                    if (!isIpaddr)
                    {
                        IPHostEntry hostEntry = Dns.GetHostEntry(host);
                        IPAddress addr = hostEntry.AddressList[0];
                        return addr.ToString();
                    }
                }               
            }
            catch (Exception e)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentNv200.GetIpaddr() 変換失敗 ex=" + e.ToString());
            }

            return host;
        }


        /// <summary>
        /// 再生情報
        /// </summary>
        private class PlayInfo
        {
            /// <summary>
            /// Sixteen zeros, one per channel up to MAX_CH; SetMaskPattern relies on this length.
            /// </summary>
            public const string DefaultMask = "0000000000000000";

            #region fields
            /// <summary>
            /// The reply fields (_cgiRet, _mode, _step) are rewritten after each CGI; _cgiRet
            /// starts false because the constructors never set it.
            /// </summary>
            private bool _cgiRet;

            private int _mode;

            private int _step;

            private Boolean _indicator;

            private string _cmd;

            private string _mask;

            private string _frameDate;

            private TimeSpan _interval;

            private SdSearchStatus _sdData;

            private int _directStep;

            private int _axViewWidh;

            private int _axViewHeigh;

            private int _axMpeg4DecMode;

            #endregion

            #region プロパティ

            /// <summary>
            /// コマンド
            /// </summary>
            public String Cmd
            {
                get { return this._cmd; }
                set { this._cmd = value; }
            }

            /// <summary>
            /// CGI実行結果
            /// </summary>
            public Boolean CgiRet
            {
                get { return this._cgiRet; }
                set { this._cgiRet = value; }
            }

            /// <summary>
            /// モード
            /// </summary>
            public Int32 Mode
            {
                get { return this._mode; }
                set { this._mode = value; }
            }

            /// <summary>
            /// ACTIVEXステップ設定値
            /// </summary>
            /// <remarks>
            /// <para>目的：ACTIVEXの再生速度を指定</para>
            /// <para>　　　値が指定されていない場合は１</para>
            /// </remarks>
            public Int32 AxStep
            {
                get { return this._step; }
                // Maps the recorder's step codes 1, 2, 3, 4, 5, 6 and 7 to speeds 1, 4, 8, 16, 32,
                // 48 and 96; any other code, including -1 and 0, becomes 1. The constructors write
                // -1 to the field directly, bypassing this.
                set
                {
                    switch (value)
                    {
                        case 1:
                            this._step = 1;
                            break;
                        case 2:
                            this._step = 4;
                            break;
                        case 3:
                            this._step = 8;
                            break;
                        case 4:
                            this._step = 16;
                            break;
                        case 5:
                            this._step = 32;
                            break;
                        case 6:
                            this._step = 48;
                            break;
                        case 7:
                            this._step = 96;
                            break;
                        default:
                            this._step = 1;
                            break;
                    }
                }
            }

            /// <summary>
            /// 指標フレームの状態
            /// </summary>
            public Boolean Indicator
            {
                get { return this._indicator; }
                set { this._indicator = value; }
            }

            /// <summary> ジャンプ再生間隔(分) </summary>
            public TimeSpan Interval
            {
                get { return this._interval; }
            }

            /// <summary>
            /// SD検索の結果
            /// </summary>
            public SdSearchStatus SdData
            {
                get { return this._sdData; }
            }

            #region GOTODATEコマンド

            /// <summary>
            /// 動画マスクパターン
            /// </summary>
            public string Mask
            {
                get { return this._mask; }
                set { this._mask = value; }
            }

            /// <summary>
            /// フレーム情報
            /// </summary>
            public string FrameDate
            {
                get { return this._frameDate; }
                set 
                {
                    // Writes are ignored for GOTODATE and GOTOLAST, so the value set by the
                    // constructor survives AxPause; for every other command the last assignment
                    // wins.
                    if (this._cmd != PLAY_CMD_GOTODATE && this._cmd != PLAY_CMD_GOTOLAST)
                    {
                        this._frameDate = value;
                    }
                }
            }
            #endregion

            /// <summary>
            /// ステップ
            /// </summary>
            public int DirectStep
            {
                get { return this._directStep; }
                set
                {
                    // Clamps to 1..7: 0 becomes 1, 9 becomes 7, 5 stays 5.
                    if (value <= 1)
                    {
                        this._directStep = 1;
                    }
                    else if(7 <= value)
                    {
                        this._directStep = 7;
                    }else
                    {
                        this._directStep = value;
                    }
                }
            }

            /// <summary>
            /// ACTIVEX表示用の横幅
            /// </summary>
            public Int32 AxViewWidth
            {
                get { return this._axViewWidh; }
            }

            /// <summary>
            /// ACTIVEX表示用の縦幅
            /// </summary>
            public Int32 AxViewHeigh
            {
                get { return this._axViewHeigh; }
            }

            /// <summary>
            /// ACTIVEXのデコードモード
            /// </summary>
            public Int32 AxMpeg4DecMode
            {
                get { return this._axMpeg4DecMode; }
            }
            #endregion

            #region コンストラクタ
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// <para>commandによって役割が変わるのでpublicにしておく</para>
            /// </remarks>
            /// <param name="cmd">再生機種へのコマンド</param>
            public PlayInfo(string cmd)
            {
                // Used for commands that need no interval, date or screen count: FrameDate is
                // DEFAULT_TIMEF, mode and step are -1, the indicator is on, DirectStep is 1, and
                // the decoder size and mode stay 0.
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.None;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._directStep = 1;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// <para>commandによって役割が変わるのでpublicにしておく</para>
            /// </remarks>
            /// <param name="cmd">再生機種へのコマンド</param>
            /// <param name="interval">ジャンプ再生間隔</param>
            /// <param name="sdSearch">SD検索ステータス</param>
            public PlayInfo(string cmd, TimeSpan interval, SdSearchStatus sdSearch)
            {
                // Used for JUMP and BJUMP: keeps the interval and SD status, with the same other
                // defaults; the decoder fields stay 0.
                this._cmd = cmd;
                this._interval = interval;
                this._sdData = sdSearch;
                this._frameDate = DEFAULT_TIMEF;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._directStep = 1;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// <para>commandによって役割が変わるのでpublicにしておく</para>
            /// </remarks>
            /// <param name="cmd">再生機種へのコマンド</param>
            /// <param name="gmtDateTime">指定日時(GMT値)</param>
            /// <param name="sdSearch">SD検索ステータス</param>
            /// <param name="frameRate">フレームレート</param>
            /// <param name="screenNumber">指定画面数</param>
            public PlayInfo(string cmd, DateTime gmtDateTime, SdSearchStatus sdSearch, int frameRate, int screenNumber)
            {
                this._cmd = cmd;
                // Builds the frame string from the requested GMT time: 2014/01/18 06:35:31 gives
                // 20140118063531, then 140118063531 without the century, then 14011806353100 with
                // two zero digits appended.
                string strGmtDateTime = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                    gmtDateTime.Year,
                    gmtDateTime.Month,
                    gmtDateTime.Day,
                    gmtDateTime.Hour,
                    gmtDateTime.Minute,
                    gmtDateTime.Second);
                strGmtDateTime = strGmtDateTime.Remove(0, 2) + "00";
                this._frameDate = strGmtDateTime;
                this._sdData = sdSearch;
                this._interval = new TimeSpan(0, 0, 0);
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._directStep = 1;
                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                // Decoder size and mode come from the screen count here, for use when
                // AxPlayPropertySet configures a stopped control.
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <remarks>
            /// <para>commandによって役割が変わるのでpublicにしておく</para>
            /// </remarks>
            /// <param name="cmd">再生機種へのコマンド</param>
            /// <param name="frameRate">フレームレート</param>
            /// <param name="screenNumber">指定画面数</param>
            public PlayInfo(string cmd, int frameRate, int screenNumber)
            {
                // Used for PLAY and GOTOLAST: the same defaults as the single-argument form, plus
                // the decoder size and mode from the screen count that AxPlayPropertySet needs
                // when starting a stopped control.
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.None;
                this._mask = DefaultMask;
                this._mode = PLAY_RET_NG;
                this._step = PLAY_RET_NG;
                this._indicator = true;
                this._directStep = 1;
                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
            }

            /// <summary>
            /// CGI送信時の最大フレームレート(FPS)の文字列生成処理
            /// </summary>
            /// <param name="frameRate"></param>
            /// <returns></returns>
            private static string GetCgiFrameRate(Int32 frameRate)
            {
                float fpsFrameRate = frameRate / 100f;

                // 31fps以上ならALLを設定する
                if (fpsFrameRate >= 31f)
                {
                    return "ALL";
                }
                else
                {
                    return Convert.ToString(fpsFrameRate);
                }
            }

            /// <summary>
            /// ActiveXの最大フレームレート(0.1 FPS未満切り捨て)の数値生成処理
            /// </summary>
            /// <param name="frameRate"></param>
            /// <returns></returns>
            private static Int32 GetAxMaxViewRate(Int32 frameRate)
            {
                Int32 intValue = frameRate / 10;

                // 上限以上なら最大値(0)を設定する
                if (intValue >= 310)
                {
                    return 0;
                }
                else
                {
                    return intValue;
                }
            }

            /// <summary>
              /// ACTIVEX表示用の横幅
              /// </summary>
              /// <remarks>
              /// <para>目的：画面数(画面情報)に対応したサイズを出力する</para>
              /// </remarks>
              /// <param name="screenNumber">画面数(1/制御情報)</param>
              /// <returns>WebMediaで表示する横幅</returns>
            private static Int32 GetAxMPEG4ViewWidth(Int32 screenNumber)
            {
                // One screen gives 1280, four give 640, and any other count, including 0 or 9,
                // gives 320.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_WIDTH;
                }
                else if (screenNumber == 4)
                {
                    return VGA_WIDTH;
                }
                else
                {
                    return QVGA_WIDTH;
                }
            }

            /// <summary>
            /// ACTIVEX表示用の縦幅
            /// </summary>
            /// <remarks>
            /// <para>目的：画面数(画面情報)に対応したサイズを出力する</para>
            /// </remarks>
            /// <param name="screenNumber">画面数(1/制御情報)</param>
            /// <returns>WebMediaで表示する縦幅</returns>
            private static Int32 GetAxMPEG4ViewHeight(Int32 screenNumber)
            {
                // Follows the same rule as the width: one screen gives 960, four give 480, any
                // other count 240.
                if (screenNumber == 1)
                {
                    return QUAD_VGA_HEIGHT;
                }
                else if (screenNumber == 4)
                {
                    return VGA_HEIGHT;
                }
                else
                {
                    return QVGA_HEIGHT;
                }
            }
            #endregion
        }
    }
}

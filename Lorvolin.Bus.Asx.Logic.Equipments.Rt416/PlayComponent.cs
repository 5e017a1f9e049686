/*
 * Drives playback of recorded video for the channel controls of one recorder, turning play, pause,
 * fast, frame, jump and go-to commands into calls on each channel's Rt416VideoControl. Public
 * methods check their arguments and hand off to private Ax helpers. Each helper loops over the
 * channels, times every control call with Environment.TickCount, logs the result and updates the
 * parent component's PlayModeState. That shared state is what Pause, AxFastPlay, AxSkip and
 * JumpMain read to decide whether to pause or resume first. StartPlay, GoToDate and GoToLast
 * record _screenNo and go through StartPlayMain, which logs on to the recorder, stops and
 * reconfigures the channels and starts them from a computed time; StopPlay stops the channels and
 * then logs off.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    public class PlayComponent : IPlay, ICommand
    {
        #region const

        /// <summary>
        /// 次のフレーム番号指定
        /// </summary>
        private const int SKIP_TYPE_NEXTFRAME = 1;

        /// <summary>
        /// 前のフレーム番号指定
        /// </summary>
        private const int SKIP_TYPE_PREVFRAME = 0;

        /// <summary>
        /// GOTOLAST時の前倒し時間
        /// </summary>
        private const int GOTOLAST_TIME_SPAN = 15;

        /// <summary>
        /// 再生速度(標準再生)
        /// </summary>
        private const int PLAY_SPEED = 1;

        /// <summary>
        /// 再生速度(高速再生)
        /// </summary>
        private const int FASTPLAY_SPEED = 4;

        /// <summary>
        /// 移動再生(通常)
        /// </summary>
        private const int JUMP_TYPE_NORMAL = 0;

        /// <summary>
        /// 移動再生(前戻し)
        /// </summary>
        private const int JUMP_TYPE_BACK = 1;

        /// <summary>
        /// 再生状態時のPlayerState値
        /// </summary>
        private const int PLAYER_STATE_PLAY = 2;
        
        /// <summary>
        /// mute ON時の値
        /// </summary>
        private const int MUTE_ON = 1;

        /// <summary>
        /// クライアントCMD(PLAY)
        /// </summary>
        private const string PLAY_CMD_PLAY = "PLAY";

        /// <summary>
        /// クライアントCMD(GOTODATE)
        /// </summary>
        private const string PLAY_CMD_GOTODATE = "GOTODATE";

        /// <summary>
        /// クライアントCMD(GOTOLAST)
        /// </summary>
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";

        /// <summary>
        /// Highest screen number for which the Ax helpers actually call the video controls
        /// (AxStopPlay excepted); with _screenNo 5, for example, AxPause makes no control call but
        /// still sets PlayModeState to Pause.
        /// </summary>
        private const int RT416_LIMIT_SCREEN = 4;
        #endregion

        #region private field

        /// <summary>
        /// 親機器
        /// </summary>
        private Rt416Component _equipment = null;

        /// <summary>
        /// 画面No
        /// </summary>
        private int _screenNo = 0;
        #endregion

        #region constructor

        public PlayComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException for any IEquipment that is not an
            // Rt416Component, so the component is bound to one recorder for its lifetime and every
            // channel check below compares against its EquipmentId.
            this._equipment = (Rt416Component)equipment;
        }

        #endregion

        #region IPlay メンバ
        /// <summary>
        /// 再生を行います。<BR/>
        /// ※チャネルをグループ化し、機器毎に、一斉処理します。
        /// </summary>
        /// <param name="activeX">再生を行うためのActiveXの配列</param>
        /// <param name="screenNumber">画面No</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.StartPlay()");
            // _screenNo is stored before any argument check, so it changes even if this call then
            // throws, and later Pause, Jump and fast commands are gated by this last value.
            _screenNo = screenNumber;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Every control must belong to this recorder; an empty array passes the check, and
            // StartPlayMain will still log on and report success.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }
            // Passing no date with the PLAY command makes StartPlayMain take the earliest frame
            // time of the channels that are playing now, and fall back to the GOTOLAST time if
            // none has one.
            return StartPlayMain(activeX, null, PLAY_CMD_PLAY);
        }

        /// <summary>
        /// 10秒バックします。<BR/>
        /// </summary>
        /// <param name="activeX">10秒バックを行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool BackPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.BackPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            AxPause(activeX);
            return true;
        }

        /// <summary>
        /// 再生を停止します。
        /// ※レコーダの通信異常が発生した場合などは、通信異常イベントのみ発行
        /// </summary>
        /// <param name="activeX">再生停止を行うためのActiveXの配列</param>
        /// <param name="networkErrorStatus"></param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.StopPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Controls are stopped before the recorder logoff; AxStopPlay leaves PlayModeState at
            // None, so a following Pause call goes to AxPause rather than AxResume.
            AxStopPlay(activeX);
            _equipment.RecorderLogOff(networkErrorStatus);

            return true;
        }

        /// <summary>
        /// 再生中の場合、一時停止を行います。<BR/>
        /// 一時停止中の場合は一時停止を解除し、再生中にします。
        /// </summary>
        /// <param name="activeX">一時停止を行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool Pause(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.Pause()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // The toggle follows the parent's PlayModeState, not each control's PlayerState; for
            // example, after FramePlay or any command that ends in AxPause the state is Pause, so
            // the next call resumes.
            if (_equipment.PlayModeState != Rt416Component.PlayMode.Pause)
            {
                AxPause(activeX);
            }
            else
            {
                AxResume(activeX);
            }
            return true;
        }

        /// <summary>
        /// 高速再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">高速再生を行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool FastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.FastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // AxFastPlay resumes first when the state is Pause (which sets it to Play) and then
            // sends speed 4 to each control; it does not set PlayModeState itself.
            AxFastPlay(activeX, FASTPLAY_SPEED);

            return true;
        }

        /// <summary>
        /// 前戻し再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">前戻し再生を行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.BaskFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // AxPause leaves PlayModeState at Pause, so a later Pause call resumes and a later
            // fast command resumes before speeding up.
            AxPause(activeX);

            return true;
        }

        /// <summary>
        /// コマ送りを行います。<BR/>
        /// </summary>
        /// <param name="activeX">ｺﾏ送りを行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool FramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.FramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // AxFramePlay steps each control once and sets PlayModeState to Pause, so a following
            // Pause call resumes normal play.
            AxFramePlay(activeX);
            return true;
        }

        /// <summary>
        /// 前戻しコマ送りを行います。<BR/>
        /// </summary>
        /// <param name="activeX">ｺﾏ送りを行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.BackFramePlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // As with the other pause-only commands, the resulting Pause state makes the next
            // Pause call resume.
            AxPause(activeX);
            return true;
        }

        /// <summary>
        /// コマ送りを行います。<BR/>
        /// </summary>
        /// <param name="activeX">ｺﾏ送りを行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool Skip(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.Skip()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            AxPause(activeX);
            return true;
        }

        /// <summary>
        /// 前戻しコマ送りを行います。<BR/>
        /// </summary>
        /// <param name="activeX">ｺﾏ送りを行うためのActiveXの配列</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool BackSkip(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.BackPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            AxPause(activeX);

            return true;
        }
        
        /// <summary>
        /// 指定された間隔で移動再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">移動再生を行うためのActiveXの配列</param>
        /// <param name="interval">移動間隔</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.Jump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // JumpMain takes the earliest frame time among the channels, adds interval and
            // restarts every channel from there.
            JumpMain(activeX, JUMP_TYPE_NORMAL, interval);
            return true;
        }

        /// <summary>
        /// 指定された間隔で前戻し再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">移動再生を行うためのActiveXの配列</param>
        /// <param name="interval">移動間隔</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.BackJump()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Same path as Jump, but interval is subtracted; for example, an earliest frame of
            // 09:00:00 and an interval of 30 seconds restarts at 08:59:30.
            JumpMain(activeX, JUMP_TYPE_BACK, interval);
            return true;
        }

        /// <summary>
        /// 指定された時刻へ移動し、再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">GoToDateを行うためのActiveXの配列</param>
        /// <param name="asDateTime">日時</param>
        /// <param name="sdSearch">外部メディア記録情報制御オブジェクト</param>
        /// <param name="screenNumber">画面No</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.GoToDate()");
            _screenNo = screenNumber;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // The recorder check runs before the date check, so a mismatched control is reported
            // even when the date is also missing.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            if (asDateTime == null)
            {
                throw new ArgumentNullException("時刻が指定されていません。");
            }
            // A non-null date skips the GOTOLAST fallback in StartPlayMain, and since the command
            // is not PLAY the current frame times are not read, so playback starts exactly at
            // asDateTime.LocalTime.
            return StartPlayMain(activeX, asDateTime, PLAY_CMD_GOTODATE);
        }

        /// <summary>
        /// 再生可能な最終画像から再生を行います。<BR/>
        /// </summary>
        /// <param name="activeX">GoToLastを行うためのActiveXの配列</param>
        /// <param name="screenNumber">画面No</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.GoToLast()");
            _screenNo = screenNumber;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }            
            for (int i = 0; i < activeX.Length; i++)
            {
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }
            // With no date and the GOTOLAST command, StartPlayMain starts from the PC clock minus
            // GOTOLAST_TIME_SPAN minutes.
            return StartPlayMain(activeX, null, PLAY_CMD_GOTOLAST);
        }

        /// <summary>
        /// 指定したストリームIDを持つVideoActiveXを早送り再生を行います。
        /// </summary>
        /// <param name="activeX">再生を行うためのActiveXの配列</param>
        /// <param name="directStep">再生方向</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.DirectFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Only a directStep of exactly 1 picks PLAY_SPEED; any other value, including 0 or a
            // negative number, picks FASTPLAY_SPEED.
            if (directStep == 1)
            {
                AxFastPlay(activeX, PLAY_SPEED);
            }
            else
            {
                AxFastPlay(activeX, FASTPLAY_SPEED);
            }
            return true;
        }

        /// <summary>
        /// 指定したストリームIDを持つVideoActiveXを前戻し再生を行います。
        /// </summary>
        /// <param name="activeX">再生を行うためのActiveXの配列</param>
        /// <param name="directStep">再生方向</param>
        /// <returns>結果　true:成功　false:失敗</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "PlayComponent.DirectBackFastPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // The state ends as Pause, so a following DirectFastPlay resumes the controls before
            // sending its speed.
            AxPause(activeX);
            return true;
        }

        /// <summary>
        /// 早送り・巻き戻し・コマ送り中に黒画像を再生していた場合、
        /// 黒画像の再生を終了し新たな黒画像を再生します。
        /// </summary>
        /// <param name="activeX">黒画像をスキップする対象VideoActiveX</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "RT416PlayComponent.SkipBlackImage()");
            //処理なし
        }

        /// <summary> 
        /// ｽﾞｰﾑ予約を実行します。
        /// (※ｽﾞｰﾑ予約機能無し)
        /// </summary>
        /// <returns>True：正常、False：異常</returns>
        public bool StepUp()
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "RT416PlayComponent.StepUp()");
            // ExcuteAPIを使用した拡張機能のため未サポート
            return true;
        }

        /// <summary>
        /// ｽﾞｰﾑ解除釦を実行します。
        /// (※ｽﾞｰﾑ予約機能無し)
        /// </summary>
        /// <returns>True：正常、False：異常</returns>
        public bool StepDown()
        {
            APLog.Print("Rt416", APLog.LogLevel.Debug, "RT416PlayComponent.StepDown()");
            // ExcuteAPIを使用した拡張機能のため未サポート
            return true;
        }

        #endregion

        #region private method

        /// <summary>
        /// 再生を実行する。(PlayAPI)
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="startTime"></param>
        private void AxStartPlay(IVideoActiveX[] activeX, DateTime startTime)
        {
            // StartPlay is sent to each control only when _screenNo is at most 4, but every
            // channel is still marked Play and muted, and PlayModeState becomes Play whatever the
            // return codes are, since ret is only logged.
            int ret, startTick, endTick, elps;

            for (int i = 0; i < activeX.Length; i++)
            {
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX StartPlay Start!");
                if (this._screenNo <= RT416_LIMIT_SCREEN)
                {
                    startTick = System.Environment.TickCount;
                    ret = ((Rt416VideoControl)activeX[i].AxHost).StartPlay(startTime);
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX StartPlay End!");
                    // TickCount is a wrapping millisecond counter and the int subtraction still
                    // yields the right span across a wrap; for example, a start of 1000 and an end
                    // of 1250 logs 250 msec.
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " StartPlay処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }

                // VideoActiveXのStatusをPlayにしておく
                activeX[i].Status = VideoActiveXStatus.Play;
                // Every start sets MuteLevel to MUTE_ON on each channel, so a restart from Jump or
                // GoToDate mutes again.
                activeX[i].MuteLevel = MUTE_ON;
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.Play;
        }

        /// <summary>
        /// 再生を停止する。(StopAPI)
        /// </summary>
        /// <param name="activeX"></param>
        private void AxStopPlay(IVideoActiveX[] activeX)
        {
            // Unlike the other helpers this loop is not gated by _screenNo, so every control
            // receives StopPlay and is marked Stop, and PlayModeState becomes None even for an
            // empty array.
            int ret, startTick, endTick, elps;

            for (int i = 0; i < activeX.Length; i++)
            {
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX StopPlay Start!");
                startTick = System.Environment.TickCount;
                ret = ((Rt416VideoControl)activeX[i].AxHost).StopPlay();
                endTick = System.Environment.TickCount;
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX StopPlay End!");
                elps = endTick - startTick;
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " StopPlay処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                activeX[i].Status = VideoActiveXStatus.Stop;
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.None;
        }

        /// <summary>
        /// 再生を一時停止する。(PreviewAPI)
        /// </summary>
        /// <param name="activeX"></param>
        /// <returns></returns>
        private void AxPause(IVideoActiveX[] activeX)
        {
            // Pause is sent to the controls only for screens up to 4, but PlayModeState becomes
            // Pause in every case, including an empty array.
            APLog.Print("Rt416", APLog.LogLevel.Debug, "RT416PlayComponent.AxPause(IVideoActiveX[] activeX)");
            int ret, startTick, endTick, elps;

            if (_screenNo <= RT416_LIMIT_SCREEN)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Pause Start!"); 
                    startTick = System.Environment.TickCount;
                    ret = ((Rt416VideoControl)activeX[i].AxHost).Pause();
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Pause End!");
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " Pause処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.Pause;
        }

        /// <summary>
        /// 一時停止中の再生を再開する。(ResumeAPI)
        /// </summary>
        /// <param name="activeX"></param>
        private void AxResume(IVideoActiveX[] activeX)
        {
            // Mirrors AxPause: Resume is sent only for screens up to 4, yet PlayModeState always
            // becomes Play.
            APLog.Print("Rt416", APLog.LogLevel.Debug, "RT416PlayComponent.AxResume(IVideoActiveX[] activeX)");
            int ret, startTick, endTick, elps;

            if (_screenNo <= RT416_LIMIT_SCREEN)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Resume Start!"); 
                    startTick = System.Environment.TickCount;
                    ret = ((Rt416VideoControl)activeX[i].AxHost).Resume();
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Resume End!");
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " Resume処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.Play;
        }

        /// <summary>
        /// 高速再生を行う。(FastPlayAPI)
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="speed"></param>
        private void AxFastPlay(IVideoActiveX[] activeX, int speed)
        {
            // Resuming first puts the controls back in play, and sets PlayModeState to Play,
            // before the speed command; from any other state the speed is sent directly and the
            // state is left as it was.
            if (_equipment.PlayModeState == Rt416Component.PlayMode.Pause)
            {
                AxResume(activeX);
            }

            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX FastPlay Start");
            int ret, startTick, endTick, elps;

            if (this._screenNo <= RT416_LIMIT_SCREEN)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    
                    startTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX FastPlay Start");
                    ret = ((Rt416VideoControl)activeX[i].AxHost).FastPlay(speed);
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX FastPlay End!");
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " FastPlay処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }
            }
        }

        /// <summary>
        /// コマ送り再生を行う。(FramePlayAPI)
        /// </summary>
        /// <param name="activeX"></param>
        private void AxFramePlay(IVideoActiveX[] activeX)
        {
            // Each control gets one FramePlay call when the screen is within the limit, and
            // afterward the mode is always Pause, matching a stopped frame.
            int ret, startTick, endTick, elps;

            if (this._screenNo <= RT416_LIMIT_SCREEN)
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX FramePlay Start!"); 
                    startTick = System.Environment.TickCount;
                    ret = ((Rt416VideoControl)activeX[i].AxHost).FramePlay();
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX FramePlay End!"); 
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " FramePlay処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.Pause;
        }

        /// <summary>
        /// コマ送り、コマ戻し再生を行う。(SkipAPI)
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="skipType"></param>
        private void AxSkip(IVideoActiveX[] activeX, int skipType)
        {
            // Resumes a paused set first; then, for screens up to 4, the calling thread is blocked
            // for 1000 ms before Skip is sent, with skipType SKIP_TYPE_NEXTFRAME (1) or
            // SKIP_TYPE_PREVFRAME (0).
            if (_equipment.PlayModeState == Rt416Component.PlayMode.Pause)
            {
                AxResume(activeX);
            }

            if (this._screenNo <= RT416_LIMIT_SCREEN)
            {
                Thread.Sleep(1000);
                int ret, startTick, endTick, elps;
                for (int i = 0; i < activeX.Length; i++)
                {
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Skip Start!");

                    startTick = System.Environment.TickCount;
                    ret = ((Rt416VideoControl)activeX[i].AxHost).Skip(skipType);
                    endTick = System.Environment.TickCount;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Skip End!");
                    elps = endTick - startTick;
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " Skip処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                }
            }
        }

        /// <summary>
        /// 再生API制御(START/GOTODATE/GOTOLAST)
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="asDateTime"></param>
        /// <param name="playCmd"></param>
        /// <returns></returns>
        private bool StartPlayMain(IVideoActiveX[] activeX, AsDateTime asDateTime, string playCmd)
        {            
            // Logon must succeed before any control is touched; on failure the network error event
            // is fired and a logon retry started, and the method returns false with every channel
            // unchanged.
            LogOnResult logonRetCode = this._equipment.RecorderLogOn(LogOnCondition.Before);
            //レコーダにログインできない場合は、以下の処理は行わない。
            if (logonRetCode != LogOnResult.Success)
            {
                // エラー通知
                _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogonError, logonRetCode);
                // リトライ開始
                _equipment.StartRetryLogOn(logonRetCode);
                // 異常終了
                return false;
            }
            // Called only after a successful logon, so it runs once per successful start request
            // and before the channels are stopped and restarted.
            _equipment.StartStatus();
            // The default value is never used: both branches below assign lastDate before
            // AxStartPlay reads it.
            DateTime lastDate = new DateTime();

            // GOTOLASTの場合の時間補正値
            TimeSpan gotoLastSpan =  new TimeSpan(0, GOTOLAST_TIME_SPAN, 0);

            // 処理時間計測用
            int j, k, elps;
            j = 0; k = 0; elps = 0;
            int ret;

            // For screens above 4, the controls are neither paused nor stopped here, and
            // AxStartPlay also skips the StartPlay call, so only the connection settings and the
            // channel statuses change.
            if (this._screenNo <= RT416_LIMIT_SCREEN)
            {
                // For PLAY the restart time is derived from channels that are playing now;
                // GOTODATE keeps its given time, and GOTOLAST has none.
                if(playCmd == PLAY_CMD_PLAY)
                {                 
                    // wasPlaying marks the channels paused by the first loop, so the second loop
                    // reads FrameDate only from those; all pauses are issued before any frame time
                    // is read.
                    bool[] wasPlaying = new bool[activeX.Length];
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        object o = activeX[i].AxHost;
                        Rt416VideoControl axVideo = (Rt416VideoControl)o;
                        if (axVideo.PlayerState == PLAYER_STATE_PLAY)
                        {
                            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Pause Start!"); 
                            j = System.Environment.TickCount;
                            ret = axVideo.Pause();
                            wasPlaying[i] = true;
                            k = System.Environment.TickCount;
                            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "ActiveX Pause End!"); 
                            elps = k - j;
                            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId.ToString() + " Pause処理時間:" + elps.ToString() + "msec return:" + ret.ToString());
                        }

                    }
                    for(int i = 0; i < activeX.Length; i++)
                    {
                        object o = activeX[i].AxHost;
                        Rt416VideoControl axVideo = (Rt416VideoControl)o;
                        // Only channels that were playing, and so were paused above, contribute
                        // a frame date.
                        if (wasPlaying[i])
                        {
                            // A null FrameDate on a paused channel is only logged and does not
                            // affect the restart time.
                            AsDateTime frameDate = axVideo.FrameDate;

                            if (frameDate != null)
                            {
                                if (asDateTime == null)
                                {
                                    asDateTime = frameDate;
                                }
                                else
                                {
                                    // Keeps the earliest frame time, so the restart lines up with
                                    // the channel that is furthest behind; for example, 10:00:05
                                    // and 10:00:02 give 10:00:02.
                                    if (asDateTime.LocalTime > frameDate.LocalTime)
                                    {
                                        asDateTime = frameDate;
                                    }
                                }
                                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " FrameDate:" + frameDate.LocalTime);
                            }
                            else
                            {
                                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " FrameDate: null!");
                            }
                        }
                        else
                        {
                            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " 再生状態ではありません。");
                        }
                    }
                }

                // 回収レートアップのためStopする
                AxStopPlay(activeX);
            }

            //GOTOLASTの場合
            if (asDateTime == null)
            {
                // Reached for GOTOLAST and also for PLAY when no playing channel supplied a frame
                // time; for example, a PC clock of 12:30:00 gives a start of 12:15:00, which is 15
                // minutes earlier.
                lastDate = DateTime.Now;
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "PC時刻:" + lastDate.ToString());
                lastDate = lastDate.Subtract(gotoLastSpan);
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug,  "GOTOLAST時刻:" + lastDate.ToString());
            }
            else
            {
                // The supplied or derived time is used as its local time, with no rounding or
                // offset.
                lastDate = asDateTime.LocalTime;
            }
            
            // Runs for every channel regardless of screen number, after the stop, so each control
            // is pointed at this recorder's host, password and HTTP port before AxStartPlay sends
            // StartPlay.
            for (int i = 0; i < activeX.Length; i++)
            {
                object o = activeX[i].AxHost;
                Rt416VideoControl axVideo = (Rt416VideoControl)o;

                axVideo.IPAddress = _equipment.HostName;
                axVideo.Password = _equipment.Password;
                axVideo.Port = _equipment.HttpPort;
                // A ChannelNo of 1, for example, is sent as 0; the short cast assumes channel
                // numbers fit in a short.
                axVideo.Channel = (short)(activeX[i].ChannelNo - 1); // ActiveXのイベント通知で-1しているので、呼び出しは-1
            }

            APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "StartPlayTime:" + lastDate.ToString() + " (CMD:" + playCmd + ")");
            
            // Success is reported as soon as the start loop finishes, because AxStartPlay does not
            // act on the controls' return codes.
            AxStartPlay(activeX, lastDate);

            return true;
        }

        /// <summary>
        /// 移動再生処理
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="jumpType"></param>
        /// <param name="interval"></param>
        private void JumpMain(IVideoActiveX[] activeX, int jumpType, TimeSpan interval)
        {
            // The running minimum of frame times; it stays null if no channel reports a FrameDate.
            AsDateTime asDateTime = null;
            DateTime setTime = new DateTime();

            // Pausing unless the mode is already Pause means every control is halted before its
            // FrameDate is read.
            if (_equipment.PlayModeState != Rt416Component.PlayMode.Pause)
            {
                AxPause(activeX);
            }

            // Unlike the PLAY path in StartPlayMain, every channel's frame time is considered
            // here, not only the ones that were playing.
            for (int i = 0; i < activeX.Length; i++)
            {
                Rt416VideoControl axVideo = (Rt416VideoControl)activeX[i].AxHost;
                AsDateTime frameDate = axVideo.FrameDate;

                if (frameDate != null)
                {
                    if (asDateTime == null)
                    {
                        asDateTime = frameDate;
                    }
                    else
                    {
                        // Keeps the earlier of the two times, so the jump is measured from the
                        // channel that is furthest behind.
                        if (asDateTime.LocalTime > frameDate.LocalTime)
                        {
                            asDateTime = frameDate;
                        }
                    }
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " FrameDate:" + asDateTime.LocalTime);
                }
                else
                {
                    APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "CH:" + activeX[i].ChannelNo.ToString() + " FrameDate: null!");
                }
            }

            // 回収レートアップのためStopする
            AxStopPlay(activeX);

            // With no frame time, no start is issued and the channels stay stopped after
            // AxStopPlay.
            if (asDateTime != null)
            {
                // 移動再生時間を決定する
                if (jumpType == JUMP_TYPE_NORMAL)
                {
                    // 標準移動再生用
                    setTime = asDateTime.LocalTime.Add(interval);
                }
                else
                {
                    // 前戻し移動再生用
                    setTime = asDateTime.LocalTime.Subtract(interval);
                }
                // The log shows only the Minutes component of interval, so a 90-second interval
                // logs as 1.
                APLog.Print("Rt416PLAYTRACE", APLog.LogLevel.Debug, "StartPlayTime:" + setTime.ToString() + " interval:" + interval.Minutes.ToString() + " (jumpType:" + jumpType.ToString() + ")");

                // PlayAPI実行(CH毎に実施)
                AxStartPlay(activeX, setTime);
            }

            // When a start was issued, AxStartPlay has already set Play; this also forces Play
            // when no frame time was found and the channels were left stopped.
            if (_equipment.PlayModeState != Rt416Component.PlayMode.Play)
            {
                _equipment.PlayModeState = Rt416Component.PlayMode.Play;
            }
        }
        #endregion private method
    }
}

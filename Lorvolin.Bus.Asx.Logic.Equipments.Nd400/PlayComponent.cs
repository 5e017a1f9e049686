/*
 * Plays back recorded video from an Nd400 recorder on a set of ActiveX video panes, pairing HTTP
 * CGI commands to the recorder with calls on each pane's AxWebMedia control. Each public play
 * method builds a PlayInfo holding the command and its parameters. Start, go-to-date and
 * go-to-latest pass it to InitializeDecideOperation, which logs on and, for panes not yet playing,
 * sends a channel mask first. Every other command goes to DecideOperation, which needs a Uid from
 * an earlier logon. Both paths pause the panes and capture a frame time, send the CGI, and on
 * success let AxStatusDecide map the recorder's reply mode onto the panes; on failure any playing
 * panes are stopped. PlayInfo is rewritten by every CGI call along the way, and the _clearBuffer
 * field carries the result of one command into the buffer decision of the next.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System;
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using AxWEBMEDIALib;
    using System.Globalization;

    /// <summary>
    /// PlayComponentクラス
    /// </summary>
    public class PlayComponent : IPlay, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region インスタンス変数宣言
        /// <summary>
        /// The recorder this component drives. Every CGI and pane setup below reads it for host,
        /// port, proxy settings, Uid, health state, frame rates and per-camera image formats.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// Set by AxStatusDecide to true only when the recorder answered a PAUSE command with
        /// REC_MODE_PAUSE. The next AxPause on this instance reads it and then clears every pane
        /// buffer without checking its other conditions, so the value lasts from one public call to
        /// the next.
        /// </summary>
        private bool _clearBuffer;
        #endregion

        #region 定数宣言
        /// <summary>
        /// ActiveX関連の定数
        /// </summary>
        private const int PLAY_RET_OK = 0;
        /// <summary>
        /// Failure marker written into PlayInfo.Mode and AxStep when a CGI throws or is not sent;
        /// -1 matches none of the REC_MODE_* values.
        /// </summary>
        private const int PLAY_RET_NG = -1;

        /// <summary>
        /// デフォルトフレーム時刻
        /// </summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";
        
        /// <summary>
        /// 最大映像ch
        /// </summary>
        private const int MAX_CH = 64;

        /// <summary>
        /// 指定パラメータの定義
        /// </summary>
        private const int REC_MODE_STOP = 0;
        /// <summary>
        /// The REC_MODE_* values are compared with PlayInfo.Mode, which holds the mode the recorder
        /// returns. REC_MODE_PLAY and REC_MODE_BPLAY are also written to AxWebMedia.ShowMode as the
        /// forward and backward direction, so ShowMode is compared against these same constants in
        /// AxPause, SetPlayIndicator and GetSkipBlackImageNextFrameDate.
        /// </summary>
        private const int REC_MODE_PLAY = 1;
        private const int REC_MODE_BPLAY = 2;
        private const int REC_MODE_FF = 3;
        private const int REC_MODE_REW = 4;
        private const int REC_MODE_PAUSE = 5;

        /// <summary>
        /// 制御内容
        /// </summary>
        private const string PLAY_CMD_PLAY = "PLAY";         // 再生(0x1011)
        /// <summary>
        /// Most command strings go to the recorder unchanged through ND400_PlayCmd_Cgi. GOTODATE,
        /// JUMP and BJUMP go through ND400_GoToDateCmd_Cgi instead, and the two DIRECT_* strings
        /// are sent as FF or REW through ND400_PlayCmd_DirectStepCgi; SendPlayCgi makes this
        /// choice.
        /// </summary>
        private const string PLAY_CMD_BPLAY = "BPLAY";       // 逆再生(0x2011)
        private const string PLAY_CMD_FF = "FF";            // 早送り(0x4011)
        private const string PLAY_CMD_REW = "REW";           // 巻戻(0x5011)
        private const string PLAY_CMD_NEXTSKIP = "NEXTSKIP";    // 次スキップ(0x8081)
        private const string PLAY_CMD_PREVSKIP = "PREVSKIP";    // 前スキップ(0x8091)
        private const string PLAY_CMD_NEXTFRAME = "NEXTFRAME";   // 次コマ送り(0x80A1)
        private const string PLAY_CMD_PREVFRAME = "PREVFRAME";   // 前コマ送り(0x80B1)
        private const string PLAY_CMD_GOTODATE = "GOTODATE";    // 日時指定(0x8141)
        private const string PLAY_CMD_GOTOLAST = "GOTOLAST";    // 最新映像(0x8181)
        private const string PLAY_CMD_PAUSE = "PAUSE";        // 停止(0x0000)
        private const string PLAY_CMD_STOP = "STOP";         // 終了(0x0000)
        private const string PLAY_CMD_JUMP = "JUMP";         // 指定時間スキップ送り(0x8071)
        private const string PLAY_CMD_BJUMP = "BJUMP";        // 指定時間スキップ戻し(0x8073)
        /// <summary>
        /// DIRECT_FF and DIRECT_REW never reach the recorder as these strings: SendPlayCgi replaces
        /// them with PLAY_CMD_FF or PLAY_CMD_REW and adds the clamped DirectStep value.
        /// </summary>
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";   // 直接指定早送り
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";  // 直接指定巻戻し
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">Nd400機器クラス</param>
        public PlayComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            // A null equipment throws ArgumentNullException. Any IEquipment that is not an
            // Nd400Component makes the cast below throw InvalidCastException, so only Nd400
            // equipment can build this component.
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            this._equipment = (Nd400Component)equipment;
        }
        #endregion

        #region パブリック メソッド

        #region StartPlay
        /// <summary>
        /// 再生を開始する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>結果</returns>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.StartPlay()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");    //// APException4
            }

            // The rate comes from GetPlayRate(screenNumber, AllFrameRate), and the screen count
            // also sets the view size and MPEG4 decode mode in PlayInfo. AxPlayPropertySet needs
            // those values when the panes start from a stopped state.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PLAY, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);

            // Start goes through the initializing path, so it logs on to the recorder instead of
            // requiring an existing Uid.
            return InitializeDecideOperation(activeX, playInfo);
        }
        #endregion

        #region BackPlay
        /// <summary>
        /// 逆再生を開始する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool BackPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.BackPlay()");

            // A command-only PlayInfo starts with FrameDate at DEFAULT_TIMEF. AxPause later
            // replaces it with the panes' current frame time, and the view size and decode mode
            // stay zero.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BPLAY);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region StopPlay
        /// <summary>
        /// 再生を終了する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="networkErrorStatus">NW異常状態</param>
        /// <returns>結果</returns>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.StopPlay()");

            // The caller's network status goes through unchanged. Only NetworkErrorStatus.None
            // makes a successful stop log off. When the health check is in error, a STOP logs off
            // with this status without sending any CGI.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_STOP);

            return DecideOperation(activeX, playInfo, networkErrorStatus);
        }
        #endregion

        #region Pause
        /// <summary>
        /// 一時停止する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool Pause(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.Suspend()");

            // When the recorder answers with REC_MODE_PAUSE, AxStatusDecide sets _clearBuffer and
            // leaves the panes as AxPause left them, because the pause case acts only on
            // frame-step commands.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PAUSE);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region FastPlay
        /// <summary>
        /// 早送りを開始する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool FastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.FastPlay()");

            // A REC_MODE_FF reply sets each pane forward, with FastPlay set to the step the
            // recorder returned after the AxStep mapping.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_FF);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region BackFastPlay
        /// <summary>
        /// 逆方向早送りを開始する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool BackFastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.BackFastPlay()");

            // A REC_MODE_REW reply sets each pane backward, with FastPlay set to the mapped step.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_REW);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region FramePlay
        /// <summary>
        /// 次コマ送り表示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool FramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.FramePlay()");

            // Frame stepping keeps the pane buffers when the panes already run forward at step 1.
            // The recorder's REC_MODE_PAUSE reply then shows one image on each pane whose next
            // frame matches the common next frame.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTFRAME);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region BackFramePlay
        /// <summary>
        /// 前コマ送り表示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool BackFramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.BackFramePlay()");

            // This is the backward mirror of FramePlay: buffers are kept when the panes already
            // run backward at step 1.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVFRAME);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region Skip
        /// <summary>
        /// 次スキップ再生を指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool Skip(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.Skip()");

            // Skip commands count as time-moving, so AxPause clears the displayed image on every
            // pane before the recorder answers.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_NEXTSKIP);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region BackSkip
        /// <summary>
        /// 前スキップ再生を指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        public bool BackSkip(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.BackSkip()");

            PlayInfo playInfo = new PlayInfo(PLAY_CMD_PREVSKIP);

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region Jump
        /// <summary>
        /// 指定時間スキップを指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="interval">Jump時間</param>
        /// <param name="sdSearch">SD検索取得フラグ</param>
        /// <returns>結果</returns>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.Jump()");

            // The interval travels in PlayInfo. GetFrameDate adds it to the current frame time,
            // and SendPlayCgi sends the result with SdData through ND400_GoToDateCmd_Cgi.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_JUMP, interval, sdSearch);
            // SDStatus is kept only on the first pane. After a REC_MODE_STOP reply,
            // DecideOperation checks this pane for the value 1 to decide whether to send the SD
            // clear CGI.
            activeX[0].SDStatus = (int)sdSearch;

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region BackJump
        /// <summary>
        /// 指定時間スキップ戻しを指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="interval">BackJump時間</param>
        /// <param name="sdSearch">SD検索取得フラグ</param>
        /// <returns>結果</returns>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.BackJump()");

            // Works like Jump, but GetFrameDate subtracts the interval from the current frame
            // time.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_BJUMP, interval, sdSearch);
            // Same first-pane SDStatus bookkeeping as Jump.
            activeX[0].SDStatus = (int)sdSearch;

            return DecideOperation(activeX, playInfo);
        }
        #endregion

        #region GoToDate
        /// <summary>
        /// 日時指定表示を指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="asDateTime">表示を行いたい日時</param>
        /// <param name="sdSearch">SD検索取得フラグ</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>結果</returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.GoToDate()");

            // The date is checked before the pane array because it is logged and converted to GMT
            // before the PlayInfo is built.
            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");    //// APException4
            }

            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent GOTODATE = " + asDateTime.Gmt);

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");    //// APException4
            }

            DateTime date = asDateTime.Gmt;
            // This constructor formats the GMT date into the 14-character frame time the recorder
            // expects. The FrameDate setter then ignores later writes for GOTODATE, so AxPause
            // cannot replace the target time with the current frame.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTODATE, date, sdSearch, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);
            // SDStatus on the first pane is set before the request, as in Jump.
            activeX[0].SDStatus = (int)sdSearch;

            return InitializeDecideOperation(activeX, playInfo);
        }
        #endregion

        #region GoToLast
        /// <summary>
        /// 最新映像監視表示を指示する
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="screenNumber">画面数</param>
        /// <returns>結果</returns>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.GoToLast()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");    //// APException4
            }

            // GOTOLAST keeps FrameDate at DEFAULT_TIMEF for its whole life, because the setter
            // ignores writes for this command.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_GOTOLAST, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);

            return InitializeDecideOperation(activeX, playInfo);
        }
        #endregion
        #endregion

        #region プライベート メソッド (Public制御メソッドのサブメゾット系)
        #region InitializeDecideOperation
        /// <summary>
        /// Play系メッソドの判定処理(初期化用)
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>結果</returns>
        private bool InitializeDecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // ActiveXの検査
            for (int i = 0; i < activeX.Length; i++)
            {
                // Every pane must belong to this recorder; one mismatch rejects the whole call
                // before any CGI is sent.
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                // Channel numbers must be 1 to MAX_CH (64). SetMaskPattern writes the character at
                // index ChannelNo - 1 of the 64-character mask, so channel 0 or 65 would fall
                // outside it.
                if (activeX[i].ChannelNo <= 0 || activeX[i].ChannelNo > MAX_CH)
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }

            // Used only to log how long the call took when the logon fails.
            int startTick = Environment.TickCount;

            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                #region 映像フレーム出力

                // AxImgの停止
                if (activeX[0].Status == VideoActiveXStatus.PlayNow)
                {
                    // Pausing playing panes also captures their current frame time into
                    // playInfo.FrameDate, so the recorder continues from the frame on screen.
                    // Stopped panes skip this, and FrameDate keeps the constructor value.
                    this.AxPause(activeX, playInfo);
                }
                #endregion

                // A fresh logon and an existing one both allow playback; any other result takes
                // the error branch below.
                LogOnResult logOnResult = this._equipment.RecorderLogOn(LogOnCondition.Play);

                if (logOnResult == LogOnResult.Success || logOnResult == LogOnResult.AlreadyLogOn)
                {
                    this._equipment.StartStatus(logOnResult);

                    // 再生中でない場合は再生対象映像Maskパターンを送信する
                    if (activeX[0].Status != VideoActiveXStatus.PlayNow)
                    {
                        // Only panes not yet playing build and send the channel mask, and the play
                        // CGI is sent only if the mask CGI succeeded.
                        playInfo.Mask = SetMaskPattern(activeX);

                        this.SendMaskCgi(playInfo);

                        if (playInfo.CgiRet)
                        {
                            this.SendPlayCgi(playInfo);

                            if (playInfo.CgiRet)
                            {
                                // AxStatusDecide runs only after a successful CGI, so
                                // playInfo.Mode here is the mode the recorder replied with.
                                this.AxStatusDecide(activeX, playInfo);

                                return true;
                            }
                        }
                    }
                    else
                    {
                        // Panes already playing skip the mask and send the play command at once.
                        this.SendPlayCgi(playInfo);

                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo);

                            return true;
                        }
                    }
                }
                else
                {
                    int endTick = Environment.TickCount;
                    int processTime = endTick - startTick;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ★StartRetryUId Nd400StartPlay EndTime=" + processTime);

                    // A failed logon raises StartPlayError with the logon result, then passes the
                    // same failed result to StartStatus, as the success branch does.
                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.StartPlayError, logOnResult);
                    this._equipment.StartStatus(logOnResult);
                }
            }

            // 終了AxImg
            if (activeX[0].Status == VideoActiveXStatus.PlayNow)
            {
                // All failures end here: health error, failed logon, failed mask CGI or failed
                // play CGI. Playing panes are stopped, their images cleared, and they are marked
                // Stop before false is returned.
                AxStopPlay(activeX);
            }

            return false;
        }
        #endregion

        #region DecideOperation
        /// <summary>
        /// Play系メッソドの判定処理
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>結果</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // The default status NotLogOff means a successful command never logs off unless the
            // caller, here only StopPlay, passes NetworkErrorStatus.None.
            return this.DecideOperation(activeX, playInfo, NetworkErrorStatus.NotLogOff);
        }

        /// <summary>
        /// Play系メッソドの判定処理(networkErrorStatusあり)
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="networkErrorStatus">NW異常状態</param>
        /// <returns>結果</returns>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, NetworkErrorStatus networkErrorStatus)
        {
            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                #region 映像フレーム出力
                // Unlike the initializing path, this always pauses and reads the frame time, even
                // when the panes are stopped.
                this.AxPause(activeX, playInfo);
                #endregion

                // An empty Uid means there is no logon session, so no CGI is sent and the method
                // falls to the failure path.
                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    this.SendPlayCgi(playInfo);

                    if (playInfo.CgiRet)
                    {
                        // SD検索、AxImg連続3回目を回避の為
                        if ((playInfo.Cmd == PLAY_CMD_JUMP || playInfo.Cmd == PLAY_CMD_BJUMP) && ((AxWebMedia)activeX[0].AxHost).ShowMode == 2)
                        {
                            // cgiパラメータを(REC_MODE_PAUSE, 0xFFFFFFFF)にし、SD検索に突入させない
                            playInfo.Cmd = PLAY_CMD_BPLAY;
                            // When the first pane's ShowMode is 2, the REC_MODE_BPLAY value, a
                            // successful JUMP or BJUMP is re-sent as BPLAY through
                            // ND400_PlayCmd_Cgi with the same FrameDate. The second call
                            // overwrites CgiRet, Mode and AxStep, so the check below and
                            // AxStatusDecide use the BPLAY reply.
                            this.SendPlayCgi(playInfo);
                        }

                        if (playInfo.CgiRet)
                        {
                            // AxStatusDecide may call AxStartPlay, and that can run
                            // SendSetRateCgi, which rewrites Mode. The REC_MODE_STOP test below
                            // then sees the last reply stored in PlayInfo.
                            this.AxStatusDecide(activeX, playInfo);

                            // A stop reply while the first pane carries SDStatus 1, set by Jump,
                            // BackJump or GoToDate, sends the SD clear CGI and resets the flag so
                            // it is sent only once.
                            if (playInfo.Mode == REC_MODE_STOP && activeX[0].SDStatus == 1)
                            {
                                this.SendSdClearCgi();

                                activeX[0].SDStatus = 0;
                            }

                            // 自然切断は、NWアクセス異常のため
                            if (networkErrorStatus == NetworkErrorStatus.None)
                            {
                                // Logs off only when the caller passed NetworkErrorStatus.None.
                                this._equipment.RecorderLogOff(networkErrorStatus);
                            }

                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == PLAY_CMD_STOP)
            {
                // 回線状態：異常の場合、再生終了で切断する。
                this._equipment.RecorderLogOff(networkErrorStatus);
            }

            // 終了AxImg
            if (activeX[0].Status == VideoActiveXStatus.PlayNow)
            {
                // Reached after a health error (a STOP has already logged off in that case), an
                // empty Uid, or a failed CGI. Playing panes are stopped before false is returned.
                AxStopPlay(activeX);
            }

            return false;
        }
        #endregion

        #region SetMaskPattern
        /// <summary>
        /// 映像Maskパターンの設定
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>映像Maskパターン</returns>
        private static string SetMaskPattern(IVideoActiveX[] activeX)
        {
            // Starts from 64 zeros and turns one character to '1' per pane. For example, channels
            // 1 and 3 give "101" followed by 61 zeros.
            string mask = PlayInfo.DefaultMask;

            for (int chCount = 0; chCount < activeX.Length; chCount++)
            {
                // Insert puts "1" at index ChannelNo - 1 and makes the string 65 characters long.
                // Remove at ChannelNo then drops the old character that was pushed right, bringing
                // the length back to 64. For channel 3, "1" goes in at index 2, and the '0' moved
                // to index 3 is removed. A duplicate channel only writes the same '1' again.
                mask = mask.Insert(activeX[chCount].ChannelNo - 1, "1");
                mask = mask.Remove(activeX[chCount].ChannelNo, 1);
            }

            return mask;
        }
        #endregion

        #region SendMaskCgi
        /// <summary>
        /// 再生対象映像Maskパターン送信CGI
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        private void SendMaskCgi(PlayInfo playInfo)
        {
            // Unlike SendPlayCgi, this does not reset PlayInfo first. Under a health error, CgiRet
            // keeps its earlier value, which is false for a freshly built PlayInfo, so the caller
            // skips the play CGI.
            PlayCgiRet playCgiRet = new PlayCgiRet();

            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.ProxySetting);

                    // Sends the Uid, the mask and the current FrameDate, plus a random value from
                    // CgiSender. The reply's success flag, mode and step are copied into PlayInfo.
                    playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                        httpConnection,
                        "ND400_SendMask_Cgi",
                        this._equipment.Uid,
                        playInfo.Mask,
                        playInfo.FrameDate,
                        CgiSender.GetRandomValue);

                    playInfo.CgiRet = playCgiRet.CgiRet;
                    playInfo.Mode = playCgiRet.PlayMode;
                    playInfo.AxStep = playCgiRet.Step;
                }
                catch (WebException e)
                {
                    // A WebException counts as failure. It is logged and turned into the failure
                    // markers instead of leaving the method.
                    APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent.SendMaskCgi() ★WebException ex=" + e.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }
        #endregion

        #region SendPlayCgi
        /// <summary>
        /// 再生制御指示CGI
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        private void SendPlayCgi(PlayInfo playInfo)
        {
            // Failure values are written first, so a health error returns with CgiRet false
            // without calling the recorder. The AxStep setter maps -1 to 1, so after any failure
            // AxStep reads 1, not -1.
            PlayCgiRet playCgiRet = new PlayCgiRet();

            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;

            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.ProxySetting);

                    // Commands other than GOTODATE, JUMP, BJUMP and the two DIRECT_* commands are
                    // sent as the plain command string together with the frame time AxPause
                    // captured.
                    if ((playInfo.Cmd != PLAY_CMD_GOTODATE) && (playInfo.Cmd != PLAY_CMD_JUMP) && (playInfo.Cmd != PLAY_CMD_BJUMP) && (playInfo.Cmd != PLAY_CMD_DIRECT_FF && playInfo.Cmd != PLAY_CMD_DIRECT_REW))
                    {
                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            httpConnection,
                            "ND400_PlayCmd_Cgi",
                            this._equipment.Uid,
                            playInfo.Cmd,
                            playInfo.FrameDate,
                            CgiSender.GetRandomValue);
                    }
                    else if (playInfo.Cmd == PLAY_CMD_DIRECT_FF || playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                    {
                        // Direct speed commands are sent as FF or REW with DirectStep as text.
                        // DirectStep is already clamped to 1 to 7, so 9 becomes "7".
                        string cmd = PLAY_CMD_FF;
                        if (playInfo.Cmd == PLAY_CMD_DIRECT_REW)
                        {
                            cmd = PLAY_CMD_REW;
                        }

                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            httpConnection,
                            "ND400_PlayCmd_DirectStepCgi",
                            this._equipment.Uid,
                            cmd,
                            Convert.ToString(playInfo.DirectStep),
                            playInfo.FrameDate,
                            CgiSender.GetRandomValue);
                    }
                    else
                    {
                        // GOTODATE, JUMP and BJUMP send FrameDate as the target time: the
                        // constructor value for GOTODATE, or the current frame moved by the
                        // interval for the jumps. SdData goes with it as its integer value.
                        playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                            httpConnection,
                            "ND400_GoToDateCmd_Cgi",
                            this._equipment.Uid,
                            playInfo.FrameDate,
                            Convert.ToString((int)playInfo.SdData),
                            CgiSender.GetRandomValue);
                    }

                    // Success, mode and step all come from the reply. Step passes through the
                    // AxStep mapping, so a reply step of 3 is stored as 8.
                    playInfo.CgiRet = playCgiRet.CgiRet;
                    playInfo.Mode = playCgiRet.PlayMode;
                    playInfo.AxStep = playCgiRet.Step;
                }
                catch (WebException e)
                {
                    // A network failure leaves the failure markers set, the same as the reset done
                    // before the call.
                    APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent.SendPlayCgi() ★WebException ex=" + e.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }
        #endregion

        #region AxStatusDecide
        /// <summary>
        /// AxImg再生モード制御
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        private void AxStatusDecide(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Only a PAUSE command answered with REC_MODE_PAUSE arms the buffer clear for the next
            // AxPause; any other reply disarms it.
            if ((playInfo.Mode == REC_MODE_PAUSE) && (playInfo.Cmd == PLAY_CMD_PAUSE))
            {
                this._clearBuffer = true;
            }
            else
            {
                this._clearBuffer = false;
            }

            // Direction goes into ShowMode and speed into FastPlay on every pane before playback
            // restarts. Forward modes use REC_MODE_PLAY and backward modes use REC_MODE_BPLAY as
            // the ShowMode value.
            switch (playInfo.Mode)
            {
                case REC_MODE_STOP: // 0=再生終了
                    // A stop reply ends playback on every pane and clears the images.
                    AxStopPlay(activeX);

                    break;

                case REC_MODE_PLAY: // 1=通常再生
                    // Panes not yet playing get their full setup, which also resets ShowMode to
                    // forward and FastPlay to 1. Panes already playing only change direction and
                    // speed.
                    if (activeX[0].Status != VideoActiveXStatus.PlayNow)
                    {
                        this.AxPlayPropertySet(activeX, playInfo.AxViewWidth, playInfo.AxViewHeigh, playInfo.AxMpeg4DecMode);
                    }
                    else
                    {
                        for (int chCount = 0; chCount < activeX.Length; chCount++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)activeX[chCount].AxHost;
                            axWebMedia.ShowMode = REC_MODE_PLAY;
                            axWebMedia.FastPlay = playInfo.AxStep;
                        }
                    }

                    // AxStartPlay resyncs each pane and, for panes that were stopped, sends the
                    // rate CGI before starting.
                    this.AxStartPlay(activeX, playInfo);
                    break;

                case REC_MODE_BPLAY: // 2=逆再生
                    // Backward at the step the recorder returned.
                    for (int chCount = 0; chCount < activeX.Length; chCount++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[chCount].AxHost;
                        axWebMedia.ShowMode = REC_MODE_BPLAY;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }

                    this.AxStartPlay(activeX, playInfo);
                    break;

                case REC_MODE_FF: // 3=早送り
                    // Fast forward keeps the forward ShowMode and only raises FastPlay; for
                    // example, a reply step of 5 gives FastPlay 32.
                    for (int chCount = 0; chCount < activeX.Length; chCount++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[chCount].AxHost;
                        axWebMedia.ShowMode = REC_MODE_PLAY;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }

                    this.AxStartPlay(activeX, playInfo);
                    break;

                // Rewind uses the backward ShowMode with the mapped step.
                case REC_MODE_REW: // 4=巻戻
                    for (int chCount = 0; chCount < activeX.Length; chCount++)
                    {
                        AxWebMedia axWebMedia = (AxWebMedia)activeX[chCount].AxHost;
                        axWebMedia.ShowMode = REC_MODE_BPLAY;
                        axWebMedia.FastPlay = playInfo.AxStep;
                    }

                    this.AxStartPlay(activeX, playInfo);
                    break;

                case REC_MODE_PAUSE: // 5=一時停止
                    // Under a pause reply only frame-step commands move the picture. A plain PAUSE
                    // leaves the panes as AxPause left them.
                    if (playInfo.Cmd == PLAY_CMD_NEXTFRAME || playInfo.Cmd == PLAY_CMD_PREVFRAME)
                    {
                        for (int chCount = 0; chCount < activeX.Length; chCount++)
                        {
                            AxWebMedia axWebMedia = (AxWebMedia)activeX[chCount].AxHost;
                            axWebMedia.FastPlay = playInfo.AxStep;

                            if (playInfo.Cmd == PLAY_CMD_NEXTFRAME)
                            {
                                axWebMedia.ShowMode = REC_MODE_PLAY;
                            }
                            else
                            {
                                axWebMedia.ShowMode = REC_MODE_BPLAY;
                            }
                        }

                        // Shows one frame on each pane whose next frame matches the common next
                        // frame, instead of starting continuous playback.
                        AxShowImage(activeX, playInfo);
                        break;
                    }

                    break;

                default:
                    // Any other mode, including one the recorder adds later, stops and clears all
                    // panes.
                    AxStopPlay(activeX);
                    break;
            }
        }
        #endregion

        #region AxPlayPropertySet
        /// <summary>
        /// AxImgプロパティ設定
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        private void AxPlayPropertySet(IVideoActiveX[] activeX, int axViewWidth, int axViewHeight, int axMpeg4DecMode)
        {
            // IPアドレスを取得
            string host = this.GetIpaddr(this._equipment.HostName);
            // The host and proxy names are resolved once per call, and the same addresses are used
            // for every pane's URLs and proxy.
            string proxyName = this.GetIpaddr(this._equipment.ProxyName);

            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                // The image format table is indexed by CameraId, not by ChannelNo.
                int compress = this._equipment.ImageFormat[activeX[i].CameraId];

                // Each known compression type gets its own control format value. Any other type
                // throws ArgumentException out of the public method that started playback.
                switch (compress)
                {
                    case (int)CompressType.JPEG:
                        axWebMedia.ImageFormat = 0;
                        break;

                    case (int)CompressType.MPEG4:
                        axWebMedia.ImageFormat = 1;
                        break;

                    case (int)CompressType.H264:
                        axWebMedia.ImageFormat = 2;
                        break;

                    default:
                        throw new ArgumentException("CompressType");
                }

                // 帯域制限 (0:Disabl 1:Enable)
                axWebMedia.RateEstimateMode = 0;

                short ch = activeX[i].ChannelNo;

                // 音声設定は、機器ID1ので実施
                axWebMedia.AudioMode = 0;

                // Audio is switched on only when the pane allows audio and the recorder's audio
                // setting is on; otherwise AudioMode stays 0.
                if (activeX[i].AudioPossibleScreen && this._equipment.AudioSetting)
                {
                    axWebMedia.AudioMode = 1;

                    // 音声再生URL
                    axWebMedia.HTTPPullUrl = "http://" + host + "/cgi-bin/playaudio.cgi?UID=" + this._equipment.Uid + "&CAM=" + ch;

                    // 音量の初期設定 Mute
                    axWebMedia.Mute = activeX[i].MuteLevel;

                    // 音量の初期設定 Volume
                    axWebMedia.Volume = activeX[i].VolumeLevel;

                    // 音声再生ビットレートを設定(再生音声圧縮形式は、再生CH数に依存するため機器IDごとに変更なし)
                    // 0:通常（16Kbps） 1:帯域制限(8Kbps) 
                    axWebMedia.VoiceBitRate = (int)VoiceCompressType.Noraml;
                }

                #region 共通設定
                // 機器設定
                axWebMedia.HttpPort = this._equipment.HttpPort;
                // Without a proxy the control uses access type 1; with a proxy it uses type 2 and
                // gets the resolved proxy name and the port.
                if (this._equipment.ProxySetting == false)
                {
                    axWebMedia.AccessType = 1;
                }
                else
                {
                    axWebMedia.AccessType = 2;
                    axWebMedia.ProxyName = proxyName;
                    axWebMedia.ProxyPort = this._equipment.ProxyPort;
                }

                // 実行時設定
                axWebMedia.RetryCount = -1;
                axWebMedia.RetryTime = 10;

                axWebMedia.TransMethod = 1;

                // 状態の初期化
                axWebMedia.ShowMode = REC_MODE_PLAY;
                // Setup always starts forward at step 1. A frame step right after a fresh start
                // therefore counts as continuing in the same direction, and AxPause keeps the
                // buffers.
                axWebMedia.FastPlay = 1;

                // 再生URL
                axWebMedia.JPEGPullUrl = string.Format(CultureInfo.InvariantCulture, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host, this._equipment.Uid, activeX[i].ChannelNo);
                // All three formats pull from the same camera.cgi URL with the Uid and channel;
                // the ImageFormat set above decides which decoder the control uses.
                axWebMedia.MPEG4PullUrl = string.Format(CultureInfo.InvariantCulture, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host, this._equipment.Uid, activeX[i].ChannelNo);
                axWebMedia.H264PullUrl = string.Format(CultureInfo.InvariantCulture, "http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", host, this._equipment.Uid, activeX[i].ChannelNo);

                // 受信データ種別
                axWebMedia.RecorderType = 0;

                axWebMedia.MaxViewRate = 0;

                axWebMedia.MPEG4DecMode = 0;

                axWebMedia.MPEG4ViewMode = 0;

                axWebMedia.RecordGapTime = 10000;

                axWebMedia.UseRecordGapEvent = 1;

                // 拡大補間
                axWebMedia.EleZoom = 1;
                #endregion

                // 映像画面の解像度
                axWebMedia.MPEG4DecWidth = axViewWidth;
                // View size comes from PlayInfo: 1280x960 for one screen, 640x480 for four,
                // 320x240 otherwise, and 0x0 when the PlayInfo was built from a command only.
                axWebMedia.MPEG4DecHeight = axViewHeight;

                // MPEG4デコード方式
                axWebMedia.MPEG4DecMode = axMpeg4DecMode;
            }
        }
        #endregion

        #region AxStartPlay
        /// <summary>
        /// AxImg再生開始
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        private void AxStartPlay(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // 同期直後の先頭1枚はバックログを参照するため、
            //            単一スレッドでの再生開始を行うと処理が数秒停止する場合がある。
            //           そのため、各CHそれぞれで正しいフレーム開始日時の取得のために、
            //            NextImageSyncメソッドを強制的に空打ちして対応する。
            for (int i = 0; i < activeX.Length; i++)
            {
                // NextImageSync is called on each pane in turn, and its duration is logged per
                // channel.
                int startTick = Environment.TickCount;
                int endTick = 0;

                // NextImageSyncメソッド実行
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ActiveX NextImageSync Start!");
                ((AxWebMedia)activeX[i].AxHost).NextImageSync();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ActiveX NextImageSync End!");

                // NextImageSyncメソッド実行時間
                endTick = Environment.TickCount;

                // Elapsed milliseconds for this pane's NextImageSync, used only in the debug log.
                int processTime = endTick - startTick;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " NextImageSyncメソッド実行時間 " + processTime + "msec");
            }

            // AxImg再生直前の次フレームを取得
            string nextFrameDate = GetNextFrameDate(activeX, playInfo);

            // 連続送りの設定
            if (activeX[0].Status != VideoActiveXStatus.PlayNow)
            {
                // バッファクリアを行う場合はクリア後に次送りの時刻を再取得する。
                this.SendSetRateCgi(playInfo, nextFrameDate);

                // Stopped panes first send the rate CGI with the common next frame time, then
                // clear their buffers, resync and compute the next frame time again. That rate CGI
                // overwrites CgiRet, Mode and AxStep, so a fresh start depends on its success. For
                // panes already playing, CgiRet is still true from the play CGI.
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    axWebMedia.ClearBuffer();
                    axWebMedia.NextImageSync();
                }

                // Recomputed after the buffer clear, so StartPlay below uses the frame that
                // follows the rate change.
                nextFrameDate = GetNextFrameDate(activeX, playInfo);
            }

            // SetRateCGIが成功した場合のみ再生開始を行う
            if (playInfo.CgiRet)
            {
                // Each pane starts at the same common next frame time, its gap status is reset,
                // and it is marked PlayNow. If the rate CGI failed, the panes are left as they
                // were.
                for (int i = 0; i < activeX.Length; i++)
                {
                    ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.NotSet;

                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStartPlay() webvideo.StartPlay() Start");
                    ((AxWebMedia)activeX[i].AxHost).StartPlay(nextFrameDate);
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStartPlay() webvideo.StartPlay() End");

                    activeX[i].Status = VideoActiveXStatus.PlayNow;
                }
            }
        }
        #endregion

        #region AxShowImage
        /// <summary>
        /// コマ送り再生開始
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        private static void AxShowImage(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // All panes are resynced first, so every NextFrameDate reflects the step direction and
            // speed just set.
            for (int i = 0; i < activeX.Length; i++)
            {
                ((AxWebMedia)activeX[i].AxHost).NextImageSync();
            }

            // Builds the common next frame, the earliest or the latest depending on direction, in
            // the 23-character layout that the per-pane string below is compared against.
            string nextFrameDate = GetNextFrameDate(activeX, playInfo);

            // 次フレームが同一時刻、同一方向のときはコマ送り表示
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;

                // Panes with no next frame are skipped and keep their current picture.
                if (!string.IsNullOrEmpty(axWebMedia.NextFrameDate))
                {
                    DateTime compareFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                    compareFrameDate = ChangeGMT(compareFrameDate, axWebMedia.NextFrameTimeZone);

                    string date = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                        compareFrameDate.Year,
                        compareFrameDate.Month,
                        compareFrameDate.Day,
                        compareFrameDate.Hour,
                        compareFrameDate.Minute,
                        compareFrameDate.Second,
                        compareFrameDate.Millisecond);

                    // Only panes whose own next frame equals the common one advance. Panes out of
                    // step stay put, and a null common time matches no pane.
                    if (nextFrameDate == date)
                    {
                        axWebMedia.ShowImage();
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ShowImage (CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + ")");
                    }
                }
            }
        }
        #endregion

        #region AxStopPlay
        /// <summary>
        /// AxImg再生停止
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        private static void AxStopPlay(IVideoActiveX[] activeX)
        {
            // Each pane is stopped, its picture cleared, its status set to Stop and its gap status
            // reset, so a later start sees it as not playing.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;

                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() Start");
                axWebMedia.StopPlay();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStopPlay() axWebMedia.StopPlay() End");

                // 再生終了なので表示画像もクリア
                axWebMedia.ClearImage();

                activeX[i].Status = VideoActiveXStatus.Stop;
                ((WebMediaActiveX)activeX[i]).IsRecordGap = RecordStatus.NotSet;
            }
        }
        #endregion

        #region AxPause
        /// <summary>
        /// AxImg一時停止
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        private void AxPause(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Each pane is paused one after another, and the time each pause takes is logged.
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;

                int startTick = Environment.TickCount;
                int endTick = 0;

                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ActiveX Pause Start!");
                axWebMedia.Pause();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent ActiveX Pause End!");

                endTick = Environment.TickCount;
                int processTime = endTick - startTick;

                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " Pauseメソッド実行時間 " + processTime + "msec");

                #region バッファクリア判定
                // Seek後などのバッファクリアは行わない。
                if ((this._clearBuffer) ||
                    (!(playInfo.Cmd == PLAY_CMD_NEXTFRAME && axWebMedia.ShowMode == REC_MODE_PLAY && axWebMedia.FastPlay == 1) &&
                     !(playInfo.Cmd == PLAY_CMD_PREVFRAME && axWebMedia.ShowMode == REC_MODE_BPLAY && axWebMedia.FastPlay == 1) &&
                     !(playInfo.Cmd == PLAY_CMD_PAUSE && this._equipment.Status.Data.PlayMode != REC_MODE_PAUSE)))
                {
                    // Buffers are cleared when _clearBuffer is set. They are also cleared unless
                    // one of these holds: a NEXTFRAME while the pane runs forward at step 1, a
                    // PREVFRAME while it runs backward at step 1, or a PAUSE while the recorder is
                    // not already paused. So continued single-frame stepping and a first pause
                    // keep the buffered frames.
                    axWebMedia.ClearBuffer();
                }
                #endregion
            }

            // Frame time is read after pausing. If every pane is in a recording gap, the gap panes
            // are used anyway; otherwise they are skipped. GOTODATE and GOTOLAST keep their own
            // FrameDate because the setter ignores this write.
            playInfo.FrameDate = GetFrameDate(activeX, playInfo, IgnoreBlackImage(activeX));

            // 時刻移動系Playコマンドの場合は、直前映像をクリアする。
            if (playInfo.Cmd == PLAY_CMD_NEXTSKIP
                || playInfo.Cmd == PLAY_CMD_PREVSKIP
                || playInfo.Cmd == PLAY_CMD_JUMP
                || playInfo.Cmd == PLAY_CMD_BJUMP
                || playInfo.Cmd == PLAY_CMD_GOTODATE
                || playInfo.Cmd == PLAY_CMD_GOTOLAST)
            {
                // Time-moving commands clear the displayed picture, so no old frame stays on
                // screen while the recorder jumps.
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    axWebMedia.ClearImage();
                }
            }
        }
        #endregion

        #region IgnoreBlackImage
        /// <summary>
        /// 黒画像を表示対象にするか調べる
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <returns>結果</returns>
        private static bool IgnoreBlackImage(IVideoActiveX[] activeX)
        {
            // Returns true only if every pane is in RecordStatus.Gap. The first pane that is not
            // stops the loop with false, and an empty array also gives false.
            bool ignore = false;

            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX webMediaActiveX = (WebMediaActiveX)activeX[i];
                if (webMediaActiveX.IsRecordGap == RecordStatus.Gap)
                {
                    ignore = true;
                }
                else
                {
                    ignore = false;
                    break;
                }
            }

            return ignore;
        }
        #endregion

        #region GetFrameDate
        /// <summary>
        /// 前フレーム時刻の取得
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="ignoreBlackImage">黒画像無視フラグ</param>
        /// <returns>前フレーム</returns>
        private static string GetFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo, bool ignoreBlackImage)
        {
            // Builds a 14-character frame time (two-digit year through seconds plus two
            // millisecond digits) from the earliest or latest pane frame, moved by the jump
            // interval where needed.
            string nrFrameDate = null;

            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate = " + axWebMedia.FrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(axWebMedia.FrameDate))
                    {
                        // A pane whose gap status is set is left out of the comparison, unless
                        // every pane is in a gap.
                        if (!ignoreBlackImage && ((WebMediaActiveX)activeX[i]).IsRecordGap != RecordStatus.NotSet)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " IsRecordGap = " + ((WebMediaActiveX)activeX[i]).IsRecordGap);
                        }
                        else
                        {
                            // The pane's local frame time is parsed and moved to GMT with the
                            // pane's own time zone, so panes in different zones compare correctly.
                            DateTime compareFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.FrameDate, true);
                            compareFrameDate = ChangeGMT(compareFrameDate, axWebMedia.FrameTimeZone);

                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate(GMT) = " + compareFrameDate + "(CMD:" + playInfo.Cmd + ")");

                            // JUMPの場合は指定時間足す
                            if (playInfo.Cmd == PLAY_CMD_JUMP)
                            {
                                // JUMP sends the current frame plus the interval as the target for
                                // ND400_GoToDateCmd_Cgi.
                                compareFrameDate = compareFrameDate.Add(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent JumpTime = " + compareFrameDate + "(Interval = " + playInfo.Interval + ")");
                            }

                            // BJUMPの場合は指定時間減らす
                            if (playInfo.Cmd == PLAY_CMD_BJUMP)
                            {
                                // BJUMP sends the current frame minus the interval.
                                compareFrameDate = compareFrameDate.Subtract(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent BJumpTime = " + compareFrameDate + "(Interval = " + playInfo.Interval + ")");
                            }

                            string frameDate = string.Format(
                                CultureInfo.InvariantCulture,
                                "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                compareFrameDate.Year,
                                compareFrameDate.Month,
                                compareFrameDate.Day,
                                compareFrameDate.Hour,
                                compareFrameDate.Minute,
                                compareFrameDate.Second);

                            // Dropping the first two digits leaves a two-digit year through
                            // seconds (12 characters); the pane's FrameMsec is appended with two
                            // digits, so 7 becomes "07" and the total is 14.
                            frameDate = frameDate.Remove(0, 2);
                            frameDate = frameDate + axWebMedia.FrameMsec.ToString("00", CultureInfo.InvariantCulture);

                            if (string.IsNullOrEmpty(nrFrameDate))
                            {
                                nrFrameDate = frameDate;
                            }
                            else
                            {
                                // From the second usable pane on, the direction of this pane picks
                                // the rule: backward keeps the earliest time and forward keeps the
                                // latest.
                                SetPlayIndicator("FrameDate", playInfo, axWebMedia.ShowMode);

                                nrFrameDate = CompareFrameDate(frameDate, nrFrameDate, playInfo);
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(nrFrameDate))
                {
                    // If no pane has a usable frame, DEFAULT_TIMEF is sent to the recorder in
                    // place of a frame time.
                    nrFrameDate = DEFAULT_TIMEF;
                }
            }
            catch (ArgumentException e)
            {
                APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent.GetFrameDate() ★ArgumentException ex=" + e.Message);

                // A parse failure on any pane discards the whole result and falls back to
                // DEFAULT_TIMEF.
                nrFrameDate = DEFAULT_TIMEF;
            }

            // Reads the first pane for the log, so the array must have at least one element.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CGI送信用FrameDate = " + nrFrameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");

            return nrFrameDate;
        }
        #endregion

        #region GetNextFrameDate
        /// <summary>
        /// 次フレーム時刻の取得
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>次フレーム</returns>
        private static string GetNextFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // Builds the common next frame time in the 23-character "yyyy/MM/dd HH:mm:ss:fff"
            // layout, which is the length SendSetRateCgi checks for.
            string backFrameDate = null;

            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWebMedia axWebMedia = (AxWebMedia)activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate = " + axWebMedia.NextFrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(axWebMedia.NextFrameDate))
                    {
                        DateTime compareFrameDate = AsDateTime.GetDateTimeFromString(axWebMedia.NextFrameDate, false);
                        // Converted to GMT with the pane's next-frame time zone before comparison.
                        compareFrameDate = ChangeGMT(compareFrameDate, axWebMedia.NextFrameTimeZone);

                        string date = string.Format(
                            CultureInfo.InvariantCulture,
                            "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                            compareFrameDate.Year,
                            compareFrameDate.Month,
                            compareFrameDate.Day,
                            compareFrameDate.Hour,
                            compareFrameDate.Minute,
                            compareFrameDate.Second,
                            compareFrameDate.Millisecond);

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent CH:" + activeX[i].ChannelNo + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate(GMT) = " + date + "(CMD:" + playInfo.Cmd + ")");

                        if (string.IsNullOrEmpty(backFrameDate))
                        {
                            backFrameDate = date;
                        }
                        else
                        {
                            // Here the direction comes from the recorder's reply mode: backward
                            // modes, including a PREVFRAME step under pause, keep the latest time,
                            // and all others keep the earliest.
                            SetPlayIndicator("NextFrameDate", playInfo, axWebMedia.ShowMode);

                            backFrameDate = CompareFrameDate(date, backFrameDate, playInfo);
                        }
                    }
                }

                if (string.IsNullOrEmpty(backFrameDate))
                {
                    // Returns null when no pane has a next frame. StartPlay then gets null, and
                    // SendSetRateCgi sends DEFAULT_TIMEF.
                    backFrameDate = null;
                }
            }
            catch (ArgumentException e)
            {
                APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent.GetNextFrameDate() ★ArgumentException ex=" + e.Message);

                // A parse failure on any pane gives null for the whole set.
                backFrameDate = null;
            }

            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent StartPlay用NextFrameDate = " + backFrameDate + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");

            return backFrameDate;
        }
        #endregion

        #region ChangeGMT
        /// <summary>
        /// フレーム時刻をGMTに変更する
        /// </summary>
        /// <param name="frameDate">フレーム時刻</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <returns>GMTフレーム時刻</returns>
        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            // Treats the frame time as local time in the given zone and returns its GMT value.
            AsDateTime asDateTime = AsDateTime.FromLocalTime(frameDate, timeZone, false);
            return asDateTime.Gmt;
        }
        #endregion

        #region SetPlayIndicator
        /// <summary>
        /// 再生モードの設定
        /// </summary>
        /// <param name="str">ログ出力文字列</param>
        /// <param name="playInfo">再生情報</param>
        /// <param name="showMode">再生方向</param>
        private static void SetPlayIndicator(string str, PlayInfo playInfo, int showMode)
        {
            // For captured frame times, a pane running backward sets Indicator true, so the
            // earliest time wins; a forward pane sets it false, so the latest wins.
            if (str == "FrameDate")
            {
                if (showMode == REC_MODE_BPLAY)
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
                // For next-frame times the choice follows the recorder's mode: BPLAY, REW or a
                // PREVFRAME step under pause keep the latest, and everything else keeps the
                // earliest.
                if (playInfo.Mode == REC_MODE_BPLAY || playInfo.Mode == REC_MODE_REW || (playInfo.Mode == REC_MODE_PAUSE && playInfo.Cmd == PLAY_CMD_PREVFRAME))
                {
                    playInfo.Indicator = false;
                }
                else
                {
                    playInfo.Indicator = true;
                }
            }
        }
        #endregion

        #region CompareFrameDate
        /// <summary>
        /// フレーム時刻の比較
        /// </summary>
        /// <param name="frameDate">比較元フレーム時刻</param>
        /// <param name="compareFrameDate">比較先フレーム時刻</param>
        /// <param name="playInfo">再生情報</param>
        /// <returns>フレーム時刻を文字列にしたもの</returns>
        private static string CompareFrameDate(string frameDate, string compareFrameDate, PlayInfo playInfo)
        {
            // Keeps the current choice unless the new time is earlier (Indicator true) or later
            // (Indicator false). Both strings share one fixed-width layout, so string order
            // follows time: if two times differ only in their last digits, 05 and 10, true keeps
            // 05 and false keeps 10.
            string nrFrameDate = compareFrameDate;

            if (playInfo.Indicator)
            {
                if (compareFrameDate.CompareTo(frameDate) > 0)
                {
                    nrFrameDate = frameDate;
                }
            }
            else
            {
                if (compareFrameDate.CompareTo(frameDate) < 0)
                {
                    nrFrameDate = frameDate;
                }
            }

            return nrFrameDate;
        }
        #endregion
        #endregion

        #region 黒画スキップ(表示サイズ変更・ch拡大モーダル表示のため)
        /// <summary>
        /// 黒画スキップ
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            // Jumps panes in a recording gap to the next real frame. It runs only if every pane
            // with a next frame is in a gap; one such pane without a gap cancels the skip.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.SkipBlackImage()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");    //// APException4
            }

            // ActiveXの検査
            for (int i = 0; i < activeX.Length; i++)
            {
                // Panes must belong to this recorder; unlike the playback path, channel numbers
                // are not checked here.
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }

            bool ignore = false;
            // new DateTime(1, 1, 1) equals DateTime.MinValue, which GetSkipBlackImageNextFrameDate
            // treats as "no time chosen yet".
            DateTime compareFrameDate = new DateTime(1, 1, 1);
            string frameDate = null;

            // 比較対象フレームを取得する
            string[] nextFrameDate = new string[activeX.Length];

            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX webMediaActiveX = (WebMediaActiveX)activeX[i];
                // Each pane's raw next frame time is kept so the later loops act only on panes
                // that had one.
                nextFrameDate[i] = ((AxWebMedia)webMediaActiveX).NextFrameDate;

                if (!string.IsNullOrEmpty(nextFrameDate[i]))
                {
                    // A gap pane joins the fold: forward panes keep the earliest GMT next frame
                    // and backward panes keep the latest.
                    if (webMediaActiveX.IsRecordGap != RecordStatus.NotSet)
                    {
                        ignore = true;
                        compareFrameDate = GetSkipBlackImageNextFrameDate(compareFrameDate, nextFrameDate[i], ((AxWebMedia)webMediaActiveX).NextFrameTimeZone, ((AxWebMedia)webMediaActiveX).ShowMode);
                    }
                    else
                    {
                        // A pane with a next frame but no gap status means real video is
                        // available, so the skip is cancelled for all panes.
                        ignore = false;
                        break;
                    }
                }
            }

            // When no pane had a next frame, ignore stays false and nothing happens.
            if (ignore)
            {
                for (int i = 0; i < nextFrameDate.Length; i++)
                {
                    // Only panes that had a next frame are paused before the restart.
                    if (!string.IsNullOrEmpty(nextFrameDate.GetValue(i) as string))
                    {
                        ((AxWebMedia)(WebMediaActiveX)activeX[i]).Pause();
                    }
                }

                // The chosen time is formatted in the same 23-character layout GetNextFrameDate
                // produces for StartPlay.
                frameDate = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}",
                        compareFrameDate.Year,
                        compareFrameDate.Month,
                        compareFrameDate.Day,
                        compareFrameDate.Hour,
                        compareFrameDate.Minute,
                        compareFrameDate.Second,
                        compareFrameDate.Millisecond);

                for (int i = 0; i < nextFrameDate.Length; i++)
                {
                    WebMediaActiveX webMediaActiveX = (WebMediaActiveX)activeX[i];

                    if (!string.IsNullOrEmpty(nextFrameDate.GetValue(i) as string))
                    {
                        // The gap status is reset before restarting, so the pane counts as normal
                        // until the control reports a gap again.
                        webMediaActiveX.IsRecordGap = RecordStatus.NotSet;

                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.SkipBlackImage() webvideo.StartPlay() Start");
                        ((AxWebMedia)webMediaActiveX).StartPlay(frameDate);
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.SkipBlackImage() webvideo.StartPlay() End");

                        // The common restart time is logged per pane.
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent 黒画スキップ用NextFrameDate = " + frameDate + "(機器ID:" + activeX[i].EquipmentId + " CH:" + activeX[i].ChannelNo + ")");
                    }
                }
            }
        }
        #endregion

        #region GetSkipBlackImageNextFrameDate
        /// <summary>
        /// 黒画スキップの次フレーム時刻取得
        /// </summary>
        /// <param name="compareFrameDate">比較対象の時刻</param>
        /// <param name="nextFrameDate">比較時刻文字列</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="showMode">再生方向</param>
        /// <returns>次フレーム時刻</returns>
        private static DateTime GetSkipBlackImageNextFrameDate(DateTime compareFrameDate, string nextFrameDate, int timeZone, int showMode)
        {
            // The string is parsed as local time and moved to GMT with the pane's time zone before
            // comparison.
            DateTime nrNextFrameDate = AsDateTime.GetDateTimeFromString(nextFrameDate, false);
            nrNextFrameDate = ChangeGMT(nrNextFrameDate, timeZone);

            // The first pane sets the starting value, because the caller begins at
            // DateTime.MinValue.
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = nrNextFrameDate;
            }
            else
            {
                // Forward panes keep the earliest time and backward panes keep the latest, so all
                // panes restart at the first frame the slowest pane in that direction would reach.
                if (showMode != REC_MODE_BPLAY)
                {
                    if (compareFrameDate > nrNextFrameDate)
                    {
                        compareFrameDate = nrNextFrameDate;
                    }
                }
                else
                {
                    if (compareFrameDate < nrNextFrameDate)
                    {
                        compareFrameDate = nrNextFrameDate;
                    }
                }
            }

            return compareFrameDate;
        }
        #endregion

        #region SendSetRateCgi
        /// <summary>
        /// AxImgの増減速情報の調整CGI
        /// </summary>
        /// <param name="playInfo">再生情報</param>
        /// <param name="blackImageSkipTime">黒映像スキップ時刻</param>
        private void SendSetRateCgi(PlayInfo playInfo, string blackImageSkipTime)
        {
            // Sends the frame-thinning rate with the common next frame time, so the recorder and
            // panes restart at the same frame.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.SendSetRateCgi()");

            string time = DEFAULT_TIMEF;

            if (string.IsNullOrEmpty(blackImageSkipTime))
            {
                time = DEFAULT_TIMEF;
            }
            else if (blackImageSkipTime.Length == 23)
            {
                // A 23-character "yyyy/MM/dd HH:mm:ss:fff" time loses its separators and becomes
                // 17 digits; any other length, null or empty sends DEFAULT_TIMEF.
                time = blackImageSkipTime.Replace("/", string.Empty);
                time = time.Replace(":", string.Empty);
                time = time.Replace(" ", string.Empty);

                time = time.Remove(0, 2);    // 先頭2桁(年)を削除
                // Dropping the two leading year digits leaves 15 characters. Index 14 is the last
                // of the three millisecond digits and is removed, leaving 14 characters in the
                // same layout GetFrameDate sends.
                time = time.Remove(14, 1);  // 15桁目のミリ秒の上位はCGIに渡さない
            }
            else
            {
                time = DEFAULT_TIMEF;
            }

            PlayCgiRet playCgiRet = new PlayCgiRet();

            // Failure values are set first, as in SendPlayCgi, so a health error returns with
            // CgiRet false and AxStartPlay does not start the panes.
            playInfo.CgiRet = false;
            playInfo.Mode = PLAY_RET_NG;
            playInfo.AxStep = PLAY_RET_NG;

            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error)
            {
                try
                {
                    HttpConnection httpConnection = new HttpConnection(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.ProxySetting);

                    // CgiFrameRate is "0.01" for command-only PlayInfos and comes from
                    // GetCgiFrameRate for start, go-to-date and go-to-latest.
                    playCgiRet = (PlayCgiRet)CgiSender.Instance.CallCgi(
                         httpConnection,
                        "ND400_SetRate_Cgi",
                        this._equipment.Uid,
                        playInfo.CgiFrameRate,
                        time,
                        CgiSender.GetRandomValue);

                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent 間引きCGI TIMEF = " + time + "(機器ID:" + this._equipment.EquipmentId + ")");

                    // Success, mode and step are replaced by this reply, so the later checks in
                    // AxStartPlay and DecideOperation see the rate CGI's result.
                    playInfo.CgiRet = playCgiRet.CgiRet;
                    playInfo.Mode = playCgiRet.PlayMode;
                    playInfo.AxStep = playCgiRet.Step;
                }
                catch (WebException e)
                {
                    APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent ex=" + e.Message);

                    playInfo.CgiRet = false;
                    playInfo.Mode = PLAY_RET_NG;
                    playInfo.AxStep = PLAY_RET_NG;
                }
            }
        }
        #endregion

        #region SendSdClearCgi
        /// <summary>
        /// SD検索バッファクリアCGI
        /// </summary>
        private void SendSdClearCgi()
        {
            // Nd400録画機との回線状態：正常
            if (this._equipment.HealthCheckResult != HealthCheckStatus.Error && !string.IsNullOrEmpty(this._equipment.Uid))
            {
                // Needs a Uid as well as a healthy link. The reply is not read, and a network
                // error is only logged.
                try
                {
                    HttpConnection httpConnection = new HttpConnection(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.ProxySetting);

                    CgiSender.Instance.CallCgi(
                        httpConnection,
                        "ND400_SDClear_Cgi",
                        this._equipment.Uid,
                        CgiSender.GetRandomValue);
                }
                catch (WebException e)
                {
                    APLog.Print("Nd400", APLog.LogLevel.WARN, "PlayComponent ex=" + e.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// 直接指定早送りを開始する 
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="directStep">直接指定早送りのスピード指定値</param>
        /// <returns>結果</returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.DirectFastPlay()");

            // DirectStep is clamped to 1 to 7 by its setter, so 0 becomes 1 and 10 becomes 7.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_FF);
            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 直接指定逆方向早送りを開始する 
        /// </summary>
        /// <param name="activeX">ActiveX配列(画面数に依存)</param>
        /// <param name="directStep">直接指定早送りのスピード指定値</param>
        /// <returns>結果</returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.DirectBackFastPlay()");

            // Same clamping; SendPlayCgi sends this as REW through the direct-step CGI.
            PlayInfo playInfo = new PlayInfo(PLAY_CMD_DIRECT_REW);
            playInfo.DirectStep = directStep;

            return DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// 再生速度を加速させる
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool StepUp()
        {
             return false;
        }

        /// <summary>
        /// 再生速度を減速させる
        /// </summary>
        /// <returns>成功/失敗</returns>
        public bool StepDown()
        {
            return false;
        }

        /// <summary>
        /// ホスト名からIPアドレスを取得します。
        /// </summary>
        /// <param name="host">設定ホスト名</param>
        /// <returns>IPアドレス</returns>
        private string GetIpaddr(string host)
        {
            // An IP literal and a null or empty host come back unchanged. A name is resolved
            // through DNS to its first address, and any error returns the name as given.
            try
            {
                if (!string.IsNullOrEmpty(host))
                {
                    // 文字列がIPアドレスへ変換可能か確認
                    IPAddress ip;
                    // TryParse accepts IPv4 and IPv6 literals, which skip the DNS lookup.
                    bool success = IPAddress.TryParse(host, out ip);

                    // 変換可能な場合は、hostに設定されている値を利用する。
                    // 変換不可能な場合は、文字列ホスト名なので、DNSに問い合わせIPアドレスへ変換する。
                    if (!success)
                    {
                        // Takes the first address DNS returns; an empty list throws, and the catch
                        // below returns the original name.
                        IPHostEntry entry = Dns.GetHostEntry(host);
                        IPAddress add = entry.AddressList[0];
                        return add.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                // Lookup failures are logged at DEBUG level and do not stop playback setup.
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.GetIpaddr() 変換失敗 ex=" + e.ToString());
            }

            // The same value the caller passed in; the URLs and proxy then use the name instead of
            // an address.
            return host;
        }

        /// <summary>
        /// 再生CGIパラメータ情報クラス
        /// </summary>
        private class PlayInfo
        {
            #region 定数定義

            /// <summary>
            /// View sizes used for one screen (QUAD_VGA), four screens (VGA) and any other count
            /// (QVGA).
            /// </summary>
            private const int VGA_WIDTH = 640;             // VGA時の映像表示ﾎﾟﾘﾝ領域の幅
            private const int VGA_HEIGHT = 480;            // VGA時の映像表示ﾎﾟﾘﾝ領域の高さ
            private const int QVGA_WIDTH = 320;            // QVGA時の映像表示ﾎﾟﾘﾝ領域の幅
            private const int QVGA_HEIGHT = 240;           // QVGA時の映像表示ﾎﾟﾘﾝ領域の高さ
            private const int QUAD_VGA_WIDTH = 1280;       // 4VGA時の映像表示ﾎﾟﾘﾝ領域の幅
            private const int QUAD_VGA_HEIGHT = 960;       // 4VGA時の映像表示ﾎﾟﾘﾝ領域の高さ
            #endregion

            #region インスタンス変数宣言
            /// <summary>
            /// Success flag of the most recent CGI. Each send overwrites it, so it reflects only
            /// the last request.
            /// </summary>
            private bool _cgiRet;          // 再生したか
            /// <summary>
            /// Mode returned by the most recent CGI, or -1 when none succeeded.
            /// </summary>
            private int _mode;             // 再生種別
            /// <summary>
            /// Step after mapping; only the constructors store -1 here directly.
            /// </summary>
            private int _step;             // AxImgの再生スピード指定値
            /// <summary>
            /// True keeps the earliest frame time when combining panes, false keeps the latest.
            /// </summary>
            private bool _indicator;       // フレーム日時が前か後か
            private string _cmd;           // 制御内容
            private string _mask;          // マスクパターン
            /// <summary>
            /// The 14-character frame time sent to the recorder, or DEFAULT_TIMEF.
            /// </summary>
            private string _frameDate;     // フレーム時刻
            private TimeSpan _interval;    // 飛ばすインターバル
            private SdSearchStatus _sdData;       // SD検索フラグ
            /// <summary>
            /// Rate text for ND400_SetRate_Cgi: "0.01", a decimal value, or "ALL".
            /// </summary>
            private string _cgiFrameRate;   // 間引きレートCGIパラメータ用再生速度
            private int _directStep;        // 直接指定の再生速度
            private int _axViewWidh;        // 映像画面の解像度（幅）
            private int _axViewHeigh;       // 映像画面の解像度（高さ）
            private int _axMpeg4DecMode;    // MPEG4のデコード方式
            /// <summary>
            /// One character per channel, 64 in all, matching MAX_CH; SetMaskPattern sets '1' at
            /// index ChannelNo - 1.
            /// </summary>
            public const string DefaultMask = "0000000000000000000000000000000000000000000000000000000000000000";
            #endregion

            #region プロパティ
            /// <summary>
            /// 制御内容 
            /// </summary>
            public string Cmd
            {
                get
                {
                    return this._cmd;
                }

                set
                {
                    this._cmd = value;
                }
            }

            /// <summary>
            /// cgi判定 
            /// </summary>
            public bool CgiRet
            {
                get
                {
                    return this._cgiRet;
                }

                set
                {
                    this._cgiRet = value;
                }
            }

            /// <summary>
            /// 再生種別 
            /// </summary>
            public int Mode
            {
                get
                {
                    return this._mode;
                }

                set
                {
                    this._mode = value;
                }
            }

            /// <summary>
            /// AxImgの再生スピード指定値
            /// </summary>
            public int AxStep
            {
                get
                {
                    return this._step;
                }

                set
                {
                    //Stepの値(1、2、3、4、5、6、7)を1,4,8,16,32,48,96に変更
                    switch (value)
                    {
                        // Maps recorder steps 1 to 7 onto control speeds 1, 4, 8, 16, 32, 48 and
                        // 96; for example, 4 becomes 16.
                        case 1: this._step = 1; break;
                        case 2: this._step = 4; break;
                        case 3: this._step = 8; break;
                        case 4: this._step = 16; break;
                        case 5: this._step = 32; break;
                        case 6: this._step = 48; break;
                        case 7: this._step = 96; break;
                        // Any other value, including -1 from the failure paths, is stored as 1.
                        default: this._step = 1; break;
                    }
                }
            }

            /// <summary>
            /// フレーム判定 
            /// </summary>
            public bool Indicator
            {
                get
                {
                    return this._indicator;
                }

                set
                {
                    this._indicator = value;
                }
            }

            /// <summary>
            /// 飛ばすインターバル
            /// </summary>
            public TimeSpan Interval
            {
                get
                {
                    return this._interval;
                }
            }

            /// <summary>
            /// SD検索フラグ
            /// </summary>
            public SdSearchStatus SdData
            {
                get
                {
                    return this._sdData;
                }
            }

            /// <summary>
            /// マスクパターン
            /// </summary>
            public string Mask
            {
                get
                {
                    return this._mask;
                }

                set
                {
                    this._mask = value;
                }
            }

            /// <summary>
            /// フレーム時刻
            /// </summary>
            public string FrameDate
            {
                get
                {
                    return this._frameDate;
                }

                set
                {
                    // For GOTODATE and GOTOLAST every write is ignored, so the target time from
                    // the constructor, or DEFAULT_TIMEF, survives the frame capture in AxPause.
                    if (this._cmd != PLAY_CMD_GOTODATE && this._cmd != PLAY_CMD_GOTOLAST)
                    {
                        this._frameDate = value;
                    }
                }
            }

            /// <summary>
            /// 間引きレートCGIパラメータ用再生速度
            /// </summary>
            public string CgiFrameRate
            {
                get
                {
                    return this._cgiFrameRate;
                }
            }

            /// <summary>
            /// 直接指定の再生スピード指定値
            /// </summary>
            public int DirectStep
            {
                get
                {
                    return this._directStep;
                }

                set
                {
                    // Clamps to 1 to 7: 0 or a negative value gives 1, 8 gives 7, and 4 stays 4.
                    if (value <= 1)
                    {
                        this._directStep = 1;
                    }
                    else if (value >= 7)
                    {
                        this._directStep = 7;
                    }
                    else
                    {
                        this._directStep = value;
                    }
                }
            }

            /// <summary>
            /// 映像画面の解像度（幅）
            /// </summary>
            public int AxViewWidth
            {
                get
                {
                    return this._axViewWidh;
                }
            }

            /// <summary>
            /// 映像画面の解像度（高さ）
            /// </summary>
            public int AxViewHeigh
            {
                get
                {
                    return this._axViewHeigh;
                }
            }

            /// <summary>
            /// MPEG4のデコード方式
            /// </summary>
            public int AxMpeg4DecMode
            {
                get
                {
                    return this._axMpeg4DecMode;
                }
            }
            #endregion

            #region コンストラクタ
            /// <summary>
            /// 再生情報クラスコンストラクタ（再生開始、再生停止、一時停止、早送り、巻戻、再生速度変更、次スキップ、前スキップ、次コマ送り、前コマ送り、逆再生開始）
            /// </summary>
            /// <param name="cmd">制御内容</param>
            public PlayInfo(string cmd)
            {
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF; // 時刻文字列
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.Disabled;
                this._mask = PlayInfo.DefaultMask;   //// APの全ch再生権限で参照用
                // Mode and step start at -1 and are set directly, bypassing the AxStep mapping, so
                // no CGI reply has been stored yet.
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                // Constructors without a frame rate send "0.01" to the rate CGI.
                this._cgiFrameRate = "0.01";   // 間引きレート設定なし
                this._directStep = 1;
            }

            /// <summary>
            /// 再生情報クラスコンストラクタ（JUMPの指定）
            /// </summary>
            /// <param name="cmd">制御内容</param>
            /// <param name="interval">ジャンプするインターバル</param>
            /// <param name="sdSearch">SD検索取得フラグ</param>
            public PlayInfo(string cmd, TimeSpan interval, SdSearchStatus sdSearch)
            {
                this._cmd = cmd;
                this._interval = interval;
                this._sdData = sdSearch;
                this._frameDate = DEFAULT_TIMEF;
                this._mask = PlayInfo.DefaultMask;   //// APの全ch再生権限で参照用
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                this._cgiFrameRate = "0.01";   // 間引きレート設定なし
                this._directStep = 1;
            }

            /// <summary>
            /// 再生情報クラスコンストラクタ（最新のフレームIndexから表示/日付指定を開始）
            /// </summary>
            /// <param name="cmd">制御内容</param>
            /// <param name="gmtDateTime">GMT時刻</param>
            /// <param name="sdSearch">SD検索取得フラグ</param>
            /// <param name="frameRate">帯域制御値</param>
            /// <param name="screenNumber">画面数</param>
            public PlayInfo(string cmd, DateTime gmtDateTime, SdSearchStatus sdSearch, int frameRate, int screenNumber)
            {
                this._cmd = cmd;

                // The GMT target is formatted as year through seconds, 14 digits.
                string time = string.Format(CultureInfo.InvariantCulture, "{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", gmtDateTime.Year, gmtDateTime.Month, gmtDateTime.Day, gmtDateTime.Hour, gmtDateTime.Minute, gmtDateTime.Second);
                // Dropping the century and appending "00" for milliseconds gives the same
                // 14-character layout GetFrameDate produces.
                time = time.Remove(0, 2) + "00"; // 先頭2桁(年)を削除 末尾ミリ秒
                this._frameDate = time;
                this._sdData = sdSearch;
                this._interval = new TimeSpan(0, 0, 0);
                this._mask = PlayInfo.DefaultMask;   //// APの全ch再生権限で参照用
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                // The screen count also sets the view size and MPEG4 decode mode for a first start
                // from this constructor.
                this._cgiFrameRate = GetCgiFrameRate(frameRate);   // 間引きレートCGIパラメータ用再生速度
                this._directStep = 1;

                // Width and height depend only on the screen count: 1, 4, or anything else.
                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);  // 映像の解像度（幅）
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber); // 映像の解像度（高さ）
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);        // 映像フォーマットの取得
            }

            /// <summary>
            /// 再生情報クラスコンストラクタ（最新のフレームIndexから表示/最新監視の開始）
            /// </summary>
            /// <param name="cmd">制御内容</param>
            /// <param name="frameRate">帯域制御値</param>
            /// <param name="screenNumber">画面数</param>
            public PlayInfo(string cmd, int frameRate, int screenNumber)
            {
                this._cmd = cmd;
                this._frameDate = DEFAULT_TIMEF;
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.Disabled;
                this._mask = PlayInfo.DefaultMask;   //// APの全ch再生権限で参照用
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                // Start and go-to-latest carry a real thinning rate, unlike the command-only
                // constructors.
                this._cgiFrameRate = GetCgiFrameRate(frameRate);   // 間引きレートCGIパラメータ用再生速度
                this._directStep = 1;

                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);  // 映像の解像度（幅）
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber); // 映像の解像度（高さ）
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);        // 映像フォーマットの取得
            }
            #endregion

            #region プライベートメソッド
            /// <summary>
            /// AxImgの増減速情報の調整CGI用文字列
            /// </summary>
            /// <param name="frameRate">フレームレート</param>
            /// <returns>変換した値</returns>
            private static string GetCgiFrameRate(int frameRate)
            {
                // Divides by 100 as a float: 1500 gives "15" and 50 gives "0.5". Any value of 3100
                // or more gives "ALL".
                float rate = (float)frameRate / 100;

                if (rate >= 31)
                {
                    return "ALL";
                }
                else
                {
                    return Convert.ToString(rate);
                }
            }

            /// <summary>
            /// 最大フレーム送り速度
            /// </summary>
            /// <param name="frameRate">フレームレート</param>
            /// <returns>変換した値</returns>
            private static int GetAxMaxViewRate(int frameRate)
            {
                int ret = frameRate / 10;

                if (ret >= 310)
                {
                    return 0;
                }
                else
                {
                    return ret;
                }
            }

            /// <summary>
            /// 映像の解像度（幅）
            /// </summary>
            /// <param name="screenNumber">画面数</param>
            /// <returns>画面幅</returns>
            private static int GetAxMPEG4ViewWidth(int screenNumber)
            {
                // One screen uses 1280, four screens use 640, and every other count, including 9
                // or 0, uses 320.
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
            /// 映像の解像度（高さ）
            /// </summary>
            /// <param name="screenNumber">画面数</param>
            /// <returns>画面高さ</returns>        
            private static int GetAxMPEG4ViewHeight(int screenNumber)
            {
                // Heights follow the same rule: 960 for one screen, 480 for four, 240 otherwise.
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

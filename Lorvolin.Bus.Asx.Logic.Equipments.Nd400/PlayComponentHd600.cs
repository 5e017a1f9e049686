/*
 * Drives recorded-video playback on a network recorder for a group of web-media ActiveX players,
 * one per channel, keeping players and recorder in step. Each public command builds a PlayInfo
 * that carries the command word in and the recorder's reply out. Start and go-to commands pass
 * through InitializeDecideOperation, which checks channels, logs on and sends the channel mask.
 * The relative commands pass through DecideOperation, which sends nothing while the equipment's
 * UID is empty. Both paths pause the players, read the frame date to send, call a CGI and let
 * AxStatusDecide apply the returned mode and step. The equipment and the _clearBuffer flag persist
 * across calls.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System;
    using System.Net;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// Implements IPlay and ICommand for this recorder model. Every public member that returns bool
    /// returns true only when the recorder accepted the command and the players were updated. On
    /// failure it returns false, and players that were playing are stopped.
    /// </summary>
    public class PlayComponentHd600 : IPlay, ICommand
    {
        private const int PLAY_RET_OK = 0;
        private const int PLAY_RET_NG = -1;
        /// <summary>
        /// The literal this names, "AS60_UNKNOWN", is what PlayInfo starts with as its frame date
        /// and what GetFrameDate returns when no channel gives a usable position.
        /// </summary>
        private const string DEFAULT_TIMEF = "AS60_UNKNOWN";
        /// <summary>
        /// Sixteen channels. This is the same bound InitializeDecideOperation checks with the
        /// literal 0x10 and the length of the channel mask string.
        /// </summary>
        private const int MAX_CH = 0x10;
        /// <summary>
        /// Recorder play modes as reported in PlayCgiRet.PlayMode. AxStatusDecide and the other
        /// checks use the literals 0 to 5 for these same values. A failed or unsent CGI leaves the
        /// mode at -1.
        /// </summary>
        private const int REC_MODE_STOP = 0;
        private const int REC_MODE_PLAY = 1;
        private const int REC_MODE_BPLAY = 2;
        private const int REC_MODE_FF = 3;
        private const int REC_MODE_REW = 4;
        private const int REC_MODE_PAUSE = 5;
        /// <summary>
        /// Command words carried in PlayInfo.Cmd. SendPlayCgi sends most of them, including
        /// GOTOLAST, through the plain command CGI as given. JUMP, BJUMP and GOTODATE go through
        /// the go-to-date CGI, and DIRECT_FF and DIRECT_REW are sent as FF or REW with a step.
        /// </summary>
        private const string PLAY_CMD_PLAY = "PLAY";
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
        private const string PLAY_CMD_DIRECT_FF = "DIRECT_FF";
        private const string PLAY_CMD_DIRECT_REW = "DIRECT_REW";
        /// <summary>
        /// The recorder this component talks to. It supplies host, port, proxy, UID, health-check
        /// result, audio setting and per-camera image formats, and it handles log on and log off.
        /// Every command reads it.
        /// </summary>
        private Nd400Component _equipment;
        /// <summary>
        /// Carries one bit of state from one command to the next. AxStatusDecide writes it after
        /// each successful CGI, and the next AxPause reads it to force ClearBuffer.
        /// </summary>
        private bool _clearBuffer;

        /// <summary>
        /// A null equipment throws ArgumentNullException. An equipment that is not an
        /// Nd400Component fails the cast with InvalidCastException, so no instance is created.
        /// </summary>
        public PlayComponentHd600(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            this._equipment = (Nd400Component) equipment;
        }

        /// <summary>
        /// Runs only after a successful CGI and maps the recorder's reported mode onto every
        /// player. Mode 0 stops, modes 1 to 4 set direction and speed and restart from a common
        /// frame, and mode 5 does nothing or steps one frame. For example, a reply of mode 3 with
        /// step code 3 gives AxStep 8, so each player gets ShowMode 1 and FastPlay 8 before
        /// AxStartPlay.
        /// </summary>
        private void AxStatusDecide(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            // _clearBuffer is set only when the previous command left the recorder paused by
            // PAUSE. AxPause reads it on the next command, so it must be updated here before that
            // command runs.
            if ((playInfo.Mode == 5) && (playInfo.Cmd == "PAUSE"))
            {
                this._clearBuffer = true;
            }
            else
            {
                this._clearBuffer = false;
            }
            switch (playInfo.Mode)
            {
                case 0:
                    AxStopPlay(activeX);
                    break;

                case 1:
                {
                    // The first start configures each player fully. If the players are already
                    // playing, only direction and speed are updated before resyncing.
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        this.AxPlayPropertySet(activeX, playInfo.AxViewWidth, playInfo.AxViewHeigh, playInfo.AxMpeg4DecMode);
                    }
                    else
                    {
                        for (int k = 0; k < activeX.Length; k++)
                        {
                            AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[k].AxHost;
                            media.ShowMode = 1;
                            media.FastPlay = playInfo.AxStep;
                        }
                    }
                    this.AxStartPlay(activeX, playInfo);
                    break;
                }
                // Backward play (mode 2) sets ShowMode 2 and the returned speed on every player.
                // It does not call AxPlayPropertySet, so it does not repeat the full setup that
                // PLAY gives a stopped player.
                case 2:
                {
                    for (int i = 0; i < activeX.Length; i++)
                    {
                        AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                        media.ShowMode = 2;
                        media.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo);
                    break;
                }
                // Fast forward (mode 3) uses the same forward ShowMode 1 as normal play; only
                // FastPlay differs. For example, step code 5 from the recorder becomes FastPlay
                // 32.
                case 3:
                {
                    for (int j = 0; j < activeX.Length; j++)
                    {
                        AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[j].AxHost;
                        media.ShowMode = 1;
                        media.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo);
                    break;
                }
                // Rewind (mode 4) is backward ShowMode 2 with the returned speed. It is set up
                // like mode 2 and differs only in the step value the recorder returns.
                case 4:
                {
                    for (int m = 0; m < activeX.Length; m++)
                    {
                        AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[m].AxHost;
                        media.ShowMode = 2;
                        media.FastPlay = playInfo.AxStep;
                    }
                    this.AxStartPlay(activeX, playInfo);
                    break;
                }
                // In pause mode only frame steps drive the player; ShowMode picks the direction (1
                // forward, 2 backward) and one synced image is shown. A plain pause needs no
                // player action here.
                case 5:
                {
                    if ((playInfo.Cmd == "NEXTFRAME") || (playInfo.Cmd == "PREVFRAME"))
                    {
                        for (int n = 0; n < activeX.Length; n++)
                        {
                            AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[n].AxHost;
                            media.FastPlay = playInfo.AxStep;
                            if (playInfo.Cmd == "NEXTFRAME")
                            {
                                media.ShowMode = 1;
                            }
                            else
                            {
                                media.ShowMode = 2;
                            }
                        }
                        AxShowImage(activeX, playInfo);
                    }
                    break;
                }
                // An unknown mode, including -1 from a failed CGI, stops the players.
                default:
                    AxStopPlay(activeX);
                    break;
            }
        }

        /// <summary>
        /// Called before every relative command, and before a start or go-to command when players
        /// are playing. It pauses each player, logs how long Pause took, and decides per channel
        /// whether to drop buffered frames. It then stores the position the recorder should resume
        /// from into PlayInfo.FrameDate and, for jumps and seeks, blanks every player.
        /// </summary>
        private void AxPause(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                // Elapsed milliseconds is the difference of two TickCount readings. Unchecked int
                // subtraction keeps the difference right even when the counter wraps between them.
                int tickCount = Environment.TickCount;
                int endTickCount = 0;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ActiveX Pause Start!");
                media.Pause();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ActiveX Pause End!");
                endTickCount = Environment.TickCount;
                int elapsed = endTickCount - tickCount;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " Pauseメソッド実行時間 " + elapsed.ToString() + "msec");
                // ClearBuffer is skipped in only three cases. A normal-speed forward frame step
                // while already playing forward, or a backward step while already playing
                // backward, keeps the buffer so the next frame follows on. A PAUSE issued when the
                // recorder is not already paused also keeps it. A repeated PAUSE (_clearBuffer
                // set) always clears.
                if (this._clearBuffer || ((!((playInfo.Cmd == "NEXTFRAME") && (media.ShowMode == 1) && (media.FastPlay == 1.0))) && (!((playInfo.Cmd == "PREVFRAME") && (media.ShowMode == 2) && (media.FastPlay == 1.0))) && (!((playInfo.Cmd == "PAUSE") && (this._equipment.Status.Data.PlayMode != 5)))))
                {
                    // For example, NEXTFRAME while a player shows ShowMode 1 at FastPlay 1.0 keeps
                    // its buffer. NEXTFRAME after fast forward at FastPlay 8 clears it. So does
                    // any STOP, PLAY or skip command, since none of those three exceptions apply.
                    media.ClearBuffer();
                }
            }
            // The frame date is captured after every channel is paused so all channels report a
            // settled position. It becomes the FrameDate parameter of the play CGI; GOTODATE and
            // GOTOLAST ignore it through the FrameDate setter.
            playInfo.FrameDate = GetFrameDate(activeX, playInfo, IgnoreBlackImage(activeX));
            // Position-changing commands clear the displayed image so the old frame is not shown
            // while the recorder seeks.
            if (((((playInfo.Cmd == "NEXTSKIP") || (playInfo.Cmd == "PREVSKIP")) || ((playInfo.Cmd == "JUMP") || (playInfo.Cmd == "BJUMP"))) || (playInfo.Cmd == "GOTODATE")) || (playInfo.Cmd == "GOTOLAST"))
            {
                for (int j = 0; j < activeX.Length; j++)
                {
                    AxWEBMEDIALib.AxWebMedia axHost = (AxWEBMEDIALib.AxWebMedia) activeX[j].AxHost;
                    axHost.ClearImage();
                }
            }
        }

        /// <summary>
        /// Gives each player its full configuration for recorded playback: image format, audio,
        /// access route, retry, pull URLs and decode size. AxStatusDecide calls it only for mode 1
        /// when channel 0 is not already playing, so a running group keeps its settings.
        /// </summary>
        private void AxPlayPropertySet(IVideoActiveX[] activeX, int axViewWidth, int axViewHeight, int axMpeg4DecMode)
        {
            // The recorder and proxy names are resolved once per call, not once per player. A name
            // that fails to resolve is used as given.
            string ipaddr = this.GetIpaddr(this._equipment.HostName);
            string host = this.GetIpaddr(this._equipment.ProxyName);
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                // ImageFormat is indexed by CameraId and must hold an entry for it. Recorder codes
                // 1..3 map to player formats 0..2; anything else throws.
                int imageFormat = this._equipment.ImageFormat[activeX[i].CameraId];
                switch (imageFormat)
                {
                    case 1:
                        media.ImageFormat = 0;
                        break;

                    case 2:
                        media.ImageFormat = 1;
                        break;

                    case 3:
                        media.ImageFormat = 2;
                        break;

                    default:
                        throw new ArgumentException("CompressType");
                }
                media.RateEstimateMode = 0;
                // The unchecked cast keeps the low 16 bits of the channel number. For channels 1
                // to 16 the value is unchanged.
                ushort channelNo = (ushort)activeX[i].ChannelNo;
                // Audio is off unless this screen position allows audio and the equipment has
                // audio enabled. Only then does the player get the audio pull URL with the UID and
                // channel as CAM, plus its mute and volume levels.
                media.AudioMode = 0;
                if (activeX[i].AudioPossibleScreen && this._equipment.AudioSetting)
                {
                    media.AudioMode = 1;
                    media.HTTPPullUrl = "http://" + ipaddr + "/cgi-bin/playaudio.cgi?UID=" + this._equipment.Uid + "&CAM=" + channelNo.ToString();
                    media.Mute = activeX[i].MuteLevel;
                    media.Volume = activeX[i].VolumeLevel;
                    media.VoiceBitRate = 0;
                }
                media.HttpPort = this._equipment.HttpPort;
                // Without a proxy setting the player connects directly (AccessType 1). With one,
                // it uses AccessType 2 and the resolved proxy host and the equipment's proxy port.
                if (!this._equipment.ProxySetting)
                {
                    media.AccessType = 1;
                }
                else
                {
                    media.AccessType = 2;
                    media.ProxyName = host;
                    media.ProxyPort = this._equipment.ProxyPort;
                }
                // RetryCount -1 and RetryTime 10 are passed as given. RecordGapTime 0x2710 is
                // 10000.
                media.RetryCount = -1;
                media.RetryTime = 10;
                media.TransMethod = 1;
                media.ShowMode = 1;
                media.FastPlay = 1.0;
                // The JPEG, MPEG-4 and H.264 pull URLs are the same camera CGI address, built from
                // the resolved recorder address, the UID and the channel number.
                media.JPEGPullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ipaddr, this._equipment.Uid, activeX[i].ChannelNo);
                media.MPEG4PullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ipaddr, this._equipment.Uid, activeX[i].ChannelNo);
                media.H264PullUrl = string.Format("http://{0}/cgi-bin/camera.cgi?UID={1}&CAM={2}", ipaddr, this._equipment.Uid, activeX[i].ChannelNo);
                media.RecorderType = 1;
                media.MaxViewRate = 0;
                media.MPEG4ViewMode = 0;
                media.RecordGapTime = 0x2710;
                media.UseRecordGapEvent = 1;
                media.EleZoom = 1;
                // The decode size comes from PlayInfo. It is 640x480 for screen counts 1 and 4 and
                // 320x240 otherwise. PlayInfo objects made by the one- and three-argument
                // constructors leave width, height and decode mode at 0.
                media.MPEG4DecWidth = axViewWidth;
                media.MPEG4DecHeight = axViewHeight;
                media.MPEG4DecMode = axMpeg4DecMode;
            }
        }

        /// <summary>
        /// Asks each player in turn to sync its next image and logs the time each sync took. It
        /// then picks one start date across the channels and, when the CGI succeeded, starts every
        /// player there. Each started player is marked Play and its gap state is reset.
        /// </summary>
        private void AxStartPlay(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            for (int i = 0; i < activeX.Length; i++)
            {
                int tickCount = Environment.TickCount;
                int endTickCount = 0;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ActiveX NextImageSync Start!");
                ((AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost).NextImageSync();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ActiveX NextImageSync End!");
                endTickCount = Environment.TickCount;
                int elapsed = endTickCount - tickCount;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " NextImageSyncメソッド実行時間 " + elapsed.ToString() + "msec");
            }
            // StartPlay receives one common date so every channel begins at the same frame. The
            // date can be null when no channel reports one.
            string nextFrameDate = GetNextFrameDate(activeX, playInfo);
            // The players start only after a successful CGI. Without one they stay paused after
            // NextImageSync.
            if (playInfo.CgiRet)
            {
                for (int j = 0; j < activeX.Length; j++)
                {
                    ((WebMediaActiveX) activeX[j]).IsRecordGap = RecordStatus.NOT_RECORD;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStartPlay() webvideo.StartPlay() Start");
                    ((AxWEBMEDIALib.AxWebMedia) (WebMediaActiveX) activeX[j].AxHost).StartPlay(nextFrameDate);
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponent.AxStartPlay() webvideo.StartPlay() End");
                    // Channel 0's Play status is what later calls read to choose full setup or a
                    // speed update, to decide whether to pause in InitializeDecideOperation, and
                    // to stop the players on failure.
                    activeX[j].Status = VideoActiveXStatus.Play;
                }
            }
        }

        /// <summary>
        /// Steps the paused players by one frame. Every player first syncs its next image, then the
        /// common next date is chosen by the same rule as for play. Only channels whose own next
        /// frame matches that date draw it. A channel with no next-frame date draws nothing.
        /// </summary>
        private static void AxShowImage(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            for (int i = 0; i < activeX.Length; i++)
            {
                ((AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost).NextImageSync();
            }
            // For NEXTFRAME in mode 5, SetPlayIndicator picks the earliest next date. For
            // PREVFRAME it picks the latest, so the channel closest in the step direction is shown
            // first.
            string nextFrameDate = GetNextFrameDate(activeX, playInfo);
            for (int j = 0; j < activeX.Length; j++)
            {
                AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[j].AxHost;
                if (!string.IsNullOrEmpty(media.NextFrameDate))
                {
                    DateTime time = AsDateTime.GetDateTimeFromString(media.NextFrameDate, false);
                    time = ChangeGMT(time, media.NextFrameTimeZone);
                    // Only channels whose next frame equals the chosen common date show an image,
                    // so channels step in lockstep. The string format must match GetNextFrameDate
                    // exactly.
                    if (nextFrameDate == string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}", new object[] { time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond }))
                    {
                        media.ShowImage();
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ShowImage (CH:" + activeX[j].ChannelNo.ToString() + " 機器ID:" + activeX[j].EquipmentId + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Stops, blanks and marks Stop every player and resets its gap state. It sends no CGI, so
        /// it only brings the players in line with the recorder or with a failed command.
        /// </summary>
        private static void AxStopPlay(IVideoActiveX[] activeX)
        {
            for (int i = 0; i < activeX.Length; i++)
            {
                AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.AxStopPlay() axWebMedia.StopPlay() Start");
                media.StopPlay();
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.AxStopPlay() axWebMedia.StopPlay() End");
                media.ClearImage();
                activeX[i].Status = VideoActiveXStatus.Stop;
                ((WebMediaActiveX) activeX[i]).IsRecordGap = RecordStatus.NOT_RECORD;
            }
        }

        /// <summary>
        /// Sends REW through DecideOperation. The recorder replies with mode and step, and a mode 4
        /// reply sets backward ShowMode with the returned speed.
        /// </summary>
        public bool BackFastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.BackFastPlay()");
            PlayInfo playInfo = new PlayInfo("REW");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends PREVFRAME. When the recorder replies with pause mode 5, AxShowImage steps every
        /// player back one synced frame.
        /// </summary>
        public bool BackFramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.BackFramePlay()");
            PlayInfo playInfo = new PlayInfo("PREVFRAME");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Channel 0's SDStatus is set before the command so that a STOP reply can trigger the SD
        /// clear. The interval is subtracted from the paused frame date in GetFrameDate before the
        /// go-to-date CGI is sent. A null activeX throws NullReferenceException here.
        /// </summary>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.BackJump()");
            PlayInfo playInfo = new PlayInfo("BJUMP", interval, sdSearch);
            activeX[0].SDStatus = (int) sdSearch;
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends BPLAY. A mode 2 reply sets ShowMode 2 on every player and restarts them from the
        /// latest common next frame.
        /// </summary>
        public bool BackPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.BackPlay()");
            PlayInfo playInfo = new PlayInfo("BPLAY");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends PREVSKIP through the plain command CGI. AxPause blanks the players first so the
        /// old image is not shown while the recorder seeks.
        /// </summary>
        public bool BackSkip(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.BackSkip()");
            PlayInfo playInfo = new PlayInfo("PREVSKIP");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Keeps the earlier or later of two dates by ordinal string comparison. This is correct
        /// only because both strings use the same fixed-width, zero-padded layout. Indicator true
        /// keeps the earlier date, false the later.
        /// </summary>
        private static string CompareFrameDate(string frameDate, string compareFrameDate, PlayInfo playInfo)
        {
            string str = compareFrameDate;
            if (playInfo.Indicator)
            {
                // For example, with Indicator true, a running value of "13050412345607" and a new
                // "13050412345500": the running value compares greater, so the new, earlier date
                // is kept. With Indicator false the running value would be kept.
                if (compareFrameDate.CompareTo(frameDate) > 0)
                {
                    return frameDate;
                }
            }
            else if (compareFrameDate.CompareTo(frameDate) < 0)
            {
                return frameDate;
            }
            return str;
        }

        /// <summary>
        /// The player reports local time with a time-zone value. Dates are converted to GMT so
        /// channels in different zones compare on one scale.
        /// </summary>
        private static DateTime ChangeGMT(DateTime frameDate, int timeZone)
        {
            AsDateTime time = AsDateTime.FromLocalTime(frameDate, timeZone, false);
            return time.Gmt;
        }

        /// <summary>
        /// Used by every relative command except StopPlay, which passes its own network status.
        /// </summary>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            return this.DecideOperation(activeX, playInfo, NetworkErrorStatus.不明);
        }

        /// <summary>
        /// Pauses the players first so the current frame date can be sent. It then sends the CGI
        /// and applies the recorder's returned mode and step to the players. It returns false and
        /// stops playing players when the health check has failed, the UID is empty, or any CGI
        /// fails.
        /// </summary>
        private bool DecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo, NetworkErrorStatus networkErrorStatus)
        {
            // With a failed health check nothing is paused or sent. Only STOP still logs off, and
            // the players are stopped below if channel 0 was playing.
            if (this._equipment.HealthCheckResult != HealthCheckStatus.失敗)
            {
                // Pausing comes before the UID check, so the players are paused even when no CGI
                // follows. The failure path below then stops them if channel 0 was playing.
                this.AxPause(activeX, playInfo);
                // An empty UID means no logged-on session, so no CGI is sent and the call falls
                // through to failure.
                if (!string.IsNullOrEmpty(this._equipment.Uid))
                {
                    this.SendPlayCgi(playInfo);
                    if (playInfo.CgiRet)
                    {
                        // When the player is showing backward (ShowMode 2), a jump is followed by
                        // BPLAY so playback continues backward from the new position. The second
                        // CGI overwrites CgiRet, Mode and AxStep.
                        if (((playInfo.Cmd == "JUMP") || (playInfo.Cmd == "BJUMP")) && (((AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost).ShowMode == 2))
                        {
                            // For example, BJUMP while showing backward at step 4 first sends the
                            // go-to-date CGI. It then sends BPLAY with the FrameDate already
                            // stored, and the players apply the mode of the second reply.
                            playInfo.Cmd = "BPLAY";
                            this.SendPlayCgi(playInfo);
                        }
                        if (playInfo.CgiRet)
                        {
                            this.AxStatusDecide(activeX, playInfo);
                            // A STOP after an SD search (SDStatus 1) also clears the recorder's SD
                            // search state. Only channel 0 carries SDStatus for the whole group.
                            if ((playInfo.Mode == 0) && (activeX[0].SDStatus == 1))
                            {
                                // A failed SD clear is only logged inside SendSdClearCgi. SDStatus
                                // is reset anyway, so the clear is tried once per stop.
                                this.SendSdClearCgi();
                                activeX[0].SDStatus = 0;
                            }
                            // Only an explicit NetworkErrorStatus.正常 logs off after a successful
                            // command. The two-argument overload passes 不明, so ordinary commands
                            // keep the session.
                            if (networkErrorStatus == NetworkErrorStatus.正常)
                            {
                                this._equipment.RecorderLogOff(networkErrorStatus);
                            }
                            return true;
                        }
                    }
                }
            }
            else if (playInfo.Cmd == "STOP")
            {
                this._equipment.RecorderLogOff(networkErrorStatus);
            }
            // On any failure, players that were playing are stopped so their state matches the
            // recorder. Channel 0's status stands for all channels.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// The requested step is clamped to 1 to 7 by the DirectStep setter and sent as a REW
        /// command with that step. For example, 10 is sent as 7.
        /// </summary>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.DirectBackFastPlay()");
            return this.DecideOperation(activeX, new PlayInfo("DIRECT_REW") { DirectStep=directStep});
        }

        /// <summary>
        /// Like DirectBackFastPlay but sent as FF. A step of 0 or less is sent as 1.
        /// </summary>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.DirectFastPlay()");
            return this.DecideOperation(activeX, new PlayInfo("DIRECT_FF") { DirectStep=directStep});
        }

        /// <summary>
        /// Sends FF. A mode 3 reply keeps forward ShowMode and sets FastPlay from the mapped step.
        /// </summary>
        public bool FastPlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.FastPlay()");
            PlayInfo playInfo = new PlayInfo("FF");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends NEXTFRAME. A mode 5 reply steps every player forward one synced frame.
        /// </summary>
        public bool FramePlay(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.FramePlay()");
            PlayInfo playInfo = new PlayInfo("NEXTFRAME");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Both null checks throw ArgumentNullException before anything is sent. The date is taken
        /// as GMT and formatted into the target frame date by PlayInfo, whose FrameDate setter
        /// keeps the pause from replacing it.
        /// </summary>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.GoToDate()");
            if (asDateTime == null)
            {
                throw new ArgumentNullException("asDateTime");
            }
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 GOTODATE = " + asDateTime.Gmt.ToString());
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            DateTime gmt = asDateTime.Gmt;
            PlayInfo playInfo = new PlayInfo("GOTODATE", gmt, sdSearch, FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);
            // Only channel 0 records the SD search state. A STOP reply in a later DecideOperation
            // reads it to send the SD clear.
            activeX[0].SDStatus = (int) sdSearch;
            return this.InitializeDecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends GOTOLAST through the plain command CGI. The frame date stays "AS60_UNKNOWN"
        /// because the FrameDate setter ignores the pause-time position for this command.
        /// </summary>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.GoToLast()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            PlayInfo playInfo = new PlayInfo("GOTOLAST", FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);
            return this.InitializeDecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Resolves a host name to its first DNS address. An IP literal, an empty or null name, or
        /// a failed lookup returns the input unchanged; lookup errors are only logged.
        /// </summary>
        private string GetIpaddr(string host)
        {
            try
            {
                if (!string.IsNullOrEmpty(host))
                {
                    IPAddress address;
                    if (!IPAddress.TryParse(host, out address))
                    {
                        IPHostEntry hostEntry = Dns.GetHostEntry(host);
                        // The first address is whichever family the resolver lists first. An empty
                        // list throws IndexOutOfRangeException, which the catch below turns into
                        // returning the name unchanged.
                        IPAddress firstAddress = hostEntry.AddressList[0];
                        return firstAddress.ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.GetIpaddr() 変換失敗 ex=" + exception.ToString());
            }
            return host;
        }

        /// <summary>
        /// Picks the common next-frame date across channels in the form yyyy/MM/dd HH:mm:ss:fff
        /// (GMT). Forward modes keep the earliest date, backward modes and PREVFRAME the latest. It
        /// returns null when no channel has a date or a date fails to parse.
        /// </summary>
        private static string GetNextFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            string str = null;
            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate = " + media.NextFrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(media.NextFrameDate))
                    {
                        DateTime time = AsDateTime.GetDateTimeFromString(media.NextFrameDate, false);
                        time = ChangeGMT(time, media.NextFrameTimeZone);
                        // For example, a GMT time of 2013-05-04 12:34:56.007 gives "2013/05/04
                        // 12:34:56:007". Fixed widths keep the string comparison in
                        // CompareFrameDate in date order.
                        string gmtFrameDate = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}", new object[] { time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second, time.Millisecond });
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " ActiveX NextFrameDate(GMT) = " + gmtFrameDate + "(CMD:" + playInfo.Cmd + ")");
                        if (string.IsNullOrEmpty(str))
                        {
                            str = gmtFrameDate;
                        }
                        else
                        {
                            // The indicator is set again before each comparison. For next-frame
                            // dates it depends only on the recorder's mode and command, not on
                            // this channel's ShowMode.
                            SetPlayIndicator("NextFrameDate", playInfo, media.ShowMode);
                            str = CompareFrameDate(gmtFrameDate, str, playInfo);
                        }
                    }
                }
                if (string.IsNullOrEmpty(str))
                {
                    str = null;
                }
            }
            catch (ArgumentException exception)
            {
                // Only ArgumentException is caught. It drops the whole result to null, even if
                // earlier channels already gave a date.
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentHd600.GetNextFrameDate() ★ArgumentException ex=" + exception.Message);
                str = null;
            }
            // Reading activeX[0] here means an empty array throws IndexOutOfRangeException after
            // the loop.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 StartPlay用NextFrameDate = " + str + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return str;
        }

        /// <summary>
        /// Builds the CGI frame date yyMMddHHmmss plus two digits of FrameMsec. For example,
        /// 2013-05-04 12:34:56 with FrameMsec 7 becomes "13050412345607". JUMP and BJUMP shift the
        /// date by Interval first.
        /// </summary>
        private static string GetFrameDate(IVideoActiveX[] activeX, PlayInfo playInfo, bool ignoreBlackImage)
        {
            string str = null;
            try
            {
                for (int i = 0; i < activeX.Length; i++)
                {
                    AxWEBMEDIALib.AxWebMedia media = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate = " + media.FrameDate + "(CMD:" + playInfo.Cmd + ")");
                    if (!string.IsNullOrEmpty(media.FrameDate))
                    {
                        // Channels inside a recording gap are skipped unless every channel is in
                        // an interval gap, so a black frame does not set the position. With no
                        // usable channel the result is AS60_UNKNOWN.
                        if (!ignoreBlackImage && (((WebMediaActiveX) activeX[i]).IsRecordGap != RecordStatus.NOT_RECORD))
                        {
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " IsRecordGap = " + ((WebMediaActiveX) activeX[i]).IsRecordGap.ToString());
                        }
                        else
                        {
                            DateTime time = AsDateTime.GetDateTimeFromString(media.FrameDate, true);
                            time = ChangeGMT(time, media.FrameTimeZone);
                            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CH:" + activeX[i].ChannelNo.ToString() + " 機器ID:" + activeX[i].EquipmentId + " ActiveX FrameDate(GMT) = " + time.ToString() + "(CMD:" + playInfo.Cmd + ")");
                            if (playInfo.Cmd == "JUMP")
                            {
                                time = time.Add(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 JumpTime = " + time.ToString() + "(Interval = " + playInfo.Interval.ToString() + ")");
                            }
                            else if (playInfo.Cmd == "BJUMP")
                            {
                                time = time.Subtract(playInfo.Interval);
                                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 BJumpTime = " + time.ToString() + "(Interval = " + playInfo.Interval.ToString() + ")");
                            }
                            string cgiFrameDate = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", new object[] { time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second });
                            // Remove(0, 2) drops the century, so only years 2000..2099 map
                            // one-to-one.
                            cgiFrameDate = cgiFrameDate.Remove(0, 2) + media.FrameMsec.ToString("00");
                            if (string.IsNullOrEmpty(str))
                            {
                                str = cgiFrameDate;
                            }
                            else
                            {
                                // For frame dates a backward ShowMode keeps the earliest position
                                // and any other ShowMode keeps the latest, so the resume point is
                                // the channel furthest along in the play direction.
                                SetPlayIndicator("FrameDate", playInfo, media.ShowMode);
                                str = CompareFrameDate(cgiFrameDate, str, playInfo);
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(str))
                {
                    // With no usable channel, the recorder gets "AS60_UNKNOWN" as the frame date.
                    str = "AS60_UNKNOWN";
                }
            }
            catch (ArgumentException exception)
            {
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentHd600.GetFrameDate() ★ArgumentException ex=" + exception.Message);
                str = "AS60_UNKNOWN";
            }
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 CGI送信用FrameDate = " + str + "(CMD:" + playInfo.Cmd + " 機器ID:" + activeX[0].EquipmentId + ")");
            return str;
        }

        /// <summary>
        /// Returns true only when every channel is in INTERVAL_NOT_RECORD. An empty array gives
        /// false.
        /// </summary>
        private static bool IgnoreBlackImage(IVideoActiveX[] activeX)
        {
            bool flag = false;
            for (int i = 0; i < activeX.Length; i++)
            {
                WebMediaActiveX webMedia = (WebMediaActiveX) activeX[i];
                if (webMedia.IsRecordGap == RecordStatus.INTERVAL_NOT_RECORD)
                {
                    flag = true;
                }
                else
                {
                    return false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Folds one channel's next date into the running choice. DateTime.MinValue means none has
        /// been taken yet. Backward mode (ShowMode 2) keeps the later date, other modes the earlier
        /// one.
        /// </summary>
        private static DateTime GetSkipBlackImageNextFrameDate(DateTime compareFrameDate, string nextFrameDate, int timeZone, int showMode)
        {
            DateTime time = AsDateTime.GetDateTimeFromString(nextFrameDate, false);
            time = ChangeGMT(time, timeZone);
            if (DateTime.MinValue == compareFrameDate)
            {
                compareFrameDate = time;
            }
            else if (showMode != 2)
            {
                if (compareFrameDate > time)
                {
                    compareFrameDate = time;
                }
            }
            else if (compareFrameDate < time)
            {
                compareFrameDate = time;
            }
            return compareFrameDate;
        }

        /// <summary>
        /// Used by start, go-to-date and go-to-last. Every player must belong to this equipment and
        /// use channel 1..16, or it throws before anything is sent. It logs on and, when players
        /// are not yet playing, sends the channel mask before the play CGI.
        /// </summary>
        private bool InitializeDecideOperation(IVideoActiveX[] activeX, PlayInfo playInfo)
        {
            for (int i = 0; i < activeX.Length; i++)
            {
                // A channel from another equipment throws ArgumentException before anything is
                // paused, logged on or sent.
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
                // Channel numbers must be 1 to 16. SetMaskPattern indexes the 16-character mask
                // with ChannelNo-1, so this check protects it.
                if ((activeX[i].ChannelNo <= 0) || (activeX[i].ChannelNo > 0x10))
                {
                    throw new ArgumentException("ActiveX[" + i + "]のチャンネル番号が" + activeX[i].ChannelNo + "で不正な値です。");
                }
            }
            // The tick count is read only for the failure log below, which reports how long the
            // attempt took.
            int tickCount = Environment.TickCount;
            if (this._equipment.HealthCheckResult != HealthCheckStatus.失敗)
            {
                // A stopped group is not paused, so no frame date is read. PLAY then sends
                // "AS60_UNKNOWN", and GOTODATE and GOTOLAST send the date fixed in their
                // constructor.
                if (activeX[0].Status == VideoActiveXStatus.Play)
                {
                    this.AxPause(activeX, playInfo);
                }
                // This path logs on every time, even when the players are already playing.
                LogOnResult result = this._equipment.RecorderLogOn(LogOnCondition.LiveAndMonitoring);
                // COMMAND_REJECT_5 is accepted like OK. Any other result raises a StartRetryUId
                // network error and fails.
                if ((result == LogOnResult.OK) || (result == LogOnResult.COMMAND_REJECT_5))
                {
                    // StartStatus gets the log-on result in both outcomes.
                    this._equipment.StartStatus(result);
                    if (activeX[0].Status != VideoActiveXStatus.Play)
                    {
                        // For example, channels 2 and 5 give "0100100000000000".
                        playInfo.Mask = SetMaskPattern(activeX);
                        // The mask CGI also returns mode and step, but SendPlayCgi resets them and
                        // the play reply replaces them before AxStatusDecide runs.
                        this.SendMaskCgi(playInfo);
                        if (playInfo.CgiRet)
                        {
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
                        // An already playing group skips the mask and sends only the play CGI, so
                        // its channel set stays as first masked.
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
                    int endTickCount = Environment.TickCount;
                    tickCount = endTickCount - tickCount;
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 ★StartRetryUId Nd400StartPlay EndTime=" + tickCount.ToString());
                    // A rejected log on is reported to listeners as StartRetryUId together with
                    // the result, and the method then falls through to false.
                    this._equipment.FireNetworkErrorEvent(NetworkErrorStatus.StartRetryUId, result);
                    this._equipment.StartStatus(result);
                }
            }
            // On any failure, players that were playing are stopped. Channel 0's status stands for
            // the group.
            if (activeX[0].Status == VideoActiveXStatus.Play)
            {
                AxStopPlay(activeX);
            }
            return false;
        }

        /// <summary>
        /// The interval is added to the paused frame date in GetFrameDate, and the result is sent
        /// through the go-to-date CGI. Channel 0's SDStatus is set first for the later SD clear.
        /// </summary>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.Jump()");
            PlayInfo playInfo = new PlayInfo("JUMP", interval, sdSearch);
            activeX[0].SDStatus = (int) sdSearch;
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sets which date CompareFrameDate keeps: true keeps the earlier, false the later. For
        /// "FrameDate", ShowMode 2 gives true and any other ShowMode gives false. For
        /// "NextFrameDate", modes 2 and 4 and a PREVFRAME in mode 5 give false, and every other
        /// mode and command gives true.
        /// </summary>
        private static void SetPlayIndicator(string str, PlayInfo playInfo, int showMode)
        {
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
            else if (((playInfo.Mode == 2) || (playInfo.Mode == 4)) || ((playInfo.Mode == 5) && (playInfo.Cmd == "PREVFRAME")))
            {
                playInfo.Indicator = false;
            }
            else
            {
                playInfo.Indicator = true;
            }
        }

        /// <summary>
        /// Builds the 16-character channel mask with '1' at position ChannelNo-1. For example,
        /// channels 1 and 3 give "1010000000000000". Insert then Remove keeps the length at 16.
        /// Channels must be 1..16 or Insert throws.
        /// </summary>
        private static string SetMaskPattern(IVideoActiveX[] activeX)
        {
            string str = "0000000000000000";
            for (int i = 0; i < activeX.Length; i++)
            {
                str = str.Insert(activeX[i].ChannelNo - 1, "1");
                ushort channelNo = (ushort)activeX[i].ChannelNo;
                // Remove at index ChannelNo drops the '0' that the insert pushed one place right.
                // For example, channel 3 inserts at 2 to make 17 characters, and removing index 3
                // restores 16. A channel listed twice still leaves a single '1'.
                str = str.Remove((int) channelNo, 1);
            }
            return str;
        }

        /// <summary>
        /// Sends the channel mask with the UID and current frame date, and copies the reply's
        /// result, mode and step into PlayInfo. It does not reset them first, so after a failed
        /// health check CgiRet keeps its previous value, which is false for a new PlayInfo.
        /// </summary>
        private void SendMaskCgi(PlayInfo playInfo)
        {
            PlayCgiRet ret = new PlayCgiRet();
            if (this._equipment.HealthCheckResult == HealthCheckStatus.失敗)
            {
                return;
            }
            try
            {
                HttpConnection conn = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
                ret = (PlayCgiRet) CgiSender.Instance.CallCgi(conn, "HD600_SendMask_Cgi", new string[] { this._equipment.Uid, playInfo.Mask, playInfo.FrameDate, CgiSender.GetRandomValue });
                playInfo.CgiRet = ret.CgiRet;
                playInfo.Mode = ret.PlayMode;
                playInfo.AxStep = ret.Step;
            }
            catch (WebException exception)
            {
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentHd600.SendMaskCgi() ★WebException ex=" + exception.Message);
                // A WebException is logged and recorded as failure. Mode -1 and step -1 are set
                // the same way SendPlayCgi sets them.
                playInfo.CgiRet = false;
                playInfo.Mode = -1;
                playInfo.AxStep = -1;
            }
        }

        /// <summary>
        /// Sends one play command over a new HTTP connection. It picks one of three CGIs from Cmd
        /// and copies the reply's result, mode and step into PlayInfo. Any WebException is logged
        /// and becomes a failure.
        /// </summary>
        private void SendPlayCgi(PlayInfo playInfo)
        {
            PlayCgiRet ret = new PlayCgiRet();
            // Results are reset before sending, so an early return on a failed health check reads
            // as failure.
            playInfo.CgiRet = false;
            playInfo.Mode = -1;
            // The AxStep setter maps -1 to 1, so after this reset AxStep reads 1, not -1.
            playInfo.AxStep = -1;
            if (this._equipment.HealthCheckResult == HealthCheckStatus.失敗)
            {
                return;
            }
            try
            {
                HttpConnection conn = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
                // GOTODATE, JUMP, BJUMP and GOTOLAST are excluded from the plain command path.
                // GOTODATE, JUMP and BJUMP go through the go-to-date CGI with the computed date.
                // DIRECT_FF and DIRECT_REW send FF or REW with a step value.
                if ((((playInfo.Cmd != "GOTODATE") && (playInfo.Cmd != "JUMP")) && ((playInfo.Cmd != "BJUMP") && (playInfo.Cmd != "DIRECT_FF"))) && (playInfo.Cmd != "DIRECT_REW"))
                {
                    // The plain path carries PLAY, BPLAY, FF, REW, NEXTSKIP, PREVSKIP, NEXTFRAME,
                    // PREVFRAME, PAUSE, STOP and GOTOLAST, each with the stored FrameDate.
                    ret = (PlayCgiRet) CgiSender.Instance.CallCgi(conn, "HD600_PlayCmd_Cgi", new string[] { this._equipment.Uid, playInfo.Cmd, playInfo.FrameDate, CgiSender.GetRandomValue });
                    playInfo.CgiRet = ret.CgiRet;
                    playInfo.Mode = ret.PlayMode;
                    playInfo.AxStep = ret.Step;
                }
                else if ((playInfo.Cmd == "DIRECT_FF") || (playInfo.Cmd == "DIRECT_REW"))
                {
                    string cmd = "FF";
                    if (playInfo.Cmd == "DIRECT_REW")
                    {
                        cmd = "REW";
                    }
                    // The step travels as decimal text, already clamped to 1 to 7 by the
                    // DirectStep setter.
                    ret = (PlayCgiRet) CgiSender.Instance.CallCgi(conn, "HD600_PlayCmd_DirectStepCgi", new string[] { this._equipment.Uid, cmd, Convert.ToString(playInfo.DirectStep), playInfo.FrameDate, CgiSender.GetRandomValue });
                    playInfo.CgiRet = ret.CgiRet;
                    playInfo.Mode = ret.PlayMode;
                    playInfo.AxStep = ret.Step;
                }
                else
                {
                    // For GOTODATE the date is the constructor's target. For JUMP and BJUMP it is
                    // the paused position shifted by the interval. The SD search state goes as its
                    // integer value.
                    ret = (PlayCgiRet) CgiSender.Instance.CallCgi(conn, "HD600_GoToDateCmd_Cgi", new string[] { this._equipment.Uid, playInfo.FrameDate, Convert.ToString((int) playInfo.SdData), CgiSender.GetRandomValue });
                    playInfo.CgiRet = ret.CgiRet;
                    playInfo.Mode = ret.PlayMode;
                    playInfo.AxStep = ret.Step;
                }
            }
            catch (WebException exception)
            {
                APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentHd600.SendPlayCgi() ★WebException ex=" + exception.Message);
                playInfo.CgiRet = false;
                playInfo.Mode = -1;
                playInfo.AxStep = -1;
            }
        }

        /// <summary>
        /// Skipped when the health check has failed or the UID is empty. The reply is not read, and
        /// a WebException is only logged.
        /// </summary>
        private void SendSdClearCgi()
        {
            if ((this._equipment.HealthCheckResult != HealthCheckStatus.失敗) && !string.IsNullOrEmpty(this._equipment.Uid))
            {
                try
                {
                    HttpConnection conn = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
                    CgiSender.Instance.CallCgi(conn, "HD600_SDClear_Cgi", new string[] { this._equipment.Uid, CgiSender.GetRandomValue });
                }
                catch (WebException exception)
                {
                    APLog.Print("Nd400", APLog.LogLevel.ERROR, "PlayComponentHd600 ex=" + exception.Message);
                }
            }
        }

        /// <summary>
        /// Sends NEXTSKIP. The players are blanked during the pause so the old image is not shown
        /// while the recorder seeks.
        /// </summary>
        public bool Skip(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.Skip()");
            PlayInfo playInfo = new PlayInfo("NEXTSKIP");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Called when channels hit a recording gap. It runs only when every channel with a next
        /// frame is in a gap; one recording channel cancels it. The channels then pause and restart
        /// at the nearest next frame in the play direction.
        /// </summary>
        public void SkipBlackImage(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.SkipBlackImage()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Only equipment identity is checked here; channel numbers are not.
            for (int i = 0; i < activeX.Length; i++)
            {
                if (this._equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }
            }
            bool flag = false;
            // new DateTime(1,1,1) equals DateTime.MinValue, the "none yet" marker in
            // GetSkipBlackImageNextFrameDate.
            DateTime minValue = new DateTime(1, 1, 1);
            string nextFrameDate = null;
            string[] nextFrameDates = new string[activeX.Length];
            for (int j = 0; j < activeX.Length; j++)
            {
                WebMediaActiveX webMedia = (WebMediaActiveX) activeX[j];
                nextFrameDates[j] = ((AxWEBMEDIALib.AxWebMedia) webMedia).NextFrameDate;
                if (!string.IsNullOrEmpty(nextFrameDates[j]))
                {
                    // Channels without a next-frame date are ignored. The first channel that has a
                    // date but is recording sets flag false and ends the loop. For example,
                    // channels in a gap at 12:00:05 and 12:00:03 in forward mode give a restart
                    // date of 12:00:03.
                    if (webMedia.IsRecordGap != RecordStatus.NOT_RECORD)
                    {
                        flag = true;
                        minValue = GetSkipBlackImageNextFrameDate(minValue, nextFrameDates[j], ((AxWEBMEDIALib.AxWebMedia) webMedia).NextFrameTimeZone, ((AxWEBMEDIALib.AxWebMedia) webMedia).ShowMode);
                    }
                    else
                    {
                        flag = false;
                        break;
                    }
                }
            }
            if (flag)
            {
                for (int k = 0; k < activeX.Length; k++)
                {
                    if (!string.IsNullOrEmpty(nextFrameDates[k]))
                    {
                        ((AxWEBMEDIALib.AxWebMedia) (WebMediaActiveX) activeX[k]).Pause();
                    }
                }
                // The restart date uses the same yyyy/MM/dd HH:mm:ss:fff GMT layout that
                // AxStartPlay passes to StartPlay.
                nextFrameDate = string.Format("{0:D4}/{1:D2}/{2:D2} {3:D2}:{4:D2}:{5:D2}:{6:D3}", new object[] { minValue.Year, minValue.Month, minValue.Day, minValue.Hour, minValue.Minute, minValue.Second, minValue.Millisecond });
                for (int m = 0; m < activeX.Length; m++)
                {
                    WebMediaActiveX webMedia = (WebMediaActiveX) activeX[m];
                    if (!string.IsNullOrEmpty(nextFrameDates[m]))
                    {
                        webMedia.IsRecordGap = RecordStatus.NOT_RECORD;
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.SkipBlackImage() webvideo.StartPlay() Start");
                        ((AxWEBMEDIALib.AxWebMedia) webMedia).StartPlay(nextFrameDate);
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.SkipBlackImage() webvideo.StartPlay() End");
                        APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600 黒画スキップ用NextFrameDate = " + nextFrameDate + "(機器ID:" + activeX[m].EquipmentId + " CH:" + activeX[m].ChannelNo.ToString() + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Both step members return false and change nothing.
        /// </summary>
        public bool StepDown()
        {
            return false;
        }

        public bool StepUp()
        {
            return false;
        }

        /// <summary>
        /// The caller's network status goes through, so 正常 logs off after a successful stop, and
        /// with a failed health check a STOP still logs off.
        /// </summary>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.StopPlay()");
            PlayInfo playInfo = new PlayInfo("STOP");
            return this.DecideOperation(activeX, playInfo, networkErrorStatus);
        }

        /// <summary>
        /// Starts playback through InitializeDecideOperation with decode size and mode taken from
        /// the screen count. A null activeX throws before anything is sent.
        /// </summary>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.StartPlay()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            PlayInfo playInfo = new PlayInfo("PLAY", FrameRateCalculation.GetPlayRate(screenNumber, this._equipment.AllFrameRate), screenNumber);
            return this.InitializeDecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Sends PAUSE. A PAUSE answered with pause mode 5 sets _clearBuffer, so the next command's
        /// AxPause clears every buffer.
        /// </summary>
        public bool Pause(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "PlayComponentHd600.Suspend()");
            PlayInfo playInfo = new PlayInfo("PAUSE");
            return this.DecideOperation(activeX, playInfo);
        }

        /// <summary>
        /// Carries one command's input and the recorder's reply through the call chain. Each public
        /// call builds a new instance.
        /// </summary>
        private class PlayInfo
        {
            private bool _cgiRet;
            private const int VGA_WIDTH = 640;
            private const int VGA_HEIGHT = 480;
            private const int QVGA_WIDTH = 320;
            private const int QVGA_HEIGHT = 240;
            private int _mode;
            private int _step;
            private bool _indicator;
            private string _cmd;
            public const string DefaultMask = "0000000000000000";
            private string _mask;
            private string _frameDate;
            private TimeSpan _interval;
            private SdSearchStatus _sdData;
            private int _directStep;
            private int _axViewWidh;
            private int _axViewHeigh;
            private int _axMpeg4DecMode;

            /// <summary>
            /// Defaults for relative commands: unknown frame date, zero interval, no SD search,
            /// empty mask, no reply yet, earlier-date indicator and step 1.
            /// </summary>
            public PlayInfo(string cmd)
            {
                this._cmd = cmd;
                this._frameDate = "AS60_UNKNOWN";
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.NOT_SD_SEARCH;
                this._mask = "0000000000000000";
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                this._directStep = 1;
            }

            /// <summary>
            /// For JUMP and BJUMP the interval and SD search state are kept. GetFrameDate later
            /// shifts the paused position by the interval.
            /// </summary>
            public PlayInfo(string cmd, TimeSpan interval, SdSearchStatus sdSearch)
            {
                this._cmd = cmd;
                this._interval = interval;
                this._sdData = sdSearch;
                this._frameDate = "AS60_UNKNOWN";
                this._mask = "0000000000000000";
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                this._directStep = 1;
            }

            /// <summary>
            /// gmtDateTime must already be GMT; its fields are formatted as they stand. The decode
            /// size and mode come from the screen count.
            /// </summary>
            public PlayInfo(string cmd, DateTime gmtDateTime, SdSearchStatus sdSearch, int frameRate, int screenNumber)
            {
                this._cmd = cmd;
                string str = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", new object[] { gmtDateTime.Year, gmtDateTime.Month, gmtDateTime.Day, gmtDateTime.Hour, gmtDateTime.Minute, gmtDateTime.Second });
                // GOTODATE targets yyMMddHHmmss plus "00" for hundredths; for example 2013-05-04
                // 12:34:56 becomes "13050412345600".
                str = str.Remove(0, 2) + "00";
                this._frameDate = str;
                this._sdData = sdSearch;
                this._interval = new TimeSpan(0, 0, 0);
                this._mask = "0000000000000000";
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                this._directStep = 1;
                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
            }

            /// <summary>
            /// For PLAY and GOTOLAST it sets the same defaults as the one-argument constructor,
            /// plus the decode size and mode from the screen count.
            /// </summary>
            public PlayInfo(string cmd, int frameRate, int screenNumber)
            {
                this._cmd = cmd;
                this._frameDate = "AS60_UNKNOWN";
                this._interval = new TimeSpan(0, 0, 0);
                this._sdData = SdSearchStatus.NOT_SD_SEARCH;
                this._mask = "0000000000000000";
                this._mode = -1;
                this._step = -1;
                this._indicator = true;
                this._directStep = 1;
                this._axViewWidh = GetAxMPEG4ViewWidth(screenNumber);
                this._axViewHeigh = GetAxMPEG4ViewHeight(screenNumber);
                this._axMpeg4DecMode = FrameRateCalculation.GetMpeg4DecMode(screenNumber);
            }

            /// <summary>
            /// frameRate is in hundredths of fps; 3100 and above (31 fps) means "ALL".
            /// </summary>
            private static string GetCgiFrameRate(int frameRate)
            {
                float rate = ((float) frameRate) / 100f;
                if (rate >= 31f)
                {
                    return "ALL";
                }
                return Convert.ToString(rate);
            }

            /// <summary>
            /// A result of 310 or more (frameRate 3100 or above) returns 0.
            /// </summary>
            private static int GetAxMaxViewRate(int frameRate)
            {
                int rate = frameRate / 10;
                if (rate >= 310)
                {
                    return 0;
                }
                return rate;
            }

            private static int GetAxMPEG4ViewHeight(int screenNumber)
            {
                // Screen counts 1 and 4 decode at 640x480; all others use 320x240.
                if ((screenNumber == 1) || (screenNumber == 4))
                {
                    return VGA_HEIGHT;
                }
                return QVGA_HEIGHT;
            }

            private static int GetAxMPEG4ViewWidth(int screenNumber)
            {
                if ((screenNumber == 1) || (screenNumber == 4))
                {
                    return VGA_WIDTH;
                }
                return QVGA_WIDTH;
            }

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
            /// False until a CGI reply sets it. Callers check it after every send.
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

            public int DirectStep
            {
                get
                {
                    return this._directStep;
                }
                // DirectStep is clamped to 1..7, for example 0 becomes 1 and 9 becomes 7.
                set
                {
                    if (value <= 1)
                    {
                        this._directStep = 1;
                    }
                    else if ((value >= 7))
                    {
                        this._directStep = 7;
                    }
                    else
                    {
                        this._directStep = value;
                    }
                }
            }

            public string FrameDate
            {
                get
                {
                    return this._frameDate;
                }
                // GOTODATE and GOTOLAST keep the date set in the constructor, so the pause-time
                // frame date cannot overwrite the requested target.
                set
                {
                    if ((this._cmd != "GOTODATE") && (this._cmd != "GOTOLAST"))
                    {
                        this._frameDate = value;
                    }
                }
            }

            /// <summary>
            /// Starts true. SetPlayIndicator rewrites it before each comparison in GetFrameDate and
            /// GetNextFrameDate.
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
            /// Read-only. It is non-zero only when set by the interval constructor for JUMP and
            /// BJUMP.
            /// </summary>
            public TimeSpan Interval
            {
                get
                {
                    return this._interval;
                }
            }

            /// <summary>
            /// Starts as sixteen '0's. InitializeDecideOperation replaces it from SetMaskPattern
            /// before the mask CGI.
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
            /// -1 until a CGI reply sets it. SendPlayCgi and SendMaskCgi also set -1 on failure.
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

            public int AxMpeg4DecMode
            {
                get
                {
                    return this._axMpeg4DecMode;
                }
            }

            /// <summary>
            /// Reads -1 until first set. The setter maps recorder step codes 1 to 7 to player
            /// speeds 1, 4, 8, 16, 32, 48 and 96, and any other value, including -1, to 1. For
            /// example, code 4 gives 16.
            /// </summary>
            public int AxStep
            {
                get
                {
                    return this._step;
                }
                set
                {
                    switch (value)
                    {
                        case 1:
                            this._step = 1;
                            return;

                        case 2:
                            this._step = 4;
                            return;

                        case 3:
                            this._step = 8;
                            return;

                        case 4:
                            this._step = 0x10;
                            return;

                        case 5:
                            this._step = 0x20;
                            return;

                        case 6:
                            this._step = 0x30;
                            return;

                        case 7:
                            this._step = 0x60;
                            return;
                    }
                    this._step = 1;
                }
            }

            /// <summary>
            /// 480 or 240 from the screen count, or 0 when built by a constructor without a screen
            /// number.
            /// </summary>
            public int AxViewHeigh
            {
                get
                {
                    return this._axViewHeigh;
                }
            }

            public int AxViewWidth
            {
                get
                {
                    return this._axViewWidh;
                }
            }

            /// <summary>
            /// The SD search state sent with the go-to-date CGI. It is NOT_SD_SEARCH unless given
            /// to a constructor.
            /// </summary>
            public SdSearchStatus SdData
            {
                get
                {
                    return this._sdData;
                }
            }
        }
    }
}

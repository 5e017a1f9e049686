/*
 * Drives pan-tilt moves on an Hd300 device by posting named CGI commands through ControlCgiSender.
 * Connection details come from the Hd300Component handed to the constructor. Each directional move
 * stops any repeat already running, stores the channel (and for Start the coordinates) in _args
 * and a command name in _cgiName, then calls TimerStart. TimerStart posts once and arms a one-shot
 * timer whose handler reposts the same command and re-arms itself, so a held move is resent until
 * StopTimer runs. End, PtPadEnd and ScreenPt stop the repeat first and post one-off commands built
 * from local arrays. _timer is shared between caller threads and timer callbacks, and lock(this)
 * guards it.
 */
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Control the camera pan-tilt.
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        #region プライベート宣言
        /// <summary>
        /// Hd300 instance
        /// </summary>        
        private Hd300Component _equipment;

        /// <summary>送信パラメータ</summary>
        private string[] _args;

        /// <summary>
        /// Per instance, like _args, so a move on one device leaves the pan-tilt move of another
        /// running.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Milliseconds between repeats of the current command: with 1000, a held move is posted at
        /// once and then again roughly every second after each post finishes.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Command name the repeat timer sends; each move method overwrites it before TimerStart,
        /// while End, PtPadEnd and ScreenPt pass their names directly and leave it unchanged.
        /// </summary>
        private string _cgiName = "Pt_End_Cgi";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>    
        /// <param name="equipment">接続参照HD300</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("Hd300",
                    APLog.LogLevel.DEBUG,
                    "CameraPanTiltComponent.CameraPanTiltComponent()");

            // A different IEquipment implementation throws InvalidCastException here; every later
            // post reads host, port, credentials, proxy settings, health-check result and Uid from
            // this object.
            _equipment = (Hd300Component)equipment;
        }
        #endregion

        #region ICameraPanTilt メンバ

        /// <summary>
        /// Camera pan-tilt start.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="coordinatesX">Coordinates X</param>
        /// <param name="coordinatesY">Coordinates Y</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.Start()");

            // Stops the repeat of whatever move was running before _args and _cgiName are
            // replaced, so the old command is no longer resent.
            this.StopTimer();

            // Start is the only move that sends three arguments: channel, X and Y, formatted with
            // the current culture; for example chNo 2, X 320, Y 240 gives {"2", "320", "240"}.
            _args = new string[3];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _args[1] = coordinatesX.ToString(CultureInfo.CurrentCulture);
            _args[2] = coordinatesY.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Start_Cgi";

            // Posts the start command now and keeps resending it until End, PtPadEnd, ScreenPt or
            // another move stops the timer.
            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt down.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.Down()");

            this.StopTimer();

            // Straight and diagonal moves carry only the channel number.
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Down_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt left.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.Left()");

            // Same stop, set, start order as Down; only the command name differs.
            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Left_Cgi";


            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt left down.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.LeftDown()");

            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // The diagonal moves follow the same pattern as the straight ones and differ only in
            // the command name.
            _cgiName = "Pt_Ld_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt right down.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.RightDown()");

            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Rd_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt right.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.Right()");

            // Stopping before the fields change keeps the repeat from posting the new command name
            // under an old timer.
            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Right_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt up.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.Up()");

            // As in the other moves, the repeat of the previous move ends here before the new one
            // starts.
            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Up_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt left up.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.LeftUp()");

            // Same pattern; the repeat resends this command with the channel alone.
            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Lu_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt right up.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.RightUp()");

            // Same pattern as the other diagonal moves.
            this.StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Pt_Ru_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera pan-tilt end.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.End()");

            // StopTimer takes the same lock as the tick handler, so a tick already posting
            // finishes first, and later ticks find _timer null and send nothing before the end
            // command goes out.
            this.StopTimer();

            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Sent once with a local array; the _args and _cgiName fields stay as the last move
            // set them.
            ControlCgiSender.PostEquipmentCgi(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            "Pt_End_Cgi",
                            this._equipment.Uid,
                            args);
        }

        #endregion


        #region 制御ツールパッド

        /// <summary>
        /// Camera pt-pad end.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.PtPadEnd()");

            // Posts the same Pt_End_Cgi command with the same channel argument as End; unlike End,
            // this method is not virtual.
            this.StopTimer();

            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            "Pt_End_Cgi",
                            this._equipment.Uid,
                            args);
        }
        /// <summary>
        /// Camera screen pt.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="coordinatesX">Coordinates X</param>
        /// <param name="coordinatesY">Coordinates Y</param>
        /// <param name="coordinatesX_org">Coordinates X original</param>
        /// <param name="coordinatesY_org">Coordinates Y original</param>
        /// <param name="activeX">Video control</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraPanTiltComponent.ScreenPt()");

            // Sends a single step rather than a held move: a start with coordinates, a pause, then
            // an end. coordinatesX_org, coordinatesY_org and activeX are not read.
            this.StopTimer();

            // A local array, so _args and _cgiName keep whatever the last held move set.
            string[] args = new string[3];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            args[1] = coordinatesX.ToString(CultureInfo.CurrentCulture);
            args[2] = coordinatesY.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            "Pt_Start_Cgi",
                            this._equipment.Uid,
                            args);
            // Blocks the calling thread for 100 ms between the start and end posts, giving the
            // device about that long to move.
            System.Threading.Thread.Sleep(100);

            string[] args2 = new string[1];
            args2[0] = chNo.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            "Pt_End_Cgi",
                            this._equipment.Uid,
                            args2);
        }
        #endregion

        #region Drag＆ズーム処理
        /// <summary>
        /// Posts nothing for any input; the channel and the start and end points are ignored.
        /// </summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            //ドラッグ & ズーム のコマンド送信 と ズームOFF指示 は 別々に送らないと動作しないため、
            //両方ともPOSTでの実装はしない
            return;
        }
        #endregion



        #region Command

        /// <summary>
        /// Start Timer
        /// </summary>
        /// <returns></returns>
        private void TimerStart()
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                 "CameraPanTiltComponent.TimerStart()");
            // The first post goes out on the caller's thread before the timer is armed, so the
            // command is sent with no delay and the first repeat comes _interval ms later.
            ControlCgiSender.PostEquipmentCgi(
                            this._equipment.HostName,
                            this._equipment.HttpPort,
                            this._equipment.UserName,
                            this._equipment.Password,
                            this._equipment.ProxySetting,
                            this._equipment.ProxyName,
                            this._equipment.ProxyPort,
                            this._equipment.HealthCheckResult,
                            this._cgiName,
                            this._equipment.Uid,
                            _args);

            // Shares the monitor with PanTiltClock and StopTimer, so replacing _timer cannot
            // interleave with a tick or a stop.
            lock (this)
            {
                // A fresh timer each time, because StopTimer disposed of the previous one and set
                // the field to null.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
                _timer.Interval = this._interval;
                // One-shot: the handler re-arms it only after its post returns, so a slow post
                // delays the next tick instead of letting ticks overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Timer Clock
        /// </summary>
        /// <param name="sender">Source</param>
        /// <param name="e">Event Data</param>
        /// <returns>NULL</returns>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, so the handler takes the same lock as the
            // methods that replace or clear _timer.
            lock (this)
            {
                // After StopTimer the field is null, so a tick that was already queued sends
                // nothing and does not re-arm.
                if (_timer != null)
                {
                    APLog.Print("Hd300",
                        APLog.LogLevel.DEBUG,
                        "CameraPanTiltComponent.PanTiltClock() cgi=" + this._cgiName);
                    ControlCgiSender.PostEquipmentCgi(
                                    this._equipment.HostName,
                                    this._equipment.HttpPort,
                                    this._equipment.UserName,
                                    this._equipment.Password,
                                    this._equipment.ProxySetting,
                                    this._equipment.ProxyName,
                                    this._equipment.ProxyPort,
                                    this._equipment.HealthCheckResult,
                                    this._cgiName,
                                    this._equipment.Uid,
                                    _args);

                    // Re-arms for another _interval; the posts therefore run at about 0, 1 and 2
                    // seconds plus the time each post takes.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stop Timer
        /// </summary>
        /// <returns>NULL</returns>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Dispose stops further Elapsed events, and setting the field to null marks
                    // the stopped state for the handler. Repeated calls, such as End twice, do
                    // nothing the second time.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #endregion
    }
}

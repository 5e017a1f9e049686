/*
 * Drives camera focus (auto, far, near, end) on a recorder channel. Each public method first
 * checks whether the channel belongs to a camera whose GetTarget is 2, and if so forwards the call
 * to that camera's "CameraFocus" command. Otherwise Auto and End stop any repeat and post a single
 * CGI. Far and Near store a CGI name and arguments in fields, post once, and start a one-shot
 * timer whose handler reposts and re-arms itself. The repeat runs until the next Auto, Far, Near
 * or End call on a non-direct channel disposes the timer.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Timers;

    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        private const string COMMAND_NAME = "CameraFocus";

        /// <summary>
        /// Holds the arguments for the repeating CGI. Far or Near sets them just before TimerStart,
        /// and every FocusClock tick reuses them.
        /// </summary>
        private string[] _args;
        private Nd400Component _equipment;
        /// <summary>
        /// Delay in milliseconds between repeats. The timer is re-armed only after each post
        /// returns, so the real spacing is this value plus the time the post takes.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Name of the CGI the timer repeats. Far or Near overwrites it before each TimerStart, so
        /// the timer path never posts its initial value.
        /// </summary>
        private string _cgiName = "Focus_End_Cgi";
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>
        /// One timer per recorder: a focus command on any channel stops a repeat started for
        /// another.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.CameraFocusComponent()");

            this._equipment = (Nd400Component)equipment;

            Camera camera = new Camera();
            camera.GetCameraList(this._equipment.EquipmentId, out this._cameraModels);
        }

        public virtual void Auto(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.Auto()");

            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraFocus component = (ICameraFocus)command;
                    component.Auto(chNo, activeX);
                }
                return;
            }

            // Stopping first means an auto request ends any far or near repeat, even one started
            // for another channel.
            this.StopTimer();

            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            //----CGI送信----
            ControlCgiSender.PostEquipmentCgi(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName,
                    this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "Focus_Auto_Cgi",
                    this._equipment.Uid,
                    args);
        }

        public virtual void Far(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.Far()");

            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraFocus component = (ICameraFocus)command;
                    component.Far(chNo, activeX);
                }
                return;
            }

            // StopTimer must run before TimerStart, because TimerStart replaces _timer without
            // disposing the old one.
            this.StopTimer();

            this._args = new string[1];
            this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Example: Far on channel 2 posts Focus_Far_Cgi with "2" at once. It posts again
            // roughly every second until End or another focus call on a non-direct channel stops
            // it.
            this._cgiName = "Focus_Far_Cgi";
            this.TimerStart();
        }

        public virtual void Near(int chNo, IVideoActiveX activeX)
        {

            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.Near()");

            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraFocus component = (ICameraFocus)command;
                    component.Near(chNo, activeX);
                }
                return;
            }

            // Same sequence as Far; the two differ only in the CGI name stored below.
            this.StopTimer();

            this._args = new string[1];
            this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            this._cgiName = "Focus_Near_Cgi";
            this.TimerStart();

        }

        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.End()");

            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                // カメラ個別のカメラを使っている場合
                if (null != command)
                {
                    ICameraFocus component = (ICameraFocus)command;
                    component.End(chNo, activeX);
                }
                return;
            }

            // Stops the repeats, then sends the end CGI so the focus movement stops on the device.
            this.StopTimer();

            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            //----CGI送信----
            ControlCgiSender.PostEquipmentCgi(
                    this._equipment.HostName,
                    this._equipment.HttpPort,
                    this._equipment.UserName,
                    this._equipment.Password,
                    this._equipment.ProxySetting,
                    this._equipment.ProxyName,
                    this._equipment.ProxyPort,
                    this._equipment.HealthCheckResult,
                    "Focus_End_Cgi",
                    this._equipment.Uid,
                    args);
        }

        /// <summary>
        /// Posts the stored CGI once at once, then arms a fresh one-shot timer. The first repeat
        /// comes one interval after this post returns.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.TimerStart()");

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
                this._args);

            // Replaces the timer, so the caller must have run StopTimer first or the
            // previous timer keeps firing unreferenced.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += this.FocusClock;
            _timer.Interval = this._interval;
            // With AutoReset off, each arming fires only once. FocusClock re-enables the timer
            // after its post, so one post never overlaps the next.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            // This lock is shared with StopTimer, so a tick cannot post while the timer is being
            // disposed. The null check below then stops a tick that was already queued when
            // StopTimer ran.
            lock (this)
            {
                // ごくまれに、ないカメラ制御CGI（カメラ単体のCGIを直接たたく運用ならば余計な）が
                // タイマーオフ後に発行されてくる
                if (null != _timer)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponent.FocusClock() cgi=" + this._cgiName);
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
                        this._args);

                    // Re-arming here, inside the lock and after the post, keeps the repeat going.
                    // Without it, only one repeat would be sent after TimerStart.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same lookup as CameraAuxComponent.CheckDirectCamera, here querying the "CameraFocus"
        /// command.
        /// </summary>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isDirect = false;
            command = null;

            foreach (CameraModel model in this._cameraModels)
            {
                if (model.ChannelId == chNo && model.GetTarget == 2)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = (ICommand)commandInfo.Command;
                    isDirect = true;
                    break;
                }
            }

            return isDirect;
        }
        /// <summary>
        /// Disposes and clears the timer under the same lock FocusClock takes. Calling it when no
        /// timer exists does nothing, since a null _timer is skipped.
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

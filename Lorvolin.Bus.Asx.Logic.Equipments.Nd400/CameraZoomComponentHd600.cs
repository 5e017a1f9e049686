/*
 * Sends zoom commands for one channel of an Nd400 equipment as CGI posts through ControlCgiSender,
 * taking host, port, credentials, proxy, health-check result and UID from the equipment given to
 * the constructor. Wide and Tele post their CGI at once and then keep reposting it every _interval
 * milliseconds through a one-shot timer that ZoomClock re-arms after each post, so the zoom
 * continues until another call stops it. End, Reset and any new Wide or Tele first call StopTimer,
 * which disposes and nulls the timer under the instance lock so that later ticks stop resending.
 * TimerStart and ZoomClock share the channel argument in _args and the CGI name in _cgiName.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Cameraのズーム処理。
    /// </summary>
    public class CameraZoomComponentHd600 : ICameraZoom, ICommand
    {
        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraZoom";
        
        /// <summary>
        /// CGIパラメータ
        /// </summary>
        private string[] _args;
        
        /// <summary>
        /// NDComponent。
        /// </summary>
        private Nd400Component _equipment;
    
        /// <summary>
        /// Timerオブジェクト
        /// </summary>
        private Timer _timer = new Timer();

        /// <summary>
        /// ズーム時間（ミリ秒指定）
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// 実施するCGI
        /// </summary>
        private string _cgiName = "Zoom_End_Cgi";

        /// <summary>
        /// Cameraモデル。
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// Constructor。
        /// </summary>
        /// <param name="equipment">Equipment。</param>
        public CameraZoomComponentHd600(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.CameraZoomComponent()");
            // The cast throws InvalidCastException for any other IEquipment; every post in this
            // class reads its connection settings through this reference.
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// ズームワイド。
        /// </summary>
        /// <param name="chNo">チャンネル番号。</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.Wide()");
            // Stopping first leaves no earlier repeat loop running while _args and _cgiName are
            // replaced below for the new direction.
            this.StopTimer();
            // The channel number is the only CGI argument, for example 3 becomes "3"; ZoomClock
            // reuses this same array on every repeat.
            this._args = new string[1] { chNo.ToString(CultureInfo.CurrentCulture) };
            this._cgiName = "Zoom_Wide_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// ズームテレ。
        /// </summary>
        /// <param name="chNo">チャンネル番号。</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.Tele()");
            this.StopTimer();
            this._args = new string[1] { chNo.ToString(CultureInfo.CurrentCulture) };
            // Same flow as Wide; only the CGI name sent on each repeat differs.
            this._cgiName = "Zoom_Tele_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// ズーム終わり
        /// </summary>
        /// <param name="chNo">チャンネル番号。</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.End()");
            // Stopping first means no further wide or tele repeats are scheduled once the end
            // command is sent.
            this.StopTimer();
            // A local array is used, so _args and _cgiName keep their last values; they are read
            // again only after Wide or Tele replace them.
            string[] args = new string[1] { chNo.ToString(CultureInfo.CurrentCulture) };
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Zoom_End_Cgi",
                this._equipment.Uid,
                args);
        }

        /// <summary>
        /// ズームリセット。
        /// </summary>
        /// <param name="chNo">チャンネル番号。</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.Reset()");
            this.StopTimer();
            this._args = new string[1] { chNo.ToString(CultureInfo.CurrentCulture) };
            // Reset sends a single post with no repeat loop; _args is overwritten, but nothing
            // reads it until the next Wide or Tele sets it again.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Zoom_Reset_Cgi",
                this._equipment.Uid,
                this._args);
        }

        /// <summary>
        /// ズームタイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.TimerStart() cgi=" + this._cgiName);

            // The first post goes out immediately; with _interval at 1000 the timer then reposts
            // about one second later, and again about one second after each post finishes.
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


            // Each instance has its own timer, so starting a zoom on one instance does not
            // affect the timer of another instance.
            _timer = new Timer();
            _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
            _timer.Interval = this._interval;
            // One-shot firing means a new interval starts only when ZoomClock re-enables the timer
            // after its post, so posts from this timer never overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// ズームクロック
        /// </summary>
        /// <param name="sender">
        /// The event sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // Takes the same instance lock as StopTimer, so a stop cannot fall between a repost
            // and its re-arm.
            lock (this)
            {
                // A tick that runs after StopTimer has nulled the field sends nothing and does not
                // re-arm, which ends the loop.
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.ALL, "CameraZoomComponentHd600.ZoomClock() cgi=" + this._cgiName);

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

                    // Re-arming here, after the post, schedules the next repost one interval
                    // later.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマー停止
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                // The null check lets StopTimer be called again after an earlier stop, as End or
                // Reset may be, without touching a disposed timer.
                if (_timer != null)
                {
                    _timer.Dispose();
                    // Nulling the field is what ZoomClock checks before reposting, so a tick that
                    // arrives after this point stops there.
                    _timer = null;
                }
            }
        }
    }
}

/*
 * Drives zoom on an Hd300 device in the same way as the pan-tilt component. Wide and Tele store
 * the channel and a command name, then TimerStart posts at once and arms a one-shot timer that
 * reposts the command and re-arms itself every _interval ms until StopTimer runs. End stops the
 * repeat and posts Zoom_End_Cgi once. Reset only stops the repeat and sends nothing. _timer is
 * shared between caller threads and the timer callback, and lock(this) guards it.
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
    /// Control the camera lens.
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        #region プライベート宣言
        /// <summary>装置クラスのインスタンス</summary>
        private Hd300Component _equipment;
        /// <summary>送信パラメータ</summary>
        private string[] _args;

        /// <summary>
        /// Per instance, so each zoom component has its own timer; starting a move on one instance
        /// leaves the timer of any other alone.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Milliseconds between repeated zoom posts; with 1000, holding Tele posts at once and then
        /// roughly every second.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Command the repeat timer resends; Wide and Tele overwrite it, End passes its name
        /// directly.
        /// </summary>
        private string _cgiName = "Zoom_End_Cgi";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>    
        /// <param name="equipment">接続参照HD300</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("Hd300",
                    APLog.LogLevel.DEBUG,
                    "CameraZoomComponent.CameraZoomComponent()");

            // Throws InvalidCastException for any IEquipment that is not an Hd300Component; every
            // post reads its connection settings from here.
            _equipment = (Hd300Component)equipment;
        }
        #endregion

        #region ICameraZoom メンバ

        /// <summary>
        /// Camera zoom wide.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Wide()");

            // Ends any repeat still running, for example switching from Tele to Wide, before the
            // command fields change.
            this.StopTimer();

            // Zoom commands carry only the channel number, formatted with the current culture.
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Zoom_Wide_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera zoom tele.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Tele()");

            this.StopTimer();
            
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Zoom_Tele_Cgi";

            this.TimerStart();
        }

        /// <summary>
        /// Camera zoom end.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponent.End()");

            // Same lock as ZoomClock: a tick mid-post completes before this returns, and later
            // ticks see null and stop.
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
                            "Zoom_End_Cgi",
                            this._equipment.Uid,
                            args);
        }

        /// <summary>
        /// Camera zoom reset.
        /// </summary>
        /// <param name="chNo">Channel number</param>
        /// <param name="activeX">Video control</param>
        /// <returns></returns>
        public virtual void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Hd300",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Reset()");
            // Stops the repeat without posting an end command, so the device gets no zoom-end
            // message from this call.
            this.StopTimer();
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
                "CameraZoomComponent.TimerStart() cgi=" + this._cgiName);
            // First post on the caller's thread before the timer exists; repeats begin _interval
            // ms later.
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

            lock (this)
            {
                // A new timer each start, because StopTimer disposed of and cleared the old one.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(ZoomClock);
                _timer.Interval = this._interval;
                // One-shot, re-armed by ZoomClock after each post, so posts never overlap.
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
        private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                // A null field means StopTimer ran, so the tick posts nothing and stops the cycle.
                if (_timer != null)
                {
                    APLog.Print("Hd300",
                        APLog.LogLevel.DEBUG,
                        "CameraZoomComponent.ZoomClock() cgi=" + this._cgiName);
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

                    // Re-arms for the next repeat after this post has returned.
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
                    // Disposing stops further ticks, and setting the field to null makes later
                    // StopTimer calls and ticks no-ops.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

#endregion
    }
}

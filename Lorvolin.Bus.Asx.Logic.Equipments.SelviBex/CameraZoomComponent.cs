/*
 * Drives continuous zoom on a SelviBex camera by repeating a zoom CGI about once a second until it
 * is told to stop. Wide and Tele stop any running repeat, store the CGI name and argument in
 * shared fields, then TimerStart posts once at once and arms a one-shot timer. ZoomClock posts
 * again on each tick and re-arms that timer. End, Reset or a new Wide or Tele call StopTimer,
 * which disposes the timer and nulls it under the same lock, and that null is what ends the
 * repetition.
 */
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// カメラズーム制御クラス.
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        /// <summary>
        /// ズーム用タイマ.
        /// </summary>
        private Timer _timer = new Timer();

        /// <summary>
        /// Cgi名.
        /// </summary>
        private string _cgiName;

        /// <summary>
        /// 引数配列.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Cast once in the constructor; every post reads its connection values from here.
        /// </summary>
        private SelviBexComponent _equipment;

        /// <summary>
        /// タイマー周期（1秒）.
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// カメラズーム制御クラス.
        /// </summary>
        /// <param name="equipment">機器クラス.</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            // A non-SelviBex equipment fails at the cast below, not at the first zoom command.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.CameraZoomComponent()");

            _equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// ズームWideコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            // chNo and activeX are not used by any zoom command.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponent.Wide()");
            // Stopping first ensures that a repeat still running for Tele cannot keep posting once
            // the fields below switch to the Wide values.
            StopTimer();

            // The zoom step is sent as text; Wide uses the negative of Tele's value.
            _args = new string[] { "-3" };
            _cgiName = "Zoom_Wide_Cgi_SelviBex";
            // Posts immediately and then keeps repeating until End, Reset or another direction
            // command is called.
            TimerStart();
        }

        /// <summary>
        /// ズームTeleコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            // Tele follows the same order as Wide: stop, set the fields, then start.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponent.Tele()");
            StopTimer();

            // The fields are shared with ZoomClock, which re-sends whatever they hold on each
            // tick.
            _args = new string[] { "3" };
            _cgiName = "Zoom_Tele_Cgi_SelviBex";
            TimerStart();
        }

        /// <summary>
        /// ズームResetコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public void Reset(int chNo, IVideoActiveX activeX)
        {
            // Reset posts once and starts no timer, so nothing repeats after it.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponent.Reset()");
            StopTimer();

            // The SelviBex reset sends "10" to Zoom_Reset_Cgi_SelviBex, after any repeating zoom has
            // been stopped so it cannot override the reset.
            _args = new string[] { "10" };
            // Overwriting the shared fields is harmless here because the timer was already stopped
            // above.
            _cgiName = "Zoom_Reset_Cgi_SelviBex";
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                _cgiName,
                _args);
        }

        /// <summary>
        /// ズームEndコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            // End sends no CGI; it only stops the repetition, so the camera receives nothing
            // further after the last tick.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponent.End()");
            StopTimer();
        }

        /// <summary>
        /// ズーム用タイマ処理.
        /// </summary>
        private void TimerStart()
        {
            // The first post happens before the timer exists, so a zoom takes effect without
            // waiting one interval.
            APLog.Print(
                "SelviBex",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

            // This post runs outside the lock, so StopTimer from another thread is not blocked by
            // it.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.UserName,
                _equipment.Password,
                _equipment.ProxySetting,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.HealthCheckResult,
                _cgiName,
                _args);
            // Replacing _timer under the lock keeps ZoomClock and StopTimer from seeing a
            // half-built timer.
            lock (this)
            {
                _timer = new Timer();
                // Only the timer created here is wired to ZoomClock.
                _timer.Elapsed += ZoomClock;
                _timer.Interval = _interval;
                // A one-shot timer fires once; ZoomClock re-enables it only after its post
                // returns, so ticks never overlap. The spacing is therefore 1000 ms plus the time
                // each post takes.
                _timer.AutoReset = false;
                // Example: Tele at 0 s posts at once, then at about 1 s and 2 s; End at 2.5 s
                // stops it after three posts.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// ズーム用クロック処理.
        /// </summary>
        /// <param name="sender">センダ情報</param>
        /// <param name="e">イベント情報</param>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // Taking the same lock as StopTimer means a stop issued during this post waits until
            // the post finishes, and the next tick then finds _timer null.
            lock (this)
            {
                // Null means StopTimer has run, so a tick that arrives late sends nothing.
                if (_timer != null)
                {
                    APLog.Print(
                        "SelviBex",
                        APLog.LogLevel.DEBUG,
                        "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);

                    // Re-sends the direction and argument stored by the last Wide or Tele.
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName,
                        _equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
                        _equipment.ProxySetting,
                        _equipment.ProxyName,
                        _equipment.ProxyPort,
                        _equipment.HealthCheckResult,
                        _cgiName,
                        _args);
                    // Re-arms the one-shot timer for the next tick.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ズーム用タイマ停止処理.
        /// </summary>
        private void StopTimer()
        {
            // Called before every command, including the first, when it disposes the never-started
            // timer created by the field initializer.
            lock (this)
            {
                // The check makes repeated calls harmless, for example End after Reset.
                if (_timer != null)
                {
                    _timer.Dispose();
                    // Nulling is the signal ZoomClock checks to stop re-sending and re-arming.
                    _timer = null;
                }
            }
        }
    }
}

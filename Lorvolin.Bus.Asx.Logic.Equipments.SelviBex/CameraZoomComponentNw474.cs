/*
 * Drives continuous zoom for the Nw474 model on SelviBex equipment by repeating a zoom CGI about
 * once a second until stopped. Wide and Tele use the same SelviBex CGI names and arguments as the
 * general zoom component. They stop any running repeat, store the CGI name and argument in shared
 * fields, then post once and arm a one-shot timer that ZoomClock re-arms after each re-post. End,
 * Reset and new direction commands go through StopTimer, which disposes and nulls the timer under
 * a lock. Reset differs by posting a single request to the model's own reset CGI.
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
    public class CameraZoomComponentNw474 : ICameraZoom, ICommand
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
        /// Cast from IEquipment in the constructor; a non-SelviBex equipment fails there rather than
        /// at send time.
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
        public CameraZoomComponentNw474(IEquipment equipment)
        {
            // The cast below throws for any equipment that is not a SelviBexComponent.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG,
                "CameraZoomComponentNw474.CameraZoomComponentNw474()");

            _equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// ズームWideコマンド処理.
        /// </summary>
        /// <param name="chNo">接続先チャンネル番号.</param>
        /// <param name="activeX">アクティブX情報.</param>
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            // chNo and activeX take no part in building the request.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponentNw474.Wide()");
            // Any repeat from an earlier Tele is cancelled before the shared fields change, so the
            // old direction cannot be posted again.
            StopTimer();

            // The step is sent as text, with the sign giving the direction: negative here,
            // positive in Tele.
            _args = new string[] { "-3" };
            _cgiName = "Zoom_Wide_Cgi_SelviBex";
            // Sends the first request now and hands repetition to the timer.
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
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponentNw474.Tele()");
            StopTimer();

            // ZoomClock re-sends these field values on every tick until they are replaced or the
            // timer is stopped.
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
            // Reset sends exactly one request and starts no timer.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponentNw474.Reset()");
            // Stopping first means no pending tick can post a zoom step after the reset.
            StopTimer();

            _args = new string[] { "off" };
            // This model uses its own reset CGI with "off", while CameraZoomComponent sends "10"
            // to the SelviBex reset CGI.
            _cgiName = "Zoom_Reset_Cgi_Nw474";
            // Posted directly rather than through TimerStart, so no timer is armed afterwards.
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
            // No CGI is sent on End; stopping the timer is what halts the zoom repeat.
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "CameraZoomComponentNw474.End()");
            StopTimer();
        }

        /// <summary>
        /// ズーム用タイマ処理.
        /// </summary>
        private void TimerStart()
        {
            // The first post comes before the timer is armed, so the camera reacts without a
            // one-second delay.
            APLog.Print(
                "SelviBex",
                APLog.LogLevel.DEBUG,
                "CameraZoomComponentNw474.TimerStart() cgi=" + _cgiName);

            // Sent outside the lock; only the timer replacement below is guarded.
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
            // Guarded so that ZoomClock and StopTimer never see the timer while it is being
            // replaced.
            lock (this)
            {
                _timer = new Timer();
                // Only the timer created here raises ZoomClock.
                _timer.Elapsed += ZoomClock;
                _timer.Interval = _interval;
                // AutoReset false makes each tick fire once; re-arming happens only after the post
                // in ZoomClock has returned, so ticks are spaced by 1000 ms plus the request time.
                _timer.AutoReset = false;
                // Example: Wide at 0 s posts at once, then at about 1 s; End at 1.5 s leaves two
                // posts in total.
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
            // Holding the lock during the post makes a concurrent StopTimer wait until this
            // request has completed.
            lock (this)
            {
                // Once StopTimer has nulled the field, a late tick does nothing and the repetition
                // ends.
                if (_timer != null)
                {
                    APLog.Print(
                        "SelviBex",
                        APLog.LogLevel.DEBUG,
                        "CameraZoomComponentNw474.ZoomClock() cgi=" + _cgiName);

                    // Sends again the CGI and argument stored by the last Wide or Tele.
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
                    // Re-arms the one-shot timer for the next one-second tick.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// ズーム用タイマ停止処理.
        /// </summary>
        private void StopTimer()
        {
            // The first call also disposes the unstarted timer created by the field initializer.
            lock (this)
            {
                // The null check lets End follow Reset, or a stop with nothing running, without
                // error.
                if (_timer != null)
                {
                    _timer.Dispose();
                    // ZoomClock reads this null as the signal to stop posting.
                    _timer = null;
                }
            }
        }
    }
}

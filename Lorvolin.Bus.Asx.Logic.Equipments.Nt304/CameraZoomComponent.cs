/*
 * Drives zoom on an Nt304 camera channel by posting zoom CGIs, repeating Wide and Tele until they
 * are stopped. Wide and Tele stop any running repeat and store the CGI name and arguments in
 * fields. TimerStart then posts once and arms a one-shot timer whose handler, ZoomClock, posts the
 * same fields again and re-arms it. End, Reset or the next Wide or Tele ends the repeat through
 * StopTimer, and Reset also posts a single CGI without a timer. The handler runs on a timer
 * thread, so _timer is replaced or disposed only under a lock on this instance.
 */
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    ///<summary>
    ///カメラズームクラスです。
    ///</summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        //--------------------------------------------------------------------------------
        // 詳細:クラス変数
        //--------------------------------------------------------------------------------
        System.Timers.Timer _timer = new System.Timers.Timer();

        /// <summary>
        /// _cgiName and _args hold the last command and ZoomClock rereads them on every tick, which
        /// is why each command stops the timer before overwriting them.
        /// </summary>
        private string _cgiName;
        private string[] _args;
        private Nt304Component _equipment;
        /// <summary>
        /// Delay in milliseconds between the end of one post and the next tick. Because AutoReset
        /// is off, the real period is this 1000 ms plus the time each post takes.
        /// </summary>
        private int _interval = 1000;

        //--------------------------------------------------------------------------------
        // 詳細:コンストラクタ
        //--------------------------------------------------------------------------------
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.CameraZoomComponent()");
            _equipment = (Nt304Component)equipment;
        }

        //--------------------------------------------------------------------------------
        // 詳細:ワイド
        //--------------------------------------------------------------------------------
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Wide()");

            // Stopping first means a Tele issued while Wide is repeating replaces it instead of
            // running two timers at once.
            StopTimer();

            _args    = new string[2];
            // Wide and Tele use the same argument layout and differ only in the sign of this first
            // value and in the CGI name.
            _args[0] = "-3";
            _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            _cgiName = "Zoom_Wide_Cgi_Nt304";

            TimerStart();
        }

        //--------------------------------------------------------------------------------
        // 詳細:テレ
        //--------------------------------------------------------------------------------
        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Tele()");

            StopTimer();

            _args    = new string[2];
            _args[0] = "3";
            _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            _cgiName = "Zoom_Tele_Cgi_Nt304";

            TimerStart();
        }
 
        //--------------------------------------------------------------------------------
        // 詳細:リセット
        //--------------------------------------------------------------------------------
        public void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.Reset()");

            // Reset ends any repeat and then sends its CGI exactly once, since it never calls
            // TimerStart.
            StopTimer();

            _args    = new string[2];
            _args[0] = "0";
            _args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            _cgiName = "Zoom_Reset_Cgi_Nt304";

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

        //--------------------------------------------------------------------------------
        // 詳細:終了
        //--------------------------------------------------------------------------------
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.End()");

            StopTimer();
        }

        //--------------------------------------------------------------------------------
        // 詳細:タイマー処理
        //--------------------------------------------------------------------------------
        private void TimerStart()
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

            // The first post goes out at once, so a zoom command takes effect without waiting for
            // the interval.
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

            // The timer field belongs to this instance, like the lock.
            lock (this)
            {
                // ﾀｲﾏｰ処理を開始
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // With AutoReset off the timer fires once, and ZoomClock re-enables it only after
                // its own post returns. Posts from this timer therefore never overlap, even when
                // one takes longer than the interval.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        //-------------------------------
        // 指定時間の送信
        private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG,
                "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);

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

            lock (this)
            {
                // ﾀｲﾏｰ再設定開始
                if (_timer != null)
                {
                    _timer.Enabled = true;
                }
            }
        }

        //---------------------------------
        // ﾀｲﾏｰ処理を停止
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                  	// タイマーを破棄
                    _timer.Dispose();
                    // ZoomClock checks for this null to stop re-arming, and it lets StopTimer be
                    // called repeatedly without disposing the timer twice.
                    _timer = null;
                }
            }
        }
    }
}

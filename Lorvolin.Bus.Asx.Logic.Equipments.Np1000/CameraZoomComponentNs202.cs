/*
 * Sends zoom-in, zoom-out and zoom-reset commands to the camera over control CGIs, using the
 * equipment's connection and proxy settings. Wide and Tele choose the CGI name and argument, post
 * once, and start a one-shot timer; the timer reposts the same command every _interval
 * milliseconds, re-arming itself each time. Each public method first calls StopTimer, which
 * disposes and nulls the shared _timer under the instance lock, so a new command replaces any
 * running one. Reset posts once and leaves no timer running, and End only stops the timer.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// ズームアクション(NS202)クラス
    /// </summary>
    public class CameraZoomComponentNs202 : ICameraZoom
    {
        /// <summary>
        /// CGI種別
        /// </summary>
        private string _cgiName = null;
        /// <summary>
        /// CGI引数配列
        /// </summary>
        private string[] _args = null;
         /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment = null;
       /// <summary>
        /// タイマーインターバル
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// タイマー
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();


		/// <summary>
		/// コンストラクタ
		/// </summary>
        public CameraZoomComponentNs202(IEquipment equipment)
		{
			APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.CameraZoomComponentNs202()");
            // The cast throws InvalidCastException unless the IEquipment is an Np1000Component.
            _equipment = (Np1000Component)(object)equipment;
		}

        /// <summary>
        /// WIDEメソッド。
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
		public virtual void Wide(int chNo, IVideoActiveX activeX)
		{
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Wide()");
            // カメラズームタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            // Wide sends "down" to the wide CGI, and Tele sends "up" to the tele CGI; ZoomClock
            // repeats whichever pair was set last.
            _args[0] = "down";
            _cgiName = "Zoom_Wide_Cgi_Np1000";

            TimerStart();
		}

        /// <summary>
        /// TELEメソッド。
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
		public virtual void Tele(int chNo, IVideoActiveX activeX)
		{
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Tele()");
            // カメラズームタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            _args[0] = "up";
            _cgiName = "Zoom_Tele_Cgi_Np1000";

            TimerStart();
		}	


        /// <summary>
        /// RESETメソッド。
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
		public void Reset(int chNo, IVideoActiveX activeX)
		{
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Reset()");

            // カメラズームタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            // Reset sends once and starts no timer. Proxy settings and health status are read from
            // the equipment.
            _args[0] = "10";
            // The single argument "10" goes to the NS202 reset CGI; _cgiName keeps this value
            // until Wide or Tele sets another.
            _cgiName = "Zoom_Reset_Cgi_Ns202";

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
        /// STOPメソッド。
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
		public virtual void End(int chNo, IVideoActiveX activeX)
		{
            // Because StopTimer nulls _timer, a tick already waiting on the lock sees null and
            // does not post again.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.End()");

            // カメラズームタイマー停止
            StopTimer();

            // 強制停止が処理できるのでここでは何もしない
		}

        /// <summary>
        /// カメラズーム処理を開始します。
        /// </summary>
		private void TimerStart()
		{
            // The first post happens before the timer exists, so the command goes out at once
            // rather than after _interval milliseconds.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.TimerStart() cgi=" + _cgiName);

            // ズーム処理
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

	        // カメラズームタイマ開始
            lock (this)
			{
				// Creating the timer under the lock keeps ZoomClock and StopTimer from seeing a
				// half-set-up timer.
				_timer = new System.Timers.Timer();
				_timer.Elapsed +=new System.Timers.ElapsedEventHandler(ZoomClock);
				_timer.Interval = _interval;
				_timer.AutoReset =false;
				_timer.Enabled = true;
			}
		}

        /// <summary>
        /// カメラズームタイマーで呼ばれる処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
		{
            lock (this)
            {
                // A null check under the lock is how a tick learns that End or a new command has
                // stopped the repeat.
                if (_timer != null)
                {
                    APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.ZoomClock() cgi=" + _cgiName);

                    // ズーム処理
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

                    // One-shot timer re-armed after each post, so repeats never overlap.
                    _timer.Enabled =true;
                }
			}
		}

        /// <summary>
        /// カメラズーム処理を停止します。
        /// </summary>
		private void StopTimer()
		{
			// Disposing also drops the Elapsed handler's hold on this timer; the null marks "not
			// running" for ZoomClock.
			lock (this)
			{
				if(_timer != null)
				{
					_timer.Dispose();
					_timer = null;
				}
			}
		}
	}
}

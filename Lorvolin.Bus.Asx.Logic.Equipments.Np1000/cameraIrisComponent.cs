/*
 * Opens, closes and resets the camera iris through control CGIs, using the equipment's connection,
 * credential and proxy settings. Open and Close set the CGI name and an "up" or "down" argument,
 * then post once and start a one-shot timer. The timer's IrisClock handler posts the same command
 * again and re-arms, repeating every _interval milliseconds until StopTimer disposes and nulls the
 * shared _timer under the instance lock. Every public entry point calls StopTimer first, so a new
 * command cancels the previous repeat. Reset posts once without a timer, and End only stops it.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// 絞りアクションクラス
	/// </summary>
	public class CameraIrisComponent : ICameraIris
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
        public CameraIrisComponent(IEquipment equipment)
		{
			APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.CameraIrisComponent()");
			// The cast throws InvalidCastException unless the equipment is an Np1000Component.
			_equipment = (Np1000Component)(object)equipment ;
		}		
		
        /// <summary>
        /// OPENメソッド
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
        public virtual void Open(int chNo, IVideoActiveX activeX)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.Open()");

            // カメラ絞りタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            // Open maps to "up" and Close to "down"; IrisClock resends whichever pair was set
            // last.
            _args[0] = "up";
            _cgiName = "Iris_Open_Cgi_Np1000";

            TimerStart();
        }

        /// <summary>
        /// OPENメソッド(インターバル指定あり)
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="timeInterval">タイマーインターバル</param>
        /// <param name="activeX">アクティブ動画情報</param>
        public virtual void Open(int chNo, int timeInterval, IVideoActiveX activeX)
		{
			// The interval is kept in the field, so later Open or Close calls without an interval
			// also use it. For example, Open(ch, 500, x) followed by Close(ch, x) repeats every
			// 500 ms instead of 1000.
			this._interval = timeInterval;
			this.Open(chNo,activeX);
		}

        /// <summary>
        /// CLOSEメソッド
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
        public virtual void Close(int chNo, IVideoActiveX activeX)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.Close()");

            // カメラ絞りタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            // A timer started by Close replaces any running Open timer, because StopTimer runs
            // first.
            _args[0] = "down";
            _cgiName = "Iris_Close_Cgi_Np1000";

            TimerStart();
        }

		/// <summary>
		/// CLOSEメソッド(インターバル指定あり)
		/// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="timeInterval">タイマーインターバル</param>
        /// <param name="activeX">アクティブ動画情報</param>
        public virtual void Close(int chNo, int timeInterval, IVideoActiveX activeX)
		{
			this._interval = timeInterval;
			this.Close(chNo,activeX);
		}

        /// <summary>
        /// RESETメソッド
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
		/// <param name="activeX">アクティブ動画情報</param>
        public virtual void Reset(int chNo, IVideoActiveX activeX)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.Reset()");

            // カメラ絞りタイマー停止
            StopTimer();

            // CGI設定
            _args = new string[1];
            // The CGI name is passed as a literal, so _cgiName and _args stay as they were for any
            // later repeat; this call replaces _args with "1".
            _args[0] = "1";

            // CGI送信
            ControlCgiSender.PostEquipmentCgi(
						_equipment.HostName,
						_equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
						_equipment.ProxySetting,
						_equipment.ProxyName,
						_equipment.ProxyPort,
						_equipment.HealthCheckResult,
						"Iris_Reset_Cgi_Np1000",
						_args);
		}		
		
        /// <summary>
        /// STOPメソッド
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画情報</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.End()");

            // カメラ絞りタイマー停止
            StopTimer();

            // ここでは何もしない。
        }

		/// <summary>
		/// カメラ絞り処理を開始します。
		/// </summary>
		private void TimerStart()
		{
            // The first post goes out at once, and the timer only handles the repeats after it.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.TimerStart()");

            // 絞り処理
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

            // 絞りタイマ開始
			lock (this)
			{
				// A fresh Timer each time, because StopTimer disposes the old one and sets the
				// field to null.
				_timer = new System.Timers.Timer();
				_timer.Elapsed +=new System.Timers.ElapsedEventHandler(IrisClock);
				_timer.Interval = _interval;
				_timer.AutoReset =false;
				_timer.Enabled = true;
			}
		}

        /// <summary>
        /// カメラ絞りタイマーで呼ばれる処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
			{
				// A null timer means the repeat was cancelled, so a late tick posts nothing.
				if (_timer != null)
				{
                    APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);

					// 絞り処理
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

					// AutoReset is false, so this re-arm is what keeps the repeat going, one post
					// per interval.
					_timer.Enabled =true;
				}
			}
		}

		/// <summary>
		/// カメラ絞り処理を停止します。
		/// </summary>
		private void StopTimer()
		{
			lock (this)
			{
				// The null left here is what IrisClock checks to stop repeating.
				if(_timer != null)
				{
					_timer.Dispose();
					_timer = null;
				}
			}
		}
	}
}

/*
 * Drives camera iris open, close, reset and end for one recorder channel purely through CGI posts,
 * with no per-camera routing. Open and Close stop any running repeat, store the channel and CGI
 * name in fields, post once, and start a one-shot timer whose handler reposts and re-arms it until
 * StopTimer runs. Reset and End stop the repeat and post a single reset or end CGI. Timer,
 * arguments and lock belong to each instance, so separate instances repeat independently of one
 * another.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// CameraIris関連クエリを実現するクラス
	/// </summary>
	public class CameraIrisComponentHd600 : ICameraIris
	{
        /// <summary>
        /// One timer per instance; this class has no direct-camera check and always drives the
        /// recorder.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>保持ND400</summary>
        private Nd400Component _equipment = null;
        
        /// <summary>設定コマンド名</summary>
        private const string COMMAND_NAME = "CameraIris";
        /// <summary>CGI引数</summary>
        private string[] _args;
        /// <summary>タイマークリック数</summary>
        private int _interval = 1000;
        /// <summary>CGI名</summary>
        private string _cgiName = "Iris_End_Cgi";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">接続先ND400</param>
		public CameraIrisComponentHd600( IEquipment equipment )
		{
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.CameraIrisComponent()");

			// The cast throws InvalidCastException for any other equipment type; unlike
			// CameraIrisComponent, no camera list is loaded, so every call goes to the recorder.
			_equipment = (Nd400Component)equipment;
		}

		/// <summary>
		/// [絞り開く]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Open( int chNo, IVideoActiveX activeX )
        {
            // StopTimer must run before TimerStart, because TimerStart overwrites _timer without
            // disposing whatever timer it held.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.Open()");

            // タイマー削除
            StopTimer();

            //引数設定
            _args = new string[1];
            // Kept in a field rather than a local so that every IrisClock tick reposts the same
            // channel.
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);  // チャンネル

            //CGIセット
            _cgiName = "Iris_Open_Cgi";
            
            //タイマースタート
            TimerStart();
		}

		/// <summary>
		/// [絞り開く]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
        /// <param name="timeInterval">タイマークリック数</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Open( int chNo, int timeInterval, IVideoActiveX activeX )
        {
            // Stored before calling Open so TimerStart reads it; it stays on the instance, so
            // later two-argument calls reuse it instead of the 1000 ms default.
            _interval = timeInterval;
            Open(chNo, activeX);
		}

		/// <summary>
		/// [絞り閉める]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Close( int chNo, IVideoActiveX activeX )
        {
            // Same sequence as Open with the close CGI; the stop-then-start order matters for the
            // same reason.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.Close()");

            // タイマー削除
            StopTimer();

            //引数設定
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);  // チャンネル
            
            //CGIセット
            _cgiName = "Iris_Close_Cgi";

            //タイマースタート
            TimerStart();
		}

		/// <summary>
		/// [絞り閉める]機能実行メソッド
		/// </summary>
        /// <param name="chNo">チャンネル番号ID(1～16)</param>
        /// <param name="timeInterval">タイマークリック数</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Close( int chNo, int timeInterval, IVideoActiveX activeX )
        {
            // Same as the Open overload: the interval outlives this call.
            _interval = timeInterval;
            Close(chNo, activeX);
		}


		/// <summary>
		/// [絞り調整リセット信号送信]機能実行メソッド
		/// </summary>
        /// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Reset( int chNo, IVideoActiveX activeX )
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.Reset()");

            // タイマー削除
            StopTimer();

            //引数設定
            string[] param = new string[1];
            param[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);  // チャンネル

            // One post with a local argument array; _args and _cgiName are left as they were, and
            // no timer is started.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
                                                  _equipment.HttpPort, 
                                                  _equipment.UserName, 
                                                  _equipment.Password,
                                                  _equipment.ProxySetting,
                                                  _equipment.ProxyName,
                                                  _equipment.ProxyPort,
                                                  _equipment.HealthCheckResult, 
                                                  "Iris_Reset_Cgi",
                                                  _equipment.Uid, 
                                                  param);
		}


		/// <summary>
		/// [絞り調整停止]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void End( int chNo, IVideoActiveX activeX )
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.End()");

            // タイマー削除
            StopTimer();

            //引数設定
            string[] param = new string[1];
            param[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);  // チャンネル

            // Unlike CameraIrisComponent.End, this End also posts Iris_End_Cgi once after stopping
            // the repeat, so the recorder gets an explicit end after the last tick.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
                                                  _equipment.HttpPort, 
                                                  _equipment.UserName, 
                                                  _equipment.Password,
                                                  _equipment.ProxySetting,
                                                  _equipment.ProxyName,
                                                  _equipment.ProxyPort,
                                                  _equipment.HealthCheckResult, 
                                                  "Iris_End_Cgi", 
                                                  _equipment.Uid,
                                                  param);
		}

        /// <summary>
        /// タイマースタート
        /// </summary>
        private void TimerStart()
        {
            // The first post goes out immediately, so the command takes effect without waiting a
            // tick. With _interval 1000 posts go out at about 0 ms and then roughly 1000 ms after
            // each earlier post completes, since AutoReset is false and IrisClock re-enables the
            // timer only after posting. No lock is taken here, unlike StopTimer and IrisClock.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.TimerStart()");

            //初回CGI発行
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
                                                _equipment.HttpPort, 
                                                _equipment.UserName, 
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult, 
                                                _cgiName, 
                                                _equipment.Uid,
                                                _args);

            // タイマーセット
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(IrisClock);
            // The Interval setter throws ArgumentException for zero or a negative value, after the
            // first post above has already gone out.
            _timer.Interval = _interval;    // _interval(ms)毎に繰り返す
            _timer.AutoReset = false;      // AutoReset:false=単発で実行、AutoReset:true=繰り返し実行
            _timer.Enabled = true;          // timer.Enabled：true=タイマーを開始 ⇒ Elapsedが発生
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrisClock(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Locking on the instance pairs with StopTimer; the only guard is a non-null _timer,
            // so the repeat ends once StopTimer has cleared the field.
            lock(this)
            {
                // タイマー起動中
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponentHd600.IrisClock() cgi=" + _cgiName);

                    //CGI発行
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, 
                                                        _equipment.HttpPort, 
                                                        _equipment.UserName, 
                                                        _equipment.Password,
                                                        _equipment.ProxySetting,
                                                        _equipment.ProxyName,
                                                        _equipment.ProxyPort,
                                                        _equipment.HealthCheckResult, 
                                                        _cgiName, 
                                                        _equipment.Uid,
                                                        _args);

                    // タイマー再スタート
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマーストップ
        /// </summary>
        private void StopTimer()
        {
            // The first call disposes the unstarted timer created by the field initializer; a call
            // while the field is null does nothing.
            lock (this)
            {
                // タイマー起動中
                if (_timer != null)
                {
                    // TIMER終了
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

	}
}

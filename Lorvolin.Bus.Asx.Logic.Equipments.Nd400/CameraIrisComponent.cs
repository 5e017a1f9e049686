/*
 * Sends camera iris commands for one recorder channel, either by handing them to a camera's own
 * command object or by posting CGI requests to the recorder. The camera list loaded in the
 * constructor decides the route: a camera on the requested channel with GetTarget equal to 2 gets
 * the call forwarded, and any other channel gets CGI. Open and Close store the channel and a CGI
 * name in fields, post once, then let a one-shot timer repost the same CGI on each tick until
 * Reset, End, or another Open or Close stops it. The timer and its lock are static, so all
 * instances share a single repeat.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// CameraIris関連クエリを実現するクラス
	/// </summary>
	public class CameraIrisComponent :
					ICameraIris
	{
        /// <summary>設定コマンド名</summary>
        private const string COMMAND_NAME = "CameraIris";
        /// <summary>
        /// Static, so at most one repeating iris command runs across all instances; StopTimer
        /// called on any instance disposes a repeat started by any other. The timer created here is
        /// never enabled and is simply disposed by the first StopTimer.
        /// </summary>
        private static System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>Lock shared by all instances for the static timer.</summary>
        private static readonly object _timerLock = new object();
        /// <summary>
        /// Channel argument posted by TimerStart and by every tick of IrisClock; Open and Close
        /// replace it before starting the timer, so this instance's ticks always send the channel
        /// of its latest Open or Close.
        /// </summary>
        private string[] _args;
		/// <summary>保持ND400</summary>
		private Nd400Component _equipment = null;
        /// <summary>カメラのリスト</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        /// <summary>タイマークリック数</summary>
        private int _interval = 1000;
        /// <summary>CGI名</summary>
        private string _cgiName = "Iris_End_Cgi";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">接続先ND400</param>
		public CameraIrisComponent( IEquipment equipment )
		{
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.CameraIrisComponent()");

			// The cast throws InvalidCastException for any equipment that is not an
			// Nd400Component; every CGI post later reads host, port, credentials and proxy
			// settings from this object.
			_equipment = (Nd400Component)equipment;

            // カメラのリストを取得
            Camera camera = new Camera();
            // The list is fetched only here, so CheckDirectCamera routes using whatever it held at
            // construction for the life of the instance.
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
		}

		/// <summary>
		/// [絞り開く]機能実行メソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号ID(1～16)</param>
		/// <param name="activeX">VideoActiveXオブジェクト</param>
		public virtual void Open( int chNo, IVideoActiveX activeX )
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.Open()");

            ICommand command;
            // A matching direct camera returns here even when no command was found; with a null
            // command nothing is sent and a repeat already running is left untouched, because
            // StopTimer below is never reached.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraIris component = (ICameraIris)command;
                    component.Open(chNo, activeX);
                }
                return;
            }

            // タイマー削除
            StopTimer();

            //引数設定
            _args = new string[1];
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
            // Stored before delegating so TimerStart reads it. It persists, so a later
            // two-argument Open or Close reuses it instead of the 1000 ms default, and a direct
            // camera never receives it because the forwarded call carries no interval.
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.Close()");

            ICommand command;
            // Same routing and timer handling as Open; only the forwarded method and the CGI name
            // differ.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraIris component = (ICameraIris)command;
                    component.Close(chNo, activeX);
                }
                return;
            }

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
            // Same as the Open overload: the interval stays on this object for later calls and is
            // not passed to a direct camera.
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.Reset()");

            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraIris component = (ICameraIris)command;
                    component.Reset(chNo, activeX);
                }
                return;
            }

            // タイマー削除
            StopTimer();

            //引数設定
            string[] param = new string[1];
            param[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);  // チャンネル

            // Reset is a single post with no timer; stopping the timer first ensures no open or
            // close tick follows the reset. Its parameter array is local, so _args and _cgiName
            // keep their last values.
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.End()");

            ICommand command;
            // For a channel without a direct camera, End sends no CGI of its own; stopping the
            // timer is its whole effect, so the last tick already posted is the last iris command
            // the recorder gets.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraIris component = (ICameraIris)command;
                    component.End(chNo, activeX);
                }
                return;
            }

            // タイマー削除
            StopTimer();
		}

        /// <summary>
        /// タイマースタート
        /// </summary>
        private void TimerStart()
        {
            // The first CGI goes out at once and outside the lock, so an Open or Close acts
            // without waiting a tick. With _interval 1000 the posts go out at about 0 ms, then
            // about 1000 ms after each previous post finishes, because AutoReset is false and
            // IrisClock re-enables the timer only after posting.
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.TimerStart()");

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

            // The lock keeps StopTimer, from this or another instance on another thread, from
            // disposing the field between its assignment and its enabling.
            lock (_timerLock)
            {
            // タイマーセット
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(IrisClock);
            // The Interval setter throws ArgumentException for zero or a negative value, which
            // happens after the first CGI above has already been posted.
            _timer.Interval = _interval;    // _interval(ms)毎に繰り返す
            _timer.AutoReset = false;      // AutoReset:false=単発で実行、AutoReset:true=繰り返し実行
            _timer.Enabled = true;          // timer.Enabled：true=タイマーを開始 ⇒ Elapsedが発生
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IrisClock(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // The lock is shared by all instances because _timer is static; a tick from a timer
            // that is no longer the current one sends nothing.
            lock(_timerLock)
            {
                // タイマー起動中
                if (_timer != null && Object.ReferenceEquals(sender, _timer))
                {
                    // The post runs while holding the shared lock, so StopTimer on any instance
                    // waits until it finishes; the gap between posts is therefore the interval
                    // plus the time each post takes.
                    APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);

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

        /// <summary>ダイレクトのカメラかどうか確認し、カメラ制御コマンドを返す！</summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラ制御コマンド(out)</param>
        /// <returns>ダイレクトのカメラの場合true</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool ret = false;
            command = null;
            // The first camera on the channel with GetTarget equal to 2 wins; an empty list or no
            // match returns false with command null, sending the caller down the CGI path.
            foreach (CameraModel camera in _cameraModels)
            {
                if (camera.ChannelId == chNo && 
                    camera.GetTarget == 2)
                {
                    // Looked up on every call under the command name CameraIris; the Command it
                    // yields may be null, which the callers treat as nothing to do.
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// タイマーストップ
        /// </summary>
        private void StopTimer()
        {
            lock (_timerLock)
            {
                // タイマー起動中
                if (_timer != null)
                {
                    // TIMER終了
                    _timer.Dispose();
                    // Leaves the field null until the next TimerStart, so a second StopTimer in a
                    // row does nothing.
                    _timer = null;
                }
            }
        }

	}
}

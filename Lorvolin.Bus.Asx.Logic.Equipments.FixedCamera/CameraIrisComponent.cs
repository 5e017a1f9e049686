/*
 * Drives a fixed camera's iris while a button is held. Open or Close sends one CGI request at
 * once, then repeats it on a timer until End, Reset or the opposite direction stops it. The chosen
 * command lives in _cgiName and _args, which the timer callback reads on each tick, so every
 * public entry calls StopTimer before changing them. Creating the timer, handling its ticks and
 * stopping it all lock on this instance. A null _timer signals that no repeat should happen.
 */
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	///カメラアイリス機能処理クラス
	/// </summary>
	public class CameraIrisComponent : ICameraIris, ICommand
	{
		private string						_cgiName;		//コマンド名
		private string[] 					_args;			//コマンド引数
		private FixedCameraComponent		_equipment;		//機器管理情報クラスへの参照
		/// <summary>
		/// Per instance, so each camera's iris has its own timer; stopping one camera's iris leaves
		/// the repeat of another running.
		/// </summary>
		private System.Timers.Timer	_timer = new Timer(); //タイマ
		/// <summary>
		/// Delay in milliseconds between repeated sends. The three-argument Open and Close
		/// overwrite it, and the new value stays in force for later two-argument calls too.
		/// </summary>
		private int							_interval = 1000; //何msec間隔でVPTZを実行するか

		/// <summary>
		///コンストラクタ
		/// </summary>
		public CameraIrisComponent(IEquipment equipment)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.CameraIrisComponent()" );

			//機器管理情報クラスへの参照取得
			_equipment = (FixedCameraComponent)equipment;
		}

		/// <summary>
		///カメラアイリスオープン
		/// </summary>
		public virtual void Open( int chNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.Open() ip=" + _equipment.HostName );

			StopTimer();

			//アイリスオープン
			_args = new string[]{ "up" };
			_cgiName = "Iris_Open_Cgi_FixedCamera";

			TimerStart();
		}

		/// <summary>
		///カメラアイリスオープン
		/// </summary>
		public virtual void Open( int chNo, int timeInterval, IVideoActiveX activeX )
		{
			// For example, Open(ch, 500, ax) followed by Open(ch, ax) both repeat every 500 ms,
			// because the interval is kept in the field rather than passed along.
			_interval = timeInterval;
			this.Open(chNo, activeX);
		}

		/// <summary>
		///カメラアイリスクローズ
		/// </summary>
		public virtual void Close( int chNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.Close() ip=" + _equipment.HostName );

			StopTimer();

			//アイリスクローズ
			_args = new string[]{ "down" };
			_cgiName = "Iris_Close_Cgi_FixedCamera";

			TimerStart();
		}

		/// <summary>
		///カメラアイリスクローズ
		/// </summary>
		public virtual void Close( int chNo, int timeInterval, IVideoActiveX activeX )
		{
			_interval = timeInterval;
			this.Close(chNo, activeX);
		}

		/// <summary>
		///カメラアイリスリセット
		/// </summary>
		public virtual void Reset( int chNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.Reset() ip=" + _equipment.HostName );

			StopTimer();

			// Reset is a one-shot request. The timer stays stopped, and _cgiName is left as the
			// last Open or Close set it.
			_args = new string[]{ "1" };
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
											  _equipment.HttpPort,
											  _equipment.UserName,
											  _equipment.Password,
											  _equipment.ProxySetting,
											  _equipment.ProxyName,
											  _equipment.ProxyPort,
											  _equipment.HealthCheckResult,
											  "Iris_Reset_Cgi_FixedCamera",
											  _args);
		}

		/// <summary>
		///カメラアイリスボタンから指を離す
		/// </summary>
		public virtual void End( int chNo, IVideoActiveX activeX )
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.End() ip=" + _equipment.HostName );

			StopTimer();
		}

		/// <summary>
		///VPTZ開始
		/// </summary>
		private void TimerStart()
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.TimerStart() cgi=" + _cgiName );

			// 最初の1コマンド目を送信
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
											  _equipment.HttpPort,
											  _equipment.UserName,
											  _equipment.Password,
											  _equipment.ProxySetting,
											  _equipment.ProxyName,
											  _equipment.ProxyPort,
											  _equipment.HealthCheckResult,
											  _cgiName,
											  _args);

			// Each start builds a fresh timer rather than re-enabling the old one, since StopTimer
			// disposes the old timer and nulls the field.
			lock (this)
			{
				// 自動でvptzを実行するようにタイマを開始。
				_timer = new Timer();
				_timer.Elapsed += new ElapsedEventHandler(IrisClock);
				_timer.Interval = _interval;
				// With AutoReset off, the timer fires once. IrisClock re-enables it only after its
				// request returns, so a slow camera spaces the sends apart instead of stacking
				// them.
				_timer.AutoReset = false;
				_timer.Enabled = true;
			}
		}

		private void IrisClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				// A tick can arrive after StopTimer has run. Checking for null under the same lock
				// makes that late tick send nothing.
				if (_timer != null)
				{
					APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraIrisComponent.IrisClock() cgi=" + _cgiName );

					ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
													  _equipment.HttpPort,
													  _equipment.UserName,
													  _equipment.Password,
													  _equipment.ProxySetting,
													  _equipment.ProxyName,
													  _equipment.ProxyPort,
													  _equipment.HealthCheckResult,
													  _cgiName,
													  _args);
					_timer.Enabled = true;
				}
			}
		}
		
		/// <summary>
		///VPTZ停止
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

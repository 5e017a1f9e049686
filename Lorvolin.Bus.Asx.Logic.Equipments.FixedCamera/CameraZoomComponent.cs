/*
 * Zooms a fixed camera wide or tele while a button is held. It sends a CGI request at once and
 * re-sends it every _interval milliseconds until End, Reset or the other direction stops it.
 * _cgiName and _args hold the current command and are read by ZoomClock on each tick, so every
 * entry point stops the timer before replacing them. All timer access locks on this instance, and
 * a null _timer means no repeat is wanted.
 */
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	///カメラズーム機能処理クラス
	/// </summary>
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		private string					_cgiName;			//コマンド名
		private string[]				_args;				//コマンド引数
		private FixedCameraComponent	_equipment;			//機器管理情報クラスへの参照
		/// <summary>
		/// Per instance, so each camera has its own timer slot; a StopTimer on one camera leaves
		/// timers of other cameras running.
		/// </summary>
		private System.Timers.Timer	_timer		= new Timer();			//タイマ
		/// <summary>
		/// Stays at 1000 ms, since no member of this class changes it. Each repeat starts that long
		/// after the previous send returns.
		/// </summary>
		private int							_interval	= 1000;					//何msec間隔でVPTZを実行するか

		/// <summary>
		///コンストラクタ
		/// </summary>
		public CameraZoomComponent(IEquipment equipment)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.CameraZoomComponent()" );

			//機器管理情報クラスへの参照取得
			_equipment = (FixedCameraComponent)equipment;
		}

		/// <summary>
		///カメラズームワイド
		/// </summary>
		public virtual void Wide(int chNo, IVideoActiveX activeX)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.Wide() ip=" + _equipment.HostName );

			StopTimer();

			//ズームワイド
			_args = new string[]{ "down" };
			_cgiName = "Zoom_Wide_Cgi_FixedCamera";

			TimerStart();
		}

		/// <summary>
		///カメラズームテレ
		/// </summary>
		public virtual void Tele(int chNo, IVideoActiveX activeX)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.Tele() ip=" + _equipment.HostName );

			StopTimer();

			//ズームテレ
			_args = new string[]{ "up" };
			_cgiName = "Zoom_Tele_Cgi_FixedCamera";

			TimerStart();
		}

		/// <summary>
		///カメラズームリセット
		/// </summary>
		public void Reset(int chNo, IVideoActiveX activeX)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.Reset() ip=" + _equipment.HostName );

			// Stopping first matters because _cgiName is replaced below; a timer still running
			// would otherwise repeat the reset request on its next tick.
			StopTimer();

			_args = new string[]{ "1" };
			_cgiName = "Zoom_Reset_Cgi_FixedCamera";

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
		}

		/// <summary>
		///カメラズームボタンから指を離す
		/// </summary>
		public virtual void End(int chNo, IVideoActiveX activeX)
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.End() ip=" + _equipment.HostName );

			StopTimer();
		}

		/// <summary>
		///VPTZ開始
		/// </summary>
		private void TimerStart()
		{
			APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.TimerStart() cgi=" + _cgiName );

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

			lock (this)
			{
				// 自動でvptzを実行するようにタイマを開始。
				_timer = new Timer();
				_timer.Elapsed += new ElapsedEventHandler(ZoomClock);
				_timer.Interval = _interval;
				// This is a one-shot timer. ZoomClock re-enables it after its own request, so
				// sends never overlap and each wait begins when the previous send ends.
				_timer.AutoReset = false;
				_timer.Enabled = true;
			}
		}

		private void ZoomClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				// A tick already queued when StopTimer ran finds _timer null here and does
				// nothing.
				if (_timer != null)
				{
					APLog.Print( "FixedCamera", APLog.LogLevel.DETAIL, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName );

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

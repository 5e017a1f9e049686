using System;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
	/// <summary>
	/// カメラのフォーカス制御を行うクラスです。
	/// </summary>
	public class CameraFocusComponent : ICameraFocus, ICommand
	{
		/// <summary>
		/// カメラフォーカス制御 CGI名
		/// </summary>
		private string _cgiName;

		/// <summary>
		/// カメラフォーカス制御 引数
		/// </summary>
		private string[] _args;

		/// <summary>
		/// SelviBex Equipment
		/// </summary>
		private SelviBexComponent _equipment;

		/// <summary>
		/// カメラフォーカス制御の Timer
		/// </summary>
		private Timer _timer = new Timer();

		/// <summary>
		/// カメラフォーカス制御のCGI送信時間間隔(ms)
		/// </summary>
		private int _interval = 1000;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="equipment">SelviBex Equipment</param>
		public CameraFocusComponent( IEquipment equipment )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.CameraFocusComponent()" );
			// The cast throws InvalidCastException if the equipment is not a
			// SelviBexComponent, so construction fails early rather than on the first
			// command.
			_equipment = (SelviBexComponent)equipment;
		}

		/// <summary>
		/// カメラフォーカスの自動設定を行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Auto( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.Auto()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[1];
			// Auto focus is a single command: the repeat timer is stopped first and not restarted,
			// so an earlier Far or Near stops repeating.
			_args[0] = "ON";

			//設備制御CGI送信
			//send equipment cgi
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				"Focus_Auto_Cgi_SelviBex",
				_args );
		}

		/// <summary>
		/// カメラを遠景にするフォーカス制御を行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Far( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.Far()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[1];
			// Positive speed moves focus far; Near sends the same magnitude negated.
			_args[ 0 ] = "3";	//フォーカス制御速度

			//CGI
			_cgiName = "Focus_Far_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラを近景にするフォーカス制御を行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Near( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.Near()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 1 ];
			_args[ 0 ] = "-3";	//フォーカス制御速度

			//CGI
			_cgiName = "Focus_Near_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラフォーカスを終了します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void End( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.End()" );
			
			//タイマー停止
			StopTimer();
		}

		/// <summary>
		/// カメラフォーカス制御を開始します。
		/// </summary>
		private void TimerStart()
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraFocusComponent.TimerStart()" );

			//最初の1回
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				_cgiName,
				_args );

			// The timer field belongs to this instance; a new one is created
			// on each start because StopTimer disposes and nulls the old one.
			lock ( this )
			{
				//指定したタイマーを初期化する
				_timer = new Timer();

				//設定
				_timer.Elapsed += new ElapsedEventHandler( FocusClock );						//Eventを追加
				_timer.Interval = _interval;	//interval　timer[ms]の設定
				// With AutoReset off the timer fires once per Enabled, and the handler re-enables
				// it after each send, so a slow post delays the next tick instead of overlapping
				// it.
				_timer.AutoReset = false;		//再起動の停止
				_timer.Enabled = true;			//タイマーの始動
			}
		}

		/// <summary>
		/// カメラフォーカス制御 CGI送信
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void FocusClock( object sender, ElapsedEventArgs e )
		{
			lock ( this )
			{
				// A tick already queued when StopTimer ran sees null here and sends nothing, so
				// End stops the repeats.
				if ( _timer == null )
				{
					return;
				}

                APLog.Print( "SelviBex", APLog.LogLevel.Function, System.String.Concat("CameraFocusComponent.FocusClock() cgi=", _cgiName) );

				//設備制御CGI送信
				//send equipment cgi
				ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
					_cgiName,
					_args );

				// Re-arming happens only after the post returns, giving one second between the end
				// of one send and the start of the next.
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// カメラフォーカス制御 CGI送信を停止します。
		/// </summary>
		private void StopTimer()
		{
			lock ( this )
			{
				if ( _timer != null )
				{
					// Dispose and null happen under the same lock as the tick handler, so a tick
					// cannot re-enable a disposed timer.
					_timer.Dispose();
					_timer = null;
				}
			}
		}
	}
}

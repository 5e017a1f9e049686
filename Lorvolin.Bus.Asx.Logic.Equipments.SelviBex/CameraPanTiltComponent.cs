using System;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
	/// <summary>
	/// カメラのパン・チルト制御を行うクラスです。
	/// </summary>
	public class CameraPanTiltComponent : ICameraPanTilt, ICommand
	{
		/// <summary>
		/// カメラパン・チルト制御 CGI名
		/// </summary>
		private string _cgiName = "";

		/// <summary>
		/// カメラパン・チルト制御 引数
		/// </summary>
		private string[] _args;

		/// <summary>
		/// SelviBex Equipment
		/// </summary>
		private SelviBexComponent _equipment;

		/// <summary>
		/// カメラパン・チルト制御の Timer
		/// </summary>
		private Timer _timer = new Timer();

		/// <summary>
		/// カメラパン・チルト制御のCGI送信時間間隔(ms)
		/// </summary>
		private int _interval = 1000;

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="equipment">SelviBex Equipment</param>
		public CameraPanTiltComponent( IEquipment equipment )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.CameraPanTiltComponent()" );
			// The cast throws InvalidCastException when the equipment is not a
			// SelviBexComponent.
			_equipment = (SelviBexComponent)equipment;
		}

		/// <summary>
		/// カメラのパン・チルト制御を開始を行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="coordinatesX">画面上座標のX値</param>
		/// <param name="coordinatesY">画面上座標のY値</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Start( int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.Start()" );
			
			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];														//parameter number
			// Screen X becomes a value clamped to -16..16, for example X 20 gives 16 - 20 = -4.
			_args[ 0 ] = Convert.ToString( ChangeCoordinatesPan( coordinatesX ), null );		//Pan coordinates
			_args[ 1 ] = Convert.ToString( ChangeCoordinatesTilt( coordinatesY ), null );	//Tilt coordinates

			//CGI
			_cgiName = "Pt_Pad_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をDownを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Down( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.Down()" );
			
			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			// Pad speeds use 4 for one step; a negative pan moves left and a negative tilt moves
			// up, as the Up, Left and diagonal methods show.
			_args[ 0 ] = "0";				//Pan speed
			_args[ 1 ] = "4";					//Tilt speed

			//CGI
			_cgiName = "Pt_Down_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をLeftを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Left( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.Left()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "-4";				//Pan speed
			_args[ 1 ] = "0";					//Tilt speed

			//CGI
			_cgiName = "Pt_Left_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をLeftDownを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void LeftDown( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.LeftDown()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "-4";				//Pan speed
			_args[ 1 ] = "4";						//Tilt speed

			//CGI
			_cgiName = "Pt_Ld_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をRightDownを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void RightDown( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.RightDown()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "4";						//Pan speed
			_args[ 1 ] = "4";						//Tilt speed

			//CGI
			_cgiName = "Pt_Rd_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をRightを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Right( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.Right()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "4";						//Pan speed
			_args[ 1 ] = "0";					//Tilt speed

			//CGI
			_cgiName = "Pt_Right_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をUpを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void Up( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.Up()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "0";				//Pan speed
			_args[ 1 ] = "-4";				//Tilt speed

			//CGI
			_cgiName = "Pt_Up_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をLeftUpを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void LeftUp( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.LeftUp()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "-4";				//Pan speed
			_args[ 1 ]  = "-4";			//Tilt speed

			//CGI
			_cgiName = "Pt_Lu_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラのパン・チルト制御をRightUpを行います。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void RightUp( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.RightUp()" );

			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];							//parameter number
			_args[ 0 ] = "4";						//Pan speed
			_args[ 1 ] = "-4";				//Tilt speed

			//CGI
			_cgiName = "Pt_Ru_Cgi_SelviBex";

			//タイマー開始
			TimerStart();
		}

		/// <summary>
		/// カメラをパン・チルト制御を終了します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public virtual void End( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.End()" );
			
			//タイマー停止
			StopTimer();
		}

		/// <summary>
		/// パットモード(カメラのパン・チルト制御)の制御を終了します。
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">ActiveXコントロールです。</param>
		public void PtPadEnd( int chNo, IVideoActiveX activeX )
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.PtPadEnd()" );
			
			//タイマー停止
			StopTimer();

			//引数設定
			_args = new string[ 2 ];
			// Sending zero pan and tilt on the pad command stops the pad move once, without
			// starting the repeat timer.
			_args[ 0 ] = Convert.ToString( 0, null ); //Pan coordinates
			_args[ 1 ] = Convert.ToString( 0, null ); //Tilt coordinates

			//設備制御CGI送信
			//send equipment cgi
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				"Pt_Pad_Cgi_SelviBex",
				_args );
		}

		/// <summary>
		/// カメラのパン・チルト制御開始のタイマー制御を開始します。
		/// </summary>
		private void TimerStart()
		{
            APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.TimerStart()" );

			//1回目
			ControlCgiSender.PostEquipmentCgi(
				_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
				_cgiName,
				_args );

			// The timer field belongs to this instance; starting here replaces its running one.
			lock ( this )
			{
				//指定したタイマーを初期化する
				_timer = new Timer();

				//設定
				_timer.Elapsed += new ElapsedEventHandler( PanTiltClock );						//Eventを追加
				_timer.Interval = _interval;	//interval　timer[ms]の設定
				// One shot per Enabled; the tick handler re-arms it after each send, so sends
				// never overlap.
				_timer.AutoReset = false;		//再起動の停止
				_timer.Enabled = true;			//タイマーの始動
			}
		}

		/// <summary>
		/// カメラパン・チルト制御 CGI送信
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void PanTiltClock( object sender, ElapsedEventArgs e )
		{
			lock ( this )
			{
				// A tick that was already queued when StopTimer nulled the timer returns here
				// without sending.
				if ( _timer == null )
				{
					return;
				}

                APLog.Print( "SelviBex", APLog.LogLevel.Function, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName );

				//設備制御CGI送信
				//send equipment cgi
				ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
					_cgiName,
					_args );

				// Re-arming after the post returns keeps a one-second gap after each send
				// completes.
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// ActiveXから取得した「カメラパン・チルト制御時」「オンマウス時」画面上座標Xを調整するメソッドです。
		/// </summary>
		/// <param name="coordinates">修正するX値</param>
		/// <returns>修正したX値</returns>
		private static int ChangeCoordinatesPan( int coordinates )
		{
			int camPanTilt = Change16Param( coordinates );     //パン

			return camPanTilt;
		}

		/// <summary>
		/// ActiveXから取得した「カメラパン・チルト制御時」「オンマウス時」画面上座標Yを調整するメソッドです。
		/// </summary>
		/// <param name="coordinates">修正するY値</param>
		/// <returns>修正したY値</returns>
		private static int ChangeCoordinatesTilt( int coordinates )
		{
			int camPanTilt = Change16Param( coordinates );			//チルト
			return camPanTilt;
		}

		/// <summary>
		/// 全方向制御モードの座標を調整するメソッドです。
		/// </summary>
		/// <param name="coordinates">修正する座標</param>
		/// <returns>修正した座標</returns>
		private static int Change16Param( int coordinates )
		{
			// Coordinates are mirrored around 16 and clamped to -16..16; for example 0 gives 16,
			// 10 gives 6 and 40 gives -16.
			int temp = 16 - coordinates;

			//パン/チルト軸は16を超えないように制御する。
			if ( temp >= 16 )
			{
				temp = 16;
			}
				//パン/チルト軸は-16を超えないように制御する。
			else if ( temp <= -16 )
			{
				temp = -16;
			}

			return temp;
		}

        /// <summary>
        /// Screen moves post one start command with stepped speeds and leave the repeat timer
        /// stopped, so nothing repeats.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX activeX) 
        {
            APLog.Print("SelviBex", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Function, "SelviBexCameraPanTiltComponent.ScreenPt()");

            StopTimer();

            _args = new string[2];
            // Pan goes through the 16-offset clamp and then into -5..5; for example X 3 gives 13,
            // then 4.
            _args[0] = Convert.ToString(ChangeCamctrlParamPan(ChangeCoordinatesPan(coordinatesX)), null);
            _args[1] = Convert.ToString(ChangeCamctrlParamTilt(ChangeCoordinatesTilt(coordinatesY)), null);
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, "Pt_Start_Cgi_SelviBex", _args);
        }

        /// <summary>
        /// ActiveXから取得した「カメラパン・チルト制御時」「オンマウス時」画面上座標Xを調整するメソッドです。
        /// テレビライン仕様対応に合わせて値を変更
        /// </summary>
        /// <param name="coordinates">修正するX値</param>
        /// <returns>修正したX値</returns>
        private static int ChangeCamctrlParamPan(int coordinates)
        {
            int panVal;

            // Pan buckets are 2 wide at the ends and around zero and 4 wide elsewhere, so -16..16
            // maps onto -5..5 and only 0 gives 0.
            switch (coordinates)
            {
                case -16:
                case -15:
                    panVal = -5;
                    break;
                case -14:
                case -13:
                case -12:
                case -11:
                    panVal = -4;
                    break;
                case -10:
                case -9:
                case -8:
                case -7:
                    panVal = -3;
                    break;
                case -6:
                case -5:
                case -4:
                case -3:
                    panVal = -2;
                    break;
                case -2:
                case -1:
                    panVal = -1;
                    break;
                case 0:
                    panVal = 0;
                    break;
                case 1:
                case 2:
                    panVal = 1;
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                    panVal = 2;
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                    panVal = 3;
                    break;
                case 11:
                case 12:
                case 13:
                case 14:
                    panVal = 4;
                    break;
                case 15:
                case 16:
                    panVal = 5;
                    break;
                // The clamp keeps input in -16..16, so this default is not reached from ScreenPt.
                default:
                    panVal = 0;
                    break;
            }

            return panVal;
        }

        /// <summary>
        /// ActiveXから取得した「カメラパン・チルト制御時」「オンマウス時」画面上座標Yを調整するメソッドです。
        /// テレビライン仕様対応に合わせて値を変更
        /// </summary>
        /// <param name="coordinates">修正するY値</param>
        /// <returns>修正したY値</returns>
        private static int ChangeCamctrlParamTilt(int coordinates)
        {
            int tiltVal;

            // Tilt buckets are 4 wide on each side, so -16..16 maps onto -4..4, a coarser range
            // than pan.
            switch (coordinates)
            {
                case -16:
                case -15:
                case -14:
                case -13:
                    tiltVal = -4;
                    break;
                case -12:
                case -11:
                case -10:
                case -9:
                    tiltVal = -3;
                    break;
                case -8:
                case -7:
                case -6:
                case -5:
                    tiltVal = -2;
                    break;
                case -4:
                case -3:
                case -2:
                case -1:
                    tiltVal = -1;
                    break;
                case 0:
                    tiltVal = 0;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    tiltVal = 1;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    tiltVal = 2;
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    tiltVal = 3;
                    break;
                case 13:
                case 14:
                case 15:
                case 16:
                    tiltVal = 4;
                    break;
                default:
                    tiltVal = 0;
                    break;
            }

            return tiltVal;
        }

        /// <summary>
        /// カメラのズームを行います。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            //何も処理を行わない。
        }

        /// <summary>
        /// カメラパン・チルト制御 CGI送信を停止します。
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Dispose and null happen under the same lock as the tick handler, so a
                    // disposed timer is never re-armed.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
	}
}

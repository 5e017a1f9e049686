/*
 * Drives camera zoom on one Nd400 device's channels, either by handing the call to a directly
 * connected camera's own zoom command or by posting zoom CGIs to the device. Wide and Tele post
 * their CGI at once and then repost it about once a second from a one-shot timer that re-arms
 * itself. The chain stops when End, Reset or another Wide or Tele disposes that timer. Each tick
 * reads the CGI name and arguments from shared fields, so the latest Wide or Tele call decides
 * what repeats.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd400;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// カメラのズーム機能を提供するクラスです．
	/// </summary>
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		/// <summary>
		/// コマンド名定義
		/// </summary>
		private const string COMMAND_NAME = "CameraZoom";

		/// <summary>
		/// カメラ直接接続を示すターゲット値
		/// </summary>
		private const int DIRECT_CAMERA_TARGET = 2;

		/// <summary>
		/// ZoomメソッドのCGI起動時引数
		/// </summary>
		private string[] _args;

		/// <summary>
		/// 実行機器
		/// </summary>
		private Nd400Component _equipment;

		/// <summary>
		/// 周期用タイマ
		/// </summary>
		private System.Timers.Timer _timer = new System.Timers.Timer();

		/// <summary>
		/// CGI送信周期（ミリ秒）
		/// </summary>
		private int _interval = 1000;

		/// <summary>
		/// 送信するCGI名称
		/// </summary>
		private string _cgiName = "Zoom_End_Cgi";

		/// <summary>
		/// チャンネルID(正規化)とIPカメラの結びつけを管理するデータ
		/// </summary>
		private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">実行機器</param>
		public CameraZoomComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.CameraZoomComponent()");

			// The cast throws if the equipment passed in is not an Nd400Component, so this class
			// only works for that device type.
			this._equipment = (Nd400Component)equipment;

			// カメラチャンネルとIPカメラの関連取得（カメラシステム用）
			Camera camera = new Camera();
			// The channel list is loaded only here for this EquipmentId, and CheckDirectCamera
			// searches nothing else, so a channel missing from it is always zoomed by device CGI.
			camera.GetCameraList(this._equipment.EquipmentId, out this._cameraModels);
		}

		#region ICameraZoom メンバ

		/// <summary>
		///  ズームを小さくするメソッド 
		/// </summary>
		/// <param name="chNo">チャンネル番号(IPカメラでは1～4となる)</param>
		/// <param name="activeX">映像表示ActiveX</param>
		public virtual void Wide(int chNo, IVideoActiveX activeX)
		{
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.Wide()");

			// カメラ直接接続カメラならカメラ機能実行
			ICommand camCmd;
			// For a direct camera the call goes only to the camera's command, even when that
			// command is null, and a timer started by an earlier device request is left running.
			if (this.CheckDirectCamera(chNo, out camCmd))
			{
				if (camCmd != null)
				{
					// The command found under the name CameraZoom must implement ICameraZoom, or
					// this cast throws.
					ICameraZoom camZoomCmd = (ICameraZoom)camCmd;
					camZoomCmd.Wide(chNo, activeX);
				}
				return;
			}

			// 今動いているタイマを殺す
			this.StopTimer();
			// タイマのCGI名称をセットする
			this._args = new string[1];
			// The channel number is the only CGI argument, in current-culture text; for example,
			// channel 3 gives "3".
			this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);
			// TimerStart and every later tick read this name, so it has to be set before
			// TimerStart runs.
			this._cgiName = "Zoom_Wide_Cgi";

			// タイマを起動する
			this.TimerStart();
		}


		/// <summary>
		/// ズームを大きくするメソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号(IPカメラでは1～4となる)</param>
		/// <param name="activeX">映像表示ActiveX</param>
		public virtual void Tele(int chNo, IVideoActiveX activeX)
		{
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.Tele()");

			// カメラ直接接続カメラならカメラ機能実行
			ICommand camCmd;
			// The direct-camera routing is the same as in Wide; only the CGI name set below
			// differs.
			if (this.CheckDirectCamera(chNo, out camCmd))
			{
				if (camCmd != null)
				{
					ICameraZoom camZoomCmd = (ICameraZoom)camCmd;
					camZoomCmd.Tele(chNo, activeX);
				}
				return;
			}

			// 今動いているタイマを殺す
			this.StopTimer();
			// タイマのCGI名称をセット
			this._args = new string[1];
			this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);
			this._cgiName = "Zoom_Tele_Cgi";

			// タイマを起動する
			this.TimerStart();
		}


		/// <summary>
		/// ズーム（ワイドかテレ）の実行を終了するメソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号(IPカメラでは1～4となる)</param>
		/// <param name="activeX">映像表示ActiveX</param>
		public virtual void End(int chNo, IVideoActiveX activeX)
		{
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.End()");

			// カメラ直接接続カメラならカメラ機能実行
			ICommand camCmd;
            // For a device channel, End only disposes the timer and posts no CGI of its own, so
            // the device simply stops receiving the repeated Wide or Tele posts.
            if (this.CheckDirectCamera(chNo, out camCmd))
            {
                if (camCmd != null)
                {
                    ICameraZoom camZoomCmd = (ICameraZoom)camCmd;
                    camZoomCmd.End(chNo, activeX);
                }
                return;
            }

			// タイマを止める
			this.StopTimer();

		}


		/// <summary>
		/// ズームを中間位置に戻すメソッド
		/// </summary>
		/// <param name="chNo">チャンネル番号(IPカメラでは1～4となる)</param>
		/// <param name="activeX">映像表示ActiveX</param>
		public virtual void Reset(int chNo, IVideoActiveX activeX)
		{
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.Reset()");

			// カメラ直接接続カメラならカメラ機能実行
			ICommand camCmd;
			if (this.CheckDirectCamera(chNo, out camCmd))
			{
				if (camCmd != null)
				{
					ICameraZoom camZoomCmd = (ICameraZoom)camCmd;
					camZoomCmd.Reset(chNo, activeX);
				}
				return;
			}

			// 今動いているタイマを殺す
			this.StopTimer();
			
			// CGI引数をセットする
			this._args = new string[1];
			this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);

			// Reset is a single post with no timer; the timer is stopped first so that no later
			// tick reposts Wide or Tele after the reset.
			ControlCgiSender.PostEquipmentCgi(
																this._equipment.HostName,
																this._equipment.HttpPort,
																this._equipment.UserName,
																this._equipment.Password,
																this._equipment.ProxySetting,
																this._equipment.ProxyName,
																this._equipment.ProxyPort,
																this._equipment.HealthCheckResult,
																"Zoom_Reset_Cgi", this._equipment.Uid, this._args);
		}

		#endregion

		/// <summary>
		/// タイマを開始する
		/// </summary>
		private void TimerStart()
		{
			// The first post goes out immediately, so the zoom does not wait a full interval; the
			// timer only handles the repeats.
			APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.TimerStart() cgi=" + this._cgiName);

			// CGIを送信する

       ControlCgiSender.PostEquipmentCgi(
																this._equipment.HostName,
																this._equipment.HttpPort,
																this._equipment.UserName,
																this._equipment.Password,
																this._equipment.ProxySetting,
																this._equipment.ProxyName,
																this._equipment.ProxyPort,
																this._equipment.HealthCheckResult,
																this._cgiName, this._equipment.Uid, this._args);

            
            // Each start replaces this instance's timer, so only its newest Wide or Tele request
            // is repeated. StopTimer must run first to dispose the old one.
            _timer = new System.Timers.Timer();
			// AutoReset is off, so the timer fires once, and ZoomClock re-enables it only after
			// its post call returns; this gives about one post per _interval (1000 ms).
			_timer.Elapsed += new ElapsedEventHandler(this.ZoomClock); // イベントを繋げる
			_timer.Interval = this._interval;	// ミリ秒単位

            // 初回起動
            _timer.AutoReset = false;

            _timer.Enabled = true;

        }


		/// <summary>
		/// ズーム要求を送信するメソッド
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント情報</param>
		private void ZoomClock(object sender, ElapsedEventArgs e)
		{
			// This lock pairs with the one in StopTimer: a tick that runs after the timer was
			// disposed and cleared finds null and posts nothing.
			lock (this) // 念のためロックをかける
			{
				// タイマが存在していたら
				if (_timer != null)
				{
					APLog.Print("Nd400", APLog.LogLevel.Error, "CameraZoomComponent.ZoomClock() cgi=" + this._cgiName);

					// CGIを送信する
                    ControlCgiSender.PostEquipmentCgi(
																									this._equipment.HostName,
																									this._equipment.HttpPort,
																									this._equipment.UserName,
																									this._equipment.Password,
																									this._equipment.ProxySetting,
																									this._equipment.ProxyName,
																									this._equipment.ProxyPort,
																									this._equipment.HealthCheckResult,
																									this._cgiName, this._equipment.Uid, this._args);
					
					// Re-arming here is what keeps the repetition going; clearing _timer in
					// StopTimer is the only thing that ends it.
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// チャンネルがカメラ直接接続の場合フラグを返却する
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="command">カメラ直接接続の場合はカメラのコマンド</param>
		/// <returns>カメラ直接接続の場合はtrue、それ以外はfalse</returns>
		private bool CheckDirectCamera(int chNo, out ICommand command)
		{
			bool isDirect = false;
			command = null;

			// 対象のチャンネルがカメラ直接接続ならばカメラ機能実行
			foreach (CameraModel camera in this._cameraModels)
			{
				// The first camera with this ChannelId and a GetTarget equal to
				// DIRECT_CAMERA_TARGET wins; a channel with any other target value is zoomed by
				// device CGI.
				if ((camera.ChannelId == chNo) && (camera.GetTarget == DIRECT_CAMERA_TARGET))
				{
					// 機器に紐づくカメラコマンド取得
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
					// Command may be null, but isDirect still becomes true, so callers skip the
					// device CGI for this channel either way.
					command = commandInfo.Command;
					isDirect = true;

					break;
				}
			}

			return isDirect;
		}

		/// <summary>
		/// タイマを止める
		/// </summary>
		private void StopTimer()
		{
			lock (this) // 念のためロックをかける
			{
				// タイマが存在していたら
				if (_timer != null)
				{
					// タイマを停止させる
					_timer.Dispose();
					// ZoomClock checks for null, so a tick already queued does nothing once this
					// runs.
					_timer = null;
				}
			}
		}
	}
}

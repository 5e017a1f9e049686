/*
 * Controls camera focus by posting focus CGIs to the device. Auto sends one auto-focus request.
 * Far and Near set _cgiName and _args, post at once, then repeat that post every second through a
 * one-shot timer that the tick handler rearms; End stops the repeat. Auto, Far, Near and End call
 * StopTimer once their capability check passes. StopTimer disposes the timer and nulls it under
 * the instance lock, and the handler checks for null under the same lock, so rearming stops.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {

	/// <summary>
	/// フォーカス制御情報管理クラスのデフォルト実装です。
	/// </summary>
	public class CameraFocusComponent : ICameraFocus, ICommand {

		/// <summary>
		/// Each instance has its own repeat timer.
		/// </summary>
		private Timer _timer = new Timer();
		/// <summary>
		/// Set together by Far or Near before TimerStart and reread on every tick.
		/// </summary>
		private string _cgiName = null;
		private string[] _args = null;
		private CapabilityCameraComponent _equipment;

		//サーバ側への問い合わせ間隔(msec)
		private int _interval = 1000;

		/// <summary>
		/// フォーカス制御情報管理クラスのコンストラクタです。
		/// </summary>
		/// <param name="equipment">Equipmentの参照です。</param>
		public CameraFocusComponent(IEquipment equipment) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.CameraFocusComponent()");
			_equipment = (CapabilityCameraComponent)equipment;
		}

		/// <summary>
		/// 自動でフォーカスを合わせます。
		/// </summary>
		public virtual void Auto(int chNo, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.Auto()");

			//フォーカスチェック
			if (!CapabilityInfoCommon.CheckAutoFocusFunction(_equipment.DispCatalogName, _equipment.Version)) {
				// Auto uses its own capability check, separate from the one Far, Near and End use.
				return;
			}

			// Stopping first ends any Far or Near repeat, so focus does not keep moving after auto
			// focus is asked for.
			StopTimer();

			_args = new string[1] { "on" };

			//CGI発行
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
											  _equipment.HttpPort,
											  _equipment.UserName,
											  _equipment.Password,
											  _equipment.ProxySetting,
											  _equipment.ProxyName,
											  _equipment.ProxyPort,
											  _equipment.HealthCheckResult,
											  "Focus_Auto_Cgi_CapabilityCamera",
											  _args);
		}

		/// <summary>
		/// 遠方にフォーカスを合わせます。
		/// </summary>
		public virtual void Far(int chNo, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.Far()");

			//フォーカスチェック
			if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version)) {
				return;
			}

			StopTimer();

			// Far sends 3 and Near sends -3 on their own CGIs; each repeat resends the same value.
			_args = new string[1] { "3" };
			_cgiName = "Focus_Far_Cgi_CapabilityCamera";
			TimerStart();
		}

		/// <summary>
		/// 近くにフォーカスを合わせます。
		/// </summary>
		public virtual void Near(int chNo, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.Near()");

			if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version)) {
				return;
			}

			StopTimer();

			_args = new string[1] { "-3" };
			_cgiName = "Focus_Near_Cgi_CapabilityCamera";
			TimerStart();
		}

		/// <summary>
		/// フォーカス調整を終了します。
		/// </summary>
		public virtual void End(int chNo, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.End()");

			if (!CapabilityInfoCommon.CheckFocusFunction(_equipment.DispCatalogName, _equipment.Version)) {
				return;
			}

			// End sends nothing to the device; it only stops the repeat, so the last Far or Near
			// post is the final one.
			StopTimer();
		}

		/// <summary>
		/// Timerを開始しフォーカシング制御を行います。
		/// </summary>
		private void TimerStart() {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraFocusComponent.TimerStart()");

			// The first post is sent at once so focus moves without waiting one interval.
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

			// Creating and enabling the timer under the lock means a tick or StopTimer sees either
			// null or the fully set up timer.
			lock (this) {
				_timer = new Timer();
				_timer.Elapsed += new ElapsedEventHandler(FocusClock);
				_timer.Interval = _interval;
				_timer.AutoReset = false;
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// Timerイベント処理
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void FocusClock(object sender, ElapsedEventArgs e) {

			lock (this) {

				// A null timer means StopTimer ran; the tick then neither posts nor rearms, which
				// ends the loop.
				if (_timer != null) {

					APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
						"CameraFocusComponent.FocusClock() cgi=" + _cgiName);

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
					// AutoReset is off, so rearming only after the post keeps a full interval
					// between posts and stops ticks from overlapping.
					_timer.Enabled = true;
				}
			}
		}

		private void StopTimer() {

			lock (this) {
				if (_timer != null) {
					_timer.Dispose();
					_timer = null;
				}
			}
		}
	}
}

/*
 * Drives pan, tilt and zoom movement by posting a control CGI to the camera, then reposting the
 * same arguments once a second until stopped. Start stores the arguments in _args and picks one of
 * two CGI names; for the 256 variant it maps each step through the _pan and _tilt tables. It posts
 * once at once and arms a one-shot timer whose handler reposts and rearms it. End and each new
 * Start call StopTimer first, which disposes the timer and nulls it under the instance lock, so
 * the handler stops rearming; End then posts all zeros once.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {

	/// <summary>
	/// 直接方向制御情報管理クラスのデフォルト実装です。
	/// </summary>
	public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand {

		/// <summary>
		/// This field is per instance, like _args, so each instance keeps its own timer and last
		/// arguments.
		/// </summary>
		private Timer _timer = new Timer();
		/// <summary>
		/// Holds the last arguments sent; TimerStart and every timer tick repost them as they are.
		/// </summary>
		private String[] _args;
		private CapabilityCameraComponent _equipment;

		//サーバ側への問い合わせ間隔(msec)
		private int _interval = 1000;

		/// <summary>
		/// Which of these two names is used is decided on every post by CheckDirectCtrl256dFunction
		/// on the camera's catalog name and version, not stored.
		/// </summary>
		private String _cgiName_16 = "Direct_Ctrl_16_Cgi_CapabilityCamera";
		private String _cgiName_256 = "Direct_Ctrl_256_Cgi_CapabilityCamera";

		/// <summary>
		/// 直接方向制御情報管理クラスのコンストラクタです。
		/// </summary>
		/// <param name="equipment">Equipmentの参照です。</param>
		public CameraDirectCtrlComponent(IEquipment equipment) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
			_equipment = (CapabilityCameraComponent)equipment;
		}

		/// <summary>
		/// Timerを開始しパン制御を行います。
		/// </summary>
		/// <param name="pan">pan</param>
		/// <param name="tilt">tilt</param>
		/// <param name="zoom">zoom</param>
		/// <param name="direct">direct</param>
		public void Start(int chNo, int pan, int tilt, int zoom, String direct, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()");

			//直接方向制御のパラメータチェック
			if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version)) {
				// Without direct control support nothing is sent, and any repeat already running
				// is left as it is.
				return;
			}

			if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version)) {

				// パラメータ整形
				int panDocodeValue = 0;
				int tilutDecodeValue = 0;
				// Steps are mapped through the 64-entry tables, so pan and tilt must lie in
				// -64..64, and a zero step stays 0; pan 3 reads _pan[2].
				if (pan > 0) {
					panDocodeValue = _pan[pan - 1];
				}
				else if (pan < 0) {
					// (pan + 1) - ((pan + 1) * 2) equals -(pan + 1), the index for the step's
					// size: pan -3 gives -2 - (-4) = 2, so it sends _pan[2] negated, mirroring pan
					// 3.
					panDocodeValue = -1 * _pan[(pan + 1) - ((pan + 1) * 2)];
				}
				if (tilt > 0) {
					tilutDecodeValue = _tilt[tilt - 1];
				}
				else if (tilt < 0) {
					// Tilt uses the same mirrored indexing into _tilt.
					tilutDecodeValue = -1 * _tilt[(tilt + 1) - ((tilt + 1) * 2)];
				}
				// StopTimer waits for any tick holding the lock and nulls the timer before _args
				// is replaced, so the old timer can no longer repost once the new arguments are in
				// place.
				StopTimer();

				_args = new String[] { Convert.ToString(panDocodeValue),
									Convert.ToString(tilutDecodeValue),
									Convert.ToString(zoom) };
			}
			else {

				StopTimer();

				// Without the 256 variant, pan and tilt are sent as given, with no table mapping.
				_args = new String[] { Convert.ToString(pan),
									Convert.ToString(tilt),
									Convert.ToString(zoom) };
			}

			TimerStart();
		}

		/// <summary>
		/// パン制御を終了します。
		/// </summary>
		public void End(int chNo, IVideoActiveX activeX) {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

			//直接方向制御のパラメータチェック
			if (!CapabilityInfoCommon.CheckDirectCtrlFunction(_equipment.DispCatalogName, _equipment.Version)) {
				return;
			}
			// Stopping first means no tick reposts the moving arguments after the stop command
			// below.
			StopTimer();

			// Zeros are sent as is to both CGIs; the 256 path would map a zero step to 0 anyway,
			// so no table lookup is needed.
			_args = new String[] { Convert.ToString(0), Convert.ToString(0), Convert.ToString(0) };

			if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version)) {
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
													_equipment.HttpPort,
													_equipment.UserName,
													_equipment.Password,
													_equipment.ProxySetting,
													_equipment.ProxyName,
													_equipment.ProxyPort,
													_equipment.HealthCheckResult,
													_cgiName_256,
													_args);
			}
			else {
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
													_equipment.HttpPort,
													_equipment.UserName,
													_equipment.Password,
													_equipment.ProxySetting,
													_equipment.ProxyName,
													_equipment.ProxyPort,
													_equipment.HealthCheckResult,
													_cgiName_16,
													_args);
			}
		}

		/// <summary>
		/// Timerを開始しパン制御を行います。
		/// </summary>
		private void TimerStart() {

			APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");

			// The first post is made at once, so movement starts without waiting one interval; the
			// timer only covers the repeats.
			if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version)) {
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
												  _equipment.HttpPort,
												  _equipment.UserName,
												  _equipment.Password,
												  _equipment.ProxySetting,
												  _equipment.ProxyName,
												  _equipment.ProxyPort,
												  _equipment.HealthCheckResult,
												  _cgiName_256,
												  _args);
			}
			else {
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
												  _equipment.HttpPort,
												  _equipment.UserName,
												  _equipment.Password,
												  _equipment.ProxySetting,
												  _equipment.ProxyName,
												  _equipment.ProxyPort,
												  _equipment.HealthCheckResult,
												  _cgiName_16,
												  _args);
			}

			// A fresh timer is made on each start because StopTimer disposes and nulls the old
			// one.
			_timer = new Timer();
			_timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
			_timer.Interval = _interval;
			// With AutoReset off, the tick handler re-enables the timer only after its post
			// returns, so ticks never overlap and each repeat comes 1000 ms after the previous
			// post ends.
			_timer.AutoReset = false;
			_timer.Enabled = true;
		}

		/// <summary>
		/// Timerイベント処理
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void DirectCtrlClock(object sender, ElapsedEventArgs e) {

			lock (this) {

				// A null timer means StopTimer ran, so the tick neither posts nor rearms; this is
				// what ends the repeat loop.
				if (_timer != null) {
					if (CapabilityInfoCommon.CheckDirectCtrl256dFunction(_equipment.DispCatalogName, _equipment.Version)) {

						APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
							"CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName_256);

						ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
														  _equipment.HttpPort,
														  _equipment.UserName,
														  _equipment.Password,
														  _equipment.ProxySetting,
														  _equipment.ProxyName,
														  _equipment.ProxyPort,
														  _equipment.HealthCheckResult,
														  _cgiName_256,
														  _args);
					}
					else {

						APLog.Print("CapabilityCamera", APLog.LogLevel.Debug,
							"CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName_16);

						ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
														  _equipment.HttpPort,
														  _equipment.UserName,
														  _equipment.Password,
														  _equipment.ProxySetting,
														  _equipment.ProxyName,
														  _equipment.ProxyPort,
														  _equipment.HealthCheckResult,
														  _cgiName_16,
														  _args);
					}
					_timer.Enabled = true;
				}
			}
		}

		private void StopTimer() {

			lock (this) {
				if (_timer != null) {
					// Disposing and nulling under the lock, paired with the null check in the
					// tick, stops the loop even if a tick is already waiting on the lock.
					_timer.Dispose();
					_timer = null;
				}
			}
		}

		/// <summary>
		/// Step tables used only by the 256 variant: index n-1 holds the value sent for step n,
		/// negated for step -n.
		/// </summary>
		private static int[] _pan =  { 83,  87,  89,  92,  95,  97,  99, 103, 105, 107, 111, 113, 115, 119, 121,
									  123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
									  157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178,
									  179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229,
									  234, 237, 241, 255 };

		private static int[] _tilt = { 83,  87,  89,  92,  95,  97,  99, 103, 105, 107, 111, 113, 115, 119, 121,
									  123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
									  157, 158, 159, 161, 162, 165, 167, 168, 170, 171, 173, 174, 175, 176, 178,
									  179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197,
									  199, 201, 203, 204, };
	}
}

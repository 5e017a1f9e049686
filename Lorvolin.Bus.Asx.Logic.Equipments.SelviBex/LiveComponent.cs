/*
 * Drives live video for a SelviBex camera through one ActiveX web-media control. StartLive logs
 * the camera on and continues only when the logon result is Ok. SetWebVideoJpeg then builds the
 * push, push-stop and keep-alive URLs from the resolved host address and the UID that logon stored
 * in LogOnInfo. StartLive afterwards sets the decode size and authentication and starts the
 * stream. On logon failure it raises a network error event and starts UID retrying instead.
 * StopLive stops the stream, clears the image and logs off, and it ends UID retries unless the
 * stop was caused by a UID failure.
 */
using System;
using System.Globalization;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex.UiAccess;

using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex {
	/// <summary>
	/// カメラ本体ライブ映像表示クラス
	/// </summary>
	public class LiveComponent : ILive, ICommand {

		/// <summary>ActiveXリトライ間隔</summary>
		public const int ActiveXRetryTime = 10;

		/// <summary>ActiveXリトライ回数</summary>
		public const int ActiveXRetryCount = -1;

		/// <summary>カメラ本体Controlクラス</summary>
		private SelviBexComponent _equipment;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">カメラ本体クラス</param>
		public LiveComponent(IEquipment equipment) {
			// The cast throws InvalidCastException if the equipment is not a
			// SelviBexComponent.
			_equipment = (SelviBexComponent)equipment;
		}

		/// <summary>
		/// ライブ映像の開始
		/// </summary>
		/// <param name="activeX">配列化したアクティブX</param>
		/// <param name="screenNumber">画面番号</param>
		/// <returns>成否(true:成功、false:失敗)</returns>
		/// <exception cref="ArgumentException">アクティブXの個数が誤っている</exception>
		/// <exception cref="ArgumentNullException">配列のポインタが誤っている</exception>
		public bool StartLive(IVideoActiveX[] activeX, int screenNumber) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

			// 引数チェック
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}
			// Exactly one control is accepted, so an empty array, or one holding two or more
			// controls, throws ArgumentException before anything is changed.
			if (activeX.Length != 1) {
				throw new ArgumentException("ActiveXLengthError");
			}

			// The TickCount values are used only as differences for the debug log, and int
			// subtraction of them still gives the elapsed milliseconds across a TickCount wrap.
			int startTime = System.Environment.TickCount;

			// 送受ステータスを受信中にしておく
			activeX[0].Status = VideoActiveXStatus.InProcess;

			// カメラ本体はアクティブXでログオンするので、ここではログオンだけしておく
			_equipment.CameraLogOn();

			if (_equipment.LogOnInfo.Result == LogOnResult.Ok) {
				AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;
				// This must follow the logon check, because the push, stop and keep-alive URLs
				// embed LogOnInfo.Uid and would otherwise carry no current UID.
				SetWebVideoJpeg(webVideoCtrl, screenNumber);

				webVideoCtrl.EleZoom = (int)WebVideoEleZoomMode.Enabled;

				// A null or empty user name passes blank credentials with authentication off;
				// otherwise the stored user name and password are sent with authentication on.
				if (string.IsNullOrEmpty(_equipment.UserName)) {
					webVideoCtrl.SetUserAuth("", "", false);
				} else {
					webVideoCtrl.SetUserAuth(_equipment.UserName, _equipment.Password, true);
				}
				// 画像が偶数になるように変更
				if (screenNumber == 1 || screenNumber == 4) {
					// Screen numbers 1 and 4 get the VGA decode size, and every other value, for
					// example 2 or 9, gets QVGA.
					webVideoCtrl.MPEG4DecWidth = (int)WebVideoMpeg4DecWidth.AxVGA;
					webVideoCtrl.MPEG4DecHeight = (int)WebVideoMpeg4DecHeight.AxVGA;
				} else {
					webVideoCtrl.MPEG4DecWidth = (int)WebVideoMpeg4DecWidth.AxQVGA;
					webVideoCtrl.MPEG4DecHeight = (int)WebVideoMpeg4DecHeight.AxQVGA;
				}
				// 録画中の画像が乱れているようなので、録画画像をRecVideoにするよう変更
				webVideoCtrl.RecorderType = (int)WebVideoRecorderType.AxRecVideo;

				APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");

				//////////////////////////// パフォーマンス計測用 ////////////////////////////
				int beforeCommandExecuteTime = System.Environment.TickCount;
				//////////////////////////////////////////////////////////////////////////////

				webVideoCtrl.StartLive();

				//////////////////////////// パフォーマンス計測用 ////////////////////////////
				int afterCommandExecuteTime = System.Environment.TickCount;
				APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + (afterCommandExecuteTime - beforeCommandExecuteTime));
				//////////////////////////////////////////////////////////////////////////////

			} else {
				// On this path the control status stays InProcess and the method still returns
				// true, so callers learn of the failure only through the network error event and
				// the retry.
				APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StartLive() ★SelviBexStartRetryUId");

				_equipment.FireNetworkErrorEvent(NetworkErrorStatus.UidNg, _equipment.LogOnInfo.Result);

				// 未接続場合、UID取得のリトライを開始する
				_equipment.StartRetryUId(_equipment.LogOnInfo.Result);
			}

			int endTime = System.Environment.TickCount;
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + (endTime - startTime));
			// True is returned on every path that does not throw, including a failed logon.
			return true;
		}

		/// <summary>
		/// ライブ表示を停止する
		/// </summary>
		/// <param name="activeX">配列化したアクティブX</param>
		/// <param name="networkErrorStatus">ネットワークエラーステータス</param>
		/// <returns>成否(true:成功、false:失敗)</returns>
		/// <exception cref="ArgumentException">アクティブXの個数が誤っている</exception>
		/// <exception cref="ArgumentNullException">配列のポインタが誤っている</exception>
		public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());

			// 引数チェック
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}
			if (activeX.Length != 1) {
				throw new ArgumentException("ActiveXLengthError");
			}

			int startTime = System.Environment.TickCount;

			// リトライ中のUID取得は停止する
			if (networkErrorStatus != NetworkErrorStatus.UidNg) {
				// A UidNg stop keeps the UID retry running, such as the one a failed StartLive
				// started, while every other status cancels it.
				_equipment.StopRetryUId();
			}

			// Unlike StartLive, stopping does not depend on the logon result, so the control is
			// stopped and cleared and the camera logged off even if no UID was ever obtained.
			activeX[0].Status = VideoActiveXStatus.OutProcess;

			// Webビデオエレメント取得
			AxWebMedia webVideoCtrl = (AxWebMedia)activeX[0].AxHost;

			// カメラのストリーム停止
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");

			//////////////////////////// パフォーマンス計測用 ////////////////////////////
			int beforeCommandExecuteTime = System.Environment.TickCount;
			//////////////////////////////////////////////////////////////////////////////

			webVideoCtrl.StopLive();

			//////////////////////////// パフォーマンス計測用 ////////////////////////////
			int afterCommandExecuteTime = System.Environment.TickCount;
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + (afterCommandExecuteTime - beforeCommandExecuteTime));
			//////////////////////////////////////////////////////////////////////////////

			webVideoCtrl.ClearImage();

			// カメラ本体はアクティブXでログオフするので、ここではログオフだけしておく
			_equipment.CameraLogOff();

			int endTime = System.Environment.TickCount;
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + (endTime - startTime));
			return true;
		}

		/// <summary>
		/// WebVideoにパラメータをセットする
		/// </summary>
		/// <param name="webVideoCtrl">Webビデオエレメント</param>
		/// <param name="screenNumber">画面番号</param>
		private void SetWebVideoJpeg(AxWebMedia webVideoCtrl, int screenNumber) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoJpeg() Start");

			// IPアドレスの取得
			string ipAddress = GetIpaddr(_equipment.HostName);
			// The proxy name goes through the same resolution even when no proxy is configured,
			// but the result is applied only when ProxySetting is true.
			string proxyAddress = GetIpaddr(_equipment.ProxyName);

			// The access type is first set to plain HTTP and replaced by the proxy type only when
			// ProxySetting is on, so without a proxy the control's ProxyName and ProxyPort are
			// left untouched.
			webVideoCtrl.AccessType = (int)WebVideoAccessType.AxHTTP;
			if (_equipment.ProxySetting) {
				webVideoCtrl.ProxyName = proxyAddress;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)WebVideoAccessType.AxHTTPProxy;
			}
			webVideoCtrl.ImageFormat = (int)WebVideoImageFormat.AxJPEG;
			webVideoCtrl.RateEstimateMode = (int)WebVideoRateEstimateMode.AxNoControl;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			// ActiveXRetryTime is also assigned to HttpTimeout further down, so changing that
			// constant changes both control settings at once.
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;
			webVideoCtrl.TransMethod = (int)WebVideoTransMethod.AxStandard;
			webVideoCtrl.ShowMode = (int)WebVideoShowMode.UnlockImage;
			webVideoCtrl.MultiCastMode = (int)WebVideoMultiCastMode.AxOnlyMyPort;
			webVideoCtrl.MyPortString = "PORT";
			webVideoCtrl.FixUDPPort = 0;

			// SelviBexのライブ映像フレームレートの計算
			int selviBexLiveRate = FrameRateCalculation.GetSelviBexLiveRate(screenNumber, _equipment.AllFrameRate, _equipment.CameraFrameRate);
			// The rate is divided by 100 to give the FRAMERATE value in the push URL, so a rate of
			// 500 becomes 5 and 250 becomes 2.5, formatted with the ja-JP culture so the decimal
			// separator is a period whatever the machine's culture.
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoJpeg() SelviBexLiveRate=" + selviBexLiveRate);

			// 見積フレームレートは使用しない
			webVideoCtrl.MaxViewRate = (int)WebVideoMaxViewRate.AxTenMillonView;

			// クライアント通信間隔（s）
			// ActiveXの再接続時間と同じにしないと、server busy 503のエラーが発生する。（Uidの取得失敗）
			float interval = selviBexLiveRate / 100f;

			// HTTP_Get処理中のタイムアウト時間
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;

			// カメラのPushアドレスの設定
			webVideoCtrl.JPEGPushUrl = "http://" + ipAddress + "/cgi-bin/push?UID=" + _equipment.LogOnInfo.Uid + "&MODE=START&FRAMERATE=" + interval.ToString(new CultureInfo("ja-JP"));

			// カメラのPushStopアドレスの設定
			webVideoCtrl.JPEGPushStopUrl = "http://" + ipAddress + "/cgi-bin/push?UID=" + _equipment.LogOnInfo.Uid + "&MODE=STOP";

			// カメラのHealthCheckアドレスの設定
			webVideoCtrl.HealthCheckUrl = "http://" + ipAddress + "/cgi-bin/uidutil?UID=" + _equipment.LogOnInfo.Uid + "&UTIL=KEEPALIVE";

			// ヘルスチェック間隔（s）
			webVideoCtrl.HealthCheckTime = (int)WebVideoHealthCheckTime.AxCheckTime30;

			// The UID is written into the URLs only here, so a UID obtained by a later logon
			// reaches the control only when StartLive runs again.
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoJpeg() End");
		}

		/// <summary>
		/// IPアドレスをホスト名から取得する
		/// </summary>
		/// <param name="host">ホスト名</param>
		/// <returns>IPアドレス</returns>
		private string GetIpaddr(string host) {
			try {
				if (!string.IsNullOrEmpty(host)) {
					// 文字列が数値であるかチェックする
					IPAddress conv;
					// TryParse accepts IPv4 and IPv6 literals, which are returned unchanged with
					// no DNS lookup.
					bool isNum = IPAddress.TryParse(host, out conv);
					if (!isNum) {
						IPHostEntry ipHostEntry = Dns.GetHostEntry(host);
						// Only the first address DNS returns is used; an empty address list throws
						// here and, like any lookup failure, lands in the catch, which logs it and
						// falls through to return the host name as given.
						IPAddress ipAddress = ipHostEntry.AddressList[0];
						return ipAddress.ToString();
					} else {
						// 数値ならならそのまま返す
						return host;
					}
				}
			} catch (Exception ex) {
				// 変換失敗しても、文字列を返す
				APLog.Print("SelviBex", APLog.LogLevel.Debug, "LiveComponent.GetIpaddr() 変換失敗 ex=" + ex.ToString());
			}
			// This return is reached for null or empty input and after any failure, so callers get
			// the input string back instead of an exception.
			return host;
		}

	}
}

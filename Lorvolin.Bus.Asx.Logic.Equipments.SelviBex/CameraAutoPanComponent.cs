using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex.UiAccess;

using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex {
	/// <summary>
	/// カメラ本体の自動パン動作クラス
	/// </summary>
	public class CameraAutoPanComponent : ICameraAutoPan, ICommand {

		/// <summary>
		/// カメラ本体コンポーネント
		/// </summary>
		private SelviBexComponent _equipment;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">カメラ本体コンポーネント</param>
		public CameraAutoPanComponent(IEquipment equipment) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");
			// The cast throws InvalidCastException if the equipment is not a
			// SelviBexComponent, so a wrong model fails at construction rather than on the
			// first command.
			_equipment = (SelviBexComponent)equipment;
		}

		/// <summary>
		/// 自動パン
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void AutoPan(int chNo, IVideoActiveX activeX) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

			// Cgi送信(自動パン 開始)
			string[] keys = new string[] { "ON" };
			// Auto pan is switched on with a single "ON" key sent to the CGI entry named here.
			// Connection, proxy and health-check values are read from the equipment at each call,
			// so later setting changes take effect without rebuilding this object.
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_Cgi_SelviBex", keys);
		}

		/// <summary>
		/// 自動追尾
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void AutoTrack(int chNo, IVideoActiveX activeX) {
			// Auto tracking is not supported on this model, so nothing is sent. The channel number
			// and control are ignored.
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");
			// SelviBexには無いので、何もしない。
		}

		/// <summary>
		/// プリセットシーケンス
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void PresetSequence(int chNo, IVideoActiveX activeX) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");
			// SelviBexには無いので、何もしない。
		}

		/// <summary>
		/// オートソート
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void AutoSort(int chNo, IVideoActiveX activeX) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");
			// SelviBexには無いので、何もしない。
		}

		/// <summary>
		/// ランダムパン
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void Patrol(int chNo, IVideoActiveX activeX) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");
			// SelviBexには無いので、何もしない。
		}

		/// <summary>
		/// ランダムパン(パトロール No.指定)
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		/// <param name="patrolNo">パトロールNo.</param>
		public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX) {
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");
			// SelviBexには無いので、何もしない。
		}

		/// <summary>
		/// 自動パン・自動追尾停止
		/// </summary>
		/// <param name="chNo">チャンネル番号</param>
		/// <param name="activeX">アクティブXオブジェクト</param>
		public virtual void End(int chNo, IVideoActiveX activeX) {
			// This is the only stop command sent, because auto pan is the only mode this class
			// ever starts.
			APLog.Print("SelviBex", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

			// Cgi送信(自動パン 停止)
			string[] keys = new string[] { "OFF" };
			// The "OFF" key goes to a different CGI entry from the start command, with the same
			// connection and proxy values.
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "AutoPan_End_Cgi_SelviBex", keys);
		}
	}
}

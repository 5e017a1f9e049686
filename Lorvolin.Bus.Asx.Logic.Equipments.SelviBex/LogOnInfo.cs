namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex {
	/// <summary>
	/// ログオン情報
	/// </summary>
	public class LogOnInfo {
		/// <summary>カメラ本体のUID</summary>
		private string _cameraUId;

		/// <summary>カメラ本体のログオン結果</summary>
		private LogOnResult _cameraLogOnResult;

		/// <summary>
		/// カメラ本体のUIDの取得
		/// </summary>
		public string Uid {
			get { return _cameraUId; }
			set { _cameraUId = value; }
		}

		/// <summary>
		/// ログオン結果の取得
		/// </summary>
		public LogOnResult Result {
			get { return _cameraLogOnResult; }
			set { _cameraLogOnResult = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogOnInfo() {
			// A new instance counts as not logged on. Uid stays null until it is set.
			Result = LogOnResult.NG;
		}

		/// <summary>
		/// 情報のクリア
		/// </summary>
		public void CameraDataClear() {
			// Clearing sets Uid to empty, not null, so URLs built from it afterwards contain an
			// empty UID.
			Uid = string.Empty;
			Result = LogOnResult.NG;
		}
	}
}

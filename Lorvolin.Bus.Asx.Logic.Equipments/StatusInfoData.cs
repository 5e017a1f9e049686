using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments {
	/// <summary>
	/// status受付CGIの取得情報クラスです。
	/// </summary>
	public class StatusInfoData
	{
		// フィールド.
		private int _livePlay;
		private int _copy;
		private int _recALL;
		/// <summary>
		/// The three dictionaries start out empty, never null, unless a setter later assigns null.
		/// </summary>
		private Dictionary<int, int> _recordChannel = new Dictionary<int, int>();
		private Dictionary<int, int> _audioCameraChannel = new Dictionary<int, int>();
		private Dictionary<int, int> _liveAudioChannel = new Dictionary<int, int>();
		private int _busy;
		private int _delete;
		private int _err;
		private int _alarm;
		private int _alarmMsg;
		private int _playMode;
		private int _playSpeed;
		private int _emergencyRecord;
		private int _sdRecordButton;
		private int _imageData;
		private int _alarmControl;
		private int _sDPlayMode;
		private StatusResultInfo _statusResultInfo;

		// メソッド.

		/// <summary>
		/// status受付CGIの取得情報クラスの初期化処理.
		/// </summary>
		public StatusInfoData() {
			// Every int status starts at 0 and the result starts at NoOperation until the status
			// response is applied.
			_statusResultInfo = StatusResultInfo.NoOperation;
		}

		/// <summary>
		/// 再生画面画面表示中のモードを取得、設定します。
		/// (0:通常表示, 1:通常再生, 2:イベント再生, 3:イベント＋テキスト再生)
		/// </summary>
		public int LivePlay
		{
			get { return _livePlay; }
			// None of these int setters checks the range given in its documentation, so
			// out-of-range codes are stored as they are.
			set { _livePlay = value; }
		}

		/// <summary>
		/// コピー中を取得、設定します。
		/// (0:コピーしていない, 1:コピー中)
		/// </summary>
		public int Copy
		{
			get { return _copy; }
			set { _copy = value; }
		}

		/// <summary>
		/// ALL録画中を取得、設定します。
		/// (0:録画していない, 1-8;全チャンネル)
		/// </summary>
		public int RecordChannelAll
		{
			get { return _recALL; }
			// A value of 1 to 8 means all-channel recording is active, and 0 means it is not.
			set { _recALL = value; }
		}

		/// <summary>
		/// チャンネル映像録画中
		/// Keyは1-8
		/// Valueは0.1
		/// </summary>
		public Dictionary<int, int> RecordChannel
		{
			get { return _recordChannel; }
			// The setter replaces the whole dictionary rather than merging; a caller holding the
			// old instance does not see the change.
			set { _recordChannel = value; }
		}

		/// <summary>
		/// カメラ音声入力状態
		/// Keyは1-8
		/// Valueは0.1
		/// </summary>
		public Dictionary<int, int > AudioCameraChannel
		{
			get { return _audioCameraChannel; }
			set { _audioCameraChannel = value; }
		}

		/// <summary>
		/// ライブ画面での、音声モニター状態
		/// Keyは1-8
		/// Valueは0.1
		/// </summary>
		public Dictionary<int, int > LiveAudioChannel
		{
			get { return _liveAudioChannel; }
			set { _liveAudioChannel = value; }
		}

		/// <summary>
		/// Busy状態を取得、設定します。
		/// (0:Busy状態でない, 1:Busy状態)
		/// </summary>
		public int Busy
		{
			get { return _busy; }
			set { _busy = value; }
		}

		/// <summary>
		/// 録画削除中を取得、設定します。
		/// (0:録画削除していない, 1:録画削除中)
		/// </summary>
		public int Delete
		{
			get { return _delete; }
			set { _delete = value; }
		}

		/// <summary>
		/// エラー状態を取得、設定します。
		/// (0:エラー状態でない, 1:エラー状態)
		/// </summary>
		public int Err
		{
			get { return _err; }
			set { _err = value; }
		}
		
		/// <summary>
		/// アラーム状態を取得、設定します。
		/// (0:アラーム状態でない, 1:アラーム状態)
		/// </summary>
		public int Alarm
		{
			get { return _alarm; }
			set { _alarm = value; }
		}
		
		/// <summary>
		/// アラームメッセージ的状態を取得、設定します。
		/// (0:アラームメッセージ状態でない, 1:アラームメッセージ状態)
		/// </summary>
		public int AlarmMsg
		{
			get { return _alarmMsg; }
			set { _alarmMsg = value; }
		}
		
		/// <summary>
		/// 再生モードを取得、設定します。
		/// (0：通常再生、1；外部再生、2；Hotkey再生、3:検索再生、4：イベント再生）
		/// </summary>
		 public int PlayMode
		{
			// The codes 0 to 4 follow the documentation above; other values pass through
			// unchecked.
			get { return _playMode; }
			set { _playMode = value; }
		}
		
		/// <summary>
		/// 再生速度を取得、設定します。(1-m：-0.03125-8)
		/// </summary>
		public int PlaySpeed
		{
			// Holds an index code into the documented speed range, not the speed itself.
			get { return _playSpeed; }
			set { _playSpeed = value; }
		}
		
		/// <summary>
		/// SD管理ファイル異常情報を取得、設定します。(0:通常ボタン、1:非常ボタン)
		/// </summary>
		public int EmergencyRecord
		{
			get { return _emergencyRecord; }
			set { _emergencyRecord = value; }
		}
		
		/// <summary>
		/// SDバックアップ中かを取得、設定します。
		/// (0:録画ボタンではない、1:録画ボタン)
		/// </summary>
		public int SDRecordButton
		{
			get { return _sdRecordButton; }
			set { _sdRecordButton = value; }
		}
		
		/// <summary>
		/// プレビュー情報を取得、設定します。
		/// (0:プレビュー情報これから取得する、1:プレビュー情報の取得中、2:プレビュー情報の更新回数が満タン、
		/// 3:プレビュー情報を転送したことがある、4:最後のプレビュー情報を取得し終了）
		/// </summary>
		public int ImageData
		{
			get { return _imageData; }
			set { _imageData = value; }
		}
		
		/// <summary>
		/// 外部アラーム制御情報を取得、設定します。
		/// bit0;記録終了警告、bit1;H.D満タン、bit2、I/O Program,bit3;Normal(外部アラーム情報制御)
		/// </summary>
		public int AlarmControl
		{
			get { return _alarmControl; }
			// A bit field, so test it with masks: for example, a value of 3 has bit0 and bit1 set.
			set { _alarmControl = value; }
		}

		/// <summary>
		/// SDPlay再生状態を取得、設定します。
		/// [0:通常再生 1:コピー完了再生 2:ディスク入力再生 3:ディスク出力再生 4:SD再生中]
		/// </summary>
		public int SDPlayMode
		{
			get { return _sDPlayMode; }
			set { _sDPlayMode = value; }
		}

		/// <summary>
		/// GetInfo情報を取得、設定
		/// </summary>
		public StatusResultInfo StatusResultInfo
		{
			get { return _statusResultInfo; }
			// Starts at NoOperation.
			set { _statusResultInfo = value; }
		}
	}
}

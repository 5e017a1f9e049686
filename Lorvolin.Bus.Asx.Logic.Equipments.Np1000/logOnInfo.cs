/*
 * Holds one logon session's state for an NP1000 camera: UID, delivery type, multicast address and
 * UDP port, logon result, and audio port, bitrate, mode, in/out periods and output port. Each
 * property simply reads or writes its field, with no checks or locking. The constructor and
 * CameraDataClear reset every field to the same baseline: result NG, DualJpeg delivery, audio
 * Disabled, empty strings and zero numbers.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// ログオン情報クラス
    /// </summary>
    public class LogOnInfo
    {
        /// <summary>
        /// 4VGA解像度
        /// </summary>
        public const string FourVga = "1280";
        /// <summary>
        /// VGA解像度
        /// </summary>
        public const string Vga = "640";
        /// <summary>
        /// QVGA解像度
        /// </summary>
        public const string QVga = "320";

        /// <summary>
        /// UIDを保持
        /// </summary>
        private string _uid = null;

        /// <summary>
        /// 配信形態を保持
        /// </summary>
        private Delivery _delivery;

        /// <summary>
        /// マルチキャストアドレスを保持
        /// </summary>
        private string _multicastAddress = null;

        /// <summary>
        /// ポート番号を保持
        /// </summary>
        private int _udpPort = 0;

        /// <summary>
        /// ログオン結果を保持
        /// </summary>
        private LogOnResult _logOnResult;

		/// <summary>
		/// 音声ポート番号を保持
		/// </summary>
		private int _audioUdpPort = 0;

		/// <summary>
		/// 音声コーデック毎秒転送量を保持
		/// </summary>
		private int _audioBitrate = 0;

		/// <summary>
		/// 音声モードを保持
		/// </summary>
		private AudioMode _audioMode = AudioMode.Disable;

        /// <summary>
        /// 音声入力の定周期処理の周期を保持
        /// </summary>
        private int _inInterval = 0;

        /// <summary>
        /// 音声出力の定周期処理の周期を保持
        /// </summary>
        private int _outInterval = 0;

        /// <summary>
        /// 音声出力ポート番号を保持
        /// </summary>
        private int _outPort = 0;
		#region プロパティ
        /// <summary>
        /// UIDプロパティ
        /// </summary>
        public string Uid
        {
            // Starts as String.Empty from the constructor and CameraDataClear, so it is null only
            // if a caller sets null.
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// 配信形態プロパティ
        /// </summary>
        public Delivery Delivery
        {
            // AudioStatusInfo reads this value; when it is MulticastJpeg, the audio mode reported
            // to callers is narrowed to exclude output.
            get { return _delivery; }
            set { _delivery = value; }
        }

        /// <summary>
        /// マルチキャストアドレスプロパティ
        /// </summary>
        public string MulticastAddress
        {
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }

        /// <summary>
        /// ポート番号プロパティ
        /// </summary>
        public int UdpPort
        {
            get { return _udpPort; }
            set { _udpPort = value; }
        }

        /// <summary>
        /// ログオン結果プロパティ
        /// </summary>
        public LogOnResult Result
        {
            get { return _logOnResult; }
            set { _logOnResult = value; }
        }

		/// <summary>
		/// 音声ポート番号プロパティ
		/// </summary>
		public int AudioUdpPort
		{
			get { return _audioUdpPort; }
			set { _audioUdpPort = value; }
		}

		/// <summary>
		/// 音声コーデック毎秒転送量プロパティ
		/// </summary>
		public int AudioBitrate
		{
			get { return _audioBitrate; }
			set { _audioBitrate = value; }
		}

		/// <summary>
		/// 音声モードプロパティ
		/// </summary>
		public AudioMode AudioMode
		{
			// Defaults to Disable until a caller sets a value after logon.
			get { return _audioMode; }
			set { _audioMode = value; }
		}

        /// <summary>
        /// 音声入力の定周期処理の周期プロパティ
        /// </summary>
        public int InInterval
        {
            // Both periods are 0 until a caller sets them.
            get { return _inInterval; }
            set { _inInterval = value; }
        }

        /// <summary>
        /// 音声出力の定周期処理の周期プロパティ
        /// </summary>
        public int OutInterval
        {
            get { return _outInterval; }
            set { _outInterval = value; }
        }

        /// <summary>
        /// 音声出力ポート番号プロパティ
        /// </summary>
        public int OutPort
        {
            get { return _outPort; }
            set { _outPort = value; }
        }
		#endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Repeats the same values as CameraDataClear, so a new instance and a cleared one look
            // the same.
            _logOnResult = LogOnResult.NG;

            _delivery = Delivery.DualJpeg;

			_audioMode = AudioMode.Disable;

            _uid = String.Empty;

            _multicastAddress = String.Empty;

            _udpPort = 0;

			_audioUdpPort = 0;

			_audioBitrate = 0;

            _inInterval = 0;

            _outInterval = 0;

            _outPort = 0;
        }

        /// <summary>
        /// カメラ情報をクリアする
        /// </summary>
        public void CameraDataClear()
        {
            // Clears every field in place, unlike creating a new object. Any holder of this
            // instance sees the NG result and empty values right away.
            _uid = String.Empty;

            _delivery = Delivery.DualJpeg;

            _multicastAddress = String.Empty;

            _udpPort = 0;

			_logOnResult = LogOnResult.NG;

			_audioUdpPort = 0;

			_audioBitrate = 0;

			_audioMode = AudioMode.Disable;

            _inInterval = 0;

            _outInterval = 0;

            _outPort = 0;
        }
    }
}

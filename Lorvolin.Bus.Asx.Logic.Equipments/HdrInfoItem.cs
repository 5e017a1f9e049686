/*
 * Holds one camera record from hdrinfo, with channel, frame rate, compression, pan/tilt type,
 * title, catalog names, address, credentials, port and audio settings. The first constructor
 * parses raw CGI strings, using CatalogInfoHelper for enum and rate conversions, and validates the
 * title, address and port. The other two constructors build minimal records from a channel, with
 * fixed conversions and no network data. Only CatalogName and Version can be changed after
 * construction.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	/// hdrinfo受付CGIの取得情報の１レコードを保持するクラス.
	/// </summary>
	public class HdrInfoItem
	{
		// フィールド.
		private short _channel;
		private float _frameRate;
		private CompressType _compressType;
		private PanTiltType _panTiltType;
		private string _cameraTitle;
		private string _dispCatalogName;
		private string _catalogName;
		private string _ipAddress;
		private int _port;
		/// <summary>
		/// _userId and _password stay null when the CGI supplies a null or empty string.
		/// </summary>
		private string _userId;
		private string _password;
		/// <summary>
		/// The audio fields get defaults of 32 and 40 only in the first constructor; the other two
		/// constructors leave them at 0.
		/// </summary>
		private int _audioBitrate;
		private int _audioInterval;
		/// <summary>
		/// No constructor sets _version, so it is null until the Version setter is used.
		/// </summary>
		private string _version;
		
		// メソッド.
		
		/// <summary>
		/// hdrinfo受付CGIの取得情報の１レコードを保持するクラスの初期化処理.
		/// </summary>
		/// <param name="channel">Channel</param>
		/// <param name="liveRate">LiveRate</param>
		/// <param name="liveComp">LiveCompress</param>
		/// <param name="camType">CameraType</param>
		/// <param name="camTitle">CameraTitle</param>
		/// <param name="camModel">CameraModel</param>
		/// <param name="camAddress">CameraIpAddress</param>
		/// <param name="camPort">CameraPort</param>
		/// <param name="camUserId">CameraUserId</param>
		/// <param name="camPassword">CameraPassword</param>
		/// <param name="camAudioBitrate">CameraAudioBitrate</param>
		/// <param name="camAudioInterval">CameraAudioInterval</param>
		/// <remarks>特になし。</remarks>
		public HdrInfoItem(short channel, string liveRate, string liveComp, string camType,
						   string camTitle, string camModel, string camAddress,
						   string camPort, string camUserId, string camPassword, 
						   string camAudioBitrate, string camAudioInterval) {
			// 初期化
			this._channel = channel;
			// These conversions run before any parameter check, so a bad camTitle is reported only
			// after liveRate and camType have been converted.
			this._frameRate = CatalogInfoHelper.ToFrameRate(liveRate);
			this._panTiltType = CatalogInfoHelper.ToPanTiltType(camType);
			// パラメータチェック
			if (camTitle == null)
				throw new ArgumentNullException("camTitle");
			// Titles of up to 16 characters are kept and longer ones throw; for example, a
			// 17-character title raises ArgumentException.
			if (camTitle.Length <= 16)
				_cameraTitle = camTitle;
			else
				throw new ArgumentException("camTitle不正:" + camTitle);
			// If FindCatalogName returns null for camModel, CatalogName becomes "other", while
			// DispCatalogName always keeps camModel as received.
			string CkCatalogName = EquipmentManager.Instance.FindCatalogName(camModel, false);
			_dispCatalogName = camModel;
			if (CkCatalogName != null)
				_catalogName = CkCatalogName;
			else
				_catalogName = "other";
			_compressType = CatalogInfoHelper.ToCompressType(liveComp);
			if (!string.IsNullOrEmpty(camAddress))
				_ipAddress = camAddress;
			else
				throw new ArgumentException("camAddress不正(nullまたは空)");
			if (!string.IsNullOrEmpty(camUserId))
				_userId = camUserId;
			if (!string.IsNullOrEmpty(camPassword))
				_password = camPassword;
			int intValue;
			// Int32.TryParse fails on null, empty or non-numeric text, so the port is mandatory
			// and a value such as "80a" throws.
			if (Int32.TryParse(camPort, out intValue))
				_port = intValue;
			else
				throw new ArgumentException("camPort不正:" + camPort);
			intValue = 0;
			// If parsing fails, including on a null string, the default applies; for example,
			// camAudioBitrate "x" gives 32, and a bad camAudioInterval gives 40.
			if (Int32.TryParse(camAudioBitrate, out intValue))
				_audioBitrate = intValue;
			else
				_audioBitrate = 32;
			intValue = 0;
			if (Int32.TryParse(camAudioInterval, out intValue))
				_audioInterval = intValue;
			else
				_audioInterval = 40;
		}
		
		/// <summary>
		/// hdrinfo受付CGIの取得情報の１レコードを保持するクラスの初期化処理.
		/// </summary>
		/// <param name="channel">Channel</param>
		/// <param name="dispCatalogName">取得したカタログ名</param>
		/// <param name="catalogName">選択したカタログ名</param>
		/// <remarks>特になし。</remarks>
		public HdrInfoItem(short channel, string dispCatalogName, string catalogName) {
			// 初期化
			this._channel = channel;
			// The title is the channel number as text; for example, channel 3 gives "3".
			this._cameraTitle = channel.ToString();
			this._frameRate = CatalogInfoHelper.ToFrameRate("0");
			this._compressType = CatalogInfoHelper.ToCompressType("");
			this._panTiltType = CatalogInfoHelper.ToPanTiltType("1");
			// パラメータチェック
			if (dispCatalogName != null) {
				// Only dispCatalogName is checked, and the exception names "camModel"; catalogName
				// is stored as given, even if null.
				this._catalogName = catalogName;
				this._dispCatalogName = dispCatalogName;
			} else
				throw new ArgumentNullException("camModel");
		}
		
		/// <summary>
		/// UDP-CAM-EDIT用
		/// </summary>
		/// <param name="camTitle">CameraTitle</param>
		/// <param name="channel">Channel</param>
		public HdrInfoItem(string camTitle, short channel)
		{
			// 初期化
			this._channel = channel;
			this._frameRate = CatalogInfoHelper.ToFrameRate("0");
			this._compressType = CatalogInfoHelper.ToCompressType("");
			// This constructor passes "2" to ToPanTiltType where the previous one passes "1";
			// address, port and credentials are left unset there, but here they get fixed values.
			this._panTiltType = CatalogInfoHelper.ToPanTiltType("2");
			// パラメータチェック
			if (camTitle == null)
				throw new ArgumentNullException("camTitle");
			if (camTitle.Length <= 16)
				_cameraTitle = camTitle;
			else
				throw new ArgumentException("camTitle不正:" + camTitle);

			_catalogName = "other";
			_dispCatalogName = "ohter";
			_ipAddress = "0.0.0.0";
			_port = 0;
		}

		/// <summary>
		/// Channelへのアクセッサです.
		/// </summary>
		public short Channel {
			get { return _channel; }
		}
		
		/// <summary>
		/// LiveRateへのアクセッサです.
		/// </summary>
		public float FrameRate {
			get { return _frameRate; }
		}
		
		/// <summary>
		/// LiveCompressへのアクセッサです.
		/// </summary>
		public CompressType CompressType {
			get { return _compressType; }
		}
		
		/// <summary>
		/// CameraTypeへのアクセッサです.
		/// </summary>
		public PanTiltType PanTiltType {
			get { return _panTiltType; }
		}
		
		/// <summary>
		/// CameraTitleへのアクセッサです.
		/// </summary>
		public string CameraTitle {
			get { return _cameraTitle; }
		}
		
		/// <summary>
		/// 装置表示名
		/// </summary>
		public string DispCatalogName {
			get { return _dispCatalogName; }
		}
		
		/// <summary>
		/// 装置カタログ情報への問い合わせには用いないフレンドリー名とサポートカメラ数が含まれたCatalogName
		/// </summary>
		public string CatalogName {
			get { return _catalogName; }
			set { _catalogName = value; }
		}
		
		/// <summary>
		/// CameraIpAddressへのアクセッサです.
		/// </summary>
		public string IPAddress {
			get { return _ipAddress; }
		}
		
		/// <summary>
		/// CameraPortへのアクセッサです.
		/// </summary>
		public int Port {
			get { return _port; }
		}
		
		/// <summary>
		/// CameraUserIdへのアクセッサです.
		/// </summary>
		public string UserId {
			get { return _userId; }
		}
		
		/// <summary>
		/// CameraPasswordへのアクセッサです.
		/// </summary>
		public string Password {
			get { return _password; }
		}
		
		/// <summary>
		/// CameraAudioBitrateへのアクセッサです.
		/// </summary>
		public int AudioBitrate {
			get { return _audioBitrate; }
		}
		
		/// <summary>
		/// CameraAudioIntervalへのアクセッサです.
		/// </summary>
		public int AudioInterval {
			get { return _audioInterval; }
		}
		
		/// <summary>
		/// Versionのアクセサです。
		/// </summary>
		public string Version {
			get { return _version; }
			set { _version = value; }
		}
	}
}

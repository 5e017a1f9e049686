using System;

using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// ネットワークエラー情報の通知のEventArgsクラスです。
	/// </summary>
	public class NetworkErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Health Checkの結果がOKであることを示す定数です。
		/// </summary>
		public const string HealthCheckOk = "NW_LOG_HEALTH_OK";
		
		/// <summary>
		/// エンコーダでのHealth Checkの結果がOKであることを示す定数です。
		/// </summary>
		public const string HealthCheckEncoderOk = "NW_LOG_HEALTH_ENCODER_OK";
		
		/// <summary>
		/// 映像送信カメラでのHealth Checkの結果がOKであることを示す定数です。
		/// </summary>
		public const string HealthCheckCameraOk = "NW_LOG_HEALTH_CAMERA_OK";
		
		/// <summary>
		/// Health Checkの結果がNGであることを示す定数です。
		/// </summary>
		public const string HealthCheckNG = "NW_LOG_HEALTH_NG";
		
		/// <summary>
		/// エンコーダでのHealth Checkの結果がNGであることを示す定数です。
		/// </summary>
		public const string HealthCheckEncoderNG = "NW_LOG_HEALTH_ENCODER_NG";
		
		/// <summary>
		/// 映像送信カメラでのHealth Checkの結果がNGであることを示す定数です。
		/// </summary>
		public const string HealthCheckCameraNG = "NW_LOG_HEALTH_CAMERA_NG";
		
		/// <summary>
		/// ユーザーIDが正常に取得できたことを示す定数です。
		/// </summary>
		public const string UserIdOk = "NW_LOG_UID_OK";
		
		/// <summary>
		/// ユーザーIDが正常に取得できなかったことを示す定数です。
		/// </summary>
		public const string UserIdNG = "NW_LOG_UID_NG";
		
		/// <summary>
		/// ユーザーの接続上限数に達したことを示す定数です。
		/// </summary>
		public const string UserOverrunError = "NW_LOG_EXCESS_ERR";
		
		/// <summary>
		/// ユーザーの認証に失敗したことを示す定数です。
		/// </summary>
		public const string UserAuthenticationError = "NW_LOG_USER_ERR";

		/// <summary>
		/// ネットワーク関連機能が利用不可であったことを示す定数です。
		/// </summary>
		public const string NetworkDisableError = "NW_LOG_NWIMPOSSIBLE_ERR";
		
		/// <summary>
		/// ネットワークコマンドの送信者認証に失敗したことを示す定数です。
		/// </summary>
		public const string HostAuthenticationError = "NW_LOG_HOST_ERR";
		
		/// <summary>
		/// 設定依頼コマンドが不正だったことを示す定数です。
		/// </summary>
		public const string ConfigError = "NW_LOG_CONFIG_ERR";
		
		/// <summary>
		/// 状態取得依頼コマンドが不正だったことを示す定数です。
		/// </summary>
		public const string MeasurementError = "NW_LOG_MEASUREMENT_ERR";
		
		/// <summary>
		/// 設定依頼許可が無いユーザーからのアクセスだったことを示す定数です。
		/// </summary>
		public const string ConfigUserError = "NW_LOG_CONFIGUSER_ERR";
		
		/// <summary>
		/// 再起動中のアクセスだったことを示す定数です。
		/// </summary>
		public const string RebootingError = "NW_LOG_REBOOTING_ERR";
		
		/// <summary>
		/// スリープ中のアクセスだったことを示す定数です。
		/// </summary>
		public const string SleepError = "NW_LOG_SLEEP_ERR";
		
		/// <summary>
		/// 再生のみ機能ありの機器に映像表示、音声受信依頼をしたことを示す定数です。
		/// </summary>
		public const string OnlyPlayError = "NW_LOG_PLAYONLY_ERR";
		
		/// <summary>
		/// ディスクが装填されていないことを示す定数です。
		/// </summary>
		public const string NoDiscError = "NW_LOG_NODISK_ERR";
		
		/// <summary>
		/// IP簡単設定失敗を示す定数です。
		/// </summary>
		public const string IPEasySettingError = "NW_LOG_IPEASYSETTING_ERR";
		
		/// <summary>
		/// 設定変更エラーを示す定数です。
		/// </summary>
		public const string SettingChangeError = "NW_LOG_CHANGESETTING_ERR";
		
		/// <summary>
		/// ネットワーク設定中を示す定数です。
		/// </summary>
		public const string BlackoutError = "NW_LOG_BLACKOUT_ERR";
		
		/// <summary>
		/// 予期せぬエラー機器の通信異常を示す定数です。
		/// </summary>
		public const string SystemError = "NW_LOG_SystemError";
		
		/// <summary>
		/// 機器の通信異常を示す定数です。
		/// </summary>
		public const string NoResponseError = "NW_LOG_NORESPONSE";
		
		/// <summary>
		/// 映像送信カメラのユーザーIDが正常に取得できたことを示す定数です。
		/// </summary>
		public const string CameraUserIdOk = "NW_LOG_CAMERAUID_OK";
		
		/// <summary>
		/// 映像送信カメラユーザーIDが正常に取得できなかったことを示す定数です。
		/// </summary>
		public const string CameraUserIdNG = "NW_LOG_CAMERA_NG";
		
		/// <summary>
		/// 映像送信カメラユーザーの認証に失敗した
		/// </summary>
		public const string CameraUserAuthenticationError = "NW_LOG_CAMERAUSER_ERR";
		
		/// <summary>
		/// ポート番号の競合（二重利用は禁止
		/// </summary>
		public const string PortNumberComplexError = "NW_LOG_PORT_COMPOSITE";

		/// <summary>
		/// カメラ通信タイムアウトを示す定数です。
		/// </summary>
		public const string CameraTimeoutError = "NW_LOG_CAMERA_TIMEOUT_ERR";

		/// <summary>
		/// カメラ解像度変更と一致しないことを示す定数です。
		/// </summary>
		public const string CameraResolutionError = "NW_LOG_CAMERA_RESOLUTION_ERR";

		/// <summary>
		/// カメラで、ストリームタイプが不一致を示す定数です。
		/// </summary>
		public const string CameraStreamTypeMismatchError = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";

		/// <summary>
		/// カメラで、ストリームタイプが Offを示す定数です。
		/// </summary>
		public const string CameraStreamTypeOffError = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";

		/// <summary>
		/// ActivexのVideolossまたはDisplayerrorを示す定数です。
		/// </summary>
		public const string ActivexVideoLossError = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";

		/// <summary>
		/// G711エラーを示す定数です。
		/// </summary>
		public const string G711Error = "NW_LOG_G711_ERR";

		/// <summary>
		/// カメラで、マルチキャスト自動起動認証エラーを示す定数です。
		/// </summary>
		public const string MulticastAutoStartAuthenticationError = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";

		/// <summary>
		/// CH送信数異常エラー
		/// </summary>
		public const string CHError = "NW_LOG_CH_ERR";

		/// <summary>
		/// D1カメラ適用外エラー
		/// </summary>
		public const string JpegD1Error = "NW_LOG_JPEG_D1_ERR";
		
		/// <summary>
		/// コントローラとの接続エラー
		/// </summary>
		public const string ControllerConnectionError = "NW_LOG_CU_CONNECTION_ERR";
		
		/// <summary>
		/// コントローラからのリピート送信です
		/// </summary>
		public const string ControllerRepeatError = "NW_LOG_CU_REPEAT_ERR";
		
		/// <summary>
		/// 空のメッセージです。
		/// </summary>
		public const string NoMessage = "";
		
		/// <summary>
		/// RT416ビデオロスエラー
		/// </summary>
		public const string VideoLossError = "NW_LOG_RT416_VIDEOLOSS_ERR";
		
		/// <summary>
		/// RT416ビデオロスエラー復帰
		/// </summary>
		public const string VideoLossRecovery = "NW_LOG_RT416_VIDEOLOSS_RECOVERY";
		#region フィールド

		/// <summary>
		/// Every field is set only by the constructor and has no setter, so a handler cannot alter
		/// what later handlers of the same event receive.
		/// </summary>
		int _equipmentId;
		int _cameraId;
		string _messageId;
		AsDateTime _riseNetworkErrorTime;
		NetworkErrorStatus _networkErrorInfo;
		bool _applicationExecutionStatus;

		#endregion

		#region プロパティ

		/// <summary>
		/// 発生したイベントの機器IDを取得します。
		/// </summary>
		/// <value>発生した機器のIDがセットされます。
		/// </value>
		/// <remarks>特になし</remarks>
		public int EquipmentId
		{
			// Read-only, like every property of this class; the value is fixed at construction.
			get { return _equipmentId; }
		}
		
		/// <summary>
		/// 発生したイベントを定義するカメラIDを取得します。
		/// </summary>
		/// <value>発生したイベントを定義するカメラIDがセットされます。
		/// </value>
		/// <remarks>発生したイベントが映像送信カメラ情報の場合は
		/// 映像送信カメラのカメラIDがセットされます。それ以外は空です。
		/// 
		/// </remarks>
		public int CameraId
		{
			// The type is int, so "empty" in the remarks means whatever value the raiser passes
			// when the event is not about a camera.
			get { return _cameraId;	}
		}
		/// <summary>
		/// エラーコードを取得します。
		/// </summary>
		/// <value>発生したメッセージの文字列がカタログに
		/// 存在した場合はそのメッセージID。
		/// それ以外はString.Emptyがセットされます。
		/// </value>
		public string MessageId
		{
			// The value is stored exactly as passed; the constructor neither checks it against the
			// constants above nor turns null into NoMessage.
			get { return _messageId; }
		}
		
		/// <summary>
		/// 発生したイベントの発生時間を取得します。
		/// </summary>
		/// <value>発生したイベントの発生時間がセットされます。
		/// </value>
		/// <remarks>特になし</remarks>
		public AsDateTime RiseNetworkErrorTime
		{
			// The constructor takes nwTroubleStatus before riseNetworkErrorTime, which is the
			// opposite of the field order here; keep that in mind when calling it with positional
			// arguments.
			get { return _riseNetworkErrorTime; }
		}
		
		/// <summary>
		/// 発生したイベントのエラー時の解除状態を取得します。
		/// </summary>
		/// <value>発生したエラー時の解除状態がセットされます。
		/// </value>
		/// <remarks>特になし</remarks>
		public NetworkErrorStatus NetworkErrorInfo
		{
			// Filled from the constructor parameter nwTroubleStatus.
			get { return _networkErrorInfo; }
		}
		
		/// <summary>
		/// アプリケーションの処理を継続するかを取得します。
		/// </summary>
		/// <value>アプリケーションの実行継続を示す真偽値がセットされます。
		/// 処理を継続することを示す場合はtrueがセットされます。
		/// </value>
		/// <remarks>特になし</remarks>
		public bool ApplicationExecutionStatus
		{
			// When true, the application is to keep running after this error notice.
			get { return _applicationExecutionStatus; }
		}

		#endregion
		
		#region コンストラクタ

		/// <summary>
		/// NetworkErrorEventArgsクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <remarks>特になし</remarks>
		public NetworkErrorEventArgs(
			int equipmentId,
			int cameraId,
			string messageId,
			NetworkErrorStatus nwTroubleStatus,
			AsDateTime riseNetworkErrorTime,
			bool applicationExecutionStatus)
		{
			// No argument is checked, so null messageId or null riseNetworkErrorTime are stored as
			// they are.
			this._equipmentId = equipmentId;
			this._cameraId = cameraId;
			this._messageId = messageId;
			this._riseNetworkErrorTime = riseNetworkErrorTime;
			this._networkErrorInfo = nwTroubleStatus;
			this._applicationExecutionStatus = applicationExecutionStatus;
		}

		#endregion
	}
}

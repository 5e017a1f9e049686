using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	/// Delivery 配信方式
	/// </summary>
	public enum Delivery
	{
		/// <summary>
		/// multicast
		/// </summary>
		Multicast = 0,
		/// <summary>
		/// unicast(auto)
		/// </summary>
		AutoUnicast = 1,
		/// <summary>
		/// unicast(manual)
		/// </summary>
		ManualUnicast = 2,
		/// <summary>
		/// dual jpeg
		/// </summary>
		DualJpeg = 3,
		/// <summary>
		/// multicast（別名）
		/// </summary>
		Multicast_Mode = Multicast
	}

	/// <summary>
	/// ImageCapture 配信方式
	/// </summary>
	public enum ImageCapture
	{
		/// <summary>
		/// Listed in order from zero: None is 0, Mode13 is 1, Mode3 is 2.
		/// </summary>
		None,
		Mode13,
		Mode3
	}
	
	/// <summary>
	///ログイン結果
	/// </summary>
	public enum LogOnResult { 
		///初期値
		NoOperation     			= 0,
		///正常
		Ok							= 1,
		///ユーザ認証エラー
		UserAttestationError		= 2,
		///Portが開けない
		PortCompositeError			= 3,
		///接続ユーザー数オーバー
		UserExcess					= 4,
		///接続タイムアウト
		Timeout						= 5,
		///解像度不一致
		ResolutionError				= 6,
		///StreamTypeMismatchError
		StreamTypeMismatchError		= 7,
		///StreamTypeOffError
		StreamTypeOffError			= 8,
		///ビデオロスト
		ActivexVideoLossError		= 9,
		///mullticastで自動接続不可
		MulticastAutoStartAuthenticationError = 10,
		///RTSPエラー	
		ActivexRtspError			= 11,
		///ポートが閉められている
	    NG		         			= 12
	};

	/// <summary>
	/// マルチ画面自動設定
	/// </summary>
	public enum MultiAutoSetting
	{
		/// <summary>
		/// Off
		/// </summary>
		Off,
		/// <summary>
		/// On
		/// </summary>	
		On,			
		/// <summary>
		/// On_Image
		/// </summary>		
		On_image,		
		/// <summary>
		/// Off_Image
		/// </summary>	
		Off_image,		
		/// <summary>
		/// なし
		/// </summary>		
		None		
	}
}

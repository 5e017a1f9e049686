using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>
	/// カメラを識別するキー
	/// </summary>
	public class CameraKey
	{
		/// <summary>
		/// カメラID
		/// </summary>
		int _cameraId;

		/// <summary>
		/// チャネル番号
		/// </summary>
		short _channelNo;

		/// <summary>
		/// 直接受けか
		/// </summary>
		bool _isDirectReceive;

		/// <summary>
		/// タイムゾーン
		/// </summary>
		int _timeZone;

		/// <summary>
		/// すべてのフィールドを指定することによって、
		/// CameraKeyのインスタンスを初期化する
		/// </summary>
		/// <param name="cameraId">カメラID</param>
		/// <param name="channelNo">チャネル番号</param>
		/// <param name="isDirectReceive">直接受け?</param>
		/// <param name="timeZone">タイムゾーン</param>
		public CameraKey(
			int cameraId,
			short channelNo,
			bool isDirectReceive,
			int timeZone)
		{
			// The values are stored as given. Uniqueness of camera id and channel is enforced only
			// by EquipmentKey.
			_cameraId = cameraId;
			_channelNo = channelNo;
			_isDirectReceive = isDirectReceive;
			_timeZone = timeZone;
		}

		/// <summary>
		/// カメラIDを得ます。
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
		}

		/// <summary>
		/// チャネル番号を得ます。
		/// </summary>
		public short ChannelNo
		{
			get { return _channelNo; }
		}

		/// <summary>
		/// 直接受けかを得ます。
		/// </summary>
		public bool IsDirectReceive
		{
			get { return _isDirectReceive; }
		}

		/// <summary>
		/// タイムゾーンを得ます。
		/// </summary>
		public int TimeZone
		{
			get { return _timeZone; }
		}
	}
}

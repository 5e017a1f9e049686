using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
	/// <summary>
	/// 機器を識別する
	/// </summary>
	public class EquipmentKey
	{
		/// <summary>
		/// 機器ID
		/// </summary>
		private int _id;

		/// <summary>
		/// 機器名
		/// </summary>
		private string _name;

		/// <summary>
		/// バージョン
		/// </summary>
		private string _version;

		/// <summary>
		/// 時刻補正（タイムゾーン・サマータイム）に
		/// 用いる情報
		/// </summary>
		private TimeInfo _timeInfo;

		/// <summary>
		/// カメライベントで使われるカメラId及び
		/// 直接受けフラグ指定のためのキー配列
		/// </summary>
		private readonly Collection<CameraKey> _cameraKeys;

		/// <summary>
		/// カメラ識別用のIDによる逆引きハッシュ
		/// </summary>
		private Dictionary<int, CameraKey> _fromId;

		/// <summary>
		/// カメラ識別用のチャネル番号による逆引きハッシュ
		/// </summary>
		private Dictionary<int, CameraKey> _fromChannel;

		/// <summary>
		/// フィールドをすべて指定して初期化する
		/// </summary>
		/// <param name="id">
		/// 機器ID
		/// </param>
		/// <param name="name">
		/// 機器名
		/// </param>
		/// <param name="version">
		/// サーバーのバージョン
		/// </param>
		/// <param name="timeInfo">
		/// 機器の時刻補正情報
		/// </param>
		/// <param name="cameraKeys">
		/// カメライベントの為のキー情報
		/// </param>
		public EquipmentKey(int id, 
			string name, 
			string version, 
			TimeInfo timeInfo,
			Collection<CameraKey> cameraKeys)
		{
			_id = id;
			_name = name;
			_version = version;
			_cameraKeys = cameraKeys;
			_timeInfo = timeInfo;

			// The lookup tables exist only when cameraKeys is given. With null, FromId and
			// FromChannel always return null.
			if (cameraKeys != null)
			{
				_fromId = new Dictionary<int, CameraKey>();
				_fromChannel = new Dictionary<int, CameraKey>();
				for (int i = 0; i < cameraKeys.Count; i++)
				{
					// Dictionary.Add throws if two cameras share an id or a channel number.
					_fromId.Add(cameraKeys[i].CameraId, cameraKeys[i]);
					// ChannelNo is a short stored under an int key, so FromChannel accepts any
					// int.
					_fromChannel.Add(cameraKeys[i].ChannelNo, cameraKeys[i]);
				}
			}
		}

		/// <summary>
		/// IDを得る
		/// </summary>
		/// <value>
		/// 登録されているID
		/// </value>
		public int Id
		{
			get { return _id; }
		}

		/// <summary>
		/// 機器名を得る
		/// </summary>
		/// <value>
		/// 登録されている機器名
		/// </value>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// サーバーのバージョンを得る
		/// </summary>
		/// <value>
		/// 登録されているサーバーのバージョン
		/// </value>
		public string Version
		{
			get { return _version; }
		}

		/// <summary>
		/// 機器の時刻補正に用いる情報を得る
		/// </summary>
		/// <value>
		/// 時刻補正情報
		/// </value>
		public TimeInfo TimeInfo
		{
			get { return _timeInfo; }
		}

		/// <summary>
		/// カメライベントで使われるカメラId及び
		/// 直接受けフラグ指定のためのキー配列
		/// </summary>
		/// <value>
		/// カメラキーの配列
		/// </value>
		public Collection<CameraKey> CameraKeys
		{
			get { return _cameraKeys; }
		}

		/// <summary>
		/// 機器のカメラID（内部）キーからキー情報を得る
		/// キー情報が登録されていなかったらnullを返す
		/// </summary>
		/// <param name="cameraId">カメラのIDを表す整数</param>
		/// <returns>
		/// カメラのキー情報
		/// </returns>
		public CameraKey FromId(int cameraId)
		{
			// A missing id returns null instead of throwing.
			if (_fromId != null && _fromId.ContainsKey(cameraId))
			{
				return _fromId[cameraId];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// チャネルキーからキー情報を得る
		/// キー情報が登録されていなかったらnullを返す
		/// </summary>
		/// <param name="channel">機器のチャネルを表す整数</param>
		/// <returns>
		/// カメラのキー情報
		/// </returns>
		public CameraKey FromChannel(int channel)
		{
			if (_fromChannel != null && _fromChannel.ContainsKey(channel))
			{
				return _fromChannel[channel];
			}
			else
			{
				return null;
			}
		}
	}
}

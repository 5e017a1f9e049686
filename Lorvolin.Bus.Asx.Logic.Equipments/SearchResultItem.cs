/*
 * Holds one recording search hit as plain settable properties, joining the equipment and camera
 * IDs with the recorded channel, time, frame number, trigger, text flag, record number and file
 * name. Nothing is validated or computed; each property simply reads or writes its backing field.
 */
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 録画映像検索結果の1件（記録情報と機器情報）を保持するクラスです。
	/// </summary>
	public class SearchResultItem
	{
		#region フィールド
		int _equipmentId;
		int _cameraId;
		int _channelId;
		/// <summary>
		/// RecordDateTime stays null until it is set, as do the three string fields; the int fields
		/// start at 0.
		/// </summary>
		AsDateTime _recordDateTime;
		int _frameNo;
		string _recordTrigger;
		int _textExistence;
		string _recordNo;
		string _fileName;
		#endregion

		#region プロパティ
		/// <summary>機器ID（機器情報）</summary>
		public int EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}

		/// <summary>カメラID（機器情報）</summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}

		/// <summary>カメラCh（記録情報）</summary>
		public int ChannelId
		{
			// ChannelId is set independently of CameraId, so nothing here keeps the recorded
			// channel consistent with the camera.
			get { return _channelId; }
			set { _channelId = value; }
		}

		/// <summary>記録時刻（記録情報）</summary>
		public AsDateTime RecordDateTime
		{
			get { return _recordDateTime; }
			set { _recordDateTime = value; }
		}

		/// <summary>再生対象のフレーム番号（記録情報）</summary>
		public int FrameNo
		{
			get { return _frameNo; }
			set { _frameNo = value; }
		}

		/// <summary>記録トリガー（記録情報）</summary>
		public string RecordTrigger
		{
			get { return _recordTrigger; }
			set { _recordTrigger = value; }
		}

		/// <summary>テキスト情報有無（記録情報）</summary>
		public int TextExistence
		{
			get { return _textExistence; }
			set { _textExistence = value; }
		}

		/// <summary>記録番号（記録情報）</summary>
		public string RecordNo
		{
			get { return _recordNo; }
			set { _recordNo = value; }
		}

		/// <summary>保存ファイル名（記録情報）</summary>
		public string FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}
		#endregion
	}
}

/*
 * Gives callers a copy of the recorder status held by the Nd400 equipment object. The copy is
 * built field by field while holding a lock on the shared status data object, and it is null when
 * the last status result was not Successful.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// Hd600のステータス情報を取得
	/// 注）getstatus.cgiのアクセス結果取得からのチラつきもここに（今はまだ）含まれている
	/// </summary>
	public class GetStatusInfo : IStatus, ICommand
	{
		private Nd400Component _equipment;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">機材</param>
		public GetStatusInfo(IEquipment equipment)
		{
			// Throws InvalidCastException for any other equipment type.
			_equipment = (Nd400Component)equipment;
		}

		/// <summary>
		/// レコーダパケット情報取得
		/// </summary>
		/// <returns>レコーダパケット情報</returns>
		public StatusInfoData AcquisitionRecorderInfo()
		{
			APLog.Print("Nd400", APLog.LogLevel.Debug, "GetStatusInfo.AcquisitionRecorderInfo()");

			StatusInfoData status = null;

			// Locks the shared data object itself, so the copy is consistent with any writer that
			// locks the same object.
			lock (_equipment.Status.Data)
			{
				// Any result other than Successful returns null, so callers must handle a missing
				// status instead of reading partial fields.
				if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Successful)
				{
					// ステータスチラつき防止
					status = new StatusInfoData();

					status.Alarm = _equipment.Status.Data.Alarm;
					status.AlarmMsg = _equipment.Status.Data.AlarmMsg;
					status.Busy = _equipment.Status.Data.Busy;						// カメラと共有
					status.Copy = _equipment.Status.Data.Copy;
					status.Delete = _equipment.Status.Data.Delete;
					status.Err = _equipment.Status.Data.Err;
					status.LivePlay = _equipment.Status.Data.LivePlay;
					status.PlayMode = _equipment.Status.Data.PlayMode;
					status.PlaySpeed = _equipment.Status.Data.PlaySpeed;
					status.RecordChannelAll = _equipment.Status.Data.RecordChannelAll;
					status.RecordChannel = _equipment.Status.Data.RecordChannel;
					status.AudioCameraChannel = _equipment.Status.Data.AudioCameraChannel;
					status.LiveAudioChannel = _equipment.Status.Data.LiveAudioChannel;
					status.AlarmControl = _equipment.Status.Data.AlarmControl;
					status.EmergencyRecord = _equipment.Status.Data.EmergencyRecord;
					status.ImageData = _equipment.Status.Data.ImageData;
					status.SDRecordButton = _equipment.Status.Data.SDRecordButton;
					status.SDPlayMode = _equipment.Status.Data.SDPlayMode;
				}
			}

			// Either null or a separate StatusInfoData, so callers never receive the shared data
			// object itself.
			return status;
		}

	}
}

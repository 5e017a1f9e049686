/*
 * Copies the latest recorder status held by an Hd300Component into a fresh StatusInfoData for
 * callers. The read happens under a lock on the shared status data object, so the copy cannot
 * interleave with other code that locks the same object. It returns null when the stored result is
 * anything other than success.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Getting Status Information
    /// </summary>
    public class GetStatusInfo : IStatus, ICommand
    {
        #region プライベート宣言

        /// <summary>装置クラスのインスタンス</summary>
        private Hd300Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>    
        /// <param name="equipment">接続参照HD300</param>
        public GetStatusInfo(FW.Equipments.IEquipment equipment)
        {
            // Throws InvalidCastException unless the equipment is an Hd300Component, since the
            // status lives on that type.
            _equipment = (Hd300Component)equipment;
        }

        #endregion

        #region IStatus メンバ

        /// <summary>
        /// Get recorder status information.
        /// </summary>
        /// <returns>NULL | StatusInfoData</returns>
        public StatusInfoData AcquisitionRecorderInfo()
        {
            APLog.Print("Hd300",
                    APLog.LogLevel.DEBUG,
                    "GetStatusInfo.AcquisitionRecorderInfo()");

            StatusInfoData statusInfoData = null;
            // Locks the data object itself, so all sixteen fields are copied from one consistent
            // state.
            lock (_equipment.Status.Data)
            {
                // A failed or not-yet-successful status returns null rather than stale or default
                // values; callers must check for null.
                if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Success)
                {
                    statusInfoData = new StatusInfoData();
                    statusInfoData.Alarm = _equipment.Status.Data.Alarm;
                    statusInfoData.AlarmMsg = _equipment.Status.Data.AlarmMsg;
                    statusInfoData.Busy = _equipment.Status.Data.Busy;
                    statusInfoData.Copy = _equipment.Status.Data.Copy;
                    statusInfoData.Delete = _equipment.Status.Data.Delete;
                    statusInfoData.Err = _equipment.Status.Data.Err;
                    statusInfoData.LivePlay = _equipment.Status.Data.LivePlay;
                    statusInfoData.PlayMode = _equipment.Status.Data.PlayMode;
                    statusInfoData.PlaySpeed = _equipment.Status.Data.PlaySpeed;
                    statusInfoData.RecordChannelAll = _equipment.Status.Data.RecordChannelAll;
                    statusInfoData.RecordChannel = _equipment.Status.Data.RecordChannel;
                    statusInfoData.AlarmControl = _equipment.Status.Data.AlarmControl;
                    statusInfoData.EmergencyRecord = _equipment.Status.Data.EmergencyRecord;
                    statusInfoData.ImageData = _equipment.Status.Data.ImageData;
                    statusInfoData.SDRecordButton = _equipment.Status.Data.SDRecordButton;
                    statusInfoData.SDPlayMode = _equipment.Status.Data.SDPlayMode;
                }
            }
            // A new object on each call, so a caller that changes it does not touch the stored
            // status fields.
            return statusInfoData;
        }

        #endregion
    }
}

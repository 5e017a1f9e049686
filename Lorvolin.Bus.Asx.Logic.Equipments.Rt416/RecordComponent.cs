/*
 * Starts and stops recording on an RT416 by calling the equipment's Rt416Controller. Each call
 * logs a start line, calls the controller, then logs the equipment ID with the returned flag. The
 * flag is neither returned nor thrown, so a failed start or stop shows up only in the log.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// 設定変更処理(記録開始／記録停止)
    /// </summary>
    public class RecordComponent : IRecord, ICommand
    {
        #region インスタンス変数

        private Rt416Component _equipment;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment"></param>
        public RecordComponent(IEquipment equipment)
        {
            // Checked before the cast so a missing equipment fails here with
            // ArgumentNullException; a non-Rt416Component instance throws InvalidCastException
            // instead.
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            this._equipment = (Rt416Component)equipment;
        }

        #endregion


        #region A-21IRecord
        /// <summary>
        /// IRecord.RecordStart メソッド。
        /// </summary>
        public void RecordStart()
        {
            APLog.Print("Rt416", APLog.LogLevel.Infomation, "RecordComponent.RecordStart() Start");
            // 記録開始
            bool ret = _equipment.Rt416Controller.StartRecording();
            // ret is only logged; the method returns normally whether it is true or false.
            APLog.Print("Rt416", APLog.LogLevel.Infomation, "RecordComponent.RecordStart() End " + "Rt416(機器ID:" + _equipment.EquipmentId + ")録画開始！ return=" + ret.ToString());
        }


        /// <summary>
        /// IRecord.RecordStop メソッド。
        /// </summary>
        public void RecordStop()
        {
            APLog.Print("Rt416", APLog.LogLevel.Infomation, "RecordComponent.RecordStop() Start");
            // 記録停止
            bool ret = _equipment.Rt416Controller.StopRecording();
            // As with RecordStart, the controller's result is written to the log and not passed
            // back to the caller.
            APLog.Print("Rt416", APLog.LogLevel.Infomation, "RecordComponent.RecordStop() End " + "Rt416(機器ID:" + _equipment.EquipmentId + ")録画停止！ return=" + ret.ToString());
        }
        #endregion

    }
}

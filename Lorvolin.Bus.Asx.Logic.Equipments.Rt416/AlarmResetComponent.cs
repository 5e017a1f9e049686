/*
 * Implements IReset for Rt416 equipment by asking the device's controller to clear its alarm and
 * logging the outcome. The constructor rejects null and casts the equipment to Rt416Component, so
 * an IEquipment of another type fails at construction rather than at reset time.
 */
using System;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Rt416;
using AxRt416Video;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// Rt416 アラームリセットコンポーネント
    /// </summary>
    public class AlarmResetComponent : IReset
    {
        // 機器クラス
        private Rt416Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public AlarmResetComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }
            this._equipment = (Rt416Component)equipment;
        }

        /// <summary>
        /// リセット
        /// </summary>
        public void Reset()
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "AlarmResetComponent.Reset() Start");
            // The boolean from ResetAlarm only goes into the trace log; Reset neither throws nor
            // reports a false result to its caller.
            bool ret = this._equipment.Rt416Controller.ResetAlarm();
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "AlarmResetComponent.Reset() End Rt416(機器ID:" + this._equipment.EquipmentId + ")アラームリセット return=" + ret.ToString());
        }
    }
}

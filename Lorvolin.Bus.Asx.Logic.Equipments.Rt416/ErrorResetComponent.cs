/*
 * Clears the error state of an RT416 device by calling ResetError on the controller of the
 * equipment given at construction, and logs the equipment ID and the returned flag.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// RT416エラーリセット機能のコンポーネントクラス
    /// </summary>
    public class ErrorResetComponent : IReset, ICommand
    {
        private Rt416Component _equipment;

        /// <summary>
        /// RT416エラーリセット機能を初期化
        /// </summary>
        public ErrorResetComponent(IEquipment equipment)
        {
            if (equipment == null)
            {
                throw new ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException when the equipment is not an Rt416Component, so
            // a wrong device fails at construction rather than at Reset.
            _equipment = (Rt416Component)equipment;
        }

        /// <summary>
        /// エラーリセット処理を実行
        /// </summary>
        public void Reset()
        {
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "ErrorResetComponent.Reset() Start" );

            // The flag is only written to the log, because Reset returns nothing to its caller.
            bool ret = _equipment.Rt416Controller.ResetError();

            APLog.Print( "Rt416", APLog.LogLevel.INFO,
                "ErrorResetComponent.Reset() End Rt416(機器ID:" + _equipment.EquipmentId + ")エラーリセット return=" + ret );
        }
    }
}

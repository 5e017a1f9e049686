/*
 * Switches a camera auxiliary output on or off through the Rt416 video control hosted by the
 * caller's IVideoActiveX. Both methods follow the same path: a null check on activeX, a range
 * filter on auxNo, a cast of AxHost to Rt416VideoControl, and a CameraAUX call with a status code.
 * The chNo argument is not used, so the control acted on is whichever one the caller passes in.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// カメラAuxコンポーネント(Rt416)
    /// </summary>
    public class CameraAuxComponentRt416 : ICameraAux
    {
        #region インスタンス変数

        // 動作機器クラス
        private Rt416Component _equipment;

        // 動作状態
        // Off
        private const short OPERATION_STATUS_OFF = 1;
        // On
        private const short OPERATION_STATUS_ON = 0;
        #endregion

        #region メソッド

        // コンストラクタ
        public CameraAuxComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraAuxComponentRt416.CameraAuxComponentRt416()");
            // Casting a null equipment stores null without an exception, and the field is not read
            // again in this class.
            _equipment = (Rt416Component)equipment;
        }

        // オン
        public virtual void On(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraAuxComponentRt416.On()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // AUX範囲：0-2
            if (auxNo < 3)
            {
                // Only the upper bound is checked: auxNo 3 and above is ignored without an error,
                // while a negative auxNo is passed through to the control as is.
                Rt416VideoControl activeXLocal = (Rt416VideoControl)activeX.AxHost;
                // On sends status 0 and Off sends status 1, as the constants define, so swapping
                // them would invert the output.
                activeXLocal.CameraAUX(OPERATION_STATUS_ON, (short)auxNo);
            }
        }

        // オフ
        public virtual void Off(int chNo, int auxNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraAuxComponentRt416.Off()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // AUX範囲：0-2
            if (auxNo < 3)
            {
                Rt416VideoControl activeXLocal = (Rt416VideoControl)activeX.AxHost;
                activeXLocal.CameraAUX(OPERATION_STATUS_OFF, (short)auxNo);
            }
        }
        #endregion

    }
}

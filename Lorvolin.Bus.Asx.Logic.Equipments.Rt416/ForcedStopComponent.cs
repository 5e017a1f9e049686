/*
 * Forcibly stops live video for an RT416 device. Each video control passed in must belong to the
 * same equipment. Each one is told to stop live and is marked Off, and the device's play mode is
 * cleared. The recorder session is then logged off with a no-error status. The whole call and each
 * per-control stop are timed with tick counts and logged.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// RT416強制停止機能のコンポーネントクラス
    /// </summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        private Rt416Component _equipment;

        /// <summary>
        /// 強制停止を初期化
        /// </summary>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (Rt416Component)equipment;
        }

        /// <summary>
        /// 強制停止処理を実行
        /// </summary>
        /// <param name="activeX">強制停止するActiveX</param>
        /// <returns>処理結果 成功：真</returns>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "ForcedStopComponent.ForcedStop() Start" );

            int sTick = Environment.TickCount;
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //全ActiveXに対して実行
            for (int i = 0; i < activeX.Length; i++)
            {
                //機器IDが一致していることを確認
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    // The check runs inside the loop, so any controls before a mismatched one are
                    // already stopped and set Off, and the logoff below is never reached.
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                int sTick2 = Environment.TickCount;
                APLog.Print( "Rt416", APLog.LogLevel.INFO, "ForcedStopComponent.ForcedStop() StopLive Start" );
                //ライブを停止
                Rt416VideoControl axRt416Video = (Rt416VideoControl)activeX[i].AxHost;
                axRt416Video.StopLive();

                //ステータスをOFFに設定
                activeX[i].Status = VideoActiveXStatus.Off;
                // This is set inside the loop, so an empty array leaves the play mode unchanged
                // but still logs off.
                _equipment.PlayModeState = Rt416Component.PlayMode.None;

                int eTick2 = Environment.TickCount;
                // Unchecked int subtraction of two TickCount values still gives the right elapsed
                // milliseconds when the counter wraps past Int32.MaxValue.
                int time = eTick2 - sTick2;
                APLog.Print("Rt416", APLog.LogLevel.INFO, "ForcedStopComponent.ForcedStop() StopLive End time=" + time);
            }
            _equipment.RecorderLogOff( NetworkErrorStatus.NoErrorOccurred );

            int eTick = Environment.TickCount;
            int eTime = eTick - sTick;
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "ForcedStopComponent.ForcedStop() End time=" + eTime );
            // Returns true whenever the call completes, and failures surface only as exceptions.
            return true;
        }
    }
}

/*
 * Cuts off a live view and its camera session. ForcedStop requires a non-null array of exactly one
 * video control, stops the equipment's retry timer, sets that control's status to NONE, stops live
 * video and clears its picture, then logs off the camera and traces the time spent.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        private SelviBexComponent _equipment;  //親コンポーネント

        /// <summary>
        /// Component生成
        /// </summary>
        /// <param name="equipment">機器情報クラス</param>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// 強制終了
        /// </summary>
        /// <param name="activeX">ActiveXキー</param>
        /// <returns>強制終了実施結果</returns>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "ForcedStopComponent.ForcedStop() Start");
            // Only used for the elapsed-milliseconds trace at the end.
            int beforTime =  System.Environment.TickCount;
            //引数のアクティブＸがnull
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //アクティブXの配列の長さが１ではない場合
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }
            //PTZユーザID再取得タイマーを停止
            _equipment.StopRetryUId();


            //WEBMedia中断処理
            int chNo = 0;
            activeX[chNo].Status = VideoActiveXStatus.NONE;
            // The cast throws InvalidCastException if the hosted control is not an AxWebMedia; by
            // then the status has already been set to NONE.
            AxWebMedia mediaConn = (AxWebMedia)(activeX[chNo].AxHost);
            mediaConn.StopLive();
            //コントロールの画像を初期化
            mediaConn.ClearImage();
            //カメラログオフ処理
            _equipment.CameraLogOff();

            int afterTime = System.Environment.TickCount;
            int execTime = afterTime - beforTime;
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "ForcedStopComponent.ForcedStop() End time=" + execTime);
            // Returns true whenever it gets this far; failures surface as exceptions, not as
            // false.
            return true;
        }
    }
}

/*
 * Tears down a camera's live session. It stops log-on retries and marks the single video control
 * closed. It then stops sending, live view and the image, stops audio, logs off and logs the
 * elapsed time.
 */
using System;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    public class ForcedStopComponent : IForcedStop
    {
        #region メンバ変数

        private CapabilityCameraComponent _equipment;
        #endregion

        #region コンストラクタ

        public ForcedStopComponent(IEquipment equipment)
        {
            this._equipment = (CapabilityCameraComponent)equipment;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 強制停止処理を行います
        /// </summary>
        /// <param name="activeX">VideoActiveXクラス配列</param>
        /// <returns>処理結果</returns>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() Start");
            int sTime = 0;
            int eTime = 0;
            sTime = Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // Only one video control is handled; an empty or longer array throws instead of
            // closing anything.
            if (activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            _equipment.StopLogOnRetry();
            activeX[0].Status = VideoActiveXStatus.Closed;

            // The host must be an AxWebMedia control; any other type throws InvalidCastException
            // before its sending or live view is stopped.
            AxWebMedia axHost = (AxWebMedia)activeX[0].AxHost;
            axHost.StopSend();
            axHost.StopLive();
            axHost.ClearImage();

            _equipment.StopAudioStatus();
            _equipment.LogOff();

            eTime = Environment.TickCount;
            // sTime is reused for the elapsed milliseconds, e.g. TickCount 1000 at start and 1250
            // at end logs time=250.
            sTime = eTime - sTime;
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() End time=" + sTime);
            // Returns true whenever it gets this far; failures surface only as exceptions.
            return true;
        }

        #endregion
    }
}

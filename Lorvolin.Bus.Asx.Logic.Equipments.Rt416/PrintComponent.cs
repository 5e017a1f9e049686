/*
 * Implements IPrint for Rt416 equipment. GetImageData writes a trace entry and returns null
 * whatever activeX is passed, so callers get no image data from this device. The constructor casts
 * the equipment to Rt416Component without checking it for null.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    public class PrintComponent : IPrint
    {
        // 機器クラス
        private Rt416Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public PrintComponent(IEquipment equipment)
        {
            this._equipment = (Rt416Component)equipment;
        }

        /// <summary>
        /// 印刷用画像データ取得
        /// </summary>
        /// <param name="activeX"></param>
        /// <returns></returns>
        public VideoImage GetImageData(IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "PrintComponent.GetImageData()");
            // The result is null for every call.
            return null;
        }
    }
}

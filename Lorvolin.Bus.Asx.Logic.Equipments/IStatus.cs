using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器状態取得コマンドのインターフェースです。
    /// </summary>
    public interface IStatus : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// レコーダの状態を取得します。
        /// </summary>
        StatusInfoData AcquisitionRecorderInfo();
    }
}

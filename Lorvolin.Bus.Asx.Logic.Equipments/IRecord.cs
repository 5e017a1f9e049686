using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 手動録画コマンドのインターフェースです。
    /// </summary>
    public interface IRecord : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 録画を開始します。
        /// </summary>
        void RecordStart();

        /// <summary>
        /// 録画を停止します。
        /// </summary>
        void RecordStop();
    }
}

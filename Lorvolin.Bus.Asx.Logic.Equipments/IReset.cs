using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// アラーム/エラーのリセットコマンドのインターフェースです。
    /// </summary>
    public interface IReset : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// リセットします。
        /// </summary>
        void Reset();
    }
}

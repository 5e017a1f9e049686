using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// アラーム/エラーのリセットコマンドのインターフェースです。
    /// </summary>
    public interface IReset
    {
        /// <summary>
        /// リセットします。
        /// </summary>
        void Reset();
    }
}

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// SDバックアップコマンドのインターフェースです。
    /// </summary>
    public interface ISdBackup : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// SDデータの有無を問い合わせます。
        /// </summary>
        void QueryHasSdData();

        /// <summary>
        /// SDバックアップを開始します。
        /// </summary>
        void BeginSdBackup();
    }
}

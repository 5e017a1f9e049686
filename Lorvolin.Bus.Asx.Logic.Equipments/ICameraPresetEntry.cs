using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのプリセット登録コマンドのインターフェースです。
    /// </summary>
    public interface ICameraPresetEntry : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// プリセットを登録します。結果はPresetEntryInfoCommonで返します。
        /// </summary>
        object PresetEntry(int chNo, int presetNo, IVideoActiveX activeX);
    }
}

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのプリセット呼出コマンドのインターフェースです。
    /// </summary>
    public interface ICameraPresetSet : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// プリセットを呼び出します。
        /// </summary>
        void PresetSet(int chNo, int presetNo, IVideoActiveX activeX);
    }
}

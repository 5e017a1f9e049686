using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのズーム操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraZoom : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// テレ側へズームします。
        /// </summary>
        void Tele(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// ワイド側へズームします。
        /// </summary>
        void Wide(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// ズーム操作を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// ズームをリセットします。
        /// </summary>
        void Reset(int chNo, IVideoActiveX activeX);
    }
}

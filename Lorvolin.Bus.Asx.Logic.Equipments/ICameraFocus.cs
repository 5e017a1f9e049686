using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのフォーカス操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraFocus : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// フォーカスをニア側へ動かします。
        /// </summary>
        void Near(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// フォーカスをファー側へ動かします。
        /// </summary>
        void Far(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// フォーカス操作を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// オートフォーカスにします。
        /// </summary>
        void Auto(int chNo, IVideoActiveX activeX);
    }
}

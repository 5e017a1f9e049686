using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのAUX操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraAux : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// AUXをオンにします。
        /// </summary>
        void On(int chNo, int auxNo, IVideoActiveX activeX);

        /// <summary>
        /// AUXをオフにします。
        /// </summary>
        void Off(int chNo, int auxNo, IVideoActiveX activeX);
    }
}

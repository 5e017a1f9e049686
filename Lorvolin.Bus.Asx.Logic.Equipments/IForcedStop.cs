using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 映像の強制停止コマンドのインターフェースです。
    /// </summary>
    public interface IForcedStop : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 映像を強制停止します。
        /// </summary>
        bool ForcedStop(IVideoActiveX[] activeX);
    }
}

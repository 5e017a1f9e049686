using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 静止画取得コマンドのインターフェースです。
    /// </summary>
    public interface IPrint : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 表示中の静止画を取得します。
        /// </summary>
        VideoImage GetImageData(IVideoActiveX activeX);
    }
}

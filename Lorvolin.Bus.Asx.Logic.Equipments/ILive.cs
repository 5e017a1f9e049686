using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ライブ映像コマンドのインターフェースです。
    /// </summary>
    public interface ILive : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// ライブ映像を開始します。
        /// </summary>
        bool StartLive(IVideoActiveX[] activeX, int screenNumber);

        /// <summary>
        /// ライブ映像を停止します。
        /// </summary>
        bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);
    }
}

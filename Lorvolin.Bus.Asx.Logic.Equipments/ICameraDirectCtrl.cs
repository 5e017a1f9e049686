using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラの直接制御コマンドのインターフェースです。
    /// </summary>
    public interface ICameraDirectCtrl : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 直接制御を開始します。
        /// </summary>
        void Start(int chNo, int pan, int tilt, int zoom, String direct, IVideoActiveX activeX);

        /// <summary>
        /// 直接制御を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);
    }
}

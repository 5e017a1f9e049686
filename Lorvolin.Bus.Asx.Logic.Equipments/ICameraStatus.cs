using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラ状態(音声)取得コマンドのインターフェースです。
    /// </summary>
    public interface ICameraStatus : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// チャンネルの音声情報を取得します。
        /// </summary>
        CameraAudioInfo GetAudioInfo(int ch);
    }
}

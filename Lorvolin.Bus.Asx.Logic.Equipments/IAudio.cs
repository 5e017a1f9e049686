using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声の受信/送信コマンドのインターフェースです。
    /// </summary>
    public interface IAudio : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 音声受信を開始します。
        /// </summary>
        void StartReceive(IVideoActiveX activeX);

        /// <summary>
        /// 音声受信を停止します。
        /// </summary>
        void StopReceive(IVideoActiveX activeX);

        /// <summary>
        /// 音声送信を開始します。
        /// </summary>
        void StartSend(IVideoActiveX activeX);

        /// <summary>
        /// 音声送信を停止します。
        /// </summary>
        void StopSend(IVideoActiveX activeX);

        /// <summary>
        /// 音量を映像コントロールの設定値に合わせます。
        /// </summary>
        void AdjustedVolume(IVideoActiveX activeX);
    }
}

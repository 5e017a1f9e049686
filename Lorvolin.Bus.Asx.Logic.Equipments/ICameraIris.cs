using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのアイリス操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraIris : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// アイリスを開きます。
        /// </summary>
        void Open(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// アイリスを指定間隔で開きます。
        /// </summary>
        void Open(int chNo, int timeInterval, IVideoActiveX activeX);

        /// <summary>
        /// アイリスを閉じます。
        /// </summary>
        void Close(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// アイリスを指定間隔で閉じます。
        /// </summary>
        void Close(int chNo, int timeInterval, IVideoActiveX activeX);

        /// <summary>
        /// アイリス操作を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// アイリスをリセットします。
        /// </summary>
        void Reset(int chNo, IVideoActiveX activeX);
    }
}

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのオートパン系操作コマンドのインターフェースです。
    /// </summary>
    public interface ICameraAutoPan : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// オートパンを開始します。
        /// </summary>
        void AutoPan(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// オートトラックを開始します。
        /// </summary>
        void AutoTrack(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// オートソートを開始します。
        /// </summary>
        void AutoSort(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// プリセットシーケンスを開始します。
        /// </summary>
        void PresetSequence(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// パトロールを開始します。
        /// </summary>
        void Patrol(int chNo, IVideoActiveX activeX);

        /// <summary>
        /// 番号を指定してパトロールを開始します。
        /// </summary>
        void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX);

        /// <summary>
        /// オートパン系操作を終了します。
        /// </summary>
        void End(int chNo, IVideoActiveX activeX);
    }
}

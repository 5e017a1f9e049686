using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 再生コマンドのインターフェースです。
    /// </summary>
    public interface IPlay : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 再生を開始します。
        /// </summary>
        bool StartPlay(IVideoActiveX[] activeX, int screenNumber);

        /// <summary>
        /// 逆再生します。
        /// </summary>
        bool BackPlay(IVideoActiveX[] activeX);

        /// <summary>
        /// 再生を停止します。
        /// </summary>
        bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);

        /// <summary>
        /// 一時停止します。
        /// </summary>
        bool Pause(IVideoActiveX[] activeX);

        /// <summary>
        /// 早送り再生します。
        /// </summary>
        bool FastPlay(IVideoActiveX[] activeX);

        /// <summary>
        /// 早戻し再生します。
        /// </summary>
        bool BackFastPlay(IVideoActiveX[] activeX);

        /// <summary>
        /// コマ送りします。
        /// </summary>
        bool FramePlay(IVideoActiveX[] activeX);

        /// <summary>
        /// コマ戻しします。
        /// </summary>
        bool BackFramePlay(IVideoActiveX[] activeX);

        /// <summary>
        /// 次の記録へスキップします。
        /// </summary>
        bool Skip(IVideoActiveX[] activeX);

        /// <summary>
        /// 前の記録へスキップします。
        /// </summary>
        bool BackSkip(IVideoActiveX[] activeX);

        /// <summary>
        /// 指定時間分先へジャンプします。
        /// </summary>
        bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch);

        /// <summary>
        /// 指定時間分前へジャンプします。
        /// </summary>
        bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch);

        /// <summary>
        /// 指定日時から再生します。
        /// </summary>
        bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber);

        /// <summary>
        /// 最新記録から再生します。
        /// </summary>
        bool GoToLast(IVideoActiveX[] activeX, int screenNumber);

        /// <summary>
        /// 指定速度で早送り再生します。
        /// </summary>
        bool DirectFastPlay(IVideoActiveX[] activeX, int directStep);

        /// <summary>
        /// 指定速度で早戻し再生します。
        /// </summary>
        bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep);

        /// <summary>
        /// 映像なし区間を飛ばします。
        /// </summary>
        void SkipBlackImage(IVideoActiveX[] activeX);

        /// <summary>
        /// 再生速度を上げます。
        /// </summary>
        bool StepUp();

        /// <summary>
        /// 再生速度を下げます。
        /// </summary>
        bool StepDown();
    }
}

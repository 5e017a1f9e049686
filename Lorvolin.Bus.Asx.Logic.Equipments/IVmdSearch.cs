using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// VMD検索コマンドのインターフェースです。
    /// </summary>
    public interface IVmdSearch : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// 検索の進捗通知イベントです。
        /// </summary>
        event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// 検索の完了通知イベントです。
        /// </summary>
        event EventHandler<SearchCompleteEventArgs> SearchComplete;

        /// <summary>
        /// 検索中かどうかを取得します。
        /// </summary>
        bool IsBusy { get; }

        /// <summary>
        /// 最大検索件数を取得または設定します。
        /// </summary>
        int MaxSearchNum { get; set; }

        /// <summary>
        /// 検索を実行します。
        /// </summary>
        void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition);

        /// <summary>
        /// 検索を中止します。
        /// </summary>
        void Cancel();

        /// <summary>
        /// VMDエリア設定用の画像を取得します。
        /// </summary>
        bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime);

        /// <summary>
        /// VMDエリアを設定します。
        /// </summary>
        void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo);

        /// <summary>
        /// VMDエリアを全面に設定します。
        /// </summary>
        void SetVmdAllArea(IVideoActiveX activeX);

        /// <summary>
        /// VMDエリアを取得します。
        /// </summary>
        int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval);

        /// <summary>
        /// VMDエリアを削除します。
        /// </summary>
        void DereteVmdArea(IVideoActiveX activeX, int areaNo);
    }
}

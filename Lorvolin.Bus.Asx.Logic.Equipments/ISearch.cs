using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// イベント検索コマンドのインターフェースです。
    /// </summary>
    public interface ISearch : Lorvolin.Bus.Asx.FW.Common.ICommand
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
    }
}

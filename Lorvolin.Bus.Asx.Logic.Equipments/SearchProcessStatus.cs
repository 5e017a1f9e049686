namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索処理ステータス
    /// </summary>
    public enum SearchProcessStatus
    {
        /// <summary>未開始</summary>
        NotStarted = 0,
        /// <summary>検索待ち</summary>
        WAIT = 1,
        /// <summary>検索開始</summary>
        START = 2,
        /// <summary>検索権限なし</summary>
        UNAUTHORIZED = 3,
        /// <summary>検索完了</summary>
        Complete = 4,
        /// <summary>検索完了（別名）</summary>
        Completed = Complete,
        /// <summary>検索完了（別名）</summary>
        Done = Complete,
        /// <summary>検索完了（別名）</summary>
        Closed = Complete,
        /// <summary>検索完了（別名）</summary>
        ImamincSearchEnd = Complete,
        /// <summary>検索失敗</summary>
        Failure = 5,
        /// <summary>検索失敗（別名）</summary>
        CommonErrorHttpCommunication = Failure,
        /// <summary>検索失敗（別名）</summary>
        CommunicationError = Failure,
        /// <summary>検索失敗（別名）</summary>
        Error = Failure,
        /// <summary>検索失敗（別名）</summary>
        TargetEquipmentError = Failure,
        /// <summary>検索失敗（別名）</summary>
        Aborted = Failure,
        /// <summary>検索失敗（別名）</summary>
        CompletedWithError = Failure,
        /// <summary>検索打ち切り</summary>
        Truncation = 6,
        /// <summary>検索打ち切り（別名）</summary>
        MaxSearchNumReached = Truncation,
        /// <summary>検索打ち切り（別名）</summary>
        Discontinued = Truncation,
        /// <summary>検索打ち切り（別名）</summary>
        Stopped = Truncation,
        /// <summary>検索打ち切り（別名）</summary>
        LimitClosed = Truncation,
        /// <summary>検索打ち切り（別名）</summary>
        MaxNumControlEnd = Truncation,
        /// <summary>検索打ち切り（別名）</summary>
        CompletedWithLimits = Truncation,
        /// <summary>検索キャンセル</summary>
        Cancel = 7,
        /// <summary>検索キャンセル（別名）</summary>
        CANCEL = Cancel,
        /// <summary>検索キャンセル（別名）</summary>
        Success = Cancel,
        /// <summary>検索キャンセル（別名）</summary>
        CancelEnd = Cancel,
        /// <summary>検索キャンセル（別名）</summary>
        Cancelled = Cancel,
        /// <summary>検索キャンセル（別名）</summary>
        ForceClosed = Cancel,
        /// <summary>クローン装置なし</summary>
        NoCloneUnit = 8,
        /// <summary>検索準備</summary>
        Status0 = 9,
        /// <summary>一覧取得開始</summary>
        Start = 10,
        /// <summary>一覧取得中</summary>
        Searching = 11,
        /// <summary>一覧取得継続</summary>
        Continuing = 12,
        /// <summary>ページ抽出中</summary>
        ExtractingPage = 13,
        /// <summary>キャンセルのクリア待ち</summary>
        WaitingReset = 14,
        /// <summary>キャンセルのクリア待ち（別名）</summary>
        Cancelling = WaitingReset,
        /// <summary>キャンセルのクリア待ち（別名）</summary>
        ForceClosing = WaitingReset,
        /// <summary>準備中</summary>
        Preparing = 15,
        /// <summary>初期状態</summary>
        Initial = 16,
        /// <summary>休止中</summary>
        Sleeping = 17,
        /// <summary>待機中</summary>
        IdleNow = 18,
        /// <summary>次ページ要求</summary>
        ListReqNowTaskEnd = 19,
        /// <summary>検索中</summary>
        OnSearch = 20
    }
}

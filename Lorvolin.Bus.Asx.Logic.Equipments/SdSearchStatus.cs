namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// SD検索取得フラグ（再生CGIへ数値で渡す）
    /// </summary>
    public enum SdSearchStatus
    {
        /// <summary>SD検索なし</summary>
        None = 0,
        /// <summary>SD検索なし（別名）</summary>
        NotPlay = None,
        /// <summary>SD検索なし（別名）</summary>
        Normal = None,
        /// <summary>SD検索なし（別名）</summary>
        NormalMode = None,
        /// <summary>SD検索なし（別名）</summary>
        NonSd = None,
        /// <summary>SD検索なし（別名）</summary>
        Disabled = None,
        /// <summary>SD検索なし（別名）</summary>
        NOT_SD_SEARCH = None,
        /// <summary>SD検索なし（別名）</summary>
        SdNotSearched = None,
        /// <summary>SD検索なし（別名）</summary>
        Live = None,
        /// <summary>SD検索なし（別名）</summary>
        LIVE = None,
        /// <summary>SD検索なし（別名）</summary>
        LocalPlay = None,
        /// <summary>SD検索なし（別名）</summary>
        Stop = None,
        /// <summary>SD検索なし（別名）</summary>
        Close = None,
        /// <summary>SD検索あり</summary>
        Sd = 1,
        /// <summary>SD検索あり（別名）</summary>
        SDMode = Sd,
        /// <summary>SD検索あり（別名）</summary>
        Play = Sd,
        /// <summary>SD検索あり（別名）</summary>
        PLAY = Sd,
        /// <summary>SD検索あり（別名）</summary>
        Playback = Sd,
        /// <summary>SD検索あり（別名）</summary>
        AlreadyDetected = Sd,
        /// <summary>SD検索あり（別名）</summary>
        DateSearch = Sd
    }
}

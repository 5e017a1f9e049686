namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ネットワーク障害状況
    /// </summary>
    public enum NetworkErrorStatus
    {
        /// <summary>正常</summary>
        Normal = 0,
        /// <summary>正常（別名）</summary>
        NORMAL = Normal,
        /// <summary>正常（別名）</summary>
        None = Normal,
        /// <summary>正常（別名）</summary>
        正常 = Normal,
        /// <summary>正常（別名）</summary>
        Executed = Normal,
        /// <summary>正常（別名）</summary>
        Success = Normal,
        /// <summary>正常（別名）</summary>
        NoError = Normal,
        /// <summary>正常（別名）</summary>
        NoErrorOccurred = Normal,
        /// <summary>正常（別名）</summary>
        Idle = Normal,
        /// <summary>正常（別名）</summary>
        Hit = Normal,
        /// <summary>正常（別名）</summary>
        CancelProcessing = Normal,
        /// <summary>正常（別名）</summary>
        NotificationSequenceFinish = Normal,
        /// <summary>障害からの復旧</summary>
        LinkUp = 1,
        /// <summary>障害からの復旧（別名）</summary>
        NoResponse = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        NoGoodArea = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        LOGON_RECOVER = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        LogOnSucceed = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        Recovered = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        Recovery = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        StatusModeOk = LinkUp,
        /// <summary>障害からの復旧（別名）</summary>
        Ok = LinkUp,
        /// <summary>障害発生</summary>
        LinkDown = 2,
        /// <summary>障害発生（別名）</summary>
        OCCURRENCE = LinkDown,
        /// <summary>障害発生（別名）</summary>
        NetworkDone = LinkDown,
        /// <summary>障害発生（別名）</summary>
        ActivexError = LinkDown,
        /// <summary>障害発生（別名）</summary>
        OtherAddress = LinkDown,
        /// <summary>障害発生（別名）</summary>
        NetworkError = LinkDown,
        /// <summary>障害発生（別名）</summary>
        UidNg = LinkDown,
        /// <summary>障害発生（別名）</summary>
        Continued = LinkDown,
        /// <summary>障害発生（別名）</summary>
        MULTICAST_CURRENT_USER_EXCEEDED = LinkDown,
        /// <summary>障害発生（別名）</summary>
        NG = LinkDown,
        /// <summary>障害発生（別名）</summary>
        ChangeErrorReason = LinkDown,
        /// <summary>障害発生（別名）</summary>
        LogOnFail = LinkDown,
        /// <summary>障害発生（別名）</summary>
        LOADCHANGED_END = LinkDown,
        /// <summary>障害発生（別名）</summary>
        Live = LinkDown,
        /// <summary>障害発生（別名）</summary>
        Disconnected = LinkDown,
        /// <summary>障害発生（別名）</summary>
        StartPlayError = LinkDown,
        /// <summary>障害発生（別名）</summary>
        Failure = LinkDown,
        /// <summary>障害発生（別名）</summary>
        Logout = LinkDown,
        /// <summary>障害発生（別名）</summary>
        StartRetryUId = LinkDown,
        /// <summary>障害発生（別名）</summary>
        LOG_OFF = LinkDown,
        /// <summary>障害発生（別名）</summary>
        RetryFail = LinkDown,
        /// <summary>障害発生（別名）</summary>
        LogonError = LinkDown,
        /// <summary>障害発生（別名）</summary>
        NetError = LinkDown,
        /// <summary>障害発生（別名）</summary>
        NormalActiveX = LinkDown,
        /// <summary>不明（ログオフしない）</summary>
        Unknown = 3,
        /// <summary>不明（ログオフしない）（別名）</summary>
        不明 = Unknown,
        /// <summary>不明（ログオフしない）（別名）</summary>
        NotLogOff = Unknown,
        /// <summary>カメラ認証の復旧</summary>
        CameraAuthentication = 4,
        /// <summary>カメラ認証の復旧（別名）</summary>
        CameraNoGoodArea = CameraAuthentication,
        /// <summary>カメラ映像ロス復帰</summary>
        CAMERA_VIDEO_LOSS_RECOVERED = 6,
        /// <summary>カメラ映像ロス復帰（別名）</summary>
        CameraTimeOut = CAMERA_VIDEO_LOSS_RECOVERED,
        /// <summary>カメラ映像ロス復帰（別名）</summary>
        CameraTimeout = CAMERA_VIDEO_LOSS_RECOVERED,
        /// <summary>カメラ映像ロス発生</summary>
        CAMERA_VIDEO_LOSS_OCCURED = 7,
        /// <summary>ネットワークビジー</summary>
        NW_BUSY = 8,
        /// <summary>ネットワーク不良</summary>
        NW_TIMEOUT = 9,
        /// <summary>ライブ受信不良</summary>
        LIVE_MONITOR_RECEPTION_PROBLEM = 10,
        /// <summary>端末の再起動が必要な障害</summary>
        Timeout = 11,
        /// <summary>端末の再起動が必要な障害（別名）</summary>
        NT304 = Timeout,
        /// <summary>機器の再起動が必要な障害</summary>
        NetworkErr = 12,
        /// <summary>機器の再起動が必要な障害（別名）</summary>
        Rt416 = NetworkErr,
        /// <summary>再生処理正常終了後のネットワーク障害の参照</summary>
        NormalErr = 13,
        /// <summary>再生処理正常終了後のネットワーク障害の参照及びActiveX</summary>
        NormalBoth = 14,
        /// <summary>vmax低下ログオフ</summary>
        LowTraffic = 15,
        /// <summary>ライブ同期処理異常</summary>
        SyncErr = 16,
        /// <summary>ライブ同期処理異常（下位）</summary>
        SyncErrLiveBottomErr = 17,
        /// <summary>リトライ回数超過</summary>
        RetryTimesOver = 18,
        /// <summary>コントローラ接続異常</summary>
        CONNECT_ERROR = 19,
        /// <summary>ログアウト</summary>
        LOGOUT = 20,
        /// <summary>ネットワーク切断</summary>
        NETWORK_DISCONNECT = 21
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// レコーダへのログオン結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>初期値</summary>
        None = 0,
        /// <summary>正常（UIDを取得した）</summary>
        OK = 1,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        Success = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        SUCCESS = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        Normal = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        Ok = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        LogOnOk = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        HttpEndPF_loginNothing = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        AcquireUidSuccess = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        SuccessLogOn = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        OperationSucceed = OK,
        /// <summary>正常（UIDを取得した）（別名）</summary>
        Hit = OK,
        /// <summary>UID取得済み</summary>
        Busy = 2,
        /// <summary>UID取得済み（別名）</summary>
        AlreadyLogOn = Busy,
        /// <summary>UID取得済み（別名）</summary>
        ANOTHER_USER = Busy,
        /// <summary>UID取得済み（別名）</summary>
        AlreadyConnect = Busy,
        /// <summary>UID取得済み（別名）</summary>
        BmLogOnOkEconomyMode = Busy,
        /// <summary>UID取得済み（別名）</summary>
        HttpEndPF_loginFinished = Busy,
        /// <summary>UID取得済み（別名）</summary>
        COMMAND_REJECT_5 = Busy,
        /// <summary>UID取得済み（別名）</summary>
        NoAuthority = Busy,
        /// <summary>UID取得済み（別名）</summary>
        SavedSuccessLog = Busy,
        /// <summary>UID取得済み（別名）</summary>
        ReadySucceed = Busy,
        /// <summary>UID取得済み（別名）</summary>
        UidOnlySuccess = Busy,
        /// <summary>自動ログオンリトライ処理中</summary>
        RetryBusy = 3,
        /// <summary>ログオン処理中止</summary>
        Cancel = 4,
        /// <summary>接続台数が最大数を超えている</summary>
        Excess = 5,
        /// <summary>接続台数が最大数を超えている（別名）</summary>
        ExcessException = Excess,
        /// <summary>接続台数が最大数を超えている（別名）</summary>
        ConnetExcessLimit = Excess,
        /// <summary>ユーザー認証でエラーが発生</summary>
        UID_NG = 6,
        /// <summary>ユーザー認証でエラーが発生（別名）</summary>
        UnAuthorization = UID_NG,
        /// <summary>ユーザー認証でエラーが発生（別名）</summary>
        PasswordRejected = UID_NG,
        /// <summary>ネットワーク制御切替中</summary>
        NWImpossible = 7,
        /// <summary>ネットワーク制御切替中（別名）</summary>
        ChangingOver = NWImpossible,
        /// <summary>ネットワーク制御切替中（別名）</summary>
        UserIdRejected = NWImpossible,
        /// <summary>他のホストが使用中</summary>
        SetMth = 8,
        /// <summary>他のホストが使用中（別名）</summary>
        AnotherHostChangingOver = SetMth,
        /// <summary>本体の状態エラー</summary>
        ConfigErr = 9,
        /// <summary>本体の状態エラー（別名）</summary>
        RecorderNotAvailable = ConfigErr,
        /// <summary>計測中</summary>
        Measurement = 10,
        /// <summary>計測中（別名）</summary>
        MeasurementError = Measurement,
        /// <summary>他のクライアントで設定変更中</summary>
        Config = 11,
        /// <summary>他のクライアントで設定変更中（別名）</summary>
        ConfigUserError = Config,
        /// <summary>システム起動中</summary>
        SoftTime = 12,
        /// <summary>システム起動中（別名）</summary>
        Rebooting = SoftTime,
        /// <summary>スリープ中</summary>
        SleepTime = 13,
        /// <summary>スリープ中（別名）</summary>
        Sleep = SleepTime,
        /// <summary>再生専用中</summary>
        PlayOnly = 14,
        /// <summary>録画ディスクなし</summary>
        NoDisk = 15,
        /// <summary>録画ディスクなし（別名）</summary>
        NoRecordingDisk = NoDisk,
        /// <summary>かんたんIP設定中</summary>
        ChangeIP = 16,
        /// <summary>かんたんIP設定中（別名）</summary>
        KantanIpSetting = ChangeIP,
        /// <summary>設定変更通知準備中</summary>
        ChangeSetting = 17,
        /// <summary>設定変更通知準備中（別名）</summary>
        PreparationChangeSetting = ChangeSetting,
        /// <summary>停電からの復帰直後</summary>
        VideoLost = 18,
        /// <summary>停電からの復帰直後（別名）</summary>
        BlacklOutReturn = VideoLost,
        /// <summary>応答なし</summary>
        NoResponse = 19,
        /// <summary>応答なし（別名）</summary>
        InvalidHostName = NoResponse,
        /// <summary>ActiveXビデオロス</summary>
        ActiveXVideoLoss = 20,
        /// <summary>システムエラー</summary>
        SystemError = 21,
        /// <summary>その他のエラー</summary>
        OtherErr = 22,
        /// <summary>接続失敗</summary>
        ConnectFail = 23,
        /// <summary>通信失敗</summary>
        CommunicateFail = 24,
        /// <summary>ネットワーク障害</summary>
        NetworkError = 25,
        /// <summary>その他のログオンエラー</summary>
        OtherLogOnError = 26,
        /// <summary>未定義</summary>
        Undefined = 27
    }
}

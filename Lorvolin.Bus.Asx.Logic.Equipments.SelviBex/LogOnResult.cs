namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// ログオン結果クラス。
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>何もしない</summary>
        NoOperation = 0,

        /// <summary>正常終了</summary>
        Ok,

        /// <summary>ユーザ認証エラー</summary>
        UserAttestationError,

        /// <summary>ユーザ数超過</summary>
        PortCompositeError,

        /// <summary>タイムアウト</summary>
        Timeout,

        /// <summary>その他理由でログオンできなかった</summary>
        NG,
    }
}

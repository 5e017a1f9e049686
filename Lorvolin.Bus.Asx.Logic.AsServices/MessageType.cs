namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// メッセージの必要情報を取得する方法を指定します。
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// エラー。
        /// </summary>
        Error,
        /// <summary>
        /// 基本情報のみ取得。
        /// </summary>
        Base,
        /// <summary>
        /// 送信元の情報も取得する。
        /// </summary>
        BaseAndSenderInfo,
        /// <summary>
        /// 全ての必要情報を取得する。
        /// </summary>
        All,
    }
}

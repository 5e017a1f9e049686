namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// メッセージ分類です。区切りには '/' をつかってください。
    /// </summary>
    public enum CalbetoKind
    {
        /// <summary>
        /// 不明なアラーム
        /// </summary>
        Error,
        /// <summary>
        /// 警戒エリアアラーム
        /// </summary>
        Alarm,
        /// <summary>
        /// 非常ボタンアラーム
        /// </summary>
        Emergency,
        /// <summary>
        /// 分類が見つからないアラーム
        /// </summary>
        BadCategory,
        /// <summary>
        /// メッセージIDが不正なアラーム
        /// </summary>
        BadMessageId,
        /// <summary>
        /// 機器異常通知。AlarmCategory.xml の name="error" が設定する Error と同じ種別で、
        /// カメラ番号を問わず受け付けられ、ErrorNotificationProcessor が処理する。
        /// </summary>
        Ptz = Error,
    }
}

using AsDB.Domain;
using AsDB.Models;
using LiveMonitorRemoteObject.Domain;
using LiveMonitorRemoteObject.Models;
using MainApRemoteObject.Domain;
using MainApRemoteObject.Models;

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
    }
}

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ記録インターフェイス
    /// </summary>
    public interface IAddMainLogInfo : ICommand
    {
        /// <summary>
        /// ネットワークエラーログ追加処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        void AddNetworkErrorLog(string logContents, int logEquipmentId, int logCameraId);

        /// <summary>
        /// システム内部エラーログ追加処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        /// <param name="logUserSeq">操作ユーザー</param>
        void AddSystemErrorLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq);

        /// <summary>
        /// 操作ログ追加処理
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        /// <param name="logUserSeq">操作ユーザー</param>
        /// <param name="screenId">画面ＩＤ</param>
        void AddOperationLog(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId);
    }
}

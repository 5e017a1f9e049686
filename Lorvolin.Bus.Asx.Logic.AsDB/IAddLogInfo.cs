using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ記録インターフェイス
    /// </summary>
    public interface IAddLogInfo : ICommand
    {
        /// <summary>
        /// アラームログ追加処理
        /// </summary>
        /// <param name="outbreakTime">発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        /// <param name="summerTimesFlag">終了時刻の時（ｔｒｕｅ）夏時間か否か（ｆａｌｓｅ）</param>
        /// <param name="timeZone">終了時刻のタイムゾーン</param>
        /// <param name="messageId">メッセージの種類</param>
        /// <param name="categoryDiv">分類</param>
        void AddAlarmLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv);

        /// <summary>
        /// ハードウェアエラーログ追加処理
        /// </summary>
        /// <param name="outbreakTime">発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        /// <param name="summerTimesFlag">終了時刻の時（ｔｒｕｅ）夏時間か否か（ｆａｌｓｅ）</param>
        /// <param name="timeZone">終了時刻のタイムゾーン</param>
        /// <param name="messageId">メッセージの種類</param>
        /// <param name="categoryDiv">分類</param>
        void AddHardwareErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv);

        /// <summary>
        /// ネットワークエラーログ追加処理
        /// </summary>
        /// <param name="outbreakTime">発生時刻</param>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">機器id</param>
        /// <param name="logCameraId">カメラid</param>
        /// <param name="summerTimesFlag">終了時刻の時（ｔｒｕｅ）夏時間か否か（ｆａｌｓｅ）</param>
        /// <param name="timeZone">終了時刻のタイムゾーン</param>
        void AddNetworkErrorLog(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone);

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

/*
 * Writes one operation log entry through LogInfo.AddOperationLog and tags it with the sequence
 * number of the logged-on user, which it reads from the PermissionController singleton. The class
 * offers only static members and cannot be instantiated.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 操作ログを書き込みます。
    /// </summary>
    public sealed class OperationLogWriter
    {
        /// <summary>
        /// Private, so callers use the static Write method without creating an instance.
        /// </summary>
        private OperationLogWriter()
        {
        }

        /// <summary>
        /// 操作ログの操作結果
        /// </summary>
        public static class OpeLogResult
        {
            /// <summary>
            /// 成功（設備IDの引数に渡され、機器なしの0として書き込まれる）
            /// </summary>
            public const int SUCCEED = 0;
        }

        /// <summary>
        /// 操作ログを書き込みます。
        /// </summary>
        /// <param name="logContents">ログ内容</param>
        /// <param name="logEquipmentId">設備ID</param>
        /// <param name="logCameraId">カメラID</param>
        /// <param name="screenId">画面ID</param>
        public static void Write(string logContents, int logEquipmentId, int logCameraId, string screenId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Daemon, "OperationLogWriter.Write(string logContents, int logEquipmentId, int logCameraId, string screenId)");
            LogInfo logInfoLogic = new LogInfo();
            int userSeq = 0;
            // LogOnUserInfo is null when no user is logged on; the entry is then written with user
            // sequence 0 instead of failing.
            if (PermissionController.Instance.LogOnUserInfo != null)
            {
                userSeq = PermissionController.Instance.LogOnUserInfo.UserSeq;
            }
            // Every argument except userSeq is passed through unchanged.
            logInfoLogic.AddOperationLog(logContents, logEquipmentId, logCameraId, userSeq, screenId);
        }
    }
}

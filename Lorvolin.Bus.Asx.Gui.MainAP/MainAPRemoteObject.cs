// --- CLASS PROLOGUE ---------------------------------------------------------
//  FILENAME   : Development/Programs/MainAP/20_AP/80_Gui/MainAP/MainAPRemoteObject.cs
//  SUB SYSTEM : ASX
// ----------------------------------------------------------------------------
//  OUTLINE    : .NET Remoting クライアントから呼び出される関数の定義が含まれています。
// ----------------------------------------------------------------------------

#region 名前空間
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
#endregion

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// リモート呼び出し受付クラス
    /// </summary>
    public class MainAPRemoteObject : MarshalByRefObject
    {
        #region メンバ変数

        /// <summary>LiveMoniter表示状態</summary>
        private bool _displayLiveMonitorState = false;
        #endregion

        #region プロパティ

        /// <summary>
        /// LiveMoniter表示状態を取得/設定します。
        /// </summary>
        /// <remarks>LiveMoniter表示状態を取得します。</remarks>
        public bool DisplayLiveMonitorState
        {
            // Returns the stored flag unchanged. No method in this class reads or changes it, so
            // it starts false and then holds whatever the last setter call wrote. Because the
            // class derives from MarshalByRefObject, a remoting client reading this property
            // reaches this server-side instance through its proxy and does not get a local copy.
            get { return _displayLiveMonitorState; }
            // Stores the value without any check. A remote client that sets it changes the
            // server-side instance, so every other caller sharing that instance sees the new
            // value.
            set { _displayLiveMonitorState = value; }
        }
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// アラーム通知関数
        /// </summary>
        /// <param name="gmt">発生日時(GMT)</param>
        /// <param name="timeZone">発生日時のﾀｲﾑｿﾞｰﾝ(時)</param>
        /// <param name="summertime">発生日時のｻﾏｰﾀｲﾑ設定有無</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">通知メッセージ</param>
        /// <param name="popup">通知メッセージ表示有無</param>
        /// <param name="map">地図表示有無</param>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, System.String message, System.Boolean popup, System.Boolean map)
        {
            // 項目出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyAlarm()");

            // アラーム通知イベント
            ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map);
        }

        /// <summary>
        /// ハードウェア障害通知関数
        /// </summary>
        /// <param name="gmt">発生日時(GMT)</param>
        /// <param name="timeZone">発生日時のﾀｲﾑｿﾞｰﾝ(時)</param>
        /// <param name="summertime">発生日時のｻﾏｰﾀｲﾑ設定有無</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="message">通知メッセージ</param>
        /// <param name="category">カテゴリ</param>
        /// <param name="messageId">メッセージID</param>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, System.String message, int category, int messageId)
        {
            // 項目出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyHardwareError()");

            // ハードウェア障害イベント
            ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId);
        }

        /// <summary>
        /// 通信障害関数
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="nwTroubleStatus">機器情報</param>
        /// <param name="riseNetworkErrorTime">障害が発生した時刻</param>
        /// <param name="applicationExecutionStatus">AP稼動状態</param>
        public void NotifyNetworkError(
            int equipmentId,
            int cameraId,
            System.String messageId,
            Lorvolin.Bus.Asx.Logic.Equipments.NetworkErrorStatus nwTroubleStatus,
            Lorvolin.Bus.Asx.FW.DateLib.AsDateTime riseNetworkErrorTime,
            bool applicationExecutionStatus)
        {
            // 項目出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MainAPRemoteObject.NotifyNetworkError()");

            // Writes all the incoming values to one debug line. The string concatenation calls
            // ToString on the status and on the time, and a null argument appears as empty text
            // instead of throwing. applicationExecutionStatus is left out of this line but still
            // goes into the event arguments below. Unlike the alarm and hardware notifiers, which
            // pass their raw parameters on, this method wraps the values in a
            // NetworkErrorEventArgs in the same order they arrived.
            APLog.Print("Debug!!", APLog.LogLevel.INFO,
                    "★ EquipmentId:" + equipmentId +
                    " CameraId:" + cameraId +
                    " MessageId:" + messageId +
                    " NetworkErrorInfo:" + nwTroubleStatus +
                    " RiseNetworkErrorTime:" + riseNetworkErrorTime);
              
            // 通信障害イベント
            ErrorEventManager.Instance.FireNetworkErrorEvent(new NetworkErrorEventArgs(
                equipmentId,
                cameraId,
                messageId,
                nwTroubleStatus,
                riseNetworkErrorTime,
                applicationExecutionStatus));
        }

        /// <summary>
        /// 監視AP実行ユーザID取得関数
        /// </summary>
        /// <returns>ログインユーザID</returns>
        public System.String GetLogOnUserId()
        {
            // 項目出力
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MainAPRemoteObject.GetLogOnUserId()");

            // ログインユーザー取得
            UserInfo user = PermissionController.Instance.LogOnUserInfo;

            // LogOnUserInfo is read once into a local variable, so this check and the UserId read
            // below see the same object even if the logged-on user changes in between. Without the
            // check, a missing login would throw a NullReferenceException inside the remote call.
            if (user == null)
            {
                // When no user is logged on, the remote caller gets null instead of an ID, so
                // callers must treat null as meaning that no user is logged on.
                return null;
            }
            else
            {
                // Returns the ID of the user object checked above. Whatever that property holds,
                // including null or an empty string, is passed back to the caller unchanged.
                return user.UserId;
            }
        }

        /// <summary>
        /// バージョン区分の取得する関数
        /// </summary>
        /// <returns>バージョン情報区分</returns>
        public ConstantManager.VersionType GetVersionType()
        {
                // 項目出力
                APLog.Print("TRACE", APLog.LogLevel.INFO, "MainAPRemoteObject.GetVersionType() VerType=" + ConstantManager.Version.ToString());

            // Reads ConstantManager.Version a second time, after the trace line above used it to
            // log the enum's name. The enum value is returned to the remoting client by value.
            return ConstantManager.Version;
        }
        #endregion
    }
}

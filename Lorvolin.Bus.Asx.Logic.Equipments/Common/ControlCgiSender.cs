/*
 * Sends control commands to a device through the shared CgiSender, and skips the request when the
 * given health check status is NG. Each public method ends in PostEquipmentCgiRet. The first
 * overload passes its arguments through and drops the result, while the second puts a UID in front
 * of the arguments first. PostEquipmentCgiRet builds an HttpConnection from the host, port,
 * credential and proxy values and returns whatever CgiSender produces for the CGI ID. A skipped
 * send and a WebException both return null, so only the log line tells them apart.
 */
using System;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器制御（カメラ操作等）のCGIを送信するクラスです。
    /// </summary>
    public static class ControlCgiSender
    {
        /// <summary>
        /// 機器制御CGIを送信します。応答は解析しません。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">ユーザー名（Basic認証、nullの場合は認証なし）</param>
        /// <param name="password">パスワード</param>
        /// <param name="proxySetting">プロキシを使用する場合true</param>
        /// <param name="proxyName">プロキシサーバ名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="healthCheckStatus">ヘルスチェック結果（NGの場合は送信しない）</param>
        /// <param name="cgiId">CGIのID</param>
        /// <param name="args">CGIの引数</param>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, string password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiId, string[] args)
        {
            // The result is discarded, so a skipped send or a failed connection is silent to the
            // caller apart from the debug log.
            PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort,
                healthCheckStatus, cgiId, args);
        }

        /// <summary>
        /// UIDを付けて機器制御CGIを送信します。UIDはCGIの最初の引数になります。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">ユーザー名（Basic認証、nullの場合は認証なし）</param>
        /// <param name="password">パスワード</param>
        /// <param name="proxySetting">プロキシを使用する場合true</param>
        /// <param name="proxyName">プロキシサーバ名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="healthCheckStatus">ヘルスチェック結果（NGの場合は送信しない）</param>
        /// <param name="cgiId">CGIのID</param>
        /// <param name="uid">機器から取得したUID</param>
        /// <param name="args">CGIの引数</param>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, string password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiId, string uid, string[] args)
        {
            // Null args is treated as no arguments, so the UID is then the only argument.
            int argCount = (args == null) ? 0 : args.Length;
            string[] uidArgs = new string[argCount + 1];
            // Example: uid "U1" with args {"a", "b"} sends {"U1", "a", "b"}, and with null args it
            // sends {"U1"}; the UID is placed as given, even if null.
            uidArgs[0] = uid;
            if (argCount > 0)
            {
                // Copying into a new array leaves the caller's array unchanged.
                Array.Copy(args, 0, uidArgs, 1, argCount);
            }
            PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort,
                healthCheckStatus, cgiId, uidArgs);
        }

        /// <summary>
        /// 機器制御CGIを送信し、CgiLib.xmlの解析クラスが返した結果を返します。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">ユーザー名（Basic認証、nullの場合は認証なし）</param>
        /// <param name="password">パスワード</param>
        /// <param name="proxySetting">プロキシを使用する場合true</param>
        /// <param name="proxyName">プロキシサーバ名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="healthCheckStatus">ヘルスチェック結果（NGの場合は送信しない）</param>
        /// <param name="cgiId">CGIのID</param>
        /// <param name="args">CGIの引数</param>
        /// <returns>解析結果（送信しなかった場合、通信に失敗した場合はnull）</returns>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, string password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiId, string[] args)
        {
            // Only NG blocks sending; every other status lets the request go out.
            if (healthCheckStatus == HealthCheckStatus.NG)
            {
                APLog.Print("Equipments", APLog.LogLevel.Debug, "ControlCgiSender.PostEquipmentCgiRet() ヘルスチェックNGの為送信なし id=" + cgiId);
                return null;
            }

            try
            {
                // A new connection is built on each call; nothing is cached between commands.
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password);
                // The arguments reach CgiSender unchanged, including null from the first overload.
                return CgiSender.Instance.CallCgi(connection, cgiId, args);
            }
            catch (WebException ex)
            {
                // Only WebException is caught, and the CGI ID is logged so the failed command can
                // be identified; other exceptions propagate to the caller.
                APLog.Print("Equipments", APLog.LogLevel.Debug, "ControlCgiSender.PostEquipmentCgiRet() id=" + cgiId + " ★WebException ex=" + ex.Message);
                return null;
            }
        }
    }
}

/*
 * Sends a device's logon CGI and its unique-ID release CGI over HTTP through the shared CgiSender.
 * Each call builds a new HttpConnection from the host, port, credentials and optional proxy
 * settings. SendCgi casts the CGI result to LogOnInfo and turns any WebException into a Timeout
 * result rather than throwing. ReleaseCameraUId sends the ID with a random value and only logs
 * failures and elapsed milliseconds. Exceptions other than WebException propagate from both
 * methods.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// ログオン及びログオフを行うクラスです。
    /// </summary>
    public static class LogOnCgiSender
    {
        /// <summary>
        /// ログオンのCGIを送信し、ユニークＩＤを取得します。
        /// </summary>
        /// <param name="hostName">モデルIPアドレス</param>
        /// <param name="httpPort">モデルのHTTPポート</param>
        /// <param name="userName">ログオンユーザ</param>
        /// <param name="pass">ログオンユーザパスワード</param>
        /// <param name="proxyName">プロキシ名</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="proxySetting">プロキシを設定するか</param>
        /// <returns>ログオン情報</returns>
        public static LogOnInfo SendCgi(
            string hostName, int httpPort, string userName, string pass, string proxyName, int proxyPort,
            bool proxySetting)
        {
            APLog.Print("SelviBex", APLog.LogLevel.DEBUG, "LogOnCgiSender.SendCgi()");
            // This default object is returned only when the call throws a WebException, so that
            // the catch block has an instance whose Result it can set.
            var retVal = new LogOnInfo();

            try
            {
                var conector =
                    new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, pass);
                // An InvalidCastException from this cast is not caught and reaches the caller.
                retVal = (LogOnInfo)CgiSender.Instance.CallCgi(conector,
                    "SelviBex_Getuid_Cgi", new[] { CgiSender.GetRandomValue });
            }
            catch (WebException ex)
            {
                APLog.Print(
                    "SelviBex",
                    APLog.LogLevel.DEBUG,
                    "LogOnCgiSender.SendCgi() ★WebException ex=" + ex.Message);

                // Every WebException is reported as Timeout, whatever its actual cause.
                retVal.Result = LogOnResult.Timeout;
            }

            return retVal;
        }

        /// <summary>
        /// カメラユニークＩＤ解放のCGIを送信します。
        /// </summary>
        /// <param name="hostName">モデルIPアドレス</param>
        /// <param name="httpPort">モデルのHTTPポート</param>
        /// <param name="userName">ログオンユーザ</param>
        /// <param name="pass">ログオンユーザパスワード</param>
        /// <param name="cameraUId">ログオン中に取得したカメラユニークID</param>
        /// <param name="proxyName">プロキシ名</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="proxySetting">プロキシを設定するか</param>
        public static void ReleaseCameraUId(
            string hostName, int httpPort, string userName, string pass, string cameraUId,
            string proxyName, int proxyPort, bool proxySetting)
        {
            // TickCount is in milliseconds, and subtracting two int samples still gives the right
            // elapsed time across a wraparound.
            var startTime = System.Environment.TickCount;

            APLog.Print(
                "SelviBex",
                APLog.LogLevel.DEBUG,
                "LogOnCgiSender.ReleaseCameraUId() Start");

            try
            {
                var conector =
                    new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, pass);
                // Any response is discarded; the device is not asked whether the release
                // succeeded.
                CgiSender.Instance.CallCgi(conector,
                    "SelviBex_Release_Cgi", new[] { cameraUId, CgiSender.GetRandomValue });
            }
            catch (WebException ex)
            {
                var elapsed = System.Environment.TickCount - startTime;
                APLog.Print(
                    "SelviBex",
                    APLog.LogLevel.DEBUG,
                    "LogOnCgiSender.ReleaseCameraUId() ★WebException ex=" + ex.Message);
                APLog.Print(
                    "SelviBex",
                    APLog.LogLevel.DEBUG,
                    "LogOnCgiSender.ReleaseCameraUId() ★TimeOut ReleaseCameraUId Time=" + elapsed);
            }

            // The elapsed time is stored back into startTime and covers both the success and the
            // failure paths; for example, a start of 1000 and an end of 1250 log 250.
            startTime = System.Environment.TickCount - startTime;
            APLog.Print(
                "SelviBex",
                APLog.LogLevel.DEBUG,
                "LogOnCgiSender.ReleaseCameraUId() End time=" + startTime);
        }
    }
}

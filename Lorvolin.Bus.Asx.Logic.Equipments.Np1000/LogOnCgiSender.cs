/*
 * Logs on to an Np1000 device over HTTP and returns the LogOnInfo that the CGI layer builds from
 * the reply. SendCgi opens an HttpConnection with the given host, proxy and credential settings.
 * It picks a stream format token from cameraImageFormat and calls the Np1000_Getuid_Cgi entry
 * through CgiSender.Instance.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// Logon機能のCGI送信クラスです。
    /// </summary>
    public static class LogOnCgiSender
    {
        /// <summary>定数: JPEG</summary>
        private const int IMAGE_JPEG = 1;

        /// <summary>定数: MPEG4</summary>
        private const int IMAGE_MPEG = 2;

        /// <summary>
        ///     Logon のCGIを送信し、操作権情報を取得する関数です。
        /// </summary>
        ///
        /// <param name="hostName">HOST名</param>
        /// <param name="httpPort">HTTPポート</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="cameraImageFormat">画像種類</param>
        /// <param name="proxyName">プロキシ名</param>
        /// <param name="proxyPort">プロキシポート</param>
        /// <param name="proxySetting">プロキシ設定</param>
        ///
        /// <returns>結果情報</returns>
        public static LogOnInfo SendCgi(
            string hostName,
            int httpPort,
            string userName,
            string password,
            int cameraImageFormat,
            string proxyName,
            int proxyPort,
            bool proxySetting)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "LogOnCgiSender.SendCgi()");

            // Created up front so the WebException handler has an object to mark and return even
            // when CallCgi never returns one.
            LogOnInfo logOnInfo = new LogOnInfo();

            try
            {
                HttpConnection http = new HttpConnection( //
                    hostName,
                    httpPort,
                    proxyName,
                    proxyPort,
                    proxySetting,
                    userName,
                    password);

                // Only 1 (IMAGE_JPEG) and 2 (IMAGE_MPEG) are accepted. They select the first CGI
                // argument, jpeg or mpeg-4; the second argument is always
                // CgiSender.GetRandomValue.
                if (cameraImageFormat == IMAGE_JPEG)
                {
                    // 引数名をセット
                    string[] args = { "jpeg", CgiSender.GetRandomValue };

                    logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(http, "Np1000_Getuid_Cgi", args);
                }
                else if (cameraImageFormat == IMAGE_MPEG)
                {
                    // 引数名をセット
                    string[] args = { "mpeg-4", CgiSender.GetRandomValue };

                    logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(http, "Np1000_Getuid_Cgi", args);
                }
                else
                {
                    // The WebException handler below does not catch this ArgumentException, so an
                    // unknown format reaches the caller as an exception, not as a LogOnInfo.
                    throw new ArgumentException("cameraImageFormat");
                }

                return logOnInfo;
            }
            catch (WebException wex)
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug, "LogOnCgiSender.SendCgi() ★WebException ex=" + wex.Message);

                // Every WebException is reported as LogOnResult.Timeout, whatever its cause, and
                // other exception types pass through to the caller.
                logOnInfo.Result = LogOnResult.Timeout;

                return logOnInfo;
            }
        }
    }
}

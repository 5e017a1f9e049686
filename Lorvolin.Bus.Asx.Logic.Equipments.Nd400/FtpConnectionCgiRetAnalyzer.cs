/*
 * Turns the reply to an FTP-connection CGI call into the string "OK" or "NG", judged only by the
 * HTTP status code; the response body is never read.
 */
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CGIの結果を解析して、返り値用のオブジェクトを作成/返却します。
    /// </summary>
    public class FtpConnectionCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// CGIの結果を解析して、返り値用のオブジェクトを作成/返却します。
        /// </summary>
        /// <param name="cgi">HTTP通信の結果受け取った文字列</param>
        /// <param name="statusCode">HTTP通信の結果返された状態コード</param>
        /// <returns>解析したCGIの結果のオブジェクト</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode)
        {
            string ret = "NG";
            APLog.Print("Nd400", APLog.LogLevel.Trace, "FtpConnectionCgiRetAnalyzer.Analyze()");
            APLog.Print("Nd400", APLog.LogLevel.Trace,
                "CGI送信status:" + statusCode);
            // Any status other than 200 OK, including other 2xx codes, leaves the default "NG".
            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                ret = "OK";
            }
            return ret;
        }
    }
}

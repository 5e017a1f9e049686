using System.Net;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// CGI戻り値解析インターフェース
    /// </summary>
    public interface ICgiRetAnalyzer
    {
        /// <summary>
        /// CGIの戻り値を解析する
        /// </summary>
        /// <param name="cgi">CGIの戻り値</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <returns>解析後の情報</returns>
        object Analyze(string cgi, HttpStatusCode statusCode);
    }
}

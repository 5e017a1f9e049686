/*
 * Turns a preset-entry CGI reply into a PresetEntryInfoCommon. Only the HTTP status decides the
 * result, and the response body is never read.
 */
using System.Net;

using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録CGIの応答を解析するクラスです。
    /// </summary>
    public class PresetEntryCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// プリセット登録CGIの応答を解析します。
        /// </summary>
        /// <param name="cgi">CGIレスポンスボディ</param>
        /// <param name="statusCode">HTTPレスポンスステータスコード</param>
        /// <returns>PresetEntryInfoCommon（HTTP 200以外は登録失敗）</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            PresetEntryInfoCommon info = new PresetEntryInfoCommon();
            // A 200 reply keeps the default OK set by PresetEntryInfoCommon. Any other status,
            // such as 404 or 500, marks the entry as failed.
            if (statusCode != HttpStatusCode.OK)
            {
                info.Result = PresetEntryResult.ComInvError;
            }
            return info;
        }
    }
}

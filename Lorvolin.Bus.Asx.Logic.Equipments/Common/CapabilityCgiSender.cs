/*
 * Fetches a camera's capability list through the CGI registered as Camera_CapaInfo_Cgi and turns
 * its key=value lines into a dictionary held in a CapabilityInfoItem. Send delegates the call to
 * the shared CgiSender, casts the result to CapabilityInfoItem, and maps a WebException to an item
 * whose Result is Ng. CapabilityCgiRetAnalyzer builds such an item from a response. A non-200
 * status gives Ng, a body with no usable pairs or with a duplicate key gives FormatError, and
 * anything else gives Succeed with the raw body and the parsed pairs. Split is internal so other
 * code in the assembly can use the same line rules.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラへcapaInfo.cgiを送信し、Capability情報を取得するクラスです。
    /// </summary>
    public static class CapabilityCgiSender
    {
        /// <summary>CGIのID</summary>
        private const string CGI_ID = "Camera_CapaInfo_Cgi";

        /// <summary>
        /// capaInfo.cgiを送信します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <returns>Capability情報(Resultに取得結果)</returns>
        public static CapabilityInfoItem Send(HttpConnection connection)
        {
            // The connection is checked before logging or sending, so a missing connection fails
            // at once instead of inside CgiSender.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            APLog.Print("Equipments", APLog.LogLevel.Debug, "CapabilityCgiSender.Send()");
            try
            {
                // The cast assumes the CGI result is a CapabilityInfoItem: a null result casts to
                // null, and any other type throws InvalidCastException, which is not caught here.
                return (CapabilityInfoItem)CgiSender.Instance.CallCgi(connection, CGI_ID, CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments", APLog.LogLevel.Debug, "CapabilityCgiSender.Send() ★WebException ex=" + ex.Message);
                // A failed connection still yields an item rather than null, so callers can always
                // read Result; Data and ConvertedData keep their initial values.
                CapabilityInfoItem item = new CapabilityInfoItem();
                item.Result = CapabilityCgiResult.Ng;
                return item;
            }
        }
    }

    /// <summary>
    /// capaInfo.cgiの応答(key=valueの行)を解析するクラスです。
    /// </summary>
    public class CapabilityCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 応答を解析します。
        /// </summary>
        /// <param name="cgi">CGIレスポンスボディ</param>
        /// <param name="statusCode">HTTPレスポンスステータスコード</param>
        /// <returns>CapabilityInfoItem</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            CapabilityInfoItem item = new CapabilityInfoItem();
            // The status is checked before the body is read, so an error page is never parsed as
            // capability data.
            if (statusCode != HttpStatusCode.OK)
            {
                item.Result = CapabilityCgiResult.Ng;
                return item;
            }
            Dictionary<string, string> values = Split(cgi);
            // Null means Split met a duplicate key, and empty means no line held both a key and a
            // value; both are reported as format errors rather than as an empty success.
            if (values == null || values.Count == 0)
            {
                item.Result = CapabilityCgiResult.FormatError;
                return item;
            }
            // Data keeps the raw body and ConvertedData the parsed pairs, so both are available on
            // success.
            item.Data = cgi;
            item.ConvertedData = values;
            item.Result = CapabilityCgiResult.Succeed;
            return item;
        }

        /// <summary>
        /// key=valueの行を分割します(CapabilityInfoManagerと同じ規則)。重複キーがあればnullを返します。
        /// </summary>
        /// <param name="cgi">CGIレスポンスボディ</param>
        /// <returns>キーと値</returns>
        internal static Dictionary<string, string> Split(string cgi)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // A null body gives an empty dictionary, which Analyze then reports as FormatError.
            if (cgi == null)
            {
                return values;
            }
            // CRLF and LF line endings are both accepted, and blank lines are dropped.
            foreach (string line in cgi.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // RemoveEmptyEntries drops empty pieces, so "key=" and "=value" each yield a
                // single piece and are skipped, while a value containing = is cut short: "a=b=c"
                // and "a==b" both store a -> b.
                string[] pair = line.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                // Lines without =, or with nothing on one side of it, are ignored instead of
                // failing the whole parse.
                if (pair.Length >= 2)
                {
                    string key = pair[0].Trim();
                    // Keys are compared after trimming and with case, so " Zoom" and "Zoom" clash
                    // but "zoom" and "Zoom" do not; any clash discards the whole result.
                    if (values.ContainsKey(key))
                    {
                        return null;
                    }
                    values.Add(key, pair[1].Trim());
                }
            }
            return values;
        }
    }
}

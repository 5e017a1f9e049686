/*
 * Sends the device-information CGI during registration and turns its reply or failure into a
 * GetInfoData result. SendGetInfoCgi picks the recorder or camera CGI ID from the hardware type,
 * while the capability variant always uses the camera ID with onam 0. Both go through Send, which
 * calls CgiSender and converts web failures into result codes. GetInfoCgiRetAnalyzer parses a
 * successful key=value body into a GetInfoItem. Its ToResult maps HTTP status codes to results,
 * both for the analyzer and for the error path in Send.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器登録時にgetinfo受付CGI(GetInfo.cgi)を送信し、機種名とバージョンを取得するクラスです。
    /// </summary>
    public static class GetInfoCgiSender
    {
        /// <summary>レコーダのGetInfo CGIのID</summary>
        private const string RECORDER_CGI_ID = "Recorder_GetInfo_Cgi";
        /// <summary>カメラ・エンコーダのGetInfo CGIのID</summary>
        private const string CAMERA_CGI_ID = "Camera_GetInfo_Cgi";

        /// <summary>
        /// GetInfo CGIを送信します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <param name="equipmentType">機器種別(レコーダ、カメラ、エンコーダ)</param>
        /// <param name="onam">onamの値(レコーダは0と1)</param>
        /// <returns>取得結果</returns>
        public static GetInfoData SendGetInfoCgi(HttpConnection connection, EquipmentHardwareType equipmentType, int onam)
        {
            // Only Recorder selects the recorder ID; cameras, encoders and any other type value
            // use the camera ID.
            string id = (equipmentType == EquipmentHardwareType.Recorder) ? RECORDER_CGI_ID : CAMERA_CGI_ID;
            return Send(connection, id, onam);
        }

        /// <summary>
        /// Capability情報を取得する前にカメラへGetInfo CGIを送信します。
        /// </summary>
        /// <param name="connection">HTTPコネクション</param>
        /// <returns>取得結果</returns>
        public static GetInfoData SendGetInfoCgiForCapability(HttpConnection connection)
        {
            return Send(connection, CAMERA_CGI_ID, 0);
        }

        private static GetInfoData Send(HttpConnection connection, string id, int onam)
        {
            if (connection == null)
            {
                // A null connection fails at once with ArgumentNullException; it is not turned
                // into a result code like the network failures below.
                throw new ArgumentNullException("connection");
            }
            APLog.Print("Equipments", APLog.LogLevel.Debug, "GetInfoCgiSender.Send() id=" + id + " onam=" + onam);
            try
            {
                // onam is sent as its decimal string, so 1 becomes "1". The cast expects the
                // analyzer for this ID to return a GetInfoData, as GetInfoCgiRetAnalyzer.Analyze
                // does.
                return (GetInfoData)CgiSender.Instance.CallCgi(connection, id, onam.ToString(), CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments", APLog.LogLevel.Debug, "GetInfoCgiSender.Send() ★WebException ex=" + ex.Message);
                // A WebException that carries an HTTP response is mapped by its status, so a 401
                // gives Authorization. One without a response, such as a refused connection or a
                // timeout, becomes CommError. Other exception types are not caught here.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    return new GetInfoData(GetInfoCgiRetAnalyzer.ToResult(response.StatusCode), null);
                }
                return new GetInfoData(CatalogInfoCallCgiResult.CommError, null);
            }
        }
    }

    /// <summary>
    /// GetInfo CGIの応答(key=valueの行: MAC, NAME, VERSION, AS_VERSION)を解析するクラスです。
    /// </summary>
    public class GetInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 応答を解析します。
        /// </summary>
        /// <param name="cgi">CGIレスポンスボディ</param>
        /// <param name="statusCode">HTTPレスポンスステータスコード</param>
        /// <returns>GetInfoData</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            if (statusCode != HttpStatusCode.OK)
            {
                // Non-200 replies carry no item, only the mapped result.
                return new GetInfoData(ToResult(statusCode), null);
            }
            Dictionary<string, string> values = CapabilityCgiRetAnalyzer.Split(cgi);
            string mac = null, name = null, version = null, asVersion;
            // MAC, NAME and VERSION are all required. A null split result or any missing key gives
            // XmlParserError with no item, and the raw body is logged.
            if (values == null || !values.TryGetValue("MAC", out mac) || !values.TryGetValue("NAME", out name) ||
                !values.TryGetValue("VERSION", out version))
            {
                APLog.Print("Equipments", APLog.LogLevel.Debug, "GetInfoCgiRetAnalyzer.Analyze() ★応答不正 " + cgi);
                return new GetInfoData(CatalogInfoCallCgiResult.XmlParserError, null);
            }
            // AS_VERSION is optional: a reply with VERSION=1.20 and no AS_VERSION yields an item
            // whose AS version is also 1.20.
            if (!values.TryGetValue("AS_VERSION", out asVersion))
            {
                asVersion = version;
            }
            return new GetInfoData(CatalogInfoCallCgiResult.OK, new GetInfoItem(mac, name, version, asVersion));
        }

        /// <summary>
        /// 200以外のHTTPステータスを結果に変換します。
        /// </summary>
        /// <param name="statusCode">HTTPレスポンスステータスコード</param>
        /// <returns>結果</returns>
        internal static CatalogInfoCallCgiResult ToResult(HttpStatusCode statusCode)
        {
            // 200 maps to OK, 401 to Authorization and 503 to AccessError. 404 and 406 both map to
            // NotAcceptable, and anything else, for example 500 or 403, maps to Fail.
            switch (statusCode)
            {
                case HttpStatusCode.OK:
                    return CatalogInfoCallCgiResult.OK;
                case HttpStatusCode.Unauthorized:
                    return CatalogInfoCallCgiResult.Authorization;
                case HttpStatusCode.ServiceUnavailable:
                    return CatalogInfoCallCgiResult.AccessError;
                case HttpStatusCode.NotFound:
                case HttpStatusCode.NotAcceptable:
                    return CatalogInfoCallCgiResult.NotAcceptable;
                default:
                    return CatalogInfoCallCgiResult.Fail;
            }
        }
    }
}

/*
 * Asks a camera to start a stream by calling the CGI registered as CameraAutoStart_Cgi with a
 * codec name as its argument. SendCgi maps the compression type and stream type to one of four
 * codec strings, builds an HttpConnection and hands the call to the shared CgiSender. It reports
 * success only when the call's result is the boolean true, and false for an unsupported format or
 * a WebException. CameraAutoStartCgiRetAnalyzer implements ICgiRetAnalyzer and produces that
 * boolean, true exactly on HTTP 200.
 */
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのマルチキャスト配信を自動起動するCGIを送信するクラスです。
    /// </summary>
    public static class CameraAutoStartCgiSender
    {
        /// <summary>CGIのID</summary>
        private const string CGI_ID = "CameraAutoStart_Cgi";

        /// <summary>
        /// Codec arguments sent to the camera: the plain names select the first stream and the _2
        /// forms the second, for MPEG-4 and H.264.
        /// </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        private const string VCODEC_H264_1 = "h264";
        private const string VCODEC_H264_2 = "h264_2";

        /// <summary>
        /// 圧縮形式とストリーム種別に合わせたコーデックの配信を自動起動します。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="imageFormat">圧縮形式</param>
        /// <param name="streamType">ストリーム種別</param>
        /// <param name="proxyName">プロキシサーバ名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="proxySetting">プロキシを使用する場合true</param>
        /// <returns>起動できた場合true</returns>
        public static bool SendCgi(string hostName, int httpPort, string userName, string password,
            CompressType imageFormat, StreamType streamType, string proxyName, int proxyPort, bool proxySetting)
        {
            APLog.Print("Equipments", APLog.LogLevel.Debug, "CameraAutoStartCgiSender.SendCgi() ip=" + hostName);

            // Only Mpeg4_H264_2 selects the second stream, and every other stream type uses the
            // first. Example: H264 with Mpeg4_H264_2 sends h264_2, while H264 with any other
            // stream type sends h264.
            bool second = (streamType == StreamType.Mpeg4_H264_2);
            string codec;
            if (imageFormat == CompressType.MPEG4)
            {
                codec = second ? VCODEC_MPEG4_2 : VCODEC_MPEG4_1;
            }
            else if (imageFormat == CompressType.H264)
            {
                codec = second ? VCODEC_H264_2 : VCODEC_H264_1;
            }
            else
            {
                // A compression type other than MPEG4 or H264 has no auto-start codec, so nothing
                // is sent and false is returned before any connection is made.
                return false;
            }

            try
            {
                // A new connection is built on each call from the host, port, proxy and credential
                // values; nothing is kept between calls.
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password);
                object ret = CgiSender.Instance.CallCgi(connection, CGI_ID, codec, CgiSender.GetRandomValue);
                // The result is typed object; anything that is not a boolean, null included,
                // counts as failure, so only an explicit true means the stream was started.
                return (ret is bool) && (bool)ret;
            }
            catch (WebException ex)
            {
                // Only WebException is turned into false here, after logging its message; any
                // other exception type propagates to the caller.
                APLog.Print("Equipments", APLog.LogLevel.Debug, "CameraAutoStartCgiSender.SendCgi() ★WebException ex=" + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// 配信自動起動CGIの応答を解析するクラスです。
    /// </summary>
    public class CameraAutoStartCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// 応答を解析します。
        /// </summary>
        /// <param name="cgi">CGIレスポンスボディ</param>
        /// <param name="statusCode">HTTPレスポンスステータスコード</param>
        /// <returns>HTTP 200の場合true</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode)
        {
            // The body is ignored, so any status other than 200, such as 401 or 404, gives false.
            return statusCode == HttpStatusCode.OK;
        }
    }
}

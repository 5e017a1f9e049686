/*
 * Requests a logon UID for one NT304 encoder channel by choosing a getuid CGI from the image
 * format and stream type and sending it through CgiSender over a new HttpConnection. The CGI
 * response is cast to LogOnInfo and returned, and JPEG results in D1 capture mode are marked as a
 * D1 error. Network failures surfacing as WebException are logged and reported as a Timeout
 * result. Unsupported format or stream combinations throw ArgumentException to the caller.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// NT304エンコーダ　ログオンCGI送信処理クラス
    /// </summary>
    public static class EncoderLogOnCgiSender
    {
        /// <summary>
        /// Codec names passed as the first parameter of the shared MpegH264 getuid CGI, one for
        /// each pair of format and stream number.
        /// </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        private const string VCODEC_H264_1 = "h264";
        private const string VCODEC_H264_2 = "h264_2";
        /// <summary>
        /// ログオン情報取得のCGI送信
        /// </summary>
        /// <param name="hostName">機器ホスト名</param>
        /// <param name="httpPort">機器のHTTPポート番号</param>
        /// <param name="userName">機器接続ユーザ名</param>
        /// <param name="password">機器接続ユーザのパスワード</param>
        /// <param name="cameraImageFormat">カメラ画像フォーマット</param>
        /// <param name="cameraResolution">カメラ配信解像度</param>
        /// <param name="streamType">ストリーム配信形式</param>
        /// <param name="encoderChannel">エンコーダチャンネル番号</param>
        /// <param name="proxyName">プロキシのホスト名</param>
        /// <param name="proxyPort">プロキシのポート番号</param>
        /// <param name="proxySetting">プロキシ有効無効フラグ</param>
        /// <returns>ログオン情報取得結果クラス</returns>
        public static LogOnInfo SendCgi(
            string hostName
            , int httpPort
            , string userName
            , string password
            , int cameraImageFormat
            , int cameraResolution
            , int streamType
            , int encoderChannel
            , string proxyName
            , int proxyPort
            , bool proxySetting
            )
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "EncoderLogOnCgiSender.SendCgi()");
            // Starts from a cleared LogOnInfo whose Result is NG. If CallCgi throws, this
            // instance, not a partial response, receives the Timeout result.
            LogOnInfo logonInfo = new LogOnInfo();
            try
            {
                // HTTP接続クラス作成
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password);
                // Format 1 selects the JPEG getuid CGI, 2 the MPEG CGIs and 3 the H.264 codec
                // names. For example, format 3 with stream type 3 sends NT304MpegH264_Getuid_Cgi
                // with h264_2, while format 3 with stream type 0 throws.
                switch (cameraImageFormat)
                {
                    case 1:
                        logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304Jpeg_Getuid_Cgi", CgiSender.GetRandomValue, encoderChannel.ToString());
                        // A JPEG logon that reports D1 capture mode keeps its other fields, but
                        // its Result is overwritten with JpegD1Error.
                        if (logonInfo.ImageCaptureMode == ImageCapture.ModeD1)
                        {
                            logonInfo.Result = LogOnResult.JpegD1Error;
                        }
                        break;
                    case 2:
                        switch (streamType)
                        {
                            // Stream type 0 uses the MPEG-only CGI with no codec argument. Types 2
                            // and 3 pick the first or second MPEG-4 codec on the shared CGI.
                            case 0:
                                logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304Mpeg_Getuid_Cgi", CgiSender.GetRandomValue, encoderChannel.ToString());
                                break;
                            case 2:
                                logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304MpegH264_Getuid_Cgi", VCODEC_MPEG4_1, CgiSender.GetRandomValue, encoderChannel.ToString());
                                break;
                            case 3:
                                logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304MpegH264_Getuid_Cgi", VCODEC_MPEG4_2, CgiSender.GetRandomValue, encoderChannel.ToString());
                                break;
                            default:
                                // ArgumentException is not caught by the WebException handler, so
                                // invalid input propagates to the caller.
                                throw new ArgumentException("streamType");
                        }
                        break;
                    case 3:
                        switch (streamType)
                        {
                            case 2:
                                logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304MpegH264_Getuid_Cgi", VCODEC_H264_1, CgiSender.GetRandomValue, encoderChannel.ToString());
                                break;
                            case 3:
                                logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, "NT304MpegH264_Getuid_Cgi", VCODEC_H264_2, CgiSender.GetRandomValue, encoderChannel.ToString());
                                break;
                            default:
                                throw new ArgumentException("streamType");
                        }
                        break;
                    default:
                        throw new ArgumentException("cameraImageFormat");
                }
            }
            catch (WebException ex)
            {
                APLog.Print("Nt304", APLog.LogLevel.InDetail,"EncoderLogOnCgiSender.SendCgi() ★WebException ex=" + ex.Message);
                // Any WebException, whatever its cause, is mapped to Timeout.
                logonInfo.Result = LogOnResult.Timeout;
            }
            return logonInfo;
        }
    }
}

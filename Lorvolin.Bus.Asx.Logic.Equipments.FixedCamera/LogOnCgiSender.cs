/*
 * Logs on to a fixed camera by choosing the getuid CGI that matches the requested compression and
 * stream type, and returns the LogOnInfo the reply is cast to. JPEG uses its own command and then
 * checks the requested resolution against the camera's image capture mode. MPEG-4 unicast has its
 * own command, while the multicast MPEG-4 and H.264 streams share one command that takes a codec
 * value. Unsupported combinations throw ArgumentException to the caller, and network failures
 * become a Timeout result.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 固定カメラログオンCGI制御クラス
    /// </summary>
    public static class LogOnCgiSender
    {
        /// <summary>
        /// Codec values passed to the shared multicast command. The _2 values are sent for the Plus
        /// stream types, the others for the plain ones.
        /// </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        private const string VCODEC_H264_1 = "h264";
        private const string VCODEC_H264_2 = "h264_2";

        /// <summary>
        /// カメラにデータCGIを送信してＵＩＤを取得する
        /// </summary>
        /// <param name="hostName">カメラアドレス</param>
        /// <param name="httpPort">httpポート</param>
        /// <param name="userName">カメラホームページより入力した正当なユーザー名</param>
        /// <param name="password">カメラホームページより入力した正当なパスワード</param>
        /// <param name="cameraImageFormat">カメラの配信形式</param>
        /// <param name="cameraResolution">カメラの解像度</param>
        /// <param name="streamType">ストリームタイプ</param>
        /// <returns>LogOnInfo</returns>
        public static LogOnInfo SendCgi(string hostName,
                                        int httpPort,
                                        string userName,
                                        string password,
                                        CompressType cameraImageFormat,
                                        ResolutionType cameraResolution,
                                        StreamType streamType,
                                        string proxyName,
                                        int proxyPort,
                                        bool proxySetting)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "LogOnCgiSender.AcquireCameraUId()");

            // Starts with Result NG from the LogOnInfo defaults. If CallCgi throws, this is the
            // object that gets returned.
            LogOnInfo logonInfo = new LogOnInfo();

            try
            {
                // The connection serves the single CGI call that follows. Proxy and credential
                // values are passed on as given.
                HttpConnection _connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password);

                //カメラへ認証CGI送信（Jpegモード）
                if (cameraImageFormat == CompressType.JPEG)
                {
                    // The JPEG path never looks at streamType.
                    logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                    "FixedCameraJpeg_Getuid_Cgi",
                                                                    CgiSender.GetRandomValue);

                    // QXGAはImageCaptureのみ
                    if (logonInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        // Overwrites whatever Result the CGI produced. Example: Mode3 with FourVga
                        // is rejected and Mode3 with Qxga passes; Mode13 with Qxga is rejected.
                        // Any other capture mode, None included, skips the check.
                        if (cameraResolution == ResolutionType.FourVga)
                        {
                            logonInfo.Result = LogOnResult.ResolutionError;
                        }
                    }
                    else if (logonInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        if (cameraResolution == ResolutionType.Qxga)
                        {
                            logonInfo.Result = LogOnResult.ResolutionError;
                        }
                    }
                }
                //カメラへ認証CGI送信（Mpeg配信モード）
                else if (cameraImageFormat == CompressType.MPEG4)
                {
                    //ユニキャストの場合
                    switch (streamType)
                    {
                        // Only three stream types are accepted for MPEG-4. The H.264 multicast
                        // types fall to the default and throw.
                        case StreamType.Unicast:
                            //カメラへ認証CGI送信
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                            "FixedCameraMpeg_Getuid_Cgi",
                                                                            CgiSender.GetRandomValue);
                            break;
                        case StreamType.MulticastMpeg4:
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                            "FixedCameraMpegH264_Getuid_Cgi",
                                                                            VCODEC_MPEG4_1,
                                                                            CgiSender.GetRandomValue);
                            break;
                        case StreamType.MulticastMpeg4Plus:
                            //マルチキャストMpeg4Plusの場合
                            //カメラへ認証CGI送信
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                            "FixedCameraMpegH264_Getuid_Cgi",
                                                                            VCODEC_MPEG4_2,
                                                                            CgiSender.GetRandomValue);
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else if (cameraImageFormat == CompressType.H264)
                {
                    // No H.264 unicast command is sent here. Unicast and the MPEG-4 types fall to
                    // the default and throw.
                    switch (streamType)
                    {
                        case StreamType.MulticastH264:
                            //カメラへ認証CGI送信
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                            "FixedCameraMpegH264_Getuid_Cgi",
                                                                            VCODEC_H264_1,
                                                                            CgiSender.GetRandomValue);
                            break;
                        case StreamType.MulticastH264Plus:
                            //マルチキャストH264Plusの場合
                            logonInfo = (LogOnInfo)CgiSender.Instance.CallCgi(_connection,
                                                                            "FixedCameraMpegH264_Getuid_Cgi",
                                                                            VCODEC_H264_2,
                                                                            CgiSender.GetRandomValue);
                            break;
                        default:
                            throw new ArgumentException("cameraImageFormat");
                    }
                }
                else
                {
                    // Any compression other than JPEG, MPEG4 or H264 is rejected before a CGI is
                    // sent.
                    throw new ArgumentException("cameraImageFormat");
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught here. The ArgumentException throws above, and any
                // other failure, propagate to the caller.
                APLog.Print("FixedCamera", APLog.LogLevel.Debug_, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + ex.Message);
                // If CallCgi threw, logonInfo is still the fresh default, so the caller gets
                // Timeout with an empty Uid.
                logonInfo.Result = LogOnResult.Timeout;
            }

            return logonInfo;
        }
    }
}

/*
 * Logs on to a camera over HTTP and returns a LogOnInfo carrying its result and UID. JPEG uses its
 * own getuid CGI, then checks the reported capture mode against the requested resolution. MPEG-4
 * and H.264 share one CGI and pass a codec string chosen by stream type. The audio setting is
 * checked last, and a WebException becomes a Timeout result instead of being thrown. LogOnRetry
 * calls this repeatedly until it succeeds.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    public static class LogOnCgiSender
    {
        #region 定数定義

        /// <summary>
        /// Codec strings for the shared getuid CGI; the _1 values serve streams A and B, the _2
        /// values serve stream C.
        /// </summary>
        private const string VCODEC_MPEG4_1 = "mpeg-4";
        private const string VCODEC_MPEG4_2 = "mpeg-4_2";
        private const string VCODEC_H264_1 = "h264";
        private const string VCODEC_H264_2 = "h264_2";
        #endregion

        #region メソッド
        /// <summary>
        /// カメラにシグナリングしてUIDを取得する
        /// </summary>
        public static LogOnInfo SendCgi(string hostName, int httpPort, string userName, string password, CompressType cameraImageFormat, ResolutionType cameraResolution, StreamType streamType, string proxyName, int proxyPort, bool proxySetting, bool audioSetting)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnCgiSender.AcquireCameraUId()");

            LogOnInfo logOnInfo = new LogOnInfo();

            try
            {
                HttpConnection httpConnection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting, userName, password);

                if (cameraImageFormat == CompressType.Jpeg)
                {
                    logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraJpeg_Getuid_Cgi", CgiSender.GetRandomValue);

                    // The CGI's result is overwritten with ResolutionError when the capture mode
                    // cannot give the requested size: Mode3 rejects VGA and Mode13 rejects XGA;
                    // other modes keep the result.
                    if (logOnInfo.ImageCaptureMode == ImageCapture.Mode3)
                    {
                        if (cameraResolution == ResolutionType.Vga)
                        {
                            logOnInfo.Result = LogOnResult.ResolutionError;
                        }
                    }
                    else if (logOnInfo.ImageCaptureMode == ImageCapture.Mode13)
                    {
                        if (cameraResolution == ResolutionType.Xga)
                        {
                            logOnInfo.Result = LogOnResult.ResolutionError;
                        }
                    }
                }
                else
                {
                    if (cameraImageFormat == CompressType.Mpeg4)
                    {
                        // Streams A and B both send VCODEC_MPEG4_1 and only stream C sends
                        // VCODEC_MPEG4_2; any other stream throws ArgumentException, which the
                        // WebException handler does not catch.
                        switch (streamType)
                        {
                            case StreamType.StreamA:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_MPEG4_1, CgiSender.GetRandomValue);
                                break;

                            case StreamType.StreamB:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_MPEG4_1, CgiSender.GetRandomValue);
                                break;

                            case StreamType.StreamC:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_MPEG4_2, CgiSender.GetRandomValue);
                                break;

                            default:
                                throw new ArgumentException("cameraImageFormat");
                        }
                    }
                    else if (cameraImageFormat == CompressType.H264)
                    {
                        // Same mapping for H.264: A and B send VCODEC_H264_1, C sends
                        // VCODEC_H264_2.
                        switch (streamType)
                        {
                            case StreamType.StreamA:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_H264_1, CgiSender.GetRandomValue);
                                break;

                            case StreamType.StreamB:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_H264_1, CgiSender.GetRandomValue);
                                break;

                            case StreamType.StreamC:
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(httpConnection, "CapabilityCameraMpegH264_Getuid_Cgi", VCODEC_H264_2, CgiSender.GetRandomValue);
                                break;

                            default:
                                throw new ArgumentException("cameraImageFormat");
                        }
                    }
                    else
                    {
                        // Formats other than JPEG, MPEG-4 and H.264 throw to the caller.
                        throw new ArgumentException("cameraImageFormat");
                    }
                }

                // With audio requested, a camera reporting G.711 in any mode other than INACTIVE
                // yields G711Error, replacing whatever result the CGI or the resolution check set.
                if ((audioSetting == true) && (logOnInfo.AudioCodec == AudioCodecType.G711) && (logOnInfo.AudioMode != AudioMode.INACTIVE))
                {
                    logOnInfo.Result = LogOnResult.G711Error;
                }

                return logOnInfo;
            }
            catch(WebException ex)
            {
                APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "LogOnCgiSender.AcquireCameraUId() ★WebException ex=" + ex.Message);
                // Network failures come back as Timeout rather than an exception; if the CGI call
                // itself failed, the other fields are those of the freshly constructed LogOnInfo.
                logOnInfo.Result = LogOnResult.Timeout;
                return logOnInfo;
            }
        }

        #endregion
    }
}

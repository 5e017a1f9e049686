/*
 * Sends the camera status CGI for one camera and returns the parsed audio info. A WebException
 * from the call is turned into a Timeout result instead of being thrown.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// 音声(function=Audio)のCGI送信を行うクラス
    /// </summary>
    public static class AudioStatusCgiSender
    {
        /// <summary>
        /// CGIを送信して、CameraAudioInfoを返す。
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="connect"></param>
        /// <returns></returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // Created before the try so that the catch block has an object to mark as Timeout.
            CameraAudioInfo audioInfo = new CameraAudioInfo();

            try
            {
                APLog.Print("CapabilityCamera",
                    APLog.LogLevel.INFO,
                    "AudioStatusCgiSender.SendCgi()");

                // The CGI arguments are the camera id followed by CgiSender.GetRandomValue. The
                // cast throws InvalidCastException if CallCgi returns another type, and only
                // WebException is caught.
                audioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect,
                                                                        "CapabilityCamera_Status_Cgi",
                                                                        new string[]{ 
                                                                            cameraId,
                                                                            CgiSender.GetRandomValue});

                return audioInfo;
            }
            catch (System.Net.WebException exception)
            {
                APLog.Print("CapabilityCamera",
                APLog.LogLevel.INFO,
                "AudioStatusCgiSender.SendCgi() ★WebException ex=" + exception.ToString());

                // Every WebException, not just a real timeout, is reported as Timeout on the
                // default object.
                audioInfo.Result = CameraAudioResult.Timeout;

                return audioInfo;
            }
        }


    }
}

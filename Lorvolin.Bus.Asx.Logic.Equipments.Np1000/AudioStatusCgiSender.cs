/*
 * Asks an NP1000 device for its audio status by calling the CGI registered as "Np1000_Status_Cgi"
 * through the shared CgiSender, passing the camera ID and CgiSender.GetRandomValue, and returns
 * the resulting CameraAudioInfo. A WebException does not reach the caller: it is logged and
 * reported as a result of Timeout, while other exceptions propagate.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// 音声ステータスCGI
    /// </summary>
    public static class AudioStatusCgiSender
    {
        /// <summary>
        /// 音声ステータスCGIを送信するメソッド
        /// </summary>
        /// <param name="cameraId">UID</param>
        /// <param name="connect">HttpConnectionオブジェクト</param>
        /// <returns>カメラ状態</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // Created before the call so the catch block has an object on which to set Timeout
            // when CallCgi never returns.
            CameraAudioInfo audioInfo = new CameraAudioInfo();

            try
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusCgiSender.SendCgi()");

                // The cast passes a null from CallCgi through, so the caller can receive null.
                audioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect,
                                                             "Np1000_Status_Cgi",
                                                             cameraId, CgiSender.GetRandomValue);

                return audioInfo;
            }
            catch (WebException ex)
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.ToString());

                audioInfo.Result = CameraAudioResult.Timeout;

                return audioInfo;
            }
        }
    }
}

/*
 * Asks a camera for its audio status by running a named CGI call through the shared CgiSender
 * instance, and returns the result as CameraAudioInfo. An HTTP failure (WebException) is logged
 * and returned as an NG result instead of being thrown. Any other exception goes to the caller.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// 音声状態ステータスCGI送信部品クラスの定義
    /// </summary>
    public static class AudioStatusCgiSender
    {
        /// <summary>
        /// 音声状態ステータスCGI送信処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="connect">httpConnection</param>
        /// <returns>CameraAudioInfo</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // Created up front so the catch block has an object to mark NG. When CallCgi throws,
            // the assignment below never runs, so this default instance is the one returned.
            CameraAudioInfo audioInfo = new CameraAudioInfo();
            try
            {
                APLog.Print("Nt304", APLog.LogLevel.INFO, "AudioStatusCgiSender.SendCgi()");
                //CGI処理開始
                audioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "Nt304_Status_Cgi", cameraId, CgiSender.GetRandomValue);

                return audioInfo;

            }
            //Http error エラーが発生したときは受け取ったXMLのチェックを使用不可
            catch (WebException ex)
            {
                APLog.Print("Nt304", APLog.LogLevel.INFO, "AudioStatusCgiSender.SendCgi() ex=" + ex.Message);
                audioInfo.Result = CameraAudioResult.NG;
                return audioInfo;
            }
        }
    }
}

/*
 * Shuts down every given NT304 video control in one call. For each control it stops logon retries
 * for the matching encoder channel and marks the control UnLogOn. It then stops sending and live
 * reception on its AxWebMedia host, clears the image, stops audio-status tracking and logs the
 * channel off.
 */
using System;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// NT304ネットワークカメラ 強制停止処理 コンポーネントクラス
	/// </summary>
	public class ForcedStopComponent : IForcedStop
    {
        private Nt304Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器インターフェイス</param>
        public ForcedStopComponent(IEquipment equipment)
		{
            _equipment = (Nt304Component)equipment;
		}
		
		/// <summary>
		/// 強制停止処理(オーバーライド)
		/// </summary>
		/// <param name="activeX">ビデオアクティブXインターフェースの配列</param>
		/// <returns>判定値 true：正常 false：NG</returns>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLog.Print("Nt304",APLog.LogLevel.InDetail,"Nt304ForcedStop Start");
            int time = System.Environment.TickCount;

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            // An empty array returns true without doing anything. An exception from any control
            // ends the loop, leaving later controls untouched.
            for (int i = 0; i < activeX.Length; i++)
            {
                EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];
                _equipment.StopLogOnRetry(encoderChInfo);
                activeX[i].Status = VideoActiveXStatus.UnLogOn;
                AxWebMedia axwMedia = (AxWebMedia)activeX[i].AxHost;
                // ライブ停止
                axwMedia.StopSend();
                // 受信終了
                axwMedia.StopLive();
                // イメージクリア
                axwMedia.ClearImage();
                _equipment.StopAudioStatus(encoderChInfo);

                _equipment.LogOff(encoderChInfo);
            }
            int stopTime = System.Environment.TickCount;
            // Elapsed milliseconds from TickCount. In unchecked arithmetic the int subtraction
            // still gives the right difference across a TickCount wraparound.
            time = stopTime - time;
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"Nt304ForcedStop EndTime=" + time);
            return true;
        }
    }
}

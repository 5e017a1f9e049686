/*
 * Tears down a live view of the camera in a fixed order: it stops logon retries, marks the video
 * control Released, stops sending, receiving and display on the WebMedia control, stops audio
 * status handling, and logs off. The elapsed time is logged at debug level.
 */
using System;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Equipments;
using AxWEBMEDIALib;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// 強制停止クラス
    /// </summary>
    public class ForcedStopComponent : IForcedStop
    {
        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public ForcedStopComponent(IEquipment equipment)
		{
  			_equipment = (Np1000Component)(object)equipment ;
		}

        /// <summary>
        /// ForcedStop
        /// </summary>
        /// <param name="activeX">アクティブ動画情報</param>
        /// <returns>常にTrue</returns>
        /// <exception cref="System.ArgumentException">activeXの配列数が1以外の場合</exception>
        /// <exception cref="System.ArgumentNullException">activeXがNullの場合</exception>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() Start");

            // The times are from Environment.TickCount in milliseconds; int subtraction still
            // gives the right difference if the counter wraps during the call.
            int startTime = 0;
            int endTime = 0;

            // 処理時間計測開始
            startTime = System.Environment.TickCount;

            // 引数チェック
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Exactly one video control is accepted. The AxHost cast below throws
            // InvalidCastException unless that control hosts an AxWebMedia.
            if(activeX.Length != 1)
            {
                throw new ArgumentException("ActiveXLengthError");
            }

            // リトライログオン停止
            _equipment.StopLogOnRetry();

            // 動画ステイタス変更
            activeX[0].Status = VideoActiveXStatus.Released;

            // WebMedia互換クラスに変換
            AxWEBMEDIALib.AxWebMedia wm = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;

            // 送信停止
            wm.StopSend();

            // 受信停止
            wm.StopLive();

            // 表示停止
            wm.ClearImage();

            // 音声処理の停止
            _equipment.StopAudioStatus();

            // ログオフ
            _equipment.LogOff();

            endTime = System.Environment.TickCount;
            // The elapsed time is only logged.
            int forcedStopTime = endTime - startTime;

            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "ForcedStopComponent.ForcedStop() End time=" + forcedStopTime);

            // Exceptions from the argument checks or the teardown calls propagate instead of
            // producing false.
            return true;
        }

    }
}

/*
 * Starts and stops live video for an RT416 device through the given video controls. The Monitor
 * value of the first control picks the path. For live viewing, StartLive logs on to the recorder
 * and starts status monitoring. It then points every control at the device's host, password, port
 * and channel before starting it. For monitor use, it only marks the controls as Live. StopLive
 * mirrors this, stopping the controls and logging off, or only resetting statuses and play mode.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// RT416ライブ機能のコンポーネントクラス
    /// </summary>
    public class LiveComponent : ILive, ICommand
    {
        private Rt416Component _equipment;

        /// <summary>
        /// RT416ライブ機能を初期化
        /// </summary>
        public LiveComponent(IEquipment equipment)
        {
            _equipment = (Rt416Component)equipment;
        }
        /// <summary>
        /// ライブ開始処理を実行
        /// </summary>
        /// <param name="activeX">ライブに使用するActiveX</param>
        /// <param name="screenNumber">画面番号</param>
        /// <returns>処理結果 真=正常終了 偽=UID取得エラー</returns>
        public bool StartLive(IVideoActiveX[] activeX, int screenNumber)
        {
            int sTick = Environment.TickCount;
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StartLive() Start" );

            // An empty array passes this check but throws IndexOutOfRangeException at activeX[0]
            // below.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //受け取ったActiveXをステータスをLiveに設定
            for (int i = 0; i < activeX.Length; i++)
            {
                // Statuses become Live before the logon, so they are already Live if the method
                // returns false.
                activeX[i].Status = VideoActiveXStatus.Live;
            }

            //第１映像分のActiveXのモニタで、ライブとモニタを判断する
            if (activeX[0].Monitor == 0)
            {
                //ライブ映像のログオン
                LogOnResult _logOnResult = _equipment.RecorderLogOn(LogOnCondition.LiveMode);
                // On failure the logon result goes both to the network error event, marked
                // RetryFail, and to StartRetryLogOn. The method then returns false without
                // touching the controls or the play mode.
                if (_logOnResult != LogOnResult.Success)
                {
                    int eTick = Environment.TickCount;
                    // Measured before the error event and retry start, so the logged time covers
                    // only the work up to the failed logon.
                    int  tTick = eTick - sTick;
                    APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StartLive() ☆UID取得失敗 " + _logOnResult );
                    //録画機器エラーイベントを発行
                    _equipment.FireNetworkErrorEvent( NetworkErrorStatus.RetryFail, _logOnResult );
                    _equipment.StartRetryLogOn( _logOnResult );

                    APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StartLive() ★StartRetryUId End time="+tTick );

                    //失敗
                    return false;
                }                
                _equipment.PlayModeState = Rt416Component.PlayMode.Live;

                //ステータス監視
                _equipment.StartStatus();
            }
            else
            {
                // Any Monitor value other than 0 lands here: no logon happens, no equipment ID
                // check runs and no controls are started.
                APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StartLive() End from LiveMonitor" );
                return true;
            }

            //全ActiveXに対して実行
            for (int i = 0; i < activeX.Length; i++)
            {
                //機器IDが一致していることを確認
                if (_equipment.EquipmentId != activeX[i].EquipmentId)
                {
                    throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                }

                APLog.Print("Rt416", APLog.LogLevel.INFO, "LiveStartCh=" + activeX[i].ChannelNo);
                Rt416VideoControl axRt416Video = (Rt416VideoControl)activeX[i].AxHost;

                //-接続先情報セット-------------------------------------
                axRt416Video.IPAddress = _equipment.HostName;
                axRt416Video.Password = _equipment.Password;
                axRt416Video.Port = _equipment.HttpPort;

                //----------------------------------------------------------
                //-モード設定-----------------------
              
                int ch = activeX[i].ChannelNo-1;
                // The control's channel is ChannelNo minus one, narrowed to short; for example,
                // ChannelNo 1 gives 0 and ChannelNo 4 gives 3.
                axRt416Video.Channel = (short)ch;

                axRt416Video.ExtendInfo = (short)3;
                
                //-----------------------------------
                axRt416Video.StartLive();

                //ミュート設定
                activeX[i].MuteLevel = 1;
            }

            int etTick = Environment.TickCount;
            int etTime = etTick - sTick;
            APLog.Print("Rt416", APLog.LogLevel.INFO, "LiveComponent.StartLive() End time=" + etTime);
            return true;
        }
        /// <summary>
        /// ライブ停止処理を実行
        /// </summary>
        /// <param name="activeX">停止するActiveX配列</param>
        /// <param name="networkErrorStatus">ネットワークエラー状態</param>
        /// <returns>処理結果 成功：真 失敗：偽</returns>
        public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            int sTick = Environment.TickCount;
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StopLive() Start NetworkErrorStatus=" + networkErrorStatus );

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            //第１映像分のActiveXのモニタで、ライブとモニタを判断する
            if (activeX[0].Monitor == 1)
            {
                //ライブ映像のログオフは行わない
                //受け取ったActiveXをステータスをOFFに設定
                for (int i = 0; i < activeX.Length; i++)
                {
                    // Only Monitor equal to 1 takes this short path, while StartLive treats any
                    // non-zero value as monitor use, so other non-zero values are stopped and
                    // logged off below.
                    activeX[i].Status = VideoActiveXStatus.Off;
                }
                // On this path no control is stopped and RecorderLogOff is not called.
                _equipment.PlayModeState = Rt416Component.PlayMode.None;

                APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StopLive() End from LiveMonitor" );
                return true;
            }
            else
            {

                //全ActiveXに対して実行
                for (int i = 0; i < activeX.Length; i++)
                {
                    //機器IDが一致していることを確認
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        // As in StartLive, the check is made per control, so earlier controls are
                        // already stopped when a mismatch throws, and the logoff below is skipped.
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }
                    Rt416VideoControl axRt416Video = (Rt416VideoControl)activeX[i].AxHost;
                    int sTick2 = Environment.TickCount;
                    APLog.Print("Rt416", APLog.LogLevel.INFO, "LiveComponent.StopLive() StopLive Start");
                    axRt416Video.StopLive();
                    int eTick2 = Environment.TickCount;
                    int time = eTick2 - sTick2;
                    APLog.Print("Rt416", APLog.LogLevel.INFO, "LiveComponent.StopLive() StopLive End time=" + time);

                    //受け取ったActiveXをステータスをOFFに設定
                    activeX[i].Status = VideoActiveXStatus.Off;
                }
            }
            _equipment.PlayModeState = Rt416Component.PlayMode.None;

            // The caller's network error status is passed through here, whereas
            // ForcedStopComponent always passes NoErrorOccurred.
            _equipment.RecorderLogOff( networkErrorStatus );

            int eTick = Environment.TickCount;
            int eTime = eTick - sTick;
            APLog.Print( "Rt416", APLog.LogLevel.INFO, "LiveComponent.StopLive() End time=" + eTime );
            // Returns true whenever the call completes, and errors surface only as exceptions.
            return true;
        }
    }
}

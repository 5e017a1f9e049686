/*
 * Stops video on a set of controls that belong to one Nd400 equipment, then clears and logs off
 * the equipment. Each control must carry the equipment's ID. A control whose camera has
 * DisplayImage value 2 is handed to that camera's own "ForcedStop" command. The rest are stopped
 * on their AxWebMedia control: with StopLive and StopPlay when the equipment's health check
 * succeeded, or with StopLiveCompel otherwise. After the loop it posts "ND400_SDClear_Cgi" and
 * calls RecorderLogOff, logging elapsed milliseconds along the way.
 */
using System;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>強制停止を行う部品</summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        /// <param name="equipment">機器オブジェクト</param>
        public ForcedStopComponent(IEquipment equipment)
        {
            // Throws InvalidCastException for any equipment that is not an Nd400Component.
            _equipment = (Nd400Component)equipment;
        }
        #endregion
        #region IForcedStop メンバ
        /// <summary>ForcedStopを行うメソッド</summary>
        /// <param name="activeX">ActiveXオブジェクト</param>
        /// <returns>処理結果</returns>
        public bool ForcedStop(IVideoActiveX[] activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() Start");

            //処理開始時間取得
            var startTime = Environment.TickCount;

            // A null array throws before any control is touched. An empty array skips the loop but
            // still posts the clear CGI, logs off and returns true.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            
            // The health-check result is read once here and picks the stop method for the whole
            // array.
            if (_equipment.HealthCheckResult == HealthCheckStatus.Success)
            {
                for (int index = 0; index < activeX.Length; index++)
                {
                    // A mismatched ID throws mid-loop, so controls earlier in the array are
                    // already stopped, while the clear CGI and log-off below do not run.
                    if (_equipment.EquipmentId != activeX[index].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    // DisplayImage is indexed by camera ID. A value of 2 routes this control to
                    // the camera's own command, wrapped in a one-element array, and skips the
                    // local stop. If the lookup status is not Success, the control is skipped with
                    // nothing stopped.
                    if (_equipment.DisplayImage[activeX[index].CameraId] == 2)
                    {
                        CommandInfo directCommand = EquipmentManager.Instance.QueryCommand(activeX[index].CameraId, "ForcedStop", null);
                        if (directCommand.CommandStatus == CommandStatus.Success)
                        {
                            IForcedStop cmd = directCommand.Command as IForcedStop;
                            cmd.ForcedStop(new IVideoActiveX[] { activeX[index] });
                        }
                        continue;
                    }

                    //ActiveXオブジェクトキャッシュ処理開始時間取得
                    int cacheStartTime = Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() Start");

                    // The host is cast to AxWebMedia, which throws InvalidCastException for any
                    // other control type.
                    AxWebMedia webVideoCtrl = (AxWebMedia)activeX[index].AxHost;

                    webVideoCtrl.StopLive();
                    webVideoCtrl.StopPlay();
                    activeX[index].Status = VideoActiveXStatus.Waiting;
                    webVideoCtrl.ClearImage();

                    //ActiveXオブジェクトキャッシュ処理終了時間取得
                    int cacheEndTime = Environment.TickCount;
                    // Elapsed time is the difference of two TickCount readings in milliseconds;
                    // for example, readings of 1000 and 1250 log 250.
                    cacheEndTime = cacheEndTime - cacheStartTime;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() webVideoCtrl.StopLive()&StopPlay() End time=" + cacheEndTime);
                }
            }
            else
            {
                for (int index = 0; index < activeX.Length; index++)
                {
                    if (_equipment.EquipmentId != activeX[index].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    if (_equipment.DisplayImage[activeX[index].CameraId] == 2)
                    {
                        CommandInfo directCommand = EquipmentManager.Instance.QueryCommand(activeX[index].CameraId, "ForcedStop", null);
                        if (directCommand.CommandStatus == CommandStatus.Success)
                        {
                            IForcedStop cmd = directCommand.Command as IForcedStop;
                            cmd.ForcedStop(new IVideoActiveX[] { activeX[index] });
                        }
                        continue;
                    }

                    //ActiveXオブジェクトキャッシュ処理開始時間取得
                    AxWebMedia webVideoCtrl = (AxWebMedia)activeX[index].AxHost;
                    int cacheStartTime = Environment.TickCount;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() StopLiveCompel Start");
                    // On this path StopLiveCompel replaces the StopLive and StopPlay pair, because
                    // the health check did not report Success.
                    webVideoCtrl.StopLiveCompel();
                    //ActiveXオブジェクトキャッシュ処理終了時間取得
                    int cacheEndTime = Environment.TickCount;
                    cacheEndTime = cacheEndTime - cacheStartTime;
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() StopLiveCompel End time=" + cacheEndTime);
                    
                    activeX[index].Status = VideoActiveXStatus.Waiting;
                    webVideoCtrl.ClearImage();
                    
                }
            }
            // The clear request carries no parameters. It is posted once, after every control has
            // been handled, on both health-check paths.
            ControlCgiSender.PostEquipmentCgi(
                                                                    _equipment.HostName,
                                                                    _equipment.HttpPort,
                                                                    _equipment.UserName,
                                                                    _equipment.Password,
                                                                    _equipment.ProxySetting,
                                                                    _equipment.ProxyName,
                                                                    _equipment.ProxyPort,
                                                                    _equipment.HealthCheckResult,
                                                                    "ND400_SDClear_Cgi",
                                                                    _equipment.Uid,
                                                                    null);

            //メモリ開放対応
            _equipment.RecorderLogOff(NetworkErrorStatus.Success);

            var endTime = Environment.TickCount;
            endTime = endTime - startTime;
            APLog.Print("Nd400", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() End time=" + endTime);
            // Returns true whenever the method finishes without throwing; failures show up only as
            // exceptions.
            return (true);
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Set once by the constructor. ForcedStop reads it for the ID check, display mode,
        /// health-check result and CGI connection values.
        /// </summary>
        private Nd400Component _equipment = null;
        #endregion

    }
}

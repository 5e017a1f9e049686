/*
 * Handles received alarms whose kind is an error notification. CanProcess accepts an alarm only
 * when its kind byte equals the error-notification value. Process then writes a hardware error log
 * row to the database and sends the same details to the main application and the live monitor
 * through remote objects. The database write runs first and outside any try block, so a failure
 * there reaches the caller. A failure while notifying either remote client is only written to the
 * trace log.
 */
using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    public class ErrorNotificationProcessor : IAlarmProcessor
    {
        #region IAlarmProcessor メンバ

        /// <summary>
        /// Passes only the first entry of CameraIdList to the log and to both clients, so the list
        /// must hold at least one camera id.
        /// </summary>
        public void Process(ReceivedDataInfo receivedDataInfo, bool map)
        {
            APLog.Print("TRACE", APLog.TRACE, "ErrorNotificationProcessor.Process()");

            string message = receivedDataInfo.AlarmData.Message;

            #region DB書き込み
            using (LogInfo _db = new LogInfo())
            {
                // The static lock owned by SyteTix serializes every log insert made by the alarm
                // service and its processors, whichever socket thread is running.
                lock (SyteTix.SyncObjectForAddLog)
                {
                    _db.AddHardwareErrorLog(receivedDataInfo.Gmt, message, receivedDataInfo.EquipmentId,
                        receivedDataInfo.CameraIdList[0], receivedDataInfo.Summertime, receivedDataInfo.TimeZone, receivedDataInfo.AlarmData.MsgId, receivedDataInfo.AlarmData.Category);
                }
            }

            #endregion

            #region 内製アプリケーションへ通知
            try
            {
                // Each client is notified only while it is registered with the remote object
                // manager, so either application may be closed without raising an error here.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainAPRemoteObject =
                        (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainAPRemoteObject.NotifyHardwareError(receivedDataInfo.Gmt, receivedDataInfo.TimeZone, receivedDataInfo.Summertime,
                                                           receivedDataInfo.EquipmentId, receivedDataInfo.CameraIdList[0],
                                                           message, receivedDataInfo.AlarmData.Category, receivedDataInfo.AlarmData.MsgId);
                }

                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
                {
                    LiveMonitorRemoteObject liveMonitorRemoteObject =
                        (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
                    liveMonitorRemoteObject.NotifyHardwareError(receivedDataInfo.Gmt, receivedDataInfo.TimeZone, receivedDataInfo.Summertime,
                                                        receivedDataInfo.EquipmentId, receivedDataInfo.CameraIdList[0],
                                                        message, receivedDataInfo.AlarmData.Category, receivedDataInfo.AlarmData.MsgId);
                }
            }
            catch (Exception exception)
            {
                APLog.Print("ErrorNotificationProcessor.Process", APLog.TRACE, exception.ToString());
            }
            #endregion
        }

        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print("TRACE", APLog.TRACE, "ErrorNotificationProcessor.CanProcess()");

            // A null argument returns false instead of throwing.
            if (receivedDataInfo != null && (byte)AlarmKind.ERROR_NOTIFICATION == receivedDataInfo.AlarmData.Kind)
            {
                return true;
            }
            return false;
        }

        #endregion

    }
}

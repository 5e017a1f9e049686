/*
 * Handles received alarms whose kind is Alarm or Emergency, as tested by CanProcess. Process walks
 * CameraIdList, and for each position it picks a message text and writes one alarm log record. It
 * then notifies the MainAP and LiveMonitor remote objects when they are registered. The text comes
 * from a MAC- and channel-specific entry in AlarmLogMessageManager, else a generic entry for the
 * category, message ID and alarm reason, else the alarm's own Message. Found texts are used as
 * format strings with the channel as {0}.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラームNotificationProcessorクラス
    /// </summary>
    internal class AlarmNotificationProcessor : IAlarmProcessor
    {
        /// <summary>
        /// 受信データを処理します。
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <param name="map">地図操作可否</param>
        public void Process(ReceivedDataInfo receivedDataInfo, bool map)
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmNotificationProcessor.Process()");

            // 警報1回に対して1ログが規定事項であるが、仕様上カメラ側からのアラームの場合アラーム１回受信に対して
            // 複数のchの情報が付加される場合があり気づかぬうち複数の履歴情報を作成してしまうことがあり得るので
            // 以下のようにループさせてアラームログを作成することとする。

            for (int channelIndex = 0; channelIndex < receivedDataInfo.CameraIdList.Count; channelIndex++)
            {
                // もし、ないはずはないのだが、カテゴリ,メッセージIDの組合せで、ないことがありうる。
                string msg = null;

                // 1)アラームログのtargetname属性用に、MACが電文中に在るか判定して、属性名を取得する。
                // 引数にチャンネルが入るので、フォーマット指定子指定のみでは対応できないため、ここで対応する。
                // つまり、下記指定子が存在しないとして構文を構成する。
                // 1.1)MACアドレスが{0:mac}として、指定子で定義されて在る場合はmsgにそのメッセージを格納する。
                string alarmMessageHaveMac = AlarmLogMessageManager.Instance.GetMessage(
                        receivedDataInfo.AlarmData.Category, receivedDataInfo.AlarmData.MsgId, receivedDataInfo.AlarmData.AlarmReason,
                        receivedDataInfo.AlarmData.MacAddress, receivedDataInfo.AlarmData.Channels[channelIndex]);
                // メッセージがとれていて、何らかのメッセージフォーマットが格納されていれば当ブロックに入る。
                if (alarmMessageHaveMac != null)
                {

                    // The same index addresses CameraIdList and AlarmData.Channels, so Channels
                    // must hold at least as many entries. Example: a stored text "Camera {0}
                    // alarm" with channel 3 gives "Camera 3 alarm". A FormatException is logged
                    // and leaves msg null, so the generic lookup below runs instead.
                    try
                    {
                        // ユーザフォーマットに基づいてアラームフォーマットを成形する。
                        msg = String.Format(alarmMessageHaveMac, receivedDataInfo.AlarmData.Channels[channelIndex]);
                    }
                    catch (FormatException fe)
                    {
                        // ロガー出力
                        APLog.Print("AlarmNotificationProcessor.Process", APLog.LogLevel.Trace, fe.ToString());
                    }
                }

                // Also reached when a MAC-specific entry exists but could not be formatted.
                if (msg == null)
                {
                    // 2)アラームログのtargetname属性用に、MACが電文中にない場合の処理を行う。
                    // 2.1)MACアドレスが{0:mac}として、指定子で定義されていない場合はmsgに「null」が格納されている。
                    //  そこで、2)の処理が必要になる。これは検索にMACが入らないケースでサーチしなおす。
                    string alarmMessageNonMac = AlarmLogMessageManager.Instance.GetMessage(
                            receivedDataInfo.AlarmData.Category, receivedDataInfo.AlarmData.MsgId, receivedDataInfo.AlarmData.AlarmReason,
                            null, 0);
                    // Generic entries are looked up with no MAC and channel 0. Unlike the step
                    // above, a FormatException here is not caught; it leaves Process, and later
                    // channels are not handled.
                    if (alarmMessageNonMac != null)
                    {
                        msg = String.Format(alarmMessageNonMac, receivedDataInfo.AlarmData.Channels[channelIndex]);
                    }
                    else
                    {
                        // Last fallback, used when neither message file has an entry for this
                        // alarm.
                        msg = receivedDataInfo.AlarmData.Message;
                    }
                }

                // アラームログ保存
                using (LogInfo logInfo = new LogInfo())
                {
                    // Start：アラームログ重複保存回避策
                    // ※DBのクリティカルセクションが機能しないため、応急的に排他制御を実施する。
                    lock (SyteTix.SyncObjectForAddLog)
                    {
                        // The lock on the shared SyteTix.SyncObjectForAddLog object lets only one
                        // thread at a time run this AddAlarmLog call. The LogInfo is disposed
                        // after each channel.
                        logInfo.AddAlarmLog(
                            receivedDataInfo.Gmt,
                            msg,
                            receivedDataInfo.EquipmentId,
                            receivedDataInfo.CameraIdList[channelIndex],
                            receivedDataInfo.Summertime,
                            receivedDataInfo.TimeZone,
                            receivedDataInfo.AlarmData.MsgId,
                            receivedDataInfo.AlarmData.Category);
                    }
                    // End  ：アラームログ重複保存回避策
                }

                //チャンネルが複数ある場合は、先頭のみ地図操作、
                //そうでなければポップアップタイミングに合わせて、地図操作を可能にする
                if (channelIndex != 0)
                {
                    // From the second position on, map stays false for the rest of the loop, so
                    // only the first channel's notification can allow map operation.
                    map = false;
                }

                // 通知通信
                try
                {
                    // Each client is notified only when registered under its name. An exception
                    // from either is logged at Trace level and the loop continues; if MainAP
                    // throws, LiveMonitor is not notified for that channel.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        MainAPRemoteObject mainAPObject;
                        mainAPObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        mainAPObject.NotifyAlarm(
                                                receivedDataInfo.Gmt,
                                                receivedDataInfo.TimeZone,
                                                receivedDataInfo.Summertime,
                                                receivedDataInfo.EquipmentId,
                                                receivedDataInfo.CameraIdList[channelIndex],
                                                msg,
                                                receivedDataInfo.Popup,
                                                map);
                    }

                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("LiveMonitorRemoteObject"))
                    {
                        LiveMonitorRemoteObject liveMonitorObject;
                        liveMonitorObject = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("LiveMonitorRemoteObject");
                        liveMonitorObject.NotifyAlarm(
                                               receivedDataInfo.Gmt,
                                               receivedDataInfo.TimeZone,
                                               receivedDataInfo.Summertime,
                                               receivedDataInfo.EquipmentId,
                                               receivedDataInfo.CameraIdList[channelIndex],
                                               msg,
                                               receivedDataInfo.Popup,
                                               map);
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("AlarmNotificationProcessor.Process", APLog.LogLevel.Trace, e.ToString());
                }
            }
        }

        /// <summary>
        /// 渡されたデータをこのプロセッサが扱えるかを返す。
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <returns>扱えるかどうか</returns>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            // ロガー出力
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmNotificationProcessor.CanProcess()");

            // A null argument gives false. A non-null one must carry AlarmData, which is read
            // without a check.
            if (receivedDataInfo != null)
            {
                // Any other kind, including Error, gives false.
                if (receivedDataInfo.AlarmData.Kind == CalbetoKind.Alarm ||
                    receivedDataInfo.AlarmData.Kind == CalbetoKind.Emergency)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

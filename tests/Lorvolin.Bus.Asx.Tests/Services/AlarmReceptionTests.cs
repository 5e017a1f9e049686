/*
 * Starts AsServicesProcess for each test against a reset database that is set to receive alarms on
 * AlarmPort. It sends hand-built binary messages over TCP and checks what lands in T_TLOG_INFO
 * under each LOG_STATUS. The constructor seeds two pieces of equipment and one camera, publishes
 * the MainAP and live monitor remote objects in this process, and hooks ErrorEventManager so that
 * notifications are gathered in _alarms. Dispose unhooks the handler and stops both objects
 * listening. AlarmMessage writes equipment 7's MAC as the sender, and Send waits for the port to
 * open before writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Tests.Database;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Services
{
    /// <summary>
    /// Alarm reception (SyteTix): a device sends an alarm message to ORIGINAL_PORT_NO; the service
    /// logs it in T_TLOG_INFO and notifies MainAP and the live monitor, whose remote objects this
    /// process registers.
    /// </summary>
    [Collection("Database")]
    public class AlarmReceptionTests : IDisposable
    {
        internal const int AlarmPort = 50521;
        /// <summary>
        /// Matches the MAC_ADDRESS given to equipment 7 below, which the tests expect the alarm to
        /// be logged against.
        /// </summary>
        private static readonly byte[] Mac = { 0x02, 0x00, 0x00, 0x12, 0x34, 0x56 };      // locally administered
        private readonly PublishedRemoteObject _mainAP;
        private readonly PublishedRemoteObject _liveMonitor;

        /// <summary>
        /// Only touched under its own lock, both in OnAlarm and in the wait of the first test.
        /// </summary>
        private readonly List<AlarmEventArgs> _alarms = new List<AlarmEventArgs>();

        public AlarmReceptionTests(SqlServerFixture database)
        {
            database.ResetDatabase();
            AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET ORIGINAL_ALARM_RECEPT_FLG = 'true', ORIGINAL_PORT_NO = @port", "@port", AlarmPort);
            const string insert = "INSERT INTO T_MEQUIPMENT (EQUIPMENT_ID, EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, MAC_ADDRESS) VALUES (@id, @name, 0, @ip, @mac)";
            // Equipment 1 differs from the sender in both IP and MAC. Equipment 7 is the only row
            // whose MAC matches the message.
            AsServicesProcess.Sql(insert, "@id", 1, "@name", "Other", "@ip", "192.168.0.9", "@mac", "02-00-00-AA-BB-CC");
            AsServicesProcess.Sql(insert, "@id", 7, "@name", "Gate", "@ip", "127.0.0.1", "@mac", "02-00-00-12-34-56");
            // Camera 70 is channel 1 of equipment 7. This is the CameraId the notifications are
            // expected to carry.
            AsServicesProcess.Sql("INSERT INTO T_MCAMERA (CAMERA_ID, EQUIPMENT_ID, CAMERA_NAME, CHANNEL_ID) VALUES (70, 7, N'Gate 1', 1)");

            _mainAP = new PublishedRemoteObject("MainAPRemoteObject");
            _liveMonitor = new PublishedRemoteObject("LiveMonitorRemoteObject");
            // Alarms that arrive through the published objects are added to _alarms until Dispose
            // disconnects this handler.
            ErrorEventManager.Instance.ConnectAlarmEventHandler(OnAlarm);
        }

        public void Dispose()
        {
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(OnAlarm);
            _mainAP.Dispose();
            _liveMonitor.Dispose();
        }

        private void OnAlarm(object sender, AlarmEventArgs e)
        {
            lock (_alarms) _alarms.Add(e);
        }

        /// <summary>
        /// A message with base (20 bytes), extended (id 1, size, category, message id, text) and
        /// sender (id 2, MAC, camera number, BCD local time, time zone) parts, all big-endian.
        /// </summary>
        internal static byte[] AlarmMessage(byte category, byte messageId, byte alarmType, string text)
        {
            MemoryStream m = new MemoryStream();
            // The base part is a fixed 20 bytes, with alarmType in its own slot.
            m.Write(new byte[] { 127, 0, 0, 1, 0, 1, 0x24, 0x05, 0x06, 0x10, 0x20, 0x30, alarmType, 1, 0, 0x80, 0, 0, 0, 0 }, 0, 20);
            byte[] t = System.Text.Encoding.ASCII.GetBytes(text);
            // The extended part's size field counts its 8 header bytes plus the text, so "ABCD"
            // gives 12.
            m.Write(new byte[] { 0, 1, 0, (byte)(8 + t.Length), category, messageId, 0, 0 }, 0, 8);
            m.Write(t, 0, t.Length);
            // The sender part's size of 24 covers this 4-byte header, the 6-byte MAC and the 14
            // bytes that follow.
            m.Write(new byte[] { 0, 2, 0, 24 }, 0, 4);
            m.Write(Mac, 0, 6);
            m.Write(new byte[] { 0, 1, 0x24, 0x05, 0x06, 0x10, 0x20, 0x30, 0, 9, 0, 0, 0, 0 }, 0, 14);
            // With the text "ABCD", the message is 20 + 12 + 24 = 56 bytes.
            return m.ToArray();
        }

        internal static void Send(byte[] message)
        {
            TcpClient client = null;
            // Retries the connection, because the service's listener may not be open yet when the
            // test starts. A failed attempt throws before client is assigned.
            Assert.True(AsServicesProcess.WaitFor(() =>
            {
                try
                {
                    client = new TcpClient("127.0.0.1", AlarmPort);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }, 20), "the alarm port did not open");
            // Disposing the client after the write closes the connection.
            using (client)
            {
                client.GetStream().Write(message, 0, message.Length);
            }
        }

        private static int CountLogs(int logStatus)
        {
            return (int)AsServicesProcess.Sql("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_STATUS = @status", "@status", logStatus);
        }

        [Fact]
        public void AlarmIsLoggedAgainstTheEquipmentOfItsMacAndReachesMainAPAndLiveMonitor()
        {
            using (new AsServicesProcess(null))
            {
                // Category 2, message id 0 and a non-zero alarm type should be logged as an alarm,
                // under LOG_STATUS 0.
                Send(AlarmMessage(2, 0, 0x40, "ABCD"));

                Assert.True(AsServicesProcess.WaitFor(() => CountLogs(0) == 1, 30), "no alarm log");
                Assert.Equal(7, AsServicesProcess.Sql("SELECT EQUIPMENT_ID FROM T_TLOG_INFO WHERE LOG_STATUS = 0"));
                Assert.Equal(70, AsServicesProcess.Sql("SELECT CAMERA_ID FROM T_TLOG_INFO WHERE LOG_STATUS = 0"));
                Assert.Equal("アラーム (チャンネル1)", AsServicesProcess.Sql("SELECT LOG_INFO FROM T_TLOG_INFO WHERE LOG_STATUS = 0"));

                // One notification is expected for each of the two objects published in the
                // constructor.
                Assert.True(AsServicesProcess.WaitFor(() => { lock (_alarms) return _alarms.Count == 2; }, 10), "MainAP and the live monitor were not both notified");
                Assert.All(_alarms, a => Assert.Equal(70, a.CameraId));
            }
        }

        [Fact]
        public void EquipmentErrorIsLoggedAsHardwareErrorNotAsAlarm()
        {
            using (new AsServicesProcess(null))
            {
                // Same category, but message id 1 with alarm type 0. The text becomes the hardware
                // error's LOG_INFO, under status 1.
                Send(AlarmMessage(2, 1, 0, "FAN STOP"));

                Assert.True(AsServicesProcess.WaitFor(() => CountLogs(1) == 1, 30), "no hardware error log");
                Assert.Equal(7, AsServicesProcess.Sql("SELECT EQUIPMENT_ID FROM T_TLOG_INFO WHERE LOG_STATUS = 1"));
                Assert.Equal("FAN STOP", AsServicesProcess.Sql("SELECT LOG_INFO FROM T_TLOG_INFO WHERE LOG_STATUS = 1"));
                Assert.Equal(0, CountLogs(0));
            }
        }

        [Fact]
        public void MalformedMessageIsLoggedAsSystemErrorAndNotStored()
        {
            using (new AsServicesProcess(null))
            {
                // Five bytes, which is shorter than the 20-byte base part.
                Send(new byte[] { 1, 2, 3, 4, 5 });

                Assert.True(AsServicesProcess.WaitFor(() => CountLogs(3) == 1, 30), "no system error log");
                Assert.Equal("SYS_LOG_ALARMBADFORMAT", AsServicesProcess.Sql("SELECT LOG_INFO FROM T_TLOG_INFO WHERE LOG_STATUS = 3"));
                // A bad message adds neither an alarm log nor a hardware error log.
                Assert.Equal(0, CountLogs(0));
                Assert.Equal(0, CountLogs(1));
            }
        }
    }
}

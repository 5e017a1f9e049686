using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Alarms at the console: a registered camera's alarm message reaches the service's alarm
    /// port; the service logs it and notifies the console (MainAPRemoteObject.NotifyAlarm), which
    /// pops up its AlarmMessageForm and lists the logged alarm.
    /// </summary>
    [Collection("Devices")]
    public class AlarmTests
    {
        private const string GateMac = "02-00-00-12-34-56";     // as AlarmReceptionTests.AlarmMessage sends it

        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public AlarmTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        /// <summary>The console with the camera "Gate" (the MAC the alarm messages carry) and the service receiving alarms.</summary>
        private ConsoleSession Start()
        {
            _database.ResetDatabase();
            return new ConsoleSession(() =>
            {
                ConsoleSession.RegisterCamera("Gate", "IND_SELVIBEX", "CAM-SB1", _devices.Port("selvibex"), GateMac);
                AsServicesProcess.Sql("UPDATE T_MSYSTEM_SETTING SET ORIGINAL_ALARM_RECEPT_FLG = 'true', ORIGINAL_PORT_NO = @port", "@port", AlarmReceptionTests.AlarmPort);
            });
        }

        /// <summary>Opens a panel of the side bar by clicking its title.</summary>
        private static void OpenPanel(ConsoleSession session, string title)
        {
            session.Invoke("ControlPanel_MouseClick", session.Field<Label>(title), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        /// <summary>Waits (running the message loop) until the console shows a pop-up; returns it.</summary>
        private static AlarmMessageForm WaitForPopup(ConsoleSession session)
        {
            for (int i = 0; i < 60; i++)
            {
                AlarmMessageForm popup = session.Form.Controls.OfType<AlarmMessageForm>().FirstOrDefault();
                if (popup != null)
                {
                    ConsoleSession.Pump(300);
                    return popup;
                }
                ConsoleSession.Pump(500);
            }
            throw new TimeoutException("no pop-up");
        }

        private static string[] Row(ListView list, int index)
        {
            return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        private static int LogCount(string contents)
        {
            return Convert.ToInt32(AsServicesProcess.Sql("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_INFO = @info", "@info", contents));
        }

        [Fact]
        public void CameraAlarmPopsUpIsListedAndItsLiveButtonShowsTheCamera()
        {
            using (ConsoleSession session = Start())
            {
                OpenPanel(session, "lblAlarmNotice");
                AlarmReceptionTests.Send(AlarmReceptionTests.AlarmMessage(2, 0, 0x40, "ABCD"));

                AlarmMessageForm popup = WaitForPopup(session);
                // Made on the console's own thread (the notice comes on a remoting thread), so it paints and takes clicks.
                Assert.False(popup.InvokeRequired);
                Assert.True(popup.Visible);
                Assert.Equal(new[] { "Gate", "Gate", "アラーム (チャンネル1)" }, new[] { popup.AlarmEquipmentName, popup.AlarmCameraName, popup.PopupMessage });
                ListView alarms = session.Field<ListView>("lvwAlarmLog");
                Assert.Equal(1, alarms.Items.Count);
                Assert.Equal(new[] { "アラーム (チャンネル1)", "Gate", "Gate" }, Row(alarms, 0).Skip(1).Take(3));

                // The alarm panel's buzzer button stops the buzzer, and the click is logged.
                session.Click("picAlarmLogBuzzerStop_MouseClick");
                Assert.Equal(1, LogCount("OPE_LOG_BUZZER_STOP_CLICK"));

                // Live on the pop-up closes it and shows the alarm's camera.
                _devices.Log("selvibex", true);
                popup.picAlarmLive_MouseClick(popup, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                ConsoleSession.Pump(500);
                Assert.Empty(session.Form.Controls.OfType<AlarmMessageForm>());
                Assert.Equal("Gate", session.Field<ImageAreaUC>("uiaImageArea").SelectAreaInfo.cameraName);
                Assert.Contains(_devices.Log("selvibex"), line => line.StartsWith("uidutil UTIL=GET"));
            }
        }

        [Fact]
        public void AlarmOfAChannelWithNoCameraGoesToFullScreenAndBack()
        {
            using (ConsoleSession session = Start())
            {
                // Gate has a camera on channel 1 only; this alarm's sender part names camera 2.
                byte[] message = AlarmReceptionTests.AlarmMessage(2, 0, 0x40, "ABCD");
                message[message.Length - 13] = 2;
                AlarmReceptionTests.Send(message);
                Assert.Equal("", WaitForPopup(session).AlarmCameraName);

                // The pop-up goes to full screen and comes back from it.
                ConsoleSession.Call(session.Form, "mnuFullScreen_Click", null, EventArgs.Empty);
                FullScreenForm full = Application.OpenForms.OfType<FullScreenForm>().Single();
                ConsoleSession.Pump(300);
                Assert.Single(full.Controls.OfType<AlarmMessageForm>());
                ConsoleSession.Call(full, "mnuCloseToolStripMenuItem_Click", null, EventArgs.Empty);
                ConsoleSession.Pump(300);
                Assert.Empty(Application.OpenForms.OfType<FullScreenForm>());
                Assert.Single(session.Form.Controls.OfType<AlarmMessageForm>());
            }
        }

        [Fact]
        public void TroubleAndNetworkErrorsAreListedFromTheLog()
        {
            using (ConsoleSession session = Start())
            {
                // The camera reports a fault: it pops up as a trouble and is listed.
                OpenPanel(session, "lblTroubleNotice");
                AlarmReceptionTests.Send(AlarmReceptionTests.AlarmMessage(2, 1, 0, "FAN STOP"));
                AlarmMessageForm popup = WaitForPopup(session);
                Assert.Equal(new[] { "Gate", "FAN STOP" }, new[] { popup.AlarmEquipmentName, popup.PopupMessage });
                ListView troubles = session.Field<ListView>("lvwTroubleNotice");
                Assert.Equal(1, troubles.Items.Count);
                Assert.Equal(new[] { "FAN STOP", "Gate", "Gate" }, Row(troubles, 0).Skip(1).Take(3));

                // The controller sends a broken frame: a network error, listed when its panel opens.
                using (TcpClient controller = new TcpClient("127.0.0.1", ConstantManager.Instance.GetAsInt("Cu950_Port")))
                {
                    byte[] frame = Encoding.ASCII.GetBytes("\x02P,999,1,0,0\x03");
                    controller.GetStream().Write(frame, 0, frame.Length);
                    ConsoleSession.Pump(1000);
                }
                OpenPanel(session, "lblNWTroubleNotice");
                ListView network = session.Field<ListView>("lvwNwAlarmNotice");
                Assert.Equal(1, network.Items.Count);
                Assert.Equal("Controller connection error", Row(network, 0)[1]);
            }
        }
    }
}

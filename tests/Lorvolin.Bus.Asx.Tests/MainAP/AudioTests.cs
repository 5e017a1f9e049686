using System;
using System.Linq;
using System.Windows.Forms;
using ActiveXStandIn;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Lorvolin.Bus.Asx.Tests.Services;
using Lorvolin.Bus.Asx.Tests.Video;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Audio listen/talk from the main form's speaker and microphone pictures: a camera of the device
    /// stand-in that both plays and takes sound ("intercom", unicast H.264) shown live with live
    /// audio on (the setup tool's audio setting); the pictures follow the camera's audio status.
    /// </summary>
    [Collection("Devices")]
    public class AudioTests
    {
        private readonly DeviceStandInFixture _devices;
        private readonly SqlServerFixture _database;

        public AudioTests(DeviceStandInFixture devices, SqlServerFixture database)
        {
            _devices = devices;
            _database = database;
        }

        private static void Click(ConsoleSession session, string handler, string picture)
        {
            session.Invoke(handler, session.Field<PictureBox>(picture), ConsoleSession.LeftClick);
        }

        private static bool Shown(ConsoleSession session, string picture)
        {
            return AsServicesProcess.WaitFor(() =>
            {
                ConsoleSession.Pump(200);
                return session.Field<PictureBox>(picture).Visible;
            }, 15);
        }

        private string[] AudioLog()
        {
            return _devices.Log("intercom").Where(line => line.StartsWith("audio ")).Select(line => line.Split(' ')[1]).ToArray();
        }

        [Fact]
        public void SpeakerAndMicrophoneListenAndTalkThroughTheLiveCamera()
        {
            RegistryKey setting = RegistryFolder.Instance.GetKey("AS100_Setting");
            int audioLivePlay = setting.GetIntValue("AudioLivePlay");
            setting.SetIntValue("AudioLivePlay", 1);
            setting.Save();
            try
            {
                // Registered after a recorder, the camera's id is not its equipment's.
                using (ConsoleSession session = ConsoleSession.WithRecorders(_database, _devices, () => ConsoleSession.RegisterCamera("Door", "IND_FIXED_CAMERA", "CAM-FX1", _devices.Port("intercom"), null, 3), "nd400"))
                {
                    session.ClickCamera("Door");
                    WebMediaControl stand = VideoControls.WebMediaOf((AxWebMedia)session.Video(0));
                    Assert.Equal(1, stand.AudioMode);
                    // The camera's audio status (both ways, nobody talking): speaker on, microphone off.
                    Assert.True(Shown(session, "picMicMute"), "the microphone picture did not show");
                    Assert.True(session.Field<PictureBox>("picSound").Visible);

                    // Listen off and on again, louder.
                    Click(session, "picSound_MouseClick", "picSound");
                    Assert.Equal(1, stand.Mute);
                    Assert.True(session.Field<PictureBox>("picSoundMute").Visible);
                    Click(session, "picSound_MouseClick", "picSoundMute");
                    Assert.Equal(0, stand.Mute);
                    session.Invoke("cmnVolume_Click", session.Field<ToolStripMenuItem>("cmnVolumeUp"), EventArgs.Empty);
                    Assert.Equal(10, stand.Volume);

                    // Talking asks first (the camera's speaker may be heard around it): cancelled, nothing is sent.
                    _devices.Log("intercom", true);
                    Assert.Single(ModalSteps.Run(DialogResult.Cancel, () => Click(session, "picMic_MouseClick", "picMicMute")));
                    Assert.False(stand.Sending);
                    Assert.Empty(AudioLog());

                    // Confirmed: the camera gives this console its audio output, and its status shows the microphone on.
                    Assert.Single(ModalSteps.Run(DialogResult.OK, () => Click(session, "picMic_MouseClick", "picMicMute")));
                    Assert.True(stand.Sending);
                    Assert.Equal(new[] { "connect=start" }, AudioLog());
                    Assert.True(Shown(session, "picMic"), "the microphone did not show as on");

                    // Talk off: the output is given back.
                    Click(session, "picMic_MouseClick", "picMic");
                    Assert.False(stand.Sending);
                    Assert.Equal(new[] { "connect=start", "connect=stop" }, AudioLog());
                    Assert.True(Shown(session, "picMicMute"), "the microphone did not show as off");
                }
            }
            finally
            {
                setting.SetIntValue("AudioLivePlay", audioLivePlay);
                setting.Save();
            }
        }
    }
}

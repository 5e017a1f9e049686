using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Playback on a recorder from MainAP's main form: a recorder camera shown from the equipment
    /// tree, then the quick playback panel and the recorder tab's buttons; the device stand-in
    /// records the play commands the driver sends.
    /// </summary>
    [Collection("Devices")]
    public class PlaybackTests
    {
        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public PlaybackTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        /// <summary>The play commands the recorder received since the last call: "CMD DATE" of each play.cgi request.</summary>
        private string[] PlayCommands(string device)
        {
            // Keeps only play.cgi lines and reduces each to its CMD and DATE values. A command
            // without a DATE word, such as PLAY, comes out as "PLAY " with a trailing space,
            // because Value returns null and null concatenates as empty. That is why callers split
            // on the space and take the first word.
            return _devices.Log(device, true)
                .Where(line => line.StartsWith("play.cgi "))
                .Select(line => Value(line, "CMD") + " " + Value(line, "DATE"))
                .ToArray();
        }

        /// <summary>
        /// Splits on single spaces and returns the text after the first "name=" word, or null if
        /// there is none. For example, Value("play.cgi CMD=PLAY UID=3", "CMD") gives "PLAY".
        /// Including the "=" keeps CMD from matching a longer key that merely starts with CMD.
        /// </summary>
        private static string Value(string line, string name)
        {
            string word = line.Split(' ').FirstOrDefault(w => w.StartsWith(name + "="));
            return word == null ? null : word.Substring(name.Length + 1);
        }

        /// <summary>The recorder's form of a time of the PC's clock: GMT "yyMMddHHmmss" and hundredths.</summary>
        private static string RecorderDate(DateTime pcTime)
        {
            // The time is converted to GMT before formatting. For example, on a PC at +09:00,
            // 2024/05/01 09:10 gives "240501001000" followed by "00".
            return pcTime.ToUniversalTime().ToString("yyMMddHHmmss") + "00";
        }

        /// <summary>
        /// Each button's commands are checked in the order the buttons are clicked. Stop must come
        /// last, because it ends playback and later clicks would send nothing.
        /// </summary>
        [Fact]
        public void PlaybackButtonsSendTheirCommandsToTheRecorderFromTheChosenDate()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                MainForm form = console.Form;
                console.ShowLive("Store", 0);
                ConsoleSession.Call(form, "picHddTab_MouseClick", null, ConsoleSession.LeftClick);
                // The operation panel that holds the playback buttons only shows once the HDD tab
                // has been clicked.
                Assert.True(ConsoleSession.Field<Panel>(form, "pnlHddOperation").Visible);

                // Quick playback: 2024/05/01 9:10 of the PC's clock.
                console.OpenPanel("picEasinessPlayBack");
                ConsoleSession.Field<MonthCalendar>(form, "monthCalendar").SetDate(new DateTime(2024, 5, 1));
                // The hour and minute combos are indexed from zero, so index 9 and index 10 mean
                // 09:10, which matches start below.
                ConsoleSession.Field<ComboBox>(form, "cboEasinessPlayBackHour").SelectedIndex = 9;
                ConsoleSession.Field<ComboBox>(form, "cboEasinessPlayBackMinute").SelectedIndex = 10;
                ConsoleSession.Field<ComboBox>(form, "cboJumpInterval").SelectedIndex = 1;
                // Discards the requests made while showing live video, so the next read holds only
                // the GoToDate request.
                PlayCommands("nd400");
                console.Click("picGoToDate_MouseClick");
                Assert.Equal(ImageAreaUC.PlayStateType.Play, console.PlayState);
                DateTime start = new DateTime(2024, 5, 1, 9, 10, 0);
                Assert.Equal(new[] { "GOTODATE " + RecorderDate(start) }, PlayCommands("nd400"));

                string[] buttons =
                {
                    "picPlay_MouseClick", "picJump_MouseClick", "picReverseJump_MouseClick", "picReversePlay_MouseClick",
                    "picHighSpeedPlay_MouseClick", "picReverseHighSpeedPlay_MouseClick", "picSceneSending_MouseClick",
                    "picReverseSceneSending_MouseClick", "picSkip_MouseClick", "picReverseSkip_MouseClick",
                    "picTemporaryStop_MouseClick", "picGoToLast_MouseClick", "picStop_MouseClick",
                };
                // Holds one entry per button. Each entry is that click's commands joined with
                // commas, so a click that sends two commands or none fails the match instead of
                // shifting the list. Only GOTODATE keeps its date, because the jumps' targets are
                // what this test checks.
                List<string> sent = new List<string>();
                foreach (string button in buttons)
                {
                    console.Click(button);
                    sent.Add(string.Join(",", PlayCommands("nd400").Select(command => command.Split(' ')[0] == "GOTODATE" ? command : command.Split(' ')[0])));
                }

                // A jump of the chosen interval (1 min) goes to the shown picture's time plus it, and back.
                Assert.Equal(new[]
                {
                    "PLAY", "GOTODATE " + RecorderDate(start.AddMinutes(1)), "GOTODATE " + RecorderDate(start), "BPLAY",
                    "FF", "REW", "NEXTFRAME", "PREVFRAME", "NEXTSKIP", "PREVSKIP", "PAUSE", "GOTOLAST", "STOP",
                }, sent);
                // Stop ends playback: the area is live again and the playback buttons do nothing.
                Assert.Equal(ImageAreaUC.PlayStateType.Live, console.PlayState);
                // Playback has ended, so this button should send nothing.
                console.Click("picHighSpeedPlay_MouseClick");
                Assert.Empty(PlayCommands("nd400"));
            }
        }

        [Fact]
        public void PlayOnALiveImageStartsPlaybackThatStopEnds()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                console.ShowLive("Store", 1);
                // Drops the live view's requests before the button clicks.
                PlayCommands("nd400");
                // While live the other playback buttons do nothing.
                console.Click("picSkip_MouseClick");
                // Skip is one of the buttons that is ignored while the image is live.
                Assert.Empty(PlayCommands("nd400"));

                console.Click("picPlay_MouseClick");
                Assert.Equal(new[] { "PLAY" }, PlayCommands("nd400").Select(command => command.Split(' ')[0]));
                Assert.Equal(ImageAreaUC.PlayStateType.Play, console.PlayState);

                console.Click("picStop_MouseClick");
                Assert.Equal(new[] { "STOP" }, PlayCommands("nd400").Select(command => command.Split(' ')[0]));
                Assert.Equal(ImageAreaUC.PlayStateType.Live, console.PlayState);
            }
        }

        [Fact]
        public void GoToDateOnTheSdCardIsRefusedForARecorderWithoutOne()
        {
            // Two recorders are registered, and the one shown is hd600 under "Gate house". Only
            // its log matters here.
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400", "hd600"))
            {
                MainForm form = console.Form;
                console.ShowLive("Gate house", 0);
                console.OpenPanel("picEasinessPlayBack");
                ConsoleSession.Field<CheckBox>(form, "chkSdPlay").Checked = true;
                // Empties hd600's log so that PlayCommands below sees only what the click sent.
                _devices.Log("hd600", true);

                // Collects the text of each message box the click raises.
                List<string> messages = ModalSteps.Run(() => console.Click("picGoToDate_MouseClick"));

                Assert.Equal(new[] { "This equipment cannot play back from an SD card." }, messages);
                Assert.Empty(PlayCommands("hd600"));
                Assert.Equal(ImageAreaUC.PlayStateType.Live, console.PlayState);
            }
        }
    }
}

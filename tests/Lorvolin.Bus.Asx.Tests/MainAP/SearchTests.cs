/*
 * Opens the search form through the main form's menu handler and works through it with ModalSteps,
 * setting the period, ticking equipment and pressing buttons by calling the form's private
 * handlers. Result rows are rebuilt from each item's SearchResultItem time plus the shown columns.
 * The recorder's logged requests are reduced to CMD, DATE and a channel number, so the chosen
 * playback can be matched. Values read inside a form's steps are carried out in locals and
 * asserted after the form has closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Event search and VMD search from MainAP's search menu (SearchForm, its progress form and the
    /// per-recorder summary SearchResultForm, GuiLib's SearchManager) against the recordings the
    /// stand-in recorder holds (DeviceStandIn.recordings.txt, ND400 at +09:00), and playback of a result.
    /// </summary>
    [Collection("Devices")]
    public class SearchTests
    {
        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;

        public SearchTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
        }

        private static T Field<T>(object form, string name)
        {
            return ConsoleSession.Field<T>(form, name);
        }

        /// <summary>Sets a search period of 2024/05/01 on one of the form's tabs ("Event" or "Vmd").</summary>
        private static void SetPeriod(Form search, string tab, int fromHour, int toHour)
        {
            // Both ends of the period fall on the same day, so only the hours decide whether the
            // end comes after the start.
            Field<DateTimePicker>(search, "dtp" + tab + "SearchFromDate").Value = new DateTime(2024, 5, 1);
            Field<DateTimePicker>(search, "dtp" + tab + "SearchToDate").Value = new DateTime(2024, 5, 1);
            Field<ComboBox>(search, "cbo" + tab + "SearchFromHour").SelectedIndex = fromHour;
            Field<ComboBox>(search, "cbo" + tab + "SearchFromMinute").SelectedIndex = 0;
            Field<ComboBox>(search, "cbo" + tab + "SearchToHour").SelectedIndex = toHour;
            Field<ComboBox>(search, "cbo" + tab + "SearchToMinute").SelectedIndex = 0;
            // Calls the form's date handler directly so that its checks run on the values just
            // set. The refusal test relies on this to see the start button's Enabled state change.
            ConsoleSession.Call(search, "ChangedSearchDateTime", null, EventArgs.Empty);
        }

        private static string[] Rows(ListView list, int columns)
        {
            // Joins the first columns sub-items of each row with " | ".
            return list.Items.Cast<ListViewItem>()
                .Select(item => string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(columns).Select(sub => sub.Text)))
                .ToArray();
        }

        /// <summary>The result rows: the recording's device time (the first column shows it in the user's date format), then camera, trigger and caption.</summary>
        private static string[] Results(ListView list, int columns)
        {
            // Drops the first two columns and puts the SearchResultItem's local record time in
            // their place. For example, Results(list, 5) gives the time followed by sub-items 2 to
            // 4, such as "2024-05-01 09:10:00 | Cam 1 | TRM | Yes".
            return list.Items.Cast<ListViewItem>()
                .Select(item => ((SearchResultItem)item.Tag).RecordDateTime.LocalTime.ToString("yyyy-MM-dd HH:mm:ss") + " | "
                    + string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Take(columns - 2).Select(sub => sub.Text)))
                .ToArray();
        }

        /// <summary>"CMD DATE MASK" of the play requests the recorder received since the last call.</summary>
        private string[] PlayRequests()
        {
            // Keeps play_mask.cgi lines and play.cgi GOTODATE lines, and from each keeps only its
            // CMD, DATE and MASK words, in the order they appear. A mask becomes "CH" plus the
            // position of its first '1' minus 4, and "MASK=" takes up positions 0 to 4. So
            // "MASK=1…" gives CH1 and "MASK=01…" gives CH2.
            return _devices.Log("nd400", true)
                .Where(line => line.StartsWith("play_mask.cgi ") || line.StartsWith("play.cgi CMD=GOTODATE"))
                .Select(line => string.Join(" ", line.Split(' ').Where(word => word.StartsWith("CMD=") || word.StartsWith("DATE=") || word.StartsWith("MASK="))
                    .Select(word => word.StartsWith("MASK=") ? "CH" + (word.IndexOf('1') - 4) : word)))
                .ToArray();
        }

        [Fact]
        public void EventSearchListsTheRecordingsOfThePeriodAndPlaysTheChosenOne()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                string[] results = null;
                string[] summary = null;
                // Supplies steps for SearchForm, and then for the SearchResultForm that appears
                // once a result has been chosen.
                ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuSearchForm_Click", null, EventArgs.Empty),
                    "SearchForm", (Action<Form>)(search =>
                    {
                        SetPeriod(search, "Event", 9, 11);
                        TreeView recorders = Field<TreeView>(search, "tvwEventSearchEquipmentUnit");
                        // Ticks the first recorder node, "Store", through the form's own check
                        // handler so that the start button's state is updated.
                        ConsoleSession.CheckNode(search, recorders, recorders.Nodes[0], "tvwEventSearchEquipmentUnit_AfterCheck");
                        Assert.True(Field<Button>(search, "btnEventSearchStart").Enabled);
                        ConsoleSession.Call(search, "btnEventSearchStart_Click", null, EventArgs.Empty);

                        ListView list = Field<ListView>(search, "lvwEventSearchResult");
                        results = Results(list, 5);
                        // Empties the log so that PlayRequests below holds only the chosen
                        // result's playback.
                        _devices.Log("nd400", true);
                        // The recording of 10:05 chosen: it plays and the form closes with the results.
                        list.SelectedItems.Clear();
                        // Single also asserts that exactly one result falls in hour 10. The item
                        // is selected before the click handler runs, because the handler acts on
                        // the selection.
                        list.Items.Cast<ListViewItem>().Single(item => ((SearchResultItem)item.Tag).RecordDateTime.LocalTime.Hour == 10).Selected = true;
                        ConsoleSession.Call(search, "lvwEventSearchResult_MouseClick", list, ConsoleSession.LeftClick);
                    }),
                    "SearchResultForm", (Action<Form>)(form =>
                    {
                        // Keeps three columns: recorder, state and count.
                        summary = Rows(Field<ListView>(form, "lvwSearchResult"), 3);
                        ConsoleSession.Call(form, "btnClose_Click", null, EventArgs.Empty);
                    }));

                // The recordings of cameras 1-3 that overlap 9:00-11:00 (device time), with their triggers and caption.
                Assert.Equal(new[]
                {
                    "2024-05-01 09:10:00 | Cam 1 | TRM | Yes",
                    "2024-05-01 09:40:00 | Cam 2 | MAN | ",
                    "2024-05-01 10:05:00 | Cam 1 | EMG | ",
                }, results);
                Assert.Equal(new[] { "Store | Completed | 3/3" }, summary);
                // Played from 10:05 device time, 01:05 GMT, on channel 1.
                Assert.Equal(new[] { "CH1 DATE=24050101050000", "CMD=GOTODATE DATE=24050101050000" }, PlayRequests());
                // The choice leaves the main form's image area in playback.
                Assert.Equal(ImageAreaUC.PlayStateType.Play, console.PlayState);

                // The results stand in the main form's list; one chosen there plays as well.
                ListView mainList = Field<ListView>(console.Form, "lvwSearchResult");
                // The three results also appear in the main form's list.
                Assert.Equal(3, mainList.Items.Count);
                // Item 1 is the 09:40 Cam 2 recording. At +09:00 that is 00:40 GMT, which gives
                // "240501004000" plus "00" on channel 2.
                mainList.Items[1].Selected = true;
                ConsoleSession.Call(console.Form, "lvwSearchResult_MouseClick", mainList, ConsoleSession.LeftClick);
                Assert.Equal(new[] { "CH2 DATE=24050100400000", "CMD=GOTODATE DATE=24050100400000" }, PlayRequests());
            }
        }

        [Fact]
        public void VmdSearchOverTheWholePictureListsTheMotionRecordingsAndPlaysOne()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                string picture = null;
                string[] results = null;
                List<string> messages = ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuSearchForm_Click", null, EventArgs.Empty),
                    "SearchForm", (Action<Form>)(search =>
                    {
                        // Switches to the VMD tab before setting its period.
                        Field<TabControl>(search, "tabSearch").SelectedTab = Field<TabPage>(search, "tabVmdSearch");
                        SetPeriod(search, "Vmd", 10, 11);
                        // Camera 3 chosen, its picture at the period's start shown, the whole picture as the area.
                        TreeView cameras = Field<TreeView>(search, "tvwVmdSearchEquipment");
                        // Selects the third camera under the first recorder, so the playback below
                        // goes to CH3.
                        ConsoleSession.CheckNode(search, cameras, cameras.Nodes[0].Nodes[2], "tvwVmdSearchEquipment_AfterCheck");
                        ConsoleSession.Call(search, "btnImageDisplay_Click", null, EventArgs.Empty);
                        // The frame shown for choosing the area should be taken at the start of
                        // the period, 10:00.
                        picture = Field<IVideoActiveX>(search, "_activeX").FrameDate.LocalTime.ToString("yyyy-MM-dd HH:mm:ss");
                        Assert.NotEmpty(Field<Label>(search, "lblImageInfomation").Text);
                        // Chooses the whole picture as the area. After this, the OK button is
                        // expected to be enabled.
                        ConsoleSession.Call(search, "btnAllArea_Click", null, EventArgs.Empty);
                        Assert.True(Field<Button>(search, "btnVmdSearchOk").Enabled);
                        ConsoleSession.Call(search, "btnVmdSearchOk_Click", null, EventArgs.Empty);

                        ListView list = Field<ListView>(search, "lvwVmdSearchResult");
                        // Four columns: time, camera and trigger. VMD rows have no caption.
                        results = Results(list, 4);
                        _devices.Log("nd400", true);
                        list.Items[0].Selected = true;
                        ConsoleSession.Call(search, "lvwVmdSearchResult_MouseClick", list, ConsoleSession.LeftClick);
                    }),
                    "SearchResultForm", (Action<Form>)(form => ConsoleSession.Call(form, "btnClose_Click", null, EventArgs.Empty)));

                Assert.Empty(messages);
                Assert.Equal("2024-05-01 10:00:00", picture);
                Assert.Equal(new[] { "2024-05-01 10:20:00 | Cam 3 | VMD" }, results);
                // 10:20 at +09:00 is 01:20 GMT, on channel 3.
                Assert.Equal(new[] { "CH3 DATE=24050101200000", "CMD=GOTODATE DATE=24050101200000" }, PlayRequests());
                Assert.Equal(ImageAreaUC.PlayStateType.Play, console.PlayState);
            }
        }

        [Fact]
        public void SearchPeriodEndingBeforeItsStartIsRefused()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                // Flags are set inside the form's steps and asserted only once ModalSteps has
                // returned.
                bool eventRefused = false, eventAccepted = false, vmdRefused = false, vmdAccepted = false;
                // Empties the log so that the check at the end sees only requests made during this
                // test.
                _devices.Log("nd400", true);
                ModalSteps.Run(() => ConsoleSession.Call(console.Form, "mnuSearchForm_Click", null, EventArgs.Empty),
                    "SearchForm", (Action<Form>)(search =>
                    {
                        TreeView recorders = Field<TreeView>(search, "tvwEventSearchEquipmentUnit");
                        ConsoleSession.CheckNode(search, recorders, recorders.Nodes[0], "tvwEventSearchEquipmentUnit_AfterCheck");
                        // From 11:00 to 09:00 on the same day: the end comes before the start.
                        SetPeriod(search, "Event", 11, 9);
                        eventRefused = !Field<Button>(search, "btnEventSearchStart").Enabled;
                        SetPeriod(search, "Event", 9, 11);
                        eventAccepted = Field<Button>(search, "btnEventSearchStart").Enabled;

                        Field<TabControl>(search, "tabSearch").SelectedTab = Field<TabPage>(search, "tabVmdSearch");
                        TreeView cameras = Field<TreeView>(search, "tvwVmdSearchEquipment");
                        ConsoleSession.CheckNode(search, cameras, cameras.Nodes[0].Nodes[0], "tvwVmdSearchEquipment_AfterCheck");
                        SetPeriod(search, "Vmd", 11, 9);
                        // An image and an area are set so that the period is the only thing that
                        // can keep OK disabled.
                        ConsoleSession.Call(search, "btnImageDisplay_Click", null, EventArgs.Empty);
                        ConsoleSession.Call(search, "btnAllArea_Click", null, EventArgs.Empty);
                        vmdRefused = !Field<Button>(search, "btnVmdSearchOk").Enabled;
                        SetPeriod(search, "Vmd", 9, 11);
                        vmdAccepted = Field<Button>(search, "btnVmdSearchOk").Enabled;
                        // Cancels, so no VMD search is sent.
                        ConsoleSession.Call(search, "btnVmdSearchCancel_Click", null, EventArgs.Empty);
                    }));

                Assert.True(eventRefused, "event search with its end before its start");
                Assert.True(eventAccepted, "event search with its end after its start");
                Assert.True(vmdRefused, "VMD search with its end before its start");
                Assert.True(vmdAccepted, "VMD search with its end after its start");
                // Neither period sent a search to the recorder.
                Assert.DoesNotContain(_devices.Log("nd400"), line => line.StartsWith("search.cgi") || line.StartsWith("vmd_search.cgi"));
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Tests.Database;
using Lorvolin.Bus.Asx.Tests.Devices;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.MainAP
{
    /// <summary>
    /// Download of recordings from MainAP's download panel: cameras and period chosen, a folder
    /// chosen in the folder dialog, the recorder's FTP (the device stand-in's) and the download
    /// form's progress.
    /// </summary>
    [Collection("Devices")]
    public class DownloadTests : IDisposable
    {
        private readonly SqlServerFixture _database;
        private readonly DeviceStandInFixture _devices;
        /// <summary>
        /// The "N" format gives the Guid as 32 hex digits without hyphens, so each instance gets a
        /// separate folder under the temp path.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "mainap-download-" + Guid.NewGuid().ToString("N"));

        public DownloadTests(SqlServerFixture database, DeviceStandInFixture devices)
        {
            _database = database;
            _devices = devices;
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The true argument deletes recursively, so files the download wrote are removed too.
            Directory.Delete(_folder, true);
        }

        private static T Field<T>(object form, string name)
        {
            return ConsoleSession.Field<T>(form, name);
        }

        /// <summary>
        /// Opens the download panel, checks the recorder's first camera and sets the period (device
        /// time); the folder dialog will open at the test's folder (the last folder the form remembers).
        /// </summary>
        private void Choose(ConsoleSession console, string recorder, DateTime from, DateTime to)
        {
            MainForm form = console.Form;
            console.OpenPanel("picDownLoad");
            TreeView tree = Field<TreeView>(form, "tvwDownload");
            // Single throws unless exactly one top node has the recorder's text; Nodes[0] is that
            // recorder's first camera.
            TreeNode camera = tree.Nodes.Cast<TreeNode>().Single(node => node.Text == recorder).Nodes[0];
            // Only an unchecked camera is passed to CheckNode, so a later Choose on an already
            // checked camera leaves it as it is.
            if (!camera.Checked)
            {
                ConsoleSession.CheckNode(form, tree, camera, "tvwDownload_AfterCheck");
            }
            // The key is the middle of each control name, so "From" reaches dtpDownloadFromDate,
            // cboDownloadFromHour and so on. Each index is taken as the value itself: 09:10:00
            // selects hour index 9, minute index 10 and second index 0.
            foreach (KeyValuePair<string, DateTime> end in new Dictionary<string, DateTime> { { "From", from }, { "To", to } })
            {
                Field<DateTimePicker>(form, "dtpDownload" + end.Key + "Date").Value = end.Value.Date;
                Field<ComboBox>(form, "cboDownload" + end.Key + "Hour").SelectedIndex = end.Value.Hour;
                Field<ComboBox>(form, "cboDownload" + end.Key + "Minute").SelectedIndex = end.Value.Minute;
                Field<ComboBox>(form, "cboDownload" + end.Key + "Sec").SelectedIndex = end.Value.Second;
            }
            // WinForms raises SelectionChangeCommitted only for changes made by the user, so the
            // handler is called by hand after the indexes are set in code.
            ConsoleSession.Call(form, "cboDownloadDateTime_SelectionChangeCommitted", null, EventArgs.Empty);
            // GetField returns null if the field is not found, and SetValue then throws.
            typeof(MainForm).GetField("_downloadSelectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, _folder);
        }

        private bool DownloadStartEnabled(ConsoleSession console)
        {
            return Field<Control>(console.Form, "picDownloadStart").Enabled;
        }

        /// <summary>What the recorder's FTP sent since the last call.</summary>
        private string[] FtpSent(string device)
        {
            // The true argument resets the log, so each call returns only the lines logged since
            // the previous reset.
            return _devices.Log(device, true).Where(line => line.StartsWith("ftp sent")).ToArray();
        }

        [Fact]
        public void DownloadLandsTheRecordingOfThePeriodInTheChosenFolderWithItsProgress()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                Choose(console, "Store", new DateTime(2024, 5, 1, 9, 10, 0), new DateTime(2024, 5, 1, 9, 12, 0));
                Assert.True(DownloadStartEnabled(console));
                // Discards any ftp lines already in the log, so the later Assert.Single counts
                // only this download.
                FtpSent("nd400");

                // The only DialogForm handler accepts the folder dialog. The returned list holds
                // the texts of any message boxes shown along the way.
                List<string> messages = ModalSteps.Run(() => console.Click("picDownloadStart_MouseClick"),
                    "DialogForm", (Action<Form>)(folderDialog => folderDialog.DialogResult = DialogResult.OK));

                Assert.Empty(messages);
                Form download = Application.OpenForms.Cast<Form>().Single(form => form is DownloadForm);
                // While it runs, the panel's inputs are locked.
                Assert.False(Field<TreeView>(console.Form, "tvwDownload").Enabled);
                // Pumps for at most 300 × 100 ms, about 30 seconds, and stops as soon as the form
                // reports its end.
                for (int i = 0; i < 300 && !((DownloadForm)download).FlagdownloadEnd; i++)
                {
                    ConsoleSession.Pump(100);
                }
                // The end: OK instead of Cancel, the files done of all, each file's result.
                Assert.True(((DownloadForm)download).FlagdownloadEnd);
                Assert.Equal("1/1", Field<Label>(download, "lbldispDownloadCount").Text);
                ListViewItem row = Field<ListView>(download, "lvwDownloadList").Items.Cast<ListViewItem>().Single();
                // The expected name carries the period's start, 240501091000, which is 2024-05-01
                // 09:10:00 as yyMMddHHmmss.
                Assert.Equal(new[] { "01_240501091000_0200.n3r", "Completed" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text));
                Assert.Single(FtpSent("nd400"));
                FileInfo file = new FileInfo(Path.Combine(_folder, "01_240501091000_0200.n3r"));
                Assert.True(file.Exists && file.Length > 0, "the downloaded file");

                // Closing the form with OK is what unlocks the panel again.
                ConsoleSession.Call(download, "btnDownloadOK_Click", null, EventArgs.Empty);
                Assert.True(Field<TreeView>(console.Form, "tvwDownload").Enabled);
            }
        }

        [Fact]
        public void DownloadPeriodsAndSourcesTheFormChecksAreRefusedWithTheirMessages()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400", "hd600"))
            {
                // Both logs are reset here, so the checks at the end see every ftp line that this
                // test's attempts caused.
                _devices.Log("nd400", true);
                _devices.Log("hd600", true);
                // An end before the start: the download cannot be started.
                Choose(console, "Store", new DateTime(2024, 5, 1, 9, 12, 0), new DateTime(2024, 5, 1, 9, 10, 0));
                // With the end before the start, the start button is disabled and no click is
                // tried.
                Assert.False(DownloadStartEnabled(console));

                // More than 24 hours.
                Choose(console, "Store", new DateTime(2024, 5, 1, 9, 10, 0), new DateTime(2024, 5, 2, 9, 10, 1));
                // 24 hours and 1 second still leaves the button enabled; the refusal comes only on
                // the click, as a message.
                Assert.True(DownloadStartEnabled(console));
                Assert.Equal(new[] { "The download period must not be longer than 24 hours." }, ModalSteps.Run(() => console.Click("picDownloadStart_MouseClick")));

                // From the SD card of a recorder that has none.
                Choose(console, "Gate house", new DateTime(2024, 5, 1, 9, 0, 0), new DateTime(2024, 5, 1, 9, 5, 0));
                // The SD checkbox is set after Choose, so it applies to the "Gate house"
                // selection.
                Field<CheckBox>(console.Form, "chkReservedSD").Checked = true;
                Assert.Equal(new[] { "This equipment cannot download recordings from an SD card." }, ModalSteps.Run(() => console.Click("picDownloadStart_MouseClick")));

                // None of the three refused attempts may have reached either recorder's FTP.
                Assert.Empty(_devices.Log("nd400").Where(line => line.StartsWith("ftp")));
                Assert.Empty(_devices.Log("hd600").Where(line => line.StartsWith("ftp")));
                Assert.Empty(Directory.GetFiles(_folder));
            }
        }

        [Fact]
        public void FilesOfTheSameNameAreNotOverwrittenUnlessConfirmed()
        {
            using (ConsoleSession console = ConsoleSession.WithRecorders(_database, _devices, "nd400"))
            {
                string existing = Path.Combine(_folder, "01_240501091000_0200.n3r");
                // The file's name matches the file the download would create, so the overwrite
                // question is asked.
                File.WriteAllText(existing, "kept");
                Choose(console, "Store", new DateTime(2024, 5, 1, 9, 10, 0), new DateTime(2024, 5, 1, 9, 12, 0));
                FtpSent("nd400");

                // The overwrite question declined: the folder dialog comes again, and is cancelled.
                List<string> messages = ModalSteps.Run(() => console.Click("picDownloadStart_MouseClick"), DialogResult.Cancel,
                    "DialogForm", (Action<Form>)(folderDialog => folderDialog.DialogResult = DialogResult.OK),
                    "DialogForm", (Action<Form>)(folderDialog => folderDialog.DialogResult = DialogResult.Cancel));

                Assert.Equal(new[] { "Files with the same names are already in the folder. Do you want to overwrite them?" }, messages);
                Assert.Empty(FtpSent("nd400"));
                Assert.Equal("kept", File.ReadAllText(existing));
                // Cancelling the folder dialog must leave no DownloadForm open.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is DownloadForm);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests
{
    public class AsRebootTests
    {
        private static readonly string Marker = Path.Combine(TestPaths.OutDir, "RestartTarget.started");

        [Fact]
        public void RestartsANamedProgramThatHasEnded()
        {
            File.Delete(Marker);

            Process reboot = TestPaths.StartExe("AsReboot.exe", "RestartTarget.exe");
            Assert.True(reboot.WaitForExit(60000), "AsReboot did not end");

            Assert.Single(WaitForStarts(1));
        }

        [Fact]
        public void WaitsForTheProgramRunningUnderMonoToEndThenStartsItOnce()
        {
            File.Delete(Marker);
            Process target = TestPaths.StartExe("RestartTarget.exe", "3000");
            WaitForStarts(1);

            Process reboot = TestPaths.StartExe("AsReboot.exe", "RestartTarget.exe");
            Assert.True(reboot.WaitForExit(60000), "AsReboot did not end");
            Assert.True(target.HasExited);

            string[] starts = WaitForStarts(2);
            Thread.Sleep(1000);
            Assert.Equal(2, File.ReadAllLines(Marker).Length);
            Assert.True(DateTime.Parse(starts[1]) - DateTime.Parse(starts[0]) >= TimeSpan.FromMilliseconds(3000), "restarted while it still ran");
        }

        private static string[] WaitForStarts(int count)
        {
            for (int i = 0; i < 100 && (!File.Exists(Marker) || File.ReadAllLines(Marker).Length < count); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(Marker), "the named program was not started");
            return File.ReadAllLines(Marker);
        }
    }
}

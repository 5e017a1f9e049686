using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests
{
    public class AsRebootTests
    {
        [Fact]
        public void RestartsANamedProgramThatHasEnded()
        {
            string outDir = TestPaths.OutDir;
            string marker = Path.Combine(outDir, "RestartTarget.started");
            File.Delete(marker);

            Process reboot = TestPaths.StartExe("AsReboot.exe", "RestartTarget.exe");
            Assert.True(reboot.WaitForExit(60000), "AsReboot did not end");

            for (int i = 0; i < 100 && !File.Exists(marker); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(marker), "the named program was not started");
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Tests.RemoteObjectHost;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.FW
{
    public class RemoteObjectManagerTests
    {
        [Fact]
        public void AnotherProcessCallsTheRegisteredObjectOnLoopback()
        {
            string testDir = AppDomain.CurrentDomain.BaseDirectory;
            string constants = Path.Combine(Path.Combine(testDir, "FW"), "RemoteObjects.constants.xml");
            string savedConstants = ConstantManager.XmlPathName;
            ConstantManager.XmlPathName = constants;
            ConstantManager.Instance.Load();

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(testDir, "RemoteObjectHost.exe") + "\" \"" + constants + "\"");
            info.WorkingDirectory = testDir;
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            Process host = Process.Start(info);
            try
            {
                Assert.Equal("ready", host.StandardOutput.ReadLine());

                Assert.True(RemoteObjectManager.Instance.CheckRemoteObjectClient("EchoRemoteObject"));
                EchoRemoteObject echo = (EchoRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("EchoRemoteObject");
                Assert.Equal(host.Id, echo.ProcessId());

                host.StandardInput.Close();
                Assert.True(host.WaitForExit(30000), "the host did not end");
                Assert.False(RemoteObjectManager.Instance.CheckRemoteObjectClient("EchoRemoteObject"));
            }
            finally
            {
                if (!host.HasExited)
                {
                    host.Kill();
                }
                ConstantManager.XmlPathName = savedConstants;
                ConstantManager.Instance.Load();
            }
        }
    }
}

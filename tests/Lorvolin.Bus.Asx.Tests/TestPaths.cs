using System;
using System.Diagnostics;
using System.IO;

namespace Lorvolin.Bus.Asx.Tests
{
    /// <summary>Where the built programs are, and how a test starts one of them under Mono.</summary>
    public static class TestPaths
    {
        public static string OutDir
        {
            get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..")); }
        }

        public static Process StartExe(string exe, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(OutDir, exe) + "\" " + arguments);
            info.WorkingDirectory = OutDir;
            info.UseShellExecute = false;
            return Process.Start(info);
        }
    }
}

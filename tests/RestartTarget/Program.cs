using System;
using System.IO;
using System.Threading;

static class Program
{
    // Each start adds its time to the marker; a given number of ms keeps this copy running that long.
    static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RestartTarget.started"), DateTime.Now.ToString("o") + Environment.NewLine);
        Thread.Sleep(args.Length > 0 ? int.Parse(args[0]) : 0);
    }
}

using System;
using System.IO;

static class Program
{
    static void Main()
    {
        File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RestartTarget.started"), DateTime.Now.ToString("o"));
    }
}

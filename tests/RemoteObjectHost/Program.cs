using System;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Tests.RemoteObjectHost
{
    /// <summary>The object the test calls from its own process.</summary>
    public class EchoRemoteObject : MarshalByRefObject
    {
        public int ProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }
    }

    /// <summary>
    /// Publishes EchoRemoteObject through RemoteObjectManager with the constants file given as the
    /// first argument, prints "ready" and runs until its standard input is closed.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ConstantManager.XmlPathName = args[0];
            RemoteObjectManager.Instance.RegisterRemoteObject("EchoRemoteObject");
            Console.WriteLine("ready");
            Console.In.ReadToEnd();
        }
    }
}

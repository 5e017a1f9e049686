/*
 * Registers two service executors, starts them with the command-line arguments and registers a
 * remote object. The main thread then blocks on a shared ManualResetEvent; the Ctrl+C handler only
 * sets it, so the stop and final log run back on the main thread.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices.Service;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// サービスプログラムの開始点
    /// </summary>
    internal static class Program
    {
        /// <summary>終了要求</summary>
        private static ManualResetEvent _stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// アラーム受信 (SyteTix) と自動削除 (AutoDeleter) を開始し、ServiceRemoteObject を公開して、
        /// 終了要求 (Ctrl+C) まで動作する。
        /// </summary>
        /// <param name="args">実行引数（各サービスの Initialize に渡す）</param>
        private static void Main(string[] args)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "AsServices.Program.Main() start");

            ServiceManager.Instance.AddServiceExecutor(new SyteTix("SyteTix"));
            ServiceManager.Instance.AddServiceExecutor(new AutoDelete("AutoDeleter"));
            ServiceManager.Instance.Start(args);

            RemoteObjectManager.Instance.RegisterRemoteObject("ServiceRemoteObject");

            Console.CancelKeyPress += new ConsoleCancelEventHandler(Console_CancelKeyPress);
            // Stays blocked until Console_CancelKeyPress sets the event, which is never reset.
            _stopEvent.WaitOne();

            ServiceManager.Instance.Stop();
            APLog.Print("TRACE", APLog.LogLevel.INFO, "AsServices.Program.Main() end");
        }

        /// <summary>
        /// 終了要求
        /// </summary>
        private static void Console_CancelKeyPress(object sender, ConsoleCancelEventArgs e)
        {
            // Cancelling stops Ctrl+C from ending the process at once, so Main can still call
            // ServiceManager.Stop and write its end log.
            e.Cancel = true;
            _stopEvent.Set();
        }
    }
}

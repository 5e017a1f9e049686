/*
 * Exercises the CU-950 panel listener over a loopback TCP connection. StartController attaches
 * handlers that copy key and error events into two lists under locks and then starts the
 * controller. Connect opens a client on the configured port, Send writes ASCII frames bounded by
 * STX (0x02) and ETX (0x03), and WaitFor polls a condition. Each test disposes its client and
 * controller through using blocks.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.FW
{
    /// <summary>
    /// The test connects to the controller's listener (port Cu950_Port of constants.xml) as a
    /// CU-950 would and sends STX..ETX frames (the key frames through the console: MainAP.Cu950Tests).
    /// </summary>
    public class Cu950ControllerTests
    {
        /// <summary>
        /// The lists are instance fields, and xUnit creates a new class instance for each test, so
        /// every test starts with empty lists.
        /// </summary>
        private readonly List<Cu950KeyEventArgs> _keys = new List<Cu950KeyEventArgs>();
        private readonly List<Cu950ErrorEventArgs> _errors = new List<Cu950ErrorEventArgs>();

        private Cu950Controller StartController()
        {
            Cu950Controller controller = new Cu950Controller();
            // The handlers lock the lists because they may run on a thread other than the test's.
            controller.KeyPressEX += (sender, e) => { lock (_keys) { _keys.Add(e); } };
            controller.Error += (sender, e) => { lock (_errors) { _errors.Add(e); } };
            controller.Start();
            return controller;
        }

        private static TcpClient Connect()
        {
            return new TcpClient("127.0.0.1", ConstantManager.Instance.GetAsInt("Cu950_Port"));
        }

        private static void Send(TcpClient client, string frames)
        {
            byte[] data = Encoding.ASCII.GetBytes(frames);
            client.GetStream().Write(data, 0, data.Length);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // At most 250 checks 20 ms apart, about 5 s. WaitFor returns without failing, so a
            // timeout shows up in the asserts that follow it.
            for (int i = 0; i < 250 && !condition(); i++)
            {
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void BrokenFramesAreReportedAndTheNextFrameStillArrives()
        {
            using (Cu950Controller controller = StartController())
            using (TcpClient client = Connect())
            {
                // An unknown function code, a missing field, a number that is not a number.
                Send(client, "\x02P,999,1,0,0\x03\x02P,10,1,0\x03\x02P,10,x,0,0\x03\x02P,11,3,0,0\x03");
                // Only the first key is awaited; the valid frame comes last in the stream, so by
                // then the three broken frames have been handled.
                WaitFor(() => { lock (_keys) { return _keys.Count > 0; } });

                Assert.Equal(3, _errors.Count);
                Assert.All(_errors, e => Assert.Equal(ErrorType.CONTROLLER_CONECT_ERROR, e.Error));
                Assert.Single(_keys);
                // Function code 11 becomes GROUP_CHANGE, and the field after it becomes Number
                // (3).
                Assert.Equal(Cu950Function.GROUP_CHANGE, _keys[0].Code);
                Assert.Equal(3, _keys[0].Number);
            }
        }

        [Fact]
        public void AFrameSentInTwoPartsArrives()
        {
            using (Cu950Controller controller = StartController())
            using (TcpClient client = Connect())
            {
                Send(client, "\x02P,11,");
                // The pause lets the first part arrive as a read of its own, so the controller
                // must keep the partial frame until ETX arrives.
                Thread.Sleep(300);
                Send(client, "3,0,0\x03");
                WaitFor(() => { lock (_keys) { return _keys.Count > 0; } });

                Assert.Single(_keys);
                Assert.Equal(3, _keys[0].Number);
            }
        }

        [Fact]
        public void APanelThatConnectsAgainIsHeard()
        {
            using (Cu950Controller controller = StartController())
            {
                using (TcpClient first = Connect())
                {
                    Send(first, "\x02P,11,3,0,0\x03");
                    WaitFor(() => { lock (_keys) { return _keys.Count > 0; } });
                }
                using (TcpClient second = Connect())
                {
                    Send(second, "\x02P,11,4,0,0\x03");
                    WaitFor(() => { lock (_keys) { return _keys.Count > 1; } });
                }

                Assert.Equal(2, _keys.Count);
                Assert.Equal(4, _keys[1].Number);
            }
        }
    }
}

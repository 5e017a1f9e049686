/*
 * Drives an RT-416 camera's pan, tilt and zoom by sending direct-control command strings to its
 * video ActiveX control. Start turns signed pan, tilt and zoom steps plus a direction key into one
 * command, sends it at once and keeps resending it every second through a one-shot timer that
 * re-arms itself. End stops that timer and sends a fixed stop command. The timer tick and
 * StopTimer share _timer and lock on the instance, so once _timer is null no further resends go
 * out. Start must run before any tick because it sets _activeX and _cameraCommand.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using AxRt416Video;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Timer = System.Timers.Timer;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// RT-416のダイレクト制御コンポーネント
    /// </summary>
    public class CameraDirectCtrlComponentRt416 : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// タイマー処理
        /// </summary>
        private Timer _timer = new Timer();

        /// <summary>
        /// パン
        /// </summary>
        private static int[] _pan = 
        {
            0x53, 0x57, 0x59, 0x5C, 0x5F, 0x61, 0x63, 0x67,
            0x69, 0x6B, 0x6F, 0x71, 0x73, 0x77, 0x79, 0x7B,
            0x7D, 0x7F, 0x81, 0x82, 0x85, 0x87, 0x8B, 0x8D,
            0x8F, 0x92, 0x93, 0x95, 0x99, 0x9B, 0x9D, 0x9E,
            0x9F, 0xA1, 0xA2, 0xA5, 0xA7, 0xA8, 0xAA, 0xAB,
            0xAD, 0xAE, 0xAF, 0xB0, 0xB2, 0xB3, 0xB4, 0xB5,
            0xB7, 0xB8, 0xB9, 0xBA, 0xBC, 0xBD, 0xBE, 0xC7,
            0xD1, 0xD8, 0xDF, 0xE5, 0xEA, 0xED, 0xF1, 0xFF
        };

        /// <summary>
        /// ティルト
        /// </summary>
        private static int[] _tilt =
        {
            0x53, 0x57, 0x59, 0x5C, 0x5F, 0x61, 0x63, 0x67,
            0x69, 0x6B, 0x6F, 0x71, 0x73, 0x77, 0x79, 0x7B,
            0x7D, 0x7F, 0x81, 0x82, 0x85, 0x87, 0x8B, 0x8D,
            0x8F, 0x92, 0x93, 0x95, 0x99, 0x9B, 0x9D, 0x9E,
            0x9F, 0xA1, 0xA2, 0xA5, 0xA7, 0xA8, 0xAA, 0xAB,
            0xAD, 0xAE, 0xAF, 0xB0, 0xB2, 0xB3, 0xB4, 0xB5,
            0xB7, 0xB8, 0xB9, 0xBA, 0xBC, 0xBD, 0xBE, 0xC0,
            0xC1, 0xC2, 0xC4, 0xC5, 0xC7, 0xC9, 0xCB, 0xCC
        };

        /// <summary>
        /// ズーム
        /// </summary>
        private static int[] _zoom =
        {
            0x08, 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07
        };

        /// <summary>
        /// Resend period in milliseconds for the repeating command.
        /// </summary>
        private const int _interval = 1000;
        private const string STOP_COMMAND = "D810000";

        private Rt416Component _equipment;

        /// <summary>
        /// Last command built by Start; the timer tick resends this exact string.
        /// </summary>
        private string _cameraCommand;

        private Rt416VideoControl _activeX;

        /// <summary>
        /// Maps the direction key passed to Start to the single character placed after the zoom
        /// digit; a key not in the map leaves that character empty, because string concatenation
        /// treats null as empty.
        /// </summary>
        private Dictionary<string, string> _direct = new Dictionary<string, string>();

        public CameraDirectCtrlComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416", APLog.LogLevel.Enter, "CameraDirectCtrlComponentRt416.CameraDirectCtrlComponentRt416()");

            // The cast throws InvalidCastException for any equipment that is not an
            // Rt416Component.
            _equipment = (Rt416Component)equipment;

            _direct.Add("1", "0");
            _direct.Add("@", "1");
            _direct.Add("a", "8");
            _direct.Add("b", "9");
            _direct.Add("c", "A");
            _direct.Add("d", "B");
            _direct.Add("e", "C");
            _direct.Add("f", "D");
            _direct.Add("g", "E");
            _direct.Add("h", "F");
        }

        /// <summary>
        /// パン・ティルト・ズーム開始
        /// </summary>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Enter, "CameraDirectCtrlComponentRt416.Start()");

            // コマンド送信前にタイマー処理が動いていないことを確認し、動いている場合はタイマーを破棄する。
            StopTimer();

            _activeX = (Rt416VideoControl)activeX.AxHost;

            string s;

            // With no pan and no tilt the direction key is ignored and "0" is used.
            if ((pan == 0) && (tilt == 0))
            {
                s = "0";
            }
            else
            {
                _direct.TryGetValue(direct, out s);
            }

            int panTable = 0;

            // Positive pan uses index pan - 1, so pan 1 reads _pan[0]; pan 0 keeps 0, which is
            // formatted later as "00". Steps beyond the table's 64 entries throw
            // IndexOutOfRangeException.
            if (pan > 0)
            {
                panTable = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                int a;

                a = pan + 1;
                // a - (a * 2) equals -a, so a negative pan reads the same entry as its magnitude:
                // pan -3 gives a = -2 and index 2, the same as pan 3.
                panTable = _pan[a - (a * 2)];
            }

            int tiltTable = 0;

            // Tilt uses the same signed-step indexing as pan, against _tilt.
            if (tilt > 0)
            {
                tiltTable = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                int a;

                a = tilt + 1;
                tiltTable = _tilt[a - (a * 2)];
            }

            // Negative zoom maps past the first five _zoom entries: zoom -2 becomes index 6, so
            // zoom runs from -4 to 4 with 0 to 4 used as they are.
            if (zoom < 0)
            {
                zoom = System.Math.Abs(zoom) + 4;
            }

            // RT-416カメラコマンド生成
            _cameraCommand = "D" + _zoom[zoom].ToString()
                                + s
                                + System.Convert.ToInt32(panTable).ToString("X").PadLeft(2, '0')
                                + System.Convert.ToInt32(tiltTable).ToString("X").PadLeft(2, '0')
                                ;

            // The command built above is "D", the zoom entry, the direction character, then pan
            // and tilt as two-digit uppercase hex; it is sent once immediately here and then
            // repeated by the timer.
            TimerStart();
        }

        /// <summary>
        /// パン・ティルト・ズーム停止
        /// </summary>
        public void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.Enter, "CameraDirectCtrlComponentRt416.End()");

            if (activeX == null)
            {
                throw new System.ArgumentNullException("activeX");
            }

            // タイマー処理が動いていることを確認し、動いている場合はタイマーを破棄する。
            StopTimer();

            // End sends through the control passed in, not the _activeX saved by Start.
            Rt416VideoControl vActiveX = (Rt416VideoControl)activeX.AxHost;

            vActiveX.CameraDirectControl(STOP_COMMAND);
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Rt416", APLog.LogLevel.Enter, "CameraDirectCtrlComponentRt416.TimerStart()");

            // コマンド送信
            _activeX.CameraDirectControl(_cameraCommand);

            // タイマーの設定とスタートメソッド
            _timer = new Timer();
            // AutoReset false makes the timer fire once; DirectCtrlClock re-enables it after each
            // send, giving a resend every _interval milliseconds until StopTimer.
            _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
            _timer.Interval = (double)_interval;
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // タイマー処理の終了とコマンド送信をできる限り同時に行うようにする。
                if (_timer != null)
                {
                    APLog.Print("Rt416", APLog.LogLevel.Enter, "CameraDirectCtrlComponentRt416.DirectCtrlClock()");

                    _activeX.CameraDirectControl(_cameraCommand);
                    // Re-arming happens inside the lock, so StopTimer cannot dispose the timer
                    // between the null check and this line.
                    _timer.Enabled = true;

                }
            }
        }

        /// <summary>
        /// タイマーを破棄する。
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                // タイマー処理の終了とコマンド送信をできる限り同時に行うようにする。
                if (_timer != null)
                {
                    // Nulling _timer under the same lock as the tick means a tick already queued
                    // finds null and sends nothing.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

/*
 * Turns comma-separated text frames, read from a CU-950 over a TCP listener, into key, joystick
 * and error events. Start reads the port from the constants, starts the listener and launches one
 * background read thread. Stop clears the shared reading flag, waits for that thread and stops the
 * listener; Dispose also releases the transport. Every 20 ms the read thread polls the connection,
 * discards buffered frames when Clear has set the clearing flag, and passes each remaining frame
 * to Dispatch, which validates it and raises the matching event. Jog-dial keys and joystick moves
 * are rate-limited by tick-count intervals.
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;

    /// <summary>
    /// Cu950キーイベントのデリゲート
    /// </summary>
    public delegate void Cu950KeyEventHandler(object sender, Cu950KeyEventArgs e);

    /// <summary>
    /// Cu950ジョイスティックイベントのデリゲート
    /// </summary>
    public delegate void Cu950JoystickEventHandler(object sender, Cu950JoystickEventArgs e);

    /// <summary>
    /// Cu950エラーイベントのデリゲート
    /// </summary>
    public delegate void Cu950ErrorEventHandler(object sender, Cu950ErrorEventArgs e);

    /// <summary>
    /// CU-950コントローラクラス
    /// 受信ポート(constants.xmlの「Cu950_Port」)でコントローラからの接続を待ち、
    /// STX..ETXで囲まれたASCIIフレームをキー・ジョイスティックのイベントに変換します。
    /// フレームはカンマ区切りです。
    ///   キー            : 種別(D:押す P:押下 U:放す),機能コード(Cu950Function),番号,シフト(0/1),ホールド(0/1)
    ///   ジョイスティック: J,パン(-64～64),チルト(-64～64),ズーム,方向
    /// 解析できないフレームは Error イベント(CONTROLLER_CONECT_ERROR)になります。
    /// イベントは受信スレッド(CU950ReadTimerThread)から発生します。
    /// </summary>
    public class Cu950Controller : IDisposable
    {
        #region 定数

        /// <summary>
        /// 受信ポート番号の定数名
        /// </summary>
        private const string PORT_KEY = "Cu950_Port";

        /// <summary>
        /// 受信スレッド名(イベント引き数のThreadがInsideになる)
        /// </summary>
        private const string READ_THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// 受信確認の間隔[ms]
        /// </summary>
        private const int READ_INTERVAL_MS = 20;

        #endregion

        #region イベント

        /// <summary>
        /// キーを押した
        /// </summary>
        public event Cu950KeyEventHandler KeyDownEX;

        /// <summary>
        /// キーを押下した(押して放した)
        /// </summary>
        public event Cu950KeyEventHandler KeyPressEX;

        /// <summary>
        /// キーを放した
        /// </summary>
        public event Cu950KeyEventHandler KeyUpEX;

        /// <summary>
        /// ジョイスティックを操作した
        /// </summary>
        public event Cu950JoystickEventHandler JoystickMove;

        /// <summary>
        /// 通信エラー
        /// </summary>
        public event Cu950ErrorEventHandler Error;

        #endregion

        #region メンバ変数

        /// <summary>
        /// TCP通信層
        /// </summary>
        private Cu950TcpTransport _transport = new Cu950TcpTransport();

        /// <summary>
        /// 受信スレッド
        /// </summary>
        private Thread _readThread;

        /// <summary>
        /// 受信中フラグ
        /// </summary>
        private volatile bool _reading;

        /// <summary>
        /// 受信済みで未通知のフレームを捨てる指示(Clear)
        /// </summary>
        private volatile bool _clearing;

        /// <summary>
        /// ジョイスティックイベントの最小間隔[ms]
        /// </summary>
        private int _joystickInterval;

        /// <summary>
        /// ジョグダイヤルイベントの最小間隔[ms]
        /// </summary>
        private int _jogDialInterval;

        /// <summary>
        /// 最後にジョイスティックイベントを発生させた時刻(TickCount)
        /// </summary>
        private int _lastJoystickTick;

        /// <summary>
        /// 最後にジョグダイヤルイベントを発生させた時刻(TickCount)
        /// </summary>
        private int _lastJogDialTick;

        #endregion

        #region プロパティ

        /// <summary>
        /// ジョイスティックイベントの最小間隔[ms]。間隔内の移動は捨てます(中央への戻りは捨てません)。
        /// </summary>
        public int JoystickInterval
        {
            // Zero or a negative value turns the limit off, because OnJoystickMove applies it only
            // when the interval is positive.
            get { return _joystickInterval; }
            set { _joystickInterval = value; }
        }

        /// <summary>
        /// ジョグダイヤル(JOG_LEFT/JOG_RIGHT)イベントの最小間隔[ms]。間隔内の回転は捨てます。
        /// </summary>
        public int JogDialInterval
        {
            // Zero or a negative value turns the limit off, because OnKey applies it only when the
            // interval is positive.
            get { return _jogDialInterval; }
            set { _jogDialInterval = value; }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 受信ポートでの待ち受けと受信スレッドを開始します。
        /// ポートの定義が不正ならCONTROLLER_XML_ERROR、使用中ならCONTROLLER_CONECT_REPEAT_ERRORの
        /// Errorイベントを呼び出し元のスレッドで発生させます。
        /// </summary>
        public void Start()
        {
            APLog.Print("Cu950", APLog.LogLevel.Info, "Cu950Controller.Start()");

            int port;
            try
            {
                // Only ArgumentException is turned into CONTROLLER_XML_ERROR, and Start then
                // returns before any listener is started.
                port = ConstantManager.Instance.GetAsInt(PORT_KEY);
            }
            catch (ArgumentException)
            {
                OnError(ErrorType.CONTROLLER_XML_ERROR);
                return;
            }

            // Statuses other than the two listed fall through, so the read thread is started.
            switch (_transport.StartListener(port))
            {
                case TcpListenerStatus.PortNumberError:
                    OnError(ErrorType.CONTROLLER_XML_ERROR);
                    return;
                case TcpListenerStatus.PortRepeatError:
                    OnError(ErrorType.CONTROLLER_CONECT_REPEAT_ERROR);
                    return;
            }

            // A second Start while the thread exists starts no new thread. _reading is set only
            // here, before the thread starts, so ReadLoop sees true on its first check.
            if (_readThread == null)
            {
                _reading = true;
                _readThread = new Thread(new ThreadStart(ReadLoop));
                _readThread.Name = READ_THREAD_NAME;
                // As a background thread, it does not keep the process alive if Stop is never
                // called.
                _readThread.IsBackground = true;
                _readThread.Start();
            }
        }

        /// <summary>
        /// 受信スレッドを止め、コントローラとの通信を閉じます。
        /// </summary>
        public void Stop()
        {
            APLog.Print("Cu950", APLog.LogLevel.Info, "Cu950Controller.Stop()");

            // Clearing the flag first lets ReadLoop leave both its frame loop and its outer loop,
            // so the thread ends after its current step and Join can return.
            _reading = false;
            if (_readThread != null)
            {
                // A handler running on the read thread itself cannot wait for that thread.
                if (_readThread != Thread.CurrentThread)
                {
                    _readThread.Join();
                }
                // When Stop runs from a handler on the read thread, the reference is dropped
                // without waiting; that thread exits once the handler returns and the loop checks
                // _reading again.
                _readThread = null;
            }
            _transport.StopListener();
        }

        /// <summary>
        /// それまでに受信したフレームを通知せずに捨てます(以前の操作のイベントを全削除)。
        /// 通信とイベントの登録はそのまま続けます。
        /// </summary>
        public void Clear()
        {
            // The read thread acts on the flag at the start of its next pass with an open
            // connection. Frames in the pass that is already dispatching are still raised.
            _clearing = true;
        }

        #endregion

        #region 受信処理

        /// <summary>
        /// 接続を受け付け、届いたフレームを順にイベントへ変換します。
        /// </summary>
        private void ReadLoop()
        {
            while (_reading)
            {
                try
                {
                    TcpListenerStatus status = _transport.CheckConnection();
                    if (status == TcpListenerStatus.EstablishedStart)
                    {
                        APLog.Print("Cu950", APLog.LogLevel.Info, "Cu950Controller controller connected");
                        // The connection came after any Clear: its frames are kept.
                        _clearing = false;
                    }
                    // Frames are read only while a connection is open; any other status just waits
                    // for the next poll.
                    if (status == TcpListenerStatus.EstablishedStart || status == TcpListenerStatus.Established)
                    {
                        string message;
                        if (_clearing)
                        {
                            // The flag is reset before draining, so a Clear that arrives during
                            // the drain stays set for the next pass.
                            _clearing = false;
                            // Every buffered frame is read and thrown away until Read returns an
                            // empty string.
                            while (_transport.Read().Length > 0)
                            {
                            }
                        }
                        // Checking _reading here lets Stop cut off a long burst of frames between
                        // two dispatches.
                        while (_reading && (message = _transport.Read()).Length > 0)
                        {
                            Dispatch(message);
                        }
                    }
                }
                catch (IOException ex)
                {
                    APLog.Print("Cu950", APLog.LogLevel.Error, "Cu950Controller.ReadLoop() " + ex.Message);
                    // The broken connection is dropped so that the controller can connect again.
                    _transport.CloseTcpClient();
                    // The error event runs on the read thread; the loop then sleeps and keeps
                    // polling, so the controller can connect again.
                    OnError(ErrorType.CONTROLLER_CONECT_ERROR);
                }
                catch (SocketException ex)
                {
                    APLog.Print("Cu950", APLog.LogLevel.Error, "Cu950Controller.ReadLoop() " + ex.Message);
                    _transport.CloseTcpClient();
                    OnError(ErrorType.CONTROLLER_CONECT_ERROR);
                }
                // The pause follows every pass, including passes that ended in an error.
                Thread.Sleep(READ_INTERVAL_MS);
            }
        }

        /// <summary>
        /// 1フレームを解析し、対応するイベントを発生させます。
        /// </summary>
        /// <param name="message">STX..ETXの間の文字列</param>
        private void Dispatch(string message)
        {
            // Example: "J,10,-5,0,<dir>" gives pan 10, tilt -5 and zoom 0, with the fifth field
            // passed on unparsed as the direction. "D,31,0,0,1" is a key-down for code 31 with
            // hold set. A wrong field count or an unknown first field goes to the error at the
            // end.
            string[] fields = message.Split(',');
            if (fields.Length == 5 && fields[0] == "J")
            {
                int pan;
                int tilt;
                int zoom;
                // If any of the three numbers fails to parse, control leaves this branch without
                // returning and reaches the error below.
                if (int.TryParse(fields[1], out pan) && int.TryParse(fields[2], out tilt) && int.TryParse(fields[3], out zoom))
                {
                    OnJoystickMove(new Cu950JoystickEventArgs(pan, tilt, zoom, fields[4]));
                    return;
                }
            }
            else if (fields.Length == 5 && (fields[0] == "D" || fields[0] == "P" || fields[0] == "U"))
            {
                // A key frame that fails validation also reaches the error below, because only
                // ErrorType.NONE returns early.
                Cu950InternalEventArgs key = ParseKeyFrame(message, fields);
                if (key.Error == ErrorType.NONE)
                {
                    OnKey(fields[0], key);
                    return;
                }
            }

            APLog.Print("Cu950", APLog.LogLevel.Error, "Cu950Controller frame error:" + message);
            OnError(ErrorType.CONTROLLER_CONECT_ERROR);
        }

        /// <summary>
        /// キーフレームの機能コード・番号・シフト・ホールドを取り出します。
        /// </summary>
        private static Cu950InternalEventArgs ParseKeyFrame(string message, string[] fields)
        {
            int code;
            // number starts at 0 because && may skip its TryParse, and C# requires it to be
            // assigned before the later use.
            int number = 0;
            // A frame passes only if the code is a value defined in Cu950Function, the number
            // parses, and shift and hold are exactly "0" or "1". Aliases share values, so each
            // defined number is accepted once. Example: "P,25,0,0,0" fails because 25 is not
            // defined.
            bool valid = int.TryParse(fields[1], out code) && Enum.IsDefined(typeof(Cu950Function), code)
                && int.TryParse(fields[2], out number)
                && (fields[3] == "0" || fields[3] == "1")
                && (fields[4] == "0" || fields[4] == "1");
            if (!valid)
            {
                // On failure the raw frame is kept as the message, and the error type marks the
                // result, which Dispatch checks.
                return new Cu950InternalEventArgs(message, 0, KeyStatus.Off, ShuttleHoldStatus.Off, ErrorType.CONTROLLER_CONECT_ERROR);
            }

            // On success the message holds the code text, which OnKey parses back into
            // Cu950Function.
            return new Cu950InternalEventArgs(fields[1], number,
                fields[3] == "1" ? KeyStatus.On : KeyStatus.Off,
                fields[4] == "1" ? ShuttleHoldStatus.On : ShuttleHoldStatus.Off,
                ErrorType.NONE);
        }

        /// <summary>
        /// キーイベントを種別に応じて発生させます。
        /// </summary>
        private void OnKey(string kind, Cu950InternalEventArgs key)
        {
            // This parse cannot fail here, because ParseKeyFrame already accepted the same text
            // with int.TryParse.
            Cu950Function code = (Cu950Function)int.Parse(key.Message);
            APLog.Print("Cu950", APLog.LogLevel.Debug, string.Format("Cu950Controller key {0} {1} number={2} shift={3} hold={4}",
                kind, code, key.Number, key.Shift, key.ShuttleHold));

            // Example with JogDialInterval 100: a jog at tick 1000 is raised, one at 1050 is
            // dropped without moving the stamp, and one at 1100 is raised. Down, press and up
            // frames for both jog keys share this single stamp.
            if (code == Cu950Function.JOG_LEFT || code == Cu950Function.JOG_RIGHT)
            {
                int now = Environment.TickCount;
                // The tick subtraction stays correct when TickCount wraps, because int arithmetic
                // is unchecked by default.
                if (_jogDialInterval > 0 && now - _lastJogDialTick < _jogDialInterval)
                {
                    return;
                }
                _lastJogDialTick = now;
            }

            // The delegate is copied to a local, so the null check and the call use the same
            // delegate even if a subscriber leaves in between.
            Cu950KeyEventHandler handler;
            // Dispatch passes only D, P or U, so the default case handles P.
            switch (kind)
            {
                case "D":
                    handler = KeyDownEX;
                    break;
                case "U":
                    handler = KeyUpEX;
                    break;
                default:
                    handler = KeyPressEX;
                    break;
            }
            if (handler != null)
            {
                // Only the code and number reach handlers; shift and hold appear only in the log
                // line above.
                handler(this, new Cu950KeyEventArgs(code, key.Number));
            }
        }

        /// <summary>
        /// ジョイスティックイベントを発生させます。
        /// </summary>
        private void OnJoystickMove(Cu950JoystickEventArgs e)
        {
            int now = Environment.TickCount;
            bool centered = e.Pan == 0 && e.Tilt == 0 && e.Zoom == 0;
            // The return to the centre ends the camera movement, so it is never dropped.
            if (!centered && _joystickInterval > 0 && now - _lastJoystickTick < _joystickInterval)
            {
                return;
            }
            // Example with JoystickInterval 50: a move at 1000 is raised and one at 1030 is
            // dropped. A centre at 1040 is still raised and restarts the window, so the next move
            // is raised from 1090.
            _lastJoystickTick = now;

            Cu950JoystickEventHandler handler = JoystickMove;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// エラーイベントを発生させます。
        /// </summary>
        private void OnError(ErrorType err)
        {
            // Error can be raised on the caller's thread from Start, or on the read thread from
            // ReadLoop and Dispatch, so handlers have to cope with either.
            Cu950ErrorEventHandler handler = Error;
            if (handler != null)
            {
                handler(this, new Cu950ErrorEventArgs(err));
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 通信を閉じ、リソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // Stop waits for the read thread before the transport is disposed, unless Dispose is
            // called from a handler on that thread.
            Stop();
            _transport.Dispose();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

/*
 * Serves one TCP peer at a time on a listening port and exchanges ASCII text with it, reading
 * incoming messages framed between STX and ETX bytes. StartListener must succeed first, since
 * every other method does nothing while _listener is null. The caller then polls CheckConnection
 * to accept a waiting peer or drop a closed one, and uses Read and Write while a client exists.
 * Read keeps a half-received frame in _rxBuf and _rxStart across calls, and CloseTcpClient clears
 * that state whenever the client is dropped. The socket failures caught here come back as status
 * values, empty strings or false.
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;

    /// <summary>
    /// Cu950TCP通信層クラス
    /// </summary>
    internal class Cu950TcpTransport : IDisposable
    {
        /// <summary>
        /// [STX](Start of TeXt) - コード表：0x02
        /// </summary>
        public const char STX = '\x02';

        /// <summary>
        /// [ETX](End of TeXt) - コード表：0x03
        /// </summary>
        public const char ETX = '\x03';

        #region メンバ変数

        /// <summary>
        /// TCPリッスナー
        /// </summary>
        private TcpListener _listener;

        /// <summary>
        /// TCPクライアント
        /// </summary>
        private TcpClient _tcp;

        /// <summary>
        /// 受信途中のフレームデータ
        /// </summary>
        private readonly List<byte> _rxBuf = new List<byte>();

        /// <summary>
        /// 受信途中のフレームでSTXを受信済みか
        /// </summary>
        private bool _rxStart;

        #endregion

        /// <summary>
        /// TCPリッスナーを生成し、外部からの接続を待つlisten状態を開始します
        /// </summary>
        /// <param name="port">[in]TCPポート番号</param>
        /// <returns>タスク結果</returns>
        public TcpListenerStatus StartListener(int port)
        {
            // A repeat call while already listening changes nothing and returns Listen instead of
            // ListenStart, and the new port is ignored.
            if (_listener != null)
            {
                return TcpListenerStatus.Listen;
            }

            try
            {
                // Binds on all local IPv4 addresses. An invalid port number throws
                // ArgumentOutOfRangeException, which maps to PortNumberError, and a
                // SocketException from binding maps to PortRepeatError.
                _listener = new TcpListener(IPAddress.Any, port);
                // A backlog of 1 asks the system to queue only one pending connection, matching
                // the single _tcp slot.
                _listener.Start(1);
                return TcpListenerStatus.ListenStart;
            }
            catch (ArgumentOutOfRangeException)
            {
                _listener = null;
                return TcpListenerStatus.PortNumberError;
            }
            catch (SocketException)
            {
                _listener = null;
                return TcpListenerStatus.PortRepeatError;
            }
        }

        /// <summary>
        /// TCPストリームを閉じてから、TCPリッスナーのlisten状態を終了する
        /// </summary>
        /// <returns>リッスナーの初期化状態（true:リッスナー初期化完了、false:リッスナー初期化未完了）</returns>
        public bool StopListener()
        {
            if (_listener == null)
            {
                return false;
            }

            // The client and any partial frame are dropped before the listener stops, so a later
            // StartListener starts with empty state.
            CloseTcpClient();

            try
            {
                _listener.Stop();
                _listener = null;
                return true;
            }
            catch (SocketException)
            {
                // The reference is cleared even when Stop fails, so a later StartListener can
                // still create a new listener.
                _listener = null;
                return false;
            }
        }

        /// <summary>
        /// TCPクライアントを閉じます。
        /// </summary>
        public void CloseTcpClient()
        {
            if (_tcp != null)
            {
                _tcp.Close();
                _tcp = null;
            }
            // The receive state is reset even when there is no client, so bytes left from an old
            // connection never become the start of the next peer's frame.
            _rxBuf.Clear();
            _rxStart = false;
        }

        /// <summary>
        /// TCPクライアントの存在を確認します。
        /// TCPクライアントが存在しなければ、待機中の接続リクエストをリッスナーへ送出します。
        /// </summary>
        /// <returns>タスク結果</returns>
        public TcpListenerStatus CheckConnection()
        {
            if (_listener == null)
            {
                return TcpListenerStatus.Closed;
            }
            // A socket that polls readable but has zero bytes available has been closed by the
            // peer. It is discarded here so the same call can accept a new peer.
            if (_tcp != null && _tcp.Client.Poll(0, SelectMode.SelectRead) && _tcp.Client.Available == 0)
            {
                CloseTcpClient();
            }
            if (_tcp == null)
            {
                // Pending is checked first so that AcceptTcpClient returns at once instead of
                // blocking the polling caller.
                if (_listener.Pending())
                {
                    // _tcp is already null at this point, so this call only clears leftover
                    // receive state.
                    CloseTcpClient();
                    _tcp = _listener.AcceptTcpClient();
                    _tcp.ReceiveBufferSize = 128;
                    // EstablishedStart comes back only from the call that accepts the peer. Later
                    // calls return Established while the client stays connected.
                    return TcpListenerStatus.EstablishedStart;
                }
                return TcpListenerStatus.Listen;
            }
            return TcpListenerStatus.Established;
        }

        /// <summary>
        /// TCPクライアントから受信データを読み取ります。
        /// </summary>
        /// <returns>文字列データ</returns>
        public string Read()
        {
            if ((_listener == null) || (_tcp == null))
            {
                return string.Empty;
            }

            try
            {
                NetworkStream stream = _tcp.GetStream();

                // lBuf is the same list object as _rxBuf, so bytes added to it persist between
                // calls. isStart is a copy of the flag and must be written back to _rxStart.
                List<byte> lBuf = _rxBuf;
                bool isStart = _rxStart;

                // Reading stops as soon as the socket has no buffered bytes; a partial frame is
                // kept and completed on a later call.
                while (stream.DataAvailable)
                {
                    int buf = stream.ReadByte();
                    switch (buf)
                    {
                    // Each STX restarts the frame and throws away anything already collected. For
                    // example, 02 'A' 02 'B' 03 yields "B".
                    case STX:
                        isStart = true;
                        lBuf.Clear();
                        break;
                    case ETX:
                        // An ETX seen with no preceding STX is ignored, and so are bytes outside a
                        // frame.
                        if (isStart)
                        {
                            byte[] tBuf = new byte[lBuf.Count];
                            for (int i = 0; i < lBuf.Count; i++)
                            {
                                tBuf[i] = lBuf[i];
                            }
                            // ASCII decoding turns any byte above 0x7F into '?'.
                            Encoding att = Encoding.ASCII;
                            string sMsg = att.GetString(tBuf);
                            lBuf.Clear();
                            // Returns on the first complete frame and leaves later bytes in the
                            // socket. For example, 02 'O' 'K' 03 02 'X' returns "OK" now, and the
                            // next call stores 'X' as a partial frame.
                            _rxStart = false;
                            return sMsg;
                        }
                        break;
                    default:
                        if (isStart)
                        {
                            lBuf.Add((byte)buf);
                        }
                        break;
                    }
                }

                // With no complete frame, the flag is saved so the frame can finish on a later
                // call. The empty result looks the same as having no client.
                _rxStart = isStart;

                return string.Empty;
            }
            catch (ObjectDisposedException)
            {
                // A disposed stream is treated as a lost connection, and the client is dropped.
                CloseTcpClient();
                return string.Empty;
            }
        }

        /// <summary>
        /// TCPクライアントへ送出データを書き込む
        /// </summary>
        /// <param name="data">ストリームデータ</param>
        /// <returns>status</returns>
        public bool Write(string data)
        {
            // The data is sent exactly as given, with no STX or ETX framing added by this method.
            if ((_listener == null) || (_tcp == null))
            {
                return false;
            }

            try
            {
                NetworkStream stream = _tcp.GetStream();

                // The writer is deliberately left undisposed, because disposing it would also
                // close the network stream. Characters outside ASCII are sent as '?'.
                StreamWriter sw = new StreamWriter(stream, Encoding.ASCII);

                sw.Write(data);

                sw.Flush();

                return true;
            }
            catch (ObjectDisposedException)
            {
                // A failed write drops the client, so the next CheckConnection can accept a new
                // peer. The caller sees only false.
                CloseTcpClient();
                return false;
            }
            catch (IOException)
            {
                CloseTcpClient();
                return false;
            }
        }

        #region IDisposable メンバ

        /// <summary>
        /// 管理されたリソースを解放する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// オブジェクトが使用しているすべてのリソースを解放し、オプションで管理されたアンマネージリソースも解放する
        /// </summary>
        /// <param name="disposing">
        /// falseの時、ファイナライザから呼ばれるメソッド。
        /// trueの時はオブジェクトが使用しているすべてのリソースを解放する。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path releases anything. Unlike CloseTcpClient, it leaves _rxBuf
            // and _rxStart untouched.
            if (disposing)
            {
                if (_tcp != null)
                {
                    _tcp.Close();
                    _tcp = null;
                }
                if (_listener != null)
                {
                    _listener.Stop();
                    _listener = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// [デバッグ用]
        /// </summary>
        public void Display()
        {
        }
    }
}

/*
 * Accepts TCP clients one at a time on a BackgroundWorker and hands each to subscribers as an
 * AsyncSocketClient. Each DoWork run starts the TcpListener, blocks for one connection, wraps it
 * and registers it in _socketTable keyed by its hash code; RunWorkerCompleted then raises
 * CompleteAccept, starts receiving and reruns the worker for the next connection. When MaxClient
 * is reached the listener stops until a closing client is removed and the worker restarted.
 * _threadLock guards the table and flags; errors end listening, are kept in ListenError and are
 * signalled by CompleteAccept with a null client.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
    /// <summary>
    /// TCP接続を非同期に受け付けるリスナクラスです。
    /// </summary>
    internal class AsyncTcpListener
        : IDisposable
    {

        private EventHandler<CompleteAcceptEventArgs> _completeAccept;

        private BackgroundWorker _listenWorker;
        private SocketServerComponent _server;
        private Dictionary<int, AsyncSocketClient> _socketTable = new Dictionary<int, AsyncSocketClient>();
        private TcpListener _listener;
        private bool _isClosing = false;
        private bool _isOpen = false;
        private object _threadLock = new object();
        private System.Exception _listenError;

        internal event EventHandler<CompleteAcceptEventArgs> CompleteAccept
        {
            // Add and remove are synchronized on the instance, so subscriptions from several
            // threads combine without losing delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this._completeAccept = (EventHandler<CompleteAcceptEventArgs>) Delegate.Combine(this._completeAccept, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this._completeAccept = (EventHandler<CompleteAcceptEventArgs>) Delegate.Remove(this._completeAccept, value);
            }
        }

        internal AsyncTcpListener(SocketServerComponent server, TcpListener listener)
        {
            // Cancellation support is needed because Stop calls CancelAsync; the worker performs
            // one accept per run, and the completed handler restarts it.
            _listenWorker = new BackgroundWorker();
            _listenWorker.WorkerReportsProgress = true;
            _listenWorker.WorkerSupportsCancellation = true;
            _listenWorker.DoWork += new DoWorkEventHandler(listenWorker_DoWork);
            _listenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(listenWorker_RunWorkerCompleted);

            _server = server;
            _listener = listener;

        }

        public void Dispose()
        {
            // Stops first while open, so the client sockets and the TcpListener are closed before
            // the worker is disposed.
            if (_isOpen == true)
            {
                Stop();
            }

            _listenWorker.Dispose();
        }

        public Exception ListenError
        {
            get { return _listenError; }
        }

        internal SocketServerComponent Server
        {
            get { return _server; }
        }

        internal Dictionary<int, AsyncSocketClient> SocketTable
        {
            get { return this._socketTable; }
        }

        internal int SocketCount
        {
            get
            {
                int count = 0;
                // Read under _threadLock because DoWork adds entries and SocketClient_Closing
                // removes them on other threads.
                lock (_threadLock)
                {
                    count = _socketTable.Count;
                }
                return count;
            }
        }

        internal bool IsClosing
        {
            get { return this._isClosing; }
        }

        internal int MaxClient
        {
            get { return _server.MaxClient; }
        }

        internal void Start()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Start()");

            // Checking and setting _isOpen under the lock keeps two concurrent Start calls from
            // launching the worker twice, which would throw because it is already busy.
            lock (_threadLock)
            {
                if (_isOpen == false)
                {
                    _listenWorker.RunWorkerAsync();
                    _isOpen = true;
                }
                else
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Start() - Listener was already started.");
                }
            }
        }

        /// <summary>
        /// ソケットリスナを閉じます。
        /// </summary>
        internal void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Stop()");
            if (_isOpen == true)
            {
                lock (_threadLock)
                {
                    // While _isClosing is true, SocketClient_Closing leaves the table alone, so if
                    // disposing a client raises its closing event, the handler does not remove
                    // entries from the dictionary being enumerated here.
                    _isClosing = true;
                    try
                    {
                        foreach (AsyncSocketClient socketClient in _socketTable.Values)
                        {
                            socketClient.Dispose();
                        }

                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // すべてのスレッドを終了させてから、辞書を初期化する
                        _socketTable.Clear();
                        _listenWorker.CancelAsync();
                        // Stopping the TcpListener makes a blocked AcceptTcpClient in DoWork
                        // throw; the lock is held until both flags are reset, so DoWork then sees
                        // the listener closed.
                        _listener.Stop();
                        _isOpen = false;

                        _isClosing = false;
                    }
                }
            }
            else
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.Stop() - Listener was already stopped.");
            }
        }

        private void  SocketClient_Closing(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.SocketClient_Closing()");
            // Runs only outside Stop: the sender is removed under the same hash-code key used when
            // it was added, disposed, and the worker is restarted if idle, which resumes listening
            // after the MaxClient limit had stopped the listener.
            if (this._isClosing == false)
            {
                lock (_threadLock)
                {
                    this._socketTable.Remove(sender.GetHashCode());
                }

                ((AsyncSocketClient)sender).Dispose();

                // Locking the worker object serializes this restart with the one in
                // listenWorker_RunWorkerCompleted, since RunWorkerAsync throws if the worker is
                // already busy.
                lock (_listenWorker)
                {
                    if (_listenWorker.IsBusy == false)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.SocketClient_Closing() - Listener restart.");
                        _listenWorker.RunWorkerAsync();
                    }
                }
            }
        }

        private void listenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_DoWork()");

            lock (_threadLock)
            {
                // A run queued before Stop, or a restart racing with it, ends here without a
                // result, so the completed handler does nothing further.
                if (this._isOpen == false || this._isClosing == true)
                {
                    return;
                }
            }

            // リッスンを開始
            bool started = false;
            // TcpListener.Start is called on every run, which reopens the listener after the
            // MaxClient limit stopped it.
            while (started == false && !_listenWorker.CancellationPending)
            {
                try
                {
                    lock (_threadLock)
                    {
                        if (_listenWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        _listener.Start();
                    }
                    started = true;
                }
                catch (SocketException se)
                {
                    // Only the address-not-available case is retried, once a second until it
                    // succeeds or cancellation is requested; any other failure stops the listener
                    // and records the exception for ListenError.
                    if (se.NativeErrorCode == 10049 && se.SocketErrorCode == SocketError.AddressNotAvailable)
                    {
                        // Socketが使えないときは1秒待つ
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        this.Stop();
                        this._listenError = se;
                        return;
                    }
                }
                catch (Exception exc)
                {
                    this.Stop();
                    this._listenError = exc;
                    return;
                }
            }
            // The loop also exits when cancellation was requested between attempts; marking the
            // run cancelled makes the completed handler return at once.
            if (started == false)
            {
                e.Cancel = true;
                return;
            }

            // 接続を待つ
            try
            {
                TcpClient tcpClient = _listener.AcceptTcpClient();
                lock (_threadLock)
                {
                    // リトライ回数を制限する
                    int i;
                    // Each attempt wraps the same TcpClient in a new AsyncSocketClient whose hash
                    // code becomes its table key; a duplicate key makes Add throw, so that wrapper
                    // is disposed and another is tried. After 10 failures e.Result stays null, the
                    // error is logged and the completed handler just restarts the worker.
                    for (i = 0; i < 10; i++)
                    {
                        AsyncSocketClient socketClient = new AsyncSocketClient(this, tcpClient);

                        socketClient.SocketClosing += new EventHandler(this.SocketClient_Closing);
                        try
                        {
                            this.SocketTable.Add(socketClient.GetHashCode(), socketClient);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_DoWork() " +
                                "Exception in Dictionary.Add (" + ex.Message + ") " +
                                "/GetHashCode=" + socketClient.GetHashCode() + " " +
                                "/SocketTable.Count=" + this.SocketTable.Count.ToString() );
                            socketClient.Dispose();

                            // 再試行
                            continue;
                        }

                        e.Result = socketClient;
                        break; // 処理完了
                    }

                    // 試行限界に達した。
                    if (i == 10)
                    {
                        APLog.Print("Lorvolin.Bus.Asx.FW.SocketLib.AsyncTcpListener.listenWorker_DoWork", APLog.LogLevel.Error, "SocketTable.Add Error");
                    }
                }
            }
            catch (Exception exc)
            {
                lock (_threadLock)
                {
                    // An exception while still open and not closing is a real accept failure;
                    // otherwise it comes from Stop closing the listener under a blocked
                    // AcceptTcpClient and is ignored.
                    if (this._isOpen == true && this._isClosing == false)
                    {
                        this.Stop();
                        this._listenError = exc;
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        private void listenWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_RunWorkerCompleted()");

            // Cancelled runs come only from DoWork setting e.Cancel after Stop requested
            // cancellation, so nothing is restarted.
            if (e.Cancelled)
            {
                return;
            }

            // エラーハンドリング
            // キャンセルはStopでハンドリング
            // 他はListenErrorプロパティをチェックして欲しい
            lock (_listenWorker)
            {
                if (_listenError == null)
                {
                    try
                    {
                        if (this._isOpen == true && this._isClosing == false)
                        {
                            if (e.Result != null)
                            {
                                // 接続を受け付けたのでイベントを発生させる。
                                AsyncSocketClient socketClient = (AsyncSocketClient)e.Result;
                                // Subscribers see the client before StartAsyncReceive is called,
                                // so handlers they attach are in place before receiving starts.
                                _completeAccept(this, new CompleteAcceptEventArgs(socketClient));
                                socketClient.StartAsyncReceive();

                                // 接続が多い場合は、リッスンをやめる
                                if (this.MaxClient != 0)
                                {
                                    // 接続数
                                    int socketCount = 0;
                                    lock (_threadLock)
                                    {
                                        socketCount = this.SocketTable.Count;
                                    }

                                    // MaxClient 0 means no limit. With MaxClient 3, the third
                                    // accepted client brings the count to 3, the listener is
                                    // stopped and the worker is not rerun; new connections wait
                                    // until SocketClient_Closing frees a slot and restarts the
                                    // worker.
                                    if (socketCount >= this.MaxClient)
                                    {
                                        _listener.Stop();
                                        return;
                                    }
                                }
                            }

                            // 次の接続を受け付けるスレッドを開始
                            if (!_listenWorker.IsBusy)
                            {
                                _listenWorker.RunWorkerAsync();
                            }
                            else
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncTcpListener.listenWorker_RunWorkerCompleted() - listenWorker was started.");
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        string errMsg = string.Format("AsyncTcpListener.listenWorker_RunWorkerCompleted() - Catch a {0} ({1}) in this method..", exc.GetType().Name, exc.Message);
                        APLog.Print("TRACE", APLog.LogLevel.Debug, errMsg);
                        // A failure here, including one thrown by a subscriber, is stored in
                        // ListenError and subscribers are notified with a null client; the worker
                        // is not restarted, so listening ends.
                        _listenError = exc;
                        _completeAccept(this, new CompleteAcceptEventArgs(null));
                    }
                }
                else
                {
                    // DoWork recorded an error and has already called Stop; subscribers receive a
                    // null client and should read ListenError for the cause.
                    string errMsg = string.Format("AsyncTcpListener.listenWorker_RunWorkerCompleted() - Catch a {0} ({1}) in DoWork event handler.", _listenError.GetType().Name, _listenError.Message);
                    APLog.Print("TRACE", APLog.LogLevel.Debug, errMsg);
                    _completeAccept(this, new CompleteAcceptEventArgs(null));
                }
            }
        }  
    }
}

/*
 * Wraps a TcpListener in a designer-usable Component that listens on a configurable address and
 * port and passes each accepted client on through CompleteAccept. The address, port and client
 * limit can be set only while stopped. Start builds an AsyncTcpListener around a new TcpListener
 * and marks the component started. Stop, disposal of the component, or a completed accept with no
 * client or no subscriber disposes that listener and returns to the stopped state. ListenError is
 * refreshed from the listener each time an accept completes.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
    /// <summary>
    /// サーバ用ソケットコンポーネントの共通クラス
    /// </summary>
    public class SocketServerComponent : Component
    {
        /// <summary>
        /// 接続可能クライアント数が無制限であることを指定する定数
        /// </summary>
        public const int ClientUnlimited = 0;
        /// <summary>
        /// 有効なポート番号として指定できる値の最小値
        /// </summary>
        public const int MinListenPortNo = 1;
        /// <summary>
        /// 有効なポート番号として指定できる値の最大値
        /// </summary>
        public const int MaxListenPortNo = 65535;

        /// <summary>
        /// 1 MiB. It is the initial value of DefaultMaxReceiveBytes.
        /// </summary>
        private const int DEFAULT_MAX_RECIEVE_BYTES = 1024 * 1024; //デフォルトの最大受信可能バイト数

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-held components only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }


        #region イベント

        /// <summary>
        /// クライアントからの接続が完了したときに発生します。
        /// </summary>
        public event EventHandler<CompleteAcceptEventArgs> CompleteAccept;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// SocketServerComponent の新しいインスタンスを初期化します。
        /// </summary>
        public SocketServerComponent()
        {
            InitializeComponent();
            // This is a static setting, so it affects every control in the process, not just this
            // component.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Disposing the component stops listening through SocketServerComponent_Disposed.
            Disposed += SocketServerComponent_Disposed;
        }

        /// <summary>
        /// 指定された ContainerControl を使用して、SocketServerComponent の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">ContainerControl を表す IContainer。</param>
        public SocketServerComponent(IContainer container)
        {
            // Adding to the container ties this component's disposal to the container's.
            container.Add(this);

            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;

            // Disposedイベントハンドラを登録
            Disposed += SocketServerComponent_Disposed;
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// Defaults to IPAddress.Any, which listens on every local interface.
        /// </summary>
        private IPAddress _listenIPAddress = IPAddress.Any;
        /// <summary>
        /// 接続を待機するIPアドレスを取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        [TypeConverter(typeof(IPAddressConverter))]
        [Description("クライアントからの接続を待機するIPアドレスを取得または設定します。")]
        public IPAddress ListenIPAddress
        {
            get
            {
                // In the designer the stored value is returned as is, so null stays null and no
                // DNS lookup happens.
                if (this.DesignMode)
                    return this._listenIPAddress;

                //自PCのIPアドレスを返す
                if (this._listenIPAddress == null)
                    return Dns.GetHostAddresses(Dns.GetHostName())[0];

                return this._listenIPAddress;

            }
            set
            {
                // Settings cannot change while listening. Call Stop first, or this throws.
                if (this._isStarted)
                    throw new SocketSettingAccessViolateException("ListenIpAddress");

                this._listenIPAddress = value;
            }
        }

        private int _listenport = SocketServerComponent.MinListenPortNo;
        /// <summary>
        /// 接続を待機するポートを取得または設定します。
        /// </summary>
        [DefaultValue(SocketServerComponent.MinListenPortNo)]
        [Description("クライアントからの接続を待機するポート番号を取得または設定します。")]
        public int ListenPort
        {
            get { return this._listenport; }
            set
            {
                if (this._isStarted)
                    throw new SocketSettingAccessViolateException("ListenPort");

                // Only ports 1 to 65535 are accepted. For example, 0 throws, so the system cannot
                // be asked to choose a port.
                if (value < MinListenPortNo || value > MaxListenPortNo)
                {
                    string msg = string.Format("指定できる範囲は{0}から{1}の範囲です。", MinListenPortNo, MaxListenPortNo);
                    throw new ArgumentOutOfRangeException("ListenPort", (object)value, msg);
                }
                this._listenport = value;
            }
        }

        private int _maxClient = SocketServerComponent.ClientUnlimited;
        /// <summary>
        /// 接続可能なクライアント数を取得または設定します（デフォルトは無制限）。
        /// </summary>
        [DefaultValue(SocketServerComponent.ClientUnlimited)]
        [Description("接続可能なクライアント数を取得または設定します（デフォルトは無制限）。")]
        public int MaxClient
        {
            get { return this._maxClient; }
            set
            {
                if (this._isStarted)
                    throw new SocketSettingAccessViolateException("MaxClient");

                // 0 means unlimited. Any negative value throws.
                if (value < SocketServerComponent.ClientUnlimited)
                {
                    string msg = string.Format("指定できる範囲は{0}、または{1}から{2}の範囲です。", SocketServerComponent.ClientUnlimited, 0, int.MaxValue);
                    throw new ArgumentOutOfRangeException("MaxClient", (object)value, msg);
                }
                this._maxClient = value;
            }
        }

        private int _defaultMaxReceiveBytes = DEFAULT_MAX_RECIEVE_BYTES;
        /// <summary>
        /// Socket毎の、一度に受信できる最大バイト数のデフォルト値を取得または設定します（デフォルトは1M）。
        /// </summary>
        [Description("Socket毎の、一度に受信できる最大バイト数のデフォルトを指定します（デフォルトは1M）。")]
        [DefaultValue(DEFAULT_MAX_RECIEVE_BYTES)]
        public int DefaultMaxReceiveBytes
        {
            get { return this._defaultMaxReceiveBytes; }
            set
            {
                // Accepts 0, or any value at least AsyncSocketClient.RECEIVE_BUFFER_SIZE. Unlike
                // the settings above, it can be changed while started.
                if (value != SocketServerComponent.ClientUnlimited && value < AsyncSocketClient.RECEIVE_BUFFER_SIZE)
                {
                    string msg = string.Format("指定できる範囲は{0}、または{1}から{2}の範囲です。", SocketServerComponent.ClientUnlimited, AsyncSocketClient.RECEIVE_BUFFER_SIZE, int.MaxValue);
                    throw new ArgumentOutOfRangeException("MaxReceiveBytes", (object)value, msg);
                }
                this._defaultMaxReceiveBytes = value;
            }
        }

        private bool _isStarted;
        /// <summary>
        /// 通信を開始しているか否かを示す値を取得します。
        /// </summary>
        [Browsable(false)]
        public bool IsStarted
        {
            get { return this._isStarted; }
        }

        /// <summary>
        /// 現在の接続中クライアント数を取得します。
        /// </summary>
        [Browsable(false)]
        public int ConnectingClientCount
        {
            get
            {
                // Reads the count from the live listener. It is 0 when stopped, when there is no
                // listener.
                if (this._isStarted)
                    return this._listener.SocketCount;
                else
                    return 0;
            }
        }

        private AsyncTcpListener _listener;
        private Exception _listenError;
        /// <summary>
        /// 最後に発生したクライアントからの接続を受け付ける際に発生したエラーを取得します。接続を問題なく受け付けている場合は null。
        /// </summary>
        [Browsable(false)]
        public Exception ListenError
        {
            get { return this._listenError; }
        }

        #endregion


        #region メソッド

        /// <summary>
        /// クライアントからの接続の待機を開始します。
        /// </summary>
        public void Start()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Start()");

            // A second Start while listening does nothing.
            if (this._isStarted)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Start() - SocketServerComponent is started.");
                return;
            }

            try
            {
                this._listenError = null;
                // Goes through the ListenIPAddress getter, so a null address resolves to the
                // host's first address here.
                TcpListener tl = new TcpListener(this.ListenIPAddress, this._listenport);

                //IPパラメータを再設定
                this._listenIPAddress = ((IPEndPoint)tl.LocalEndpoint).Address;
                this._listenport = ((IPEndPoint)tl.LocalEndpoint).Port;

                this._listener = new AsyncTcpListener(this, tl);
                this._listener.CompleteAccept += this.Listener_CompleteAccept;
                // Locks the same object that Listener_CompleteAccept locks when it tears the
                // listener down, so _isStarted is set and cleared under one lock.
                lock (this._listener)
                {
                    this._listener.Start();
                    this._isStarted = true;
                }
            }
            catch
            {
                this._listener.Dispose();
                this._listener = null;
                // Rethrows to the caller. _isStarted stays false because it is set only after
                // _listener.Start() returns.
                throw;
            }

            return;
        }

        /// <summary>
        /// クライアントからの接続の待機を終了します。
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Stop()");

            if (!this._isStarted)
            {
                return;
            }

            // The listener is dropped after disposal, so the next Start builds a fresh one.
            this._listener.Dispose();
            this._listener = null;

            this._isStarted = false;

            return;
        }

        private void Listener_CompleteAccept(object sender, CompleteAcceptEventArgs e)
        {
            // Copied on every completion, so ListenError follows whatever the listener last
            // reported.
            this._listenError = this._listener.ListenError;

            // A null client or no subscriber shuts the listener down and leaves the component
            // stopped. Start must then be called again.
            if (e.SocketClient != null && this.CompleteAccept != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Listener_CompleteAccept() - Raise CompleteAccept event.");

                this.CompleteAccept(this, e);
            }
            else
            {
                lock (this._listener)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "SocketServerComponent.Listener_CompleteAccept() - Stop listener.");

                    this._listener.Dispose();
                    this._listener = null;
                    this._isStarted = false;
                }
            }

            return;
        }

        private void SocketServerComponent_Disposed(object sender, EventArgs e)
        {
            // Stop returns at once when already stopped, so disposing a stopped component is
            // harmless.
            Stop();
        }

        #endregion
    }
}

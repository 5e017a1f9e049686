/*
 * Defines an exception that carries the size of a failed receive-buffer allocation, and a client
 * that reads messages from an accepted TCP connection on a BackgroundWorker. StartAsyncReceive
 * opens the client and starts the worker. Each DoWork run does one blocking read of up to 1024
 * bytes, then drains bytes already available, up to MaxReceiveBytes, into a single array.
 * RunWorkerCompleted then raises CompleteReceive and restarts the worker while the client is open,
 * or raises SocketClosed once it has closed or failed. The open flag, the recorded exception and
 * the received data are shared between the worker thread and callers, and one lock guards the data
 * and the limit.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
	/// <summary>
	/// AsyncSocketClientItem が持つデータ受信バッファのサイズに関する例外です。
	/// </summary>
	[Serializable()]
	public class ReceiveBufferAllocateFailedException : Exception, ISerializable
	{
		/// <summary>
		/// 割り当て待ちサイズです。
		/// </summary>
		private int _allocateSize;

		/// <summary>
		/// デフォルトコンストラクタです
		/// </summary>
		public ReceiveBufferAllocateFailedException()
		{
		}

		/// <summary>
		/// 例外メッセージを指定して、
		/// アプリケーション定義例外クラスをのインスタンスを初期化します。
		/// </summary>
		/// <param name="message">このインスタンスが送出された理由を説明するメッセージ。</param>
		public ReceiveBufferAllocateFailedException(string message) : base(message)
		{ }

		/// <summary>
		/// 例外メッセージとこのインスタンスを生成する起因となった内部例外への参照を指定して
		/// アプリケーション定義例外クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="message">このインスタンスが送出された理由を説明するメッセージ。</param>
		/// <param name="innerException">現在の例外を生成する直接の起因となった例外。</param>
		public ReceiveBufferAllocateFailedException(string message, Exception innerException)
			: base(message, innerException)
		{ }

		/// <summary>
		/// サイズ値、例外メッセージ、および現在の例外の原因となる内部例外への参照を指定して
		/// ReceiveBufferAllocateFailedExceptionクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="allocateSize">割り当て待ちサイズです。</param>
		/// <param name="message">このインスタンスが送出された理由を説明するメッセージ。</param>
		/// <param name="innerException">現在の例外を生成する直接の起因となった例外。</param>
		public ReceiveBufferAllocateFailedException(int allocateSize, string message, Exception innerException)
			: base(message, innerException)
		{
			this._allocateSize = allocateSize;
		}

		/// <summary>
		/// ReceiveBufferAllocateFailedExceptionをデシリアライズします。
		/// </summary>
		protected ReceiveBufferAllocateFailedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads back the key written by GetObjectData, so the two key names must stay
			// identical.
			this._allocateSize = info.GetInt32("AllocateSize");
		}

		/// <summary>
		/// 割り当て待ちサイズを取得します。
		/// </summary>
		/// <value>割り当て待ちサイズ</value>
		public int AllocateSize
		{
			get { return _allocateSize; }
		}

		/// <summary>
		/// デシリアライズ時に必要となる、SerializationInfoを設定します。
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(
			SerializationInfo info, StreamingContext context
		)
		{
			// A null info is ignored without throwing, and nothing is written.
			if (info != null)
			{
				// The allocate size is written under the "AllocateSize" key, which the deserializing
				// constructor reads back.
				info.AddValue("AllocateSize", this._allocateSize);
				// The base call adds the standard exception fields, which the base deserialization
				// constructor reads.
				base.GetObjectData(info, context);
			}
		}
	}

	/// <summary>
	/// AsyncTcpListenerが受け入れたTCP接続への非同期読み取りを提供します。
	/// </summary>
	public class AsyncSocketClient : IDisposable
	{
		/// <summary>
		/// 受信バッファサイズです。
		/// </summary>
		internal static int RECEIVE_BUFFER_SIZE = 1024;

		/// <summary>
		/// 親のAsyncTcpListenerクラスのインスタンスです。
		/// </summary>
		private AsyncTcpListener _parentListener;

		/// <summary>
		/// バックグラウンドワーカです。
		/// </summary>
		private BackgroundWorker _receiveWorker;

		/// <summary>
		/// 受信バッファです。
		/// </summary>
		private byte[] _receiveBuffer = new byte[RECEIVE_BUFFER_SIZE];

		/// <summary>
		/// 受信データ格納オブジェクトのロックオブジェクトです。
		/// </summary>
		private object _receiveDataLock = new object();

		/// <summary>
		/// 受信データサイズの上限値です。
		/// </summary>
		private int _maxReceiveBytes;

		/// <summary>
		/// 受信データです。
		/// </summary>
		private byte[] _receiveData;

		/// <summary>
		/// 任意のユーザ設定オブジェクトです。
		/// </summary>
		private object _tag;

		/// <summary>
		/// TCP接続クライアントです。
		/// </summary>
		private TcpClient _client;

		/// <summary>
		/// 接続状態です。
		/// </summary>
		private bool _isOpen;

		
		/// <summary>
		/// エラー時の例外オブジェクトです。
		/// </summary>
		private Exception _asyncException;

		/// <summary>
		/// データ受信完了イベントです。
		/// </summary>
		public event EventHandler CompleteReceive;

		/// <summary>
		/// コネクションが切断された時に呼び出されるイベントです。
		/// </summary>
		public event AsyncCompletedEventHandler SocketClosed;

		/// <summary>
		/// Close実行前に呼び出されるイベントです。
		/// </summary>
		internal event EventHandler SocketClosing;

		/// <summary>
		/// AsyncTcpListenerを指定して、インスタンスを初期化します。
		/// </summary>
		internal AsyncSocketClient(AsyncTcpListener parentListener, TcpClient client)
		{
			// Cancellation support must be on because Close calls CancelAsync while a read may
			// still be pending.
			this._receiveWorker = new BackgroundWorker();
			this._receiveWorker.WorkerReportsProgress = true;
			this._receiveWorker.WorkerSupportsCancellation = true;
			this._receiveWorker.DoWork += new DoWorkEventHandler(this.receiveWorker_DoWork);
			this._receiveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.receiveWorker_RunWorkerCompleted);

			this._parentListener = parentListener;
			this._client = client;

			// The limit starts from the owning server's default and can be changed later through
			// MaxReceiveBytes.
			this._maxReceiveBytes = this._parentListener.Server.DefaultMaxReceiveBytes;
		}

		/// <summary>
		/// リソースを開放します。
		/// </summary>
		public void Dispose()
		{
			if (this._isOpen)
			{
				this.Close();
				this._isOpen = false;
			}

			this._receiveWorker.Dispose();
		}

		public override string ToString()
		{
			// Appends the instance hash code to the type name so that separate clients can be told
			// apart in text output.
			return base.ToString() + "_" + base.GetHashCode().ToString();
		}

		/// <summary>
		/// 受信データサイズの上限値を設定を取得、または設定します。
		/// 0を設定すると上限はありません。
		/// </summary>
		/// <value>受信データサイズの上限値。有効値は0、または1024（RECEIVE_BUFFER_SIZE）以上。</value>
		public int MaxReceiveBytes
		{
			get { return this._maxReceiveBytes; }
			set
			{
				// Takes the same lock as the receive path, so the limit cannot change while a
				// message is being assembled. Nonzero values below 1024 are rejected because the
				// first read can already take 1024 bytes, and the worker subtracts that size from
				// the limit.
				lock (this._receiveDataLock)
				{
					// 1024未満は設定してはいけない。
					// 但し 0 は、制限なしを意味しているので、設定可。
					if ((value != 0) && (value < RECEIVE_BUFFER_SIZE))
					{
						string message = string.Format(
							"指定できる範囲は0、または{0}から{1}の範囲です。"
							, RECEIVE_BUFFER_SIZE, int.MaxValue
						);
						throw new ArgumentOutOfRangeException("MaxReceiveBytes", value, message);
					}

					this._maxReceiveBytes = value;
				}
			}
		}

		/// <summary>
		/// 受信データを取得します。
		/// このプロパティを使用するときは、
		/// CompleteReceiveイベントの中でのみ使用します。
		/// </summary>
		/// <value>受信済みの受信バッファのエミュレーション。</value>
		public byte[] ReceiveData
		{
			// Each completed receive assigns a new array. A reference taken inside CompleteReceive
			// therefore keeps its message after the next read replaces this property.
			get { lock (this._receiveDataLock) { return this._receiveData; } }
		}

		/// <summary>
		/// 任意のユーザ設定オブジェクトを取得、または設定します。
		/// </summary>
		public object Tag
		{
			get { return this._tag; }
			set { this._tag = value; }
		}

		/// <summary>
		/// 親のSocketServerComponentクラスのインスタンスを取得します。
		/// </summary>
		public SocketServerComponent Server
		{
			get { return this._parentListener.Server; }
		}

		/// <summary>
		/// 接続状態を取得します。
		/// </summary>
		/// <value>接続状態</value>
		public bool IsOpen
		{
			get { return this._isOpen; }
		}

		/// <summary>
		/// 接続を閉じ、すべてのリソースを開放します。
		/// </summary>
		public void Close()
		{
			// Clears the open flag before cancelling, so the worker sees the client as closed and
			// does not record the exception caused by the interrupted read.
			this._isOpen = false;
			this.SocketClosing(this, new EventArgs());
			if(this._receiveWorker.IsBusy)
			{
				this._receiveWorker.CancelAsync();
			}
			// Closing the TcpClient ends a blocking Read in the worker with an exception, which
			// the worker ignores once cancellation is pending.
			this._client.Close();
		}

		/// <summary>
		/// TCPデータの非同期読み取りを開始します。
		/// </summary>
		internal void StartAsyncReceive()
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.StartAsyncReceive()");

			// Must be set before the worker starts, because DoWork does nothing when the client is
			// not open.
			this._isOpen = true;

			// 非同期にデータを読み取りを開始
			this._receiveWorker.RunWorkerAsync();
		}

		/// <summary>
		/// バックグラウンドで受信を行うことを定義するイベントハンドラです。
		/// </summary>
		private void receiveWorker_DoWork(
					object sender,
					DoWorkEventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.receiveWorker_DoWork()");

			if (this._isOpen)
			{
				NetworkStream stream = this._client.GetStream();

				// -- 最初の受信
				int size = 0;
				try
				{
					// Blocks until data arrives, the peer closes (Read returns 0) or the socket
					// fails; this first read takes at most 1024 bytes.
					size = stream.Read(this._receiveBuffer, 0, RECEIVE_BUFFER_SIZE);
				}
				catch (Exception ex)
				{
					// An exception raised while cancellation is pending comes from Close and is
					// not treated as an error.
					if (!this._receiveWorker.CancellationPending)
					{
						this._asyncException = ex;
					}
					return;
				}

				// close前にデータを読み取った対策
				if (this._parentListener.IsClosing)
				{
					// While the listener is shutting down, data just read is discarded and the
					// connection is closed.
					this._client.Close();
					return;
				}
				if(!this._isOpen)
				{
					return;
				}

				// A positive size means data arrived; zero means the remote side closed the
				// connection.
				if (0 < size)
				{
					// 受信サイズが0より大きかったら、次に読む。
					// 続きがあるためストリーム化して読み込む
					try
					{
						byte[] receiveData;
						// Holding the lock for the whole assembly keeps ReceiveData and
						// MaxReceiveBytes consistent with the message being built.
						lock (this._receiveDataLock)
						{
							// --受信格納配列の確保
							try
							{
								receiveData = new byte[size];
							}
							catch (Exception ex)
							{
								throw new ReceiveBufferAllocateFailedException(size, "受信データ格納領域の確保に失敗しました。", ex);
							}

							// -- 受信データをコピー
							Array.Copy(this._receiveBuffer, receiveData, size);

							// -- 以降を読み取る
							int available = this._client.Available;
							// Caps the remaining read at the limit. For example, with a limit of
							// 2048, a first read of 1024 and 3000 bytes available, only 1024 more
							// are read; the next pass computes 0 and stops, and the rest stays in
							// the socket for the next cycle.
							if (this._maxReceiveBytes != 0)
							{
								if ((size + available) > this._maxReceiveBytes)
								{
									// 受信サイズ上限設定がされている
									// -- 上限を超える分は読まない
									available = this._maxReceiveBytes - size;
								}
							}

							// -- 以降を読み取り、格納領域があるる限り格納
							while (0 < available)
							{
								// -- 受信格納配列のリサイズ
								try
								{
									// Grows the array to hold the next chunk; an allocation
									// failure is wrapped with the total size that was requested.
									Array.Resize(ref receiveData, size + available);
								}
								catch (Exception ex)
								{
									throw new ReceiveBufferAllocateFailedException(size + available, "受信データ格納領域の確保に失敗しました。", ex);
								}
								stream.Read(receiveData, size, available);

								size += available;

								// Available is checked again after each chunk, so bytes that
								// arrive while the loop runs are appended to the same message.
								available = this._client.Available;
								if (this._maxReceiveBytes != 0)
								{
									if ((size + available) > this._maxReceiveBytes)
									{
										// 受信サイズ上限設定がされている
										// -- 上限を超える分は読まない
										available = this._maxReceiveBytes - size;
									}
								}
							}

							// -- 受信が成功したことにより、結果を返す
							this._receiveData = receiveData;
						}
					}
					catch (Exception ex)
					{
						// Any failure while assembling the message closes the connection and is
						// recorded for RunWorkerCompleted to report.
						if(this.IsOpen)
						{
							this.Close();
						}
						this._asyncException = ex;
					}
				}
				else
				{
					// 受信サイズが0だったら、接続が切断されていることが判明するので終了
					this._isOpen = false;
					// Marks the client closed and raises SocketClosing before closing the
					// TcpClient; RunWorkerCompleted then sees the closed state and raises
					// SocketClosed.
					this.SocketClosing(this, new EventArgs());
					this._client.Close();
				}
			}
		}

		/// <summary>
		/// バックグラウンドで受信を行うことが終了したときのイベントハンドラです。
		/// </summary>
		private void receiveWorker_RunWorkerCompleted(
					object sender,
					RunWorkerCompletedEventArgs e)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "AsyncSocketClient.receiveWorker_RunWorkerCompleted()");

			// An exception recorded by DoWork takes priority over one that escaped the handler.
			if (this._asyncException == null && e.Error != null)
			{
				this._asyncException = e.Error;
			}
			if (this._asyncException == null)
			{
				if (this._isOpen)
				{
					// -- データの受信が完了・正常にFlagが立っていたら、次にStreamを読み込むように設定する

					// 呼び出し元に受信完了したことをいったん伝えてから、
					// 再度後続の受信を行う。
					if (this.CompleteReceive != null)
					{
						// Subscribers read ReceiveData here, before the worker restarts and the
						// next message can replace it.
						this.CompleteReceive(this, new EventArgs());
					}

					// Restarting from the completion handler forms the receive loop, with one
					// message per worker run.
					this._receiveWorker.RunWorkerAsync();
				}
				else
				{
					if (this.SocketClosed != null)
					{
						// A normal close reports no error and cancelled false.
						this.SocketClosed(this, new AsyncCompletedEventArgs(null, false, null));
					}
				}
			}
			else
			{
				string message = string.Format(
					"AsyncSocketClient.receiveWorker_RunWorkerCompleted() - Catch a {0} ({1}) in DoWork event handler.",
					this._asyncException.GetType().Name,
					this._asyncException.Message);

				APLog.Print("TRACE", APLog.LogLevel.Debug, message);

				// On error the connection is closed, and SocketClosed reports the exception with
				// cancelled true.
				this.Close();
				if (this.SocketClosed != null)
				{
					this.SocketClosed(this,
						new AsyncCompletedEventArgs(this._asyncException, true, null));
				}
			}
		}
	}
}

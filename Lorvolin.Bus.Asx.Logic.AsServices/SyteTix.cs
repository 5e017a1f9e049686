/*
 * Receives alarm messages over TCP and sends each one to a matching alarm processor. Initialize
 * builds an equipment table keyed by MAC address and reads socket settings from the database. It
 * creates the socket server only when reception is enabled, then loads the alarm managers and the
 * keep time. Execute starts the server and polls every three seconds until Stop is called,
 * restarting the listener after a listen error. Each client's bytes collect in its Tag and are
 * parsed only when the connection closes. The parsed alarm passes equipment and NOP checks and
 * goes to the first processor that accepts it. Failures become system error log rows, written
 * under the shared static log lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Net.Sockets;
using System.Net;

using Lorvolin.Bus.Asx.FW.SocketLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    public class SyteTix : IServiceExecutor, IDisposable
    {
        #region 内部クラス
        /// <summary>
        /// Holds the socket settings read by ReadSettingFromDb; if that read fails, every field
        /// keeps its default, so DoesReceive is false and no server is created.
        /// </summary>
        private class ConnectionInfo
        {
            private bool _doesReceive;
            private int _port;
            private int _maxBytes;
            private int _maxClient;

            public bool DoesReceive
            {
                get { return _doesReceive; }
                set { _doesReceive = value; }
            }

            public int Port
            {
                get { return _port; }
                set { _port = value; }
            }

            public int MaxBytes
            {
                get { return _maxBytes; }
                set { _maxBytes = value; }
            }

            public	int MaxClient
			{
				get { return _maxClient; }
				set { _maxClient = value; }
			}
        }

        /// <summary>
        /// Holds the per-equipment lookups used when a message is parsed: _cameraIds maps a channel
        /// number to a camera id, and _cameraTerminals maps terminal numbers 1 to 32 to a nullable
        /// bit-field value from the equipment row.
        /// </summary>
        public class AlarmEquipmentInfo
        {
            private int _equipmentId;
            private string _ipAddress;
            private Dictionary<short, int> _cameraIds = new Dictionary<short, int>();
            private Dictionary<int, long?> _cameraTerminals = new Dictionary<int, long?>();

            public int EquipmentId
            {
                get { return _equipmentId; }
                set { _equipmentId = value; }
            }

            public string IPAddress
            {
                get { return _ipAddress; }
                set { _ipAddress = value; }
            }

            /// <summary>
            /// Throws KeyNotFoundException for an unknown channel, so MakeReceivedDataInfo calls
            /// ContainsCameraChannel first.
            /// </summary>
            public int GetCameraId(short channel)
            {
                return _cameraIds[channel];
            }

            /// <summary>
            /// Throws KeyNotFoundException for an unknown terminal. A null value and a zero value
            /// are returned unchanged; any other value becomes the 1-based position of its lowest
            /// set bit. For example, 12 is binary 1100, bit 2 is the first one set, and the result
            /// is 3.
            /// </summary>
            public long? GetTerminalSmallNo(int terminalNo)
            {
                long? small_no = _cameraTerminals[terminalNo];
                if (small_no != null)
                {
                    if (small_no != 0 || small_no == null)
                    {
                        // The loop has no bound of its own; it ends because a nonzero 64-bit value
                        // always has a set bit at some i below 64.
                        for (int i = 0; ; i++)
                        {
                            if ((small_no.Value & (1L << i)) != 0)
                            {
                                small_no = i + 1;
                                break;
                            }
                        }
                    }
                }
                return small_no;
            }

            public int GetTerminalCount()
            {
                return _cameraTerminals.Count;
            }

            public bool ContainsCameraChannel(short channel)
            {
                return _cameraIds.ContainsKey(channel);
            }

            public bool ContainsCameraTerminal(int terminal)
            {
                return _cameraTerminals.ContainsKey(terminal);
            }

            /// <summary>
            /// Dictionary.Add throws ArgumentException on a duplicate channel, and that exception
            /// leaves Initialize.
            /// </summary>
            public void AddCameraId(short channel, int cameraId)
            {
                _cameraIds.Add(channel, cameraId);
            }

            public void AddTerminalNo(int terminal, long? channel)
            {
                _cameraTerminals.Add(terminal, channel);
            }
        }

        #endregion

        #region メンバフィールド
        /// <summary>
        /// アラーム保持時間(最小値)
        /// </summary>
        private const int AlarmKeepTimeMin = 0;
        /// <summary>
        /// アラーム保持時間(最大値)
        /// </summary>
        private const int AlarmKeepTimeMax = 60;
        /// <summary>
        /// アラーム保持時間(デフォルト値)
        /// </summary>
        private const int AlarmKeepTimeDefault = 1;

        /// <summary>
        /// クラスの同期をとるためのオブジェクトです
        /// </summary>
        private object _syncRoot = new object();

        /// <summary>
        /// Keyed by MAC address; cleared and refilled by each Initialize and read by the receive
        /// path to map senders to equipment.
        /// </summary>
        private Dictionary<string, AlarmEquipmentInfo> _equipmentInfoTable = new Dictionary<string, AlarmEquipmentInfo>();

        private string _name;
        /// <summary>
        /// Maximum number of clients and maximum bytes per receive, passed to the server by
        /// ReadSettingFromDb and InitializeServerSocket.
        /// </summary>
        private const Int32 _maxClientConnect = 64;
        private const Int32 _maxReceiveBytes = 1024;

        /// <summary>
        /// Replaced only by a non-null array, so InitializeWhileStarting, which passes null, keeps
        /// the previous arguments.
        /// </summary>
        private string[] _executeArgs;
        /// <summary>
        /// Null whenever reception is disabled or after Execute has shut the server down; Execute
        /// then returns at once.
        /// </summary>
        private SocketServerComponent _server;

        /// <summary>
        /// Cleared by Initialize, set by Stop and polled by the Execute loop.
        /// </summary>
        private bool _isEnd;
        /// <summary>
        /// Masking window in seconds, kept in the range 0 to 60 by Initialize.
        /// </summary>
        private int AlarmKeepTime;

		/// <summary>
		/// Ensures the listen-failure system log is written once per run and cleared only after the
		/// write succeeds.
		/// </summary>
		private bool _toWriteStartFailedSystemLog = true;
        #endregion

        // ---------------------------------------------------
        // GDI ハンドルを取得する GetGuiResources 追加
        [DllImport("User32", CharSet = CharSet.Auto)]
        private extern static int GetGuiResources(IntPtr hProcess, int uiFlags);

        /// <summary>
        /// GDI オブジェクトの現在のカウントを取得
        /// </summary>
        /// <returns></returns>
        private static int GetGuiResourcesGDICount()
        {
            // User32 (GetGuiResources) exists only on Windows; elsewhere the count is 0.
            return Environment.OSVersion.Platform == PlatformID.Win32NT ? GetGuiResources(Process.GetCurrentProcess().Handle, 0) : 0;
        }

        /// <summary>
        /// USER オブジェクトの現在のカウントを取得
        /// </summary>
        /// <returns></returns>
        private static int GetGuiResourcesUserCount()
        {
            // User32 (GetGuiResources) exists only on Windows; elsewhere the count is 0.
            return Environment.OSVersion.Platform == PlatformID.Win32NT ? GetGuiResources(Process.GetCurrentProcess().Handle, 1) : 0;
        }
        // ---------------------------------------------------

        public SyteTix(string name)
        {
            // The name is exposed through Name; nothing else is set until Initialize.
            _name = name;
        }

        ~SyteTix()
        {
            // Passes false, so the finalizer never touches _server; only an explicit Dispose
            // releases it.
            Dispose(false);
        }

        #region IServiceExecutor メンバ

        /// <summary>
        /// Steps run in order under _syncRoot: the equipment table, then the settings, then the
        /// socket built from those settings, then the managers. The lock is re-entrant, so the
        /// nested locks in InitializeServerSocket and in InitializeWhileStarting do not block.
        /// </summary>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.Initialize()");

            lock (_syncRoot)
            {
                if (executeArgs != null)
                {
                    _executeArgs = executeArgs;
                }

                // Clearing the flag lets a later Execute loop run again after an earlier Stop.
                _isEnd = false;

                ReadEquipmentInfoFromDb();
                ConnectionInfo info = ReadSettingFromDb();
                InitializeServerSocket(info);

                AlarmLogMessageManager.Instance.Load();
                AlarmCategoryManager.Instance.Load();
                AlarmNopManager.Instance.Load();

                AlarmMaskingManager.Instance.Load();

                AlarmKeepTime = ConstantManager.Instance.GetAsInt("AlarmKeepTime");
                // An out-of-range value falls back to the default. For example, 90 becomes 1,
                // while 0 and 60 are kept.
                if (AlarmKeepTime < AlarmKeepTimeMin || AlarmKeepTimeMax < AlarmKeepTime)
                {
                    AlarmKeepTime = AlarmKeepTimeDefault;
                }
            }
        }

        /// <summary>
        /// 実行にそなえます
        /// </summary>
        /// <exception cref="System.Exception"></exception>
        public void Execute()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.Execute()");

            // The first check skips all work when reception is disabled; the check inside the lock
            // protects against _server being cleared in between.
            if (_server != null)
            {
                lock (_syncRoot)
                {
                    if (_server != null)
                    {
                        _server.Start();
                    }
                }

                // Polls every three seconds. After a listen error it logs, writes the
                // start-failure system log if still pending, and calls Start again to retry the
                // port.
                while (!_isEnd)
                {
                    lock (_syncRoot)
                    {
                        if (_server != null && _server.ListenError != null) //ポートが開通できなかったとき
                        {
                            APLog.Print("SyteTix.Execute()", APLog.SEVERE, _server.ListenError.ToString());

						    if( _toWriteStartFailedSystemLog ){
							    try{
								    using (LogInfo _db_ope = new LogInfo())
								    {
									    lock (SyncObjectForAddLog)
									    {
										    _db_ope.AddSystemErrorLog("SYS_LOG_ALARMSTARTFAILED", 0, 0, 0);
									    }
								    }
								    // The flag is cleared only after the insert succeeds, so a
								    // failed database write is tried again on the next poll.
								    _toWriteStartFailedSystemLog = false;
							    }catch( Exception e ){
								    APLog.Print( "SyteTix.Execute()", APLog.SEVERE, e.ToString() );
							    }
						    }

                            _server.Start();
                        }
                    }
                    // The sleep runs outside the lock, so Initialize and Dispose can take
                    // _syncRoot between polls.
                    System.Threading.Thread.Sleep(3000);
                }
			    // Resets the flag so that a later run reports its own listen failure.
			    _toWriteStartFailedSystemLog = true;

                // After Stop the server is stopped, disposed and cleared, so a second Execute does
                // nothing until Initialize creates a new server.
                lock (_syncRoot)
                {
                    if (_server != null)
                    {
                        _server.Stop();

                        _server.Dispose();
                        _server = null;
                    }
                }
            }

            APLog.Print("TRACE", APLog.TRACE, "SyteTix.Execute() end");
        }

        /// <summary>
        /// Only sets the flag; Execute notices it at its next poll, up to three seconds later, and
        /// shuts the server down itself.
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.Stop()");

            _isEnd = true;
        }

        public bool IsEnd()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.IsEnd()");

            return _isEnd;
        }
        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            // Suppresses the finalizer because the server has already been released here.
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Re-initializes with the previous arguments and starts the new server at once, inside the
        /// same lock.
        /// </summary>
        public void InitializeWhileStarting()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.InitializeWhileStarting()");

            lock (_syncRoot)
            {
                this.Initialize(null);

                if (_server != null)
                {
                    _server.Start();
                }

				// ログは遅延書き込みがあるので起動中断時に書き込まれない場合もあるので、この位置に移動
        		_toWriteStartFailedSystemLog = true;
            }
        }

        /// <summary>
        /// Releases the server only when called from Dispose(); the finalizer path passes false and
        /// leaves it alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _server != null)
            {
                this._server.Dispose();
                this._server = null;
            }
        }

        public String Name
        {
            get { return _name; }
        }

        #region メソッド
        /// <summary>
        /// Static because it only reads the database and the class constants.
        /// </summary>
        private static ConnectionInfo ReadSettingFromDb()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.ReadSettingFromDb()");

            ConnectionInfo info = new ConnectionInfo();
            SystemSettingModel model;
            SystemSetting system = new SystemSetting();

            int result = system.GetSystemSetting(out model);
            // On a failed read the returned info keeps its defaults, which disables reception.
            if (result == (int)ErrorCode.SUCCESS)
            {
                info.MaxClient = _maxClientConnect;
                info.MaxBytes = _maxReceiveBytes;
                info.DoesReceive = model.OriginalAlarmReceptionFlag;
                info.Port = model.OriginalPortNo;
            }

            return info;
        }

        /// <summary>
        /// Rebuilds the equipment table from the database. The first equipment row with a given MAC
        /// address wins, and later rows with the same address are skipped. All 32 terminals are
        /// added even when their value is null.
        /// </summary>
        private void ReadEquipmentInfoFromDb()
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.ReadEquipmentInfoFromDb()");

            _equipmentInfoTable.Clear();

            EquipmentInfo information = new Logic.AsDB.EquipmentInfo();
            Collection<EquipmentModel> model;

            int result = information.GetEquipmentList(out model);
            if (result == (int)ErrorCode.SUCCESS)
            {
                for (int i = 0; i < model.Count; i++)
                {
                    EquipmentModel equipmentModel = model[i];

                    string macAddress = equipmentModel.MacAddress;
                    if (!_equipmentInfoTable.ContainsKey(macAddress))
                    {
                        AlarmEquipmentInfo info = new AlarmEquipmentInfo();
                        info.EquipmentId = equipmentModel.EquipmentId;
                        info.IPAddress = equipmentModel.IPAddress;

                        info.AddTerminalNo(1, equipmentModel.Terminal1Camera164);
                        info.AddTerminalNo(2, equipmentModel.Terminal2Camera164);
                        info.AddTerminalNo(3, equipmentModel.Terminal3Camera164);
                        info.AddTerminalNo(4, equipmentModel.Terminal4Camera164);
                        info.AddTerminalNo(5, equipmentModel.Terminal5Camera164);
                        info.AddTerminalNo(6, equipmentModel.Terminal6Camera164);
                        info.AddTerminalNo(7, equipmentModel.Terminal7Camera164);
                        info.AddTerminalNo(8, equipmentModel.Terminal8Camera164);
                        info.AddTerminalNo(9, equipmentModel.Terminal9Camera164);
                        info.AddTerminalNo(10, equipmentModel.Terminal10Camera164);
                        info.AddTerminalNo(11, equipmentModel.Terminal11Camera164);
                        info.AddTerminalNo(12, equipmentModel.Terminal12Camera164);
                        info.AddTerminalNo(13, equipmentModel.Terminal13Camera164);
                        info.AddTerminalNo(14, equipmentModel.Terminal14Camera164);
                        info.AddTerminalNo(15, equipmentModel.Terminal15Camera164);
                        info.AddTerminalNo(16, equipmentModel.Terminal16Camera164);

                        info.AddTerminalNo(17, equipmentModel.Terminal17Camera164);
                        info.AddTerminalNo(18, equipmentModel.Terminal18Camera164);
                        info.AddTerminalNo(19, equipmentModel.Terminal19Camera164);
                        info.AddTerminalNo(20, equipmentModel.Terminal20Camera164);
                        info.AddTerminalNo(21, equipmentModel.Terminal21Camera164);
                        info.AddTerminalNo(22, equipmentModel.Terminal22Camera164);
                        info.AddTerminalNo(23, equipmentModel.Terminal23Camera164);
                        info.AddTerminalNo(24, equipmentModel.Terminal24Camera164);
                        info.AddTerminalNo(25, equipmentModel.Terminal25Camera164);
                        info.AddTerminalNo(26, equipmentModel.Terminal26Camera164);
                        info.AddTerminalNo(27, equipmentModel.Terminal27Camera164);
                        info.AddTerminalNo(28, equipmentModel.Terminal28Camera164);
                        info.AddTerminalNo(29, equipmentModel.Terminal29Camera164);
                        info.AddTerminalNo(30, equipmentModel.Terminal30Camera164);
                        info.AddTerminalNo(31, equipmentModel.Terminal31Camera164);
                        info.AddTerminalNo(32, equipmentModel.Terminal32Camera164);

                        Camera camera = new Camera();
                        Collection<CameraModel> cameraModel;

                        // If the camera list cannot be read, the equipment is still added with no
                        // channels, so its alarms later map to camera id 0.
                        result = camera.GetCameraList(equipmentModel.EquipmentId, out cameraModel);
                        if (result == (int)ErrorCode.SUCCESS)
                        {
                            for (int j = 0; j < cameraModel.Count; j++)
                            {
                                // Convert.ToInt16 throws if ChannelId does not fit a short, and
                                // that exception leaves Initialize.
                                short channel = Convert.ToInt16(cameraModel[j].ChannelId);
                                int cameraId = cameraModel[j].CameraId;

                                info.AddCameraId(channel, cameraId);
                            }
                        }

                        _equipmentInfoTable.Add(macAddress, info);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes any previous server before creating a new one. The new server is configured
        /// here but not started; Execute or InitializeWhileStarting starts it.
        /// </summary>
        private void InitializeServerSocket(ConnectionInfo info)
        {
            //Socketの初期化
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.InitializeServerSocket()");

            lock (_syncRoot)
            {
                if (_server != null)
                {
                    _server.Dispose();
                    _server = null;
                }

                if (info.DoesReceive)
                {
                    _server = new SocketServerComponent();

                    _server.DefaultMaxReceiveBytes = info.MaxBytes;
                    _server.ListenPort = info.Port;
                    _server.MaxClient = info.MaxClient;
                    _server.CompleteAccept += new EventHandler<CompleteAcceptEventArgs>(Server_CompleteAccept);
                }
            }
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Subscribes per connection, so each accepted client reports its own data chunks and its
        /// own close.
        /// </summary>
        private void Server_CompleteAccept(object sender, CompleteAcceptEventArgs e)
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.Server_CompleteAccept()");

            e.SocketClient.CompleteReceive += new EventHandler(SocketClient_CompleteReceive);
            e.SocketClient.SocketClosed += new System.ComponentModel.AsyncCompletedEventHandler(SocketClient_SocketClosed);
        }

        /// <summary>
        /// Appends each received chunk to a byte list kept in the client's Tag. A message is
        /// complete only when the sender closes the connection.
        /// </summary>
        private void SocketClient_CompleteReceive(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.SocketClient_CompleteReceive()"
                                    + " [TickCount:" + Environment.TickCount + "]");

            AsyncSocketClient client = (AsyncSocketClient)sender;
            List<byte> data;
            if (client.Tag == null)
            {
                data = new List<byte>();
            }
            else
            {
                data = (List<byte>)client.Tag; //null以外の場合はキャストします
            }

            data.AddRange(client.ReceiveData); //受信データをすべて追加します
            client.Tag = data;
        }

        /// <summary>
        /// A cancelled close with an error writes a system error log, and one without an error is
        /// only traced. A normal close parses the collected bytes. If nothing was received, Tag is
        /// null and the message is skipped.
        /// </summary>
        private void SocketClient_SocketClosed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.SocketClient_SocketClosed()"
                                    + " [TickCount:" + Environment.TickCount + "]");

            if (e.Cancelled)
            {
                Exception exception = e.Error;
                if (exception != null)
                {
                    //レスポンス低下防止のためデータベースアクセスをここに移動
                    using (LogInfo _lomInfo = new LogInfo())
                    {
                        lock (SyncObjectForAddLog)
                        {
                            _lomInfo.AddSystemErrorLog("SYS_LOG_ALARMRECEIVEERROROCCURRED", 0, 0, 0);
                        }
                    }

                    APLog.Print("SyteTix.SocketClient_SocketClosed() error", APLog.SEVERE, exception.ToString());
                }
                else
                {
                    APLog.Print("SyteTix.SocketClient_SocketClosed()", APLog.SEVERE, "例外がnull");
                }
            }
            else
            {
                AsyncSocketClient client = (AsyncSocketClient)sender;
                List<byte> data = (List<byte>)client.Tag;
                if (data != null)
                {
                    APLog.Print("** 受信データ Dump ** ", APLog.TRACE, "\r\n" + GetDumpByteArrayString(data.ToArray()));

                    try
                    {
                        // Throws InvalidReceivedDataException for an unknown sender or a NOP
                        // alarm; both are handled in the catch below.
                        ReceivedDataInfo receivedDataInfo = MakeReceivedDataInfo(data.ToArray());
                        APLog.Print("** 受信 ** ", APLog.TRACE, "\r\n" + receivedDataInfo.ToString());

                        // Processors の中から適切と思われるProcessorを見つけて処理を委譲する。
                        // Processors の中に受信データを処理できるものが見つからない場合は例外をスローする。
                        bool processed = false;
                        // Creates a new processor instance for every type on every message through
                        // its parameterless constructor. The first processor whose CanProcess
                        // returns true handles the message, so the order of _alarmProcessors
                        // decides priority.
                        for (int i = 0; i < _alarmProcessors.Length; i++)
                        {
                            System.Reflection.ConstructorInfo constructor = _alarmProcessors[i].GetConstructor(Type.EmptyTypes);
                            IAlarmProcessor processor = (IAlarmProcessor)constructor.Invoke(new Object[0]);
                            if (processor.CanProcess(receivedDataInfo))
                            {
                                bool maskingFlag = false;

                                // DateTime ticks are 100 ns, so AlarmKeepTime * 10,000,000
                                // converts seconds to ticks. With a keep time of 1, the flag is
                                // true only when more than 10,000,000 ticks have passed since
                                // startTime, and then the window restarts.
                                long time_now = DateTime.Now.Ticks;
                                if (time_now - startTime > AlarmKeepTime * 1000 * 1000 * 10)
                                {
                                    maskingFlag = true;
                                    startTime = time_now;
                                }
                                //------------------ 表示マスキング処理に入る ------------------
                                processor.Process(receivedDataInfo, maskingFlag);
                                //-------------------------------------------------
                                processed = true;
                                break;
                            }
                        }

                        // When no processor accepts the alarm, the throw routes it to the
                        // BadFormat system log with camera id 0.
                        if (!processed)
                        {
                            int cameraId = 0;
                            throw new InvalidReceivedDataException("cannot process", InvalidReceivedDataReason.BadFormat,
                                receivedDataInfo.EquipmentId, cameraId);
                        }
                    }
                    catch (InvalidReceivedDataException invalidException)
                    {
                        // NOP alarms are ignored on purpose: they skip the database log and appear
                        // only in the trace log below.
                        if (invalidException.Reason != InvalidReceivedDataReason.NopAlarm)
                        {
                            string message;
                            switch (invalidException.Reason)
                            {
                                case InvalidReceivedDataReason.NoMatchEquipment:
                                    message = "SYS_LOG_ALARMNOMATCHEQUIPMENT";
                                    break;

                                case InvalidReceivedDataReason.BadCategory:
                                    message = "SYS_LOG_ALARMBADCATEGORY";
                                    break;

                                case InvalidReceivedDataReason.BadMessageId:
                                    message = "SYS_LOG_ALARMBADMESSAGEID";
                                    break;

                                case InvalidReceivedDataReason.BadFormat:
                                // Any reason without its own case is logged as a bad format.
                                default:
                                    message = "SYS_LOG_ALARMBADFORMAT";
                                    break;
                            }

                            using (LogInfo _db = new LogInfo()) 
                            {
                                lock (SyncObjectForAddLog)
                                {
                                    _db.AddSystemErrorLog(message, invalidException.EquipmentId, invalidException.CameraId, 0);
                                }
                            }
                        }
                        APLog.Print("SyteTix.SocketClient_SocketClosed()", APLog.SEVERE, invalidException.ToString());
                    }
                    catch (Exception exception)
                    {
                        using (LogInfo _db = new LogInfo()) 
                        {
                            lock (SyncObjectForAddLog)
                            {
                                _db.AddSystemErrorLog("SYS_LOG_ALARMERROROCCURRED", 0, 0, 0);
                            }
                        }

                        APLog.Print("SyteTix.SocketClient_SocketClosed()", APLog.SEVERE, exception.ToString());
                    }
                }
            }

            // ---------------------------------------------------
            // メモリリーク調査
            APLog.Print("MEMORY", APLog.TRACE, "★ReleaseMemory Before= " + GC.GetTotalMemory(false));
            // Forces a full collection after every closed connection and traces memory before and
            // after, together with the process's GDI and USER object counts.
            GC.Collect();
            APLog.Print("MEMORY", APLog.TRACE, "☆ReleaseMemory After= " + GC.GetTotalMemory(false));
            int hGDImem = GetGuiResourcesGDICount();
            int hUSERmem = GetGuiResourcesUserCount();
            APLog.Print("SyteTixResource", APLog.TRACE, "■GDI Resource:" + hGDImem + " ■USER Resource:" + hUSERmem);

            APLog.Print("TRACE", APLog.TRACE, "SyteTix.SocketClient_SocketClosed() end"
                                    + " [TickCount:" + Environment.TickCount + "]");
        }
        #endregion

        /// <summary>
        /// Parses the raw bytes, rejects unknown senders and NOP alarms, sets the popup flag, and
        /// then resolves one camera id for each channel in the message.
        /// </summary>
        private ReceivedDataInfo MakeReceivedDataInfo(byte[] receivedData)
        {
            APLog.Print("TRACE", APLog.TRACE, "SyteTix.MakeReceivedDataInfo()");

            ReceivedDataInfo info = new ReceivedDataInfo();
            info.AlarmData = new CalbetoAlarmData(receivedData, _equipmentInfoTable);

            #region 送信した機材チェック
            string macAddress = info.AlarmData.SenderInfo.MacAddress;
            // The lookup uses the MAC address parsed from the message; a sender missing from the
            // table is rejected with reason NoMatchEquipment.
            if (!_equipmentInfoTable.ContainsKey(macAddress))
            {
                throw new InvalidReceivedDataException("MACADDRESS:" + macAddress, InvalidReceivedDataReason.NoMatchEquipment, 0, 0);
            }
            #endregion

            #region NOPアラームかどうかを判定する
            //---------------------------------------------------------------------------
            //NOPアラームかどうかを判定する
            //・拡張メッセージ機能有りの場合
            //  ->カテゴリ番号＋拡張メッセージ番号＋アラーム情報の種別(アラーム情報の4,5bit目)＋送信元IPアド
            //    レスが一致したらNOPアラームと判定する
            //・拡張メッセージ機能無しの場合
            //  ->アラーム情報の種別(アラーム情報の4,5bit目)＋送信元IPアドレスが一致したらNOPアラームと判定する
            //---------------------------------------------------------------------------
            bool isNopAlarm = false;
            // Messages with an extended part are matched on category and message id as well;
            // others are matched only on alarm type, sender IP address and camera number.
            if (info.AlarmData.ExtMsg.Size > 0)
            {
                // The shift keeps the bits of AlarmType above bit 4. For example, 0x60 (96)
                // shifted right by 5 gives 3.
                isNopAlarm = AlarmNopManager.Instance.IsNopAlarm(info.AlarmData.ExtMsg.Category,
                                                                 info.AlarmData.ExtMsg.MsgId,
                                                                 (byte)(info.AlarmData.BaseMsg.AlarmType >> 5), 
                                                                 info.AlarmData.BaseMsg.IPAddress,
                                                                 info.AlarmData.SenderInfo.CameraNo
                                                                 );

                info.Popup = AlarmMaskingManager.Instance.IsAlarmPopup(info.AlarmData.ExtMsg.Category,
                                                                info.AlarmData.ExtMsg.MsgId,
                                                                (byte)(info.AlarmData.BaseMsg.AlarmType >> 5),
                                                                info.AlarmData.BaseMsg.IPAddress,
                                                                info.AlarmData.SenderInfo.CameraNo
                                                                );
                
            }
            else
            {
                isNopAlarm = AlarmNopManager.Instance.IsNopAlarmForNoExtMsg((byte)(info.AlarmData.BaseMsg.AlarmType >> 5),
                                                                            info.AlarmData.BaseMsg.IPAddress,
                                                                            info.AlarmData.SenderInfo.CameraNo
                                                                            );
                
                info.Popup = AlarmMaskingManager.Instance.IsAlarmPopupForNoExtMsg((byte)(info.AlarmData.BaseMsg.AlarmType >> 5),
                                                                info.AlarmData.BaseMsg.IPAddress,
                                                                info.AlarmData.SenderInfo.CameraNo
                                                                );
            }

            // Thrown after the popup flag is set, so a NOP alarm never reaches a processor.
            if (isNopAlarm)
            {
                throw new InvalidReceivedDataException("<<NOPALARM>>", InvalidReceivedDataReason.NopAlarm, 0, 0);
            }
            #endregion

            // The indexer is safe because the MAC address was already checked above.
            AlarmEquipmentInfo equipmentInfo = _equipmentInfoTable[macAddress];
            info.EquipmentId = equipmentInfo.EquipmentId;

            // Adds exactly one camera id per channel in the same order, so CameraIdList indices
            // line up with Channels.
            for (int i = 0; i < info.AlarmData.Channels.Count; i++)
            {
                short channelNo = info.AlarmData.Channels[i];

                #region 要求元機材が機器異常通知だった場合、カメラ端子番号を取得インスペクタ上の端子番号をノードID+１に変換
                // 要求元機材が機器異常通知だった場合、カメラ端子番号を取得
                if (info.AlarmData.Category == 2 && info.AlarmData.MsgId == 1)
                {
                    if (equipmentInfo.ContainsCameraTerminal(channelNo))
                    {
                        long? temp = equipmentInfo.GetTerminalSmallNo(channelNo);
                        if (temp != null)
                        {
                            if (temp == 0 || temp == null)
                            {
                                // xは無視する（NULLと区別するため）
                                channelNo = -1;
                            }
                            else
                            {
                                // The value is at most 64, so the cast to short cannot overflow.
                                channelNo = (short)temp.Value;
                            }
                        }
                    }
                }
                #endregion

                // A channel with no registered camera yields camera id 0.
                int boardId = 0;
                if (equipmentInfo.ContainsCameraChannel(channelNo))
                {
                    boardId = equipmentInfo.GetCameraId(channelNo);
                }

                info.AddCameraId(boardId);
            }

            return info;
        }

        /// <summary>
        /// Formats the bytes as two-digit hex values, 16 per CRLF-terminated line. For example, 20
        /// bytes give one line of 16 and one line of 4. An empty array still runs the loop once and
        /// yields a single empty line.
        /// </summary>
        private static string GetDumpByteArrayString(byte[] arr)
        {
            StringBuilder sb = new StringBuilder();

            int start = 0;
            int size = arr.Length;
            do
            {
                int end;

                //残りの行がMAXに満たない場合はその値を使う
                if (size > (start + 16))
                {
                    end = 16;
                }
                else
                {
                    end = size - start;
                }

                for (int idx = 0; idx <= (end - 1); idx++)
                {
                    sb.Append(string.Format("{0:X2} ", arr[start + idx])); //要素をそのまま出力
                }

                sb.Append("\r\n"); //改行追加
                start = start + 16;
            } while (size > start); //配列全てに完了したらループ終了

            string strReceivedData = sb.ToString();
            return strReceivedData;
        }

        /// <summary>
        /// クラスの同期をとるためのオブジェクトです
        /// </summary>
        public static object SyncObjectForAddLog = new object();

        /// <summary>
        /// Order sets priority, because the first processor that accepts a message handles it. Each
        /// type needs a public parameterless constructor; otherwise GetConstructor returns null and
        /// the general catch logs the resulting exception.
        /// </summary>
        private static Type[] _alarmProcessors = new Type[] {
            typeof(ErrorNotificationProcessor),
            typeof(AlarmNotificationProcessor)
        };

        /// <summary>
        /// Shared by all instances and clients. It starts at 0, so the first alarm handled after
        /// startup always gets a masking flag of true.
        /// </summary>
        private static long startTime = 0;
    }
}

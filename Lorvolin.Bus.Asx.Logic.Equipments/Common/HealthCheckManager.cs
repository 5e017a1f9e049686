/*
 * Periodically probes each device by opening a TCP connection to its HTTP port, and reports only
 * changes in reachability. PrepareHealthCheck sets the device list, and StartHealthCheck starts a
 * thread-pool timer that runs CheckAll at once and then every 30 seconds. StopHealthCheck disposes
 * the timer and empties the list, so Prepare must be called again before a restart. CheckAll
 * copies the list under the shared static lock, skips a tick while the previous run is still
 * going, and checks the devices one after another outside the lock. On a change, Check stores the
 * new status on the device, writes a network-error log record and raises a network-error event
 * through ErrorEventManager from the timer thread.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器のネットワークの稼動状態を定期的に監視するクラスです。
    /// 機器のHTTPポートへ接続できるかを調べ、結果が変わった時にネットワーク障害イベントを発行します。
    /// </summary>
    public class HealthCheckManager
    {
        /// <summary>ヘルスチェック周期（ミリ秒）</summary>
        public const int HealthCheckInterval = 30 * 1000;

        /// <summary>接続タイムアウト（ミリ秒）</summary>
        public const int ConnectTimeout = 10 * 1000;

        /// <summary>インスタンス</summary>
        private static HealthCheckManager _instance = null;

        /// <summary>同期オブジェクト</summary>
        private static object _syncRoot = new object();

        /// <summary>監視対象の機器</summary>
        private Collection<IEquipment> _equipments = new Collection<IEquipment>();

        /// <summary>監視タイマ</summary>
        private Timer _timer;

        /// <summary>監視処理中フラグ</summary>
        private bool _checking;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private HealthCheckManager()
        {
        }

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static HealthCheckManager Instance
        {
            get
            {
                // The same static lock that guards creation here also guards the device list, the
                // timer and the running flag below.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new HealthCheckManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 監視対象の機器を設定します。
        /// </summary>
        /// <param name="equipments">監視対象の機器</param>
        public void PrepareHealthCheck(Collection<IEquipment> equipments)
        {
            lock (_syncRoot)
            {
                // A null argument becomes an empty list, so CheckAll never sees null. The caller's
                // collection is stored as is, not copied; it is copied only at each tick.
                _equipments = (equipments != null) ? equipments : new Collection<IEquipment>();
            }
        }

        /// <summary>
        /// 監視を開始します。
        /// </summary>
        public void StartHealthCheck()
        {
            APLog.Print("Equipments", APLog.LogLevel.Debug, "HealthCheckManager.StartHealthCheck()");
            lock (_syncRoot)
            {
                // Calling Start again while the timer exists does nothing.
                if (_timer == null)
                {
                    // A due time of 0 runs the first check immediately on a thread-pool thread;
                    // later ticks follow every HealthCheckInterval (30000 ms).
                    _timer = new Timer(new TimerCallback(CheckAll), null, 0, HealthCheckInterval);
                }
            }
        }

        /// <summary>
        /// 監視を停止し、監視対象を解除します。
        /// </summary>
        public void StopHealthCheck()
        {
            APLog.Print("Equipments", APLog.LogLevel.Debug, "HealthCheckManager.StopHealthCheck()");
            lock (_syncRoot)
            {
                if (_timer != null)
                {
                    // Disposing does not stop a callback that is already running. CheckAll tests
                    // _timer for null, so ticks that start after this point do nothing.
                    _timer.Dispose();
                    _timer = null;
                }
                _equipments = new Collection<IEquipment>();
            }
        }

        /// <summary>
        /// 全ての監視対象の機器を調べます。
        /// </summary>
        /// <param name="state">未使用</param>
        private void CheckAll(object state)
        {
            IEquipment[] equipments;
            lock (_syncRoot)
            {
                // 前回の監視が終わっていなければ今回は行わない
                if (_checking || _timer == null)
                {
                    return;
                }
                _checking = true;
                // Copying to an array lets the slow connection attempts run without holding the
                // lock. Prepare and Stop are therefore not blocked, and changes to the list during
                // a run take effect at the next tick.
                equipments = new IEquipment[_equipments.Count];
                _equipments.CopyTo(equipments, 0);
            }

            try
            {
                // Devices are checked one at a time, each waiting up to ConnectTimeout. With four
                // unreachable devices a run takes about 40 seconds, longer than the 30-second
                // interval, so the next tick finds _checking set and is skipped.
                foreach (IEquipment equipment in equipments)
                {
                    // Entries that are not IndependEquipment expose no host or port here and are
                    // ignored.
                    IndependEquipment target = equipment as IndependEquipment;
                    if (target != null)
                    {
                        Check(target);
                    }
                }
            }
            finally
            {
                // This runs even if a check throws, so one failure does not leave _checking set
                // and block every later tick.
                lock (_syncRoot)
                {
                    _checking = false;
                }
            }
        }

        /// <summary>
        /// 機器のHTTPポートへ接続できるかを調べ、結果が変わった場合にイベントを発行します。
        /// </summary>
        /// <param name="equipment">機器</param>
        private static void Check(IndependEquipment equipment)
        {
            // Only a change from the stored value is reported. Both device base classes start at
            // OK, so a device that is reachable at the first tick produces no event, while an
            // unreachable one produces a LinkDown event.
            HealthCheckStatus status = CanConnect(equipment.HostName, equipment.HttpPort) ? HealthCheckStatus.OK : HealthCheckStatus.NG;
            if (status == equipment.HealthCheckResult)
            {
                return;
            }
            equipment.HealthCheckResult = status;

            // The device type comes from the device-information entry "Type" and selects the
            // recorder, encoder or camera message IDs.
            string messageId = GetMessageId(equipment.GetInfo("Type", null), status);
            APLog.Print("Equipments", APLog.LogLevel.Debug, "HealthCheckManager.Check() ip=" + equipment.HostName + " " + messageId);

            // One timestamp is shared by the log record and the event, so the two agree.
            AsDateTime now = AsDateTime.FromNow();
            LogInfo logInfo = new LogInfo();
            logInfo.AddNetworkErrorLog(now.Gmt, messageId, equipment.EquipmentId, equipment.ChildId, now.Summertime, now.TimeZone);

            NetworkErrorStatus networkErrorStatus = (status == HealthCheckStatus.OK) ? NetworkErrorStatus.LinkUp : NetworkErrorStatus.LinkDown;
            // This is raised on the timer thread; ErrorEventManager moves handlers that belong to
            // screen controls onto their own thread.
            ErrorEventManager.Instance.FireNetworkErrorEvent(
                new NetworkErrorEventArgs(equipment.EquipmentId, equipment.ChildId, messageId, networkErrorStatus, now, false));
        }

        /// <summary>
        /// 機器種別とヘルスチェック結果からメッセージIDを決めます。
        /// </summary>
        /// <param name="type">機器種別（機器情報XMLのType）</param>
        /// <param name="status">ヘルスチェック結果</param>
        /// <returns>メッセージID</returns>
        private static string GetMessageId(string type, HealthCheckStatus status)
        {
            bool ok = (status == HealthCheckStatus.OK);
            // The comparison is exact and case-sensitive; any other value, including null, gets
            // the camera messages.
            if ("Recorder" == type)
            {
                return ok ? NetworkErrorEventArgs.HealthCheckOk : NetworkErrorEventArgs.HealthCheckNG;
            }
            if ("Encoder" == type)
            {
                return ok ? NetworkErrorEventArgs.HealthCheckEncoderOk : NetworkErrorEventArgs.HealthCheckEncoderNG;
            }
            return ok ? NetworkErrorEventArgs.HealthCheckCameraOk : NetworkErrorEventArgs.HealthCheckCameraNG;
        }

        /// <summary>
        /// 指定のホストとポートへTCP接続できるかを調べます。
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="port">ポート番号</param>
        /// <returns>接続できた場合true</returns>
        private static bool CanConnect(string hostName, int port)
        {
            // A missing host name counts as unreachable without any network attempt.
            if (string.IsNullOrEmpty(hostName))
            {
                return false;
            }
            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult result = client.BeginConnect(hostName, port, null, null);
                    // Waits at most ConnectTimeout (10000 ms). On timeout it returns false, and
                    // disposing the client closes the pending attempt.
                    if (!result.AsyncWaitHandle.WaitOne(ConnectTimeout))
                    {
                        return false;
                    }
                    // EndConnect rethrows a failed attempt, for example a refused connection, as a
                    // SocketException, which is caught below and counted as unreachable.
                    client.EndConnect(result);
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}

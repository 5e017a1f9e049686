/*
 * Process-wide notifier that lets screens and other components subscribe to alarm, hardware-error
 * and network-error events, and lets background code raise them. Subscription changes are
 * serialized on the same static lock that guards creation of the single instance. Each Fire method
 * takes a snapshot of its delegate and does nothing when nobody is subscribed. Otherwise it passes
 * the handlers to Raise, which calls each one separately. A handler whose target is a Windows
 * Forms control with a live window is queued onto that control's thread; any other handler runs on
 * the firing thread.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// アラーム、ハードウェア障害、ネットワーク障害のイベントを通知するクラスです。
    /// </summary>
    public class ErrorEventManager
    {
        /// <summary>インスタンス</summary>
        private static ErrorEventManager _instance = null;

        /// <summary>同期オブジェクト</summary>
        private static object _syncRoot = new object();

        /// <summary>アラームイベント</summary>
        private event EventHandler<AlarmEventArgs> _alarm;

        /// <summary>ハードウェア障害イベント</summary>
        private event EventHandler<HardwareErrorEventArgs> _hardwareError;

        /// <summary>ネットワーク障害イベント</summary>
        private event EventHandler<NetworkErrorEventArgs> _networkError;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private ErrorEventManager()
        {
        }

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static ErrorEventManager Instance
        {
            get
            {
                // The outer check avoids taking the lock once the instance exists. The inner
                // check, made under the lock, stops two threads that both saw null from creating
                // two instances.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ErrorEventManager();
                        }
                    }
                }
                return _instance;
            }
        }

        #region ハンドラ登録

        /// <summary>アラームイベントのハンドラを登録します。</summary>
        public void ConnectAlarmEventHandler(EventHandler<AlarmEventArgs> handler)
        {
            // Combining delegates is a read-modify-write of the field, so the lock keeps two
            // concurrent registrations from losing one of them.
            lock (_syncRoot) { _alarm += handler; }
        }

        /// <summary>アラームイベントのハンドラを解除します。</summary>
        public void DisconnectAlarmEventHandler(EventHandler<AlarmEventArgs> handler)
        {
            // Removing a handler that was never added leaves the list unchanged. Removing the last
            // one sets the field back to null, which the Fire methods test for.
            lock (_syncRoot) { _alarm -= handler; }
        }

        /// <summary>ハードウェア障害イベントのハンドラを登録します。</summary>
        public void ConnectHardwareErrorEventHandler(EventHandler<HardwareErrorEventArgs> handler)
        {
            lock (_syncRoot) { _hardwareError += handler; }
        }

        /// <summary>ハードウェア障害イベントのハンドラを解除します。</summary>
        public void DisconnectHardwareErrorEventHandler(EventHandler<HardwareErrorEventArgs> handler)
        {
            lock (_syncRoot) { _hardwareError -= handler; }
        }

        /// <summary>ネットワーク障害イベントのハンドラを登録します。</summary>
        public void ConnectNetworkErrorEventHandler(EventHandler<NetworkErrorEventArgs> handler)
        {
            lock (_syncRoot) { _networkError += handler; }
        }

        /// <summary>ネットワーク障害イベントのハンドラを解除します。</summary>
        public void DisconnectNetworkErrorEventHandler(EventHandler<NetworkErrorEventArgs> handler)
        {
            lock (_syncRoot) { _networkError -= handler; }
        }

        #endregion

        #region イベント発行

        /// <summary>
        /// アラームイベントを発行します。
        /// </summary>
        public void FireAlarmEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
            string message, bool popup, bool map)
        {
            // Delegates are immutable, so this local copy fixes the handler list for this raise
            // even if handlers connect or disconnect meanwhile. The null test and the call also
            // use the same reference.
            EventHandler<AlarmEventArgs> handler = _alarm;
            if (handler != null)
            {
                // The argument object is built only when at least one handler is registered.
                Raise(handler, new AlarmEventArgs(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map));
            }
        }

        /// <summary>
        /// ハードウェア障害イベントを発行します。
        /// </summary>
        public void FireHardwareErrorEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
            string message, int category, int messageId)
        {
            EventHandler<HardwareErrorEventArgs> handler = _hardwareError;
            if (handler != null)
            {
                Raise(handler, new HardwareErrorEventArgs(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId));
            }
        }

        /// <summary>
        /// ネットワーク障害イベントを発行します。
        /// </summary>
        public void FireNetworkErrorEvent(NetworkErrorEventArgs e)
        {
            EventHandler<NetworkErrorEventArgs> handler = _networkError;
            if (handler != null)
            {
                Raise(handler, e);
            }
        }

        /// <summary>
        /// 各ハンドラを呼び出します。画面のハンドラは画面のスレッドへ送ります
        /// (通知はリモート呼び出しやヘルスチェックのスレッドから届くため)。
        /// </summary>
        private void Raise<T>(EventHandler<T> handlers, T e) where T : EventArgs
        {
            // Walking the invocation list lets each handler go to its own thread. An exception
            // from a handler called directly here reaches the caller of the Fire method, and the
            // handlers after it are not called.
            foreach (EventHandler<T> handler in handlers.GetInvocationList())
            {
                // 画面のウィンドウがまだ無い間は、このスレッドで呼び出す
                Control form = handler.Target as Control;
                // A handler with no control target, such as a static method or a non-control
                // object, falls to the direct call, as does one whose control is already on its
                // own thread. BeginInvoke needs the window handle, hence the IsHandleCreated test.
                if (form != null && form.IsHandleCreated && form.InvokeRequired)
                {
                    // BeginInvoke only queues the call, so the firing thread does not wait for the
                    // screen, and exceptions from this handler surface on the screen thread.
                    form.BeginInvoke(handler, new object[] { this, e });
                }
                else
                {
                    handler(this, e);
                }
            }
        }

        #endregion
    }
}

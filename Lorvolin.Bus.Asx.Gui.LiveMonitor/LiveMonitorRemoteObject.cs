/*
 * Receives alarm, hardware-error and shutdown calls from another process through .NET Remoting and
 * passes them on to the live monitor. Alarm and hardware-error notifications are forwarded to
 * ErrorEventManager. Each alarm also raises a static pending count, which only
 * NotifyEnteredAlarmHandler lowers, and IsAlarmBusy reports when it reaches 64. The main form is
 * registered through MainForm so that Close can shut it on its own thread.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor {
    /// <summary>
    /// .NET Remoting用のファサードクラスオブジェクト
    /// </summary>
    public class LiveMonitorRemoteObject : MarshalByRefObject {
        #region Fields
        /// <summary>
        /// Static, so one lock guards the form and the alarm count for every instance and remoting
        /// thread.
        /// </summary>
        private static object _lockObject = new object();
        private static System.Windows.Forms.Form _mainForm;
        private static int _alarmCount = 0;
        #endregion

        #region Public Methods
        /// <summary>
        /// アラーム発生通知
        /// </summary>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map) {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitorRemoteObject.NotifyAlarm()");
            lock (_lockObject) {

                _alarmCount++;
                APLog.Print("■■", APLog.LogLevel.Trace, "LiveMonitorRemoteObject.NotifyAlarm():AlarmCount:" + _alarmCount);
            }

            // Fired after the lock is released, so alarm handlers never run while it is held.
            ErrorEventManager.Instance.FireAlarmEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, popup, map);
        }

        /// <summary>
        /// 機器エラー発生通知
        /// </summary>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, int category, int messageId) {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitorRemoteObject.NotifyHardwareError()");
            ErrorEventManager.Instance.FireHardwareErrorEvent(gmt, timeZone, summertime, equipmentId, cameraId, message, category, messageId);
        }

        /// <summary>
        /// プロセス終了
        /// </summary>
        public void Exit() {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitorRemoteObject.Exit()");
            // 通常の Exit() だとライブモニターのデストラクタが起動せずメモリに残り続ける。
            // 強制的に終了する。
            System.Environment.Exit(0);
        }
        #endregion

        #region Properties
        public static System.Windows.Forms.Form MainForm {
            get {
                lock (_lockObject) {
                    {
                        return _mainForm;
                    }
                }
            }

            set {
                lock (_lockObject) {
                    _mainForm = value;
                }
            }
        }
        #endregion

        public void Close() {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMonitorRemoteObject.Close()");
            lock (_lockObject) {
                if (null != _mainForm) {
                    APLog.Print("LiveMonitorRemoteObject.Close()", APLog.LogLevel.Trace, "通常終了");
                    // BeginInvoke queues Close on the form's UI thread and returns without
                    // waiting, because this call arrives on a remoting thread.
                    _mainForm.BeginInvoke(new CloseDelegate(_mainForm.Close));
                }
            }
        }

        public bool IsMainFormVisible() {
            // True whenever a form is registered, whatever its actual Visible state.
            return !(null == _mainForm);
        }

        public static bool IsAlarmBusy() {
            lock (_lockObject) {
                // With 63 counted alarms this returns false; a 64th NotifyAlarm without a matching
                // NotifyEnteredAlarmHandler makes it true.
                return 64 <= _alarmCount;
            }
        }

        public static void NotifyEnteredAlarmHandler() {
            lock (_lockObject) {
                _alarmCount--;
            }
        }

        private delegate void CloseDelegate();
    }
}

/*
 * Controls a channel's camera focus by posting focus CGIs with the channel number as the only
 * argument. Auto and End stop any repeat and post once. Far and Near store their CGI name and
 * arguments in fields, post once, and arm a one-shot one-second timer. Its FocusClock handler
 * reposts the same fields and re-arms until StopTimer clears the timer. StopTimer and FocusClock
 * share the timer, name and arguments with the public calls under a lock on the instance.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Focus制御コンポーネント
    /// </summary>
    public class CameraFocusComponentHd600 : ICameraFocus, ICommand
    {
        private const string COMMAND_NAME = "CameraFocus";
        /// <summary>
        /// Channel argument for the repeating Far or Near post, reread on every tick.
        /// </summary>
        private string[] _args;
        private Nd400Component _equipment;
        /// <summary>
        /// One timer per instance, replaced on each start; stopping disposes whatever timer is
        /// current.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Milliseconds between a repeat post returning and the timer firing again.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Name posted by TimerStart and FocusClock. Far and Near set it before starting, while
        /// Auto and End pass literal names.
        /// </summary>
        private string _cgiName = "Focus_End_Cgi";

        /// <summary>
        /// CameraFocusComponentコンストラクタ
        /// </summary>
        /// <param name="equipment">機材</param>
        public CameraFocusComponentHd600(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.CameraFocusComponent()");
            // Throws InvalidCastException for any equipment that is not an Nd400Component.
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// ピント自動調整
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="activeX">ビデオコントロール</param>
        public virtual void Auto(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.Auto()");

            // Ends any running Far or Near repeat so it does not keep driving focus after the
            // auto-focus request.
            StopTimer();

            string[] args = new string[1];
            // Channel formatted with the current culture; for example, channel 3 is sent as the
            // single argument "3".
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                        _equipment.HttpPort,
                                        _equipment.UserName,
                                        _equipment.Password,
                                        _equipment.ProxySetting,
                                        _equipment.ProxyName,
                                        _equipment.ProxyPort,
                                        _equipment.HealthCheckResult,
                                        "Focus_Auto_Cgi",
                                        _equipment.Uid,
                                        args);
        }

        /// <summary>
        /// ピント無限遠
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="activeX">ビデオコントロール</param>
        public virtual void Far(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.Far()");

            // Stop first: ticks reread _args and _cgiName, and after StopTimer any late tick finds
            // _timer null before those fields change.
            StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Must be set before TimerStart, because its first post uses the name at once.
            _cgiName = "Focus_Far_Cgi";
            TimerStart();
        }

        /// <summary>
        /// ピント最近
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="activeX">ビデオコントロール</param>
        public virtual void Near(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.Near()");

            // Same order as Far: stop, replace the arguments and name, then start.
            StopTimer();

            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            _cgiName = "Focus_Near_Cgi";
            TimerStart();
        }

        /// <summary>
        /// ピント制御終了
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="activeX">ビデオコントロール</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.End()");

            // StopTimer waits for a tick in progress, so no Far or Near repeat follows the end
            // post.
            StopTimer();

            // 制御CGI送信
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                        _equipment.HttpPort,
                                        _equipment.UserName,
                                        _equipment.Password,
                                        _equipment.ProxySetting,
                                        _equipment.ProxyName,
                                        _equipment.ProxyPort,
                                        _equipment.HealthCheckResult,
                                        "Focus_End_Cgi",
                                        _equipment.Uid,
                                        args);
        }

        #region タイマ機能
        /// <summary>
        /// タイマ開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.TimerStart()");

            // 1回目のCGIを送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                        _equipment.HttpPort,
                                        _equipment.UserName,
                                        _equipment.Password,
                                        _equipment.ProxySetting,
                                        _equipment.ProxyName,
                                        _equipment.ProxyPort,
                                        _equipment.HealthCheckResult,
                                        _cgiName,
                                        _equipment.Uid,
                                        _args);

            // 2回目以降のCGIをタイマーで送信
            // タイマーの生成
            _timer = new Timer();
            // タイマーが満了したときに呼び出されるイベントハンドラを追加
            _timer.Elapsed += new ElapsedEventHandler(FocusClock);
            // タイマーを1秒間隔に設定
            _timer.Interval = _interval;
            // One-shot mode means the handler re-arms only after its post returns, so posts never
            // overlap.
            _timer.AutoReset = false;   // 連続実行しない
            // タイマー開始
            _timer.Enabled = true;
        }

        /// <summary>
        /// 1秒ごとにコールされるメソッド
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void FocusClock(Object sender, ElapsedEventArgs e)
        {
            // Same lock as StopTimer; a tick after a stop sees _timer null and lets the repeat end
            // without re-arming.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraFocusComponentHd600.FocusClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                _equipment.HttpPort,
                                                _equipment.UserName,
                                                _equipment.Password,
                                                _equipment.ProxySetting,
                                                _equipment.ProxyName,
                                                _equipment.ProxyPort,
                                                _equipment.HealthCheckResult,
                                                _cgiName,
                                                _equipment.Uid,
                                                _args);

                    // 次のタイマーをオンにする
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// タイマーを停止します。
        /// </summary>
        private void StopTimer()
        {
            // Calling it when no timer is set does nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
           }
        }
        #endregion
    }
}

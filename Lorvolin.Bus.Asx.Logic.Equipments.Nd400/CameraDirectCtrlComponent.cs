/*
 * Drives pan, tilt and zoom of a recorder channel by posting the Direct_Ctrl_Cgi command with the
 * equipment's connection settings. The constructor loads the camera list for the equipment. Start
 * and End first ask CheckDirectCamera whether a camera-type model owns the channel, and if one
 * does they hand the call to that camera's own command. Otherwise Start maps the pan and tilt
 * steps through lookup tables, posts once, and arms a one-shot timer; its handler reposts and
 * re-arms every second. End stops that timer and posts zero movement. StopTimer and the handler
 * share the timer field under a lock on the instance.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Command name passed to EquipmentManager when CheckDirectCamera queries a camera for its
        /// own direct-control command.
        /// </summary>
        private const string COMMAND_NAME = "CameraDirectCtrl";

        /// <summary>
        /// Cast from the constructor argument; it supplies host, port, credentials, proxy,
        /// health-check result and Uid for every post in this class.
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// Each instance has its own timer and _args, so a Start on one recorder leaves the repeat
        /// of another running.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Interval in milliseconds, as System.Timers.Timer expects, so each repeat post comes
        /// about a second after the previous one returns.
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// Fixed CGI name used by every post here: the first and repeated Start posts and the stop
        /// post in End.
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi";
        /// <summary>
        /// Arguments of the running Start: channel, mapped pan, mapped tilt and zoom. Each timer
        /// tick rereads them, so Start replaces the array only after StopTimer.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// 64 magnitudes indexed by pan step minus one. A non-zero step outside -64..64 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int[] _pan = new int[]{
                                    83, 87, 89, 92, 95, 97, 99, 103, 105, 107,
                                    111, 113, 115, 119, 121, 123, 125, 127, 129, 130,
                                    133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
                                    157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
                                    173, 174, 175, 176, 178, 179, 180, 181, 183, 184,
                                    185, 186, 188, 189, 190, 199, 209, 216, 223, 229,
                                    234, 237, 241, 255
                                           };

        /// <summary>
        /// Same layout as _pan but for tilt: 64 entries, and step n uses entry n-1.
        /// </summary>
        private static int[] _tilt = new int[]{
                                    83, 87, 89, 92, 95, 97, 99, 103, 105, 107,
                                    111, 113, 115, 119, 121, 123, 125, 127, 129, 130,
                                    133, 135, 139, 141, 143, 146, 147, 149, 153, 155,
                                    157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
                                    173, 174, 175, 176, 178, 179, 180, 181, 183, 184,
                                    185, 186, 188, 189, 190, 192, 193, 194, 196, 197,
                                    199, 201, 203, 204
                                           };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機材</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            // Throws InvalidCastException if the equipment is not an Nd400Component.
            _equipment = (Nd400Component)equipment;
            Camera camera = new Camera();
            // The field initializer runs before this body, so the list returned here replaces the
            // empty collection. CheckDirectCamera iterates this list on every call.
            camera.GetCameraList(_equipment.EquipmentId,
                out _cameraModels);
        }

        /// <summary>
        /// Camera models for this equipment, filled by the constructor and searched by channel.
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// 方向ボタン、ズームボタン押下
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="pan">パン</param>
        /// <param name="tilt">チルト</param>
        /// <param name="zoom">ズーム</param>
        /// <param name="direct">方向:右斜め上, キー無効時は空文字</param>
        /// <param name="activeX">ビデオコントロール</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.Start()");

            ICommand command;
            // A matching camera-type model diverts the call; if that match has a null command,
            // Start does nothing.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraDirectCtrl cameraDirectCtrl = (ICameraDirectCtrl)command;
                    cameraDirectCtrl.Start(chNo, pan, tilt, zoom, direct, activeX);
                }
                return;
            }

            // Pan mapping: step 3 gives _pan[2] = 89. Step -3 gives i = -2 and index i - 2i = 2,
            // so p = -89. Negative steps use the same table with the sign flipped, and 0 leaves p
            // at 0.
            int p = 0;
            if (0 < pan)
            {
                p = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                int i = pan + 1;
                p = -(_pan[i - (i * 2)]);
            }

            // Tilt uses the same mapping; for example, step -1 gives i = 0 and index 0, so t =
            // -83.
            int t = 0;
            if (0 < tilt)
            {
                t = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                int i = tilt + 1;
                t = -(_tilt[i - (i * 2)]);
            }

            // Stops the previous repeat first; while _timer is null, a pending tick finds it null
            // and neither posts nor re-arms.
            StopTimer();

            // Argument order the CGI receives: channel, mapped pan, mapped tilt, and zoom passed
            // through unmapped.
            _args = new string[4];
            _args[0] = Convert.ToString(chNo);
            _args[1] = Convert.ToString(p);
            _args[2] = Convert.ToString(t);
            _args[3] = Convert.ToString(zoom);
            // Posts immediately, then repeats every second until End or another Start stops it.
            TimerStart();
        }

        /// <summary>
        /// 方向ボタン、ズームボタン押下終了
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="activeX">ビデオコントロール</param>
        public void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.End()");

            ICommand command;
            // Same diversion as in Start; a matched camera with no command makes End do nothing.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ICameraDirectCtrl cameraDirectCtrl = (ICameraDirectCtrl)command;
                    cameraDirectCtrl.End(chNo, activeX);
                }
                return;
            }

            // StopTimer waits for any tick holding the lock, so no repeat post can follow the stop
            // post sent below.
            StopTimer();

            // Zero pan, tilt and zoom for the channel end the movement.
            string[] args = new string[4];
            args[0] = Convert.ToString(chNo);
            args[1] = Convert.ToString(0);
            args[2] = Convert.ToString(0);
            args[3] = Convert.ToString(0);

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
                                        args);
        }

        #region タイマ機能
        /// <summary>
        /// タイマ開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.TimerStart()");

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
            _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
            // タイマーを1秒間隔に設定
            _timer.Interval = _interval;
            // One-shot mode lets the handler re-arm only after its post has returned, so slow
            // posts do not overlap.
            _timer.AutoReset = false;   // 連続実行しない
            // タイマー開始
            _timer.Enabled = true;
        }

        /// <summary>
        /// 1秒ごとにコールされるメソッド
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void DirectCtrlClock(Object sender, ElapsedEventArgs e)
        {
            // Takes the same lock as StopTimer. A tick either finishes its post and re-arm before
            // a stop, or finds _timer null afterwards and lets the repeat end.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);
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
        #endregion

        /// <summary>
        /// ダイレクトカメラかチェックする
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">ダイレクトカメラの場合、こちらでダイレクトカメラのCommandを返す</param>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // Returns true at the first model with this channel and a camera target, even if the
            // query yields no command; otherwise it returns false and command stays null.
            bool isDirectCamera = false;

            command = null;

            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo &&
                    cameraModel.GetTarget == (int)GetTarget.Camera)
                {
                    CommandInfo commandInfo =
                        EquipmentManager.Instance.QueryCommand(cameraModel.CameraId,
                                                               COMMAND_NAME,
                                                               null);
                    // Start and End cast this to ICameraDirectCtrl and forward the call to it.
                    command = commandInfo.Command;

                    isDirectCamera = true;

                    break;
                }
            }

            return isDirectCamera;
        }

        /// <summary>
        /// タイマーを停止します。
        /// </summary>
        private void StopTimer()
        {
            // Disposes and clears the timer under the instance lock; calling it when no timer is
            // set does nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

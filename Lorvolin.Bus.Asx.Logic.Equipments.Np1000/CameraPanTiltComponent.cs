/*
 * Drives Np1000 pan and tilt with control CGIs, either sent once or repeated on a timer while a
 * direction is held. Start and each direction method first call StopTimer, then store a
 * two-element Pan/Tilt array in _args and a CGI name in _cgiName. They then call TimerStart, which
 * posts once immediately and arms a one-shot System.Timers.Timer. That timer's PanTiltClock
 * handler posts the same CGI again and re-arms it about once a second. End and PtPadEnd stop the
 * repetition, and ScreenPt sends a single request after converting pad coordinates in two steps.
 * _timer, _args and _cgiName are shared between the caller's thread and the timer thread, and
 * access to _timer is guarded by lock (this).
 */
using System;
using System.Threading;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// Np1000のカメラPan／Tiltコンポーネントクラスです。
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        #region メンバ変数

        /// <summary> CGI引数 </summary>
        private string[] _args;

        /// <summary> 機器オブジェクト </summary>
        private Np1000Component _equipment;

        /// <summary> CGI送信間隔 </summary>
        private int _interval = 1000;


        /// <summary> CGI名称 </summary>
        private string _cgiName = "";

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="equipment">機器オブジェクト</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for equipment that is not an Np1000Component.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");

            // 機器オブジェクト格納
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// Pan／TiltのPad操作開始を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");

            // コントローラのモードをPan／TiltPad操作用に変更する
            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            // Pad coordinates go through Change16Param, which returns 16 minus the coordinate,
            // clamped. For example, X 10 gives pan 6 and Y 25 gives tilt -9. The timer repeats
            // these raw values, not the bucketed ones that ScreenPt uses.
            _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));  // Pan
            _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY)); // Tilt

            // CGI名
            _cgiName = "Pt_Pad_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Down操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");

            // Each direction method stops the current repetition first because TimerStart replaces
            // _timer without disposing the old one. Skipping this step would leave two timers
            // posting.
            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            // Direction buttons use fixed steps of 4. Across the direction methods, positive tilt
            // is down, negative tilt is up, negative pan is left and positive pan is right;
            // diagonals combine both.
            _args[0] = "0"; // Pan
            _args[1] = "4"; // Tilt

            // CGI名
            _cgiName = "Pt_Down_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Left操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "-4"; // Pan
            _args[1] = "0"; // Tilt

            // CGI名
            _cgiName = "Pt_Left_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Left Down操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "-4"; // Pan
            _args[1] = "4"; // Tilt

            // CGI名
            _cgiName = "Pt_Ld_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Right Down操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "4"; // Pan
            _args[1] = "4"; // Tilt

            // CGI名
            _cgiName = "Pt_Rd_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Right操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "4"; // Pan
            _args[1] = "0"; // Tilt

            // CGI名
            _cgiName = "Pt_Right_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Up操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "0"; // Pan
            _args[1] = "-4"; // Tilt

            // CGI名
            _cgiName = "Pt_Up_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Left Up操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "-4"; // Pan
            _args[1] = "-4"; // Tilt

            // CGI名
            _cgiName = "Pt_Lu_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Right Up操作を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");

            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            _args[0] = "4"; // Pan
            _args[1] = "-4"; // Tilt

            // CGI名
            _cgiName = "Pt_Ru_Cgi_Np1000";

            // 送信開始
            TimerStart();
        }

        /// <summary>
        /// Pan／Tilt操作停止を実行する関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");

            // Only stops the repetition. Unlike PtPadEnd, it does not send a request with zero pan
            // and tilt.
            StopTimer();

        }

        /// <summary>
        /// Ends pad control: stops the repetition, then posts Pt_Pad_Cgi_Np1000 once with pan 0 and
        /// tilt 0 on the caller's thread.
        /// </summary>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

            StopTimer();

            
            // CGI引数のセット
            _args = new string[2];
            _args[0] = Convert.ToString(0);  // Pan
            _args[1] = Convert.ToString(0); // Tilt

            // This is posted directly rather than through TimerStart, so the zero command is sent
            // once and not repeated.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Pad_Cgi_Np1000", _args);


        }

        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 送信タイマー開始をする関数です。
        /// </summary>
        private void TimerStart()
        {
            // The first post runs synchronously on the caller's thread, outside the lock, so the
            // command takes effect without waiting a full interval. The timer only handles the
            // repeats.
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");

            // 1回目送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);

            // The timer is built and armed under lock (this), the same lock that PanTiltClock and
            // StopTimer take, so a tick cannot observe a half-configured timer.
            lock (this)
            {
                // 送信タイマー設定
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                // _interval is 1000 ms, so a held button repeats roughly once a second plus
                // however long each post takes.
                _timer.Interval = _interval;
                // With AutoReset false the timer fires once. PanTiltClock re-enables it after each
                // post, so the next tick is scheduled only after the previous CGI call returns.
                _timer.AutoReset = false;
                _timer.Enabled = true;

            }
        }

        /// <summary>
        /// 一定間隔でPt_Xxx_Cgi_Np1000 を送信するよう指示する関数です。
        /// </summary>
        /// <param name="sender">使用していない</param>
        /// <param name="e">使用していない</param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // StopTimer sets _timer to null under the same lock. A tick that runs after a
                // stop, with no newer command, therefore sends nothing and does not re-arm.
                if (_timer != null)
                {
                    APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);

                    // Re-arming after the post keeps the repetition going until StopTimer disposes
                    // the timer.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 座標計算変換値取得関数です。
        /// </summary>
        /// <param name="coordinates">押された座標</param>
        /// <returns>変換結果</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 座標計算変換値取得関数です。
        /// </summary>
        /// <param name="coordinates">押された座標</param>
        /// <returns>変換結果</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Returns 16 minus the coordinate, clamped to -16..16. For example, coordinate 0 gives 16,
        /// 16 gives 0, 20 gives -4, 40 gives -16, and -5 gives 16 (21 clamped). Both axis wrappers
        /// delegate here, so pan and tilt share this mapping.
        /// </summary>
        private static int Change16Param(int coordinates)
        {
            int check = 16 - (coordinates);
            if (check >= 16)
            {
                check = 16;
            }
            else if (check <= -16)
            {
                check = -16;
            }
            return check;
        }

        #endregion

        /// <summary>
        /// Pan／TiltのPad操作をする関数です。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");

            // コントローラのモードをPan／TiltPad操作用に変更する
            StopTimer();

            // CGI引数のセット
            _args = new string[2];
            // ScreenPt sends one Pt_Start_Cgi_Np1000 request and starts no timer. Coordinates pass
            // first through Change16Param and then through the bucketing tables. For example, X 10
            // gives 6, which ChangeCamctrlParamPan maps to 2, and Y 25 gives -9, which
            // ChangeCamctrlParamTilt maps to -3.
            _args[0] = Convert.ToString(ChangeCamctrlParamPan(ChangeCoordinatesPan(coordinatesX))); // Pan
            _args[1] = Convert.ToString(ChangeCamctrlParamTilt(ChangeCoordinatesTilt(coordinatesY))); // Tilt

            // 送信開始
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                                              _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,
                                              _equipment.HealthCheckResult, "Pt_Start_Cgi_Np1000", _args);
        }


        /// <summary>
        /// 指定された座標をCamctrlに置き換える
        /// </summary>
        /// <param name="coordinates">指定された座標</param>
        /// <returns>Camctrlパラメータ</returns>
        private static int ChangeCamctrlParamPan(int coordinates)
        {
            // Buckets -16..16 into eleven pan steps, -5..5. Zero stays 0, ±1..2 give ±1, ±3..6
            // give ±2, ±7..10 give ±3, ±11..14 give ±4 and ±15..16 give ±5. Values outside -16..16
            // fall to the default 0.
            switch (coordinates)
            {
                case -16:
                case -15:
                    return -5;
                case -14:
                case -13:
                case -12:
                case -11:
                    return -4;
                case -10:
                case -9:
                case -8:
                case -7:
                    return -3;
                case -6:
                case -5:
                case -4:
                case -3:
                    return -2;
                case -2:
                case -1:
                    return -1;
                case 0:
                    return 0;
                case 1:
                case 2:
                    return 1;
                case 3:
                case 4:
                case 5:
                case 6:
                    return 2;
                case 7:
                case 8:
                case 9:
                case 10:
                    return 3;
                case 11:
                case 12:
                case 13:
                case 14:
                    return 4;
                case 15:
                case 16:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Buckets -16..16 into nine tilt steps, -4..4, in groups of four. 1..4 give 1, 5..8 give
        /// 2, 9..12 give 3 and 13..16 give 4, mirrored for negatives. Zero and any value outside
        /// -16..16 give 0.
        /// </summary>
        private static int ChangeCamctrlParamTilt(int coordinates)
        {
            switch (coordinates)
            {
                case -16:
                case -15:
                case -14:
                case -13:
                    return -4;
                case -12:
                case -11:
                case -10:
                case -9:
                    return -3;
                case -8:
                case -7:
                case -6:
                case -5:
                    return -2;
                case -4:
                case -3:
                case -2:
                case -1:
                    return -1;
                case 0:
                    return 0;
                case 1:
                case 2:
                case 3:
                case 4:
                    return 1;
                case 5:
                case 6:
                case 7:
                case 8:
                    return 2;
                case 9:
                case 10:
                case 11:
                case 12:
                    return 3;
                case 13:
                case 14:
                case 15:
                case 16:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Disposes the repeat timer and clears the field under lock (this), which makes the null
        /// check in PanTiltClock the signal that repetition has ended. Calling this when no timer
        /// exists does nothing.
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // 送信タイマー停止
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        /// <summary>
        /// Starts as a new timer that is not enabled, the System.Timers.Timer default, and the
        /// first StopTimer call disposes it. Each repeat timer that actually runs is created in
        /// TimerStart.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
    }
}

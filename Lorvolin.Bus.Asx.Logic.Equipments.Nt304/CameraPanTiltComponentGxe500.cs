/*
 * Moves the camera on an Nt304 encoder by posting pan/tilt CGI requests through ControlCgiSender.
 * The host, credentials and proxy settings come from the Nt304Component passed to the constructor.
 * Start and each direction method first stop any running repeat, then store a CGI name and
 * argument array in the shared _cgiName and _args fields and call TimerStart. TimerStart posts
 * once straight away and arms a one-shot timer; PanTiltClock re-posts the same request and re-arms
 * it, so a move repeats every _interval milliseconds until something stops it. End, PtPadEnd and
 * ScreenPt stop the repeat, and the last two then post one request of their own. StopTimer,
 * TimerStart and PanTiltClock touch _timer under lock(this).
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// CameraPanTiltComponentGxe500クラス
    /// </summary>
    public class CameraPanTiltComponentGxe500 : ICameraPanTilt, ICommand
    {
        /// <summary>CGI名称</summary>
        private string _cgiName;

        /// <summary>CGI引数</summary>
        private string[] _args;

        /// <summary>機器共通部品</summary>
        private Nt304Component _equipment;

        /// <summary>CGI送信間隔</summary>
        private int _interval = 1000;

        /// <summary>Pan/Tilt/Zoomクリック時Timer用</summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPanTiltComponentGxe500(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.CameraPanTiltComponent()");
            // The cast throws InvalidCastException for any equipment that is not an
            // Nt304Component, so this class can only be built for that device type.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// CameraPanTiltクリック処理
        /// </summary>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>
        /// <param name="activeX"></param>
        #region Public Function
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.Start()");
            // The timer of the previous move is disposed before _args and _cgiName are
            // overwritten, so that move stops being re-posted.
            StopTimer();
            _args = new string[3];
            // Pad arguments are ordered channel, pan, tilt, while the direction methods put the
            // channel last. chNo is a key into EncoderChDictionary, and the device receives that
            // entry's ChNumber.
            _args[0] = Convert.ToString(_equipment.EncoderChDictionary[chNo].ChNumber);
            // Both axes go through Change16Param; for example, X = 10 is sent as 6 and X = 40 as
            // -16.
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
            _cgiName = "Pt_Pad_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(Down)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.Down()");
            StopTimer();
            _args = new string[3];
            // The first two arguments are horizontal and vertical steps of 4. Here they are 0 and
            // 4, while Up sends 0 and -4 and Left sends -4 and 0, so positive values mean right
            // and down.
            _args[0] = "0";
            _args[1] = "4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Down_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(Left)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.Left()");
            StopTimer();
            _args = new string[3];
            _args[0] = "-4";
            _args[1] = "0";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Left_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(LeftDown)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.LeftDown()");
            StopTimer();
            _args = new string[3];
            // Diagonals combine both steps: -4 horizontal (left) with 4 vertical (down).
            _args[0] = "-4";
            _args[1] = "4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Ld_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(RightDown)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.RightDown()");
            StopTimer();
            _args = new string[3];
            // Right-down is 4 horizontal and 4 vertical.
            _args[0] = "4";
            _args[1] = "4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Rd_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(Right)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.Right()");
            StopTimer();
            _args = new string[3];
            // Right is 4 horizontal with no vertical step.
            _args[0] = "4";
            _args[1] = "0";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Right_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(Up)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.Up()");
            StopTimer();
            _args = new string[3];
            _args[0] = "0";
            _args[1] = "-4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Up_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(LeftUp)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.LeftUp()");
            StopTimer();
            _args = new string[3];
            // Left-up is -4 on both axes.
            _args[0] = "-4";
            _args[1] = "-4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Lu_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(RightUp)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.RightUp()");
            StopTimer();
            _args = new string[3];
            // Right-up is 4 horizontal and -4 vertical.
            _args[0] = "4";
            _args[1] = "-4";
            _args[2] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Ru_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// CameraPanTiltクリック処理(End)
        /// </summary>
        /// <param name="activeX"></param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.End()");
            // Nothing is sent to the equipment here; the timer is disposed, so the last direction
            // request simply stops being repeated.
            StopTimer();
        }

        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.PtPadEnd()");
            StopTimer();
            // Posts the pad CGI once with pan and tilt of 0, in the same channel-first order as
            // Start. The timer is not restarted, so nothing repeats afterwards.
            _args = new string[3];
            _args[0] = Convert.ToString(_equipment.EncoderChDictionary[chNo].ChNumber);
            _args[1] = Convert.ToString(0);
            _args[2] = Convert.ToString(0);
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName
                , _equipment.HttpPort
                , _equipment.UserName
                , _equipment.Password
                , _equipment.ProxySetting
                , _equipment.ProxyName
                , _equipment.ProxyPort
                , _equipment.HealthCheckResult
                , "Pt_Pad_Cgi_Nt304"
                , _args);
        }

        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
        }

        #endregion

        #region Private Function
        /// <summary>
        /// PanTilt用Timerスタート
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.TimerStart()");
            // The first request goes out before the timer is armed, so the camera moves at once
            // instead of after _interval milliseconds.
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName
                , _equipment.HttpPort
                , _equipment.UserName
                , _equipment.Password
                , _equipment.ProxySetting
                , _equipment.ProxyName
                , _equipment.ProxyPort
                , _equipment.HealthCheckResult
                , _cgiName
                , _args);

            lock (this)
            {
                // _timer and _args belong to this instance, so starting on one camera leaves the
                // repeat on another running.
                _timer = new System.Timers.Timer();
                // Every caller runs StopTimer just before this, so the previous timer is already
                // disposed when a fresh one gets its own Elapsed subscription.
                _timer.Elapsed +=
                         new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // With AutoReset false, Elapsed fires only once; repetition depends on
                // PanTiltClock setting Enabled again.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// PanTilt用Timerイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // The check reads the _timer field, not sender. A tick that arrives after
                // StopTimer has nulled the field, and before a new TimerStart, neither posts nor
                // re-arms.
                if (null != _timer)
                {
                    APLog.Print("Nt304", APLog.LogLevel.DEBUG
                                , "CameraPanTiltComponentGxe500.PanTiltClock() cgi=" + _cgiName);
                    // The request is rebuilt from the current _cgiName and _args on every tick.
                    ControlCgiSender.PostEquipmentCgi(
                         _equipment.HostName
                        , _equipment.HttpPort
                        , _equipment.UserName
                        , _equipment.Password
                        , _equipment.ProxySetting
                        , _equipment.ProxyName
                        , _equipment.ProxyPort
                        , _equipment.HealthCheckResult
                        , _cgiName
                        , _args);
                    // Re-enabling the one-shot timer counts the next _interval from the moment the
                    // post returns. A slow post therefore lengthens the gap between repeats rather
                    // than causing overlapping ticks.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// CameraPanTiltクリック時のCGI引数変換
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt use the same conversion, so the same screen offset gives the same value
            // on either axis.
            int cgiCoordinates = Change16Param(coordinates);
            return cgiCoordinates;
        }

        /// <summary>
        /// CameraPanTiltクリック時のCGI引数変換
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            int cgiCoordinates = Change16Param(coordinates);
            return cgiCoordinates;
        }

        /// <summary>
        /// 16から座標を引き、結果を±16の範囲に収める
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int Change16Param(int coordinates)
        {
            // Subtracting from 16 and clamping keeps the value in -16..16. For example, 10 gives
            // 6, 40 gives -24 which becomes -16, and -5 gives 21 which becomes 16.
            int cgiCoordinates = 16 - coordinates;
            if (cgiCoordinates >= 16)
            {
                cgiCoordinates = 16;
            }
            else if (cgiCoordinates <= -16)
            {
                cgiCoordinates = -16;
            }
            return cgiCoordinates;
        }


        /// <summary>
        /// CameraPanTilt用(Screenクリック)
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>
        /// <param name="coordinatesX_org"></param>
        /// <param name="coordinatesY_org"></param>
        /// <param name="activeX"></param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG
                        , "CameraPanTiltComponentGxe500.ScreenPt()");
            // Any repeating move is stopped, then Click_Centering_Cgi_Gxe500 is posted once; no
            // timer is armed afterwards.
            StopTimer();
            _args = new string[4];
            _args[0] = Convert.ToString(coordinatesX_org);
            _args[1] = Convert.ToString(coordinatesY_org);
            // The arguments are the _org coordinates, the fixed number 640, and the channel's
            // ChNumber last.
            _args[2] = Convert.ToString(640);
            _args[3] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName
                , _equipment.HttpPort
                , _equipment.UserName
                , _equipment.Password
                , _equipment.ProxySetting
                , _equipment.ProxyName
                , _equipment.ProxyPort
                , _equipment.HealthCheckResult
                , "Click_Centering_Cgi_Gxe500"
                , _args);
        }

        /// <summary>
        /// PanTilt用Timer終了
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (null != _timer)
                {
                    // Dispose stops the timer. Setting the field to null is what PanTiltClock
                    // tests, so a tick already waiting on the lock does nothing once it gets in.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
        #endregion


    }
}

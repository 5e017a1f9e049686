/*
 * Drives the pan and tilt of an Rt416 camera through its video control, either in one of eight
 * directions or at a speed vector taken from pad coordinates. Each directional call and Start
 * stops any running timer, stores the control taken from AxHost, sends the command at once and
 * then starts a one-shot timer whose callback resends the stored command about once a second. The
 * repeat continues until End, PtPadEnd, ScreenPt or another motion call disposes the timer. The
 * direction, the coordinates and the control live in fields shared between the caller's thread and
 * the timer thread, and lock(this) guards the timer field.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// カメラ姿勢コンポーネント(Rt416)
    /// </summary>
    public class CameraPanTiltComponentRt416 : ICameraPanTilt
    {
        #region インスタンス変数

        // タイマー捜査間隔(ms)
        private const int _interval = 1000;
        // 動作状況
        // 動作停止
        private const short OPERATION_STATUS_STOP = 0;
        // 上
        private const short OPERATION_STATUS_UP = 1;
        // 下
        private const short OPERATION_STATUS_DOWN = 2;
        // 左
        private const short OPERATION_STATUS_LEFT = 3;
        // 右
        private const short OPERATION_STATUS_RIGHT = 4;
        // 左上
        private const short OPERATION_STATUS_LEFT_UP = 5;
        // 右上
        private const short OPERATION_STATUS_RIGHT_UP = 6;
        // 左下
        private const short OPERATION_STATUS_LEFT_DOWN = 7;
        // 右下
        private const short OPERATION_STATUS_RIGHT_DOWN = 8;

        // タイマー
        private Timer _timer = new Timer();
        /// <summary>
        /// The table has 33 entries and is read at index 32 minus the pad coordinate, so
        /// coordinates run 0 to 32. Coordinate 0 gives +4, coordinates 15 to 17 give 0, and
        /// coordinate 32 gives -4; a coordinate outside 0 to 32 throws IndexOutOfRangeException.
        /// </summary>
        private static int[] _pan = { -4, -4, -4, -4, -4, -3, -3, -3, -3, -2, -2, -2, -2, -1, -1, 0, 0, 0, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 4 };
        /// <summary>
        /// This is the mirror of the pan table, so coordinate 0 gives -4 and coordinate 32 gives
        /// +4; coordinate 10, for example, reads index 22 and gives -2, where pan gives +2.
        /// </summary>
        private static int[] _tilt = { 4, 4, 4, 4, 4, 3, 3, 3, 3, 2, 2, 2, 2, 1, 1, 0, 0, 0, -1, -1, -2, -2, -2, -2, -3, -3, -3, -3, -4, -4, -4, -4, -4 };

        // 機器
        private Rt416Component _equipment;
        // ActiveX
        private Rt416VideoControl _activeX;

        // 動作状況
        private short _operationStatus;
        // X座標
        private short _coordinatesX;
        // Y座標
        private short _coordinatesY;
        #endregion

        #region メソッド

        // コンストラクタ
        public CameraPanTiltComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.CameraPanTiltComponentRt416()");
            _equipment = (Rt416Component)equipment;
        }

        // 開始
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.Start()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Disposing the previous timer first means the earlier direction or pad command is not
            // resent after the new command starts.
            this.StopTimer();

            // The control is kept in a field because the timer callback sends its repeats to it
            // later, without access to the caller's argument.
            this._activeX = (Rt416VideoControl)activeX.AxHost;

            // Raw pad coordinates become speed steps from -4 to 4 before they are sent or stored.
            coordinatesX = ChangeCoordinatesPan(coordinatesX);
            coordinatesY = ChangeCoordinatesTilt(coordinatesY);

            TimerStart(coordinatesX, coordinatesY);
        }

        // Down
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRT416.Down()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            // The direction code is stored so that PanTiltClock can resend the same code on every
            // tick.
            this._operationStatus = OPERATION_STATUS_DOWN;

            TimerStart();
        }

        // Left
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.Left()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            // Left, like the other directional methods, differs from Down only in the code it
            // stores.
            this._operationStatus = OPERATION_STATUS_LEFT;

            TimerStart();
        }

        // LeftDown
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.LeftDown()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_LEFT_DOWN;

            TimerStart();
        }

        // RightDown
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.RightDown()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_RIGHT_DOWN;

            TimerStart();
        }

        // Right
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.Right()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_RIGHT;

            TimerStart();
        }

        // Up
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.Up()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_UP;

            TimerStart();
        }

        // LeftUp
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.LeftUp()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_LEFT_UP;

            TimerStart();
        }

        // RightUp
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.RightUp()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            this._operationStatus = OPERATION_STATUS_RIGHT_UP;

            TimerStart();
        }

        // End
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.End()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Stopping the timer before sending the stop code keeps a pending tick from restarting
            // the movement.
            this.StopTimer();

            Rt416VideoControl activeXLocal = (Rt416VideoControl)activeX.AxHost;

            // The stop code goes to the control passed in now, not to the one stored by the last
            // motion call.
            activeXLocal.CameraPanTilt(OPERATION_STATUS_STOP);
        }

        // PtPadEnd
        public virtual void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.PtPadEnd()");

            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // PtPadEnd takes the same steps as End: it cancels the repeat and sends stop code 0.
            this.StopTimer();

            Rt416VideoControl activeXLocal = (Rt416VideoControl)activeX.AxHost;

            activeXLocal.CameraPanTilt(OPERATION_STATUS_STOP);
        }

        /// <summary>
        /// ScreenPt sends a single pad command and starts no repeat; the coordinatesX_org and
        /// coordinatesY_org parameters are not read.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.ScreenPt()");
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }
            // Any running repeat is cancelled so that a later tick does not override this one-shot
            // command with an older one.
            this.StopTimer();

            coordinatesX = ChangeCoordinatesPan(coordinatesX);
            coordinatesY = ChangeCoordinatesTilt(coordinatesY);

            Rt416VideoControl activeXLocal = (Rt416VideoControl)activeX.AxHost;

            // The speeds are not stored in the coordinate fields, so no timer callback resends
            // them.
            activeXLocal.CameraPad((short)coordinatesX, (short)coordinatesY);
        }

        /// <summary>
        /// カメラ姿勢の動作開始処理
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.TimerStart()");
            // The first command is sent at once; the timer only repeats it afterwards.
            this._activeX.CameraPanTilt(this._operationStatus);

            // The timer belongs to this instance, so StopTimer cancels only the repeat started here.
            _timer = new Timer();
            _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
            _timer.Interval = _interval;
            // With AutoReset off, the callback re-enables the timer itself, so each next tick is
            // scheduled about 1000 ms after the previous send finished and ticks do not overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// ドラッグ&ズーム機能
        /// </summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // 何もしない
        }

        /// <summary>
        /// カメラ姿勢の動作開始処理
        /// </summary>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>
        private void TimerStart(int coordinatesX, int coordinatesY)
        {
            APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.TimerStart(x,y)");
            // The speed steps are stored for PanTiltCoordinatesClock, and because they lie between
            // -4 and 4 the short cast loses nothing.
            this._coordinatesX = (short)coordinatesX;
            this._coordinatesY = (short)coordinatesY;

            this._activeX.CameraPad((short)coordinatesX, (short)coordinatesY);

            _timer = new Timer();
            _timer.Elapsed += new ElapsedEventHandler(PanTiltCoordinatesClock);
            // 捜査間隔を設定
            _timer.Interval = _interval;
            // 一度だけ実行
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// PanTilt動作処理
        /// </summary>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // The lock pairs with the lock in StopTimer, and the null check makes a tick that
            // fires after StopTimer has run do nothing and not re-arm.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.PanTiltClock()");
                    this._activeX.CameraPanTilt(this._operationStatus);
                    // Re-enabling here is what makes the one-shot timer repeat until StopTimer
                    // clears the field.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 座標指定PanTilt取得
        /// </summary>
        private void PanTiltCoordinatesClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Rt416", APLog.LogLevel.TRACE, "CameraPanTiltComponentRt416.PanTiltCoordinatesClock()");
                    // The stored pad speeds are resent as they are; they stay unchanged until the
                    // next Start call.
                    this._activeX.CameraPad(this._coordinatesX, this._coordinatesY);
                    _timer.Enabled = true;
                }
            }
        }



        // 指定速度変換
        private static int ChangeCoordinatesPan(int coordinates)
        {
            int outValue = 0;

            // For example, coordinate 10 reads index 22 and gives +2, and coordinate 16 reads
            // index 16 and gives 0.
            outValue = _pan[(coordinates * -1) + 32];
            // The tables hold only values from -4 to 4, so the clamp to ±8 does not change any
            // value they produce.
            if (outValue >= 8)
            {
                outValue = 8;
            }
            else if (outValue <= -8)
            {
                outValue = -8;
            }

            return outValue;
        }

        // 指定速度変換
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            int outValue = 0;

            // Coordinate 0 reads index 32 and gives -4, and coordinate 32 reads index 0 and gives
            // +4.
            outValue = _tilt[(coordinates * -1) + 32];
            if (outValue >= 8)
            {
                outValue = 8;
            }
            else if (outValue <= -8)
            {
                outValue = -8;
            }

            return outValue;
        }

        /// <summary>
        /// 例処理タイマー停止
        /// </summary>
        private void StopTimer()
        {
            // Setting the field to null is the signal the timer callbacks check, so ticks that are
            // already queued do not re-arm a disposed timer.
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

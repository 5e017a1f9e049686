/*
 * Drives camera zoom through the Rt416 video control. Tele and Wide start a zoom that re-sends the
 * same command about once a second, End stops both the resending and the zoom, and Reset sends the
 * wide-end command once. The direction and the control chosen by the last Tele or Wide are kept in
 * fields, and the timer callback reads them on a thread-pool thread. Each start first disposes and
 * clears the old timer. A shared lock and a null check keep a late tick from re-sending after a
 * stop.
 */
using System;
using System.Timers;

using AxRt416Video;

using Microsoft.Win32;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    public class CameraZoomComponentRt416: ICameraZoom, FW.Common.ICommand
    {
        // 定数
        const Int32 _interval = 1000;   // 1000ms

        /// <summary>
        /// These codes are the values passed to CameraZoom. STOP is sent only by End, and code 3
        /// only by Reset.
        /// </summary>
        const Int16 OPERATION_STATUS_STOP = 0;        // 操作状態　停止
        const Int16 OPERATION_STATUS_TELE = 1;        // 操作状態　望遠
        const Int16 OPERATION_STATUS_WIDE = 2;        // 操作状態　広角
        const Int16 OPERATION_STATUS_X1 = 3;          // 操作状態　等倍（広角終端）   

        // メンバ変数
        private Rt416Component _equipment = null;          // 機器個別クラスオブジェクト
        /// <summary>
        /// Each instance has its own timer; starting or stopping zoom on one instance leaves the
        /// timer another instance started alone.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();              // タイマークラスオブジェクト
        /// <summary>
        /// Only Tele and Wide assign this. TimerStart and ZoomClock send through it, so it must be
        /// set before TimerStart runs.
        /// </summary>
        private Rt416VideoControl _activeX = null;         // ActiveX

        /// <summary>
        /// ZoomClock keeps re-sending whatever code is stored here. Reset also writes 3 here, but
        /// Reset stops the timer, so that code is not repeated.
        /// </summary>
        private Int16 _operationStatus;                     // 操作状態：0=無動作,1=望遠,2=広角,3=WIDE終端

        public CameraZoomComponentRt416(IEquipment equipment)
        {
            APLog.Print("Rt416"
                , APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.CameraZoomComponentRt416()");

            this._equipment = (Rt416Component)equipment;
        }

        /// <summary>
        ///  ズームワイド処理
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void Wide(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.Wide()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // Timer停止(念のため)
            this.StopTimer();

            // The control is stored in a field instead of a local because the timer callback still
            // needs it after this method returns.
            this._activeX = (Rt416VideoControl)activeX.AxHost;

            // 操作状態設定(ズームワイド)
            this._operationStatus = OPERATION_STATUS_WIDE;

            // コマンド送信⇒Timer開始
            this.TimerStart();
        }
        /// <summary>
        ///  ズームテレ処理
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void Tele(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.Tele()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // Timer停止(念のため)
            this.StopTimer();

            this._activeX = (Rt416VideoControl)activeX.AxHost;

            // 操作状態設定(ズームテレ)
            this._operationStatus = OPERATION_STATUS_TELE;

            // コマンド送信⇒Timer開始
            this.TimerStart();
        }
        /// <summary>
        ///  ズーム停止処理
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            // The timer is stopped under the lock before the stop command goes out, so no tele or
            // wide resend can follow the stop. End sends through the control passed in here, not
            // the stored one.
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.End()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // Timer停止
            this.StopTimer();

            // ActiveX取得
            Rt416VideoControl rt416VideoControlForTelOp = (Rt416VideoControl)activeX.AxHost;

            // 停止命令発行
            rt416VideoControlForTelOp.CameraZoom(OPERATION_STATUS_STOP);
        }

        /// <summary>
        ///  ズームリセット処理
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="activeX"></param>
        public virtual void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.Reset()");

            // 引数のチェック
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // Timer停止(念のため)
            this.StopTimer();

            // 操作状態設定(WIDE終端)
            this._operationStatus = OPERATION_STATUS_X1;

            // コマンド送信
            Rt416VideoControl rt416VideoControlForTelOp = (Rt416VideoControl)activeX.AxHost;
            // This is sent once with no timer, so the move to the wide end is not repeated.
            rt416VideoControlForTelOp.CameraZoom(this._operationStatus);
        }

        /// <summary>
        /// 広角・望遠相当処理用タイマー
        /// </summary>
        private void TimerStart()
        {
            // The first command goes out at once on the caller's thread. The timer only supplies
            // the repeats.
            APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.TimerStart()");
            //----------------------
            // 初回コマンドをここで発行する
            //----------------------
            // ActiveX の CameraZoom 関数実行
            this._activeX.CameraZoom(this._operationStatus);

            // 広角・望遠相当処理用タイマー開始
            _timer = new System.Timers.Timer();
            // A new timer is built each time because StopTimer disposes the old one and sets the
            // field to null.
            _timer.Elapsed += new ElapsedEventHandler(this.ZoomClock);
            _timer.Interval = _interval;
            // With AutoReset off, each enable gives one tick, and ZoomClock re-enables the timer
            // after sending. Ticks therefore never overlap. For example, Tele sends at 0 ms, then
            // at about 1000 and 2000 ms, and so on until StopTimer runs.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }
        /// <summary>
        /// 時間毎にｺﾏﾝﾄﾞ送信するClock
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // This is the same lock StopTimer takes, so a stop waits for a send that is in
            // progress and the two cannot interleave.
            lock (this)
            {
                // Elapsed can still be raised after Dispose. Because StopTimer sets the field to
                // null under the lock, a tick that arrives after a stop finds null and sends
                // nothing.
                if (_timer != null)
                {
                    APLog.Print("Rt416", APLog.LogLevel.DEBUG, "CameraZoomComponentRt416.ZoomClock()");

                    // ActiveX の CameraZoom 関数実行
                    this._activeX.CameraZoom(this._operationStatus);

                    // Re-enabling the timer schedules the next one-shot tick, which is what makes
                    // the zoom command repeat.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Timer停止処理　
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Disposing stops the timer from raising further ticks. Clearing the field
                    // makes ZoomClock ignore any tick already on its way.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

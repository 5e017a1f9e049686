/*
 * Handles mouse input on the main window's camera pan-tilt pad, playback control buttons,
 * recording buttons and the control panel container's resize. A left press on the pad hit-tests
 * the point and starts either a fixed-direction move or a coordinate move. It records the hit
 * result in _panTiltHitCheck and raises _mousPanTiltStartFlg, plus _mousPanTiltCoordinatesMovwFlg
 * for coordinate moves. Mouse moves re-send coordinates only while the coordinate flag is set.
 * Release, leave, out-of-range moves and moves off the circle all call StopPanTilt, which sends a
 * single end command only while the start flag is set. Playback and recording handlers show a wait
 * cursor around one image-area call, and several also lower
 * _cu950ControllerEventManager.JudgmentFlag until the call finishes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Xml.XPath;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    #region MainFormクラス
    /// <summary>
    /// MainAPのメインウインドウ
    /// </summary>
    public partial class MainForm : Form
    {
        #region Pan-tilt上でのマウス押下イベント
        /// <summary>
        /// Pan-tilt上でのマウス押下イベント
        /// </summary>
        private void picPanTilt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // pan-tilt停止
            StopPanTilt();
            // フラグの初期化
            _mousPanTiltStartFlg = false;
            // Both flags are cleared only after StopPanTilt has run. Clearing them first would
            // make StopPanTilt skip the end command for an operation that is still running.
            _mousPanTiltCoordinatesMovwFlg = false;

            // Only the left button starts an operation. Any other button leaves both flags false,
            // so later moves and StopPanTilt send nothing.
            if(e.Button == MouseButtons.Left)
            {
                // The pad is handled only while the image area's play state is Stop. In any other
                // play state the press just ends a previous operation.
                if (uiaImageArea.PlayState == PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picPanTilt_MouseDown()");
                    // The hit result is kept in a field because StopPanTilt reads it later to
                    // choose between the pad end command and the direction end command.
                    _panTiltHitCheck = CheckPanTiltHit(e.X, e.Y);
                    // The eight arrow cases send a fixed direction. The five circle cases convert
                    // the click point into pan and tilt values and send those instead.
                    switch (_panTiltHitCheck)
                    {
                        // Panタイル矢印判定
                        case PanTiltHitCheck.Up:
                            // Arrow presses set only the start flag. The coordinate flag stays
                            // false, so MouseMove does not re-send anything while the button is
                            // held over an arrow.
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.Up);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.RightUp:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.RightUp);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.Right:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.Right);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.RightDown:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.RightDown);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.Down:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.Down);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.LeftDown:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.LeftDown);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.Left:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.Left);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        case PanTiltHitCheck.LeftUp:
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, ImageAreaUC.PanTiltType.LeftUp);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;

                        // 円判定
                        case PanTiltHitCheck.CircleUp:
                        {
                            // pan-tilt上の位置を取得
                            Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                            // 矩形領域取得
                            Rectangle panTiltRectangle = GetCircleRect();

                            // The pad position is mapped onto 0..32 with integer division,
                            // reversed so the left edge gives 32. With a width of 64, X=0 gives
                            // 32, X=16 gives 32-8=24 and X=64 gives 0.
                            int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                            // On the upper edge of the circle the tilt is fixed at 32, which is
                            // the value the Y formula gives for Y=0.
                            int iTiltY = 32;

                            // The coordinate flag lets MouseMove keep sending new coordinates
                            // while the button stays down.
                            _mousPanTiltCoordinatesMovwFlg = true;
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        }
                        case PanTiltHitCheck.CircleRight:
                        {
                            // pan-tilt上の位置を取得
                            Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                            // 矩形領域取得
                            Rectangle panTiltRectangle = GetCircleRect();

                            // On the right edge the pan is fixed at 0, which is what the X formula
                            // gives when X equals the rectangle width.
                            int iPanX = 0;
                            // Tilt follows the same reversed mapping as pan. With a height of 64,
                            // Y=48 gives 32-24=8.
                            int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                            _mousPanTiltCoordinatesMovwFlg = true;
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        }
                        case PanTiltHitCheck.CircleDown:
                        {
                            // pan-tilt上の位置を取得
                            Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                            // 矩形領域取得
                            Rectangle panTiltRectangle = GetCircleRect();

                            // Only the tilt is pinned on the lower edge. Pan still follows the
                            // click's X position.
                            int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                            // Tilt 0 matches the Y formula's value when Y equals the rectangle
                            // height.
                            int iTiltY = 0;

                            _mousPanTiltCoordinatesMovwFlg = true;
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        }
                        case PanTiltHitCheck.CircleLeft:
                        {
                            // pan-tilt上の位置を取得
                            Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                            // 矩形領域取得
                            Rectangle panTiltRectangle = GetCircleRect();

                            // On the left edge the pan is fixed at 32, which is the X formula's
                            // value for X=0.
                            int iPanX = 32;
                            int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                            _mousPanTiltCoordinatesMovwFlg = true;
                            _mousPanTiltStartFlg = true;
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        }
                        case PanTiltHitCheck.CircleRect:
                        {
                            // pan-tilt上の位置を取得
                            Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                            // 矩形領域取得
                            Rectangle panTiltRectangle = GetCircleRect();
                            
                            // Inside the circle both axes come from the point. For a 64x64
                            // rectangle, (16,48) gives pan 32-8=24 and tilt 32-24=8.
                            int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                            int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                            _mousPanTiltCoordinatesMovwFlg = true;
                            _mousPanTiltStartFlg = true;
                            // The same call is used as for the edge cases, so edge clicks and
                            // inside clicks differ only in which axis is pinned.
                            uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                            OperationLogWriterLap("OPE_LOG_CAM_CLICK_PAN-TILT", true, true);
                            break;
                        }
                        // No command is sent and the start flag stays false, so a later
                        // StopPanTilt does nothing.
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region Pan-tilt上でのマウス移動イベント
        /// <summary>
        /// Pan-tilt上でのマウス移動イベント
        /// </summary>
        private void picPanTilt_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Each path through this handler either re-sends coordinates or calls StopPanTilt, so
            // a move can only continue or end an operation and never start one.
            try
            {
                // The sender's size is used for the bounds check. A coordinate of exactly 0 counts
                // as outside, as does anything at or beyond the width or height.
                PictureBox pic = (PictureBox) sender; // マウスを押したPictureBox
                // PanTilt上でのポイントチェック
                if( 0 >= e.X 
                 || pic.Width <= e.X
                 || 0 >= e.Y
                 || pic.Height <= e.Y)
                {
                    // 範囲外の座標ならPan-Tiltを終了する
                    StopPanTilt();
                    // Leaving the pad area ends the operation at once, before any button or
                    // play-state checks run.
                    return;
                }
                // マウス判定
                if (e.Button == MouseButtons.Left)
                {
                    // カメラ画像再生更新停止
                    if (uiaImageArea.PlayState == PlayStateKind.Stop)
                    {

                        // Only coordinate moves started on the circle are tracked. Arrow moves
                        // keep running until release, leave or an out-of-range position.
                        if (_mousPanTiltCoordinatesMovwFlg == true)
                        {
                            // The point is hit-tested again on every move, so dragging across the
                            // circle's edge zones switches which axis is pinned.
                            switch (CheckPanTiltHit(e.X, e.Y))
                            {
                                // 円判定
                                case PanTiltHitCheck.CircleUp:
                                {
                                    // pan-tilt上の位置を取得
                                    Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                                    // 矩形領域取得
                                    Rectangle panTiltRectangle = GetCircleRect();

                                    int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                                    int iTiltY = 32;

                                    // Repeated moves re-send coordinates without writing the
                                    // operation log and without touching the flags set at
                                    // mouse-down.
                                    uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                                    break;
                                }

                                case PanTiltHitCheck.CircleRight:
                                {
                                    // pan-tilt上の位置を取得
                                    Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                                    // 矩形領域取得
                                    Rectangle panTiltRectangle = GetCircleRect();

                                    int iPanX = 0;
                                    int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                                    uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                                    break;
                                }

                                case PanTiltHitCheck.CircleDown:
                                {
                                    // pan-tilt上の位置を取得
                                    Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                                    // 矩形領域取得
                                    Rectangle panTiltRectangle = GetCircleRect();

                                    int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                                    int iTiltY = 0;

                                    uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                                    break;
                                }

                                case PanTiltHitCheck.CircleLeft:
                                {
                                    // pan-tilt上の位置を取得
                                    Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                                    // 矩形領域取得
                                    Rectangle panTiltRectangle = GetCircleRect();

                                    int iPanX = 32;
                                    int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                                    uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                                    break;
                                }

                                case PanTiltHitCheck.CircleRect:
                                {
                                    // pan-tilt上の位置を取得
                                    Point panTiltPos = ToPanTiltPosition(e.X, e.Y);
                                    // 矩形領域取得
                                    Rectangle panTiltRectangle = GetCircleRect();

                                    int iPanX = 32 - (panTiltPos.X * 32 / panTiltRectangle.Width);
                                    int iTiltY = 32 - (panTiltPos.Y * 32 / panTiltRectangle.Height);

                                    uiaImageArea.OperatesCameraPanTilt(uiaImageArea.SelectPositon, iPanX, iTiltY);
                                    break;
                                }

                                // Dragging off the circle onto an arrow or an empty area ends the
                                // coordinate move.
                                default:
                                    // pan-tilt停止
                                    StopPanTilt();
                                    // StopPanTilt still uses the hit result stored at mouse-down,
                                    // which was a circle case for any coordinate move.
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // pan-tilt停止
                        StopPanTilt();
                    }
                }
                else
                {
                    // pan-tilt停止
                    StopPanTilt();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Pan-tilt上でのマウス離脱イベント
        /// <summary>
        /// Pan-tilt上でのマウス離脱イベント
        /// </summary>
        private void picPanTilt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Releasing any mouse button ends the operation, whichever button started it.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "picPanTilt_MouseUp()");
            // pan-tilt停止
            StopPanTilt();
        }
        #endregion
        #region Pan-tilt上でのマウス離脱イベント
        /// <summary>
        /// Pan-tilt上でのマウス離脱イベント
        /// </summary>
        private void picPanTilt_MouseLeave(object sender, System.EventArgs e)
        {
            // Leaving the pad ends the operation, so a move cannot keep running once the pointer
            // has left the control.
            APLog.Print("MainForm", APLog.LogLevel.Trace, "picPanTilt_MouseLeave()");
            // pan-tilt停止
            StopPanTilt();
        }
        #endregion

        #region Pan-tilt停止処理
        /// <summary>
        /// Pan-tilt停止処理
        /// </summary>
        private void StopPanTilt()
        {
            // The start flag is the only guard here. Repeated calls after the first, from MouseUp
            // followed by MouseLeave for example, send no second end command.
            if (_mousPanTiltStartFlg)
            {
                // フラグの初期化
                _mousPanTiltCoordinatesMovwFlg = false;
                // The flags are cleared before the end command is issued. The choice of end
                // command uses the hit result recorded at mouse-down, not the current pointer
                // position, and the pad end command is chosen when IsInCircle accepts that result.
                _mousPanTiltStartFlg = false;
                //マウス判定により動作を振り分け
                if (IsInCircle(_panTiltHitCheck))
                {
                    // カメラパン・チルト移動(マウス)(終了処理)
                    uiaImageArea.OperatesCameraPanTiltPadEnd(uiaImageArea.SelectPositon);
                }
                else{
                    // カメラパン・チルト移動終了
                    uiaImageArea.OperatesCameraPanTiltEnd(uiaImageArea.SelectPositon);
                }
            }
        }
        #endregion
        #region 逆再生HighSpeedボタン押下
        /// <summary>
        /// 逆再生HighSpeedボタン押下
        /// </summary>
        public void picReverseHighSpeedPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A null event argument is accepted as well as a left click, so this handler can be
            // called without a mouse event. This pattern repeats in every button handler below.
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The reverse controls act only while the play state is anything other than Stop.
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picReverseHighSpeedPlay_MouseClick()");
                    try
                    {
                        // The wait cursor covers the synchronous call to the image area and is
                        // reset in finally.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 逆再生High-Speed(1sec)
                        uiaImageArea.BackFastPlay();

                        // The log is written only after the operation returns, so an exception
                        // skips the log entry.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // Exceptions are rethrown unchanged. The catch exists only alongside the
                        // finally that restores the cursor.
                        throw;
                    }
                    finally
                    {
                        // The default cursor is restored on success and on exception alike.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }
        #endregion
        #region 逆再生Skipボタン押下
        /// <summary>
        /// 逆再生Skipボタン押下
        /// </summary>
        public void picReverseSkip_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picReverseSkip_MouseClick()");
                    try
                    {
                        // JudgmentFlag is lowered for the length of the skip and raised again in
                        // finally, even if the skip throws.
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 逆再生Skip
                        uiaImageArea.BackSkip();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);

                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        // The flag is restored after the cursor, so it is set back to true on
                        // every exit path.
                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region 逆再生Playボタン押下
        /// <summary>
        /// 逆再生Playボタン押下
        /// </summary>
        private void picReversePlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picReversePlay_MouseClick()");
                    try
                    {
                        // Unlike the skip handlers, reverse play leaves JudgmentFlag unchanged.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 逆再生
                        uiaImageArea.BackPlay();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }
        #endregion
        #region 再生Playボタン押下
        /// <summary>
        /// 再生Playボタン押下 
        /// </summary>
        public void picPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Play has no play-state check, so it runs in any state, including Stop, where the
            // other playback buttons do nothing.
            if (e == null ||
            e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picPlay_MouseClick()");

                try
                {
                    _cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    
                    // The controller event manager is cleared while JudgmentFlag is false and
                    // before playback starts.
                    _cu950ControllerEventManager.Clear();

                    // 再生
                    uiaImageArea.StartPlay();

                    // The play log key differs from the CONTROL key used by the other playback
                    // buttons.
                    OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);

                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
        #endregion
        #region 再生Skipボタン押下
        /// <summary>
        /// 再生Skipボタン押下
        /// </summary>
        public void picSkip_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
            e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picSkip_MouseClick()");

                    try
                    {
                        // Skip lowers JudgmentFlag while it runs, like reverse skip.
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Skip
                        uiaImageArea.Skip();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region 再生HighSpeedボタン押下
        /// <summary>
        /// 再生HighSpeedボタン押下
        /// </summary>
        public void picHighSpeedPlay_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                    e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picHighSpeedPlay_MouseClick()");
                    
                    try
                    {
                        // High-speed play leaves JudgmentFlag unchanged, like reverse high-speed
                        // play.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // High-Speed(1sec)
                        uiaImageArea.FastPlay();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }
        #endregion
        #region 逆再生Jumpボタン押下
        /// <summary>
        /// 逆再生Jumpボタン押下
        /// </summary>
        public void picReverseJump_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picReverseJump_MouseClick()");
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // The jump distance is read from the combo box at click time. With no
                        // selection, BackJump receives a zero TimeSpan.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 逆再生Jump
                        uiaImageArea.BackJump(ChangesCboJumpIntervalTextIntoTime());
                        
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region 逆再生コマ送りボタン押下
        /// <summary>
        /// 逆再生コマ送りボタン押下
        /// </summary>
        public void picReverseSceneSending_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picReverseSceneSending_MouseClick()");
                    
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // Reverse frame stepping lowers JudgmentFlag while it runs, like the other
                        // stepping handlers.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 逆コマ送り処理を呼び出す
                        uiaImageArea.BackFramePlay();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region 一時停止ボタン押下
        /// <summary>
        /// 一時停止ボタン押下
        /// </summary>
        public void picTemporaryStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picTemporaryStop_MouseClick()");
                    
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // Pause is sent only when playback is not already stopped.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // PAUSE
                        uiaImageArea.Pause();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region 停止ボタン押下
        /// <summary>
        /// 停止ボタン押下
        /// </summary>
        public void picStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
            e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picStop_MouseClick()");
                    
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        
                        // The SD display mode is set to NonSd before StopPlay runs, and both steps
                        // happen inside the JudgmentFlag window.
                        SetDisplaySdPlayMode(SdSearchStatus.NonSd);
                        // 停止
                        StopPlay();

                        // Stop writes its own log key instead of the CONTROL key.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region コマ送りボタン押下
        /// <summary>
        /// コマ送りボタン押下
        /// </summary>
        public void picSceneSending_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picSceneSending_MouseClick()");
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // コマ送り処理を呼び出す
                        uiaImageArea.FramePlay();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region Jumpボタン押下
        /// <summary>
        /// Jumpボタン押下
        /// </summary>
        public void picJump_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
                e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picJump_MouseClick()");
                    try
                    {
                        _cu950ControllerEventManager.JudgmentFlag = false;

                        // Forward jump uses the same interval conversion as reverse jump, so both
                        // move by the same distance for the same combo selection.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Jumpを呼び出す
                        uiaImageArea.Jump(ChangesCboJumpIntervalTextIntoTime());
                        
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;

                        _cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            }
        }
        #endregion
        #region SPEED+ボタン押下
        /// <summary>
        /// SPEED+ボタン押下
        /// </summary>
        private void picSpeedup_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
           e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picSpeedup_MouseClick()");
                    try
                    {
                        // Speed changes apply to the selected position of the image area and leave
                        // JudgmentFlag unchanged.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 1フレーム再生間隔をアップする
                        uiaImageArea.SpeedupUpdateInterval(uiaImageArea.SelectPositon);

                        // Only two flags are passed here, while most other playback handlers pass
                        // three.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }
        #endregion
        #region SPEED-ボタン押下
        /// <summary>
        /// SPEED-ボタン押下
        /// </summary>
        private void picSpeedDown_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
           e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picSpeedDown_MouseClick()");
                    try
                    {
                        // Speed-down mirrors speed-up, apart from the interval call it makes.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // 1フレーム再生間隔をダウンする
                        uiaImageArea.SpeedDownUpdateInterval(uiaImageArea.SelectPositon);

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }
        #endregion
        #region テキストボタン押下
        /// <summary>
        /// テキストボタン押下
        /// </summary>
        private void picInputText_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
           e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != PlayStateKind.Stop)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Trace, "picInputText_MouseClick()");
                    // GetSelectAreaCameraText fills the out string, and its return value decides
                    // whether the dialog opens.
                    string strCameraText;
                    TextRet ret = uiaImageArea.GetSelectAreaCameraText(out strCameraText);
                    switch (ret)
                    {
                        case TextRet.Success:
                            {
                                // テキスト編集ダイアログ表示
                                CommentInputDialog input = new CommentInputDialog(strCameraText, uiaImageArea.SelectAreaInfo.equipmentID, uiaImageArea.SelectAreaInfo.cameraID);

                                // The dialog is added as an owned form before it is shown modally.
                                AddOwnedForm(input);
                                // ShowDialog blocks this handler until the dialog closes, and its
                                // result is then read from DialogResult.
                                input.ShowDialog();
                                // OKの場合に値を設定
                                if (input.DialogResult == DialogResult.OK)
                                {
                                    // The text is written back, and the log entry made, only when
                                    // the dialog closes with OK. Cancelling changes nothing.
                                    uiaImageArea.SetSelectAreaCameraText(input.CameraText);
                                    OperationLogWriterLap("OPE_LOG_REP_CLICK_TEXT", true, true);
                                }

                                // The dialog is disposed once its result and text have been read.
                                input.Dispose();
                                break;
                            }
                        case TextRet.CantWriteDAM:
                            {
                                // The message and title text both come from the resource manager.
                                // An OK button and an Asterisk icon are shown.
                                MessageBox.Show(_mainRM.GetString("MF_MSG_HDDTEXT_STOP"),
                                                _mainRM.GetString("MF_MSG_HDDTEXT_STOP_TITLE"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk,
                                                MessageBoxDefaultButton.Button1,
                                                (MessageBoxOptions)0);
                                break;
                            }
                        // A failed read, or any other result, ends the handler silently.
                        case TextRet.Faild:
                        default:
                            break;
                    }
                }
            }
        }
        #endregion
        #region 次のコマ送り時間取得メソッド
        /// <summary>
        /// 次のコマ送り時間取得メソッド
        /// </summary>
        /// <returns>次のコマ送り時間</returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime( )
        {
            // Maps the jump-interval combo box selection onto a TimeSpan for Jump and BackJump.
            TimeSpan ret;

            // The cases follow the combo box's item order, from index 0 up to index 5.
            switch (cboJumpInterval.SelectedIndex)
            {
                // 30sec
                case 0:
                    ret = new TimeSpan(0, 0, 30);
                    break;
                // 1min
                case 1:
                    ret = new TimeSpan(0, 1, 0);
                    break;
                // 5min
                case 2:
                    ret = new TimeSpan(0, 5, 0);
                    break;
                // 10min
                case 3:
                    ret = new TimeSpan(0, 10, 0);
                    break;
                // 30min
                case 4:
                    ret = new TimeSpan(0, 30, 0);
                    break;
                // 60min
                case 5:
                    // TimeSpan normalizes 60 minutes into one hour, so this is the same as a span
                    // of one hour.
                    ret = new TimeSpan(0, 60, 0);
                    break;
                // 選択してなかったら0秒
                default:
                    // SelectedIndex is -1 when nothing is selected. That and any index above 5
                    // both give a zero span.
                    ret = new TimeSpan(0, 0, 0);
                    break;
            }
            return ret;
        }
        #endregion

        #region 録画開始ボタン押下
        /// <summary>
        /// 録画開始ボタン押下
        /// </summary>
        public void picRecordingStart_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
            e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecordingStart_MouseClick()");

                // The operation log is written before RecordingStart is called, so the entry
                // exists even if starting the recording throws.
                try
                {
                    // JudgmentFlag stays false for the whole recording start call and is restored
                    // in finally.
                    _cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // ログ書き込み
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_START");

                    // 録画開始
                    uiaImageArea.RecordingStart();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
        #endregion
        #region 録画停止ボタン押下
        /// <summary>
        /// 録画停止ボタン押下
        /// </summary>
        public void picRecordingStop_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e == null ||
            e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecordingStop_MouseClick()");
                
                try
                {
                    // Recording stop follows the same order as start: flag lowered, log written,
                    // then the call itself.
                    _cu950ControllerEventManager.JudgmentFlag = false;

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    // ログ書き込み
                    OperationLogWriterLapForRec("OPE_LOG_REP_CLICK_REC_STOP");

                    // 録画停止
                    uiaImageArea.RecordingStop();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;

                    _cu950ControllerEventManager.JudgmentFlag = true;
                }
            }
        }
        #endregion
        #region 録画中のボタン上のマウスダウンイベント
        /// <summary>
        /// 録画中のボタン上のマウスダウンイベント
        /// </summary>
        private void picRecording_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left press starts the timer. The position is read from the current cursor
            // instead of from e.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecording_MouseDown()");
                // Cursor.Position is in screen coordinates, so it is converted into picRecording's
                // client coordinates before the bounds check.
                _clickPoint = picRecording.PointToClient(System.Windows.Forms.Cursor.Position);
                // Only two horizontal bands enable the timer: Y from 1 to 14, or Y from 69 to 84.
                // Both bounds are strict, so a press at Y=15 or Y=68 does nothing.
                if (_clickPoint.Y > 0 && _clickPoint.Y < 15)
                {
                    RecButtonMovementTimer.Enabled = true;
                }
                else if (_clickPoint.Y > 68 && _clickPoint.Y < 85)
                {
                    RecButtonMovementTimer.Enabled = true;
                }
            }
        }
        #endregion
        #region 録画中のボタン上のマウスアップイベント
        /// <summary>
        /// 録画中のボタン上のマウスアップイベント
        /// </summary>
        private void picRecording_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "picRecording_MouseUp()");
            // Release with any button disables the timer, whether or not the press enabled it.
            RecButtonMovementTimer.Enabled = false;
        }
        #endregion
        #region マルチコンソールコンテナリサイズイベント
        /// <summary>
        /// マルチコンソールコンテナリサイズイベント（フォームが最大化された場合のイベント）
        /// </summary>
        private void tlpControl_Resize(object sender, EventArgs e)
        {
            // The open panel height is what remains after every displayed row takes its closed
            // height, plus the title height and vertical margin. Example: height 600, 5 rows, 1
            // hidden, closed height 30, title 25, margin 6 gives 600-4*30+25+6=511.
            _panelOpenHeight = (tlpControl.Height - ((tlpControl.RowCount - _nonDisplayPanelCount) * _panelCloseHeight))
                               + pnlEquipmentTreeTitle.Height
                               + tlpControl.Margin.Vertical;

            // The currently open row is expanded again so it picks up the newly computed height.
            ExpandtlpControl(_panelOpenRowNo);

        }
        #endregion
    }
    #endregion
}

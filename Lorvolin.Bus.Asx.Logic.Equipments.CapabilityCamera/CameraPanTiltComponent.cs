/*
 * Drives a camera's pan and tilt by posting control CGI requests through ControlCgiSender, using
 * the equipment's host, port, credentials, proxy and health-check settings. Start and the eight
 * direction methods first check that the model and version support the feature. They then stop any
 * running timer, store a CGI name and two arguments in the shared _cgiName and _args, and call
 * TimerStart. TimerStart posts once at once and arms a one-shot timer; PanTiltClock reposts the
 * same request and re-arms it until StopTimer disposes it. End only stops the repeat, while
 * PtPadEnd, DragAndZoom and ScreenPt post a single request without the timer.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// パンチルト操作同期CGI組み立てを行なうクラス
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {

      #region メソッド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The cast throws InvalidCastException unless equipment is a
            // CapabilityCameraComponent, and a null argument is stored as null. The request
            // methods read the catalog name, version and connection settings from this field.
            _equipment = (CapabilityCameraComponent)equipment;
        }
        #endregion

        #region IEquipmentController メンバ

        #region CAM 基本操作

        /// <summary>
        /// 指定座標へのパンチルトスタート
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="coordinatesX">クリックした座標x</param>
        /// <param name="coordinatesY">クリックした座標y</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Start()");
            // Start is gated on the 16-step direct control check, while the direction methods use
            // the camera control check. When the check fails, Start returns before StopTimer, so
            // nothing is sent and a timer that is already running keeps going.
            if (false == CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // タイマーを止める
            StopTimer();
            // StopTimer has already run, so a tick from the previous movement sees _timer as null
            // and cannot post while _args and _cgiName are being replaced here.
            _args = new string[2];
            // Click coordinates pass through Change16Param: an x of 10 gives pan 6, and an x of 40
            // gives -24, which is clamped to -16.
            _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
            _cgiName = "Pt_Pad_Cgi_CapabilityCamera";
            // TimerStart posts this pad request immediately and repeats it about every _interval
            // milliseconds until StopTimer runs, through End, another movement, PtPadEnd or
            // ScreenPt.
            TimerStart();
        }

        /// <summary>
        /// 下方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Down()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
             }
            StopTimer();
            _args = new string[2];
            // The direction methods use a fixed step of 4. Left and Up send negative values and
            // Right and Down positive ones, so Down is pan 0 and tilt 4.
            _args[0] = "0";     //パン
            _args[1] = "4";     //チルト
            _cgiName = "Pt_Down_Cgi_CapabilityCamera";
            // As in every direction method, the move starts with one post and then repeats about
            // once a second while nothing stops it.
            TimerStart();
        }

        /// <summary>
        /// 左方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Left()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            // Negative pan with zero tilt gives a purely horizontal move, the mirror of Right.
            _args[0] = "-4";     //パン
            _args[1] = "0";     //チルト
            _cgiName = "Pt_Left_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 左下方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftDown()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            // In a diagonal, both axes move by the same step of 4, so LeftDown combines Left's pan
            // with Down's tilt.
            _args[0] = "-4";     //パン
            _args[1] = "4";     //チルト
            _cgiName = "Pt_Ld_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 右下方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightDown()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            _args[0] = "4";     //パン
            _args[1] = "4";     //チルト
            _cgiName = "Pt_Rd_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 右方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Right()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            _args[0] = "4";     //パン
            _args[1] = "0";     //チルト
            _cgiName = "Pt_Right_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 上方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Up()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            _args[0] = "0";     //パン
            // Negative tilt goes with Up, the mirror of Down's tilt of 4.
            _args[1] = "-4";     //チルト
            _cgiName = "Pt_Up_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 左上方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftUp()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            _args[0] = "-4";     //パン
            _args[1] = "-4";     //チルト
            _cgiName = "Pt_Lu_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// 右上方向にパン/チルト動作を開始するように要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightUp()");
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            StopTimer();
            _args = new string[2];
            _args[0] = "4";     //パン
            _args[1] = "-4";     //チルト
            _cgiName = "Pt_Ru_Cgi_CapabilityCamera";
            TimerStart();
        }

        /// <summary>
        /// パン/チルト動作の終了を要求する
        /// </summary>
        /// <param name="chNo">パンチルトを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.End()");
            // End sends no request and only stops the repeat, so no further direction CGI is
            // posted. If the camera control check fails, End returns early and any running timer
            // is left running.
            if (false == CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // タイマーを止める
            StopTimer();
        }

        /// <summary>
        /// 絶対座標モード
        /// </summary>
        /// <param name="chNo">絶対座標モードを実行するビデオアクティブX</param>
        /// <param name="activeX">ビデオアクティブX</param>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PtPadEnd()");
            // PtPadEnd uses the same 16-step direct control check as Start, which posts the same
            // pad CGI.
            if (false == CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // タイマーを止める
            StopTimer();
            // The shared _args is overwritten only after the timer has stopped. The pad CGI is
            // then posted once, directly rather than through TimerStart, so nothing repeats.
            _args = new string[2];
            //0,0で動作終了
            _args[0] = Convert.ToString(0);
            _args[1] = Convert.ToString(0);
            ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                    _equipment.Password, _equipment.ProxySetting,
                    _equipment.ProxyName, _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    "Pt_Pad_Cgi_CapabilityCamera", _args);
        }

        /// <summary>
        /// ドラッグアンドズーム
        /// </summary>
        /// <param name="chNo">ドラッグアンドズームを実行するビデオアクティブX</param>
        /// <param name="sx">変更前のxのオフセット値</param>
        /// <param name="sy">変更前のyのオフセット値</param>
        /// <param name="ex">変更後のxのオフセット値</param>
        /// <param name="ey">変更後のyのオフセット値</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.DragAndZoom()");
            if (false == CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // 未サポートの場合は抜ける
                return;
            }
            // This local array shadows the _args field, so a running direction timer keeps its own
            // arguments. DragAndZoom does not stop that timer.
            string[] _args = new string[5];
            _args[0] = Convert.ToString(sx);
            _args[1] = Convert.ToString(sy);
            _args[2] = Convert.ToString(ex);
            _args[3] = Convert.ToString(ey);
            // The fifth argument is always the fixed value 640, the same value ScreenPt sends with
            // its click centering request.
            _args[4] = Convert.ToString(640);
            ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                    _equipment.Password, _equipment.ProxySetting,
                    _equipment.ProxyName, _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    "Drag_Zoom_Cgi_CapabilityCamera", _args);
        }

        /// <summary>
        /// タイマースタート処理
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.TimerStart()");
            // The first request goes out before the timer exists and outside the lock, so the move
            // starts without waiting one interval.
            Lorvolin.Bus.Asx.Logic.Equipments.Common.ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                    _equipment.Password, _equipment.ProxySetting,
                    _equipment.ProxyName, _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    _cgiName, _args);
            // _timer belongs to this instance. The lock on this orders its callback and
            // StopTimer.
            lock (this)
            {
                // A new Timer is created each time because StopTimer disposes the previous one.
                // With AutoReset false it fires once, and PanTiltClock re-enables it after each
                // post, so posts never overlap and each follows the previous post by about
                // _interval.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
                // _interval is 1000 ms, so a movement held for 3.5 seconds sends about four
                // requests: one at once and one after each of three ticks.
                _timer.Interval = _interval;
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマ時の処理
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The lock is held for the whole post, so a StopTimer call from another thread waits
            // until the in-flight request finishes.
            lock (this)
            {
                // A null _timer means StopTimer ran after this tick was queued. The tick then
                // posts nothing and no new interval is armed.
                if (_timer != null)
                {
                    APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);
                    Lorvolin.Bus.Asx.Logic.Equipments.Common.ControlCgiSender.PostEquipmentCgi(
                            _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                            _equipment.Password, _equipment.ProxySetting,
                            _equipment.ProxyName, _equipment.ProxyPort,
                            _equipment.HealthCheckResult,
                            _cgiName, _args);
                    // Setting Enabled on a timer that does not auto-reset starts exactly one more
                    // interval.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 座標情報チェック(Pan)
        /// </summary>
        /// <param name="coordinates">座標</param>
        /// <returns>チェック後の座標値</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt use the identical mapping, so this wrapper only forwards to
            // Change16Param.
            int result = Change16Param(coordinates);

            return result;
        }

        /// <summary>
        /// 座標情報チェック(Tilt)
        /// </summary>
        /// <param name="coordinates">座標</param>
        /// <returns>チェック後の座標値</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // Same conversion as pan; a y of 0 becomes tilt 16.
            int result = Change16Param(coordinates);

            return result;
        }

        /// <summary>
        /// 座標情報を演算する
        /// </summary>
        /// <param name="coordinates">座標</param>
        /// <returns>演算後の座標値</returns>
        private static int Change16Param(int coordinates)
        {
            // システム座標系からカメラ座標系に座標変換(逆転)
            int result = 16 - coordinates;
            // The result is clamped to -16..16. For example, 0 gives 16, 16 gives 0, 32 gives -16,
            // and -5 gives 21, which is capped at 16.
            if (result >= 16)
            {
                result = 16;
            }
            else if (result <= -16)
            {
                result = -16;
            }

            return result;
        }
        #endregion

        #endregion

        #region IOptionalEquipmentController メンバ

        /// <summary>
        /// 画面中心移動
        /// </summary>
        /// <param name="chNo">中心移動を実行するビデオアクティブX</param>
        /// <param name="coordinatesX">クリックした座標x</param>
        /// <param name="coordinatesY">クリックした座標y</param>
        /// <param name="coordinatesX_org">クリックした座標x</param>
        /// <param name="coordinatesY_org">クリックした座標y</param>
        /// <param name="activeX">Video ActiveX</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.ScreenPt()");

            // If click centering is supported, the unconverted _org coordinates go to the
            // centering CGI. Otherwise, models with 16-step direct control get a single pad
            // request with converted coordinates, and models with neither get nothing.
            if (false == CapabilityInfoCommon.CheckClickCenteringFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                //Click Centeringが使用出来ないモデルがある場合内部でpan_tiltにCGI投げる。
                if (false == CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    // 未サポートの場合は抜ける
                    return;
                }
                // タイマーを止める
                StopTimer();
                // Unlike Start, this pad request is posted once and no timer is started, so the
                // camera gets one pad command per click.
                _args = new string[2];
                _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                Lorvolin.Bus.Asx.Logic.Equipments.Common.ControlCgiSender.PostEquipmentCgi(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                    _equipment.Password, _equipment.ProxySetting,
                    _equipment.ProxyName, _equipment.ProxyPort,
                    _equipment.HealthCheckResult,
                    "Pt_Pad_Cgi_CapabilityCamera", _args);
                return;

            }
            else
            {
                // タイマーを止める
                StopTimer();
                // Both branches stop the timer and replace the shared _args. This branch sends the
                // _org coordinates together with the fixed 640.
                _args = new string[3];
                _args[0] = Convert.ToString(coordinatesX_org);
                _args[1] = Convert.ToString(coordinatesY_org);
                _args[2] = Convert.ToString(640);

                Lorvolin.Bus.Asx.Logic.Equipments.Common.ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName, _equipment.HttpPort, _equipment.UserName,
                        _equipment.Password, _equipment.ProxySetting,
                        _equipment.ProxyName, _equipment.ProxyPort,
                        _equipment.HealthCheckResult,
                       "Click_Centering_Cgi_CapabilityCamera", _args);
            }
        }
        #endregion

        /// <summary>
        /// Disposes and clears the timer under the same lock PanTiltClock takes, so a tick that is
        /// waiting or fires later sees null and returns. The field starts with an unstarted Timer,
        /// so the first call disposes that one, and later calls with no timer do nothing.
        /// </summary>
        private void StopTimer()
        {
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

        #region フィールド
        /// <summary>
        /// Cameraのタイマー
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// タイマーインタバル
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// 実行CGI
        /// </summary>
        private string _cgiName = "";
        /// <summary>
        /// 引数情報
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Assigned only in the constructor; every CGI post takes its connection settings from it.
        /// </summary>
        private CapabilityCameraComponent _equipment;
        #endregion
    }
}

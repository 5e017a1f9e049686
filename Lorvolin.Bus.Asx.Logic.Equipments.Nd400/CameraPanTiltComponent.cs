/*
 * Drives pan and tilt for the cameras of one Nd400 recorder by posting named CGI requests through
 * ControlCgiSender, or hands the call to a separate camera command when the channel's camera is
 * under direct control. Every public entry first runs CheckDirectCamera against the camera list
 * loaded once in the constructor; a direct-control match forwards the same call and returns.
 * Otherwise the move methods stop any running repeat, store a CGI name and argument array in
 * fields, post the request once, and arm a one-shot timer. The timer's handler posts the same
 * request again and re-arms itself, so the move is resent until a later call runs StopTimer.
 * PtPadEnd and ScreenPt post a single request without touching the stored move, and End only stops
 * the repeat.
 */
using System;
using System.Collections.ObjectModel;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Holds the shared state of the repeating move: _cgiName and _args name the request that
    /// TimerStart and PanTiltClock send, _timer is the current repeat timer or null, and _interval
    /// is the 1000 ms wait between sends. Each move call overwrites these fields, so every repeat
    /// uses whatever the latest move stored.
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        #region 定数定義
        /// <summary>パン・チルト用タイマー</summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        /// <summary>カメラコマンド名称</summary>
        private const string COMMAND_NAME = "CameraPanTilt";
        #endregion


        /// <summary>パラメータ</summary>
        private string[] _args;

        /// <summary>Nd400のインスタンス</summary>
        private Nd400Component _equipment;

        /// <summary>自動停止用割込時間</summary>
        private int _interval = 1000;

        /// <summary>CGI名</summary>
        private string _cgiName = "Pt_End_Cgi";

        /// <summary>カメラ情報</summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The cast throws InvalidCastException if the equipment is not an Nd400Component.
            // Host, port, credentials, proxy settings, health check result and Uid used by every
            // later post are read from this one instance.
            _equipment = (Nd400Component)equipment;

            Camera camera = new Camera();
            // The camera list is read once here and never refreshed, so CheckDirectCamera judges
            // direct control by the cameras known at construction. The out argument replaces the
            // empty collection from the field initializer.
            camera.GetCameraList(_equipment.EquipmentId, out _cameraModels);
        }

        /// <summary>
        /// パン・チルト開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">座標(-15～15スケール)</param>
        /// <param name="coordinatesY">座標(-15～15スケール)</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                // CheckDirectCamera can report a direct-control channel with a null command; the
                // call is then dropped with no request posted.
                if (null != command)
                {
                    // The cast assumes the command registered under CameraPanTilt implements
                    // ICameraPanTilt; otherwise an InvalidCastException is thrown.
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.Start(chNo, coordinatesX, coordinatesY, activeX);
                }
                // A direct-control channel never reaches the recorder path below, so this
                // component's timer and stored move stay as they were.
                return;
            }

            // Stopping first ends the repeat of any earlier move before its name and arguments are
            // replaced.
            StopTimer();
            // Example for channel 2, coordinatesX 20, coordinatesY 16: pan is 16 - 20 = -4 and
            // tilt is 16 - 16 = 0, giving {"2", "-4", "0"} when 4 is within ChangeValue.
            _args = new string[3];
            // Convert.ToString(int) formats with the current culture, as the direction methods do
            // explicitly for the channel.
            _args[0] = Convert.ToString(chNo);
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // The name must be set before TimerStart, because TimerStart and every later tick post
            // whatever name and arguments the fields hold at that moment.
            _cgiName = "Pt_Pad_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト下開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.Down(chNo, activeX);
                }
                return;
            }

            StopTimer();
            // Direction moves send only the channel number; the direction is carried by the CGI
            // name alone.
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Down_Cgi";
            // The first request goes out at once inside TimerStart; the timer only supplies the
            // repeats.
            TimerStart();
        }

        /// <summary>
        /// パン・チルト左開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.Left(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // Same sequence as Down; only the CGI name differs, and the same holds for the other
            // direction methods below.
            _cgiName = "Pt_Left_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト左下開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.LeftDown(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Ld_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト右下開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.RightDown(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Rd_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト右開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.Right(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            // Replacing the name after StopTimer means a new direction takes over the repeat
            // without a separate stop request in between.
            _cgiName = "Pt_Right_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト上開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.Up(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Up_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト左上開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.LeftUp(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Lu_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト右上開始（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.RightUp(chNo, activeX);
                }
                return;
            }

            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _cgiName = "Pt_Ru_Cgi";
            TimerStart();
        }

        /// <summary>
        /// パン・チルト終了（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.End(chNo, activeX);
                }
                return;
            }

            // Only stops the repeat; no request is posted here. The stored _cgiName and _args
            // remain until the next move overwrites them.
            StopTimer();
        }

        /// <summary>
        /// パン・チルト終了（PVPしていた機器の終了処理）（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveX</param>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.PtPadEnd(chNo, activeX);
                }
                return;
            }

            // The running repeat is stopped first so a pending tick cannot resend the earlier move
            // after this zero request.
            StopTimer();

            // This local hides the field _args. The stored arguments of the last repeating move
            // are left untouched, and this stop request is sent once, not repeated.
            string[] _args = new string[3];
            _args[0] = Convert.ToString(chNo);
            // Zero pan and zero tilt, in the same three-value form that Start sends with
            // Pt_Pad_Cgi.
            _args[1] = Convert.ToString(0);
            _args[2] = Convert.ToString(0);

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Pad_Cgi", _equipment.Uid, _args);
        }

        /// <summary>
        /// 画面操作開始
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">-1～1スケール</param>
        /// <param name="coordinatesY">-1～1スケール</param>
        /// <param name="coordinatesX_org"><b>ダミー</b></param>
        /// <param name="coordinatesY_org"><b>ダミー</b></param>
        /// <param name="activeX">ActiveX</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");

            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.ScreenPt(chNo, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, activeX);
                }
                return;
            }

            StopTimer();

            // As in PtPadEnd, a local array is filled, so the stored repeating move is kept and
            // Pt_Start_Cgi goes out once without a timer.
            string[] _args = new string[3];
            _args[0] = Convert.ToString(chNo);
            // Unlike Start, the coordinates are sent as given, without Change16Param;
            // coordinatesX_org and coordinatesY_org are used only when forwarding to a
            // direct-control camera.
            _args[1] = coordinatesX.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _args[2] = coordinatesY.ToString(System.Globalization.CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Start_Cgi", _equipment.Uid, _args);
        }

        /// <summary>
        /// ドラッグandズーム（コマンド実行）
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="sx">開始X座標値（ズーム画面左上原点）</param>
        /// <param name="sy">開始Y座標値（ズーム画面左上原点）</param>
        /// <param name="ex">終了X座標値（ズーム画面左上原点）</param>
        /// <param name="ey">終了Y座標値（ズーム画面左上原点）</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // Only direct-control channels get any action here; for any other channel the method
            // returns without posting a request and without stopping a running repeat.
            ICommand command;
            //該当機器が直結カメラか確認
            if (CheckDirectCamera(chNo, out command))
            {
                if (null != command)
                {
                    ICameraPanTilt obj = (ICameraPanTilt)command;
                    obj.DragAndZoom(chNo, sx, sy, ex, ey);
                }
                return;
            }
        }

        #region 内部処理
        /// <summary>
        /// 自動停止用のタイマーを開始する
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");

            // パン・チルトコマンド発行
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _equipment.Uid, _args);

            // _timer belongs to this instance, so starting or stopping a move here affects only
            // this recorder's repeating move.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
            _timer.Interval = _interval;
            // Elapsed fires once per enable; PanTiltClock re-enables after each post, so the gap
            // between sends is 1000 ms plus the time the previous post took. Example: a move at 0
            // ms posts at once, then again at about 1000 ms after that post returns, and so on.
            _timer.AutoReset = false;               // 一度きりのタイマーの設定
            _timer.Enabled = true;
        }

        /// <summary>
        /// 割込タイマー処理（自動でパン・チルトコマンド送信より停止コマンド送信）
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread. StopTimer takes the same lock, so a stop waits
            // for a post in progress, and a tick that gets the lock after StopTimer has nulled
            // _timer sends nothing and does not re-arm.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

                    // パン・チルトコマンド発行
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting,
                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _equipment.Uid, _args);
                    // Re-arming only after the post means ticks never overlap; the cycle ends only
                    // when StopTimer disposes and clears _timer.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// パン座標変換
        /// </summary>
        /// <param name="coordinates">座標値(0～31)</param>
        /// <returns>座標値(-15～15)</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt use the same conversion, so equal inputs give equal outputs on both
            // axes.
            int value = Change16Param(coordinates);
            return value;
        }

        /// <summary>
        /// チルト座標変換
        /// </summary>
        /// <param name="coordinates">座標値(0～31)</param>
        /// <returns>座標値(-15～15)</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            int value = Change16Param(coordinates);
            return value;
        }

        /// <summary>
        /// 座標値変換
        /// </summary>
        /// <param name="coordinates">座標値(0～31)</param>
        /// <returns>座標値(-16～16)</returns>
        private static int Change16Param(int coordinates)
        {
            // Maps 16 to 0, smaller inputs to positive values and larger ones to negative values,
            // e.g. 10 gives 6 and 25 gives -9, before clamping to plus or minus ChangeValue.
            int value = 16 - coordinates;
            // Both bounds are inclusive, but a value exactly at a bound is assigned the same
            // value, so only values beyond the range change.
            if (value >= (int)CameraPanTiltParamDef.ChangeValue)
            {
                value = (int)CameraPanTiltParamDef.ChangeValue;
            }
            else if (value <= (int)CameraPanTiltParamDef.ChangeValue * (-1))
            {
                value = (int)CameraPanTiltParamDef.ChangeValue * (-1);
            }
            return value;
        }

        /// <summary>
        /// 該当機器が直結カメラか確認
        /// 直結カメラの場合はインスタンスを取得する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">ICommand情報</param>
        /// <returns>true=直結カメラ、false=直結カメラ以外</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            // An empty list, or no matching channel, returns false with command null.
            bool ret = false;
            command = null;

            foreach (CameraModel model in _cameraModels)
            {
                if (model.ChannelId == chNo)
                {
                    // A model on the right channel that is not DirectControl is passed over and
                    // the scan goes on, so a later directly controlled model for that channel
                    // still matches.
                    if (model.GetTarget == (int)GetTargetDef.DirectControl)
                    {
                        // The command is looked up by the camera's own id, not the recorder's,
                        // under COMMAND_NAME, with null as the third argument.
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);

                        command = commandInfo.Command;
                        // true is returned whatever commandInfo.Command holds, so callers treat
                        // the channel as direct even when that command is null.
                        ret = true;
                        // The first matching model wins; later models for the same channel are not
                        // checked.
                        break;
                    }
                }
            }

            return ret;
        }

        private void StopTimer()
        {
            lock (this)
            {
                // The null check makes a second StopTimer, or one before any move, do nothing.
                if (null != _timer)
                {
                    _timer.Dispose();
                    // Setting null is what PanTiltClock checks under the same lock, so a tick that
                    // arrives after this point neither posts nor re-arms.
                    _timer = null;
                }
            }
        }
        #endregion
    }
}

/*
 * Moves an Nt304 camera on one channel in two ways: continuously, by resending a chosen CGI
 * command every second, or once, for screen-position moves. Each repeating method stops the
 * running repeat, writes new values into _args and _cgiName, and calls TimerStart. TimerStart
 * posts at once and arms a one-shot timer; its PanTiltClock handler reposts that pair and re-arms
 * until StopTimer disposes and clears the timer. Change16Param folds screen coordinates into
 * -16..16, which Start sends as they are. ScreenPt buckets them into coarse steps and posts once.
 */
using Lorvolin.Bus.Asx.FW;
using System;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラのパン・チルトの動作制御を行う
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        /// <summary>
        /// The argument array and timer belong to each instance, so a command from one instance
        /// does not change what another instance's timer keeps resending.
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Supplies the host, credentials, proxy settings and channel map for every post.
        /// </summary>
        private Nt304Component _equipment;
        /// <summary>
        /// Milliseconds between repeated posts.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Assigned by each repeating method just before TimerStart. PanTiltClock reads it on every
        /// tick, so it is always set together with _args.
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// This first Timer is never started; the first StopTimer call disposes it before
        /// TimerStart creates a new one.
        /// </summary>
        private Timer _timer = new Timer();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器操作部コンポーネント</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.CameraPanTiltComponent()");

            // The cast throws InvalidCastException for any IEquipment that is not an
            // Nt304Component.
            _equipment = (Nt304Component)equipment;
        }

        #region パン・チルトキー用サービス関数

        /// <summary>
        /// 機器を初期化してパン・チルトの開始を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">パン座標</param>
        /// <param name="coordinatesY">チルト座標</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Start()");

            // Ends the previous command's repeat before its arguments and CGI name are replaced.
            StopTimer();

            _args = new string[3];

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];

            // Start puts the channel first, then pan and tilt. For example, coordinatesX 10
            // becomes 16 - 10 = 6, and coordinatesX 40 becomes -24, which is clamped to -16.
            _args[0] = Convert.ToString(encoderCh.ChNumber);
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // Start repeats on the pad CGI, the same name PtPadEnd posts its zero command to.
            _cgiName = "Pt_Pad_Cgi_Nt304";

            TimerStart();

        }
        /// <summary>
        /// 下方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Down()");

            StopTimer();

            // The direction keys use a different layout from Start: pan at 0, tilt at 1, channel
            // at 2. Down sends pan 0 and a positive tilt of 4.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "0";

            //チルト方向の設定
            _args[1] = "4";
            //チャンネル番号の設定

            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;

            // Each direction has its own CGI name; the timer resends it with these arguments until
            // the next command or End.
            _cgiName = "Pt_Down_Cgi_Nt304";

            TimerStart();

        }
        /// <summary>
        /// 左方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Left()");

            StopTimer();

            // Left uses a negative pan of -4 with tilt 0, the mirror of Right.
            _args = new string[3];

            //パン方向の設定
            _args[0] = "-4";

            //チルト方向の設定
            _args[1] = "0";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;

            _cgiName = "Pt_Left_Cgi_Nt304";

            TimerStart();

        }
        /// <summary>
        /// 左下方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftDown()");
            StopTimer();

            // Combines Left's pan of -4 with Down's tilt of 4.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "-4";

            //チルト方向の設定
            _args[1] = "4";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;


            _cgiName = "Pt_Ld_Cgi_Nt304";

            TimerStart();
        }
        /// <summary>
        /// 右下方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
          
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightDown()");

            StopTimer();

            // Combines Right's pan of 4 with Down's tilt of 4.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "4";

            //チルト方向の設定
            _args[1] = "4";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;


            _cgiName = "Pt_Rd_Cgi_Nt304";

            TimerStart();
        }
        /// <summary>
        /// 右方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Right()");


            StopTimer();

            // Right uses a positive pan of 4 and leaves tilt at 0.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "4";

            //チルト方向の設定
            _args[1] = "0";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;


            _cgiName = "Pt_Right_Cgi_Nt304";

            TimerStart();

        }
        /// <summary>
        /// 上方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.Up()");
            StopTimer();

            // Up uses a tilt of -4, the mirror of Down's 4.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "0";

            //チルト方向の設定
            _args[1] = "-4";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;

            _cgiName = "Pt_Up_Cgi_Nt304";

            TimerStart();


        }
        /// <summary>
        /// 左上方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.LeftUp()");

            StopTimer();

            // Combines Left's pan of -4 with Up's tilt of -4.
            _args = new string[3];


            //パン方向の設定
            _args[0] = "-4";

            //チルト方向の設定
            _args[1] = "-4";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;

            _cgiName = "Pt_Lu_Cgi_Nt304";

            TimerStart();
        }
        /// <summary>
        /// 右上方向へ移動する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.RightUp()");

            StopTimer();

            // Combines Right's pan of 4 with Up's tilt of -4.
            _args = new string[3];

            //パン方向の設定
            _args[0] = "4";

            //チルト方向の設定
            _args[1] = "-4";

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[2] = encoderCh.ChNumber.ToString(CultureInfo.CurrentCulture); ;

            _cgiName = "Pt_Ru_Cgi_Nt304";

            TimerStart();
        }

        /// <summary>
        /// パン・チルトの終了を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.End()");

            // Only stops the repeat. Unlike PtPadEnd, this posts no command to the camera.
            StopTimer();
        }

        /// <summary>
        /// 画面タッチでパン・チルトを終了を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {

            
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PtPadEnd()");

            StopTimer();

            // Builds zero pan and tilt in Start's layout (channel first) and posts it once on the
            // CGI that Start repeats.
            _args = new string[3];
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[0] = Convert.ToString(encoderCh.ChNumber);
            _args[1] = Convert.ToString(0);
            _args[2] = Convert.ToString(0);

            //画面ダブルタップでのＣＧＩ手信の場合は手動モードのみ停止

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
            _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
            "Pt_Pad_Cgi_Nt304", _args);


        }

        /// <summary>
        /// ドラッグによるズーム制御。
        /// サークルのみ対応
        /// </summary>
        public void DragAndZoom(int chNo,int sx,int sy,int ex,int ey)
        {
            //nt304には、ドラッグズーム機能はない
        }



        /// <summary>
        /// タイマーを起動する。
        /// </summary>
        private void TimerStart()
        {
           
            // Posts the current _args and _cgiName at once, outside the lock; the timer created
            // below handles only the later repeats.
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.TimerStart()");


            //CGIを呼び出し。
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
            _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
            _cgiName, _args);

            // タイマー
            lock (this)
            {
                // A new timer replaces the one StopTimer disposed.
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // AutoReset false makes the timer fire once; PanTiltClock re-enables it after
                // posting, giving a repeat of about 1000 ms that never overlaps a slow post.
                _timer.AutoReset = false;
                _timer.Enabled = true;
              
            }
        }

        /// <summary>
        /// タイムアウト処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // Uses the same lock as StopTimer: a stop either finishes first, so the null check
            // returns, or waits until this post and re-arm finish.
            lock (this)
            {
                // パン・チルト用のタイマーが生きているか確認
                if (_timer == null)
                {
                    return;
                }

                   
                // Posts whatever _args and _cgiName hold now, which is the pair set by the latest
                // movement method.
                APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);


                //CGIを呼び出し。
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, 
                _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                _cgiName, _args);


                // タイマーリセット
                _timer.Enabled = true;

            }
        }

        //****************************
        // 画面座標→CAM_CTRLパラメータ変換関数
        // COORDINATES_X_ORG ~ COORDINATES_X_ORG 座標をCAM_CTRLコマンドで使うパラメータに変換する
        //****************************
        private static int ChangeCoordinatesPan(int coordinates)
        {
            //MovingImg.htmlの処理を移植 ======================
            //値の整形
            int co_16 = Change16Param(coordinates);

            //CAM_CTRLのX座標パラメータに変換
            return co_16;
        }

        /// <summary>
        /// 座標変換
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {

            //MovingImg.htmlの処理を移植==============================

            //値を整形
            int co_16 = Change16Param(coordinates);
            // Same folding as the pan conversion; both axes share Change16Param.
            return co_16;
        }

        #region Private Methode

        /// <summary>
        /// 座標の計算処理
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int Change16Param(int coordinates)
        {
            // Subtracting from 16 turns coordinate 16 into 0, 20 into -4 and 40 into -24. Any
            // input of 0 or below yields 16 or more, and the clamps below cap that at 16. The
            // result always lies in -16..16.
            int co_16 = 16 - coordinates;

            //値の整形
            if (co_16 >= 16)
            {
                // Caps the result from inputs of 0 or less.
                co_16 = 16;
            }
            else if (co_16 <= -16)
            {
                // Caps the result from inputs of 32 or more.
                co_16 = -16;
            }

            return co_16;
        }


        #region < 画面PT用 >
        /// <summary>
        /// Stops any repeat, then posts one Pt_Start command without starting a timer, so the move
        /// is not resent. Each axis goes through Change16Param and then a bucket table. For
        /// example, coordinatesX 5 becomes 11 and pan step 4, and coordinatesY 5 becomes 11 and
        /// tilt step 3.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY,
            int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraPanTiltComponent.ScreenPt()");

            StopTimer();

            _args = new string[3];

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];

            // The channel goes first here, in the same layout as Start.
            _args[0] = encoderCh.ChNumber.ToString();
            _args[1] = Convert.ToString(ChangeCamctrlParamPan(
                ChangeCoordinatesPan(coordinatesX)));
            _args[2] = Convert.ToString(ChangeCamctrlParamTilt(
                ChangeCoordinatesTilt(coordinatesY)));

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, 
            _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
                "Pt_Start_Cgi_Nt304", _args);

        }

        #region パン・チルトの引数変換（currentSlider.js用）
        /// <summary>
        /// 座標引数変換（パン）
        /// カメラコントロールパラメータに変換する
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCamctrlParamPan(int coordinates)
        {
            int camctrlParam = coordinates;

            #region 座標データ → CAM_CTRL用パラメータ
            // Pan folds -16..16 into steps -5..5. 0 stays 0 and ±1..±2 become ±1. Each further
            // band of four (3-6, 7-10, 11-14) adds one step, and ±15..±16 give ±5.
            switch (camctrlParam)
            {
                case -16: // スライダー現在地点:左上
                case -15:
                    camctrlParam = -5;
                    break;

                case -14:
                case -13:
                case -12:
                case -11:
                    camctrlParam = -4;
                    break;

                case -10:
                case -9:
                case -8:
                case -7:
                    camctrlParam = -3;
                    break;

                case -6:
                case -5:
                case -4:
                case -3:
                    camctrlParam = -2;
                    break;

                case -2:
                case -1: // スライダー現在地点：中心
                    camctrlParam = -1;
                    break;

                case 0:
                    camctrlParam = 0;
                    break;

                case 1:
                case 2: // スライダー現在地点：中心
                    camctrlParam = 1;
                    break;

                case 3:
                case 4:
                case 5:
                case 6:
                    camctrlParam = 2;
                    break;

                case 7:
                case 8:
                case 9:
                case 10:
                    camctrlParam = 3;
                    break;

                case 11:
                case 12:
                case 13:
                case 14:
                    camctrlParam = 4;
                    break;

                case 15:
                case 16: // スーイダー現在地点:右下
                    camctrlParam = 5;
                    break;

                default: // 想定外：停止
                    camctrlParam = 0;
                    break;
            }
            #endregion

            return camctrlParam;
        }

        /// <summary>
        /// 座標引数の変換（チルト）
        /// カメラコントロールパラメータに変換する
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCamctrlParamTilt(int coordinates)
        {
            #region  座標データ → CAM_CTRL用パラメータ
            int camctrlParam = coordinates;

            // Tilt folds into steps -4..4 using even bands of four: ±1..±4 give ±1, ±5..±8 give
            // ±2, ±9..±12 give ±3 and ±13..±16 give ±4. Tilt therefore has fewer steps than pan.
            switch (camctrlParam)
            {
                case -16: // スライダー現在地点:左上
                case -15:
                case -14:
                case -13:
                    camctrlParam = -4;
                    break;

                case -12:
                case -11:
                case -10:
                case -9:
                    camctrlParam = -3;
                    break;

                case -8:
                case -7:
                case -6:
                case -5:
                    camctrlParam = -2;
                    break;

                case -4:
                case -3:
                case -2:
                case -1: // スライダー現在地点：中心
                    camctrlParam = -1;
                    break;

                case 0:
                    camctrlParam = 0;
                    break;

                case 1:
                case 2:
                case 3:
                case 4: // スライダー現在地点：中心
                    camctrlParam = 1;
                    break;

                case 5:
                case 6:
                case 7:
                case 8:
                    camctrlParam = 2;
                    break;

                case 9:
                case 10:
                case 11:
                case 12:
                    camctrlParam = 3;
                    break;

                case 13:
                case 14:
                case 15:
                case 16: // スーイダー現在地点:右下
                    camctrlParam = 4;
                    break;

                default: // 想定外：停止
                    camctrlParam = 0;
                    break;
            }

            #endregion

            return camctrlParam;
        }
        #endregion

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// タイマーストップ
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                // Dispose stops the timer, and clearing the field is what PanTiltClock checks. If
                // the timer is already null, the call does nothing.
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }


    }
}

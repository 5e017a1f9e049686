/*
 * The eight direction methods and Start store a CGI name with a pan/tilt argument pair. TimerStart
 * then posts it at once and arms a one-shot timer whose handler re-posts the stored pair and
 * re-arms itself, so the camera keeps moving until End or PtPadEnd stops the loop. Start scales a
 * pad position to -8..8 per axis with Change16Param; ScreenPt maps a screen position through two
 * banded step tables and posts once with no loop. Every command calls StopTimer before touching
 * _args, so a new command replaces the running loop instead of adding a second one. Argument pairs
 * list pan first, then tilt.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using System.Timers;
using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// Drives pan and tilt by re-sending a motion CGI every interval until End, PtPadEnd or another
    /// command replaces it. The timer and argument fields belong to each instance, so each has its
    /// own repeat loop.
    /// </summary>
    public class CameraPanTiltComponentNw474 : ICameraPanTilt, ICommand
    {
        /// <summary>
        /// Per instance, like the lock that guards replacing or stopping it.
        /// </summary>
        Timer _timer = new Timer();  //再度用タイマー
        /// <summary>
        /// Per instance, so a command started through another instance leaves the arguments the
        /// running timer re-sends alone.
        /// </summary>
        String[] _args;
        
        private SelviBexComponent  _equipment;
        /// <summary>
        /// Milliseconds; no method here changes it, and each tick re-arms only after posting, so
        /// rounds are this far apart plus the post time.
        /// </summary>
        private int _interval = 1000;   //パン・チルトは、二秒以上継続する時の挙動を止めている為一秒で問題なし。調整可能
        /// <summary>
        /// Set with _args before each TimerStart, since the first post and every tick send the
        /// stored pair.
        /// </summary>
        private String _cgiName = "";
       
        /// <summary>
        ///  Component生成
        /// </summary>
        /// <param name="equipment">機器情報クラス</param>
        public CameraPanTiltComponentNw474(IEquipment equipment)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.CameraPanTiltComponentNw474()");
            // The cast throws InvalidCastException if the equipment is not a SelviBexComponent;
            // every post reads host, port, credentials and proxy settings from it.
            this._equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// 座標指定移動
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">座標Ｘ</param>
        /// <param name="coordinatesY">座標Ｙ</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.Start()");
            //引数を文字列に変換
            //座標から速度を算出
            StopTimer();
            // Both axes use the same scaling with 16 as the centre: X 4 gives 6, Y 20 gives -2,
            // and 16 gives 0.
            _args = new string[] { Convert.ToString(ChangeCoordinatesPan(coordinatesX)), Convert.ToString(ChangeCoordinatesTilt(coordinatesY)) };
            // PtPadEnd posts zeros under this same CGI name to stop pad motion.
            _cgiName = "Pt_Pad_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  Down
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Down(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.Down()");
            //引数を文字列に変換
            StopTimer();
            // Buttons use a fixed speed of 4; positive tilt is down and negative is up, as Up
            // posts 0,-4, and negative pan is left.
            _args = new string[] { "0", "4" };
            _cgiName = "Pt_Down_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  Left
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Left(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.Left()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "-4", "0" };
            _cgiName = "Pt_Left_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  左下
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void LeftDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.LeftDown()");
            //引数を文字列に変換
            StopTimer();
            // Diagonals set both axes to speed 4 with the signs of their two directions.
            _args = new string[] { "-4", "4" };
            _cgiName = "Pt_Ld_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  右下
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void RightDown(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.RightDown()");
            //引数を文字列に変換
            StopTimer();
            // Right-down is +4,+4: positive pan is right and positive tilt is down.
            _args = new string[] { "4", "4" };
            _cgiName = "Pt_Rd_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  Right
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Right(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.Right()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "4", "0"  };
            _cgiName = "Pt_Right_Cgi_SelviBex";
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  Up
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Up(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.Up()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "0", "-4" };
            _cgiName = "Pt_Up_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  左上
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void LeftUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.LeftUp()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "-4", "-4" };
            _cgiName = "Pt_Lu_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  右上
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void RightUp(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.RightUp()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "4", "-4" };
            _cgiName = "Pt_Ru_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
        }

        /// <summary>
        ///  End
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.End()");
            //送信処理
            StopTimer();
            // Only ends the loop; unlike PtPadEnd it posts no zero pair.
            return;
        }

        /// <summary>
        /// パッドエンド  PTパッド離したときにCGI発行する。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public void PtPadEnd(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.PtPadEnd()");
            //送信処理
            StopTimer();
            // Posted once after the loop is gone, so no later tick re-sends the earlier speed
            // after this zero pair.
            _args = new string[] { Convert.ToString(0), Convert.ToString(0) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Pad_Cgi_SelviBex", _args);
        }

        /// <summary>
        /// CGI送信と、再度送信の為のタイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.TimerStart()");
            //１回目のCGI送信を行う
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
            
            // The timer is built and armed under the lock so StopTimer cannot clear the field
            // halfway.
            lock (this)
            {
                //再度送信用のタイマー開始
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // One-shot: the handler re-arms only after its post returns, so one round finishes
                // before the next is scheduled.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Clockイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer: a tick arriving after the field is nulled posts
            // nothing and is not re-armed, which ends the loop.
            lock (this)
            {
                //２回目以降のCGI送信
                if (_timer != null)
                {
                    APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.PanTiltClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// パン用座標変換
        /// </summary>
        /// <param name="coordinates">パン座標</param>
        /// <returns>変換したパン座標</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            //座標を-8～8に変換
            int change = Change16Param(coordinates);

            // Pan and tilt share the same scaling, so an X and a Y of equal value give equal
            // speeds.
            return change;
        }

        /// <summary>
        /// チルト用座標変換
        /// </summary>
        /// <param name="coordinates">チルト座標</param>
        /// <returns>変換したチルト座標</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            //座標を-8～8に変換
            int change = Change16Param(coordinates);

            return change;
        }

        /// <summary>
        /// 座標変換
        /// </summary>
        /// <param name="coordinates">座標</param>
        /// <returns>変換した座標</returns>
        private static int Change16Param(int coordinates)
        {
            // param is the signed distance from position 16, with larger positions giving smaller
            // values, e.g. 4 gives 12 and 20 gives -4.
            int param = 16 - coordinates;
            //16～-16
            if (param >= 16)
            {
                // Clamping to ±16 keeps the halved result within -8..8 even for positions far
                // outside 0..32.
                param = 16;
            }
            else if (param <= (-16))
            {
                param = (-16);
            }
            //2で割って丸める
            if (param < 0)
            {
                // Integer division truncates toward zero, so stepping one further from zero before
                // halving rounds halves away from zero: 3 gives 2, -3 gives -2, 12 gives 6, ±16
                // gives ±8, and 0 gives 0.
                return ((((param - 1) / 2)));  //四捨五入
            }
            else
            {
                return ((((param + 1) / 2)));  //四捨五入するために　+1 している。(int)には数値切り捨てのため
            }
        }

        /// <summary>
        /// ScreenPt 座標指定ＰＴＺ
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">X位置</param>
        /// <param name="coordinatesY">Y位置</param>
        /// <param name="coordinatesX_org">左上のX位置</param>
        /// <param name="coordinatesY_org">左上のY位置</param>
        /// <param name="activeX">ActiveXキー</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraPanTiltComponentNw474.ScreenPt()");
            //引数を文字列に変換
            StopTimer();
            // Each axis uses its own step table; this posts once to the start CGI and arms no
            // timer, after StopTimer above has ended any button or pad loop.
            _args = new string[] { Convert.ToString(ChangeCamctrlParamPan(coordinatesX)), Convert.ToString(ChangeCamctrlParamTilt(coordinatesY)) };

            //PtStart CGI送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Start_Cgi_SelviBex", _args);
        }
        
        /// <summary>
        /// パン用座標変換カメラ制御方式
        /// </summary>
        /// <param name="coordinates">パン座標</param>
        /// <returns>変換したパン座標</returns>
        private static int ChangeCamctrlParamPan(int coordinates)
        {
            //座標を-16～16に変換
            int param = 16 - coordinates;
            //16～-16
            if (param >= 16)
            {
                // Positions outside 0..32 land on the ends, e.g. position -10 gives param 26,
                // clamped to 16, and speed 5.
                param = 16;
            }
            else if (param <= (-16))
            {
                param = (-16);
            }
            //カメラ制御方式の右、左のボタン位置での速度に変換
            switch (param)
            {
                // Pan bands by |param|: 1-2 give 1, 3-6 give 2, 7-10 give 3, 11-14 give 4, and
                // 15-16 give 5, signed like param, with 0 alone giving 0; e.g. position 4 gives
                // param 12 and speed 4.
                case (-16):   //左端
                case (-15):
                    return ((-5));
                case (-14):
                case (-13):
                case (-12):
                case (-11):
                    return ((-4));
                case (-10):
                case (-9):
                case (-8):
                case (-7):
                    return ((-3));
                case (-6):
                case (-5):
                case (-4):
                case (-3):
                    return ((-2));
                case (-2):
                case (-1):
                    return ((-1));
                case (0):     //中心
                    return ((0));
                case (1):
                case (2):
                    return ((1));
                case (3):
                case (4):
                case (5):
                case (6):
                    return ((2));
                case (7):
                case (8):
                case (9):
                case (10):
                    return ((3));
                case (11):
                case (12):
                case (13):
                case (14):
                    return ((4));
                case (15):    //右端
                case (16):
                    return ((5));
            }
            return ((0));  //中心座標
        }

        /// <summary>
        /// チルト用座標変換カメラ制御方式
        /// </summary>
        /// <param name="coordinates">チルト座標</param>
        /// <returns>変換したチルト座標</returns>
        private static int ChangeCamctrlParamTilt(int coordinates)
        {
            //座標を-16～16に変換
            int param = 16 - coordinates;
            //16～-16
            if (param >= 16)
            {
                // Clamped as for pan, so every param from -16 to 16 has a case below.
                param = 16;
            }
            else if (param <= (-16))
            {
                param = (-16);
            }
            //カメラ制御方式の上、下のボタン位置での速度に変換
            switch (param)
            {
                // Tilt bands are four wide and top out at 4: |param| 1-4 gives 1, 5-8 gives 2,
                // 9-12 gives 3 and 13-16 gives 4, signed like param; e.g. position 20 gives param
                // -4 and speed -1.
                case (-16):  //上端
                case (-15):
                case (-14):
                case (-13):
                    return ((-4));
                case (-12):
                case (-11):
                case (-10):
                case (-9):
                    return ((-3));
                case (-8):
                case (-7):
                case (-6):
                case (-5):
                    return ((-2));
                case (-4):
                case (-3):
                case (-2):
                case (-1):
                    return ((-1));
                case (0):     //中心
                    return ((0));
                case (1):
                case (2):
                case (3):
                case (4):
                    return ((1));
                case (5):
                case (6):
                case (7):
                case (8):
                    return ((2));
                case (9):
                case (10):
                case (11):
                case (12):
                    return ((3));
                case (13):
                case (14):
                case (15):
                case (16):  //下端
                    return ((4));
            }
            return ((0));   //中心座標
        }

        /// <summary>
        /// ドラッグズーム
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="sx">座標_始点_Ｘ</param>
        /// <param name="sy">座標_始点_Ｙ</param>
        /// <param name="ex">座標_終点_Ｘ</param>
        /// <param name="ey">座標_終点_Ｙ</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
        }

        /// <summary>
        /// Timer後始末
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                // Does nothing when no loop runs, so End, PtPadEnd and ScreenPt may be called at
                // any time.
                if (_timer != null)
                {
                    //タイマー破棄
                    _timer.Dispose();
                    // Nulling the field under the lock is what a pending tick checks before
                    // posting.
                    _timer = null;
                }
            }
        }
    }
}

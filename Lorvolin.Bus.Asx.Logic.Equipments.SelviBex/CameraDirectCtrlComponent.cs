/*
 * Start turns signed pan and tilt steps into table speeds, stores them with the zoom value as
 * strings, and calls TimerStart, which posts the pan/tilt and zoom requests at once and arms a
 * one-shot timer. The tick handler posts the same pair again and re-arms the timer, so the loop
 * lasts until StopTimer disposes the timer and nulls the field. End stops the loop and posts a
 * single end request. StopTimer, TimerStart and the tick handler lock the instance around the
 * timer field, so a tick's posts do not run while the field is being replaced or cleared.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.SelviBex;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.SelviBex
{
    /// <summary>
    /// Direct speed control that re-sends a pan/tilt CGI and a zoom CGI every interval until End.
    /// The timer and argument fields belong to each instance.
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Never enabled itself: StopTimer disposes it and TimerStart makes a new one. Null means
        /// no loop is running.
        /// </summary>
        Timer _timer = new Timer();  //再度用タイマー
        private SelviBexComponent _equipment;
        /// <summary>
        /// Milliseconds; nothing here changes it, and since each tick re-arms only after posting,
        /// rounds are one second plus the post time apart.
        /// </summary>
        private int _interval = 1000;
        private String _cgiName;

        //異位相で16分割したテーブル
        private static int[] _pan = new int[]{
                    1, 2, 2, 2, 3, 3, 3, 3,
                    4, 4, 4, 4, 5, 5, 5, 5,
                    6, 6, 6, 6, 7, 7, 7, 7,
                    8, 8, 8, 8, 9, 9, 9, 9,
                   10,10, 10,10,10,11,11,11,
                   11,11,12,12,12,12,12,12,
                   13,13,13,13,14,14,14,14,
                   15,15,15,15,16,16,16,16};
        /// <summary>
        /// Holds the same 64 values as _pan: a step n from 1 to 64 reads index n-1 and gives a
        /// speed from 1 to 16, e.g. step 5 gives 3 and step 64 gives 16. Steps beyond ±64 make
        /// Start throw IndexOutOfRangeException.
        /// </summary>
        private static int[] _tilt = new int[] { 
                    1, 2, 2, 2, 3, 3, 3, 3, 
                    4, 4, 4, 4, 5, 5, 5, 5,
                    6, 6, 6, 6, 7, 7, 7, 7,
                    8, 8, 8, 8, 9, 9, 9, 9,
                   10,10, 10,10,10,11,11,11,
                   11,11,12,12,12,12,12,12,
                   13,13,13,13,14,14,14,14,
                   15,15,15,15,16,16,16,16};
        private String[] _args;          //CGI送信の引数
        private String[] _argsZoom;      //CGI送信の引数　ズーム用
        /// <summary>
        /// Component生成
        /// </summary>
        /// <param name="equipment">機器情報クラス</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            this._equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        /// ダイレクト操作用Keydown
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="pan">パン</param>
        /// <param name="tilt">チルト</param>
        /// <param name="zoom">ズーム</param>
        /// <param name="direct">方向</param>
        /// <param name="activeX">ActiveXキー</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraDirectCtrlComponent.Start()");
            // Ends the previous loop before the argument fields are rebuilt.
            StopTimer();
            int iyou_pan = 0;
            if (pan > 0)
            {
                iyou_pan = _pan[pan - 1];
            }
            else if(pan < 0)
            {
                // atoper - atoper*2 is -(pan+1), so the index is -pan-1 and the sign is restored:
                // pan -1 reads index 0 and gives -1, and pan -64 gives -16. A pan of zero skips
                // both branches and stays 0.
                int atoper_pan = (pan + 1);
                iyou_pan = -_pan[atoper_pan - (atoper_pan * 2)];
            }

            int iyou_tilt = 0;
            if (tilt > 0)
            {
                iyou_tilt = _tilt[tilt - 1];
            }
            else if(tilt < 0)
            {
                int atoper_tilt = (tilt + 1);
                iyou_tilt = -_tilt[atoper_tilt - (atoper_tilt * 2)];
            }
            //引数を文字列に変換            
            _args = new string[] { Convert.ToString(iyou_pan), Convert.ToString(iyou_tilt) };
            // Zoom is not mapped through a table; its number is posted as given.
            _argsZoom = new string[] { Convert.ToString(zoom) };

            //送信処理
            TimerStart();
        }
            

        /// <summary>
        /// ダイレクト操作操作終了用KeyEnd
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraDirectCtrlComponent.End()");
            //送信処理
            StopTimer();
            // Three zeros, one more argument than Start builds, go to the end CGI once; the loop
            // is stopped first, so it is gone before _args is overwritten.
            _args = new string[] { Convert.ToString(0), Convert.ToString(0), Convert.ToString(0) };
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Direct_Ctrl_End_Cgi_SelviBex", _args);
        }

        /// <summary>
        /// CGI送信と、再度送信の為のタイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraDirectCtrlComponent.TimerStart()");
            //１回目のCGI送信
            _cgiName = "Direct_Ctrl_Cgi_SelviBex";
            // The first round goes out before the timer exists, so motion starts without waiting
            // an interval.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
            //１回目のZoomのCGI送信
            _cgiName = "Direct_Ctrl_Zoom_Cgi_SelviBex";
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _argsZoom);

            lock (this)
            {
                //再度送信用のタイマー開始
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
                _timer.Interval = _interval;
                // One-shot: the handler re-arms only after its posts return, so a slow post delays
                // the next round instead of overlapping it.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Clockイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            // A tick arriving after StopTimer finds the field null, posts nothing and is not
            // re-armed, which ends the loop.
            lock (this)
            {
                //２回目以降のCGI送信
                if (_timer != null)
                {
                    APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraDirectCtrlComponent.DirectCtrlClock()");
                    _cgiName = "Direct_Ctrl_Cgi_SelviBex";
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
                    //Zoom用のCGI送信
                    _cgiName = "Direct_Ctrl_Zoom_Cgi_SelviBex";
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _argsZoom);
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Timer後始末
        /// </summary>
        private void StopTimer()
        {
            lock(this)
            {
                // Does nothing when no loop runs, so Start and End may be called in any order.
                if (_timer != null)
                {
                    //タイマー破棄
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

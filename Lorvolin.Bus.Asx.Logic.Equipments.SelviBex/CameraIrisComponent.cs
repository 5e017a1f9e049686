/*
 * Open and Close each store a fixed argument and CGI name and call TimerStart, which posts once
 * right away and arms a one-shot timer whose handler re-posts the stored pair and re-arms it.
 * Every command calls StopTimer first, so switching between opening and closing replaces the loop
 * rather than running two. Reset posts a single request with argument 0 and starts no loop; End
 * only stops the loop and posts nothing.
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
    /// Opens or closes the iris by re-sending a CGI every interval until End. Reset is sent once.
    /// Each instance has its own timer.
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// Never enabled itself: StopTimer disposes it and TimerStart makes a new one. Null means
        /// no loop is running.
        /// </summary>
        Timer _timer = new Timer();  //再度用タイマー

        /// <summary>
        /// Set together with _args before TimerStart; the first post and every tick send whatever
        /// pair is stored.
        /// </summary>
        private String _cgiName;
        private String[] _args;
        
        private SelviBexComponent  _equipment;     //親コンポーネント
        /// <summary>
        /// The overloads taking timeInterval overwrite this for good, so later Open or Close calls
        /// without one keep the last value. A zero or negative value makes Timer.Interval throw
        /// ArgumentException in TimerStart, after the first post has already gone out.
        /// </summary>
        private int _interval = 1000;   //続けて送る場合の時間(1秒)
       
        /// <summary>
        ///  Component生成
        /// </summary>
        /// <param name="equipment">機器情報クラス</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.CameraIrisComponent()");
            this._equipment = (SelviBexComponent)equipment;
        }

        /// <summary>
        ///  絞りを開く
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Open(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.Open()");
            //引数を文字列に変換
            StopTimer();
            // Open sends 2 and Close sends -2, each under its own CGI name; the value is repeated
            // unchanged on each tick.
            _args = new string[] { "2" };
            _cgiName = "Iris_Open_Cgi_SelviBex";

            //送信処理
            TimerStart();
            return;
        }

        /// <summary>
        ///  絞りを開く
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="timeInterval">時間</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Open(int chNo, int timeInterval, IVideoActiveX activeX)
        {
            // Set before Open so the timer it arms uses this period.
            _interval = timeInterval;
            Open(chNo, activeX);
        }

        /// <summary>
        ///  絞りを閉じる
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Close(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.Close()");
            //引数を文字列に変換
            StopTimer();
            _args = new string[] { "-2" };
            _cgiName = "Iris_Close_Cgi_SelviBex";
            
            //送信処理
            TimerStart();
            return;
        }
        


        /// <summary>
        ///  絞りを閉じる
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="timeInterval">時間</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Close(int chNo, int timeInterval, IVideoActiveX activeX)
        {
            _interval = timeInterval;
            Close(chNo, activeX);
        }

        /// <summary>
        ///  自動調整
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void Reset(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.Reset()");
            //引数を文字列に変換
            StopTimer();
            // Stopping first keeps an open or close loop from re-posting after the reset request.
            _args = new string[] { "0" };

            //送信処理
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Iris_Reset_Cgi_SelviBex", _args);
            return;
        }

        /// <summary>
        ///  End
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ActiveXキー</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.End()");
            StopTimer();
            return;
        }
        
        /// <summary>
        /// CGI送信と、再度送信の為のタイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.TimerStart()");
            //１回目のCGI送信を行う
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
            
            // The timer is built and armed under the lock so StopTimer cannot clear the field
            // halfway; AutoReset false makes each tick fire once.
            lock (this)
            {
                //再度送信用のタイマー開始
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(IrisClock);
                _timer.Interval = _interval;
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Clockイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ElapsedEventArgs</param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            // A tick arriving after StopTimer finds the field null and ends the loop without
            // posting.
            lock (this)
            {
                //２回目以降のCGI送信
                if (_timer != null)
                {
                    APLog.Print(APLog.COMPONENT_SELVIBEX, APLog.LogLevel.TRACE, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args);
                    // Re-armed only after the post returns, so the next round comes one interval
                    // after this one ends.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Timer後始末
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                // Does nothing when no loop runs, so End and Reset may be called at any time.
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

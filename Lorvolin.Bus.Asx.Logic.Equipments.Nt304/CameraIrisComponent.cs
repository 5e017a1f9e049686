/*
 * Drives the iris of an NT304 encoder channel using the same repeat pattern as the focus
 * component. Open and Close set a CGI name and arguments. TimerStart posts once and arms a
 * one-shot timer, and IrisClock posts again and re-arms until StopTimer disposes and nulls the
 * timer. End and Reset stop any repeat, and Reset then posts a single reset request. The overloads
 * taking timeInterval change the repeat period before delegating to the plain Open or Close.
 */
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// NT304ネットワークカメラ カメラアイリス コンポーネント クラス。
	/// </summary>
    public class CameraIrisComponent : ICameraIris
    {
        /// <summary>
        /// Each iris component has its own timer, so one instance stopping or starting it
        /// does not affect the others.
        /// </summary>
        private Timer _timer = new Timer();
        private string _cgiName;
        private string[] _args;
        private Nt304Component _equipment;
        /// <summary>
        /// Repeat period in milliseconds, 1000 until an Open or Close overload with timeInterval
        /// replaces it. The new value then stays for every later repeat on this instance, including
        /// plain Open and Close calls.
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">NT304機器情報</param>
        public CameraIrisComponent(IEquipment equipment)
		{
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraIrisComponent.CameraIrisComponent()");
            _equipment = (Nt304Component)equipment;
		}
		
		/// <summary>
		/// アイリスを開く操作を開始する。
		/// </summary>
		/// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Open(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CameraIrisComponent.Open()");
            StopTimer();
            _args = new string[2];
            // "up" is sent for opening and "down" for closing, with the channel's ChNumber as the
            // second argument.
            _args[0] = "up";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();
            _cgiName = "Iris_Open_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// アイリスを開く操作を開始する。(停止時用)
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="timeInterval">タイマー間隔</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Open(int chNo, int timeInterval, IVideoActiveX activeX)
        {
            // The interval is set before Open so TimerStart arms the new timer with it. For
            // example, timeInterval 500 gives a tick about 500 ms after each post completes.
            _interval = timeInterval;
            Open(chNo, activeX);

        }

        /// <summary>
        /// アイリスを絞る操作を開始する。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Close(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CameraIrisComponent.Close()");
            StopTimer();
            _args = new string[2];
            _args[0] = "down";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();
            _cgiName = "Iris_Close_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// アイリスを絞る操作を開始する。(停止時用)
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="timeInterval">タイマー間隔</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Close(int chNo, int timeInterval, IVideoActiveX activeX)
        {
            // As in the Open overload, this interval persists for later Open and Close calls.
            _interval = timeInterval;
            Close(chNo, activeX);
        }

        /// <summary>
        /// アイリスの状態を初期化する。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Reset(int chNo, IVideoActiveX activeX) 
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraIrisComponent.Reset()");
            // Stopping first keeps an open or close repeat from continuing after the reset
            // request.
            StopTimer();
            _args = new string[2];
            _args[0] = "1";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();
            // Reset sends one request and arms no timer, so no End call is needed afterwards.
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName
                 , _equipment.HttpPort
                 , _equipment.UserName
                 , _equipment.Password
                 , _equipment.ProxySetting
                 , _equipment.ProxyName
                 , _equipment.ProxyPort
                 , _equipment.HealthCheckResult
                 , "Iris_Reset_Cgi_Nt304"
                 , _args
                );
        }

        /// <summary>
        /// アイリスを開く or 絞る操作を終了する。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraIrisComponent.End()");
            StopTimer();
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraIrisComponent.TimerStart()");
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
                , _args
                );
            // タイマー作成→スタート
            lock (this)
            {
                // A fresh timer is created on every start because StopTimer disposed and nulled
                // the previous one. Holding the lock means IrisClock and StopTimer wait until the
                // timer is fully set up.
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(IrisClock);
                _timer.Interval = _interval;
                // AutoReset false makes each arming produce one tick. IrisClock re-enables the
                // timer after its post, so posts never overlap and the gap between them is the
                // interval plus the post's duration.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// アイリスを調整するタイマー アイリス調整の継続
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報</param>
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraIrisComponent.IrisClock() 送信CGI：" + _cgiName);
            // 機器へCGI送信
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
                 , _args
                 );
            lock (this)
            {
                // If StopTimer ran while the post was in progress, _timer is null and the repeat
                // ends here instead of re-arming.
                if (_timer != null)
                {
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// アイリスを調整するタイマーを止める
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Dispose stops further ticks, and the null is what IrisClock checks. A second
                    // StopTimer call does nothing.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

/*
 * Drives focus on an NT304 encoder channel by posting control CGIs to the device through
 * ControlCgiSender. Auto sends one request and stops any repeat. Far and Near store a CGI name and
 * argument pair in fields and call TimerStart, which posts once and then arms a one-shot timer
 * whose FocusClock handler posts the same request and re-arms itself. The repetition continues
 * until End, or the next Far, Near or Auto call, runs StopTimer, which disposes the timer and sets
 * it to null. All timer creation, re-arming and disposal happen under lock(this).
 */
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// NT304ネットワークカメラ カメラフォーカス コンポーネント クラス。
	/// </summary>
    public class CameraFocusComponent : ICameraFocus
    {
        /// <summary>
        /// Each focus component owns its own timer; starting or stopping focus on one instance
        /// does not affect the timer used by the others.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// _cgiName and _args are read by the timer's callback thread. Each command replaces them
        /// only after the previous timer is stopped, so the callback repeats the most recent
        /// command.
        /// </summary>
        private string _cgiName;
        private string[] _args;
        private Nt304Component _equipment;
        /// <summary>
        /// Milliseconds from the end of one post to the next timer tick. Nothing in this class
        /// changes it, so repeats run at 1000 ms.
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">NT304機器情報</param>
        public CameraFocusComponent(IEquipment equipment)
		{
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.CameraFocusComponent()");
            _equipment = (Nt304Component)equipment;
		}
		
		/// <summary>
		/// 自動でフォーカスを合わせる。
		/// </summary>
		/// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Auto(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail, "CameraFocusComponent.Auto()");
            // Stopping first ensures a running Far or Near repeat does not keep sending after the
            // single auto-focus request.
            StopTimer();
            _args = new string[2];
            _args[0] = "on";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            // The second CGI argument is the channel's ChNumber from the dictionary entry, not
            // chNo itself. A chNo with no entry makes the lookup fail before anything is sent.
            _args[1] = encoderChInfo.ChNumber.ToString();
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName
                 , _equipment.HttpPort
                 , _equipment.UserName
                 , _equipment.Password
                 , _equipment.ProxySetting
                 , _equipment.ProxyName
                 , _equipment.ProxyPort
                 , _equipment.HealthCheckResult
                 , "Focus_Auto_Cgi_Nt304"
                 , _args
                );
        }

        /// <summary>
        /// フォーカスを遠くに合わせる。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Far(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.Far()");
            StopTimer();
            _args = new string[2];
            // The first argument is the step sent with each repeated post: 3 here and -3 in Near.
            _args[0] = "3";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();
            _cgiName = "Focus_Far_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// フォーカスを近くに合わせる。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void Near(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.Near()");
            StopTimer();
            _args = new string[2];
            _args[0] = "-3";
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            _args[1] = encoderChInfo.ChNumber.ToString();
            _cgiName = "Focus_Near_Cgi_Nt304";
            TimerStart();
        }

        /// <summary>
        /// フォーカスを合わせる操作を終了させる。
        /// </summary>
        /// <param name="chNo">エンコーダチャンネル番号</param>
        /// <param name="activeX">ビデオアクティブXインターフェイス</param>
        public virtual void End(int chNo, IVideoActiveX activeX)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.End()");
            StopTimer();
        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.TimerStart()");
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
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(FocusClock);
                _timer.Interval = _interval;
                // With AutoReset false the timer fires once per arming, and FocusClock re-enables
                // it after its post finishes, so ticks never overlap. Example with a post taking
                // 200 ms: posts start at about 0, 1200 and 2400 ms.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }
        /// <summary>
        /// フォーカスを調整するタイマーフォーカスの継続
        /// </summary>
        /// <param name="sender">オブジェクト情報</param>
        /// <param name="e">イベント情報</param>
        private void FocusClock(object sender, ElapsedEventArgs e)
        {
            APLog.Print("Nt304", APLog.LogLevel.InDetail,"CameraFocusComponent.FocusClock() 送信CGI：" + _cgiName);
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
                if(_timer != null)
                {
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// フォーカスを調整するタイマーを止める
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if(_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}

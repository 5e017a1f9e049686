/*
 * Drives continuous pan, tilt and zoom for one Nt304 channel by posting the same direct-control
 * CGI command at once and then again every second until stopped. Start turns signed pan and tilt
 * steps into device values through two lookup tables and stores them with the channel and zoom in
 * _args. It then calls TimerStart, which posts once and arms a one-shot timer whose handler posts
 * again and re-arms it. StopTimer disposes and clears _timer under a lock, and that is what ends
 * the repeat. End stops the repeat and then posts one all-zero command.
 */
using Lorvolin.Bus.Asx.FW;
using System;
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラの直接制御を行う
    /// </summary>
    public class CameraDirectCtrlComponent : ICameraDirectCtrl, ICommand
    {
        /// <summary>
        /// Pan lookup: a step n from 1 to 64 reads entry n-1, and a step of -n reads the same entry
        /// with its sign flipped, so this range depends on the table keeping 64 entries.
        /// </summary>
        private static int[] _pan = {83,   87,   89,   92,   95,   97,   99,  103,
								105,  107,  111,  113,  115,  119,  121,  123,
								125,  127,  129,  130,  133,  135,  139,  141,
								143,  146,  147,  149,  153,  155,  157,  158,
								159,  161,  162,  165,  167,  168,  170,  171,
								173,  174,  175,  176,  178,  179,  180,  181,
								183,  184,  185,  186,  188,  189,  190,  199,
								209,  216,  223,  229,  234,  237,  241,  255};

        /// <summary>
        /// Tilt lookup, indexed the same way as _pan; entries 0 to 54 equal _pan's and the later
        /// ones differ.
        /// </summary>
        private static int[] _tilt = {83,   87,   89,   92,   95,   97,   99,  103,
								105,  107,  111,  113,  115,  119,  121,  123,
								125,  127,  129,  130,  133,  135,  139,  141,
								143,  146,  147,  149,  153,  155,  157,  158,
								159,  161,  162,  165,  167,  168,  170,  171,
								173,  174,  175,  176,  178,  179,  180,  181,
								183,  184,  185,  186,  188,  189,  190,  192,
								193,  194,  196,  197,  199,  201,  203,  204};

        /// <summary>
        /// Per instance like the timer, so each instance keeps its own argument set and repeat.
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
        /// Both the repeated movement command and End's stop command go to this one CGI name.
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi_Nt304";
        /// <summary>
        /// This first Timer is never started; the first StopTimer call disposes it, and TimerStart
        /// creates a new one.
        /// </summary>
        private Timer _timer = new Timer();


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器操作部コンポーネント</param>
        public CameraDirectCtrlComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Nt304Component.
            _equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// パン・チルト･ズームの開始を行う。
        /// パン方向：-90～90
        /// チルト方向：0～60
        /// ズーム方向：0～255
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="pan">パン方向</param>
        /// <param name="tilt">チルト方向</param>
        /// <param name="zoom">ズーム方向</param>
        /// <param name="direct">直接指定方向：値なし</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.Start()");

            // The stop runs before the table lookups, so an out-of-range value cannot leave the
            // earlier repeat running.
            StopTimer();

            // A pan of 0 skips both branches and sends 0, a value the tables do not contain.
            int panDirection = 0;
            if (pan > 0)
            {
                // Pan 1 reads _pan[0] = 83. Any pan above 64 indexes past the table and throws
                // IndexOutOfRangeException.
                panDirection = _pan[pan - 1];
            }
            else if (pan < 0)
            {
                // With pan -5, temp is -4.
                int temp = pan + 1;

                // temp - temp*2 equals -temp, that is -(pan+1). Pan -5 therefore reads _pan[4] =
                // 95 and sends -95, the mirror of pan 5. Pan -1 reads _pan[0] and sends -83, and
                // pan below -64 throws.
                panDirection = -(_pan[temp - (temp * 2)]);
            }

            int tiltDirection = 0;
            if (tilt > 0)
            {
                // Tilt 3 reads _tilt[2] = 89; a tilt above 64 throws.
                tiltDirection = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                int temp = tilt + 1;

                // Tilt -3 gives temp -2 and index 2, and sends -89.
                tiltDirection = -(_tilt[temp - (temp * 2)]);
            }

            // A fresh array on each call, so the array an earlier timer posted is never changed in
            // place. The order is channel, pan, tilt, zoom.
            _args = new string[4];

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[0] = Convert.ToString(encoderCh.ChNumber);

            //パン方向の設定
            _args[1] = Convert.ToString(panDirection);

            //チルト方向の設定
            _args[2] = Convert.ToString(tiltDirection);

            //ズーム方向の設定
            _args[3] = Convert.ToString(zoom);

            // Posts the first command at once; repeats begin one interval later.
            TimerStart();
        }

        /// <summary>
        /// パン・チルト･ズームの終了を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="activeX">ビデオコンポーネント</param>
        public void End(int chNo, IVideoActiveX activeX)
        {
           
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.End()");

            // Ends the repeat before the stop command is built, so the last movement command is
            // not posted after it.
            StopTimer();

            // Same four-slot layout as Start, so the stop goes through the same CGI name.
            _args = new string[4];

            //チャンネル番号の設定
            EncoderChInfo encoderCh = _equipment.EncoderChDictionary[chNo];
            _args[0] = Convert.ToString(encoderCh.ChNumber);
            _args[1] = Convert.ToString(0);
            _args[2] = Convert.ToString(0);
            _args[3] = Convert.ToString(0);

            // One post with zero pan, tilt and zoom. _args keeps these zeros, but no timer is
            // running to resend them.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort,
            _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort,_equipment.HealthCheckResult,
            _cgiName, _args);
        }

        #region プライベート メソッド

        /// <summary>
        /// タイマーを起動する。
        /// </summary>
        private void TimerStart()
        {
          
            // The first post happens here, outside the lock; the timer below handles only the
            // later repeats.
            APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.TimerStart()");


            //CGIを呼び出し。

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                 _equipment.HttpPort,
                 _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting, _equipment.ProxyName,
                 _equipment.ProxyPort,_equipment.HealthCheckResult,
                 _cgiName, _args);

            // タイマー
            lock (this)
            {
                // A new timer replaces the one StopTimer disposed.
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(DirectCtrlClock);
                _timer.Interval = _interval;
                // AutoReset false makes the timer fire once; DirectCtrlClock re-enables it after
                // posting, so a slow post delays the next one instead of overlapping it.
                _timer.AutoReset = false;
                _timer.Enabled = true;

               
            }
        }

        #region タイマー処理

        /// <summary>
        /// タイムアウト処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DirectCtrlClock(object sender, ElapsedEventArgs e)
        {
            // Uses the same lock as StopTimer: a stop either finishes first, so this check
            // returns, or waits until this post and re-arm finish.
            lock (this)
            {
                // パン・チルト用のタイマーが生きているか確認
                if (_timer == null)
                {
                    return;
                }


                // Posts whatever _args holds now, which is the set stored by the latest Start.
                APLog.Print("Nt304", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + _cgiName);

                //CGIを呼び出し。

                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,_equipment.HttpPort,
                    _equipment.UserName,_equipment.Password,
                    _equipment.ProxySetting, _equipment.ProxyName,_equipment.ProxyPort,_equipment.HealthCheckResult,
                    _cgiName, _args);

                // タイマーリセット
                _timer.Enabled = true;

            }
        }

        /// <summary>
        /// タイマーストップ
        /// </summary>
        private void StopTimer()
        {
            lock (this)
            {
                if (_timer != null)
                {
                    // Dispose stops the timer, and clearing the field is what DirectCtrlClock
                    // checks. If the timer is already null, the call does nothing.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #endregion

        #endregion
    }
}

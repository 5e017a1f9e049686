/*
 * Drives continuous pan, tilt and zoom on an NS202 camera through one fixed control CGI, using the
 * equipment's host, credentials, proxy and health settings. Start maps the signed pan and tilt
 * steps to values from two lookup tables, stores them with the zoom value in _args, then posts
 * them once and arms a one-shot timer. Each tick posts the same _args again and re-arms the timer,
 * so the command repeats every _interval milliseconds. End stops the timer and posts an all-zero
 * command once. Start and End both call StopTimer first, so at most one timer stays live.
 */
using System;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using APLogLib = Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// ダイレクト制御アクション(NS202)クラス
	/// </summary>
    public class CameraDirectCtrlComponentNs202 : ICameraDirectCtrl
	{
        /// <summary>
        /// CGI引数配列
        /// </summary>
        private string[] _args;
        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment = null;
        /// <summary>
        /// タイマーインターバル
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// CGI種別
        /// </summary>
        private string _cgiName = "Direct_Ctrl_Cgi_Ns202a";
        /// <summary>
        /// タイマー
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        /// <summary>
        /// Indexed by the magnitude of the pan step minus one, so steps 1 to 64 use entries 0 to
        /// 63. A negative step reuses the same entry and negates it.
        /// </summary>
        private static int[] _pan		//パン方向のUCP値(1～64)
            =new int[] {
                83,     //1
                87,     //2
                89,     //3
                92,     //4
                95,     //5
                97,     //6
                99,     //7
                103,    //8
                105,    //9
                107,    //10
                111,    //11
                113,    //12
                115,    //13
                119,    //14
                121,    //15
                123,    //16
                125,    //17
                127,    //18
                129,    //19
                130,    //20
                133,    //21
                135,    //22
                139,    //23
                141,    //24
                143,    //25
                146,    //26
                147,    //27
                149,    //28
                153,    //29
                155,    //30
                157,    //31
                158,    //32
                159,    //33
                161,    //34
                162,    //35
                165,    //36
                167,    //37
                168,    //38
                170,    //39
                171,    //40
                173,    //41
                174,    //42
                175,    //43
                176,    //44
                178,    //45
                179,    //46
                180,    //47
                181,    //48
                183,    //49
                184,    //50
                185,    //51
                186,    //52
                188,    //53
                189,    //54
                190,    //55
                199,    //56
                209,    //57
                216,    //58
                223,    //59
                229,    //60
                234,    //61
                237,    //62
                241,    //63
                255,    //64
            };

        /// <summary>
        /// Matches _pan through step 55 and then rises more slowly, so the largest tilt value is
        /// 204 where pan reaches 255.
        /// </summary>
        private static int[] _tilt		//チルト方向のUCP値(1～64)
            = new int[] {
                83,     //1
                87,     //2
                89,     //3
                92,     //4
                95,     //5
                97,     //6
                99,     //7
                103,    //8
                105,    //9
                107,    //10
                111,    //11
                113,    //12
                115,    //13
                119,    //14
                121,    //15
                123,    //16
                125,    //17
                127,    //18
                129,    //19
                130,    //20
                133,    //21
                135,    //22
                139,    //23
                141,    //24
                143,    //25
                146,    //26
                147,    //27
                149,    //28
                153,    //29
                155,    //30
                157,    //31
                158,    //32
                159,    //33
                161,    //34
                162,    //35
                165,    //36
                167,    //37
                168,    //38
                170,    //39
                171,    //40
                173,    //41
                174,    //42
                175,    //43
                176,    //44
                178,    //45
                179,    //46
                180,    //47
                181,    //48
                183,    //49
                184,    //50
                185,    //51
                186,    //52
                188,    //53
                189,    //54
                190,    //55
                192,    //56
                193,    //57
                194,    //58
                196,    //59
                197,    //60
                199,    //61
                201,    //62
                203,    //63
                204,    //64
            };


		/// <summary>
		/// コンストラクタ
		/// </summary>
        public CameraDirectCtrlComponentNs202(IEquipment equipment)
		{
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.CameraDirectCtrlComponentNs202()");
            // The double cast compiles against any IEquipment, but it throws InvalidCastException
            // at run time unless the object is an Np1000Component.
            _equipment = (Np1000Component)(object)equipment;
		}

        /// <summary>
        /// カメラパン・チルト・ズーム処理を開始する
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">方向</param>
        /// <param name="activeX">アクティブ動画状況</param>
		public void Start(int chNo, int pan, int tilt, int zoom, string direct, IVideoActiveX activeX)
		{
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.Start()");

            // Zero stays 0. A positive step p reads _pan[p - 1]; for example, pan = 3 gives 89.
            // The step must lie in -64..64, or the array access throws.
            int pan_val = 0;
            if (pan > 0)
            {
                pan_val = _pan[pan-1];
            }
            else if (pan < 0)
            {
                // ii - 2 * ii equals -ii, which is -pan - 1. For example, pan = -1 gives ii = 0,
                // index 0 and -83, and pan = -64 gives ii = -63, index 63 and -255.
                int ii = pan + 1;
                pan_val = -_pan[ii - (2 * ii)];
            }

            // Mirrors the pan mapping on _tilt; for example, tilt = -2 reads index 1 and gives
            // -87.
            int tilt_val = 0;
            if (tilt > 0)
            {
                tilt_val = _tilt[tilt - 1];
            }
            else if (tilt < 0)
            {
                int ii = tilt + 1;
                tilt_val = -_tilt[ii - (2 * ii)];
            }
           
			// カメラ直接ズームタイマー停止
			StopTimer();

            // CGI設定
			_args = new string[3];
			// The CGI takes pan, tilt and zoom in this order as decimal strings; zoom is passed
			// through without any table lookup.
			_args[0] = Convert.ToString(pan_val);
			_args[1] = Convert.ToString(tilt_val);
			_args[2] = Convert.ToString(zoom);

			// Posts the command at once and arms the repeat timer, which re-reads this _args array
			// on every tick.
			TimerStart();
		}

        /// <summary>
        /// カメラパン・チルト・ズーム処理を停止する
        /// </summary>
        /// <param name="chNo">チャンネルNo</param>
        /// <param name="activeX">アクティブ動画状況</param>
        public void End(int chNo, IVideoActiveX activeX)
        {
            // Disposes the timer before the final post, so no pending tick can resend the last
            // movement after the zero command.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.End()");

            // カメラ直接ズームタイマー停止
            StopTimer();

            // NS202 はボダンを離しても止まらないので、ここで再度呼び出す！

            // CGI設定
            _args = new string[3];
            // The zeros replace _args instead of editing it.
            _args[0] = Convert.ToString(0);
            _args[1] = Convert.ToString(0);
            _args[2] = Convert.ToString(0);

			// サーバに対しCGI送信(方向ズーム) ※ 非同期通信
			ControlCgiSender.PostEquipmentCgi(
						_equipment.HostName,
						_equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
						_equipment.ProxySetting,
						_equipment.ProxyName,
						_equipment.ProxyPort,
						_equipment.HealthCheckResult,
						_cgiName,
						_args);
		}

        /// <summary>
        /// カメラ方向ズーム処理を開始します。
        /// </summary>
		private void TimerStart()
		{
            // Sends immediately so the camera reacts without waiting one interval; the new Timer
            // replaces the field that StopTimer has just cleared.
            APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.TimerStart()");

			// サーバに対しCGI送信(方向ズーム) ※ 非同期通信
			ControlCgiSender.PostEquipmentCgi(
						_equipment.HostName,
						_equipment.HttpPort,
                        _equipment.UserName,
                        _equipment.Password,
						_equipment.ProxySetting,
						_equipment.ProxyName,
						_equipment.ProxyPort,
						_equipment.HealthCheckResult,
						_cgiName,
						_args);

            // 定周期タイマ開始
            _timer = new System.Timers.Timer();
            // With AutoReset false the timer fires once; DirectCtrlClock turns it back on after
            // each post, so at most one tick is in progress at a time.
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
            _timer.Interval = _interval;
            _timer.AutoReset = false;
            _timer.Enabled = true;
		}

        /// <summary>
        /// カメラ方向ズームタイマーで呼ばれる処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
		private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
		{
            // Shares the lock with StopTimer, so a tick cannot post while the timer is being
            // disposed.
            lock (this)
            {

                // A null field means StopTimer has run; the tick then ends without posting or
                // re-arming.
                if (_timer != null)
                {
                    APLogLib.APLog.Print("Np1000", APLogLib.APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.DirectCtrlClock() cgi=" + _cgiName);

                    // サーバに対しCGI送信(方向ズーム) ※ 非同期通信
                    ControlCgiSender.PostEquipmentCgi(
					            _equipment.HostName,
					            _equipment.HttpPort,
                                _equipment.UserName,
                                _equipment.Password,
					            _equipment.ProxySetting,
					            _equipment.ProxyName,
					            _equipment.ProxyPort,
					            _equipment.HealthCheckResult,
					            _cgiName,
					            _args);

                    // Re-arms the one-shot timer for the next interval.
                    _timer.Enabled = true;
                }
            }
		}

        /// <summary>
        /// カメラ方向ズーム処理を停止します。
        /// </summary>
		private void StopTimer()
		{
            // Also disposes the unused Timer created by the field initializer the first time it
            // runs; later calls with _timer already null do nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
		}
	}
}

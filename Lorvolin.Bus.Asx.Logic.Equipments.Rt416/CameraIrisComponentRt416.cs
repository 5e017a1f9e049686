/*
 * Drives a camera's iris through the video control's CameraIris command. Open and Close store the
 * control and a direction, send the command at once, then keep resending it from a one-shot
 * System.Timers.Timer that re-arms itself after each tick, so the iris command repeats until
 * StopTimer runs. Every public method calls StopTimer first, so a new request ends the previous
 * repeat loop before doing anything else. Reset and End send a single default or stop code without
 * starting a timer. The timer tick and StopTimer share lock(this) and the _timer field, which is
 * null while no loop is running.
 */
using System;

using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Rt416;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using AxRt416Video;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// CAM虹彩操作クラス
	/// </summary>
	public class CameraIrisComponentRt416 : ICameraIris, ICommand
	{
		#region 定数定義
		/// <summary>操作状態 :虹彩停止</summary>
		private const short OPERATION_STATUS_STOP = 0;
		/// <summary>操作状態 :虹彩空ける</summary>
		private const short OPERATION_STATUS_OPEN = 1;
		/// <summary>操作状態 :虹彩閉じる</summary>
		private const short OPERATION_STATUS_CLOSE = 2;
		/// <summary>操作状態 :虹彩デフォルト</summary>
		private const short OPERATION_STATUS_DEFAULT = 3;
		#endregion

		#region インスタンス変数
		/// <summary>RT416の機器オブジェクト</summary>
		private Rt416Component _equipment;
		/// <summary>Timer(虹彩) </summary>
		private System.Timers.Timer _timer = new System.Timers.Timer();
		/// <summary>AxRt416Videoコントロールコンポーネントインスタンス変数</summary>
		private Rt416VideoControl _activeX;
		/// <summary>操作中状態</summary>
		private short _operationStatus;
		/// <summary>AxRt416Videoコントロールの呼び出しＩｎｔｅｒｖａｌ（ミリ秒）</summary>
		private int _interval = 1000;
		#endregion

		#region インスタンス・メソッド

		/// <summary>
		/// 虹彩操作のコンストラクタ
		/// </summary>
		/// <param name="equipment">機器インスタンス(IEquipment)</param>
		public CameraIrisComponentRt416(IEquipment equipment)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.CameraIrisComponentRt416()");
			// The cast throws InvalidCastException when the equipment is not an Rt416Component; a
			// null argument is stored as null.
			_equipment = (Rt416Component)equipment;
		}

		#region ICameraIris メンバ

		/// <summary>
		/// 指定したカメラを開く（デフォルトではTimer Interval=1000）
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void Open(Int32 chNo, IVideoActiveX activeX)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.Open()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			// Ends any loop still repeating an earlier open or close before the control and
			// direction fields are replaced, since every tick reads both of them.
			StopTimer();

			// Kept in a field because each timer tick sends the command through this control; the
			// cast throws InvalidCastException if the host is a different control type.
			_activeX = (Rt416VideoControl)activeX.AxHost;
			
			_operationStatus = OPERATION_STATUS_OPEN;
			// Sends the first command immediately and arms the repeat timer.
			TimerStart();
		}

		/// <summary>
		/// 指定したカメラを指定時間(msec)開く
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="timeInterval">Interval（ミリ秒）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void Open(Int32 chNo, Int32 timeInterval, IVideoActiveX activeX)
		{
			// The interval stays in the field, so later calls to the two-argument Open or Close
			// reuse it instead of the initial 1000 ms; for example Open(1, 250, x) followed by
			// Close(1, x) repeats the close every 250 ms.
			_interval = timeInterval;
			Open(chNo, activeX);
		}

		/// <summary>
		/// 指定したカメラを閉じる（デフォルトではTimer Interval=1000）
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void Close(Int32 chNo, IVideoActiveX activeX)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.Close()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			StopTimer();

			_activeX = (Rt416VideoControl)activeX.AxHost;
			
			_operationStatus = OPERATION_STATUS_CLOSE;
			TimerStart();
		}

		/// <summary>
		/// 指定したカメラを指定時間(msec)閉じる
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="timeInterval">Interval（ミリ秒）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void Close(Int32 chNo, Int32 timeInterval, IVideoActiveX activeX)
		{
			_interval = timeInterval;
			Close(chNo, activeX);
		}

		/// <summary>
		/// Defaultにする
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void Reset(Int32 chNo, IVideoActiveX activeX)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.Reset()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			StopTimer();

			Rt416VideoControl activeControl = (Rt416VideoControl)activeX.AxHost;
			// Sent once with no timer, after StopTimer has ended any repeat loop; this control is
			// not stored in _activeX.
			activeControl.CameraIris(OPERATION_STATUS_DEFAULT);
		}

		/// <summary>
		/// Endを送信する
		/// </summary>
		/// <param name="chNo">カメラ番号（1 ～ 4）</param>
		/// <param name="activeX">AxRt416Videoコントロール</param>
		public virtual void End(Int32 chNo, IVideoActiveX activeX)
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.End()");

			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}
			StopTimer();

			Rt416VideoControl activeControl = (Rt416VideoControl)activeX.AxHost;
			// The stop code is sent a single time, after the repeat loop has already been ended
			// above.
			activeControl.CameraIris(OPERATION_STATUS_STOP);
		}

		#endregion


		#region プライベートメソッド

		/// <summary>
		/// 虹彩呼出し用TIMER開始処理
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.TimerStart()");

			// The first send happens here, synchronously, so the first tick comes one interval
			// later; with _interval 1000 the command goes out at about 0, 1000, 2000 ms and so on.
			// A fresh timer is created below because StopTimer disposes the old one and leaves the
			// field null.
			_activeX.CameraIris(_operationStatus);

			//タイマーの設定を初期化
			_timer = new System.Timers.Timer();
			//Elapsed イベントのイベント ハンドラを登録 
			_timer.Elapsed += new System.Timers.ElapsedEventHandler(this.IrisClock);
			//TimerのIntervalプロパティは、Intervalプロパティに、AxRt416Videoコントロールの呼び出しＩｎｔｅｒｖａｌを設定（ミリ秒）
			_timer.Interval = _interval;
			//AutoResetプロパティで周期的に動作させるかを設定する (falseの時一定時間後に1回だけ動作）
			_timer.AutoReset = false;
			// Enabling starts the single countdown; IrisClock re-enables it after each send, which
			// turns the one-shot timer into a repeat that only StopTimer ends.
			_timer.Enabled = true;
		}

		
		/// <summary>
		/// 虹彩呼出し用クロック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IrisClock(Object sender, System.Timers.ElapsedEventArgs e)
		{

			// Runs on a thread-pool thread; the lock shared with StopTimer keeps a tick from
			// sending or re-arming while the timer is being disposed and nulled.
			lock (this)
			{
				// Null means StopTimer already ran, so a tick that fires late sends nothing and
				// the loop ends.
				if (_timer != null)
				{
					APLog.Print("Rt416", APLog.LogLevel.Infomation, "CameraIrisComponentRt416.IrisClock()");

					_activeX.CameraIris(_operationStatus);

					// Re-arms the one-shot timer for another interval.
					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// 虹彩呼出し用TIMERのStop処理
		/// </summary>
		private void StopTimer()
		{
			// Disposing stops further Elapsed events, and the null field tells any tick already
			// waiting on this lock not to resend.
			lock (this)
			{
				if (_timer != null)
				{
					//Timer解放
					_timer.Dispose();
					//Timerのインスタンスをnullにリセットしておく。
					_timer = null;
				}
			}
		}
		#endregion
	
		#endregion
	}
}

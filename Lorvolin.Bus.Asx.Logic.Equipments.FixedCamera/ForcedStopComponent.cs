/*
 * Tears down a fixed camera's live view in a set order. It stops the logon retry thread, marks the
 * video control stopped, stops and clears the WebMedia control, resets the audio status, then logs
 * off from the camera. The elapsed time in milliseconds is logged at the end, and the method
 * returns true whenever it gets there without throwing.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	/// <summary>
	///強制停止処理機能クラス
	/// </summary>
	public class ForcedStopComponent : IForcedStop, ICommand
	{
		private FixedCameraComponent	_equipment;	//機器管理情報クラスへの参照

		/// <summary>
		///コンストラクタ
		/// </summary>
		public ForcedStopComponent(IEquipment equipment)
		{
			//機器管理情報クラスへの参照取得
			_equipment = (FixedCameraComponent)equipment;
		}

		/// <summary>
		///強制停止
		/// </summary>
		public bool ForcedStop(IVideoActiveX[] activeX)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.DETAIL, "ForcedStopComponent.ForcedStop() Start");

			int startTicks = System.Environment.TickCount;
            
			//引数チェック
			if(activeX == null)
			{
				throw new ArgumentNullException( "activeX" );
			}
			// Exactly one video control is accepted. An empty or longer array throws before any
			// state is touched.
			if( activeX.Length != 1)
			{
				throw new ArgumentException( "ActiveXLengthError" );
			}

			//ログインリトライスレッドが立っていれば強制停止をする。
			_equipment.StopLogOnRetry();

			//映像終了
			activeX[0].Status = VideoActiveXStatus.STOP;

			// WebMediaB activexのstop/live/clear処理を行う(行わないと'スタブに不正なポインタが渡されました'例外が発生)
			// この処理は、「他アプリへ移動」した時のTemporaryCallStop機能の前にも行われる
			AxWebMedia webMedia = (AxWebMedia)activeX[0].AxHost;
			webMedia.StopSend();
			webMedia.StopLive();
			webMedia.ClearImage();
            			
			//音声も強制停止する場合はここ
			//映像を止めずに音声のみの場合はここを呼ばない。

			//音声状態
			_equipment.StopAudioStatus();
			
			//ログアウト
			// WebMediaが終わる前にポートを開放してはならない
			_equipment.LogOff();

			int endTicks = System.Environment.TickCount;
			// startTicks is reused to hold the duration; for example, a start of 1000 and an end
			// of 1250 logs time=250.
			startTicks = endTicks - startTicks;
			APLog.Print("FixedCamera", APLog.LogLevel.DETAIL, "ForcedStopComponent.ForcedStop() End time=" + startTicks);

			return true;
		}
	}
}

using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 画面分割数と全体FPS値から映像毎のフレームレートを計算するクラスです。
	/// フレームレートは1/100fps単位の整数で扱います（1500は15fps）。
	/// </summary>
	public static class FrameRateCalculation
	{
		/// <summary>MPEG4デコードモード：等倍</summary>
		public const int Mpeg4DecModeFull = 0;

		/// <summary>MPEG4デコードモード：1/2</summary>
		public const int Mpeg4DecModeHalf = 1;

		/// <summary>MPEG4デコードモード：1/4</summary>
		public const int Mpeg4DecModeQuarter = 2;

		/// <summary>
		/// レコーダ配信のライブ映像1画面あたりのフレームレートを返します。
		/// </summary>
		/// <param name="screenNumber">画面分割数</param>
		/// <param name="allFrameRate">全体FPS値(1/100fps)</param>
		/// <returns>フレームレート(1/100fps)</returns>
		public static int GetRecorderLiveRate(int screenNumber, int allFrameRate)
		{
			return allFrameRate / Math.Max(screenNumber, 1);
		}

		/// <summary>
		/// 再生映像1画面あたりのフレームレートを返します。
		/// </summary>
		/// <param name="screenNumber">画面分割数</param>
		/// <param name="allFrameRate">全体FPS値(1/100fps)</param>
		/// <returns>フレームレート(1/100fps)</returns>
		public static int GetPlayRate(int screenNumber, int allFrameRate)
		{
			return allFrameRate / Math.Max(screenNumber, 1);
		}

		/// <summary>
		/// カメラ配信（JPEG）のライブ映像1画面あたりのフレームレートを返します。
		/// カメラに設定したフレームレートを超えません。
		/// </summary>
		/// <param name="screenNumber">画面分割数</param>
		/// <param name="allFrameRate">全体FPS値(1/100fps)</param>
		/// <param name="resolution">解像度</param>
		/// <param name="frameRate">カメラに設定したフレームレート(fps)</param>
		/// <returns>フレームレート(1/100fps)</returns>
		public static int GetCameraLiveRate(int screenNumber, int allFrameRate, ResolutionType resolution, float frameRate)
		{
			int rate = allFrameRate / Math.Max(screenNumber, 1);
			int cameraRate = (int)(frameRate * 100);
			return (cameraRate > 0) ? Math.Min(rate, cameraRate) : rate;
		}

		/// <summary>
		/// SelviBexカメラのライブ映像1画面あたりのフレームレートを返します。
		/// カメラに設定したフレームレートを超えません。
		/// </summary>
		/// <param name="screenNumber">画面分割数</param>
		/// <param name="allFrameRate">全体FPS値(1/100fps)</param>
		/// <param name="frameRate">カメラに設定したフレームレート(fps)</param>
		/// <returns>フレームレート(1/100fps)</returns>
		public static int GetSelviBexLiveRate(int screenNumber, int allFrameRate, float frameRate)
		{
			return GetCameraLiveRate(screenNumber, allFrameRate, ResolutionType.None, frameRate);
		}

		/// <summary>
		/// 画面分割数に合わせたMPEG4のデコードモードを返します。
		/// </summary>
		/// <param name="screenNumber">画面分割数</param>
		/// <returns>デコードモード</returns>
		public static int GetMpeg4DecMode(int screenNumber)
		{
			if (screenNumber <= 1)
			{
				return Mpeg4DecModeFull;
			}
			if (screenNumber <= 4)
			{
				return Mpeg4DecModeHalf;
			}
			return Mpeg4DecModeQuarter;
		}
	}
}

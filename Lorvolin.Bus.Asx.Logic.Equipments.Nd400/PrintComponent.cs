/*
 * Captures the current frame from the video ActiveX control and attaches a print timestamp. The
 * timestamp comes from the frame's date string, the frame time zone and the daylight-saving flag.
 * The playback status and the camera's DisplayImage setting choose which time zone is applied, or
 * whether the current time is used instead.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>印刷部品。</summary>
	public class PrintComponent : IPrint, ICommand
	{
		private Nd400Component _equipment;

		#region コンストラクタ

		/// <summary>コンストラクタ。</summary>
		/// <param name="equipment">機器インスタンス。</param>
		public PrintComponent(IEquipment equipment)
		{
			// The cast throws InvalidCastException unless the equipment is an Nd400Component,
			// because DisplayImage is read from it later.
			_equipment = (Nd400Component)equipment;
		}

		#endregion コンストラクタ
		
		#region メソッド

		/// <summary>画像指定領域から情報取得。</summary>
		/// <param name="activeX">ビデオActiveX制御。</param>
		/// <returns>印刷用情報。</returns>
		public VideoImage
GetImageData(IVideoActiveX activeX)
		{
			APLog.Print("Nd400", APLog.LogLevel.Normal, "PrintComponent.GetImageData()");
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			// AxHost must be an AxWebMedia control, or the cast throws.
			AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX.AxHost;

			string dateTime = string.Empty;
			int timeMode;

			APLog.Print("Nd400", APLog.LogLevel.Normal, "PrintComponent.GetImageData() webVideoCtrl.GetImageData() Start");
			// The control fills dateTime and timeMode through out parameters. The frame time zone
			// is read separately, after a non-null image is known.
			System.Drawing.Image image = webVideoCtrl.GetImageData(out dateTime, out timeMode);
			APLog.Print("Nd400", APLog.LogLevel.Normal, "PrintComponent.GetImageData() webVideoCtrl.GetImageData() End");
			if (image == null)
			{
				return null;
			}

			VideoImage videoImage = new VideoImage();
			videoImage.Image = image;

			//日時取得
			int timeZone = webVideoCtrl.FrameTimeZone;
			// Any status other than these three leaves PrintDateTime unset.
			switch (activeX.Status)
			{
				case VideoActiveXStatus.LivePlay:
					// A DisplayImage value of 1 for this camera applies the frame's own time zone.
					if (_equipment.DisplayImage[activeX.CameraId] == 1)
					{
						videoImage.PrintDateTime = ChangeAsDateTime(timeZone, dateTime, timeMode);
					}
					else if (!string.IsNullOrEmpty(dateTime))
					{
						// Otherwise a frame date string is still used, but with time zone 0.
						videoImage.PrintDateTime = ChangeAsDateTime(0, dateTime, timeMode);
					}
					else
					{
						// With no frame date string at all during live play, the time of capture
						// is used.
						videoImage.PrintDateTime = AsDateTime.FromNow();
					}
					break;
				case VideoActiveXStatus.PlayStop:
				case VideoActiveXStatus.Pause:
					// When paused or stopped, an empty date string gives a null PrintDateTime,
					// because ChangeAsDateTime returns null.
					videoImage.PrintDateTime = ChangeAsDateTime(timeZone, dateTime, timeMode);
					break;
			}
			
			return videoImage;
		}


		#endregion メソッド

		#region 非公開メソッド
		
		/// <summary>AsDateTime型変換。</summary>
		/// <param name="timeZone">タイムゾーン。</param>
		/// <param name="frameDate">日時。</param>
		/// <param name="timeMode">夏時間モード。</param>
		/// <returns>AsDateTime型。</returns>
		private static AsDateTime
ChangeAsDateTime(int timeZone, string frameDate, int timeMode)
		{
			APLog.Print("Nd400", APLog.LogLevel.Normal, "PrintComponent.ChangeAsDateTime()");

			AsDateTime asDateTime = null;

			if (!string.IsNullOrEmpty(frameDate))
			{
				// Returns null when frameDate is null or empty.
				DateTime dt = AsDateTime.GetDateTimeFromString(frameDate, true);
				bool daylight = false;
				// timeMode 1 is the daylight-saving mode: a parsed 12:00 becomes 13:00, and
				// daylight is passed as true. Any other timeMode value leaves the time as parsed.
				if (timeMode == 1)
				{
					daylight = true;
					dt = dt.AddHours(1);
				}

				asDateTime = AsDateTime.FromLocalTime(dt, timeZone, daylight);
			}

			return asDateTime;
		}
		#endregion 非公開メソッド
	}
}

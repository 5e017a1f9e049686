/*
 * Pairs a thumbnail image with its capture time; both are freely settable and start as null or
 * default.
 */
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// 映像＋時刻のサムネイル画像
	/// </summary>
	public class VideoImage
	{
		// フィールド

		AsDateTime _printDateTime;
		Image _image;
		
		#region プロパティ
		/// <summary>
		/// サムネイル画像データを取得または設定します。
		/// </summary>
		public Image Image
		{
			get { return _image; }
			set { _image = value; }
		}
		
		
		/// <summary>
		/// サムネイル画像が取得された時刻を取得または設定します。
		/// </summary>
		public AsDateTime PrintDateTime
		{
			get { return _printDateTime; }
			set { _printDateTime = value; }
		}
		
		#endregion
	}
}

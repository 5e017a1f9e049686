/*
 * Wraps a log retention period in days for a list control. The day count itself is the item value,
 * and it is also the number embedded in the resource key. That key is used to read the display
 * text from the Strings resources. The constants offer 31, 92, 184 and 366.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// ログ保存日数 リストコントロールアイテムクラス
	/// </summary>
	class LogSaveDaysItem : ListControlItemBase
	{
		#region 定数

		/// <summary>アイテムタイプ-31日</summary>
		public const int ItemLogSaveDays31 = 31;
		/// <summary>アイテムタイプ-92日</summary>
		public const int ItemLogSaveDays92 = 92;
		/// <summary>アイテムタイプ-184日</summary>
		public const int ItemLogSaveDays184 = 184;
		/// <summary>アイテムタイプ-366日</summary>
		public const int ItemLogSaveDays366 = 366;

		/// <summary>リソースファイル用文字列</summary>
		private const string ITEM_NAME_RESOURCE_KEY = "MNT_CTL_LOG_SAVE_DAYS_{0}";		
		#endregion

		#region LogSaveDaysItemクラスのコンストラクタ

		/// <summary>
		/// LogSaveDaysItemクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="itemValue">アイテムに設定する値</param>
		public LogSaveDaysItem(int itemValue)
			: base(itemValue)
		{
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// リソースから表示文字列を取得するリソースキー値を返す
		/// </summary>
		/// <value>アイテムの文字列を取得するためのリソースキー値</value>
		protected override string ResourceName
		{
			get
			{
				// ItemLogSaveDays184 yields MNT_CTL_LOG_SAVE_DAYS_184, so each day count offered
				// needs its own resource entry.
				string tag = string.Format(CultureInfo.InvariantCulture, 
					ITEM_NAME_RESOURCE_KEY,
					ItemValue);
				// The manager is rebuilt on every read from the assembly holding
				// MiddleItemMaintenanceDelete. A day count with no matching entry makes GetString
				// return null.
				ResourceManager manager = 
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", 
					typeof(MiddleItemMaintenanceDelete).Assembly);
				return manager.GetString(tag);
			}
		}
		#endregion
	}
}

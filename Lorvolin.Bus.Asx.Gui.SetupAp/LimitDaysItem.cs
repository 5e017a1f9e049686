/*
 * A password-expiry list item whose display text comes from the string resources, using a key
 * built from the item's integer value.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// パスワード有効日数 リストコントロールアイテムクラス
	/// </summary>
	class LimitDaysItem : ListControlItemBase
	{
		#region 定数

		/// <summary>アイテムタイプ-31日</summary>
		public const int ItemLimitDays31 = 0;
		/// <summary>アイテムタイプ-92日</summary>
		public const int ItemLimitDays92 = 1;
		/// <summary>アイテムタイプ-184日</summary>
		public const int ItemLimitDays184 = 2;

		/// <summary>リソースファイル用文字列</summary>
		private const string ITEM_NAME_RESOURCE_KEY = "USR_CTL_LIMIT_DAYS_{0}";
		#endregion

		#region LimitDaysItemクラスのコンストラクタ

		/// <summary>
		/// LimitDaysItemクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="itemValue">アイテムに設定する値</param>
		public LimitDaysItem(int itemValue)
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
				// For ItemLimitDays92 (value 1), the key is "USR_CTL_LIMIT_DAYS_1".
				string tag = string.Format(CultureInfo.InvariantCulture,
					ITEM_NAME_RESOURCE_KEY,
					ItemValue);
				// A new ResourceManager is created on each read, using MiddleItemUserMain's
				// assembly; GetString returns null if the key is absent.
				ResourceManager manager =
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
					typeof(MiddleItemUserMain).Assembly);
				return manager.GetString(tag);
			}
		}
		#endregion
	}
}

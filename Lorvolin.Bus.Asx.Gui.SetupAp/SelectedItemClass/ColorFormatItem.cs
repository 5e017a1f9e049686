/*
 * Wraps a colour format item value for a list control and supplies its display text by formatting
 * the value into a resource key and reading it from the Strings resources. The constants name the
 * values 0 and 1.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp.SelectedItemClass
{
	/// <summary>
	/// 表示カラーフォーマット リストコントロールアイテムクラス
	/// </summary>
	class ColorFormatItem : ListControlItemBase
	{
		#region 定数

		/// <summary>アイテムタイプ-方式0</summary>
		public const int ItemColorFormat0 = 0;
		/// <summary>アイテムタイプ-方式1</summary>
		public const int ItemColorFormat1 = 1;

		/// <summary>リソースファイル用文字列</summary>
		private const string ITEM_NAME_RESOURCE_KEY = "SYS_CTL_BASIC_COLOR_FORMAT_{0}";
		
		#endregion

		#region 表示カラーフォーマット クラスのコンストラクタ

		/// <summary>
		/// 表示カラーフォーマットクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="itemValue">アイテムに設定する値</param>
		public ColorFormatItem(int itemValue)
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
				// ItemColorFormat1 gives SYS_CTL_BASIC_COLOR_FORMAT_1. The invariant culture keeps
				// the key's digits the same under any user culture.
				string tag = string.Format(CultureInfo.InvariantCulture,
					ITEM_NAME_RESOURCE_KEY,
					ItemValue);
				// Each read builds a new manager over the assembly holding MiddleItemMonitorLive.
				// GetString returns null when the formatted key has no entry.
				ResourceManager manager =
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
					typeof(MiddleItemMonitorLive).Assembly);
				return manager.GetString(tag);
			}
		}
		#endregion
	}
}

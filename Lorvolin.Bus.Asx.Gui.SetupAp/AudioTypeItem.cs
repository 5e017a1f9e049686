/*
 * Wraps an integer item value for a list control and supplies its display text by formatting the
 * value into a resource key and reading that key from the Strings resources. The public constants
 * name the values 0, 1 and 2.
 */
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// 音声種別 リストコントロールアイテムクラス
	/// </summary>
	class AudioTypeItem : ListControlItemBase
	{
		#region 定数

		/// <summary>アイテムタイプ-アイテム0</summary>
		public const int ItemAudio0 = 0;
		/// <summary>アイテムタイプ-アイテム1</summary>
		public const int ItemAudio1 = 1;
		/// <summary>アイテムタイプ-アイテム2</summary>
		public const int ItemAudio2 = 2;

		/// <summary>リソースファイル用文字列</summary>
		private const string ITEM_NAME_RESOURCE_KEY = "EVT_CTL_AUDIO_TYPE_{0}";
		
		#endregion

		#region 音声種別 リストコントロールアイテムクラスのコンストラクタ

		/// <summary>
		/// AudioTypeItemクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="itemValue">アイテムに設定する値</param>
		public AudioTypeItem(int itemValue)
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
				// The value 2 gives the key EVT_CTL_AUDIO_TYPE_2. The invariant culture keeps the
				// key's digits the same whatever culture the user runs under.
				string tag = string.Format(CultureInfo.InvariantCulture, 
					ITEM_NAME_RESOURCE_KEY,
					ItemValue);
				// A new manager is built on every read and takes its resources from the assembly
				// holding MiddleItemEventAlarm. GetString returns null when no resource has the
				// formatted key.
				ResourceManager manager = 
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
					typeof(MiddleItemEventAlarm).Assembly);
				return manager.GetString(tag);
			}
		}
		#endregion
	}
}

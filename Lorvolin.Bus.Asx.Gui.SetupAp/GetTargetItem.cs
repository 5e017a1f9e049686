/*
 * Wraps an integer item value for a list control and turns it into display text by formatting it
 * into a resource key and reading that key from the Strings resources. The public constants name
 * the values 1 and 2.
 */
using System.Text;
using System.Globalization;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// 取得対象 リストコントロールアイテムクラス
	/// </summary>
	class GetTargetItem : ListControlItemBase
	{
		#region 定数

		/// <summary>アイテムタイプ-レコーダ</summary>
		public const int ItemTypeRecorder = 1;
		/// <summary>アイテムタイプ-カメラ</summary>
		public const int ItemTypeCamera = 2;
		/// <summary>リソースファイル用文字列</summary>
		private const string ITEM_NAME_RESOURCE_KEY = "EQP_CTL_GETTARGET_{0}";

		#endregion

		#region GetTargetItem クラスのコンストラクタ

		/// <summary>
		/// GetTargetItem クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="itemValue">アイテムに設定する値</param>
		public GetTargetItem(int itemValue)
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
				// ItemTypeCamera (2) becomes EQP_CTL_GETTARGET_2. Formatting with the invariant
				// culture keeps the key's digits independent of the user's culture.
				string tag = string.Format(CultureInfo.InvariantCulture,
					ITEM_NAME_RESOURCE_KEY,
					ItemValue);
				// The resources come from the assembly containing
				// MiddleItemEquipmentCameraSettingForm, and a new manager is created on each read.
				// GetString returns null if the key has no entry.
				ResourceManager manager =
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
					typeof(MiddleItemEquipmentCameraSettingForm).Assembly);
				return manager.GetString(tag);
			}
		}
		#endregion
	}
}

using System.Text;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	///  未定義アイテムクラス
	/// </summary>
	internal class UnknownItem : ListControlItemBase
	{
		/// <summary>
		/// 未定義の値(0)
		/// </summary>
		public const int ItemTypeUnknown = 0;

		/// <summary>
		/// アイテムの名称(リソースキー)
		/// </summary>
		private const string ITEM_NAME_RESOURCE_KEY = "EQP_CTL_UNKNOWN";

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="itemValue">アイテムの値</param>
		public UnknownItem(int itemValue) : base(itemValue)
		{
		}

		/// <summary>
		/// アイテムの名称(リソースキー)を取得
		/// </summary>
		protected override string ResourceName
		{
			get
			{
				// リソースの名称をローカライズされた文字列値に変換して返す
				string resourceKey = ITEM_NAME_RESOURCE_KEY;
				// A new ResourceManager is created on every read. The strings are looked up in the
				// assembly that holds MiddleItemEquipmentCameraSettingForm.
				ResourceManager stringsResource =
				new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

				// The key is fixed, so every UnknownItem shows the same name whatever its value.
				// If the key is missing, GetString returns null.
				return stringsResource.GetString(resourceKey);
			}
		}
	}
}

using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	///  自動ライブ画面表示数アイテムクラス
	/// </summary>
	internal class AutoLiveScreenCountItem : ListControlItemBase
	{
		/// <summary>
		/// 1画面表示(1)
		/// </summary>
		public const int ItemAutoLiveScreen1 = 1;

		/// <summary>
		/// 4画面表示(4)
		/// </summary>
		public const int ItemAutoLiveScreen4 = 4;

		/// <summary>
		/// 9画面表示(9)
		/// </summary>
		public const int ItemAutoLiveScreen9 = 9;

		/// <summary>
		/// 16画面表示(16)
		/// </summary>
		public const int ItemAutoLiveScreen16 = 16;

		/// <summary>
		/// アイテムの名称(リソースキー)
		/// </summary>
		private const string ITEM_NAME_RESOURCE_KEY = "EVT_CTL_AUTO_LIVE_SCREEN_COUNT_{0}";

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="itemValue">アイテムの値</param>
		public AutoLiveScreenCountItem(int itemValue) : base(itemValue)
		{
		}

		/// <summary>
		/// アイテムの名称(リソースキー)を取得
		/// </summary>
		protected override string ResourceName
		{
			// Each screen count has its own resource key. For example, an ItemValue of 9 gives the
			// key EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9. The invariant culture keeps the digits in the
			// key the same whatever the user's locale.
			get
			{
				// リソースの名称をローカライズされた文字列値に変換して返す
				string resourceKey = string.Format(CultureInfo.InvariantCulture,
													ITEM_NAME_RESOURCE_KEY, ItemValue);
				ResourceManager stringsResource =
					new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventAlarm).Assembly);
				
				// A value without a matching resource key, such as one other than 1, 4, 9 or 16,
				// gives a null name.
				return stringsResource.GetString(resourceKey);
			}
		}
	}
}

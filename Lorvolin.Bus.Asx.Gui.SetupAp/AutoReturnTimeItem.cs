/*
 * Turns a fixed set of integer choices into list entries whose display text comes from localized
 * strings. The base constructor reads ResourceName once and keeps the result as the item's name.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    internal class AutoReturnTimeItem : ListControlItemBase {
        public const int ItemAutoReturnTime0 = 0;

        public const int ItemAutoReturnTime1 = 10000;

        public const int ItemAutoReturnTime2 = 20000;

        public const int ItemAutoReturnTime3 = 30000;

        public const int ItemAutoReturnTime4 = 60000;

        public const int ItemAutoReturnTime5 = 300000;

        private const string ITEM_NAME_RESOURCE_KEY = "EVT_CTL_AUTO_RETURN_TIME_{0}";

        public AutoReturnTimeItem(int itemValue)
            : base(itemValue) {
        }

        protected override string ResourceName {
            get {
                // Invariant formatting keeps the key independent of UI culture, so 10000 gives
                // EVT_CTL_AUTO_RETURN_TIME_10000.
                string tag = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                           ITEM_NAME_RESOURCE_KEY,
                                           this.ItemValue);
                System.Resources.ResourceManager resources= new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventAlarm).Assembly);

                // This runs from the base constructor, so it may rely only on ItemValue; a missing
                // key yields a null name.
                return resources.GetString(tag);
            }
        }
    }
}

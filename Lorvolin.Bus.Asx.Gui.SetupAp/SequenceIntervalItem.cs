/*
 * List-control item for the sequence interval choices; each item's display text is a resource
 * string whose key contains the item value.
 */
using System.Globalization;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    internal class SequenceIntervalItem : ListControlItemBase
    {
        /// <summary>
        /// Thirteen preset values: 3000, then every 5000 from 5000 up to 60000.
        /// </summary>
        public const int ItemSequenceInterval0 = 3000;

        public const int ItemSequenceInterval1 = 5000;

        public const int ItemSequenceInterval2 = 10000;

        public const int ItemSequenceInterval3 = 15000;

        public const int ItemSequenceInterval4 = 20000;

        public const int ItemSequenceInterval5 = 25000;

        public const int ItemSequenceInterval6 = 30000;

        public const int ItemSequenceInterval7 = 35000;

        public const int ItemSequenceInterval8 = 40000;

        public const int ItemSequenceInterval9 = 45000;

        public const int ItemSequenceInterval10 = 50000;

        public const int ItemSequenceInterval11 = 55000;

        public const int ItemSequenceInterval12 = 60000;

        private const string ITEM_NAME_RESOURCE_KEY = "MON_CTL_SEQUENCE_INTERVAL_{0}";

        public SequenceIntervalItem(int itemValue) : base(itemValue)
        {
        }

        protected override string ResourceName
        {
            get
            {
                // The invariant culture keeps the key the same under any UI culture; for example,
                // 15000 gives MON_CTL_SEQUENCE_INTERVAL_15000.
                string resourceName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_RESOURCE_KEY, ItemValue);
                // A new ResourceManager is created on each read; GetString looks the key up for
                // the current UI culture and returns null when the key is absent.
                ResourceManager l_ResourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMonitorLive).Assembly);
                return l_ResourceManager.GetString(resourceName);
            }
        }
    }
}

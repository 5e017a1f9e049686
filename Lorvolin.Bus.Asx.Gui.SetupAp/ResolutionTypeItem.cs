using System;
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Choice list entry for resolutions; the shown text is looked up by value, e.g. 3 (VGA) reads
    /// EQP_CTL_RESOLUTION_3. Entries sort by value.
    /// </summary>
    internal class ResolutionTypeItem : ListControlItemBase, IComparable
    {
        private const String ITEM_NAME_RESOURCE_KEY = "EQP_CTL_RESOLUTION_{0}";

        public ResolutionTypeItem(Int32 itemValue)
            : base(itemValue)
        {
        }

        protected override String ResourceName
        {
            get
            {
                String resourceName = String.Format(CultureInfo.InvariantCulture, ITEM_NAME_RESOURCE_KEY, this.ItemValue);

                ResourceManager l_ResourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

                return l_ResourceManager.GetString(resourceName);
            }
        }

        /// <summary>
        /// 解像度の値で比較する
        /// </summary>
        public int CompareTo(object obj)
        {
            ListControlItemBase other = obj as ListControlItemBase;
            if (other == null)
            {
                return 1;
            }
            return this.ItemValue.CompareTo(other.ItemValue);
        }
    }
}

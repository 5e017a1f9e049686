using System;
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Choice list entry for compression types; the shown text is looked up by value, e.g. 2
    /// (H.264) reads EQP_CTL_COMPRESS_TYPE_2.
    /// </summary>
    internal class CompressTypeItem : ListControlItemBase
    {
        private const String ITEM_NAME_RESOURCE_KEY = "EQP_CTL_COMPRESS_TYPE_{0}";

        public CompressTypeItem(Int32 itemValue)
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
    }
}

/*
 * List-control item for the camera stream mode choices; each value gets its display name from a
 * resource string whose key is built from that value.
 */
using System;
using System.Text;
using System.Resources;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    internal class StreamTypeItem : ListControlItemBase
    {
        /// <summary>
        /// 取得機能：Unkown
        /// </summary>
        public const int ItemTypeUnkown = 0;
        /// <summary>
        /// 取得機能：カメラの任意の機能
        /// </summary>
        public const int ItemTypeAuto = 1;
        /// <summary>
        /// 取得機能：JPEG/H.264
        /// </summary>
        public const int ItemType1 = 2;
        /// <summary>
        /// 取得機能：H.264/H.264
        /// </summary>
        public const int ItemType2 = 3;

        /// <summary>
        /// The item value fills the placeholder, so ItemType2, whose value is 3, is looked up as
        /// EQP_CTL_STREAM_MODE_3.
        /// </summary>
        private const String ITEM_NAME_RESOURCE_KEY = "EQP_CTL_STREAM_MODE_{0}";

        public StreamTypeItem(Int32 itemValue)
            : base(itemValue)
        {
        }

        protected override String ResourceName
        {
            get
            {
                String resourceName = String.Format(CultureInfo.InvariantCulture, ITEM_NAME_RESOURCE_KEY, this.ItemValue);

                // Reads the same Strings resource base name that Program uses, from the assembly
                // containing MiddleItemEquipmentCameraSettingForm, so the text follows the current
                // UI culture.
                ResourceManager l_ResourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

                return l_ResourceManager.GetString(resourceName);
            }
        }
    }
}

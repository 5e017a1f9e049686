/*
 * Gives the list entries for the full-screen resolution of the live view, where value 0 stands for
 * the one-split screen and value 1 for the four-split screen. The display text is read from the
 * string resources of the assembly that holds MiddleItemEquipmentCameraSettingForm, using a key
 * built from the item value.
 */
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// ライブ表示全画面表示解像度リストアイテム
    /// </summary>
    internal class LiveResolutionItem
        : ListControlItemBase
    {
        /// <summary>
        /// 1分割
        /// </summary>
        public const int ItemTypeLiveResolutionScreeen_1 = 0;

        /// <summary>
        /// 4分割
        /// </summary>
        public const int ItemTypeLiveResolutionScreeen_4 = 1;

        /// <summary>
        /// リソースのキー
        /// </summary>
        private const string ITEM_NAME_RESOURCE_KEY = "EQP_CTL_LIVE_RESOLUTION_{0}";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="itemValue">項目の値</param>
        public LiveResolutionItem(int itemValue) : base(itemValue)
        {
        }

        /// <summary>
        /// The getter can throw from the resource lookup, so the analysis warning about throwing in
        /// a property is suppressed.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1065:AvoidExceptionsInUnexpectedLocations",
            Justification = "FW（リソースマネージャ）でスローされる可能性あり。 ")]
        protected override string ResourceName
        {
            get
            {
                // An ItemValue of 1 gives the key "EQP_CTL_LIVE_RESOLUTION_1".
                string name = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_RESOURCE_KEY, this.ItemValue);

                // A new manager is built on every read.
                System.Resources.ResourceManager resMg = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                    typeof(SetupAp.MiddleItemEquipmentCameraSettingForm).Assembly);
                // Returns null if the key has no entry.
                return resMg.GetString(name);
            }
        }
    }
}

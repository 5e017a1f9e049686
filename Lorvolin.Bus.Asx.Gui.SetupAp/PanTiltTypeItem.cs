/*
 * Turns a stored integer pan-tilt type into the localized text shown for it in a list control. The
 * value is kept by the ListControlItemBase base class, and the ResourceName override builds a
 * resource key from that value and reads the string from the assembly's Strings resources. The two
 * constants name the values the item is given, so each maps to its own key.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// パンチルト種類のアイテム
    /// </summary>
    internal class PanTiltTypeItem : ListControlItemBase
    {
        #region コンストラクタ
        /// <summary>
        /// パンチルト種類をコンボボックスに表示するためのクラスのコンストラクタ。
        /// </summary>
        /// <param name="itemValue"> パンチルト種類        </param>
        public PanTiltTypeItem(int itemValue) : base(itemValue)
        {
        }
        #endregion

        #region パンチルト種類の定数
        /// <summary> パンチルト種類(OK)を格納するマジックナンバー。 </summary>
        public const int ItemTypePanTiltOk = 1;

        /// <summary> パンチルト種類(Fixed)を格納するマジックナンバー。 </summary>
        public const int ItemTypeFixed = 2;
        #endregion

        #region <<ResourceName>> プロパティ
        /// <summary>
        /// リソースネーム
        /// </summary>
        private const string ITEM_NAME_RESOURCE_KEY = "EQP_CTL_PANTILTTYPE_{0}";
        /// <summary>
        /// リソースネームのプロパティ。
        /// </summary>
        protected override string ResourceName
        {
            get
            {
                // The key index is ItemValue minus one, so ItemTypePanTiltOk (1) reads
                // "EQP_CTL_PANTILTTYPE_0" and ItemTypeFixed (2) reads "EQP_CTL_PANTILTTYPE_1".
                // InvariantCulture keeps the digits the same under every UI culture. A new
                // ResourceManager is built on each read, GetString uses the current UI culture,
                // and a key missing from the resources yields null.
                return new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                                  typeof(MiddleItemEquipmentCameraSettingForm).Assembly).GetString(
                                  string.Format(
                                      System.Globalization.CultureInfo.InvariantCulture,
                                      ITEM_NAME_RESOURCE_KEY, this.ItemValue - 1));
            }
        }
        #endregion
    }
}

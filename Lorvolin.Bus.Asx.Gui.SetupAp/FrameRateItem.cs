/*
 * Defines one frame-rate choice for a list control: the base class stores the integer value, and
 * ResourceName turns it into localized display text. ItemType01 to ItemType05 carry the frame
 * count itself, ItemType1 to ItemType15 carry ten times the per-second count (15 becomes 150),
 * ItemTypeAll is 300 and ItemTypeAuto is 0.
 */
using System;
using System.Text;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// フレームレート情報の定義
    /// </summary>
    class FrameRateItem : ListControlItemBase
    {
        #region メンバ定数
        /// <summary>フレームレート オート再生</summary>
        public const Int32 ItemTypeAuto = 0;

        /// <summary>フレームレート 1fps</summary>
        public const Int32 ItemType01 = 1;
        /// <summary>フレームレート 2fps</summary>
        public const Int32 ItemType02 = 2;
        /// <summary>フレームレート 3fps</summary>
        public const Int32 ItemType03 = 3;
        /// <summary>フレームレート 5fps</summary>
        public const Int32 ItemType05 = 5;

        /// <summary>フレームレート 1フレーム/1秒表記</summary>
        public const Int32 ItemType1 = 10;
        /// <summary>フレームレート 2フレーム/1秒表記</summary>
        public const Int32 ItemType2 = 20;
        /// <summary>フレームレート 3フレーム/1秒表記</summary>
        public const Int32 ItemType3 = 30;
        /// <summary>フレームレート 5フレーム/1秒表記</summary>
        public const Int32 ItemType5 = 50;
        /// <summary>フレームレート 10フレーム/1秒表記</summary>
        public const Int32 ItemType10 = 100;
        /// <summary>フレームレート 15フレーム/1秒表記</summary>
        public const Int32 ItemType15 = 150;

        /// <summary>フレームレート Max 30fps</summary> 
        public const Int32 ItemTypeAll = 300;
        #endregion

        /// <summary>
        /// 各言語リソースのキー文字列
        /// </summary>
        private const String ITEM_NAME_RESOURCE_KEY = "EQP_CTL_FRAMERATE_{000}";

        /// <summary>
        /// フレームレート情報の定義インスタンスの初期化
        /// </summary>
        /// <param name="itemValue"></param>
        public FrameRateItem(Int32 itemValue)
            : base(itemValue)
        {
        }

        /// <summary>
        /// リソースファイル名の初期化
        /// </summary>
        protected override String ResourceName
        {
            get
            {
                // The format item {000} is argument index 0, so ItemValue 150 yields the key
                // EQP_CTL_FRAMERATE_150, and invariant culture keeps the digits the same in every
                // locale.
                String tempKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, ITEM_NAME_RESOURCE_KEY, ItemValue);
                // The string table is read from the assembly that holds
                // MiddleItemEquipmentCameraSettingForm, and a new ResourceManager is built on
                // every read of this property.
                ResourceManager resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);
                // GetString uses the current UI culture and returns null when the key is not in
                // the table.
                return resourceManager.GetString(tempKey);
            }
        }
    }
}

/*
 * Converts the interval chosen in the cboMaskInterval combo box into a VMD extraction interval in
 * seconds, and declares the delegate, enum and struct types that SearchForm uses for playback and
 * searching again. The conversion depends on whether CheckFindRecorderVMDSearch finds an NV200
 * among the recorders, because the combo box then offers a different list of choices.
 * ResearchInfomation groups the last search's unit, its selected group or map sequence numbers,
 * its event and VMD conditions and target collections, and its kind. The delegates hold no logic
 * here and only fix the signatures of callbacks for one-stroke playback, SD play mode display,
 * clearing image areas and stopping playback.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using Lorvolin.Bus.Asx.Logic.Setting;
    using Lorvolin.Bus.Asx.Gui.LiveMonitor;
    using System.Resources;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.FW.DateLib;

    public partial class SearchForm : Form
    {
        /// <summary>
        /// getVMDMaskIntervalValue メソッド
        /// </summary>
        /// <returns>
        /// 抽出間隔(秒)
        /// </returns>
        private int GetVMDMaskIntervalValue()
        {
            // Both branches read the same SelectedIndex against different tables, so the combo box
            // items must match the recorder kind before this is called. The same index gives a
            // different interval in each table: index 1 is 5 seconds here but 60 seconds in the
            // else branch.
            if (CheckFindRecorderVMDSearch(new string[] { NV200 }))
            {
                
                int maskinterval = cboMaskInterval.SelectedIndex;

                switch (maskinterval)
                {
                    case 0:
                        return 1;       // 1秒
                    case 1:
                        return 5;       // 5秒
                    case 2:
                        return RT416_IMAGE_INDEX;      // 10秒
                    case 3:
                        // Indexes 3 to 6 give 30, 60, 300 and 600 seconds, that is 30 seconds, 1
                        // minute, 5 minutes and 10 minutes.
                        return 30;      // 30秒
                    case 4:
                        return 60;      // 1分
                    case 5:
                        return 300;       // 5分
                    case 6:
                        return 600;       // 10分
                    // Any other index throws instead of falling back to an interval, including -1
                    // when nothing is selected. The message names the property that was out of
                    // range.
                    default:
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");

                }
            }
            else
            {
                // This table has only four choices, 1 second, 1 minute, 1 hour and 1 day, so index
                // 3 returns 86400, which is 24 × 3600.
                switch (cboMaskInterval.SelectedIndex)
                {
                    case 0:
                        return 1;       // 1秒
                    case 1:
                        return 60;      // 1分
                    case 2:
                        return 3600;    // 1時間
                    case 3:
                        return 86400;   // 24時間
                    // An index above 3, or -1 when nothing is selected, throws just as in the
                    // NV200 branch.
                    default:
                        throw new InvalidOperationException("cboMaskInterval.SelectedIndex");
                }
            }
        }
        /// <summary>
        /// The ClearImageArea delegate
        /// </summary>
        public delegate void ClearImageArea();

        /// <summary>
        /// 関係機器検索単位
        /// </summary>
        public enum EventSearchUnit
        {
            /// <summary>録画機単位</summary>
            Recorder,
            /// <summary>録画機グループ単位</summary>
            Group,
            /// <summary>マップ単位</summary>
            Map,
        }

        /// <summary>
        /// 検索種別
        /// </summary>
        public enum KindOfSearch
        {
            /// <summary>
            /// None is the enum's zero value, so the searchType of a new ResearchInfomation reads
            /// None until a search kind is stored in it.
            /// </summary>
            None,
            Event,
            Vmd,
        }
        /// <summary>
        /// One stroke playback
        /// </summary>
        /// <param name="imageinfo">Image info</param>
        /// <param name="playTime">Play time</param>
        /// <param name="sdSearchStatus">Sd search status</param>
        public delegate void OneStrokePlay(ImageAreaUC.ImageInfo imageinfo, AsDateTime playTime,SdSearchStatus sdSearchStatus);

        /// <summary>
        /// Sets the displays sd play mode
        /// </summary>
        /// <param name="sdMode">The sdMode</param>
        public delegate void SetDisplaySdPlayMode(SdSearchStatus sdMode);

        /// <summary>
        /// Stop play all area
        /// </summary>
        public delegate void StopPlayAllArea();

        /// <summary>
        /// 再検索情報
        /// </summary>
        public struct ResearchInfomation
        {
            /// <summary>
            /// 最後に行った検索の検索単位(イベント検索画面、VMD検索画面で共通です)
            /// </summary>
            public EventSearchUnit eventSearchUnit;
            /// <summary>
            /// 選択したグループ情報のシーケンス番号のコレクション、eventSearchUnitがGroup時に使用
            /// </summary>
            public Collection<int> groupSeqNo;
            /// <summary>
            /// 選択したマップ情報のシーケンス番号のコレクション、eventSearchUnitがMap時に使用
            /// </summary>
            public Collection<int> mapSeqNo;
            /// <summary>
            /// 検索条件、SearchFormのeventSearchConditionとvmdSearchConditionに同じものを格納
            /// searchFormから取得するとReadOnly扱いになるため
            /// 最後に行ったのが検索でなくても常に最後に行った検索条件を格納してください
            /// </summary>
            public SearchCondition eventSearchCondition;
            /// <summary>
            /// 検索条件、SearchFormのeventSearchConditionTargetとvmdSearchConditionTargetに同じものを格納
            /// searchFormから取得するとReadOnly扱いになるため
            /// 最後に行ったのが検索でなくても常に最後に行った検索条件を格納してください
            /// </summary>
            public SearchTargetEquipmentInfoCollection eventSearchTargetCollection;
            /// <summary>
            /// 検索条件、SearchFormのeventSearchConditionとvmdSearchConditionに同じものを格納
            /// searchFormから取得するとReadOnly扱いになるため
            /// 最後に行ったのが検索でなくても常に最後に行った検索条件を格納してください
            /// </summary>
            public SearchCondition vmdSearchCondition;
            /// <summary>
            /// 検索条件、SearchFormのeventSearchConditionTargetとvmdSearchConditionTargetに同じものを格納
            /// searchFormから取得するとReadOnly扱いになるため
            /// 最後に行ったのが検索でなくても常に最後に行った検索条件を格納してください
            /// </summary>
            public SearchTargetEquipmentInfoCollection vmdSearchTargetCollection;
            /// <summary>
            /// 最後に行った検索の種別
            /// </summary>
            public KindOfSearch searchType;
        }
    }
}

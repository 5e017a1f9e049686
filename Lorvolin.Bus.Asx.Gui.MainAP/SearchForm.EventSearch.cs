/*
 * Builds, checks and restores an event search on the search form. SetEventSearchCondition reads
 * the event-type checkboxes, the text combo and the date/time controls into _eventSearchCondition.
 * SetEventSearchTargetCollection turns the checked recorders and cameras, groups or maps into
 * _eventSearchTargetInfoCollection, with one entry per equipment. SetMaintainsEventSearchData then
 * copies both fields into _researchInfo, so it must run after the other two to keep current
 * values. The SetDisplay methods push a saved _researchInfo back into the controls. The handlers
 * keep only one target view active, sync tree parent and child checks, keep SD memory apart from
 * the eight ordinary event types, and rerun CheckEventSearchCondition to enable or disable the
 * Start button.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class SearchForm : Form
    {
        /// <summary>
        /// Builds a new SearchCondition on each call. Only checked boxes are written, as ON, so an
        /// unchecked box leaves its flag at whatever a new SearchCondition already holds.
        /// </summary>
        private void SetEventSearchCondition()
        {
            SearchCondition cdEven = new SearchCondition();
            //イベント検索
            cdEven.SearchType = SearchCondition.KindOfSearch.Event;     

            //チェックボックス設定
            if (this.chkManual.Checked == true)
            {
                cdEven.ManualSearch = SearchEventExistence.ON;
            }

            if (this.chkSchedule.Checked == true)
            {
                cdEven.ScheduleSearch = SearchEventExistence.ON;
            }

            if (this.chkEmergency.Checked == true)
            {
                cdEven.EmergencySearch = SearchEventExistence.ON;
            }

            if (this.chkSiteAlarm.Checked == true)
            {
                cdEven.CamAlmSearch = SearchEventExistence.ON;
            }

            if (this.chkTerminalAlarm.Checked == true)
            {
                cdEven.TrmSearch = SearchEventExistence.ON;
            }

            if (this.chkCommandAlarm.Checked == true)
            {
                cdEven.ComSearch = SearchEventExistence.ON;
            }

            if (this.chkVmd.Checked == true)
            {
                cdEven.VmdSearch = SearchEventExistence.ON;
            }

            if (this.chkLoss.Checked == true)
            {
                cdEven.LossSearch = SearchEventExistence.ON;
            }

            if (this.chkSdMemory.Checked == true)
            {
                cdEven.SdBackupSearch = SearchEventExistence.ON;
            }

            //テキスト選択
            if (cboText.Text == cboText.Items[0].ToString())
            {
                // The combo's item order fixes the mapping: index 0 is Both, 1 is ON and 2 is OFF.
                // SetDisplayEventSearchText uses the same mapping, so reordering the items means
                // changing both methods. The combo needs at least three items because each of the
                // three indexes is read. Text that matches none of them leaves TextSearch
                // unchanged.
                cdEven.TextSearch = SearchEventExistence.Both;
            }
            if (cboText.Text == cboText.Items[1].ToString())
            {
                cdEven.TextSearch = SearchEventExistence.ON;
            }
            if (cboText.Text == cboText.Items[2].ToString())
            {
                cdEven.TextSearch = SearchEventExistence.OFF;
            }
            // These six flags are read from their boxes whether or not grpiVMD is enabled.
            // CheckEventSearchCondition counts them only while grpiVMD is enabled.
            if (this.chkiVMDTerminalAlarm.Checked == true)
            {
                cdEven.iVMDtrmSearch = SearchEventExistence.ON;
            }
            if (this.chkLeftDetect.Checked == true)
            {
                cdEven.LeftDetectSearch = SearchEventExistence.ON;
            }
            if (chkDirectionDetect.Checked == true)
            {
                cdEven.DirectionDetectSearch = SearchEventExistence.ON;
            }
            if (this.chkInterferenceDetect.Checked == true)
            {
                cdEven.InterferenceDetectSearch = SearchEventExistence.ON;
            }
            if (this.chkMotionDetect.Checked == true)
            {
                cdEven.MotionDetectSearch = SearchEventExistence.ON;
            }
            if (this.chkRetentionDetect.Checked == true)
            {
                cdEven.RetentionDetectSearch = SearchEventExistence.ON;
            }

            // The date comes from the picker and its own time part is dropped. The hour is the
            // combo's SelectedIndex, so its items must be 0 to 23 in order. The minute is parsed
            // from the combo text, and seconds are always zero. For example, index 9 with minute
            // text "30" gives 09:30:00 on the picked day. An index of -1 makes the DateTime
            // constructor throw, and non-numeric minute text makes Convert.ToInt32 throw.
            cdEven.StartTime = new AsDateTime(new DateTime(
                dtpEventSearchFromDate.Value.Year,
                dtpEventSearchFromDate.Value.Month,
                dtpEventSearchFromDate.Value.Day,
                Convert.ToInt32(cboEventSearchFromHour.SelectedIndex),
                Convert.ToInt32(cboEventSearchFromMinute.Text),
                Convert.ToInt32("0")));

            // Built the same way as the start time. The order of start and end is not checked
            // here, because CheckEventSearchCondition requires start <= end before Start can be
            // enabled.
            cdEven.EndTime = new AsDateTime(new DateTime(
                dtpEventSearchToDate.Value.Year,
                dtpEventSearchToDate.Value.Month,
                dtpEventSearchToDate.Value.Day,
                Convert.ToInt32(cboEventSearchToHour.SelectedIndex),
                Convert.ToInt32(cboEventSearchToMinute.Text),
                Convert.ToInt32("0")));

            // Held only on the form here. SetMaintainsEventSearchData moves it into _researchInfo.
            this._eventSearchCondition = cdEven;
        }

        /// <summary>
        /// Returns true and replaces _eventSearchTargetInfoCollection when at least one target is
        /// found. Otherwise it shows a message in recorder or map mode (none in group mode),
        /// returns false and leaves the previous collection in place. In every case
        /// _researchInfo.eventSearchUnit is set, and in group or map mode the sequence list is
        /// replaced as well.
        /// </summary>
        private bool SetEventSearchTargetCollection()
        {
            SearchTargetEquipmentInfoCollection eventSearchTargetInfoCollection = new SearchTargetEquipmentInfoCollection();
            if (this.rboEventSearchRecorderUnit.Checked == true)
            {
                // レコーダー単位
                _researchInfo.eventSearchUnit = EventSearchUnit.Recorder;

                // Only root nodes are visited, and each is cast to EquipmentTreeNode. A root of
                // another type would throw InvalidCastException.
                foreach (TreeNode node in this.tvwEventSearchEquipmentUnit.Nodes)
                {
                    EquipmentTreeNode equNode = (EquipmentTreeNode)node;
                    // A recorder with no camera children is skipped even when it is checked.
                    if (node.Nodes.Count != 0)
                    {
                        if (node.Checked == true)
                        {
                            SearchTargetEquipmentInfo eventSearchTargetInfo = new SearchTargetEquipmentInfo();
                            // A checked recorder is added with whichever of its cameras are
                            // checked, which can be none, giving an empty TargetCameraIdList.
                            eventSearchTargetInfo.EquipmentId = equNode.EquipmentId;
                           
                                foreach (EquipmentTreeNode cmra in equNode.Nodes)
                                {
                                    if (cmra.Checked == true)
                                    {
                                        eventSearchTargetInfo.TargetCameraIdList.Add(cmra.CameraId);
                                    }
                                }
                            eventSearchTargetInfoCollection.Add(eventSearchTargetInfo);
                        }
                    }
                }
             }

            else if (this.rboEventSearchGroupUnit.Checked == true)
            {
                // Group mode merges the entries of all checked groups so that each EquipmentId
                // appears at most once, each with a camera list free of duplicates.
                this._researchInfo.eventSearchUnit = EventSearchUnit.Group;

                // listFrg turns true after the first entry is added and stays true for the rest of
                // the call. Before that the collection is empty, so there is nothing to merge
                // into. blFrg marks whether the current entry's equipment is already in the
                // collection.
                bool listFrg = false;
                bool blFrg = false;

                // A new list on each call, so only the groups checked now are remembered for
                // SetDisplayEventSearchUnit.
                this._researchInfo.groupSeqNo = new Collection<int>();
                foreach (ListViewItem lvi in this.lvwEventSearchGroupUnit.CheckedItems)
                {
                    blFrg = false;
                    GroupListItem lstItem = (GroupListItem)lvi;
                    // Each checked group's sequence number is recorded, even if none of its
                    // entries adds a target.
                    _researchInfo.groupSeqNo.Add(lstItem.GroupSeq);

                    // EquipmentId and CameraId are read as parallel arrays indexed by i, so both
                    // must have at least ScreenCount elements.
                    for (int i = 0; i < lstItem.ScreenCount; i++)
                    {
                        // A new info is created for every entry but is added only when the entry
                        // brings a new non-zero EquipmentId; otherwise it is dropped.
                        SearchTargetEquipmentInfo eventSearchTargetInfo = new SearchTargetEquipmentInfo();
                        if (listFrg == false)
                        {
                            // Entries whose EquipmentId is 0 never enter the collection. Because
                            // of this, the later search never matches 0 and such entries reach the
                            // skip in the else branch.
                            if (lstItem.EquipmentId[i] != 0)
                            {
                                eventSearchTargetInfo.EquipmentId = lstItem.EquipmentId[i];
                                eventSearchTargetInfo.TargetCameraIdList.Add(lstItem.CameraId[i]);
                                eventSearchTargetInfoCollection.Add(eventSearchTargetInfo);
                                listFrg = true;
                            }
                        }
                        else
                        {
                            int blIndex2 = 0;
                            // Scans the whole collection for an entry with the same equipment.
                            // Since each id is added at most once, at most one index matches. For
                            // example, group A with (5,1) and (5,2) plus group B with (5,1) and
                            // (7,3) yields 5:[1,2] and 7:[3].
                            for (int ii = 0; ii < eventSearchTargetInfoCollection.Count; ii++)
                            {
                                if (eventSearchTargetInfoCollection[ii].EquipmentId == lstItem.EquipmentId[i])
                                {
                                    blFrg = true;
                                    blIndex2 = ii;
                                }
                            }
                            if (blFrg == true)
                            {
                                bool kaku = false;
                                // Checks whether this camera is already listed, so a camera shared
                                // by several groups is added only once.
                                foreach (int id in eventSearchTargetInfoCollection[blIndex2].TargetCameraIdList)
                                {
                                    if (id == lstItem.CameraId[i])
                                    {
                                        kaku = true;
                                    }
                                }
                                if (kaku == false)
                                {
                                    eventSearchTargetInfoCollection[blIndex2].TargetCameraIdList.Add(lstItem.CameraId[i]);
                                }
                                // blFrg must be reset here. blIndex2 restarts at 0 for each entry,
                                // so a stale true would merge a later new equipment into the first
                                // entry instead of adding it.
                                blFrg = false;
                            }
                            else
                            {
                                if (lstItem.EquipmentId[i] != 0)
                                {
                                    eventSearchTargetInfo.EquipmentId = lstItem.EquipmentId[i];
                                    eventSearchTargetInfo.TargetCameraIdList.Add(lstItem.CameraId[i]);
                                    eventSearchTargetInfoCollection.Add(eventSearchTargetInfo);
                                }
                            }
                        }
                    }
                }
            }

            else
            {
                // Map mode is the fallback and is taken whenever neither the recorder nor the
                // group radio is checked.
                this._researchInfo.eventSearchUnit = EventSearchUnit.Map;

                bool listFrg = false;
                bool blFrg = false;

                // Replaced on each call, like groupSeqNo, so only the maps checked now are
                // recorded.
                this._researchInfo.mapSeqNo = new Collection<int>();
                foreach (ListViewItem lvi in this.lvwEventSearchMapUnit.CheckedItems)
                {
                    blFrg = false;
                    MapListItem lstItem = (MapListItem)lvi;
                    // Recorded for every checked map, including one with no cameras, so
                    // SetDisplayEventSearchUnit can re-check it.
                    _researchInfo.mapSeqNo.Add(lstItem.MapSeqNo);

                    if (lstItem.CameraId.Length != 0)
                    {
                        // The loop is bounded by CameraId.Length, so EquipmentId must be at least
                        // that long. The merge rules are the same as in group mode: skip zero ids,
                        // one entry per equipment, and no repeated camera.
                        for (int i = 0; i < lstItem.CameraId.Length; i++)
                        {
                            SearchTargetEquipmentInfo eventSearchTargetInfo = new SearchTargetEquipmentInfo();
                            if (listFrg == false)
                            {
                                if (lstItem.EquipmentId[i] != 0)
                                {
                                    eventSearchTargetInfo.EquipmentId = lstItem.EquipmentId[i];
                                    eventSearchTargetInfo.TargetCameraIdList.Add(lstItem.CameraId[i]);
                                    eventSearchTargetInfoCollection.Add(eventSearchTargetInfo);
                                    listFrg = true;
                                }
                            }
                            else
                            {
                                int blIndex2 = 0;
                                for (int ii = 0; ii < eventSearchTargetInfoCollection.Count; ii++)
                                {
                                    if (eventSearchTargetInfoCollection[ii].EquipmentId == lstItem.EquipmentId[i])
                                    {
                                        blFrg = true;
                                        blIndex2 = ii;
                                    }
                                }
                                if (blFrg == true)
                                {
                                    bool kaku = false;
                                    foreach (int id in eventSearchTargetInfoCollection[blIndex2].TargetCameraIdList)
                                    {
                                        if (id == lstItem.CameraId[i])
                                        {
                                            kaku = true;
                                        }
                                    }
                                    if (kaku == false)
                                    {
                                        eventSearchTargetInfoCollection[blIndex2].TargetCameraIdList.Add(lstItem.CameraId[i]);
                                    }

                                    // Reset for the same reason as in group mode: blIndex2
                                    // restarts at 0, so a stale true would merge into the wrong
                                    // entry.
                                    blFrg = false;
                                }
                                else
                                {
                                    if (lstItem.EquipmentId[i] != 0)
                                    {
                                        eventSearchTargetInfo.EquipmentId = lstItem.EquipmentId[i];
                                        eventSearchTargetInfo.TargetCameraIdList.Add(lstItem.CameraId[i]);
                                        eventSearchTargetInfoCollection.Add(eventSearchTargetInfo);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // A non-empty result is the only case that updates the stored targets.
            if (eventSearchTargetInfoCollection.Count != 0)
            {
                this._eventSearchTargetInfoCollection = eventSearchTargetInfoCollection;
                return true;
            }
            else
            {
                // The message depends on the active mode. In group mode an empty result returns
                // false with no message.
                if (this.rboEventSearchRecorderUnit.Checked == true)
                {
                    // Message and title text come from the _mainRM resource keys.
                    MessageBox.Show(_mainRM.GetString("SF_MSG_EQUIPMENT_CAMERA_NONE"),
                    _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
                }
                else if (this.rboEventSearchMapUnit.Checked == true)
                {
                    MessageBox.Show(_mainRM.GetString("SF_MSG_MAPCAMERA_NONE"),
                    _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
                }
                return false;
            }
        }

        /// <summary>
        /// Copies the current condition, the targets and the result list view into _researchInfo.
        /// Call this only after SetEventSearchCondition and a SetEventSearchTargetCollection that
        /// returned true; otherwise the saved targets are left over from an earlier search.
        /// </summary>
        private void SetMaintainsEventSearchData()
        {
            this._researchInfo.searchType = KindOfSearch.Event;
            this._lvwLastSearchResult = lvwEventSearchResult;
            this._researchInfo.eventSearchCondition = this._eventSearchCondition;
            this._researchInfo.eventSearchTargetCollection = this._eventSearchTargetInfoCollection;
        }

        /// <summary>
        /// Restores the target selection saved in _researchInfo. The radio for the saved unit is
        /// checked first, and then the matching nodes or items are checked.
        /// </summary>
        private void SetDisplayEventSearchUnit()
        {
            switch (this._researchInfo.eventSearchUnit)
            {
                case EventSearchUnit.Recorder:
                    this.rboEventSearchRecorderUnit.Checked = true;
                    // For each saved target, finds the root node with the same EquipmentId, checks
                    // it, and checks its camera children whose CameraId is in the saved list.
                    // Setting TreeNode.Checked in code raises AfterCheck with
                    // TreeViewAction.Unknown, which the AfterCheck handler ignores, so no parent
                    // or child cascade runs during the restore.
                    foreach (SearchTargetEquipmentInfo eventSearchInfo in this._researchInfo.eventSearchTargetCollection)
                    {
                        foreach (TreeNode node in this.tvwEventSearchEquipmentUnit.Nodes)
                        {
                            EquipmentTreeNode equNode = (EquipmentTreeNode)node;
                            if (equNode.EquipmentId == eventSearchInfo.EquipmentId)
                            {
                                equNode.Checked = true;
                                foreach(int targetCameraId in eventSearchInfo.TargetCameraIdList)
                                {
                                    foreach (TreeNode cNode in equNode.Nodes)
                                    {
                                        EquipmentTreeNode cmraNode = (EquipmentTreeNode)cNode;
                                        if (cmraNode.CameraId == targetCameraId)
                                        {
                                            cmraNode.Checked = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case EventSearchUnit.Group:
                    this.rboEventSearchGroupUnit.Checked = true;
                    // Checks every group item whose GroupSeq is in groupSeqNo, which must have
                    // been set by a group-mode SetEventSearchTargetCollection. Checking an item in
                    // code can raise ItemChecked, which refreshes the iVMD group and the Start
                    // button.
                    foreach (ListViewItem lvi in this.lvwEventSearchGroupUnit.Items)
                    {
                        GroupListItem glItem = (GroupListItem)lvi;
                        foreach (int seqNo in this._researchInfo.groupSeqNo)
                        {
                            if (glItem.GroupSeq == seqNo)
                            {
                                glItem.Checked = true;
                            }
                        }
                    }
                    break;
                case EventSearchUnit.Map:
                    this.rboEventSearchMapUnit.Checked = true;
                    // Same as the group case, but matches MapSeqNo against mapSeqNo.
                    foreach (ListViewItem lvi in this.lvwEventSearchMapUnit.Items)
                    {
                        MapListItem glItem = (MapListItem)lvi;
                        foreach (int seqNo in this._researchInfo.mapSeqNo)
                        {
                            if (glItem.MapSeqNo == seqNo)
                            {
                                glItem.Checked = true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works from the boxes' current state: an ordinary box is cleared only when its saved flag
        /// is OFF and is otherwise left alone. chkSdMemory is the reverse and is only ever checked,
        /// when its flag is ON.
        /// </summary>
        private void SetDisplayEventSearchEvent()
        {
            if (this._researchInfo.eventSearchCondition.ManualSearch == SearchEventExistence.OFF)
            {
                chkManual.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.ScheduleSearch == SearchEventExistence.OFF)
            {
                chkSchedule.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.EmergencySearch == SearchEventExistence.OFF)
            {
                chkEmergency.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.CamAlmSearch == SearchEventExistence.OFF)
            {
                chkSiteAlarm.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.TrmSearch == SearchEventExistence.OFF)
            {
                chkTerminalAlarm.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.ComSearch == SearchEventExistence.OFF)
            {
                chkCommandAlarm.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.VmdSearch == SearchEventExistence.OFF)
            {
                chkVmd.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.LossSearch == SearchEventExistence.OFF)
            {
                chkLoss.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.ON)
            {
                chkSdMemory.Checked = true;
            }
            if (this._researchInfo.eventSearchCondition.iVMDtrmSearch == SearchEventExistence.OFF)
            {
                chkiVMDTerminalAlarm.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.LeftDetectSearch == SearchEventExistence.OFF)
            {
                chkLeftDetect.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.DirectionDetectSearch == SearchEventExistence.OFF)
            {
                chkDirectionDetect.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.InterferenceDetectSearch == SearchEventExistence.OFF)
            {
                chkInterferenceDetect.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.MotionDetectSearch == SearchEventExistence.OFF)
            {
                chkMotionDetect.Checked = false;
            }
            if (this._researchInfo.eventSearchCondition.RetentionDetectSearch == SearchEventExistence.OFF)
            {
                chkRetentionDetect.Checked = false;
            }
        }

        /// <summary>
        /// Uses the same index mapping as SetEventSearchCondition: Both is item 0, ON item 1 and
        /// OFF item 2. Any other value leaves the combo text as it is.
        /// </summary>
        private void SetDisplayEventSearchText()
        {
            switch (this._researchInfo.eventSearchCondition.TextSearch)
            {
                case SearchEventExistence.Both:
                    this.cboText.Text = this.cboText.Items[0].ToString();
                    break;
                case SearchEventExistence.ON:
                    this.cboText.Text = this.cboText.Items[1].ToString();
                    break;
                case SearchEventExistence.OFF:
                    this.cboText.Text = this.cboText.Items[2].ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns true only if all of these hold. The six date and time fields are non-empty. At
        /// least one event type is checked, with the six iVMD types counted only while grpiVMD is
        /// enabled. The start is no later than the end. The active unit view has at least one
        /// checked root node or item. For example, a from-time of 10:00 and a to-time of 09:59 on
        /// the same day returns false.
        /// </summary>
        private bool CheckEventSearchCondition()
        {
            //all
            if (this.dtpEventSearchFromDate.Text != "" &&
                this.cboEventSearchFromHour.Text != "" &&
                this.cboEventSearchFromMinute.Text != "" &&
                this.dtpEventSearchToDate.Text != "" &&
                this.cboEventSearchToHour.Text != "" &&
                this.cboEventSearchToMinute.Text != "")
            {
                // Builds the same values as SetEventSearchCondition, with the hour taken from
                // SelectedIndex and seconds at zero, so the two methods agree on what counts as a
                // valid range.
                DateTime fromDate = new DateTime(dtpEventSearchFromDate.Value.Year, dtpEventSearchFromDate.Value.Month, dtpEventSearchFromDate.Value.Day, Convert.ToInt32(this.cboEventSearchFromHour.SelectedIndex), Convert.ToInt32(this.cboEventSearchFromMinute.Text), Convert.ToInt32("0"));
                DateTime toDate = new DateTime(dtpEventSearchToDate.Value.Year, dtpEventSearchToDate.Value.Month, dtpEventSearchToDate.Value.Day, Convert.ToInt32(this.cboEventSearchToHour.SelectedIndex), Convert.ToInt32(this.cboEventSearchToMinute.Text), Convert.ToInt32("0"));

                if (this.chkCommandAlarm.Checked == true ||
                    this.chkEmergency.Checked == true ||
                    this.chkManual.Checked == true ||
                    this.chkSchedule.Checked == true ||
                    this.chkSdMemory.Checked == true ||
                    this.chkSiteAlarm.Checked == true ||
                    this.chkTerminalAlarm.Checked == true ||
                    this.chkVmd.Checked == true ||
                    this.chkLoss.Checked == true ||
                    (grpiVMD.Enabled == true && (this.chkiVMDTerminalAlarm.Checked == true || this.chkLeftDetect.Checked == true || this.chkInterferenceDetect.Checked == true || this.chkRetentionDetect.Checked == true || this.chkMotionDetect.Checked == true || this.chkDirectionDetect.Checked == true)))
                {
                    if (fromDate <= toDate)
                    {
                        //recorder
                        if (this.rboEventSearchRecorderUnit.Checked == true)
                        {
                            // Only root nodes are examined. A checked camera still counts, because
                            // AfterCheck checks its parent recorder.
                            foreach (TreeNode tv in this.tvwEventSearchEquipmentUnit.Nodes)
                            {
                                if (tv.Checked == true)
                                {
                                    return true;
                                }
                            }
                        }

                        //group
                        if (this.rboEventSearchGroupUnit.Checked == true)
                        {
                            foreach (ListViewItem lvi in this.lvwEventSearchGroupUnit.Items)
                            {
                                if (lvi.Checked == true)
                                {
                                    return true;
                                }
                            }
                        }

                        //map
                        if (this.rboEventSearchMapUnit.Checked == true)
                        {
                            foreach (ListViewItem lvi in this.lvwEventSearchMapUnit.Items)
                            {
                                if (lvi.Checked == true)
                                {
                                    return true;
                                }
                            }
                        }


                    }
                }
            }
            // Reached when any check fails, and also when no unit radio is checked.
            return false;
        }

        /// <summary>
        /// A shared handler for the three unit radios: Tag 0 selects the recorder tree, 1 the group
        /// list and 2 the map list. A null Tag converts to 0. Checks in the hidden views are
        /// cleared so that only the visible view can supply targets.
        /// </summary>
        private void chkSearchObject_CheckedChanged(object sender, EventArgs e)
        {
            int chkSearchObjectType = Convert.ToInt32(((Control)sender).Tag);
            switch (chkSearchObjectType)
            {
                case 0:
                    this.tvwEventSearchEquipmentUnit.Visible = true;
                    this.lvwEventSearchGroupUnit.Visible = false;
                    this.lvwEventSearchMapUnit.Visible = false;
                    foreach (ListViewItem grp in this.lvwEventSearchGroupUnit.Items)
                    {
                        grp.Checked = false;
                    }
                    foreach (ListViewItem map in this.lvwEventSearchMapUnit.Items)
                    {
                        map.Checked = false;
                    }
                    // Set after the clearing loops, so Start ends disabled even if the ItemChecked
                    // handlers re-enabled it while items were being unchecked. The new view has
                    // nothing checked yet.
                    this.btnEventSearchStart.Enabled = false;
                    this.grpiVMD.Enabled = false;
                    break;
                case 1:
                    this.tvwEventSearchEquipmentUnit.Visible = false;
                    this.lvwEventSearchGroupUnit.Visible = true;
                    this.lvwEventSearchMapUnit.Visible = false;
                    // Clears each root and each child. These in-code changes raise AfterCheck with
                    // Unknown, which is ignored.
                    foreach (TreeNode tvwEquipment in this.tvwEventSearchEquipmentUnit.Nodes)
                    {
                        tvwEquipment.Checked = false;
                        foreach (TreeNode tvwCamera in tvwEquipment.Nodes)
                        {
                            tvwCamera.Checked = false;
                        }
                    }
                    foreach (ListViewItem map in this.lvwEventSearchMapUnit.Items)
                    {
                        map.Checked = false;
                    }
                    this.btnEventSearchStart.Enabled = false;
                    this.grpiVMD.Enabled = false;
                    break;
                case 2:
                    this.tvwEventSearchEquipmentUnit.Visible = false;
                    this.lvwEventSearchGroupUnit.Visible = false;
                    this.lvwEventSearchMapUnit.Visible = true;
                    foreach (TreeNode tvwEquipment in this.tvwEventSearchEquipmentUnit.Nodes)
                    {
                        tvwEquipment.Checked = false;
                        foreach (TreeNode tvwCamera in tvwEquipment.Nodes)
                        {
                            tvwCamera.Checked = false;
                        }
                    }
                    foreach (ListViewItem grp in this.lvwEventSearchGroupUnit.Items)
                    {
                        grp.Checked = false;
                    }
                    this.btnEventSearchStart.Enabled = false;
                    this.grpiVMD.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs only for user actions. Changes made in code arrive as TreeViewAction.Unknown and
        /// are skipped, so the cascading sets below do not re-enter the logic. Which branch runs
        /// depends on SelectedNode, which the MouseDown handler sets and which must be non-null
        /// here.
        /// </summary>
        private void tvwEventSearchEquipmentUnit_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (this.tvwEventSearchEquipmentUnit.SelectedNode.Nodes.Count > 0)
                {//機器の場合のとき
                    // When a recorder is checked or unchecked, every one of its cameras is given
                    // the same state.
                    if (e.Node.Nodes.Count > 0)
                    {
                        foreach (TreeNode cNode in e.Node.Nodes)
                        {
                            if (e.Node.Checked == true)
                            {
                                cNode.Checked = true;
                            }
                            else
                            {
                                cNode.Checked = false;
                            }
                        }
                    }
                }
                else if (e.Node.Parent != null)
                {//カメラの場合のとき
                    // Checking a camera also checks its recorder. Unchecking clears the recorder
                    // only when no sibling is still checked: with cameras A and B both checked,
                    // unchecking A keeps the recorder checked, and then unchecking B clears it.
                    if (e.Node.Checked == true)
                    {
                        e.Node.Parent.Checked = true;
                    }
                    else
                    {
                        bool flag = true;
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {//親ノードのチェックを外す判定処理
                            if (node.Checked == true)
                            {
                                flag = false;
                            }
                        }
                        if (flag == true)
                        {
                            e.Node.Parent.Checked = false;
                        }
                    }
                }
                else
                {//子ノードが無い場合のとき
                    // A root with no children has no cascade, so only a console note is written.
                    System.Console.WriteLine("検索機器ツリー：子ノード無がクリックされました");
                }
                // grpiVMD is updated before CheckEventSearchCondition runs, because that method
                // reads grpiVMD.Enabled to decide whether the iVMD boxes count.
                if (this.CheckFindHD600() == true)
                {
                    this.grpiVMD.Enabled = true;
                }
                else
                {
                    this.grpiVMD.Enabled = false;
                }
                if (this.CheckEventSearchCondition() == true)
                {
                    this.btnEventSearchStart.Enabled = true;
                }
                else
                {
                    this.btnEventSearchStart.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Selects the node under the cursor on mouse down, before the checkbox toggles, so
        /// AfterCheck can tell a recorder from a camera. Cursor.Position is in screen coordinates
        /// and is converted to client coordinates. Clicking empty space sets SelectedNode to null.
        /// </summary>
        private void tvwEventSearchEquipmentUnit_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = this.tvwEventSearchEquipmentUnit.PointToClient(Cursor.Position);
            this.tvwEventSearchEquipmentUnit.SelectedNode = this.tvwEventSearchEquipmentUnit.GetNodeAt(pt);
        }

        /// <summary>
        /// After any group check change, grpiVMD is refreshed first and then Start, in the same
        /// order and for the same reason as in AfterCheck.
        /// </summary>
        private void lvwEventSearchGroupUnit_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.CheckFindHD600() == true)
            {
                this.grpiVMD.Enabled = true;
            }
            else
            {
                this.grpiVMD.Enabled = false;
            }
            if (this.CheckEventSearchCondition() == true)
            {
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }
        }

        /// <summary>
        /// Same as the group handler, but for map items.
        /// </summary>
        private void lvwEventSearchMapUnit_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.CheckFindHD600() == true)
            {
                this.grpiVMD.Enabled = true;
            }
            else
            {
                this.grpiVMD.Enabled = false;
            }
            if (this.CheckEventSearchCondition() == true)
            {
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }
        }

        /// <summary>
        /// Tags 0 to 7 are the eight ordinary event boxes and tag 8 is SD memory, and the two kinds
        /// are mutually exclusive. Checking an ordinary box clears SD memory, and checking SD
        /// memory clears all eight. Each in-code uncheck raises CheckedChanged again, but the
        /// affected box is then unchecked, so the re-entry clears nothing more. The iVMD boxes are
        /// not part of this rule.
        /// </summary>
        private void chkEvent_CheckedChanged(object sender, EventArgs e)
        {
            int eventCheckedChangedType = Convert.ToInt32(((Control)sender).Tag);
            switch (eventCheckedChangedType)
            {
                case 0:
                    if (this.chkManual.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 1:
                    if (this.chkSchedule.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 2:
                    if (this.chkEmergency.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 3:
                    if (this.chkSiteAlarm.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 4:
                    if (this.chkTerminalAlarm.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 5:
                    if (this.chkCommandAlarm.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 6:
                    if (this.chkVmd.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 7:
                    if (this.chkLoss.CheckState == CheckState.Checked)
                    {
                        chkSdMemory.Checked = false;
                    }
                    break;
                case 8:
                    if (this.chkSdMemory.CheckState == CheckState.Checked)
                    {
                        chkCommandAlarm.Checked = false;
                        chkEmergency.Checked = false;
                        chkManual.Checked = false;
                        chkSchedule.Checked = false;
                        chkSiteAlarm.Checked = false;
                        chkTerminalAlarm.Checked = false;
                        chkVmd.Checked = false;
                        chkLoss.Checked = false;
                    }
                    break;
                default:
                    break;
            }
            // Start is recomputed after the exclusion rule has been applied, so it reflects the
            // final box states.
            if (this.CheckEventSearchCondition() == true)
            {
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }
        }

        /// <summary>
        /// The iVMD boxes have no exclusion rule and only refresh the Start button.
        /// </summary>
        private void chkiVMDEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckEventSearchCondition() == true)
            {
                this.btnEventSearchStart.Enabled = true;
            }
            else
            {
                this.btnEventSearchStart.Enabled = false;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally, and the caller sees
        /// Cancel.
        /// </summary>
        private void btnEventSearchCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}

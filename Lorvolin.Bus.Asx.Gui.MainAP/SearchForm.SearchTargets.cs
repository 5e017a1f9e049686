/*
 * Fills the search form's target pickers and handles its small UI events. SetEquipmentUnitList,
 * SetGroupUnitList and SetMapUnitList each clear and rebuild one control from PermissionController
 * command objects, keeping only entries that the logged-on user's camera partition enables and
 * whose equipment type is 0. Camera nodes built with image index 3 or 4 are later swapped to 8 or
 * 9 by SetCameraDisconnectIcon for IDs in _disconnectedCameraIdCollection. CheckFindHD600 and its
 * helpers scan what is checked on the active tab for the HD600 icon type, and SetDisplaySearchTime
 * copies stored search conditions back into the date and time controls. For playback,
 * SetOneStrokePlayImageInfo resolves names through the cached lookup helpers, hands each selected
 * result to StartPlay and closes the dialog with OK.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// クライアント検索画面クラス
    ///
    /// リモートオブジェクトによる通知を受け取れない環境で実行されるため
    /// 検索中に削除されたカメラ,機器,カメラグループ,マップモニタ情報は存在した時と同様に表示される。
    /// 検索ボタンを押して検索完了した際、実行時点の情報に置き換えるための処理は存在しない。
    /// </summary>
    public partial class SearchForm : Form
    {
        /// <summary>
        /// カメラ切断時 アイコン切り替え
        /// </summary>
        private void SetCameraDisconnectIcon()
        {
            // Walks the event-search equipment tree two levels deep: top-level nodes are equipment
            // and their children are cameras. Every node at both levels is cast to
            // EquipmentTreeNode, so any other node type here would throw InvalidCastException.
            foreach (TreeNode equipment in tvwEventSearchEquipmentUnit.Nodes)
            {
                EquipmentTreeNode equipmentTreeNode = (EquipmentTreeNode)equipment;

                foreach (TreeNode camera in equipmentTreeNode.Nodes)
                {
                    EquipmentTreeNode cameraTreeNode = (EquipmentTreeNode)camera;

                    // Each camera node is compared with every ID in
                    // _disconnectedCameraIdCollection; an empty collection leaves all icons
                    // untouched.
                    foreach (int disconnectedCamera in _disconnectedCameraIdCollection)
                    {
                        if (cameraTreeNode.CameraId == disconnectedCamera)
                        {
                            // Only the two camera icons that SetEquipmentUnitList assigns by
                            // PanTiltType are remapped, 3 to 8 and 4 to 9. Nodes with any other
                            // ImageIndex, including ones already remapped, fall through unchanged,
                            // so a duplicate ID in the collection or a second call does not shift
                            // an icon again.
                            switch (cameraTreeNode.ImageIndex)
                            {
                                case 3:
                                    cameraTreeNode.ImageIndex = 8;
                                    cameraTreeNode.SelectedImageIndex = 8;
                                    // This continue resumes the loop over disconnected IDs, not
                                    // the camera loop, so the remaining IDs are still compared
                                    // with this node but can no longer match a case.
                                    continue;

                                case 4:
                                    cameraTreeNode.ImageIndex = 9;
                                    cameraTreeNode.SelectedImageIndex = 9;
                                    continue;
                            }
                        }
                    }
                }
            }

            {
                // Applies the same 3-to-8 and 4-to-9 swap to the VMD-search equipment tree, which
                // has the same two-level EquipmentTreeNode layout, so both tabs show the same icon
                // for a camera.
                foreach (TreeNode equipment in tvwVmdSearchEquipment.Nodes)
                {
                    EquipmentTreeNode equipmentTreeNode = (EquipmentTreeNode)equipment;

                    foreach (TreeNode camera in equipmentTreeNode.Nodes)
                    {
                        EquipmentTreeNode cameraTreeNode = (EquipmentTreeNode)camera;

                        foreach (int disconnectedCamera in _disconnectedCameraIdCollection)
                        {
                            if (cameraTreeNode.CameraId == disconnectedCamera)
                            {
                                switch (cameraTreeNode.ImageIndex)
                                {
                                    case 3:
                                        cameraTreeNode.ImageIndex = 8;
                                        cameraTreeNode.SelectedImageIndex = 8;
                                        continue;

                                    case 4:
                                        cameraTreeNode.ImageIndex = 9;
                                        cameraTreeNode.SelectedImageIndex = 9;
                                        continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機器タイプ取得メソッド
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器情報.機器タイプ</returns>
        private static int GetEquipmentType(int equipmentId)
        {
            CommandInfo commandInfo;
            // Queries a fresh equipment-info command on every call, with no cache. It returns -1
            // when the command status is not Success, when the id is 0 or when the lookup returns
            // non-zero; for example GetEquipmentType(0) returns -1 without looking the equipment
            // up.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                // The Command object is cast to IEquipmentInfo once the status is Success; the
                // status check alone guards this cast.
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel equipment;

                // GetEquipmentInfo後の機器情報が参照可能なとき、機器タイプを取得する
                if (equipmentId != 0 && equipmentInfo.GetEquipmentInfo(equipmentId, out equipment) == 0)
                {
                    return equipment.EquipmentType;
                }
            }

            return -1;
        }

        /// <summary>
        /// 機器名取得メソッド
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器情報.機器名</returns>
        private string GetEquipmentName(int equipmentId)
        {
            // Names are memoized per equipment id in _equipmentNameDictionary. Only successful
            // lookups are stored, so a failed lookup returns "" and is tried again on the next
            // call, while a cached name is returned without any command query.
            if (_equipmentNameDictionary.ContainsKey(equipmentId))
            {
                return _equipmentNameDictionary[equipmentId];
            }

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)commandInfo.Command;
                EquipmentModel equipment;

                // GetEquipmentInfo後の機器情報が参照可能なとき、機器名を取得する
                if (equipmentInfo.GetEquipmentInfo(equipmentId, out equipment) == 0)
                {
                    // The ContainsKey miss at the top of this call means this id has no entry yet,
                    // so Add does not meet a duplicate key here.
                    _equipmentNameDictionary.Add(equipmentId, equipment.EquipmentName);
                    return equipment.EquipmentName;
                }
            }

            return "";
        }

        /// <summary>
        /// カメラ名取得メソッド
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラ情報.カメラ名</returns>
        private string GetCameraName(int cameraId)
        {
            // Same memoizing scheme as GetEquipmentName, backed by _cameraNameDictionary, except
            // that id 0 is turned away before the camera lookup and returns "" without being
            // cached.
            if (_cameraNameDictionary.ContainsKey(cameraId))
            {
                return _cameraNameDictionary[cameraId];
            }

            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;
                CameraModel camera;

                // GetCameraInfo後のカメラ情報が参照可能なとき、カメラ名を取得する
                if (cameraId != 0 && cameraInfo.GetCameraInfo(cameraId, out camera) == 0)
                {
                    _cameraNameDictionary.Add(cameraId, camera.CameraName);
                    return camera.CameraName;
                }
            }

            return "";
        }

        /// <summary>
        /// 1ストローク再生するための情報を再生距離で再生するために、ＭＡＩＮへ発行メソッド
        /// </summary>
        private void SetOneStrokePlayImageInfo()
        {
            // The wait cursor is set before the per-item lookups below, which can issue command
            // queries for names not yet cached.
            this.Cursor = Cursors.WaitCursor;
            // A single ImageInfo is created once and refilled field by field for every selected
            // row before each StartPlay call.
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();

            // Every selected row of _lvwLastSearchResult starts its own playback. With nothing
            // selected no playback starts, yet DialogResult is still set to OK below.
            foreach (ListViewItem item in _lvwLastSearchResult.SelectedItems)
            {
                // Each row's Tag must be a SearchResultItem or the cast throws; it supplies the
                // equipment, channel, camera and record time for the request.
                SearchResultItem listViewItem = (SearchResultItem)item.Tag;

                imageInfo.equipmentID = listViewItem.EquipmentId;
                imageInfo.equipmentName = GetEquipmentName(listViewItem.EquipmentId);
                // A failed lookup gives equipmentType -1 and empty names, and playback is still
                // requested with that partial information.
                imageInfo.equipmentType = GetEquipmentType(listViewItem.EquipmentId);
                imageInfo.cameraCH = listViewItem.ChannelId;
                imageInfo.cameraID = listViewItem.CameraId;
                imageInfo.cameraName = GetCameraName(listViewItem.CameraId);
                imageInfo.type = COMMAND_TYPE_LIVE;
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(listViewItem.EquipmentId, ICON_TYPE, null);
                imageInfo.additionImageInfo.alarmMessage = "";
                imageInfo.getTarget = 0;

                // One operation-log entry is written per item before its playback is requested,
                // using the equipment and camera IDs just copied into imageInfo.
                OperationLogWriter.Write("OPE_LOG_EVENT_SERCH_PLAY", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");

                // 発行されたモニターの再生画像をするように、Mainへ通知
                if (_researchInfo.searchType == KindOfSearch.Event)
                {
                    // The SD status passed to StartPlay depends only on the search that produced
                    // the results. An event search whose SdBackupSearch is AlreadyExist passes
                    // AlreadyDetected; every other event search and every VMD search passes
                    // SdNotSearched.
                    if (_researchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.AlreadyExist)
                    {
                        // 組み込みSDからの上映像に関わらず再生を行うイベントを発行する
                        StartPlay(imageInfo, listViewItem.RecordDateTime, SdSearchStatus.AlreadyDetected);
                    }
                    else
                    {
                        // 組み込みSDからの上映像に関わらず再生を行うイベントを発行する
                        StartPlay(imageInfo, listViewItem.RecordDateTime, SdSearchStatus.SdNotSearched);
                    }
                }
                else
                {
                    // 組み込みSDからの上映像に関わらず再生を行うイベントを発行する
                    StartPlay(imageInfo, listViewItem.RecordDateTime, SdSearchStatus.SdNotSearched);
                }
            }

            // Setting DialogResult on a form shown modally closes it and returns OK to the caller,
            // after all selected items have been handed to StartPlay.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 検索日付の表示
        /// </summary>
        private void SetDisplaySearchTime()
        {
            // Event and VMD conditions are restored independently. A non-null condition
            // repopulates its own hour, minute and date controls from the local start and end
            // times; a null one calls SetDisplayDateTimeNow with (true, false) here and (false,
            // true) in the VMD branch.
            if (_researchInfo.eventSearchCondition != null)
            {
                // イベント検索
                SetDisplaySearchHour(cboEventSearchFromHour, _researchInfo.eventSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(cboEventSearchToHour, _researchInfo.eventSearchCondition.EndTime.LocalTime);

                if (_researchInfo.eventSearchCondition.StartTime.LocalTime.Minute < RT416_IMAGE_INDEX)
                {
                    cboEventSearchFromMinute.Text = "0" + _researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                else
                {
                    cboEventSearchFromMinute.Text = _researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString();
                }

                if (_researchInfo.eventSearchCondition.EndTime.LocalTime.Minute < RT416_IMAGE_INDEX)
                {
                    cboEventSearchToMinute.Text = "0" + _researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                else
                {
                    cboEventSearchToMinute.Text = _researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString();
                }

                // The date pickers take the full local DateTime while hour and minute go into
                // separate combo boxes, so all three controls for one end are set from the same
                // StartTime or EndTime.
                dtpEventSearchFromDate.Value=_researchInfo.eventSearchCondition.StartTime.LocalTime;
                dtpEventSearchToDate.Value=_researchInfo.eventSearchCondition.EndTime.LocalTime;
            }
            else
            {
                // 検索時間情報が存在しない場合、現在日付を反映する
                SetDisplayDateTimeNow(true, false);
            }

            // VMD検索
            if (_researchInfo.vmdSearchCondition != null)
            {
                // Mirrors the event branch for the VMD tab using vmdSearchCondition, and runs
                // whether or not the event condition was null.
                SetDisplaySearchHour(cboVmdSearchFromHour, _researchInfo.vmdSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(cboVmdSearchToHour, _researchInfo.vmdSearchCondition.EndTime.LocalTime);

                if (_researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute < RT416_IMAGE_INDEX)
                {
                    cboVmdSearchFromMinute.Text = "0" + _researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString();
                }
                else
                {
                    cboVmdSearchFromMinute.Text = _researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString();
                }

                if (_researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute < RT416_IMAGE_INDEX)
                {
                    cboVmdSearchToMinute.Text = "0" + _researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString();
                }
                else
                {
                    cboVmdSearchToMinute.Text = _researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString();

                }

                dtpVmdSearchFromDate.Value=_researchInfo.vmdSearchCondition.StartTime.LocalTime;
                dtpVmdSearchToDate.Value=_researchInfo.vmdSearchCondition.EndTime.LocalTime;
            }
            else
            {
                // 検索時間情報が存在しない場合、現在日付を反映する
                SetDisplayDateTimeNow(false, true);
            }
        }

        /// <summary>
        /// 対象の機器が接続されているか判定
        /// </summary>
        /// <returns>指定した機器接続についてのtrue/false</returns>
        private bool CheckFindHD600()
        {
            // Chooses the check by the active tab: index 0 scans the event-search targets and
            // index 1 the VMD equipment tree, each for the single type HD600; any other tab index
            // returns false.
            switch (this.tabSearch.SelectedIndex)
            {
                case 0:
                    string[] searchHD600IntEquipmentType =
                    {
                        HD600,
                    };
                    // HD600 is passed as the params array, so the helper loops over one type here
                    // but accepts several.
                    return CheckFindRecorderEventSearch(searchHD600IntEquipmentType);
                case 1:
                    string[] recorderListVMDIntEquipmentType =
                    {
                        HD600,
                    };
                    return CheckFindRecorderVMDSearch(recorderListVMDIntEquipmentType);
            }

            return false;
        }

        /// <summary>
        /// 対象の機器が接続されているか判定(イベント検索)
        /// </summary>
        /// <param name="recorderTypes">接続を検討する指定機器</param>
        /// <returns>イベント検索における、指定機器接続についてのtrue/false</returns>
        private bool CheckFindRecorderEventSearch(params string[] recorderTypes)
        {
            // The event tab's target mode is read from its radio buttons in order: equipment unit
            // first, then group unit, and any other state is treated as map unit. The first target
            // whose ICON_TYPE matches any of recorderTypes returns true at once.
            if (rboEventSearchRecorderUnit.Checked)
            {
                // Only top-level equipment nodes are tested; camera child nodes are never
                // examined, so only an equipment node's own check mark counts.
                foreach (TreeNode node in tvwEventSearchEquipmentUnit.Nodes)
                {
                    if (node.Checked == true)
                    {
                        EquipmentTreeNode equipment = (EquipmentTreeNode)node;

                        foreach (string type in recorderTypes)
                        {
                            // GetInfo is called again for each checked node and each candidate
                            // type, with no caching.
                            if (type.Equals(EquipmentManager.Instance.GetInfo(equipment.EquipmentId, ICON_TYPE, null)))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (rboEventSearchGroupUnit.Checked)
            {
                foreach (ListViewItem item in lvwEventSearchGroupUnit.CheckedItems)
                {
                    GroupListItem groupItem = (GroupListItem)item;

                    // Group slots run from 0 to ScreenCount-1; empty or filtered slots hold
                    // EquipmentId 0, as built by SetGroupUnitList, and are skipped. For a 4-screen
                    // group with equipment IDs {5, 0, 0, 7}, only 5 and 7 are looked up.
                    for (int i = 0; i < groupItem.ScreenCount; i++)
                    {
                        if (groupItem.EquipmentId[i] != 0)
                        {
                            foreach (string type in recorderTypes)
                            {
                                if (type.Equals(EquipmentManager.Instance.GetInfo(groupItem.EquipmentId[i], ICON_TYPE, null)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (ListViewItem item in lvwEventSearchMapUnit.CheckedItems)
                {
                    MapListItem mapItem = (MapListItem)item;

                    // The map loop is bounded by CameraId.Length but reads EquipmentId[i], relying
                    // on SetMapUnitList having built both arrays with the same length; entries
                    // with EquipmentId 0 are the filtered ones and are skipped.
                    if (mapItem.CameraId.Length != 0)
                    {
                        for (int i = 0; i < mapItem.CameraId.Length; i++)
                        {
                            if (mapItem.EquipmentId[i] != 0)
                            {
                                foreach (string type in recorderTypes)
                                {
                                    if (type.Equals(EquipmentManager.Instance.GetInfo(mapItem.EquipmentId[i], ICON_TYPE, null)))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 対象の機器が接続されているか判定(VMD検索)
        /// </summary>
        /// <param name="recorderTypes">接続を検討する指定機器</param>
        /// <returns>VMD検索における、指定機器接続についてのtrue/false</returns>
        private bool CheckFindRecorderVMDSearch(params string[] recorderTypes)
        {
            // VMD search has a single equipment tree, so only its checked top-level nodes are
            // tested, again returning true on the first matching icon type.
            foreach (TreeNode node in tvwVmdSearchEquipment.Nodes)
            {
                if (node.Checked == true)
                {
                    EquipmentTreeNode equipment = (EquipmentTreeNode)node;

                    foreach (string type in recorderTypes)
                    {
                        if (type == EquipmentManager.Instance.GetInfo(equipment.EquipmentId, ICON_TYPE, null))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 検索結果リストビューソートイベントメソッド
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">ＩＮＰ:イベント情報</param>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // sender is the result list view whose header was clicked; it is cast again below as
            // listViewSender, and both names refer to that one control.
            ListView lvwSource = (ListView)sender;

            // サブアイテム数を保持する
            _listViewItemSorter.ColumnCount = lvwSource.Columns.Count;

            // SortColumn is first set one past the last column index: with 5 columns ColumnCount
            // is 5 and SortColumn becomes 6. Assigning ListViewItemSorter on the next line already
            // makes WinForms sort once with these values.
            _listViewItemSorter.SortColumn = lvwSource.Columns.Count + 1;

            // ソート設定を行う
            lvwSource.ListViewItemSorter = _listViewItemSorter;

            //列情報を比較クラスに渡す
            _listViewItemSorter.Column = e.Column;

            ListView listViewSender = (ListView)sender;

            // This sort runs after Column holds the clicked index.
            listViewSender.Sort();

            // Clicking the first column adds one more pass with SortColumn equal to the column
            // count, the dummy column named below; with 5 columns that is 5, between the earlier 6
            // and the final 0.
            if (e.Column == 0)
            {
                // ソート用のダミーカラムを設定する
                _listViewItemSorter.SortColumn = lvwSource.Columns.Count;
                // ソート実行
                listViewSender.Sort();
            }

            // SortColumn is left at the clicked index when the handler returns, so the sorter
            // keeps that value for any later Sort on this list.
            _listViewItemSorter.SortColumn = e.Column;
        }

        /// <summary>
        /// 検索日付の表示領域変更イベントメソッド
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">ＩＮＰ:イベント情報</param>
        private void ChangedSearchDateTime(object sender, EventArgs e)
        {
            // Every date or time change re-validates both tabs and enables or disables both start
            // buttons, whichever tab raised the event.
            if (CheckEventSearchCondition())
            {
                //「イベント検索」ボタンを活性化する
                btnEventSearchStart.Enabled = true;
            }
            else
            {
                //「イベント検索」ボタンを非活性化する
                btnEventSearchStart.Enabled = false;
            }

            if (CheckVmdSearchCondition())
            {
                btnVmdSearchOk.Enabled = true;
            }
            else
            {
                btnVmdSearchOk.Enabled = false;
            }
        }

        /// <summary>
        /// 検索タブ変更イベントメソッド
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">ＩＮＰ:イベント情報</param>
        private void tabSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabSearch.SelectedIndex == 0)
            {
                // Form.CancelButton is pointed at the visible tab's cancel button so Esc triggers
                // that tab's cancel; any other tab index leaves the previous CancelButton in
                // place.
                CancelButton = btnEventSearchCancel;
            }
            else if (tabSearch.SelectedIndex == 1)
            {
                CancelButton = btnVmdSearchCancel;
            }
        }

        /// <summary>
        /// ユニット検索パーツの編集(ユニット)のメソッド
        /// </summary>
        private void SetEquipmentUnitList()
        {
            // The tree is cleared and rebuilt from scratch on each call, so calling this again
            // does not duplicate nodes; if the equipment-info command or list query fails, the
            // tree stays empty.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchForm.SetEquipmentUnitList()");

            // ユニットツリービューのクリア
            tvwEventSearchEquipmentUnit.Nodes.Clear();

            // 機器情報参照コマンドの生成
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                // Only equipment enabled in the user's camera partition, tested with Contains(0,
                // equipmentId), and with EquipmentType 0 gets a node; its cameras are filtered
                // further down with Contains(1, cameraId).
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)commandInfo.Command;
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();

                // 機器情報一覧取得処理を実行する
                if (equipmentInfo.GetEquipmentList(out equipmentList) == EquipmentErrWrap.ERR_NORMAL)
                {
                    // 取得された機器情報分ループを行う
                    foreach (EquipmentModel equipment in equipmentList)
                    {
                        // 利用を許可されている機器のみ処理する
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipment.EquipmentId) && equipment.EquipmentType == 0)
                        {
                            // 機器ノードの作成
                            EquipmentTreeNode equipmentTreeNode = new EquipmentTreeNode();

                            // 機器ノードの表示を設定
                            equipmentTreeNode.Text = equipment.EquipmentName;
                            equipmentTreeNode.EquipmentId = equipment.EquipmentId;
                            equipmentTreeNode.EquipmentType = equipment.EquipmentType;

                            // The icon follows the ICON_TYPE string from EquipmentManager; a type
                            // matching none of the cases keeps the node's default image index.
                            switch (EquipmentManager.Instance.GetInfo(equipment.EquipmentId, ICON_TYPE, null))
                            {
                                case HD300:
                                    equipmentTreeNode.ImageIndex = 0;
                                    equipmentTreeNode.SelectedImageIndex = 0;
                                    break;
                                case ND300:
                                    equipmentTreeNode.ImageIndex = 1;
                                    equipmentTreeNode.SelectedImageIndex = 1;
                                    break;
                                case ND200:
                                    equipmentTreeNode.ImageIndex = 2;
                                    equipmentTreeNode.SelectedImageIndex = 2;
                                    break;
                                case RT416:
                                    equipmentTreeNode.ImageIndex = RT416_IMAGE_INDEX;
                                    equipmentTreeNode.SelectedImageIndex = RT416_IMAGE_INDEX;
                                    break;
                                case ND400:
                                    equipmentTreeNode.ImageIndex = ND400_IMAGE_INDEX;
                                    equipmentTreeNode.SelectedImageIndex = ND400_IMAGE_INDEX;
                                    break;
                                case HD600:
                                    equipmentTreeNode.ImageIndex = HD600_IMAGE_INDEX;
                                    equipmentTreeNode.SelectedImageIndex = HD600_IMAGE_INDEX;
                                    break;
                                case NV200:
                                    equipmentTreeNode.ImageIndex = 16;
                                    equipmentTreeNode.SelectedImageIndex = 16;
                                    break;
                            }

                            // ツリービューに機器ノードを登録
                            tvwEventSearchEquipmentUnit.Nodes.Add(equipmentTreeNode);

                            // カメラ情報参照コマンドの生成
                            CommandInfo cameraCommandInfo;
                            // A camera-info command is queried separately for each kept equipment;
                            // if it or the camera list query fails, that equipment node stays in
                            // the tree with no children.
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommandInfo);

                            if (cameraCommandInfo.CommandStatus == CommandStatus.Success)
                            {
                                ICameraInfo cameraInfo = (ICameraInfo)cameraCommandInfo.Command;
                                Collection<CameraModel> cameraList = new Collection<CameraModel>();

                                // カメラ情報一覧取得を発行する
                                if (cameraInfo.GetCameraList(equipment.EquipmentId, out cameraList) == EquipmentErrWrap.ERR_NORMAL)
                                {
                                    // カメラ情報分ループ
                                    foreach (CameraModel camera in cameraList)
                                    {
                                        // 利用を許可されているカメラのみ処理する
                                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))
                                        {
                                            // カメラノードの生成
                                            EquipmentTreeNode cameraTreeNode = new EquipmentTreeNode();

                                            // カメラノードの表示設定
                                            cameraTreeNode.Text = camera.CameraName;
                                            cameraTreeNode.CameraId = camera.CameraId;
                                            // Each camera node records its own camera ID, channel
                                            // and owning equipment ID; CameraId is the value
                                            // SetCameraDisconnectIcon matches against.
                                            cameraTreeNode.CameraCh = camera.ChannelId;

                                            // 属する機器のＩＤ
                                            cameraTreeNode.EquipmentId = camera.EquipmentId;

                                            // PanTiltType 1 gives image 3 and 2 gives image 4, the
                                            // two indexes SetCameraDisconnectIcon later replaces;
                                            // any other value keeps the default index and is never
                                            // swapped.
                                            if (camera.PanTiltType == 1)
                                            {
                                                cameraTreeNode.ImageIndex = 3;
                                                cameraTreeNode.SelectedImageIndex = 3;
                                            }
                                            else if (camera.PanTiltType == 2)
                                            {
                                                cameraTreeNode.ImageIndex = 4;
                                                cameraTreeNode.SelectedImageIndex = 4;
                                            }

                                            // 親ノードにカメラノードを加える
                                            equipmentTreeNode.Nodes.Add(cameraTreeNode);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The count check keeps Nodes[0] from being read on an empty tree; the first node is
            // expanded and then collapsed, leaving it closed.
            if (tvwEventSearchEquipmentUnit.Nodes.Count != 0)
            {
                tvwEventSearchEquipmentUnit.Nodes[0].Expand();
                tvwEventSearchEquipmentUnit.Nodes[0].Collapse();
            }
        }

        /// <summary>
        /// グループ検索パーツの編集(グループ)の編集メソッド
        /// </summary>
        private void SetGroupUnitList()
        {
            // Rebuilds the group list view; each kept group becomes a GroupListItem holding
            // parallel per-slot arrays of equipment ID, type and name, camera ID, channel and
            // camera name.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchForm.SetGroupUnitList()");

            // グループリストビューのクリア
            lvwEventSearchGroupUnit.Items.Clear();

            // カメラグループ情報参照コマンドの生成
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand("CameraGroup", null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                ICameraGroup cameraGroup = (ICameraGroup)commandInfo.Command;
                Collection<CameraGroupModel> cameraGroupList = new Collection<CameraGroupModel>();

                // カメラグループ情報リスト取得を実行する
                if (cameraGroup.GetGroupList(out cameraGroupList) == EquipmentErrWrap.ERR_NORMAL)
                {
                    // 取得されたカメラグループ情報分ループを行う
                    foreach (CameraGroupModel cameraGroupModel in cameraGroupList)
                    {
                        // All six arrays are sized by ScreenCount and indexed by each entry's
                        // position in CameraGroupData, so more data entries than ScreenCount would
                        // run past their ends; fewer entries leave trailing slots at 0 or null.
                        int[] cameraId = new int[cameraGroupModel.ScreenCount];
                        int[] channelId = new int[cameraGroupModel.ScreenCount];
                        string[] equipmentName = new string[cameraGroupModel.ScreenCount];
                        int[] equipmentId = new int[cameraGroupModel.ScreenCount];
                        int[] equipmentType = new int[cameraGroupModel.ScreenCount];
                        string[] cameraName = new string[cameraGroupModel.ScreenCount];
                        bool isExsistCamera = false;

                        int index = 0;

                        foreach (CameraGroupDataModel cameraGroupData in cameraGroupModel.CameraGroupData)
                        {
                            // Each slot is reset first so a camera that is not permitted, or whose
                            // equipment lookup fails or has a non-zero type, stays an empty slot
                            // at its position instead of shifting later cameras.
                            cameraId[index] = 0;
                            channelId[index] = 0;
                            equipmentName[index] = null;
                            equipmentId[index] = 0;
                            equipmentType[index] = 0;
                            cameraName[index] = null;

                            // 属するカメラ、機器が利用できるとき、処理する
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cameraGroupData.EquipmentId) && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraGroupData.CameraId))
                            {
                                // 機器情報参照コマンドの生成
                                CommandInfo equipmentCommandInfo;
                                // The equipment-info command is queried again for every group
                                // slot, not once per group.
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommandInfo);

                                if (equipmentCommandInfo.CommandStatus == CommandStatus.Success)
                                {
                                    // コマンドインスタンスを取得する
                                    EquipmentInfo equipmentInfo = (EquipmentInfo)equipmentCommandInfo.Command;
                                    EquipmentModel equipment;

                                    // 指定した機器の情報を取得する
                                    if (equipmentInfo.GetEquipmentInfo(cameraGroupData.EquipmentId, out equipment) == EquipmentErrWrap.ERR_NORMAL && equipment.EquipmentType == 0)
                                    {
                                        cameraId[index] = cameraGroupData.CameraId;
                                        channelId[index] = cameraGroupData.ChannelId;
                                        equipmentId[index] = cameraGroupData.EquipmentId;
                                        cameraName[index] = cameraGroupData.CameraName;
                                        // Equipment name and type come from the current equipment
                                        // lookup, while camera ID, channel and camera name are
                                        // taken from the stored group entry.
                                        equipmentName[index] = equipment.EquipmentName;
                                        equipmentType[index] = equipment.EquipmentType;
                                        isExsistCamera = true;
                                    }
                                }
                            }

                            // index advances for every entry, kept or not, which preserves each
                            // camera's screen position.
                            index++;
                        }

                        // A group is listed only if at least one slot passed the filters and
                        // ScreenCount is 1, 4, 9 or 16, mapped to image indexes 0 to 3; a group
                        // with any other count is built but never added.
                        if (isExsistCamera)
                        {
                            // アイテムを作成する
                            GroupListItem groupListItem = new GroupListItem(equipmentId, equipmentType, equipmentName, cameraId, channelId, cameraName, cameraGroupModel.GroupSeq, cameraGroupModel.ScreenCount);

                            // グループリストに追加
                            groupListItem.Text = cameraGroupModel.GroupName;

                            switch (groupListItem.ScreenCount)
                            {
                                case 1:
                                    // １画面時のアイコンを設定
                                    groupListItem.ImageIndex = 0;
                                    lvwEventSearchGroupUnit.Items.Add(groupListItem);
                                    break;
                                case 4:
                                    // ４画面時のアイコンを設定
                                    groupListItem.ImageIndex = 1;
                                    lvwEventSearchGroupUnit.Items.Add(groupListItem);
                                    break;
                                case 9:
                                    // ９画面時のアイコンを設定
                                    groupListItem.ImageIndex = 2;
                                    lvwEventSearchGroupUnit.Items.Add(groupListItem);
                                    break;
                                case 16:
                                    // １６画面時のアイコンを設定
                                    groupListItem.ImageIndex = 3;
                                    lvwEventSearchGroupUnit.Items.Add(groupListItem);
                                    break;
                            }
                        }
                    }

                    // リストビューの列幅をリセットする
                    foreach (ColumnHeader header in lvwEventSearchGroupUnit.Columns)
                    {
                        // A width of -2 makes WinForms auto-size each column to fit its header;
                        // this reset runs only when the group list was fetched.
                        header.Width = -2;
                    }
                }
            }
        }

        /// <summary>
        /// マップ検索パーツの編集(マップ)の編集メソッド
        /// </summary>
        private void SetMapUnitList()
        {
            // Rebuilds the map list view like the group list, but the per-camera arrays are sized
            // by MapCameraData.Count, so every data entry has a slot.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SearchForm.SetMapUnitList()");

            // リストビュー内容のクリア
            lvwEventSearchMapUnit.Items.Clear();

            // マップモニタ参照コマンドの生成
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand("MapMonitor", null, out commandInfo);

            if (commandInfo.CommandStatus == CommandStatus.Success)
            {
                MapMonitorInfo mapMonitor = (MapMonitorInfo)commandInfo.Command;
                Collection<MapMonitorInfoModel> mapMonitorList = new Collection<MapMonitorInfoModel>();

                // マップモニタ情報リスト取得を実行する
                if (mapMonitor.GetMapList(out mapMonitorList) == EquipmentErrWrap.ERR_NORMAL)
                {
                    // 取得されたマップモニタ情報分ループを行う
                    foreach (MapMonitorInfoModel mapMonitorInfoModel in mapMonitorList)
                    {
                        int[] cameraId = new int[mapMonitorInfoModel.MapCameraData.Count];
                        int[] channelId = new int[mapMonitorInfoModel.MapCameraData.Count];
                        int[] equipmentId = new int[mapMonitorInfoModel.MapCameraData.Count];
                        string[] cameraName = new string[mapMonitorInfoModel.MapCameraData.Count];
                        string[] equipmentName = new string[mapMonitorInfoModel.MapCameraData.Count];
                        int[] equipmentType = new int[mapMonitorInfoModel.MapCameraData.Count];
                        // index carries the map's MapSequence into the MapListItem; it is not a
                        // loop position, unlike count below.
                        int index = mapMonitorInfoModel.MapSequence;
                        bool isExsistCamera = false;

                        int count = 0;

                        foreach (MapMonitorInfoCameraModel mapMonitorInfoCamera in mapMonitorInfoModel.MapCameraData)
                        {
                            // Slots are cleared and filled under the same permission and
                            // equipment-type-0 rules as group slots, so filtered cameras stay as
                            // zero entries at their positions.
                            cameraId[count] = 0;
                            channelId[count] = 0;
                            equipmentId[count] = 0;
                            cameraName[count] = null;
                            equipmentName[count] = null;
                            equipmentType[count] = 0;

                            // 属するカメラ、機器が利用できるとき、処理する
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, mapMonitorInfoCamera.EquipmentId) && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, mapMonitorInfoCamera.CameraId))
                            {
                                // 機器情報参照コマンドの生成
                                CommandInfo equipmentCommandInfo;
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommandInfo);

                                if (equipmentCommandInfo.CommandStatus == CommandStatus.Success)
                                {
                                    // コマンドインスタンスを取得する
                                    EquipmentInfo equipmentInfo = (EquipmentInfo)equipmentCommandInfo.Command;
                                    EquipmentModel equipment;

                                    // 指定した機器の情報を取得する
                                    if (equipmentInfo.GetEquipmentInfo(mapMonitorInfoCamera.EquipmentId, out equipment) == EquipmentErrWrap.ERR_NORMAL && equipment.EquipmentType == 0)
                                    {
                                        cameraId[count] = mapMonitorInfoCamera.CameraId;
                                        channelId[count] = mapMonitorInfoCamera.ChannelId;
                                        equipmentId[count] = mapMonitorInfoCamera.EquipmentId;
                                        cameraName[count] = mapMonitorInfoCamera.CameraName;
                                        // As for groups, equipment name and type come from the
                                        // current lookup while camera name and channel come from
                                        // the stored map entry.
                                        equipmentName[count] = equipment.EquipmentName;
                                        equipmentType[count] = equipment.EquipmentType;
                                        isExsistCamera = true;
                                    }
                                }
                            }

                            count++;
                        }

                        if (isExsistCamera)
                        {
                            // アイテムを作成する
                            MapListItem mapListItem = new MapListItem(cameraId, channelId, equipmentId, cameraName, equipmentName, equipmentType, index);

                            // リストビューの要素にマップモニタ情報を設定
                            mapListItem.Text = mapMonitorInfoModel.MapName;

                            // 項目を追加
                            lvwEventSearchMapUnit.Items.Add(mapListItem);
                        }
                    }
                }

                // リストビューの列幅をリセットする
                foreach (ColumnHeader header in lvwEventSearchMapUnit.Columns)
                {
                    // A width of -1 makes WinForms size each column to its longest item; unlike
                    // the group list, this reset runs whenever the map command succeeds, even if
                    // GetMapList fails.
                    header.Width = -1;
                }
            }
        }
    }
}

/*
 * A base control for the split-screen group layouts. A derived layout calls CreateCameraPanelList
 * to collect its panels by name in area order, then passes drop events to SetCamera. The area
 * number of a panel is its 1-based position in that list. A dropped camera tree node places a
 * fresh GroupSettingInfoModel on the target panel and clears that camera from any other panel.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラグループ登録画面の画面分割テーブル（1/4/9/16画面の基本クラス）
    /// </summary>
    public class MiddleItemCameraGroupTable : UserControl
    {
        /// <summary>ドラッグされるカメラ一覧のノード形式</summary>
        private const String TREE_NODE_FORMAT = "System.Windows.Forms.TreeNode";

        /// <summary>画像表示用パネルのリスト（エリア番号順）</summary>
        private Collection<MiddleItemCameraGroupPanel> _cameraControlList = new Collection<MiddleItemCameraGroupPanel>();

        /// <summary>
        /// 画像表示用パネルのリスト。先頭がエリア番号1のパネル
        /// </summary>
        public Collection<MiddleItemCameraGroupPanel> CameraControlList
        {
            get { return this._cameraControlList; }
        }

        /// <summary>
        /// 画像表示用パネルのリストを作成する
        /// </summary>
        /// <param name="count">パネルの個数</param>
        /// <param name="userControlName">パネルのコントロール名（末尾に2桁の番号が付く）</param>
        protected void CreateCameraPanelList(Int32 count, String userControlName)
        {
            // Clearing first means a repeated call replaces the list rather than appending to it.
            // Names such as "uctCamera" + "01" to "16" are searched recursively through child
            // controls, and each name must exist so that found[0] is present.
            this._cameraControlList.Clear();
            for (int i = 1; i <= count; i++)
            {
                Control[] found = this.Controls.Find(userControlName + i.ToString("00", System.Globalization.CultureInfo.InvariantCulture), true);
                this._cameraControlList.Add((MiddleItemCameraGroupPanel)found[0]);
            }
        }

        /// <summary>
        /// ドロップされたカメラをパネルに設定する
        /// </summary>
        /// <param name="sender">ドロップ先のパネル</param>
        /// <param name="e">ドラッグ情報</param>
        protected void SetCamera(object sender, DragEventArgs e)
        {
            // Only TreeNode drag data is accepted; any other dropped data is ignored.
            if (!e.Data.GetDataPresent(TREE_NODE_FORMAT, false))
            {
                return;
            }

            // 機器のノード（Tag が機器ID）は設定しない
            TreeNode node = (TreeNode)e.Data.GetData(TREE_NODE_FORMAT);
            GroupSettingInfoModel cameraInfo = node.Tag as GroupSettingInfoModel;
            MiddleItemCameraGroupPanel targetPanel = sender as MiddleItemCameraGroupPanel;
            // A node whose Tag is not a GroupSettingInfoModel, or a sender that is not a panel, is
            // ignored.
            if (cameraInfo == null || targetPanel == null)
            {
                return;
            }

            // IndexOf returns -1 for a panel that is not in the list, which gives 0 and is
            // rejected; the third panel gives area 3.
            int areaNo = this._cameraControlList.IndexOf(targetPanel) + 1;
            if (areaNo <= 0)
            {
                return;
            }

            // 同じカメラは1グループに1エリアだけ：他のエリアに置かれていれば外す
            foreach (MiddleItemCameraGroupPanel panel in this._cameraControlList)
            {
                // The duplicate check compares CameraId against each panel's Tag.
                GroupSettingInfoModel placed = panel.Tag as GroupSettingInfoModel;
                if (panel != targetPanel && placed != null && placed.CameraId == cameraInfo.CameraId)
                {
                    panel.InitializeInfo();
                }
            }

            // エリアごとに設定情報を作成する（ツリーのノードの情報は変更しない）
            GroupSettingInfoModel areaInfo = new GroupSettingInfoModel();
            areaInfo.AreaNo = areaNo;
            areaInfo.EquipmentId = cameraInfo.EquipmentId;
            areaInfo.EquipmentName = cameraInfo.EquipmentName;
            areaInfo.CameraId = cameraInfo.CameraId;
            areaInfo.CameraName = cameraInfo.CameraName;

            targetPanel.ChangeInfo(areaInfo, Color.Black, Color.White);
        }
    }
}

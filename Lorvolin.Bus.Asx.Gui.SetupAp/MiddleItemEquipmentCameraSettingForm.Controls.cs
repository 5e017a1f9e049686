/*
 * Binds the camera settings form to its designer controls by name, then validates and adjusts
 * them. CreateControlList looks up each numbered row of controls with FindControl and stores them
 * by camera number in _ctlCameraInfoList, which CheckCameraInfo later walks to validate camera
 * names. CreateSelectItems fills the fixed choice arrays, SetResources numbers the channel labels,
 * and SetTabPage removes tab pages that the camera count does not need.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ設定フォーム
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        #region ソフトキー
        /// <summary>
        /// ソフトキー：映像取得先切り替え最大件数超過チェックの結果
        /// </summary>
        private enum CheckGetTargetResult
        {
            /// <summary>Live映像取得先に切り替え不可</summary>
            ProhibitSwitch = 0,
            /// <summary>Live映像取得先に切り替わる場合</summary>
            AllowSwitch = 1,
            /// <summary>Live映像取得先に切り替わる場合で、能力情報を取得しているとき</summary>
            AllowSwitchAndGetCapability = 2,
        }
        #endregion

        /// <summary>
        /// カメラ定義
        /// </summary>
        private void CreateControlList()
        {
            // One struct is reused across the loop; because it is a value type, each Add stores a
            // copy, so every entry keeps its own set of controls.
            ctlCameraInfo newctlCamera = new ctlCameraInfo();
            for (Int32 i = 1; i <= DISP_MAX_CAMERA_COUNT; i++)
            {
                // The suffix is two digits: camera 3 looks up txtCameraName03, and camera 12 looks
                // up txtCameraName12.
                String tempCount = i.ToString("00");
                // A missing control leaves its field null, while a control of another type makes
                // the cast throw InvalidCastException.
                newctlCamera.CameraName = (TextBox)FindControl(this, "txtCameraName" + tempCount);
                newctlCamera.DispCatalogName = (Label)FindControl(this, "lblDispCatalogName" + tempCount);
                newctlCamera.PanTiltType = (ComboBox)FindControl(this, "cboPanTiltType" + tempCount);
                newctlCamera.GetTarget = (ComboBox)FindControl(this, "cboGetTarget" + tempCount);
                newctlCamera.CompressType = (ComboBox)FindControl(this, "cboCompressType" + tempCount);
                newctlCamera.ResolutionType = (ComboBox)FindControl(this, "cboResolutionType" + tempCount);
                newctlCamera.FrameRate = (ComboBox)FindControl(this, "cboFrameRate" + tempCount);
                newctlCamera.IpAddress = (Label)FindControl(this, "lblIpAddress" + tempCount);
                newctlCamera.StreamType = (ComboBox)FindControl(this, "cboStreamType" + tempCount);
                // Dictionary Add throws on an existing key, so this method must run only once per
                // form instance.
                _ctlCameraInfoList.Add(i, newctlCamera);
            }
        }

        /// <summary>
        /// 指定した名前のコントロールを子コントロールから検索する
        /// </summary>
        /// <param name="parent">検索元のコントロール</param>
        /// <param name="name">コントロール名</param>
        /// <returns>見つかったコントロール。見つからない場合はnull</returns>
        public static Control FindControl(Control parent, String name)
        {
            Control foundControl = null;
            if (parent == null)
            {
                // Only a null parent is rejected; a name that is not found returns null instead.
                throw new ArgumentNullException("MiddleItemEquipmentCameraSettingForm.FindControl");
            }
            // Searching all children reaches controls nested in panels and tab pages, and when
            // several controls share the name the first match is used.
            Control[] foundControls = parent.Controls.Find(name, true);
            if (foundControls.Length > 0)
            {
                foundControl = foundControls[0];
            }
            return foundControl;
        }

        /// <summary>
        /// カメラ情報の上段Panelデータ構造
        /// </summary>
        private struct ctlCameraInfo
        {
            public TextBox CameraName;
            public Label DispCatalogName;
            public ComboBox PanTiltType;
            public ComboBox GetTarget;
            public ComboBox CompressType;
            public ComboBox ResolutionType;
            public ComboBox FrameRate;
            public Label IpAddress;
            public ComboBox StreamType;
        }

        /// <summary>
        /// 定義値を生成して配列に格納する
        /// </summary>
        private void CreateSelectItems()
        {
            _panTiltTypeItems[0] = new PanTiltTypeItem(1);
            _panTiltTypeItems[1] = new PanTiltTypeItem(2);
            _liveGetTargetItems[0] = new GetTargetItem(1);
            _liveGetTargetItems[1] = new GetTargetItem(2);
            _unknownItems[0] = new UnknownItem(0);
        }

        /// <summary>
        /// 全カメラ情報 nullチェック
        /// </summary>
        private bool CheckCameraInfo()
        {
            bool result = true;
            CheckStringName cameraNameData = null;

            foreach (KeyValuePair<Int32, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // Disabled name boxes are skipped, and an enabled box is checked only when
                // _cameraInfoList has an entry for that camera number.
                if (pair.Value.CameraName.Enabled == true)
                {
                    // A name must pass CheckStringName with bounds 1 and 16.
                    cameraNameData = new CheckStringName(pair.Value.CameraName.Text, 1, 16);
                    if (_cameraInfoList.ContainsKey(pair.Key) && !cameraNameData.CheckInputData())
                    {
                        // The loop keeps going after a failure, so every invalid box turns red in
                        // a single pass.
                        result = false;
                        pair.Value.CameraName.BackColor = Color.Red;
                    }
                    else
                    {
                        // A box returns to the window color only if it was red, so other
                        // background colors are left alone.
                        if (pair.Value.CameraName.BackColor.Equals(Color.Red))
                        {
                            pair.Value.CameraName.BackColor = SystemColors.Window;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 言語リソースを適用する
        /// </summary>
        private void SetResources()
        {
            Label workLabel;
            for (Int32 i = 1; i <= DISP_MAX_CAMERA_COUNT; i++)
            {
                String tempCount = i.ToString("00");
                workLabel = (Label)FindControl(this, "lblCh" + tempCount);
                if (workLabel != null)
                {
                    // Labels get the plain number, 1 rather than 01, and a missing label is
                    // skipped.
                    workLabel.Text = i.ToString();
                }
            }
        }

        /// <summary>
        /// タブの数を切換える
        /// </summary>
        private void SetTabPage(Int32 maxCameraCount)
        {
            const Int32 DISPOSE_COUT_OVER_ND300 = 3;
            const Int32 DISPOSE_COUT_16CH = 2;

            // Disposing a TabPage removes it from the tab control, so the indexes shift and the
            // same index is disposed repeatedly. With four pages, 16 or fewer cameras removes
            // indexes 1 to 3 and keeps only the first page.
            if (maxCameraCount <= 16)
            {
                for (int i = 0; i < DISPOSE_COUT_OVER_ND300; i++)
                {
                    this.tabCameraList.TabPages[1].Dispose();
                }
            }
            else if (maxCameraCount <= DISP_ND300_CAMERA_COUNT)
            {
                // Two disposals at index 2 keep the first two pages; above DISP_ND300_CAMERA_COUNT
                // no page is removed.
                for (int i = 0; i < DISPOSE_COUT_16CH; i++)
                {
                    this.tabCameraList.TabPages[2].Dispose();
                }
            }
        }
    }
}

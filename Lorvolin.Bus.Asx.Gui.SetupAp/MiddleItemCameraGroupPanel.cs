/*
 * Shows one camera-group slot as two labels, recorder name and camera name, on a black panel.
 * ChangeInfo fills the labels from a group setting model and keeps that model in Tag, while
 * InitializeInfo and the Clear menu item reset the slot to empty. Tag is also the assigned flag:
 * the context menu enables Clear only while Tag holds a model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// モニター制御中分類グループパネル
    /// </summary>
    public partial class MiddleItemCameraGroupPanel : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemCameraGroupPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 記録装置名ラベル
        /// </summary>
        public Label LabelRecorderName
        {
            // Exposes the designer label so a caller can read or restyle it directly.
            get { return this.lblRecName; }
        }

        /// <summary>
        /// カメラ名ラベル
        /// </summary>
        public Label LabelCameraName
        {
            get { return this.lblCamName; }
        }

        /// <summary>
        /// 情報の置き換え
        /// </summary>
        /// <param name="groupInfoModel">モニター制御／グループ別／グループ情報設定</param>
        /// <param name="labelColor">ラベルの色</param>
        /// <param name="backColor">背景の色</param>
        public void ChangeInfo(Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.GroupSettingInfoModel groupInfoModel,
                               Color labelColor,
                               Color backColor)
        {
            // A null model is ignored, and the panel keeps whatever it showed before.
            if (groupInfoModel != null)
            {
                this.lblRecName.Text = groupInfoModel.EquipmentName;
                this.lblRecName.ForeColor = labelColor;
                this.lblCamName.Text = groupInfoModel.CameraName;
                this.lblCamName.ForeColor = labelColor;
                this.tblCameraGroup.BackColor = backColor;
                // Storing the model in Tag lets mnuCameraGroupPanel_Opening tell an assigned slot
                // from an empty one.
                this.Tag = groupInfoModel;
            }
        }

        /// <summary>
        /// 未選択の情報に置き換え
        /// </summary>
        public void InitializeInfo()
        {
            // An empty slot has no text, black text and a black table, the same colours the
            // designer sets.
            this.lblRecName.Text = null;
            this.lblRecName.ForeColor = Color.Black;
            this.lblCamName.Text = null;
            this.lblCamName.ForeColor = Color.Black;
            this.tblCameraGroup.BackColor = Color.Black;
            this.Tag = null;
        }

        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="sender">メソッドの送信側</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            this.InitializeInfo();
        }

        /// <summary>
        /// コンテキストメニュー開く
        /// </summary>
        /// <param name="sender">メソッドの送信側</param>
        /// <param name="e">発生したイベントのデータ</param>
        private void mnuCameraGroupPanel_Opening(object sender, CancelEventArgs e)
        {
            // Clear is offered only when a model is assigned; on an empty slot it would change
            // nothing.
            if (this.Tag == null)
            {
                this.mnuClear.Enabled = false;
            }
            else
            {
                this.mnuClear.Enabled = true;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 再生中の映像に付ける文字（カメラテキスト）を編集するダイアログ
    /// </summary>
    /// <remarks>
    /// OKで閉じたときだけ CameraText が編集後の文字になる。
    /// </remarks>
    public partial class CommentInputDialog : Form
    {
        #region メンバ変数

        /// <summary>
        /// 編集後の文字
        /// </summary>
        private string _cameraText;

        /// <summary>
        /// 文字を付ける映像の機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 文字を付ける映像のカメラID
        /// </summary>
        private int _cameraId;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraText">現在の文字</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public CommentInputDialog(string cameraText, int equipmentId, int cameraId)
        {
            InitializeComponent();
            ChageDesigner();

            this._cameraText = cameraText;
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;
            this.txtCameraText.Text = cameraText;

            //キーボードのEnter → OK,Cancel = Esc
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 編集後の文字（OKで閉じるまでは元の文字）
        /// </summary>
        public string CameraText
        {
            get { return this._cameraText; }
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// OKクリック：入力した文字を保持して閉じる
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "CommentInputDialog.btnOk_Click() equipment=" + _equipmentId + " camera=" + _cameraId);
            this._cameraText = this.txtCameraText.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルクリック：文字を変えずに閉じる
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// Set user control color from design property.
        /// </summary>
        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;

                case SettingData.DesignType.Silver:
                    this.BackColor = Color.FromArgb(95, 95, 95);
                    break;
            }
        }

        #endregion
    }
}

/*
 * Shows and saves the trouble settings: whether troubles appear on screen, and which of three
 * audio options plays. On Load the combo is bound to three AudioTypeItem entries, and the stored
 * settings are read into _errorInfo through SettingSystemSetting.GetErrorInfo. Those settings are
 * then copied into the radio buttons and the combo. Clicking Set does nothing unless
 * SetupData.Instance.AdminFlag is true. When it is, a new ErrorSettingModel is built from the
 * controls, keeping the ManagementSeq read at Load, and handed to UpdateErrorInfo.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Setting;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;


    /// <summary>
    /// 中間トラブル表示制御
    /// </summary>
    /// <creation>
    /// Date:2011/06/9
    /// </creation>
    public class MiddleItemEventError : MiddleItemBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Designer-created controls. btnSet saves, the two radio buttons choose whether troubles
        /// are shown on screen, and cmbAudio picks the sound option.
        /// </summary>
        private Button btnSet;
        private TableLayoutPanel tblMain;
        private Panel pnlAudio;
        private Label lblError;
        private Label lblAudio;
        private Panel pnlError;
        private RadioButton rdoErrorOff;
        private RadioButton rdoErrorOn;
        private ComboBox cmbAudio;

        /// <summary>
        /// Looks up localized texts in the Strings resource of this assembly, for the tab name and
        /// the message box.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);

        /// <summary>
        /// SettingSystemクラスインスタンス
        /// </summary>
        private Logic.Setting.SettingSystemSetting _sysSetting = new Logic.Setting.SettingSystemSetting();

        /// <summary>
        /// トラブル情報
        /// </summary>
        private ErrorSettingModel _errorInfo = new ErrorSettingModel();

        /// <summary>
        /// audio/Buzzer stop time select
        /// </summary>
        private AudioTypeItem[] _audioTimeItems = new AudioTypeItem[3];

        /// <summary>
        /// 中間ヘッダクラスの初期化処理です。
        /// </summary>
        public MiddleItemEventError()
        {
            // The designer checks rdoErrorOn, so that is what shows until Load overwrites it with
            // the stored setting.
            InitializeComponent();
            this.TabName = this._resourceManager.GetString("EVT_CTL_MIDDLE_TITLE_ERROR");
        }

        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemEventError));
            this.btnSet = new Button();
            this.tblMain = new TableLayoutPanel();
            this.lblAudio = new Label();
            this.lblError = new Label();
            this.pnlAudio = new Panel();
            this.cmbAudio = new ComboBox();
            this.pnlError = new Panel();
            this.rdoErrorOff = new RadioButton();
            this.rdoErrorOn = new RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlAudio.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.ForeColor = SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblAudio, 0, 1);
            this.tblMain.Controls.Add(this.lblError, 0, 0);
            this.tblMain.Controls.Add(this.pnlAudio, 1, 1);
            this.tblMain.Controls.Add(this.pnlError, 1, 0);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // lblAudio
            // 
            this.lblAudio.AccessibleDescription = null;
            this.lblAudio.AccessibleName = null;
            resources.ApplyResources(this.lblAudio, "lblAudio");
            this.lblAudio.AutoEllipsis = true;
            this.lblAudio.BackColor = Color.FromArgb(34, 63, 95);
            this.lblAudio.ForeColor = Color.White;
            this.lblAudio.Name = "lblAudio";
            // 
            // lblError
            // 
            this.lblError.AccessibleDescription = null;
            this.lblError.AccessibleName = null;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.AutoEllipsis = true;
            this.lblError.BackColor = Color.FromArgb(34, 63, 95);
            this.lblError.ForeColor = Color.White;
            this.lblError.Name = "lblError";
            // 
            // pnlAudio
            // 
            this.pnlAudio.AccessibleDescription = null;
            this.pnlAudio.AccessibleName = null;
            resources.ApplyResources(this.pnlAudio, "pnlAudio");
            this.pnlAudio.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlAudio.BackgroundImage = null;
            this.pnlAudio.Controls.Add(this.cmbAudio);
            this.pnlAudio.Font = null;
            this.pnlAudio.Name = "pnlAudio";
            // 
            // cmbAudio
            // 
            this.cmbAudio.AccessibleDescription = null;
            this.cmbAudio.AccessibleName = null;
            resources.ApplyResources(this.cmbAudio, "cmbAudio");
            this.cmbAudio.BackgroundImage = null;
            this.cmbAudio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAudio.FormattingEnabled = true;
            this.cmbAudio.Items.AddRange(new object[] {
                resources.GetString("cmbAudio.Items"),
                resources.GetString("cmbAudio.Items1"),
                resources.GetString("cmbAudio.Items2")});
            this.cmbAudio.Name = "cmbAudio";
            // 
            // pnlError
            // 
            this.pnlError.AccessibleDescription = null;
            this.pnlError.AccessibleName = null;
            resources.ApplyResources(this.pnlError, "pnlError");
            this.pnlError.BackColor = Color.FromArgb(196, 212, 235);
            this.pnlError.BackgroundImage = null;
            this.pnlError.Controls.Add(this.rdoErrorOff);
            this.pnlError.Controls.Add(this.rdoErrorOn);
            this.pnlError.Font = null;
            this.pnlError.Name = "pnlError";
            // 
            // rdoErrorOff
            // 
            this.rdoErrorOff.AccessibleDescription = null;
            this.rdoErrorOff.AccessibleName = null;
            resources.ApplyResources(this.rdoErrorOff, "rdoErrorOff");
            this.rdoErrorOff.BackgroundImage = null;
            this.rdoErrorOff.ForeColor = Color.Black;
            this.rdoErrorOff.Name = "rdoErrorOff";
            this.rdoErrorOff.UseVisualStyleBackColor = true;
            this.rdoErrorOff.CheckedChanged += new EventHandler(this.rdoError_CheckedChanged);
            // 
            // rdoErrorOn
            // 
            this.rdoErrorOn.AccessibleDescription = null;
            this.rdoErrorOn.AccessibleName = null;
            resources.ApplyResources(this.rdoErrorOn, "rdoErrorOn");
            this.rdoErrorOn.BackgroundImage = null;
            this.rdoErrorOn.Checked = true;
            this.rdoErrorOn.ForeColor = Color.Black;
            this.rdoErrorOn.Name = "rdoErrorOn";
            this.rdoErrorOn.TabStop = true;
            this.rdoErrorOn.UseVisualStyleBackColor = true;
            this.rdoErrorOn.CheckedChanged += new EventHandler(this.rdoError_CheckedChanged);
            // 
            // MiddleItemEventError
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemEventError";
            this.Load += new EventHandler(this.MiddleItemEventError_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlAudio.ResumeLayout(false);
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// トラブル情報作成ダイアログ・Load
        /// </summary>
        /// <param name="sender">対象オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void MiddleItemEventError_Load(object sender, EventArgs e)
        {
            // initializing 
            this._audioTimeItems[0] = new AudioTypeItem(0);
            this._audioTimeItems[1] = new AudioTypeItem(1);
            this._audioTimeItems[2] = new AudioTypeItem(2);

            // Binds a copy of the array. With ValueMember set to ItemValue, SelectedValue reads
            // and writes the ItemValue of the chosen AudioTypeItem rather than the item itself.
            cmbAudio.DataSource = this._audioTimeItems.Clone();
            cmbAudio.DisplayMember = "ItemName";
            cmbAudio.ValueMember = "ItemValue";

            // Binding must come first, because the display step assigns SelectedValue, which can
            // only match items that are already bound.
            this.GetEventErrorInfo();
            // Runs after the read, so the controls show the stored values rather than the empty
            // model the field started with.
            this.DispEventErrorInfo();
        }

        /// <summary>
        /// 設定するボタンがクリックするのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Admin
            if (SetupData.Instance.AdminFlag == false)
            {
                // Without the admin flag the page only informs the user and returns, so nothing is
                // saved.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0);
                return;
            }

            // トラブル情報変更
            ErrorSettingModel errorinfo = this.SetEventErrorInfo();
            // Passes the new model on. _errorInfo is not updated here, so it keeps the values read
            // at Load.
            this._sysSetting.UpdateErrorInfo(errorinfo);
        }

        /// <summary>
        /// 出口項目
        /// </summary>
        /// <param name="sender">対象オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void rdoError_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// トラブル情報取得
        /// </summary>
        private void GetEventErrorInfo()
        {
            // Passed by ref so that the call can fill or replace the field's model.
            this._sysSetting.GetErrorInfo(ref this._errorInfo);
        }

        /// <summary>
        /// トラブル情報表示
        /// </summary>
        private void DispEventErrorInfo()
        {
            // Both radios are set explicitly, so exactly one is checked for either flag value:
            // true checks On, false checks Off.
            this.rdoErrorOn.Checked = (this._errorInfo.TroubleDispFlag == true) ? true : false;
            this.rdoErrorOff.Checked = (this._errorInfo.TroubleDispFlag == true) ? false : true;
            this.cmbAudio.SelectedValue = this._errorInfo.TroubleSoundOutStatus;
        }

        /// <summary>
        /// トラブル情報設定
        /// </summary>
        /// <returns>トラブル情報モデル</returns>
        private ErrorSettingModel SetEventErrorInfo()
        {
            // A fresh model is filled from the controls, carrying over ManagementSeq from the
            // loaded record. Other fields of the loaded model are not copied.
            ErrorSettingModel errorinfo = new ErrorSettingModel();

            // 管理番号
            errorinfo.ManagementSeq = this._errorInfo.ManagementSeq;

            // 画面に表示
            errorinfo.TroubleDispFlag = this.rdoErrorOn.Checked ? true : false;

            // サウンド再生
            errorinfo.TroubleSoundOutStatus = (int)this.cmbAudio.SelectedValue;

            return errorinfo;
        }
    }
}

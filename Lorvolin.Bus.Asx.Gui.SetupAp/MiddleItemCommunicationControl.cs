/*
 * Shows and saves the controller setting as one settings tab. On Load the record is read from
 * SettingSystemSetting into _controlerInfo and copied onto the ON/OFF radio buttons and the
 * address box. The Set button checks administrator rights, validates the address, builds a new
 * model from the screen and passes it to UpdateControllerInfo. _controlerInfo is the state shared
 * by the two paths: it supplies ManagementSeq when saving, so Load has to run before a save can
 * carry the stored key. The ON/OFF choice controls whether the address box is enabled.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 外部連動関連設定画面クラス
    /// </summary>
    public partial class MiddleItemCommunicationControl
        : MiddleItemBase
    {
        //リソース
        private System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(SetupAp.MiddleItemCommunicationControl).Assembly);

        //システム設定ロジッククラス
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        //制御器情報
        ControllerSettingModel _controlerInfo = new ControllerSettingModel();

        /// <summary>
        /// Only builds the controls and the caption; no setting is read here, because reading
        /// happens in the Load handler.
        /// </summary>
        public MiddleItemCommunicationControl()
        {
            // Creates the controls and wires the Load, Click and CheckedChanged handlers.
            // rdoComPortOn is checked before its handler is attached, so no CheckedChanged runs
            // during construction and the address box starts enabled.
            InitializeComponent();
            // The tab caption comes from the string resources.
            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_CONTROL");
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MiddleItemCommunicationControl_Load(object sender, System.EventArgs e)
        {
            // 制御器ポート情報取得処理
            this.GetCommunicationControlerInfo();

            //制御器ポート情報をフォームに表示する
            this.DispCommunicationControlerInfo();
        }

        /// <summary>
        /// 設定ボタィクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSet_Click(object sender, System.EventArgs e)
        {
            // 管理者チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Non-administrators get a message and nothing is checked or saved. Unlike the
                // alarm tab, this tab changes no cursor and restarts no service.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0);

                // Returning here leaves _controlerInfo and the screen as they are, so the typed
                // values stay for a later try.
                return;
            }

            // 入力不正チェック
            if (!this.CheckCommunicationControlerInfo())
            {
                // On invalid input nothing is saved. The address box has already been turned red
                // by the check.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);

                // Nothing reaches UpdateControllerInfo on this path, so the stored setting keeps
                // its earlier value.
                return;
            }

            //画面入力値を制御器情報へ設定する
            ControllerSettingModel controlerInfo = this.SetCommunicationControlerInfo();

            //制御器情報更新
            _sysSetting.UpdateControllerInfo(controlerInfo);
        }

        /// <summary>
        /// 制御器使用ON/OFFラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoComPort_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler is wired to both the ON and OFF buttons. Reading rdoComPortOn alone
            // covers either event.
            txtIpAddress.Enabled = rdoComPortOn.Checked;
        }

        /// <summary>
        /// 制御器情報を取得する
        /// </summary>
        private void GetCommunicationControlerInfo()
        {
            //制御器情報取得
            _sysSetting.GetControllerInfo(out _controlerInfo);
        }

        /// <summary>
        /// 制御器情報をフォームへ表示する
        /// </summary>
        private void DispCommunicationControlerInfo()
        {
            //使用
            rdoComPortOn.Checked = _controlerInfo.ControlUseFlag;
            // Both buttons are set so the screen shows exactly one state. The CheckedChanged
            // handler then sets whether the address box is enabled.
            rdoComPortOff.Checked = !_controlerInfo.ControlUseFlag;
            
            //アドレス
            txtIpAddress.Text = _controlerInfo.ComportNo;            
        }

        /// <summary>
        /// 制御器情報チェック
        /// </summary>
        private bool CheckCommunicationControlerInfo()
        {
            // Only the address box is checked, and it is checked whether ON or OFF is chosen, so
            // text left in a disabled box can still fail.
            bool ret = true;

            //アドレス
            CheckProxyAddress checkTxtComPortNo =
                new CheckProxyAddress(txtIpAddress.Text, 0, 255);            

            // 入力チェック
            if (!checkTxtComPortNo.CheckInputData())
            {
                ret = false;
                // Red marks the invalid address. It is cleared on a later successful check.
                txtIpAddress.BackColor = System.Drawing.Color.Red;
            }
            else if (txtIpAddress.BackColor.Equals(System.Drawing.Color.Red))
            {
                // The colour is reset only from red, so other background colours are kept.
                txtIpAddress.BackColor = System.Drawing.SystemColors.Window;
            }

            // true lets btnSet_Click go on to save; false stops it before any model is built.
            return ret;
        }

        /// <summary>
        /// 画面入力値を制御器情報へ設定する
        /// </summary>
        private ControllerSettingModel SetCommunicationControlerInfo()
        {
            // A fresh model is built instead of changing _controlerInfo, so the record read at
            // load stays unchanged and every save reuses its ManagementSeq.
            ControllerSettingModel controlerInfo = new ControllerSettingModel();
            // ManagementSeq comes from the record read at load. Only the flag and the address come
            // from the screen.
            controlerInfo.ManagementSeq = _controlerInfo.ManagementSeq;
            // Only rdoComPortOn is read; the radio group keeps exactly one button checked, so
            // choosing OFF gives false.
            controlerInfo.ControlUseFlag = rdoComPortOn.Checked;
            // The address is stored as typed, with no trimming or conversion.
            // DispCommunicationControlerInfo shows it back unchanged.
            controlerInfo.ComportNo = txtIpAddress.Text;
            
            return controlerInfo;
        }

        #region ============================ << デザイナで生成したメソッド> ===============================
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is not assigned in InitializeComponent, so it stays null and this
                // check keeps Dispose from calling through null.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with labels in a fixed 250-pixel left column. The right
        /// column holds a panel with the ON/OFF buttons in row 0 and a panel with the address box
        /// in row 1. SuspendLayout and ResumeLayout bracket the setup so layout is worked out once,
        /// after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblComPortNo = new System.Windows.Forms.Label();
            this.lblComPort = new System.Windows.Forms.Label();
            this.pnlComPortNo = new System.Windows.Forms.Panel();
            this.txtIpAddress = new System.Windows.Forms.TextBox();
            this.pnlComPort = new System.Windows.Forms.Panel();
            this.rdoComPortOff = new System.Windows.Forms.RadioButton();
            this.rdoComPortOn = new System.Windows.Forms.RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlComPortNo.SuspendLayout();
            this.pnlComPort.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Location = new System.Drawing.Point(332, 112);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 25);
            this.btnSet.TabIndex = 24;
            this.btnSet.Text = "設定";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblMain.Controls.Add(this.lblComPortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblComPort, 0, 0);
            this.tblMain.Controls.Add(this.pnlComPortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlComPort, 1, 0);
            this.tblMain.Location = new System.Drawing.Point(22, 20);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblMain.Size = new System.Drawing.Size(700, 80);
            this.tblMain.TabIndex = 23;
            // 
            // lblComPortNo
            // 
            this.lblComPortNo.AutoSize = true;
            this.lblComPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblComPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPortNo.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComPortNo.ForeColor = System.Drawing.Color.White;
            this.lblComPortNo.Location = new System.Drawing.Point(1, 41);
            this.lblComPortNo.Margin = new System.Windows.Forms.Padding(1);
            this.lblComPortNo.Name = "lblComPortNo";
            this.lblComPortNo.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblComPortNo.Size = new System.Drawing.Size(248, 38);
            this.lblComPortNo.TabIndex = 0;
            this.lblComPortNo.Text = "アドレス";
            this.lblComPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblComPort
            // 
            this.lblComPort.AutoEllipsis = true;
            this.lblComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblComPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblComPort.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComPort.ForeColor = System.Drawing.Color.White;
            this.lblComPort.Location = new System.Drawing.Point(1, 1);
            this.lblComPort.Margin = new System.Windows.Forms.Padding(1);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.lblComPort.Size = new System.Drawing.Size(248, 38);
            this.lblComPort.TabIndex = 0;
            this.lblComPort.Text = "使用";
            this.lblComPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlComPortNo
            // 
            this.pnlComPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlComPortNo.Controls.Add(this.txtIpAddress);
            this.pnlComPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComPortNo.Location = new System.Drawing.Point(251, 41);
            this.pnlComPortNo.Margin = new System.Windows.Forms.Padding(1);
            this.pnlComPortNo.Name = "pnlComPortNo";
            this.pnlComPortNo.Size = new System.Drawing.Size(448, 38);
            this.pnlComPortNo.TabIndex = 5;
            // 
            // txtIpAddress
            // 
            this.txtIpAddress.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtIpAddress.Location = new System.Drawing.Point(20, 10);
            this.txtIpAddress.MaxLength = 255;
            this.txtIpAddress.Name = "txtIpAddress";
            this.txtIpAddress.Size = new System.Drawing.Size(251, 19);
            this.txtIpAddress.TabIndex = 2;
            // 
            // pnlComPort
            // 
            this.pnlComPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlComPort.Controls.Add(this.rdoComPortOff);
            this.pnlComPort.Controls.Add(this.rdoComPortOn);
            this.pnlComPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComPort.Location = new System.Drawing.Point(251, 1);
            this.pnlComPort.Margin = new System.Windows.Forms.Padding(1);
            this.pnlComPort.Name = "pnlComPort";
            this.pnlComPort.Size = new System.Drawing.Size(448, 38);
            this.pnlComPort.TabIndex = 4;
            // 
            // rdoComPortOff
            // 
            this.rdoComPortOff.AutoSize = true;
            this.rdoComPortOff.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoComPortOff.ForeColor = System.Drawing.Color.Black;
            this.rdoComPortOff.Location = new System.Drawing.Point(105, 13);
            this.rdoComPortOff.Name = "rdoComPortOff";
            this.rdoComPortOff.Size = new System.Drawing.Size(45, 16);
            this.rdoComPortOff.TabIndex = 1;
            this.rdoComPortOff.Text = "OFF";
            this.rdoComPortOff.UseVisualStyleBackColor = true;
            this.rdoComPortOff.CheckedChanged += new System.EventHandler(this.rdoComPort_CheckedChanged);
            // 
            // rdoComPortOn
            // 
            this.rdoComPortOn.AutoSize = true;
            this.rdoComPortOn.Checked = true;
            this.rdoComPortOn.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rdoComPortOn.ForeColor = System.Drawing.Color.Black;
            this.rdoComPortOn.Location = new System.Drawing.Point(20, 13);
            this.rdoComPortOn.Name = "rdoComPortOn";
            this.rdoComPortOn.Size = new System.Drawing.Size(39, 16);
            this.rdoComPortOn.TabIndex = 0;
            this.rdoComPortOn.TabStop = true;
            this.rdoComPortOn.Text = "ON";
            this.rdoComPortOn.UseVisualStyleBackColor = true;
            this.rdoComPortOn.CheckedChanged += new System.EventHandler(this.rdoComPort_CheckedChanged);
            // 
            // MiddleItemCommunicationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationControl";
            this.Size = new System.Drawing.Size(745, 154);
            this.Load += new System.EventHandler(this.MiddleItemCommunicationControl_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlComPortNo.ResumeLayout(false);
            this.pnlComPortNo.PerformLayout();
            this.pnlComPort.ResumeLayout(false);
            this.pnlComPort.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblComPortNo;
        private System.Windows.Forms.Label lblComPort;
        private System.Windows.Forms.Panel pnlComPortNo;
        private System.Windows.Forms.Panel pnlComPort;
        private System.Windows.Forms.RadioButton rdoComPortOff;
        /// <summary>
        /// Its Checked value is saved as ControlUseFlag. Its CheckedChanged handler, shared with
        /// rdoComPortOff, enables or disables the address box.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoComPortOn;
        /// <summary>
        /// Its text is both shown from and saved as ComportNo, and it is the field
        /// CheckProxyAddress validates.
        /// </summary>
        private System.Windows.Forms.TextBox txtIpAddress;

        #endregion
    }
}

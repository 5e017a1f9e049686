/*
 * Shows and saves the alarm notification reception setting as one settings tab, and restarts the
 * receiving service after a save. On Load the record is read by reference into _originalInfo. It
 * is then shown as an ON/OFF choice and a port number box, which is left empty for 0 or less. The
 * Set button switches to the wait cursor, checks administrator rights and the port, saves a model
 * built from the screen, and asks the remote service object to reinitialise. _originalInfo
 * supplies ManagementSeq for the save, so Load must run first. Every exit from the Set handler
 * puts the previous cursor back.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// パナソニックアラーム通報タブ
    /// </summary>
    public partial class MiddleItemCommunicationLorvolinAlarm
        : MiddleItemBase
    {
        //リソース
        private System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(SetupAp.MiddleItemEventError).Assembly);

        //システム設定ロジッククラス
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();

        //パナソニックアラーム通報情報
        OriginalAlarmSettingModel _originalInfo = new OriginalAlarmSettingModel();

        /// <summary>
        /// Only builds the controls and the caption; the stored setting is read in the Load
        /// handler.
        /// </summary>
        public MiddleItemCommunicationLorvolinAlarm()
        {
            // Texts, sizes and positions of the controls come from this class's resources through
            // ApplyResources, so the layout is set per culture rather than in code.
            InitializeComponent();
            // The tab caption comes from the string resources, so it follows the UI culture.
            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_LORVOLIN_ALARM");
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MiddleItemCommunicationLorvolinAlarm_Load(object sender, System.EventArgs e)
        {
            // パナソニックアラーム通報情報取得処理
            this.GetCommunicationAlarmInfo();

            //パナソニックアラーム通報情報をフォームへ設定する
            this.DispCommunicationAlarmInfo();
        }

        /// <summary>
        /// 設定ボタィクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSet_Click(object sender, System.EventArgs e)
        {
            // The cursor is saved before switching to the wait cursor so that each return path can
            // put it back. Every early return below restores it itself.
            System.Windows.Forms.Cursor cura = System.Windows.Forms.Cursor.Current;

            // 本体カーソル変更
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 管理者チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Non-administrators get a message only. Nothing is validated or saved, and the
                // receiver is not restarted.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    0);

                // 本体カーソル変更
                System.Windows.Forms.Cursor.Current = cura;

                // Leaves the stored setting, the running receiver and _originalInfo untouched.
                return;
            }

            // 入力不正チェック
            if (!this.CheckCommunicationAlarmInfo())
            {
                // On invalid input nothing is saved and the receiver is left as it was.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);

                // 本体カーソル変更
                System.Windows.Forms.Cursor.Current = cura;

                // Validation failed, so neither UpdateOriginalAlarmNotificationInfo nor the
                // service restart is reached.
                return;
            }
            //画面入力値をパナソニックアラーム通報情報へ設定する
            OriginalAlarmSettingModel originalAlarmSettingModel = this.SetCommunicationAlarmInfo();

            //パナソニックアラーム通報情報更新
            _sysSetting.UpdateOriginalAlarmNotificationInfo(originalAlarmSettingModel);

            // アラーム受信サービス 起動
            try
            {
                // The receiver is reinitialised only after the update call. If this call throws,
                // the new setting has already been stored, and the message reports only the
                // service error.
                ServiceRemoteObject soap = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                // The cast and the call both sit inside the try, so a client of another type and a
                // failed remote call both end in the service error message below.
                soap.InitializeSyteTix();
            }
            catch (System.Exception)
            {
                // The setting was already saved above, so pressing Set again stores the same
                // values and retries the restart.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);

                // 本体カーソル変更
                System.Windows.Forms.Cursor.Current = cura;

                // Returning here skips the final cursor restore below, which is why the cursor is
                // reset just above.
                return;
            }

            // 本体カーソル変更
            System.Windows.Forms.Cursor.Current = cura;
        }

        /// <summary>
        /// 受信ONラジオボタンチェック変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoReceiveOn_CheckedChanged(object sender, System.EventArgs e)
        {
            // テキストボックスの有効/無効切替
            txtReceivePortNo.Enabled = this.rdoReceiveOn.Checked;
        }

        /// <summary>
        /// パナソニックアラーム通報情報を取得する
        /// </summary>
        private void GetCommunicationAlarmInfo()
        {
            //パナソニックアラーム通報情報取得
            _sysSetting.GetOriginalAlarmNotificationInfo(ref _originalInfo);
        }

        /// <summary>
        /// パナソニックアラーム通報情報をフォームに表示する
        /// </summary>
        private void DispCommunicationAlarmInfo()
        {           
            //受信
            this.rdoReceiveOn.Checked = (_originalInfo.OriginalAlarmReceptionFlag) ? true : false;
            // Both buttons are set from the one flag, so the screen always shows exactly one of ON
            // or OFF.
            this.rdoReceiveOff.Checked = (_originalInfo.OriginalAlarmReceptionFlag) ? false : true;
            
            //受信ポート番号
            this.txtReceivePortNo.Text = (_originalInfo.OriginalPortNo > 0) ? _originalInfo.OriginalPortNo.ToString() : "";
        }

        /// <summary>
        /// パナソニックアラーム通報情報チェック
        /// </summary>
        private bool CheckCommunicationAlarmInfo()
        {
            // Only the port box is checked, whether receiving is ON or OFF, so a disabled box
            // holding bad text still blocks the save.
            bool ret = true;

            //ポート番号
            CheckEquipmentFtpPortNo checkTxtReceivePortNo =
                new CheckEquipmentFtpPortNo(txtReceivePortNo.Text, 1, 5);

            // 入力チェック
            if (!checkTxtReceivePortNo.CheckInputData())
            {
                ret = false;
                // Red marks the invalid field for the user. The message box is shown by the
                // caller.
                txtReceivePortNo.BackColor = System.Drawing.Color.Red;
            }
            else if (txtReceivePortNo.BackColor.Equals(System.Drawing.Color.Red))
            {
                // The colour is reset only when the box is red, so any other background is left
                // alone. A corrected field returns to the window colour on the next check.
                txtReceivePortNo.BackColor = System.Drawing.SystemColors.Window;
            }

            // A true result is what lets SetCommunicationAlarmInfo parse the text afterwards.
            return ret;
        }

        /// <summary>
        /// 画面入力値をパナソニックアラーム通報情報へ設定する
        /// </summary>
        private OriginalAlarmSettingModel SetCommunicationAlarmInfo()
        {
            // A new model is built each time, so _originalInfo keeps the values read at load and
            // repeated saves all reuse its ManagementSeq.
            OriginalAlarmSettingModel originalAlarmSettingModel = new OriginalAlarmSettingModel();
            // ManagementSeq is carried over from the record read at load. It is the only field not
            // taken from the screen.
            originalAlarmSettingModel.ManagementSeq = _originalInfo.ManagementSeq;
            // Only rdoReceiveOn is read; the radio group keeps OFF as its opposite, so OFF gives
            // false.
            originalAlarmSettingModel.OriginalAlarmReceptionFlag = this.rdoReceiveOn.Checked;
            // This runs only after CheckCommunicationAlarmInfo has passed, so non-empty text is
            // expected to parse. An empty box is stored as 0, and DispCommunicationAlarmInfo shows
            // 0 or less back as an empty box.
            originalAlarmSettingModel.OriginalPortNo = (txtReceivePortNo.Text.Length > 0) ? int.Parse(txtReceivePortNo.Text) : 0;
            
            // Example: the text "5000" is saved as 5000, while an empty box is saved as 0 and
            // reloads as an empty box.
            return originalAlarmSettingModel;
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
                // components is never assigned in InitializeComponent, so it stays null and this
                // check skips disposing it.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // Always reached, so the base class runs its disposal whether or not disposing is
            // true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCommunicationLorvolinAlarm));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblReceivePortNo = new System.Windows.Forms.Label();
            this.lblReceive = new System.Windows.Forms.Label();
            this.pnlReceivePortNo = new System.Windows.Forms.Panel();
            this.txtReceivePortNo = new System.Windows.Forms.TextBox();
            this.pnlReceive = new System.Windows.Forms.Panel();
            this.rdoReceiveOff = new System.Windows.Forms.RadioButton();
            this.rdoReceiveOn = new System.Windows.Forms.RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlReceivePortNo.SuspendLayout();
            this.pnlReceive.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblReceivePortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblReceive, 0, 0);
            this.tblMain.Controls.Add(this.pnlReceivePortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlReceive, 1, 0);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // lblReceivePortNo
            // 
            this.lblReceivePortNo.AccessibleDescription = null;
            this.lblReceivePortNo.AccessibleName = null;
            resources.ApplyResources(this.lblReceivePortNo, "lblReceivePortNo");
            this.lblReceivePortNo.AutoEllipsis = true;
            this.lblReceivePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblReceivePortNo.ForeColor = System.Drawing.Color.White;
            this.lblReceivePortNo.Name = "lblReceivePortNo";
            // 
            // lblReceive
            // 
            this.lblReceive.AccessibleDescription = null;
            this.lblReceive.AccessibleName = null;
            resources.ApplyResources(this.lblReceive, "lblReceive");
            this.lblReceive.AutoEllipsis = true;
            this.lblReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblReceive.ForeColor = System.Drawing.Color.White;
            this.lblReceive.Name = "lblReceive";
            // 
            // pnlReceivePortNo
            // 
            this.pnlReceivePortNo.AccessibleDescription = null;
            this.pnlReceivePortNo.AccessibleName = null;
            resources.ApplyResources(this.pnlReceivePortNo, "pnlReceivePortNo");
            this.pnlReceivePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlReceivePortNo.BackgroundImage = null;
            this.pnlReceivePortNo.Controls.Add(this.txtReceivePortNo);
            this.pnlReceivePortNo.Font = null;
            this.pnlReceivePortNo.Name = "pnlReceivePortNo";
            // 
            // txtReceivePortNo
            // 
            this.txtReceivePortNo.AccessibleDescription = null;
            this.txtReceivePortNo.AccessibleName = null;
            resources.ApplyResources(this.txtReceivePortNo, "txtReceivePortNo");
            this.txtReceivePortNo.BackgroundImage = null;
            this.txtReceivePortNo.Name = "txtReceivePortNo";
            // 
            // pnlReceive
            // 
            this.pnlReceive.AccessibleDescription = null;
            this.pnlReceive.AccessibleName = null;
            resources.ApplyResources(this.pnlReceive, "pnlReceive");
            this.pnlReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlReceive.BackgroundImage = null;
            this.pnlReceive.Controls.Add(this.rdoReceiveOff);
            this.pnlReceive.Controls.Add(this.rdoReceiveOn);
            this.pnlReceive.Font = null;
            this.pnlReceive.Name = "pnlReceive";
            // 
            // rdoReceiveOff
            // 
            this.rdoReceiveOff.AccessibleDescription = null;
            this.rdoReceiveOff.AccessibleName = null;
            resources.ApplyResources(this.rdoReceiveOff, "rdoReceiveOff");
            this.rdoReceiveOff.BackgroundImage = null;
            this.rdoReceiveOff.ForeColor = System.Drawing.Color.Black;
            this.rdoReceiveOff.Name = "rdoReceiveOff";
            this.rdoReceiveOff.UseVisualStyleBackColor = true;
            // 
            // rdoReceiveOn
            // 
            this.rdoReceiveOn.AccessibleDescription = null;
            this.rdoReceiveOn.AccessibleName = null;
            resources.ApplyResources(this.rdoReceiveOn, "rdoReceiveOn");
            this.rdoReceiveOn.BackgroundImage = null;
            this.rdoReceiveOn.Checked = true;
            this.rdoReceiveOn.ForeColor = System.Drawing.Color.Black;
            this.rdoReceiveOn.Name = "rdoReceiveOn";
            this.rdoReceiveOn.TabStop = true;
            this.rdoReceiveOn.UseVisualStyleBackColor = true;
            this.rdoReceiveOn.CheckedChanged += new System.EventHandler(this.rdoReceiveOn_CheckedChanged);
            // 
            // MiddleItemCommunicationLorvolinAlarm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationLorvolinAlarm";
            this.Load += new System.EventHandler(this.MiddleItemCommunicationLorvolinAlarm_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlReceivePortNo.ResumeLayout(false);
            this.pnlReceivePortNo.PerformLayout();
            this.pnlReceive.ResumeLayout(false);
            this.pnlReceive.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlReceivePortNo;
        /// <summary>
        /// Its port text is shown from and saved as OriginalPortNo, and the box is enabled only
        /// while rdoReceiveOn is checked.
        /// </summary>
        private System.Windows.Forms.TextBox txtReceivePortNo;
        private System.Windows.Forms.Label lblReceive;
        private System.Windows.Forms.Label lblReceivePortNo;
        private System.Windows.Forms.Panel pnlReceive;
        /// <summary>
        /// Has no handler of its own. Its state is set when the setting is shown but never read
        /// when saving.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoReceiveOff;
        /// <summary>
        /// Only this button has a CheckedChanged handler. Checking OFF unchecks it and raises the
        /// same event, so the one handler covers both choices.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoReceiveOn;

        #endregion
    }
}

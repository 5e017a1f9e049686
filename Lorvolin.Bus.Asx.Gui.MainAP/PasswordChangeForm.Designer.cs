using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>パスワード変更フォーム</summary>
    /// <remarks>
    /// パスワード変更処理を実装する。
    /// </remarks>
    public class PasswordChangeForm : System.Windows.Forms.Form
    {
        #region メンバ変数・定数

        private const int PASSWORD_MAXLENGTH = 8;

        private const char PASSWORDCHAR = '*';

        private System.Resources.ResourceManager _mainRM = 
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString",
                                                 typeof(PasswordChangeForm).Assembly);
        #endregion

        public PasswordChangeForm(string userId, string oldPasword)
        {
            //カレンダーで使用する言語、ニューメリックのイメージコンボ等含む
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);
            
            InitializeComponent();
            //デザイン変更
            ChageDesigner();

            //入力文字数制限
            txtOldPasword.MaxLength = PASSWORD_MAXLENGTH;
            txtOldPasword.PasswordChar = PASSWORDCHAR;
            txtNewPassword.MaxLength = PASSWORD_MAXLENGTH;
            txtNewPassword.PasswordChar = PASSWORDCHAR;
            txtNewPasswordConfirmation.MaxLength = PASSWORD_MAXLENGTH;
            txtNewPasswordConfirmation.PasswordChar = PASSWORDCHAR;

            //キーボードのEnter → OK,Cancel = Esc
            this.AcceptButton = this.btnLogOnOK;
            this.CancelButton = this.btnLogOnCancel;

            //OKボタンを使用不可に設定
            this.btnLogOnOK.Enabled = false;
            //半角⇔全角に使用 利用者は半角のみ使用するため
            //実装上はコントロール内での切り替えにあたるボックス内に
            //切り替え状況を表示する項目が存在しないとシステムの
            //制御はできなかった。

            this.txtOldPasword.ImeMode = ImeMode.Disable;
            this.txtNewPassword.ImeMode = ImeMode.Disable;
            this.txtNewPasswordConfirmation.ImeMode = ImeMode.Disable;

            // 起動時フォーカス設定対応(2013/02/20)
            this.txtOldPasword.Focus();


            _userId = userId;
            _oldPasword = oldPasword;
        }


        /// <summary>OKクリック開始</summary>
        /// <remarks>
        /// 入力値チェック及びパスワード変更・OKクリック終了に続く。
        /// </remarks>
        private void btnLogOnOK_Click(object sender, EventArgs e)
        {

            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "PasswordChangeForm.btnLogOnOK_Click()");
            


            //入力値比較する
            if (this.txtOldPasword.Text != this._oldPasword)
            {
                //メッセージ表示」
                MessageBox.Show(this._mainRM.GetString("PCH_MSG_OLDPASWORD_ERR"),
                                this._mainRM.GetString("PCH_MSG__TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                return;
            }

            //文字数チェック
            if (this.txtNewPassword.Text.Length < 4)
            {
                //メッセージ表示
                                MessageBox.Show(this._mainRM.GetString("PCH_MSG_STRING_LENGTH_ERR"),
                                this._mainRM.GetString("PCH_MSG__TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);

                return;
            }


            //文字数チェック
            if (this.txtNewPasswordConfirmation.Text.Length < 4)
            {
                //メッセージ表示
                MessageBox.Show(this._mainRM.GetString("PCH_MSG_STRING_LENGTH_ERR"),
                                this._mainRM.GetString("PCH_MSG__TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);

                return;
            }

            if (this.txtNewPassword.Text != this.txtNewPasswordConfirmation.Text)
            {
                //メッセージ表示」
                MessageBox.Show(this._mainRM.GetString("PCH_MSG_NEWPASWORD_ERR"),
                                this._mainRM.GetString("PCH_MSG__TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                return;
            }

            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "★★★UpdatePasswordを実行しました★★★");

            Logic.AsDB.IUser user = new Logic.AsDB.User();
            var result = user.UpdatePassword(_userId, txtOldPasword.Text, txtNewPassword.Text);
            switch (result)
            {
                case 0:
                    // 操作ログ出力
                    OperationLogWriter.Write("OPE_LOG_PASS_CLICK_OK",
                                             OperationLogWriter.OpeLogResult.SUCCEED,
                                             0, "OPE_LOG_FORMNAME_MAIN");
                    this.Close();
                    break;
                default:
                    APLog.Print("TRACE", APLog.LogLevel.DEBUG, "UpdatePasswordで異常値" + result.ToString());
                    break;
            }
        }
        /// <summary>OKクリック終了</summary>

        /// <summary>CANCELクリック開始</summary>
        /// <remarks>
        /// Close()を呼出し、パスワード変更フォームを閉じる。
        /// </remarks>
        private void btnLogOnCancel_Click(object sender, EventArgs e)
        {
           
            this.Close();

        }
        /// <summary>CANCELクリック終了</summary>

        /// <summary>テキストボックステキスト変更開始</summary>
        /// <remarks>
        /// 入力文字数によるOKの有効状態設定を行う。
        /// </remarks>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
           
            //旧パスワード入力部
            if (this.txtOldPasword.Text.Length != 0 && this.txtOldPasword.Text != null &&
                this.txtNewPassword.Text.Length != 0 && this.txtNewPassword.Text != null &&
                this.txtNewPasswordConfirmation.Text.Length != 0 && this.txtNewPasswordConfirmation.Text != null)
            {
                this.btnLogOnOK.Enabled = true;
            }
            else
            {
                this.btnLogOnOK.Enabled = false;
            }
        }
        /// <summary>テキストボックステキスト変更終了</summary>
        
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //半角数字
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                //半角アルファベット小文字
                if ((e.KeyChar < 'a' || e.KeyChar > 'z'))
                {
                    //半角アルファベット大文字
                    if ((e.KeyChar < 'A' || e.KeyChar > 'Z'))
                    {
                        //Back Spaceキー
                        if (e.KeyChar != 8)
                        {
                            //入力不可能と判断する
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        private void ChageDesigner()
        {
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;

                case SettingData.DesignType.Silver:

                    //フォーム
                    this.BackColor = Color.FromArgb(95, 95, 95);
                    break;
            }
        }
        

        #region Windows フォーム デザイナで生成されたコード 
        #region メンバ変数
        private string _userId;
        private string _oldPasword;
        #endregion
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordChangeForm));
            this.btnLogOnCancel = new System.Windows.Forms.Button();
            this.btnLogOnOK = new System.Windows.Forms.Button();
            this.txtOldPasword = new System.Windows.Forms.TextBox();
            this.lblPresentPasword = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirmation = new System.Windows.Forms.TextBox();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblOldPasword = new System.Windows.Forms.Label();
            this.lblOldPaswordConfirmation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnLogOnCancel
            // 
            this.btnLogOnCancel.AccessibleDescription = null;
            this.btnLogOnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnLogOnCancel, "btnLogOnCancel");
            this.btnLogOnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogOnCancel.BackgroundImage = null;
            this.btnLogOnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogOnCancel.Name = "btnLogOnCancel";
            this.btnLogOnCancel.UseVisualStyleBackColor = false;
            this.btnLogOnCancel.Click += new System.EventHandler(this.btnLogOnCancel_Click);
            // 
            // btnLogOnOK
            // 
            this.btnLogOnOK.AccessibleDescription = null;
            this.btnLogOnOK.AccessibleName = null;
            resources.ApplyResources(this.btnLogOnOK, "btnLogOnOK");
            this.btnLogOnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogOnOK.BackgroundImage = null;
            this.btnLogOnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogOnOK.Name = "btnLogOnOK";
            this.btnLogOnOK.UseVisualStyleBackColor = false;
            this.btnLogOnOK.Click += new System.EventHandler(this.btnLogOnOK_Click);
            // 
            // txtOldPasword
            // 
            this.txtOldPasword.AccessibleDescription = null;
            this.txtOldPasword.AccessibleName = null;
            resources.ApplyResources(this.txtOldPasword, "txtOldPasword");
            this.txtOldPasword.BackColor = System.Drawing.SystemColors.Window;
            this.txtOldPasword.BackgroundImage = null;
            this.txtOldPasword.Name = "txtOldPasword";
            this.txtOldPasword.ShortcutsEnabled = false;
            this.txtOldPasword.Tag = "0";
            this.txtOldPasword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtOldPasword.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblPresentPasword
            // 
            this.lblPresentPasword.AccessibleDescription = null;
            this.lblPresentPasword.AccessibleName = null;
            resources.ApplyResources(this.lblPresentPasword, "lblPresentPasword");
            this.lblPresentPasword.ForeColor = System.Drawing.SystemColors.Window;
            this.lblPresentPasword.Name = "lblPresentPasword";
            // 
            // txtNewPasswordConfirmation
            // 
            this.txtNewPasswordConfirmation.AccessibleDescription = null;
            this.txtNewPasswordConfirmation.AccessibleName = null;
            resources.ApplyResources(this.txtNewPasswordConfirmation, "txtNewPasswordConfirmation");
            this.txtNewPasswordConfirmation.BackgroundImage = null;
            this.txtNewPasswordConfirmation.Name = "txtNewPasswordConfirmation";
            this.txtNewPasswordConfirmation.ShortcutsEnabled = false;
            this.txtNewPasswordConfirmation.Tag = "2";
            this.txtNewPasswordConfirmation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtNewPasswordConfirmation.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.AccessibleDescription = null;
            this.txtNewPassword.AccessibleName = null;
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.BackgroundImage = null;
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.ShortcutsEnabled = false;
            this.txtNewPassword.Tag = "1";
            this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            this.txtNewPassword.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            // 
            // lblOldPasword
            // 
            this.lblOldPasword.AccessibleDescription = null;
            this.lblOldPasword.AccessibleName = null;
            resources.ApplyResources(this.lblOldPasword, "lblOldPasword");
            this.lblOldPasword.ForeColor = System.Drawing.Color.White;
            this.lblOldPasword.Name = "lblOldPasword";
            // 
            // lblOldPaswordConfirmation
            // 
            this.lblOldPaswordConfirmation.AccessibleDescription = null;
            this.lblOldPaswordConfirmation.AccessibleName = null;
            resources.ApplyResources(this.lblOldPaswordConfirmation, "lblOldPaswordConfirmation");
            this.lblOldPaswordConfirmation.ForeColor = System.Drawing.Color.White;
            this.lblOldPaswordConfirmation.Name = "lblOldPaswordConfirmation";
            // 
            // PasswordChangeForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.lblOldPaswordConfirmation);
            this.Controls.Add(this.lblOldPasword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.txtNewPasswordConfirmation);
            this.Controls.Add(this.btnLogOnCancel);
            this.Controls.Add(this.btnLogOnOK);
            this.Controls.Add(this.txtOldPasword);
            this.Controls.Add(this.lblPresentPasword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordChangeForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnLogOnCancel;
        private System.Windows.Forms.Button btnLogOnOK;
        private System.Windows.Forms.TextBox txtOldPasword;
        private System.Windows.Forms.Label lblPresentPasword;
        private System.Windows.Forms.TextBox txtNewPasswordConfirmation;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblOldPasword;
        private System.Windows.Forms.Label lblOldPaswordConfirmation;
        #endregion



    }

}

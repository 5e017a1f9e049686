/*
 * Collects an administrator's name and password, checks their lengths locally, then verifies them
 * through SettingAuthentication. On success it stores the name in UserId and the administrator
 * flag in AdminFlag, then ends the dialog with OK. On failure it shows a message, writes a system
 * error log entry and stays open. Key presses other than ASCII letters, digits and Backspace are
 * discarded in both boxes, and OK is enabled only while both boxes hold text.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 管理者ユーザーのログインを行うフォーム
    /// </summary>
    public partial class LogOnForm : Form
    {
        #region 属性
        /// <summary>
        /// ユーザーID
        /// </summary>
        private String _userId;

        /// <summary>
        /// ユーザーID
        /// </summary>
        public String UserId
        {
            // Null until a successful authentication sets it.
            get { return _userId; }
        }
        
        /// <summary>
        /// 管理者フラグ
        /// </summary>
        private Boolean _adminFlag;

        /// <summary>
        /// 管理者フラグ
        /// </summary>
        public Boolean AdminFlag
        {
            // Filled through the out argument of UserAuthentication, so it is meaningful only
            // after a log-on attempt reaches that call.
            get { return _adminFlag; }
        }
        #endregion

        #region 変数

        /// <summary>
        /// Message texts come from the SetupAp Strings resources in this assembly.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(LogOnForm).Assembly);
        private LogInfo _logInfo = new LogInfo();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnForm()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// obj：this
        /// arg：EventArgs
        /// </summary>
        private void LogOnForm_Load( object sender, EventArgs e )
        {
            // Enter now triggers btnOk and Esc triggers btnCancel.
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
        }

        /// <summary>
        /// obj：btnOk_Click
        /// arg：EventArgs
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A length error shows the same message as a rejected password, but nothing is logged
            // and the authentication service is not called.
            if (!CheckAdminUserInfo())
            {
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            // The using block disposes the authentication object even if UserAuthentication
            // throws.
            using (SettingAuthentication settingAuthentication = new SettingAuthentication())
            {
                Int32 ret = settingAuthentication.UserAuthentication(txtUserName.Text, txtUserPassword.Text, out this._adminFlag);

                // Only 0, 1 and 2 are handled; any other return value leaves DialogResult as it is
                // and shows nothing.
                switch (ret)
                {
                    //認証OK
                    case 0:
                        // UserId is copied from the text box only here, after the service has
                        // accepted it.
                        this._userId = txtUserName.Text;
                        //認証結果
                        this.DialogResult = DialogResult.OK;
                        break;
                    //認証NG
                    case 1:
                        // None keeps a modal form open so the user can try again.
                        this.DialogResult = DialogResult.None;

                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_USER_AUTHENTICATION_ERROR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_USER_AUTHENTICATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);

                        // Both failure results write this same log key with zero arguments; only
                        // the message shown differs.
                        _logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN_ERRER", 0, 0, 0);
                        break;
                    //認証NG
                    case 2:
                        this.DialogResult = DialogResult.None;

                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_NO_AUTHENTICATION"),
                            _resourceManager.GetString("COM_MSG_CAPTION_NO_AUTHENTICATION"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);

                        _logInfo.AddSystemErrorLog("SYS_LOG_SETUPSOFT_LOGIN_ERRER", 0, 0, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// obj：btnCancel_Click
        /// arg：EventArgs
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            // btnCancel also carries DialogResult Cancel, so a modal caller receives Cancel.
            this.Close();
        }

        /// <summary>
        /// obj：txtUserName_TextChanged
        /// arg：EventArgs
        /// </summary>
        private void txtUserName_TextChanged( object sender, EventArgs e )
        {
            TextBox_TextChanged( sender, e );
        }

        /// <summary>
        /// obj：txtUserPassword_TextChanged
        /// arg：EventArgs
        /// </summary>
        private void txtUserPassword_TextChanged( object sender, EventArgs e )
        {
            TextBox_TextChanged( sender, e );
        }
        /// <summary>
        /// obj：TextBox_TextChanged
        /// arg：EventArgs
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Example: name adm1 with an empty password disables OK; typing one password character
            // enables it.
            if (this.txtUserName.Text.Length != 0 && this.txtUserName.Text != null &&
                this.txtUserPassword.Text.Length != 0 && this.txtUserPassword.Text != null)
            {
                this.btnOk.Enabled = true;
            }
            else
            {
                this.btnOk.Enabled = false;
            }
        }
        
        /// <summary>
        /// obj：TextBox_KeyPress
        /// arg：KeyPressEventArgs
        /// </summary>
        private void TextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // 数字以外の入力を済んだ時
            if ( ( e.KeyChar < '0' || '9' < e.KeyChar ) &&
                //半角英字以外の入力を済んだ時
                ( e.KeyChar < 'a' || 'z' < e.KeyChar ) &&
                //大文字英字以外の入力を済んだ時
                ( e.KeyChar < 'A' || 'Z' < e.KeyChar ) &&
                //back space以外の入力を済んだ時
                ( e.KeyChar != (char)Keys.Back ) )
            {
                //イベントの制御を行う
                e.Handled = true;
            }
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// 認証に必要なチェックをする
        /// </summary>
        private Boolean CheckAdminUserInfo()
        {
            Boolean result = true;
            // The name must pass CheckUserId with bounds 4 and 14, and the password must pass
            // CheckUserPassword with bounds 4 and 8.
            CheckUserId userName = new CheckUserId( txtUserName.Text , 4, 14 );

            if ( userName.CheckInputData() == false )
            {
                result = false;
            }
            // Both checks always run, and the result is false if either one fails.
            CheckUserPassword userPassword = new CheckUserPassword( txtUserPassword.Text, 4, 8 );

            if ( userPassword.CheckInputData() == false )
            {
                result = false;
            }
            return result;
        }
        #endregion
    }
}

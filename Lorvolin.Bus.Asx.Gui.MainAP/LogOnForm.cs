/*
 * A modal logon dialog that checks a user ID and password through User and hands the caller the
 * user's start monitoring mode, group SEQ and sequence SEQ. OK and password change both go through
 * Authenticates, which fills the start fields through out parameters. OK then checks password
 * expiry: if the password has expired it opens the password change form and keeps the dialog open;
 * otherwise it records the user ID and returns DialogResult.OK. The two buttons are enabled only
 * while both boxes hold text, and the key press handler lets through only ASCII letters, digits
 * and backspace.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 運用アプリのログオンを行うフォーム
    /// </summary>
    /// <remarks>
    /// ユーザーIDとパスワードを認証し、ユーザーの開始時の監視方式・グループ・シーケンスを返す。
    /// パスワードの有効期限が切れたユーザーと、パスワード変更ボタンからはパスワード変更フォームを開く。
    /// </remarks>
    public partial class LogOnForm : Form
    {
        #region 定数

        /// <summary>
        /// ユーザーIDの最大文字数
        /// </summary>
        private const int USERID_MAXLENGTH = 14;

        /// <summary>
        /// パスワードの最大文字数
        /// </summary>
        private const int PASSWORD_MAXLENGTH = 8;

        /// <summary>
        /// パスワードの表示文字
        /// </summary>
        private const char PASSWORDCHAR = '*';

        #endregion

        #region 属性

        /// <summary>
        /// ユーザーID
        /// </summary>
        private string _userId;

        /// <summary>
        /// 開始時の監視方式
        /// </summary>
        private int _startMonitorStatus;

        /// <summary>
        /// 開始時の分割対象グループSEQ
        /// </summary>
        private int _startGroupSeq;

        /// <summary>
        /// 開始時のｼｰｹﾝｽSEQ
        /// </summary>
        private int _startSequenceSeq;

        /// <summary>
        /// ユーザーID（認証に成功したときだけ設定する）
        /// </summary>
        public string UserId
        {
            // Stays null until btnOk_Click passes both authentication and the expiry check, so a
            // non-null value marks a completed logon.
            get { return _userId; }
        }

        /// <summary>
        /// 開始時の監視方式
        /// </summary>
        public int StartMonitorStatus
        {
            // Written by every call that reaches UserAuthentication, including failed and expired
            // attempts, so it is meaningful only after the dialog returns OK.
            get { return _startMonitorStatus; }
        }

        /// <summary>
        /// 開始時の分割対象グループSEQ
        /// </summary>
        public int StartGroupSeq
        {
            get { return _startGroupSeq; }
        }

        /// <summary>
        /// 開始時のｼｰｹﾝｽSEQ
        /// </summary>
        public int StartSequenceSeq
        {
            get { return _startSequenceSeq; }
        }

        #endregion

        #region 変数

        /// <summary>
        /// Supplies the message box texts and title by key.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);
        /// <summary>
        /// Used only to record a system error log entry when authentication fails.
        /// </summary>
        private LogInfo _logInfo = new LogInfo();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnForm()
        {
            // InitializeComponent must run first, because the lines after it set properties on the
            // controls it creates.
            InitializeComponent();
            //デザイン変更
            ChageDesigner();

            //入力文字数制限
            txtUserName.MaxLength = USERID_MAXLENGTH;
            // Limits typing to 14 characters for the ID and 8 for the password.
            txtUserPassword.MaxLength = PASSWORD_MAXLENGTH;
            txtUserPassword.PasswordChar = PASSWORDCHAR;

            //半角のみ入力
            txtUserName.ImeMode = ImeMode.Disable;
            // Keeping the IME off means input arrives as single-byte characters, which the
            // KeyPress filter then narrows to letters and digits.
            txtUserPassword.ImeMode = ImeMode.Disable;

            //OK、パスワード変更は両方入力されるまで使用不可
            btnOk.Enabled = false;
            // Both boxes start empty, so the buttons start disabled to match the rule in
            // TextBox_TextChanged.
            btnPasswordChange.Enabled = false;
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// obj：this
        /// arg：EventArgs
        /// </summary>
        private void LogOnForm_Load(object sender, EventArgs e)
        {
            // Enter triggers OK and Esc triggers Cancel.
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
        }

        /// <summary>
        /// obj：btnOk_Click
        /// arg：EventArgs
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LogOnForm.btnOk_Click()");

            // DialogResult None keeps the form open for another try.
            this.DialogResult = DialogResult.None;

            // Authenticates has already shown its message and written its log, so returning here
            // only leaves the dialog open.
            if (!Authenticates())
            {
                return;
            }

            // パスワードの有効期限が切れていればパスワードを変更させる（ログオンはしない）
            using (User user = new User())
            {
                // This check uses the ID text and runs only after the password has been accepted.
                if (!user.CheckLimitDateTime(txtUserName.Text))
                {
                    MessageBox.Show(
                        _mainRM.GetString("LOF_MSG_PASSWORD_LIMIT"),
                        _mainRM.GetString("LOF_MSG_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    // DialogResult is still None here, so after the change form closes the dialog
                    // stays open and no user ID is recorded.
                    ShowPasswordChangeForm();
                    return;
                }
            }

            //認証結果
            this._userId = txtUserName.Text;
            // On a modal form, a DialogResult other than None closes it and becomes the ShowDialog
            // result.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// obj：btnCancel_Click
        /// arg：EventArgs
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so the caller sees Cancel.
            this.Close();
        }

        /// <summary>
        /// obj：btnPasswordChange_Click
        /// arg：EventArgs
        /// </summary>
        private void btnPasswordChange_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "LogOnForm.btnPasswordChange_Click()");

            // 認証できたユーザーだけパスワードを変更できる
            if (Authenticates())
            {
                // The dialog stays open afterwards, so the user logs on with OK using the new
                // password.
                ShowPasswordChangeForm();
            }
        }

        /// <summary>
        /// obj：TextBox_TextChanged
        /// arg：EventArgs
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // OK and password change are enabled only while both boxes hold text.
            bool entered = this.txtUserName.Text.Length != 0 && this.txtUserPassword.Text.Length != 0;
            this.btnOk.Enabled = entered;
            this.btnPasswordChange.Enabled = entered;
        }

        /// <summary>
        /// obj：TextBox_KeyPress
        /// arg：KeyPressEventArgs
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 数字以外の入力を済んだ時
            if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                //半角英字以外の入力を済んだ時
                (e.KeyChar < 'a' || 'z' < e.KeyChar) &&
                //大文字英字以外の入力を済んだ時
                (e.KeyChar < 'A' || 'Z' < e.KeyChar) &&
                //back space以外の入力を済んだ時
                (e.KeyChar != (char)Keys.Back))
            {
                //イベントの制御を行う
                e.Handled = true;
            }
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// 入力したユーザーIDとパスワードを認証し、成功したら開始時の監視方式・グループ・シーケンスを保持する。
        /// 未入力と認証失敗はメッセージを出し、ログを残す。
        /// </summary>
        /// <returns>true:認証OK</returns>
        private bool Authenticates()
        {
            // Starts as an error so that empty input skips the database call and falls into the
            // same failure message and log.
            int ret = DBCommon.CONST_RESULT_ERROR;

            // 未入力は認証しない（認証は空のユーザーIDを受け付けない）
            if (txtUserName.Text.Length != 0 && txtUserPassword.Text.Length != 0)
            {
                using (User user = new User())
                {
                    bool adminFlag;
                    // adminFlag is not used, and the three start values go straight into the
                    // fields the public properties return.
                    ret = user.UserAuthentication(txtUserName.Text, txtUserPassword.Text, out adminFlag,
                                                  out _startMonitorStatus, out _startGroupSeq, out _startSequenceSeq);
                }
            }

            // Empty input and a rejected ID or password get the same message, so the user is not
            // told which one failed.
            if (ret != DBCommon.CONST_RESULT_SUCCESS)
            {
                MessageBox.Show(
                    _mainRM.GetString("LOF_MSG_AUTHENTICATION_ERR"),
                    _mainRM.GetString("LOF_MSG_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                // Every failure adds one system error log entry besides the message box.
                _logInfo.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER", 0, 0, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// パスワード変更フォームを開く。変更後は新しいパスワードでログオンし直す。
        /// </summary>
        private void ShowPasswordChangeForm()
        {
            // The change form receives the ID and password exactly as typed; the form is disposed
            // when it closes.
            using (PasswordChangeForm passwordChangeForm = new PasswordChangeForm(txtUserName.Text, txtUserPassword.Text))
            {
                passwordChangeForm.ShowDialog(this);
            }
            // The password is cleared whether or not the change was completed, and setting Text
            // raises TextChanged, so the button state is checked again.
            txtUserPassword.Text = "";
            txtUserPassword.Focus();
        }

        /// <summary>
        /// Set user control color from design property.
        /// </summary>
        private void ChageDesigner()
        {
            // Blue keeps the designer colors, and Silver changes only the form background to dark
            // gray (95, 95, 95); any other value leaves the form unchanged.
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
        #endregion
    }
}

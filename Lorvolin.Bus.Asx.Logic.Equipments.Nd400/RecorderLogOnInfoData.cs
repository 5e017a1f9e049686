/*
 * Carries the values that RecorderLogOnCgiSender reads from each logon CGI result: the recorder
 * user ID, whether credentials must be sent, the key code used to encrypt them, and the logon
 * result.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// ロードキャリアへのログオンCGIのレスポンスデータ取得クラスクラス
    /// </summary>
    internal class RecorderLogOnInfoData
    {
        /// <summary>録画機ユーザーID（ログイン用）</summary>
        private string _recUId;

        /// <summary>パスワードチェック可否</summary>
        private bool _attestationFlg;

        /// <summary>キーコード</summary>
        private string _keyCode;

        /// <summary>パスワードチェック結果</summary>
        private LogOnResult _loginResult;

        /// <summary>録画機ユーザーIDの取得</summary>
        public string RecUID
        {
            get
            {
                return _recUId;
            }
            set
            {
                _recUId = value;
            }
        }

        /// <summary>パスワードチェック可否の取得</summary>
        public bool AttestationFlg
        {
            get
            {
                return _attestationFlg;
            }
            set
            {
                _attestationFlg = value;
            }
        }

        /// <summary>キーコード</summary>
        public string KeyCode
        {
            // Serves as the encryption key for both the user name and the password, and is passed
            // back with them to the login CGI.
            get 
            {
                return _keyCode;
            }
            set
            {
                _keyCode = value;
            }
        }

        /// <summary>パスワードチェック結果の取得</summary>
        public LogOnResult LoginResult
        {
            get
            {
                return _loginResult;
            }
            set
            {
                _loginResult = value;
            }
        }

        /// <summary>初期化</summary>
        public RecorderLogOnInfoData()
        {
            // An instance whose result is never assigned reports CommunicateFail rather than the
            // enum's default value; the other fields start as null and false.
            LoginResult = LogOnResult.CommunicateFail;
        }
    } // class RecorderLogOnInfoData
} // namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400

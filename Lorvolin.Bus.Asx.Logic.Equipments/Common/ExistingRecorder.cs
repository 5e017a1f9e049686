/*
 * Abstract base for recorder devices that adds the UID obtained at logon, FTP download settings
 * and an internet-mode flag to the general device base. The FTP and internet-mode settings are
 * exposed read-only and are filled only by derived classes through the protected fields; the UID
 * can also be set from outside. Derived classes supply the logon and logoff steps, and the
 * parameterless logoff is the normal-case shortcut onto the derived logoff.
 */
using System;

using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// レコーダコンポーネントの基底クラスです。
    /// レコーダへのログオン（UID取得）とFTPによるダウンロードの設定を保持します。
    /// </summary>
    public abstract class ExistingRecorder : IndependEquipment
    {
        #region フィールド

        /// <summary>レコーダから取得したUID</summary>
        protected string _uid = string.Empty;

        /// <summary>FTPポート番号</summary>
        protected int _ftpPort;

        /// <summary>FTP動作モード(true:パッシブ)</summary>
        protected bool _ftpActionMode;

        /// <summary>FTPのユーザー名</summary>
        protected string _ftpUserName = string.Empty;

        /// <summary>FTPのパスワード</summary>
        protected string _ftpPassword = string.Empty;

        /// <summary>インターネットモード設定</summary>
        protected bool _internetModeSetting;

        /// <summary>ヘルスチェック結果</summary>
        protected HealthCheckStatus _healthCheckResult = HealthCheckStatus.OK;

        #endregion

        #region プロパティ

        /// <summary>
        /// レコーダから取得したUIDを取得または設定します。
        /// </summary>
        public string Uid
        {
            get { return _uid; }
            // The public setter lets code outside the derived classes replace the UID, which
            // starts as an empty string.
            set { _uid = value; }
        }

        /// <summary>
        /// FTPポート番号を取得します。
        /// </summary>
        public int FtpPort
        {
            get { return _ftpPort; }
        }

        /// <summary>
        /// FTP動作モードを取得します。
        /// </summary>
        public bool FtpActionMode
        {
            get { return _ftpActionMode; }
        }

        /// <summary>
        /// FTPのユーザー名を取得します。
        /// </summary>
        public string FtpUserName
        {
            get { return _ftpUserName; }
        }

        /// <summary>
        /// FTPのパスワードを取得します。
        /// </summary>
        public string FtpPassword
        {
            get { return _ftpPassword; }
        }

        /// <summary>
        /// インターネットモード設定を取得します。
        /// </summary>
        public bool InternetModeSetting
        {
            get { return _internetModeSetting; }
        }

        /// <summary>
        /// ヘルスチェック結果を取得または設定します。
        /// </summary>
        public override HealthCheckStatus HealthCheckResult
        {
            // Overrides the base property to keep the result in this class's own field, which also
            // starts at OK. HealthCheckManager reads and writes the value through the base type,
            // so for recorders it uses this field and not the base one.
            get { return _healthCheckResult; }
            set { _healthCheckResult = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// レコーダへのログオン処理を実行します。
        /// </summary>
        /// <param name="condition">ログオン処理中にエラーが発生した時の方針</param>
        /// <returns>ログオン処理結果</returns>
        public abstract LogOnResult RecorderLogOn(LogOnCondition condition);

        /// <summary>
        /// レコーダからのログオフ処理を実行します。
        /// </summary>
        /// <param name="networkErrorStatus">ネットワーク障害状況</param>
        public abstract void RecorderLogOff(NetworkErrorStatus networkErrorStatus);

        /// <summary>
        /// 正常時のレコーダからのログオフ処理を実行します。
        /// </summary>
        public void RecorderLogOff()
        {
            // Shortcut for callers with no network-failure context; all the work is done by the
            // derived override.
            RecorderLogOff(NetworkErrorStatus.Normal);
        }

        #endregion
    }
}

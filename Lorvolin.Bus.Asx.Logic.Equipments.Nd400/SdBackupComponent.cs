/*
 * Sends two requests to the recorder to check whether the SD memory card holds backup data and to
 * start that backup, each identified by a CGI ID constant. The HTTP connection is built once in
 * the constructor from the Nd400Component's host, port and proxy settings. Each request carries
 * the recorder's current UID plus a random value, and nothing is sent when no UID is held.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 機器のSD Backup監視処理部品クラスです。
    /// </summary>
    public class SdBackupComponent : ISdBackup, ICommand
    {
        /// <summary>
        /// SDデータ有無を確認するCGI IDです。
        /// </summary>
        private const string CGI_ID_QUERY_SD_DATA = "ND400_SdBackup_QuerySdData_Cgi";

        /// <summary>
        /// Backupを開始するCGI IDです。
        /// </summary>
        private const string CGI_ID_BEGIN_SD_BACKUP = "ND400_SdBackup_BeginSdBackup_Cgi";

        /// <summary>
        /// 機器オブジェクト
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// HTTP通信オブジェクト
        /// </summary>
        private HttpConnection httpConn;

        /// <summary>
        /// 機器のSD Backup監視処理部品クラスのインスタスを新規作成します。
        /// </summary>
        public SdBackupComponent(IEquipment equipment)
        {
            InitializeField(equipment);
        }

        /// <summary>
        /// フィールドを初期化します。
        /// </summary>
        /// <param name="equipment">対象機器</param>
        private void InitializeField(IEquipment equipment)
        {
            // Throws InvalidCastException for any equipment that is not an Nd400Component.
            this._equipment = (Nd400Component)equipment;

            // The connection settings are read only once, so later changes to the recorder's host,
            // port or proxy are not seen by this instance.
            httpConn = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
        }

        /// <summary>
        /// SD メモリーカードからバックアップ可能なデータの有無を取得します。
        /// </summary>
        public void QueryHasSdData()
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "SdBackupComponent.QueryHasSdData()");
            SendCgi(CGI_ID_QUERY_SD_DATA);
        }

        /// <summary>
        /// SD メモリーカードからのバックアップを開始します。
        /// </summary>
        public void BeginSdBackup()
        {
            APLog.Print("Nd400", APLog.LogLevel.MethodTrace, "SdBackupComponent.BeginSdBackup()");
            SendCgi(CGI_ID_BEGIN_SD_BACKUP);
        }

        /// <summary>
        /// CGI送信を処理します。
        /// </summary>
        /// <param name="cgiId">CGI ID</param>
        private void SendCgi(string cgiId)
        {
            string uid = _equipment.Uid;

            // Without a UID the request is silently skipped, so callers get no sign that nothing
            // was sent.
            if (!string.IsNullOrEmpty(uid))
            {
                // The parameters are sent in this order: the UID first, then the value from
                // CgiSender.GetRandomValue.
                string[] parameters = new string[] { uid, CgiSender.GetRandomValue };
                CgiSender.Instance.CallCgi(httpConn, cgiId, parameters);
            }
        }
    }
}

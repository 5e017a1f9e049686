/*
 * Holds the HTTP and FTP proxy settings, each an address and a port, plus FtpMode, under the
 * ManagementSeq inherited from SEQSettingModel. These fields match same-named fields in
 * SystemSettingModel. Values are stored as given with no checks.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ÊM‹ÇÝínËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    public class NetworkSettingModel : SEQSettingModel
    {
        #region private _

        /// <summary>
        /// Addresses are free strings, null until set, and no format check is made.
        /// </summary>
        private string _httpProxyAddress;           // HTTPvNVÌÚ‘±æAhXB
        /// <summary>
        /// Ports are plain ints, so 0, negative values and numbers above 65535 are all accepted.
        /// </summary>
        private int _httpProxyPortNo;               // HTTPvNVÌÚ‘±æ|[gÔB

        private string _ftpProxyAddress;            // FTPvNVÌ¥æAhXB
        /// <summary>
        /// Kept apart from the HTTP port; setting one proxy never changes the other.
        /// </summary>
        private int _ftpProxyPortNo;                // FTPvNVÌÚ‘±æ|[gÔB
        /// <summary>
        /// A single bool; what true or false selects is not decided in this class.
        /// </summary>
        private bool _ftpMode;                      // FTPÌ—uÝ’tO

        #endregion

        #region public Æ¢Ì‰

        /// <summary>
        /// HTTPvNVÌÚ‘±æAhXB
        /// DefaultFLB
        /// </summary>
        /// <value></value>
        public string HttpProxyAddress
        {
            get { return _httpProxyAddress; }
            set { _httpProxyAddress = value; }
        }

        /// <summary>
        /// HTTPvNVÌÚ‘±æ|[gÔB
        /// DefaultFO0B
        /// </summary>
        /// <value></value>
        public int HttpProxyPortNo
        {
            get { return _httpProxyPortNo; }
            set { _httpProxyPortNo = value; }
        }

        /// <summary>
        /// FTPvNVÌÚ‘±æAhXB
        /// DefaultFLB
        /// </summary>
        /// <value></value>
        public string FtpProxyAddress
        {
            get { return _ftpProxyAddress; }
            set { _ftpProxyAddress = value; }
        }

        /// <summary>
        /// FTPvNVÌÚ‘±æ|[gÔB
        /// DefaultFO0B
        /// </summary>
        /// <value></value>
        public int FtpProxyPortNo
        {
            get { return _ftpProxyPortNo; }
            set { _ftpProxyPortNo = value; }
        }

        /// <summary>
        /// FTPÌÚ±Û‚Ì—ÓtOB
        /// DefaultFon‰»ÏÝ
        /// </summary>
        /// <value></value>
        public bool FtpMode
        {
            get { return _ftpMode; }
            set { _ftpMode = value; }
        }

        #endregion
    }
}

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// KËƒÅ‰Ê‹ÇÝ‰,ñÆƒ‰·‹
    /// </summary>
    /// <remarks>
    /// ÊKËnÌƒ‰·‹æ¾³Ê·B
    /// </remarks>
    public class SystemSettingModel
    {
        #region privateƒŠƒ\[ƒX

        // OvÌØÊÂ‡
        private int _managementSeq;

        //---KÊƒÅ‚¤Ê—pꟂŐÝ’ ---
        private bool _autoLogOnFlag;                // Autov‰‰[ƒtÌƒtO
        /// <summary>
        /// This class repeats the fields of the separate settings models in one flat object; the
        /// two kinds are not linked, so a change in one is not seen in the other.
        /// </summary>
        private bool _authenticationFlag;           // FØÝ’tÌƒtO
        private bool _limitDaysFlag;                // …‰ÀÙæÌƒtO
        private int _autoLogOnUserSeq;              // Autov‰‰[ƒt[ƒU[Â‡
        /// <summary>
        /// Unchecked int; the same day limit kept in BasicSettingModel is not read from here.
        /// </summary>
        private int _limitDays;                     // …‰ÀF01`90


        //---A[KÊƒÅ‚¤Ê—pꟂŐÝ’ ---
        private bool _alarmDispFlag;                // A[Nœ‰ÌƒtO
        /// <summary>
        /// This class has no AutoMapSwitchFlag, so that value does not travel through this model.
        /// </summary>
        private bool _autoLiveSwitchFlag;           // trvü‘ÖƒtO
        private int _autoLiveScreenCount;           // trv£‹æ‰
        private int _autoRetTime;                   // üØÌ¶‰Ô

        //---G[KÊƒÅ‚¤Ê—pꟂŐÝ’ ---
        private bool _troubleDispFlag;              // G[Nœ‰ÌƒtO

        //---ÊM‹ÇÝín ---
        private string _httpProxyAddress;           // HTTPvNVÌÚ‘±æAhXB
        /// <summary>
        /// Ports stay unvalidated ints as in NetworkSettingModel.
        /// </summary>
        private int _httpProxyPortNo;               // HTTPvNVÌÚ‘±æ|[gÔB
        private string _ftpProxyAddress;            // FTPvNVÌ¥æAhXB
        private int _ftpProxyPortNo;                // FTPvNVÌÚ‘±æ|[gÔB
        private bool _ftpMode;                      // FTPÌ—uÝ’tO


        //--- PƒA[Ý’æ¾Eˆ‚©pÉemfÆ· ---
        private bool _originalAlarmReceptFlag;      // pƒA[Ì óM ÌÔB
        /// <summary>
        /// Same pair of fields as OriginalAlarmSettingModel, duplicated rather than shared.
        /// </summary>
        private int _originalPortNo;                // pƒA[T[oÚ‘±æƒ|[gÔB

        //--- VXeˆÉŠÖ·Ý’æ¾³He‡‚É“K—pÇÁ
        private bool _logAutoDelFlag;               // LOoßÅí¬t°û
        /// <summary>
        /// The day count is kept even when auto delete is off.
        /// </summary>
        private int _logSaveDays;                   // LOoß‰

        //---gö^KËnÌÝ’ ---
        private bool _monitorUseFlag;               // jä^üƒÉgp\]ÌÝ’æ¾At‰ÅÚA‰Þrœ
        private int _startMonitorStatus;            // JnÊuÝ’B
        private int _startGroupSeq;                 // JnJ´QÂ‡B
        private int _startSequenceSeq;              // Jnƒ‰Â‡B
        /// <summary>
        /// Stored unchecked; any unit or range rule lives elsewhere.
        /// </summary>
        private int _sequenceInterval;              // ‚üØÌÔÊuÝ’B

        //--- Rpnl¡‰ ---
        private bool _controlUseFlag;               // RÚA‰Þrœ”»’fp
        /// <summary>
        /// Kept as a string, matching ControllerSettingModel.
        /// </summary>
        private string _comportNo;                  // Úƒ|[gÔB

        //---dÝ’u–h~å ---
        private int _receptFrameRate;               // óMtŒˆB
        /// <summary>
        /// These title and monitor fields exist only in this class, not in the split settings
        /// models.
        /// </summary>
        private bool _cameraTitleUseFlag;           // Jï–¼‰¹ÌL–³üØÖ¦
        private int _cameraTitleFontSize;           // Jï–¼¸ÝÄó²Ý½B
        private int _cameraTitlePosition;           // Jï–¼ðÝÄó²ÝÊuB
        private int _opeMonitorMax;                 // ìÆ\æ²ÝÛµô’
        private int _liveMonitorMax;                // gö^»ÆÛµô’
        /// <summary>
        /// The sound settings are grouped here rather than with the alarm and error flags above,
        /// but hold the same values as those models.
        /// </summary>
        private int _alarmSoundOutStatus;           // A[Nœ‰Ý’B
        private int _troubleSoundOutStatus;         // G[Nœ‰Ý’B

        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// OvÌØÊÂ‡ÌæIB
        /// DefaultF1B
        /// </summary>
        /// <value></value>
        public int ManagementSeq
        {
            // All properties below are plain pass-through accessors with no validation or change
            // notification.
            get { return _managementSeq; }
            set { _managementSeq = value; }
        }

        /// <summary>
        /// Autov‰‰[ƒtÌav·ÓtO
        /// DefaultFf[^»näO
        /// </summary>
        /// <value></value>
        public bool AutoLogOnFlag
        {
            get { return _autoLogOnFlag; }
            set { _autoLogOnFlag = value; }
        }

        /// <summary>
        /// FØÝ’tÌav·ÓtO
        /// DefaultFf[^»näO
        /// </summary>
        /// <value></value>
        public bool AuthenticationFlag
        {
            get { return _authenticationFlag; }
            set { _authenticationFlag = value; }
        }

        /// <summary>
        /// …‰ÀÙæÌƒtO
        /// DefaultFf[^»näO
        /// </summary>
        /// <value></value>
        public bool LimitDaysFlag
        {
            get { return _limitDaysFlag; }
            set { _limitDaysFlag = value; }
        }

        /// <summary>
        /// Autov‰‰[ƒt[U[Â‡B
        /// DefaultF1B
        /// </summary>
        /// <value></value>
        public int AutoLogOnUserSeq
        {
            get { return _autoLogOnUserSeq; }
            set { _autoLogOnUserSeq = value; }
        }

        /// <summary>
        /// …‰ÀF01`90B
        /// DefaultF90B
        /// </summary>
        /// <value></value>
        public int LimitDays
        {
            get { return _limitDays; }
            set { _limitDays = value; }
        }

        //--- A[KÊƒÅ‚¤Ê——p
        /// <summary>
        /// A[Nœ‰ÌŽæB
        /// DefaultFt‰¹A\S”’tÄÏÝ
        /// </summary>
        /// <value></value>
        public bool AlarmDispFlag
        {
            get { return _alarmDispFlag; }
            set { _alarmDispFlag = value; }
        }

        /// <summary>
        /// trvü‘ÖÌŽæB
        /// DefaultFff[^¥ÉŽæ·
        /// </summary>
        /// <value></value>
        public bool AutoLiveSwitchFlag
        {
            get { return _autoLiveSwitchFlag; }
            set { _autoLiveSwitchFlag = value; }
        }

        /// <summary>
        /// trv£‹æ‰B
        /// Defaultf[^P
        /// </summary>
        /// <value></value>
        public int AutoLiveScreenCount
        {
            get { return _autoLiveScreenCount; }
            set { _autoLiveScreenCount = value; }
        }

        /// <summary>
        /// üØÌ¶‰ÔB
        /// Defaultfœ
        /// </summary>
        /// <value></value>
        public int AutoRetTime
        {
            get { return _autoRetTime; }
            set { _autoRetTime = value; }
        }

        //--- G[KÊƒÅ‚¤Ê—p
        /// <summary>
        /// G[Nœ‰ÌŽæB
        /// DefaultFt‰¹A\S”’tÄÏÝ
        /// </summary>
        /// <value></value>
        public bool TroubleDispFlag
        {
            get { return _troubleDispFlag; }
            set { _troubleDispFlag = value; }
        }

        //--- ÊM‹ÇÝín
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

        //--- PƒA[Ý’æ¾Eˆ‚©pÉemfÆ·
        /// <summary>
        /// pƒA[Ì óM ÌÔB
        /// DefaultFon‰»ÏÝB
        /// </summary>
        /// <value></value>
        public bool OriginalAlarmReceptionFlag
        {
            get { return _originalAlarmReceptFlag; }
            set { _originalAlarmReceptFlag = value; }
        }

        /// <summary>
        /// pƒA[T[oÚ‘±æƒ|[gÔB
        /// DefaultFPTOLBO1BPTOLBO99
        /// </summary>
        /// <value></value>
        public int OriginalPortNo
        {
            get { return _originalPortNo; }
            set { _originalPortNo = value; }
        }

        //--- VXeˆÉŠÖ·Ý’æ¾³He‡‚É“K—pÇÁ

        /// <summary>
        /// LOoßÅí¬t°û
        /// DefaultFtÅí¬ÈµÀß°Ì½ø¸Ý¸ÎÞÝ¸½ð¸Ý
        /// </summary>
        /// <value></value>
        public bool LogAutoDelFlag
        {
            get { return _logAutoDelFlag; }
            set { _logAutoDelFlag = value; }
        }

        /// <summary>
        /// LOoß‰
        /// DefaultFOB
        /// </summary>
        /// <value></value>
        public int LogSaveDays
        {
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }

        //--- gö^KËnÌÝ’ 
        // å‘¢ÆÈé‚œ¢‚Ì’è‹`B
        /// <summary>
        /// jä^üƒÉgp\]ÌÝ’æ¾At‰ÅÚA‰Þrœ
        /// DefaultFO0B
        /// </summary>
        /// <value></value>
        public bool MonitorUseFlag
        {
            get { return _monitorUseFlag; }
            set { _monitorUseFlag = value; }
        }

        /// <summary>
        /// JnÊuÝ’BDefaultFOB
        /// </summary>
        /// <value></value>
        public int StartMonitorStatus
        {
            get { return _startMonitorStatus; }
            set { _startMonitorStatus = value; }
        }

        /// <summary>
        /// JnJ´QÂ‡B
        /// DefaultFOB
        /// </summary>
        /// <value></value>
        public int StartGroupSeq
        {
            get { return _startGroupSeq; }
            set { _startGroupSeq = value; }
        }

        /// <summary>
        /// Jnƒ‰Â‡B
        /// DefaultFOB
        /// </summary>
        /// <value></value>
        public int StartSequenceSeq
        {
            get { return _startSequenceSeq; }
            set { _startSequenceSeq = value; }
        }

        /// <summary>
        /// ‚üØÌÔÊuÝ’B
        /// DefaultFQOTUOT‰|P
        /// </summary>
        /// <value></value>
        public int SequenceInterval
        {
            get { return _sequenceInterval; }
            set { _sequenceInterval = value; }
        }

        //--- Rpnl¡‰

        /// <summary>
        /// RÚA‰Þrœ”»’fp
        /// DefaultFoÚA‰Þrœàv·
        /// </summary>
        /// <value></value>
        public bool ControlUseFlag
        {
            get { return _controlUseFlag; }
            set { _controlUseFlag = value; }
        }

        /// <summary>
        /// Úƒ|[gÔB
        /// DefaultFOTPUƒ|[g
        /// </summary>
        /// <value></value>
        public string ComportNo
        {
            get { return _comportNo; }
            set { _comportNo = value; }
        }

        //--- dÝ’u–h~å

        /// <summary>
        /// óMtŒˆB
        /// DefaultFTQB
        /// </summary>
        /// <value></value>
        public int ReceptionFrameRate
        {
            // The property and field names differ, as in PerformanceSettingModel.
            get { return _receptFrameRate; }
            set { _receptFrameRate = value; }
        }

        /// <summary>
        /// Jï–¼‰¹ÌL–³üØÖ¦
        /// DefaultFff[^»nüØ
        /// </summary>
        /// <value></value>
        public bool CameraTitleUseFlag
        {
            get { return _cameraTitleUseFlag; }
            set { _cameraTitleUseFlag = value; }
        }

        /// <summary>
        /// Jï–¼¸ÝÄó²Ý½B
        /// DefaultFP0P^Q0P^S0B
        /// </summary>
        /// <value></value>
        public int CameraTitleFontSize
        {
            // Font size and position are ints with no range check.
            get { return _cameraTitleFontSize; }
            set { _cameraTitleFontSize = value; }
        }

        /// <summary>
        /// Jï–¼ðÝÄó²ÝÊuB
        /// DefaultFO^P^QB
        /// </summary>
        /// <value></value>
        public int CameraTitlePosition
        {
            get { return _cameraTitlePosition; }
            set { _cameraTitlePosition = value; }
        }

        /// <summary>
        /// ìÆ\æ²ÝÛµô’B
        /// DefaultFgü’æ
        /// </summary>
        /// <value></value>
        public int OpeMonitorMax
        {
            // Stored unchecked; nothing here compares the two maximum values.
            get { return _opeMonitorMax; }
            set { _opeMonitorMax = value; }
        }

        /// <summary>
        /// gö^»ÆÛµô’B
        /// DefaultFgü’æ
        /// </summary>
        /// <value></value>
        public int LiveMonitorMax
        {
            get { return _liveMonitorMax; }
            set { _liveMonitorMax = value; }
        }

        /// <summary>
        /// A[Nœ‰Ý’B
        /// DefaultFLB
        /// </summary>
        /// <value></value>
        public int AlarmSoundOutStatus
        {
            // Same value meaning as AlarmSoundOutStatus in AlarmSettingModel; the two copies are
            // kept in sync by callers, not here.
            get { return _alarmSoundOutStatus; }
            set { _alarmSoundOutStatus = value; }
        }

        /// <summary>
        /// G[Nœ‰Ý’B
        /// DefaultFLB
        /// </summary>
        /// <value></value>
        public int TroubleSoundOutStatus
        {
            get { return _troubleSoundOutStatus; }
            set { _troubleSoundOutStatus = value; }
        }
        #endregion

        #region 列挙型

        /// <summary>
        /// 起動時モニタ状態（StartMonitorStatus の値）
        /// </summary>
        public enum StartMonitorStatusType
        {
            /// <summary>カメラグループ</summary>
            Group = 0,
            /// <summary>シーケンス</summary>
            Sequence = 1
        }

        /// <summary>
        /// アラーム自動切替時の同時表示画面数（AutoLiveScreenCount の値）
        /// </summary>
        public enum AutoLiveScreenCountType
        {
            /// <summary>1画面</summary>
            SingularScreen = 1,
            /// <summary>4画面</summary>
            QuadScreen = 4,
            /// <summary>9画面</summary>
            NineScreen = 9,
            /// <summary>16画面</summary>
            SixteenScreen = 16
        }
        #endregion
    }
}

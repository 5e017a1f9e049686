/*
 * Holds the live monitor start settings under the ManagementSeq inherited from SEQSettingModel:
 * MonitorUseFlag, StartMonitorStatus, StartGroupSeq, StartSequenceSeq and SequenceInterval. The
 * same five fields appear in SystemSettingModel. Values are stored without checks.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// gö^KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// gö^KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class LiveMonitorSettingModel : SEQSettingModel
    {
        #region private _

        private bool _monitorUseFlag;               // jä^üƒÉgp\]ÌÝ’æ¾At‰ÅÚA‰Þrœ
        /// <summary>
        /// SystemSettingModel.StartMonitorStatusType defines Group as 0 and Sequence as 1 for its
        /// StartMonitorStatus. This int still accepts any value, and a fresh instance holds 0.
        /// </summary>
        private int _startMonitorStatus;            // JnÊuÝ’B
        /// <summary>
        /// Both start numbers are kept whatever the start state is; nothing here clears the one
        /// that is not in use.
        /// </summary>
        private int _startGroupSeq;                 // JnJ´QÂ‡B
        private int _startSequenceSeq;              // Jnƒ‰Â‡B
        /// <summary>
        /// No unit or range is enforced.
        /// </summary>
        private int _sequenceInterval;              // ‚üØÌÔÊuÝ’B

        #endregion

        #region public Æ¢Ì‰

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
        #endregion
    }
}

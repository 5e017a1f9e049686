/*
 * Carries the alarm settings under the ManagementSeq inherited from SEQSettingModel:
 * AlarmDispFlag, AlarmSoundOutStatus, automatic live switching with its screen count and
 * AutoRetTime, and AutoMapSwitchFlag. The first five fields match same-named fields in
 * SystemSettingModel. Properties store values without checks.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// A[KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// A[KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class AlarmSettingModel : SEQSettingModel
    {
        #region private _

        private bool _alarmDispFlag;                // A[Nœ‰ÌƒtO
        private int _alarmSoundOutStatus;           // A[Nœ‰Ý’B
        private bool _autoLiveSwitchFlag;           // trvü‘ÖƒtO
        /// <summary>
        /// SystemSettingModel.AutoLiveScreenCountType lists 1, 4, 9 and 16 for this count, but the
        /// int accepts any value, and a fresh instance holds 0.
        /// </summary>
        private int _autoLiveScreenCount;           // trv£‹æ‰
        /// <summary>
        /// A plain int with no unit fixed in this class; it is 0 until set.
        /// </summary>
        private int _autoRetTime;                   // üØÌ¶‰Ô

        /// <summary>
        /// The only field here that has no same-named counterpart in SystemSettingModel.
        /// </summary>
        private bool _autoMapSwitchFlag;            // ƒ}ƒbvü‘ÖÌƒtO

        #endregion

        #region public Æ¢Ì‰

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
        /// A[Nœ‰Ý’
        /// DefaultFLB
        /// </summary>
        /// <value></value>
        public int AlarmSoundOutStatus
        {
            get { return _alarmSoundOutStatus; }
            set { _alarmSoundOutStatus = value; }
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


        /// <summary>
        /// ƒ}ƒbvü‘ÖÌŽæB
        /// DefaultFff[^¥ÉŽæ·
        /// </summary>
        /// <value></value>
        public bool AutoMapSwitchFlag
        {
            get { return _autoMapSwitchFlag; }
            set { _autoMapSwitchFlag = value; }
        }

        #endregion
    }
}

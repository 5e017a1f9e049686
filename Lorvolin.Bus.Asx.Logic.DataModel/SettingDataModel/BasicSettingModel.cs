/*
 * Groups the basic log-on settings under the inherited ManagementSeq: AutoLogOnFlag with
 * AutoLogOnUserSeq, AuthenticationFlag, and LimitDays with its enabling flag. The same five fields
 * appear in SystemSettingModel. No property validates its value or links it to another.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// KÊƒÅ‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// KÊƒÅ‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class BasicSettingModel :SEQSettingModel
    {
        #region private _

        /// <summary>
        /// AutoLogOnFlag and AutoLogOnUserSeq are stored independently, so the user number is kept
        /// even when the flag is false.
        /// </summary>
        private bool _autoLogOnFlag;                // Autov‰‰[ƒtÌƒtO
        private bool _authenticationFlag;           // FØÝ’tÌƒtO
        /// <summary>
        /// LimitDaysFlag and LimitDays are also independent, so a day count can be held while the
        /// limit is off.
        /// </summary>
        private bool _limitDaysFlag;                // …‰ÀÙæÌƒtO
        private int _autoLogOnUserSeq;              // Autov‰‰[ƒt[ƒU[Â‡
        /// <summary>
        /// No range is enforced, and a fresh instance holds 0 days.
        /// </summary>
        private int _limitDays;                     // …‰ÀF01`90

        #endregion

        #region public Æ¢Ì‰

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

        #endregion
    }

}

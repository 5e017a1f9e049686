/*
 * Holds TroubleDispFlag and TroubleSoundOutStatus under the ManagementSeq inherited from
 * SEQSettingModel; both mirror same-named fields in SystemSettingModel.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// G[KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// G[KË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class ErrorSettingModel : SEQSettingModel
    {
        #region private _

        private bool _troubleDispFlag;              // G[Nœ‰ÌƒtO
        /// <summary>
        /// An int code stored as given; nothing here restricts it to known values, and a fresh
        /// instance holds 0.
        /// </summary>
        private int _troubleSoundOutStatus;         // G[Nœ‰Ý’B

        #endregion

        #region public Æ¢Ì‰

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
    }
}

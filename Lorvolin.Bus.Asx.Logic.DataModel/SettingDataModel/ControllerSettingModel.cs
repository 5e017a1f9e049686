/*
 * Holds ControlUseFlag and ComportNo under the ManagementSeq inherited from SEQSettingModel,
 * mirroring the same-named fields in SystemSettingModel.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Rpnl¡‰pKË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// Rpnl¡‰pKË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class ControllerSettingModel : SEQSettingModel
    {
        #region private _

        private bool _controlUseFlag;               // RÚA‰Þrœ”»’fp
        /// <summary>
        /// Held as a string, not an int, and stored as given without any check of its form; null
        /// until set.
        /// </summary>
        private string _comportNo;                  // Úƒ|[gÔB

        #endregion

        #region public Æ¢Ì‰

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

        #endregion
    }

}

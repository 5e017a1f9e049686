/*
 * Holds ReceptionFrameRate as an int under the ManagementSeq inherited from SEQSettingModel,
 * matching the same-named field in SystemSettingModel.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// dÝ’u–h~åKË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// dÝ’u–h~åKË‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class PerformanceSettingModel : SEQSettingModel
    {
        #region private _

        /// <summary>
        /// Unlike CameraModel.FrameRate this is an int, so it cannot hold a fractional rate.
        /// </summary>
        private int _receptFrameRate;               // óMtŒˆB

        #endregion

        #region public Æ¢Ì‰

        /// <summary>
        /// óMtŒˆB
        /// DefaultFTQB
        /// </summary>
        /// <value></value>
        public int ReceptionFrameRate
        {
            get { return _receptFrameRate; }
            set { _receptFrameRate = value; }
        }

        #endregion
    }

}

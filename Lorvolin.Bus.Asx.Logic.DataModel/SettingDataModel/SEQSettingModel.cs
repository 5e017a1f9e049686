/*
 * Base class for the setting models that carry a ManagementSeq; each subclass adds its own group
 * of fields on top of it.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// KËƒÅ‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </summary>
    /// <remarks>
    /// KËƒÅ‚¤Ê—põinËnÆƒ‰·‹\‘¢‘Ì
    /// </remarks>
    public class SEQSettingModel
    {
        #region private _

        // OvÌØÊÂ‡
        private int _managementSeq;

        #endregion private _

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// OvÌØÊÂ‡ÌæIB
        /// DefaultF1B
        /// </summary>
        /// <value></value>
        public int ManagementSeq
        {
            // A fresh instance holds 0 until this is set.
            get { return _managementSeq; }
            set { _managementSeq = value; }
        }

        #endregion
    }
}

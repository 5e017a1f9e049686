namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// PƒA[Ý’ÉŠÖ·AÆ¢T[rXÌÝ’æ¾Eˆ‚©pÉemfÆ·
    /// </summary>
    /// <remarks>
    /// PƒA[Ý’ÉŠÖ·AÆ¢T[rXÌÝ’æ¾Eˆ‚©pÉemfÆ·
    /// </remarks>
    public class OriginalAlarmSettingModel : SEQSettingModel
    {
        #region private _ 

        /// <summary>
        /// Fields default to false and 0; the port number is stored unchecked.
        /// </summary>
        private bool _originalAlarmReceptFlag;          // pƒA[Ì óM ÌÔ
        private int _originalPortNo;                    // pƒA[T[oÚ‘±æƒ|[gÔ

        #endregion private _

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// pƒA[Ì óM ÌÔB
        /// DefaultFon‰»ÏÝB
        /// </summary>
        /// <value></value>
        public bool OriginalAlarmReceptionFlag
        {
            // The property name differs from the backing field name, so a search by one name alone
            // misses the other.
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
        #endregion
    }
}

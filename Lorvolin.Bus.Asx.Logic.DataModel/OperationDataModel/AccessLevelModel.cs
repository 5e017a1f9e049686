/*
 * Holds one access level record as a plain mutable bag: an integer level, an equipment log-on id
 * and password pair, and a deletion flag. Every property reads and writes its backing field
 * directly with no validation, so a new instance starts at level 0, with null strings and false.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// At±Þ½ÑØaæ¾³Ê·
    /// </summary>
    /// <remarks>
    /// At±Þ½ÑØaæ¾³Ê·
    /// </remarks>
    public class AccessLevelModel
    {
        #region private _

        /// <summary>
        /// Any int is accepted here, including 0 and negatives; no range is checked.
        /// </summary>
        private int _accessLevel;                           // Ç«Öãbv
        private string _equipmentLogId;                     // Û’oO°Ï²Ý
        private string _equipmentLogPass;                   // Û’oO°pX[h
        /// <summary>
        /// Starts false in this class; AccessLevelInfo sets it to true in its constructor.
        /// </summary>
        private bool _deleteEnableFlag;                     // íœÂtO
        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// Ç«Öãbv
        /// </summary>
        /// <value></value>
        public int AccessLevel
        {
            get { return _accessLevel; }
            set { _accessLevel = value; }
        }

        /// <summary>
        /// Û’oO°Ï²Ý
        /// </summary>
        /// <value></value>
        public string EquipmentLogId
        {
            get { return _equipmentLogId; }
            set { _equipmentLogId = value; }
        }

        /// <summary>
        /// Û’oO°pX[h
        /// </summary>
        /// <value></value>
        public string EquipmentLogPass
        {
            get { return _equipmentLogPass; }
            set { _equipmentLogPass = value; }
        }

        /// <summary>
        /// íœt°û
        /// </summary>
        public bool DeleteEnableFlag
        {
            get { return _deleteEnableFlag; }
            set { _deleteEnableFlag = value; }
        }

        #endregion
    }
}

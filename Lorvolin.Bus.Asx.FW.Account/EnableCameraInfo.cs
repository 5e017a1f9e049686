/*
 * One enabled-hardware record for a camera partition: a partition sequence, a hardware type and a
 * hardware id, stored under column names taken from EnableCameraInfoCollection. HWType and HWId
 * read and write those columns through the inherited Columns lookup.
 */
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// カメラパーティションで使用できる機器またはカメラ(HW種別とID)の1件。
    /// </summary>
    public class EnableCameraInfo : AccountInfoCollectionItem
    {
        /// <summary>
        /// ColumnNames hands out this array, with the columns in partition-sequence, type, id
        /// order.
        /// </summary>
        private readonly string[] _columnNames =
        {
            EnableCameraInfoCollection.COL_NAME_CAMERA_PART_SEQ,
            EnableCameraInfoCollection.COL_NAME_HW_TYPE,
            EnableCameraInfoCollection.COL_NAME_HW_ID
        };

        #region Constructor
        internal EnableCameraInfo(EnableCameraInfoCollection collection) : base() { }

        internal EnableCameraInfo(EnableCameraInfoCollection collection, DataRow accountDataRow) : base(accountDataRow) { }

        internal EnableCameraInfo(EnableCameraInfoCollection collection, object[] values) : base(values) { }
        #endregion

        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }

        /// <summary>
        /// HW種別(<see cref="EnableCamera"/>)
        /// </summary>
        public int HWType
        {
            // The cast succeeds only when the stored value is an int; a missing value or a value
            // of another type throws.
            get { return (int)Columns[EnableCameraInfoCollection.COL_NAME_HW_TYPE]; }
            set { Columns[EnableCameraInfoCollection.COL_NAME_HW_TYPE] = value; }
        }

        /// <summary>
        /// 機器IDまたはカメラID
        /// </summary>
        public int HWId
        {
            get { return (int)Columns[EnableCameraInfoCollection.COL_NAME_HW_ID]; }
            set { Columns[EnableCameraInfoCollection.COL_NAME_HW_ID] = value; }
        }
    }
}

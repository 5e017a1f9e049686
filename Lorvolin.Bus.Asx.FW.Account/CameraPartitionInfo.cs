/*
 * Read-only view of a user's camera partition: its sequence, name and two flags come from the
 * first row of the T_MCAMERA_PART view. It also holds the collection of enabled hardware loaded
 * from T_MENABLE_HW_INFO. That collection gets a back-reference to this partition, which its
 * Contains check reads for the all-cameras flag.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class CameraPartitionInfo : AccountInfo
    {
        #region column definition
        private const string COL_NAME_CAMERA_PART_SEQ = "CAMERA_PART_SEQ";
        private const string COL_NAME_CAMERA_PART_NAME = "CAMERA_PART_NAME";
        private const string COL_NAME_ALL_ENABLED_FLG = "ALL_ENABLED_FLG";
        private const string COL_NAME_DELETE_ENABLE_FLG = "DELETE_ENABLE_FLG";
        #endregion

        #region Field
        private EnableCameraInfoCollection _enableCameras;

        private readonly string[] _columnNames =
        {
            COL_NAME_CAMERA_PART_SEQ,
            COL_NAME_CAMERA_PART_NAME,
            COL_NAME_ALL_ENABLED_FLG,
            COL_NAME_DELETE_ENABLE_FLG
        };
        #endregion

        #region Constructor
        /// <summary>
        /// Instances made here or from a value array leave _enableCameras null, so EnableCameras
        /// returns null for them.
        /// </summary>
        internal CameraPartitionInfo() : base() { }

        internal CameraPartitionInfo(object[] values) : base(values) { }

        /// <summary>
        /// Only DefaultView[0] is used, so the view must contain a row; any further rows are
        /// ignored.
        /// </summary>
        internal CameraPartitionInfo(AccountDataSet accountDataSet)
            : base(accountDataSet.T_MCAMERA_PART.DefaultView[0].Row)
        {
            _enableCameras = new EnableCameraInfoCollection(accountDataSet.T_MENABLE_HW_INFO);
            // Contains dereferences this back-reference, so it must be set before Contains is
            // called on the collection.
            _enableCameras.ParentCameraPartition = this;
        }
        #endregion

        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }

        #region member property
        public int CameraPartitionSeq
        {
            get { return (int)Columns[COL_NAME_CAMERA_PART_SEQ]; }
        }

        public string CameraPartitionName
        {
            get { return (string)Columns[COL_NAME_CAMERA_PART_NAME]; }
        }

        public bool IsAllCameraUsage
        {
            get { return (bool)Columns[COL_NAME_ALL_ENABLED_FLG]; }
        }

        public bool AllowDelete
        {
            get { return (bool)Columns[COL_NAME_DELETE_ENABLE_FLG]; }
        }

        public EnableCameraInfoCollection EnableCameras
        {
            get { return _enableCameras; }
        }
        #endregion
    }
}

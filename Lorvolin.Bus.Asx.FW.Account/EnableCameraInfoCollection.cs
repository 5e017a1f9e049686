/*
 * Enabled hardware entries of one camera partition, loaded from a DataTable, with a check of
 * whether a given hardware type and id may be used.
 */
using System;
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class EnableCameraInfoCollection : AccountInfoCollection<EnableCameraInfo>
    {
        internal static string COL_NAME_CAMERA_PART_SEQ = "CAMERA_PART_SEQ";
        internal static string COL_NAME_HW_TYPE = "HW_TYPE";
        internal static string COL_NAME_HW_ID = "HW_ID";

        private readonly string[] _columnNames =
        {
            COL_NAME_CAMERA_PART_SEQ,
            COL_NAME_HW_TYPE,
            COL_NAME_HW_ID
        };

        private CameraPartitionInfo _parentCameraPartition;

        internal EnableCameraInfoCollection(DataTable sourceTable)
            : base(sourceTable)
        {
        }

        /// <summary>
        /// This fixed list takes the place of the names LoadSchema reads from the table.
        /// </summary>
        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }

        public CameraPartitionInfo ParentCameraPartition
        {
            get { return _parentCameraPartition; }
            internal set { _parentCameraPartition = value; }
        }

        public bool Contains(int hwType, int hwId)
        {
            // Ids of zero or below are rejected before the all-camera flag is read, so they are
            // never allowed.
            if (hwId <= 0)
            {
                return false;
            }

            if (_parentCameraPartition.IsAllCameraUsage)
            {
                return true;
            }

            // A probe carrying only the type and the id is compared with each entry; the partition
            // sequence is left unset on it.
            EnableCameraInfo info = new EnableCameraInfo(this);
            info.HWType = hwType;
            info.HWId = hwId;
            foreach (AccountInfoCollectionItem item in this.Items)
            {
                if (item.CompareTo(info) == 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

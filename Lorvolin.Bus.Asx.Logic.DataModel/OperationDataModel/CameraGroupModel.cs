/*
 * Describes one camera group for operation: GroupSeq, GroupName, ScreenCount and a collection of
 * CameraGroupDataModel entries. The properties only store what callers assign, and nothing here
 * checks that ScreenCount matches the number of entries in the collection.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 0Jîñ
    /// </summary>
    /// <remarks>
    /// 0Jîñ
    /// </remarks>
    public class CameraGroupModel
    {
        #region private _
        private int _groupSeq;                              // J´Â‡
        private string _groupName;                          // J´¼
        private int _screenCount;                           // ‰æ
        /// <summary>
        /// This class never creates the collection, so CameraGroupData is null until a caller
        /// assigns one; the setter keeps the given reference, not a copy, so the caller's later
        /// changes show here.
        /// </summary>
        private Collection<CameraGroupDataModel> _cameraGroupData;   // J´ÉâvZÙÂ‡

        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// J´Â‡
        /// </summary>
        /// <value></value>
        public int GroupSeq
        {
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }

        /// <summary>
        /// J´¼
        /// </summary>
        /// <value></value>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// ‰æ
        /// </summary>
        /// <value></value>
        public int ScreenCount
        {
            get { return _screenCount; }
            set { _screenCount = value; }
        }

        /// <summary>
        /// J´ÉâvZÙÂ‡
        /// </summary>
        public Collection<CameraGroupDataModel> CameraGroupData
        {
            get
            {
                return _cameraGroupData;
            }
            set
            {
                _cameraGroupData = value;
            }
        }
     
        #endregion
    }
}

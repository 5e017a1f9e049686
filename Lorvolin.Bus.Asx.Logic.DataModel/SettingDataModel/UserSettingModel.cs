/*
 * Extends UserDataModel with camera partition data: a collection of UserDataCameraPartition
 * entries and AllEnabledFlag. Each partition entry pairs CameraPartEquip with a collection of
 * camera ids. Neither class creates its collection, so both are null until a caller assigns one.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ƒ[U[Ý’æ¾³He‡‚É“K—pÇÁ
    /// </summary>
    /// <remarks>
    /// ƒ[U[Ý’í¬æ¾³He‡‚É“K—pÇÁ
    /// </remarks>
    public class UserSettingDataModel : UserDataModel
    {
        #region private _
        /// <summary>
        /// Assigned by reference through the setter, so a caller's later changes to that collection
        /// show here.
        /// </summary>
        private Collection<UserDataCameraPartition> _cameraPartInfo;
        /// <summary>
        /// Stored independently of CameraPartInfo; nothing here fills or empties the partitions
        /// when this flag changes.
        /// </summary>
        private bool _allEnabledFlag;
        #endregion

        #region public ƒvƒpƒeƒB
        /// <summary>
        /// Jæª¯ÌÝ’æ
        /// </summary>
        /// <value></value>
        public Collection<UserDataCameraPartition> CameraPartInfo
        {
            get
            {
                return _cameraPartInfo;
            }
            set
            {
                _cameraPartInfo = value;
            }
        }
        /// <summary>
        /// ÒÛæÌtO
        /// </summary>
        /// <value></value>
        public bool AllEnabledFlag
        {
            get
            {
                return _allEnabledFlag;
            }
            set
            {
                _allEnabledFlag = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// ƒ[U[Jæª¯Ý’
    /// </summary>
    /// <remarks>
    /// ƒ[U[J²æª¯Ì°ÀÝ’
    /// </remarks>
    public class UserDataCameraPartition
    {

        #region private _

        private int _cameraPartEquip;                               // ¡ŒO½æª¯Â‡B
        /// <summary>
        /// A Collection&lt;int&gt; allows duplicates, and ids of unknown cameras are not rejected.
        /// </summary>
        private Collection<int> _cameraPartCameraId;                        // ¡Âƒ|ÌópÏ¿Â‡B
        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// ¡ŒO½æª¯Â‡B
        /// </summary>
        /// <value></value>
        public int CameraPartEquip
        {
            get { return _cameraPartEquip; }
            set { _cameraPartEquip = value; }
        }
        
        /// <summary>
        /// ¡Âƒ|ÌópÏ¿Â‡B
        /// </summary>
        /// <value></value>
        public Collection<int> CameraPartCameraID
        {
            get { return _cameraPartCameraId; }
            set { _cameraPartCameraId = value; }
        }
        #endregion
    }
}

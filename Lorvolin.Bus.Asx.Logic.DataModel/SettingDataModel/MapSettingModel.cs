/*
 * Holds one map: its image bytes, MapSeq, MapName, and two collections, one of MapSettingInfoModel
 * entries and one of CameraSettingInfoModel entries. Both collections are created with the
 * instance and have no setters, so they are never null and are edited in place. The image array is
 * stored by reference, not copied.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// }bvÝ’B
    /// </summary>
    public class MapSettingModel
    {
        /// <summary>
        /// }bv¤úÞ×½ÝB
        /// </summary>
        public byte[] MapImage
        {
            get
            {
                return _mapImage;
            }
            set
            {
                // Keeps the caller's array itself, so later writes to that array change the stored
                // image.
                _mapImage = value;
            }
        }


        /// <summary>
        /// }bvÂ‡B
        /// </summary>
        public int MapSeq
        {
            get
            {
                return _mapSeq;
            }
            set
            {
                _mapSeq = value;
            }
        }

        /// <summary>
        /// }bv¼B
        /// </summary>
        public string MapName
        {
            get
            {
                return _mapName;
            }
            set
            {
                // String inequality compares content, so assigning an equal string keeps the
                // existing instance. Any other value, including null, replaces it.
                if (_mapName != value)
                {
                    _mapName = value;
                }
            }
        }

        /// <summary>
        /// }bvî•ñB
        /// </summary>
        public Collection<MapSettingInfoModel> MapSettingInfoCollection
        {
            get
            {
                return _mapSettingInfoModel;
            }
        }

        /// <summary>
        /// Jîñ•ñR[Bñu‡B
        /// </summary>
        public Collection<CameraSettingInfoModel> CameraSettingInfoCollection
        {
            get
            {
                return _cameraSettingInfoModel;
            }
        }

        #region private _

        private Collection<MapSettingInfoModel> _mapSettingInfoModel = new Collection<MapSettingInfoModel>();    // }bvî•ñB
        private Collection<CameraSettingInfoModel> _cameraSettingInfoModel = new Collection<CameraSettingInfoModel>();    // JîñB
        /// <summary>
        /// Null until an image is assigned.
        /// </summary>
        private byte[] _mapImage;               // }bv¤úÞ×½ÝB
        private int _mapSeq;                    // }bvÓÎ°²Â‡B
        private string _mapName;                // }bvî•ñ¼B
        #endregion
    }
}

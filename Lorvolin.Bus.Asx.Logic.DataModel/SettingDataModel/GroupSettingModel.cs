/*
 * Describes one camera group setting: CameraGroupSeq, GroupName, ScreenCount and a collection of
 * GroupSettingInfoModel entries. SequenceSettingInfoModel derives from this class to add an order
 * number.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// JÝíÊiJ´ÄÑxoDataModelj
    /// </summary>
    /// <remarks>
    /// JÌÑw‰x‹æ¾Î½ÞÙíÊ¸×Ï
    /// </remarks>
    public class GroupSettingModel 
    {

        #region private _

        private int _cameraGroupSeq;                        // JÂ‡B
        private string _groupName;                          // 0J³¸Ä×¸¼
        /// <summary>
        /// Not checked against the number of entries in the collection below.
        /// </summary>
        private int _screenCount;                           // ‰
        /// <summary>
        /// Created with the instance and exposed without a setter, so the property is never null;
        /// callers fill or clear this same collection instead of replacing it.
        /// </summary>
        private Collection<GroupSettingInfoModel> _settingInfoCollection = new Collection<GroupSettingInfoModel>();     // JÝèî•ñB
        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// JÂ‡B
        /// </summary>
        /// <value></value>
        public int CameraGroupSeq
        {
            get { return _cameraGroupSeq; }
            set { _cameraGroupSeq = value; }
        }
        
        /// <summary>
        /// 0J³¸Ä×¸¼B
        /// </summary>
        /// <value></value>
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }
        
        /// <summary>
        /// ‰æB
        /// </summary>
        /// <value></value>
        public int ScreenCount
        {
            get { return _screenCount; }
            set { _screenCount = value; }
        }
        
        /// <summary>
        /// JÝèî•ñB
        /// </summary>
        /// <value></value>
        public Collection<GroupSettingInfoModel> SettingInfoCollection
        {
            // Returns the live collection, so changes made through it are changes to this group.
            get { return _settingInfoCollection; }
        }
        #endregion
    }
}

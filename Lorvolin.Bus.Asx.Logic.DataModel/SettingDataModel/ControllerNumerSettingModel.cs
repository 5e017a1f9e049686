/*
 * Maps numbers assigned on a controller to cameras, camera groups and sequences.
 * ControllerNumberSettingModel holds three collections, one per kind. Each item class pairs a
 * controller-side id with the id and name of its target; camera items also carry equipment data
 * and group items a screen count. The collections start empty, but their setters accept any
 * reference, including null. Nothing checks that controller ids are unique or that target ids
 * exist.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Rpnl¡‰p”Ý’ÏÌßÑ
    /// </summary>
    /// <remarks>
    /// Rpnl¡‰p”Ý’ÏÌßÑ
    /// </remarks>
    public class ControllerNumberSettingModel
    {
        /// <summary>
        /// Created empty with the instance, so a caller can add items straight away without first
        /// assigning a collection.
        /// </summary>
        private Collection<ControllerCameraNumberSettingModel> _colControllerCameraNumberSettingModel = new Collection<ControllerCameraNumberSettingModel>();
        /// <summary>
        /// Holds the group entries; the same rules apply as for the camera collection above.
        /// </summary>
        private Collection<ControllerGroupNumberSettingModel> _colControllerGroupNumberSettingModel = new Collection<ControllerGroupNumberSettingModel>();
        /// <summary>
        /// Holds the sequence entries, created empty in the same way.
        /// </summary>
        private Collection<ControllerSequenceNumberSettingModel> _colControllerSequenceNumberSettingModel = new Collection<ControllerSequenceNumberSettingModel>();

        /// <summary>
        /// ÊŒÜ¼¥ÏÝîñw’JÞ×°ÊŒÅÚÝ½ÞÙÏ°Ç²ÄÞÌßÑ
        /// </summary>
        /// <value></value>
        public Collection<ControllerCameraNumberSettingModel> ColControllerCameraNumberSettingModel
        {
            // Returns the live collection, not a copy, so adding or removing items through it
            // changes this model.
            get { return _colControllerCameraNumberSettingModel; }
            // Replaces the whole collection; after null is assigned, the getter returns null.
            set { _colControllerCameraNumberSettingModel = value; }
        }

        /// <summary>
        /// ÊŒÜ¼¥ÏÝîñw’J´ÞÙÏ°Ç²ÄÞÌßÑ
        /// </summary>
        /// <value></value>
        public Collection<ControllerGroupNumberSettingModel> ColControllerGroupNumberSettingModel
        {
            // Behaves like the camera property: the getter returns the live collection, and the
            // setter can swap in another instance or null.
            get { return _colControllerGroupNumberSettingModel; }
            set { _colControllerGroupNumberSettingModel = value; }
        }

        /// <summary>
        /// ÊŒÜ¼¥ÏÝîñw’ƒ‰ÞÙÏ°îñæ¾
        /// </summary>
        /// <value></value>
        public Collection<ControllerSequenceNumberSettingModel> ColControllerSequenceNumberSettingModel
        {
            get { return _colControllerSequenceNumberSettingModel; }
            set { _colControllerSequenceNumberSettingModel = value; }
        }
        
    }

    /// <summary>
    /// Rpnl¡‰pJÏÝ’îñ
    /// </summary>
    /// <remarks>
    /// Rpnl¡‰pJÏÝ’îñ
    /// </remarks>
    public class ControllerCameraNumberSettingModel
    {
        #region private _    

        /// <summary>
        /// The controller-side number; duplicates are not rejected, so two entries can carry the
        /// same number.
        /// </summary>
        private int _controllerCameraId;        // Rpnl¡‰pJÂ‡
        /// <summary>
        /// The target camera id, kept as a plain int and not checked against any list of cameras.
        /// </summary>
        private int _cameraId;                  // JÂ‡
        /// <summary>
        /// Names are kept as strings next to the ids; nothing here keeps a name in step with the id
        /// it belongs to.
        /// </summary>
        private string _cameraName;             // Jï–¼
        private int _equipmentId;               // ¡ŒOï•ñÂ‡
        private string _equipmentName;          // ¡ŒOï–¼

        #endregion

        #region public ƒvƒpƒeƒB

        /// <summary>
        /// Rpnl¡‰pJÂ‡B
        /// </summary>
        /// <value></value>
        public int ControllerCameraId
        {
            get { return _controllerCameraId; }
            set { _controllerCameraId = value; }
        }

        /// <summary>
        /// JÂ‡B
        /// </summary>
        /// <value></value>
        public int CameraId
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        
        /// <summary>
        /// Jï–¼B
        /// </summary>
        /// <value></value>
        public string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }
        
        /// <summary>
        /// ¡ŒOï•ñÂ‡B
        /// </summary>
        /// <value></value>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        
        /// <summary>
        /// ¡ŒOï–¼B
        /// </summary>
        /// <value></value>
        public string EquipmentName
        {
            get { return _equipmentName; }
            set { _equipmentName = value; }
        }
        #endregion
    }

    /// <summary>
    /// Rpnl¡‰pJ´ÏÝ’îñ
    /// </summary>
    /// <remarks>
    /// Rpnl¡‰pJ´ÏÝ’îñ
    /// </remarks>
    public class ControllerGroupNumberSettingModel
    {
        #region private _    

        /// <summary>
        /// The controller-side number for a camera group; as with camera items, uniqueness is not
        /// checked.
        /// </summary>
        private int _controllerGroupId;         // Rpnl¡‰pJ´Â‡
        private int _groupId;                   // J´Â‡
        private string _groupName;              // J´¼
        /// <summary>
        /// The group's screen count, kept with the entry; any int is accepted.
        /// </summary>
        private int _screenCount;               // ‰æ

        #endregion

        #region public ƒvƒpƒeƒB
        
        /// <summary>
        /// Rpnl¡‰pJ´Â‡B
        /// </summary>
        /// <value></value>
        public int ControllerGroupId
        {
            get { return _controllerGroupId; }
            set { _controllerGroupId = value; }
        }
        
        /// <summary>
        /// J´Â‡B
        /// </summary>
        /// <value></value>
        public int GroupId
        {
            // The id of the target group; the int is not validated.
            get { return _groupId; }
            set { _groupId = value; }
        }
        
        /// <summary>
        /// J´¼B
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
        #endregion
    }

    /// <summary>
    /// Rpnl¡‰pƒ‰Ý’îñ
    /// </summary>
    /// <remarks>
    /// Rpnl¡‰pƒ‰Ý’îñ
    /// </remarks>
    public class ControllerSequenceNumberSettingModel
    {
        #region private _    
        /// <summary>
        /// The controller-side number for a sequence; sequence items carry no screen count and no
        /// equipment data.
        /// </summary>
        private int _controllerSequenceId;      // Rpnl¡‰pƒ‰Â‡
        /// <summary>
        /// The id of the target sequence, stored without any lookup.
        /// </summary>
        private int _sequenceSeq;               // ƒ‰Â‡
        private string _sequenceName;           // ƒ‰¼
        #endregion

        #region public ƒvƒpƒeƒB
        
        /// <summary>
        /// Rpnl¡‰pƒ‰Â‡B
        /// </summary>
        /// <value></value>
        public int ControllerSequenceId
        {
            get { return _controllerSequenceId; }
            set { _controllerSequenceId = value; }
        }
        
        /// <summary>
        /// ƒ‰Â‡B
        /// </summary>
        /// <value></value>
        public int SequenceSeq
        {
            get { return _sequenceSeq; }
            set { _sequenceSeq = value; }
        }
        
        /// <summary>
        /// ƒ‰¼B
        /// </summary>
        /// <value></value>
        public string SequenceName
        {
            get { return _sequenceName; }
            set { _sequenceName = value; }
        }
        #endregion
    }

}

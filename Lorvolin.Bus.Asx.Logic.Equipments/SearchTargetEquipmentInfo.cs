/*
 * Names one piece of equipment by ID and lists which of its cameras a search should cover. The
 * camera list is created empty in the constructor and has no setter, so callers fill it in place
 * through TargetCameraIdList. It accepts duplicate IDs, and EquipmentId stays 0 until set.
 */
using System.Collections.ObjectModel;


//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    //=========================================================================
    public class SearchTargetEquipmentInfo
    //=========================================================================
    {
        /// <summary>
        /// 装置ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 検索対象カメラIDリスト
        /// </summary>
        private Collection<int> _targetCameraIdList;

        public SearchTargetEquipmentInfo()
        {
            _targetCameraIdList = new Collection<int>();
        }
        /// <summary>
        /// 装置ID
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        /// <summary>
        /// 検索対象カメラIDリスト
        /// </summary>
        public Collection<int> TargetCameraIdList
        {
            get { return _targetCameraIdList; }
        }
    }
}

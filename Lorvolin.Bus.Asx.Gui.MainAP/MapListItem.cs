/*
 * A list-view row for one map in a search list, carrying parallel per-camera arrays and the map
 * sequence number. The same index in each array describes the same camera. The constructor does
 * not check that the arrays have equal lengths or are non-null.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 検索対象のマップ一覧の項目
    /// </summary>
    /// <remarks>
    /// 配列の添字はマップ上のカメラの順。機器IDが0の位置は権限のないカメラ。
    /// </remarks>
    public class MapListItem : ListViewItem
    {
        #region メンバ

        private int[] _cameraId;
        private int[] _channelId;
        private int[] _equipmentId;
        private string[] _cameraName;
        private string[] _equipmentName;
        private int[] _equipmentType;
        private int _mapSeqNo;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="channelId">カメラのチャンネル</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="mapSeqNo">マップSEQ</param>
        public MapListItem(int[] cameraId, int[] channelId, int[] equipmentId,
                           string[] cameraName, string[] equipmentName, int[] equipmentType,
                           int mapSeqNo)
        {
            // Arrays are reference types, so only the references are kept; later changes the
            // caller makes to the elements show through the properties.
            this._cameraId = cameraId;
            this._channelId = channelId;
            this._equipmentId = equipmentId;
            this._cameraName = cameraName;
            this._equipmentName = equipmentName;
            this._equipmentType = equipmentType;
            this._mapSeqNo = mapSeqNo;
        }

        #endregion

        #region プロパティ

        /// <summary>カメラID</summary>
        public int[] CameraId
        {
            // Returns the stored array itself, not a copy, so a caller that writes to it changes
            // this item's data.
            get { return this._cameraId; }
        }

        /// <summary>機器ID</summary>
        public int[] EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>マップSEQ</summary>
        public int MapSeqNo
        {
            get { return this._mapSeqNo; }
        }

        #endregion
    }
}

using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 機器ツリーのノード（機器またはカメラ）
    /// </summary>
    /// <remarks>
    /// 機器のノードはカメラIDが0、カメラのノードは親の機器の情報も持つ。
    /// </remarks>
    public class EquipmentTreeNode : TreeNode
    {
        #region メンバ

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 機器名
        /// </summary>
        private string _equipmentName;

        /// <summary>
        /// 機器タイプ
        /// </summary>
        private int _equipmentType;

        /// <summary>
        /// カメラID（機器のノードは0）
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// カメラのチャンネル
        /// </summary>
        private int _cameraCh;

        /// <summary>
        /// カメラ名
        /// </summary>
        private string _cameraName;

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
            set { this._equipmentId = value; }
        }

        /// <summary>
        /// 機器名
        /// </summary>
        public string EquipmentName
        {
            get { return this._equipmentName; }
            set { this._equipmentName = value; }
        }

        /// <summary>
        /// 機器タイプ
        /// </summary>
        public int EquipmentType
        {
            get { return this._equipmentType; }
            set { this._equipmentType = value; }
        }

        /// <summary>
        /// カメラID（機器のノードは0）
        /// </summary>
        public int CameraId
        {
            get { return this._cameraId; }
            set { this._cameraId = value; }
        }

        /// <summary>
        /// カメラのチャンネル
        /// </summary>
        public int CameraCh
        {
            get { return this._cameraCh; }
            set { this._cameraCh = value; }
        }

        /// <summary>
        /// カメラ名
        /// </summary>
        public string CameraName
        {
            get { return this._cameraName; }
            set { this._cameraName = value; }
        }

        #endregion
    }
}

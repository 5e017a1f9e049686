using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// カメラグループ一覧の項目
    /// </summary>
    /// <remarks>
    /// 配列の添字は画面の位置。機器IDが0の位置はカメラなし（権限のないカメラを含む）。
    /// </remarks>
    public class GroupListItem : ListViewItem
    {
        #region メンバ

        private int[] _equipmentId;
        private int[] _equipmentType;
        private string[] _equipmentName;
        private int[] _cameraId;
        private int[] _cameraCh;
        private string[] _cameraName;
        private int _groupSeq;
        private int _screenCount;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID（画面の位置ごと）</param>
        /// <param name="equipmentType">機器タイプ（画面の位置ごと）</param>
        /// <param name="equipmentName">機器名（画面の位置ごと）</param>
        /// <param name="cameraId">カメラID（画面の位置ごと）</param>
        /// <param name="cameraCh">カメラのチャンネル（画面の位置ごと）</param>
        /// <param name="cameraName">カメラ名（画面の位置ごと）</param>
        /// <param name="groupSeq">グループSEQ</param>
        /// <param name="screenCount">画面数</param>
        public GroupListItem(int[] equipmentId, int[] equipmentType, string[] equipmentName,
                             int[] cameraId, int[] cameraCh, string[] cameraName,
                             int groupSeq, int screenCount)
        {
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;
            this._groupSeq = groupSeq;
            this._screenCount = screenCount;
        }

        #endregion

        #region プロパティ

        /// <summary>機器ID（画面の位置ごと）</summary>
        public int[] EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>機器タイプ（画面の位置ごと）</summary>
        public int[] EquipmentType
        {
            get { return this._equipmentType; }
        }

        /// <summary>機器名（画面の位置ごと）</summary>
        public string[] EquipmentName
        {
            get { return this._equipmentName; }
        }

        /// <summary>カメラID（画面の位置ごと）</summary>
        public int[] CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>カメラのチャンネル（画面の位置ごと）</summary>
        public int[] CameraCh
        {
            get { return this._cameraCh; }
        }

        /// <summary>カメラ名（画面の位置ごと）</summary>
        public string[] CameraName
        {
            get { return this._cameraName; }
        }

        /// <summary>グループSEQ</summary>
        public int GroupSeq
        {
            get { return this._groupSeq; }
        }

        /// <summary>画面数</summary>
        public int ScreenCount
        {
            get { return this._screenCount; }
        }

        #endregion
    }
}

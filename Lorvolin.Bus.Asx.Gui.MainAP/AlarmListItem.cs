/*
 * List view item that carries the camera, channel, device and time of one alarm beside its display
 * columns. The constructor sets no text or subitems, so the caller fills the visible columns. The
 * stored IDs and AsDateTime are read back through the properties.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// アラーム一覧の項目（選択するとその日時から再生する）
    /// </summary>
    public class AlarmListItem : ListViewItem
    {
        #region メンバ

        /// <summary>
        /// These identify which camera and device raised the alarm; they are set only in the
        /// constructor.
        /// </summary>
        private int _cameraId;
        private int _cameraCh;
        private string _cameraName;
        private int _equipmentId;
        private string _equipmentName;
        private AsDateTime _asDateTime;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラのチャンネル</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="asDateTime">アラームの発生日時</param>
        public AlarmListItem(int cameraId, int cameraCh, string cameraName,
                             int equipmentId, string equipmentName, AsDateTime asDateTime)
        {
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;
            this._equipmentId = equipmentId;
            this._equipmentName = equipmentName;
            // The alarm time is kept exactly as given, with no conversion here.
            this._asDateTime = asDateTime;
        }

        #endregion

        #region プロパティ

        /// <summary>カメラID</summary>
        public int CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>カメラのチャンネル</summary>
        public int CameraCh
        {
            get { return this._cameraCh; }
        }

        /// <summary>機器ID</summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>アラームの発生日時</summary>
        public AsDateTime AsDateTime
        {
            get { return this._asDateTime; }
        }

        #endregion
    }
}

/*
 * Menu item that carries one camera group's screen layout. Six parallel arrays describe the device
 * and camera shown on each screen, with index i in every array giving screen i; the group's
 * sequence number and screen count are stored alongside. The constructor sets no menu text, so
 * Text stays empty until the caller assigns it. The readonly fields prevent replacing an array but
 * not changing its elements.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// カメラグループ選択メニュー項目
    /// （グループの表示カメラ情報を画面数分保持する）
    /// </summary>
    public class GroupListMenuItem : ToolStripMenuItem
    {
        #region " プライベート変数 "

        /// <summary>機器ID</summary>
        private readonly int[] _equipmentId;
        /// <summary>機器の種類</summary>
        private readonly int[] _equipmentType;
        /// <summary>機器名称</summary>
        private readonly string[] _equipmentName;
        /// <summary>カメラID</summary>
        private readonly int[] _cameraId;
        /// <summary>カメラチャンネル</summary>
        private readonly int[] _cameraCh;
        /// <summary>カメラ名称</summary>
        private readonly string[] _cameraName;
        /// <summary>カメラグループ連番</summary>
        private readonly int _groupSeq;
        /// <summary>表示画面数</summary>
        private readonly int _screenCount;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID（画面順）</param>
        /// <param name="equipmentType">機器の種類（画面順）</param>
        /// <param name="equipmentName">機器名称（画面順）</param>
        /// <param name="cameraId">カメラID（画面順）</param>
        /// <param name="cameraCh">カメラチャンネル（画面順）</param>
        /// <param name="cameraName">カメラ名称（画面順）</param>
        /// <param name="groupSeq">カメラグループ連番</param>
        /// <param name="screenCount">表示画面数</param>
        public GroupListMenuItem(int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, int[] cameraCh, string[] cameraName, int groupSeq, int screenCount)
        {
            // The arrays are stored by reference, not copied, so later changes the caller makes
            // through its own reference show through these properties too.
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
            _equipmentName = equipmentName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _cameraName = cameraName;
            _groupSeq = groupSeq;
            // screenCount is stored apart from the arrays; the constructor does not compare it
            // with their lengths.
            _screenCount = screenCount;
        }

        #region " プロパティ "

        /// <summary>機器ID</summary>
        public int[] EquipmentId { get { return _equipmentId; } }
        /// <summary>機器の種類</summary>
        public int[] EquipmentType { get { return _equipmentType; } }
        /// <summary>機器名称</summary>
        public string[] EquipmentName { get { return _equipmentName; } }
        /// <summary>カメラID</summary>
        public int[] CameraId { get { return _cameraId; } }
        /// <summary>カメラチャンネル</summary>
        public int[] CameraCh { get { return _cameraCh; } }
        /// <summary>カメラ名称</summary>
        public string[] CameraName { get { return _cameraName; } }
        /// <summary>カメラグループ連番</summary>
        public int GroupSeq { get { return _groupSeq; } }
        /// <summary>表示画面数</summary>
        public int ScreenCount { get { return _screenCount; } }
        #endregion
    }
}

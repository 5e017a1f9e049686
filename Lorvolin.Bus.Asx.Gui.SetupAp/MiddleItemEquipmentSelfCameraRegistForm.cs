/*
 * Registers or edits a camera as its own piece of equipment by supplying the base registration
 * form with the camera hardware type, a title resource key, a name mapping, the camera settings
 * dialog and the independent add and update calls. The name is read from the first camera when the
 * list has one, and otherwise from the equipment name. Writing the name sets the equipment name
 * and every camera's name, so the name shown in the list and the stored equipment name stay the
 * same.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 単独カメラ登録画面クラス
    /// </summary>
    /// <remarks>
    /// 単独カメラは機器1台にカメラ1台。一覧にはカメラ名を表示するので、名称はカメラ名と機器名に設定する。
    /// </remarks>
    public class MiddleItemEquipmentSelfCameraRegistForm : MiddleItemEquipmentRegistForm
    {
        /// <summary>
        /// コンストラクタ（登録用）
        /// </summary>
        public MiddleItemEquipmentSelfCameraRegistForm()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ（変更用）
        /// </summary>
        /// <param name="equipment">変更するカメラの機器情報</param>
        public MiddleItemEquipmentSelfCameraRegistForm(EquipmentModel equipment)
            : base(equipment)
        {
        }

        /// <summary>登録する機器の種類</summary>
        protected override EquipmentHardwareType HardwareType
        {
            get { return EquipmentHardwareType.Camera; }
        }

        /// <summary>画面タイトルのリソースキー</summary>
        protected override string TitleResourceKey
        {
            get { return "EQP_CTL_REGIST_TITLE_CAMERA"; }
        }

        /// <summary>名称（カメラ名。機器名にも同じ名称を設定する）</summary>
        protected override string DisplayName
        {
            get
            {
                // With an empty camera list the equipment name is returned, so reading the name
                // never indexes an empty collection.
                return (_equipmentInfo.CameraList.Count > 0) ? _equipmentInfo.CameraList.Values[0].CameraName : _equipmentInfo.EquipmentName;
            }
            set
            {
                // The equipment name is always written, and when the camera list is empty only
                // that value changes; the next read falls back to it.
                _equipmentInfo.EquipmentName = value;
                foreach (CameraModel camera in _equipmentInfo.CameraList.Values)
                {
                    camera.CameraName = value;
                }
            }
        }

        /// <summary>
        /// 単独カメラのカメラ設定画面を表示する
        /// </summary>
        protected override bool ShowCameraSettingForm()
        {
            // The dialog works on the same camera list and _cameraSetting objects held by this
            // form, and the using block disposes it once it closes. The result is true only for OK
            // and false for any other dialog result.
            using (MiddleItemEquipmentSelfCameraSettingForm form = new MiddleItemEquipmentSelfCameraSettingForm(_equipmentInfo.CameraList, _cameraSetting))
            {
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// カメラを独立した機器として登録する
        /// </summary>
        protected override RetValue AddEquipment()
        {
            // The RetValue from the independent-equipment add call is returned unchanged, so the
            // caller decides how success or failure is handled.
            return _eqSetting.AddIndependentEquipmentInfo(_equipmentInfo);
        }

        /// <summary>
        /// カメラの機器情報を更新する
        /// </summary>
        protected override RetValue UpdateEquipment()
        {
            // The RetValue from the update is passed straight back, matching AddEquipment.
            return _eqSetting.UpdateIndependentEquipmentInfo(_equipmentInfo);
        }
    }
}

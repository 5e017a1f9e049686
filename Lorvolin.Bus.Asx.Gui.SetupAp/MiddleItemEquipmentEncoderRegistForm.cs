/*
 * Specializes the shared equipment registration dialog for encoders. It reports the Encoder
 * hardware type and the encoder title key, so the base form's load, get-info, validation and save
 * flow treat the device as an encoder. Because the type is not Recorder, the base form hides the
 * FTP port fields and skips their check and save. It picks one of two encoder camera dialogs by
 * catalog name, and it saves through the independent-equipment methods of the shared setting
 * logic.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// エンコーダ登録画面クラス
    /// </summary>
    public class MiddleItemEquipmentEncoderRegistForm : MiddleItemEquipmentRegistForm
    {
        /// <summary>カメラ設定画面を GXE500 用にする機種のカタログ名</summary>
        private const string GXE500_CATALOG_NAME = "GXE500";

        /// <summary>
        /// コンストラクタ（登録用）
        /// </summary>
        public MiddleItemEquipmentEncoderRegistForm()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ（変更用）
        /// </summary>
        /// <param name="equipment">変更するエンコーダの機器情報</param>
        public MiddleItemEquipmentEncoderRegistForm(EquipmentModel equipment)
            : base(equipment)
        {
        }

        /// <summary>登録する機器の種類</summary>
        protected override EquipmentHardwareType HardwareType
        {
            // The base get-info handler compares this with the type the device reports, and
            // rejects any other type as NotSupport.
            get { return EquipmentHardwareType.Encoder; }
        }

        /// <summary>画面タイトルのリソースキー</summary>
        protected override string TitleResourceKey
        {
            get { return "EQP_CTL_REGIST_TITLE_ENCODER"; }
        }

        /// <summary>
        /// エンコーダのカメラ設定画面を表示する
        /// </summary>
        protected override bool ShowCameraSettingForm()
        {
            int maxCamera = EquipmentCatalogConverter.GetMaxCameraCount(_equipmentInfo);
            Form form;
            // This is an exact string comparison, so any other catalog name, including null, gets
            // the generic encoder dialog.
            if (GXE500_CATALOG_NAME.Equals(_equipmentInfo.CatalogName))
            {
                form = new MiddleItemEquipmentGXE500EncoderCameraSettingForm(_equipmentInfo.CameraList, _cameraSetting, maxCamera);
            }
            else
            {
                form = new MiddleItemEquipmentEncoderCameraSettingForm(_equipmentInfo.CameraList, _cameraSetting, maxCamera);
            }
            using (form)
            {
                // Only an OK result counts as applied, which lets the base button handler mark the
                // camera settings as already set.
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// エンコーダを独立した機器として登録する
        /// </summary>
        protected override RetValue AddEquipment()
        {
            // The base Set handler calls this only in add mode, after the input and catalog checks
            // have passed.
            return _eqSetting.AddIndependentEquipmentInfo(_equipmentInfo);
        }

        /// <summary>
        /// エンコーダの機器情報を更新する
        /// </summary>
        protected override RetValue UpdateEquipment()
        {
            return _eqSetting.UpdateIndependentEquipmentInfo(_equipmentInfo);
        }
    }
}

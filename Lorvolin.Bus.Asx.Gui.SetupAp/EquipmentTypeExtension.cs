namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器情報の種別定義（T_MEQUIPMENT.EQUIPMENT_TYPE の値）
    /// </summary>
    public enum EquipmentTypeExtension : short
    {
        /// <summary>
        /// レコーダー
        /// </summary>
        RECORDER = 0,

        /// <summary>
        /// カメラ
        /// </summary>
        CAMERA = 1,

        /// <summary>
        /// エンコーダ
        /// </summary>
        ENCOEDER = 2,
    }
}

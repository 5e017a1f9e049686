namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器のハードウェア種別
    /// </summary>
    public enum EquipmentHardwareType
    {
        /// <summary>レコーダ</summary>
        Recorder = 0,
        /// <summary>エンコーダ</summary>
        Encoder = 1,
        /// <summary>カメラ</summary>
        Camera = 2
    }
}

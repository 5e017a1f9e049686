namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 映像の取得先（DBのGET_TARGETの値）
    /// </summary>
    public enum GetTarget
    {
        /// <summary>レコーダー</summary>
        Recorder = 1,
        /// <summary>レコーダーのみ（別名、MainAPの読む名前）</summary>
        OnlyEquipment = Recorder,
        /// <summary>カメラ直接</summary>
        Camera = 2
    }
}

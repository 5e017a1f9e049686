namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器の型区分定義（EquipmentModel.EquipmentType の値）
    /// </summary>
    public enum ModelType
    {
        /// <summary>
        /// レコーダー
        /// </summary>
        RECORDER = 0,

        /// <summary>
        /// 単独で登録した機器（カメラ）。ツリーでは機器のノードを省き、カメラを最上位に置く
        /// </summary>
        LENCODER = 1,

        /// <summary>
        /// エンコーダ
        /// </summary>
        ENCODER = 2,
    }
}

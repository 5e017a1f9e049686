namespace Lorvolin.Bus.Asx.FW.Commands
{
    /// <summary>
    /// 機能区分使用状態
    /// </summary>
    internal enum EquipmentFlg
    {
        /// <summary>
        /// 使用しない場合
        /// </summary>
        NOT_USE_EQUIPMENT = 0,
        /// <summary>
        /// 使用する場合
        /// </summary>
        USE_EQUIPMENT,
        /// <summary>
        /// COMMAND_PARAMの内部構成部IDを使用する場合
        /// </summary>
        USE_PARENT_EQUIPMENT
    }
}

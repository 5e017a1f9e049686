namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器・カメラ情報の使用状況
    /// </summary>
    public enum EquipmentUsageStatus
    {
        /// <summary>
        /// 未使用
        /// </summary>
        NotUse = 0,

        /// <summary>
        /// 未使用（設定画面での呼び名）
        /// </summary>
        Free = NotUse,

        /// <summary>
        /// 機器接続可能情報で使用中
        /// </summary>
        UsedByEnableEquipment = 1,

        /// <summary>
        /// カメラグループで使用中
        /// </summary>
        UsedByCameraGroup = 2,

        /// <summary>
        /// マップのカメラ配置で使用中
        /// </summary>
        UsedByMap = 3,
    }
}

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器アクセスレベルの使用状況
    /// </summary>
    public enum EquipmentAccessUserUsageStatus
    {
        /// <summary>
        /// 未使用
        /// </summary>
        NotUse = 0,

        /// <summary>
        /// ユーザ情報で使用中
        /// </summary>
        UsedByUser = 1,
    }
}

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary >
    /// ElectronicZoomValueクラス
    /// </summary>
    public enum ElectronicZoomValue
    {
        /// 1倍
        X1,
        /// 2倍
        X2,
        /// 4倍
        X4,
    }
}

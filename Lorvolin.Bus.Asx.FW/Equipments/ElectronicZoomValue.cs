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
        /// 1倍（別名）
        OneTimes = X1,
        /// 2倍（別名）
        TwoTimes = X2,
        /// 4倍（別名）
        FourTimes = X4,
        /// 1倍（別名）
        Zoom1X = X1,
        /// 2倍（別名）
        Zoom2X = X2,
        /// 4倍（別名）
        Zoom4X = X4,
    }
}

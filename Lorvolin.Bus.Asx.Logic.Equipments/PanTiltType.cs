namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// パンチルト種別
    /// </summary>
    public enum PanTiltType
    {
        /// <summary>固定カメラ</summary>
        Fixed = 2,
        /// <summary>固定カメラ（別名）</summary>
        FIXED = Fixed,
        /// <summary>固定カメラ（別名）</summary>
        Normal = Fixed,
        /// <summary>パンチルト使用可</summary>
        PanTiltOk = 1,
        /// <summary>パンチルト使用可（別名）</summary>
        VARIABLE = PanTiltOk,
        /// <summary>パンチルト使用可（別名）</summary>
        Flipping = PanTiltOk
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// タイムゾーン情報の基準
    /// </summary>
    public enum TimeZoneType
    {
        /// <summary>GMTからの差分</summary>
        Gmt = 0,
        /// <summary>ローカル時刻</summary>
        Local = 1
    }
}

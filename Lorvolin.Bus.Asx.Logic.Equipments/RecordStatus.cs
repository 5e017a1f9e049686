namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 再生中の記録の途切れ状態
    /// </summary>
    public enum RecordStatus
    {
        /// <summary>途切れなし</summary>
        NotSet = 0,
        /// <summary>途切れなし（別名）</summary>
        NOT_RECORD = NotSet,
        /// <summary>途切れなし（別名）</summary>
        NotGap = NotSet,
        /// <summary>記録の途切れあり</summary>
        Gap = 1,
        /// <summary>記録の途切れあり（別名）</summary>
        INTERVAL_NOT_RECORD = Gap,
        /// <summary>記録の途切れあり（別名）</summary>
        NoDataGap = Gap
    }
}

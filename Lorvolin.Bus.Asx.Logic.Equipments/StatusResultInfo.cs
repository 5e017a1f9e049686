namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器状態取得結果
    /// </summary>
    public enum StatusResultInfo
    {
        /// <summary>未取得</summary>
        NoOperation = 0,
        /// <summary>取得成功</summary>
        Success = 1,
        /// <summary>取得成功（別名）</summary>
        OK = Success,
        /// <summary>取得成功（別名）</summary>
        Successful = Success,
        /// <summary>取得成功（別名）</summary>
        Yes = Success,
        /// <summary>取得成功（別名）</summary>
        Point = Success,
        /// <summary>通信エラー</summary>
        NetworkCommonFailed = 2,
        /// <summary>解析エラー</summary>
        Unanalyzable = 3
    }
}

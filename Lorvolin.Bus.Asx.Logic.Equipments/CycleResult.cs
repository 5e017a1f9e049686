namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 繰り返しルーチンの終了結果
    /// </summary>
    public enum CycleResult
    {
        /// <summary>正常完了</summary>
        Complete = 0,
        /// <summary>正常完了（別名）</summary>
        Normal = Complete,
        /// <summary>正常完了（別名）</summary>
        SucceedToEnd = Complete,
        /// <summary>正常完了（別名）</summary>
        Success = Complete,
        /// <summary>キャンセル（中止）</summary>
        Cancel = 1,
        /// <summary>キャンセル（中止）（別名）</summary>
        Cencel = Cancel,
        /// <summary>キャンセル（中止）（別名）</summary>
        Stop = Cancel,
        /// <summary>異常終了</summary>
        Error = 2,
        /// <summary>異常終了（別名）</summary>
        Abend = Error,
        /// <summary>異常終了（別名）</summary>
        FailToEnd = Error,
        /// <summary>異常終了（別名）</summary>
        Abort = Error,
        /// <summary>異常終了（別名）</summary>
        Timeout = Error
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ビューアコピー結果
    /// </summary>
    public enum ViewerCopyResult
    {
        /// <summary>コピーなし</summary>
        None = 0,
        /// <summary>コピーなし（別名）</summary>
        NotAction = None,
        /// <summary>コピーなし（別名）</summary>
        Idle = None,
        /// <summary>コピー完了</summary>
        Ok = 1,
        /// <summary>コピー完了（別名）</summary>
        Copy = Ok,
        /// <summary>コピー完了（別名）</summary>
        Finish = Ok,
        /// <summary>コピー失敗</summary>
        FileCopyError = 2,
        /// <summary>コピー失敗（別名）</summary>
        Error = FileCopyError,
        /// <summary>コピー失敗（別名）</summary>
        Ng = FileCopyError,
        /// <summary>コピー済み</summary>
        AlreadyAction = 3
    }
}

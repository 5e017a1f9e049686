namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 異常處理結果.
    /// </summary>
    public enum ExceptionHandleResult
    {
        /// <summary>
        /// 正常終了.
        /// </summary>
        Normal,
        /// <summary>
        /// 異常は、継続不能.
        /// </summary>
        Critical,
        /// <summary>
        /// 異常は、中断不能.
        /// </summary>
        Illegal,
        /// <summary>
        /// 想定外の異常. アプリケーションを再起動する.
        /// </summary>
        Reboot,
        /// <summary>
        /// プログラムファイルの異常. 再インストールが必要.
        /// </summary>
        ReInstall,
        /// <summary>
        /// データベース、設定ファイルの異常.
        /// </summary>
        DateBaseError,
        /// <summary>
        /// 再起動（運用ソフトが使う別名）.
        /// </summary>
        RebootMainAP = Reboot,
        /// <summary>
        /// 再インストール（運用ソフトが使う別名）.
        /// </summary>
        ReinstallMainAP = ReInstall,
        /// <summary>
        /// データベース異常（運用ソフトが使う別名）.
        /// </summary>
        DBInterruptMainAP = DateBaseError
    }
}

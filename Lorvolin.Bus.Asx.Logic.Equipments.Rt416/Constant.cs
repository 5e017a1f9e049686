namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// SDKのダウンロード進捗状態
    /// </summary>
    public enum DownloadProgressStatus
    {
        /// <summary>ダウンロード開始</summary>
        DownloadStart = 0,
        /// <summary>ファイルのダウンロード完了</summary>
        Download = 1,
        /// <summary>ダウンロード終了</summary>
        DownloadEnd = 2
    }

    /// <summary>
    /// ライブ/再生状態
    /// </summary>
    public enum LiveStatusInfo
    {
        /// <summary>ライブ</summary>
        Live = 0,
        /// <summary>再生</summary>
        Play = 1
    }

    /// <summary>
    /// 再生モード
    /// </summary>
    public enum PlayModeInfo
    {
        /// <summary>ライブ</summary>
        Live = 0,
        /// <summary>再生</summary>
        Play = 1,
        /// <summary>一時停止</summary>
        Pause = 2
    }

    /// <summary>
    /// 状態情報の値
    /// </summary>
    public enum InfoMode
    {
        /// <summary>なし</summary>
        None = 0
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ダウンロード状態
    /// </summary>
    public enum DownloadStatus
    {
        /// <summary>ダウンロード中</summary>
        Downloading = 0,
        /// <summary>ダウンロード中（別名）</summary>
        InProgress = Downloading,
        /// <summary>ダウンロード中（別名）</summary>
        TransInprogress = Downloading,
        /// <summary>ダウンロード完了</summary>
        DownloadOk = 1,
        /// <summary>ダウンロード完了（別名）</summary>
        Downloaded = DownloadOk,
        /// <summary>ダウンロード完了（別名）</summary>
        Success = DownloadOk,
        /// <summary>ダウンロード完了（別名）</summary>
        Over = DownloadOk,
        /// <summary>上書きダウンロード完了</summary>
        BackupOk = 2,
        /// <summary>上書きダウンロード完了（別名）</summary>
        ReDownloaded = BackupOk,
        /// <summary>上書きダウンロード完了（別名）</summary>
        OverWrite = BackupOk,
        /// <summary>上書きダウンロード完了（別名）</summary>
        Override = BackupOk,
        /// <summary>ファイルサイズ異常</summary>
        CrcNg = 3,
        /// <summary>ファイルサイズ異常（別名）</summary>
        FailDownload = CrcNg,
        /// <summary>ファイルサイズ異常（別名）</summary>
        FileSizeError = CrcNg,
        /// <summary>ファイルサイズ異常（別名）</summary>
        SizeError = CrcNg,
        /// <summary>データなし</summary>
        NoData = 4,
        /// <summary>データなし（別名）</summary>
        NoFile = NoData,
        /// <summary>ダウンロード失敗</summary>
        FileError = 5,
        /// <summary>ダウンロード失敗（別名）</summary>
        DownloadError = FileError,
        /// <summary>ダウンロード失敗（別名）</summary>
        NgOther = FileError,
        /// <summary>ダウンロード失敗（別名）</summary>
        Failure = FileError,
        /// <summary>ダウンロード失敗（別名）</summary>
        ExcReject = FileError,
        /// <summary>データ終了</summary>
        DataEnd = 6,
        /// <summary>データ終了（別名）</summary>
        TransEnd = DataEnd
    }
}

using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 録画データのダウンロードコマンドのインターフェースです。
    /// </summary>
    public interface IFtpDownload : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// ダウンロードの進捗通知イベントです。
        /// </summary>
        event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// ダウンロードの完了通知イベントです。
        /// </summary>
        event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        /// <summary>
        /// 指定期間のダウンロード対象ファイル名を取得します。
        /// </summary>
        Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck);

        /// <summary>
        /// 保存先フォルダに同名ファイルがあるか確認します。
        /// </summary>
        bool CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck);

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck);

        /// <summary>
        /// ダウンロードを停止します。
        /// </summary>
        void StopDownloadFiles();
    }
}

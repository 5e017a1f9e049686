/*
 * Downloads recorder files over FTP for one Nd400Component into a local folder and reports
 * progress through events that run on the thread that built the object. GetDownloadFileNames turns
 * channels and a time range into one file name per time slice, and CheckFileNameINFolder tells
 * whether any of those names already exist locally. StartDownloadFiles maps each name to an FTP
 * URL and a .tmp save path, then runs FtpDownloadThread asynchronously. That thread fetches each
 * file with retries, renames the .tmp file to its final name, raises DownloadEvent before and
 * after each file, and raises DownloadFinalEvent at the end. _stopFlg is shared by the caller and
 * the thread: StopDownloadFiles sets it and waits, and only GetDownloadFileNames clears it again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// NCPつながるくんプラス用のFTPダウンロード処理
    /// </summary>
    /// <history>
    /// V1.40 NCPプラス対応
    /// </history>
    /// 
    public class DownloadComponentHd600 : IFtpDownload
    {
        #region フィールド

        // .tmp拡張子ファイル
        private const string EndFileName = ".tmp";

        // 付箋画像ファイルの拡張子
        private const string ImageFileExtension = ".n3r";

        // 音声ファイルの拡張子
        private const string AudioFileExtension = ".n3a";

        // ダウンロード時フィルタ文字列
        private const string DownloadFiltering = "_7fff_00_00";

        // ダウンロードディレクトリ
        private const string DownloadDirectoryName = "/MASTER_DATA/";

        // 付箋画像ビューワファイル
        private const string ViewerName = "/n3vsetup.exe";

        // 最小ファイルサイズ
        private const long MinimumFileSize = 2048;
        // ダウンロードスレッド動作フラグ
        private IAsyncResult _asynResult = null;

        // NAS機器情報
        private Nd400Component _equipment = null;

        // NAS停止フラグ
        private bool _stopFlg = false;

        // イベント処理コントロール
        private EventControl _eventCtrl = null;

        /// <summary>
        /// Signatures used to post DownloadEvent and DownloadFinalEvent through
        /// EventControl.BeginInvoke.
        /// </summary>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);
        /// <summary>
        /// Signature of FtpDownloadThread, so that StartDownloadFiles can run it through the
        /// delegate's BeginInvoke and keep the IAsyncResult for StopDownloadFiles.
        /// </summary>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck);

        // ダウンロードイベント
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        // ダウンロード終了イベント
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        // 非同期呼出し用イベント
        private class EventControl : System.Windows.Forms.Control
        {
            public EventControl()
            {
                // Creates the control now, on the thread running the constructor, so that
                // BeginInvoke calls from the download thread have a target on that thread.
                this.CreateControl();
            }
        }

        #endregion

        #region アクセサ

        /// <summary>
        /// Timeout in milliseconds, applied to the request's Timeout and ReadWriteTimeout and to
        /// the response stream's ReadTimeout.
        /// </summary>
        private int _ftpTimeout = 10000;
        /// <summary>
        /// Number of extra attempts per file: the retry loop runs from 0 to this value inclusive,
        /// so the default of 2 gives three attempts.
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        /// <summary>
        /// Overwritten by GetDownloadFileNames with the slice length as minutes plus "00", for
        /// example "1000" for 10 minutes.
        /// </summary>
        private string _maxDownLoadTime = "1000";
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment"></param>
        public DownloadComponentHd600(IEquipment equipment)
        {
            // A null equipment passes through as null, and the configuration reads below are then
            // skipped. Any other type that is not an Nd400Component throws InvalidCastException
            // here.
            _equipment = (Nd400Component)equipment;
            // The event control is created on the constructing thread, so event handlers later run
            // on that thread, which needs a message loop to deliver them.
            this._eventCtrl = new EventControl();
            if (_equipment != null)
            {
                // Each setting is applied only when it is non-empty. int.Parse throws
                // FormatException if the value is not numeric.
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    _ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    _ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }
        }

        #endregion

        #region ダウンロードイベント通知

        /// <summary>
        /// 非同期呼出し用イベントハンドラ
        /// </summary>
        /// <param name="downloadEventArgs">デリゲート引数</param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // The null check lets the posted call run safely when no handler is subscribed.
            if (DownloadEvent != null)
            {
                DownloadEvent(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// 非同期呼出し用ダウンロード終了イベントハンドラ
        /// </summary>
        /// <param name="downloadFinalEventArgs">デリゲート引数</param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Runs on the EventControl thread, like AsyncFtpDownloadEvent.
            if (DownloadFinalEvent != null)
            {
                DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// ダウンロードイベント処理（別スレッドでのイベント処理）
        /// </summary>
        /// <param name="downloadEventArgs"></param>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // Posts the event to the thread that created _eventCtrl so handlers can touch the UI;
            // the download thread does not wait for the handler. Once _eventCtrl has been
            // disposed the event is skipped.
            EventControl ctrl = _eventCtrl;
            if (ctrl == null || ctrl.IsDisposed)
            {
                return;
            }
            try
            {
                ctrl.BeginInvoke(new AsyncDownloadEvent
                    (AsyncFtpDownloadEvent), new object[] { downloadEventArgs });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// ダウンロード終了イベント処理（別スレッドでのイベント処理）
        /// </summary>
        /// <param name="downloadFinalEventArgs"></param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // Posts the event the same way FtpDownloadEvent does. Because the reference is copied
            // first, a concurrent Dispose that nulls _eventCtrl cannot cause a null dereference
            // here.
            EventControl ctrl = _eventCtrl;
            if (ctrl == null || ctrl.IsDisposed)
            {
                return;
            }
            try
            {
                ctrl.BeginInvoke(new AsyncDownloadFinalEvent
                    (AsyncFtpDownloadFinalEvent), new object[] { downloadFinalEventArgs });
            }
            catch (InvalidOperationException)
            {
            }
        }

        #endregion

        #region public

        /// <summary>
        /// チャンネル番号、開始日付、終了日付を指定してNASからダウンロードするファイルの
        /// ファイル名をダウンロードファイル名リストに取得する。
        /// </summary>
        /// <param name="chNo">チャンネル番号（複数）</param>
        /// <param name="startTime">開始日付</param>
        /// <param name="endTime">終了日付</param>
        /// <param name="audioCheck">音声ファイルのチェック</param>
        /// <returns>名前の一覧</returns>
        public Collection<string> GetDownloadFileNames(
            int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.GetDownloadFileNames()");
            // Clears any stop request from a previous run. Because StartDownloadFiles does not
            // clear it, a run that follows StopDownloadFiles needs this method to be called first,
            // or the thread returns at once.
            _stopFlg = false;
            Collection<string> downloadFileNameList = new Collection<string>();

            // AsDateTime is checked for null, so it is a reference type.
            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }
            if (startTime == null)
            {
                throw new ArgumentNullException("startTime");
            }
            if (endTime == null)
            {
                throw new ArgumentNullException("endTime");
            }

            DateTime localStartTime = startTime.LocalTime;
            DateTime localEndTime = endTime.LocalTime;
            // An end earlier than the start is rejected. An equal end is accepted: the span is
            // then zero, the only slice is "0000", and that slice is skipped, so the list comes
            // back empty.
            if (localEndTime.CompareTo(localStartTime) < 0)
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            // diff_last_time joins the whole minutes with the two-digit seconds. For a span of 25
            // min 30 s, diff_minute is 25 and diff_last_time is "2530". Leftover hours and days
            // are already counted in TotalMinutes.
            TimeSpan diff_time = localEndTime - localStartTime;
            int diff_minute = (int)diff_time.TotalMinutes;
            string diff_last_time = diff_minute.ToString() + diff_time.Seconds.ToString("00");

            //ＦＴＰダウンロードの最大分数を取得
            int maxDLminute = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            // A configured slice length outside 1 to 30 minutes falls back to 10.
            if (maxDLminute < 1 || maxDLminute > 30)
            {
                maxDLminute = 10;
            }
            //ファイルを設定時間単位で分割するためのループ回数を計算
            int roopCnt = (diff_minute / maxDLminute);
            _maxDownLoadTime = maxDLminute.ToString("00") + "00";

            for (int i = 0; i < chNo.Length; i++)
            {
                for (int j = 0; j <= roopCnt; j++)
                {
                    // Each slice starts maxDLminute * j minutes after the start, in yyMMddHHmmss
                    // form.
                    string startTimestr = localStartTime.AddMinutes(maxDLminute * j).ToString("yyMMddHHmmss");

                    string downloadTime;
                    // Full slices use _maxDownLoadTime. The last slice takes the remainder in the
                    // same minutes-then-seconds form: 2530 - 2*10*100 = 530, written as "0530".
                    // For a span of exactly 20 min, 2000 - 2000 gives "0000", and that slice is
                    // skipped below.
                    if (j == roopCnt)
                        //ループ回数が最終回であった場合、　分間隔の端数をダウンロード時間として使用
                        downloadTime = (int.Parse(diff_last_time) - (roopCnt * maxDLminute * 100)).ToString("0000");
                    else
                        //ループ回数が途中であった場合、設定した分数をダウンロード時間とする。
                        downloadTime = _maxDownLoadTime;

                    //ダウンロード時間が０であった場合、ダウンロードリストに加えない。
                    if (!downloadTime.Equals("0000"))
                    {
                        // 画像ファイルを取得
                        downloadFileNameList.Add(chNo[i].ToString("00") + "_" + startTimestr + "_" + downloadTime + ImageFileExtension);

                        // 音声がチェックされている場合、音声を取得
                        if (audioCheck)
                        {
                            // Each accepted slice gives an image name of the form channel(2
                            // digits)_start_duration.n3r, and, when audioCheck is set, a matching
                            // .n3a name right after it. The list is grouped by channel and then by
                            // slice.
                            downloadFileNameList.Add(chNo[i].ToString("00") + "_" + startTimestr + "_" + downloadTime + AudioFileExtension);
                        }
                    }
                }
            }
            return downloadFileNameList;
        }

        /// <summary>
        /// フォルダからファイル名を検索する
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <param name="sdCheck"></param>
        /// <returns></returns>
        public bool CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.CheckFileNameinFolder()");

            // sdCheck does not change the result.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            // Only the top level of the folder is searched. A missing folder makes
            // Directory.GetFiles throw.
            string[] downloadFiles = Directory.GetFiles(path);

            foreach (string fname in downloadFileNameList)
            {
                foreach (string dfname in downloadFiles)
                {
                    string ddfname = dfname;
                    string ssfname = fname;
                    // Compares the bare file name using string.Equals, which is ordinal and
                    // case-sensitive. The method returns true on the first match, meaning at least
                    // one listed name is already present.
                    if (Path.GetFileName(ddfname).Equals(ssfname))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// FTPダウンロード
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名のコレクション</param>
        /// <param name="path">ダウンロードパス</param>
        /// <param name="viewerCheck">付箋ビューワコピーチェック</param>
        /// <param name="sdCheck"></param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.StartDownloadFiles()");

            // Any exception thrown before BeginInvoke below reaches the caller directly. Later
            // failures happen on the download thread.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            string downloadFiltering = DownloadFiltering;
            string tmp2 = string.Empty;

            // Runs synchronously on the calling thread before the download thread starts. Failures
            // other than WebException propagate to the caller.
            SendFtpOnCgi();

            //FTPダウンロードファイル名取得
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];

            int downloadFileNameListRoop = 0;
            foreach (string downloadname in downloadFileNameList)
            {
                // The local target is the list name with tmp2 inserted before its extension,
                // placed under path and followed by ".tmp". FtpDownloadThread later removes that
                // final ".tmp" to get the finished file name.
                saveFileName[downloadFileNameListRoop] = path + "/" +
                     downloadname.Insert(downloadname.LastIndexOf("."), tmp2) + EndFileName;

                // The remote name has DownloadFiltering inserted before the extension. Without a
                // proxy the file is looked up under DownloadDirectoryName. With a proxy a
                // different directory path is used on the same host and port.
                if (!_equipment.ProxySetting)
                {
                    downloadFileName[downloadFileNameListRoop] = "ftp://" +
                        _equipment.HostName + ":" +
                        _equipment.FtpPort +
                        DownloadDirectoryName +
                        downloadname.Insert(downloadname.LastIndexOf("."), downloadFiltering);
                }
                else
                {
                    downloadFileName[downloadFileNameListRoop] = "ftp://" +
                        _equipment.HostName + ":" +
                        _equipment.FtpPort +
                        "/user/HDR/MASTER_DATA/" +
                        downloadname.Insert(downloadname.LastIndexOf("."), downloadFiltering);
                }
                downloadFileNameListRoop++;
            }
            {
                // BeginInvoke runs FtpDownloadThread on a thread-pool thread and returns at once.
                // The stored IAsyncResult is what StopDownloadFiles waits on.
                FTPConnectionDelegate ftpdown = new FTPConnectionDelegate(FtpDownloadThread);
                _asynResult = ftpdown.BeginInvoke(saveFileName, downloadFileName, _equipment, path, viewerCheck, null, null);
            }
        }

        /// <summary>
        /// FTPダウンロード停止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.StopDownloadFiles()");

            // The download thread checks this flag before each file, before each attempt, inside
            // the read loop, and after a failed attempt.
            _stopFlg = true;
            if (_asynResult != null)
            {
                // Blocks until FtpDownloadThread returns. The thread posts events with BeginInvoke
                // and does not wait for them, so a caller on the event thread can block here while
                // the thread finishes.
                _asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// FTPダウンロードスレッド処理
        /// </summary>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="downloadFileName">ダウンロードファイル名</param>
        /// <param name="equipment">NAS機器</param>
        /// <param name="path">ダウンロードパス</param>
        /// <param name="viewerCheck">付箋画像Viewコピーチェック</param>
        private void FtpDownloadThread(string[] saveFileName, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread()");

            // ftpDataSize and downloadStatus carry over between attempts and between files.
            // downloadStatus is what the per-file result event reports.
            long ftpDataSize = 0;
            DownloadStatus downloadStatus = DownloadStatus.NgOther;

            //リトライ関連フィールド
            bool retry = false;

            // nsviewerを指定フォルダにコピー本処理中に予期せぬエラー発生する場合があるため、FTPダウンロードとは切り離し。
            // エラーの場合はダウンロードの処理は継続。viewer画面表示時該当の処理に行き着かないようになっている。
            ViewerCopyResult viewerCopyResult = ViewerCopyResult.None;
            // The viewer copy result does not affect the downloads. It is only reported in
            // DownloadFinalEvent, and an existing copy in the target folder is overwritten.
            if (viewerCheck)
            {
                try
                {
                    string viewerPath = path + ViewerName;
                    File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, viewerPath, true);
                    viewerCopyResult = ViewerCopyResult.Copy;
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + ex);
                    viewerCopyResult = ViewerCopyResult.Error;
                }
            }

            // Holds the error codes already written to the system error log during this run, so
            // each distinct code is logged at most once across all files and attempts.
            List<string> errCodes = new List<string>();
            try
            {
                for (int i = 0; i < downloadFileName.Length; i++)
                {
                    if (_stopFlg)
                    {
                        return;     // 処理停止
                    }

                    // Takes the text between the last "/" and the last "." of the save path, which
                    // drops the trailing ".tmp". For "C:/dl/01_x.n3r.tmp" the result is
                    // "01_x.n3r". This name identifies the file in both events.
                    string fileName = saveFileName[i].Substring(
                        saveFileName[i].LastIndexOf("/") + 1, saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1));

                    // Sends an InProgress event before the first attempt. The total count lets the
                    // handler show progress.
                    FtpDownloadEvent(new DownloadEventArgs(fileName,
                        DownloadStatus.InProgress, downloadFileName.Length));

                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownloadComponentHd600 ダウンロード開始：" + fileName);

                    FileStream ftpReceiveFile = null;

                    // Inside this loop, success, a FileSizeError, and any exception that is not a
                    // WebException all leave with break. Only a WebException falls through to the
                    // stop check and the 1-second pause before the next attempt.
                    for (int retryCount = 0; retryCount <= _ftpDownloadMaxRetryCount; retryCount++)
                    {
                        try
                        {
                            if (_stopFlg)
                            {
                                return;     // 処理停止
                            }

                            // リトライ2回目以降
                            if (retry && downloadStatus == DownloadStatus.NgOther)
                            {
                                // Runs only when the previous attempt ended in a WebException.
                                // Because retry is cleared only on success, a file whose attempts
                                // all failed also triggers this call on the first attempt of the
                                // next file.
                                SendFtpOnCgi();
                            }

                            FtpWebRequest ftpReq = (FtpWebRequest)WebRequest.Create(downloadFileName[i]);
                            // FtpActionMode chooses passive (true) or active (false) mode.
                            ftpReq.UsePassive = equipment.FtpActionMode;
                            ftpReq.ReadWriteTimeout = _ftpTimeout;
                            ftpReq.Timeout = _ftpTimeout;
                            ftpReq.KeepAlive = false;

                            if (equipment.ProxySetting)
                            {
                                ftpReq.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                            }
                            else
                            {
                                ftpReq.Proxy = null;
                            }

                            ftpReq.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);
                            ftpReq.Method = WebRequestMethods.Ftp.DownloadFile;

                            // The using blocks release the response and the stream even when
                            // reading throws. The FileStream is closed explicitly instead, on each
                            // path.
                            using (WebResponse ftpRes = ftpReq.GetResponse())
                            {
                                using (Stream ftpStrm = ftpRes.GetResponseStream())
                                {
                                    // FileMode.Create overwrites a .tmp file left by an earlier
                                    // attempt.
                                    ftpReceiveFile = new FileStream(saveFileName[i], FileMode.Create);
                                    ftpStrm.ReadTimeout = _ftpTimeout;

                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;
                                    while (size != 0)
                                    {
                                        // 処理停止
                                        if (_stopFlg)
                                        {
                                            // A stop during transfer aborts the request, closes
                                            // the file, deletes the partial .tmp file, and returns
                                            // without raising any further event.
                                            ftpReq.Abort();
                                            if (ftpReceiveFile != null)
                                            {
                                                ftpReceiveFile.Close();
                                                DeleteFile(saveFileName[i]); //ダウンロードを中断した場合ファイルを削除
                                            }
                                            return;
                                        }

                                        // Read returns 0 at end of stream, which ends the loop
                                        // after a final Write of zero bytes. A stalled read throws
                                        // once ReadTimeout expires.
                                        size = ftpStrm.Read(buffer, 0, buffer.Length);
                                        ftpReceiveFile.Write(buffer, 0, size);
                                    }
                                    // A size of 2048 bytes or less is treated as FileSizeError:
                                    // the .tmp file is deleted, and the loop is left without
                                    // retrying.
                                    ftpDataSize = ftpReceiveFile.Length;

                                    if (ftpReceiveFile != null)
                                    {
                                        ftpReceiveFile.Close();
                                    }
                                }
                            }

                            //ファイルサイズチェック
                            if (ftpDataSize <= MinimumFileSize)
                            {
                                //ファイルサイズが最小値以下の場合はFTPエラー
                                downloadStatus = DownloadStatus.FileSizeError;
                                // ダウンロードエラーファイル削除
                                System.IO.File.Delete(saveFileName[i]);
                                // リトライ制御
                                break;
                            }
                            else
                            {
                                downloadStatus = DownloadStatus.Success;
                            }

                            //同一ファイルが存在するかのチェックのみ行う。
                            if (System.IO.File.Exists(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."))))
                            {
                                // When a file with the final name already exists, it is deleted
                                // first so that File.Move can succeed, and the result is reported
                                // as OverWrite instead of Success.
                                APLog.Print("Nd400", APLog.LogLevel.Error, "DownloadComponentHd600 ダウンロードファイル上書き：" + fileName);
                                downloadStatus = DownloadStatus.OverWrite;
                                System.IO.File.Delete(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            }
                            //テンポラリファイルを本ファイルに移す
                            System.IO.File.Move(saveFileName[i],
                                saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));

                            // Reached after the .tmp file has been renamed to the list name.
                            retry = false;
                            break;
                        }
                        catch (WebException ex)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread() ★WebException ダウンロードエラー：" + ex);

                            // Closes the partial file so it can be deleted after the loop. A close
                            // failure is only logged.
                            if (ftpReceiveFile != null)
                            {
                                try
                                {
                                    ftpReceiveFile.Close();
                                }
                                //catch文では同一の処理を使用するため追記
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ex2);
                                }

                            }

                            string errCodeName = string.Empty;
                            // Only ProtocolError carries an FTP reply code. Every other status,
                            // such as a timeout or a refused connection, is mapped to the connect
                            // error code.
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {
                                FtpStatusCode stCode = ((FtpWebResponse)ex.Response).StatusCode;
                                int stCodeNo = (int)stCode;
                                switch (stCodeNo)
                                {
                                    // FTP reply 530 maps to the login error code.
                                    case 530:
                                        errCodeName = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    // Replies 531 and 550 share one error code.
                                    case 531:
                                    case 550:
                                        errCodeName = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    // Any other reply code is appended to the generic code. For
                                    // reply 421, for example, "/[421]" is appended.
                                    default:
                                        errCodeName = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", stCodeNo);
                                        break;
                                }

                                APLog.Print("Nd400", APLog.LogLevel.Error,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Code :" + stCodeNo);
                                APLog.Print("Nd400", APLog.LogLevel.Error,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError Status Description :" +
                                    ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                errCodeName = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print("Nd400", APLog.LogLevel.Error,
                                    "DownLoadComponentHd600.FtpDownloadThread() ProtocolError以外 e.Status=" + ex.Status.ToString());
                            }
                            if (!string.IsNullOrEmpty(errCodeName))
                            {
                                // Does a linear search of errCodes, so the same code is written
                                // only once per run, whichever file raised it.
                                bool isExistsLog = false;
                                for (int errCodeCnt = 0; errCodeCnt < errCodes.Count; errCodeCnt++)
                                {
                                    if (errCodeName == errCodes[errCodeCnt])
                                    {
                                        isExistsLog = true;
                                        break;
                                    }
                                }
                                if (!isExistsLog)
                                {
                                    LogInfo info = new LogInfo();
                                    // The extra argument 0 and the FTP user name are passed with
                                    // the equipment id.
                                    info.AddSystemErrorLogExt(errCodeName, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    errCodes.Add(errCodeName);
                                }
                            }

                            // Marks the attempt as failed and requests a new FTP-on CGI call
                            // before the next attempt.
                            downloadStatus = DownloadStatus.NgOther;
                            retry = true;
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                            if (ftpReceiveFile != null)
                            {
                                try
                                {
                                    ftpReceiveFile.Close();
                                }
                                //catch文では同一の処理を使用するため追記
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ex2);
                                }
                            }

                            // Exceptions that are not WebExceptions, including I/O errors from
                            // File.Move, end the attempts for this file without a retry.
                            downloadStatus = DownloadStatus.NgOther;
                            break;
                        }
                        // 処理停止
                        if (_stopFlg)
                        {
                            // Deletes the partial .tmp file when a stop arrives between attempts.
                            DeleteFile(saveFileName[i]);
                            return;
                        }

                        // リトライ時のみここに来る
                        APLog.Print("Nd400", APLog.LogLevel.Error, "DownloadComponentHd600 ダウンロード失敗リトライ");

                        // One-second pause before the next attempt.
                        Thread.Sleep(1000);

                    } // リトライ制御 End
                    // リトライ終了してまだストリームが開いていたら閉める
                    if (ftpReceiveFile != null)
                    {
                        // Runs whenever a stream was opened for this file, including after a
                        // success. Closing an already-closed FileStream has no effect, and
                        // DeleteFile skips a .tmp file that has already been renamed.
                        ftpReceiveFile.Close();
                        DeleteFile(saveFileName[i]);
                    }

                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownloadComponentHd600 ダウンロード終了：" + fileName);

                    // Reports the last attempt's status for this file: Success, OverWrite,
                    // FileSizeError or NgOther.
                    FtpDownloadEvent(new DownloadEventArgs(fileName, downloadStatus, downloadFileName.Length));
                } // FTPダウンロード処理 End
                // The final event is skipped when the run was stopped. The returns above also skip
                // it.
                if (!_stopFlg)
                {
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyResult));
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-attempt handlers, such as a failed event post, are handed
                // to ExceptionManager on the download thread.
                ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// FTPONに切り替わっているかのチェック　切り替える場合はFTPON送信を行う。
        /// </summary>
        private void SendFtpOnCgi()
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.SendFtpOnCgi()");
            // Nothing is sent when the health check reports NotConnect.
            if (_equipment.HealthCheckResult != HealthCheckStatus.NotConnect)
            {
                LogOnResult result = _equipment.RetryContinueRecorderLogOn();
                // Only these two log-on results lead to the CGI call. Any other result skips both
                // the call and the log-off.
                if (result == LogOnResult.LogOnOk || result == LogOnResult.BmLogOnOkEconomyMode)
                {
                    try
                    {
                        HttpConnection httpConnection = new HttpConnection(
                           _equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);

                        // Passes the equipment Uid and a value from CgiSender.GetRandomValue to
                        // the "FTP_On_Cgi" call. A WebException is logged and not rethrown, and
                        // any other exception propagates to the caller.
                        CgiSender.Instance.CallCgi(httpConnection, "FTP_On_Cgi",
                           _equipment.Uid, CgiSender.GetRandomValue);
                    }
                    catch (WebException ex)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Error,
                            "DownLoadComponentHd600.SendFtpOnCgi() ★WebException ex=" + ex.ToString());
                    }
                    // The session is logged off only after a plain LogOnOk, not after
                    // BmLogOnOkEconomyMode.
                    if (result == LogOnResult.LogOnOk)
                    {
                        _equipment.RecorderLogOff(NetworkErrorStatus.NoError);
                    }
                }
            }
        }

        /// <summary>
        /// ファイル削除
        /// </summary>
        /// <param name="deleteFileName"></param>
        private static void DeleteFile(string deleteFileName)
        {
            APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.DeleteFile()");
            // A null or empty name does nothing.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Nd400", APLog.LogLevel.Error, "DownloadComponentHd600 ダウンロードファイル削除：" + deleteFileName);

                try
                {
                    // A missing file is skipped. Any delete failure is logged and swallowed, so
                    // cleanup never throws to the download thread.
                    if (System.IO.File.Exists(deleteFileName))
                    {
                        System.IO.File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Error, "DownLoadComponentHd600.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }
        #endregion

        #region IDisposeメンバー

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Suppresses finalization after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// This method neither sets _stopFlg nor waits for the download thread.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (_eventCtrl != null)
                {
                    _eventCtrl.Dispose();
                    // Setting the field to null makes later calls to FtpDownloadEvent and
                    // FtpDownloadFinalEvent return without posting, so events raised after Dispose
                    // are dropped.
                    _eventCtrl = null;
                }
            }
        }

        #endregion
    }
}

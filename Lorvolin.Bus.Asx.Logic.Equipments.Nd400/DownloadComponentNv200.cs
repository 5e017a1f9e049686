/*
 * Builds the list of recorded segment file names for a set of channels and a time range. It checks
 * whether any of those names already exist in a destination folder, then downloads the files from
 * an Nd400 recorder over FTP on a thread-pool worker. StartDownloadFiles pairs each name with a
 * local ".tmp" path and a remote FTP URL, asks the equipment to switch its FTP server on through a
 * CGI call, and starts FtpDownloadThread asynchronously. The worker fetches each file with
 * retries, renames it on success, and reports per-file and final results as events posted to the
 * thread that created the component through a hidden control. StopDownloadFiles sets a stop flag
 * that the worker polls, then waits for the worker to end. Only GetDownloadFileNames clears that
 * flag, so after a stop, a new run must build its list through it before starting again.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;

using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;

using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Nv200ダウンロード
    /// </summary>
    public class DownloadComponentNv200 : IFtpDownload, ICommand, IDisposable
    {
        /// <summary>
        /// イベント用コントロール
        /// </summary>
        private class EventControl : Control
        {
            public EventControl()
                : base()
            {
                // Forces the window handle to be created now, so that BeginInvoke works and events
                // are marshalled to the thread that constructs this component. That thread needs a
                // message loop.
                this.CreateControl();
            }
        }

        /// <summary> 終了ファイル拡張子 </summary>
        private const string EndFileName = ".tmp";
        /// <summary> 画像ファイル拡張子 </summary>
        private const string ImageFileExtension = ".n3r";
        /// <summary> 音声ファイル拡張子 </summary>
        private const string AudioFileExtension = ".n3a";
        /// <summary> ダウンロードフォルダフィルタ </summary>
        private const string DownloadFiltering = "_00_00_00";
        /// <summary> ダウンロードフォルダパス(FtpActionMode:true シュレーダー) </summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";
        /// <summary> シュレーダー名（フィルタリング無）</summary>
        private const string ViewerName = "/n3vsetup.exe";
        /// <summary> 最小ファイルサイズ </summary>
        private const long MinimumFileSize = (2 * 1024);
        /// <summary> 非同期判断用 </summary>
        private IAsyncResult _asynResult;
        /// <summary> 機器 </summary>
        private Nd400Component _equipment;
        /// <summary> 停止フラグ </summary>
        private bool _stopFlg;
        /// <summary> コントロール </summary>
        private EventControl _eventCtrl;
        /// <summary> ダウンロードイベント </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;
        /// <summary> ダウンロード完了イベント </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;
        
        /// <summary> ダウンロードイベント </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        /// <summary> ダウンロード完了イベント </summary>
        /// <param name="e"></param>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary> FTPダウンロードスレッド </summary>
        /// <param name="saveFileName"></param>
        /// <param name="downloadFileName"></param>
        /// <param name="equipment"></param>
        /// <param name="path"></param>
        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck);

        /// <summary> FTPダウンロードスレッドのタイムアウト </summary>
        private int _ftpTimeout = 10000;
        /// <summary> FTPダウンロードスレッドのリトライ数 </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        /// <summary> 1ファイルの最大ダウンロード時間 </summary>
        private string _maxDownLoadTime = "1000";
        
        /// <summary> ダウンロード機器コンポーネント </summary>
        /// <param name="equipment"></param>
        public DownloadComponentNv200(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Nd400Component. A null equipment passes the cast and only skips the settings below,
            // which leaves the defaults of 10000 ms and 2 retries.
            this._equipment = (Nd400Component)equipment;

            // The control is created on the constructing thread, and that thread is where every
            // DownloadEvent and DownloadFinalEvent handler later runs.
            this._eventCtrl = new DownloadComponentNv200.EventControl();
            if (this._equipment != null)
            {
                // Equipment-type settings override the defaults. A non-numeric value makes
                // int.Parse throw here.
                if (!string.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    // The timeout is in milliseconds. It is applied to the FTP request's Timeout
                    // and ReadWriteTimeout and to the response stream's ReadTimeout.
                    this._ftpTimeout = int.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }
                if (!string.IsNullOrEmpty(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    // This counts extra attempts. Each file is tried up to this value plus one
                    // times, so the default of 2 gives three attempts.
                    this._ftpDownloadMaxRetryCount = int.Parse(this._equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }
        }

        /// <summary>
        /// ダウンロードイベント(非同期)
        /// </summary>
        /// <param name="downloadEventArgs"></param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // This runs on the event control's thread, where FtpDownloadEvent queued it. If nobody
            // subscribed, the notification is dropped.
            if (this.DownloadEvent != null)
            {
                // 直接UIにアクセスしない形にして下さい
                this.DownloadEvent(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        /// <param name="downloadEventArgs"></param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // This runs on the event control's thread, queued by FtpDownloadFinalEvent. If there
            // are no subscribers, the completion is dropped.
            if (this.DownloadFinalEvent != null)
            {
                this.DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// ダウンロード開始情報を通知
        /// </summary>
        /// <param name="e"></param>
        private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // The field is copied to a local so that Dispose setting it to null between the check
            // and the BeginInvoke call cannot cause a NullReferenceException.
            EventControl ctrl = this._eventCtrl;
            if (ctrl == null || ctrl.IsDisposed)
            {
                // Progress notifications raised after Dispose are dropped without error.
                return;
            }
            try
            {
                // BeginInvoke only queues the handler, so the worker thread continues at once. If
                // the handle is already gone, the InvalidOperationException is swallowed and the
                // event is lost.
                ctrl.BeginInvoke(new AsyncDownloadEvent(this.AsyncFtpDownloadEvent), downloadEventArgs);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// ダウンロード完了情報を通知
        /// </summary>
        /// <param name="e"></param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            // This is copied to a local for the same reason as in FtpDownloadEvent. After Dispose
            // the completion event is not delivered.
            EventControl ctrl = this._eventCtrl;
            if (ctrl == null || ctrl.IsDisposed)
            {
                return;
            }
            try
            {
                // The completion is queued on the control's thread. An InvalidOperationException
                // from a destroyed handle is swallowed, so the final event is lost.
                ctrl.BeginInvoke(new AsyncDownloadFinalEvent(this.AsyncFtpDownloadFinalEvent), downloadFinalEventArgs);
            }
            catch (InvalidOperationException)
            {
            }
        }


        /// <summary>
        /// ダウンロード対象ファイルとファイル名が格納されたコレクションを取得
        /// </summary>
        /// <param name="chNo">チャンネル番号配列</param>
        /// <param name="startTime">開始時間</param>
        /// <param name="endTime">終了時間</param>
        /// <param name="audioCheck">音声ファイルダウンロードチェック</param>
        /// <returns></returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime, bool audioCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.GetDownloadFileNames()");
            // Clearing the stop flag here is what re-arms the worker after StopDownloadFiles.
            // StartDownloadFiles leaves the flag as it is.
            this._stopFlg = false;
            Collection<string> downloadFileNameList = new Collection<string>();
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

            // Both bounds are used in local time, so the timestamps in the generated names are
            // local clock values.
            DateTime start = startTime.LocalTime;
            DateTime end = endTime.LocalTime;
            // An equal start and end is allowed. It gives scale 0 and eTime "0000", so the
            // returned list is empty.
            if (end.CompareTo(start) < 0)
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            // Only whole minutes and the seconds component are used later, so any fraction of a
            // second in the range is dropped.
            var d = ((TimeSpan)(end - start));
            // Whole minutes followed by two-digit seconds form an mmss number. For example, 25 min
            // 30 s gives "2530", and 125 min 5 s gives "12505".
            int minute = (int)d.TotalMinutes;
            string endTimeStr = minute.ToString() + d.Seconds.ToString("00");

            // FTPダウンロード時間
            int MaxFTPtime = ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            // Values outside 1–30 minutes fall back to 10, which keeps the length to two digits
            // for the mmss format.
            if (MaxFTPtime < 1 || MaxFTPtime > 30)
            {
                MaxFTPtime = 10;
            }

            // This is the number of full pieces. The loop below runs scale + 1 times, so the
            // remainder piece is included. For example, 25 min with 10‑minute pieces gives scale
            // 2, with pieces starting at +0, +10 and +20.
            int scale = minute / MaxFTPtime;

            // This is the full-piece length in mmss. For example, 10 gives "1000".
            this._maxDownLoadTime = MaxFTPtime.ToString("00") + "00";

            // Channels form the outer loop, so the list is grouped by channel, then by piece start
            // time. Within each piece the image name comes before the audio name.
            for (int i = 0; i < chNo.Length; i++)
            {
                // 時間間隔件数＋α分ループ
                for (int j = 0; j <= scale; j++)
                {

                    // The file name is the channel (two digits), the piece start as yyMMddHHmmss,
                    // and the length as mmss.
                    string time = start.AddMinutes(MaxFTPtime * j).ToString("yyMMddHHmmss");
                    string eTime;

                    // 最終ファイルは時間が違う
                    if (j == scale)
                    {
                        // The last piece gets the remainder in mmss. For 25 min 30 s with
                        // 10‑minute pieces, 2530 − 2×10×100 = 530, which gives "0530".
                        eTime = (int.Parse(endTimeStr) - (scale * MaxFTPtime * 100)).ToString("0000");
                    }
                    else
                    {
                        // 時分から求める
                        eTime = this._maxDownLoadTime;
                    }

                    // ありえない処理 頭のファイル名を生成した時点の終了日付と終了時刻がぴったり一致
                    if (!eTime.Equals("0000"))
                    {
                        // A range that is an exact multiple of the piece length gets no trailing
                        // piece. For example, 20 min 0 s with 10-minute pieces gives scale 2 and a
                        // last remainder of 2000 − 2×10×100 = 0, so only the pieces at +0 and +10
                        // are listed. A full piece on channel 3 is named "03_" + start stamp +
                        // "_1000.n3r".
                        downloadFileNameList.Add(chNo[i].ToString("00") + "_" + time + "_" + eTime + ImageFileExtension);

                        // The audio name differs from the image name only in its extension, so
                        // both share the channel, start and length.
                        if (audioCheck)
                            downloadFileNameList.Add(chNo[i].ToString("00") + "_" + time + "_" + eTime + AudioFileExtension);
                    }
                }
            }

            // The returned names carry neither the "_00_00_00" remote filter nor the ".tmp"
            // suffix. StartDownloadFiles adds both.
            return downloadFileNameList;
        }


        /// <summary>
        /// ダウンロード対象ファイルとファイル名が、ダウンロード先にあるかを確認（Yes:True、No:False）
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルとダウンロードファイル名コレクション</param>
        /// <param name="path">ダウンロード先フォルダ</param>
        /// <returns></returns>
        public bool CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.CheckFileNameinFolder()");
            // An empty path is rejected the same way as a null path or a null list. In each case
            // the message text is passed as the parameter name.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            // フォルダ取得
            string[] fileNames = Directory.GetFiles(path);

            // This returns true on the first name that exactly matches, case-sensitively, a file
            // directly in the folder. Subfolders are not searched. Matches are against the final
            // names, so leftover ".tmp" files never count.
            foreach (string downloadFileName in downloadFileNameList)
            {
                foreach (string FileName in fileNames)
                {
                    if (Path.GetFileName(FileName).Equals(downloadFileName))
                    {
                        return true;
                    }
                }
            }
            // An empty list or an empty folder also ends here with false.
            return false;
        }


        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルとダウンロードファイル名コレクション</param>
        /// <param name="path">ダウンロード先フォルダ</param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.StartDownloadFiles()");
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // ダウンロードファイルのフィルタリングについて、実際の日時だとサーバ側でのフォルダ取得がネットワーク負担かかるため00秒でフィルタリングさせる
            var downloadFiltering = DownloadFiltering;
            var viewerFiltering = string.Empty;

            // Httpに対して、Ftpをオンにするコマンドを送信
            this.SendFtpOnCgi();

            // The two arrays are index-aligned. Entry k of saveFileName is the local target for
            // the URL at entry k of fileName, and the worker relies on that pairing.
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] fileName = new string[downloadFileNameList.Count];
            int cnt = 0;
            // Each entry is turned into a local path and a remote URL. For the name
            // "03_S_1000.n3r" and folder D, the local path is "D/03_S_1000.n3r.tmp" and the remote
            // file is "03_S_1000_00_00_00.n3r" under the master data folder.
            foreach (string i in downloadFileNameList)
            {
                // ダウンロード時点で、一時ファイル名に変更し、ダウンロード終了後に、本来のファイル名に戻す
                saveFileName[cnt] = path + "/" + i.Insert(i.LastIndexOf("."), viewerFiltering) + EndFileName;

                // Without a proxy, the remote path starts at /MASTER_DATA/. With a proxy, it is
                // prefixed with /user/HDR.
                if (!(_equipment).ProxySetting)
                {
                    // The remote name has "_00_00_00" inserted before the extension. The local
                    // name does not.
                    fileName[cnt] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + DownloadDirectoryName + i.Insert(i.LastIndexOf("."), downloadFiltering);
                }
                else
                {
                    fileName[cnt] = "ftp://" + this._equipment.HostName + ":" + this._equipment.FtpPort + "/user/HDR/MASTER_DATA/" + i.Insert(i.LastIndexOf("."), downloadFiltering);
                }
                cnt++;
            }

            // 非同期ダウンロード開始
            FTPConnectionDelegate ftpConnectionDelegate = new FTPConnectionDelegate(this.FtpDownloadThread);
            // The download runs on a thread-pool thread. The result is kept so that
            // StopDownloadFiles can wait for it to finish.
            this._asynResult = ftpConnectionDelegate.BeginInvoke(saveFileName, fileName, this._equipment, path, viewerCheck, null, null);

        }

        /// <summary>
        /// ダウンロード中止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.StopDownloadFiles()");
            // The worker checks this flag between files, between retries and between buffer reads.
            this._stopFlg = true;
            // If no download was ever started, the call returns right after setting the flag. The
            // flag then stays set until GetDownloadFileNames clears it.
            if (this._asynResult != null)
            {
                // This blocks the caller until the worker returns. Events are posted with
                // BeginInvoke, so the worker never waits on the caller's thread.
                this._asynResult.AsyncWaitHandle.WaitOne();
            }
        }

        /// <summary>
        /// FTPダウンロードスレッド
        /// </summary>
        /// <param name="saveFileName">ファイルパス</param>
        /// <param name="downloadFileName">ダウンロード元URL</param>
        /// <param name="equipment"></param>
        /// <param name="path">フォルダパス</param>
        private void FtpDownloadThread(string[] saveFileName, string[] downloadFileName, Nd400Component equipment, string path, bool viewerCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread()");

            // ダウンロードファイルのサイズ
            long fileSize = 0;
            // ダウンロードステータス
            DownloadStatus status = DownloadStatus.Failure;
            // ダウンロード失敗
            bool downloadError = false;
            // シュレーダーコピー結果（例外、未コピー、コピー済み
            ViewerCopyResult cpStatus = ViewerCopyResult.NotAction;

            // APLog 初回例外記録用
            List<string> logHistory = new List<string>();

            // シュレーダーコピー
            if (viewerCheck)
            {
                // The viewer executable is copied from the application's folder into the
                // destination folder before any download, replacing an existing copy. A failure is
                // only logged and reported through the final event's result, and the downloads
                // still go ahead.
                try
                {
                    string desktopPath = path + ViewerName;
                    File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, desktopPath, true);
                    cpStatus = ViewerCopyResult.AlreadyAction;
                }
                catch (Exception e)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + e);
                    cpStatus = ViewerCopyResult.Error;
                }
            }

            // Exceptions that escape the per-attempt handlers reach the outer catch at the end,
            // and the run stops at that point without a final event.
            try
            {
                // Files are fetched strictly one at a time, in list order.
                for (int i = 0; i < downloadFileName.Length; i++)
                {
                    // 中止フラグ
                    if (this._stopFlg)
                    {
                        // Stopping between files returns without a final event. Files already
                        // renamed stay in the folder.
                        return;
                    }
                    // イベント送信
                    string fileName = saveFileName[i].Substring(saveFileName[i].LastIndexOf("/") + 1, saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1));
                    // Each progress event carries the total number of files in the run, not the
                    // index of the current one.
                    this.FtpDownloadEvent(new DownloadEventArgs(fileName, DownloadStatus.Downloading, downloadFileName.Length));
                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownloadComponentNv200 ダウンロード開始：" + fileName);

                    // ファイルがストリームする前にdispose
                    FileStream saveStream = null;

                    //ダウンロード
                    for (int j = 0; j <= this._ftpDownloadMaxRetryCount; j++)
                    {
                        try
                        {
                            // 中止フラグ
                            if (this._stopFlg)
                            {
                                return;
                            }

                            // ダウンロード処理前にチェックと、設備に認証処理させる
                            if (downloadError && status == DownloadStatus.Failure)
                            {
                                // The flags carry over between attempts and between files. After
                                // an attempt ends in a WebException, the next attempt, even the
                                // first one for the following file, re-sends the FTP-on request
                                // first.
                                this.SendFtpOnCgi();
                            }

                            FtpWebRequest requestFtp = (FtpWebRequest)System.Net.WebRequest.Create(downloadFileName[i]);

                            
                            // Passive mode follows the equipment's FtpActionMode.
                            requestFtp.UsePassive = equipment.FtpActionMode;

                            // The same timeout value, in milliseconds, covers both waiting for the
                            // response and each read or write on the stream.
                            requestFtp.ReadWriteTimeout = this._ftpTimeout;
                            requestFtp.Timeout = this._ftpTimeout;
                            // With KeepAlive off, the control connection is closed after each
                            // request, so every attempt logs in again.
                            requestFtp.KeepAlive = false;
                            if (_equipment.ProxySetting)
                            {
                                requestFtp.Proxy = new WebProxy(_equipment.ProxyName, _equipment.ProxyPort);
                            }
                            else
                            {
                                // Setting a null Proxy stops the request from using the system's
                                // default proxy.
                                requestFtp.Proxy = null;
                            }

                            // The credentials are the equipment's FTP user name and password. They
                            // are sent on every attempt because connections are not kept alive.
                            requestFtp.Credentials = new NetworkCredential(this._equipment.FtpUserName, this._equipment.FtpPassword);
                            // RETR is the FTP retrieve command, the same value as
                            // WebRequestMethods.Ftp.DownloadFile.
                            requestFtp.Method = "RETR";

                            // GetResponse raises a WebException for failed logins, missing files
                            // and timeouts, and the handler below records and retries these.
                            using (FtpWebResponse response = (FtpWebResponse)requestFtp.GetResponse())
                            {
                                using (Stream ftpStream = response.GetResponseStream())
                                {
                                    // FileMode.Create truncates any ".tmp" file left by an earlier
                                    // failed attempt for the same file.
                                    saveStream = new FileStream(saveFileName[i], FileMode.Create);
                                    // 念のため
                                    ftpStream.ReadTimeout = this._ftpTimeout;

                                    // Data is copied in 1 KB blocks, and the stop flag is checked
                                    // before each block.
                                    byte[] buffer = new byte[1024];
                                    int size = buffer.Length;

                                    // 途中で中止する機能がないと、ダウンロード先にてファイルやフォルダを操作できない（例外発生）
                                    while (size != 0)
                                    {
                                        // 中止フラグ
                                        if (this._stopFlg)
                                        {
                                            // The partial .tmp file is closed and deleted so that
                                            // the destination folder is released.
                                            requestFtp.Abort();
                                            if (saveStream != null)
                                            {
                                                saveStream.Close();
                                                DeleteFile(saveFileName[i]);
                                            }
                                            return;
                                        }
                                        // Read returns 0 at the end of the stream. Writing zero
                                        // bytes is then harmless, and the loop ends.
                                        size = ftpStream.Read(buffer, 0, buffer.Length);
                                        saveStream.Write(buffer, 0, size);
                                    }
                                    // The length is read before the stream is closed, and it is
                                    // the only size check made on the download.
                                    fileSize = saveStream.Length;

                                    // connectを解除
                                    // リトライ前にclose
                                    if (saveStream != null)
                                        saveStream.Close();
                                }
                            }

                            // 最小ファイルサイズ以下
                            if (fileSize <= MinimumFileSize)
                            {
                                // Files of 2048 bytes or less are marked SizeError and deleted,
                                // and they are not retried. If the deletion throws, the generic
                                // catch turns the result into Failure.
                                status = DownloadStatus.SizeError;
                                File.Delete(saveFileName[i]);
                                break;
                            }

                            // This is Success unless an existing file with the final name is found
                            // below.
                            status = DownloadStatus.Success;

                            // Stripping ".tmp" gives the final name. An existing file with that
                            // name is replaced, and the status becomes Override.
                            if (File.Exists(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."))))
                            {
                                APLog.Print("Nd400", APLog.LogLevel.Information, "DownloadComponentNv200 ダウンロードファイル上書き：" + fileName);
                                status = DownloadStatus.Override;
                                File.Delete(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            }
                            // The rename from ".tmp" to the final name happens only after a
                            // complete download, so a final name never holds a partial file.
                            File.Move(saveFileName[i], saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                            // Clearing the error flag keeps the next file from re-sending the
                            // FTP-on request before its first attempt.
                            downloadError = false;
                            // On success the retry loop is left, so the retry log message and the
                            // one-second sleep are skipped.
                            break;

                        }
                        catch (WebException ex)
                        {
                            // Web errors are retried. The stream is closed first so that the next
                            // attempt can recreate the ".tmp" file.
                            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ★WebException ダウンロードエラー：" + ex);
                            // connectを解除
                            // リトライ前にclose
                            if (saveStream != null)
                            {
                                try
                                {
                                    saveStream.Close();
                                }
                                catch (IOException ioex)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ioex);
                                }
                            }

                            string eventLog = string.Empty;
                            // ProtocolError means the server answered with an FTP status code, so
                            // ex.Response holds the FtpWebResponse read below.
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {
                                // ログインエラー、超過接続エラー等はシステムイベントにて記録する

                                // FTP レスポンスステータスコード
                                FtpStatusCode ftpstatus = ((FtpWebResponse)ex.Response).StatusCode;
                                // FTP reply 530 is the standard "not logged in" code. Any code not
                                // listed gets its own key, so each distinct code is still logged
                                // once per run.
                                int code = (int)ftpstatus;
                                switch (code)
                                {
                                    // ログインエラー
                                    case 530:
                                        eventLog = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;

                                    // 超過接続エラー 
                                    case 531:
                                        eventLog = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;

                                    // その他 FTPレスポンステータスコード付
                                    default:
                                        // For example, a 550 reply is recorded as
                                        // "SYS_LOG_DOWNLOAD_OTHERS_ERR/[550]".
                                        eventLog = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", code);
                                        break;
                                }

                                APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Code :" + code);
                                APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                // 未接続
                                eventLog = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                // This branch covers errors without a server reply, such as a
                                // timeout or a failed connection. They all share one key.
                                APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ProtocolError以外 e.Status=" + ex.Status);
                            }

                            // logHistory makes sure each kind of system error is written at most
                            // once per download run, however many retries and files fail.
                            if (!string.IsNullOrEmpty(eventLog))
                            {
                                bool hasSameLog = false;
                                for (int count = 0; count < logHistory.Count; count++)
                                {
                                    if (eventLog == logHistory[count])
                                    {
                                        hasSameLog = true;
                                        break;
                                    }
                                }
                                if (!hasSameLog)
                                {
                                    LogInfo l = new LogInfo();
                                    // This system error is written once per key in each run. Later
                                    // occurrences are logged only through APLog.
                                    l.AddSystemErrorLogExt(eventLog, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    logHistory.Add(eventLog);
                                }
                            }

                            // Failure together with downloadError makes the next attempt re-send
                            // the FTP-on request.
                            status = DownloadStatus.Failure;
                            downloadError = true;
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            // connectを解除
                            // リトライ前にclose
                            if (saveStream != null)
                            {
                                try
                                {
                                    saveStream.Close();
                                }
                                catch (IOException ioex)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ioex);
                                }
                            }

                            // This path does not set downloadError, so the next file does not
                            // re-send the FTP-on request because of this error.
                            status = DownloadStatus.Failure;

                            // Exception発生時は、リトライしない
                            break;
                        }

                        // 中止フラグ
                        if (this._stopFlg)
                        {
                            // This point is reached only after a failed attempt, because success
                            // and size errors break out earlier. The partial ".tmp" file is
                            // removed before the run ends without a final event.
                            DeleteFile(saveFileName[i]);
                            return;
                        }
                        // The log message and the one-second wait also follow the last failed
                        // attempt. With the default of 2 retries, a file that always fails costs
                        // three attempts and three seconds of sleep.
                        APLog.Print("Nd400", APLog.LogLevel.Information, "DownloadComponentNv200 ダウンロード失敗リトライ");

                        // 通信エラー等はスリープによる待機（ふれっしゅ用途で通常は発生しないため）
                        Thread.Sleep(1000);
                    }
                    // connectを解除
                    if (saveStream != null)
                    {
                        // This runs after every outcome, because saveStream is never reset to
                        // null. Closing an already closed stream does nothing. After a success,
                        // the ".tmp" has already been renamed, so DeleteFile finds nothing. After
                        // a final failure, it removes the partial file.
                        saveStream.Close();
                        DeleteFile(saveFileName[i]);
                    }

                    // The end event that follows carries the last status of this file: Success,
                    // Override, SizeError or Failure.
                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownloadComponentNv200 ダウンロード終了：" + fileName);

                    // 停止で終了する可能性がある
                    this.FtpDownloadEvent(new DownloadEventArgs(fileName, status, downloadFileName.Length));
                }
                // The final event is sent only when the run was not stopped. Every return above
                // also skips it.
                if (!this._stopFlg)
                {
                    // The final event carries only the viewer copy result. Per-file results were
                    // already sent as progress events.
                    this.FtpDownloadFinalEvent(new DownloadFinalEventArgs(cpStatus));

                }
            }
            catch (Exception e)
            {
                // Exceptions are handed to ExceptionManager because no caller waits on this
                // thread's result.
                ExceptionManager.Instance.ThrowException(e);
            }
        }




        /// <summary>
        /// 機器に対してFTPサーバをON
        /// 複数起動可能であるが、指定したIDで起動させていた場合、複数スレッド起動している場合すぐに起動する。
        /// </summary>
        private void SendFtpOnCgi()
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.SendFtpOnCgi()");
            // Httpが起動できない場合は、FTPを起動しない
            if (this._equipment.HealthCheckResult != HealthCheckStatus.HttpAndFtpOk)
            {
                // Nothing is sent when the health check already reports HTTP and FTP as up.
                // Otherwise a recorder logon is attempted, and the CGI is sent only when the logon
                // succeeded or a session already existed.
                LogOnResult logonResult = this._equipment.RetryContinueRecorderLogOn();
                if (logonResult == LogOnResult.Normal || logonResult == LogOnResult.AlreadyConnect)
                {
                    try
                    {
                        // The HTTP connection uses the equipment's proxy settings, in the same way
                        // as the FTP requests.
                        FW.CgiLib.HttpConnection connection = new FW.CgiLib.HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting);
                        // A WebException from this call is only logged, and the download then
                        // fails or succeeds on its own. Other exceptions propagate: from
                        // StartDownloadFiles they reach its caller, and from the worker they end
                        // the current file as Failure.
                        CgiSender.Instance.CallCgi(connection, "FTP_On_Cgi", this._equipment.Uid, CgiSender.GetRandomValue);
                    }
                    catch (WebException e)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.SendFtpOnCgi() ★WebException ex=" + e.ToString());
                    }

                    // The logoff happens only when this call made the logon. An AlreadyConnect
                    // session is left open.
                    if (logonResult == LogOnResult.Normal)
                    {
                        this._equipment.RecorderLogOff(NetworkErrorStatus.NoError);
                    }

                }
            }
        }

        /// <summary>
        /// ファイル削除
        /// ダウンロード時点で.tmpとして作成されたファイルを削除
        /// </summary>
        /// <param name="deleteFileName"></param>
        private static void DeleteFile(string deleteFileName)
        {
            APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.DeleteFile()");
            // Missing files and delete errors are only logged, so cleanup never throws.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Nd400", APLog.LogLevel.Information, "DownloadComponentNv200 ダウンロードファイル削除：" + deleteFileName);
                try
                {
                    // Checking for existence first keeps a missing ".tmp" file, for example one
                    // already renamed after success, from being treated as an error.
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Information, "DownLoadComponentNv200.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + e);
                }
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Dispose does not stop a running download. The worker keeps going, but
            // FtpDownloadEvent and FtpDownloadFinalEvent then see a null control and drop every
            // event.
            if (disposing)
            {
                // This disposes the window used to marshal events. Events posted after this point
                // cannot be delivered.
                if (this._eventCtrl != null)
                {
                    this._eventCtrl.Dispose();
                    // Setting the field to null is what lets the event methods detect disposal
                    // with their null check.
                    this._eventCtrl = null;
                }
            }
        }
    }
}

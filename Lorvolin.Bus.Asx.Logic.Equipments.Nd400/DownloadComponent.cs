/*
 * Builds recorder file names for a set of channels and a time range, checks whether any of them
 * already sit in a local folder, and downloads them over FTP on a background thread. The usual
 * order is GetDownloadFileNames, which also clears the stop flag, then optionally
 * CheckFileNameINFolder, then StartDownloadFiles. StartDownloadFiles sends the FTP-on CGI, turns
 * each name into a local ".tmp" path and a remote URL, and hands both arrays to FtpDownloadThread.
 * Each file is written to its ".tmp" path and renamed to its final name once it is larger than
 * 2048 bytes, and a DownloadEvent is raised for it. A DownloadFinalEvent follows unless _stopFlg,
 * shared with StopDownloadFiles, has been set. Events are queued through a hidden control onto the
 * thread that built the component, and Dispose removes that control.
 */
using System;
using System.Net;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// FTPImageDownloader サービスコンポーネント
    /// </summary>
    public class DownloadComponent : IFtpDownload, ICommand, IDisposable
    {
        #region 定数定義
        /// <summary>終了ファイル名</summary>
        private const string EndFileName = ".tmp";
        /// <summary>ファイル拡張子</summary>
        private const string ImageFileExtension = ".n3r";
        /// <summary>
        /// Audio counterpart of ImageFileExtension; GetDownloadFileNames adds a name with this
        /// extension only when audioCheck is true.
        /// </summary>
        private const string AudioFileExtension = ".n3a";
        /// <summary>ダウンロード時フィルタリング文字列</summary>
        private const string DownloadFiltering = "_00_00_00";
		/// <summary>
		/// When sdCheck is set, StartDownloadFiles inserts this string instead of DownloadFiltering
		/// before the extension of the remote file name.
		/// </summary>
		protected const string DownloadFilteringSD = "_80_00_00";
        /// <summary>ファイル名フィルタリング文字列</summary>
		protected const string FilteringSD = "_SD";
        /// <summary>ダウンロードディレクトリ名</summary>
        private const string DownloadDirectoryName = "/MASTER_DATA/";
        /// <summary>n3vsetup.exeファイル</summary>
        private const string ViewerName = @"/n3vsetup.exe";
        /// <summary>ダウンロードファイルの最小サイズ(2048バイト(2KB))</summary>
        private const long MinimumFileSize = 2048;
        #endregion

        #region メンバ変数
        /// <summary>非同期コールバック結果</summary>
        private IAsyncResult _asynResult = null;
        /// <summary>非同期コール Invoke 用コントロール</summary>
        private EventControl _eventCtrl = null;

        /// <summary>Ｅｑｕｉｐｍｅｎｔ</summary>
        private Nd400Component _equipment = null;
		/// <summary>中止フラグ</summary>
		private bool _stopFlg = false;

        #endregion

		#region イベント
        /// <summary>イベント ダウンロード</summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent = null;
        /// <summary>イベント ダウンロード終了</summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent = null;
		#endregion

        #region プロパティ
        /// <summary>
        /// FTP timeout in milliseconds, used for the request timeout, the read/write timeout and
        /// the response stream read timeout; replaced by "FtpDownloadTimeout" when that setting is
        /// present.
        /// </summary>
        private int _ftpTimeout = 10000;
        /// <summary>
        /// Number of extra attempts after a WebException, so the default 2 gives up to three
        /// attempts per file; replaced by "FtpDownloadMaxRetryCount" when present.
        /// </summary>
        private int _ftpDownloadMaxRetryCount = 2;
        /// <summary>
        /// Length of one full segment as "MMSS" text; GetDownloadFileNames overwrites it from the
        /// FTPDownloadTime constant, e.g. 10 minutes gives "1000".
        /// </summary>
        private string _maxDownLoadTime = "1000";

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="equipment">IEquipment</param>
        public DownloadComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment type, while null
            // passes through and leaves the defaults in place.
            this._equipment = (Nd400Component)equipment;
            // メンバ初期化
            this._eventCtrl = new EventControl();

            //ftpタイムアウトが存在した場合取得
            if (this._equipment != null)
            {
                // Empty or missing settings keep the defaults; a non-numeric value makes int.Parse
                // throw and the constructor fail.
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout")))
                {
                    this._ftpTimeout = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadTimeout"));
                }
                if (!string.IsNullOrEmpty(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount")))
                {
                    this._ftpDownloadMaxRetryCount = int.Parse(_equipment.EquipmentType.GetInfo("FtpDownloadMaxRetryCount"));
                }
            }
		}
        #endregion


		#region 公開メソッド
			/// <summary>
		/// Ftpダウンロードイベント非同期処理
		/// </summary>
		/// <param name="downloadEventArgs">DownloadEventArgs</param>
		private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// Runs on the control's thread through BeginInvoke; the null check covers the case of
			// no subscribers.
			if (this.DownloadEvent != null)
			{
				this.DownloadEvent(this, downloadEventArgs);
			}
		}

		/// <summary>
		/// Ftpダウンロード終了イベント非同期処理
		/// </summary>
		/// <param name="downloadFinalEventArgs">DownloadFinalEventArgs</param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			// Same as AsyncFtpDownloadEvent, for the single end-of-run event.
			if (this.DownloadFinalEvent != null)
			{
				this.DownloadFinalEvent(this, downloadFinalEventArgs);
			}
		}

		/// <summary>
		/// Ftpダウンロードイベント
		/// </summary>
		/// <param name="downloadEventArgs">DownloadEventArgs</param>
		private void FtpDownloadEvent(DownloadEventArgs downloadEventArgs)
		{
			// コントロールの Invoke を使用し、UIスレッドから呼ぶ分には問題ないが
			// 別スレッドから UI スレッドのコントロールイベントを実行する場合は
			// 下記の処理を使う。破棄されていた場合は呼ばないよう注意すること
			{
                AsyncDownloadEvent asyncEvent = new AsyncDownloadEvent(this.AsyncFtpDownloadEvent);
				// BeginInvoke queues the handler onto the thread that created _eventCtrl, so
				// subscribers are called on that thread and not on the FTP thread. Once _eventCtrl
				// has been disposed the event is skipped.
				EventControl ctrl = this._eventCtrl;
				// A null or disposed control means Dispose has already run, so the progress event
				// is dropped instead of reaching a disposed component's subscribers.
				if (ctrl == null || ctrl.IsDisposed)
				{
					return;
				}
				// InvalidOperationException, which BeginInvoke raises when the control has no
				// window handle, is swallowed so that a control torn down between the check and
				// the call drops the event instead of ending the download thread.
				try
				{
					ctrl.BeginInvoke(asyncEvent, new object[]
											{
                                                downloadEventArgs
											});
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Ftpダウンロード終了イベント
		/// </summary>
        /// <param name="downloadFinalEventArgs">DownloadFinalEventArgs</param>
        private void FtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
		{
			// コントロールの Invoke を使用し、UIスレッドから呼ぶ分には問題ないが
			// 別スレッドから UI スレッドのコントロールイベントを実行する場合は
			// 下記の処理を使う。破棄されていた場合は呼ばないよう注意すること
			{
                // Same queuing scheme as FtpDownloadEvent, used once per run after the last file.
                AsyncDownloadFinalEvent asyncEvent = new AsyncDownloadFinalEvent(this.AsyncFtpDownloadFinalEvent);
				EventControl ctrl = this._eventCtrl;
				if (ctrl == null || ctrl.IsDisposed)
				{
					return;
				}
				// Swallowing InvalidOperationException here keeps a control disposed at the last
				// moment from failing the run after all files are already handled.
				try
				{
					ctrl.BeginInvoke(asyncEvent, new object[]
											{
                                                downloadFinalEventArgs
											});
				}
				catch (InvalidOperationException)
				{
				}
			}
		}
			#region ダウンロードファイル名取得

			/// <summary>
			/// ダウンロードファイル名取得
			/// </summary>
			/// <param name="chNo">CH</param>
			/// <param name="startTime">開始時間</param>
			/// <param name="endTime">終了時間</param>
			/// <param name="audioCheck">「音声データ有無」チェック</param>
            /// <returns>ダウンロード可能ファイル名リスト</returns>
			public Collection<string> GetDownloadFileNames(
												int[] chNo
												, AsDateTime startTime
												, AsDateTime endTime
												, bool audioCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.GetDownloadFileNames()");

            // This is the only place the stop flag is cleared, so after StopDownloadFiles a new
            // download runs only once this method has been called again.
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

            DateTime start = startTime.LocalTime;
            DateTime end = endTime.LocalTime;

            // Equal start and end times are allowed; with a zero span every segment length becomes
            // "0000" and the returned list is empty.
            if (end.CompareTo(start) < 0)
            {
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            //ダウンロードファイル名リスト作成
            TimeSpan diff = end - start;
            // Encodes the whole span as minutes followed by two-digit seconds, e.g. 25 min 30 s
            // gives "2530" and 120 min 30 s gives "12030", so it can be compared with segment
            // lengths written as minutes times 100.
            string totalDiffTime = ((int)diff.TotalMinutes).ToString() + diff.Seconds.ToString("00");

            //定数SetDataを読み込む（取得する時間）
            int maxDownLoadMinuteSpan=ConstantManager.Instance.GetAsInt("FTPDownloadTime");
            //取得条件が１分～３０分以外の場合10分へ修正
            if (maxDownLoadMinuteSpan < 1 || maxDownLoadMinuteSpan > 30)
            {
                maxDownLoadMinuteSpan = 10;
            }

            //総ダウンロード数を取得
            int divideNum = (int)diff.TotalMinutes / maxDownLoadMinuteSpan;
            //ダウンロードファイル名の格納
            _maxDownLoadTime = maxDownLoadMinuteSpan.ToString("00") + "00";
            // Example with a 10-minute span and 10:00:00 to 10:25:30: divideNum is 25 / 10 = 2,
            // segments 0 and 1 get "1000", and segment 2 gets 2530 - 2*10*100 = 530, written as
            // "0530".
            for (int i = 0; i < chNo.Length; i++)
            {
                // The loop runs divideNum + 1 times so that the remainder after the last full
                // segment gets its own entry; when the span is an exact multiple, that last entry
                // is "0000" and is skipped below.
                for (int j = 0; j <= divideNum; j++)
                {
                    // Each segment starts span*j minutes after the local start time, formatted as
                    // yyMMddHHmmss.
                    string sTime = start.AddMinutes(maxDownLoadMinuteSpan * j).ToString("yyMMddHHmmss");
                    string dTime = "";
                    if (j == divideNum)
                    {//最終の取得
                        //検索開始時刻はトリムをかける
                        int numVal = Int32.Parse(totalDiffTime) - (divideNum * maxDownLoadMinuteSpan * 100);
                        // Sub-minute spans also work, e.g. 45 seconds gives totalDiffTime "045",
                        // divideNum 0 and a single segment "0045".
                        dTime = numVal.ToString("0000");
                    }
                    else
                    {
                        dTime = _maxDownLoadTime;
                    }
                    // A zero-length segment produces no file name, which is why an exact multiple
                    // of the span adds no trailing entry.
                    if(!dTime.Equals("0000"))
                    {//ダウンロードファイル名
                        // Names have the form "CC_start_MMSS.n3r" with a two-digit channel; for
                        // each segment the image name comes first, then the audio name when
                        // requested.
                        downloadFileNameList.Add(chNo[i].ToString("00") + "_" + sTime + "_" + dTime + ImageFileExtension);

                        if (audioCheck)
                        {
                            downloadFileNameList.Add(chNo[i].ToString("00") + "_" + sTime + "_" + dTime + AudioFileExtension);
                        }
                    }
                }
            }

            // The list is grouped by channel in the order of chNo, then by segment in time order;
            // an empty chNo gives an empty list.
            return downloadFileNameList;
        }
			#endregion

		#region ファイル名一致チェック

			/// <summary>
			/// ローカルフォルダ存在チェック
			/// </summary>
			/// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
			/// <param name="path">ダウンロード先</param>
            /// <returns>ダウンロードファイルの存在確認（true=存在する）</returns>
            public bool CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.CheckFileNameinFolder()");

            // An empty path is rejected the same way as null, while an empty list passes and
            // simply returns false.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("CheckFileNameINFolder ParameterErr");
            }

            // ダウンロード先フォルダが既にあるかどうか
            string[] fileList = Directory.GetFiles(path);

            // Returns true at the first wanted name found in the folder, comparing file names
            // without directories and case-sensitively.
            foreach (string dName in downloadFileNameList)
            {
				foreach (string fName in fileList)
				{
					string lFile = fName;
					string dFile = dName;
					if (sdCheck)
					{
						// With sdCheck the expected local name has "_SD" before the extension,
						// e.g. "01_T_1000.n3r" becomes "01_T_1000_SD.n3r", matching how
						// StartDownloadFiles names saved files.
						dFile = dName.Insert(dName.LastIndexOf("."), FilteringSD);
					}
					if (Path.GetFileName(lFile).Equals(dFile))
					{
						return true;
					}
				}
            }
            return false;
        }

			#endregion

        #region ダウンロード開始/ダウンロード中止

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロードファイル名リスト</param>
        /// <param name="path">path</param>
        /// <param name="viewerCheck">チェック状態</param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList
									   , string path
									   , bool viewerCheck
                                       , bool sdCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.StartDownloadFiles()");

            // The list may be empty, in which case the thread starts with no files and only the
            // final event is raised.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            // 装置でフィルタリングをすることを指示し、ダウンロード要求
            string endDownload = DownloadFiltering;
            string filenameSD = string.Empty;
            if (sdCheck)
            {
                endDownload = DownloadFilteringSD;
                filenameSD = FilteringSD;
            }

            // Cgi送信
            this.SendFtpOnCgi();
            // The two arrays are parallel: index i holds the local target and the remote source
            // for the i-th name of the list.
            string[] saveFileName = new string[downloadFileNameList.Count];
            string[] downloadFileName = new string[downloadFileNameList.Count];
            int downloadFileCnt = 0;
            foreach (string downloadFileS in downloadFileNameList)
            {
                // Example with sdCheck: "01_T_1000.n3r" is saved as path +
                // "/01_T_1000_SD.n3r.tmp"; FtpDownloadThread strips the ".tmp" by renaming once
                // the download is accepted.
                saveFileName[downloadFileCnt] = path + @"/" + downloadFileS.Insert(downloadFileS.LastIndexOf("."), filenameSD) + DownloadComponent.EndFileName;
                //プロキシ使用時、ｆｔｐのパスを変える（他機器と仕様統一させる）
                if (!_equipment.ProxySetting)
                {
                    // The remote name gets endDownload before its extension, e.g.
                    // "01_T_1000_00_00_00.n3r" under /MASTER_DATA/ on the equipment's FTP port.
                    downloadFileName[downloadFileCnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + DownloadComponent.DownloadDirectoryName + downloadFileS.Insert(downloadFileS.LastIndexOf("."), endDownload);
                }
                else
                {
                    // With a proxy the same name is requested under a longer directory path on the
                    // same host and port.
                    downloadFileName[downloadFileCnt] = "ftp://" + _equipment.HostName + ":" + _equipment.FtpPort + "/user/ND400/MASTER_DATA/" + downloadFileS.Insert(downloadFileS.LastIndexOf("."), endDownload);
                }
                downloadFileCnt++;
            }
            // スレッド処理
            {
                FTPConnectionDelegate del = new FTPConnectionDelegate(this.FtpDownloadThread);
                // The delegate's BeginInvoke runs FtpDownloadThread on a thread-pool thread; only
                // the latest IAsyncResult is kept, so StopDownloadFiles waits for the most recent
                // run alone.
                this._asynResult = del.BeginInvoke(saveFileName, downloadFileName, _equipment, path, viewerCheck, null, null);
            }
        }

        /// <summary>
        /// ダウンロード中止
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.StopDownloadFiles()");

            // The worker reads this flag before each file, before each attempt, before each
            // 1024-byte read and after each failed attempt.
            this._stopFlg = true;
            if (this._asynResult != null)
            {
                // Blocks the caller until the worker returns, which can take up to one read
                // timeout when a read is in progress; events from the worker are queued, not sent,
                // so they do not hold up this wait.
                this._asynResult.AsyncWaitHandle.WaitOne();
            }
        }
        #endregion

        #region Ftpスレッド 非同期処理(コールバック用)

        /// <summary>
        /// Ftpスレッド関数
        /// </summary>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="downloadFileName">ダウンロードファイル名</param>
        /// <param name="equipment">Nd400Component</param>
        /// <param name="path">保存先</param>
        /// <param name="viewerCheck">Windowsビューアチェック</param>
        private void FtpDownloadThread(
            string[] saveFileName
            , string[] downloadFileName
            , Nd400Component equipment
            , string path
            , bool viewerCheck)
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread()");

            //ダウンロードサイズ
            long downLoadSize = 0;

            //ダウンロード状態
            DownloadStatus downloadStatus = DownloadStatus.DownloadError;

            //リトライ判断
            bool retryFlg = false;

            //windowsビューア状態
            ViewerCopyResult viewerCopyStatus = ViewerCopyResult.Idle;

            //ログDB重複登録チェック用
            List<string> logRegistCheckList = new List<string>();

            if (viewerCheck)
            {
                try
                {
                    // WindowsExplorerの存在するドライブにコピー
                    string n3vDirectory = path + ViewerName;
                    // The viewer setup program is copied from the application folder into the
                    // download folder, overwriting any earlier copy.
                    System.IO.File.Copy(ConstantManager.GetAssemblyPath() + ViewerName, n3vDirectory, true);
                    viewerCopyStatus = ViewerCopyResult.Finish;
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread() ★Exception n3vsetupCopyエラー：" + ex);
                    // A failed copy does not stop the downloads; its result is reported only
                    // through the final event.
                    viewerCopyStatus = ViewerCopyResult.Error;
                }
            }
            try
            {
                for (int i = 0; i < downloadFileName.Length; i++)
                {
                    //中止していたら終了
                    if (_stopFlg)
                    {
                        // Returning on stop skips both the per-file event for this file and the
                        // final event.
                        return;
                    }
                    //ダウンロード中ファイル名表示用
                    string dispFileName = saveFileName[i].Substring((saveFileName[i].LastIndexOf("/") + 1), (saveFileName[i].LastIndexOf(".") - (saveFileName[i].LastIndexOf("/") + 1)));

                    FtpDownloadEvent(new DownloadEventArgs(dispFileName, DownloadStatus.Downloading, downloadFileName.Length));
                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent ダウンロード開始：" + dispFileName);
                    //リトライ回数分リトライ
                    System.IO.FileStream fileObj = null;
                    // Attempts run from 0 to _ftpDownloadMaxRetryCount inclusive; only a
                    // WebException leads to another attempt, every other outcome leaves with
                    // break.
                    for (int retryCount = 0; retryCount <= _ftpDownloadMaxRetryCount; retryCount++)
                    {
                        try
                        {
                            //中止していたら終了
                            if (_stopFlg)
                            {
                                return;
                            }
                            // retryFlg and downloadStatus persist across files, so after a file
                            // whose attempts all ended in WebException, the next file's first
                            // attempt also resends the CGI.
                            if (retryFlg && downloadStatus == DownloadStatus.DownloadError)
                            {
                                SendFtpOnCgi();
                            }

                            // ダウンロード要求メッセージ
                            FtpWebRequest ftpRequestObj = (FtpWebRequest)WebRequest.Create(downloadFileName[i]);

                            ftpRequestObj.UsePassive = equipment.FtpActionMode;
                            ftpRequestObj.ReadWriteTimeout = _ftpTimeout;
                            ftpRequestObj.Timeout = _ftpTimeout;
                            ftpRequestObj.KeepAlive = false;
                            if (equipment.ProxySetting)
                            {
                                ftpRequestObj.Proxy = new WebProxy(equipment.ProxyName, equipment.ProxyPort);
                            }
                            else
                            {
                                ftpRequestObj.Proxy = null;
                            }
                            // Credentials come from _equipment, which is the same object
                            // StartDownloadFiles passes in as equipment.
                            ftpRequestObj.Credentials = new NetworkCredential(_equipment.FtpUserName, _equipment.FtpPassword);

                            // ダウンロード要求指示
                            ftpRequestObj.Method = WebRequestMethods.Ftp.DownloadFile;

                            // ダウンロード応答
                            using (WebResponse ftpResponseObj = ftpRequestObj.GetResponse())
                            {
                                using (Stream readDataObj = ftpResponseObj.GetResponseStream())
                                {
                                    // FileMode.Create truncates a ".tmp" left by an earlier failed
                                    // attempt, so each attempt writes the file from the start.
                                    fileObj = new FileStream(saveFileName[i], FileMode.Create);

                                    readDataObj.ReadTimeout = _ftpTimeout;

                                    byte[] buffData = new byte[1024];
                                    // Starting at the buffer length lets the loop run at least
                                    // once; Read returning 0 marks the end of the stream and ends
                                    // it.
                                    int bytesRead = buffData.Length;

                                    while (bytesRead != 0)
                                    {
                                        if (_stopFlg == true)
                                        {
                                            // On stop the request is aborted and the partial
                                            // ".tmp" is closed and deleted, and no event is raised
                                            // for this file.
                                            ftpRequestObj.Abort();
                                            if (fileObj != null)
                                            {
                                                fileObj.Close();
                                                DeleteFile(saveFileName[i]);
                                            }
                                            return;
                                        }

                                        bytesRead = readDataObj.Read(buffData, 0, buffData.Length);
                                        fileObj.Write(buffData, 0, bytesRead);
                                    }

                                    // The size used for the acceptance check is the number of
                                    // bytes actually written to the local file.
                                    downLoadSize = fileObj.Length;
                                    if (fileObj != null)
                                    {
                                        fileObj.Close();
                                    }
                                }
                            }
                            // A file of 2048 bytes or less counts as FailDownload; its ".tmp" is
                            // removed and no retry follows.
                            if (downLoadSize <= DownloadComponent.MinimumFileSize)
                            {
                                downloadStatus = DownloadStatus.FailDownload;
                                //終了用ファイルを削除する
                                System.IO.File.Delete(saveFileName[i]);
                                break;
                            }
                            else
                            {
                                downloadStatus = DownloadStatus.Downloaded;
                                //同一ファイルがあった場合
                                if (System.IO.File.Exists(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf("."))))
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent ダウンロードファイル上書き：" + dispFileName);
                                    downloadStatus = DownloadStatus.ReDownloaded;

                                    System.IO.File.Delete(saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                                }

                                System.IO.File.Move(saveFileName[i], saveFileName[i].Substring(0, saveFileName[i].LastIndexOf(".")));
                                // Clearing retryFlg after a success stops the next file from
                                // resending the CGI.
                                retryFlg = false;
                                break;
                            }
                        }
                        catch (WebException ex)
                        {
                            //Ftpショートパケットエラー対処用
                            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread() ★WebException ダウンロードエラー：" + ex);
                            // The ".tmp" is kept here; the next attempt truncates it, and after
                            // the last attempt the cleanup below deletes it.
                            if (fileObj != null)
                            {
                                try
                                {
                                    fileObj.Close();
                                }
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread() ★WebException中のIOException ダウンロードエラー：" + ex2);
                                }
								//ダウンロード終了用ファイル削除はしない
                            }

                            //ダウンロードログ出力
                            string logSerial = string.Empty;
                            //FTPのプロトコルエラーだったら
                            if (ex.Status == WebExceptionStatus.ProtocolError)
                            {

                                // Protocol errors carry the FTP reply, whose status code chooses
                                // the log key; any code other than 530 or 531 is logged with the
                                // code appended, e.g. "/[550]".
                                FtpStatusCode webCode = ((FtpWebResponse)ex.Response).StatusCode;
                                int intCode = (int)webCode;
                                switch (intCode)
                                {
                                    //530：User cannot log in.
                                    case 530:
                                        //システムログ記録
                                        logSerial = "SYS_LOG_DOWNLOAD_LOGIN_ERR";
                                        break;
                                    //531：Maximum simultaneous user number exceeded.
                                    case 531:
                                        //システムログ記録
                                        logSerial = "SYS_LOG_DOWNLOAD_OVERLOGINS_ERR";
                                        break;
                                    //上記以外
                                    default:
                                        logSerial = "SYS_LOG_DOWNLOAD_OTHERS_ERR" + string.Format("/[{0}]", intCode);
                                        break;

                                }

                                APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent.FtpDownloadThread() ProtocolError Status Code :" + intCode);
                                APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent.FtpDownloadThread() ProtocolError Status Description :" + ((FtpWebResponse)ex.Response).StatusDescription);
                            }
                            else
                            {
                                logSerial = "SYS_LOG_DOWNLOAD_CONNECT_ERR";
                                APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent.FtpDownloadThread() ProtocolError以外 e.Status=" + ex.Status.ToString());
                            }
                            //プロトコルエラーの数のログを登録。1件/1ファイル毎に記録しない
                            if (!string.IsNullOrEmpty(logSerial))
                            {
                                //重複しているかチェック
                                bool extFlg = false;
                                // Each log key is written to the system log only once per run, so
                                // many files failing the same way produce one entry, while
                                // different FTP codes each produce their own.
                                for (int k = 0; k < logRegistCheckList.Count; k++)
                                {
                                    if (logSerial == logRegistCheckList[k])
                                    {
                                        extFlg = true;
                                        break;
                                    }
                                }
                                if (!extFlg)
                                {
                                    LogInfo logInfo = new LogInfo();
                                    logInfo.AddSystemErrorLogExt(logSerial, equipment.EquipmentId, 0, equipment.FtpUserName);
                                    logRegistCheckList.Add(logSerial);
                                }
                            }

                            // Setting both values makes the next attempt resend the CGI before
                            // retrying the request.
                            downloadStatus = DownloadStatus.DownloadError;
                            retryFlg = true;
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);
                            if (fileObj != null)
                            {
                                try
                                {
                                    fileObj.Close();
                                }
                                catch (IOException ex2)
                                {
                                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.FtpDownloadThread() ★Exception中のIOException ダウンロードエラー：" + ex2);
                                }
                                //ダウンロード終了用ファイル削除はしない
                            }
                            // Any non-web failure ends this file's attempts at once with
                            // DownloadError; the loop goes on to the next file.
                            downloadStatus = DownloadStatus.DownloadError;
                            break;
                        }
                        // Reached only after a WebException, since every other path leaves the
                        // loop with break.
                        if (_stopFlg)
                        {
                            DeleteFile(saveFileName[i]);
                            return;
                        }
                        APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent ダウンロード失敗リトライ");
                        // One-second pause before the next attempt; it also occurs after the last
                        // failed attempt.
                        System.Threading.Thread.Sleep(1000);
                    }
                    //終了用ファイルを削除する
                    if (fileObj != null)
                    {
                        // Closing again is harmless, and DeleteFile checks existence, so after a
                        // successful rename nothing is removed while after a failed one the
                        // leftover ".tmp" is deleted.
                        fileObj.Close();
                        DeleteFile(saveFileName[i]);
                    }
                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent ダウンロード終了：" + dispFileName);
                    // The status sent is the result of the last attempt: Downloaded, ReDownloaded,
                    // FailDownload or DownloadError.
                    FtpDownloadEvent(new DownloadEventArgs(dispFileName, downloadStatus, downloadFileName.Length));
                }
                // ダウンロード終了イベント
                if (!_stopFlg)
                {
                    // Sent after every file has been handled and carries only the viewer copy
                    // result.
                    FtpDownloadFinalEvent(new DownloadFinalEventArgs(viewerCopyStatus));
                }
            }
            catch (Exception e)
            {
                // Failures outside the per-attempt handlers, such as in event creation or cleanup,
                // are handed to ExceptionManager instead of ending the thread-pool call with an
                // unhandled exception.
                ExceptionManager.Instance.ThrowException(e);
            }
        }
        #endregion

        /// <summary>
        /// Cgi送信
        /// </summary>
        private void SendFtpOnCgi()
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.SendFtpOnCgi()");

            // ホストの確認
            if (_equipment.HealthCheckResult != HealthCheckStatus.HealthCheckWaiting)
            {
                LogOnResult result = _equipment.RetryContinueRecorderLogOn();

                // 通信成功PF not Login||通信成功PF Login?
                if (result == LogOnResult.HttpEndPF_loginNothing || result == LogOnResult.HttpEndPF_loginFinished)
                {
                    try
                    {
                        HttpConnection httpClass = new HttpConnection(_equipment.HostName, _equipment.HttpPort, _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting);
                        // A WebException from the CGI call is logged and swallowed, so the
                        // download proceeds either way.
                        CgiSender.Instance.CallCgi(httpClass, "FTP_On_Cgi", _equipment.Uid, CgiSender.GetRandomValue);
                    }
                    catch (WebException ex)
                    {
                        APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.SendFtpOnCgi() ★WebException ex=" + ex.ToString());
                    }
                    //今回通信成功で、ログインでいた場合はログアウトする
                    if (result == LogOnResult.HttpEndPF_loginNothing) 
                    {
                        // Only HttpEndPF_loginNothing is followed by RecorderLogOff; after
                        // HttpEndPF_loginFinished the logon state is left as it is.
                        _equipment.RecorderLogOff(NetworkErrorStatus.Idle);
                    }
                }
            }
        }
        /// <summary>
        /// 削除
        /// </summary>
        /// <param name="deleteFileName">ファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.DeleteFile()");

            // Null or empty names are ignored, and a failed delete is only logged, so callers
            // never see an exception from here.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Nd400", APLog.LogLevel.Info, "DownloadComponent ダウンロードファイル削除：" + deleteFileName);
                try
                {
                    if (System.IO.File.Exists(deleteFileName))
                    {
                        System.IO.File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Nd400", APLog.LogLevel.Info, "DownLoadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }
        #endregion

        #region 破棄

        /// <summary>
        /// DownloadComponent 破棄
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed because no unmanaged resources are held beyond the
            // control released by Dispose(bool).
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// DownloadComponent 破棄
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the event control is released. A download that is still running skips its
            // events once the control is gone.
            if (disposing)
            {
                if (this._eventCtrl != null)
                {
                    this._eventCtrl.Dispose();
                    // Clearing the field is what FtpDownloadEvent and FtpDownloadFinalEvent check
                    // before queuing events.
                    this._eventCtrl = null;
                }
            }

        }
        #endregion

        #region 非同期用コントロール
        /// <summary>
        /// 非同期用コントロール
        /// </summary>
        private class EventControl : Control
        {
            public EventControl()
            {
                // CreateControl makes the window handle on the constructing thread, which
                // BeginInvoke needs to queue calls to that thread.
                CreateControl();
            }
        }
        #endregion
        #region デリゲート処理

        /// <summary>
        /// Delegate types used with Control.BeginInvoke, which needs a delegate it can call with
        /// the supplied argument array.
        /// </summary>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>ダウンロードスレッドデリゲート</summary>
        private delegate void FTPConnectionDelegate(
                                        string[] saveFileName
                                        , string[] downloadFileName
                                        , Nd400Component equipment
                                        , string path
                                        , bool viewerCheck);
        #endregion
    }
}

/*
 * Runs a recorder download through a controller that reports progress and completion by callbacks,
 * and republishes them as DownloadEvent and DownloadFinalEvent. GetDownloadFileNames checks and
 * stores the channel set and time range. StartDownloadFiles can copy viewer files into the target
 * folder, then logs on for download and sends the command using the stored values, so
 * GetDownloadFileNames must run first. The controller callbacks are posted through a hidden
 * control onto the thread that built this component before the events are raised. Flags shared by
 * the public calls and the callbacks record whether a download is running, whether any progress
 * arrived and whether the caller stopped it.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System.IO;
using System.Collections.ObjectModel;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
    /// <summary>
    /// ファイルダウンロード操作を制御するコンポーネント
    /// </summary>
    public class DownLoadComponent : IFtpDownload, ICommand, IDisposable
    {
        #region プライベート変数宣言

        /// <summary>
        /// ダウンロードファイルの拡張子なしファイル名
        /// </summary>
        private const string fileName = "RT416file";

        /// <summary>
        /// コントローラのシステムデフォルトからIFrameを受け取るクラス
        /// </summary>
        private class EventControl : Control
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public EventControl()
                : base()
            {
                //
                // ハンドルを作る
                //
                CreateControl();
            }
        }

        /// <summary>
        /// 別スレッドのイベントをコントローラのシステムデフォルトで実行するためのインスタンス
        /// </summary>
        private EventControl _eventCtrl;

        /// <summary>
        /// 非同期呼出しイベントの為のデリゲート宣言
        /// </summary>
        /// <param name="e">指定した DownloadEvent に関連データを格納する DownloadEventArgs</param>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);

        /// <summary>
        /// 非同期呼出しファイナルイベントの為のデリゲート宣言
        /// </summary>
        /// <param name="e">指定した DownloadFinalEvent に関連データを格納する DownloadFinalEventArgs</param>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>
        /// 非同期呼出しのレコーダログオフの為のデリゲート宣言
        /// </summary>
        private delegate void RecorderLogOff();
        
        /// <summary>
        /// ダウンロード制御を行うコンポーネント
        /// </summary>
        private Rt416Component _equipment;

        /// <summary>
        /// ダウンロード開始時間
        /// </summary>
        private DateTime _dlStartTime;

        /// <summary>
        /// ダウンロード終了時間
        /// </summary>
        private DateTime _dlEndTime;

        /// <summary>
        /// ダウンロードCh
        /// </summary>
        private int[] _dlChNo;

        /// <summary>
        /// Viewerコピー結果
        /// </summary>
        private ViewerCopyResult _viewerCopyCheck = ViewerCopyResult.None;

        /// <summary>
        /// ダウンロード中フラグ
        /// </summary>
        private bool _downloadingFlg = false;

        /// <summary>
        /// ダウンロード対象ファイル有無
        /// </summary>
        private bool _downloadFileExistFlg = false;

        /// <summary>
        /// ダウンロード停止フラグ
        /// </summary>
        private bool _downloadStopFlg = false;

        /// <summary>
        /// 拡張子無しファイル名_YYYYMMDDhhmmss_Chの配列
        /// </summary>
        private string[] files;

        #endregion

        #region イベント

        /// <summary>
        /// ダウンロード中イベント
        /// </summary>
        public event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        public event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。SDKのダウンロード通知イベントを受け取るよう登録する。
        /// </summary>
        /// <param name="equipment">RT416機器</param>
        public DownLoadComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment is an Rt416Component; the
            // controller it exposes is the only source of download callbacks.
            this._equipment = (Rt416Component)equipment;
            // The control gets its handle on the constructing thread, and every later BeginInvoke
            // on it runs the posted delegate on that thread, so the component should be built on
            // the thread that is meant to receive the events.
            this._eventCtrl = new EventControl();
            // Both controller callbacks are bound to this instance's handlers, which post work to
            // _eventCtrl instead of raising the public events directly.
            this._equipment.Rt416Controller.DownloadProgress += new Rt416Controller._IRt416ControllerControlEvents_DownloadProgressEventHandler(Rt416Controller_DownloadProgress);
            this._equipment.Rt416Controller.DownloadCompleted += new Rt416Controller._IRt416ControllerControlEvents_DownloadCompletedEventHandler(Rt416Controller_DownloadCompleted);
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// ダウンロード対象ファイルの名称リストを取得する
        /// </summary>
        /// <param name="chNo">Ch番号,連続データする場合は複数）</param>
        /// <param name="startTime">開始時刻</param>
        /// <param name="endTime">終了時刻</param>
        /// <param name="audioCheck">オーディオ</param>
        /// <returns>ダウンロード対象ファイルの名称リスト</returns>
        public Collection<string> GetDownloadFileNames(int[] chNo, AsDateTime startTime, AsDateTime endTime,bool audioCheck)
        {
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.GetDownloadFileNames()");

            // Both flags are cleared at the start of each sequence, because the completion handler
            // reads _downloadFileExistFlg to decide whether to report NoFile and _downloadStopFlg
            // to decide whether to report at all.
            _downloadStopFlg = false;
            _downloadFileExistFlg = false;

            // 引数チェック
            if (chNo == null)
            {
                throw new ArgumentNullException("chNo");
            }
            // Casting to object makes these reference null checks, which any == operator on
            // AsDateTime cannot change.
            if ((object)startTime == null)
            {
                throw new ArgumentNullException("startTime");
            }
            if ((object)endTime == null)
            {
                throw new ArgumentNullException("endTime");
            }

            // ローカルタイムに変換しておく
            this._dlStartTime = startTime.LocalTime;
            // Both ends are kept in local time, and the controller's Download call receives them
            // in that form.
            this._dlEndTime = endTime.LocalTime;

            // 開始時間と終了時間の差がマイナスの場合
            if ((this._dlEndTime.CompareTo(this._dlStartTime)) < 0)
            {
                // Only an end earlier than the start is rejected; equal start and end times pass,
                // because CompareTo returns 0 for them.
                throw new ArgumentException("開始日付、終了日付が不正");
            }

            // The array is stored as given; DownloadCh turns it into a bit mask when the download
            // starts.
            this._dlChNo = chNo;

            //ダウンロード対象ファイルの名称リストを使用しない為、空のリストを返す（エラー処理防止）
            Collection < string > returnList = new Collection<string>();
            // The list is always empty; CheckFileNameINFolder and StartDownloadFiles take it back
            // as an argument and never read it.
            return returnList;

        }

        /// <summary>
        /// ダウンロード予定のファイル名がフォルダ内に存在するか判定する
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルの名称リスト</param>
        /// <param name="path">ダウンロード先フォルダパス</param>
        /// <param name="sdCheck">SDフォーマットなどで無駄なファイルが残っている時はTrue</param>
        /// <returns>ダウンロードファイルが１つでも存在するならTure</returns>
        public bool CheckFileNameINFolder(Collection<string> downloadFileNameList, string path, bool sdCheck)
        {
            // Always reports that no target file already exists, whatever list, path or sdCheck is
            // passed.
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.CheckFileNameinFolder()");
            //ダウンロード対象ファイルの名称リストを使用しない為、Falseを返す
            return false;
        }

        /// <summary>
        /// ファイルの取得を開始する。
        /// ファイル取得処理をキューして即座に呼出しを返す。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルの名称リスト</param>
        /// <param name="path">ダウンロード先ファイルパス</param>
        /// <param name="viewerCheck">Viewerダウンロードフラグ</param>
        /// <param name="sdCheck">SDフォーマットなどで無駄なファイルが残っている時はTrue</param>
        public void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.StartDownloadFiles()");

            if (string.IsNullOrEmpty(path))
            {
                // A null or empty path is rejected before any copy, logon or command, and the
                // exception's parameter name carries the message text.
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            //RT4Viewer.exeをコピーする
            if (viewerCheck == true)
            {
                try
                {
                    string filePath;
                    foreach (string strValue in files)
                    {
                        // No separator is inserted, so the path must already end with one for the
                        // copies to land inside the folder.
                        filePath = path + strValue;
                        // The third argument overwrites an existing copy in the target folder.
                        File.Copy(ConstantManager.GetAssemblyPath() + strValue, filePath, true);
                    }
                    // Ok is set only after every copy succeeds, and any exception sets Ng; either
                    // way the download goes ahead. When viewerCheck is false the field keeps
                    // whatever value it had before.
                    _viewerCopyCheck = ViewerCopyResult.Ok;
                }
                catch (Exception ex)
                {
                    APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.StartDownloadFiles() ★Exception RT4Viewer.exeCopyエラー：" + ex);
                    _viewerCopyCheck = ViewerCopyResult.Ng;
                }
            }

            // ログオン(ダウンロード用)
            if (LogOnResult.Ok == this._equipment.RecorderLogOn(LogOnCondition.Download))
            {
                //ダウンロード開始コマンド送信 
                int ch = this.DownloadCh();
                // The mask comes from DownloadCh; for example channels {1, 3} give 1 + 4 = 5.
                bool downloadCommand = this._equipment.Rt416Controller.Download(this._dlStartTime, this._dlEndTime, ch, path);
                if (downloadCommand == true)
                {
                    // The flag is set only after the command is accepted, and the completion
                    // callback clears it.
                    _downloadingFlg = true;
                }
                else
                {
                    // コマンド送信失敗
                    this.LogOff();
                    // Logon had succeeded here, so the session is closed before the failure is
                    // reported.
                    this.DownloadStartNg();
                }
            }
            else
            {
                // ログオン失敗
                this.DownloadStartNg();
            }
        }

        /// <summary>
        /// ダウンロード開始失敗処理
        /// </summary>
        private void DownloadStartNg()
        {
            // Both events are raised synchronously on the caller's thread, not through _eventCtrl:
            // first ExcReject with count 0, then the final event carrying the current viewer copy
            // result.
            DownloadEventArgs e = new DownloadEventArgs(DownLoadComponent.fileName, DownloadStatus.ExcReject, 0);
            if (DownloadEvent != null)
            {
                DownloadEvent(this, e);
            }
            DownloadFinalEventArgs f = new DownloadFinalEventArgs(this._viewerCopyCheck);
            if (DownloadFinalEvent != null)
            {
                DownloadFinalEvent(this, f);
            }
        }

        /// <summary>
        /// 進捗イベント処理用デリゲート
        /// </summary>
        private void Rt416Controller_DownloadProgress(int fileNo, int maxFile, int state)
        {
            // Once StopDownloadFiles has set the stop flag, progress callbacks are dropped.
            if (_downloadStopFlg == false)
            {
                // The first progress callback marks that files exist, which stops the completion
                // handler from reporting NoFile.
                _downloadFileExistFlg = true;
                DownloadStatus downloadStatus = DownloadStatus.TransInprogress;
                // Download maps to Over, DownloadEnd to TransEnd and DownloadStart to
                // TransInprogress; any other state keeps the TransInprogress default.
                switch (state)
                {
                    case (int)DownloadProgressStatus.Download:
                        downloadStatus = DownloadStatus.Over;
                        break;
                    case (int)DownloadProgressStatus.DownloadEnd:
                        downloadStatus = DownloadStatus.TransEnd;
                        break;
                    case (int)DownloadProgressStatus.DownloadStart:
                        downloadStatus = DownloadStatus.TransInprogress;
                        break;
                }
                // The file number is padded to four digits, so file 7 gives "RT416file0007";
                // PadLeft never truncates, so 12345 stays five digits. maxFile is passed through
                // as the count.
                DownloadEventArgs downloadEvent = new DownloadEventArgs(DownLoadComponent.fileName + fileNo.ToString().PadLeft(4, '0'), downloadStatus, maxFile);

                // FTPダウンロードイベント実行
                _eventCtrl.BeginInvoke(new AsyncDownloadEvent(this.AsyncFtpDownloadEvent), downloadEvent);

            }
        }

        /// <summary>
        /// ダウンロード完了シーケンス
        /// </summary>
        private void Rt416Controller_DownloadCompleted()
        {
            //ダウンロードフラグOFF
            _downloadingFlg = false;

            // ログオフ
            _eventCtrl.BeginInvoke(new RecorderLogOff(this.LogOff));

            //ダウンロードキャンセルが行われていない場合
            if (_downloadStopFlg == false)
            {
                //ダウンロード０件は進捗イベントが発生しない為
                //ファイナルイベントの前に通知する
                if (_downloadFileExistFlg == false)
                {
                    DownloadEventArgs f = new DownloadEventArgs(DownLoadComponent.fileName, DownloadStatus.NoFile, 0);
                    // Posted delegates run in posting order, so the UI thread sees logoff, then
                    // NoFile, then the final event.
                    _eventCtrl.BeginInvoke(new AsyncDownloadEvent(this.AsyncFtpDownloadEvent), f);
                }

                //ダウンロードファイナルイベント通知
                DownloadFinalEventArgs e = new DownloadFinalEventArgs(_viewerCopyCheck);
                // When a stop was requested, neither NoFile nor the final event is posted, so only
                // logoff follows a cancelled download.
                _eventCtrl.BeginInvoke(new AsyncDownloadFinalEvent(this.AsyncFtpDownloadFinalEvent), e);

            }


        }

        /// <summary>
        /// FTPダウンロードイベント実行用デリゲート
        /// </summary>
        /// <param name="downloadEventArgs">イベントの引数</param>
        private void AsyncFtpDownloadEvent(DownloadEventArgs downloadEventArgs)
        {
            // Runs on _eventCtrl's thread, and a missing subscriber means the notification is
            // dropped.
            if (DownloadEvent != null)
            {
                DownloadEvent(this, downloadEventArgs);
            }
        }

        /// <summary>
        /// FTPダウンロードファイナルイベント実行用デリゲート
        /// </summary>
        /// <param name="downloadFinalEventArgs">イベントの引数</param>
        private void AsyncFtpDownloadFinalEvent(DownloadFinalEventArgs downloadFinalEventArgs)
        {
            if (DownloadFinalEvent != null)
            {
                DownloadFinalEvent(this, downloadFinalEventArgs);
            }
        }

        /// <summary>
        /// レコーダログオフ処理
        /// </summary>
        private void LogOff()
        {
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.LogOff()");
            // Called directly when the start command fails and through _eventCtrl after
            // completion.
            this._equipment.RecorderLogOffFromSearchOrDownload();
        }

        /// <summary>
        /// ファイルの取得を停止する
        /// </summary>
        public void StopDownloadFiles()
        {
            APLog.Print("Rt416", APLog.LogLevel.INFORM, "DownLoadComponent.StopDownloadFiles()");
            
            // The flag is set before the cancel request, so callbacks that arrive during or after
            // cancellation are suppressed.
            this._downloadStopFlg = true;
            this._equipment.Rt416Controller.CancelDownload();
            
        }

        /// <summary>
        /// パケットに格納するために、Ch番号の配列を数値化する
        /// </summary>
        /// <returns>数値化したCh番号</returns>
        private int DownloadCh()
        {
            // Builds a bit mask where channel n sets bit n-1. For example {1, 2, 4} gives 1 + 2 +
            // 8 = 11, and an empty array gives 0. Values are added rather than OR-ed, so a
            // repeated channel carries into the next bit: {1, 1} gives 2.
            int ch = 0;
            for (int i= 0; i < this._dlChNo.Length; i++)
            {
                ch = ch + ( 1 << (this._dlChNo[i] - 1));
            }
            return ch;
        }

        /// <summary>
        /// ダウンロード中かどうか
        /// </summary>
        /// <returns>Ture or False</returns>
        public bool DownloadingCheck()
        {
            // True from an accepted download command until the completion callback, whether the
            // download finished or was cancelled.
            return _downloadingFlg;
        }


        /// <summary>
        /// コンポーネントの開放。明示的開放呼び出し時に使用される。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization is harmless here, since the class defines no finalizer.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// コンポーネントの開放。明示的開放呼び出し時に使用される。
        /// 派生クラスにて本支持関数を実装し、明示的開放時の追加処理を記述し、
        /// 本基底実装のコールを忘れないように。
        /// </summary>
        /// <param name="disposing">明示的開放の場合true、ガベージコレクタによる開放の場合false</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the hidden control is released; the controller callbacks stay bound to this
            // instance.
            if (disposing)
            {
                if (_eventCtrl != null)
                {
                    // コントローラのシステムデフォルトからイベントを受け取るディスパッチコントロールを開放
                    _eventCtrl.Dispose();
                    // Nulling the field makes a second Dispose call do nothing.
                    _eventCtrl = null;
                }
            }

        }

        #endregion
    }
}

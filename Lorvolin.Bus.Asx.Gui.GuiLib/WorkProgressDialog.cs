/*
 * Runs a caller's work handler on a BackgroundWorker while a modal progress dialog is shown, then
 * reports the outcome once the dialog has closed. RunWork wires the dialog's Shown, WorkCanceled
 * and Closing events and the worker's events, then blocks in ShowDialog. Showing the dialog starts
 * the worker, and the worker calls the DoWork subscribers. When the worker completes, it sets the
 * dialog's DialogResult, which ends ShowDialog for a modal form. ReportProgress forwards progress
 * from the work to the dialog and to ProgressChanged subscribers. After ShowDialog returns,
 * RunWorkerCompleted subscribers are raised on the calling thread, and the worker and dialog are
 * disposed and cleared.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 進捗状況を表示させるダイアログを持った非同期処理を行なうメソッドを扱うクラスです。<br />
    /// </summary>
    public class WorkProgressDialog : System.ComponentModel.Component
    {
        #region Delegate

        /// <summary>
        /// WorkProgressIndicationDialog.ReportProgressメソッドをInvokeするデリゲート型。
        /// </summary>
        /// <param name="percentProgress">進捗状況（0～100に設定すること）</param>
        /// <param name="progressParameters">進捗状況の際に使用する引数
        /// （IWorkProgressIndicationDialogにて設定された引数型に従うこと）</param>
        private delegate void ReportProgressDelegate(int percentProgress, params object[] progressParameters);



        #endregion

        #region Fields

        /// <summary>
        /// Exceptional Message (If the work is not started)
        /// </summary>
        private const string EXP_MSG_WORK_ISNT_STARTING
                                    = "The work isn't starting.";

        /// <summary>
        /// 「ワーク開始」を示すイベント
        /// </summary>
        private event System.ComponentModel.DoWorkEventHandler doWork;

        /// <summary>
        /// 「進捗状況変更」を示すイベント
        /// </summary>
        private event System.ComponentModel.ProgressChangedEventHandler progressChanged;

        /// <summary>
        /// 「ワーク完了」を示すイベント
        /// </summary>
        private event System.ComponentModel.RunWorkerCompletedEventHandler runWorkerCompleted;

        /// <summary>
        /// 進捗状況などを表すダイアログ
        /// </summary>
        private IWorkProgressIndicationDialog workProgressIndicationDialog;

        /// <summary>
        /// ワーク中ならばtrueを、そうでなければfalseを示すフラグ
        /// </summary>
        private bool doWorking;

        /// <summary>
        /// 非同期処理を行うバックグラウンドワーカー
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;

        /// <summary>
        /// 非同期で発生された例外オブジェクト
        /// </summary>
        private Exception asyncException;

        #endregion
        /// <summary>
        /// Processing of the time when the component is canceled
        /// </summary>
        /// <param name="disposing">true when throwing out the object, overlapping the Dispose or the finalizer </param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose rather than the finalizer, and only
            // then is the designer container disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required for support of the Windows.Forms Class Composition Designer.<br />
        /// Windows.Forms クラス コンポジション デザイナのサポートに必要です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initialize of the forever variable
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #region Constructors & Destructors
        /////////////////////////////////////////////////////////////////////////
        //Constructors & Destructors

        /// <summary>
        /// コンポーネントクラスの初期化を行うメソッドです。<br />
        /// </summary>
        public WorkProgressDialog()
        {
            // Only the designer container is created here, and the dialog field stays null until
            // RunWork, so IsBusy is false after construction.
            this.InitializeComponent();
        }

        /// <summary>
        /// IContainer インターフェース持つコンポーネントクラスにクラスの入ったコンポーネントを追加します。<br />
        /// </summary>
        /// <param name="container">Container of the component (コンポーネントのコンテナ)</param>
        public WorkProgressDialog(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows.Forms クラス コンポジション デザイナのサポートに必要です。
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        #endregion

        #region Events

        /////////////////////////////////////////////////////////////////////////
        //Events

        /// <summary>
        /// 「ワーク開始」を示すイベント
        /// </summary>
        public event System.ComponentModel.DoWorkEventHandler DoWork
        {
            // Synchronized on an instance accessor locks on this instance, so concurrent subscribe
            // and unsubscribe calls cannot lose a handler from the private delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Subscribers are stored in the private field, which RunWork tests for null and
                // bgWorker_DoWork invokes directly.
                this.doWork += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.doWork -= value;
            }
        }

        /// <summary>
        /// 「進捗状況変更」を示すイベント
        /// </summary>
        public event System.ComponentModel.ProgressChangedEventHandler ProgressChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.progressChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.progressChanged -= value;
            }
        }

        /// <summary>
        /// 「ワーク完了」を示すイベント
        /// </summary>
        public event System.ComponentModel.RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            // Same locking as the DoWork accessors; these subscribers are called once per RunWork,
            // after the dialog closes.
            [System.Runtime.CompilerServices.MethodImpl(
                                    System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.runWorkerCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                                    System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.runWorkerCompleted -= value;
            }
        }

        #endregion

        /// <summary>
        /// 処理を行なっている最中かどうかを取得します。
        /// </summary>
        public bool IsBusy
        {
            // This is true from the point RunWork stores the dialog until it clears it after
            // ShowDialog returns. It does not look at the worker, so it stays true while
            // RunWorkerCompleted subscribers run.
            get { return !(this.workProgressIndicationDialog == null); }
        }

        /// <summary>
        /// 進捗状況などを表すダイアログ上でキャンセルの操作が行われたかどうかを取得します。
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// 現在ワークを実行していない状態で呼び出した場合
        /// </exception>
        public bool CancellationPending
        {
            get
            {
                // Cancellation requests come from the dialog's WorkCanceled and Closing handlers
                // through CancelAsync, and DoWork subscribers are expected to poll this value
                // while a run is active.
                if (this.workProgressIndicationDialog != null)
                {
                    return this.bgWorker.CancellationPending;
                }

                // Outside a RunWork call there is no worker to ask, so the read fails instead of
                // returning false.
                throw new InvalidOperationException(EXP_MSG_WORK_ISNT_STARTING);
            }
        }

        #region Public Methods

        /// <summary>
        /// 指定された引数を用いて複雑なワークを開始します。<br />
        /// </summary>
        /// <param name="workProgressIndicationDialog">
        /// 進捗状況などを表すダイアログ
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// workProgressIndicationDialogがnullの場合
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// ワーカーが処理中だった場合
        /// </exception>
        public void RunWork(IWorkProgressIndicationDialog workProgressIndicationDialog)
        {
            APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.INFO, "WorkProgressDialog.RunWork()");
            // This check happens before anything is wired, so a null dialog leaves no handlers
            // attached.
            if (workProgressIndicationDialog == null)
            {
                throw new ArgumentNullException("workProgressIndicationDialog");
            }
            
            // Without a DoWork subscriber there is nothing to run, so the dialog is never shown
            // and InvalidOperationException is thrown from the else branch.
            if (this.doWork != null)
            {
                // 進捗状況などを表すダイアログオブジェクトの設定
                this.workProgressIndicationDialog = workProgressIndicationDialog;

                // 進捗状況などを表すダイアログのイベント登録
                this.workProgressIndicationDialog.Shown += new EventHandler(workProgressIndicationDialog_DialogShown);
                // WorkCanceled turns a cancel action on the dialog into a cancellation request for
                // the worker.
                this.workProgressIndicationDialog.WorkCanceled += new EventHandler(workProgressIndicationDialog_WorkCanceled);
                // Closing lets the dialog refuse to close while the work is still running.
                this.workProgressIndicationDialog.Closing += new CancelEventHandler(workProgressIndicationDialog_Closing);

                // 非同期処理を行うバックグラウンドワーカーの作成とイベント登録
                this.bgWorker = new BackgroundWorker();
                // CancelAsync throws InvalidOperationException unless WorkerSupportsCancellation
                // is set, and both the WorkCanceled and Closing handlers call it.
                this.bgWorker.WorkerSupportsCancellation = true;
                this.bgWorker.RunWorkerCompleted +=
                                new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                // The worker is only wired here; the Shown handler starts it, so the work begins
                // after the dialog exists and ReportProgress can Invoke on it.
                this.bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);

                // ダイアログ（プログレスバー）の開始
                DialogResult dialogResult = this.workProgressIndicationDialog.ShowDialog();

                // This runs after the modal loop has ended, on the thread that called RunWork, not
                // on the worker thread.
                if (this.runWorkerCompleted != null)
                {
                    bool canceled = false;
                    // If the work threw, the run counts as canceled whatever the dialog returned.
                    if (this.asyncException == null)
                    {
                        // With no exception, canceled follows the dialog result. Example: the
                        // worker finishes with Cancelled false, so the completion handler sets OK,
                        // and canceled becomes false.
                        canceled = dialogResult == DialogResult.Cancel;
                    }
                    else 
                    {
                        // An exception caught in bgWorker_DoWork always marks the run as canceled.
                        canceled = true;
                    }
                    // Result is passed as null, and Error carries the exception kept from
                    // bgWorker_DoWork, or null.
                    RunWorkerCompletedEventArgs eventArgs = new RunWorkerCompletedEventArgs(null, asyncException, canceled);
                    //上記のnullについては、result（実行結果をセットする変数）はフィールド変数呼び出しになっていて、呼び出そうとすると
                    //例外が発生する為(値渡しの方が採用されている)、nullで対応。
                    this.runWorkerCompleted(this, eventArgs);
                }

                // 後始末
                this.bgWorker.Dispose();
                // Clearing the worker makes later Closing checks skip the worker's IsBusy.
                this.bgWorker = null;

                this.workProgressIndicationDialog.Dispose();
                // Clearing the dialog makes IsBusy false again and lets a new RunWork call start.
                // asyncException is reset at the start of the next DoWork rather than here.
                this.workProgressIndicationDialog = null;
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 操作状況などを表すダイアログで規定された進捗を通知します。<br />
        /// </summary>
        /// <param name="percentProgress">進捗状況（0～100の値）</param>
        /// <param name="progressParameters">情報表示に際して使用する引数
        /// （0個以上で設定）</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// percentProgress が無効な値な場合
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// RunWork 呼出し中以外でメソッドが呼ばれた場合
        /// </exception>
        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // Progress is only accepted during RunWork; otherwise InvalidOperationException is
            // thrown.
            if (this.IsBusy)
            {
                // The valid range is 0 to 100 inclusive; for example, 101 throws
                // ArgumentOutOfRangeException and nothing is forwarded.
                if (percentProgress >= 0 && percentProgress <= 100)
                {
                    try
                    {
                        // A dialog that is a Control must be updated on its own UI thread, while
                        // this method is normally called from the worker thread.
                        Control wpidCtrl = this.workProgressIndicationDialog as Control;

                        if (wpidCtrl != null)
                        {
                            // Invoke marshals the call onto the dialog's thread and blocks the
                            // worker until the dialog has handled the report.
                            wpidCtrl.Invoke(
                                new ReportProgressDelegate(
                                    this.workProgressIndicationDialog.ReportProgress),
                                percentProgress,
                                progressParameters);
                        }
                        else
                        {
                            // A dialog that is not a Control is called directly on the caller's
                            // thread.
                            this.workProgressIndicationDialog.ReportProgress(
                                    percentProgress, progressParameters);
                        }

                        if (this.progressChanged != null)
                        {
                            ProgressChangedEventArgs progressChangedEventArgs =
                                                    new ProgressChangedEventArgs(
                                                        percentProgress, progressParameters);

                            // For a multicast delegate, Target is the target of the last
                            // subscriber added. If that target is a Control, the whole delegate is
                            // invoked on that control's thread.
                            Control pcCtrl = this.progressChanged.Target as Control;
                            if (pcCtrl != null)
                            {
                                pcCtrl.Invoke(
                                    this.progressChanged,
                                    this,
                                    progressChangedEventArgs);
                            }
                            else
                            {
                                this.progressChanged(this, progressChangedEventArgs);
                            }
                        }
                    }
                    catch (InvalidOperationException ope)
                    {
                        // An InvalidOperationException, such as from Invoke on a control that
                        // cannot accept it, is logged, and the work carries on without this
                        // report.
                        APLog.Print(APLog.CATEGORY_TRACE, APLog.LogLevel.SYSTEM, ope.ToString());
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("percentProgress");
                }
            }
            else
            {
                throw new InvalidOperationException(EXP_MSG_WORK_ISNT_STARTING);
            }
        }

        #endregion

        #region Methods for Private

        /////////////////////////////////////////////////////////////////////
        //Methods for Private

        #region Event Handler

        /// <summary>
        /// 進捗状況などを表すダイアログのイベント登録を行うメソッドです。<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressIndicationDialog_DialogShown(object sender, EventArgs e)
        {
            // The worker starts only once the dialog is shown, so progress marshalling always has
            // a live dialog to target.
            this.bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 進捗状況などを表すダイアログのキャンセル要求時にバックグラウンドワーカーの
        /// キャンセル要求を行います。<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressIndicationDialog_WorkCanceled(object sender, EventArgs e)
        {
            // This only sets CancellationPending; the work stops when the DoWork subscribers check
            // it.
            this.bgWorker.CancelAsync();
        }

        /// <summary>
        /// 進捗状況などを表すダイアログのCloseが行われた場合にキャンセル等の処理を行います。<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void workProgressIndicationDialog_Closing(object sender, CancelEventArgs e)
        {
            // A close attempted while the work runs is refused and becomes a cancellation request.
            // When the completion handler later sets DialogResult, doWorking has been reset and
            // the worker is no longer busy, so that close goes through.
            if (this.doWorking || (this.bgWorker != null && this.bgWorker.IsBusy))
            {
                e.Cancel = true;
                this.bgWorker.CancelAsync();
            }
        }

        /// <summary>
        /// バックグラウンドワーカー処理開始に対してイベント登録を行うメソッドです。<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // doWorking covers the span of the subscribers' run for the Closing handler, and
                // asyncException is reset so a previous run's error is not reported again.
                this.doWorking = true;
                this.asyncException = null;
                // Subscribers receive the worker's own DoWorkEventArgs, so setting e.Cancel there
                // surfaces as Cancelled in bgWorker_RunWorkerCompleted.
                this.doWork(sender, e);
                System.Windows.Forms.SendKeys.Flush();
            }
            catch (Exception ex)
            {
                // The exception is kept for RunWork's completion report and also goes to the
                // shared exception manager.
                this.asyncException = ex;
                // The exception is stored before it is handed on, so RunWork can still report it.
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
            finally
            {
                // This runs on both normal and exceptional exit, so the Closing handler stops
                // refusing once the work ends.
                this.doWorking = false;
            }
        }

        /// <summary>
        /// バックグラウンドワーカー処理終了に対してイベント登録を行うメソッドです。<br />
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled maps to Cancel and anything else to OK. RunWork reads this value as the
            // ShowDialog result to decide the canceled flag.
            this.workProgressIndicationDialog.DialogResult =
                                            e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
        }

        #endregion

        #endregion
    }
}

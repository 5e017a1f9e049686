/*
 * Runs a settings tab with three administrator-only database actions: initialize the database,
 * save it to a ".bak" backup file, and load it back from one. Each button handler checks
 * SetupData.Instance.AdminFlag and then confirms or asks for a file. It then hands a new
 * WorkProgressDialog to the shared DatabaseMaintenance object and runs it behind a
 * ProgressBarForm. _wpd_RunWorkerCompleted reads _maintenance.Result, shows the matching message
 * and sets progressCompleted only for result 0. The initialize and load handlers restart the
 * application through ExceptionManager.RebootMe when that flag is true; save never restarts. After
 * a run with a valid file name, the last save and open folders are written back to SetupData for
 * the next dialog.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    ///-----------------------------------------------------------------------
    /// <summary>
    ///     中項目(データメンテナンス画面
    /// </summary>
    ///-----------------------------------------------------------------------
    public class MiddleItemMaintenanceManagement : MiddleItemBase
    {
        #region フィールド定義

        /// <summary>
        /// データメンテナンス画面のリソースマネージャ
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// データベースメンテナンス
        /// </summary>
        private DatabaseMaintenance _maintenance = new DatabaseMaintenance();

        /// <summary>
        /// ダイアログファイルの拡張子
        /// </summary>
        private const string BACKUP_FILE_EXTENSION = ".bak";

        /// <summary>
        /// ダイアログのフィルタリング文字列
        /// </summary>
        private const string DIALOG_FILTER_STRING = "bak files (*.bak)|*.bak";

        /// <summary>
        /// 作業中プログレス表示ダイアログ
        /// </summary>
        private WorkProgressDialog _wpd;

        /// <summary>
        /// ファイルのパス
        /// </summary>
        private FileInfo info;

        /// <summary>
        /// 中項目タブページ完了状態フラグ
        /// </summary>
        private bool progressCompleted;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemMaintenanceManagement()
        {
            // InitializeComponent must run first so the designer-built controls exist; the tab
            // caption comes from the Strings resource of this assembly, not from the designer
            // resources.
            this.InitializeComponent();
            this.TabName = this._resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_MANAGEMENT");
        }

        #endregion

        #region メソッド(データメンテナンス、イベントハンドラ)

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void MiddleItemMaintenanceManagement_Load(object sender, EventArgs e)
        {
            // Dialog setup waits for Load rather than the constructor; both dialogs take their
            // starting folders from SetupData here, and the click handlers set the folder again
            // before each ShowDialog.
            this.InitializeSaveFileDialog();
            this.InitializeOpenFileDialog();
        }

        /// <summary>
        /// 初期化クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // アクセス権チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Users without the admin flag only see this information box; the handler returns
                // before any confirmation, so the database is untouched.
                MessageBox.Show(                                  // メッセージ表示
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),           // メッセージ文言
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),             // タイトル
                    MessageBoxButtons.OK,                         // メッセージボタン
                    MessageBoxIcon.Information,                  // アイコン
                    MessageBoxDefaultButton.Button1,              // デフォルトボタン
                    0);                                           // オプション

                // 処理終了
                return;
            }

            // 確認メッセージを表示
            if (MessageBox.Show(
                this._resourceManager.GetString("COM_MSG_TEXT_INITIALIZE"),
                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2,
                0) != DialogResult.OK)
            {
                // The confirmation defaults to its second button, Cancel, so pressing Enter ends
                // the handler without initializing anything.
                return;
            }

            ProgressBarForm progress;

            // The progress form and worker live only inside this block; the wait cursor stays
            // until the block has finished, and progressCompleted is read only afterwards.
            using (_wpd = new WorkProgressDialog())
            {
                this.Cursor = Cursors.WaitCursor;

                // プログレス表示ダイアログを生成
                progress = new ProgressBarForm(
                                "MNT_CTL_MNG_PROG_INIT_TITLE", 
                                "MNT_CTL_MNG_PROG_INITIALIZE");
                progress.NoDispCancel();                               // 項目のキャンセルを不可にする
                progress.NoControlBox();                               // 項目ボックスを不可にする

                // The completion handler is attached before the maintenance call and RunWork, so
                // _wpd_RunWorkerCompleted handles the outcome of this run and sets
                // progressCompleted for the check below.
                _wpd = new WorkProgressDialog();
                _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                
                // _maintenance is one DatabaseMaintenance shared by all three actions; the worker
                // is handed to it before RunWork, and its Result, read by the completion handler,
                // decides both the message and the restart.
                _maintenance.InitializeDBData(_wpd);
                // RunWork gets the progress form built above; the flag check after this block
                // relies on the completion handler having run for this call.
                _wpd.RunWork(progress);
            }

            // カーソルを元に戻す
            this.Cursor = Cursors.Default;

            // OKボタンの時にソフトの再起動を行う
            if (progressCompleted)
            {
                // Reached only when the completion handler saw result 0 and the user closed its OK
                // box; an error code or a cancelled run leaves the flag false and the application
                // keeps running.
                ExceptionManager.RebootMe();
            }
        }

        /// <summary>
        /// データ保存クリックイベント
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // アクセス権チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Same admin gate as initialize; users without the flag never see the save dialog.
                MessageBox.Show(                                  // メッセージ表示
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),           // メッセージ文言
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),             // タイトル
                    MessageBoxButtons.OK,                         // メッセージボタン
                    MessageBoxIcon.Information,                  // アイコン
                    MessageBoxDefaultButton.Button1,              // デフォルトボタン
                    0);                                           // オプション

                // 処理終了
                return;
            }

            // This start value is never used; the path is taken from the dialog once it returns
            // OK.
            string filePath = "";
            
            // The proposed name is the configured SaveDatabaseFileName, an underscore, a 14-digit
            // local timestamp (year, month, day, hour, minute, second, each zero padded) and
            // ".bak", so saves made in different seconds get different default names.
            this.saveFileDialog.FileName = ConstantManager.Instance.GetAsString("SaveDatabaseFileName") +
                "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + BACKUP_FILE_EXTENSION;
            this.saveFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_SAVE");
            // The folder is set on every click, not only at Load, so a folder remembered by an
            // earlier save in this session is used.
            this.saveFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;

            // Closing the dialog with Cancel leaves the database and the stored folder unchanged.
            if (this.saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            filePath = this.saveFileDialog.FileName;
            // FileInfo.Extension keeps the leading dot and only the last suffix: "db.bak" and
            // "db.old.bak" both give ".bak", while "db.bak.txt" gives ".txt".
            this.info = new FileInfo(filePath);

            // String.Equals here is ordinal and case sensitive, so a name ending in ".BAK" does
            // not match and goes to the warning branch below.
            if (this.info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                ProgressBarForm progress;

                using (_wpd = new WorkProgressDialog())
                {
                    this.Cursor = Cursors.WaitCursor;

                    // プログレス表示ダイアログを生成
                    progress = new ProgressBarForm("MNT_CTL_MNG_PROG_SAVE_TITLE",
                        "MNT_CTL_MNG_PROG_SAVE");
                    progress.NoDispCancel();                               // 項目のキャンセルを不可にする
                    progress.NoControlBox();                               // 項目ボックスを不可にする

                    _wpd = new WorkProgressDialog();
                    _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                    
                    // The chosen path goes to SaveDBData with the worker; if the file already
                    // existed, the overwrite question was answered in saveFileDialog_FileOk before
                    // the dialog closed.
                    _maintenance.SaveDBData(filePath, _wpd);
                    _wpd.RunWork(progress);
                }

                // バックアップファイル格納ディレクトリ情報（パス）を更新
                if (this.saveFileDialog.FileName.Length > 0 &&
                    this.saveFileDialog.FileName.Length < 260)
                {
                    // Only a full name of 1 to 259 characters updates the stored folder;
                    // Path.GetDirectoryName drops the file part, so "D:\backup\db.bak" stores
                    // "D:\backup". The folder is stored whatever result the run had.
                    SetupData.Instance.SetUpDataSaveDialogDirectory =
                        Path.GetDirectoryName(this.saveFileDialog.FileName);
                }

                // カーソルを元に戻す
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Any other extension only shows this warning; nothing is written and the stored
                // folder is kept.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }

        /// <summary>
        /// データ読み込みクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // アクセス権チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Same admin gate; users without the flag never reach the file dialog or the load.
                MessageBox.Show(                                  // メッセージ表示
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),           // メッセージ文言
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),             // タイトル
                    MessageBoxButtons.OK,                         // メッセージボタン
                    MessageBoxIcon.Information,                  // アイコン
                    MessageBoxDefaultButton.Button1,              // デフォルトボタン
                    0);                                           // オプション

                // 処理終了
                return;
            }

            string filePath = "";

            // Clearing the name means an earlier pick is not preselected; the folder again comes
            // from SetupData, so a load starts where the last valid load was taken from.
            this.openFileDialog.FileName = "";
            this.openFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_OPEN");
            this.openFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;

            // Cancel in the file dialog returns before the confirmation, so no question is asked
            // without a chosen file.
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // 確認メッセージを表示
            if (MessageBox.Show(
                this._resourceManager.GetString("COM_MSG_TEXT_LOAD"),
                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2,
                0) != DialogResult.OK)
            {
                // The confirmation comes after the file is chosen and defaults to Cancel;
                // declining leaves the database and the stored open folder as they were.
                return;
            }
            filePath = this.openFileDialog.FileName;
            // Same extension test as in the save path: ordinal, case sensitive, and only the last
            // suffix counts.
            this.info = new FileInfo(filePath);

            if (this.info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                ProgressBarForm progress;

                using (_wpd = new WorkProgressDialog())
                {
                    this.Cursor = Cursors.WaitCursor;
                    // プログレス表示ダイアログを生成
                    progress = new ProgressBarForm("MNT_CTL_MNG_PROG_LOAD_TITLE",
                                    "MNT_CTL_MNG_PROG_LOAD");
                    progress.NoDispCancel();                // 項目のキャンセルを不可にする
                    progress.NoControlBox();                // 項目ボックスを不可にする

                    _wpd = new WorkProgressDialog();
                    _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                    
                    // LoadDBData gets the path and the worker; unlike save, a zero result from
                    // this run leads to the restart below.
                    _maintenance.LoadDBData(filePath, _wpd);
                    _wpd.RunWork(progress);
                }

                // バックアップファイルが格納されているディレクトリ情報（パス）を更新
                if (this.openFileDialog.FileName.Length > 0 &&
                    this.openFileDialog.FileName.Length < 260)
                {
                    // Kept apart from the save folder, so saving and loading each remember their
                    // own location.
                    SetupData.Instance.SetUpDataOpenDialogDirectory =
                        Path.GetDirectoryName(this.openFileDialog.FileName);
                }

                // カーソルを元に戻す
                this.Cursor = Cursors.Default;

                // OKボタンの時にソフトの再起動を行う
                if (progressCompleted)
                {
                    // As with initialize, only a zero result sets the flag, and the restart comes
                    // after the cursor has been reset above.
                    ExceptionManager.RebootMe();
                }

            }
            else
            {
                // Names not ending in ".bak" are refused here before any load, and no restart
                // follows.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NOT_READ"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    0);
            }
        }

        /// <summary>
        /// プログレスバーのバックグランドの処理終了した際に呼ばれる
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //初期・保存・読込共通完了フラグ初期化
            progressCompleted = false;

            // 終了要因がキャンセルでなければメッセージを表示する
            if (!e.Cancelled)
            {
                // 処理の結果に応じたメッセージを表示
                switch (_maintenance.Result)
                {
                    // 正常終了
                    case 0:
                        // The flag was cleared at entry, so a success from an earlier run cannot
                        // carry over. It is set only after this modal box has been closed, so the
                        // caller sees true only once the user has acknowledged the result.
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_OK"),                                // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK"),                             // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Information,                                                            // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        //OKボタンが押されてから再起動を行うフラグを設定
                        progressCompleted = true;
                        break;

                    // 異常終了
                    case 1:
                        // Code 1 uses its own caption; codes 2 to 6 below share
                        // MNT_MSG_CAPTION_SETTING_DATA and differ only in text. None of them sets
                        // progressCompleted, so no restart follows.
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_NG"),                               // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG"),                           // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // 異常終了(サービス停止)
                    case 2:
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_CTL_RESULT_SERVICE_STOP_NG"),                       // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"),                        // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // 異常終了(サービス開始)
                    case 3:
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_CTL_RESULT_SERVICE_START_NG"),                      // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"),                        // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // 異常終了(ログ取込連動)
                    case 4:
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_CTL_RESULT_LOG_IMPORT_NG"),                         // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"),                        // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // 異常終了(レジストリコピー)
                    case 5:
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_CTL_RESULT_REGISTRY_NG"),                           // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"),                        // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // 異常終了(バージョン不正存在チェック失敗)
                    case 6:
                        MessageBox.Show(
                            this._resourceManager.GetString("MNT_CTL_RESULT_VERSION_NG"),                            // メッセージ文言
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"),                        // タイトル
                            MessageBoxButtons.OK,                                                                   // メッセージボタン
                            MessageBoxIcon.Exclamation,                                                             // アイコン
                            MessageBoxDefaultButton.Button1,                                                        // デフォルトボタン
                            0);                                                                                     // オプション
                        break;

                    // Any result outside 0 to 6 shows nothing and leaves the flag false; a
                    // cancelled run skips the switch entirely, so the caller neither reports nor
                    // restarts.
                    default:
                        break;
                }
            }
        }

        #endregion

        #region メソッド(初期処理)

        /// <summary>
        /// データ保存ファイルダイアログの初期化処理
        /// </summary>
        private void InitializeSaveFileDialog()
        {
            this.saveFileDialog.FileName = "";
            this.saveFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;
            // The dialog's own overwrite warning is off because saveFileDialog_FileOk asks its own
            // question when the file exists; with both on, the user would be asked twice.
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.Filter = DIALOG_FILTER_STRING;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing here does not shift relative paths used elsewhere.
            this.saveFileDialog.RestoreDirectory = true;
            // DefaultExt has no dot; a name typed without an extension gets ".bak" appended, and
            // so passes the extension test in btnSave_Click.
            this.saveFileDialog.DefaultExt = "bak";
        }

        /// <summary>
        /// データ読み込みファイルダイアログの初期化処理
        /// </summary>
        private void InitializeOpenFileDialog()
        {
            this.openFileDialog.FileName = "";
            this.openFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;
            // The open dialog has no overwrite setting and no FileOk handler; the extension test
            // and the confirmation happen in btnLoad_Click after it closes.
            this.openFileDialog.Filter = DIALOG_FILTER_STRING;
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.DefaultExt = "bak";
        }

        #endregion

        /// <summary>
        /// 保存ファイルOKボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生インスタンス情報</param>
        /// <param name="e">イベントの状態情報が格納されているクラスの情報</param>
        private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // File.Exists is checked first and && short-circuits, so the question appears only for
            // an existing file. OK lets the dialog close and the save later writes to that path;
            // Cancel, the default button, sets e.Cancel so the dialog stays open for another name.
            if(File.Exists(this.saveFileDialog.FileName) && MessageBox.Show(                                     // メッセージ表示
                this._resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"),           // メッセージ文言
                this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),             // タイトル
                MessageBoxButtons.OKCancel,                         // メッセージボタン
                MessageBoxIcon.Question,                  // アイコン
                MessageBoxDefaultButton.Button2,              // デフォルトボタン
                0) != DialogResult.OK)                                           // オプション
            {
                e.Cancel = true;
            }
        }

        #region デザイナで自動生成されたコード

        /// <summary>
        /// リソースの後始末を行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base class releases its own resources whether or not disposing is true.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemMaintenanceManagement));
            this.tblMain = new TableLayoutPanel();
            this.lblInit = new Label();
            this.lblLoad = new Label();
            this.lblSave = new Label();
            this.pnlInit = new Panel();
            this.btnInit = new Button();
            this.pnlLoad = new Panel();
            this.btnLoad = new Button();
            this.pnlSave = new Panel();
            this.btnSave = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.openFileDialog = new OpenFileDialog();
            this.tblMain.SuspendLayout();
            this.pnlInit.SuspendLayout();
            this.pnlLoad.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblInit, 0, 2);
            this.tblMain.Controls.Add(this.lblLoad, 0, 1);
            this.tblMain.Controls.Add(this.lblSave, 0, 0);
            this.tblMain.Controls.Add(this.pnlInit, 1, 2);
            this.tblMain.Controls.Add(this.pnlLoad, 1, 1);
            this.tblMain.Controls.Add(this.pnlSave, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblInit
            // 
            resources.ApplyResources(this.lblInit, "lblInit");
            this.lblInit.AutoEllipsis = true;
            this.lblInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblInit.ForeColor = System.Drawing.Color.White;
            this.lblInit.Name = "lblInit";
            // 
            // lblLoad
            // 
            resources.ApplyResources(this.lblLoad, "lblLoad");
            this.lblLoad.AutoEllipsis = true;
            this.lblLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLoad.ForeColor = System.Drawing.Color.White;
            this.lblLoad.Name = "lblLoad";
            // 
            // lblSave
            // 
            resources.ApplyResources(this.lblSave, "lblSave");
            this.lblSave.AutoEllipsis = true;
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Name = "lblSave";
            // 
            // pnlInit
            // 
            resources.ApplyResources(this.pnlInit, "pnlInit");
            this.pnlInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlInit.Controls.Add(this.btnInit);
            this.pnlInit.Name = "pnlInit";
            // 
            // btnInit
            // 
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.BackColor = System.Drawing.SystemColors.Control;
            this.btnInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInit.Name = "btnInit";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // pnlLoad
            // 
            resources.ApplyResources(this.pnlLoad, "pnlLoad");
            this.pnlLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLoad.Controls.Add(this.btnLoad);
            this.pnlLoad.Name = "pnlLoad";
            // 
            // btnLoad
            // 
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pnlSave
            // 
            resources.ApplyResources(this.pnlSave, "pnlSave");
            this.pnlSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSave.Controls.Add(this.btnSave);
            this.pnlSave.Name = "pnlSave";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.FileOk += new CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // MiddleItemMaintenanceManagement
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMaintenanceManagement";
            this.Load += new EventHandler(this.MiddleItemMaintenanceManagement_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlInit.ResumeLayout(false);
            this.pnlLoad.ResumeLayout(false);
            this.pnlSave.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Rows from the top are save (row 0), load (row 1) and initialize (row 2); column 0 holds
        /// each label and column 1 the panel with its button.
        /// </summary>
        private TableLayoutPanel tblMain;
        private Panel pnlInit;
        private Button btnInit;
        private Label lblInit;
        private Panel pnlLoad;
        private Button btnLoad;
        private Label lblSave;
        private Label lblLoad;
        private Panel pnlSave;
        private Button btnSave;
        /// <summary>
        /// Its FileOk event is wired to saveFileDialog_FileOk in InitializeComponent; the open
        /// dialog below has no such handler.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;

        #endregion
    }
}

/*
 * Shows the equipment error log or the network error log, chosen in a drop-down, with the date,
 * contents, equipment name and camera name of each entry, and can save the list to CSV. On load
 * the equipment error log is selected and the list is filled. The Display button and
 * UpdateInformation then read the logs again for the current choice. Each refresh opens its own
 * LogInfo, and a nonzero result is treated as no data. Saving exports the rows already shown and
 * remembers the folder in RecorderLogSaveDialogDirectory, which is a different setting from the
 * one the AS log screen uses.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// メンテナンス 機器ログ画面（機器異常ログ・ネットワーク異常ログの表示）
    /// </summary>
    public class MiddleItemMaintenanceEquipmentLog : MiddleItemBase
    {
        #region 定数
        /// <summary>ログ種別：機器異常ログ</summary>
        private const int LOG_KIND_HARDWARE_ERROR = 0;
        /// <summary>ログ種別：ネットワーク異常ログ</summary>
        private const int LOG_KIND_NETWORK_ERROR = 1;
        /// <summary>発生日時の表示形式</summary>
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";
        #endregion

        #region フィールド
        /// <summary>リソースマネージャー</summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemMaintenanceEquipmentLog).Assembly);
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblLogKindTitle;
        private System.Windows.Forms.Panel pnlLogKind;
        private System.Windows.Forms.ComboBox cboLogKind;
        private System.Windows.Forms.Button btnDisplay;
        private System.Windows.Forms.Label lblLogListTitle;
        private System.Windows.Forms.Panel pnlLogList;
        private System.Windows.Forms.ListView lvwLogList;
        private System.Windows.Forms.ColumnHeader colDateTime;
        private System.Windows.Forms.ColumnHeader colContents;
        private System.Windows.Forms.ColumnHeader colEquipment;
        private System.Windows.Forms.ColumnHeader colCamera;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnSave;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メンテナンス 機器ログ画面
        /// </summary>
        public MiddleItemMaintenanceEquipmentLog()
        {
            // The designer controls must exist before the tab name is set and before the Load
            // handler runs.
            InitializeComponent();

            // タブの表示名
            this.TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_EQUIPMENT_LOG");
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void MiddleItemMaintenanceEquipmentLog_Load(object sender, EventArgs e)
        {
            // Index 0 matches the first item added to cboLogKind, so the first fill shows the
            // equipment error log.
            this.cboLogKind.SelectedIndex = LOG_KIND_HARDWARE_ERROR;
            DispLogList();
        }

        /// <summary>
        /// 表示ボタンクリック
        /// </summary>
        private void btnDisplay_Click(object sender, EventArgs e)
        {
            DispLogList();
        }

        /// <summary>
        /// 保存ボタンクリック：一覧を CSV ファイルに保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The exported rows are exactly what the list view holds, including an empty list
            // after a failed read. The dialog starts in the folder this screen used last time.
            string directory = CsvFileWriter.SaveWithDialog(this, SetupData.Instance.RecorderLogSaveDialogDirectory, CsvFileWriter.GetRows(this.lvwLogList));
            // A null return leaves the remembered folder unchanged.
            if (directory != null)
            {
                SetupData.Instance.RecorderLogSaveDialogDirectory = directory;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 情報更新
        /// </summary>
        public override void UpdateInformation()
        {
            DispLogList();
        }

        /// <summary>
        /// 選択されたログ種別のログ一覧を表示する（新しい順、表示件数は MaxDispLogForSetupAp まで）
        /// </summary>
        private void DispLogList()
        {
            // The current cursor is kept so it can be restored once loading ends.
            Cursor crs = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // Repainting is held off until EndUpdate below, so clearing the list and adding many
            // rows redraws it only once.
            this.lvwLogList.BeginUpdate();
            this.lvwLogList.Items.Clear();

            Collection<LogInfoModel> logData = null;
            using (LogInfo logInfo = new LogInfo())
            {
                int result;
                // Only index 1 selects the network log; index 0 and -1 (no selection) both read
                // the equipment error log.
                if (this.cboLogKind.SelectedIndex == LOG_KIND_NETWORK_ERROR)
                {
                    result = logInfo.GetNetworkErrorLog(false, out logData);
                }
                else
                {
                    result = logInfo.GetHardwareErrorLog(false, out logData);
                }
                // A nonzero result discards any returned collection, so the list and the count end
                // up empty instead of partly filled.
                if (result != 0)
                {
                    logData = null;
                }
            }

            if (logData != null)
            {
                foreach (LogInfoModel log in logData)
                {
                    // Formatting with the invariant culture gives the same date text on every
                    // regional setting, and that text also goes into the CSV export.
                    ListViewItem item = new ListViewItem(log.OutbreakTime.ToString(DATE_TIME_FORMAT, CultureInfo.InvariantCulture));
                    item.SubItems.Add(log.LogContents);
                    // The column order here must follow the column headers added in
                    // InitializeComponent: date, contents, equipment, then camera.
                    item.SubItems.Add(log.DispEquipmentName);
                    item.SubItems.Add(log.DispCameraName);
                    // The row keeps its LogInfoModel in Tag.
                    item.Tag = log;
                    this.lvwLogList.Items.Add(item);
                }
            }
            this.lvwLogList.EndUpdate();

            // The count comes from the list view itself, so it always matches the rows that were
            // added.
            this.lblCount.Text = this.lvwLogList.Items.Count.ToString();

            // The cursor saved at the start is put back as the last step.
            System.Windows.Forms.Cursor.Current = crs;
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceEquipmentLog));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogKindTitle = new System.Windows.Forms.Label();
            this.pnlLogKind = new System.Windows.Forms.Panel();
            this.cboLogKind = new System.Windows.Forms.ComboBox();
            this.btnDisplay = new System.Windows.Forms.Button();
            this.lblLogListTitle = new System.Windows.Forms.Label();
            this.pnlLogList = new System.Windows.Forms.Panel();
            this.lvwLogList = new System.Windows.Forms.ListView();
            this.colDateTime = new System.Windows.Forms.ColumnHeader();
            this.colContents = new System.Windows.Forms.ColumnHeader();
            this.colEquipment = new System.Windows.Forms.ColumnHeader();
            this.colCamera = new System.Windows.Forms.ColumnHeader();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlLogKind.SuspendLayout();
            this.pnlLogList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblLogKindTitle, 0, 0);
            this.tblMain.Controls.Add(this.pnlLogKind, 1, 0);
            this.tblMain.Controls.Add(this.lblLogListTitle, 0, 1);
            this.tblMain.Controls.Add(this.pnlLogList, 1, 1);
            this.tblMain.Name = "tblMain";
            // 
            // lblLogKindTitle
            // 
            resources.ApplyResources(this.lblLogKindTitle, "lblLogKindTitle");
            this.lblLogKindTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblLogKindTitle.ForeColor = System.Drawing.Color.White;
            this.lblLogKindTitle.Name = "lblLogKindTitle";
            // 
            // pnlLogKind
            // 
            resources.ApplyResources(this.pnlLogKind, "pnlLogKind");
            this.pnlLogKind.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLogKind.Controls.Add(this.cboLogKind);
            this.pnlLogKind.Controls.Add(this.btnDisplay);
            this.pnlLogKind.Controls.Add(this.btnSave);
            this.pnlLogKind.Name = "pnlLogKind";
            // 
            // cboLogKind
            // 
            resources.ApplyResources(this.cboLogKind, "cboLogKind");
            this.cboLogKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLogKind.Items.AddRange(new object[] {
            resources.GetString("cboLogKind.Items"),
            resources.GetString("cboLogKind.Items1")});
            this.cboLogKind.Name = "cboLogKind";
            // 
            // btnDisplay
            // 
            resources.ApplyResources(this.btnDisplay, "btnDisplay");
            this.btnDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisplay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.UseVisualStyleBackColor = false;
            this.btnDisplay.Click += new System.EventHandler(this.btnDisplay_Click);
            // 
            // lblLogListTitle
            // 
            resources.ApplyResources(this.lblLogListTitle, "lblLogListTitle");
            this.lblLogListTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblLogListTitle.ForeColor = System.Drawing.Color.White;
            this.lblLogListTitle.Name = "lblLogListTitle";
            // 
            // pnlLogList
            // 
            resources.ApplyResources(this.pnlLogList, "pnlLogList");
            this.pnlLogList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLogList.Controls.Add(this.lvwLogList);
            this.pnlLogList.Controls.Add(this.lblCountTitle);
            this.pnlLogList.Controls.Add(this.lblCount);
            this.pnlLogList.Name = "pnlLogList";
            // 
            // lvwLogList
            // 
            resources.ApplyResources(this.lvwLogList, "lvwLogList");
            this.lvwLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDateTime,
            this.colContents,
            this.colEquipment,
            this.colCamera});
            this.lvwLogList.FullRowSelect = true;
            this.lvwLogList.HideSelection = false;
            this.lvwLogList.Name = "lvwLogList";
            this.lvwLogList.UseCompatibleStateImageBehavior = false;
            this.lvwLogList.View = System.Windows.Forms.View.Details;
            // 
            // colDateTime
            // 
            resources.ApplyResources(this.colDateTime, "colDateTime");
            // 
            // colContents
            // 
            resources.ApplyResources(this.colContents, "colContents");
            // 
            // colEquipment
            // 
            resources.ApplyResources(this.colEquipment, "colEquipment");
            // 
            // colCamera
            // 
            resources.ApplyResources(this.colCamera, "colCamera");
            // 
            // lblCountTitle
            // 
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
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
            // MiddleItemMaintenanceEquipmentLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMaintenanceEquipmentLog";
            this.Load += new System.EventHandler(this.MiddleItemMaintenanceEquipmentLog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlLogKind.ResumeLayout(false);
            this.pnlLogList.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

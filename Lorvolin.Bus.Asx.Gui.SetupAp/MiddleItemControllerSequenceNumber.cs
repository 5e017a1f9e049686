/*
 * Lists the controller sequences in a grid tab where an administrator can give each one a number
 * from 1 to 9999 or leave it blank (0), then stores the numbers through ControllerNumberSetting.
 * DispNumberList, called on Load and from UpdateInformation, reads the sequences into _numberList
 * and adds one row per model in order, so grid row i always stands for _numberList[i]. The Set
 * button commits the pending edit, validates format and range with CheckNumbers, then uniqueness
 * with CheckDuplication, writes the numbers onto the models by index, saves and reloads. The Save
 * button writes the grid rows to a CSV file through a dialog that remembers its directory.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// コントローラ シーケンス番号設定画面
    /// </summary>
    public class MiddleItemControllerSequenceNumber : MiddleItemBase
    {
        #region 定数
        /// <summary>コントローラ番号の最大桁数</summary>
        private const int MAX_NUMBER_LENGTH = 4;
        /// <summary>コントローラ番号の最小値（0は未設定）</summary>
        private const int MIN_NUMBER = 1;
        /// <summary>コントローラ番号の最大値</summary>
        private const int MAX_NUMBER = 9999;
        #endregion

        #region フィールド
        /// <summary>リソースマネージャー</summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
            typeof(MiddleItemControllerSequenceNumber).Assembly);

        /// <summary>コントローラ番号設定ビジネスロジック</summary>
        private ControllerNumberSetting _controllerNumberSetting = new ControllerNumberSetting();

        /// <summary>シーケンス番号一覧</summary>
        private Collection<ControllerSequenceNumberSettingModel> _numberList = new Collection<ControllerSequenceNumberSettingModel>();
        #endregion

        #region コントロール
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblNumberListTitle;
        private System.Windows.Forms.Panel pnlNumberList;
        private System.Windows.Forms.DataGridView dgvNumberList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        /// <summary>
        /// The grid holds two columns, number then name, in the order given to Columns.AddRange.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnSave;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コントローラ シーケンス番号設定画面
        /// </summary>
        public MiddleItemControllerSequenceNumber()
        {
            // Creates the controls and wires Load and the two button handlers. Rows are added
            // later, when Load fires.
            InitializeComponent();

            // タブの表示名
            this.TabName = _resourceManager.GetString("CNT_CTL_MIDDLE_TITLE_SEQUENCE");
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        private void MiddleItemControllerSequenceNumber_Load(object sender, EventArgs e)
        {
            // Saves the current cursor and shows the wait cursor while the sequences are read.
            Cursor crs = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 番号一覧の表示
            DispNumberList();

            System.Windows.Forms.Cursor.Current = crs;
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理権限なしの場合、メッセージを出力し処理終了。
            if (false == SetupData.Instance.AdminFlag)
            {
                // Without admin rights the click ends here with a notice. No validation or save
                // takes place.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                0);
                return;
            }

            // Pushes the text in an open cell editor into Cell.Value. Otherwise CheckNumbers would
            // read the value from before the edit.
            this.dgvNumberList.EndEdit();

            // 入力チェック
            int[] numbers;
            // Runs before CheckDuplication because it resets valid cells to the window colour. The
            // duplicate check only adds red and never clears it. On any error nothing is copied or
            // saved.
            if (!CheckNumbers(out numbers))
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                0);
                return;
            }
            // At this point each entry is 0 or in 1..9999, and only the non-zero entries are
            // compared.
            if (!CheckDuplication(numbers))
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                                _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                0);
                return;
            }

            Cursor crs = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 番号の更新
            for (int i = 0; i < _numberList.Count; i++)
            {
                // Pairs by index: DispNumberList added one row per model in order, and the grid
                // allows no row adding, deleting or sorting. A blank cell stores 0.
                _numberList[i].ControllerSequenceId = numbers[i];
            }
            RetValue ret = _controllerNumberSetting.UpdateControllerSequence(_numberList);

            System.Windows.Forms.Cursor.Current = crs;

            // A failed update shows an error and still falls through to the reload. The grid then
            // shows the stored numbers, not the typed ones.
            if (ret != RetValue.Normal)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                                _resourceManager.GetString("COM_MSG_CAPTION_ERROR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error,
                                MessageBoxDefaultButton.Button1,
                                0);
            }

            // 保存した内容を再表示
            DispNumberList();
        }

        /// <summary>
        /// 保存ボタンクリック：一覧を CSV ファイルに保存する
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Passes the grid's rows and the remembered start directory to the save dialog.
            string directory = CsvFileWriter.SaveWithDialog(this, SetupData.Instance.ControlerSequenceNumberSaveDialogDirectory, CsvFileWriter.GetRows(this.dgvNumberList));
            // Only a non-null result updates the directory kept in SetupData for the next save.
            if (directory != null)
            {
                SetupData.Instance.ControlerSequenceNumberSaveDialogDirectory = directory;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 情報更新
        /// </summary>
        public override void UpdateInformation()
        {
            // Reloads from the data layer, discarding numbers typed but not yet set.
            DispNumberList();
        }

        /// <summary>
        /// 番号一覧の表示
        /// </summary>
        private void DispNumberList()
        {
            // Rows are cleared before reading so repeated reloads do not stack up.
            this.dgvNumberList.Rows.Clear();

            // 取得できない場合は空の一覧
            if (_controllerNumberSetting.GetControllerSequence(out _numberList) != RetValue.Normal)
            {
                // If the read fails, the grid stays empty, and a later Set copies nothing and
                // sends an empty list to the update.
                _numberList = new Collection<ControllerSequenceNumberSettingModel>();
            }

            // Values follow the grid's column order: number, then sequence name. An id of 0 is
            // shown blank and read back as 0 by CheckNumbers.
            foreach (ControllerSequenceNumberSettingModel model in _numberList)
            {
                // 0 は未設定（空欄で表示）
                int index = this.dgvNumberList.Rows.Add(
                    model.ControllerSequenceId == 0 ? string.Empty : model.ControllerSequenceId.ToString(),
                    model.SequenceName);
                // The model is kept in the row's Tag, but saving pairs rows with models by index,
                // not through Tag.
                this.dgvNumberList.Rows[index].Tag = model;
            }
        }

        /// <summary>
        /// 番号の入力チェック（空欄は0、1～9999の半角数字）
        /// </summary>
        /// <param name="numbers">入力された番号（行の順）</param>
        /// <returns>true：正常 / false：エラー</returns>
        private bool CheckNumbers(out int[] numbers)
        {
            bool result = true;
            // One entry per row, filled with 0 wherever a cell is blank or invalid.
            numbers = new int[this.dgvNumberList.Rows.Count];
            for (int i = 0; i < this.dgvNumberList.Rows.Count; i++)
            {
                // Column 0 is colNumber, the only editable column.
                DataGridViewCell cell = this.dgvNumberList.Rows[i].Cells[0];
                // A null cell value is treated as blank. Surrounding spaces are trimmed, so " 7 "
                // becomes 7.
                string text = (cell.Value == null) ? string.Empty : cell.Value.ToString().Trim();
                int number = 0;
                bool ok = true;
                if (text.Length != 0)
                {
                    // For example, "7" and "9999" pass, and "0" or "0000" parse to 0 and fail the
                    // minimum. "+7", "-7" and "7.0" fail because NumberStyles.None allows digits
                    // only. More than four characters also fails.
                    ok = text.Length <= MAX_NUMBER_LENGTH
                        && int.TryParse(text, System.Globalization.NumberStyles.None, null, out number)
                        && MIN_NUMBER <= number && number <= MAX_NUMBER;
                }
                numbers[i] = ok ? number : 0;
                // A valid cell is set back to the window colour, removing red from any earlier
                // attempt.
                cell.Style.BackColor = ok ? SystemColors.Window : Color.Red;
                // Checking continues after an error so all invalid cells are shown together.
                result = result && ok;
            }
            return result;
        }

        /// <summary>
        /// 番号の重複チェック（未設定の0は除く）
        /// </summary>
        /// <param name="numbers">入力された番号（行の順）</param>
        /// <returns>true：重複なし / false：重複あり</returns>
        private bool CheckDuplication(int[] numbers)
        {
            bool result = true;
            // Key is the number and value is the index of the first row that used it.
            Dictionary<int, int> used = new Dictionary<int, int>();
            for (int i = 0; i < numbers.Length; i++)
            {
                // Unset rows are skipped, so many blanks never count as duplicates.
                if (numbers[i] == 0)
                {
                    continue;
                }
                if (used.ContainsKey(numbers[i]))
                {
                    // Both clashing rows are marked. For example, {3, 8, 3, 0, 8} marks rows 0, 2,
                    // 1 and 4 and returns false.
                    this.dgvNumberList.Rows[i].Cells[0].Style.BackColor = Color.Red;
                    this.dgvNumberList.Rows[used[numbers[i]]].Cells[0].Style.BackColor = Color.Red;
                    result = false;
                }
                else
                {
                    used.Add(numbers[i], i);
                }
            }
            return result;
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
            if (disposing)
            {
                // Disposes the business-logic object this control created, only when disposing is
                // true.
                _controllerNumberSetting.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemControllerSequenceNumber));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblNumberListTitle = new System.Windows.Forms.Label();
            this.pnlNumberList = new System.Windows.Forms.Panel();
            this.dgvNumberList = new System.Windows.Forms.DataGridView();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlNumberList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumberList)).BeginInit();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblNumberListTitle, 0, 0);
            this.tblMain.Controls.Add(this.pnlNumberList, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblNumberListTitle
            // 
            resources.ApplyResources(this.lblNumberListTitle, "lblNumberListTitle");
            this.lblNumberListTitle.AutoEllipsis = true;
            this.lblNumberListTitle.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblNumberListTitle.ForeColor = System.Drawing.Color.White;
            this.lblNumberListTitle.Name = "lblNumberListTitle";
            // 
            // pnlNumberList
            // 
            resources.ApplyResources(this.pnlNumberList, "pnlNumberList");
            this.pnlNumberList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlNumberList.Controls.Add(this.dgvNumberList);
            this.pnlNumberList.Name = "pnlNumberList";
            // 
            // dgvNumberList
            // 
            resources.ApplyResources(this.dgvNumberList, "dgvNumberList");
            this.dgvNumberList.AllowUserToAddRows = false;
            this.dgvNumberList.AllowUserToDeleteRows = false;
            this.dgvNumberList.AllowUserToResizeRows = false;
            this.dgvNumberList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNumberList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNumberList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colName});
            this.dgvNumberList.MultiSelect = false;
            this.dgvNumberList.Name = "dgvNumberList";
            this.dgvNumberList.RowHeadersVisible = false;
            // 
            // colNumber
            // 
            resources.ApplyResources(this.colNumber, "colNumber");
            this.colNumber.MaxInputLength = MAX_NUMBER_LENGTH;
            this.colNumber.Name = "colNumber";
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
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
            // MiddleItemControllerSequenceNumber
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemControllerSequenceNumber";
            this.Load += new System.EventHandler(this.MiddleItemControllerSequenceNumber_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlNumberList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNumberList)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Shows and saves network communication settings: an HTTP proxy address and port and an FTP
 * transfer mode. On Load the stored settings are read into the _basicInfo field through
 * SettingSystemSetting and copied into the text boxes and radio buttons. The Set button runs an
 * admin check, then input validation, then builds a new model and passes it to UpdateNetworkInfo;
 * the first two steps show a message box and stop on failure. The saved model takes ManagementSeq
 * from _basicInfo, so Load has to fill that field before Set is used. A separate comparer orders
 * ListView items by a chosen column and flips direction when the same column is chosen again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public class MiddleItemCommunicationMain : MiddleItemBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The resource manager is located through the assembly of MiddleItemUserAdmin, so these
        /// strings must live in that same assembly.
        /// </summary>
        ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);
        /// <summary>
        /// Used both to read the settings on Load and to write them on Set.
        /// </summary>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        /// <summary>
        /// Starts as an empty model so there is an instance to pass by ref; after Load it keeps the
        /// values as read, and SetCommunicationBasicInfo copies its ManagementSeq into every model
        /// it builds.
        /// </summary>
        private SettingDataModel.NetworkSettingModel _basicInfo = new SettingDataModel.NetworkSettingModel();

        private Button btnSet;
        private TableLayoutPanel tblMain;
        /// <summary>
        /// The two radio buttons share this panel, so Windows Forms keeps them mutually exclusive.
        /// </summary>
        private Panel pnlFtpMode;
        private RadioButton rdoFtpModePassive;
        private RadioButton rdoFtpModeSequence;
        private Label lblFtpMode;
        private Panel pnlHttpProxyPortNo;
        private TextBox txtHttpProxyPortNo;
        private Label lblHttpProxyAdrress;
        private Label lblHttpProxyPortNo;
        private Panel pnlHttpProxyAdrress;
        private TextBox txtHttpProxyAddress;


        /// <summary>
        /// The container is disposed only on an explicit Dispose, not from a finalizer, and the
        /// base class is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places labels in column 0 and input panels in column 1 of the table: row 0 address, row
        /// 1 port, row 2 FTP mode. Layout stays suspended while properties are set and is resumed
        /// at the end, so it runs once. The sequence button starts checked until Load overwrites
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCommunicationMain));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblFtpMode = new System.Windows.Forms.Label();
            this.lblHttpProxyPortNo = new System.Windows.Forms.Label();
            this.lblHttpProxyAdrress = new System.Windows.Forms.Label();
            this.pnlFtpMode = new System.Windows.Forms.Panel();
            this.rdoFtpModePassive = new System.Windows.Forms.RadioButton();
            this.rdoFtpModeSequence = new System.Windows.Forms.RadioButton();
            this.pnlHttpProxyPortNo = new System.Windows.Forms.Panel();
            this.txtHttpProxyPortNo = new System.Windows.Forms.TextBox();
            this.pnlHttpProxyAdrress = new System.Windows.Forms.Panel();
            this.txtHttpProxyAddress = new System.Windows.Forms.TextBox();
            this.tblMain.SuspendLayout();
            this.pnlFtpMode.SuspendLayout();
            this.pnlHttpProxyPortNo.SuspendLayout();
            this.pnlHttpProxyAdrress.SuspendLayout();
            this.SuspendLayout();
            //
            // btnSet
            //
            this.btnSet.AccessibleDescription = null;
            this.btnSet.AccessibleName = null;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.BackgroundImage = null;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            //
            // tblMain
            //
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblFtpMode, 0, 2);
            this.tblMain.Controls.Add(this.lblHttpProxyPortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblHttpProxyAdrress, 0, 0);
            this.tblMain.Controls.Add(this.pnlFtpMode, 1, 2);
            this.tblMain.Controls.Add(this.pnlHttpProxyPortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlHttpProxyAdrress, 1, 0);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            //
            // lblFtpMode
            //
            this.lblFtpMode.AccessibleDescription = null;
            this.lblFtpMode.AccessibleName = null;
            resources.ApplyResources(this.lblFtpMode, "lblFtpMode");
            this.lblFtpMode.AutoEllipsis = true;
            this.lblFtpMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblFtpMode.ForeColor = System.Drawing.Color.White;
            this.lblFtpMode.Name = "lblFtpMode";
            //
            // lblHttpProxyPortNo
            //
            this.lblHttpProxyPortNo.AccessibleDescription = null;
            this.lblHttpProxyPortNo.AccessibleName = null;
            resources.ApplyResources(this.lblHttpProxyPortNo, "lblHttpProxyPortNo");
            this.lblHttpProxyPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHttpProxyPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpProxyPortNo.Name = "lblHttpProxyPortNo";
            //
            // lblHttpProxyAdrress
            //
            this.lblHttpProxyAdrress.AccessibleDescription = null;
            this.lblHttpProxyAdrress.AccessibleName = null;
            resources.ApplyResources(this.lblHttpProxyAdrress, "lblHttpProxyAdrress");
            this.lblHttpProxyAdrress.AutoEllipsis = true;
            this.lblHttpProxyAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHttpProxyAdrress.ForeColor = System.Drawing.Color.White;
            this.lblHttpProxyAdrress.Name = "lblHttpProxyAdrress";
            //
            // pnlFtpMode
            //
            this.pnlFtpMode.AccessibleDescription = null;
            this.pnlFtpMode.AccessibleName = null;
            resources.ApplyResources(this.pnlFtpMode, "pnlFtpMode");
            this.pnlFtpMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpMode.BackgroundImage = null;
            this.pnlFtpMode.Controls.Add(this.rdoFtpModePassive);
            this.pnlFtpMode.Controls.Add(this.rdoFtpModeSequence);
            this.pnlFtpMode.Font = null;
            this.pnlFtpMode.Name = "pnlFtpMode";
            //
            // rdoFtpModePassive
            //
            this.rdoFtpModePassive.AccessibleDescription = null;
            this.rdoFtpModePassive.AccessibleName = null;
            resources.ApplyResources(this.rdoFtpModePassive, "rdoFtpModePassive");
            this.rdoFtpModePassive.BackgroundImage = null;
            this.rdoFtpModePassive.ForeColor = System.Drawing.Color.Black;
            this.rdoFtpModePassive.Name = "rdoFtpModePassive";
            this.rdoFtpModePassive.UseVisualStyleBackColor = true;
            //
            // rdoFtpModeSequence
            //
            this.rdoFtpModeSequence.AccessibleDescription = null;
            this.rdoFtpModeSequence.AccessibleName = null;
            resources.ApplyResources(this.rdoFtpModeSequence, "rdoFtpModeSequence");
            this.rdoFtpModeSequence.BackgroundImage = null;
            this.rdoFtpModeSequence.Checked = true;
            this.rdoFtpModeSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoFtpModeSequence.Name = "rdoFtpModeSequence";
            this.rdoFtpModeSequence.TabStop = true;
            this.rdoFtpModeSequence.UseVisualStyleBackColor = true;
            //
            // pnlHttpProxyPortNo
            //
            this.pnlHttpProxyPortNo.AccessibleDescription = null;
            this.pnlHttpProxyPortNo.AccessibleName = null;
            resources.ApplyResources(this.pnlHttpProxyPortNo, "pnlHttpProxyPortNo");
            this.pnlHttpProxyPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpProxyPortNo.BackgroundImage = null;
            this.pnlHttpProxyPortNo.Controls.Add(this.txtHttpProxyPortNo);
            this.pnlHttpProxyPortNo.Font = null;
            this.pnlHttpProxyPortNo.Name = "pnlHttpProxyPortNo";
            //
            // txtHttpProxyPortNo
            //
            this.txtHttpProxyPortNo.AccessibleDescription = null;
            this.txtHttpProxyPortNo.AccessibleName = null;
            resources.ApplyResources(this.txtHttpProxyPortNo, "txtHttpProxyPortNo");
            this.txtHttpProxyPortNo.BackgroundImage = null;
            this.txtHttpProxyPortNo.Name = "txtHttpProxyPortNo";
            //
            // pnlHttpProxyAdrress
            //
            this.pnlHttpProxyAdrress.AccessibleDescription = null;
            this.pnlHttpProxyAdrress.AccessibleName = null;
            resources.ApplyResources(this.pnlHttpProxyAdrress, "pnlHttpProxyAdrress");
            this.pnlHttpProxyAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpProxyAdrress.BackgroundImage = null;
            this.pnlHttpProxyAdrress.Controls.Add(this.txtHttpProxyAddress);
            this.pnlHttpProxyAdrress.Font = null;
            this.pnlHttpProxyAdrress.Name = "pnlHttpProxyAdrress";
            //
            // txtHttpProxyAddress
            //
            this.txtHttpProxyAddress.AccessibleDescription = null;
            this.txtHttpProxyAddress.AccessibleName = null;
            resources.ApplyResources(this.txtHttpProxyAddress, "txtHttpProxyAddress");
            this.txtHttpProxyAddress.BackgroundImage = null;
            this.txtHttpProxyAddress.Name = "txtHttpProxyAddress";
            //
            // MiddleItemCommunicationMain
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationMain";
            this.Load += new System.EventHandler(this.MiddleItemCommunicationMain_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlFtpMode.ResumeLayout(false);
            this.pnlFtpMode.PerformLayout();
            this.pnlHttpProxyPortNo.ResumeLayout(false);
            this.pnlHttpProxyPortNo.PerformLayout();
            this.pnlHttpProxyAdrress.ResumeLayout(false);
            this.pnlHttpProxyAdrress.PerformLayout();
            this.ResumeLayout(false);

        }



        public MiddleItemCommunicationMain()
        {
            InitializeComponent();

            // TabName is set after InitializeComponent, so the localized title replaces whatever
            // the designer resources assign.
            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_BASIC");
        }

        /// <summary>
        /// Load
        /// </summary>
        private void MiddleItemCommunicationMain_Load(object sender, EventArgs e)
        {
            // 通信基本情報取得
            GetCommunicationBasicInfo();

            // 通信基本情報表示
            DispCommunicationBasicInfo();
        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者権限判定
            if (!(SetupData.Instance.AdminFlag))
            {
                // A non-admin user gets an information message, and nothing is validated or saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }

            // 通信基本情報チェック
            if (!CheckCommunicationBasicInfo())
            {
                // When validation fails, the fields painted red by CheckCommunicationBasicInfo
                // show which inputs are wrong, and nothing is saved.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // 通信基本情報変換
            SettingDataModel.NetworkSettingModel basicInfo = SetCommunicationBasicInfo();

            // 通信基本情報更新
            _sysSetting.UpdateNetworkInfo(basicInfo);

        }


        /// <summary>
        /// 通信基本情報取得
        /// </summary>
        private void GetCommunicationBasicInfo()
        {
            // _basicInfo is filled by ref and kept in the field, because SetCommunicationBasicInfo
            // reads ManagementSeq from it later.
            _sysSetting.GetNetworkInfo(ref _basicInfo);
        }

        /// <summary>
        /// Reads only _basicInfo, so GetCommunicationBasicInfo must run first or the empty initial
        /// model is shown.
        /// </summary>
        private void DispCommunicationBasicInfo()
        {
            txtHttpProxyAddress.Text = _basicInfo.HttpProxyAddress;
            // A stored port of zero or less is shown as an empty box. SetCommunicationBasicInfo
            // turns an empty box back into 0, so the two round-trip.
            txtHttpProxyPortNo.Text = (_basicInfo.HttpProxyPortNo > 0) ? _basicInfo.HttpProxyPortNo.ToString() : "";

            // FTP転送モード
            rdoFtpModeSequence.Checked = (_basicInfo.FtpMode == false);
            // FtpMode true selects passive and false selects sequence, so exactly one button ends
            // up checked.
            rdoFtpModePassive.Checked = (_basicInfo.FtpMode == true);
        }

        private bool CheckCommunicationBasicInfo()
        {
            // Both fields are always checked, even after the first one fails, so every bad field
            // turns red in a single pass.
            bool rtn = true;

            // HTTPプロキシアドレス
            CheckProxyAddress chkHttpProxyAddress = new CheckProxyAddress(txtHttpProxyAddress.Text, 0, 255);
            // The two limits passed here are interpreted by CheckProxyAddress, and only its true
            // or false result is used.
            if (!chkHttpProxyAddress.CheckInputData())
            {
                rtn = false;
                // Red marks the bad field and also serves as the flag the else branch tests on the
                // next check.
                txtHttpProxyAddress.BackColor = Color.Red;
            }
            else
            {
                // The default colour is restored only when a previous check painted the field red,
                // so any other custom colour is left untouched.
                if (txtHttpProxyAddress.BackColor.Equals(Color.Red))
                {
                    txtHttpProxyAddress.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // Httpポート番号
            CheckHttpPortNo chkHttpPortNo = new CheckHttpPortNo(txtHttpProxyPortNo.Text, 0, 5);
            // Same pattern as the address check, with the port text and its own limits.
            if (!chkHttpPortNo.CheckInputData())
            {
                rtn = false;
                txtHttpProxyPortNo.BackColor = Color.Red;
            }
            else
            {
                if (txtHttpProxyPortNo.BackColor.Equals(Color.Red))
                {
                    txtHttpProxyPortNo.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // True only when both checks passed.
            return rtn;
        }

        /// <summary>
        /// Builds a new model from the controls rather than editing _basicInfo, so the loaded
        /// values stay intact. The FTP proxy address and port are always sent as empty and 0. For
        /// the port, "" gives 0 and "8080" gives 8080. int.Parse would throw on non-numeric text,
        /// so this runs only after CheckCommunicationBasicInfo returns true.
        /// </summary>
        private SettingDataModel.NetworkSettingModel SetCommunicationBasicInfo()
        {
            SettingDataModel.NetworkSettingModel rtn = new SettingDataModel.NetworkSettingModel();

            // 表示順序
            rtn.ManagementSeq = _basicInfo.ManagementSeq;

            // Httpアドレス
            rtn.HttpProxyAddress = txtHttpProxyAddress.Text;

            // Httpポート番号
            rtn.HttpProxyPortNo = (txtHttpProxyPortNo.Text.Length > 0) ? int.Parse(txtHttpProxyPortNo.Text) : 0;

            // Ftpアドレス
            rtn.FtpProxyAddress = "";

            // Ftpポート番号
            rtn.FtpProxyPortNo = 0;

            // FTP転送モード
            rtn.FtpMode = (rdoFtpModePassive.Checked == true);

            // The caller passes this model to UpdateNetworkInfo.
            return rtn;
        }

    }

    /// <summary>
    /// Has only an empty constructor and serves as the holder for the nested comparer.
    /// </summary>
    class SettingListViewSort
    {
        public SettingListViewSort()
        {
        }

        /// <summary>
        /// Sorts ListViewItem objects in two modes. A nonzero Column compares that column as text.
        /// A Column of 0 uses SortColumn instead, parsed as integers unless it equals ColumnCount.
        /// </summary>
        public class ListViewItemComparer : System.Collections.IComparer
        {
            // 比較対象とする列番号
            private int _column;
            // 比較オプション
           private SortOrder _order;
            // 現在のカラム
            private int _sortColumn;

            // カラム数取得用
            private int _columnCount;

            /// <summary>
            /// ItemComparerのコンストラクタ
            /// </summary>
            /// <param name="col">比較対象とする列番号</param>
            /// <param name="ord">比較オプション</param>
            public ListViewItemComparer(int col, SortOrder ord)
            {
                _column = col;
                _order = ord;
            }

            /// <summary>
            /// ItemComparerのコンストラクタ
            /// </summary>
            public ListViewItemComparer()
            {
                // Column 0 with ascending order starts the comparer in the SortColumn-driven mode.
                _column = 0;
                _order = System.Windows.Forms.SortOrder.Ascending;
            }

            /// <summary>
            /// 比較対象とするカラムの設定および取得
            /// </summary>
            public int Column
            {
                get
                {
                    return _column;
                }
                // Choosing the same column again flips Ascending and Descending, and None stays
                // None. Example: Column 2 ascending, set to 2 gives descending, set to 2 again
                // gives ascending. Setting 3 changes the column and keeps the order.
                set
                {
                    //カラムの値と現在の_columnが一致したら比較順を逆にする
                    if (_column == value)
                    {
                        if (_order == System.Windows.Forms.SortOrder.Ascending)
                            _order = System.Windows.Forms.SortOrder.Descending;
                        else if (_order == System.Windows.Forms.SortOrder.Descending)
                            _order = System.Windows.Forms.SortOrder.Ascending;
                    }
                    _column = value;
                }
            }

            /// <summary>
            /// 比較順のが設定および取得
            /// </summary>
            public SortOrder Order
            {
                get
                {
                    return _order;
                }
                set
                {
                    // Sets the order directly, without the toggle that the Column setter applies.
                    _order = value;
                }
            }

            /// <summary>
            /// 現在のソートのカラムを設定および取得
            /// </summary>
            public int SortColumn
            {
                get
                {
                    return _sortColumn;
                }
                set
                {
                    // Read only by Compare, and only when Column is 0.
                    _sortColumn = value;
                }
            }

            /// <summary>
            /// カラム数を取得および設定
            /// </summary>
            public int ColumnCount
            {
                get
                {
                    return _columnCount;
                }
                set
                {
                    // Compared with SortColumn to pick text comparison for that one column.
                    _columnCount = value;
                }
            }


            /// <summary>
            /// 2つのオブジェクトを比較し、同値、大小を返す
            /// </summary>
            /// <param name="x">比較するオブジェクト1</param>
            /// <param name="y">比較するオブジェクト2</param>
            /// <returns>比較結果</returns>
            public int Compare(Object x, Object y)
            {
                // 結果判定フラグ
                int result = 0;
                // ListViewItemのクローン作成
                ListViewItem itemX = (ListViewItem)x;
                // Both arguments must be ListViewItem, or the casts throw InvalidCastException.
                ListViewItem itemY = (ListViewItem)y;

                // ソート処理(自動ソートの際は、_columnは0が入る)
                if (_column == 0)
                {
                    // クリックの代わりに現在のソート対象のカラムを_columnへセット
                    _column = _sortColumn;

                    // 現在のソート対象のカラムと最終カラムが等しい場合は、アルファベット順にソートする
                    if (_sortColumn == _columnCount)
                    {
                        // Culture-sensitive text comparison, as in the explicit-column branch.
                        result = string.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);
                    }
                    else
                    {
                        // In this path only the column equal to ColumnCount compares as text, and
                        // every other column is parsed as an integer, so a non-numeric cell throws
                        // FormatException from the sort. Subtracting two parsed values can
                        // overflow for values near the int limits and flip the sign of the result.
                        result = int.Parse(itemX.SubItems[_column].Text) - int.Parse(itemY.SubItems[_column].Text);
                    }

                    // Resetting to 0 keeps the next Compare call in the SortColumn-driven mode,
                    // because _column was only borrowed to index the sub-items.
                    _column = 0;
                }
                else
                {
                    // Explicitly chosen columns always compare as culture-sensitive text, so "10"
                    // sorts before "9" here even in a numeric column.
                    result = string.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);
                }

                // 降順処理
                if (_order == System.Windows.Forms.SortOrder.Descending)
                    result = -result;

                // ソート無しの場合は、常にソート不可
                if (_order == System.Windows.Forms.SortOrder.None)
                    result = 0;

                // Descending negates the result, and None forces 0 so all items compare equal.
                // Example: "apple" against "banana" gives a negative value when ascending and a
                // positive one when descending.
                return result;

            }

        }

    }

}

/*
 * Runs the setup screen panel for adding, changing and deleting recorders, encoders and standalone
 * cameras, with one tab per kind; each tab has a list view, a count label over a maximum label,
 * and add, change and delete buttons. The field _equipmentType records which kind is shown.
 * GetEquipmentInfoList clears all three lists, loads only that kind from EquipmentSetting into
 * _equipments, and fills the matching list, writing each equipment ID into a fourth subitem that
 * GetSelectedEquipments later uses to map selected rows back to models. Add and change handlers
 * open a modal dialog and, only on OK, run EquipmentInitializer and ask the remote
 * ServiceRemoteObject to reinitialise. Delete handlers first check the admin flag and ask for
 * confirmation, then delete, prune capability entries no camera uses, and do the same refresh.
 * Each add, change or confirmed delete ends by reloading the list and recomputing button state
 * from limits held in ConstantManager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;
using System.Windows.Forms;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器登録・削除 メイン画面
    /// </summary>
    public class MiddleItemEquipmentMain : MiddleItemBase
    {
        /// <summary>
        /// レコーダタブ
        /// </summary> 
        private const int TAB_RECORDER = 0;

        /// <summary>
        /// エンコーダタブ
        /// </summary>
        private const int TAB_ENCODER = 1;

        /// <summary>
        /// カメラタブ
        /// </summary>
        private const int TAB_CAMERA = 2;

        /// <summary>
        /// WJ-HD350-V2
        /// </summary>
        private const string HD316A_V2 = "WJ-HD350-V2";

        /// <summary>
        /// WJ-HD316A
        /// </summary>
        private const string HD316A = "WJ-HD316A";

        /// <summary>
        /// WJ-HD316-AS 工場
        /// </summary>
        private const string HD316AS_FACT = "WJ-HD316-AS";

        /// <summary>
        /// WJ-HD316 表示
        /// </summary>
        private const string HD316AS_DISPLAY = "WJ-HD316";

        /// <summary>
        /// WJ-HD309-AS 工場
        /// </summary>
        private const string HD309AS_FACT = "WJ-HD309-AS";

        /// <summary>
        /// WJ-HD309 表示
        /// </summary>
        private const string HD309AS_DISPLAY = "WJ-HD309";

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentMain).Assembly);

        /// <summary>
        /// 登録機器設定
        /// </summary>
        EquipmentSetting _eqSetting = new EquipmentSetting();

        /// <summary>
        /// 登録機器情報格納用
        /// </summary>
        Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        /// <summary>
        /// タブの種別
        /// </summary>
        short _equipmentType;

        /// <summary>
        /// リストビューのソートのための IComparer クラス。
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Index of the subitem compared. The parameterless constructor leaves it at 0, the
            /// first column, which holds the equipment or camera name.
            /// </summary>
            private int _col;
            /// <summary>
            /// Sort direction. Compare only treats Ascending as ascending, so both Descending and
            /// None sort in reverse order.
            /// </summary>
            private SortOrder _order = SortOrder.Ascending;

            /// <summary>
            /// 初期化を行う。
            /// </summary>
            public ListViewItemComparer()
            {
                // カラム番号、ソート順に初期値を設定する。
                _order = SortOrder.Ascending;
            }
            /// <summary>
            /// 初期化を行う。
            /// </summary>
            /// <param name="column">対象となるリストビューアイテムのカラム番号。</param>
            /// <param name="sortOrder">ソート順。</param>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                // カラム番号、ソート順を引数値で設定する。
                _col = column;
                _order = sortOrder;
            }

            /// <summary>
            /// 比較対象となるリストビューアイテムのカラム番号。
            /// </summary>
            public int Col
            {
                // Read by the ColumnClick handlers to tell whether the same column was clicked
                // twice in a row.
                get { return _col; }
            }

            /// <summary>
            /// ソート順を表す値。
            /// </summary>
            public SortOrder Order
            {
                // Read by the ColumnClick handlers to choose the next direction when the same
                // column is clicked again.
                get { return _order; }
            }

            /// <summary>
            /// リストビューアイテムの文字列を比較した結果を取得する。
            /// </summary>
            /// <param name="x">比較対象となるリストビューアイテム1。</param>
            /// <param name="y">比較対象となるリストビューアイテム2。</param>
            /// <returns>x の方が y よりも大きい場合は 1 より大きい数、 x の方が y よりも小さい場合は -1 より小さい数、x と y が等しい場合は 0。</returns>
            public int Compare(object x, object y)
            {
                // Sign multiplier. For "Cam1" against "Cam2", string.Compare is negative; it stays
                // negative when ascending and turns positive when descending, so Cam2 sorts first.
                // The comparison is on text, so an IP address ending in .10 sorts before one
                // ending in .9. Both arguments must be ListViewItem rows that have a subitem at
                // _col.
                int retVal = (_order == SortOrder.Ascending) ? 1 : -1;

                // 指定されたカラムで文字列による比較を行った結果を返す。
                return retVal * string.Compare(((ListViewItem)x).SubItems[_col].Text,
                                                ((ListViewItem)y).SubItems[_col].Text);
            }
        }

        #region フォームの初期化メソッド

            /// <summary>
            /// 初期化メソッド
            /// </summary>
            public MiddleItemEquipmentMain()
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.MiddleItemEquipmentMain()");
                // コンポーネントの初期化
                this.InitializeComponent();

                // The resource manager is a field initialiser, so it already exists here. The tab
                // title is read from the string table after InitializeComponent has built the
                // controls.
                this.TabName = _resourceManager.GetString("EQP_CTL_MIDDLE_TITLE_MAIN");
            }

            #region Windows フォーム デザイナで生成されたコード

            /// <summary>
            /// [Dispose:破棄]された場合、後処理を行います
            /// </summary>
            /// <param name="disposing">リソースが破棄される場合 true、破棄されない場合は false です。</param>
            protected override void Dispose(bool disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this branch
                // is skipped. base.Dispose still disposes the child controls added to this
                // control.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
            /// コード エディタで変更しないでください。
            /// </summary>
            private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentMain));
            this.lblChangeEquipment = new System.Windows.Forms.Label();
            this.pnlEquipmentList = new System.Windows.Forms.Panel();
            this.tabEquipmentList = new System.Windows.Forms.TabControl();
            this.tpgRecorder = new System.Windows.Forms.TabPage();
            this.tblAdjustingRegistButton = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lvwRecorderList = new System.Windows.Forms.ListView();
            this.clmTitle = new System.Windows.Forms.ColumnHeader();
            this.clmModelNumber = new System.Windows.Forms.ColumnHeader();
            this.clmIpAddess = new System.Windows.Forms.ColumnHeader();
            this.tpgEncoder = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnEncAdd = new System.Windows.Forms.Button();
            this.btnEncDelete = new System.Windows.Forms.Button();
            this.btnEncUpdate = new System.Windows.Forms.Button();
            this.lblEncMaximumCount = new System.Windows.Forms.Label();
            this.lblEncSlash = new System.Windows.Forms.Label();
            this.lblEncCount = new System.Windows.Forms.Label();
            this.lblEncCountTitle = new System.Windows.Forms.Label();
            this.lvwEncoderList = new System.Windows.Forms.ListView();
            this.clmEncTitle = new System.Windows.Forms.ColumnHeader();
            this.cmlEncModelNumber = new System.Windows.Forms.ColumnHeader();
            this.clmEncIpAddress = new System.Windows.Forms.ColumnHeader();
            this.tpgCamera = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCamAdd = new System.Windows.Forms.Button();
            this.btnCamUpdate = new System.Windows.Forms.Button();
            this.btnCamDelete = new System.Windows.Forms.Button();
            this.lblCamMaximumCount = new System.Windows.Forms.Label();
            this.lblCamSlash = new System.Windows.Forms.Label();
            this.lblCamCount = new System.Windows.Forms.Label();
            this.lblCamCountTitle = new System.Windows.Forms.Label();
            this.lvwCameraList = new System.Windows.Forms.ListView();
            this.clmCamTitle = new System.Windows.Forms.ColumnHeader();
            this.clmCamModelNumber = new System.Windows.Forms.ColumnHeader();
            this.clmCamIpAddress = new System.Windows.Forms.ColumnHeader();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.pnlEquipmentList.SuspendLayout();
            this.tabEquipmentList.SuspendLayout();
            this.tpgRecorder.SuspendLayout();
            this.tblAdjustingRegistButton.SuspendLayout();
            this.tpgEncoder.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tpgCamera.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChangeEquipment
            // 
            resources.ApplyResources(this.lblChangeEquipment, "lblChangeEquipment");
            this.lblChangeEquipment.AutoEllipsis = true;
            this.lblChangeEquipment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblChangeEquipment.ForeColor = System.Drawing.Color.White;
            this.lblChangeEquipment.Name = "lblChangeEquipment";
            // 
            // pnlEquipmentList
            // 
            resources.ApplyResources(this.pnlEquipmentList, "pnlEquipmentList");
            this.pnlEquipmentList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlEquipmentList.BackgroundImage = null;
            this.pnlEquipmentList.Controls.Add(this.tabEquipmentList);
            this.pnlEquipmentList.Font = null;
            this.pnlEquipmentList.Name = "pnlEquipmentList";
            // 
            // tabEquipmentList
            // 
            resources.ApplyResources(this.tabEquipmentList, "tabEquipmentList");
            this.tabEquipmentList.BackgroundImage = null;
            this.tabEquipmentList.Controls.Add(this.tpgRecorder);
            this.tabEquipmentList.Controls.Add(this.tpgEncoder);
            this.tabEquipmentList.Controls.Add(this.tpgCamera);
            this.tabEquipmentList.Name = "tabEquipmentList";
            this.tabEquipmentList.SelectedIndex = 0;
            this.tabEquipmentList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabEquipmentList.SelectedIndexChanged += new System.EventHandler(this.tabEquipmentList_SelectedIndexChanged);
            // 
            // tpgRecorder
            // 
            resources.ApplyResources(this.tpgRecorder, "tpgRecorder");
            this.tpgRecorder.BackgroundImage = null;
            this.tpgRecorder.Controls.Add(this.tblAdjustingRegistButton);
            this.tpgRecorder.Controls.Add(this.lblMaximumCount);
            this.tpgRecorder.Controls.Add(this.lblSlash);
            this.tpgRecorder.Controls.Add(this.lblCountTitle);
            this.tpgRecorder.Controls.Add(this.lblCount);
            this.tpgRecorder.Controls.Add(this.lvwRecorderList);
            this.tpgRecorder.Font = null;
            this.tpgRecorder.Name = "tpgRecorder";
            this.tpgRecorder.UseVisualStyleBackColor = true;
            // 
            // tblAdjustingRegistButton
            // 
            resources.ApplyResources(this.tblAdjustingRegistButton, "tblAdjustingRegistButton");
            this.tblAdjustingRegistButton.BackgroundImage = null;
            this.tblAdjustingRegistButton.Controls.Add(this.btnAdd, 0, 0);
            this.tblAdjustingRegistButton.Controls.Add(this.btnUpdate, 2, 0);
            this.tblAdjustingRegistButton.Controls.Add(this.btnDelete, 4, 0);
            this.tblAdjustingRegistButton.Font = null;
            this.tblAdjustingRegistButton.Name = "tblAdjustingRegistButton";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.BackgroundImage = null;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblMaximumCount
            // 
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.AutoEllipsis = true;
            this.lblMaximumCount.Font = null;
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            // 
            // lblSlash
            // 
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.AutoEllipsis = true;
            this.lblSlash.Font = null;
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            //
            // lblCountTitle
            // 
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.AutoEllipsis = true;
            this.lblCountTitle.Font = null;
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.AutoEllipsis = true;
            this.lblCount.Font = null;
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // lvwRecorderList
            // 
            resources.ApplyResources(this.lvwRecorderList, "lvwRecorderList");
            this.lvwRecorderList.BackgroundImage = null;
            this.lvwRecorderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmTitle,
            this.clmModelNumber,
            this.clmIpAddess});
            this.lvwRecorderList.FullRowSelect = true;
            this.lvwRecorderList.HideSelection = false;
            this.lvwRecorderList.Name = "lvwRecorderList";
            this.lvwRecorderList.UseCompatibleStateImageBehavior = false;
            this.lvwRecorderList.View = System.Windows.Forms.View.Details;
            this.lvwRecorderList.SelectedIndexChanged += new System.EventHandler(this.lvwRecorderList_SelectedIndexChanged);
            this.lvwRecorderList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwRecorderList_ColumnClick);
            // 
            // clmTitle
            // 
            resources.ApplyResources(this.clmTitle, "clmTitle");
            // 
            // clmModelNumber
            // 
            resources.ApplyResources(this.clmModelNumber, "clmModelNumber");
            // 
            // clmIpAddess
            // 
            resources.ApplyResources(this.clmIpAddess, "clmIpAddess");
            // 
            // tpgEncoder
            // 
            resources.ApplyResources(this.tpgEncoder, "tpgEncoder");
            this.tpgEncoder.BackgroundImage = null;
            this.tpgEncoder.Controls.Add(this.tableLayoutPanel1);
            this.tpgEncoder.Controls.Add(this.lblEncMaximumCount);
            this.tpgEncoder.Controls.Add(this.lblEncSlash);
            this.tpgEncoder.Controls.Add(this.lblEncCount);
            this.tpgEncoder.Controls.Add(this.lblEncCountTitle);
            this.tpgEncoder.Controls.Add(this.lvwEncoderList);
            this.tpgEncoder.Font = null;
            this.tpgEncoder.Name = "tpgEncoder";
            this.tpgEncoder.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.btnEncAdd, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEncDelete, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnEncUpdate, 2, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnEncAdd
            // 
            resources.ApplyResources(this.btnEncAdd, "btnEncAdd");
            this.btnEncAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnEncAdd.BackgroundImage = null;
            this.btnEncAdd.Name = "btnEncAdd";
            this.btnEncAdd.UseVisualStyleBackColor = false;
            this.btnEncAdd.Click += new System.EventHandler(this.btnEncAdd_Click);
            // 
            // btnEncDelete
            // 
            resources.ApplyResources(this.btnEncDelete, "btnEncDelete");
            this.btnEncDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnEncDelete.BackgroundImage = null;
            this.btnEncDelete.Name = "btnEncDelete";
            this.btnEncDelete.UseVisualStyleBackColor = false;
            this.btnEncDelete.Click += new System.EventHandler(this.btnEncDelete_Click);
            // 
            // btnEncUpdate
            // 
            resources.ApplyResources(this.btnEncUpdate, "btnEncUpdate");
            this.btnEncUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnEncUpdate.BackgroundImage = null;
            this.btnEncUpdate.Name = "btnEncUpdate";
            this.btnEncUpdate.UseVisualStyleBackColor = false;
            this.btnEncUpdate.Click += new System.EventHandler(this.btnEncUpdate_Click);
            // 
            // lblEncMaximumCount
            // 
            resources.ApplyResources(this.lblEncMaximumCount, "lblEncMaximumCount");
            this.lblEncMaximumCount.AutoEllipsis = true;
            this.lblEncMaximumCount.Font = null;
            this.lblEncMaximumCount.Name = "lblEncMaximumCount";
            // 
            // lblEncSlash
            // 
            resources.ApplyResources(this.lblEncSlash, "lblEncSlash");
            this.lblEncSlash.Font = null;
            this.lblEncSlash.Name = "lblEncSlash";
            // 
            // lblEncCount
            // 
            resources.ApplyResources(this.lblEncCount, "lblEncCount");
            this.lblEncCount.AutoEllipsis = true;
            this.lblEncCount.Font = null;
            this.lblEncCount.Name = "lblEncCount";
            // 
            // lblEncCountTitle
            // 
            resources.ApplyResources(this.lblEncCountTitle, "lblEncCountTitle");
            this.lblEncCountTitle.Font = null;
            this.lblEncCountTitle.Name = "lblEncCountTitle";
            // 
            // lvwEncoderList
            // 
            resources.ApplyResources(this.lvwEncoderList, "lvwEncoderList");
            this.lvwEncoderList.BackgroundImage = null;
            this.lvwEncoderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmEncTitle,
            this.cmlEncModelNumber,
            this.clmEncIpAddress});
            this.lvwEncoderList.FullRowSelect = true;
            this.lvwEncoderList.HideSelection = false;
            this.lvwEncoderList.Name = "lvwEncoderList";
            this.lvwEncoderList.UseCompatibleStateImageBehavior = false;
            this.lvwEncoderList.View = System.Windows.Forms.View.Details;
            this.lvwEncoderList.SelectedIndexChanged += new System.EventHandler(this.lvwEncoderList_SelectedIndexChanged);
            this.lvwEncoderList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwEncoderList_ColumnClick);
            // 
            // clmEncTitle
            // 
            resources.ApplyResources(this.clmEncTitle, "clmEncTitle");
            // 
            // cmlEncModelNumber
            // 
            resources.ApplyResources(this.cmlEncModelNumber, "cmlEncModelNumber");
            // 
            // clmEncIpAddress
            // 
            resources.ApplyResources(this.clmEncIpAddress, "clmEncIpAddress");
            // 
            // tpgCamera
            // 
            resources.ApplyResources(this.tpgCamera, "tpgCamera");
            this.tpgCamera.BackgroundImage = null;
            this.tpgCamera.Controls.Add(this.tableLayoutPanel2);
            this.tpgCamera.Controls.Add(this.lblCamMaximumCount);
            this.tpgCamera.Controls.Add(this.lblCamSlash);
            this.tpgCamera.Controls.Add(this.lblCamCount);
            this.tpgCamera.Controls.Add(this.lblCamCountTitle);
            this.tpgCamera.Controls.Add(this.lvwCameraList);
            this.tpgCamera.Font = null;
            this.tpgCamera.Name = "tpgCamera";
            this.tpgCamera.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.btnCamAdd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCamUpdate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCamDelete, 4, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnCamAdd
            // 
            resources.ApplyResources(this.btnCamAdd, "btnCamAdd");
            this.btnCamAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnCamAdd.BackgroundImage = null;
            this.btnCamAdd.Name = "btnCamAdd";
            this.btnCamAdd.UseVisualStyleBackColor = false;
            this.btnCamAdd.Click += new System.EventHandler(this.btnCamAdd_Click);
            // 
            // btnCamUpdate
            // 
            resources.ApplyResources(this.btnCamUpdate, "btnCamUpdate");
            this.btnCamUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnCamUpdate.BackgroundImage = null;
            this.btnCamUpdate.Name = "btnCamUpdate";
            this.btnCamUpdate.UseVisualStyleBackColor = false;
            this.btnCamUpdate.Click += new System.EventHandler(this.btnCamUpdate_Click);
            // 
            // btnCamDelete
            // 
            resources.ApplyResources(this.btnCamDelete, "btnCamDelete");
            this.btnCamDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnCamDelete.BackgroundImage = null;
            this.btnCamDelete.Name = "btnCamDelete";
            this.btnCamDelete.UseVisualStyleBackColor = false;
            this.btnCamDelete.Click += new System.EventHandler(this.btnCamDelete_Click);
            // 
            // lblCamMaximumCount
            // 
            resources.ApplyResources(this.lblCamMaximumCount, "lblCamMaximumCount");
            this.lblCamMaximumCount.AutoEllipsis = true;
            this.lblCamMaximumCount.Font = null;
            this.lblCamMaximumCount.Name = "lblCamMaximumCount";
            // 
            // lblCamSlash
            // 
            resources.ApplyResources(this.lblCamSlash, "lblCamSlash");
            this.lblCamSlash.Font = null;
            this.lblCamSlash.Name = "lblCamSlash";
            // 
            // lblCamCount
            // 
            resources.ApplyResources(this.lblCamCount, "lblCamCount");
            this.lblCamCount.AutoEllipsis = true;
            this.lblCamCount.Font = null;
            this.lblCamCount.Name = "lblCamCount";
            // 
            // lblCamCountTitle
            // 
            resources.ApplyResources(this.lblCamCountTitle, "lblCamCountTitle");
            this.lblCamCountTitle.Font = null;
            this.lblCamCountTitle.Name = "lblCamCountTitle";
            // 
            // lvwCameraList
            // 
            resources.ApplyResources(this.lvwCameraList, "lvwCameraList");
            this.lvwCameraList.BackgroundImage = null;
            this.lvwCameraList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmCamTitle,
            this.clmCamModelNumber,
            this.clmCamIpAddress});
            this.lvwCameraList.FullRowSelect = true;
            this.lvwCameraList.HideSelection = false;
            this.lvwCameraList.Name = "lvwCameraList";
            this.lvwCameraList.UseCompatibleStateImageBehavior = false;
            this.lvwCameraList.View = System.Windows.Forms.View.Details;
            this.lvwCameraList.SelectedIndexChanged += new System.EventHandler(this.lvwCameraList_SelectedIndexChanged);
            this.lvwCameraList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwCameraList_ColumnClick);
            // 
            // clmCamTitle
            // 
            resources.ApplyResources(this.clmCamTitle, "clmCamTitle");
            // 
            // clmCamModelNumber
            // 
            resources.ApplyResources(this.clmCamModelNumber, "clmCamModelNumber");
            // 
            // clmCamIpAddress
            // 
            resources.ApplyResources(this.clmCamIpAddress, "clmCamIpAddress");
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblChangeEquipment, 0, 0);
            this.tblMain.Controls.Add(this.pnlEquipmentList, 0, 1);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.BackgroundImage = null;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.BackgroundImage = null;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            this.button6.BackgroundImage = null;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            // 
            // MiddleItemEquipmentMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Font = null;
            this.Name = "MiddleItemEquipmentMain";
            this.Load += new System.EventHandler(this.MiddleItemEquipmentMain_Load);
            this.pnlEquipmentList.ResumeLayout(false);
            this.tabEquipmentList.ResumeLayout(false);
            this.tpgRecorder.ResumeLayout(false);
            this.tblAdjustingRegistButton.ResumeLayout(false);
            this.tpgEncoder.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tpgCamera.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);

            }

            /// <summary>
            /// Container checked by Dispose. No line in InitializeComponent assigns it.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.Panel pnlEquipmentList;
            private System.Windows.Forms.Button btnAdd;
            private System.Windows.Forms.Label lblChangeEquipment;
            private System.Windows.Forms.TabControl tabEquipmentList;
            private System.Windows.Forms.TabPage tpgRecorder;
            private System.Windows.Forms.Label lblSlash;
            private System.Windows.Forms.Label lblCount;
            private System.Windows.Forms.Label lblCountTitle;
            /// <summary>
            /// Each row carries four subitems but only three column headers exist. The fourth
            /// subitem holds the equipment ID, which is not displayed in Details view and is read
            /// back by GetSelectedEquipments.
            /// </summary>
            private System.Windows.Forms.ListView lvwRecorderList;
            private System.Windows.Forms.ColumnHeader clmTitle;
            private System.Windows.Forms.ColumnHeader clmModelNumber;
            private System.Windows.Forms.ColumnHeader clmIpAddess;
            private System.Windows.Forms.TableLayoutPanel tblAdjustingRegistButton;
            private System.Windows.Forms.Button btnUpdate;
            private System.Windows.Forms.Button btnDelete;
            private System.Windows.Forms.Label lblMaximumCount;
            private System.Windows.Forms.TableLayoutPanel tblMain;
            private System.Windows.Forms.TabPage tpgEncoder;
            private System.Windows.Forms.ListView lvwEncoderList;
            private System.Windows.Forms.TabPage tpgCamera;
            private System.Windows.Forms.ListView lvwCameraList;
            private System.Windows.Forms.ColumnHeader clmEncTitle;
            private System.Windows.Forms.ColumnHeader cmlEncModelNumber;
            private System.Windows.Forms.ColumnHeader clmEncIpAddress;
            private System.Windows.Forms.Label lblEncMaximumCount;
            private System.Windows.Forms.Label lblEncSlash;
            private System.Windows.Forms.Label lblEncCount;
            private System.Windows.Forms.Label lblEncCountTitle;
            private System.Windows.Forms.ColumnHeader clmCamTitle;
            private System.Windows.Forms.ColumnHeader clmCamModelNumber;
            private System.Windows.Forms.ColumnHeader clmCamIpAddress;
            private System.Windows.Forms.Label lblCamMaximumCount;
            private System.Windows.Forms.Label lblCamSlash;
            private System.Windows.Forms.Label lblCamCount;
            private System.Windows.Forms.Label lblCamCountTitle;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            private System.Windows.Forms.Button btnEncAdd;
            private System.Windows.Forms.Button btnEncUpdate;
            private System.Windows.Forms.Button btnEncDelete;
            private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
            private System.Windows.Forms.Button btnCamAdd;
            private System.Windows.Forms.Button btnCamUpdate;
            private System.Windows.Forms.Button btnCamDelete;
            private System.Windows.Forms.Button button4;
            private System.Windows.Forms.Button button5;
            private System.Windows.Forms.Button button6;

            #endregion
        #endregion

        #region シーケンス呼び出しメソッド

            /// <summary>
            /// フォーム起動処理時に発生するイベント
            /// </summary>
            private void MiddleItemEquipmentMain_Load(object sender, System.EventArgs e)
            {
                // The tab control starts at index 0, so Load prepares only the recorder tab. The
                // encoder and camera tabs are filled when the user first switches to them.
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.MiddleItemEquipmentMain_Load()");
                // The previous cursor is kept so it can be restored after the wait cursor. The
                // handlers below repeat this save-and-restore on each exit path, including early
                // returns.
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                //リストビューでソートできるようにする
                lvwRecorderList.ListViewItemSorter = new ListViewItemComparer();

                // The label shows the MaxRecorder value as text.
                // InitializeRecorderTabButtonEnabled reads the same key as an integer to decide
                // whether adding is allowed.
                lblMaximumCount.Text = ConstantManager.Instance.GetAsString("MaxRecorder");

                // Must be set before GetEquipmentInfoList, which reads _equipmentType to choose
                // both which kind to load and which list to fill.
                _equipmentType = (short)EquipmentTypeExtension.RECORDER;

                this.GetEquipmentInfoList();

                // Button state depends on the row count and selection produced by the load just
                // before, so this call has to come after it.
                InitializeRecorderTabButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 登録ボタンクリックイベント
            /// </summary>
            private void btnAdd_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnAdd_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // 登録ダイアログが「登録」ボタンを押して終了したか
                bool isOK = false;

                MiddleItemEquipmentRegistForm form;

                // The kind comes from the selected tab's name. Only the recorder kind opens a
                // dialog here; for any other kind isOK stays false and the handler just reloads
                // the list.
                EquipmentType editType = this.SearchEquipmentType();

                if (editType == EquipmentType.Recorder)
                {
                    // 初期化
                    form = new MiddleItemEquipmentRegistForm();

                    // レコーダ登録画面を表示
                    form.ShowDialog();

                    // 登録ダイアログが「登録」ボタンを押して終了したか
                    isOK = (form.DialogResult == DialogResult.OK);

                    // The dialog result is read before Dispose, so the form is released whichever
                    // way it was closed.
                    form.Dispose();
                }

                // The refresh runs only after an OK result. Cancelling or closing the dialog skips
                // both the initializer and the service reinitialisation.
                if (isOK)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                // Any exception from getting or calling the remote service object is caught and
                // shown as a warning box. The handler then continues to reload the list as usual.
                try
                {
                    //アラーム受信クラスを再起動する
                    ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObject.InitializeSyteTix();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                }
                }

                // The list is reloaded even after a cancel. This also rebuilds _equipments for the
                // kind currently shown.
                this.GetEquipmentInfoList();

                // Recomputes all three tabs. The lists of the other kinds were just cleared, so
                // their change and delete buttons become disabled, and their add buttons become
                // enabled while their limits are above zero.
                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 変更ボタンクリックイベント
            /// </summary>
            private void btnUpdate_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnUpdate_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Filled by GetSelectedEquipments with the models that match the recorder list's
                // selected rows.
                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、変更対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwRecorderList, selectedItems);

                // 再編集ダイアログが「保存」ボタンを押して終了したか
                bool isSaved = false;

                MiddleItemEquipmentRegistForm form;

                // selectedItems[0] below needs at least one matching model. The change button is
                // enabled only when exactly one row is selected, and that row's ID must exist in
                // _equipments.
                EquipmentType editType = this.SearchEquipmentType();

                if (editType == EquipmentType.Recorder)
                {
                    // 初期化
                    form = new MiddleItemEquipmentRegistForm(selectedItems[0]);

                    // レコーダ登録画面を表示
                    form.ShowDialog();

                    // 登録ダイアログが「登録」ボタンを押して終了したか
                    isSaved = (form.DialogResult == DialogResult.OK);

                    // Released after its result has been captured, as in the add handler.
                    form.Dispose();
                }

                // Same refresh as the add handler: initializer for the current user ID, then
                // service reinitialisation with a warning box on any failure.
                if (isSaved)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                try
                {
                    //アラーム受信クラスを再起動する
                    ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObject.InitializeSyteTix();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                }
                }

                // Reloaded whether or not the dialog was saved, so edits made elsewhere also show
                // up.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 削除ボタンクリックイベント
            /// </summary>
            private void btnDelete_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnDelete_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                //権限チェック
                if (!SetupData.Instance.AdminFlag)
                {
                    // Users without the admin flag get an information box and nothing is deleted.
                    // The cursor is restored before the early return.
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                    Cursor.Current = preCur;
                    return;
                }

                // Models matching the selected recorder rows. Rows whose ID is not in _equipments
                // contribute nothing.
                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、削除対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwRecorderList, selectedItems);

                // Starts true and is cleared when any selected device reports a usage status other
                // than Free. With three devices where only the second is in use, it ends false and
                // the extra warning is shown.
                bool isConfirmMsg = true;
                // この画面で選択された機器リスト全てに対し削除の検証・確認を行う
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // この機器を現在構成として使っているかどうかの検証。
                    if (_eqSetting.ConfirmEquipmentInfoUsage(equipment) != EquipmentUsageStatus.Free)
                    {
                        isConfirmMsg = false;
                    }
                }

                // 使用中の機器がある場合の確認ダイアログ
                if (!isConfirmMsg)
                {
                    // Button2 is Cancel and is the default, so pressing Enter cancels. Cancelling
                    // here stops the delete before anything has changed.
                    if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        Cursor.Current = preCur;
                        return;
                    }
                }

                // A second, general delete confirmation is always shown, even after the in-use
                // warning was accepted.
                if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                                           _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                           MessageBoxButtons.OKCancel,
                                           MessageBoxIcon.Question,
                                           MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    Cursor.Current = preCur;
                    return;
                }

                // Each selected model is deleted through EquipmentSetting before any rows are
                // removed from the list view.
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // 実際に削除を行う。
                    _eqSetting.DeleteEquipmentInfo(equipment);
                }

                foreach (ListViewItem li in lvwRecorderList.SelectedItems)
                {
                    lvwRecorderList.Items.Remove(li);
                }

                // どのカメラも使わなくなった Capability 情報を削除する
                this.DeleteCapabilityInfo();
                // 機器情報を更新する
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                // Once deletion is confirmed, capability pruning, the initializer and the service
                // reinitialisation always run. A failing service call only shows a warning box.
                try
                {
                    //アラーム受信クラスを再起動する
                    ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObject.InitializeSyteTix();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                }
                // Rebuilds the list from storage and updates the count label, so the shown rows
                // reflect what is actually stored after the delete.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 機器情報リストボックスの選択が変更された時に発生するイベント
            /// </summary>
            private void lvwRecorderList_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Fires on every selection change, so the recorder change and delete buttons
                // follow the number of selected rows.
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwRecorderList_SelectedIndexChanged()");
                //リストボックスの選択数が変更された時の処理
                this.InitializeRecorderTabButtonEnabled();
            }

            /// <summary>
            /// 機器情報リストビューのカラムがクリックされた時に発生するイベント
            /// </summary>
            private void lvwRecorderList_ColumnClick(object sender, ColumnClickEventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwRecorderList_ColumnClick()");

                // A newly clicked column always starts ascending. The casts below require
                // ListViewItemSorter to already hold a ListViewItemComparer, which Load installs
                // for this list.
                SortOrder sortOrder = SortOrder.Ascending;

                //クリックした列が同じなら昇順/降順を切り替える
                if (((ListViewItemComparer)lvwRecorderList.ListViewItemSorter).Col == e.Column)
                {
                    // On a repeat click on the same column, Descending becomes Ascending, and
                    // Ascending or None becomes Descending. Because Col and Order are read-only, a
                    // new comparer is built rather than the old one being changed.
                    sortOrder = (((ListViewItemComparer)lvwRecorderList.ListViewItemSorter).Order == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
                }

                //ListViewItemSorterの取得
                ListViewItemComparer comparer = new ListViewItemComparer(e.Column, sortOrder);

                //リストビューでソートできるようにする
                lvwRecorderList.ListViewItemSorter = comparer;
            }

            /// <summary>
            /// 選択機種型リストから機器モデルデータを集める。
            /// </summary>
            /// <param name="equipmentList">機器リスト。</param>
            /// <param name="SelectedEquipments">当メソッドで内容を設定する機器コレクション。</param>
            private void GetSelectedEquipments(ListView equipmentList, Collection<EquipmentModel> SelectedEquipments)
            {
                // For each selected row, the fourth subitem is parsed with Convert.ToInt32 and
                // compared to EquipmentId. The output follows the order of SelectedItems and can
                // be shorter than the selection when an ID has no match.
                foreach (ListViewItem li in equipmentList.SelectedItems)
                {
                    // _equipments holds only the kind loaded last, so the lookup matches rows of
                    // the list for that kind.
                    foreach (EquipmentModel eqModel in _equipments)
                    {
                        // リストで選ばれた機器情報を探し出す。
                        if (eqModel.EquipmentId.Equals(Convert.ToInt32(li.SubItems[3].Text)))
                        {
                            SelectedEquipments.Add(eqModel);
                            // Stops at the first model with the ID, so each selected row adds at
                            // most one model even if IDs repeat in _equipments.
                            break;
                        }
                    }
                }
            }

            # region ボタンの有効・無効
            /// <summary>
            /// ボタンの有効設定・無効設定を行う
            /// </summary>
            private void InitializeButtonEnabled()
            {
                // All three tabs are recomputed regardless of which one is visible, each against
                // its own list's count and selection.
                this.InitializeRecorderTabButtonEnabled();
                this.InitializeCameraTabButtonEnabled();
                this.InitializeEncoderTabButtonEnabled();
            }
            /// <summary>
            /// ボタンの有効設定・無効設定を行う
            /// </summary>
            private void InitializeRecorderTabButtonEnabled()
            {
                // The add button is disabled at or above the limit. With a limit of 16, 15 rows
                // leave it enabled and 16 rows disable it.
                if (this.lvwRecorderList.Items.Count >= ConstantManager.Instance.GetAsInt("MaxRecorder"))
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = true;
                }

                // With no selection, change and delete are both off. With more than one, only
                // delete is on, because change edits a single model. With exactly one, both are
                // on.
                if (this.lvwRecorderList.SelectedIndices.Count < 1)
                {
                    btnUpdate.Enabled = false;
                    btnDelete.Enabled = false;
                }
                else if (this.lvwRecorderList.SelectedIndices.Count > 1)
                {
                    btnUpdate.Enabled = false;
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnUpdate.Enabled = true;
                    btnDelete.Enabled = true;
                }
            }

            /// <summary>
            /// ボタンの有効設定・無効設定を行う
            /// </summary>
            private void InitializeCameraTabButtonEnabled()
            {
                // Same rule as the recorder tab, using the MaxIndependenceCamera limit and the
                // camera list.
                if (this.lvwCameraList.Items.Count >= ConstantManager.Instance.GetAsInt("MaxIndependenceCamera"))
                {
                    btnCamAdd.Enabled = false;
                }
                else
                {
                    btnCamAdd.Enabled = true;
                }

                // Same selection rule: change needs exactly one camera row, delete needs at least
                // one.
                if (this.lvwCameraList.SelectedIndices.Count < 1)
                {
                    btnCamUpdate.Enabled = false;
                    btnCamDelete.Enabled = false;
                }
                else if (this.lvwCameraList.SelectedIndices.Count > 1)
                {
                    btnCamUpdate.Enabled = false;
                    btnCamDelete.Enabled = true;
                }
                else
                {
                    btnCamUpdate.Enabled = true;
                    btnCamDelete.Enabled = true;
                }
            }

            /// <summary>
            /// ボタンの有効設定・無効設定を行う
            /// </summary>
            private void InitializeEncoderTabButtonEnabled()
            {
                // Same rule again, using the MaxIndependenceEncoder limit and the encoder list.
                if (this.lvwEncoderList.Items.Count >= ConstantManager.Instance.GetAsInt("MaxIndependenceEncoder"))
                {
                    btnEncAdd.Enabled = false;
                }
                else
                {
                    btnEncAdd.Enabled = true;
                }

                // Same selection rule for the encoder change and delete buttons.
                if (this.lvwEncoderList.SelectedIndices.Count < 1)
                {
                    btnEncUpdate.Enabled = false;
                    btnEncDelete.Enabled = false;
                }
                else if (this.lvwEncoderList.SelectedIndices.Count > 1)
                {
                    btnEncUpdate.Enabled = false;
                    btnEncDelete.Enabled = true;
                }
                else
                {
                    btnEncUpdate.Enabled = true;
                    btnEncDelete.Enabled = true;
                }
            }
            # endregion

            /// <summary>
            /// 機器の種別を取得する
            /// </summary>
            private EquipmentType SearchEquipmentType()
            {
                // 機器の種別を取得
                EquipmentType equipmentType = EquipmentType.Recorder;

                // Matches the selected tab's Name against the names given in InitializeComponent.
                // A tab with any other name falls through to the Recorder default set above.
                if (this.tabEquipmentList.SelectedTab.Name == "tpgRecorder")
                {
                    equipmentType = EquipmentType.Recorder;
                }
                else if (this.tabEquipmentList.SelectedTab.Name == "tpgEncoder")
                {
                    equipmentType = EquipmentType.Encorder;
                }
                else if (this.tabEquipmentList.SelectedTab.Name == "tpgCamera")
                {
                    equipmentType = EquipmentType.Camera;
                }

                // Only the recorder add and change handlers consult this value. The encoder and
                // camera handlers open their own dialogs directly.
                return equipmentType;
            }

            /// <summary>
            /// エンコーダ登録ボタンクリックイベント
            /// </summary>
            private void btnEncAdd_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnEncAdd_Click()");
                // Unlike the recorder add, this handler always opens the encoder dialog without
                // checking the tab kind.
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // 登録ダイアログが「登録」ボタンを押して終了したか
                bool isOK = false;

                // 初期化
                MiddleItemEquipmentEncoderRegistForm form = new MiddleItemEquipmentEncoderRegistForm();

                // エンコーダ登録画面を表示
                form.ShowDialog();

                // 登録ダイアログが「登録」ボタンを押して終了したか
                isOK = (form.DialogResult == DialogResult.OK);

                // The result was captured first, so disposing here loses nothing.
                form.Dispose();

                // Same refresh as the recorder add: initializer, then service reinitialisation
                // with any exception reported as a warning.
                if (isOK)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                    try
                    {
                        //アラーム受信クラスを再起動する
                        ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        serviceRemoteObject.InitializeSyteTix();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                    _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                    }
                }

                // _equipmentType is still the encoder kind while this tab is shown, so the reload
                // refills the encoder list and lblEncCount.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// エンコーダ変更ボタンクリックイベント
            /// </summary>
            private void btnEncUpdate_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnEncUpdate_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // selectedItems[0] below relies on exactly one encoder row being selected, which
                // InitializeEncoderTabButtonEnabled enforces for the change button, and on that
                // row's ID being present in _equipments.
                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、変更対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwEncoderList, selectedItems);

                // 再編集ダイアログが「保存」ボタンを押して終了したか
                bool isSaved = false;

                // 初期化
                MiddleItemEquipmentEncoderRegistForm form = new MiddleItemEquipmentEncoderRegistForm(selectedItems[0]);

                // エンコーダ登録画面を表示
                form.ShowDialog();

                // 登録ダイアログが「登録」ボタンを押して終了したか
                isSaved = (form.DialogResult == DialogResult.OK);

                // Released once the result has been read.
                form.Dispose();

                // The refresh happens only after the dialog ends with OK.
                if (isSaved)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                    try
                    {
                        //アラーム受信クラスを再起動する
                        ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        serviceRemoteObject.InitializeSyteTix();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                    _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                    }
                }

                // Reloaded in every case, cancel included.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// エンコーダ削除ボタンクリックイベント
            /// </summary>
            private void btnEncDelete_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnEncDelete_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                //権限チェック
                if (!SetupData.Instance.AdminFlag)
                {
                    // Same admin gate as the recorder delete. Without the flag, only an
                    // information box is shown.
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                    Cursor.Current = preCur;
                    return;
                }

                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、削除対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwEncoderList, selectedItems);

                // Cleared when any selected encoder reports a status other than Free, which
                // triggers the extra in-use warning.
                bool isConfirmMsg = true;
                // この画面で選択された機器リスト全てに対し削除の検証・確認を行う
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // この機器を現在構成として使っているかどうかの検証。
                    if (_eqSetting.ConfirmEquipmentInfoUsage(equipment) != EquipmentUsageStatus.Free)
                    {
                        isConfirmMsg = false;
                    }
                }

                // 使用中の機器がある場合の確認ダイアログ
                if (!isConfirmMsg)
                {
                    // The default button is Cancel, and cancelling returns before anything is
                    // deleted.
                    if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        Cursor.Current = preCur;
                        return;
                    }
                }

                // The general delete confirmation follows, and it is also shown when no device is
                // in use.
                if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                                           _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                           MessageBoxButtons.OKCancel,
                                           MessageBoxIcon.Question,
                                           MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    Cursor.Current = preCur;
                    return;
                }

                // Each selected encoder model is deleted through EquipmentSetting.
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // 実際に削除を行う。
                    _eqSetting.DeleteEquipmentInfo(equipment);
                }

                foreach (ListViewItem li in lvwRecorderList.SelectedItems)
                {
                    lvwRecorderList.Items.Remove(li);
                }

                // どのカメラも使わなくなった Capability 情報を削除する
                this.DeleteCapabilityInfo();
                // 機器情報を更新する
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                // Capability pruning, the initializer and the service reinitialisation run after
                // every confirmed encoder delete.
                try
                {
                    //アラーム受信クラスを再起動する
                    ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObject.InitializeSyteTix();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                }
                // Refills the encoder list from storage and updates its count label.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// エンコーダ情報リストボックスの選択が変更された時に発生するイベント
            /// </summary>
            private void lvwEncoderList_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Keeps the encoder change and delete buttons in step with the selection count.
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwEncoderList_SelectedIndexChanged()");
                //リストボックスの選択数が変更された時の処理
                this.InitializeEncoderTabButtonEnabled();
            }

            /// <summary>
            /// 機器情報リストビューのカラムがクリックされた時に発生するイベント
            /// </summary>
            private void lvwEncoderList_ColumnClick(object sender, ColumnClickEventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwEncoderList_ColumnClick()");

                // The cast below requires the ListViewItemComparer that GetTabEquipmentList
                // installs when the encoder tab is shown.
                SortOrder sortOrder = SortOrder.Ascending;

                //クリックした列が同じなら昇順/降順を切り替える
                if (((ListViewItemComparer)lvwEncoderList.ListViewItemSorter).Col == e.Column)
                {
                    // Clicking the same column twice toggles the direction; clicking a different
                    // column resets it to ascending.
                    sortOrder = (((ListViewItemComparer)lvwEncoderList.ListViewItemSorter).Order == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
                }

                //ListViewItemSorterの取得
                ListViewItemComparer comparer = new ListViewItemComparer(e.Column, sortOrder);

                //リストビューでソートできるようにする
                lvwEncoderList.ListViewItemSorter = comparer;
            }

            /// <summary>
            /// 単体カメラ登録ボタンクリックイベント
            /// </summary>
            private void btnCamAdd_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnCamAdd_Click()");
                // This handler always opens the standalone camera dialog, without checking the tab
                // kind.
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // 登録ダイアログが「登録」ボタンを押して終了したか
                bool isOK = false;

                // 初期化
                MiddleItemEquipmentSelfCameraRegistForm form = new MiddleItemEquipmentSelfCameraRegistForm();

                // カメラ登録画面を表示
                form.ShowDialog();

                // 登録ダイアログが「登録」ボタンを押して終了したか
                isOK = (form.DialogResult == DialogResult.OK);

                form.Dispose();

                // Only an OK result triggers the initializer and the service reinitialisation. Any
                // failure in the service call is shown as a warning.
                if (isOK)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                    try
                    {
                        //アラーム受信クラスを再起動する
                        ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        serviceRemoteObject.InitializeSyteTix();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                    _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                    }
                }

                // Reloaded regardless of the dialog result; _equipmentType is the camera kind
                // while this tab is shown.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }



            /// <summary>
            /// 単体カメラ変更ボタンクリックイベント
            /// </summary>
            private void btnCamUpdate_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnCamUpdate_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // selectedItems[0] below needs exactly one selected camera row whose ID is found
                // in _equipments. The camera button rules allow change only for a single
                // selection.
                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、変更対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwCameraList, selectedItems);

                // 再編集ダイアログが「保存」ボタンを押して終了したか
                bool isSaved = false;

                // 初期化
                MiddleItemEquipmentSelfCameraRegistForm form = new MiddleItemEquipmentSelfCameraRegistForm(selectedItems[0]);

                // カメラ登録画面を表示
                form.ShowDialog();

                // 登録ダイアログが「登録」ボタンを押して終了したか
                isSaved = (form.DialogResult == DialogResult.OK);

                form.Dispose();

                // Same refresh as the other change handlers, run only after OK.
                if (isSaved)
                {
                    // 機器情報を更新する
                    EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                    try
                    {
                        //アラーム受信クラスを再起動する
                        ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        serviceRemoteObject.InitializeSyteTix();
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                    _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning);
                    }
                }

                // The camera list and lblCamCount are rebuilt from storage.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 単体カメラ削除ボタンクリックイベント
            /// </summary>
            private void btnCamDelete_Click(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.btnCamDelete_Click()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                //権限チェック
                if (!SetupData.Instance.AdminFlag)
                {
                    // Same admin gate as the other delete handlers.
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                    Cursor.Current = preCur;
                    return;
                }

                Collection<EquipmentModel> selectedItems = new Collection<EquipmentModel>();

                // ここで、削除対象の機器モデルデータを特定する。
                this.GetSelectedEquipments(lvwCameraList, selectedItems);

                // Cleared when any selected camera reports a status other than Free, which adds
                // the in-use warning before the general confirmation.
                bool isConfirmMsg = true;
                // この画面で選択された機器リスト全てに対し削除の検証・確認を行う
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // この機器を現在構成として使っているかどうかの検証。
                    if (_eqSetting.ConfirmEquipmentInfoUsage(equipment) != EquipmentUsageStatus.Free)
                    {
                        isConfirmMsg = false;
                    }
                }

                // 使用中の機器がある場合の確認ダイアログ
                if (!isConfirmMsg)
                {
                    if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    {
                        Cursor.Current = preCur;
                        return;
                    }
                }

                // The general confirmation defaults to Cancel, so pressing Enter keeps the
                // cameras.
                if (System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                                           _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                           MessageBoxButtons.OKCancel,
                                           MessageBoxIcon.Question,
                                           MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    Cursor.Current = preCur;
                    return;
                }

                // Each selected camera model is deleted through EquipmentSetting.
                foreach (EquipmentModel equipment in selectedItems)
                {
                    // 実際に削除を行う。
                    _eqSetting.DeleteEquipmentInfo(equipment);
                }

                foreach (ListViewItem li in lvwRecorderList.SelectedItems)
                {
                    lvwRecorderList.Items.Remove(li);
                }

                // どのカメラも使わなくなった Capability 情報を削除する
                this.DeleteCapabilityInfo();
                // 機器情報を更新する
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);
                // The service reinitialisation follows capability pruning and the initializer. An
                // exception here only produces a warning box.
                try
                {
                    //アラーム受信クラスを再起動する
                    ServiceRemoteObject serviceRemoteObject = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    serviceRemoteObject.InitializeSyteTix();
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                                                _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                }
                // Rebuilds the camera list and count from storage after the delete.
                this.GetEquipmentInfoList();

                this.InitializeButtonEnabled();

                Cursor.Current = preCur;
            }

            /// <summary>
            /// 単体カメラ情報リストボックスの選択が変更された時に発生するイベント
            /// </summary>
            private void lvwCameraList_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                // Keeps the camera change and delete buttons in step with the selection count.
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwCameraList_SelectedIndexChanged()");
                //リストボックスの選択数が変更された時の処理
                this.InitializeCameraTabButtonEnabled();
            }

            /// <summary>
            /// 機器情報リストビューのカラムがクリックされた時に発生するイベント
            /// </summary>
            private void lvwCameraList_ColumnClick(object sender, ColumnClickEventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.lvwCameraList_ColumnClick()");

                // The cast below requires the ListViewItemComparer that GetTabEquipmentList
                // installs for the camera list.
                SortOrder sortOrder = SortOrder.Ascending;

                //クリックした列が同じなら昇順/降順を切り替える
                if (((ListViewItemComparer)lvwCameraList.ListViewItemSorter).Col == e.Column)
                {
                    // Clicking the same column again flips the direction: Descending becomes
                    // Ascending, and anything else becomes Descending.
                    sortOrder = (((ListViewItemComparer)lvwCameraList.ListViewItemSorter).Order == SortOrder.Descending) ? SortOrder.Ascending : SortOrder.Descending;
                }

                //ListViewItemSorterの取得
                ListViewItemComparer comparer = new ListViewItemComparer(e.Column, sortOrder);

                //リストビューでソートできるようにする
                lvwCameraList.ListViewItemSorter = comparer;
            }


            /// <summary>
            /// タブ切り替え時に発生するイベント
            /// </summary>
            private void tabEquipmentList_SelectedIndexChanged(object sender, System.EventArgs e)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.tabEquipmentList_SelectedIndexChanged()");
                // SelectedIndex 0, 1 and 2 follow the order in which tpgRecorder, tpgEncoder and
                // tpgCamera were added to the tab control, matching TAB_RECORDER, TAB_ENCODER and
                // TAB_CAMERA. Any other index does nothing.
                switch (this.tabEquipmentList.SelectedIndex)
                {
                    case TAB_RECORDER:
                        this.GetTabEquipmentList((short)EquipmentTypeExtension.RECORDER);
                        break;
                    case TAB_ENCODER:
                        this.GetTabEquipmentList((short)EquipmentTypeExtension.ENCOEDER);
                        break;
                    case TAB_CAMERA:
                        this.GetTabEquipmentList((short)EquipmentTypeExtension.CAMERA);
                        break;
                }
            }

            /// <summary>
            /// 表示するタブの機器情報を取得する
            /// </summary>
            /// <param name="equipmentType">機器種別</param>
            private void GetTabEquipmentList(short equipmentType)
            {
                APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.GetTabEquipmentList()");
                Cursor preCur = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Set first because GetEquipmentInfoList reads _equipmentType to decide what to
                // load and which list to fill.
                _equipmentType = equipmentType;
                this.GetEquipmentInfoList();

                switch (_equipmentType)
                {
                    // Each tab switch installs a fresh comparer, which resets sorting to ascending
                    // on the first column and discards any column-click sort chosen earlier.
                    case (short)EquipmentTypeExtension.RECORDER:
                        //リストビューでソートできるようにする
                        lvwRecorderList.ListViewItemSorter = new ListViewItemComparer();
                        // Shows the recorder limit as text, next to the count written by
                        // GetEquipmentInfoList.
                        lblMaximumCount.Text = ConstantManager.Instance.GetAsString("MaxRecorder");
                        this.InitializeRecorderTabButtonEnabled();
                        break;
                    case (short)EquipmentTypeExtension.ENCOEDER:
                        //リストビューでソートできるようにする
                        lvwEncoderList.ListViewItemSorter = new ListViewItemComparer();
                        // The encoder limit label is filled only when this tab is shown.
                        lblEncMaximumCount.Text = ConstantManager.Instance.GetAsString("MaxIndependenceEncoder");
                        this.InitializeEncoderTabButtonEnabled();
                        break;
                    case (short)EquipmentTypeExtension.CAMERA:
                        //リストビューでソートできるようにする
                        lvwCameraList.ListViewItemSorter = new ListViewItemComparer();
                        // The camera limit label is likewise filled only on switching to this tab.
                        lblCamMaximumCount.Text = ConstantManager.Instance.GetAsString("MaxIndependenceCamera");
                        this.InitializeCameraTabButtonEnabled();
                        break;
                }

             Cursor.Current = preCur;
            }

            #region privateメソッド(内部動作)

                /// <summary>
                /// 機器情報一覧を取得する
                /// </summary>
                private void GetEquipmentInfoList()
                {
                    APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.GetEquipmentInfoList()");
                    //全てのリストを初期化
                    lvwRecorderList.Items.Clear();
                    // All three lists are cleared, but only the one for _equipmentType is
                    // refilled, so the other tabs stay empty until they are selected.
                    lvwEncoderList.Items.Clear();
                    lvwCameraList.Items.Clear();

                    // _equipments is replaced through the out parameter. When the result is not
                    // RetValue.OK, no rows are added and the count label below shows 0.
                    if (_eqSetting.GetEquipmentInfoList(_equipmentType, out _equipments) == RetValue.OK)
                    {
                        // Each model becomes one row of four strings: name, displayed model, IP
                        // address and equipment ID. The ID is the value GetSelectedEquipments
                        // parses back.
                        foreach (EquipmentModel model in _equipments)
                        {
                            String[] listViewValue;
                            switch (_equipmentType)
                            {
                                case (short)EquipmentTypeExtension.RECORDER:
                                    // 暫定対応：WJ-HD350-V2の場合
                                    if (model.DispCatalogName == HD316A_V2)
                                    {
                                        // The catalog name held in HD316A_V2 is displayed as the
                                        // value of HD316A instead of going through
                                        // NameChangeManager.
                                        listViewValue = new string[] { 
                                                    model.EquipmentName.ToString(),
                                                    HD316A,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };
                                    }
                                    // 暫定対応：WJ-HD316-ASの場合
                                    else if (model.DispCatalogName == HD316AS_FACT)
                                    {
                                        // The catalog name WJ-HD316-AS is displayed as WJ-HD316.
                                        listViewValue = new string[] { 
                                                    model.EquipmentName.ToString(),
                                                    HD316AS_DISPLAY,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };
                                    }
                                    // 暫定対応：WJ-HD309-ASの場合
                                    else if (model.DispCatalogName == HD309AS_FACT)
                                    {
                                        // The catalog name WJ-HD309-AS is displayed as WJ-HD309.
                                        listViewValue = new string[] { 
                                                    model.EquipmentName.ToString(),
                                                    HD309AS_DISPLAY,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };
                                    }
                                    else
                                    {
                                        // All other recorder catalog names are passed through
                                        // NameChangeManager.GetAfterName to get the displayed
                                        // model name.
                                        string dispName = NameChangeManager.Instance.GetAfterName(model.DispCatalogName);
                                        listViewValue = new string[] { 
                                                    model.EquipmentName.ToString(),
                                                    dispName,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };
                                    }

                                    ListViewItem liRe = new ListViewItem(listViewValue);
                                    lvwRecorderList.Items.Add(liRe);

                                    break;
                                case (short)EquipmentTypeExtension.ENCOEDER:
                                    // Encoders have no fixed overrides; the displayed model always
                                    // comes from NameChangeManager.
                                    string encName = NameChangeManager.Instance.GetAfterName(model.DispCatalogName);
                                    listViewValue = new string[] { 
                                                    model.EquipmentName.ToString(),
                                                    encName,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };

                                    ListViewItem liEn = new ListViewItem(listViewValue);
                                    lvwEncoderList.Items.Add(liEn);
                                    break;
                                case (short)EquipmentTypeExtension.CAMERA:
                                    string camName = NameChangeManager.Instance.GetAfterName(model.DispCatalogName);
                                    // Camera rows show the name of the first entry in CameraList
                                    // instead of EquipmentName, so each camera model needs at
                                    // least one camera in that list.
                                    listViewValue = new string[] { 
                                                    model.CameraList.Values[0].CameraName,
                                                    camName,
                                                    model.IPAddress,
                                                    model.EquipmentId.ToString() };

                                    ListViewItem liCa = new ListViewItem(listViewValue);
                                    lvwCameraList.Items.Add(liCa);
                                    break;
                            }
                        }
                    }

                    // The count label for the current kind shows how many rows were just added;
                    // for example, three loaded models give "3". The other kinds' labels are left
                    // as they were.
                    switch (_equipmentType)
                    {
                        case (short)EquipmentTypeExtension.RECORDER:
                            lblCount.Text = string.Empty;
                            lblCount.Text = this.lvwRecorderList.Items.Count.ToString();
                            break;
                        case (short)EquipmentTypeExtension.ENCOEDER:
                            lblEncCount.Text = string.Empty;
                            lblEncCount.Text = this.lvwEncoderList.Items.Count.ToString();
                            break;
                        case (short)EquipmentTypeExtension.CAMERA:
                            lblCamCount.Text = string.Empty;
                            lblCamCount.Text = this.lvwCameraList.Items.Count.ToString();
                            break;
                    }
                }

                /// <summary>
                /// Capability情報削除
                /// </summary>
                private void DeleteCapabilityInfo()
                {
                    APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.DeleteCapabilityInfo() Start");
                    Collection<EquipmentModel> equipments;
                    // Uses the overload of GetEquipmentInfoList that takes no kind argument, and
                    // scans the cameras of every model it returns.
                    _eqSetting.GetEquipmentInfoList(out equipments);

                    // All capability entries are fetched. Each entry's Name and Version are turned
                    // into a comparison key with MakeKey.
                    Dictionary<string, CapabilityInfoItem> capabilityInfoAll = CapabilityInfoManager.Instance.GetCapabilityInfoAll();

                    // Entries to remove are collected during the scan and deleted only after it
                    // has finished.
                    Collection<CapabilityInfoItem> deleteCapabilityInfoKeys = new Collection<CapabilityInfoItem>();

                    bool exists;
                    foreach (KeyValuePair<string, CapabilityInfoItem> capabilityInfoItem in capabilityInfoAll)
                    {
                        // Reset for each capability entry. It is set when any camera of any model
                        // produces an equal key from its DispCatalogName and VersionNo.
                        exists = false;
                        foreach (EquipmentModel equipment in equipments)
                        {
                            // カメラ用
                            foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                            {
                                string keyCapability = CapabilityInfoManager.Instance.MakeKey(capabilityInfoItem.Value.Name, capabilityInfoItem.Value.Version);
                                string keyCamera = CapabilityInfoManager.Instance.MakeKey(camera.Value.DispCatalogName, camera.Value.VersionNo);

                                // Keys are compared with Equals, so a match depends only on
                                // MakeKey producing equal strings for the two name and version
                                // pairs.
                                if (keyCapability.Equals(keyCamera))
                                {
                                    exists = true;
                                    // Leaves the camera loop; the check that follows then leaves
                                    // the equipment loop as well.
                                    break;
                                }
                            }

                            if (exists)
                            {
                                break;
                            }
                        }

                        // Entries that no camera uses are queued. For entries A/1 and B/2, where
                        // cameras use only A/1, B/2 is queued.
                        if (!exists)
                        {
                            deleteCapabilityInfoKeys.Add(capabilityInfoItem.Value);
                        }
                    }

                    foreach (CapabilityInfoItem deleteItem in deleteCapabilityInfoKeys)
                    {
                        APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.DeleteCapabilityInfo() Capability情報削除"
                            + " Name=" + deleteItem.Name + ", Version=" + deleteItem.Version);
                        // Each removal is logged with its Name and Version before
                        // CapabilityInfoManager.Delete is called.
                        CapabilityInfoManager.Instance.Delete(deleteItem.Name, deleteItem.Version);
                    }

                    // Re-read after the deletions. If any entries remain, Update is called; if
                    // none remain, DeleteFile is called instead. In the A/1 and B/2 example, A/1
                    // remains, so Update runs.
                    capabilityInfoAll = CapabilityInfoManager.Instance.GetCapabilityInfoAll();
                    if (capabilityInfoAll.Count > 0)
                    {
                        CapabilityInfoManager.Instance.Update();
                    }
                    else
                    {
                        CapabilityInfoManager.Instance.DeleteFile();
                    }

                    APLog.Print("SetupAp", APLog.LogLevel.Trace, "MiddleItemEquipmentMain.DeleteCapabilityInfo() End");
                }

            #endregion
        #endregion
    }
}

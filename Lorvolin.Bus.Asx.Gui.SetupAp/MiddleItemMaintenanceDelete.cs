/*
 * A settings tab that shows and saves whether operation logs are deleted automatically and how
 * long they are kept. On Load it builds four LogSaveDaysItem choices, reads the stored
 * AutoDeleteSettingModel into _autoDeleteInfo, binds the choices to the combo box, and then sets
 * the radio buttons and the selected period from that record. The Set button works only when
 * SetupData.Instance.AdminFlag is set. It builds a new model from the controls and passes it to
 * SettingSystemSetting.UpdateAutoDeleteInfo. Both radio buttons share one handler, which enables
 * the period combo box only while deletion is on.
 */
using System;
using System.Text;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Resources;
using AutoDeleteSettingModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.AutoDeleteSettingModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// 自動削除
	/// </summary>
	public class MiddleItemMaintenanceDelete : MiddleItemBase
	{
		/// <summary>
		/// リソースマネージャ
		/// </summary>
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);

		/// <summary>
		/// システム設定
		/// </summary>
		private SettingSystemSetting _sysSetting = new SettingSystemSetting();

		/// <summary>
		/// 自動削除情報
		/// </summary>
		private AutoDeleteSettingModel _autoDeleteInfo = new AutoDeleteSettingModel();

		/// <summary>
		/// ログ保存期間の選択肢アイテム
		/// </summary>
		private LogSaveDaysItem[] _logSaveDaysItems = new LogSaveDaysItem[4];

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MiddleItemMaintenanceDelete()
		{
			InitializeComponent();
			// The tab title comes from the same strings resource that every message box text in
			// this class uses.
			TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_AUTO_DELETE");
		}

		#region イベントハンドラ

		/// <summary>
		/// 自動削除ロード処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントのデータ</param>
		private void MiddleItemMaintenanceDelete_Load(object sender, EventArgs e)
		{
			// カーソルを設定
			System.Windows.Forms.Cursor tempCursor = System.Windows.Forms.Cursor.Current;
			// The previous cursor is kept and put back after the four load steps. Their order
			// matters: the array must be filled before it is bound, and the combo box must be
			// bound before SelectedValue is set from the loaded record.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// コントロール選択肢アイテムを生成
			this.CreateSelectItems();

			// 自ッ日削除情報を取得
			this.GetMaintenanceDeleteInfo();

			// コントロールの初期化
			this.InitializeControlsItems();

			// 自ッ日削除情報を画面表示
			this.DispMaintenanceDeleteInfo();

			// カーソルを戻す
			System.Windows.Forms.Cursor.Current = tempCursor;
		}

		/// <summary>
		/// 設定処理（設定ボタン）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSet_Click(object sender, EventArgs e)
		{
			// カーソルを設定
			System.Windows.Forms.Cursor tempCursor = System.Windows.Forms.Cursor.Current;
			// This uses the same wait-cursor pattern as Load, and both exits below restore
			// tempCursor before leaving.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			// 管理画面の権限を行いフラグ
			if (!SetupData.Instance.AdminFlag)
			{
				// ユーザーが"管理"アカウントでログインしていない場合（メッセージを表示して終了）
				System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

				// カーソルを戻す
				System.Windows.Forms.Cursor.Current = tempCursor;

				// Users without AdminFlag leave here, so nothing is read from the controls and no
				// update is sent.
				return;
			}

			// 画面の入力内容(自動削除情報) DBデータに加工
			AutoDeleteSettingModel autoDeleteSetInfo = this.SetMaintenanceDeleteInfo();
			
			// 自自動削除情報をDBに更新（update）
			_sysSetting.UpdateAutoDeleteInfo(autoDeleteSetInfo);

			// カーソルを戻す
			System.Windows.Forms.Cursor.Current = tempCursor;
		}

		/// <summary>
		/// ログファイルのラジオボタン選択イベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントのデータ</param>
		private void rdoDeleteOpeLog_CheckedChanged(object sender, EventArgs e)
		{
			// コンボボックスの設定
			cboSavingTermOpeLog.Enabled = rdoDeleteOpeLogOn.Checked;
		}
		#endregion イベントハンドラ

		#region データの操作

		/// <summary>
		/// コントロール選択肢アイテムを生成
		/// </summary>
		private void CreateSelectItems()
		{
			// ログ保存期間の選択肢アイテムを生成
			_logSaveDaysItems[0] = new LogSaveDaysItem(LogSaveDaysItem.ItemLogSaveDays31);	// 31日間保存
			// The array index sets the drop-down order, so the list runs from the shortest period
			// to the longest, as labelled on each line.
			_logSaveDaysItems[1] = new LogSaveDaysItem(LogSaveDaysItem.ItemLogSaveDays92);	// 92日間保存
			_logSaveDaysItems[2] = new LogSaveDaysItem(LogSaveDaysItem.ItemLogSaveDays184);	// 184日間保存
			_logSaveDaysItems[3] = new LogSaveDaysItem(LogSaveDaysItem.ItemLogSaveDays366);	// 366日間保存
		}

		/// <summary>
		/// 自自動削除情報を取得
		/// </summary>
		private void GetMaintenanceDeleteInfo()
		{
			// 自動削除情報を取得
			_sysSetting.GetAutoDeleteInfo(ref this._autoDeleteInfo);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeControlsItems()
		{
			// Clone gives the combo box its own shallow copy of the array, holding the same item
			// objects. DisplayMember and ValueMember make each entry show ItemName and report
			// ItemValue as SelectedValue. DispMaintenanceDeleteInfo sets that value and
			// SetMaintenanceDeleteInfo reads it back.
			cboSavingTermOpeLog.DataSource = _logSaveDaysItems.Clone();
			cboSavingTermOpeLog.DisplayMember = "ItemName";
			cboSavingTermOpeLog.ValueMember = "ItemValue";
		}

		/// <summary>
		/// 自自動削除情報を画面表示
		/// </summary>
		private void DispMaintenanceDeleteInfo()
		{
			// 操作ログの自動削除がONの場合
			if (this._autoDeleteInfo.LogAutoDelFlag)
			{
				// チェック「オン」
				this.rdoDeleteOpeLogOn.Checked = true;
				rdoDeleteOpeLogOff.Checked = false;
			}
			else
			{
				// オフの場合
				// チェック「オフ」
				this.rdoDeleteOpeLogOn.Checked = false;
				// Checking Off unchecks On, which fires rdoDeleteOpeLog_CheckedChanged and
				// disables the period combo box. In the other branch On is already checked by the
				// designer default, so no change event fires and the combo box stays enabled.
				rdoDeleteOpeLogOff.Checked = true;
			}

			// アイテム選択
			switch (this._autoDeleteInfo.LogSaveDays)
			{
				//31日間保存
				case LogSaveDaysItem.ItemLogSaveDays31:
					// Each listed period selects itself by value, and the four cases differ only
					// in their label. Any stored LogSaveDays outside these four values falls
					// through to default.
					this.cboSavingTermOpeLog.SelectedValue = this._autoDeleteInfo.LogSaveDays;
					break;
				//92日間保存
				case LogSaveDaysItem.ItemLogSaveDays92:
					this.cboSavingTermOpeLog.SelectedValue = this._autoDeleteInfo.LogSaveDays;
					break;
				//184日間保存
				case LogSaveDaysItem.ItemLogSaveDays184:
					this.cboSavingTermOpeLog.SelectedValue = this._autoDeleteInfo.LogSaveDays;
					break;
				//366日間保存
				case LogSaveDaysItem.ItemLogSaveDays366:
					this.cboSavingTermOpeLog.SelectedValue = this._autoDeleteInfo.LogSaveDays;
					break;
				//上記以外
				default:
					//エラーログ
					APLog.Print("TRACE", APLog.LogLevel.FATAL, "MiddleItemMaintenanceDelete.DispMaintenanceDeleteInfo()");
					//92日間にする
					this.cboSavingTermOpeLog.SelectedValue = LogSaveDaysItem.ItemLogSaveDays92;
					// In the default branch an unlisted stored value is logged at FATAL level and
					// the screen shows 92 days instead. Pressing Set afterwards writes the
					// displayed choice, not the value that was stored.
					break;
			}
		}

		/// <summary>
		/// 画面の入力内容(自動削除情報) DBデータに加工
		/// </summary>
		/// <returns>DBデータ(自動削除情報)</returns>
		private AutoDeleteSettingModel SetMaintenanceDeleteInfo()
		{
			// A fresh model is filled from the controls instead of editing _autoDeleteInfo, so the
			// loaded record stays as read and only its ManagementSeq is carried over.
			AutoDeleteSettingModel retSetInfo = new AutoDeleteSettingModel();

			// 管理用SEQを設定(必要に応じ変更する)
			retSetInfo.ManagementSeq = _autoDeleteInfo.ManagementSeq;

			// 操作ログの自動削除
			retSetInfo.LogAutoDelFlag = this.rdoDeleteOpeLogOn.Checked;
			// ログ保存期間(操作ログ)
			retSetInfo.LogSaveDays = (int)this.cboSavingTermOpeLog.SelectedValue;
			
			// The returned period is the chosen entry's ItemValue, taken from SelectedValue and
			// cast to int. The flag is true exactly when the On radio button is checked.
			return retSetInfo;
		}
		#endregion データの操作

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These are the designer controls. Two labels sit in column 0 of tblMain and two panels in
		/// column 1; one panel holds the On/Off radio buttons and the other holds the period combo
		/// box.
		/// </summary>
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Panel pnlSavingTermOpeLog;
		private System.Windows.Forms.ComboBox cboSavingTermOpeLog;
		private System.Windows.Forms.Label lblDeleteOpeLog;
		private System.Windows.Forms.Label lblSavingTermOpeLog;
		private System.Windows.Forms.Panel pnlDeleteOpeLog;
		private System.Windows.Forms.RadioButton rdoDeleteOpeLogOff;
		private System.Windows.Forms.RadioButton rdoDeleteOpeLogOn;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップ
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit Dispose, while the base class is disposed
			// in either case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッド
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceDelete));
			this.btnSet = new System.Windows.Forms.Button();
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblSavingTermOpeLog = new System.Windows.Forms.Label();
			this.lblDeleteOpeLog = new System.Windows.Forms.Label();
			this.pnlSavingTermOpeLog = new System.Windows.Forms.Panel();
			this.cboSavingTermOpeLog = new System.Windows.Forms.ComboBox();
			this.pnlDeleteOpeLog = new System.Windows.Forms.Panel();
			this.rdoDeleteOpeLogOff = new System.Windows.Forms.RadioButton();
			this.rdoDeleteOpeLogOn = new System.Windows.Forms.RadioButton();
			this.tblMain.SuspendLayout();
			this.pnlSavingTermOpeLog.SuspendLayout();
			this.pnlDeleteOpeLog.SuspendLayout();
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
			this.tblMain.Controls.Add(this.lblSavingTermOpeLog, 0, 1);
			this.tblMain.Controls.Add(this.lblDeleteOpeLog, 0, 0);
			this.tblMain.Controls.Add(this.pnlSavingTermOpeLog, 1, 1);
			this.tblMain.Controls.Add(this.pnlDeleteOpeLog, 1, 0);
			this.tblMain.Font = null;
			this.tblMain.Name = "tblMain";
			// 
			// lblSavingTermOpeLog
			// 
			this.lblSavingTermOpeLog.AccessibleDescription = null;
			this.lblSavingTermOpeLog.AccessibleName = null;
			resources.ApplyResources(this.lblSavingTermOpeLog, "lblSavingTermOpeLog");
			this.lblSavingTermOpeLog.AutoEllipsis = true;
			this.lblSavingTermOpeLog.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblSavingTermOpeLog.ForeColor = System.Drawing.Color.White;
			this.lblSavingTermOpeLog.Name = "lblSavingTermOpeLog";
			// 
			// lblDeleteOpeLog
			// 
			this.lblDeleteOpeLog.AccessibleDescription = null;
			this.lblDeleteOpeLog.AccessibleName = null;
			resources.ApplyResources(this.lblDeleteOpeLog, "lblDeleteOpeLog");
			this.lblDeleteOpeLog.AutoEllipsis = true;
			this.lblDeleteOpeLog.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblDeleteOpeLog.ForeColor = System.Drawing.Color.White;
			this.lblDeleteOpeLog.Name = "lblDeleteOpeLog";
			// 
			// pnlSavingTermOpeLog
			// 
			this.pnlSavingTermOpeLog.AccessibleDescription = null;
			this.pnlSavingTermOpeLog.AccessibleName = null;
			resources.ApplyResources(this.pnlSavingTermOpeLog, "pnlSavingTermOpeLog");
			this.pnlSavingTermOpeLog.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlSavingTermOpeLog.BackgroundImage = null;
			this.pnlSavingTermOpeLog.Controls.Add(this.cboSavingTermOpeLog);
			this.pnlSavingTermOpeLog.Font = null;
			this.pnlSavingTermOpeLog.Name = "pnlSavingTermOpeLog";
			// 
			// cboSavingTermOpeLog
			// 
			this.cboSavingTermOpeLog.AccessibleDescription = null;
			this.cboSavingTermOpeLog.AccessibleName = null;
			resources.ApplyResources(this.cboSavingTermOpeLog, "cboSavingTermOpeLog");
			this.cboSavingTermOpeLog.BackgroundImage = null;
			this.cboSavingTermOpeLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSavingTermOpeLog.FormattingEnabled = true;
			this.cboSavingTermOpeLog.Name = "cboSavingTermOpeLog";
			// 
			// pnlDeleteOpeLog
			// 
			this.pnlDeleteOpeLog.AccessibleDescription = null;
			this.pnlDeleteOpeLog.AccessibleName = null;
			resources.ApplyResources(this.pnlDeleteOpeLog, "pnlDeleteOpeLog");
			this.pnlDeleteOpeLog.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlDeleteOpeLog.BackgroundImage = null;
			this.pnlDeleteOpeLog.Controls.Add(this.rdoDeleteOpeLogOff);
			this.pnlDeleteOpeLog.Controls.Add(this.rdoDeleteOpeLogOn);
			this.pnlDeleteOpeLog.Font = null;
			this.pnlDeleteOpeLog.Name = "pnlDeleteOpeLog";
			// 
			// rdoDeleteOpeLogOff
			// 
			this.rdoDeleteOpeLogOff.AccessibleDescription = null;
			this.rdoDeleteOpeLogOff.AccessibleName = null;
			resources.ApplyResources(this.rdoDeleteOpeLogOff, "rdoDeleteOpeLogOff");
			this.rdoDeleteOpeLogOff.BackgroundImage = null;
			this.rdoDeleteOpeLogOff.ForeColor = System.Drawing.Color.Black;
			this.rdoDeleteOpeLogOff.Name = "rdoDeleteOpeLogOff";
			this.rdoDeleteOpeLogOff.UseVisualStyleBackColor = true;
			this.rdoDeleteOpeLogOff.CheckedChanged += new System.EventHandler(this.rdoDeleteOpeLog_CheckedChanged);
			// 
			// rdoDeleteOpeLogOn
			// 
			this.rdoDeleteOpeLogOn.AccessibleDescription = null;
			this.rdoDeleteOpeLogOn.AccessibleName = null;
			resources.ApplyResources(this.rdoDeleteOpeLogOn, "rdoDeleteOpeLogOn");
			this.rdoDeleteOpeLogOn.BackgroundImage = null;
			this.rdoDeleteOpeLogOn.Checked = true;
			this.rdoDeleteOpeLogOn.ForeColor = System.Drawing.Color.Black;
			this.rdoDeleteOpeLogOn.Name = "rdoDeleteOpeLogOn";
			this.rdoDeleteOpeLogOn.TabStop = true;
			this.rdoDeleteOpeLogOn.UseVisualStyleBackColor = true;
			this.rdoDeleteOpeLogOn.CheckedChanged += new System.EventHandler(this.rdoDeleteOpeLog_CheckedChanged);
			// 
			// MiddleItemMaintenanceDelete
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
			this.BackgroundImage = null;
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.tblMain);
			this.Name = "MiddleItemMaintenanceDelete";
			this.Load += new System.EventHandler(this.MiddleItemMaintenanceDelete_Load);
			this.tblMain.ResumeLayout(false);
			this.pnlSavingTermOpeLog.ResumeLayout(false);
			this.pnlDeleteOpeLog.ResumeLayout(false);
			this.pnlDeleteOpeLog.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion コンポーネント デザイナで生成されたコード
	}
}

/*
 * A settings tab for two receive display frame rates. One rate is kept in the database through
 * SettingSystemSetting. The HD300 rate is kept in the registry value HD300RefreshRate under the
 * AS100_Setting key. Load reads the PerformanceSettingModel into _performanceInfo, reads the
 * registry value, and writes both into text boxes. The Set button requires AdminFlag, then checks
 * both boxes against digit limits and ConstantManager ranges. Only when both pass does it write
 * the database record and then the registry value; a box that fails is painted red until a later
 * check accepts it.
 */
using System;
using System.Text;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using System.Resources;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using PerformanceSettingModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PerformanceSettingModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// システム中パフォーマンス設定
	/// </summary>
	public class MiddleItemSystemPerformance : MiddleItemBase
	{
		/// <summary>
		/// 受信表示フレームレートの最大桁数
		/// </summary>
		private const int MAX_RCPT_FRAME_RATE_LEN = 3;

		/// <summary>
		/// HD300受信表示フレームレートの最大桁数
		/// </summary>
		private const int MAX_HD300_FRAMERATE_LEN = 2;

		/// <summary>
		/// リソースマネージャ
		/// </summary>
		private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);

		/// <summary>
		/// システム設定
		/// </summary>
		private SettingSystemSetting _sysSetting = new SettingSystemSetting();

		/// <summary>
		/// パフォーマンス設定情報
		/// </summary>
		private PerformanceSettingModel _performanceInfo = new PerformanceSettingModel();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MiddleItemSystemPerformance()
		{
			InitializeComponent();
			// The tab title comes from SYS_CTL_MIDDLE_TITLE_PERFORMANCE in the shared strings
			// resource.
			TabName = _resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_PERFORMANCE");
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
			// The wait cursor is shown for the whole handler, and each of its three exits puts
			// tempCursor back.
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

				// Users without AdminFlag stop here, before any check or write.
				return;
			}

			// 画面の入力内容(パフォーマンス設定情報) 入力チェック処理を行う
			if (!CheckSystemPerformanceInfo())
			{
				// 処理終了時は、メッセージを表示し、この関数処理を終了

				System.Windows.Forms.MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
					_resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				
				// カーソルを戻す
				System.Windows.Forms.Cursor.Current = tempCursor;

				// Invalid input stops here before either store is touched. The database and the
				// registry keep their values, and the failing box keeps its red background.
				return;
			}

			// 画面の入力内容(パフォーマンス設定情報) 設定値に変更
			PerformanceSettingModel performanceSettingModel = SetSystemPerformanceInfo();
			
			// DB(パフォーマンス設定情報)を更新
			_sysSetting.UpdatePerformanceInfo(performanceSettingModel);

			//HD300_4Kカメラフレームレート 受信表示フレームレート
			int nHD300FrameRate = Int32.Parse(this.txtHD300FrameRate.Text);
			// The HD300 rate is not part of PerformanceSettingModel. It is parsed from its text
			// box, which CheckSystemPerformanceInfo has already accepted, and written to the
			// registry after the database update. Save is then called on the same key.
			RegistryFolder.Instance.GetKey("AS100_Setting").SetIntValue("HD300RefreshRate", nHD300FrameRate);
			RegistryFolder.Instance.GetKey("AS100_Setting").Save();

			// カーソルを戻す
			System.Windows.Forms.Cursor.Current = tempCursor;
		}
		
		/// <summary>
		/// システム中パフォーマンス情報を取得
		/// </summary>
		private void GetSystemPerformanceInfo()
		{
			// パフォーマンス設定情報を取得
			_sysSetting.GetPerformanceInfo(out _performanceInfo);
		}
		
		/// <summary>
		/// システム中パフォーマンス情報を画面表示
		/// </summary>
		private void DispSystemPerformanceInfo()
		{
			// 受信表示フレームレート
			txtFrameRate.Text = _performanceInfo.ReceptionFrameRate.ToString();
			// HD300受信表示フレームレート
			int nHD300FrameRate = RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("HD300RefreshRate");
			// The HD300 value is read from the registry rather than from _performanceInfo, because
			// that is where btnSet_Click writes it.
			txtHD300FrameRate.Text = nHD300FrameRate.ToString();
		}
		
		/// <summary>
		/// 画面の入力内容(パフォーマンス設定情報) 入力チェック
		/// </summary>
		/// <returns>入力チェック処理結果 True:正常 False:エラー</returns>
		private bool CheckSystemPerformanceInfo()
		{
			// result starts false and every branch below assigns it, so true means both boxes
			// passed.
			bool result = false;

			int minValue;
			int maxValue;
			// 受信フレームレート
			minValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("MinAllFrameRate");
			maxValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("MaxAllFrameRate");
			// CheckFrameRate receives the text, 1, a digit limit and the ConstantManager range.
			// The receive rate uses MAX_RCPT_FRAME_RATE_LEN, which is 3, against 2 for the HD300
			// box below.
			CheckFrameRate checkMessage = new CheckFrameRate(this.txtFrameRate.Text, 1, MAX_RCPT_FRAME_RATE_LEN, minValue, maxValue);
			
			// 登録データ検査
			if (!checkMessage.CheckInputData())
			{
				// 入力文字列エラーの場合
				result = false;
				this.txtFrameRate.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				CheckFrameRate check;
				// A red background marks a box that failed an earlier check. It is reset to the
				// window colour only while it is still red, so any other colour is left alone.
				if (this.txtFrameRate.BackColor.Equals(System.Drawing.Color.Red))
				{
					this.txtFrameRate.BackColor = System.Drawing.SystemColors.Window;
				}

				// The HD300 box is checked only when the receive rate passes. If the first box
				// fails, the HD300 box keeps whatever colour it already had.
				minValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("HD300MinAllFrameRate");
				maxValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("HD300MaxAllFrameRate");
				// This is the same check, using the HD300 range constants and
				// MAX_HD300_FRAMERATE_LEN.
				check = new CheckFrameRate(this.txtHD300FrameRate.Text, 1, MAX_HD300_FRAMERATE_LEN, minValue, maxValue);
				// 登録データ検査
				if (!check.CheckInputData())
				{
					//入力文字列エラーの場合
					this.txtHD300FrameRate.BackColor = System.Drawing.Color.Red;						
					result = false;
				}
				else
				{
					if (this.txtHD300FrameRate.BackColor.Equals(System.Drawing.Color.Red))
					{
						this.txtHD300FrameRate.BackColor = System.Drawing.SystemColors.Window;
					}

					// 検査結果(正常)
					result = true;
				}
			}

			return result;
		}

		/// <summary>
		/// 画面の入力内容(パフォーマンス設定情報) 設定用データに設定
		/// </summary>
		/// <returns>設定用データ(パフォーマンス設定情報)</returns>
		private PerformanceSettingModel SetSystemPerformanceInfo()
		{
			// パフォーマンス設定情報用のデータ
			PerformanceSettingModel retSetInfo = new PerformanceSettingModel();
			
			// 管理用SEQを設定(必要に応じ変更する)
			retSetInfo.ManagementSeq = this._performanceInfo.ManagementSeq;
			// 受信表示フレームレート
			retSetInfo.ReceptionFrameRate = int.Parse(this.txtFrameRate.Text.Trim());

			// Only ManagementSeq, copied from the loaded record, and the trimmed receive rate are
			// set. int.Parse runs here only after the check has passed.
			return retSetInfo;
		}

		#region イベントハンドラ
		/// <summary>
		/// システム中パフォーマンスロード処理
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベントのデータ</param>
		private void MiddleItemSystemPerformance_Load(object sender, EventArgs e)
		{
			// カーソルを設定
			System.Windows.Forms.Cursor tempCursor = System.Windows.Forms.Cursor.Current;
			// Load reads first and displays second, because DispSystemPerformanceInfo uses the
			// _performanceInfo that GetSystemPerformanceInfo replaced through its out parameter.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// システム中パフォーマンス情報を取得
			this.GetSystemPerformanceInfo();

			// システム中パフォーマンス情報を画面表示
			this.DispSystemPerformanceInfo();

			// カーソルを戻す
			System.Windows.Forms.Cursor.Current = tempCursor;
			
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These are the designer controls. tblMain holds the receive rate at row 0 and the HD300
		/// rate at row 1; each row is a label plus a panel with a text box and a unit label.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tblMain;
		private System.Windows.Forms.Label lblFrameRate;
		private System.Windows.Forms.Panel pnlFrameRate;
		private System.Windows.Forms.TextBox txtFrameRate;
		private System.Windows.Forms.Label lblComent1;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Label lblHD300FrameRate;
		private System.Windows.Forms.Panel pnlHD300FrameRate;
		private System.Windows.Forms.Label lblHD300Unit;
		private System.Windows.Forms.TextBox txtHD300FrameRate;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemPerformance));
			this.tblMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblHD300FrameRate = new System.Windows.Forms.Label();
			this.pnlHD300FrameRate = new System.Windows.Forms.Panel();
			this.lblHD300Unit = new System.Windows.Forms.Label();
			this.txtHD300FrameRate = new System.Windows.Forms.TextBox();
			this.lblFrameRate = new System.Windows.Forms.Label();
			this.pnlFrameRate = new System.Windows.Forms.Panel();
			this.lblUnit = new System.Windows.Forms.Label();
			this.txtFrameRate = new System.Windows.Forms.TextBox();
			this.lblComent1 = new System.Windows.Forms.Label();
			this.btnSet = new System.Windows.Forms.Button();
			this.tblMain.SuspendLayout();
			this.pnlHD300FrameRate.SuspendLayout();
			this.pnlFrameRate.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.AccessibleDescription = null;
			this.tblMain.AccessibleName = null;
			resources.ApplyResources(this.tblMain, "tblMain");
			this.tblMain.BackgroundImage = null;
			this.tblMain.Controls.Add(this.lblHD300FrameRate, 0, 1);
			this.tblMain.Controls.Add(this.pnlHD300FrameRate, 1, 1);
			this.tblMain.Controls.Add(this.lblFrameRate, 0, 0);
			this.tblMain.Controls.Add(this.pnlFrameRate, 1, 0);
			this.tblMain.Font = null;
			this.tblMain.Name = "tblMain";
			// 
			// lblHD300FrameRate
			// 
			this.lblHD300FrameRate.AccessibleDescription = null;
			this.lblHD300FrameRate.AccessibleName = null;
			resources.ApplyResources(this.lblHD300FrameRate, "lblHD300FrameRate");
			this.lblHD300FrameRate.AutoEllipsis = true;
			this.lblHD300FrameRate.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblHD300FrameRate.ForeColor = System.Drawing.Color.White;
			this.lblHD300FrameRate.Name = "lblHD300FrameRate";
			// 
			// pnlHD300FrameRate
			// 
			this.pnlHD300FrameRate.AccessibleDescription = null;
			this.pnlHD300FrameRate.AccessibleName = null;
			resources.ApplyResources(this.pnlHD300FrameRate, "pnlHD300FrameRate");
			this.pnlHD300FrameRate.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlHD300FrameRate.BackgroundImage = null;
			this.pnlHD300FrameRate.Controls.Add(this.lblHD300Unit);
			this.pnlHD300FrameRate.Controls.Add(this.txtHD300FrameRate);
			this.pnlHD300FrameRate.Font = null;
			this.pnlHD300FrameRate.Name = "pnlHD300FrameRate";
			// 
			// lblHD300Unit
			// 
			this.lblHD300Unit.AccessibleDescription = null;
			this.lblHD300Unit.AccessibleName = null;
			resources.ApplyResources(this.lblHD300Unit, "lblHD300Unit");
			this.lblHD300Unit.AutoEllipsis = true;
			this.lblHD300Unit.Name = "lblHD300Unit";
			// 
			// txtHD300FrameRate
			// 
			this.txtHD300FrameRate.AccessibleDescription = null;
			this.txtHD300FrameRate.AccessibleName = null;
			resources.ApplyResources(this.txtHD300FrameRate, "txtHD300FrameRate");
			this.txtHD300FrameRate.BackgroundImage = null;
			this.txtHD300FrameRate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtHD300FrameRate.Name = "txtHD300FrameRate";
			// 
			// lblFrameRate
			// 
			this.lblFrameRate.AccessibleDescription = null;
			this.lblFrameRate.AccessibleName = null;
			resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
			this.lblFrameRate.AutoEllipsis = true;
			this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblFrameRate.ForeColor = System.Drawing.Color.White;
			this.lblFrameRate.Name = "lblFrameRate";
			// 
			// pnlFrameRate
			// 
			this.pnlFrameRate.AccessibleDescription = null;
			this.pnlFrameRate.AccessibleName = null;
			resources.ApplyResources(this.pnlFrameRate, "pnlFrameRate");
			this.pnlFrameRate.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlFrameRate.BackgroundImage = null;
			this.pnlFrameRate.Controls.Add(this.lblUnit);
			this.pnlFrameRate.Controls.Add(this.txtFrameRate);
			this.pnlFrameRate.Font = null;
			this.pnlFrameRate.Name = "pnlFrameRate";
			// 
			// lblUnit
			// 
			this.lblUnit.AccessibleDescription = null;
			this.lblUnit.AccessibleName = null;
			resources.ApplyResources(this.lblUnit, "lblUnit");
			this.lblUnit.AutoEllipsis = true;
			this.lblUnit.Name = "lblUnit";
			// 
			// txtFrameRate
			// 
			this.txtFrameRate.AccessibleDescription = null;
			this.txtFrameRate.AccessibleName = null;
			resources.ApplyResources(this.txtFrameRate, "txtFrameRate");
			this.txtFrameRate.BackgroundImage = null;
			this.txtFrameRate.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtFrameRate.Name = "txtFrameRate";
			// 
			// lblComent1
			// 
			this.lblComent1.AccessibleDescription = null;
			this.lblComent1.AccessibleName = null;
			resources.ApplyResources(this.lblComent1, "lblComent1");
			this.lblComent1.AutoEllipsis = true;
			this.lblComent1.ForeColor = System.Drawing.Color.White;
			this.lblComent1.Name = "lblComent1";
			// 
			// btnSet
			// 
			this.btnSet.AccessibleDescription = null;
			this.btnSet.AccessibleName = null;
			resources.ApplyResources(this.btnSet, "btnSet");
			this.btnSet.BackColor = System.Drawing.SystemColors.Control;
			this.btnSet.BackgroundImage = null;
			this.btnSet.Name = "btnSet";
			this.btnSet.UseVisualStyleBackColor = false;
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// MiddleItemSystemPerformance
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
			this.BackgroundImage = null;
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.lblComent1);
			this.Controls.Add(this.tblMain);
			this.Font = null;
			this.Name = "MiddleItemSystemPerformance";
			this.Load += new System.EventHandler(this.MiddleItemSystemPerformance_Load);
			this.tblMain.ResumeLayout(false);
			this.pnlHD300FrameRate.ResumeLayout(false);
			this.pnlHD300FrameRate.PerformLayout();
			this.pnlFrameRate.ResumeLayout(false);
			this.pnlFrameRate.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion コンポーネント デザイナで生成されたコード
	}
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Application terminal splash form.
	/// </summary>
	public class EndSplashForm : Form
	{
		#region Members
		/// <summary>
		/// 最大色値
		/// </summary>
		private const int MAX_RGB = 192;

		/// <summary>
		/// フェードの総時間(ミリ秒)
		/// </summary>
		private const int TOTAL_MS = 3003;

		/// <summary>
		/// フェードの表示間隔(ミリ秒)
		/// 1秒間  1000 ms ÷ 30 fps = 33 ms
		/// </summary>
		private const int INTERVAL = 33;



      	private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmrEnd;
		private System.Windows.Forms.Label lblEndingMessage;

		/// <summary>
		/// メインロジック
		/// </summary>
        private Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain _asLogicMain;

		/// <summary>
		/// ロジック終了スレッド用変数
		/// </summary>
		private IAsyncResult _asyncResult;

		/// <summary>
		/// 初期化時の背景色
		/// </summary>
		private Color _orgBackColor;

		/// <summary>
		/// 赤色値の増減値
		/// </summary>
		private float _incR;

		/// <summary>
		/// 緑色値の増減値
		/// </summary>
		private float _incG;

		/// <summary>
		/// 青色値の増減値
		/// </summary>
		private float _incB;

		/// <summary>
		/// 現在の赤色値
		/// </summary>
		private float _nowR;

		/// <summary>
		/// 現在の緑色値
		/// </summary>
		private float _nowG;

		/// <summary>
		/// 現在の青色値
		/// </summary>
		private float _nowB;


		#endregion

		#region implementation code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EndSplashForm));
            this.tmrEnd = new System.Windows.Forms.Timer(this.components);
            this.lblEndingMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tmrEnd
            // 
            this.tmrEnd.Interval = 300;
            this.tmrEnd.Tick += new System.EventHandler(this.tmrEnd_Tick);
            // 
            // lblEndingMessage
            // 
            this.lblEndingMessage.AccessibleDescription = null;
            this.lblEndingMessage.AccessibleName = null;
            resources.ApplyResources(this.lblEndingMessage, "lblEndingMessage");
            this.lblEndingMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblEndingMessage.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblEndingMessage.Name = "lblEndingMessage";
            // 
            // EndSplashForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.lblEndingMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndSplashForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EndSplashForm_FormClosing);
            this.Load += new System.EventHandler(this.EndSplashForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

		/// <summary>
		/// Strings are looked up in the assembly containing LogOnForm.
		/// </summary>
		private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);

		#region Constructor
		/// <summary>
		/// デザイナーで使用する引数なしコンストラクタ
		/// 動作させないこと
		/// </summary>
		public EndSplashForm()
		{
			// Required for Windows Form Designer support
            this.InitializeComponent();

            // Position is computed from the designer size. This form's layout is changed only by
            // the Silver design, which alters colours, so the order against ChageDesigner has no
            // effect on position.
            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // Change skin.
            this.ChageDesigner();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="asLogicMain">メインロジック</param>
        public EndSplashForm(Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain asLogicMain)
		{
			// Required for Windows Form Designer support
            this.InitializeComponent();

			// Silver changes BackColor here. The Load handler later captures BackColor as the fade
			// start, so this must run before the form is shown.
			ChageDesigner();

            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

			// Assining arguments
			_asLogicMain = asLogicMain;
		}

		#endregion

		#region EventHandler
		/// <summary>
		/// EndSplashForm load event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
		private void EndSplashForm_Load(object sender, EventArgs e)
		{
			// Save original backcolor.
			this._orgBackColor = this.BackColor;

			this._nowR = this._orgBackColor.R;
			this._nowG = this._orgBackColor.G;
			this._nowB = this._orgBackColor.B;

			// Integer division runs before conversion: 3003 / 33 = 91 steps for a full half-cycle.
			float roopNumber = TOTAL_MS / INTERVAL;

			// With the default back colour (34, 63, 95), red steps by (192 - 34) / 91, about 1.74
			// per tick, so all channels reach 192 together after about 3 s.
			this._incR = (MAX_RGB - this.BackColor.R)/roopNumber;
			this._incG = (MAX_RGB - this.BackColor.G)/roopNumber;
			this._incB = (MAX_RGB - this.BackColor.B)/roopNumber;

            // ロジック終了処理の実行
            _asyncResult = new EndFunctionDelegate(EndFunction).BeginInvoke(null, null);
           
			// Overrides the designer's 300 ms so the fade runs at about 30 ticks per second.
			this.tmrEnd.Interval = INTERVAL;
			this.tmrEnd.Start();
		}

		/// <summary>
		/// EndSplashForm closing event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
		private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Wait termination of thread.
			if ( this._asyncResult != null )
			{
				// Closing blocks the UI thread until EndFunction finishes, so shutdown work is
				// never cut short.
				this._asyncResult.AsyncWaitHandle.WaitOne();
				this._asyncResult.AsyncWaitHandle.Close();
			}
		}

		/// <summary>
		/// Timer tick event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
		private void tmrEnd_Tick(object sender, System.EventArgs e)
		{
			this._nowR += this._incR;
			// Clamps each channel to the range from its starting value up to MAX_RGB. This keeps
			// rounding in the float steps from overshooting the end points that the reversal test
			// compares against.
			if ( this._nowR > MAX_RGB )
			{
				this._nowR = MAX_RGB;
			}
			else if ( this._nowR < this._orgBackColor.R )
			{
				this._nowR = this._orgBackColor.R;
			}

			this._nowG += this._incG;
			if ( this._nowG > MAX_RGB )
			{
				this._nowG = MAX_RGB;
			}
			else if ( this._nowG < this._orgBackColor.G )
			{
				this._nowG = this._orgBackColor.G;
			}

			this._nowB += this._incB;
			if ( this._nowB > MAX_RGB )
			{
				this._nowB = MAX_RGB;
			}
			else if ( this._nowB < this._orgBackColor.B )
			{
				this._nowB = this._orgBackColor.B;
			}

			int intR = (int)this._nowR;
			int intG = (int)this._nowG;
			int intB = (int)this._nowB;

			this.BackColor = Color.FromArgb(intR, intG, intB);

			// The direction flips only when all three channels reach a bound together, so the
			// colour pulses between the start colour and (192, 192, 192).
			if ( ( intR == this._orgBackColor.R && intG == this._orgBackColor.G && intB == this._orgBackColor.B ) ||
									( intR == MAX_RGB && intG == MAX_RGB && intB == MAX_RGB ) )
			{
				this._incR = -this._incR;
				this._incG = -this._incG;
				this._incB = -this._incB;



				// Without background work the form closes after the first half-cycle.
				if ( this._asyncResult == null )
				{
					Close();
				}
			}

			// Checked on every tick, so the form closes as soon as the shutdown work ends, at any
			// point in the pulse.
			if ( this._asyncResult != null && this._asyncResult.IsCompleted == true )
			{

                Close();
			}
		}
		#endregion

		#region Private method

		/// <summary>
		/// Terminate logic thread.
		/// </summary>
		private void EndFunction()
		{
			// ﾗｲﾌﾞﾓﾆﾀｰ終了処理
			Program.CloseLiveMonitor();


			// AfterLogOff runs only when logic was passed in.
			if(!(this._asLogicMain == null))
			{
				// ロジックに対する終了メソッドを呼び出す。
				this._asLogicMain.AfterLogOff();
			}

            // Write Maintenance Data
            MaintenanceData.Instance.WriteMaintenanceData();

			// Call logic termination method.
			this._asLogicMain.Uninitialize();
		}

		/// <summary>
		/// Set user control color from design property.
		/// </summary>
		private void ChageDesigner()
		{
			switch (SettingData.Instance.Design)
			{
				case SettingData.DesignType.Blue:
					break;
				case SettingData.DesignType.Silver:
					this.BackColor = Color.FromArgb(95, 95, 95);
					this.lblEndingMessage.ForeColor = Color.FromArgb(238, 238, 238);
					break;
			}
		}
		#endregion

		#region Delegate
		/// <summary>
		/// Delegate method declaration.
		/// </summary>
		private delegate void EndFunctionDelegate();
		#endregion

    }
}

/*
 * Shows the start-up splash, or the same form as a version-information popup when the constructor
 * flag is true. The constructor picks the background image by product lineup, shows the demo label
 * for the demo version and builds the version and trademark text from the executable's file
 * version. In splash mode, Load starts a 3000 ms timer whose tick runs ChkAutoLogOn and then
 * closes the form. In popup mode, a click runs ChkAutoLogOn and closes, while Enter or Esc closes
 * without it. The read-only properties expose what ChkAutoLogOn wrote, so they are only filled in
 * after it has run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Application start splash form.
    /// </summary>
    public class StartSplashForm : Form
    {
        #region Members
        /// <summary>
        /// Version information display flag.
        /// </summary>
        private bool _versionInfomationFlg;
        /// <summary>
        /// User ID.
        /// </summary>
        private string _userId;
        /// <summary>
        /// Administrator flag.
        /// </summary>
        private bool _adminFlg;
        /// <summary>
        /// Auto log on flag.
        /// </summary>
        private bool _autoLogOn;
        /// <summary>
        /// 開始時の監視方式
        /// 0:多画面、1:分割、2:ｺﾏｰｼｬﾙ
        /// </summary>
        private int _startMonitorStatus;
        /// <summary>
        /// 開始時の分割対象グループSEQ
        /// </summary>
        private int _startGroupSeq;
        /// <summary>
        /// 開始時のｼｰｹﾝｽSEQ
        /// </summary>
        private int _startSequenceSeq;

        /// <summary>
        /// The container owns tmrStarting, so Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Timer tmrStarting;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblDemo;
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="versionInfomationFlg">Version information display flag.</param>
        public StartSplashForm(bool versionInfomationFlg)
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            // Runs after InitializeComponent so the centring uses the size that method applied
            // from resources.
            Location = MaintenanceData.Instance.CalculatesPrimaryCenterPositionOfForm(Size);

            // Assining arguments to members.
            _versionInfomationFlg = versionInfomationFlg;

            // Hide application button on taskbar(when popup mode).
            if (versionInfomationFlg)
            {
                // Only popup mode hides the taskbar button; the splash keeps it.
                ShowInTaskbar = false;
            }

            // A lineup with no case here keeps the designer's default image, splash_DG_ASM100.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.WJ_ASM100:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.splash_WV_ASM100;
                    break;
                case ConstantManager.LineupValue.WJ_ASM100L:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.splash_WV_ASM100L;
                    break;
                case ConstantManager.LineupValue.DG_ASM100L:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.SplashDG_ASM100L1;
                    break;
                case ConstantManager.LineupValue.DG_ASM100L_RT416Controller:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.SplashDG_ASM100L2;
                    break;
                case ConstantManager.LineupValue.DG_ASM100L_Equipments:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.SplashDG_ASM100L3;
                    break;
                case ConstantManager.LineupValue.DG_ASM100L_Cu950:
                    this.BackgroundImage = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.SplashDG_ASM100L4;
                    break;
            }

            // Both Enabled and Visible are set, so the label is fully off for non-demo versions.
            if (ConstantManager.Version == ConstantManager.VersionType.Demo)
            {
                lblDemo.Enabled = true;
                lblDemo.Visible = true;
            }
            else
            {
                lblDemo.Enabled = false;
                lblDemo.Visible = false;
            }

            // Change Version information lable.
            Assembly asmbl = Assembly.GetExecutingAssembly();
            // Reads the file version of the executing assembly's file on disk, not its assembly
            // version.
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(asmbl.Location);

            // Appends to the label's resource text; minor and build are joined with no separator,
            // so major 2, minor 1, build 5 gives "2.15".
            lblVersion.Text = lblVersion.Text + fvi.FileMajorPart + "." + fvi.FileMinorPart + fvi.FileBuildPart;
            lblCopyright.Text = fvi.LegalTrademarks;
        }
        #endregion

        #region Properties
        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId
        {
            get { return _userId; }
        }

        /// <summary>
        /// 自動ログオンフラグ
        /// </summary>
        public bool AutoLogOn
        {
            get { return _autoLogOn; }
        }

        /// <summary>
        /// 管理者フラグ
        /// </summary>
        public bool AdminFlag
        {
            // The setter can overwrite the flag that ChkAutoLogOn filled in through its out
            // parameter.
            get { return _adminFlg; }
            set { _adminFlg = value; }
        }

        /// <summary>
        /// 開始時の監視方式
        /// 0:多画面、1:分割、2:ｺﾏｰｼｬﾙ
        /// </summary>
        public int StartMonitorStatus
        {
            get
            {
                return _startMonitorStatus;
            }
            set
            {
                _startMonitorStatus = value;
            }
        }

        /// <summary>
        /// 開始時の分割対象グループSEQ
        /// </summary>
        public int StartGroupSeq
        {
            get
            {
                return _startGroupSeq;
            }
            set
            {
                _startGroupSeq = value;
            }
        }

        /// <summary>
        /// 開始時のｼｰｹﾝｽSEQ
        /// </summary>
        public int StartSequenceSeq
        {
            get
            {
                return _startSequenceSeq;
            }
            set
            {
                _startSequenceSeq = value;
            }
        }

        #endregion

		#region EventHandler

		/// <summary>
		/// StartSplashForm load event
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
		private void StartSplashForm_Load(object sender, EventArgs e)
		{
			// Start timer if Version information flag is false.
            if ( !_versionInfomationFlg )
            {
                // Popup mode never starts the timer, so that form stays open until a click or a
                // key closes it.
                tmrStarting.Enabled = true;
            }
		}

		/// <summary>
		/// StartSplashForm click event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
        private void StartSplashForm_Click(object sender, EventArgs e)
        {
            // The form and all three labels route clicks here; in splash mode clicks are ignored
            // and only the timer closes the form.
            if ( _versionInfomationFlg )
            {
                ChkAutoLogOn();
                Close();
            }
		}

		/// <summary>
		/// Timer tick event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The form closes on the first tick, so the 3000 ms interval is how long the splash is
            // shown.
            ChkAutoLogOn();
            Close();
        }

		/// <summary>
		/// StartSplashForm key press event.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event arguments.</param>
        private void StartSplashForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys only close the popup; in splash mode they do nothing.
            if ( _versionInfomationFlg )
            {
                // Close window when input enter or Esc key.
                if ( e.KeyChar == '\r' || e.KeyChar == 0x1B )
                {
                    // Closing by key skips ChkAutoLogOn, so UserId, AutoLogOn and the start values
                    // stay at their defaults.
                    Close();
                }
            }
        }
        #endregion

		#region private method

		/// <summary>
		/// 自動ログオン可能性をチェックし自動ログオンプロパティにセットする。
		/// </summary>
		private void ChkAutoLogOn()
		{
			// A new User object is created on each call.
			IUser user = new Logic.AsDB.User();

            // The out arguments write straight into the backing fields, so the properties reflect
            // this call whatever the return code.
            int iRet = user.GetAutoLogOnUserInfo(out _userId, out _adminFlg
                            , out _startMonitorStatus, out _startGroupSeq
                            , out _startSequenceSeq);

			// Only a return of 0 enables auto log-on; 1, 2 and any other value all leave it false.
			switch (iRet)
			{
				case 0:
					_autoLogOn = true;
					break;
				case 1:
					_autoLogOn = false;
					break;
				case 2:
					_autoLogOn = false;
					break;
				default:
					_autoLogOn = false;
					break;
			}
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
					break;
			}
        }
		#endregion

		#region implementation code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
		{
            // Only a disposing call releases the components; a finalizer call goes straight to the
            // base class.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartSplashForm));
            this.lblCopyright = new System.Windows.Forms.Label();
            this.tmrStarting = new System.Windows.Forms.Timer(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblDemo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.ForeColor = System.Drawing.Color.White;
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Click += new System.EventHandler(this.StartSplashForm_Click);
            // 
            // tmrStarting
            // 
            this.tmrStarting.Interval = 3000;
            this.tmrStarting.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Click += new System.EventHandler(this.StartSplashForm_Click);
            // 
            // lblDemo
            // 
            resources.ApplyResources(this.lblDemo, "lblDemo");
            this.lblDemo.BackColor = System.Drawing.Color.Transparent;
            this.lblDemo.ForeColor = System.Drawing.Color.Red;
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Click += new System.EventHandler(this.StartSplashForm_Click);
            // 
            // StartSplashForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.splash_DG_ASM100;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDemo);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartSplashForm";
            this.Load += new System.EventHandler(this.StartSplashForm_Load);
            this.Click += new System.EventHandler(this.StartSplashForm_Click);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StartSplashForm_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		#endregion
	}
}

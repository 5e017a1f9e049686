/*
 * Shows the running application's version as a tab page of the setup tool's maintenance screen.
 * InitializeComponent builds a two-cell table holding a title label and a value label, and hooks
 * the Load event. The constructor then takes the tab caption from the string resources. On Load,
 * the entry assembly's version is read and written into the value label as a resource prefix plus
 * the major, minor and build numbers, leaving out the revision.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// バージョンクラス
    /// </summary>
    public class MiddleItemMaintenanceVersion : MiddleItemBase
    {
        #region 定数

        /// <summary> ドット </summary>
        private const string VERSION_DOT = ".";

        #endregion 定数
        #region インスタンス変数

        /// <summary>コンポーネント</summary>
        private IContainer components;

        /// <summary>メインレイアウト</summary>
        private TableLayoutPanel tblMain;

        /// <summary>バージョンタイトル</summary>
        private Label lblVersionTitle1;

        /// <summary>バージョン表示</summary>
        private Label lblAsVersion;

        /// <summary>リソースマネージャー</summary>
        private readonly ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMaintenanceVersion).Assembly);
        #endregion

        /// <summary>
        /// バージョンクラス
        /// </summary>
        public MiddleItemMaintenanceVersion()
        {
            // Creates the labels and subscribes the Load handler, so it must run before the
            // control is shown.
            this.InitializeComponent();
            TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_VERSION");
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemMaintenanceVersion_Load(object sender, EventArgs e)
        {
            Version asVersion = GetApplicationVersion();

            lblAsVersion.Text = _resourceManager.GetString("MNT_CTL_VERSION_V") +
                                asVersion.Major.ToString(CultureInfo.InvariantCulture) +
                                VERSION_DOT +
                                asVersion.Minor.ToString(CultureInfo.InvariantCulture) +
                                VERSION_DOT +
                                asVersion.Build.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// アプリケーションのバージョンを取得する
        /// </summary>
        /// <returns>バージョン</returns>
        private static Version GetApplicationVersion()
        {
            // The entry assembly is the process's startup executable rather than this library, so
            // the host application's version is displayed.
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            AssemblyName assemblyName = entryAssembly.GetName();
            return assemblyName.Version;
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what lets
            // disposal proceed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemMaintenanceVersion));
            this.tblMain = new TableLayoutPanel();
            this.lblAsVersion = new Label();
            this.lblVersionTitle1 = new Label();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            //
            // tblMain
            //
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblAsVersion, 1, 0);
            this.tblMain.Controls.Add(this.lblVersionTitle1, 0, 0);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            //
            // lblAsVersion
            //
            this.lblAsVersion.AccessibleDescription = null;
            this.lblAsVersion.AccessibleName = null;
            resources.ApplyResources(this.lblAsVersion, "lblAsVersion");
            this.lblAsVersion.AutoEllipsis = true;
            this.lblAsVersion.BackColor = Color.FromArgb(196, 212, 235);
            this.lblAsVersion.ForeColor = Color.Black;
            this.lblAsVersion.Name = "lblAsVersion";
            //
            // lblVersionTitle1
            //
            this.lblVersionTitle1.AccessibleDescription = null;
            this.lblVersionTitle1.AccessibleName = null;
            resources.ApplyResources(this.lblVersionTitle1, "lblVersionTitle1");
            this.lblVersionTitle1.AutoEllipsis = true;
            this.lblVersionTitle1.BackColor = Color.FromArgb(34, 63, 95);
            this.lblVersionTitle1.ForeColor = Color.White;
            this.lblVersionTitle1.Name = "lblVersionTitle1";
            //
            // MiddleItemMaintenanceVersion
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMaintenanceVersion";
            this.Load += new EventHandler(this.MiddleItemMaintenanceVersion_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

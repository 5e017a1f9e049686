/*
 * Serves as the common base for the setting-page user controls. It stores a tab name that a
 * derived page assigns and a caller can read, and offers UpdateInformation as an empty virtual
 * hook that a derived page may override to refresh its contents. Disposal releases the designer
 * container before the base control's own cleanup.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 中間コマンド基本
    /// </summary>
    /// <creation>
    /// Date:2011/05/31
    /// </creation>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "Temporarily")]
    public class MiddleItemBase : UserControl
    {
        /// <summary>
        /// タブ名
        /// </summary>
        private string tabname;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 
        /// </summary>
        public MiddleItemBase()
        {
            // Builds the control with font-based auto scaling. Derived constructors run after
            // this, so any setting they make overrides it.
            InitializeComponent();
        }

        /// <summary>
        /// タブ名
        /// </summary>
        public string TabName
        {
            get { return this.tabname; }
            set { this.tabname = value; }
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        public virtual void UpdateInformation()
        {

        }

        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MiddleItemBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MiddleItemBase";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class ImageAreaUC
    {
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // 表示中の映像を止めてから、エリアのコントロールを破棄する
                this.tmrInfoBarRenew.Enabled = false;
                this.DeleteAllImageArea();
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            this.tmrInfoBarRenew = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrInfoBarRenew
            // 
            this.tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            this.tmrInfoBarRenew.Tick += new System.EventHandler(this.tmrInfoBarRenew_Tick);
            // 
            // ImageAreaUC
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Name = "ImageAreaUC";
            this.Size = new System.Drawing.Size(640, 480);
            this.Resize += new System.EventHandler(this.ImageAreaUC_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

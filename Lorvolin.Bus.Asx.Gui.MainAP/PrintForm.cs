/*
 * Previews one still image under a header line and prints it to the default printer on request.
 * The constructor attaches the PrintDocument to the preview control, so the preview renders by
 * raising PrintPage. Print raises the same handler again for the real page, so both outputs share
 * one layout. A successful print writes an operation log entry and closes with OK. An invalid
 * printer shows a message and leaves the form open. Cancel closes without printing. The image is
 * only drawn, never disposed here.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 静止画の印刷フォーム
    /// </summary>
    /// <remarks>
    /// 機器名・カメラ名・時刻を見出しに、静止画をページの幅に合わせて印刷する。印刷前にプレビューを表示する。
    /// 画像は呼出し元が破棄する。
    /// </remarks>
    public partial class PrintForm : Form
    {
        #region メンバ変数

        /// <summary>見出しと画像の間隔</summary>
        private const int HEADER_MARGIN = 10;

        /// <summary>
        /// Supplies the title and text of the printer-error message box.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(PrintForm).Assembly);

        /// <summary>印刷する静止画</summary>
        private Image _image;
        /// <summary>機器名</summary>
        private string _equipmentName;
        /// <summary>カメラ名</summary>
        private string _cameraName;
        /// <summary>静止画の時刻（表示用文字列）</summary>
        private string _time;
        /// <summary>機器ID（操作ログ用）</summary>
        private int _equipmentId;
        /// <summary>カメラID（操作ログ用）</summary>
        private int _cameraId;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">静止画</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="time">静止画の時刻</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        public PrintForm(Image image, string equipmentName, string cameraName, string time, int equipmentId, int cameraId)
        {
            // Must run first: it creates printDocument, ppcPreview and btnCancel, which the lines
            // below use.
            InitializeComponent();

            this._image = image;
            this._equipmentName = equipmentName;
            this._cameraName = cameraName;
            this._time = time;
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;

            // From here on the preview control draws the page by calling printDocument_PrintPage.
            this.ppcPreview.Document = this.printDocument;
            // Lets the Escape key act as the cancel button.
            this.CancelButton = this.btnCancel;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// 印刷クリック：既定のプリンタに印刷して閉じる
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "PrintForm.btnPrint_Click()");
            try
            {
                // Print runs synchronously, so the wait cursor stays until it returns; the finally
                // block restores it on every path, including the early return.
                this.Cursor = Cursors.WaitCursor;
                this.printDocument.Print();
                // Reached only when Print returned without an exception, so the log records
                // completed prints only.
                OperationLogWriter.Write("OPE_LOG_PRINT_CLICK_PRINT", this._equipmentId, this._cameraId, "OPE_LOG_FORMNAME_PRINT");
            }
            catch (InvalidPrinterException ex)
            {
                // Only InvalidPrinterException is handled; any other exception leaves the method
                // after finally restores the cursor.
                APLog.Print("TRACE", APLog.LogLevel.Error, "PrintForm.btnPrint_Click() " + ex.Message);
                MessageBox.Show(_mainRM.GetString("PRINT_MSG_PRINT_ERR"),
                                _mainRM.GetString("PRINT_MSG_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Skips setting DialogResult and closing, so the user can retry or cancel.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルクリック：印刷せずに閉じる
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 1ページを描く：見出し（機器名 カメラ名 時刻）と、余白内の幅に合わせた静止画
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The page area inside the printer margins; the header and the image both start at its
            // top-left corner.
            Rectangle bounds = e.MarginBounds;
            string header = this._equipmentName + " " + this._cameraName + " " + this._time;
            int headerHeight;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                e.Graphics.DrawString(header, font, Brushes.Black, bounds.Left, bounds.Top);
                // Header height is the measured text height rounded up plus HEADER_MARGIN, e.g.
                // 15.4 becomes 16 + 10 = 26.
                headerHeight = (int)Math.Ceiling(e.Graphics.MeasureString(header, font).Height) + HEADER_MARGIN;
            }

            // The width check keeps the divisions below from dividing by zero; with no image only
            // the header is printed.
            if (this._image != null && this._image.Width > 0)
            {
                int width = bounds.Width;
                // Fits the image to the full margin width while keeping its aspect ratio: 640x480
                // in a width of 650 gives a height of 480*650/640 = 487.
                int height = this._image.Height * width / this._image.Width;
                int maxHeight = bounds.Height - headerHeight;
                // If the image is too tall, fit it to the height left under the header instead:
                // 480x640 in width 650 gives height 866; with maxHeight 800 it becomes 800 high
                // and 480*800/640 = 600 wide. If maxHeight is zero or less, the width-fitted size
                // is kept.
                if (height > maxHeight && maxHeight > 0)
                {
                    height = maxHeight;
                    width = this._image.Width * height / this._image.Height;
                }
                e.Graphics.DrawImage(this._image, bounds.Left, bounds.Top + headerHeight, width, height);
            }
            // Every print or preview is a single page.
            e.HasMorePages = false;
        }

        #endregion
    }
}

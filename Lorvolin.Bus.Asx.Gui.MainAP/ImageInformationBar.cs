/*
 * Draws a one-line information bar: an optional alarm icon on the left, text B aligned right, and
 * text A aligned left in whatever width is left, cut off with an ellipsis. Setting A or B changes
 * the tooltip to the two texts joined, then repaints. Setting the icon only repaints. The bar owns
 * its tooltip and disposes of it with the control, and InitializeToolTip clears it until the next
 * change to A or B.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 映像エリアの情報バー
    /// </summary>
    /// <remarks>
    /// 左にアイコンと文字A（機器名・カメラ名）、右に文字B（表示時刻やアラームの内容）を描く。
    /// 文字が収まらないときはツールチップで全体を出す。
    /// </remarks>
    public class ImageInformationBar : Control
    {
        #region 定義

        /// <summary>
        /// 情報バーのアイコン
        /// </summary>
        public enum IconImageType
        {
            /// <summary>
            /// アイコンなし
            /// </summary>
            Nothing,
            /// <summary>
            /// アラーム
            /// </summary>
            Alarm
        }

        /// <summary>
        /// 文字の左右の余白
        /// </summary>
        private const int TEXT_MARGIN = 2;

        #endregion

        #region メンバ

        /// <summary>
        /// 文字A
        /// </summary>
        private string _textAreaA;

        /// <summary>
        /// 文字B
        /// </summary>
        private string _textAreaB;

        /// <summary>
        /// アイコン
        /// </summary>
        private IconImageType _iconImage = IconImageType.Nothing;

        /// <summary>
        /// 文字全体を出すツールチップ
        /// </summary>
        private ToolTip _toolTip = new ToolTip();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageInformationBar()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw
            // everything in one off-screen pass, which avoids flicker. ResizeRedraw repaints the
            // whole bar on a resize, so the right-aligned text B and the width left for A follow
            // the new size.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 文字A（左）
        /// </summary>
        public string TextAreaA
        {
            get { return this._textAreaA; }
            set
            {
                // Assigning the same text again is ignored, so a caller that refreshes the text on
                // a timer causes no tooltip reset or repaint when nothing changed.
                if (this._textAreaA != value)
                {
                    this._textAreaA = value;
                    this.SetsToolTip();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 文字B（右）
        /// </summary>
        public string TextAreaB
        {
            get { return this._textAreaB; }
            set
            {
                if (this._textAreaB != value)
                {
                    this._textAreaB = value;
                    this.SetsToolTip();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// アイコン
        /// </summary>
        public IconImageType IconImage
        {
            get { return this._iconImage; }
            set
            {
                // The icon takes no part in the tooltip, so only a repaint is needed.
                if (this._iconImage != value)
                {
                    this._iconImage = value;
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ツールチップを消す
        /// </summary>
        public void InitializeToolTip()
        {
            this._toolTip.RemoveAll();
        }

        /// <summary>
        /// ツールチップに文字全体を設定する
        /// </summary>
        private void SetsToolTip()
        {
            // A null side counts as empty, and Trim drops the joining space when one side is
            // missing. For example, A "Cam1" with B null gives "Cam1 ", which becomes "Cam1". With
            // both null the tooltip text is empty.
            string text = ((this._textAreaA ?? "") + " " + (this._textAreaB ?? "")).Trim();
            // The tooltip is set from the current texts after every change, whatever the bar's
            // width.
            this._toolTip.SetToolTip(this, text);
        }

        /// <summary>
        /// アイコンと文字を描く
        /// </summary>
        /// <param name="e">描画の引数</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int left = TEXT_MARGIN;
            // The icon is a square as tall as the bar, and text starts after it plus a margin.
            // With Height 20, the icon covers x 2 to 21 and the text starts at 24.
            if (this._iconImage == IconImageType.Alarm)
            {
                Image icon = Properties.Resources.InfoBar_Alarm;
                if (icon != null)
                {
                    int size = this.Height;
                    e.Graphics.DrawImage(icon, new Rectangle(left, 0, size, size));
                    left += size + TEXT_MARGIN;
                }
            }

            // The text area is clamped to zero width so a very narrow bar never gets a negative
            // rectangle. With Width 200 and left 24, the width is 174.
            Rectangle textArea = new Rectangle(left, 0, Math.Max(0, this.Width - left - TEXT_MARGIN), this.Height);
            // NoPrefix shows an ampersand in a camera name as it is, not as a mnemonic underline.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (!string.IsNullOrEmpty(this._textAreaB))
            {
                // B is drawn first and gets priority. A then gets the remaining width, so a long A
                // can never cover B. With width 174 and B measured at 60, A gets 174 - 60 - 2 =
                // 112.
                TextRenderer.DrawText(e.Graphics, this._textAreaB, this.Font, textArea, this.ForeColor, flags | TextFormatFlags.Right);
                int widthB = TextRenderer.MeasureText(this._textAreaB, this.Font).Width;
                textArea.Width = Math.Max(0, textArea.Width - widthB - TEXT_MARGIN);
            }
            if (!string.IsNullOrEmpty(this._textAreaA))
            {
                TextRenderer.DrawText(e.Graphics, this._textAreaA, this.Font, textArea, this.ForeColor, flags | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The tooltip is released only on an explicit dispose.
                this._toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

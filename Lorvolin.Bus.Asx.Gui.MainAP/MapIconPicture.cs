/*
 * A PictureBox that places a link icon on a map by percentage coordinates and recomputes its pixel
 * position from the map size. The constructor only stores the values; it neither loads the image
 * nor sets Location, so the icon stays at the default position until BaseSize is assigned. Callers
 * must assign BaseSize again whenever the map size changes for the icon to follow.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// マップ上のマップアイコン（クリックでリンク先のマップに切り替える）
    /// </summary>
    /// <remarks>
    /// 位置はマップの大きさに対する百分率で持ち、BaseSize（マップの大きさ）から表示位置を計算する。
    /// </remarks>
    public class MapIconPicture : PictureBox
    {
        #region メンバ

        /// <summary>マップアイコンSEQ</summary>
        private int _mapIconSeq;
        /// <summary>リンク先のマップ名</summary>
        private string _mapName;
        /// <summary>マップ上の位置X（マップの幅に対する百分率）</summary>
        private int _xPosition;
        /// <summary>マップ上の位置Y（マップの高さに対する百分率）</summary>
        private int _yPosition;
        /// <summary>アイコンの画像ファイル</summary>
        private string _mapIconFileName;
        /// <summary>マップの大きさ</summary>
        private Size _baseSize;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mapIconSeq">マップアイコンSEQ</param>
        /// <param name="mapName">リンク先のマップ名</param>
        /// <param name="xPosition">マップ上の位置X（百分率）</param>
        /// <param name="yPosition">マップ上の位置Y（百分率）</param>
        /// <param name="mapIconFileName">アイコンの画像ファイル</param>
        public MapIconPicture(int mapIconSeq, string mapName, int xPosition, int yPosition, string mapIconFileName)
        {
            // Location is left unset here; it is only computed in the BaseSize setter.
            this._mapIconSeq = mapIconSeq;
            this._mapName = mapName;
            this._xPosition = xPosition;
            this._yPosition = yPosition;
            this._mapIconFileName = mapIconFileName;
        }

        #endregion

        #region プロパティ

        /// <summary>リンク先のマップ名</summary>
        public string MapName
        {
            get { return this._mapName; }
        }

        /// <summary>アイコンの画像ファイル</summary>
        public string MapIconFileName
        {
            get { return this._mapIconFileName; }
        }

        /// <summary>
        /// マップの大きさ。設定するとその大きさに合わせて表示位置を移す。
        /// </summary>
        public Size BaseSize
        {
            get { return this._baseSize; }
            set
            {
                // The size is stored before Location is computed, so the getter returns the size
                // that the current position was based on.
                this._baseSize = value;
                // Integer arithmetic that multiplies before dividing so small percentages are not
                // lost: x=25 and width 800 give 25*800/100 = 200; y=50 and height 333 give
                // 16650/100 = 166, with the fraction truncated. Percentages above 100 or below 0
                // put the icon outside the map.
                this.Location = new Point(this._xPosition * value.Width / 100, this._yPosition * value.Height / 100);
            }
        }

        #endregion
    }
}

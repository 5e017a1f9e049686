/*
 * Compares two list view rows for header-click sorting. Setting Column records the clicked header
 * and sets the direction: a repeat of the same column toggles ascending and descending, and a new
 * column restarts at ascending. Compare picks the hidden sort string when SortColumn equals
 * ColumnCount, and otherwise the clicked column. It compares those texts as strings and flips the
 * result for descending order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ListViewSort
{
    /// <summary>
    /// リストビューの列見出しクリックで使う比較クラス
    /// </summary>
    /// <remarks>
    /// 同じ列を続けてクリックすると昇順と降順を切り替える。各行は表示列の後ろ（ColumnCount 番目）に
    /// 並べ替え用の文字列（日時を yyyyMMddHHmmss にしたもの）を持ち、SortColumn にその位置を設定すると
    /// その文字列で比較する。SortColumn がそれ以外のときはクリックした列（Column）の文字列で比較する。
    /// </remarks>
    public class ListViewItemComparer : IComparer
    {
        #region メンバ

        /// <summary>
        /// クリックした列
        /// </summary>
        private int _column = -1;

        /// <summary>
        /// 比較に使う列（ColumnCount のとき並べ替え用の列）
        /// </summary>
        private int _sortColumn;

        /// <summary>
        /// 表示している列の数
        /// </summary>
        private int _columnCount;

        /// <summary>
        /// 並び順
        /// </summary>
        private SortOrder _order = SortOrder.Ascending;

        #endregion

        #region プロパティ

        /// <summary>
        /// クリックした列。前回と同じ列なら並び順を反転し、違う列なら昇順にする。
        /// </summary>
        public int Column
        {
            get { return this._column; }
            set
            {
                // Starting from -1, a first assignment of 2 gives ascending, assigning 2 again
                // gives descending, and then 3 gives ascending.
                if (this._column == value)
                {
                    this._order = (this._order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                }
                else
                {
                    this._order = SortOrder.Ascending;
                }
                this._column = value;
            }
        }

        /// <summary>
        /// 比較に使う列
        /// </summary>
        public int SortColumn
        {
            get { return this._sortColumn; }
            set { this._sortColumn = value; }
        }

        /// <summary>
        /// 表示している列の数
        /// </summary>
        public int ColumnCount
        {
            get { return this._columnCount; }
            set { this._columnCount = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 2行を比較する
        /// </summary>
        /// <param name="x">行1</param>
        /// <param name="y">行2</param>
        /// <returns>比較結果（並び順を反映）</returns>
        public int Compare(object x, object y)
        {
            // Both arguments are cast directly, so anything other than a ListViewItem throws
            // InvalidCastException.
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            // With ColumnCount 5 and SortColumn 5, index 5 (the hidden sort string) is compared
            // whatever column was clicked. Both start at 0, which also takes this branch, so
            // column 0 is used.
            int col = (this._sortColumn == this._columnCount) ? this._sortColumn : this._column;

            // Sort strings in yyyyMMddHHmmss form all have the same length, so string order equals
            // time order.
            int result = String.Compare(GetText(itemX, col), GetText(itemY, col));
            return (this._order == SortOrder.Descending) ? -result : result;
        }

        /// <summary>
        /// 行の指定列の文字列（列がなければ空文字）
        /// </summary>
        private static string GetText(ListViewItem item, int col)
        {
            // A row lacking the column compares as empty, which sorts before any text in ascending
            // order instead of throwing.
            if (col < 0 || col >= item.SubItems.Count)
            {
                return String.Empty;
            }
            return item.SubItems[col].Text;
        }

        #endregion
    }
}

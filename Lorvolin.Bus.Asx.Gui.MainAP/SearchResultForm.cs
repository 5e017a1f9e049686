using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// A screen that displays search result list
	/// </summary>
	public partial class SearchResultForm : Form
	{
		/// <summary>
		/// Specify supported design （Blue,Silver）
		/// </summary>
		private void ChageDesigner()
		{
			switch(SettingData.Instance.Design)
			{
				case SettingData.DesignType.Blue:
					break;
				case SettingData.DesignType.Silver:
					this.BackColor = Color.FromArgb(unchecked((int)0xFF5F5F5F));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// SearchResultForm constructor
		/// </summary>
		/// <param name="items"></param>
		public SearchResultForm(Collection<ListViewItem> items)
		{
			InitializeComponent();
			ChageDesigner();
			// Sorting is Descending from the designer and no sorter is set yet, so items are
			// placed in descending order of their text as they are added.
			foreach (ListViewItem item in items)
			{
				this.lvwSearchResult.Items.Add(item);
			}
			this.lvwSearchResult.Focus();
			// Esc closes the form.
			this.CancelButton = this.btnClose;
		}

		/// <summary>
		/// Event handler for close button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
        {
			this.Close();
		}

        /// <summary>
        /// Sort the item in the list by clicking the header of the column.
        /// <para>
        /// If the type of data of a list is Date and Number or Bool, don't sort.
        /// ※Current setting : Sorting is done independent of the type of data.
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwSearchResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {            
            //The order of sorting
            SortOrder order;

            // Getting the last sorting status
            if (this.lvwSearchResult.Sorting == SortOrder.Ascending)
            {
                // Set to descending order
                this.lvwSearchResult.Sorting = SortOrder.Descending;
                // The list starts Descending, so the first click sorts ascending. Each later click
                // flips the order, whichever column is clicked.
                order = SortOrder.Descending;
            }
            else
            {
                // Set to ascending order
                this.lvwSearchResult.Sorting = SortOrder.Ascending;
                order = SortOrder.Ascending;
            }

            // Set sort object
            ListViewItemComparer sorter = new
                        ListViewItemComparer(e.Column, order);

            // Register in listview
            this.lvwSearchResult.ListViewItemSorter = sorter;

            // Do sort
            this.lvwSearchResult.Sort();
        }

        /// <summary>
        /// Compares list items by the text of one column
        /// </summary>
        public class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// Index into SubItems. It must exist for every item compared.
            /// </summary>
            private int _column;
            private SortOrder _order;

            /// <summary>
            /// ListViewItemComparer constructor
            /// </summary>
            /// <param name="col">Column to compare</param>
            /// <param name="ord">Order of sorting</param>
            public ListViewItemComparer(int col, SortOrder ord)
            {
                _column = col;
                _order = ord;
            }

            /// <summary>
            /// Compare two list items
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(object x, object y)
            {
                int result = 0;
                ListViewItem itemX = (ListViewItem)x;
                ListViewItem itemY = (ListViewItem)y;

                // This is a culture-aware text comparison, so numbers and dates sort as text: "10"
                // comes before "9".
                result = String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);

                if (_order == SortOrder.Descending)
                {
                    // Reverse for descending order
                    result = -result;
                }
                else if (_order == SortOrder.None)
                {
                    // No sorting
                    result = 0;
                }
                // Descending negates the result. None returns 0, so all items count as equal.
                return result;
            }
        }
    }
}

/*
 * Saves a table's contents to a CSV file. The GetRows overloads turn a ListView or DataGridView
 * into a sequence of string arrays: the header first, then one array per row. SaveWithDialog asks
 * the user for a path and hands that sequence to Write. Because GetRows is an iterator, the
 * control is read only while Write enumerates it, after the dialog has closed. Write quotes only
 * the values that need it.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 一覧（ListView／DataGridView）の表示内容を CSV ファイルに保存するクラス
    /// </summary>
    internal static class CsvFileWriter
    {
        /// <summary>ファイル選択ダイアログの種類</summary>
        private const string CSV_FILTER = "csv files (*.csv)|*.csv";

        /// <summary>
        /// 保存先をダイアログで選択し、一覧の内容（見出し行と各行）を保存する
        /// </summary>
        /// <param name="owner">ダイアログの親</param>
        /// <param name="initialDirectory">ダイアログの初期フォルダ</param>
        /// <param name="rows">見出し行と各行</param>
        /// <returns>保存したファイルのフォルダ（保存しなかった場合は null）</returns>
        public static string SaveWithDialog(IWin32Window owner, string initialDirectory, IEnumerable<string[]> rows)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = CSV_FILTER;
                dialog.InitialDirectory = initialDirectory;
                // If the user cancels, nothing is written and null is returned.
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return null;
                }
                // Exceptions from Write, such as a locked file, propagate to the caller; the using
                // block still disposes the dialog.
                Write(dialog.FileName, rows);
                return Path.GetDirectoryName(dialog.FileName);
            }
        }

        /// <summary>
        /// CSV ファイルを書き込む（UTF-8、「"」「,」改行を含む値は「"」で囲む）
        /// </summary>
        /// <param name="path">ファイル</param>
        /// <param name="rows">各行の値</param>
        public static void Write(string path, IEnumerable<string[]> rows)
        {
            // false replaces any existing file; UTF8Encoding(true) writes a byte-order mark at the
            // start.
            using (StreamWriter writer = new StreamWriter(path, false, new UTF8Encoding(true)))
            {
                foreach (string[] row in rows)
                {
                    StringBuilder line = new StringBuilder();
                    for (int i = 0; i < row.Length; i++)
                    {
                        if (i > 0)
                        {
                            line.Append(',');
                        }
                        // Null entries, such as the unfilled tail of a short ListView row, are
                        // written as empty fields.
                        string value = row[i] ?? string.Empty;
                        // A value holding a quote, comma or line break is wrapped in quotes, with
                        // inner quotes doubled: a,b becomes "a,b" and say "hi" becomes "say
                        // ""hi""".
                        if (value.IndexOfAny(new char[] { '"', ',', '\r', '\n' }) >= 0)
                        {
                            value = "\"" + value.Replace("\"", "\"\"") + "\"";
                        }
                        line.Append(value);
                    }
                    // WriteLine ends each record with Environment.NewLine.
                    writer.WriteLine(line.ToString());
                }
            }
        }

        /// <summary>
        /// ListView の見出しと各行
        /// </summary>
        public static IEnumerable<string[]> GetRows(ListView listView)
        {
            // The column count sets the length of every row array below, so every record has as
            // many fields as the header.
            string[] header = new string[listView.Columns.Count];
            for (int i = 0; i < header.Length; i++)
            {
                header[i] = listView.Columns[i].Text;
            }
            yield return header;
            foreach (ListViewItem item in listView.Items)
            {
                string[] row = new string[header.Length];
                // Items with fewer subitems leave trailing nulls, which Write turns into empty
                // fields; subitems beyond the column count are dropped.
                for (int i = 0; i < row.Length && i < item.SubItems.Count; i++)
                {
                    row[i] = item.SubItems[i].Text;
                }
                yield return row;
            }
        }

        /// <summary>
        /// DataGridView の見出しと各行
        /// </summary>
        public static IEnumerable<string[]> GetRows(DataGridView gridView)
        {
            string[] header = new string[gridView.Columns.Count];
            for (int i = 0; i < header.Length; i++)
            {
                header[i] = gridView.Columns[i].HeaderText;
            }
            yield return header;
            // If the grid shows its new-row line, that row is enumerated too and is written with
            // empty values.
            foreach (DataGridViewRow gridRow in gridView.Rows)
            {
                string[] row = new string[header.Length];
                for (int i = 0; i < row.Length; i++)
                {
                    // Uses the cell's raw Value rather than its formatted display text; a null
                    // Value becomes an empty string.
                    object value = gridRow.Cells[i].Value;
                    row[i] = (value == null) ? string.Empty : value.ToString();
                }
                yield return row;
            }
        }
    }
}

/*
 * Builds an operate-level record from the first row of the data set's operate-level view, and
 * collects the command category names from the enable-command view into a read-only list in view
 * order. Only the operate-level column is exposed as a column name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// The user's operate level row, with the command categories that level enables.
    /// </summary>
    public class OperateLevelInfo : AccountInfo
    {
        #region Column name definition
        private const string COL_NAME_OPERATE_LEVEL = "OPERATE_LEVEL";
        private const string COL_NAME_COMMAND_CATEGORY_NAME = "COMMAND_CATEGORY_NAME";
        #endregion

        private ReadOnlyCollection<string> _enableCommands;

        private readonly string[] _columnNames =
        {
            COL_NAME_OPERATE_LEVEL
        };

        #region Constructor
        [Obsolete("Use the argument.")]
        internal OperateLevelInfo()
        {
            // Starts with an empty list, so EnableCommands is not null on this path.
            _enableCommands = new ReadOnlyCollection<string>(new List<string>());
        }

        /// <summary>
        /// The base call reads row 0 of the operate-level default view before the body runs, so an
        /// empty view throws.
        /// </summary>
        internal OperateLevelInfo(AccountDataSet accountDataSet)
            : base(accountDataSet.T_MOPERATE_LEVEL.DefaultView[0].Row)
        {
            List<string> enableCommands = new List<string>();
            foreach (DataRowView row in accountDataSet.T_MENABLE_COMMAND_INFO.DefaultView)
            {
                // The cast to string throws if a category name is DBNull.
                enableCommands.Add((string)row[COL_NAME_COMMAND_CATEGORY_NAME]);
            }
            _enableCommands = new ReadOnlyCollection<string>(enableCommands);
        }
        #endregion

        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }

        /// <summary>
        /// 使用可能なコマンドカテゴリ名
        /// </summary>
        public ReadOnlyCollection<string> EnableCommands
        {
            get { return _enableCommands; }
        }
    }
}

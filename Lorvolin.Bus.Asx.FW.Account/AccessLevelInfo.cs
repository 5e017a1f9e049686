/*
 * Exposes one account row's access level and equipment log credentials as typed properties over
 * the column store that AccountInfo fills from a DataRow. The base constructor reads the three
 * column names listed here from the row, so a row lacking any of them cannot be loaded.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using System.Data;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class AccessLevelInfo : AccountInfo
    {
        public const short DefaultAccessLevel = 1;

        #region Column name definition
        private const string COL_NAME_ACCESS_LEVEL = "ACCESS_LEVEL";
        private const string COL_NAME_EQUIPMENT_LOG_ID = "EQUIPMENT_LOG_ID";
        private const string COL_NAME_EQUIPMENT_LOG_PASS = "EQUIPMENT_LOG_PASS";
        #endregion

        /// <summary>
        /// Set by a field initializer, which C# runs before the base constructor. The base
        /// constructor therefore sees this list when it reads ColumnNames to copy values out of the
        /// DataRow.
        /// </summary>
        private readonly string[] _columnNames =
        {
            COL_NAME_ACCESS_LEVEL,
            COL_NAME_EQUIPMENT_LOG_ID,
            COL_NAME_EQUIPMENT_LOG_PASS
        };
        #region Constructor
        [Obsolete("Use the argument.")]
        internal AccessLevelInfo() { }

        internal AccessLevelInfo(DataRow accountDataRow) : base(accountDataRow) { }
        #endregion

        public override string[] ColumnNames
        {
            get { return _columnNames; }
        }

        public int AccessLevel
        {
            get { return (int)Columns[COL_NAME_ACCESS_LEVEL]; }
            set { Columns[COL_NAME_ACCESS_LEVEL] = value; }
        }

        public string EquipmentLogId
        {
            get { return (string)Columns[COL_NAME_EQUIPMENT_LOG_ID]; }
            set { Columns[COL_NAME_EQUIPMENT_LOG_ID] = value; }
        }
        public string EquipmentLogPass
        {
            get { return (string)Columns[COL_NAME_EQUIPMENT_LOG_PASS]; }
            set { Columns[COL_NAME_EQUIPMENT_LOG_PASS] = value; }
        }
    }
}

/*
 * Gets the next equipment ID by running the SP_SetEquipmentID stored procedure. The table number
 * is taken from Property, and the output ID and the procedure's return code are written back into
 * that same Property object.
 */
using System;
using System.Data.SqlClient;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public partial class SqlEquipmentNextId : System.ComponentModel.Component
    {
        UniqueEquipmentIdModel _dataParam;

        //-------------------------------------------------------
        // Constructors
        //-------------------------------------------------------
        public SqlEquipmentNextId()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers with the container, which disposes its components when the container itself is
        /// disposed.
        /// </summary>
        public SqlEquipmentNextId(System.ComponentModel.IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            container.Add(this);

            InitializeComponent();
        }

        public UniqueEquipmentIdModel Property
        {
            set
            {
                _dataParam = value;
            }
            get
            {
                if (_dataParam == null)
                {
                    _dataParam = new UniqueEquipmentIdModel();
                }
                return _dataParam;
            }
        }

        /// <summary>
		/// 固定IDの取得を行います
        /// 引数の条件は、Property でセットします。
		/// </summary>
        /// <param name="connection">DB接続情報</param>
        public void EquipmentNextIdExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlEquipmentNextId.EquipmentNextIdExecTrans()");

            // The command, its procedure name and its three parameters all come from
            // InitializeComponent, so this method only sets values and reads them back.
            SqlCommand command = sqlEquipNextIdCommand;
            command.Parameters["@TableNum"].Value = Property.SetTableNumber;
            command.Parameters["@OutNextId"].Value = -1;
            SqlDataReader reader = null;
            if (connection != null)
            {
                reader = connection.ExecQuery(command);
                // Output parameters and the return value are filled in only after the reader is
                // closed, so Close has to come before they are read.
                reader.Close();
                Property.EquipmentId = (int)command.Parameters["@OutNextId"].Value;
                Property.Result = (int)command.Parameters["@Result"].Value;
            }
            else
            {
                // With no connection, nothing runs and both EquipmentId and Result report -1
                // instead of an exception being thrown.
                Property.EquipmentId = -1;
                Property.Result = -1;
            }
        }

    }
}

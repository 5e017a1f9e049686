namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    partial class SqlEquipmentNextId
    {
        private System.Data.SqlClient.SqlCommand sqlEquipNextIdCommand;

        private void InitializeComponent()
        {
            this.sqlEquipNextIdCommand = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlEquipNextIdCommand
            // 
            this.sqlEquipNextIdCommand.CommandText = "SP_SetEquipmentID";
            this.sqlEquipNextIdCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlEquipNextIdCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@TableNum", System.Data.SqlDbType.Int),
                new System.Data.SqlClient.SqlParameter("@OutNextId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Output, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
                new System.Data.SqlClient.SqlParameter("@Result", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
        }
    }
}

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    partial class SqlMapMonitorInfo
    {
        private System.Data.SqlClient.SqlCommand sqlMapRegister;
        private System.Data.SqlClient.SqlConnection sqlConnection1;

        private void InitializeComponent()
        {
            this.sqlMapRegister = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlMapRegister
            // 
            this.sqlMapRegister.CommandText = "INSERT INTO T_MMAP\r\n                      (MAP_NAME, MAP_IMAGE, UPD_DATETIME)\r\nVALUES         (@MAPNAME,@MAPIMAGE, GETDATE())";
            this.sqlMapRegister.Connection = this.sqlConnection1;
            this.sqlMapRegister.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@MAPNAME", System.Data.SqlDbType.NVarChar, 50, "MAP_NAME"),
                new System.Data.SqlClient.SqlParameter("@MAPIMAGE", System.Data.SqlDbType.Image, 2147483647, "MAP_IMAGE")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }
    }
}

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    partial class SqlCamera
    {
        private System.Data.SqlClient.SqlCommand sqlGetCameraInfo;
        private System.Data.SqlClient.SqlConnection sqlConnection1;

        private void InitializeComponent()
        {
            this.sqlGetCameraInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            // 
            // sqlGetCameraInfo
            // 
            this.sqlGetCameraInfo.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }
    }
}

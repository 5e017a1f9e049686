namespace Lorvolin.Bus.Asx.Logic.Setting
{
    partial class SqlEquipmentAccessUserSetting
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEquipmentAccessUserSetting));
            this.sqlDummyCon = new System.Data.SqlClient.SqlConnection();
            this.sqlGetEquipmentAccessLevelInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertEquipmentAccessLevelInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateEquipmentAccessLevelInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteEquipmentAccessLevelInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlGetEquipmentAccessLevelUsageFromUser = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateUserInfo = new System.Data.SqlClient.SqlCommand();
            this.equipmentAccessLevelSettingDs = new Lorvolin.Bus.Asx.Logic.Setting.EquipmentAccessUserSettingDataSet();
            this.sqlGetAdminEquipmentAccessLevelInfo = new System.Data.SqlClient.SqlCommand();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentAccessLevelSettingDs)).BeginInit();
            // 
            // sqlDummyCon
            // 
#if (Debug_NoDB || TraceDebug_NoDB || Release_NoDB)
#else
            this.sqlDummyCon.ConnectionString = "Data Source=db-host.example\\AS100;Initial Catalog=ASDB;Persist Security Info=True";
#endif
            this.sqlDummyCon.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetEquipmentAccessLevelInfo
            // 
            this.sqlGetEquipmentAccessLevelInfo.CommandText = @"SELECT          ACCESS_LEVEL, EQUIPMENT_LOG_ID, EQUIPMENT_LOG_PASS, 
                      DELETE_ENABLE_FLG, INS_DATETIME, UPD_DATETIME
FROM            T_MEQUIP_ACC_LEVEL";
            this.sqlGetEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            // 
            // sqlInsertEquipmentAccessLevelInfo
            // 
            this.sqlInsertEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlInsertEquipmentAccessLevelInfo.CommandText");
            this.sqlInsertEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlInsertEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ACCESS_LEVEL", System.Data.SqlDbType.Int, 4, "ACCESS_LEVEL"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_LOG_ID", System.Data.SqlDbType.NVarChar, 14, "EQUIPMENT_LOG_ID"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_LOG_PASS", System.Data.SqlDbType.NVarChar, 100, "EQUIPMENT_LOG_PASS"),
            new System.Data.SqlClient.SqlParameter("@DELETE_ENABLE_FLG", System.Data.SqlDbType.Bit, 1, "DELETE_ENABLE_FLG")});
            // 
            // sqlUpdateEquipmentAccessLevelInfo
            // 
            this.sqlUpdateEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlUpdateEquipmentAccessLevelInfo.CommandText");
            this.sqlUpdateEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlUpdateEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_LOG_ID", System.Data.SqlDbType.NVarChar, 14, "EQUIPMENT_LOG_ID"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_LOG_PASS", System.Data.SqlDbType.NVarChar, 100, "EQUIPMENT_LOG_PASS"),
            new System.Data.SqlClient.SqlParameter("@DELETE_ENABLE_FLG", System.Data.SqlDbType.Bit, 1, "DELETE_ENABLE_FLG"),
            new System.Data.SqlClient.SqlParameter("@ACCESS_LEVEL", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteEquipmentAccessLevelInfo
            // 
            this.sqlDeleteEquipmentAccessLevelInfo.CommandText = @"DELETE FROM T_MEQUIP_ACC_LEVEL
WHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlDeleteEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlDeleteEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ACCESS_LEVEL", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetEquipmentAccessLevelUsageFromUser
            // 
            this.sqlGetEquipmentAccessLevelUsageFromUser.CommandText = @"SELECT          COUNT(*) AS USAGES
FROM            T_MUSER
WHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlGetEquipmentAccessLevelUsageFromUser.Connection = this.sqlDummyCon;
            this.sqlGetEquipmentAccessLevelUsageFromUser.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ACCESS_LEVEL", System.Data.SqlDbType.Int, 4, "ACCESS_LEVEL")});
            // 
            // sqlUpdateUserInfo
            // 
            this.sqlUpdateUserInfo.CommandText = @"UPDATE         T_MUSER
SET                ACCESS_LEVEL = @DEFAULT_ACCESS_LEVEL
WHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlUpdateUserInfo.Connection = this.sqlDummyCon;
            this.sqlUpdateUserInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DEFAULT_ACCESS_LEVEL", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@ACCESS_LEVEL", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // equipmentAccessLevelSettingDs
            // 
            this.equipmentAccessLevelSettingDs.DataSetName = "EquipmentAccessLevelSettingDataSete";
            this.equipmentAccessLevelSettingDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sqlGetAdminEquipmentAccessLevelInfo
            // 
            this.sqlGetAdminEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlGetAdminEquipmentAccessLevelInfo.CommandText");
            this.sqlGetAdminEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            ((System.ComponentModel.ISupportInitialize)(this.equipmentAccessLevelSettingDs)).EndInit();
        }

        #endregion

        private System.Data.SqlClient.SqlConnection sqlDummyCon;
        private System.Data.SqlClient.SqlCommand sqlGetEquipmentAccessLevelInfo;
        private System.Data.SqlClient.SqlCommand sqlInsertEquipmentAccessLevelInfo;
        private System.Data.SqlClient.SqlCommand sqlUpdateEquipmentAccessLevelInfo;
        private System.Data.SqlClient.SqlCommand sqlDeleteEquipmentAccessLevelInfo;
        private System.Data.SqlClient.SqlCommand sqlGetEquipmentAccessLevelUsageFromUser;
        private System.Data.SqlClient.SqlCommand sqlUpdateUserInfo;
        private EquipmentAccessUserSettingDataSet equipmentAccessLevelSettingDs;
        private System.Data.SqlClient.SqlCommand sqlGetAdminEquipmentAccessLevelInfo;
    }
}

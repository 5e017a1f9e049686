using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
namespace Lorvolin.Bus.Asx.Logic.Setting {
    public partial class SqlGroupSetting : Component
    {
        #region Component Designer generated code

        private IContainer components;
        private System.Data.SqlClient.SqlConnection sqlConnection;
        private System.Data.SqlClient.SqlCommand getGroupSettingSqlCommand;
        private System.Data.SqlClient.SqlCommand cameraGroupInsertSql;
        private System.Data.SqlClient.SqlCommand cameraGroupSelectSql;
        private System.Data.SqlClient.SqlCommand cameraGrpInfoInsertSql;
        private System.Data.SqlClient.SqlCommand TestSqlCommand;
        private System.Data.SqlClient.SqlCommand confirmSystemAndUserSelectSql;
        private System.Data.SqlClient.SqlCommand systemUpdateSql;
        private System.Data.SqlClient.SqlCommand cameraGrpDeleteSql;
        private System.Data.SqlClient.SqlCommand userUpdateSql;
        private System.Data.SqlClient.SqlCommand confirmSequenceSelectSql;
        private System.Data.SqlClient.SqlCommand sequenceGrpInfoDeleteSql;
        private System.Data.SqlClient.SqlCommand cameraGrpUpdateSql;
        private System.Data.SqlClient.SqlCommand cameraGrpInfoDeleteSql;
        private System.Data.SqlClient.SqlCommand confirmGroupSelectSql;
        private System.Data.SqlClient.SqlCommand repeatCheckSql;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // DesignerのメソッドのDispose

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            // このオブジェクトが持つメンバオブジェクトの個々のDisposeを制御
            if (disposing && (this.sqlConnection != null))
            {
                this.sqlConnection.Dispose();
            }
            if (disposing && (this.getGroupSettingSqlCommand != null))
            {
                this.getGroupSettingSqlCommand.Dispose();
            }
            if (disposing && (cameraGroupInsertSql != null))
            {
                cameraGroupInsertSql.Dispose();
            }
            if (disposing && (cameraGroupSelectSql != null))
            {
                cameraGroupSelectSql.Dispose();
            }
            if (disposing && (cameraGrpInfoInsertSql != null))
            {
                cameraGrpInfoInsertSql.Dispose();
            }
            if (disposing && (this.TestSqlCommand != null))
            {
                this.TestSqlCommand.Dispose();
            }
            if (disposing && (confirmSystemAndUserSelectSql != null))
            {
                confirmSystemAndUserSelectSql.Dispose();
            }
            if (disposing && (systemUpdateSql != null))
            {
                systemUpdateSql.Dispose();
            }
            if (disposing && (cameraGrpDeleteSql != null))
            {
                cameraGrpDeleteSql.Dispose();
            }
            if (disposing && (userUpdateSql != null))
            {
                userUpdateSql.Dispose();
            }
            if (disposing && (confirmSequenceSelectSql != null))
            {
                confirmSequenceSelectSql.Dispose();
            }
            if (disposing && (sequenceGrpInfoDeleteSql != null))
            {
                sequenceGrpInfoDeleteSql.Dispose();
            }
            if (disposing && (cameraGrpUpdateSql != null))
            {
                cameraGrpUpdateSql.Dispose();
            }
            if (disposing && (cameraGrpInfoDeleteSql != null))
            {
                cameraGrpInfoDeleteSql.Dispose();
            }
        }

        /// <summary>
        /// 各フィールドオブジェクトの宣言とインスタンス化
        /// </summary>
        /// <remarks>このメソッドの内容をコード エディタを使用して変更しないでください。</remarks>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlGroupSetting));
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.getGroupSettingSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.cameraGroupInsertSql = new System.Data.SqlClient.SqlCommand();
            this.cameraGroupSelectSql = new System.Data.SqlClient.SqlCommand();
            this.cameraGrpInfoInsertSql = new System.Data.SqlClient.SqlCommand();
            this.TestSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.confirmSystemAndUserSelectSql = new System.Data.SqlClient.SqlCommand();
            this.systemUpdateSql = new System.Data.SqlClient.SqlCommand();
            this.cameraGrpDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.userUpdateSql = new System.Data.SqlClient.SqlCommand();
            this.confirmSequenceSelectSql = new System.Data.SqlClient.SqlCommand();
            this.sequenceGrpInfoDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.cameraGrpUpdateSql = new System.Data.SqlClient.SqlCommand();
            this.cameraGrpInfoDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.confirmGroupSelectSql = new System.Data.SqlClient.SqlCommand();
            this.repeatCheckSql = new System.Data.SqlClient.SqlCommand();
            //
            // sqlConnection
            //
            this.sqlConnection.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB_SETTING;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            //
            // getGroupSettingSqlCommand
            //
            this.getGroupSettingSqlCommand.CommandText = resources.GetString("getGroupSettingSqlCommand.CommandText");
            this.getGroupSettingSqlCommand.Connection = this.sqlConnection;
            //
            // cameraGroupInsertSql
            //
            this.cameraGroupInsertSql.CommandText = "INSERT INTO T_MCAMERA_GRP" +
            "\r\n                      (GROUP_NAME, SCREEN_COUNT)" +
            "\r\nVALUES         (@groupName,@screenCount)";
            this.cameraGroupInsertSql.Connection = this.sqlConnection;
            this.cameraGroupInsertSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupName", System.Data.SqlDbType.NVarChar, 16, "GROUP_NAME"),
                        new System.Data.SqlClient.SqlParameter("@screenCount", System.Data.SqlDbType.Int, 4, "SCREEN_COUNT")});
            //
            // cameraGroupSelectSql
            //
            this.cameraGroupSelectSql.CommandText = "SELECT          GROUP_SEQ" +
            "\r\nFROM            T_MCAMERA_GRP" +
            "\r\nWHERE           (GROUP_NAME = @groupName) AND (SCREEN_COUNT = @screenCount)";
            this.cameraGroupSelectSql.Connection = this.sqlConnection;
            this.cameraGroupSelectSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupName", System.Data.SqlDbType.NVarChar, 16, "GROUP_NAME"),
                        new System.Data.SqlClient.SqlParameter("@screenCount", System.Data.SqlDbType.Int, 4, "SCREEN_COUNT")});
            //
            // cameraGrpInfoInsertSql
            //
            this.cameraGrpInfoInsertSql.CommandText = "INSERT INTO T_MCAMERA_GRP_INFO" +
            "\r\n                      (GROUP_SEQ, CAMERA_ID, AREA_NO)" +
            "\r\nVALUES         (@groupSeq,@cameraId,@areaNo)";
            this.cameraGrpInfoInsertSql.Connection = this.sqlConnection;
            this.cameraGrpInfoInsertSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, "GROUP_SEQ"),
                        new System.Data.SqlClient.SqlParameter("@cameraId", System.Data.SqlDbType.Int, 4, "CAMERA_ID"),
                        new System.Data.SqlClient.SqlParameter("@areaNo", System.Data.SqlDbType.TinyInt, 1, "AREA_NO")});
            //
            // TestSqlCommand
            //
            this.TestSqlCommand.Connection = this.sqlConnection;
            //
            // confirmSystemAndUserSelectSql
            //
            this.confirmSystemAndUserSelectSql.CommandText = "SELECT          " +
            "\r\nFROM            ";
            this.confirmSystemAndUserSelectSql.Connection = this.sqlConnection;
            //
            // systemUpdateSql
            //
            this.systemUpdateSql.Connection = this.sqlConnection;
            //
            // cameraGrpDeleteSql
            //
            this.cameraGrpDeleteSql.Connection = this.sqlConnection;
            //
            // userUpdateSql
            //
            this.userUpdateSql.Connection = this.sqlConnection;
            //
            // confirmSequenceSelectSql
            //
            this.confirmSequenceSelectSql.CommandText = "SELECT          GROUP_SEQ" +
            "\r\nFROM            T_MSEQUENCE_GRP_INFO" +
            "\r\nWHERE           (GROUP_SEQ = @groupSeq)";
            this.confirmSequenceSelectSql.Connection = this.sqlConnection;
            this.confirmSequenceSelectSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, "GROUP_SEQ")});
            //
            // sequenceGrpInfoDeleteSql
            //
            this.sequenceGrpInfoDeleteSql.CommandText = "DELETE FROM T_MSEQUENCE_GRP_INFO" +
            "\r\nWHERE           (GROUP_SEQ = @groupSeq)";
            this.sequenceGrpInfoDeleteSql.Connection = this.sqlConnection;
            this.sequenceGrpInfoDeleteSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});
            //
            // cameraGrpUpdateSql
            //
            this.cameraGrpUpdateSql.CommandText = "UPDATE         T_MCAMERA_GRP" +
            "\r\nSET                GROUP_NAME = @groupName, SCREEN_COUNT = @screenCount" +
            "\r\nWHERE           (GROUP_SEQ = @groupSeq)";
            this.cameraGrpUpdateSql.Connection = this.sqlConnection;
            this.cameraGrpUpdateSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupName", System.Data.SqlDbType.NVarChar, 16, "GROUP_NAME"),
                        new System.Data.SqlClient.SqlParameter("@screenCount", System.Data.SqlDbType.Int, 4, "SCREEN_COUNT"),
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});
            //
            // cameraGrpInfoDeleteSql
            //
            this.cameraGrpInfoDeleteSql.CommandText = "DELETE FROM T_MCAMERA_GRP_INFO" +
            "\r\nWHERE           (GROUP_SEQ = @groupSeq)";
            this.cameraGrpInfoDeleteSql.Connection = this.sqlConnection;
            this.cameraGrpInfoDeleteSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "GROUP_SEQ", System.Data.DataRowVersion.Original, null)});
            //
            // confirmGroupSelectSql
            //
            this.confirmGroupSelectSql.CommandText = "SELECT          COUNT(*) AS COUNT" +
            "\r\nFROM            T_MCAMERA_GRP" +
            "\r\nWHERE           (GROUP_SEQ = @groupSeq)";
            this.confirmGroupSelectSql.Connection = this.sqlConnection;
            this.confirmGroupSelectSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@groupSeq", System.Data.SqlDbType.Int, 4, "GROUP_SEQ")});
            //
            // repeatCheckSql
            //
            this.repeatCheckSql.CommandText = "SELECT          GROUP_SEQ, GROUP_NAME" +
            "\r\nFROM            T_MCAMERA_GRP";
            this.repeatCheckSql.Connection = this.sqlConnection;
        }

        #endregion //Component Designer generated code
    }
}

/*
 * Loads, inserts, updates, deletes and usage-checks device rows and their camera rows in SQL
 * Server, through prepared SqlCommands that run on the DBConnection passed to each method. Reads
 * replace the T_MEQUIPMENT and T_MCAMERA tables of one shared typed DataSet. Writes copy values
 * from those tables' rows into command parameters, matched by each parameter's SourceColumn.
 * Insert and update paths give new IDs to Added rows, write the device, then delete, insert and
 * update cameras by row state, and finally reload the device by ID. Usage checks run COUNT(*)
 * queries and leave their verdict in EquipmentUsage.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// Holds the prepared commands and one typed DataSet for devices and cameras. Callers set
	/// EquipmentType, EquipmentId or CameraId, fill EquipmentSettingDs, then call a method and read
	/// the results back from EquipmentSettingDs, EquipmentUsage or SqlResult. The commands are
	/// reused, so calls on one instance must not overlap.
	/// </summary>
	internal class SqlEquipmentSetting : System.ComponentModel.Component
	{
		private System.ComponentModel.IContainer components;
		private SqlCommand sqlGetEquipmentInfo;
		private SqlCommand sqlGetCameraInfo;
		private SqlCommand sqlGetEnableEquipmentUsage;
		private SqlCommand sqlGetEnableCameraUsage;
		private SqlCommand sqlGetCameraGroupUsage;
		private SqlCommand sqlGetMapArrangeUsage;
		private SqlCommand sqlInsertEquipment;
		private SqlCommand sqlInsertCamera;
		private SqlCommand sqlGetEquipmentInfoById;
		private SqlCommand sqlGetCameraInfoByEquipmentId;
		private SqlCommand sqlInsertEnableEquipment;
		private SqlCommand sqlInsertEnableCamera;
		private SqlCommand sqlUpdateEquipment;
		private SqlCommand sqlDeleteEquipment;
		private SqlCommand sqlUpdateCamera;
		private SqlCommand sqlDeleteCamera;
		/// <summary>
		/// Single DataSet shared by every method; its row states (Added, ModifiedCurrent, Deleted)
		/// decide which camera rows the private write helpers touch.
		/// </summary>
		private EquipmentSettingDataSet equipmentSettingDataSet;
		private SqlCommand sqlGetEquipmentInfoByName;
		private SqlConnection sqlConnection1;
		private SqlCommand sqlGetAllEquipmentInfo;
		private SqlCommand sqlGetAllCameraInfo;

		/// <summary>
		/// Bound to a TinyInt parameter, so only values from 0 to 255 can be sent to the
		/// type-filtered queries.
		/// </summary>
		private short _equipmentType;
		/// <summary>
		/// Input for the by-ID load, the delete and the device usage check; both insert methods
		/// overwrite it with the ID they assigned.
		/// </summary>
		private int _equipmentId;
		/// <summary>
		/// Read only by GetCameraUsage.
		/// </summary>
		private int _cameraId;
		/// <summary>
		/// Set to Success only at the end of the insert and update methods and never reset on
		/// entry, so a call that throws leaves the previous value in place.
		/// </summary>
		private RetValue _sqlResult;
		/// <summary>
		/// Shared by GetEquipmentUsage and GetCameraUsage, so it holds whichever check ran last.
		/// </summary>
		private EquipmentUsageStatus _equipmentUsage;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the designer container is disposed here; the commands and DataSet are
				// released through base.Dispose when they are registered there.
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEquipmentSetting));
            this.sqlGetEquipmentInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetCameraInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlGetEnableEquipmentUsage = new System.Data.SqlClient.SqlCommand();
            this.sqlGetEnableCameraUsage = new System.Data.SqlClient.SqlCommand();
            this.sqlGetCameraGroupUsage = new System.Data.SqlClient.SqlCommand();
            this.sqlGetMapArrangeUsage = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertEquipment = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlGetEquipmentInfoById = new System.Data.SqlClient.SqlCommand();
            this.sqlGetCameraInfoByEquipmentId = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertEnableEquipment = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertEnableCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateEquipment = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteEquipment = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlGetEquipmentInfoByName = new System.Data.SqlClient.SqlCommand();
            this.sqlGetAllEquipmentInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlGetAllCameraInfo = new System.Data.SqlClient.SqlCommand();
            this.equipmentSettingDataSet = new Lorvolin.Bus.Asx.Logic.Setting.EquipmentSettingDataSet();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSettingDataSet)).BeginInit();
            // 
            // sqlGetEquipmentInfo
            // 
            this.sqlGetEquipmentInfo.CommandText = ((string)(resources.GetObject("sqlGetEquipmentInfo.CommandText")));
            this.sqlGetEquipmentInfo.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_TYPE", System.Data.SqlDbType.TinyInt, 1, "EQUIPMENT_TYPE")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User I" +
                "D=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetCameraInfo
            // 
            this.sqlGetCameraInfo.CommandText = ((string)(resources.GetObject("sqlGetCameraInfo.CommandText")));
            this.sqlGetCameraInfo.Connection = this.sqlConnection1;
            this.sqlGetCameraInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_TYPE", System.Data.SqlDbType.TinyInt, 1, "EQUIPMENT_TYPE")});
            // 
            // sqlGetEnableEquipmentUsage
            // 
            this.sqlGetEnableEquipmentUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MENABLE_EQUIP_INFO\r\nWHERE      " +
                "     (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetEnableEquipmentUsage.Connection = this.sqlConnection1;
            this.sqlGetEnableEquipmentUsage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetEnableCameraUsage
            // 
            this.sqlGetEnableCameraUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MENABLE_CAMERA_INFO\r\nWHERE  " +
                "         (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetEnableCameraUsage.Connection = this.sqlConnection1;
            this.sqlGetEnableCameraUsage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, "CAMERA_ID")});
            // 
            // sqlGetCameraGroupUsage
            // 
            this.sqlGetCameraGroupUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MCAMERA_GRP_INFO\r\nWHERE    " +
                "       (CAMERA_ID = @CAMERA_ID)";
            this.sqlGetCameraGroupUsage.Connection = this.sqlConnection1;
            this.sqlGetCameraGroupUsage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, "CAMERA_ID")});
            // 
            // sqlGetMapArrangeUsage
            // 
            this.sqlGetMapArrangeUsage.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MCAMERA_ARRANGE\r\nWHERE     " +
                "      (ORIGIN_CAMERA_ID = @CAMERA_ID)";
            this.sqlGetMapArrangeUsage.Connection = this.sqlConnection1;
            this.sqlGetMapArrangeUsage.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, "ORIGIN_CAMERA_ID")});
            // 
            // sqlInsertEquipment
            // 
            this.sqlInsertEquipment.CommandText = ((string)(resources.GetObject("sqlInsertEquipment.CommandText")));
            this.sqlInsertEquipment.Connection = this.sqlConnection1;
            this.sqlInsertEquipment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@DISP_CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "DISP_CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@VERSION_NO", System.Data.SqlDbType.NVarChar, 50, "VERSION_NO"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_NAME", System.Data.SqlDbType.NVarChar, 16, "EQUIPMENT_NAME"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_TYPE", System.Data.SqlDbType.TinyInt, 1, "EQUIPMENT_TYPE"),
            new System.Data.SqlClient.SqlParameter("@IP_ADDRESS", System.Data.SqlDbType.NVarChar, 255, "IP_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@HTTP_PORT_NO", System.Data.SqlDbType.Int, 4, "HTTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@FTP_PORT_NO", System.Data.SqlDbType.Int, 4, "FTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@MAC_ADDRESS", System.Data.SqlDbType.NVarChar, 17, "MAC_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE", System.Data.SqlDbType.Int, 4, "TIME_ZONE"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE_TYPE", System.Data.SqlDbType.TinyInt, 1, "TIME_ZONE_TYPE"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME1", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME1", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME2", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME2", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME3", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME3", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME4", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME4", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME5", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME5", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME6", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME6", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME7", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME7", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME8", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME8", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME9", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME9", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME10", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME10", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SqlClient.SqlParameter("@USE_HTTP_FLG", System.Data.SqlDbType.Bit, 1, "USE_HTTP_FLG"),
            new System.Data.SqlClient.SqlParameter("@USE_FTP_FLG", System.Data.SqlDbType.Bit, 1, "USE_FTP_FLG"),
            new System.Data.SqlClient.SqlParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.SqlDbType.TinyInt, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SqlClient.SqlParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.SqlDbType.TinyInt, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL1_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL2_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL3_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL4_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL5_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL6_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL7_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL8_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL9_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL10_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL11_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL12_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL13_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL14_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL15_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL16_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL17_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL18_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL19_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL20_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL21_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL22_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL23_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL24_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL25_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL26_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL27_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL28_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL29_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL30_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL31_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL32_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL32_CAM1_64")});
            // 
            // sqlInsertCamera
            // 
            this.sqlInsertCamera.CommandText = ((string)(resources.GetObject("sqlInsertCamera.CommandText")));
            this.sqlInsertCamera.Connection = this.sqlConnection1;
            this.sqlInsertCamera.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, "CAMERA_ID"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_NAME", System.Data.SqlDbType.NVarChar, 16, "CAMERA_NAME"),
            new System.Data.SqlClient.SqlParameter("@CHANNEL_ID", System.Data.SqlDbType.SmallInt, 2, "CHANNEL_ID"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@DISP_CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "DISP_CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@ENC_CHANNEL_ID", System.Data.SqlDbType.SmallInt, 2, "ENC_CHANNEL_ID"),
            new System.Data.SqlClient.SqlParameter("@VERSION_NO", System.Data.SqlDbType.NVarChar, 50, "VERSION_NO"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_LOG_ID", System.Data.SqlDbType.NVarChar, 50, "CAMERA_LOG_ID"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_LOG_PASS", System.Data.SqlDbType.NVarChar, 100, "CAMERA_LOG_PASS"),
            new System.Data.SqlClient.SqlParameter("@IP_ADDRESS", System.Data.SqlDbType.NVarChar, 255, "IP_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@HTTP_PORT_NO", System.Data.SqlDbType.Int, 4, "HTTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@FTP_PORT_NO", System.Data.SqlDbType.Int, 4, "FTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@GET_TARGET", System.Data.SqlDbType.TinyInt, 1, "GET_TARGET"),
            new System.Data.SqlClient.SqlParameter("@PAN_TILT_TYPE", System.Data.SqlDbType.TinyInt, 1, "PAN_TILT_TYPE"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE", System.Data.SqlDbType.Int, 4, "TIME_ZONE"),
            new System.Data.SqlClient.SqlParameter("@RESOLUTION_TYPE", System.Data.SqlDbType.TinyInt, 1, "RESOLUTION_TYPE"),
            new System.Data.SqlClient.SqlParameter("@FRAME_RATE", System.Data.SqlDbType.Real, 4, "FRAME_RATE"),
            new System.Data.SqlClient.SqlParameter("@COMPRESS_TYPE", System.Data.SqlDbType.TinyInt, 1, "COMPRESS_TYPE"),
            new System.Data.SqlClient.SqlParameter("@AUDIO_BIT_RATE", System.Data.SqlDbType.Int, 4, "AUDIO_BIT_RATE"),
            new System.Data.SqlClient.SqlParameter("@AUDIO_INTERVAL", System.Data.SqlDbType.Int, 4, "AUDIO_INTERVAL"),
            new System.Data.SqlClient.SqlParameter("@STREAM_TYPE", System.Data.SqlDbType.TinyInt, 1, "STREAM_TYPE")});
            // 
            // sqlGetEquipmentInfoById
            // 
            this.sqlGetEquipmentInfoById.CommandText = ((string)(resources.GetObject("sqlGetEquipmentInfoById.CommandText")));
            this.sqlGetEquipmentInfoById.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfoById.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetCameraInfoByEquipmentId
            // 
            this.sqlGetCameraInfoByEquipmentId.CommandText = ((string)(resources.GetObject("sqlGetCameraInfoByEquipmentId.CommandText")));
            this.sqlGetCameraInfoByEquipmentId.Connection = this.sqlConnection1;
            this.sqlGetCameraInfoByEquipmentId.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID")});
            // 
            // sqlInsertEnableEquipment
            // 
            this.sqlInsertEnableEquipment.CommandText = ((string)(resources.GetObject("sqlInsertEnableEquipment.CommandText")));
            this.sqlInsertEnableEquipment.Connection = this.sqlConnection1;
            this.sqlInsertEnableEquipment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "EQUIPMENT_ID", System.Data.DataRowVersion.Current, true, null, "", "", "")});
            // 
            // sqlInsertEnableCamera
            // 
            this.sqlInsertEnableCamera.CommandText = ((string)(resources.GetObject("sqlInsertEnableCamera.CommandText")));
            this.sqlInsertEnableCamera.Connection = this.sqlConnection1;
            this.sqlInsertEnableCamera.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 0, "CAMERA_ID"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 0, "EQUIPMENT_ID")});
            // 
            // sqlUpdateEquipment
            // 
            this.sqlUpdateEquipment.CommandText = ((string)(resources.GetObject("sqlUpdateEquipment.CommandText")));
            this.sqlUpdateEquipment.Connection = this.sqlConnection1;
            this.sqlUpdateEquipment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@DISP_CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "DISP_CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@VERSION_NO", System.Data.SqlDbType.NVarChar, 50, "VERSION_NO"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_NAME", System.Data.SqlDbType.NVarChar, 16, "EQUIPMENT_NAME"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_TYPE", System.Data.SqlDbType.TinyInt, 1, "EQUIPMENT_TYPE"),
            new System.Data.SqlClient.SqlParameter("@IP_ADDRESS", System.Data.SqlDbType.NVarChar, 255, "IP_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@HTTP_PORT_NO", System.Data.SqlDbType.Int, 4, "HTTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@FTP_PORT_NO", System.Data.SqlDbType.Int, 4, "FTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@MAC_ADDRESS", System.Data.SqlDbType.NVarChar, 17, "MAC_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE", System.Data.SqlDbType.Int, 4, "TIME_ZONE"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE_TYPE", System.Data.SqlDbType.TinyInt, 1, "TIME_ZONE_TYPE"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME1", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME1"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME1", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME1"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME2", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME2"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME2", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME2"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME3", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME3"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME3", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME3"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME4", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME4"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME4", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME4"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME5", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME5"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME5", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME5"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME6", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME6"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME6", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME6"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME7", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME7"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME7", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME7"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME8", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME8"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME8", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME8"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME9", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME9"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME9", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME9"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_ON_DATETIME10", System.Data.SqlDbType.DateTime, 8, "SUMMER_ON_DATETIME10"),
            new System.Data.SqlClient.SqlParameter("@SUMMER_OFF_DATETIME10", System.Data.SqlDbType.DateTime, 8, "SUMMER_OFF_DATETIME10"),
            new System.Data.SqlClient.SqlParameter("@USE_HTTP_FLG", System.Data.SqlDbType.Bit, 1, "USE_HTTP_FLG"),
            new System.Data.SqlClient.SqlParameter("@USE_FTP_FLG", System.Data.SqlDbType.Bit, 1, "USE_FTP_FLG"),
            new System.Data.SqlClient.SqlParameter("@LIVE_RESOLUTION_SCREEN1", System.Data.SqlDbType.TinyInt, 1, "LIVE_RESOLUTION_SCREEN1"),
            new System.Data.SqlClient.SqlParameter("@LIVE_RESOLUTION_SCREEN4", System.Data.SqlDbType.TinyInt, 1, "LIVE_RESOLUTION_SCREEN4"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL1_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL1_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL2_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL2_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL3_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL3_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL4_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL4_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL5_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL5_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL6_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL6_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL7_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL7_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL8_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL8_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL9_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL9_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL10_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL10_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL11_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL11_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL12_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL12_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL13_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL13_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL14_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL14_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL15_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL15_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL16_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL16_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL17_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL17_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL18_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL18_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL19_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL19_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL20_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL20_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL21_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL21_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL22_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL22_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL23_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL23_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL24_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL24_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL25_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL25_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL26_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL26_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL27_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL27_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL28_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL28_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL29_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL29_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL30_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL30_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL31_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL31_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@TERMINAL32_CAM1_64", System.Data.SqlDbType.BigInt, 8, "TERMINAL32_CAM1_64"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteEquipment
            // 
            this.sqlDeleteEquipment.CommandText = "DELETE FROM T_MEQUIPMENT\r\nWHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeleteEquipment.Connection = this.sqlConnection1;
            this.sqlDeleteEquipment.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlUpdateCamera
            // 
            this.sqlUpdateCamera.CommandText = ((string)(resources.GetObject("sqlUpdateCamera.CommandText")));
            this.sqlUpdateCamera.Connection = this.sqlConnection1;
            this.sqlUpdateCamera.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_NAME", System.Data.SqlDbType.NVarChar, 16, "CAMERA_NAME"),
            new System.Data.SqlClient.SqlParameter("@CHANNEL_ID", System.Data.SqlDbType.SmallInt, 2, "CHANNEL_ID"),
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_ID", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@DISP_CATALOG_NAME", System.Data.SqlDbType.NVarChar, 50, "DISP_CATALOG_NAME"),
            new System.Data.SqlClient.SqlParameter("@ENC_CHANNEL_ID", System.Data.SqlDbType.SmallInt, 2, "ENC_CHANNEL_ID"),
            new System.Data.SqlClient.SqlParameter("@VERSION_NO", System.Data.SqlDbType.NVarChar, 50, "VERSION_NO"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_LOG_ID", System.Data.SqlDbType.NVarChar, 50, "CAMERA_LOG_ID"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_LOG_PASS", System.Data.SqlDbType.NVarChar, 100, "CAMERA_LOG_PASS"),
            new System.Data.SqlClient.SqlParameter("@IP_ADDRESS", System.Data.SqlDbType.NVarChar, 255, "IP_ADDRESS"),
            new System.Data.SqlClient.SqlParameter("@HTTP_PORT_NO", System.Data.SqlDbType.Int, 4, "HTTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@FTP_PORT_NO", System.Data.SqlDbType.Int, 4, "FTP_PORT_NO"),
            new System.Data.SqlClient.SqlParameter("@GET_TARGET", System.Data.SqlDbType.TinyInt, 1, "GET_TARGET"),
            new System.Data.SqlClient.SqlParameter("@PAN_TILT_TYPE", System.Data.SqlDbType.TinyInt, 1, "PAN_TILT_TYPE"),
            new System.Data.SqlClient.SqlParameter("@TIME_ZONE", System.Data.SqlDbType.Int, 4, "TIME_ZONE"),
            new System.Data.SqlClient.SqlParameter("@RESOLUTION_TYPE", System.Data.SqlDbType.TinyInt, 1, "RESOLUTION_TYPE"),
            new System.Data.SqlClient.SqlParameter("@FRAME_RATE", System.Data.SqlDbType.Real, 4, "FRAME_RATE"),
            new System.Data.SqlClient.SqlParameter("@COMPRESS_TYPE", System.Data.SqlDbType.TinyInt, 1, "COMPRESS_TYPE"),
            new System.Data.SqlClient.SqlParameter("@AUDIO_BIT_RATE", System.Data.SqlDbType.Int, 4, "AUDIO_BIT_RATE"),
            new System.Data.SqlClient.SqlParameter("@AUDIO_LIVERATE", System.Data.SqlDbType.Int, 4, "AUDIO_INTERVAL"),
            new System.Data.SqlClient.SqlParameter("@STREAM_TYPE", System.Data.SqlDbType.TinyInt, 1, "STREAM_TYPE"),
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteCamera
            // 
            this.sqlDeleteCamera.CommandText = "DELETE FROM T_MCAMERA\r\nWHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteCamera.Connection = this.sqlConnection1;
            this.sqlDeleteCamera.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@CAMERA_ID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetEquipmentInfoByName
            // 
            this.sqlGetEquipmentInfoByName.CommandText = ((string)(resources.GetObject("sqlGetEquipmentInfoByName.CommandText")));
            this.sqlGetEquipmentInfoByName.Connection = this.sqlConnection1;
            this.sqlGetEquipmentInfoByName.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@EQUIPMENT_NAME", System.Data.SqlDbType.NVarChar, 16, "EQUIPMENT_NAME")});
            // 
            // sqlGetAllEquipmentInfo
            // 
            this.sqlGetAllEquipmentInfo.CommandText = ((string)(resources.GetObject("sqlGetAllEquipmentInfo.CommandText")));
            this.sqlGetAllEquipmentInfo.Connection = this.sqlConnection1;
            // 
            // sqlGetAllCameraInfo
            // 
            this.sqlGetAllCameraInfo.CommandText = ((string)(resources.GetObject("sqlGetAllCameraInfo.CommandText")));
            this.sqlGetAllCameraInfo.Connection = this.sqlConnection1;
            // 
            // equipmentSettingDataSet
            // 
            this.equipmentSettingDataSet.DataSetName = "EquipmentSettingDataSet";
            this.equipmentSettingDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            ((System.ComponentModel.ISupportInitialize)(this.equipmentSettingDataSet)).EndInit();

		}
		#endregion

		/// <summary>
		/// クラスのインスタンスを初期化します。
		/// </summary>
		internal SqlEquipmentSetting()
		{
			InitializeComponent();
		}

		internal SqlEquipmentSetting(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets the container dispose this component.
			container.Add( this );
			InitializeComponent();
		}

		#region プロパティ

		internal short EquipmentType
		{
			get { return _equipmentType; }
			set { _equipmentType = value; }
		}
		internal int EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}
		internal int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}
		/// <summary>
		/// Returns the same DataSet instance each time; callers edit its rows in place before
		/// calling the write methods.
		/// </summary>
		internal EquipmentSettingDataSet EquipmentSettingDs
		{
			get { return this.equipmentSettingDataSet; }
		}
		/// <summary>
		/// Unlike the other properties this one is public and writable, so callers can reset it
		/// before a call.
		/// </summary>
		public RetValue SqlResult
		{
			get { return _sqlResult; }
			set { _sqlResult = value; }
		}
		internal EquipmentUsageStatus EquipmentUsage
		{
			get { return _equipmentUsage; }
		}

		#endregion

		#region 共通処理

		/// <summary>
		/// 機器接続情報テーブル、カメラ情報テーブルを取得する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void GetEquipmentInfoExecTransByEquipmentType(
 FW.DBConnectionLib.DBConnection dbConnect)

		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentType()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			// Both queries filter on the same device type, so the cameras loaded belong to the
			// devices loaded.
			sqlGetEquipmentInfo.Parameters["@EQUIPMENT_TYPE"].Value = this._equipmentType;
			sqlGetCameraInfo.Parameters["@EQUIPMENT_TYPE"].Value = this._equipmentType;

			//機器接続情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetEquipmentInfo))
			{
				// Clearing first keeps rows from an earlier load from mixing with the new result
				// and drops any pending row states.
				equipmentSettingDataSet.T_MEQUIPMENT.Clear();
				// Rows loaded from a reader come in as Unchanged, so none of them is picked up by
				// the Added, Modified or Deleted selections until the caller edits them.
				equipmentSettingDataSet.T_MEQUIPMENT.Load(reader);
			}

			//カメラ情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetCameraInfo))
			{
				equipmentSettingDataSet.T_MCAMERA.Clear();
				// This also discards any camera edits still pending in the table.
				equipmentSettingDataSet.T_MCAMERA.Load(reader);
			}
		}
		/// <summary>
		/// 機器接続情報テーブル、カメラ情報テーブルを取得する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void GetEquipmentInfoExecTrans(
			FW.DBConnectionLib.DBConnection dbConnect)

		{
			// Loads every device and camera, with no filter from the properties.
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetEquipmentInfoExecTrans()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			//機器接続情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetAllEquipmentInfo))
			{
				equipmentSettingDataSet.T_MEQUIPMENT.Clear();
				equipmentSettingDataSet.T_MEQUIPMENT.Load(reader);
			}

			//カメラ情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetAllCameraInfo))
			{
				equipmentSettingDataSet.T_MCAMERA.Clear();
				equipmentSettingDataSet.T_MCAMERA.Load(reader);
			}
		}

		/// <summary>
		/// 機器IDを指定して機器接続情報テーブル、カメラ情報テーブルを取得する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void GetEquipmentInfoExecTransByEquipmentId(
			FW.DBConnectionLib.DBConnection dbConnect)

		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentId()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			// Replaces both tables with just this device and its cameras.
			sqlGetEquipmentInfoById.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
			// Both queries use the same ID, so the cameras loaded are those of the one device
			// loaded.
			sqlGetCameraInfoByEquipmentId.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;

			//機器接続情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetEquipmentInfoById))
			{
				//取得した情報を設定
				equipmentSettingDataSet.T_MEQUIPMENT.Clear();
				equipmentSettingDataSet.T_MEQUIPMENT.Load(reader);
			}

			//カメラ情報テーブルの取得
			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetCameraInfoByEquipmentId))
			{
				//取得した情報を設定
				equipmentSettingDataSet.T_MCAMERA.Clear();
				// After this reload the rows that were written are replaced by Unchanged database
				// rows, so a second write call on the same data does nothing for cameras.
				equipmentSettingDataSet.T_MCAMERA.Load(reader);
			}
		}

		#endregion

		#region メイン機器向け処理

		/// <summary>
		/// 機器接続情報を追加する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void InsertEquipmentInfo(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.InsertEquipmentInfo()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			// Requires at least one device row in the DataSet; only the first row is written, and
			// an empty table throws.
			EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentRow = equipmentSettingDataSet.T_MEQUIPMENT[0];

			// Only @EQUIPMENT_NAME is set here, taken from the first device row.
			SetSqlCommandParametersFromDataRow(sqlGetEquipmentInfoByName, equipmentRow);

			// The query's result is not read; the reader is only opened and disposed.
			using (dbConnect.ExecQuery(sqlGetEquipmentInfoByName))
			{
				//影響なし
			}

			//ID割り振り
			SetNewId(dbConnect, UniqueIdNumberingTable.MEquipment);

			// The new ID must be assigned before the parameters are copied, or the insert would
			// carry the row's placeholder ID.
			SetSqlCommandParametersFromDataRow(sqlInsertEquipment, equipmentRow);

			// The device insert and the enable-equipment insert below both take EQUIPMENT_ID from
			// the same row, so they share the new ID.
			dbConnect.ExecCommand(sqlInsertEquipment);

			SetSqlCommandParametersFromDataRow(sqlInsertEnableEquipment, equipmentRow);

			dbConnect.ExecCommand(sqlInsertEnableEquipment);

			//カメラ情報の登録
			InsertTMCamera(dbConnect);

			//INSERT後の最新データを取得 （ID割り振りのため）
			this._equipmentId = equipmentRow.EQUIPMENT_ID;
			// The ID is taken from the row before reloading, because the reload clears the table
			// and replaces the row with database state.
			GetEquipmentInfoExecTransByEquipmentId(dbConnect);

			// Reached only when every step above ran without an exception.
			_sqlResult = RetValue.Success;

		}

		/// <summary>
		/// Same as InsertEquipmentInfo except that the name lookup query is not run.
		/// </summary>
		internal void InsertIndependentEquipmentInfo(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.InsertEquipmentInfo()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentRow = equipmentSettingDataSet.T_MEQUIPMENT[0];

			// The name lookup command receives its parameter here but is not executed in this
			// method.
			SetSqlCommandParametersFromDataRow(sqlGetEquipmentInfoByName, equipmentRow);

			//ID割り振り
			SetNewId(dbConnect, UniqueIdNumberingTable.MEquipment);

			SetSqlCommandParametersFromDataRow(sqlInsertEquipment, equipmentRow);

			dbConnect.ExecCommand(sqlInsertEquipment);

			SetSqlCommandParametersFromDataRow(sqlInsertEnableEquipment, equipmentRow);

			dbConnect.ExecCommand(sqlInsertEnableEquipment);

			//カメラ情報の登録
			InsertTMCamera(dbConnect);

			//INSERT後の最新データを取得 （ID割り振りのため）
			this._equipmentId = equipmentRow.EQUIPMENT_ID;
			GetEquipmentInfoExecTransByEquipmentId(dbConnect);

			_sqlResult = RetValue.Success;

		}
		/// <summary>
		/// 機器接続情報を変更する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void UpdateEquipmentInfo(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.UpdateEquipmentInfo()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentRow = equipmentSettingDataSet.T_MEQUIPMENT[0];

			SetSqlCommandParametersFromDataRow(sqlGetEquipmentInfoByName, equipmentRow);

			using (dbConnect.ExecQuery(sqlGetEquipmentInfoByName))
			{
				//影響なし
			}

			//機器情報の変更
			SetSqlCommandParametersFromDataRow(sqlUpdateEquipment, equipmentRow);

			// @EQUIPMENT_ID is declared with SourceVersion Original, but the helper ignores a
			// parameter's SourceVersion and copies the Default version, so the row's current
			// EQUIPMENT_ID is what is sent.
			dbConnect.ExecCommand(sqlUpdateEquipment);

			//カメラ情報の削除・追加・変更
			DeleteTMCamera(dbConnect);
			// Order matters: deletes use Original values of Deleted rows, inserts give IDs only to
			// Added rows, and updates touch only ModifiedCurrent rows, so no camera is handled
			// twice.
			InsertTMCamera(dbConnect);
			// Updated camera rows carry their own EQUIPMENT_ID; unlike inserts, it is not
			// overwritten from the device row.
			UpdateTMCamera(dbConnect);

			//UPDATE後の最新データを取得
			GetEquipmentInfoExecTransByEquipmentId(dbConnect);

			// An exception from any step above propagates and leaves SqlResult untouched.
			_sqlResult = RetValue.Success;
		}

		/// <summary>
		/// Same as UpdateEquipmentInfo except that the name lookup query is not run.
		/// </summary>
		internal void UpdateIndependentEquipmentInfo(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.UpdateEquipmentInfo()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentRow = equipmentSettingDataSet.T_MEQUIPMENT[0];

			SetSqlCommandParametersFromDataRow(sqlGetEquipmentInfoByName, equipmentRow);

			//機器情報の変更
			SetSqlCommandParametersFromDataRow(sqlUpdateEquipment, equipmentRow);

			// Same parameter copy as UpdateEquipmentInfo, so the current EQUIPMENT_ID is sent here
			// too.
			dbConnect.ExecCommand(sqlUpdateEquipment);

			//カメラ情報の削除・追加・変更
			DeleteTMCamera(dbConnect);
			InsertTMCamera(dbConnect);
			UpdateTMCamera(dbConnect);

			//UPDATE後の最新データを取得
			GetEquipmentInfoExecTransByEquipmentId(dbConnect);

			// The reload above uses the EquipmentId property, not the row's ID, so the property
			// must match the edited device.
			_sqlResult = RetValue.Success;
		}
		/// <summary>
		/// 	機器接続情報を削除する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void DeleteEquipmentInfo(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.DeleteEquipmentInfo()");

			// Deletes by the EquipmentId property, not by the DataSet row, so set it before
			// calling.
			sqlDeleteEquipment.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;

			// Only the device row is removed by this command; the DataSet is left as it was and
			// SqlResult is not set.
			dbConnect.ExecCommand(sqlDeleteEquipment);

		}
		/// <summary>
		/// 機器接続情報の使用チェック
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void GetEquipmentUsage(
			FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetEquipmentUsage()");

			if (dbConnect == null) throw new ArgumentNullException("dbConnect");

			// Reset first so a status from an earlier call never survives a check that finds no
			// use.
			_equipmentUsage = EquipmentUsageStatus.NotUse;

			sqlGetEnableEquipmentUsage.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;

			using (SqlDataReader reader = dbConnect.ExecQuery(sqlGetEnableEquipmentUsage))
			{
				try
				{
					// With one COUNT(*) row this moves onto it; the USAGES column is then read by
					// name.
					reader.Read();

					// COUNT(*) always returns exactly one row of SQL int, so Read() succeeds and
					// the cast to int holds; zero means unused.
					int count = (int) reader["USAGES"];
					if (count > 0)
					{
						// Any positive count, such as 1 or 5, gives the same status; the number
						// itself is not kept.
						this._equipmentUsage = EquipmentUsageStatus.UsedByEnableEquipment;
					}
				}
				finally
				{
					reader.Close();
				}
			}
		}

		#endregion

		#region カメラ向け処理

		/// <summary>
		/// カメラ情報の使用チェック
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		internal void GetCameraUsage(FW.DBConnectionLib.DBConnection dbConnect)
		{
			APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.DEBUG, "SqlEquipmentSetting.GetCameraUsage()");

			// Starts as NotUse and keeps only the first use found. Group membership is checked
			// before map placement, and the break skips the map query once a group use is found.
			this._equipmentUsage = EquipmentUsageStatus.NotUse;

			// The order here sets precedence: if a camera is both in a group and placed on a map,
			// UsedByCameraGroup is reported.
			SqlCommand[] sqls = {
				sqlGetCameraGroupUsage,
				sqlGetMapArrangeUsage,
			};

			// These must stay index-aligned with the sqls array; entry i is the status reported
			// when query i counts above zero.
			EquipmentUsageStatus[] statuss = {
				EquipmentUsageStatus.UsedByCameraGroup,
				EquipmentUsageStatus.UsedByMap,
			};

			// For a camera found only on a map, the first query counts 0, the loop continues, and
			// the second query sets UsedByMap.
			for(int i = 0; i < sqls.Length; i++)
			{
				// Both queries take the camera ID under the same parameter name.
				sqls[i].Parameters["@CAMERA_ID"].Value = this._cameraId;

				using (SqlDataReader reader = dbConnect.ExecQuery(sqls[i]))
				{
					try
					{
						reader.Read();

						// COUNT(*) yields a SQL int, so the unboxing cast to int matches; a wider
						// type would fail this cast.
						int count = (int) reader["USAGES"];

						if (count > 0)
						{
							this._equipmentUsage = statuss[i];
							// Leaving the loop still runs the finally block and the using disposal
							// before the method returns.
							break;
						}
					}
					finally
					{
						reader.Close();
					}
				}
			}
		}

		#endregion

		#region プライベートメソッド

		/// <summary>
		/// 与えたテーブルに指定したルールでIDを付与する
		/// </summary>
		/// <param name="dbConnect">データベースへの接続</param>
		/// <param name="targetTable">付与するテーブル</param>
		private void SetNewId(FW.DBConnectionLib.DBConnection dbConnect, UniqueIdNumberingTable targetTable)
		{
			// Passes an empty sort, which leaves Select in the table's own row order.
			this.SetNewId(dbConnect, targetTable, "");
		}
		/// <summary>
		/// 与えたテーブルに指定したソート順でIDを付与する
		/// </summary>
		/// <param name="dbConnect">データベースへの接続</param>
		/// <param name="targetTable">付与するテーブル</param>
		/// <param name="sort">ソート順</param>
		private void SetNewId(
			FW.DBConnectionLib.DBConnection dbConnect, 
			UniqueIdNumberingTable targetTable, 
			string sort)
		{
			DataTable dt;
			string columnName;

			switch (targetTable)
			{
				case UniqueIdNumberingTable.MEquipment:
					dt = this.equipmentSettingDataSet.T_MEQUIPMENT;
					// EquipmentSettingDs returns the same DataSet field, so this reads the same
					// table as the line above.
					columnName = EquipmentSettingDs.T_MEQUIPMENT.EQUIPMENT_IDColumn.ColumnName;
					break;

				case UniqueIdNumberingTable.MCamera:
					dt = this.equipmentSettingDataSet.T_MCAMERA;
					columnName = this.equipmentSettingDataSet.T_MCAMERA.CAMERA_IDColumn.ColumnName;
					break;

				default:
					// Any other table kind assigns no IDs and returns silently.
					return;
			}

			// Only rows still in the Added state get an ID, one GetNextEquipmentId call per row.
			// For cameras the sort is by CHANNEL_ID, so new IDs ascend in channel order; an empty
			// sort keeps table order.
			foreach (DataRow row in dt.Select("", sort, DataViewRowState.Added))
			{
				// Select returns an array, so writing the ID while looping is allowed; an Added
				// row stays Added after the write, so later Added selections still find it.
				row[columnName] = DBCommon.GetNextEquipmentId(targetTable, dbConnect);
			}
		}

		/// <summary>
		/// 与えたSqlCommandの各Parameterに対してSource Column が同名であるDataRowの現在の値をセットする
		/// </summary>
		/// <param name="command">値をセットしたいCommand</param>
		/// <param name="sourceRow">値をセットしたいDataRow</param>
		private void SetSqlCommandParametersFromDataRow(SqlCommand command, DataRow sourceRow)
		{
			// Default resolves to the current version for Added and Modified rows.
			this.SetSqlCommandParametersFromDataRow(command, sourceRow,DataRowVersion.Default);
		}

		/// <summary>
		/// 与えたSqlCommandの各Parameterに対してSource Column が同名であるDataRowの rowVer すなわち DataRowVersion 列挙体のオブジェクト におけるが示す行バージョン の値をセットする
		/// </summary>
		/// <param name="command">値をセットしたいCommand</param>
		/// <param name="sourceRow">値をセットしたいDataRow</param>
		/// <param name="rowVer">行バージョン</param>
		private void SetSqlCommandParametersFromDataRow(SqlCommand command, DataRow sourceRow, DataRowVersion rowVer)
		{
			// Every parameter's SourceColumn must exist in the row's table, or the indexer throws;
			// a DBNull in the row is sent as DBNull.
			foreach (SqlParameter parameter in command.Parameters)
			{
				// Default gives the current value for Added and Modified rows. A Deleted row has
				// no current version, so DeleteTMCamera must pass Original or this indexer throws.
				parameter.Value = sourceRow[parameter.SourceColumn, rowVer];
			}
		}

		/// <summary>
		/// カメラ情報テーブルにデータを登録する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		private void InsertTMCamera(FW.DBConnectionLib.DBConnection dbConnect)
		{
			//追加されたカメラにチャンネルID順でカメラIDを付与
			string columnName = this.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName;
			// With new cameras on channels 3, 1 and 2, the channel 1 camera gets the first new ID,
			// then channel 2, then channel 3, each ID coming from its own GetNextEquipmentId call.
			this.SetNewId(dbConnect, UniqueIdNumberingTable.MCamera, columnName);

			// This reads the device ID already placed on the first device row, so every insert
			// path must assign it before calling this method.
			int equipmentId = this.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;

			//追加されたカメラごとに登録
			foreach(EquipmentSettingDataSet.T_MCAMERARow row in this.equipmentSettingDataSet.T_MCAMERA.Select("", columnName, DataViewRowState.Added))
			{
				// Each new camera is tied to the device's ID before its parameters are copied, so
				// both camera inserts use the parent's ID.
				row.EQUIPMENT_ID = equipmentId;

				//カメラ情報登録
				this.SetSqlCommandParametersFromDataRow(this.sqlInsertCamera, row);

				// Cameras are inserted in the same channel order used for numbering, so their IDs
				// ascend in insert order.
				dbConnect.ExecCommand(this.sqlInsertCamera);

				//機器接続可能テーブル登録
				this.SetSqlCommandParametersFromDataRow(this.sqlInsertEnableCamera, row);

				// Each camera gets a row in both tables; a failure here leaves the camera row
				// already inserted.
				dbConnect.ExecCommand(this.sqlInsertEnableCamera);
			}
		}

		/// <summary>
		/// カメラ情報テーブルにデータを更新する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>
		private void UpdateTMCamera(FW.DBConnectionLib.DBConnection dbConnect)
		{
			// Nothing here calls AcceptChanges; the rows keep their Modified state until the
			// caller's reload clears the table.
			foreach(EquipmentSettingDataSet.T_MCAMERARow row in this.equipmentSettingDataSet.T_MCAMERA.Select("", "", DataViewRowState.ModifiedCurrent))
			{

				//カメラ情報更新
				this.SetSqlCommandParametersFromDataRow(this.sqlUpdateCamera, row);

				// One update per changed camera; the camera ID is taken from the row's Default
				// version, as in the device update.
				dbConnect.ExecCommand(this.sqlUpdateCamera);
			}
		}

		/// <summary>
		/// カメラ情報テーブルのデータを削除する
		/// </summary>
		/// <param name="dbConnect">DBコネクション</param>

		private void DeleteTMCamera(FW.DBConnectionLib.DBConnection dbConnect)
		{
			// Only cameras deleted from the DataSet since the last load are removed from the
			// database.
			foreach(EquipmentSettingDataSet.T_MCAMERARow row in this.equipmentSettingDataSet.T_MCAMERA.Select("","", DataViewRowState.Deleted))
			{
				//カメラ情報削除
				this.SetSqlCommandParametersFromDataRow(this.sqlDeleteCamera, row, DataRowVersion.Original);

				// Each delete sends the row's Original CAMERA_ID, which is the ID the camera had
				// when it was loaded.
				dbConnect.ExecCommand(this.sqlDeleteCamera);
			}
		}

		#endregion

	}
}

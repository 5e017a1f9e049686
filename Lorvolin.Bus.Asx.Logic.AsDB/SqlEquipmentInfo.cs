/*
 * Builds and runs a SELECT over T_MEQUIPMENT that returns either one equipment row or every row
 * ordered by name, and exposes the result as a DataTable. The caller sets
 * DataEquipmentModel.EquipmentId, calls GetEquipmentInfoExecTrans with a DBConnection, and then
 * reads EquipmentInfoTable, which is null when nothing matched. InitializeComponent creates the
 * SqlCommand that is reused, and its command text is replaced on every call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DBから機器情報を取得します。
    /// </summary>
    public class SqlEquipmentInfo : System.ComponentModel.Component
    {
        private SqlCommand sqlGetEquipmentTreeInfo;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlGetEquipmentInfo;
        /// <summary>
        /// Created on the first read of DataEquipmentModel, so the getter never returns null.
        /// </summary>
        private EquipmentModel _dataEquipmentModel= null;
        /// <summary>
        /// Reset to null at the start of each query and assigned again only when rows come back.
        /// </summary>
        private DataTable _equipmentInfoTable= null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEquipmentInfo));
            this.sqlGetEquipmentTreeInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetEquipmentInfo = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlGetEquipmentTreeInfo
            // 
            this.sqlGetEquipmentTreeInfo.CommandText = resources.GetString("sqlGetEquipmentTreeInfo.CommandText");
            this.sqlGetEquipmentTreeInfo.Connection = this.sqlConnection1;
            this.sqlGetEquipmentTreeInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@equipmentId", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@cameraId", System.Data.SqlDbType.Int, 4, "CAMERA_ID")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost1.example\\AS100;Initial Catalog=ASDB;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetEquipmentInfo
            // 
            this.sqlGetEquipmentInfo.CommandText = "SELECT          \r\nFROM            ";
            this.sqlGetEquipmentInfo.Connection = this.sqlConnection1;

        }
        public SqlEquipmentInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取得または設定する、機器情報
        /// </summary>
        public EquipmentModel DataEquipmentModel
        {
            get
            {
                // Setting the property to null makes the next read create a fresh model with
                // default values.
                if (this._dataEquipmentModel == null)
                {
                    this._dataEquipmentModel = new EquipmentModel();
                }
                return this._dataEquipmentModel;
            }
            set
            {
                this._dataEquipmentModel = value;
            }
        }

        /// <summary>
        /// 機器情報型テーブル
        /// </summary>
        public DataTable EquipmentInfoTable
        {
            get
            {
                return this._equipmentInfoTable;
            }
            set
            {
                this._equipmentInfoTable = value;
            }
        }

        /// <summary>
        /// 機器情報の取得、トランザクション付き。
        /// </summary>
        public void GetEquipmentInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SQLEquipmentInfo.GetEquipmentInfoExecTrans()");
            System.Text.StringBuilder	sql = new System.Text.StringBuilder();
			string					targetSql = "";

            //対象テーブルのクリア
            this.EquipmentInfoTable = null;

            //SQLComand
            SqlCommand cmd = this.sqlGetEquipmentInfo;
            // Removes any @equipmentId parameter left by an earlier call, so a later query for all
            // equipment does not carry it.
            cmd.Parameters.Clear();

            //SQLの作成
            sql.Append(" SELECT ");
            sql.Append("EQUIPMENT_ID, CATALOG_NAME, DISP_CATALOG_NAME, VERSION_NO, ");
            sql.Append("EQUIPMENT_NAME, EQUIPMENT_TYPE, IP_ADDRESS, HTTP_PORT_NO, ");
            sql.Append("FTP_PORT_NO, MAC_ADDRESS, TIME_ZONE, TIME_ZONE_TYPE, ");
            sql.Append("SUMMER_ON_DATETIME1, SUMMER_OFF_DATETIME1, ");
            sql.Append("SUMMER_ON_DATETIME2, SUMMER_OFF_DATETIME2, ");
            sql.Append("SUMMER_ON_DATETIME3, SUMMER_OFF_DATETIME3, ");
            sql.Append("SUMMER_ON_DATETIME4, SUMMER_OFF_DATETIME4, ");
            sql.Append("SUMMER_ON_DATETIME5, SUMMER_OFF_DATETIME5, ");
            sql.Append("SUMMER_ON_DATETIME6, SUMMER_OFF_DATETIME6, ");
            sql.Append("SUMMER_ON_DATETIME7, SUMMER_OFF_DATETIME7, ");
            sql.Append("SUMMER_ON_DATETIME8, SUMMER_OFF_DATETIME8, ");
            sql.Append("SUMMER_ON_DATETIME9, SUMMER_OFF_DATETIME9, ");
            sql.Append("SUMMER_ON_DATETIME10, SUMMER_OFF_DATETIME10, ");
            sql.Append("USE_HTTP_FLG, USE_FTP_FLG, ");
            sql.Append("LIVE_RESOLUTION_SCREEN1, LIVE_RESOLUTION_SCREEN4, ");
            sql.Append("TERMINAL1_CAM1_64, TERMINAL2_CAM1_64, TERMINAL3_CAM1_64, TERMINAL4_CAM1_64, TERMINAL5_CAM1_64, ");
            sql.Append("TERMINAL6_CAM1_64, TERMINAL7_CAM1_64, TERMINAL8_CAM1_64, TERMINAL9_CAM1_64, TERMINAL10_CAM1_64, ");
            sql.Append("TERMINAL11_CAM1_64, TERMINAL12_CAM1_64, TERMINAL13_CAM1_64, TERMINAL14_CAM1_64, TERMINAL15_CAM1_64, ");
            sql.Append("TERMINAL16_CAM1_64, TERMINAL17_CAM1_64, TERMINAL18_CAM1_64, TERMINAL19_CAM1_64, TERMINAL20_CAM1_64, ");
            sql.Append("TERMINAL21_CAM1_64, TERMINAL22_CAM1_64, TERMINAL23_CAM1_64, TERMINAL24_CAM1_64, TERMINAL25_CAM1_64, ");
            sql.Append("TERMINAL26_CAM1_64, TERMINAL27_CAM1_64, TERMINAL28_CAM1_64, TERMINAL29_CAM1_64, TERMINAL30_CAM1_64, ");
            sql.Append("TERMINAL31_CAM1_64, TERMINAL32_CAM1_64 ");
            sql.Append("FROM T_MEQUIPMENT ");
            //機器が指定されている場合
            if (this.DataEquipmentModel.EquipmentId != 0)
            {
                // An EquipmentId of 0 means no filter. Any other value, say 7, gives "... FROM
                // T_MEQUIPMENT  WHERE EQUIPMENT_ID = @equipmentId ORDER BY EQUIPMENT_NAME" with
                // @equipmentId bound to 7.
                cmd.Parameters.Add("@equipmentId", SqlDbType.Int).Value = this.DataEquipmentModel.EquipmentId;
                // targetSql is still empty at this point, so this call always yields " WHERE ".
                SetSQLConditionPhrase(ref targetSql);
                sql.Append(targetSql);
                sql.Append("EQUIPMENT_ID = @equipmentId");
            }
            sql.Append(" ORDER BY EQUIPMENT_NAME");

            //機器情報の取得
            cmd.CommandText = sql.ToString();
            // The null check runs only after the command text has been built, just before the
            // connection is first used.
            if (dbConnect == null) throw new ArgumentNullException("dbConnect");
            DataSet result = dbConnect.ExecLoadTable("EQUIPMENTINFO", cmd);

            // An empty result leaves EquipmentInfoTable null rather than holding an empty table,
            // so callers test for null, not for a zero row count.
            if (result.Tables["EQUIPMENTINFO"].Rows.Count != 0)
            {
                this.EquipmentInfoTable = result.Tables["EQUIPMENTINFO"];
            }
        }


        /// <summary>
        /// <para>Where条件演算子生成</para>
        /// <para>Where条件の演算子(WHERE/AND)を生成する</para>
        /// </summary>
        /// <remarks>
        /// <para>Where条件が最初の条件であればWHERE、2番目以降はANDを返す</para>
        /// </remarks>
        /// <param name="targetSql">演算子をSetするSql</param>
        private static void SetSQLConditionPhrase(ref string targetSql)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SQLEquipmentInfo.SetSQLConditionPhrase()");

            // An empty string becomes " WHERE ". Anything else becomes " AND ", so a second call
            // with the same variable would produce " AND ".
            if (targetSql.Length == 0)
            {
                targetSql = " WHERE ";
            }
            else
            {
                targetSql = " AND ";
            }
        }

    }
}

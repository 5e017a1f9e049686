/*
 * Reads camera rows and camera group layouts through a DBConnection and leaves the results in
 * properties for the caller to pick up. GetCameraInfoExecTrans takes its filter from
 * DataCameraModel, builds a SELECT on the command created in InitializeComponent, and puts the
 * matching rows in CameraInfoTable. CameraGroupExecTrans walks a join of groups and their area
 * assignments row by row and starts a new CameraGroupModel whenever the group name changes.
 * AddGroupIdData and AddCameraIds fill that group's screen slots. Each slot with a non-zero camera
 * ID also calls Camera.GetCameraInfo once to copy that camera's details.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public partial class SqlCamera : System.ComponentModel.Component
    {
        //-------------------------------------------------------
        // Value
        //-------------------------------------------------------
        CameraModel _dataCameraModel;
        CameraGroupModel _dataCameraGroupModel;
        /// <summary>
        /// Filled by CameraGroupExecTrans with one entry per run of equal GROUP_NAME values, in
        /// GROUP_NAME order.
        /// </summary>
        Collection<CameraGroupModel> _cameraGroupModels;
        Collection<CameraGroupDataModel> _cameraGroupDataModels;
        CameraGroupModel _dataModel;

        /// <summary>
        /// Result of the last GetCameraInfoExecTrans call; it is null when that call matched no
        /// rows.
        /// </summary>
        DataTable _cameraInfoTable;

        //-------------------------------------------------------
        // Constructors
        //-------------------------------------------------------
        public SqlCamera()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filter input for GetCameraInfoExecTrans; the getter creates an empty model on first
        /// read, so the filter checks there never see null.
        /// </summary>
        public CameraModel DataCameraModel
        {
            set
            {
                _dataCameraModel = value;
            }
            get
            {
                if (_dataCameraModel == null)
                {
                    _dataCameraModel = new CameraModel();
                }
                return _dataCameraModel;
            }
        }

        public CameraGroupModel DataCameraGroupModel
        {
            set
            {
                _dataCameraGroupModel = value;
            }
            get
            {
                if (_dataCameraGroupModel == null)
                {
                    _dataCameraGroupModel = new CameraGroupModel();
                }
                return _dataCameraGroupModel;
            }
        }

        public CameraGroupModel CameraGroupData
        {
            set
            {
                _dataModel = value;
            }
            get
            {
                return _dataModel;
            }
        }

        public Collection<CameraGroupModel> CameraGroupModels 
        {
            set
            {
                _cameraGroupModels = value;
            }
            get
            {
                return _cameraGroupModels;
            }
        }

        public Collection<CameraGroupDataModel> CameraGroupDataModels
        {
            set
            {
                _cameraGroupDataModels = value;
            }
            get
            {
                return _cameraGroupDataModels;
            }
        }

        public DataTable CameraInfoTable
        {
            set
            {
                _cameraInfoTable = value;
            }
            get
            {
                return _cameraInfoTable;
            }
        }

        /// <summary>
        /// カメラ情報を取得します
        /// 引数の条件は、DataCameraModel でセットします。
        /// </summary>
        /// <param name="dbConnect">DB接続情報</param>
        public void GetCameraInfoExecTrans(DBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlCamera.GetCameraInfoExecTrans()");

            String sqlValue = "";
            StringBuilder sb = new StringBuilder();
            DataSet ds;
            // Cleared first so that a call matching no rows leaves null rather than the previous
            // call's table.
            CameraInfoTable = null;

            // The same command object is reused on every call, so the parameters left from the
            // previous call are removed before this call adds its own.
            SqlCommand command = sqlGetCameraInfo;
            command.Parameters.Clear();
            sb.Append(" SELECT ");
            sb.Append("CAMERA_ID, CAMERA_NAME, CHANNEL_ID, EQUIPMENT_ID, ");
            sb.Append("CATALOG_NAME, DISP_CATALOG_NAME, ENC_CHANNEL_ID,VERSION_NO, ");
            sb.Append("CAMERA_LOG_ID, CAMERA_LOG_PASS, IP_ADDRESS,HTTP_PORT_NO, FTP_PORT_NO, ");
            sb.Append("GET_TARGET, PAN_TILT_TYPE, TIME_ZONE,RESOLUTION_TYPE, FRAME_RATE,COMPRESS_TYPE,");
            sb.Append("AUDIO_BIT_RATE,AUDIO_INTERVAL,STREAM_TYPE ");
            sb.Append("FROM T_MCAMERA ");

            // Each of the three filters applies only when its ID is non-zero, so zero means no
            // restriction. Example: EquipmentId 5, CameraId 0, ChannelId 3 gives "... FROM
            // T_MCAMERA WHERE EQUIPMENT_ID = @equipmentId AND CHANNEL_ID = @channelId ORDER BY
            // ..."; all three at zero gives no WHERE clause and every row.
            if (DataCameraModel.EquipmentId != 0)
            {
                command.Parameters.Add("@equipmentId", SqlDbType.Int).Value = DataCameraModel.EquipmentId;
                // sqlValue starts empty, so the first active filter gets " WHERE " and each later
                // one " AND "; the leading space of " AND " also separates it from the previous
                // condition, which has no trailing space.
                SetSQLConditionPhrase(ref sqlValue);
                sb.Append(sqlValue);
                sb.Append("EQUIPMENT_ID = @equipmentId");
            }

            if (DataCameraModel.CameraId != 0)
            {
                command.Parameters.Add("@cameraId", SqlDbType.Int).Value = DataCameraModel.CameraId;
                SetSQLConditionPhrase(ref sqlValue);
                sb.Append(sqlValue);
                sb.Append("CAMERA_ID = @cameraId ");
            }

            if (DataCameraModel.ChannelId != 0)
            {
                command.Parameters.Add("@channelId", SqlDbType.Int).Value = DataCameraModel.ChannelId;
                SetSQLConditionPhrase(ref sqlValue);
                sb.Append(sqlValue);
                sb.Append("CHANNEL_ID = @channelId ");
            }
            sb.Append(" ORDER BY EQUIPMENT_ID,CHANNEL_ID");
            command.CommandText = sb.ToString();

            // The check runs after the command is built, so a null connection still leaves the
            // command's text and parameters changed.
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // The table is loaded under the name CAMERAINFO, which is the key read back on the
            // next lines.
            ds = dbConnect.ExecLoadTable("CAMERAINFO", command);

            // A zero row count keeps CameraInfoTable at null, so callers test for null rather than
            // for an empty table.
            if (ds.Tables["CAMERAINFO"].Rows.Count != 0)
            {
                CameraInfoTable = ds.Tables["CAMERAINFO"];
            }
        }

        /// <summary>
        /// WHERE句のAND or OR を付加します
        /// </summary>
        /// <param name="targetSql"></param>
        private static void SetSQLConditionPhrase(ref String targetSql)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlCamera.SetSQLConditionPhrase()");
            // Overwrites targetSql instead of appending to it: the caller appends the result
            // itself, and the only state carried between calls is whether targetSql is still
            // empty.
            if (targetSql.Length == 0)
            {
                targetSql = " WHERE ";
            }
            else
            {
                targetSql = " AND ";
            }
        }

        /// <summary>
        /// カメラグループ情報を取得します
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public void CameraGroupExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlCamera.CameraGroupExecTrans()");
            // The LEFT OUTER JOIN keeps groups that have no assignment rows; their CAMERA_ID and
            // AREA_NO come back as 0 through the CASE expressions, so AddCameraIds leaves their
            // slots as placeholders. Sorting by GROUP_NAME first keeps each group's rows together,
            // which the grouping loop depends on.
            string strCommand = "SELECT m.GROUP_SEQ,CASE WHEN t.CAMERA_ID IS NULL THEN 0 ELSE t.CAMERA_ID END 'CAMERA_ID'," +
                "CASE WHEN t.AREA_NO IS NULL THEN 0 ELSE t.AREA_NO END 'AREA_NO'," +
                "m.GROUP_NAME ,m.SCREEN_COUNT " +
                "FROM T_MCAMERA_GRP m LEFT OUTER JOIN T_MCAMERA_GRP_INFO t " +
                "ON t.GROUP_SEQ = m.GROUP_SEQ ORDER BY m.GROUP_NAME,m.GROUP_SEQ,AREA_NO";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SqlCommand sqlCommand = new SqlCommand(strCommand);
            SqlDataReader reader = connection.ExecQuery(sqlCommand);

            try
            {
                // Replaced on each call; it stays empty, not null, when the query returns no rows.
                _cameraGroupModels = new Collection<CameraGroupModel>();

                string groupName = null;
                string newGroupName = null;
                if (reader.HasRows)
                {
                    // Only a seed: groupName starts as null, so the first row takes the new-group
                    // branch and replaces this instance.
                    CameraGroupModel cgm = new CameraGroupModel();
                    while (reader.Read())
                    {
                        newGroupName = (string)reader["GROUP_NAME"];
                        //グループIDが違う場合
                        if (groupName != newGroupName)
                        {
                            // A group is added only when a row with a different name arrives; the
                            // last group is added after the loop.
                            if (groupName != null)
                            {
                                _cameraGroupModels.Add(cgm);
                            }
                            // The row that opens a group also carries that group's first area
                            // assignment, so it goes through both AddGroupIdData and AddCameraIds.
                            cgm = AddGroupIdData(reader);

                            cgm = AddCameraIds(cgm, reader);

                        }
                        else if (groupName.Equals(newGroupName))
                        {
                            cgm = AddCameraIds(cgm, reader);
                        }
                        groupName = newGroupName;
                    }
                    // Adds the final group, because no later name change happens to add it.
                    _cameraGroupModels.Add(cgm);
                }
            }
            finally
            {
                // Closing in finally keeps the reader from staying open if a cast or a camera
                // lookup throws partway through the loop.
                reader.Close();
            }          
        }

        /// <summary>
        /// グループデータを保存します
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>グループ情報</returns>
        private static CameraGroupModel AddGroupIdData(SqlDataReader reader)
        {
            // Builds the group header from the current row plus a slot list with SCREEN_COUNT
            // entries. For example, SCREEN_COUNT 4 gives slots at indices 0 to 3, and SCREEN_COUNT
            // 0 gives an empty list. Every slot starts as the same placeholder instance with
            // AreaNo 0. AddCameraIds puts a new object into each assigned slot, so the unassigned
            // slots all still refer to that one instance.
            CameraGroupModel cgm = new CameraGroupModel();
            cgm.CameraGroupData = new Collection<CameraGroupDataModel>();
            CameraGroupDataModel tempModel = new CameraGroupDataModel();
            tempModel.AreaNo = 0;
            //グループIDを登録
            cgm.GroupSeq = (int)reader["GROUP_SEQ"];
            //グループ名を登録
            cgm.GroupName = (string)reader["GROUP_NAME"];
            //分割数を登録
            cgm.ScreenCount = (int)reader["SCREEN_COUNT"];
            //分割数分の配列を作成
            for (int i = 0; i < (int)reader["SCREEN_COUNT"]; i++)
            {
                cgm.CameraGroupData.Add(tempModel);
            }
            return cgm;
        }

        /// <summary>
        /// カメラ情報を保存します
        /// </summary>
        /// <param name="cgm">CameraGroupModel</param>
        /// <param name="reader">SqlDataReader</param>
        private static CameraGroupModel AddCameraIds(CameraGroupModel cgm, SqlDataReader reader)
        {
            // AREA_NO is 1-based. The value 0 comes from a group with no assignment rows and
            // leaves the group unchanged.
            int areaNo = (int)reader["AREA_NO"];

            if (areaNo > 0)
            {
                CameraGroupDataModel tempModel = new CameraGroupDataModel();
                tempModel.GroupSeq = (int)reader["GROUP_SEQ"];
                tempModel.AreaNo = areaNo;
                //カメラIDを登録
                tempModel.CameraId = (int)reader["CAMERA_ID"];
                //カメラIDに紐づいている情報も登録
                if ((int)reader["CAMERA_ID"] > 0)
                {
                    // Details come from the first row of the table returned by
                    // Camera.GetCameraInfo, so that table must hold at least one row for this
                    // camera ID.
                    Camera camera = new Camera();
                    DataTable table;
                    camera.GetCameraInfo((int)reader["CAMERA_ID"], out table);
                    tempModel.CameraName = table.Rows[0]["CAMERA_NAME"].ToString();
                    tempModel.ChannelId = Convert.ToInt32(table.Rows[0]["CHANNEL_ID"]);
                    tempModel.EquipmentId = Convert.ToInt32(table.Rows[0]["EQUIPMENT_ID"]);
                    tempModel.CatalogName = table.Rows[0]["CATALOG_NAME"].ToString();
                    tempModel.VersionNo = table.Rows[0]["VERSION_NO"].ToString();
                    tempModel.GetTarget = Convert.ToInt32(table.Rows[0]["GET_TARGET"]);
                    tempModel.PanTiltType = Convert.ToInt32(table.Rows[0]["PAN_TILT_TYPE"]);
                    tempModel.CompressType = Convert.ToInt32(table.Rows[0]["COMPRESS_TYPE"]);
                }
                else
                {
                    //カメラIDが０の時は情報をクリアしておく
                    tempModel.CameraName = "";
                    // An assignment with camera ID 0 still fills its area, but with blank details.
                    tempModel.ChannelId = 0;
                    tempModel.EquipmentId = 0;
                    tempModel.CatalogName ="";
                    tempModel.VersionNo = "";
                    tempModel.GetTarget = 0;
                    tempModel.PanTiltType = 0;
                    tempModel.CompressType = 0;
                }
                //差し替え
                cgm.CameraGroupData.RemoveAt(areaNo - 1);
                // Together with the RemoveAt above, this replaces slot areaNo - 1 and keeps the
                // count at SCREEN_COUNT. For example, AREA_NO 3 replaces index 2. An AREA_NO above
                // SCREEN_COUNT makes RemoveAt throw ArgumentOutOfRangeException.
                cgm.CameraGroupData.Insert(areaNo - 1, tempModel);
            }
            return cgm;
        }
    }
}

/*
 * Loads data for the map monitor. MapImageExecTrans reads one map's image into DataMapMonitorInfo,
 * and MapInfoExecTrans builds MapMonitorInfoModels with each map's placed cameras and map icons.
 * MapInfoExecTrans works in two passes. First it reads a single UNION query into per-map models,
 * grouping rows by map name. After closing that reader, it copies each model and looks up the name
 * of the map each icon refers to through GetMapName.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 地図モニター情報を取得するデータベースアクセスクラスです。
    /// </summary>
    public partial class SqlMapMonitorInfo : System.ComponentModel.Component
    {
        /// <summary>
        /// Set only by MapInfoExecTrans, and null until that method has run.
        /// </summary>
        Collection<MapMonitorInfoModel> _mapMonitorInfoModels;

        /// <summary>
        /// Holds both the input (MapSequence) and the output (MapImage) of MapImageExecTrans; it is
        /// created empty on first read.
        /// </summary>
        MapMonitorInfoModel _dataMapInfo;

        //-------------------------------------------------------
        // Constructors
        //-------------------------------------------------------
        public SqlMapMonitorInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers with the container, which disposes its components together with itself.
        /// </summary>
        public SqlMapMonitorInfo(System.ComponentModel.IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            container.Add(this);

            InitializeComponent();
        }

        public Collection<MapMonitorInfoModel> MapMonitorInfoModels
        {
            get
            {
                return _mapMonitorInfoModels;
            }
        }

        public MapMonitorInfoModel DataMapMonitorInfo
        {
            set
            {
                _dataMapInfo = value;
            }
            get
            {
                if (_dataMapInfo == null)
                {
                    _dataMapInfo = new MapMonitorInfoModel();
                }
                return _dataMapInfo;
            }
        }

        /// <summary>
        /// 地図画像情報をデータベースから取得します。
        /// </summary>
        /// <param name="connection">DB接続情報</param>
        public void MapImageExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlMapMonitorInfo.MapImageExecTrans()");
            string strCommand = "SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ = @mapSeq";

            SqlCommand sqlCommand = new SqlCommand(strCommand);
            sqlCommand.Parameters.Add("@mapSeq", SqlDbType.Int).Value = DataMapMonitorInfo.MapSequence;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SqlDataReader reader = connection.ExecQuery(sqlCommand);
            // With no matching row, MapImage keeps whatever value it had before; with several
            // rows, the last row read wins.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    if (reader["MAP_IMAGE"] != DBNull.Value)
                    {
                        // Wraps the column's bytes in a MemoryStream; a NULL image sets MapImage
                        // to null instead.
                        DataMapMonitorInfo.MapImage = new MemoryStream((byte[])reader["MAP_IMAGE"]);
                    }
                    else
                    {
                        DataMapMonitorInfo.MapImage = null;                          
                    }
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 地図情報取得・編集処理をします。
        /// </summary>
        /// <param name="connection">DB接続情報</param>
        public void MapInfoExecTrans(DBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlMapMonitorInfo.MapInfoExecTrans()");
            // The first SELECT lists maps placed on maps (KIND '0') and the second lists cameras
            // placed on maps (KIND '1'). NULL join columns become 0, so a map with nothing placed
            // still yields one row from each half, both with ORIGIN_SEQ 0. UNION drops rows that
            // are identical in every column. Sorting by MAP_NAME keeps each map's rows together
            // for the grouping loop.
            string strCommand = "SELECT m.MAP_NAME, m.MAP_SEQ," +
               "CASE WHEN a.ORIGIN_MAP_SEQ IS NULL THEN 0 ELSE a.ORIGIN_MAP_SEQ END ORIGIN_SEQ, " +
               "CASE WHEN a.MAP_ICON_STATUS IS NULL THEN 0 ELSE a.MAP_ICON_STATUS END ICON_STATUS," +
               "CASE WHEN a.MAP_X_COORDINATES IS NULL THEN 0 ELSE a.MAP_X_COORDINATES END X_COORDINATES," +
               "CASE WHEN a.MAP_Y_COORDINATES IS NULL THEN 0 ELSE a.MAP_Y_COORDINATES END Y_COORDINATES," +
               "'0' AS KIND " +
               "FROM T_MMAP m " +
               "LEFT OUTER JOIN T_MMAP_ARRANGE a " +
               "ON m.MAP_SEQ = a.PARENT_MAP_SEQ " +
               "UNION " +
               "SELECT m.MAP_NAME, m.MAP_SEQ," +
               "CASE WHEN c.ORIGIN_CAMERA_ID IS NULL THEN 0 ELSE c.ORIGIN_CAMERA_ID END ORIGIN_SEQ," +
               "CASE WHEN c.CAMERA_ICON_STATUS IS NULL THEN 0 ELSE c.CAMERA_ICON_STATUS END ICON_STATUS," +
               "CASE WHEN c.CAMERA_X_COORDINATES IS NULL THEN 0 ELSE c.CAMERA_X_COORDINATES END X_COORDINATES," +
               "CASE WHEN c.CAMERA_Y_COORDINATES IS NULL THEN 0 ELSE c.CAMERA_Y_COORDINATES END Y_COORDINATES," +
               "'1' AS KIND " +
               "FROM T_MMAP m " +
               "LEFT OUTER JOIN T_MCAMERA_ARRANGE c " +
               "ON m.MAP_SEQ = c.PARENT_MAP_SEQ " +
               "ORDER BY m.MAP_NAME,m.MAP_SEQ ";

            SqlCommand sqlCommand = new SqlCommand(strCommand);

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SqlDataReader reader = connection.ExecQuery(sqlCommand);
            Collection<MapMonitorInfoModel> models = new Collection<MapMonitorInfoModel>();
            string mapName = null;
            string newMapName = null;
            if (reader.HasRows)
            {
                // Seed objects only: mapName starts as null, so the first row opens a new map.
                MapMonitorInfoModel model = new MapMonitorInfoModel();
                MapMonitorInfoCameraModel cameraModel = new MapMonitorInfoCameraModel();
                MapIconDataModel iconModel = new MapIconDataModel();
                while (reader.Read())
                {
                    cameraModel = new MapMonitorInfoCameraModel();
                    newMapName = Convert.ToString(reader["MAP_NAME"]);
                    //地図名前が違う場合
                    if (mapName != newMapName)
                    {
                        // A map is added only when a row with a different name arrives; the last
                        // map is added after the loop.
                        if (mapName != null)
                        {
                            //データを格納
                            models.Add(model);
                        }
                        model = new MapMonitorInfoModel();
                        model.MapCameraData = new Collection<MapMonitorInfoCameraModel>();
                        model.MapIconData = new Collection<MapIconDataModel>();
                        //データをセット
                        model.MapName = (string)reader["MAP_NAME"];
                        model.MapSequence = (int)reader["MAP_SEQ"];
                        if (Convert.ToInt32(reader["KIND"]) == 1)
                        {
                            cameraModel = MapCameraInfoSet(reader);
                        }
                        else
                        {
                            iconModel = MapIconInfoSet(reader);
                        }

                    }
                    //地図名前が一緒だったら
                    else if (mapName.Equals(newMapName))
                    {
                        if (Convert.ToInt32(reader["KIND"]) == 1)
                        {
                            cameraModel = MapCameraInfoSet(reader);
                        }
                        else
                        {
                            iconModel = MapIconInfoSet(reader);
                        }
                    }
                    mapName = newMapName;
                    // MapCameraInfoSet and MapIconInfoSet fill nothing for ORIGIN_SEQ 0, and only
                    // models with a non-zero ID are added here. So a map with nothing placed ends
                    // up with empty lists. Example: a map with one placed camera yields a KIND 0
                    // row of zeros, which is skipped, and a KIND 1 row, which is kept.
                    if (Convert.ToInt32(reader["KIND"]) == 1)
                    {
                        if (cameraModel.CameraId != 0)
                        {
                            model.MapCameraData.Add(cameraModel);
                        }
                    }
                    else
                    {
                        if (iconModel.MapIconSeq != 0)
                        {
                            model.MapIconData.Add(iconModel);
                        }
                    }
                }
                // Adds the last map. If the query returned no rows, models stays empty, and so
                // does the result.
                models.Add(model);
            }
            // The main reader is closed before the second pass, so the GetMapName queries below
            // run while no other reader from this method is open.
            reader.Close();


            //戻り値の配列処理
            _mapMonitorInfoModels = new Collection<MapMonitorInfoModel>();
            MapMonitorInfoModel tempModel = new MapMonitorInfoModel();
            MapIconDataModel iconDataModel = new MapIconDataModel();
            foreach (MapMonitorInfoModel mapModel in models)
            {
                tempModel = new MapMonitorInfoModel();
                tempModel.MapIconData = new Collection<MapIconDataModel>();
                tempModel.MapCameraData = new Collection<MapMonitorInfoCameraModel>();
                //カメラ情報を入れます
                tempModel.MapCameraData = mapModel.MapCameraData;
                tempModel.MapSequence = mapModel.MapSequence;
                tempModel.MapName = mapModel.MapName;


                //ICON描画情報
                foreach (MapIconDataModel iconModel in mapModel.MapIconData)
                {
                    iconDataModel = new MapIconDataModel();
                    //地図名を入れます
                    iconDataModel.ParentMapName = GetMapName(connection, iconModel.MapIconSeq);
                    iconDataModel.MapIcon = iconModel.MapIcon;
                    iconDataModel.MapXPosition = iconModel.MapXPosition;
                    iconDataModel.MapYPosition = iconModel.MapYPosition;
                    iconDataModel.MapIconSeq = iconModel.MapIconSeq;
                    tempModel.MapIconData.Add(iconDataModel);
                }
                _mapMonitorInfoModels.Add(tempModel);
            }
        }

        /// <summary>
        /// カメラ情報データをセットします
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>カメラ情報</returns>
        private static MapMonitorInfoCameraModel MapCameraInfoSet(SqlDataReader reader)
        {
            // Camera details come from the first row of the table returned by
            // Camera.GetCameraInfo, so that table must hold at least one row. Icon status and
            // position come from the current reader row. With ORIGIN_SEQ 0, the model is returned
            // without any values set.
            MapMonitorInfoCameraModel cameraModel = new MapMonitorInfoCameraModel();

            if ((int)reader["ORIGIN_SEQ"] != 0)
            {
                Camera camera = new Camera();
                DataTable table;
                camera.GetCameraInfo((int)reader["ORIGIN_SEQ"], out table);
                //カメラデータ配列取得
                cameraModel.CameraName = table.Rows[0]["CAMERA_NAME"].ToString();
                cameraModel.ChannelId = Convert.ToInt32(table.Rows[0]["CHANNEL_ID"]);
                cameraModel.EquipmentId = Convert.ToInt32(table.Rows[0]["EQUIPMENT_ID"]);
                cameraModel.CatalogName = table.Rows[0]["CATALOG_NAME"].ToString();
                cameraModel.VersionNo = table.Rows[0]["VERSION_NO"].ToString();
                cameraModel.GetTarget = Convert.ToInt32(table.Rows[0]["GET_TARGET"]);
                cameraModel.PanTiltType = Convert.ToInt32(table.Rows[0]["PAN_TILT_TYPE"]);
                cameraModel.CompressType = Convert.ToInt32(table.Rows[0]["COMPRESS_TYPE"]);
                //画像配置に登録されているデータ取得
                cameraModel.CameraId = (int)reader["ORIGIN_SEQ"];
                cameraModel.CameraIcon = Convert.ToInt32(reader["ICON_STATUS"]);
                // Unlike ICON_STATUS, which goes through Convert.ToInt32, the coordinates use
                // direct casts, so those columns must come back as int.
                cameraModel.XPosition = (int)reader["X_COORDINATES"];
                cameraModel.YPosition = (int)reader["Y_COORDINATES"];
            }
            return cameraModel;
        }

        /// <summary>
        /// ICON情報データをセットします
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>ICON情報</returns>
        private static MapIconDataModel MapIconInfoSet(SqlDataReader reader)
        {
            // Same pattern as MapCameraInfoSet, but only the placement columns are read; here
            // ORIGIN_SEQ holds the placed map's MAP_SEQ.
            MapIconDataModel iconModel = new MapIconDataModel();

            if ((int)reader["ORIGIN_SEQ"] != 0)
            {
                iconModel.MapIconSeq = (int)reader["ORIGIN_SEQ"];
                //画像配置に登録されているデータ取得
                iconModel.MapIcon = Convert.ToInt32(reader["ICON_STATUS"]);
                iconModel.MapXPosition = (int)reader["X_COORDINATES"];
                iconModel.MapYPosition = (int)reader["Y_COORDINATES"];

            }
            return iconModel;
        }

        /// <summary>
        /// 地図名を取得します
        /// </summary>
        /// <param name="connection">DBconnection</param>
        /// <param name="mapSeq">地図No</param>
        /// <returns>地図名</returns>
        private static string GetMapName(DBConnection connection, int mapSeq)
        {
            // Returns an empty string when no map has this MAP_SEQ. connection is not checked
            // here, because its only caller has already rejected null.
            string mapName = "";
            string strCommand2 = "SELECT MAP_NAME FROM T_MMAP WHERE MAP_SEQ = @mapSeq";

            SqlCommand sqlCommand2 = new SqlCommand(strCommand2);
            sqlCommand2.Parameters.Add("@mapSeq", SqlDbType.Int).Value = mapSeq;
            SqlDataReader reader2 = connection.ExecQuery(sqlCommand2);
            if (reader2.HasRows)
            {
                while (reader2.Read())
                {
                   mapName = Convert.ToString(reader2["MAP_NAME"]);
                }
            }
            reader2.Close();
            return mapName;
        }

    }
}

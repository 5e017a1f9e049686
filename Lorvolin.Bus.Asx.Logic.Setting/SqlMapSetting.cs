/*
 * Reads, saves, updates, checks and deletes map records and their camera and sub-map icon
 * placements by running SqlCommand objects through a DBConnection. The commands are built once in
 * InitializeComponent. Callers pass data in and out through shared state. Before a call they fill
 * MapSettingCollection, where only element 0 is written, or MapSeqCollection. After a call they
 * read MapSettingCollection, the image array or DataConfirmation. GetMapSettingExecTrans rebuilds
 * the map list from one flat result set by grouping rows on MAP_SEQ. The add and update paths both
 * run the name check first and write nothing when it fails, while the confirm and delete paths
 * turn MapSeqCollection into an SQL IN list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
namespace Lorvolin.Bus.Asx.Logic.Setting

{
    /// <summary>
    /// SqlMapSettingクラス.<para>
    /// 
    /// マップ設定情報のSQL文を含むクラスです</para>
    /// </summary>

    public class SqlMapSetting : Component
    {

        #region メンバ変数

        /// <summary>
        /// Holds either the maps loaded by GetMapSettingExecTrans or, before an add or update, the
        /// map to save at index 0; the load replaces it with a new collection instead of clearing
        /// it, so a reference taken earlier keeps the old contents.
        /// </summary>
        private Collection<MapSettingModel> _mapSettingCollection = new Collection<MapSettingModel>();

        /// <summary>
        /// Sequence numbers supplied by the caller: GetMapImageInfo reads only index 0, while
        /// MakeSeqString joins every entry for the confirm and delete statements.
        /// </summary>
        private Collection<int> _mapSeqCollection = new Collection<int>();

        /// <summary>
        /// Image bytes from the last GetMapImageInfo or SetImageArray call; null stands for a map
        /// with no image.
        /// </summary>
        private byte[] _imageArray;

        /// <summary>
        /// Result code written by the methods: 0 to go on or no placement found, 1 when a map is
        /// still placed elsewhere, 2 when the name is already used by another map.
        /// </summary>
        private int _dataConfirmation;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its query text comes from resources; its rows must carry MAP_NAME, MAP_SEQ,
        /// PARENT_MAP_SEQ, KIND, ORIGIN, ICON_STATUS, X_COORDINATES and Y_COORDINATES, the columns
        /// read in GetMapSettingExecTrans and AddSettingInfoModel.
        /// </summary>
        private System.Data.SqlClient.SqlCommand mapSqlCommand;
        /// <summary>
        /// InitializeComponent assigns this connection to every command.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection;
        private System.Data.SqlClient.SqlCommand mapInsertSql;
        private System.Data.SqlClient.SqlCommand mapSelectSql;
        private System.Data.SqlClient.SqlCommand cameraArrangeInsertSql;
        private System.Data.SqlClient.SqlCommand mapArrangeInsertSql;
        private System.Data.SqlClient.SqlCommand mapImageSelectSql;
        private System.Data.SqlClient.SqlCommand mapUpdateSql;
        private System.Data.SqlClient.SqlCommand cameraArrangeDeleteSql;
        private System.Data.SqlClient.SqlCommand mapArrangeDeleteSql;
        /// <summary>
        /// The CommandText of this command and of MapSeqDeleteSql is replaced on every call,
        /// because their IN lists change with MapSeqCollection.
        /// </summary>
        private System.Data.SqlClient.SqlCommand mapSeqSelectSql;
        private System.Data.SqlClient.SqlCommand MapSeqDeleteSql;
        /// <summary>
        /// Reads every MAP_SEQ and MAP_NAME pair; repeatCheck compares the names in C#, not in SQL.
        /// </summary>
        private System.Data.SqlClient.SqlCommand repeatCheckSql;

        #endregion


        #region コンストラクタ 

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlMapSetting()
        {
            // Creates every command field; until this runs, all public methods would hit null
            // commands.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public SqlMapSetting(IContainer container)
        {
            // Adding the component to the container lets the container's disposal call Dispose on
            // this instance.
            container.Add(this);

            InitializeComponent();
        }

        #endregion


        #region プロパティー

        /// <summary>
        /// マップ設定保存用Collection
        /// </summary>
        public Collection<MapSettingModel> MapSettingCollection
        {
            get { return _mapSettingCollection; }
            // There is no null check; the add and update methods read element 0, so an empty or
            // null collection makes them throw before anything is written.
            set { _mapSettingCollection = value; }
        }

        /// <summary>
        /// マップ設定削除用Collection
        /// </summary>
        public Collection<int> MapSeqCollection
        {
            get { return _mapSeqCollection; }
            // Replacing the collection changes which maps the image lookup, confirm and delete
            // calls act on.
            set { _mapSeqCollection = value; }
        }

        /// <summary> 確認メッセージ要否判定区分格納 プロパティ</summary>
        public int DataConfirmation
        {
            get { return _dataConfirmation; }
            // Set by AddMapSettingInfo, UpdateMapSettingInfo and ConfirmMapArangeInfo; the caller
            // reads it after those calls.
            set { _dataConfirmation = value; }
        }

        #endregion


        #region Public関数

        /// <summary>
        /// マップ画像像の取得
        /// </summary> 
        /// <returns>マップ画像</returns>        
        public byte[] GetImageArray()
        {
            // Returns the stored reference itself, so changes made by the caller reach the held
            // image.
            return _imageArray;
        }

        /// <summary>
        /// マップ画像をセット
        /// </summary>
        /// <param name="imageData">設定するマップ画像データ</param>
        public void SetImageArray(byte[] imageData)
        {
            _imageArray = imageData;
        }

        /// <summary>
        /// マップリスト取得処理
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param> 
        public void GetMapSettingExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.GetMapSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            SqlDataReader sqlDataReader = null;
            try
            {
                // Whatever happens while reading, the finally block closes the reader.
                sqlDataReader = dbConnect.ExecQuery(mapSqlCommand);
                // The rows arrive one per placement, grouped by MAP_SEQ; a new model starts
                // whenever MAP_SEQ changes, so the query must return rows of one map next to each
                // other or that map is split into several entries.
                _mapSettingCollection = new Collection<MapSettingModel>();

                // With no rows the method ends here, leaving the new empty collection.
                if (sqlDataReader.HasRows)
                {
                    //ひとつ前のデータを保持しておくクラス
                    MapSettingModel mapSettingModel = new MapSettingModel();
                    // These prev values record which map the current model belongs to; they are
                    // updated at the end of each row, so the change test always compares against
                    // the row before.
                    String prevMapName = "";
                    Int32 prevMapSeq = -1;
                    String parentMapSeq = "";
                    String mapName = "";
                    Int32 mapSeq = -1;

                    while (sqlDataReader.Read())
                    {
                        mapName = Convert.ToString(sqlDataReader["MAP_NAME"]);
                        mapSeq = Convert.ToInt32(sqlDataReader["MAP_SEQ"]);
                        // Convert.ToString turns a DBNull into an empty string, so a map with no
                        // placements still gets a model with empty placement collections.
                        parentMapSeq = Convert.ToString(sqlDataReader["PARENT_MAP_SEQ"]);

                        // The -1 start value marks "no map read yet", so the first row never
                        // flushes an empty model; a real MAP_SEQ of -1 would break this grouping.
                        if (prevMapSeq != mapSeq && prevMapSeq != -1)
                        {
                            // Example: rows with MAP_SEQ 3, 3, 5. Row two matches row one. Row
                            // three differs, so the model for 3, holding both of its placements,
                            // is added under the previous row's name, and a fresh model starts for
                            // 5.
                            AddMapSettingModel(mapSettingModel, prevMapName, prevMapSeq);
                            mapSettingModel = new MapSettingModel();
                        }

                        //ヌルだった場合はLEFT JOINの filedに該当データ無しのため配置情報を設定しない
                        if (!String.IsNullOrEmpty(parentMapSeq))
                        {
                            // The same model can receive both map and camera placements, sorted by
                            // the row's KIND.
                            AddSettingInfoModel(mapSettingModel, sqlDataReader);
                        }

                        //1レコード目は保持していないのでいれる。
                        prevMapName = mapName;
                        // The name is taken from the last row of each group; every row of a map is
                        // expected to carry the same MAP_NAME.
                        prevMapSeq = mapSeq;
                    }
                    // The last map is never followed by a row with a different MAP_SEQ, so it is
                    // added here after the loop; with no rows at all the collection stays empty
                    // and nothing is added.
                    AddMapSettingModel(mapSettingModel, prevMapName, prevMapSeq);
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// マップ登録 
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param> 
        public void AddMapSettingInfo(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.AddMapSettingInfo()");

            //パラメータチェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            //重複チェック処理
            String mapName = MapSettingCollection[0].MapName;
            // Only element 0 is saved. repeatCheck skips the row whose MAP_SEQ equals this value,
            // so the model's MapSeq decides which existing map, if any, is left out of the name
            // comparison.
            Int32 mapSeq = MapSettingCollection[0].MapSeq;
            Boolean result = repeatCheck(mapSeq, mapName, dbConnect);

            // DataConfirmation is the caller's result: 0 means the save went ahead, 2 means
            // another map already has this name and nothing was written.
            if (result)
            {
                _dataConfirmation = 0;      //処理続行
            }
            else
            {
                _dataConfirmation = 2;      //重複データあり
                return;
            }

            //マップ登録
            mapInsertSql.Parameters["@mapName"].Value = mapName;
            // A null image is stored as DBNull, because a null parameter value is not sent as SQL
            // NULL.
            if (MapSettingCollection[0].MapImage == null)
            {
                mapInsertSql.Parameters["@mapImage"].Value = System.DBNull.Value;
            }
            else
            {

                mapInsertSql.Parameters["@mapImage"].Value = MapSettingCollection[0].MapImage;
            }
            // The insert gives no key back, so the new MAP_SEQ is looked up separately below.
            dbConnect.ExecCommand(this.mapInsertSql);

            //インサート直後のシーケンス番号取得
            mapSelectSql.Parameters["@mapName"].Value = mapName;
            // The lookup is by name with MAX(MAP_SEQ); the name check has just passed, so the
            // highest number with this name is taken as the row inserted above.
            SqlDataReader sqlDataReader = null;
            // If the lookup returns no number, mapSeq stays 0 and no placements are written, so
            // the map is saved without its icons.
            mapSeq = 0;

            try
            {
                sqlDataReader = dbConnect.ExecQuery(mapSelectSql);

                if (sqlDataReader.HasRows)
                {
                    if (sqlDataReader.Read())
                    {
                        // Only the first row is read; the MAX query returns a single row.
                        mapSeq = Convert.ToInt32(sqlDataReader["MAP_SEQ"]);
                    }
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }

            //シーケンス番号により、マップ、カメラ配置情報の登録実施
            if (mapSeq != 0)
            {
                //カメラ配置情報登録
                for (Int32 i = 0; i < MapSettingCollection[0].CameraSettingInfoCollection.Count; i++)
                {
                    //パラメータを設定
                    cameraArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    // One command object is reused for every camera, and each pass overwrites all
                    // five parameter values before executing, so no value leaks from the previous
                    // icon.
                    cameraArrangeInsertSql.Parameters["@cameraId"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].OriginCameraId;
                    cameraArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraIconStatus;
                    cameraArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraXCoordinates;
                    cameraArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraYCoordinates;
                    dbConnect.ExecCommand(this.cameraArrangeInsertSql);
                }

                //マップ配置情報登録
                for (Int32 j = 0; j < MapSettingCollection[0].MapSettingInfoCollection.Count; j++)
                {
                    //パラメータを設定
                    mapArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    // ORIGIN_MAP_SEQ stores the map the icon opens, and PARENT_MAP_SEQ stores the
                    // map being saved.
                    mapArrangeInsertSql.Parameters["@orgMapSeq"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].OriginMapSeq;
                    mapArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapIconStatus;
                    mapArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapXCoordinates;
                    mapArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapYCoordinates;
                    dbConnect.ExecCommand(this.mapArrangeInsertSql);
                }
            }
        }

        /// <summary>
        /// マップ画像の取得
        /// </summary>
        /// <param name="dbConnect">DB接続情報</param>   
        public void GetMapImageInfo(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.GetMapImageInfo()");

            //パラメータチェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            // Only the first sequence number in MapSeqCollection is used; an empty collection
            // throws here.
            mapImageSelectSql.Parameters["@mapSeq"].Value = MapSeqCollection[0];
            SqlDataReader sqlDataReader = null;

            try
            {            
                // The query filters on a single MAP_SEQ, so at most the first matching row is
                // used.
                sqlDataReader = dbConnect.ExecQuery(this.mapImageSelectSql);

                // If no row matches the sequence number, the image array keeps whatever it held
                // before.
                if (sqlDataReader.HasRows)
                {
                    if (sqlDataReader.Read())
                    {

                        //画像未設定の場合
                        if (String.IsNullOrEmpty(sqlDataReader["MAP_IMAGE"].ToString()))
                        {
                            // A NULL column reads as DBNull, whose ToString is empty, so it ends
                            // up here. A stored byte array, even one of length zero, turns into
                            // its type name and goes to the cast below.
                            SetImageArray(null);
                        }
                        //画像が設定されている場合
                        else
                        {
                            // The cast assumes MAP_IMAGE holds binary data, as the Image-typed
                            // insert and update parameters store it.
                            SetImageArray((byte[])sqlDataReader["MAP_IMAGE"]);
                        }
                    }
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// マップ更新 
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param> 
        public void UpdateMapSettingInfo(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.UpdateMapSettingInfo()");

            //パラメータチェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            //重複チェック処理
            String mapName = MapSettingCollection[0].MapName;
            // Here mapSeq names the row to update and is left out of the name check, so saving a
            // map under its current name passes.
            Int32 mapSeq = MapSettingCollection[0].MapSeq;
            Boolean result = repeatCheck(mapSeq, mapName, dbConnect);

            if (result)
            {
                _dataConfirmation = 0;      //処理続行
            }
            else
            {
                _dataConfirmation = 2;      //重複データあり
                return;
            }

            //マップ更新
           mapUpdateSql.Parameters["@mapSeq"].Value = mapSeq;
            mapUpdateSql.Parameters["@mapName"].Value = mapName;
            // As in the insert, a null image is written as DBNull, so the update clears the stored
            // image.
            byte[] byteImage = MapSettingCollection[0].MapImage;

            if (byteImage == null)
            {
                mapUpdateSql.Parameters["@mapImage"].Value = System.DBNull.Value;
            }
            else
            {
                mapUpdateSql.Parameters["@mapImage"].Value = byteImage;
            }
            // The name and image are updated before the placements; if the name check failed, the
            // method has already returned and nothing is written.
            dbConnect.ExecCommand(this.mapUpdateSql);

            //カメラ配置情報の削除、登録
            //カメラ配置情報削除
            cameraArrangeDeleteSql.Parameters["@mapSeq"].Value = mapSeq;
            // Placements are replaced as a whole. Every camera row for the map is deleted before
            // the current ones are inserted, so an icon removed on screen disappears, and
            // rerunning the inserts without this delete would leave duplicate rows.
            dbConnect.ExecCommand(this.cameraArrangeDeleteSql);

            //カメラ配置情報登録
            for (Int32 i = 0; i < MapSettingCollection[0].CameraSettingInfoCollection.Count; i++)
            {
                //パラメータを設定
                cameraArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                cameraArrangeInsertSql.Parameters["@cameraId"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].OriginCameraId;
                cameraArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraIconStatus;
                cameraArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraXCoordinates;
                cameraArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraYCoordinates;
                // Same parameter handling as in AddMapSettingInfo, but keyed on the existing
                // MAP_SEQ.
                dbConnect.ExecCommand(this.cameraArrangeInsertSql);
            }

            //マップ配置情報の削除、登録
            //マップ配置情報削除
            mapArrangeDeleteSql.Parameters["@mapSeq"].Value = mapSeq;
            // Map placements follow the same delete-then-insert order as the camera placements
            // above.
            dbConnect.ExecCommand(this.mapArrangeDeleteSql);

            //マップ配置情報登録
            for (Int32 j = 0; j < MapSettingCollection[0].MapSettingInfoCollection.Count; j++)
            {
                //パラメータを設定
                mapArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                mapArrangeInsertSql.Parameters["@orgMapSeq"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].OriginMapSeq;
                mapArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapIconStatus;
                mapArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapXCoordinates;
                mapArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[j].MapYCoordinates;
                // Each sub-map icon becomes one T_MMAP_ARRANGE row whose parent is this map.
                dbConnect.ExecCommand(this.mapArrangeInsertSql);
            }
        }

        /// <summary>
        /// マップ配置にあるマップ情報確認 
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param> 
        public void ConfirmMapArangeInfo(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.ConfirmMapArangeInfo()");

            //パラメータチェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            //SQL文作成
            String seqString = MakeSeqString();
            // Example: MapSeqCollection {4, 7} gives "SELECT PARENT_MAP_SEQ FROM T_MMAP_ARRANGE
            // WHERE (ORIGIN_MAP_SEQ IN (4,7))", which finds every map that shows 4 or 7 as an
            // icon.
            mapSeqSelectSql.CommandText = MapSeqSelectSqlString(seqString);

            //SQL実行
            SqlDataReader sqlDataReader = null;

            try
            {
                // Only the presence of rows matters here; the returned PARENT_MAP_SEQ values are
                // not read.
                sqlDataReader = dbConnect.ExecQuery(mapSeqSelectSql);
                // DataConfirmation becomes 1 when any of the given maps is still placed as an icon
                // on some other map, and 0 when none is.
                if (sqlDataReader.HasRows)
                {
                    //配置されあり
                    DataConfirmation = 1;
                }
                else
                {
                    //配置なし
                    DataConfirmation = 0;
                }
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                }
            }
        }

        /// <summary>
        /// マップ削除  
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param> 
        public void DeleteMapSettingInfo(DBConnection dbConnect)
        {

            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.DeleteMapSettingInfo()");

            //パラメータチェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect"); // 必須チェック
            }

            //SQL文作成
            String seqString = MakeSeqString();
            // Example: MapSeqCollection {4, 7} produces "DELETE FROM T_MMAP WHERE (MAP_SEQ IN
            // (4,7))". Only T_MMAP is named, and the method sends no separate statements for the
            // placement tables.
            MapSeqDeleteSql.CommandText = MapSeqDeleteSqlString(seqString);

            //SQL実行
            dbConnect.ExecCommand(MapSeqDeleteSql);
        }

        #endregion


        #region Private関数

        /// <summary>
        /// 種別に応じて、マップ配置情報またはカメラ配置情報をマップ設定情報モデルに追加する。
        /// </summary>
        /// <param name="mapSettingModel">マップ設定情報</param> 
        /// <param name="reader">取得データリーダー</param> 
        private static void AddSettingInfoModel(MapSettingModel mapSettingModel, SqlDataReader reader)
        {
            // KIND 0 is a sub-map icon and ORIGIN holds the placed map's MAP_SEQ; any other KIND
            // is read as a camera and ORIGIN holds its camera ID.
            Int32 kind = Convert.ToInt32(reader["KIND"]);
            // Called only for rows with a PARENT_MAP_SEQ. Convert.ToInt32 throws on DBNull, so
            // ORIGIN, ICON_STATUS and both coordinates must be present in those rows.
            if (kind == 0)
            {
                MapSettingInfoModel mapSettingInfoModel = new MapSettingInfoModel();
                mapSettingInfoModel.OriginMapSeq
                 = Convert.ToInt32(reader["ORIGIN"]);
                mapSettingInfoModel.MapIconStatus
                    = Convert.ToInt32(reader["ICON_STATUS"]);
                mapSettingInfoModel.MapXCoordinates
                    = Convert.ToInt32(reader["X_COORDINATES"]);
                mapSettingInfoModel.MapYCoordinates
                    = Convert.ToInt32(reader["Y_COORDINATES"]);
                // The placement is added to the model for the map currently being grouped, not to
                // the collection of maps.
                mapSettingModel.MapSettingInfoCollection.Add(mapSettingInfoModel);
            }
            else
            {
                CameraSettingInfoModel cameraSettingInfoModel = new CameraSettingInfoModel();

                cameraSettingInfoModel.OriginCameraId
                     = Convert.ToInt32(reader["ORIGIN"]);
                cameraSettingInfoModel.CameraIconStatus
                    = Convert.ToInt32(reader["ICON_STATUS"]);
                cameraSettingInfoModel.CameraXCoordinates
                    = Convert.ToInt32(reader["X_COORDINATES"]);
                cameraSettingInfoModel.CameraYCoordinates
                    = Convert.ToInt32(reader["Y_COORDINATES"]);
                // The stored ORIGIN becomes OriginCameraId, which the insert and update paths
                // write back as @cameraId.
                mapSettingModel.CameraSettingInfoCollection.Add(cameraSettingInfoModel);

            }
        }

        /// <summary>
        /// マップ設定情報モデルに前のマップ名と前のマップSEQをセットし、マップ設定Collectionに追加する
        /// </summary>
        /// <param name="prevMapName">マップ名</param> 
        /// <param name="prevMapSeq">マップSEQ</param> 
        /// <param name="mapSettingModel">マップ設定情報</param> 
        private void AddMapSettingModel(MapSettingModel mapSettingModel, String prevMapName, Int32 prevMapSeq)
        {
            // The values come from the previous row because the model is flushed when the current
            // row already belongs to the next map.
            mapSettingModel.MapName = prevMapName;
            mapSettingModel.MapSeq = prevMapSeq;
            // Adds to whatever collection the field holds at that moment, which is the one
            // GetMapSettingExecTrans has just created.
            _mapSettingCollection.Add(mapSettingModel);
        }

        /// <summary>
        /// SQLのin文用マップSEQ文字列作成処理
        /// </summary>
        /// <returns>マップSEQ文字列</returns>
        private String MakeSeqString()
        {

            //SQL文字列作成
            StringBuilder seqString = new StringBuilder();

            //SQLのin文に対応する文字列作成（1,2,3,4）
            for (Int32 i = 0; i < MapSeqCollection.Count; i++)
            {

                // Example: {4, 7, 9} becomes "4,7,9" and {4} becomes "4"; the comma is skipped
                // only after the last entry.
                seqString.Append(MapSeqCollection[i]);     //SQL文字列
                //最後のSeqだけ（，）を付与しない
                if (i != MapSeqCollection.Count - 1)
                {
                    seqString.Append(",");                     //SQL文字列
                }
            }

            // The result is pasted straight into SQL text by the two builders below, and it
            // contains only the integers from MapSeqCollection.
            return seqString.ToString();
        }

        /// <summary>
        /// マップ確認用SQL文作成
        /// </summary>
        /// <param name="seqString">"90,12,34,56"のマップ情報</param> 
        /// <returns>SQL文文字列</returns>
        private String MapSeqSelectSqlString(String seqString)
        {
            //SQL文作成
            String cmdText  = "SELECT PARENT_MAP_SEQ";
            cmdText        += " FROM T_MMAP_ARRANGE";
            // The list is joined into the command text, not bound as parameters, because one IN
            // clause has to take a varying number of values.
            cmdText        += " WHERE (ORIGIN_MAP_SEQ IN (" + seqString + "))";
            return cmdText;
        }

        /// <summary>
        /// マップ削除用SQL文作成
        /// </summary>
        /// <param name="seqString">"90,12,34,56"のマップ情報</param> 
        /// <returns>SQL文文字列</returns>
        private String MapSeqDeleteSqlString(String seqString)
        {

            //SQL文作成
            String cmdText = "DELETE FROM T_MMAP WHERE (MAP_SEQ IN (" + seqString + "))";
            // The returned text becomes the whole CommandText of MapSeqDeleteSql.
            return cmdText;
        }

        /// <summary>
        /// マップ登録・更新時用マップ名重複チェック
        /// </summary>
        /// <param name="checkMapSeq">重複チェック対象</param> 
        /// <param name="checkMapName">重複チェック対象名称</param> 
        /// <param name="dbConnect">DB接続インスタンス</param> 
        /// <returns>項目設定結果</returns>
        private Boolean repeatCheck(Int32 checkMapSeq, String checkMapName, DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "SqlMapSetting.repeatCheck()");

            // Returns false when any map other than checkMapSeq already has checkMapName, and true
            // otherwise. The comparison uses Collection.Contains, which is exact and
            // case-sensitive.
            SqlDataReader sqlData = null;
            Collection<String> nameCollection = new Collection<String>(); ;
            String name = "";
            Int32 seqNo = 0;

            try
            {
                //SQL実行
                sqlData = dbConnect.ExecQuery(repeatCheckSql);

                if (sqlData.HasRows)
                {
                    while(sqlData.Read())
                    {
                        name = Convert.ToString(sqlData["MAP_NAME"]);
                        // Example: with rows (1, "A") and (2, "B"), checking seq 2 with name "B"
                        // collects only "A" and returns true, while checking seq 0 with name "B"
                        // collects "A" and "B" and returns false.
                        seqNo = Convert.ToInt32(sqlData["MAP_SEQ"]);
                          //マップSEQがチェック対象と異なる場合
                              if (seqNo != checkMapSeq)
                              {
                                  //名前情報を格納
                                  nameCollection.Add(name);
                              }
                        }
                    }
                }
            finally
            {
                if (sqlData != null)
                {
                    // The reader is closed before the names are compared, so the result does not
                    // depend on the open reader.
                    sqlData.Close();
                }
            }

            //判定
            //取得した名前情報中にチェック対象名称を含む場合
            if (nameCollection.Contains(checkMapName))
            {
                //同一名前のマップ名あり
                return false;
            }
            else
            {
                //同一名前のマップ名なし
                return true;
            }
        }

        #endregion


        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the first group of commands is disposed here; the rest are left to the garbage
            // collector.
            if (disposing && (components != null))
            {
                // Disposes the designer container and clears the field, so a second call skips
                // this step.
                components.Dispose();
                components = null;
            }
            base.Dispose(disposing);
            // The command disposals run after base.Dispose, and each is guarded by disposing, so a
            // finalizer-path call releases none of them.
            if (disposing && mapSqlCommand != null)
            {
                mapSqlCommand.Dispose();
            }
            if (disposing && sqlConnection != null)
            {
                // The shared connection is disposed along with the commands that reference it.
                sqlConnection.Dispose();
            }
            if (disposing && mapInsertSql != null)
            {
                mapInsertSql.Dispose();
            }
            if (disposing && mapSelectSql != null)
            {
                mapSelectSql.Dispose();
            }
            if (disposing && cameraArrangeInsertSql != null)
            {
                cameraArrangeInsertSql.Dispose();
            }
            if (disposing && mapArrangeInsertSql != null)
            {
                mapArrangeInsertSql.Dispose();
            }
            if (disposing && mapImageSelectSql != null)
            {
                mapImageSelectSql.Dispose();
            }
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlMapSetting));
            this.mapSqlCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.mapInsertSql = new System.Data.SqlClient.SqlCommand();
            this.mapSelectSql = new System.Data.SqlClient.SqlCommand();
            this.cameraArrangeInsertSql = new System.Data.SqlClient.SqlCommand();
            this.mapArrangeInsertSql = new System.Data.SqlClient.SqlCommand();
            this.mapImageSelectSql = new System.Data.SqlClient.SqlCommand();
            this.mapUpdateSql = new System.Data.SqlClient.SqlCommand();
            this.cameraArrangeDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.mapArrangeDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.mapSeqSelectSql = new System.Data.SqlClient.SqlCommand();
            this.MapSeqDeleteSql = new System.Data.SqlClient.SqlCommand();
            this.repeatCheckSql = new System.Data.SqlClient.SqlCommand();
            // 
            // mapSqlCommand
            // 
            this.mapSqlCommand.CommandText = resources.GetString("mapSqlCommand.CommandText");
            this.mapSqlCommand.Connection = this.sqlConnection;
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=dbserver.example\\AS100;Initial Catalog=ASDB_TEST;Persist Security Info=True;User ID=sa";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // mapInsertSql
            // 
            this.mapInsertSql.CommandText = "INSERT INTO T_MMAP\r\n                      (MAP_NAME, MAP_IMAGE)\r\nVALUES         (@mapName,@mapImage)";
            this.mapInsertSql.Connection = this.sqlConnection;
            this.mapInsertSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapName", System.Data.SqlDbType.NVarChar, 50, "MAP_NAME"),
                new System.Data.SqlClient.SqlParameter("@mapImage", System.Data.SqlDbType.Image, 2147483647, "MAP_IMAGE")});
            // 
            // mapSelectSql
            // 
            this.mapSelectSql.CommandText = "SELECT          MAX(MAP_SEQ) AS MAP_SEQ\r\nFROM            T_MMAP\r\nWHERE           (MAP_NAME = @mapName)";
            this.mapSelectSql.Connection = this.sqlConnection;
            this.mapSelectSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapName", System.Data.SqlDbType.NVarChar, 50, "MAP_NAME")});
            // 
            // cameraArrangeInsertSql
            // 
            this.cameraArrangeInsertSql.CommandText = resources.GetString("cameraArrangeInsertSql.CommandText");
            this.cameraArrangeInsertSql.Connection = this.sqlConnection;
            this.cameraArrangeInsertSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, "PARENT_MAP_SEQ"),
                new System.Data.SqlClient.SqlParameter("@cameraID", System.Data.SqlDbType.Int, 4, "ORIGIN_CAMERA_ID"),
                new System.Data.SqlClient.SqlParameter("@iconStatus", System.Data.SqlDbType.TinyInt, 1, "CAMERA_ICON_STATUS"),
                new System.Data.SqlClient.SqlParameter("@xCoordinates", System.Data.SqlDbType.Int, 4, "CAMERA_X_COORDINATES"),
                new System.Data.SqlClient.SqlParameter("@yCoordinates", System.Data.SqlDbType.Int, 4, "CAMERA_Y_COORDINATES")});
            // 
            // mapArrangeInsertSql
            // 
            this.mapArrangeInsertSql.CommandText = resources.GetString("mapArrangeInsertSql.CommandText");
            this.mapArrangeInsertSql.Connection = this.sqlConnection;
            this.mapArrangeInsertSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, "PARENT_MAP_SEQ"),
                new System.Data.SqlClient.SqlParameter("@orgMapSeq", System.Data.SqlDbType.Int, 4, "ORIGIN_MAP_SEQ"),
                new System.Data.SqlClient.SqlParameter("@iconStatus", System.Data.SqlDbType.TinyInt, 1, "MAP_ICON_STATUS"),
                new System.Data.SqlClient.SqlParameter("@xCoordinates", System.Data.SqlDbType.Int, 4, "MAP_X_COORDINATES"),
                new System.Data.SqlClient.SqlParameter("@yCoordinates", System.Data.SqlDbType.Int, 4, "MAP_Y_COORDINATES")});
            // 
            // mapImageSelectSql
            // 
            this.mapImageSelectSql.CommandText = "SELECT          MAP_IMAGE\r\nFROM            T_MMAP\r\nWHERE           (MAP_SEQ = @mapSeq)";
            this.mapImageSelectSql.Connection = this.sqlConnection;
            this.mapImageSelectSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, "MAP_SEQ")});
            // 
            // mapUpdateSql
            // 
            this.mapUpdateSql.CommandText = "UPDATE         T_MMAP\r\nSET                MAP_NAME = @mapName, MAP_IMAGE = @mapImage\r\nWHERE           (MAP_SEQ = @mapSeq)";
            this.mapUpdateSql.Connection = this.sqlConnection;
            this.mapUpdateSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapName", System.Data.SqlDbType.NVarChar, 50, "MAP_NAME"),
                new System.Data.SqlClient.SqlParameter("@mapImage", System.Data.SqlDbType.Image, 2147483647, "MAP_IMAGE"),
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // cameraArrangeDeleteSql
            // 
            this.cameraArrangeDeleteSql.CommandText = "DELETE FROM T_MCAMERA_ARRANGE\r\nWHERE           (PARENT_MAP_SEQ = @mapSeq)";
            this.cameraArrangeDeleteSql.Connection = this.sqlConnection;
            this.cameraArrangeDeleteSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "PARENT_MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // mapArrangeDeleteSql
            // 
            this.mapArrangeDeleteSql.CommandText = "DELETE FROM T_MMAP_ARRANGE\r\nWHERE           (PARENT_MAP_SEQ = @mapSeq)";
            this.mapArrangeDeleteSql.Connection = this.sqlConnection;
            this.mapArrangeDeleteSql.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                new System.Data.SqlClient.SqlParameter("@mapSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "PARENT_MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // mapSeqSelectSql
            // 
            this.mapSeqSelectSql.CommandText = "SELECT          \r\nFROM            ";
            this.mapSeqSelectSql.Connection = this.sqlConnection;
            // 
            // MapSeqDeleteSql
            // 
            this.MapSeqDeleteSql.Connection = this.sqlConnection;
            // 
            // repeatCheckSql
            // 
            this.repeatCheckSql.CommandText = "SELECT          MAP_SEQ, MAP_NAME\r\nFROM            T_MMAP";
            this.repeatCheckSql.Connection = this.sqlConnection;

        }

        #endregion
    }
}

/*
 * Reads camera records and camera groups from the database and hands them back either as raw
 * DataTables or as CameraModel/CameraGroupModel objects, returning a DBConst status code. Every
 * query goes through one owned SqlCamera: the public methods check their ID, then GetCamera writes
 * the filter IDs into _sqlCamera.DataCameraModel, runs a callback through
 * DBConnection.ExecTransCommand, and reads the result back from _sqlCamera. Because filters and
 * results live on that shared object, each query must set them, run, and read them back in that
 * order. SetCameraModels turns one table row into a CameraModel field by field.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;
using System;
using System.Data;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    ///<summary>
    ///<para>クラス名: Camera</para>
    ///<para>機能概要: カメラ情報DB操作クラス</para>
    ///</summary>
    public class Camera : ICameraInfo, ICameraGroup, ICommand, IDisposable
    {
        /// <summary>
        /// 処理結果（GetCameraList などの戻り値）
        /// </summary>
        public enum ExecResult
        {
            /// <summary>正常終了</summary>
            OK = 0,
        }

        /// <summary>
        /// Owned by this instance: created in the constructor and released in Dispose; all queries
        /// and results pass through it.
        /// </summary>
        private SqlCamera _sqlCamera;

        #region ==> Camera
        ///<summary>
        ///Cameraコンストラクタ
        ///</summary>
        public Camera()
        {
            _sqlCamera = new SqlCamera();
        }
        #endregion

        #region ==> Dispose
        public void Dispose()
        {

            Dispose(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Setting _sqlCamera to null makes a second Dispose a no-op, but any other member used
        /// after Dispose would then dereference null, so the object must not be used afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                if (_sqlCamera != null)
                {
                    _sqlCamera.Dispose();
                    _sqlCamera = null;
                }
            }
        }
        #endregion

        #region ==> CameraGroupList
        ///<summary>
        ///カメラグループモデルの取得
        ///</summary>
        ///<value>カメラグループモデル</value>
        public Collection<CameraGroupModel> CameraGroupModels
        {
            get
            {
                // Returns the live collection held by _sqlCamera, so it reflects whatever the last
                // GetGroupList call loaded.
                return _sqlCamera.CameraGroupModels;
            }
        }
        #endregion

        #region ==> GetCameraList(ReturnCamera)
        ///<summary>
        ///カメラリスト情報の取得
        ///指定した機器IDのカメラ情報を取得する
        ///返却値：カメラ情報モデル
        ///</summary>
        ///<param name="equipmentId">機器ID</param>
        ///<param name="cameraData">カメラ情報データ</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        public Int32 GetCameraList(Int32 equipmentId, out Collection<CameraModel> cameraData)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetCameraList(CameraModel)");
            DataTable cameraInfoTable = null;
            Int32 ret = -9999;
            cameraData = null;
            // Only zero is rejected, and before any database access; negative IDs pass through to
            // the query.
            if (equipmentId == 0)
            {
                throw new System.ArgumentException("機器ID:" + equipmentId + "は不正値");
            }
            // The camera ID filter is passed as 0 so that only the equipment ID narrows the query.
            ret = GetCamera(equipmentId, 0, out cameraInfoTable);
            if (ret == DBConst.RET_OK)
            {
                // On success with no rows the caller gets an empty collection, not null;
                // cameraData stays null only when GetCamera fails.
                cameraData = new Collection<CameraModel>();
                if (cameraInfoTable.Rows.Count != DBConst.REC_COUNT_0)
                {

                    // Rows are converted in table order, one CameraModel per row, so the
                    // collection index matches the row index.
                    for (int recCount = 0; recCount < cameraInfoTable.Rows.Count; recCount++)
                    {
                        CameraModel cm = new CameraModel();
                        SetCameraModels(recCount, cm, cameraInfoTable);
                        cameraData.Add(cm);
                    }
                }
            }

            return ret;
        }
        #endregion

        #region ==> GetCameraList(ReturnDataTable)
        ///<summary>
        ///カメラリスト情報の取得
        ///指定した機器IDのカメラ情報を取得する
        ///返却値：データテーブル
        ///</summary>
        ///<param name="equipmentId">機器ID</param>
        ///<param name="cameraInfoTable">カメラ情報テーブル</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        public Int32 GetCameraList(Int32 equipmentId, out DataTable cameraInfoTable)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetCameraList(DataTable)");
            cameraInfoTable = null;
            Int32 ret = -9999;
            if (equipmentId == 0)
            {
                throw new System.ArgumentException("機器ID:" + equipmentId + "は不正値");
            }
            // Same query as the model overload, but the table is returned as is, with no per-row
            // conversion, so column format problems are left to the caller.
            ret = GetCamera(equipmentId, 0, out cameraInfoTable);
            return ret;
        }
        #endregion

        #region ==> CameraInfo(ReturnCamera)
        ///<summary>
        ///カメラ情報の取得
        ///指定したカメラIDのカメラ情報を取得する
        ///返却値：カメラ情報モデル
        ///</summary>
        ///<param name="cameraId">カメラID</param>
        ///<param name="cameraModel">カメラ情報データ</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        public Int32 GetCameraInfo(Int32 cameraId, out CameraModel cameraModel)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetCameraInfo(CameraModel)");
            Int32 ret = -9999;
            DataTable cameraInfoTable = null;
            // Created before validation, so the caller gets an empty model when no row matches,
            // yet the exception on ID 0 still leaves it assigned.
            cameraModel = new CameraModel();
            if (cameraId == 0)
            {
                throw new System.ArgumentException("カメラID:" + cameraId + "は不正値");
            }
            // The equipment ID is passed as 0 so that only the camera ID narrows the query.
            ret = GetCamera(0, cameraId, out cameraInfoTable);
            if (ret == DBConst.RET_OK && cameraInfoTable.Rows.Count != DBConst.REC_COUNT_0)
            {
                // Only the first row is used; any further rows for the same camera ID are ignored.
                SetCameraModels(DBConst.REC_COUNT_0, cameraModel, cameraInfoTable);
            }
            return ret;
        }
        #endregion

        #region ==> CameraInfo(ReturnDataTable)
        ///<summary>
        ///カメラ情報の取得
        ///指定したカメラIDのカメラ情報を取得する
        ///返却値：データテーブル
        ///</summary>
        ///<param name="cameraId">カメラID</param>
        ///<param name="cameraInfoTable">カメラ情報テーブル</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        public Int32 GetCameraInfo(Int32 cameraId, out DataTable cameraInfoTable)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetCameraInfo(DataTable)");
            cameraInfoTable = null;
            Int32 ret = -9999;
            if (cameraId == 0)
            {
                throw new System.ArgumentException("カメラID:" + cameraId + "は不正値");
            }
            ret = GetCamera(0, cameraId, out cameraInfoTable);
            return ret;
        }
        #endregion

        #region ==> GetGroupList
        ///<summary>
        ///グループリストの取得
        ///返却値：カメラグループモデル
        ///</summary>
        ///<param name="cameraGroup">カメラグループ情報データ</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        public Int32 GetGroupList(out Collection<CameraGroupModel> cameraGroup)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetGroupList()");
            Int32 ret = DBConst.RET_NG;
            cameraGroup = null;
            // Loads groups into _sqlCamera.CameraGroupModels rather than returning them, so the
            // count check below reads that shared state.
            DBConnection.ExecTransCommandCallback execCallback = new DBConnection.ExecTransCommandCallback(_sqlCamera.CameraGroupExecTrans);
            DBConnection.ExecTransCommand(execCallback);

            // An empty group list counts as failure: RET_NG is returned and cameraGroup stays
            // null.
            if (_sqlCamera.CameraGroupModels.Count == DBConst.REC_COUNT_0)
            {
                ret = DBConst.RET_NG;
            }
            else
            {
                ret = DBConst.RET_OK;
                cameraGroup = new Collection<CameraGroupModel>();
                // Hands out the same collection object that _sqlCamera holds, so a later
                // GetGroupList call or a caller's change affects both.
                cameraGroup = _sqlCamera.CameraGroupModels;
            }
            return ret;
        }
        #endregion

        #region ==> GetCameraData
        ///<summary>
        ///カメラ情報の取得
        ///指定した情報のカメラ情報を取得する
        ///</summary>
        ///<param name="equipmentId">機器ID</param>
        ///<param name="cameraId">カメラID</param>
        ///<param name="cameraInfoTable">カメラ情報テーブル</param>
        ///<returns>DB操作結果　0:成功 1:失敗</returns>
        private Int32 GetCamera(Int32 equipmentId, Int32 cameraId, out DataTable cameraInfoTable)
        {
            APLog.Print(
                "AsDB",
                APLog.LogLevel.debug,
                "Camera.GetCamera()");
            Int32 ret = -9999;
            cameraInfoTable = null;
            // Filters are written onto the shared model before the transaction runs; callers pass
            // 0 for whichever ID is not being filtered on.
            _sqlCamera.DataCameraModel.EquipmentId = equipmentId;
            _sqlCamera.DataCameraModel.CameraId = cameraId;

            DBConnection.ExecTransCommandCallback execCallback = new DBConnection.ExecTransCommandCallback(_sqlCamera.GetCameraInfoExecTrans);
            DBConnection.ExecTransCommand(execCallback);

            // Result is read back from _sqlCamera after the callback; a null table is the only
            // failure signal checked here, so a table with zero rows still yields RET_OK.
            cameraInfoTable = _sqlCamera.CameraInfoTable;

            if (cameraInfoTable == null)
            {
                ret = DBConst.RET_NG;
            }
            else
            {
                ret = DBConst.RET_OK;
            }

            return ret;
        }
        #endregion

        #region ==> SetCameraModels
        ///<summary>
        ///CameraModels値の設定
        ///</summary>
        ///<param name="recCount">数量</param>
        ///<param name="cm">カメラモデルデータ</param>
        ///<param name="cameraInfoTable">カメラ情報データテーブル</param>
        private static void SetCameraModels(Int32 recCount, CameraModel cm, DataTable cameraInfoTable)
        {
            string cameraLogPass = "";
            // Convert.ToInt32 throws InvalidCastException on a DBNull column, so every numeric
            // column read here must be non-null in the row; string columns read through ToString
            // become "" instead.
            cm.CameraId = Convert.ToInt32(cameraInfoTable.Rows[recCount]["CAMERA_ID"]);
            cm.CameraName = cameraInfoTable.Rows[recCount]["CAMERA_NAME"].ToString(); 
            cm.ChannelId = Convert.ToInt32(cameraInfoTable.Rows[recCount]["CHANNEL_ID"]);
            cm.EquipmentId = Convert.ToInt32(cameraInfoTable.Rows[recCount]["EQUIPMENT_ID"]);
            cm.CatalogName = cameraInfoTable.Rows[recCount]["CATALOG_NAME"].ToString();
            cm.DispCatalogName = cameraInfoTable.Rows[recCount]["DISP_CATALOG_NAME"].ToString();
            cm.EncChannelId = Convert.ToInt32(cameraInfoTable.Rows[recCount]["ENC_CHANNEL_ID"]);
            // Read as text, so no numeric conversion happens for this column.
            cm.VersionNo = cameraInfoTable.Rows[recCount]["VERSION_NO"].ToString();
            cm.CameraLogId = cameraInfoTable.Rows[recCount]["CAMERA_LOG_ID"].ToString();
            cm.IPAddress = cameraInfoTable.Rows[recCount]["IP_ADDRESS"].ToString();
            cm.HttpPortNo = Convert.ToInt32(cameraInfoTable.Rows[recCount]["HTTP_PORT_NO"]);
            cm.FtpPortNo = Convert.ToInt32(cameraInfoTable.Rows[recCount]["FTP_PORT_NO"]);
            cm.GetTarget = Convert.ToInt32(cameraInfoTable.Rows[recCount]["GET_TARGET"]);
            cm.PanTiltType = Convert.ToInt32(cameraInfoTable.Rows[recCount]["PAN_TILT_TYPE"]);
            cm.TimeZone = Convert.ToInt32(cameraInfoTable.Rows[recCount]["TIME_ZONE"]);
            cm.ResolutionType = Convert.ToInt32(cameraInfoTable.Rows[recCount]["RESOLUTION_TYPE"]);
            // Read as a single-precision value, unlike the other numeric columns, which are
            // converted to Int32.
            cm.FrameRate = Convert.ToSingle(cameraInfoTable.Rows[recCount]["FRAME_RATE"]);
            cm.CompressType = Convert.ToInt32(cameraInfoTable.Rows[recCount]["COMPRESS_TYPE"]);
            // Keeps the raw column text; CameraLogPass below holds the converted value.
            cm.EncCameraLogPass = cameraInfoTable.Rows[recCount]["CAMERA_LOG_PASS"].ToString();
            // A DBNull or empty column gives "" from ToString, so both cases leave CameraLogPass
            // empty and skip DBCommon.TDesToString.
            if (string.IsNullOrEmpty(cameraInfoTable.Rows[recCount]["CAMERA_LOG_PASS"].ToString()))
            {
                cm.CameraLogPass = "";
            }
            else
            {
                // The output of DBCommon.TDesToString is stored as is; its return value is not
                // checked.
                DBCommon.TDesToString(cameraInfoTable.Rows[recCount]["CAMERA_LOG_PASS"].ToString(), out cameraLogPass);
                cm.CameraLogPass = cameraLogPass;
            }
            // Remaining audio and stream columns follow the same DBNull rule as the other Int32
            // conversions above.
            cm.AudioBitrate = Convert.ToInt32(cameraInfoTable.Rows[recCount]["AUDIO_BIT_RATE"]);
            cm.AudionInterval = Convert.ToInt32(cameraInfoTable.Rows[recCount]["AUDIO_INTERVAL"]);
            cm.StreamType = Convert.ToInt32(cameraInfoTable.Rows[recCount]["STREAM_TYPE"]);
        }
        #endregion
    }

}

/*
 * Loads controller-number lookups from the database into view models, and wraps user
 * authentication and password calls. SqlControllerNumberInfo holds three designer-built
 * parameterized commands. A caller fills ControllerNumberInfoModel with sequence, group or camera
 * IDs, calls the matching ExecTrans method with a DBConnection, and then reads SequenceListModel,
 * CameraGroupModel or CameraModel. The sequence and group loads share helpers: one builds a group
 * with a placeholder slot per screen, and another drops each camera row into the slot its area
 * number names. User passes each request to a single SqlUser through
 * DBConnection.ExecTransCommand, with inputs and outputs carried by its shared DataUserDataModel
 * and Result.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Results are kept in fields and replaced on each ExecTrans call, so overlapping calls on one
    /// instance overwrite each other's results.
    /// </summary>
    public class SqlControllerNumberInfo : Component
    {
        /// <summary>
        /// Result of ControllerSequenceExecTrans; it stays null until that method first runs, and
        /// the same holds for the group and camera fields below and their methods.
        /// </summary>
        private SequenceListModel _sequenceListModel;
        private CameraGroupModel _cameraGroupModel;
        private CameraModel _cameraModel;

        /// <summary>
        /// Holds the IDs bound to the query parameters. The property getter creates it lazily, but
        /// the ExecTrans methods read this field directly.
        /// </summary>
        private ControllerNumberInfoModel _controllerNumberInfoModel;

        private IContainer components;
        /// <summary>
        /// Designer-built commands; each has one NVarChar parameter of size 50 that the matching
        /// ExecTrans method fills before running it.
        /// </summary>
        private SqlCommand sqlControllerSequenceInfo;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlControllerGroupInfo;
        private SqlCommand sqlControllerCameraInfo;

        #region 外部参照用プロパティ

        /// <summary>
        /// Sequence情報を外部に参照させる場合用プロパティ
        /// </summary>
        public SequenceListModel SequenceListModel
        {
            get
            {
                return _sequenceListModel;
            }
        }

        /// <summary>
        /// カメラグループ情報を外部に参照させる場合用プロパティ
        /// </summary>
        public CameraGroupModel CameraGroupModel
        {
            get
            {
                return _cameraGroupModel;
            }
        }

        /// <summary>
        /// カメラ情報を外部に参照させる場合用プロパティ
        /// </summary>
        public CameraModel CameraModel
        {
            get
            {
                return _cameraModel;
            }
        }

        /// <summary>
        /// コントローラー番号情報モデルクラスのインスタンスをプロパティ化する(外部に公開)
        /// </summary>
        public ControllerNumberInfoModel ControllerNumberInfoModel
        {
            get
            {
                // Creates an empty model on first read, so callers can set IDs on it without
                // assigning one; the ExecTrans methods rely on the field being set this way or by
                // the setter.
                if (null == _controllerNumberInfoModel)
                {
                    _controllerNumberInfoModel = new ControllerNumberInfoModel();
                }
                return _controllerNumberInfoModel;
            }
            set
            {
                _controllerNumberInfoModel = value;
            }
        }
        #endregion

        #region コンストラクタ関連
        public SqlControllerNumberInfo()
        {
            InitializeComponent();
        }

        // 念のためコンストラクタをもう一個残しておく
        public SqlControllerNumberInfo(IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Adding the component to the container means disposing the container also disposes
            // this component.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region コントローラー番号(シーケンス)情報を取得
        /// <summary>
        /// コントローラー番号(シーケンス)情報を取得する
        /// </summary>
        /// <param name="connection"></param>
        public void ControllerSequenceExecTrans(DBConnection connection)
        {

            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "SqlControllerNumberInfo.ControllerSequenceExecTrans()");

            if (connection == null)
                throw new System.ArgumentNullException("connection");


            // 変数宣言
            _sequenceListModel = new SequenceListModel();
            // 0 marks that no row has been read yet; afterwards it holds the previous row's
            // SEQUENCE_INFO_SEQ, and a change in that value starts a new group.
            int preSequenceSeq = 0;
            // Finished groups are collected here in read order and attached to the list model once
            // all rows are read.
            Collection<CameraGroupModel> preSeqCameraGroupData = new Collection<CameraGroupModel>();
            CameraGroupModel preTempCameraGroup = new CameraGroupModel();


            // SQL(シーケンス表示情報)
            SqlCommand querySequenceInfo = sqlControllerSequenceInfo;
            // This reads the field, not the property, so ControllerNumberInfoModel must have been
            // read or assigned first, or this line throws NullReferenceException before any query
            // runs.
            querySequenceInfo.Parameters["@controllerSequenceNumber"].Value = _controllerNumberInfoModel.ControllerSequenceId;

            // レコード取得
            SqlDataReader sequenceInfoReader = connection.ExecQuery(querySequenceInfo);
            try
            {
                // With no rows, _sequenceListModel stays the empty model created above, and
                // SeqCameraGroupData is not assigned here.
                if (sequenceInfoReader.HasRows)
                {
                    //// 該当するシーケンス情報が存在した場合
                    while (sequenceInfoReader.Read() == true)
                    {
                        // The first row also carries the sequence header, so the list model is
                        // built from it once. Example: rows with SEQUENCE_INFO_SEQ 3, 3, 5 take
                        // the header from the first row and give one group for the two 3 rows and
                        // another for the 5 row. A value seen again after a different one starts
                        // yet another group.
                        if (preSequenceSeq == 0)
                        {
                            // シーケンスID取得
                            _sequenceListModel = SetSequenceIdData(sequenceInfoReader);
                            // モデル生成
                            preTempCameraGroup = CreatTempCameraGroup(sequenceInfoReader);
                        }
                        else if (preSequenceSeq != (int)sequenceInfoReader["SEQUENCE_INFO_SEQ"])
                        {
                            // Closes the previous group before starting a fresh one for the new
                            // SEQUENCE_INFO_SEQ.
                            preSeqCameraGroupData.Add(preTempCameraGroup);
                            preTempCameraGroup = CreatTempCameraGroup(sequenceInfoReader);
                        }

                        // Every row, including the one that just opened a group, places its camera
                        // into the current group.
                        preTempCameraGroup = AddCameraData(preTempCameraGroup, sequenceInfoReader);
                        preSequenceSeq = (int)sequenceInfoReader["SEQUENCE_INFO_SEQ"];
                    }
                    // The last group is never closed inside the loop, so it is added here.
                    preSeqCameraGroupData.Add(preTempCameraGroup);
                    _sequenceListModel.SeqCameraGroupData = preSeqCameraGroupData;
                }
            }
            catch (SqlException se)
            {
                // Builds one log line from the exception text plus each SqlError, joined by "|",
                // so every server message is recorded; the exception is then rethrown unchanged.
                StringBuilder errorSe = new StringBuilder();
                errorSe.Append(se.ToString());
                for (int i = 0; i < se.Errors.Count; i++)
                {
                    errorSe.Append("|").Append(se.Errors[i].ToString());
                }
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerSequenceExecTrans() ex=" + errorSe.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerSequenceExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Closes the reader whether the load finished or threw; if ExecQuery itself
                // throws, this try is never entered.
                if (sequenceInfoReader != null)
                {
                    sequenceInfoReader.Close();
                }
            }
        }

        #endregion

        #region コントローラー番号(グループ)情報を取得
        /// <summary>
        /// コントローラー番号(グループ)情報を取得する
        /// </summary>
        /// <param name="connection"></param>
        public void ControllerGroupExecTrans(DBConnection connection)
        {

            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "SqlControllerNumberInfo.ControllerGroupExecTrans()");

            if (connection == null)
                throw new System.ArgumentNullException("connection");

            // 変数宣言
            _cameraGroupModel = new CameraGroupModel();


            // SQL(グループ表示情報)
            SqlCommand queryGroupInfo = sqlControllerGroupInfo;
            // As in the sequence load, the field must already hold a model here.
            queryGroupInfo.Parameters["@controllerGroupNum"].Value = _controllerNumberInfoModel.ControllerGroupId;

            // レコード取得
            SqlDataReader groupInfoReader = connection.ExecQuery(queryGroupInfo);
            try
            {
                if (groupInfoReader.HasRows)
                {
                    //// 該当するグループ情報が存在した場合
                    bool newFlag = true;
                    while (groupInfoReader.Read() == true)
                    {
                        // Only the first row builds the group and its placeholder slots; every
                        // later row just fills a slot, because all rows are treated as one group.
                        if (newFlag == true)
                        {
                            // モデル生成
                            _cameraGroupModel = CreatTempCameraGroup(groupInfoReader);
                            newFlag = false;
                        }

                        _cameraGroupModel = AddCameraData(_cameraGroupModel, groupInfoReader);
                    }
                }
            }
            catch (SqlException se)
            {
                StringBuilder errorSe = new StringBuilder();
                errorSe.Append(se.ToString());
                for (int i = 0; i < se.Errors.Count; i++)
                {
                    errorSe.Append("|").Append(se.Errors[i].ToString());
                }
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerGroupExecTrans() ex=" + errorSe.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerGroupExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (groupInfoReader != null)
                {
                    groupInfoReader.Close();
                }
            }
        }
        #endregion

        #region コントローラー番号(カメラ)情報を取得
        /// <summary>
        /// コントローラー番号(カメラ)情報を取得する
        /// </summary>
        /// <param name="connection"></param>
        public void ControllerCameraExecTrans(DBConnection connection)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "SqlControllerNumberInfo.ControllerCameraExecTrans()");

            if (connection == null)
                throw new System.ArgumentNullException("connection");

            // 変数宣言
            _cameraModel = new CameraModel();


            // SQL(カメラ表示情報)
            SqlCommand queryCameraInfo = sqlControllerCameraInfo;
            queryCameraInfo.Parameters["@controllerCameraNum"].Value = _controllerNumberInfoModel.ControllerCameraId;

            // レコード取得
            SqlDataReader cameraInfoReader = connection.ExecQuery(queryCameraInfo);
            try
            {
                // Each row replaces the model entirely, so with several rows only the last one is
                // kept.
                if (cameraInfoReader.HasRows)
                {
                    //// 該当するカメラ情報が存在した場合
                    while (cameraInfoReader.Read() == true)
                    {
                        // モデル格納
                        _cameraModel = SetCameraModel(_cameraModel, cameraInfoReader);
                    }
                }
            }
            catch (SqlException se)
            {
                StringBuilder errorSe = new StringBuilder();
                errorSe.Append(se.ToString());
                for (int i = 0; i < se.Errors.Count; i++)
                {
                    errorSe.Append("|").Append(se.Errors[i].ToString());
                }
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerCameraExecTrans() ex=" + errorSe.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.ERROR, "SqlControllerNumberInfo.ControllerCameraExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (cameraInfoReader != null)
                {
                    cameraInfoReader.Close();
                }
            }
        }
        #endregion

        #region Privateメソッド
        /// <summary>
        /// シーケンスID情報をモデルへ格納
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>SequenceListModel</returns>
        private static SequenceListModel SetSequenceIdData(SqlDataReader reader)
        {
            SequenceListModel resultModel = new SequenceListModel();
            resultModel.SequenceSeq = (int)reader["SEQUENCE_SEQ"];
            resultModel.SequenceName = (string)reader["SEQUENCE_NAME"];
            return resultModel;
        }

        /// <summary>
        /// 作業用グループモデル生成
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        /// <returns>CameraGroupModel</returns>
        private static CameraGroupModel CreatTempCameraGroup(SqlDataReader reader)
        {
            // Builds an empty group with SCREEN_COUNT slots, each holding the same placeholder
            // instance whose AreaNo is 0. Example: SCREEN_COUNT 4 gives slots at indexes 0 to 3,
            // which AddCameraData later replaces by area number.
            CameraGroupModel resultModel = new CameraGroupModel();
            resultModel.CameraGroupData = new Collection<CameraGroupDataModel>();
            CameraGroupDataModel tempData = new CameraGroupDataModel();

            // tempDataを「画面数」分リストへ書込み
            tempData.AreaNo = 0;
            // A SCREEN_COUNT of 0 or less leaves the list empty, so any later positive AREA_NO
            // cannot find its slot.
            for (int i = 0; i < (int)reader["SCREEN_COUNT"]; i++)
            {
                resultModel.CameraGroupData.Add(tempData);
            }

            // 作成したモデルの戻し
            return resultModel;

        }

        /// <summary>
        /// グループモデルへのカメラデータ追加
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        private static CameraGroupModel AddCameraData(CameraGroupModel cgm, SqlDataReader reader)
        {

            // Rows whose AREA_NO is 0 or less add nothing and leave the group unchanged, header
            // fields included.
            int addTempNo = (int)reader["AREA_NO"];
            if (addTempNo > 0)
            {
                // The header fields are rewritten on every filled row, so the values from the last
                // such row remain.
                cgm.GroupSeq = (int)reader["GROUP_SEQ"];
                cgm.GroupName = (string)reader["GROUP_NAME"];
                cgm.ScreenCount = (int)reader["SCREEN_COUNT"];

                // グループデータモデル生成し、格納
                CameraGroupDataModel tempCameraGroupData = new CameraGroupDataModel();
                tempCameraGroupData.GroupSeq = (int)reader["GROUP_SEQ"];
                tempCameraGroupData.AreaNo = addTempNo;
                tempCameraGroupData.CameraId = (int)reader["CAMERA_ID"];

                // ランタイムチェック対応(システム停止回避)
                if ((int)reader["CAMERA_ID"] > 0)
                {
                    // カメラ情報取得
                    Camera camera = new Camera();
                    // A positive CAMERA_ID fetches the camera's details through
                    // Camera.GetCameraInfo, and only the first returned row is used; an empty
                    // table there throws IndexOutOfRangeException.
                    DataTable cameraInfoTable;
                    camera.GetCameraInfo((int)reader["CAMERA_ID"], out cameraInfoTable);

                    tempCameraGroupData.CameraName = cameraInfoTable.Rows[0]["CAMERA_NAME"].ToString();
                    tempCameraGroupData.ChannelId = Convert.ToInt32(cameraInfoTable.Rows[0]["CHANNEL_ID"]);
                    tempCameraGroupData.EquipmentId = Convert.ToInt32(cameraInfoTable.Rows[0]["EQUIPMENT_ID"]);
                    tempCameraGroupData.CatalogName = cameraInfoTable.Rows[0]["CATALOG_NAME"].ToString();
                    tempCameraGroupData.VersionNo = cameraInfoTable.Rows[0]["VERSION_NO"].ToString();
                    tempCameraGroupData.GetTarget = Convert.ToInt32(cameraInfoTable.Rows[0]["GET_TARGET"]);
                    tempCameraGroupData.PanTiltType = Convert.ToInt32(cameraInfoTable.Rows[0]["PAN_TILT_TYPE"]);

                    tempCameraGroupData.CompressType = Convert.ToInt32(cameraInfoTable.Rows[0]["COMPRESS_TYPE"]);

                }
                else
                {
                    // Without a camera the slot still gets its own data model, filled with empty
                    // strings and zeros.
                    tempCameraGroupData.CameraName = "";
                    tempCameraGroupData.ChannelId = 0;
                    tempCameraGroupData.EquipmentId = 0;
                    tempCameraGroupData.CatalogName = "";
                    tempCameraGroupData.VersionNo = "";
                    tempCameraGroupData.GetTarget = 0;
                    tempCameraGroupData.PanTiltType = 0;

                    tempCameraGroupData.CompressType = 0;
                }

                // AREA_NO is 1-based, so area 2 replaces index 1. An AREA_NO above the slot count
                // makes RemoveAt throw ArgumentOutOfRangeException, which the calling ExecTrans
                // method logs and rethrows.
                cgm.CameraGroupData.RemoveAt(addTempNo - 1);
                cgm.CameraGroupData.Insert(addTempNo - 1, tempCameraGroupData);
            }

            return cgm;
        }

        /// <summary>
        /// 単体カメラ情報へ格納
        /// </summary>
        /// <param name="reader">SqlDataReader</param>
        private static CameraModel SetCameraModel(CameraModel cm, SqlDataReader reader)
        {
            string decCameraLogPass = "";

            // 戻り値を作成
            cm = new CameraModel();
            // The incoming model is replaced by a new instance, so nothing from an earlier row
            // carries over.
            cm.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);
            cm.CameraName = reader["CAMERA_NAME"].ToString();
            cm.ChannelId = Convert.ToInt32(reader["CHANNEL_ID"]);
            cm.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
            cm.CatalogName = reader["CATALOG_NAME"].ToString();
            cm.DispCatalogName = reader["DISP_CATALOG_NAME"].ToString();

            // OCX通信対応
            cm.EncChannelId = Convert.ToInt32(reader["ENC_CHANNEL_ID"]);

            cm.VersionNo = reader["VERSION_NO"].ToString();
            cm.CameraLogId = reader["CAMERA_LOG_ID"].ToString();

            cm.IPAddress = reader["IP_ADDRESS"].ToString();
            cm.HttpPortNo = Convert.ToInt32(reader["HTTP_PORT_NO"]);
            cm.FtpPortNo = Convert.ToInt32(reader["FTP_PORT_NO"]);
            cm.GetTarget = Convert.ToInt32(reader["GET_TARGET"]);
            cm.PanTiltType = Convert.ToInt32(reader["PAN_TILT_TYPE"]);
            cm.TimeZone = Convert.ToInt32(reader["TIME_ZONE"]);

            // OCX通信対応
            cm.ResolutionType = Convert.ToInt32(reader["RESOLUTION_TYPE"]);
            cm.FrameRate = Convert.ToSingle(reader["FRAME_RATE"]);

            cm.CompressType = Convert.ToInt32(reader["COMPRESS_TYPE"]);

            // 明示的な型変換ではないのでハンドリングしない。
            cm.EncCameraLogPass = reader["CAMERA_LOG_PASS"].ToString();
            
            // The stored value is kept as read in EncCameraLogPass, and the value returned by
            // DBCommon.TDesToString goes into CameraLogPass. An empty column, or a DBNull (whose
            // ToString is empty), gives an empty CameraLogPass without calling the decoder.
            if (string.IsNullOrEmpty(reader["CAMERA_LOG_PASS"].ToString()) == false)
            {
                DBCommon.TDesToString(reader["CAMERA_LOG_PASS"].ToString(), out decCameraLogPass);
                cm.CameraLogPass = decCameraLogPass;
            }
            else
            {
                cm.CameraLogPass = "";
            }
            
            return cm;
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-tracked components are disposed only on an explicit Dispose, not on a
            // finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Command texts come from this class's resources. Each command gets one NVarChar parameter
        /// of size 50 mapped to a source column, which the ExecTrans methods fill by parameter
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlControllerNumberInfo));
            this.sqlControllerSequenceInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlControllerGroupInfo = new System.Data.SqlClient.SqlCommand();
            this.sqlControllerCameraInfo = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlControllerSequenceInfo
            // 
            this.sqlControllerSequenceInfo.CommandText = resources.GetString("sqlControllerSequenceInfo.CommandText");
            this.sqlControllerSequenceInfo.Connection = this.sqlConnection1;
            this.sqlControllerSequenceInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@controllerSequenceNumber", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_SEQUENCE_ID")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlControllerGroupInfo
            // 
            this.sqlControllerGroupInfo.CommandText = resources.GetString("sqlControllerGroupInfo.CommandText");
            this.sqlControllerGroupInfo.Connection = this.sqlConnection1;
            this.sqlControllerGroupInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@controllerGroupNum", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_GROUP_ID")});
            // 
            // sqlControllerCameraInfo
            // 
            this.sqlControllerCameraInfo.CommandText = resources.GetString("sqlControllerCameraInfo.CommandText");
            this.sqlControllerCameraInfo.Connection = this.sqlConnection1;
            this.sqlControllerCameraInfo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@controllerCameraNum", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_CAMERA_ID")});

        }
        #endregion
    }

    /// <summary>
    /// Because DataUserDataModel is reused across calls, fields a method does not set keep the
    /// values left by earlier calls.
    /// </summary>
    public class User : IUser, IDisposable
    {
        private SqlUser _sqlUser;

        public User()
        {
            _sqlUser = new SqlUser();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the SqlUser once and clears the reference, so a second Dispose does nothing;
        /// any method called after that finds _sqlUser null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                if (_sqlUser != null)
                {
                    _sqlUser.Dispose();
                    _sqlUser = null;
                }
            }
        }

        /// <summary>
        /// ユーザ認証
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="password">パスワード</param>
        /// <param name="adminFlag">管理者フラグ</param>
        /// <param name="startMonitorStatus">起動時モニタ状態</param>
        /// <param name="startGroupSeq">起動時グループ</param>
        /// <param name="startSequenceSeq">起動時シーケンス</param>
        /// <returns>処理ステータス</returns>
        public int UserAuthentication(string userId, string password, out bool adminFlag, out int startMonitorStatus, out int startGroupSeq,out int startSequenceSeq)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "User.UserAuthentication()");

            // 返却値初期化
            adminFlag = false;
            // Outputs are zeroed first, so every return path, including rejected input, hands back
            // defined values.
            startMonitorStatus = 0;
            startGroupSeq = 0;
            startSequenceSeq = 0;

            int ret = DBCommon.CONST_RESULT_UNKNOWN;
            if (String.IsNullOrEmpty(userId))
            {
                throw new System.ArgumentException("パラメータuserIdに設定された値が無効です。");
            }

            if (String.IsNullOrEmpty(userId))
            {
                throw new System.ArgumentException("パラメータpasswordに設定された値が無効です。");
            }

            // When DBCommon.InputCheck does not return CONST_RESULT_SUCCESS for the user ID, the
            // method returns CONST_RESULT_ERROR without calling the database.
            if (DBCommon.InputCheck(userId, 14, 1) != DBCommon.CONST_RESULT_SUCCESS)
            {
                ret = DBCommon.CONST_RESULT_ERROR;
            }
            else
            {
                // ユーザ認証
                _sqlUser.DataUserDataModel.UserId = userId;
                _sqlUser.DataUserDataModel.Password = password;
                DBConnection.ExecTransCommandCallback libCallback = _sqlUser.UserAuthenticationExecTrans;
                DBConnection.ExecTransCommand(libCallback);
                // The status comes from SqlUser after the callback has run; the start-up values
                // and admin flag are copied out only when it equals CONST_RESULT_SUCCESS.
                ret = _sqlUser.Result;

                if (ret == DBCommon.CONST_RESULT_SUCCESS)
                {
                    startMonitorStatus = _sqlUser.DataUserDataModel.StartMonitorStatus;
                    startGroupSeq = _sqlUser.DataUserDataModel.StartMonitorGroup;
                    startSequenceSeq = _sqlUser.DataUserDataModel.StartMonitorSequence;
                    adminFlag = _sqlUser.DataUserDataModel.AdminFlag;
                }
            }

            return ret;
        }

        /// <summary>
        /// パスワードを更新する
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <param name="oldPassword">旧パスワード</param>
        /// <param name="newPassword">新パスワード</param>
        /// <returns>処理ステータス</returns>
        public int UpdatePassword(string userId, string oldPassword, string newPassword)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "User.UpdatePassword()");

            // All three values must be non-empty, and they are checked before anything is written
            // into the shared model.
            if (String.IsNullOrEmpty(userId))
            {
                throw new System.ArgumentException("パラメータuserIdに設定された値が無効です。");
            }

            if (String.IsNullOrEmpty(oldPassword))
            {
                throw new System.ArgumentException("パラメータoldPasswordに設定された値が無効です。");
            }

            if (String.IsNullOrEmpty(newPassword))
            {
                throw new System.ArgumentException("パラメータnewPasswordに設定された値が無効です。");
            }


            // パスワード更新
            _sqlUser.DataUserDataModel.UserId = userId;
            _sqlUser.DataUserDataModel.OldPassword = oldPassword;
            _sqlUser.DataUserDataModel.NewPassword = newPassword;
            DBConnection.ExecTransCommandCallback libCallback = _sqlUser.UpdatePasswordExecTrans;
            DBConnection.ExecTransCommand(libCallback);

            // Returns the status SqlUser set during the callback.
            return _sqlUser.Result;
        }

        public int GetAutoLogOnUserInfo(out string userId, out bool adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "User.GetAutoLogOnUserInfo()");

            // 返却値初期化
            userId = "";
            startMonitorStatus = 0;
            startGroupSeq = 0;
            startSequenceSeq = 0;
            adminFlag = false;

            int ret = DBCommon.CONST_RESULT_UNKNOWN;

            // Cleared so that the UserId read back on success comes from this lookup and not from
            // an earlier call.
            _sqlUser.DataUserDataModel.UserId = "";

            // 自動ログオンユーザ取得
            DBConnection.ExecTransCommandCallback libCallback = _sqlUser.GetAutoLogOnUserInfo;
            DBConnection.ExecTransCommand(libCallback);
            ret = _sqlUser.Result;

            if (ret == DBCommon.CONST_RESULT_SUCCESS)
            {
                startMonitorStatus = _sqlUser.DataUserDataModel.StartMonitorStatus;
                startGroupSeq = _sqlUser.DataUserDataModel.StartMonitorGroup;
                startSequenceSeq = _sqlUser.DataUserDataModel.StartMonitorSequence;
                userId = _sqlUser.DataUserDataModel.UserId;
                adminFlag = _sqlUser.DataUserDataModel.AdminFlag;
            }

            return ret;
        }

        /// <summary>
        /// 使用可能期限チェック
        /// </summary>
        /// <param name="userId">ユーザID</param>
        /// <returns>チェック結果</returns>
        public bool CheckLimitDateTime(string userId)
        {
            // トレースログ
            APLog.Print(DBCommon.CONST_LOGNAME_ASDB, APLog.LogLevel.TRACE_MIDDLE, "User.CheckLimitDateTime()");

            // 返却値初期化
            bool ret = false;

            // パラメータチェック
            if (String.IsNullOrEmpty(userId))
            {
                throw new System.ArgumentException("パラメータuserIdに設定された値が無効です。");
            }

            _sqlUser.DataUserDataModel.UserId = userId;
            DBConnection.ExecTransCommandCallback libCallback = _sqlUser.CheckEnablePassExecTrans;
            DBConnection.ExecTransCommand(libCallback);
            // Any status other than CONST_RESULT_SUCCESS gives false, whatever the cause of the
            // failure.
            if (_sqlUser.Result == DBCommon.CONST_RESULT_SUCCESS)
            {
                ret = true;
            }

            return ret;
        }
    }
}

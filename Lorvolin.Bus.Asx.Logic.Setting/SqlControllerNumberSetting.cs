/*
 * Reads and rewrites three controller numbering tables (group, sequence and camera) through a
 * DBConnection supplied by the caller. Each Get method runs a query built by InitializeComponent,
 * maps each row into a new model object and stores the resulting collection on the shared
 * ControllerNumberSettingModel exposed by DataControllerNumberSettingModel. Each Update method
 * reads the matching collection from that same model, clears the target table with DeleteTableData
 * and inserts one row per record, then sets ReturnData to NORMAL. The Update methods write
 * whatever collections the model holds at call time, whether those were loaded by a Get method or
 * assigned by the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// コントローラモード番号設定DBアクセスクラス
    /// </summary>
    public class SqlControllerNumberSetting : System.ComponentModel.Component
    {
//============================================================================
#region 定数宣言
//============================================================================
        private const string CONTROLLER_GROUP_TABLE = "T_MCONTROLLER_GROUP_INFO";
        /// <summary>
        /// Table names passed to DeleteTableData by the Update methods. Each must name the same
        /// table as the INSERT text of the matching update command, or the clear and the refill
        /// would act on different tables.
        /// </summary>
        private const string CONTROLLER_SEQUENCE_TABLE = "T_MCONTROLLER_SEQUENCE_INFO";
        private const string CONTROLLER_CAMERA_TABLE = "T_MCONTROLLER_CAMERA_INFO";

#endregion 定数宣言
//============================================================================
#region メンバ変数の宣言
//============================================================================

        /// <summary>
        /// DB処理の結果を格納する変数
        /// </summary>
        private RetValue _returnData;

        /// <summary>
        /// モード設定データ格納先モデル
        /// </summary>
        private ControllerNumberSettingModel _controllerNumberSettingModel 
            = new ControllerNumberSettingModel();

#endregion メンバ変数の宣言
//============================================================================
#region プロパティ定義
//============================================================================
        /// <summary>
        /// モード設定データアクセサ
        /// </summary>
        public ControllerNumberSettingModel DataControllerNumberSettingModel
        {
            // The setter replaces the whole model. The Get methods write into, and the Update
            // methods read from, whichever instance is held at the moment of the call.
            get { return _controllerNumberSettingModel; }
            set { _controllerNumberSettingModel = value; }
        }

        /// <summary>
        /// リターン値の格納
        /// </summary>
        public RetValue ReturnData
        {
            // Set to NORMAL only after an Update method succeeds. No method here resets it on
            // failure, and the Get methods never touch it, so a value left by an earlier call
            // survives a later exception.
            get { return _returnData; }
            set { _returnData = value; }
        }
#endregion プロパティ定義

//============================================================================
#region コンストラクタ/デストラクタ
//============================================================================
        /// <summary>
        /// 初期化
        /// </summary>
        public SqlControllerNumberSetting()
        {
            // Builds every SqlCommand field and its parameters. Every Get and Update method uses
            // these fields directly, so they must exist before any of those methods is called.
            InitializeComponent();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="container"></param>
        public SqlControllerNumberSetting(System.ComponentModel.IContainer container)
        {
            if (container == null)
            {
                // The null check runs before container.Add and InitializeComponent, so no commands
                // are built for a rejected call.
                throw new ArgumentNullException("container");
            }
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }
#endregion コンストラクタ/デストラクタ

//============================================================================
#region グループ設定情報取得処理
//============================================================================
        /// <summary>
        /// グループ設定情報を取得しメンバ変数へ格納する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">検索処理で実行する接続</param>
        public void GetControllerGroupExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.GetControllerGroupExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Declared outside the try so the finally block can reach it. It stays null if
            // ExecQuery throws, and the null check in finally covers that case.
            SqlDataReader dataReader = null;
            try
            {
                // This method reads GROUP_SEQ, GROUP_NAME, SCREEN_COUNT and CONTROLLER_GROUP_ID
                // from the command's result, so the resource query text must return those columns.
                SqlCommand command = sqlGetControllerGroup;
                dataReader = connection.ExecQuery(command);

                // When the query returns no rows, the model's group collection is not assigned at
                // all. It keeps whatever it held before instead of becoming an empty collection.
                if (dataReader.HasRows == true)
                {
                    ControllerGroupNumberSettingModel rec;
                    Collection<ControllerGroupNumberSettingModel> col
                        = new Collection<ControllerGroupNumberSettingModel>();
                    while (dataReader.Read() == true)
                    {
                        //グループ設定番号データ取得準備
                        rec = new ControllerGroupNumberSettingModel();

                        // These three columns are converted without a DBNull check.
                        // Convert.ToInt32 throws InvalidCastException on DBNull, so only
                        // CONTROLLER_GROUP_ID may be NULL.
                        rec.GroupId = Convert.ToInt32(dataReader["GROUP_SEQ"]);
                        rec.GroupName = Convert.ToString(dataReader["GROUP_NAME"]);
                        rec.ScreenCount = Convert.ToInt32(dataReader["SCREEN_COUNT"]);

                        // A NULL controller id becomes 0. For example, a row with GROUP_SEQ 3 and
                        // CONTROLLER_GROUP_ID NULL yields GroupId 3 and ControllerGroupId 0, and
                        // UpdateControllerGroupExecTrans later writes that 0 back rather than
                        // NULL.
                        if (dataReader["CONTROLLER_GROUP_ID"].Equals(DBNull.Value))
                        {
                            rec.ControllerGroupId = 0;
                        }
                        else
                        {
                            rec.ControllerGroupId = Convert.ToInt32(dataReader["CONTROLLER_GROUP_ID"]);
                        }
                        col.Add(rec);
                    }
                    // The new collection replaces the old one only after the loop completes. If a
                    // conversion throws partway through, the model still holds its previous
                    // collection.
                    _controllerNumberSettingModel.ColControllerGroupNumberSettingModel = col;
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    // Runs on success and on exception. An open SqlDataReader keeps its
                    // SqlConnection busy, so later commands on the same connection would fail
                    // unless multiple active result sets are enabled.
                    dataReader.Close();
                    dataReader.Dispose();
                }
            }
        }

#endregion グループ設定番号情報取得処理

//============================================================================
#region シーケンス設定情報取得処理
//============================================================================
        /// <summary>
        /// シーケンス設定情報を取得しメンバ変数へ格納する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">検索処理で実行する接続</param>
        public void GetControllerSequenceExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.GetControllerSequenceExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SqlDataReader dataReader = null;
            try
            {
                // The result must supply SEQUENCE_SEQ, SEQUENCE_NAME and CONTROLLER_SEQUENCE_ID.
                // The first is converted without a DBNull check and throws on NULL.
                SqlCommand command = sqlGetControllerSequence;
                dataReader = connection.ExecQuery(command);

                // This follows the same rule as the group load. An empty result leaves
                // ColControllerSequenceNumberSettingModel unchanged rather than emptying it.
                if (dataReader.HasRows == true)
                {
                    ControllerSequenceNumberSettingModel rec;
                    Collection<ControllerSequenceNumberSettingModel> col
                        = new Collection<ControllerSequenceNumberSettingModel>();
                    while (dataReader.Read() == true)
                    {
                        //シーケンス設定番号データ取得準備
                        rec = new ControllerSequenceNumberSettingModel();

                        rec.SequenceSeq = Convert.ToInt32(dataReader["SEQUENCE_SEQ"]);
                        rec.SequenceName = Convert.ToString(dataReader["SEQUENCE_NAME"]);

                        // A NULL CONTROLLER_SEQUENCE_ID is stored as 0, and the update writes that
                        // 0 back.
                        if (dataReader["CONTROLLER_SEQUENCE_ID"].Equals(DBNull.Value))
                        {
                            rec.ControllerSequenceId = 0;
                        }
                        else
                        {
                            rec.ControllerSequenceId = Convert.ToInt32(dataReader["CONTROLLER_SEQUENCE_ID"]);
                        }
                        col.Add(rec);
                    }
                    // The collection is assigned only after every row has converted successfully.
                    _controllerNumberSettingModel.ColControllerSequenceNumberSettingModel = col;
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
            }
        }

#endregion シーケンス設定情報取得処理

//============================================================================
#region カメラ設定情報取得処理
//============================================================================
        /// <summary>
        /// カメラ設定情報を取得しメンバ変数へ格納する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">検索処理で実行する接続</param>
        public void GetControllerCameraExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.GetControllerCameraExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SqlDataReader dataReader = null;
            try
            {
                // The result must supply CAMERA_ID, CAMERA_NAME, EQUIPMENT_ID, EQUIPMENT_NAME and
                // CONTROLLER_CAMERA_ID.
                SqlCommand command = sqlGetControllerCamera;
                dataReader = connection.ExecQuery(command);

                if (dataReader.HasRows == true)
                {
                    ControllerCameraNumberSettingModel rec;
                    Collection<ControllerCameraNumberSettingModel> col
                        = new Collection<ControllerCameraNumberSettingModel>();
                    // Rows with a NULL CAMERA_ID are skipped entirely. If every returned row has a
                    // NULL CAMERA_ID, the model receives a new, empty collection. In contrast, a
                    // result with no rows leaves the old collection in place.
                    while (dataReader.Read() == true)
                    {
                        //カメラ設定番号データ取得準備
                        if (!(dataReader["CAMERA_ID"] is DBNull))
                        {
                            rec = new ControllerCameraNumberSettingModel();

                            rec.CameraId = Convert.ToInt32(dataReader["CAMERA_ID"]);
                            rec.CameraName = Convert.ToString(dataReader["CAMERA_NAME"]);
                            // EQUIPMENT_ID has no DBNull check, so a camera row with a NULL
                            // equipment id makes Convert.ToInt32 throw and aborts the whole load.
                            rec.EquipmentId = Convert.ToInt32(dataReader["EQUIPMENT_ID"]);
                            rec.EquipmentName = Convert.ToString(dataReader["EQUIPMENT_NAME"]);

                            if (dataReader["CONTROLLER_CAMERA_ID"].Equals(DBNull.Value))
                            {
                                rec.ControllerCameraId = 0;
                            }
                            else
                            {
                                // Only the controller number falls back to 0 when NULL. For
                                // example, a row with CAMERA_ID 7, EQUIPMENT_ID 2 and
                                // CONTROLLER_CAMERA_ID NULL yields ControllerCameraId 0.
                                rec.ControllerCameraId = Convert.ToInt32(dataReader["CONTROLLER_CAMERA_ID"]);
                            }
                            col.Add(rec);
                        }
                    }
                    // The collection is assigned only after the loop finishes without an
                    // exception.
                    _controllerNumberSettingModel.ColControllerCameraNumberSettingModel = col;
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }
            }
        }

#endregion カメラ設定情報取得処理

//============================================================================
#region グループ設定情報更新処理
//============================================================================
        /// <summary>
        /// グループ設定情報を更新する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">データベースへの接続</param>
        public void UpdateControllerGroupExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.UpdateControllerGroupExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The DELETE and the INSERTs run as separate commands on the passed connection.
            // Whether a failed insert leaves the table partly filled or rolled back depends on the
            // transaction that connection carries.
            try
            {
                //テーブルデータ全行削除
                DeleteTableData(connection, CONTROLLER_GROUP_TABLE);

                // One command object is reused for every record, with only its parameter values
                // overwritten before each execution. For example, records (GroupId 1,
                // ControllerGroupId 5) and (GroupId 2, ControllerGroupId 0) produce two INSERTs,
                // and the command keeps the second record's values afterwards.
                SqlCommand command = sqlUpdateControllerGroup;
                // An empty collection leaves the table empty and still returns NORMAL. A null
                // collection throws here after the DELETE has already run, and the generic catch
                // logs and rethrows it.
                foreach (var rec in _controllerNumberSettingModel.ColControllerGroupNumberSettingModel)
                {
                    //挿入データ格納
                    command.Parameters["@groupSeq"].Value = rec.GroupId;
                    command.Parameters["@ControllerGroupId"].Value = rec.ControllerGroupId;
                    //データベースに接続してSQL文実行
                    connection.ExecCommand(command);
                }
                //リターンの格納
                _returnData = RetValue.NORMAL;
            }
            catch (SqlException e)
            {
                // Builds a single log line from the exception text followed by each SqlError, with
                // '|' before each error. Two errors produce "exception|error1|error2".
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(e.ToString());
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMsg.Append('|').Append(e.Errors[i].ToString());
                }      
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errorMsg.ToString());
                // A bare throw rethrows the original exception with its stack trace. The caller
                // still sees the failure, and ReturnData is not set.
                throw;
            }
            catch (Exception e)
            {
                // This catch handles failures that are not SqlExceptions, such as a null
                // collection or a parameter name the indexer cannot find. It logs only the
                // exception text before rethrowing.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());
                throw;
            }
        }

#endregion グループ設定番号情報更新処理

//============================================================================
#region シーケンス設定情報更新処理
//============================================================================
        /// <summary>
        /// シーケンス設定情報を更新する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">データベースへの接続</param>
        public void UpdateControllerSequenceExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.UpdateControllerSequenceExecTrans()");
                        if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                //テーブルデータ全行削除
                DeleteTableData(connection, CONTROLLER_SEQUENCE_TABLE);

                // The command's parameters are addressed by name below. Each name must resolve in
                // the parameter collection built by InitializeComponent, or the indexer throws
                // before any INSERT runs for that record.
                SqlCommand command = sqlUpdateControllerSequence;
                // Every record in the collection is inserted in order after the table has been
                // cleared. Duplicate records are inserted as duplicate rows unless a table
                // constraint rejects them.
                foreach (var rec in _controllerNumberSettingModel.ColControllerSequenceNumberSettingModel)
                {
                    //挿入データ格納
                    command.Parameters["@sequenceSeq"].Value = rec.SequenceSeq;
                    // A sequence with no controller number carries 0 here, because the load
                    // converted NULL to 0.
                    command.Parameters["@controllerSequenceId"].Value = rec.ControllerSequenceId;
                    //データベースに接続してSQL文実行
                    connection.ExecCommand(command);
                }
                //リターンの格納
                _returnData = RetValue.NORMAL;
            }
            catch (SqlException e)
            {
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(e.ToString());
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMsg.Append('|').Append(e.Errors[i].ToString());
                }
                // Errors from DeleteTableData reach this catch too, so a failing DELETE is logged
                // once there and again here.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errorMsg.ToString());
                throw;
            }
            catch (Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());
                throw;
            }
        }
#endregion シーケンス設定番号情報更新処理

//============================================================================
#region カメラ設定情報更新処理
//============================================================================
        /// <summary>
        /// カメラ設定情報を更新する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">データベースへの接続</param>
        public void UpdateControllerCameraExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.UpdateControllerCameraExecTrans()");
                        if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                //テーブルデータ全行削除
                DeleteTableData(connection, CONTROLLER_CAMERA_TABLE);

                // Three values are set per record. A camera record written with EquipmentId and
                // ControllerCameraId overwrites the values left in the command by the previous
                // record.
                SqlCommand command = sqlUpdateControllerCamera;
                foreach (var rec in _controllerNumberSettingModel.ColControllerCameraNumberSettingModel)
                {
                    //挿入データ格納
                    command.Parameters["@cameraId"].Value = rec.CameraId;
                    command.Parameters["@equipmentId"].Value = rec.EquipmentId;
                    // A value of 0 stands for a NULL id from the load and is written as 0, not
                    // NULL.
                    command.Parameters["@controllerCameraId"].Value = rec.ControllerCameraId;
                    //データベースに接続してSQL文実行
                    connection.ExecCommand(command);
                }
                //リターンの格納
                _returnData = RetValue.NORMAL;
            }
            catch (SqlException e)
            {
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(e.ToString());
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMsg.Append('|').Append(e.Errors[i].ToString());
                }
                // The message has the same shape as in the other Update methods: exception text,
                // then each SqlError after a '|'.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errorMsg.ToString());
                throw;
            }
            catch (Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());
                throw;
            }
        }
#endregion カメラ設定情報更新処理

//============================================================================
#region テーブル全行削除メソッド
//============================================================================
        /// <summary>
        /// 指定テーブルの全行を削除する
        /// トランザクションを引数のdbConnectに従います
        /// </summary>
        /// <param name="connection">接続</param>
        /// <param name="tableName">テーブル名</param>
        private static void DeleteTableData(DBConnection connection, string tableName)
        {
            APLog.Print("TRACE", APLog.LogLevel.Finest,
                "SqlControllerNumberSetting.DeleteTableData()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // Checked separately from the connection so that each missing argument raises its own
            // ArgumentNullException.
            if (tableName == null)
            {
                throw new ArgumentNullException("tablename");
            }
            try
            {
                // tableName is concatenated into the SQL text rather than passed as a parameter.
                // The three callers pass only the class's table-name constants.
                string sqlCommand = ("DELETE FROM " + tableName);

                //テーブルデータ全行削除コマンド作成
                SqlCommand command = new SqlCommand(sqlCommand);
                //コマンド実行
                connection.ExecCommand(command);
            }
            catch (SqlException e)
            {
                StringBuilder errorMsg = new StringBuilder();
                errorMsg.Append(e.ToString());
                for (int i = 0; i < e.Errors.Count; i++)
                {
                    errorMsg.Append('|').Append(e.Errors[i].ToString());
                }
                // The error is logged here and then, after the rethrow, logged again by the
                // calling Update method, whose own steps never run.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errorMsg.ToString());
                throw;
            }
            catch (Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());
                throw;
            }
        }

#endregion テーブル全行削除メソッド

//============================================================================
#region Component Designer generated code
//============================================================================
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Built by InitializeComponent and used directly by the Get and Update methods. The update
        /// commands keep the last parameter values set on them between calls.
        /// </summary>
        private System.Data.SqlClient.SqlCommand sqlGetControllerSequence;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Data.SqlClient.SqlCommand sqlGetControllerCamera;
        private System.Data.SqlClient.SqlCommand sqlGetControllerGroup;
        private System.Data.SqlClient.SqlCommand sqlUpdateControllerGroup;
        private System.Data.SqlClient.SqlCommand sqlUpdateControllerSequence;
        private System.Data.SqlClient.SqlCommand sqlUpdateControllerCamera;
        private System.Data.SqlClient.SqlCommand sqlDeleteTableData;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true), not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Component's Dispose also removes this instance from any container it was added to
            // through the second constructor.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources 
                = new System.ComponentModel.ComponentResourceManager(typeof(SqlControllerNumberSetting));
            this.sqlGetControllerSequence = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlGetControllerCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlGetControllerGroup = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateControllerGroup = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateControllerSequence = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateControllerCamera = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteTableData = new System.Data.SqlClient.SqlCommand();
            // 
            // sqlGetControllerSequence
            // 
            this.sqlGetControllerSequence.CommandText = resources.GetString("sqlGetControllerSequence.CommandText");
            this.sqlGetControllerSequence.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\as100;Initial Catalog=ASDB;Persist Security Info=True;User ID" +
                "=sa";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlGetControllerCamera
            // 
            this.sqlGetControllerCamera.CommandText = resources.GetString("sqlGetControllerCamera.CommandText");
            this.sqlGetControllerCamera.Connection = this.sqlConnection1;
            //
            // sqlGetControllerGroup
            // 
            this.sqlGetControllerGroup.CommandText = resources.GetString("sqlGetControllerGroup.CommandText");
            this.sqlGetControllerGroup.Connection = this.sqlConnection1;
            // 
            // sqlUpdateControllerGroup
            // 
            this.sqlUpdateControllerGroup.CommandText = "INSERT INTO T_MCONTROLLER_GROUP_INFO\r\n                      (GROUP_SEQ, CONTROLL" +
                "ER_GROUP_ID)\r\nVALUES         (@GroupSeq,@ControllerGroupId)";
            this.sqlUpdateControllerGroup.Connection = this.sqlConnection1;
            this.sqlUpdateControllerGroup.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@GroupSeq", System.Data.SqlDbType.Int, 4, "GROUP_SEQ"),
            new System.Data.SqlClient.SqlParameter("@ControllerGroupId", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_GROUP_ID")});
            // 
            // sqlUpdateControllerSequence
            // 
            this.sqlUpdateControllerSequence.CommandText = "INSERT INTO T_MCONTROLLER_SEQUENCE_INFO\r\n                      (SEQUENCE_SEQ, C" +
                "ONTROLLER_SEQUENCE_ID)\r\nVALUES         (@sequenceSeq,@controllerSequenceId)";
            this.sqlUpdateControllerSequence.Connection = this.sqlConnection1;
            this.sqlUpdateControllerSequence.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@sequenceSeq", System.Data.SqlDbType.Int, 4, "SEQUENCE_SEQ"),
            new System.Data.SqlClient.SqlParameter("@controllerSequenceId", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_SEQUENCE_ID")});
            // 
            // sqlUpdateControllerCamera
            // 
            this.sqlUpdateControllerCamera.CommandText = "INSERT INTO T_MCONTROLLER_CAMERA_INFO\r\n                      (CAMERA_ID, EQUI" +
                "PMENT_ID, CONTROLLER_CAMERA_ID)\r\nVALUES         (@cameraId,@equipmentId,@con" +
                "trollerCameraId)";
            this.sqlUpdateControllerCamera.Connection = this.sqlConnection1;
            this.sqlUpdateControllerCamera.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@cameraId", System.Data.SqlDbType.Int, 4, "CAMERA_ID"),
            new System.Data.SqlClient.SqlParameter("@equipmentId", System.Data.SqlDbType.Int, 4, "EQUIPMENT_ID"),
            new System.Data.SqlClient.SqlParameter("@controllerCameraId", System.Data.SqlDbType.NVarChar, 50, "CONTROLLER_CAMERA_ID")});
            // 
            // sqlDeleteTableData
            // 
            this.sqlDeleteTableData.CommandText = "DELETE FROM @tableName";
            this.sqlDeleteTableData.Connection = this.sqlConnection1;
            this.sqlDeleteTableData.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@tableName", System.Data.SqlDbType.Text)});

        }
#endregion
    }

}

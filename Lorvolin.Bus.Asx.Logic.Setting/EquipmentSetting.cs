using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.Logic.AsDB;
using FW = Lorvolin.Bus.Asx.FW;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using DBConnection = Lorvolin.Bus.Asx.FW.DBConnectionLib.DBConnection;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器設定クラス
    /// </summary>
    public class EquipmentSetting
    {
        /// <summary>
        /// The three type codes stored in EQUIPMENT_TYPE. The full-list overload groups equipment
        /// by them in its switch, so a row with any other type value is read but left out of that
        /// list.
        /// </summary>
        public const short EquipmentTypeRecorder = 0;
        /// <summary>
        /// Equipment of this type is returned last by the full-list overload, sorted by camera
        /// name, and has its own add and update methods.
        /// </summary>
        public const short EquipmentTypeIndependentCamera = 1;
        /// <summary>
        /// Encoders are returned after recorders and before independent cameras in the full list.
        /// </summary>
        public const short EquipmentTypeEncoder = 2;
    
        /// <summary>
        /// These names are passed as the paramName of the Argument exceptions thrown by the public
        /// methods, so callers can tell which argument failed.
        /// </summary>
        private const string ARGUMENT_NAME_NEW_EQUIPMENT = "newEquipment";
        /// <summary>
        /// Used when a new equipment is passed with a camera whose CameraId is not 0.
        /// </summary>
        private const string ARGUMENT_NAME_NEW_CAMERA = "newEquipment(Included the existing camera.)";
        private const string ARGUMENT_NAME_EQUIPMENT = "equipment";
        private const string ARGUMENT_NAME_CAMERA = "camera";
        /// <summary>
        /// Used both when an update finds no stored row for the id and when a delete or usage check
        /// gets an EquipmentId of 0.
        /// </summary>
        private const string EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED = "Equipment Info was not registered in DataBase.";
        /// <summary>
        /// Thrown by the update methods when the model's DispCatalogName differs from the stored
        /// DISP_CATALOG_NAME.
        /// </summary>
        private const string EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH =
            "Equipment Info is mismatch with DataBase entry.(Column:CATALOG_NAME).";
        private const string EXCEPTION_MESSAGE_IP_ADDRESS_MISMATCH =
            "Equipment Info is mismatch with DataBase entry.(Column:IP_ADDRESS).";
        private const string EXCEPTION_MESSAGE_HTTP_PORT_NO_MISMATCH =
            "Equipment Info is mismatch with DataBase entry.(Column:HTTP_PORT_NO).";
        
        /// <summary>機器情報取得メソッド</summary>
        /// <returns>指定した機器情報を取得する。</returns>
        public RetValue GetEquipmentInfoList(short equipmentType, out Collection<EquipmentModel> equipments)
        {
            // Both overloads log the same method name, so the trace alone does not show which one
            // ran.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.GetEquipmentInfoList()");

            // The out collection is created before the query, so callers always receive a non-null
            // collection.
            equipments = new Collection<EquipmentModel>();

            // DB情報取得
            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // The type is set on the command object before the callback is handed to
                // ExecTransCommand. The rows the callback loads are read afterwards from
                // ses.EquipmentSettingDs.
                ses.EquipmentType = equipmentType;
                // The callback runs inside ExecTransCommand. Its result is the filled dataset, not
                // a return value.
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetEquipmentInfoExecTransByEquipmentType);
                DBConnection.ExecTransCommand(callback);

                // データ作成
                string keyEqId = string.Format(formatCultureInfo, "{0:S} = {{0:D}}", ses.EquipmentSettingDs.T_MCAMERA.EQUIPMENT_IDColumn.ColumnName);
                EquipmentModel equipment;
                string sqlFilter;
                CameraModel camera;

                // Equipment is returned in the order the rows appear in T_MEQUIPMENT after the
                // query.
                foreach (EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow in ses.EquipmentSettingDs.T_MEQUIPMENT)
                {
                    equipment = new EquipmentModel();
                    // Copies only the equipment columns. The camera list is filled from T_MCAMERA
                    // in the loop below.
                    GetMEquipmentRowValues(eqRow, equipment);
                    // Uses the fixed en-US culture so the number in the filter expression does not
                    // depend on the machine's culture.
                    sqlFilter = string.Format(formatCultureInfo, keyEqId, eqRow.EQUIPMENT_ID);
                    // Select returns the rows whose EQUIPMENT_ID matches this equipment. The as
                    // cast relies on the typed table building its row arrays as T_MCAMERARow[]; a
                    // plain DataRow[] would make the cast give null.
                    foreach (EquipmentSettingDataSet.T_MCAMERARow camRow in
                        ses.EquipmentSettingDs.T_MCAMERA.Select(sqlFilter) as EquipmentSettingDataSet.T_MCAMERARow[])
                    {
                        // A fresh CameraModel is made for each row, so no camera object is shared
                        // between equipment models.
                        camera = new CameraModel();
                        GetMCameraRowValues(camRow, camera);
                        // Adding the same ChannelId twice to CameraList throws, so each equipment
                        // may have only one camera per channel.
                        equipment.CameraList.Add(camera.ChannelId, camera);
                    }
                    // Equipment is added even when no camera row matched, in which case it has an
                    // empty CameraList.
                    equipments.Add(equipment);
                }
            }

            // 結果判定
            if (equipments.Count > 0)
            {
                // At least one equipment of the requested type was found.
                return RetValue.OK;
            }
            // No rows is reported with OK_NG_RECORD. The out collection is then empty, not null.
            return RetValue.OK_NG_RECORD;

        }

        /// <summary>機器情報取得メソッド</summary>
        /// <returns>登録されている全機器情報を取得（レコーダー/カメラ/エンコーダ）</returns>
        public RetValue GetEquipmentInfoList(out Collection<EquipmentModel> equipmentsData)
        {
            // Unlike the typed overload, this one returns every type, grouped and ordered as
            // described below.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.GetEquipmentInfoList()");

            // 返却用機器情報
            equipmentsData = new Collection<EquipmentModel>();

            // DB情報取得
            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // No filter property is set on ses before this callback, unlike the typed
                // overload, which sets EquipmentType.
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetEquipmentInfoExecTrans);
                DBConnection.ExecTransCommand(callback);

                // Separate groups fix the output order: recorders, then encoders, then independent
                // cameras.
                Collection<EquipmentModel> recorders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> encorders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> cameras = new Collection<EquipmentModel>();
                // Builds the same filter template as the typed overload. It is filled once per
                // equipment row.
                string keyEqId = string.Format(formatCultureInfo, "{0:S} = {{0:D}}", ses.EquipmentSettingDs.T_MCAMERA.EQUIPMENT_IDColumn.ColumnName);
                EquipmentModel equipment;
                string sqlFilter;
                CameraModel equipmentCamera;
                // 独立カメラ用
                EquipmentModel[] indpEquipmentTemp;
                // Holds one sort key per independent-camera equipment, at the same index as that
                // equipment in indpEquipmentTemp.
                string[] indpCameraTemp;

                // データ作成
                foreach (EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow in ses.EquipmentSettingDs.T_MEQUIPMENT)
                {
                    // Builds each model and its camera list in the same way as the typed overload,
                    // before sorting it into a group by type.
                    equipment = new EquipmentModel();
                    GetMEquipmentRowValues(eqRow, equipment);
                    sqlFilter = string.Format(formatCultureInfo, keyEqId, eqRow.EQUIPMENT_ID);
                    // カメラリスト
                    foreach (EquipmentSettingDataSet.T_MCAMERARow camRow in
                        ses.EquipmentSettingDs.T_MCAMERA.Select(sqlFilter) as EquipmentSettingDataSet.T_MCAMERARow[])
                    {
                        equipmentCamera = new CameraModel();
                        GetMCameraRowValues(camRow, equipmentCamera);
                        equipment.CameraList.Add(equipmentCamera.ChannelId, equipmentCamera);
                    }
                    // The constants used in this switch must stay distinct compile-time values to
                    // remain valid case labels.
                    switch (equipment.EquipmentType)
                    {
                        // Any EquipmentType not matched by one of these cases is skipped and does
                        // not appear in the result.
                        case EquipmentTypeRecorder:
                            recorders.Add(equipment);
                            break;
                        case EquipmentTypeIndependentCamera:
                            cameras.Add(equipment);
                            break;
                        case EquipmentTypeEncoder:
                            encorders.Add(equipment);
                            break;
                    }
                }
                // データ設定(レコーダー)
                foreach (EquipmentModel eqItem in recorders)
                {
                    // Recorders keep the order in which their rows were read.
                    equipmentsData.Add(eqItem);
                }
                // データ設定(エンコーダ)
                foreach (EquipmentModel eqItem in encorders)
                {
                    // Encoders follow all recorders.
                    equipmentsData.Add(eqItem);
                }
                // データ設定(カメラ)
                indpEquipmentTemp = new EquipmentModel[cameras.Count];
                // Both arrays are sized from the same count so that Array.Sort can reorder them
                // together.
                indpCameraTemp = new string[cameras.Count];
                int ix = 0;
                foreach (EquipmentModel eqItem in cameras)
                {
                    indpEquipmentTemp[ix] = eqItem;
                    // The inner loop runs once per camera of this equipment. With no cameras it
                    // does not run, and the key stays null.
                    foreach (KeyValuePair<int, CameraModel> cameraItem in eqItem.CameraList)
                    {
                        // Each pass overwrites the key. An equipment with several cameras is
                        // therefore sorted by the name of the last camera enumerated.
                        indpCameraTemp[ix] = cameraItem.Value.CameraName;
                        indpEquipmentTemp[ix] = eqItem;
                    }
                    // ix advances once per equipment, not once per camera, so both arrays stay the
                    // same length as cameras.Count.
                    ix++;
                }
                // Sorts the equipment array in step with the name array, so independent cameras
                // are returned ordered by camera name. Recorders and encoders keep database row
                // order.
                Array.Sort(indpCameraTemp, indpEquipmentTemp);
                // Clears only the local grouping list. The equipment objects are still held by the
                // sorted array.
                cameras.Clear();
                // Appends the sorted equipment after the encoders. For keys "Lobby" and "Gate",
                // the Gate equipment comes first. Array.Sort compares string keys with the current
                // culture and puts null keys first.
                for (int ixe = 0; ixe < indpEquipmentTemp.Length; ixe++)
                {
                    equipmentsData.Add(indpEquipmentTemp[ixe]);
                }
            }

            // 結果判定
            if (equipmentsData.Count > 0)
            {
                // At least one equipment of any type was returned.
                return RetValue.OK;
            }
            // Nothing matched the three known types or no rows were read. The out collection is
            // empty.
            return RetValue.OK_NG_RECORD;

        }

        /// <summary>
        /// 機器情報追加メソッド
        /// </summary>
        public RetValue AddEquipmentInfo(EquipmentModel newEquipment)
        {
            // Logs the entry point for tracing before any argument is checked.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.AddEquipmentInfo()");

            // 引数チェック
            if (newEquipment == null)
            {
                // A null model is rejected before any database work begins.
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }
            else if (newEquipment.EquipmentId != 0)
            {
                // A non-zero EquipmentId means the model already has a stored key, so it cannot be
                // added again.
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }
            // Every camera must also be new. Non-zero CameraIds are rejected so that existing
            // cameras cannot be attached through an add.
            foreach (CameraModel item in newEquipment.CameraList.Values)
            {
                // The check runs before any row is staged, so a rejected call leaves the dataset
                // and database untouched.
                if (item.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            // One command object holds the dataset used both to stage the rows and to read back
            // the keys after the insert.
            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // 機器情報登録(T_MEQUIPMENT)
                EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                // Copies the model into the new row, including its EquipmentId of 0 and every
                // nullable summer-time and terminal column.
                this.SetMEquipmentRowValues(eqRow, newEquipment);
                // The timestamp columns are filled with DateTime.MinValue rather than left unset
                // when the row is added.
                eqRow.INS_DATETIME = DateTime.MinValue;
                eqRow.UPD_DATETIME = DateTime.MinValue;
                // The key is later read from T_MEQUIPMENT[0], which relies on this being the first
                // row in the table.
                ses.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(eqRow);

                // カメラ情報登録(T_MCAMERA)
                this.SyncMCamera(ses.EquipmentSettingDs.T_MCAMERA, newEquipment);

                // 機器情報挿入
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.InsertEquipmentInfo);
                // InsertEquipmentInfo runs inside ExecTransCommand and reports its outcome through
                // ses.SqlResult, which is checked next.
                DBConnection.ExecTransCommand(callback);

                // On a failed insert the model is returned untouched. EquipmentId and CameraIds
                // stay 0 or negative.
                if (ses.SqlResult != RetValue.OK)
                {
                    // The non-OK code from the command is passed straight to the caller.
                    return ses.SqlResult;
                }

                // 入力データにキーを設定する
                newEquipment.EquipmentId = ses.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;
                // The format is filled with a number using en-US, so a channel id of 3 gives the
                // filter "CHANNEL_ID = 3".
                string camFilter = ses.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // Each model camera is matched to its row by channel, because the temporary
                // negative ids were replaced when the row was stored.
                foreach (CameraModel camItem in newEquipment.CameraList.Values)
                {
                    // Finds the camera's row by channel. Select skips rows marked deleted, so the
                    // new row is found. Indexing with [0] throws if no row has that channel, which
                    // requires every model camera to have been added by SyncMCamera.
                    EquipmentSettingDataSet.T_MCAMERARow camRow = ses.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, camFilter, camItem.ChannelId))[0]
                        as EquipmentSettingDataSet.T_MCAMERARow;
                    // Overwrites the model's temporary negative CameraId with the CAMERA_ID the
                    // row now holds.
                    camItem.CameraId = camRow.CAMERA_ID;
                }

            }
            // OK is returned only after the equipment id and every camera id have been copied back
            // into the caller's model.
            return RetValue.OK;
        }

        
        /// <summary>
        /// 機器情報追加メソッド(独立カメラ用)
        /// </summary>
        public RetValue AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            // Logs the same method name as AddEquipmentInfo, so the trace does not tell the two
            // add methods apart.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.AddEquipmentInfo()");

            // 引数チェック
            if (newEquipment == null)
            {
                // The argument rules are the same as in AddEquipmentInfo: the model must be
                // non-null and unsaved.
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }
            else if (newEquipment.EquipmentId != 0)
            {
                // A model that already has an EquipmentId is rejected.
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }
            foreach (CameraModel item in newEquipment.CameraList.Values)
            {
                if (item.CameraId != 0)
                {
                    // A camera with a CameraId already set is rejected, as in AddEquipmentInfo.
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            // The staging steps below match AddEquipmentInfo. Only the insert callback differs.
            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // 機器情報登録(T_MEQUIPMENT)
                EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                // The equipment row is filled from the model before the camera rows are merged in.
                this.SetMEquipmentRowValues(eqRow, newEquipment);
                // New rows get DateTime.MinValue in both timestamp columns, as in
                // AddEquipmentInfo.
                eqRow.INS_DATETIME = DateTime.MinValue;
                eqRow.UPD_DATETIME = DateTime.MinValue;
                // The key read after the insert comes from index 0, so this must be the first row
                // in the table.
                ses.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(eqRow);

                // カメラ情報登録(T_MCAMERA)
                this.SyncMCamera(ses.EquipmentSettingDs.T_MCAMERA, newEquipment);

                // 機器情報挿入
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.InsertIndependentEquipmentInfo);
                // InsertIndependentEquipmentInfo takes the place of InsertEquipmentInfo here. Its
                // outcome is read from ses.SqlResult.
                DBConnection.ExecTransCommand(callback);

                // On failure the model's ids are left unassigned, and the SQL result is returned.
                if (ses.SqlResult != RetValue.OK)
                {
                    // The non-OK code is returned as it is.
                    return ses.SqlResult;
                }

                // 入力データにキーを設定する
                newEquipment.EquipmentId = ses.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;
                // With the en-US culture and channel 2, the filter becomes "CHANNEL_ID = 2".
                string camFilter = ses.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (CameraModel camItem in newEquipment.CameraList.Values)
                {
                    // Requires exactly one current row per model channel, as SyncMCamera leaves
                    // it. A missing channel throws IndexOutOfRangeException.
                    EquipmentSettingDataSet.T_MCAMERARow camRow = ses.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, camFilter, camItem.ChannelId))[0]
                        as EquipmentSettingDataSet.T_MCAMERARow;
                    // The model's temporary negative id is replaced by the row's CAMERA_ID.
                    camItem.CameraId = camRow.CAMERA_ID;
                }

            }
            // OK is returned after the keys are copied into the caller's model.
            return RetValue.OK;
        }

        /// <summary>
        /// 機器情報更新メソッド
        /// </summary>
        public RetValue UpdateEquipmentInfo(EquipmentModel equipment)
        {
            // Logs the entry point for tracing before the arguments are checked.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.UpdateEquipmentInfo()");

            // 引数チェック
            if (equipment == null)
            {
                // A null model is rejected before the stored row is loaded.
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }
            else if (equipment.EquipmentId == 0)
            {
                // An EquipmentId of 0 marks an unsaved model, which has no stored row to update.
                throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT);
            }

            // The stored row is loaded into this object's dataset first, and the changes are then
            // staged on that row.
            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // The id is set before the load callback is handed to ExecTransCommand.
                ses.EquipmentId = equipment.EquipmentId;
                // 機器情報を取得
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetEquipmentInfoExecTransByEquipmentId);
                // The camera rows that SyncMCamera merges against are the ones this load places in
                // T_MCAMERA.
                DBConnection.ExecTransCommand(callback);
                // 指定されたIDの機器情報が取得できなかった場合
                if (ses.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0)
                {
                    // A missing row throws rather than returning a code, so nothing is staged or
                    // written.
                    throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
                }

                // 機器情報(T_MEQUIPMENT)を更新する
                EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT[0];
                // カタログネームのチェック（変更不可項目）
                if (eqRow.DISP_CATALOG_NAME != equipment.DispCatalogName)
                {
                    // The check runs before any column is overwritten, so a mismatch leaves the
                    // loaded row unchanged.
                    throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT);
                }

                // Overwrites every column from the model, including EQUIPMENT_ID, which the check
                // above keeps equal to the stored id.
                this.SetMEquipmentRowValues(eqRow, equipment);

                // カメラ情報(T_MCAMERA)を更新する
                this.SyncMCamera(ses.EquipmentSettingDs.T_MCAMERA, equipment);

                // 機器情報更新
                callback = new DBConnection.ExecTransCommandCallback(ses.UpdateEquipmentInfo);
                // Runs the update with the dataset as staged above: the modified equipment row and
                // the camera rows that SyncMCamera updated, added or marked deleted.
                DBConnection.ExecTransCommand(callback);

                // 結果判定
                if (ses.SqlResult != RetValue.OK)
                {
                    // On failure, camera models that were inserted or replaced keep the negative
                    // temporary ids SyncMCamera gave them.
                    return ses.SqlResult;
                }

                // 入力データにキーを設定する
                eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT.Rows[0] as EquipmentSettingDataSet.T_MEQUIPMENTRow;

                // カメラID更新
                string camFilter = ses.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // Every model camera has a current row for its channel after SyncMCamera, so the
                // [0] index finds one.
                foreach (CameraModel camItem in equipment.CameraList.Values)
                {
                    // Reads back camera ids after the update. Replaced or inserted cameras had
                    // negative temporary ids, so this returns the values now held in the row.
                    EquipmentSettingDataSet.T_MCAMERARow camRow = ses.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, camFilter, camItem.ChannelId))[0]
                        as EquipmentSettingDataSet.T_MCAMERARow;
                    // Cameras that matched keep their old ids. Replaced or new ones get the id
                    // their row now holds.
                    camItem.CameraId = camRow.CAMERA_ID;
                }
            }

            // OK is returned once every camera id in the model reflects the stored rows.
            return RetValue.OK;
        }

        /// <summary>
        /// 機器情報更新メソッド(独立カメラ用)
        /// </summary>
        public RetValue UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            // Logs the same name as UpdateEquipmentInfo, so the trace does not show which update
            // method ran.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.UpdateEquipmentInfo()");

            // 引数チェック
            if (equipment == null)
            {
                // The argument rules match UpdateEquipmentInfo.
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }
            else if (equipment.EquipmentId == 0)
            {
                // An unsaved model with EquipmentId 0 cannot be updated.
                throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT);
            }

            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // The id is set before the load callback so that the stored row for this equipment
                // is loaded.
                ses.EquipmentId = equipment.EquipmentId;
                // 機器情報を取得
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetEquipmentInfoExecTransByEquipmentId);
                // Loads the existing equipment and camera rows that the changes are staged
                // against.
                DBConnection.ExecTransCommand(callback);
                // 指定されたIDの機器情報が取得できなかった場合
                if (ses.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0)
                {
                    // A missing row throws, and nothing is written.
                    throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
                }

                // 機器情報(T_MEQUIPMENT)を更新する
                EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT[0];
                // カタログネームのチェック（変更不可項目）
                if (eqRow.DISP_CATALOG_NAME != equipment.DispCatalogName)
                {
                    // DispCatalogName may not change on update. A mismatch throws before any
                    // column is touched.
                    throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT);
                }

                // Overwrites the loaded row with the model's values, as in UpdateEquipmentInfo.
                this.SetMEquipmentRowValues(eqRow, equipment);

                // カメラ情報(T_MCAMERA)を更新する
                this.SyncMCamera(ses.EquipmentSettingDs.T_MCAMERA, equipment);

                // 機器情報更新
                callback = new DBConnection.ExecTransCommandCallback(ses.UpdateIndependentEquipmentInfo);
                // UpdateIndependentEquipmentInfo takes the place of UpdateEquipmentInfo here. The
                // staging above is the same.
                DBConnection.ExecTransCommand(callback);

                // 結果判定
                if (ses.SqlResult != RetValue.OK)
                {
                    // The non-OK code is returned, and the model's camera ids are not read back.
                    return ses.SqlResult;
                }

                // 入力データにキーを設定する
                eqRow = ses.EquipmentSettingDs.T_MEQUIPMENT.Rows[0] as EquipmentSettingDataSet.T_MEQUIPMENTRow;

                // カメラID更新
                string camFilter = ses.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // Each model camera is looked up by channel to copy its stored id back.
                foreach (CameraModel camItem in equipment.CameraList.Values)
                {
                    // Reads back camera ids after the update, in the same way as in
                    // UpdateEquipmentInfo.
                    EquipmentSettingDataSet.T_MCAMERARow camRow = ses.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, camFilter, camItem.ChannelId))[0]
                        as EquipmentSettingDataSet.T_MCAMERARow;
                    // The model ends up holding the CAMERA_ID of the row for its channel.
                    camItem.CameraId = camRow.CAMERA_ID;
                }
            }

            // OK is returned after the ids have been copied back.
            return RetValue.OK;
        }

        /// <summary>
        /// 機器情報削除メソッド
        /// </summary>
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            // The traced name differs from the method name, so log searches must use the name
            // written here.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.DeleteEquipmentInfoUsage()");

            // 引数チェック
            if (equipment == null)
            {
                // A null model is rejected before the command object is created.
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }
            else if (equipment.EquipmentId == 0)
            {
                // Unlike the update methods, an id of 0 is reported with the not-registered
                // message.
                throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
            }


            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // Only the id is used. The cameras in the model play no part in the delete.
                ses.EquipmentId = equipment.EquipmentId;
                // 削除
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.DeleteEquipmentInfo);
                // No result is read after the command, and the method returns nothing, so a
                // failure shows only if the command throws.
                DBConnection.ExecTransCommand(callback);
            }

        }

        /// <summary>
        /// 機器情報削除確認メソッド
        /// </summary>
        public EquipmentUsageStatus ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // Logs the entry point for tracing before the arguments are checked.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.ConfirmEquipmentInfoUsage()");

            // 引数チェック
            if (equipment == null)
            {
                // A null model is rejected.
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }
            else if (equipment.EquipmentId == 0)
            {
                // An id of 0 is rejected with the not-registered message, as in
                // DeleteEquipmentInfo.
                throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
            }


            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // Checks each camera in turn and returns the first status other than NotUse. An
                // equipment with no cameras reports NotUse without any query.
                foreach (CameraModel camItem in equipment.CameraList.Values)
                {
                    // One command object is reused, so CameraId must be set before each callback.
                    ses.CameraId = camItem.CameraId;
                    // 削除確認
                    DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetCameraUsage);
                    // The usage query runs once per camera, in the order CameraList enumerates its
                    // values.
                    DBConnection.ExecTransCommand(callback);

                    // The loop stops at the first camera found in use. Cameras after it are not
                    // queried.
                    if (EquipmentUsageStatus.NotUse != ses.EquipmentUsage)
                    {
                        return ses.EquipmentUsage;
                    }
                }
            }

            // Reached when every camera reported NotUse or the list was empty.
            return EquipmentUsageStatus.NotUse;
        }

        /// <summary>
        /// カメラ情報削除確認メソッド
        /// </summary>
        public EquipmentUsageStatus ConfirmCameraInfoUsage(CameraModel camera)
        {
            // Logs the entry point for tracing before the argument is checked.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentSetting.ConfirmCameraInfoUsage()");

            // 引数チェック
            if (camera == null)
            {
                // Only null is rejected. No CameraId value is refused here.
                throw new ArgumentNullException(ARGUMENT_NAME_CAMERA);
            }

            using (SqlEquipmentSetting ses = new SqlEquipmentSetting())
            {
                // The CameraId is passed as it is, with no zero check. An unsaved camera is
                // queried with id 0.
                ses.CameraId = camera.CameraId;
                // 削除確認
                DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(ses.GetCameraUsage);
                // The single usage query for this camera fills ses.EquipmentUsage.
                DBConnection.ExecTransCommand(callback);
                // The status is returned from inside the using block, and the command object is
                // still disposed.
                return ses.EquipmentUsage;
            }

        }

        /// <summary>
        /// T_MEQUIPMENT行から情報を取得
        /// </summary>
        /// <remarks>CameraList（カメラ情報）については取得しない。</remarks>
        /// <param name="eqRow"></param>
        /// <param name="equipment"></param>
        private void GetMEquipmentRowValues(EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow, EquipmentModel equipment)
        {
            // Copies every equipment column into the model. The caller fills CameraList
            // separately.
            equipment.EquipmentId = eqRow.EQUIPMENT_ID;
            equipment.CatalogName = eqRow.CATALOG_NAME;
            equipment.DispCatalogName = eqRow.DISP_CATALOG_NAME;
            equipment.VersionNo = eqRow.VERSION_NO;
            equipment.EquipmentName = eqRow.EQUIPMENT_NAME;
            // This is the value the full-list overload switches on to group equipment.
            equipment.EquipmentType = eqRow.EQUIPMENT_TYPE;
            equipment.IPAddress = eqRow.IP_ADDRESS;
            equipment.HttpPortNo = eqRow.HTTP_PORT_NO;
            equipment.FtpPortNo = eqRow.FTP_PORT_NO;
            equipment.MacAddress = eqRow.MAC_ADDRESS;
            equipment.TimeZone = eqRow.TIME_ZONE;
            equipment.TimeZoneType = eqRow.TIME_ZONE_TYPE;
            // Nullable columns must be tested with Is...Null first, because reading a NULL through
            // the typed property throws StrongTypingException.
            equipment.SummerOnDateTime1 = eqRow.IsSUMMER_ON_DATETIME1Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME1);
            equipment.SummerOffDateTime1 = eqRow.IsSUMMER_OFF_DATETIME1Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME1);
            // Each on and off column is checked for NULL on its own, so an on time can be present
            // while its off time is null.
            equipment.SummerOnDateTime2 = eqRow.IsSUMMER_ON_DATETIME2Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME2);
            equipment.SummerOffDateTime2 = eqRow.IsSUMMER_OFF_DATETIME2Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME2);
            equipment.SummerOnDateTime3 = eqRow.IsSUMMER_ON_DATETIME3Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME3);
            equipment.SummerOffDateTime3 = eqRow.IsSUMMER_OFF_DATETIME3Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME3);
            equipment.SummerOnDateTime4 = eqRow.IsSUMMER_ON_DATETIME4Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME4);
            equipment.SummerOffDateTime4 = eqRow.IsSUMMER_OFF_DATETIME4Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME4);
            equipment.SummerOnDateTime5 = eqRow.IsSUMMER_ON_DATETIME5Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME5);
            equipment.SummerOffDateTime5 = eqRow.IsSUMMER_OFF_DATETIME5Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME5);
            equipment.SummerOnDateTime6 = eqRow.IsSUMMER_ON_DATETIME6Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME6);
            equipment.SummerOffDateTime6 = eqRow.IsSUMMER_OFF_DATETIME6Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME6);
            equipment.SummerOnDateTime7 = eqRow.IsSUMMER_ON_DATETIME7Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME7);
            equipment.SummerOffDateTime7 = eqRow.IsSUMMER_OFF_DATETIME7Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME7);
            equipment.SummerOnDateTime8 = eqRow.IsSUMMER_ON_DATETIME8Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME8);
            equipment.SummerOffDateTime8 = eqRow.IsSUMMER_OFF_DATETIME8Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME8);
            equipment.SummerOnDateTime9 = eqRow.IsSUMMER_ON_DATETIME9Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME9);
            equipment.SummerOffDateTime9 = eqRow.IsSUMMER_OFF_DATETIME9Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME9);
            equipment.SummerOnDateTime10 = eqRow.IsSUMMER_ON_DATETIME10Null() ? null : new DateTime?(eqRow.SUMMER_ON_DATETIME10);
            equipment.SummerOffDateTime10 = eqRow.IsSUMMER_OFF_DATETIME10Null() ? null : new DateTime?(eqRow.SUMMER_OFF_DATETIME10);
            // The flags and resolution values are copied directly, without NULL checks.
            equipment.UseHttpFlag = eqRow.USE_HTTP_FLG;
            equipment.UseFtpFlag = eqRow.USE_FTP_FLG;
            equipment.LiveResolutionScreen1 = eqRow.LIVE_RESOLUTION_SCREEN1;
            equipment.LiveResolutionScreen4 = eqRow.LIVE_RESOLUTION_SCREEN4;
            // Terminal columns follow the same NULL rule. A NULL column becomes a null long? in
            // the model.
            equipment.Terminal1Camera164 = eqRow.IsTERMINAL1_CAM1_64Null() ? null : new long?(eqRow.TERMINAL1_CAM1_64);
            // The pattern repeats for terminals 2 to 32. Each NULL column becomes null on its own.
            equipment.Terminal2Camera164 = eqRow.IsTERMINAL2_CAM1_64Null() ? null : new long?(eqRow.TERMINAL2_CAM1_64);
            equipment.Terminal3Camera164 = eqRow.IsTERMINAL3_CAM1_64Null() ? null : new long?(eqRow.TERMINAL3_CAM1_64);
            equipment.Terminal4Camera164 = eqRow.IsTERMINAL4_CAM1_64Null() ? null : new long?(eqRow.TERMINAL4_CAM1_64);
            equipment.Terminal5Camera164 = eqRow.IsTERMINAL5_CAM1_64Null() ? null : new long?(eqRow.TERMINAL5_CAM1_64);
            equipment.Terminal6Camera164 = eqRow.IsTERMINAL6_CAM1_64Null() ? null : new long?(eqRow.TERMINAL6_CAM1_64);
            equipment.Terminal7Camera164 = eqRow.IsTERMINAL7_CAM1_64Null() ? null : new long?(eqRow.TERMINAL7_CAM1_64);
            equipment.Terminal8Camera164 = eqRow.IsTERMINAL8_CAM1_64Null() ? null : new long?(eqRow.TERMINAL8_CAM1_64);
            equipment.Terminal9Camera164 = eqRow.IsTERMINAL9_CAM1_64Null() ? null : new long?(eqRow.TERMINAL9_CAM1_64);
            equipment.Terminal10Camera164 = eqRow.IsTERMINAL10_CAM1_64Null() ? null : new long?(eqRow.TERMINAL10_CAM1_64);
            equipment.Terminal11Camera164 = eqRow.IsTERMINAL11_CAM1_64Null() ? null : new long?(eqRow.TERMINAL11_CAM1_64);
            equipment.Terminal12Camera164 = eqRow.IsTERMINAL12_CAM1_64Null() ? null : new long?(eqRow.TERMINAL12_CAM1_64);
            equipment.Terminal13Camera164 = eqRow.IsTERMINAL13_CAM1_64Null() ? null : new long?(eqRow.TERMINAL13_CAM1_64);
            equipment.Terminal14Camera164 = eqRow.IsTERMINAL14_CAM1_64Null() ? null : new long?(eqRow.TERMINAL14_CAM1_64);
            equipment.Terminal15Camera164 = eqRow.IsTERMINAL15_CAM1_64Null() ? null : new long?(eqRow.TERMINAL15_CAM1_64);
            equipment.Terminal16Camera164 = eqRow.IsTERMINAL16_CAM1_64Null() ? null : new long?(eqRow.TERMINAL16_CAM1_64);
            equipment.Terminal17Camera164 = eqRow.IsTERMINAL17_CAM1_64Null() ? null : new long?(eqRow.TERMINAL17_CAM1_64);
            equipment.Terminal18Camera164 = eqRow.IsTERMINAL18_CAM1_64Null() ? null : new long?(eqRow.TERMINAL18_CAM1_64);
            equipment.Terminal19Camera164 = eqRow.IsTERMINAL19_CAM1_64Null() ? null : new long?(eqRow.TERMINAL19_CAM1_64);
            equipment.Terminal20Camera164 = eqRow.IsTERMINAL20_CAM1_64Null() ? null : new long?(eqRow.TERMINAL20_CAM1_64);
            equipment.Terminal21Camera164 = eqRow.IsTERMINAL21_CAM1_64Null() ? null : new long?(eqRow.TERMINAL21_CAM1_64);
            equipment.Terminal22Camera164 = eqRow.IsTERMINAL22_CAM1_64Null() ? null : new long?(eqRow.TERMINAL22_CAM1_64);
            equipment.Terminal23Camera164 = eqRow.IsTERMINAL23_CAM1_64Null() ? null : new long?(eqRow.TERMINAL23_CAM1_64);
            equipment.Terminal24Camera164 = eqRow.IsTERMINAL24_CAM1_64Null() ? null : new long?(eqRow.TERMINAL24_CAM1_64);
            equipment.Terminal25Camera164 = eqRow.IsTERMINAL25_CAM1_64Null() ? null : new long?(eqRow.TERMINAL25_CAM1_64);
            equipment.Terminal26Camera164 = eqRow.IsTERMINAL26_CAM1_64Null() ? null : new long?(eqRow.TERMINAL26_CAM1_64);
            equipment.Terminal27Camera164 = eqRow.IsTERMINAL27_CAM1_64Null() ? null : new long?(eqRow.TERMINAL27_CAM1_64);
            equipment.Terminal28Camera164 = eqRow.IsTERMINAL28_CAM1_64Null() ? null : new long?(eqRow.TERMINAL28_CAM1_64);
            equipment.Terminal29Camera164 = eqRow.IsTERMINAL29_CAM1_64Null() ? null : new long?(eqRow.TERMINAL29_CAM1_64);
            equipment.Terminal30Camera164 = eqRow.IsTERMINAL30_CAM1_64Null() ? null : new long?(eqRow.TERMINAL30_CAM1_64);
            equipment.Terminal31Camera164 = eqRow.IsTERMINAL31_CAM1_64Null() ? null : new long?(eqRow.TERMINAL31_CAM1_64);
            equipment.Terminal32Camera164 = eqRow.IsTERMINAL32_CAM1_64Null() ? null : new long?(eqRow.TERMINAL32_CAM1_64);

        }

        /// <summary>
        /// T_MEQUIPMENT行に対して値を設定
        /// </summary>
        /// <remarks>CameraList（カメラ情報）については設定しない。</remarks>
        /// <param name="eqRow"></param>
        /// <param name="equipment"></param>
        private void SetMEquipmentRowValues(EquipmentSettingDataSet.T_MEQUIPMENTRow eqRow, EquipmentModel equipment)
        {
            // EquipmentId is written too. It is 0 when adding and the stored id when updating.
            eqRow.EQUIPMENT_ID = equipment.EquipmentId;
            // CATALOG_NAME is overwritten even on update. Only DISP_CATALOG_NAME is checked
            // against the stored row.
            eqRow.CATALOG_NAME = equipment.CatalogName;
            eqRow.DISP_CATALOG_NAME = equipment.DispCatalogName;
            eqRow.VERSION_NO = equipment.VersionNo;
            eqRow.EQUIPMENT_NAME = equipment.EquipmentName;
            // The casts to byte keep only the low 8 bits in an unchecked context, so a value of
            // 256 would be stored as 0. Types and the other byte-cast settings must stay within 0
            // to 255.
            eqRow.EQUIPMENT_TYPE = (byte)equipment.EquipmentType;
            // String columns are assigned as they are, so a null model value reaches the typed
            // property unchanged.
            eqRow.IP_ADDRESS = equipment.IPAddress;
            eqRow.HTTP_PORT_NO = equipment.HttpPortNo;
            eqRow.FTP_PORT_NO = equipment.FtpPortNo;
            eqRow.MAC_ADDRESS = equipment.MacAddress;
            eqRow.TIME_ZONE = equipment.TimeZone;
            // TimeZoneType is narrowed to byte in the same way as EQUIPMENT_TYPE.
            eqRow.TIME_ZONE_TYPE = (byte)equipment.TimeZoneType;
            // Each null nullable property becomes a database NULL through the row's Set...Null
            // method. Assigning null directly to the typed column is not possible.
            if (equipment.SummerOnDateTime1 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME1Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME1 = (DateTime)equipment.SummerOnDateTime1;
            }
            // Each off time is handled separately from its on time, so the two can differ in
            // nullness.
            if (equipment.SummerOffDateTime1 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME1Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME1 = (DateTime)equipment.SummerOffDateTime1;
            }
            if (equipment.SummerOnDateTime2 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME2Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME2 = (DateTime)equipment.SummerOnDateTime2;
            }
            if (equipment.SummerOffDateTime2 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME2Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME2 = (DateTime)equipment.SummerOffDateTime2;
            }
            if (equipment.SummerOnDateTime3 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME3Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME3 = (DateTime)equipment.SummerOnDateTime3;
            }
            if (equipment.SummerOffDateTime3 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME3Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME3 = (DateTime)equipment.SummerOffDateTime3;
            }
            if (equipment.SummerOnDateTime4 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME4Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME4 = (DateTime)equipment.SummerOnDateTime4;
            }
            if (equipment.SummerOffDateTime4 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME4Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME4 = (DateTime)equipment.SummerOffDateTime4;
            }
            if (equipment.SummerOnDateTime5 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME5Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME5 = (DateTime)equipment.SummerOnDateTime5;
            }
            if (equipment.SummerOffDateTime5 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME5Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME5 = (DateTime)equipment.SummerOffDateTime5;
            }
            if (equipment.SummerOnDateTime6 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME6Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME6 = (DateTime)equipment.SummerOnDateTime6;
            }
            if (equipment.SummerOffDateTime6 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME6Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME6 = (DateTime)equipment.SummerOffDateTime6;
            }
            if (equipment.SummerOnDateTime7 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME7Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME7 = (DateTime)equipment.SummerOnDateTime7;
            }
            if (equipment.SummerOffDateTime7 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME7Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME7 = (DateTime)equipment.SummerOffDateTime7;
            }
            if (equipment.SummerOnDateTime8 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME8Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME8 = (DateTime)equipment.SummerOnDateTime8;
            }
            if (equipment.SummerOffDateTime8 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME8Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME8 = (DateTime)equipment.SummerOffDateTime8;
            }
            if (equipment.SummerOnDateTime9 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME9Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME9 = (DateTime)equipment.SummerOnDateTime9;
            }
            if (equipment.SummerOffDateTime9 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME9Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME9 = (DateTime)equipment.SummerOffDateTime9;
            }
            if (equipment.SummerOnDateTime10 == null)
            {
                eqRow.SetSUMMER_ON_DATETIME10Null();
            }
            else
            {
                eqRow.SUMMER_ON_DATETIME10 = (DateTime)equipment.SummerOnDateTime10;
            }
            if (equipment.SummerOffDateTime10 == null)
            {
                eqRow.SetSUMMER_OFF_DATETIME10Null();
            }
            else
            {
                eqRow.SUMMER_OFF_DATETIME10 = (DateTime)equipment.SummerOffDateTime10;
            }
            // The flags are copied as they are.
            eqRow.USE_HTTP_FLG = equipment.UseHttpFlag;
            eqRow.USE_FTP_FLG = equipment.UseFtpFlag;
            // Both resolution values are narrowed to byte and must stay within 0 to 255.
            eqRow.LIVE_RESOLUTION_SCREEN1 = (byte)equipment.LiveResolutionScreen1;
            eqRow.LIVE_RESOLUTION_SCREEN4 = (byte)equipment.LiveResolutionScreen4;
            // The 32 terminal columns follow the same pattern: a null property becomes a database
            // NULL, and a value is unwrapped to long.
            if (equipment.Terminal1Camera164 == null)
            {
                eqRow.SetTERMINAL1_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL1_CAM1_64 = (long)equipment.Terminal1Camera164;
            }
            if (equipment.Terminal2Camera164 == null)
            {
                eqRow.SetTERMINAL2_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL2_CAM1_64 = (long)equipment.Terminal2Camera164;
            }
            if (equipment.Terminal3Camera164 == null)
            {
                eqRow.SetTERMINAL3_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL3_CAM1_64 = (long)equipment.Terminal3Camera164;
            }
            if (equipment.Terminal4Camera164 == null)
            {
                eqRow.SetTERMINAL4_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL4_CAM1_64 = (long)equipment.Terminal4Camera164;
            }
            if (equipment.Terminal5Camera164 == null)
            {
                eqRow.SetTERMINAL5_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL5_CAM1_64 = (long)equipment.Terminal5Camera164;
            }
            if (equipment.Terminal6Camera164 == null)
            {
                eqRow.SetTERMINAL6_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL6_CAM1_64 = (long)equipment.Terminal6Camera164;
            }
            if (equipment.Terminal7Camera164 == null)
            {
                eqRow.SetTERMINAL7_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL7_CAM1_64 = (long)equipment.Terminal7Camera164;
            }
            if (equipment.Terminal8Camera164 == null)
            {
                eqRow.SetTERMINAL8_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL8_CAM1_64 = (long)equipment.Terminal8Camera164;
            }
            if (equipment.Terminal9Camera164 == null)
            {
                eqRow.SetTERMINAL9_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL9_CAM1_64 = (long)equipment.Terminal9Camera164;
            }
            if (equipment.Terminal10Camera164 == null)
            {
                eqRow.SetTERMINAL10_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL10_CAM1_64 = (long)equipment.Terminal10Camera164;
            }
            if (equipment.Terminal11Camera164 == null)
            {
                eqRow.SetTERMINAL11_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL11_CAM1_64 = (long)equipment.Terminal11Camera164;
            }
            if (equipment.Terminal12Camera164 == null)
            {
                eqRow.SetTERMINAL12_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL12_CAM1_64 = (long)equipment.Terminal12Camera164;
            }
            if (equipment.Terminal13Camera164 == null)
            {
                eqRow.SetTERMINAL13_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL13_CAM1_64 = (long)equipment.Terminal13Camera164;
            }
            if (equipment.Terminal14Camera164 == null)
            {
                eqRow.SetTERMINAL14_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL14_CAM1_64 = (long)equipment.Terminal14Camera164;
            }
            if (equipment.Terminal15Camera164 == null)
            {
                eqRow.SetTERMINAL15_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL15_CAM1_64 = (long)equipment.Terminal15Camera164;
            }
            if (equipment.Terminal16Camera164 == null)
            {
                eqRow.SetTERMINAL16_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL16_CAM1_64 = (long)equipment.Terminal16Camera164;
            }
            if (equipment.Terminal17Camera164 == null)
            {
                eqRow.SetTERMINAL17_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL17_CAM1_64 = (long)equipment.Terminal17Camera164;
            }
            if (equipment.Terminal18Camera164 == null)
            {
                eqRow.SetTERMINAL18_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL18_CAM1_64 = (long)equipment.Terminal18Camera164;
            }
            if (equipment.Terminal19Camera164 == null)
            {
                eqRow.SetTERMINAL19_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL19_CAM1_64 = (long)equipment.Terminal19Camera164;
            }
            if (equipment.Terminal20Camera164 == null)
            {
                eqRow.SetTERMINAL20_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL20_CAM1_64 = (long)equipment.Terminal20Camera164;
            }
            if (equipment.Terminal21Camera164 == null)
            {
                eqRow.SetTERMINAL21_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL21_CAM1_64 = (long)equipment.Terminal21Camera164;
            }
            if (equipment.Terminal22Camera164 == null)
            {
                eqRow.SetTERMINAL22_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL22_CAM1_64 = (long)equipment.Terminal22Camera164;
            }
            if (equipment.Terminal23Camera164 == null)
            {
                eqRow.SetTERMINAL23_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL23_CAM1_64 = (long)equipment.Terminal23Camera164;
            }
            if (equipment.Terminal24Camera164 == null)
            {
                eqRow.SetTERMINAL24_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL24_CAM1_64 = (long)equipment.Terminal24Camera164;
            }
            if (equipment.Terminal25Camera164 == null)
            {
                eqRow.SetTERMINAL25_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL25_CAM1_64 = (long)equipment.Terminal25Camera164;
            }
            if (equipment.Terminal26Camera164 == null)
            {
                eqRow.SetTERMINAL26_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL26_CAM1_64 = (long)equipment.Terminal26Camera164;
            }
            if (equipment.Terminal27Camera164 == null)
            {
                eqRow.SetTERMINAL27_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL27_CAM1_64 = (long)equipment.Terminal27Camera164;
            }
            if (equipment.Terminal28Camera164 == null)
            {
                eqRow.SetTERMINAL28_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL28_CAM1_64 = (long)equipment.Terminal28Camera164;
            }
            if (equipment.Terminal29Camera164 == null)
            {
                eqRow.SetTERMINAL29_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL29_CAM1_64 = (long)equipment.Terminal29Camera164;
            }
            if (equipment.Terminal30Camera164 == null)
            {
                eqRow.SetTERMINAL30_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL30_CAM1_64 = (long)equipment.Terminal30Camera164;
            }
            if (equipment.Terminal31Camera164 == null)
            {
                eqRow.SetTERMINAL31_CAM1_64Null();
            }
            else
            {
                eqRow.TERMINAL31_CAM1_64 = (long)equipment.Terminal31Camera164;
            }
            if (equipment.Terminal32Camera164 == null)
            {
                eqRow.SetTERMINAL32_CAM1_64Null();
            }
            else
            {
                // The last terminal column. CameraList is not touched here; SyncMCamera handles
                // the camera rows.
                eqRow.TERMINAL32_CAM1_64 = (long)equipment.Terminal32Camera164;
            }
        }

        /// <summary>
        /// T_MCAMERA行から情報を取得
        /// </summary>
        /// <remarks>CameraModel.ethernetboardlistについては取得しない。</remarks>
        /// <param name="cmRow"></param>
        /// <param name="camera"></param>
        private void GetMCameraRowValues(EquipmentSettingDataSet.T_MCAMERARow cmRow, CameraModel camera)
        {
            // Receives the plain text, or the raw column value if decryption fails.
            string strEncrypt = null;
            // Stored passwords are decrypted on read. If decryption throws, the column value is
            // passed through unchanged, so a value that was never encrypted still loads.
            try
            {
                // The decrypted password is returned through the out parameter.
                DBCommon.TDesToString(cmRow.CAMERA_LOG_PASS, out strEncrypt);
            }
            catch
            {
                // The fallback keeps the value that was read, so a failed decryption never stops
                // the whole list from loading.
                strEncrypt = cmRow.CAMERA_LOG_PASS;
            }

            // CameraId carries the stored key that later updates match against.
            camera.CameraId = cmRow.CAMERA_ID;
            camera.CameraName = cmRow.CAMERA_NAME;
            // ChannelId becomes the CameraList key and the value SyncMCamera merges on.
            camera.ChannelId = cmRow.CHANNEL_ID;
            // EquipmentId comes from the camera row itself, not from the equipment being built.
            camera.EquipmentId = cmRow.EQUIPMENT_ID;
            camera.CatalogName = cmRow.CATALOG_NAME;
            camera.DispCatalogName = cmRow.DISP_CATALOG_NAME;
            camera.EncChannelId = cmRow.ENC_CHANNEL_ID;
            camera.VersionNo = cmRow.VERSION_NO;
            camera.CameraLogId = cmRow.CAMERA_LOG_ID;
            // This is either the decrypted password or the raw column value from the fallback.
            camera.CameraLogPass = strEncrypt;
            camera.IPAddress = cmRow.IP_ADDRESS;
            camera.HttpPortNo = cmRow.HTTP_PORT_NO;
            camera.FtpPortNo = cmRow.FTP_PORT_NO;
            camera.GetTarget = cmRow.GET_TARGET;
            camera.PanTiltType = cmRow.PAN_TILT_TYPE;
            camera.TimeZone = cmRow.TIME_ZONE;
            camera.ResolutionType = cmRow.RESOLUTION_TYPE;
            camera.FrameRate = cmRow.FRAME_RATE;
            camera.CompressType = cmRow.COMPRESS_TYPE;
            camera.AudioBitrate = cmRow.AUDIO_BIT_RATE;
            camera.AudionInterval = cmRow.AUDIO_INTERVAL;
            camera.StreamType = cmRow.STREAM_TYPE;
        }

        /// <summary>
        /// T_MCAMERA行に対して値を設定
        /// </summary>
        /// <remarks>CameraModel.ethernetboardlistについては設定しない。</remarks>
        /// <param name="cmRow"></param>
        /// <param name="camera"></param>
        private void SetMCameraRowValues(EquipmentSettingDataSet.T_MCAMERARow cmRow, CameraModel camera)
        {
            // Receives the encrypted text that is stored in CAMERA_LOG_PASS.
            string strDecrypt = null;
            // Only a non-empty password is encrypted. A null or empty value is stored as it is, so
            // reading it back gives the same null or empty value.
            if (!string.IsNullOrEmpty(camera.CameraLogPass))
            {
                // The encrypted form is returned through the out parameter. GetMCameraRowValues
                // reverses this with TDesToString.
                DBCommon.StringToTDes(camera.CameraLogPass, out strDecrypt);
            }
            else
            {
                // Null and empty passwords skip encryption.
                strDecrypt = camera.CameraLogPass;
            }
            // CameraId is either the existing row's id or a negative temporary id set by
            // SyncMCamera.
            cmRow.CAMERA_ID = camera.CameraId;
            cmRow.CAMERA_NAME = camera.CameraName;
            // ChannelId is narrowed to short, so channels must fit in the short range to be stored
            // without wrapping.
            cmRow.CHANNEL_ID = (short)camera.ChannelId;
            // EQUIPMENT_ID comes from the camera model, so the caller sets it before the row is
            // filled.
            cmRow.EQUIPMENT_ID = camera.EquipmentId;
            cmRow.CATALOG_NAME = camera.CatalogName;
            cmRow.DISP_CATALOG_NAME = camera.DispCatalogName;
            // EncChannelId is narrowed to short in the same way as ChannelId.
            cmRow.ENC_CHANNEL_ID = (short)camera.EncChannelId;
            cmRow.VERSION_NO = camera.VersionNo;
            cmRow.CAMERA_LOG_ID = camera.CameraLogId;
            // Holds the encrypted password, or the null or empty value as it was.
            cmRow.CAMERA_LOG_PASS = strDecrypt;
            cmRow.IP_ADDRESS = camera.IPAddress;
            cmRow.HTTP_PORT_NO = camera.HttpPortNo;
            cmRow.FTP_PORT_NO = camera.FtpPortNo;
            // These type and setting values are narrowed to byte and must stay within 0 to 255.
            cmRow.GET_TARGET = (byte)camera.GetTarget;
            cmRow.PAN_TILT_TYPE = (byte)camera.PanTiltType;
            cmRow.TIME_ZONE = camera.TimeZone;
            cmRow.RESOLUTION_TYPE = (byte)camera.ResolutionType;
            // FrameRate and the audio values are copied without narrowing.
            cmRow.FRAME_RATE = camera.FrameRate;
            cmRow.COMPRESS_TYPE = (byte)camera.CompressType;
            cmRow.AUDIO_BIT_RATE = camera.AudioBitrate;
            cmRow.AUDIO_INTERVAL = camera.AudionInterval;
            // StreamType is assigned as it is.
            cmRow.STREAM_TYPE = camera.StreamType;
        }
       

        /// <summary>
        /// カメラ情報T_MCAMERAの同期、不足分新規追加、多い分削除する。
        /// </summary>
        /// <param name="tmCamera"></param>
        /// <param name="equipment"></param>
        private void SyncMCamera(EquipmentSettingDataSet.T_MCAMERADataTable tmCamera, EquipmentModel equipment)
        {
            // チャンネル順にソートされたカメラ情報登録機器行取得
            DataRow[] foundCameraRows = tmCamera.Select("", tmCamera.CHANNEL_IDColumn.ColumnName);
            // ixTm walks foundCameraRows and ixDb walks equipment.CameraList. The rows come from
            // Select with an empty filter, sorted by CHANNEL_ID, taken once before the loop, so
            // rows added during the loop are never visited.
            int ixTm = 0;
            // Advances only when a model camera has been matched, inserted or replaced.
            int ixDb = 0;
            // Gives each new row a temporary CameraId of -1, -2 and so on, so that every pending
            // insert in this pass has its own id. The real ids are read back by channel once the
            // command has run.
            int unRegId = 0;
            // Walks the table rows and the model's cameras together, both ordered by channel, like
            // a merge. For example, if the rows have channels 1, 2 and 4 and the model has 1, 3
            // and 4: channel 1 matches and is updated, row 2 is deleted, camera 3 is inserted, and
            // channel 4 matches. The loop ends only when both sides are used up, so at most one
            // side can be exhausted inside the body.
            while (ixTm < foundCameraRows.Length || ixDb < equipment.CameraList.Count)
            {
                EquipmentSettingDataSet.T_MCAMERARow camRow = null;
                CameraModel camInfo = null;
                // 0 means a matching channel to update or replace, 1 means insert the model
                // camera, and 2 means delete the table row. Exactly one index, or both, moves
                // forward on each pass, so the loop always ends.
                int switchId = -1;
                if (ixTm < foundCameraRows.Length)
                {
                    // Rows already in the snapshot stay in it even after Delete marks them, but
                    // each row is visited only once because ixTm moves past it.
                    camRow = foundCameraRows[ixTm] as EquipmentSettingDataSet.T_MCAMERARow;
                }
                else
                {
                    // Table rows are exhausted, so the current model camera can only be inserted.
                    switchId = 1;
                }

                if (ixDb < equipment.CameraList.Count)
                {
                    // Index access by position assumes CameraList keeps its values in ascending
                    // ChannelId order. The merge depends on that order; unsorted values would pair
                    // the wrong cameras.
                    camInfo = equipment.CameraList.Values[ixDb];
                }
                else
                {
                    // Model cameras are exhausted, so the current table row can only be deleted.
                    switchId = 2;
                }

                // When both sides have a current item, their channels decide the case.
                if ((camInfo != null) && (camRow != null))
                {
                    if (camInfo.ChannelId == camRow.CHANNEL_ID)
                    {
                        // Same channel: case 0 then decides between an in-place update and a
                        // replacement.
                        switchId = 0;
                    }
                    else if (camInfo.ChannelId < camRow.CHANNEL_ID)
                    {
                        // The model's channel is lower than the row's, so no row exists for it yet
                        // and it is inserted. The row waits for the next pass.
                        switchId = 1;
                    }
                    else if (camInfo.ChannelId > camRow.CHANNEL_ID)
                    {
                        // The row's channel is lower than the model's, so the model no longer has
                        // that channel and the row is deleted.
                        switchId = 2;
                    }
                }

                // Each case advances the index of the side it used up.
                switch (switchId)
                {
                    case 0:
                        // The same channel counts as the same camera only if the display catalog
                        // name and the IP address both match. Otherwise the old row is replaced,
                        // which also gives the camera a new CameraId.
                        if ((camInfo.DispCatalogName == camRow.DISP_CATALOG_NAME) && (camInfo.IPAddress == camRow.IP_ADDRESS))
                        {
                            // 登録機器、テーブルに存在、カタログネーム一致、IPアドレス一致、であれば、更新
                            camInfo.EquipmentId = camRow.EQUIPMENT_ID;
                            // The model takes the stored CAMERA_ID, so the caller's camera keeps
                            // its key after an in-place update.
                            camInfo.CameraId = camRow.CAMERA_ID;
                            // Copies the existing keys into the model first, so that writing the
                            // model back keeps the row's CAMERA_ID and EQUIPMENT_ID.
                            this.SetMCameraRowValues(camRow, camInfo);
                        }
                        else
                        {
                            // 機器が入れ替わっていると判断、一度、現行を削除し、新規を登録する。
                            camRow.Delete();
                            // Decrementing before use gives -1 to the first pending row, then -2,
                            // and so on.
                            unRegId--;
                            // The model holds this temporary id until the public method reads the
                            // real one back by channel.
                            camInfo.CameraId = unRegId;
                            EquipmentSettingDataSet.T_MCAMERARow newCamRow = tmCamera.NewT_MCAMERARow();
                            // In this branch camInfo.EquipmentId is not reassigned, so the new row
                            // takes whatever EquipmentId the model camera already holds.
                            this.SetMCameraRowValues(newCamRow, camInfo);
                            // The replacement row gets the same DateTime.MinValue timestamps as
                            // other new rows.
                            newCamRow.INS_DATETIME = DateTime.MinValue;
                            newCamRow.UPD_DATETIME = DateTime.MinValue;
                            // The replacement row is added after the old one is marked deleted, so
                            // Select by channel later finds only the new row.
                            tmCamera.AddT_MCAMERARow(newCamRow);
                        }
                        // Both sides were used up on this pass, the old row by update or delete
                        // and the model camera by update or insert.
                        ixTm++;
                        ixDb++;
                        break;
                    // Inserts a model camera that has no row for its channel.
                    case 1:
                        // 登録機器のみ、テーブルに存在しない、新規のカメラであることを意味する。挿入する。
                        unRegId--;
                        // Each inserted camera gets the next negative id, so no two pending rows
                        // share a CameraId.
                        camInfo.CameraId = unRegId;
                        // New cameras take the equipment's id. When adding, that id is still 0
                        // here, because the model must arrive with EquipmentId 0.
                        camInfo.EquipmentId = equipment.EquipmentId;
                        // The new row is filled from the model after its temporary id and
                        // equipment id have been set.
                        EquipmentSettingDataSet.T_MCAMERARow camRowNew = tmCamera.NewT_MCAMERARow();
                        this.SetMCameraRowValues(camRowNew, camInfo);
                        camRowNew.INS_DATETIME = DateTime.MinValue;
                        camRowNew.UPD_DATETIME = DateTime.MinValue;
                        // Added rows are written when the public method runs its insert or update
                        // callback.
                        tmCamera.AddT_MCAMERARow(camRowNew);
                        // Only the model index moves, so the same table row is compared again with
                        // the next model camera.
                        ixDb++;
                        break;
                    // Deletes a table row whose channel no longer appears in the model.
                    case 2:
                        // テーブルのみ、余分なので削除する。
                        camRow.Delete();
                        // Only the table index moves, so the same model camera is compared with
                        // the next row.
                        ixTm++;
                        break;
                }
            }
        }
        /// <summary>
        /// A fixed en-US culture is used for every filter string, so DataTable.Select expressions
        /// are formatted the same way on any machine.
        /// </summary>
        private System.Globalization.CultureInfo formatCultureInfo = CultureInfo.GetCultureInfo("en-US");
    }
}

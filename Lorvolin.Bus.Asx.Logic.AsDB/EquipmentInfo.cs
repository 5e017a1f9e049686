/*
 * Reads equipment rows from the database and turns them into EquipmentModel objects, either for
 * one equipment ID or for all equipment. All three public getters go through GetEquipment. It
 * writes the requested ID into the SqlEquipmentInfo object held in _sqlEquipmentInfo, runs that
 * object's query through a DBConnection transaction callback, and reads the resulting table back
 * from the same object. An ID of 0 means "all rows", so the single-item getters refuse 0.
 * SetEquipmentModels copies one row into a model by column name, and two helpers turn DBNull into
 * null for date and 64-bit columns. Dispose sets the SQL object to null, so any getter called
 * afterwards fails when it dereferences that field.
 */
using System;
using System.Text;
using System.Data.SqlClient;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 選択機器データ取得処理クラス
    /// </summary>
    public class EquipmentInfo : IEquipmentInfo, ICommand, IDisposable
    {
        /// <summary>
        /// 処理結果（GetEquipmentList などの戻り値：0 正常終了）
        /// </summary>
        public enum ExecResult
        {
            /// <summary>正常終了</summary>
            OK = 0,
        }

        // 選択機器情報取得SQLのパラメータクラス
        private SqlEquipmentInfo _sqlEquipmentInfo;

        /// <summary>
        /// 選択機器データ取得処理クラスのコンストラクタです
        /// </summary>
        public EquipmentInfo()
        {
            // 選択機器情報取得SQLのパラメータクラスをインスタンス化
            this._sqlEquipmentInfo = new SqlEquipmentInfo();
        }

        /// <summary>
        /// 選択機器データ取得処理クラスのリソースを削除します
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern: the virtual overload does the managed cleanup, then
            // finalization is suppressed because nothing remains for a finalizer to do.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeパターンの共通処理
        /// </summary>
        /// <param name="disposing">リソース開放フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // The SQL object is released only when disposing is true, which is the path taken by
            // the public Dispose.
            if (disposing)
            {
                // マネージ・リソースの開放
                if (this._sqlEquipmentInfo != null)
                {
                    this._sqlEquipmentInfo.Dispose();
                    // Clearing the field makes a second Dispose call skip this block instead of
                    // disposing the same object twice.
                    this._sqlEquipmentInfo = null;
                }
            }
        }

        /// <summary>
        /// 選択機器データを取得する。(管理用DataTable)
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentInfoTable">機器情報テーブル</param>
        /// <returns>SQL実行結果(0:正常終了 0以外:異常終了)</returns>
        public int GetEquipmentInfo(int equipmentId, out DataTable equipmentInfoTable)
        {
            // Development-level trace entry; it does not affect the result.
            APLog.Print("AsDB", APLog.LogLevel.DEVELOP, "EquipmentInfo.GetEquipmentInfo(DataTable)");

            // SQL実行結果(0:正常終了 0以外:異常終了)
            int result = -9999;

            // 初期化
            equipmentInfoTable = null;

            // 機器IDの入力チェック
            if (equipmentId == 0)
            {
                // GetEquipmentList passes 0 to GetEquipment to fetch every row, so 0 is refused
                // here. Negative IDs are not checked and go straight to the query.
                throw new ArgumentException("機器ID:" + equipmentId + "は不正値");
            }

            // 機器データテーブルを取得する
            result = this.GetEquipment(equipmentId, out equipmentInfoTable);

            // 取得したデータテーブルがない場合
            if (equipmentInfoTable == null)
            {
                // The return code is recomputed with the same null test GetEquipment uses, so it
                // matches GetEquipment's result. It is 1 only when no table came back, and 0 even
                // for a table with zero rows.
                result = 1;
            }
            else
            {
                result = 0;
            }

            // The table is returned as is, without mapping, so callers read the column names
            // themselves.
            return result;
        }

        /// <summary>
        /// 選択機器データを取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentData">選択機器データ</param>
        /// <returns>SQL実行結果(0:正常終了 0以外:異常終了)</returns>
        public int GetEquipmentInfo(int equipmentId, out EquipmentModel equipmentData)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEVELOP, "EquipmentInfo.GetEquipmentInfo(EquipmentModel)");

            // SQL実行結果(0:正常終了 0以外:異常終了)
            int result = -9999;

            // 機器データテーブル
            DataTable equipmentInfoTable = null;
            // The output model is created before the ID check. A caller that gets no rows or a
            // failed query still receives a non-null model with default values and has to look at
            // the return code.
            equipmentData = new EquipmentModel();

            // 機器IDの入力チェック
            if (equipmentId == 0)
            {
                throw new ArgumentException("機器ID:" + equipmentId + "は不正値");
            }

            // 機器データテーブルを取得する
            result = this.GetEquipment(equipmentId, out equipmentInfoTable);

            // 処理正常終了かつ、取得したデータテーブルがある場合
            if ((result == 0) && (equipmentInfoTable.Rows.Count != 0))
            {
                // Only row 0 is mapped; any further rows are ignored. Because && short-circuits,
                // Rows is read only when result is 0, and GetEquipment returns 0 only when the
                // table is non-null.
                SetEquipmentModels(0, equipmentData, equipmentInfoTable);
            }

            // Passes GetEquipment's code through unchanged, so 0 is returned with an unfilled
            // model when the table has no rows.
            return result;
        }

        /// <summary>
        /// 選択機器データを全件取得する
        /// </summary>
        /// <param name="equipmentData">選択機器データ</param>
        /// <returns>SQL実行結果(0:正常終了 0以外:異常終了)</returns>
        public int GetEquipmentList(out Collection<EquipmentModel> equipmentData)
        {
            // Development-level trace entry for the full listing.
            APLog.Print("AsDB", APLog.LogLevel.DEVELOP, "EquipmentInfo.GetEquipmentList()");

            // SQL実行結果(0:正常終了 0以外:異常終了)
            int result = -9999;

            // 機器IDを指定せずに処理（全件取得）
            DataTable equipmentInfoTable = null;
            // The output stays null when GetEquipment reports no table. On success it is at least
            // an empty collection, even when there are zero rows.
            equipmentData = null;

            // Passing ID 0 is how this method asks GetEquipment for every equipment row.
            result = this.GetEquipment(0, out equipmentInfoTable);

            // 処理成功
            if (result == 0)
            {
                equipmentData = new Collection<EquipmentModel>();

                // Rows go into three buckets so the output order is recorders, then encoders, then
                // cameras. Within the recorder and encoder groups the table's row order is kept.
                Collection<EquipmentModel> recorderData = new Collection<EquipmentModel>();
                Collection<EquipmentModel> encorderData = new Collection<EquipmentModel>();
                Collection<EquipmentModel> cameraData = new Collection<EquipmentModel>();

                // 機器情報データテーブルに1件以上の場合
                if (equipmentInfoTable.Rows.Count != 0)
                {
                    for (int recCount = 0; recCount < equipmentInfoTable.Rows.Count; recCount++)
                    {
                        // Each row gets its own model, because every model added to the buckets
                        // must be a separate object.
                        EquipmentModel equipment = new EquipmentModel();
                        // 選択機器情報
                        SetEquipmentModels(recCount, equipment, equipmentInfoTable);

                        // 機器種別
                        switch ((DBEquipmentType)equipment.EquipmentType)
                        {
                            // レコーダ
                            case DBEquipmentType.Recorder:
                                // EquipmentType holds the raw integer from the row; it is cast to
                                // DBEquipmentType only to choose a bucket.
                                recorderData.Add(equipment);
                                break;

                            // カメラ
                            case DBEquipmentType.Camera:
                                cameraData.Add(equipment);
                                break;

                            // ビデオエンコーダ
                            case DBEquipmentType.Encoder:
                                encorderData.Add(equipment);
                                break;

                            // An unknown type code logs and then throws, which ends the whole
                            // listing. The caller gets the exception instead of a partial list.
                            default:
                                APLog.Print("AsDB", APLog.LogLevel.DEVELOP, "EquipmentInfo.GetEquipmentList() EquipmentTypeErr");
                                throw new ArgumentException("EquipmentTypeErr");
                        }
                    }

                    // 戻り値に、レコーダ情報を追加
                    foreach (EquipmentModel equipment in recorderData)
                    {
                        // Recorders go into the output first.
                        equipmentData.Add(equipment);
                    }

                    // 戻り値に、ビデオエンコーダ情報を追加
                    foreach (EquipmentModel equipment in encorderData)
                    {
                        // Encoders go in second, ahead of all cameras.
                        equipmentData.Add(equipment);
                    }


                    // カメラ情報をカメラ名でソートを行う
                    string[] sortKey = new string[cameraData.Count];
                    // sortKey and equip are parallel arrays indexed by j, so that Array.Sort can
                    // reorder the equipment by the key at the same position.
                    EquipmentModel[] equip = new EquipmentModel[cameraData.Count];

                    int j = 0;
                    foreach (EquipmentModel equipment in cameraData)
                    {
                        // A new Camera object looks up the camera list for each camera-type
                        // equipment ID. If the list comes back null, the ?? gives an empty
                        // collection, so the inner loop is skipped and sortKey[j] stays null.
                        Camera cam = new Camera();
                        Collection<CameraModel> cameraData2 = new Collection<CameraModel>();
                        cam.GetCameraList(equipment.EquipmentId, out cameraData2);
                        equip[j] = equipment;
                        foreach (CameraModel cameraDate in cameraData2 ?? new Collection<CameraModel>())
                        {
                            // Each pass overwrites the key, so the last camera's name wins. For
                            // example, a list of "Gate" then "Lobby" leaves the key "Lobby".
                            sortKey[j] = cameraDate.CameraName;
                            equip[j] = equipment;
                        }
                        j++;
                    }
                    // Array.Sort(keys, items) moves each item together with its key, using the
                    // default comparer. That comparer orders strings by the current culture and
                    // puts null keys first. For example, keys "B", null, "A" give null, "A", "B".
                    // The sort is not stable, so equipment with equal keys may swap places.
                    Array.Sort(sortKey, equip);
                    // From here on the sorted order is held only in equip; the bucket is not read
                    // again.
                    cameraData.Clear();
                    for (int i = 0; i < equip.Length; i++)
                    {
                        // Cameras are appended last, in sorted order, after recorders and
                        // encoders.
                        equipmentData.Add(equip[i]);
                    }

                }
            }

            // Returns GetEquipment's code, so a nonzero result comes with a null output.
            return result;
        }

        /// <summary>
        /// 選択機器データを取得する（共通部分）
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="equipmentInfoTable">機器情報テーブル</param>
        /// <returns>SQL実行結果(0:正常終了 0以外:異常終了)</returns>
        private int GetEquipment(int equipmentId, out DataTable equipmentInfoTable)
        {
            // Development-level trace entry shared by every getter.
            APLog.Print("AsDB", APLog.LogLevel.DEVELOP, "EquipmentInfo.GetEquipment()");

            // SQL実行結果(0:正常終了 0以外:異常終了)
            int result = -9999;

            // 初期化
            equipmentInfoTable = null;

            // 選択機器SQLの実行条件を指定
            this._sqlEquipmentInfo.DataEquipmentModel.EquipmentId = equipmentId;

            // 選択機器情報の取得処理を実行
            DBConnection.ExecTransCommandCallback myCallback = new DBConnection.ExecTransCommandCallback(this._sqlEquipmentInfo.GetEquipmentInfoExecTrans);
            // The ID written just above into the shared parameter object is what the query
            // callback reads. The same object is reused on every call, so the ID set by the
            // previous call remains until it is overwritten.
            DBConnection.ExecTransCommand(myCallback);

            // The table is not returned by ExecTransCommand. It is read back from the SQL object
            // once the callback has run.
            equipmentInfoTable = this._sqlEquipmentInfo.EquipmentInfoTable;

            // 取得したデータテーブルがない場合
            if (equipmentInfoTable == null)
            {
                // 1 means no table. 0 means a table came back, whatever its row count. The initial
                // -9999 is never returned, because both branches overwrite it.
                result = 1;
            }
            else
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// 選択機器モデルデータセット共通処理
        /// </summary>
        /// <param name="recCount">レコードカウント</param>
        /// <param name="em">EquipmentModel</param>
        /// <param name="equipmentInfoTable">DataTable</param>
        private static void SetEquipmentModels(
            int recCount,
            EquipmentModel em,
            DataTable equipmentInfoTable)
        {
            // Copies row recCount into em by column name, so the caller must pass an index below
            // Rows.Count. Convert.ToInt32 throws on a DBNull cell, so the integer columns must
            // have values. Text columns go through ToString, so a null cell yields text rather
            // than null.
            em.EquipmentId = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["EQUIPMENT_ID"]);                // 機器ID
            em.CatalogName = equipmentInfoTable.Rows[recCount]["CATALOG_NAME"].ToString();                      // カタログ名
            em.DispCatalogName = equipmentInfoTable.Rows[recCount]["DISP_CATALOG_NAME"].ToString();            // 表示カタログ名
            em.VersionNo = equipmentInfoTable.Rows[recCount]["VERSION_NO"].ToString();                          // バージョン番号
            em.EquipmentName = equipmentInfoTable.Rows[recCount]["EQUIPMENT_NAME"].ToString();                  // 機器名称
            em.EquipmentType = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["EQUIPMENT_TYPE"]);            // 機器種別
            em.IPAddress = equipmentInfoTable.Rows[recCount]["IP_ADDRESS"].ToString();                          // IPアドレス
            em.HttpPortNo = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["HTTP_PORT_NO"]);                 // HTTPポート番号
            em.FtpPortNo = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["FTP_PORT_NO"]);                   // FTPポート番号
            em.MacAddress = equipmentInfoTable.Rows[recCount]["MAC_ADDRESS"].ToString();                        // MACアドレス
            em.TimeZone = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["TIME_ZONE"]);                      // 機器の時間帯
            em.TimeZoneType = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["TIME_ZONE_TYPE"]);              // 時間帯区分
            // Each of the ten start/end date pairs goes through ConvertDbNullObject, so a null
            // cell becomes a null DateTime? instead of throwing.
            em.SummerOnDateTime1 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME1"]);       // サマータイム開始時間１
            em.SummerOffDateTime1 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME1"]);     // サマータイム終了時間１
            em.SummerOnDateTime2 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME2"]);       // サマータイム開始時間２
            em.SummerOffDateTime2 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME2"]);     // サマータイム終了時間２
            em.SummerOnDateTime3 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME3"]);       // サマータイム開始時間３
            em.SummerOffDateTime3 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME3"]);     // サマータイム終了時間３
            em.SummerOnDateTime4 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME4"]);       // サマータイム開始時間４
            em.SummerOffDateTime4 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME4"]);     // サマータイム終了時間４
            em.SummerOnDateTime5 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME5"]);       // サマータイム開始時間５
            em.SummerOffDateTime5 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME5"]);     // サマータイム終了時間５
            em.SummerOnDateTime6 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME6"]);       // サマータイム開始時間６
            em.SummerOffDateTime6 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME6"]);     // サマータイム終了時間６
            em.SummerOnDateTime7 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME7"]);       // サマータイム開始時間７
            em.SummerOffDateTime7 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME7"]);     // サマータイム終了時間７
            em.SummerOnDateTime8 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME8"]);       // サマータイム開始時間８
            em.SummerOffDateTime8 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME8"]);     // サマータイム終了時間８
            em.SummerOnDateTime9 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME9"]);       // サマータイム開始時間９
            em.SummerOffDateTime9 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME9"]);     // サマータイム終了時間９
            em.SummerOnDateTime10 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_ON_DATETIME10"]);      // サマータイム開始時間１０
            em.SummerOffDateTime10 = ConvertDbNullObject(equipmentInfoTable.Rows[recCount]["SUMMER_OFF_DATETIME10"]);    // サマータイム終了時間１０
            // A direct cast unboxes the cell, so a DBNull or any value that is not a bool throws
            // InvalidCastException.
            em.UseHttpFlag = (Boolean)equipmentInfoTable.Rows[recCount]["USE_HTTP_FLG"];                        // HTTPポート番号設定有効フラグ
            em.UseFtpFlag = (Boolean)equipmentInfoTable.Rows[recCount]["USE_FTP_FLG"];                          // FTPポート番号設定有効フラグ
            // These two integer columns use Convert.ToInt32 like the others above, so any numeric
            // cell type is accepted but null is not.
            em.LiveResolutionScreen1 = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["LIVE_RESOLUTION_SCREEN1"]);  // ライブ画面解像度（1画面）
            em.LiveResolutionScreen4 = Convert.ToInt32(equipmentInfoTable.Rows[recCount]["LIVE_RESOLUTION_SCREEN4"]);  // ライブ画面解像度（4画面）
            // The 32 terminal columns go through ConvertDbNullObjectToLong, so each one may be
            // null in the table and stays null in the model.
            em.Terminal1Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL1_CAM1_64"]);         // 1CH
            em.Terminal2Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL2_CAM1_64"]);         // 2CH
            em.Terminal3Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL3_CAM1_64"]);         // 3CH
            em.Terminal4Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL4_CAM1_64"]);         // 4CH
            em.Terminal5Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL5_CAM1_64"]);         // 5CH
            em.Terminal6Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL6_CAM1_64"]);         // 6CH
            em.Terminal7Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL7_CAM1_64"]);         // 7CH
            em.Terminal8Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL8_CAM1_64"]);         // 8CH
            em.Terminal9Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL9_CAM1_64"]);         // 9CH
            em.Terminal10Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL10_CAM1_64"]);       //10CH
            em.Terminal11Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL11_CAM1_64"]);       //11CH
            em.Terminal12Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL12_CAM1_64"]);       //12CH
            em.Terminal13Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL13_CAM1_64"]);       //13CH
            em.Terminal14Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL14_CAM1_64"]);       //14CH
            em.Terminal15Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL15_CAM1_64"]);       //15CH
            em.Terminal16Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL16_CAM1_64"]);       //16CH
            em.Terminal17Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL17_CAM1_64"]);       //17CH
            em.Terminal18Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL18_CAM1_64"]);       //18CH
            em.Terminal19Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL19_CAM1_64"]);       //19CH
            em.Terminal20Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL20_CAM1_64"]);       //20CH
            em.Terminal21Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL21_CAM1_64"]);       //21CH
            em.Terminal22Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL22_CAM1_64"]);       //22CH
            em.Terminal23Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL23_CAM1_64"]);       //23CH
            em.Terminal24Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL24_CAM1_64"]);       //24CH
            em.Terminal25Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL25_CAM1_64"]);       //25CH
            em.Terminal26Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL26_CAM1_64"]);       //26CH
            em.Terminal27Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL27_CAM1_64"]);       //27CH
            em.Terminal28Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL28_CAM1_64"]);       //28CH
            em.Terminal29Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL29_CAM1_64"]);       //29CH
            em.Terminal30Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL30_CAM1_64"]);       //30CH
            em.Terminal31Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL31_CAM1_64"]);       //31CH
            em.Terminal32Camera164 = ConvertDbNullObjectToLong(equipmentInfoTable.Rows[recCount]["TERMINAL32_CAM1_64"]);       //32CH
        }

        /// <summary>
        /// Nullチェックを行う
        /// </summary>
        /// <param name="checkValue">チェックする値</param>
        /// <returns>変換後の日時(DBNullの場合はnull)</returns>
        private static DateTime? ConvertDbNullObject(Object checkValue)
        {
            // DBNull.Value is a single shared instance, so a reference comparison detects a null
            // cell.
            if (checkValue == DBNull.Value)
            {
                return null;
            }
            else
            {
                // This is an unbox, so the cell must hold exactly a DateTime; a date stored as
                // text would throw InvalidCastException.
                return (DateTime)checkValue;
            }

        }

        /// <summary>
        /// Nullチェック(long用)を行う
        /// </summary>
        /// <param name="checkValue">チェックする値</param>
        /// <returns>変換後の値(DBNullの場合はnull)</returns>
        private static Int64? ConvertDbNullObjectToLong(object checkValue)
        {
            // Same DBNull test as ConvertDbNullObject, but non-null values are converted instead
            // of unboxed.
            if (checkValue == DBNull.Value)
            {
                return null;
            }
            else
            {
                // Convert.ToInt64 accepts any convertible value, so an int cell of 5 becomes 5L. A
                // value outside the Int64 range throws OverflowException. The outer cast changes
                // nothing.
                return (Int64)Convert.ToInt64(checkValue);
            }

        }
    }
}

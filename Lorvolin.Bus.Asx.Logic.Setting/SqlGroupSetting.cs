/*
 * Reads, inserts, updates and deletes camera group rows and their per-area camera assignments
 * through a DBConnection, using SqlCommand objects that InitializeComponent prepares. Callers put
 * input into GroupSettingCollection (the write methods use only element 0) or
 * CameraGroupSeqCollection before a call, and read results from GroupSettingCollection or
 * DataConfirmation afterwards. DataConfirmation is shared state: 0 means no conflict or nothing
 * found, 1 means a referencing row exists, and 2 means the group name is already used by another
 * group. The start-group check and deletion turn CameraGroupSeqCollection into comma-joined text
 * for SQL IN lists. AdminUserSetting follows the same pattern: it hands SqlAdminUserSetting
 * methods to DBConnection.ExecTransCommand as callbacks and then reads that object's properties.
 */
#region using

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Text;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

#endregion using

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// カメラグループ設定に対するAsDBアクセスを行うクラス
    /// </summary>
    public partial class SqlGroupSetting : Component
    {
        #region フィールド

        /// <summary>
        /// グループ設定情報モデルコレクション
        /// </summary>
        private Collection<GroupSettingModel> _groupSettingCollection
            = new Collection<GroupSettingModel>();

        /// <summary>
        /// カメラグループSEQコレクション
        /// </summary>
        private Collection<int> _cameraGroupSeqCollection
            = new Collection<int>();

        /// <summary>
        /// データの確認用変数
        /// </summary>
        private Int32 _dataConfirmation;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// グループ設定情報モデルコレクションのプロパティ
        /// </summary>
        public Collection<GroupSettingModel> GroupSettingCollection
        {
            // GetGroupSettingExecTrans assigns a new collection to the backing field, so a
            // reference a caller took before that call keeps the old contents.
            get { return _groupSettingCollection; }
            set { _groupSettingCollection = value; }
        }

        /// <summary>
        /// カメラグループSEQコレクションのプロパティ
        /// </summary>
        public Collection<Int32> CameraGroupSeqCollection
        {
            // ConfirmSequenceInfo reads only index 0. ConfirmSystemSettingAndUserInfo and
            // DeleteGroupSettingInfo use every element through MakeSeqString.
            get { return _cameraGroupSeqCollection; }
            set { _cameraGroupSeqCollection = value; }
        }

        /// <summary>
        /// データ確認のためのプロパティ
        /// </summary>
        public Int32 DataConfirmation
        {
            // Holds 0, 1 or 2 as set by AddGroupSettingInfo, UpdateGroupSettingInfo,
            // ConfirmSequenceInfo and ConfirmSystemSettingAndUserInfo. The other methods leave it
            // unchanged, so a value from an earlier call remains until one of these runs.
            get { return _dataConfirmation; }
            set { _dataConfirmation = value; }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlGroupSetting()
        {
            // InitializeComponent creates every SqlCommand field the instance methods use, so both
            // constructors must call it before any method runs.
            InitializeComponent();
        }

        /// <summary>
        /// コンテナを指定するコンストラクタ
        /// </summary>
        /// <param name="container">本コンポーネントを追加するコンテナ</param>
        public SqlGroupSetting(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            // Registering with the container lets the container dispose this component, and the
            // designer Dispose override then disposes the commands and the connection.
            InitializeComponent();
        }
        #endregion コンストラクタ

        #region インスタンスメソッド
        /// <summary>
        /// カメラグループ設定情報を取得する
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void GetGroupSettingExecTrans(DBConnection dbConnect)
        {
            // The grouping below relies on rows with the same GROUP_SEQ arriving one after
            // another. If rows of one seq are interleaved with another seq, that seq produces
            // several models.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.GetGroupSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SqlDataReader reader = null;

            try
            {
                // The command text comes from the resource file. The loop reads the columns
                // GROUP_NAME, GROUP_SEQ, SCREEN_COUNT, AREA_NO, CAMERA_ID, EQUIPMENT_ID,
                // CAMERA_NAME and EQUIPMENT_NAME.
                reader = dbConnect.ExecQuery(this.getGroupSettingSqlCommand);
                // The collection is replaced only after the query returns, so an empty result
                // gives an empty collection, while an exception from ExecQuery leaves the previous
                // collection in place.
                _groupSettingCollection = new Collection<GroupSettingModel>();

                // Without this guard, the flush after the loop would add a model with seq -1 when
                // there are no rows.
                if (reader.HasRows == true)
                {
                    GroupSettingModel groupSettingModel = new GroupSettingModel();
                    string groupName = "";
                    // -1 stands for "no previous row", so the first row never triggers a flush of
                    // an empty model.
                    int cameraGroupSeq = -1;
                    int screenCount = -1;
                    string rGroupName = "";
                    int rCameraGroupSeq = -1;
                    int rScreenCount = -1;

                    // Example: rows seq 5 (area 1), seq 5 (area 2), seq 7 (AREA_NO null). On the
                    // third row the seq changes from 5 to 7, so the model for 5 is added with two
                    // infos. The flush after the loop adds the model for 7 with no infos, giving
                    // two models in all.
                    while (reader.Read() == true)
                    {
                        rGroupName = Convert.ToString(reader["GROUP_NAME"]);
                        rCameraGroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                        rScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);

                        // サブカメラグループSEQで「分割」します
                        if (cameraGroupSeq != rCameraGroupSeq && cameraGroupSeq != -1)
                        {
                            // 今回のレコードのカメラグループSEQが変化する場合
                            groupSettingModel.GroupName = groupName;
                            // Name, seq and screen count come from the previous row, which is the
                            // last row of the group just finished.
                            groupSettingModel.CameraGroupSeq = cameraGroupSeq;
                            groupSettingModel.ScreenCount = screenCount;
                            _groupSettingCollection.Add(groupSettingModel);
                            // The current row already belongs to the next group, so its info goes
                            // into this fresh model below.
                            groupSettingModel = new GroupSettingModel();
                        }

                        // null・空文字列判定処理
                        if (!String.IsNullOrEmpty(reader["AREA_NO"].ToString()))
                        {
                            // DBNull.ToString() yields an empty string, so a row with no AREA_NO
                            // still defines its group but adds no info. A group with no
                            // assignments therefore ends with an empty SettingInfoCollection.
                            GroupSettingInfoModel groupSettingInfoModel =
                                new GroupSettingInfoModel();
                            groupSettingInfoModel.AreaNo = Convert.ToInt32(reader["AREA_NO"]);
                            groupSettingInfoModel.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);
                            groupSettingInfoModel.EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                            groupSettingInfoModel.CameraName = Convert.ToString(reader["CAMERA_NAME"]);
                            groupSettingInfoModel.EquipmentName = Convert.ToString(reader["EQUIPMENT_NAME"]);
                            groupSettingModel.SettingInfoCollection.Add(groupSettingInfoModel);
                        }

                        // 前のレコードのカメラグループSEQと画面数を代入
                        cameraGroupSeq = rCameraGroupSeq;
                        // These become the "previous row" values for the next iteration and for
                        // the final flush after the loop.
                        groupName = rGroupName;
                        screenCount = rScreenCount;
                    }
                    // 1つのグループの中で最後のグループ設定情報を追加
                    groupSettingModel.GroupName = groupName;
                    // The last group is never followed by a seq change, so it is flushed here.
                    groupSettingModel.CameraGroupSeq = cameraGroupSeq;
                    groupSettingModel.ScreenCount = screenCount;
                    _groupSettingCollection.Add(groupSettingModel);
                }
            }
            finally
            {
                // The finally block closes the reader even if a Convert call throws partway
                // through the rows.
                if (reader != null)
                {
                    // 処理を終了するときは必ずClose する
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// グループ設定情報を登録する
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void AddGroupSettingInfo(DBConnection dbConnect)
        {
            // Precondition: GroupSettingCollection must hold at least one model, because indexing
            // element 0 on an empty collection throws ArgumentOutOfRangeException. Order of work:
            // duplicate-name check, insert the group row, look up its new GROUP_SEQ, then insert
            // one info row per assignment.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.AddGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 格納されていると仮定してそれを代入
            string groupName = _groupSettingCollection[0].GroupName;
            // repeatCheck excludes the row whose seq equals this value. For a new group, a seq
            // that no stored row has means every existing name is compared.
            int cameraGroupSeq = _groupSettingCollection[0].CameraGroupSeq;

            // 更新時と同様、登録前にグループ名の重複チェックを行います
            if (repeatCheck(cameraGroupSeq, groupName, dbConnect) == true)
            {
                // DataConfirmation is set to 0 before any write, so it stays 0 even if a later
                // check throws.
                _dataConfirmation = 0; // カメラグループ名の重複なし
            }
            else
            {
                // Returns before any write; the caller must read DataConfirmation to learn that
                // nothing was inserted.
                _dataConfirmation = 2; // カメラグループ名に重複したデータが存在します
                return;
            }

            // 画面数の取得
            int screenCount = _groupSettingCollection[0].ScreenCount;

            // カメラグループ情報を登録するパラメータをセットする
            this.cameraGroupInsertSql.Parameters["@groupName"].Value = groupName;
            // The designer declares @groupName as NVarChar of size 16.
            this.cameraGroupInsertSql.Parameters["@screenCount"].Value = screenCount;

            // カメラグループ情報を登録する前に入力個数チェックを行う
            if (screenCount < this._groupSettingCollection[0].SettingInfoCollection.Count)
            {
                // Example: ScreenCount 4 with 5 infos throws here. This happens after the
                // parameters are set but before any ExecCommand, so nothing has been written.
                throw new ArgumentException("SettingInfoCollection");
            }

            // カメラグループ情報を登録する
            dbConnect.ExecCommand(cameraGroupInsertSql);

            // カメラグループSEQを取得するパラメータをセットする
            this.cameraGroupSelectSql.Parameters["@groupName"].Value = groupName;
            // The new row is found by matching name and screen count, the same values just
            // inserted.
            this.cameraGroupSelectSql.Parameters["@screenCount"].Value = screenCount;

            // カメラグループSEQを取得する
            SqlDataReader reader = null;
            // -1 remains if the lookup returns no row, and that value is then used as @groupSeq
            // for the info rows.
            cameraGroupSeq = -1;
            try
            {
                reader = dbConnect.ExecQuery(cameraGroupSelectSql);
                if (reader.HasRows == true &&
                    reader.Read() == true)
                {
                    // Only the first matching row is read.
                    cameraGroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // カメラグループ情報を登録するパラメータをセットする
            for (int count = 0; count < this._groupSettingCollection[0].SettingInfoCollection.Count; count++)
            {
                // Each AreaNo must not exceed ScreenCount; with screen 4, area 5 throws. By then
                // the group row and any earlier info rows have already been executed on dbConnect,
                // and this method does not undo them.
                int areaNo = this._groupSettingCollection[0].SettingInfoCollection[count].AreaNo;

                // カメラグループ情報を登録する前に入力個数チェックを行う
                if (screenCount < areaNo)
                {
                    throw new ArgumentException("AreaNo");
                }

                // The same command object is reused for every info row, and its three parameters
                // are overwritten on each pass.
                this.cameraGrpInfoInsertSql.Parameters["@groupSeq"].Value = cameraGroupSeq;
                this.cameraGrpInfoInsertSql.Parameters["@cameraId"].Value = this._groupSettingCollection[0].SettingInfoCollection[count].CameraId;
                this.cameraGrpInfoInsertSql.Parameters["@areaNo"].Value = areaNo;

                // カメラグループ情報を登録する
                dbConnect.ExecCommand(cameraGrpInfoInsertSql);
            }
        }

        /// <summary>
        /// シーケンス情報を確認する
        /// </summary>
        /// <param name="dbConnect">DBConnectionのインスタンス</param>
        public void ConfirmSequenceInfo(DBConnection dbConnect)
        {
            // Uses only CameraGroupSeqCollection[0], so an empty collection throws
            // ArgumentOutOfRangeException before any query runs. DataConfirmation becomes 1 when
            // T_MSEQUENCE_GRP_INFO has any row with that GROUP_SEQ, and 0 otherwise.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.ConfirmSequenceInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // sqlにパラメータの代入
            this.confirmSequenceSelectSql.Parameters["@groupSeq"].Value = this.CameraGroupSeqCollection[0];

            SqlDataReader reader = null;

            try
            {
                reader = dbConnect.ExecQuery(this.confirmSequenceSelectSql);

                // Only row existence matters, so no row is read.
                if (reader.HasRows == true)
                {
                    // 「1」ならば、シーケンス情報が存在する
                    DataConfirmation = 1;
                }
                else
                {
                    // 存在しない場合は「0」を返す。
                    DataConfirmation = 0;
                }
            }
            finally
            {
                if (reader != null)
                {
                    // 取得したレコードをすべて読み込んだら、必ずCloseさせる。
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// グループ設定情報を更新する
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void UpdateGroupSettingInfo(DBConnection dbConnect)
        {
            // Order of work: count check, duplicate-name check, update the group row, delete all
            // its info rows, then reinsert one row per SettingInfoCollection item. Because of the
            // delete and reinsert, the stored assignments afterwards match the collection exactly.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.UpdateGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 画面数より設定情報数のほうが多い場合は例外を出す
            if (this._groupSettingCollection[0].ScreenCount <
                this._groupSettingCollection[0].SettingInfoCollection.Count)
            {
                // Example: ScreenCount 2 with 3 infos throws here, before any database access.
                throw new ArgumentException("SettingInfoCollection.Count");
            }

            // 格納されていると仮定してそれを代入
            string groupName = _groupSettingCollection[0].GroupName;
            // The group's own seq is passed so that keeping its current name does not count as a
            // duplicate.
            int cameraGroupSeq = _groupSettingCollection[0].CameraGroupSeq;

            // 重複データの確認
            if (repeatCheck(cameraGroupSeq, groupName, dbConnect) == true)
            {
                _dataConfirmation = 0; // カメラグループ名の重複なし
            }
            else
            {
                _dataConfirmation = 2; // カメラグループ名に重複したデータが存在します
                // Returns before the update, so nothing is changed when DataConfirmation is 2.
                return;
            }

            // 画面数の取得
            int screenCount = _groupSettingCollection[0].ScreenCount;

            // カメラグループ情報を更新するパラメータをセットする
            this.cameraGrpUpdateSql.Parameters["@groupSeq"].Value = cameraGroupSeq;
            this.cameraGrpUpdateSql.Parameters["@groupName"].Value = groupName;
            // @groupSeq selects the row to update, and the name and screen count are the new
            // values.
            this.cameraGrpUpdateSql.Parameters["@screenCount"].Value = screenCount;

            // カメラグループ情報を更新する
            dbConnect.ExecCommand(this.cameraGrpUpdateSql);

            // カメラグループ情報を削除するパラメータをセットする
            this.cameraGrpInfoDeleteSql.Parameters["@groupSeq"].Value = cameraGroupSeq;

            // カメラグループ情報を削除する
            dbConnect.ExecCommand(this.cameraGrpInfoDeleteSql);

            // カメラグループ情報を登録するパラメータをセットする
            for (int count = 0; count < this._groupSettingCollection[0].SettingInfoCollection.Count; count++)
            {
                // The AreaNo check runs after the old info rows are deleted. An item that fails
                // partway through the loop leaves only the earlier items inserted by this method.
                int areaNo = this._groupSettingCollection[0].SettingInfoCollection[count].AreaNo;

                // カメラグループ情報を登録する前に入力個数チェックを行う
                if (screenCount < areaNo)
                {
                    throw new ArgumentException("AreaNo");
                }

                // The command is shared with AddGroupSettingInfo, and its parameters are
                // overwritten on each pass.
                this.cameraGrpInfoInsertSql.Parameters["@groupSeq"].Value = cameraGroupSeq;
                this.cameraGrpInfoInsertSql.Parameters["@cameraId"].Value = this._groupSettingCollection[0].SettingInfoCollection[count].CameraId;
                this.cameraGrpInfoInsertSql.Parameters["@areaNo"].Value = areaNo;

                // カメラグループ情報を登録する
                dbConnect.ExecCommand(cameraGrpInfoInsertSql);
            }
        }

        /// <summary>
        /// システム設定、ユーザの開始グループ情報を確認する
        /// </summary>
        /// <param name="dbConnect">DBConnectionのインスタンス</param>
        public void ConfirmSystemSettingAndUserInfo(DBConnection dbConnect)
        {
            // DataConfirmation becomes 1 when any seq in CameraGroupSeqCollection is the
            // START_GROUP_SEQ of T_MSYSTEM_SETTING or of a T_MUSER row with START_MONITOR_STATUS
            // 0, and 0 otherwise.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.ConfirmSystemSettingAndUserInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            if (this.CameraGroupSeqCollection.Count == 0)
            {
                // An empty list would build "IN ()", which SQL Server rejects, so it is refused
                // here.
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            // sql文にパラメータの代入(SEQ番号を文字列連結)
            string seqString = this.MakeSeqString();
            // The designer text of this command is a placeholder; the full statement is rebuilt on
            // every call. For example, seqs {3, 8} give "... START_GROUP_SEQ IN
            // (3,8))AND(...)UNION SELECT ... IN (3,8))AND(...)".
            this.confirmSystemAndUserSelectSql.CommandText = SystemSettingAndUserSelectSqlString(seqString);

            SqlDataReader reader = null;

            try
            {
                reader = dbConnect.ExecQuery(this.confirmSystemAndUserSelectSql);

                // Only row existence is tested; the returned START_GROUP_SEQ values are not read.
                if (reader.HasRows == true)
                {
                    // 「1」ならば存在する
                    DataConfirmation = 1;
                }
                else
                {
                    // 存在しない
                    DataConfirmation = 0;
                }
            }
            finally
            {
                if (reader != null)
                {
                    // 取得したレコードをすべて読み込んだら、必ずCloseさせる。
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// グループ設定情報を削除する
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void DeleteGroupSettingInfo(DBConnection dbConnect)
        {
            // Runs three statements in order over every seq in CameraGroupSeqCollection. It first
            // sets matching START_GROUP_SEQ references in T_MSYSTEM_SETTING and T_MUSER to 0, then
            // deletes the T_MCAMERA_GRP rows. This method does not issue statements against
            // T_MCAMERA_GRP_INFO or T_MSEQUENCE_GRP_INFO.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.DeleteGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // SEQ番号を文字列連結
            string seqString = this.MakeSeqString();

            // システム設定のカメラグループ情報を削除する
            this.systemUpdateSql.CommandText = SystemUpdateSqlString(seqString);
            // Resetting references before the delete means no system or user row is left pointing
            // at a removed group seq.
            dbConnect.ExecCommand(this.systemUpdateSql);

            // ユーザのカメラグループ情報を削除する
            this.userUpdateSql.CommandText = UserUpdateSqlString(seqString);
            // Unlike the start-group check, this update does not filter on START_MONITOR_STATUS,
            // so every matching user row is reset.
            dbConnect.ExecCommand(this.userUpdateSql);

            // 指定されたグループSEQのカメラグループ情報を削除する
            this.cameraGrpDeleteSql.CommandText = CameraGrpDeleteSqlString(seqString);
            // グループ情報を削除する
            dbConnect.ExecCommand(this.cameraGrpDeleteSql);
        }

        #endregion インスタンスメソッド

        #region プライベートメソッド

        /// <summary>
        /// SEQのみを取り出す
        /// </summary>
        /// <returns>コンマ区切りのSEQ文字列</returns>
        private string MakeSeqString()
        {
            // Example: {3, 8, 12} gives "3,8,12", and an empty collection gives an empty string.
            // The elements are ints, so the text contains only digits, minus signs and commas.
            StringBuilder entryNo = new StringBuilder();
            for (int index = 0; index < CameraGroupSeqCollection.Count; index++)
            {
                entryNo.Append(CameraGroupSeqCollection[index]);
                //文字列の最後には,(コンマ)を挿入しない
                if (index != CameraGroupSeqCollection.Count - 1)
                {
                    // The index test leaves out the separator after the last element, so "3,8," is
                    // never produced.
                    entryNo.Append(",");
                }
            }
            return entryNo.ToString();
        }

        /// <summary>
        /// システム設定とユーザ情報を取得するSql文の作成
        /// </summary>
        /// <param name="seqString">コンマ区切りのSEQ文字列</param>
        /// <returns>Sql文</returns>
        private static string SystemSettingAndUserSelectSqlString(string seqString)
        {
            // Two SELECTs joined by UNION return the distinct START_GROUP_SEQ values still
            // referenced from either table; the caller only tests whether any row exists.
            StringBuilder systemSettingAndUserSelectSql = new StringBuilder();
            systemSettingAndUserSelectSql.Append("SELECT START_GROUP_SEQ FROM T_MSYSTEM_SETTING WHERE (START_GROUP_SEQ IN (");
            systemSettingAndUserSelectSql.Append(seqString);
            systemSettingAndUserSelectSql.Append("))AND(START_MONITOR_STATUS = 0)");
            systemSettingAndUserSelectSql.Append("UNION SELECT START_GROUP_SEQ FROM T_MUSER WHERE (START_GROUP_SEQ IN (");
            systemSettingAndUserSelectSql.Append(seqString);
            systemSettingAndUserSelectSql.Append("))AND(START_MONITOR_STATUS = 0)");
            return systemSettingAndUserSelectSql.ToString();
        }

        /// <summary>
        /// システム設定テーブルを更新するSql文の作成
        /// </summary>
        /// <param name="seqString">コンマ区切りのSEQ文字列</param>
        /// <returns>Sql文</returns>
        private static string SystemUpdateSqlString(string seqString)
        {
            StringBuilder systemUpdateSqlString = new StringBuilder();
            // Example: "3,8" gives "UPDATE T_MSYSTEM_SETTING SET START_GROUP_SEQ = 0 WHERE
            // START_GROUP_SEQ IN (3,8) ".
            systemUpdateSqlString.Append("UPDATE T_MSYSTEM_SETTING SET START_GROUP_SEQ = 0 WHERE START_GROUP_SEQ IN (");
            systemUpdateSqlString.Append(seqString);
            systemUpdateSqlString.Append(") ");
            return systemUpdateSqlString.ToString();
        }

        /// <summary>
        /// ユーザ情報テーブルを更新するSql文の作成
        /// </summary>
        /// <param name="seqString">コンマ区切りのSEQ文字列</param>
        /// <returns>Sql文</returns>
        private static string UserUpdateSqlString(string seqString)
        {
            StringBuilder userUpdateSqlString = new StringBuilder();
            // Same shape as the system-setting update, applied to T_MUSER.
            userUpdateSqlString.Append("UPDATE T_MUSER SET START_GROUP_SEQ = 0 WHERE START_GROUP_SEQ IN (");
            userUpdateSqlString.Append(seqString);
            userUpdateSqlString.Append(") ");
            return userUpdateSqlString.ToString();
        }

        /// <summary>
        /// カメラグループ情報を削除するSql文の作成
        /// </summary>
        /// <param name="seqString">コンマ区切りのSEQ文字列</param>
        /// <returns>Sql文</returns>
        private static string CameraGrpDeleteSqlString(string seqString)
        {
            StringBuilder cameraGrpDeleteSqlString = new StringBuilder();
            // Example: "3,8" gives "DELETE FROM T_MCAMERA_GRP WHERE (GROUP_SEQ IN (3,8))".
            cameraGrpDeleteSqlString.Append("DELETE FROM T_MCAMERA_GRP WHERE (GROUP_SEQ IN (");
            cameraGrpDeleteSqlString.Append(seqString);
            cameraGrpDeleteSqlString.Append("))");
            return cameraGrpDeleteSqlString.ToString();
        }

        /// <summary>
        /// グループ存在確認
        /// グループの存在を確認します
        /// </summary>
        /// <param name="groupSeq">グループSEQ</param>
        /// <param name="connection">DBConnectionのインスタンス</param>
        /// <returns>該当するグループの件数</returns>
        public Int32 ConfirmGroupInfo(Int32 groupSeq, DBConnection connection)
        {
            // Returns the COUNT(*) of T_MCAMERA_GRP rows with the given GROUP_SEQ, so 0 means the
            // group is absent; DataConfirmation is not changed. The parameter is set before the
            // null check, and a null connection throws ArgumentNullException named "dbConnect".
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlGroupSetting.ConfirmGroupInfo()");

            Int32 cnt = 0;
            try
            {
                // 指定されたSEQをカメラグループ取得クエリに設定する。
                confirmGroupSelectSql.Parameters["@groupSeq"].Value = groupSeq;

                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                SqlDataReader reader = connection.ExecQuery(this.confirmGroupSelectSql);

                try
                {
                    // COUNT(*) without GROUP BY returns one row, so this read normally succeeds;
                    // cnt stays 0 if it does not.
                    if (reader.Read() == true)
                    {
                        cnt = Convert.ToInt32(reader["COUNT"]);
                    }
                }
                catch
                {
                    // The bare throw passes the exception on with its original stack trace, after
                    // the finally block has closed the reader.
                    throw;
                }
                finally
                {
                    // The IsClosed test avoids a second Close if the reader has already been
                    // closed.
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so a caller sees the same exception type that ExecQuery or
                // Convert raised.
                throw;
            }

            return cnt;
        }

        /// <summary>
        ///グループ名の重複チェックを行う
        /// </summary>
        /// <returns>重複データがなければtrue</returns>
        private bool repeatCheck(int checkGroupSeq, string checkGroupName, DBConnection dbConnect)
        {
            // Reads every T_MCAMERA_GRP row and collects the names of groups whose seq differs
            // from checkGroupSeq. It returns true when checkGroupName is not among them. Example:
            // rows (1,"A") and (2,"B"); checking seq 2 with name "B" collects {"A"} and returns
            // true, while seq 0 with name "B" collects {"A","B"} and returns false.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlMapSetting.repeatCheck()");

            SqlDataReader reader = null;
            Collection<string> getGroupNameCollection = new Collection<string>();

            // テーブルから取得した値を格納する変数
            string groupName = "";
            int groupSeq = 0;

            try
            {
                // sqlの実行
                reader = dbConnect.ExecQuery(this.repeatCheckSql);
                // 処理結果がある（存在する）
                if (reader.HasRows == true)
                {
                    while (reader.Read() == true)
                    {
                        // 結果の格納
                        groupName = Convert.ToString(reader["GROUP_NAME"]);
                        groupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);

                        // Skipping the group's own row lets an update keep its existing name.
                        if (groupSeq != checkGroupSeq)
                        {
                            getGroupNameCollection.Add(groupName);
                        }
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // ビジネスコードへ結果を返す
            if (getGroupNameCollection.Contains(checkGroupName) == true)
            {
                // Contains uses default string equality, which is case-sensitive and does not
                // trim, so "Cam" and "cam" are treated as different names.
                return false; // 重複データあり
            }
            else
            {
                return true; // 重複データなし
            }
        }

        #endregion プライベートメソッド
    }

    /// <summary>
    /// 製品管理者ユーザ設定に対するビジネスロジック層の実装クラス
    /// </summary>
    public class AdminUserSetting : IDisposable
    {
        #region フィールド

        /// <summary>
        /// AsDBアクセスに対するSQLを発行するオブジェクト
        /// </summary>
        private SqlAdminUserSetting _sqlAdminUserSetting;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// 製品管理ユーザ情報登録クラスのコンストラクタ。
        /// </summary>
        public AdminUserSetting()
        {
            // Each AdminUserSetting owns one SqlAdminUserSetting and releases it in Dispose.
            _sqlAdminUserSetting = new SqlAdminUserSetting();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// 本クラスのインスタンスが使用していたリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Finalization is suppressed after Dispose(true) because this class defines no
            // finalizer work of its own.
            Dispose(true);

            // ファイナライズによるガベージコレクションは不要なので抑止する
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 管理対象であるリソース（managed) を解放する。
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合はtrue</param>
        protected virtual void Dispose(bool disposing)
        {
            // もし、disposing が true ならば、
            if (disposing == true)
            {
                // もし、破棄がまだ行われていなければ
                if (_sqlAdminUserSetting != null)
                {
                    // _sqlAdminUserSetting オブジェクトの[Dispose()]を呼出す
                    _sqlAdminUserSetting.Dispose();
                    // Setting the field to null makes a second Dispose call skip the inner
                    // Dispose.
                    _sqlAdminUserSetting = null;
                }
            }
        }

        /// <summary>
        /// 製品管理者ユーザ情報を取得する
        /// </summary>
        /// <param name="adminUserInfo">取得した製品管理者ユーザ情報</param>
        public void GetAdminUserInfo(out AdminUserSettingModel adminUserInfo)
        {
            // ExecTransCommand receives GetAdminUserExecTrans as its callback; once it returns,
            // the loaded model is read from DataAdminUserSettingModel.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "AdminUserSetting.GetAdminUserInfo()");

            adminUserInfo = null;

            DBConnection.ExecTransCommandCallback callback
                = new DBConnection.ExecTransCommandCallback(
                this._sqlAdminUserSetting.GetAdminUserExecTrans);

            // デリゲートをパラメータに渡し、[ExecTransCommand]メソッドの実行を依頼
            DBConnection.ExecTransCommand(callback);

            // This value is whatever the callback left in the property, and the property can still
            // hold a value from an earlier call.
            adminUserInfo = _sqlAdminUserSetting.DataAdminUserSettingModel;
        }

        /// <summary>
        /// 製品管理者ユーザ情報を更新する
        /// </summary>
        /// <param name="adminUserInfo">更新する製品管理者ユーザ情報</param>
        public int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            // The model is passed to the SQL object through its property before the callback runs,
            // and the outcome is read back from Result afterwards.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "AdminUserSetting.UpdateAdminUserInfo()");

            if (adminUserInfo == null)
            {
                throw new ArgumentNullException("adminUserInfo");
            }

            // This must be assigned before ExecTransCommand, because the callback runs inside that
            // call.
            _sqlAdminUserSetting.DataAdminUserSettingModel = adminUserInfo;

            DBConnection.ExecTransCommandCallback callback
                = new DBConnection.ExecTransCommandCallback(
                this._sqlAdminUserSetting.UpdateAdminUserInfoExecTrans);

            // デリゲートをパラメータに渡し、[ExecTransCommand]メソッドの実行を依頼
            DBConnection.ExecTransCommand(callback);

            // Returns SqlAdminUserSetting.Result unchanged after the callback has run.
            return _sqlAdminUserSetting.Result;
        }

        #endregion メソッド
    }
}

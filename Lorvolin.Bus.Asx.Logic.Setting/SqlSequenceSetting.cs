/*
 * Holds the SQL for sequence settings and runs it against a caller-supplied DBConnection. Each
 * public method takes its inputs from properties (SequenceSettingModels,
 * CollectionSequenceSettingModels, ScreenCount) and writes its results back to properties (the two
 * collections, RepetitionCount, ConfirmSequenceCount). The SqlCommand fields are built once in
 * InitializeComponent and reused on every call, with their parameter values overwritten just
 * before each execution. Adding a sequence inserts the header row, reads its SEQUENCE_SEQ back by
 * name, then inserts the items. Updating deletes all items and reinserts them. Deleting first
 * clears or removes rows that refer to the sequence, then deletes the sequence itself.
 */
#region using

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

#endregion using

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// シーケンス設定情報（シーケンスグループ T_MSEQUENCE_GRP、シーケンスグループ情報 T_MSEQUENCE_GRP_INFO）の
    /// SQL文を含むクラスです。入力と結果はプロパティで受け渡します。
    /// </summary>
    public class SqlSequenceSetting : Component
    {
        #region 定数

        /// <summary>
        /// スタートモニタ状態：シーケンス
        /// </summary>
        private const int START_MONITOR_STATUS_SEQUENCE = 1;

        #endregion 定数

        #region フィールド

        /// <summary>
        /// Replaced with a new collection by SequenceListExecTrans; DeleteSequenceDataExecTrans and
        /// ConfirmSequenceDataExecTrans iterate whatever collection is held here.
        /// </summary>
        private Collection<SequenceSettingModel> _collectionSequenceSettingModels
            = new Collection<SequenceSettingModel>();

        /// <summary>
        /// Must be set before the add, update and name-check methods run, because they dereference
        /// it without a null check.
        /// </summary>
        private SequenceSettingModel _sequenceSettingModels;

        private Collection<GroupSettingModel> _collectionGroupSettingModels
            = new Collection<GroupSettingModel>();

        /// <summary>
        /// Only groups whose SCREEN_COUNT equals this value are returned by GroupListExecTrans.
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// Zero after the name check means no other sequence uses the same name.
        /// </summary>
        private int _repetitionCount;

        /// <summary>
        /// Sum over all sequences in CollectionSequenceSettingModels, recomputed from zero on each
        /// ConfirmSequenceDataExecTrans call.
        /// </summary>
        private int _confirmSequenceCount;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 順序情報リスト（取得結果、削除・使用中チェックの対象）
        /// </summary>
        public Collection<SequenceSettingModel> CollectionSequenceSettingModels
        {
            get { return _collectionSequenceSettingModels; }
            // Callers can substitute their own list, for example the sequences selected for
            // deletion, before calling the delete or confirm methods.
            set { _collectionSequenceSettingModels = value; }
        }

        /// <summary>
        /// 対象順序情報（追加・更新・名称重複チェックの対象）
        /// </summary>
        public SequenceSettingModel SequenceSettingModels
        {
            get { return _sequenceSettingModels; }
            set { _sequenceSettingModels = value; }
        }

        /// <summary>
        /// グループ情報リスト（GroupListExecTransの取得結果）
        /// </summary>
        public Collection<GroupSettingModel> CollectionGroupSettingModels
        {
            // Read-only, but GroupListExecTrans assigns a new collection, so a reference taken
            // earlier keeps the old contents.
            get { return _collectionGroupSettingModels; }
        }

        /// <summary>
        /// 対象画面分割数
        /// </summary>
        public int ScreenCount
        {
            get { return _screenCount; }
            set { _screenCount = value; }
        }

        /// <summary>
        /// 名称が重複する順序情報の数
        /// </summary>
        public int RepetitionCount
        {
            get { return _repetitionCount; }
        }

        /// <summary>
        /// スタートモニタとして使用中の数
        /// </summary>
        public int ConfirmSequenceCount
        {
            get { return _confirmSequenceCount; }
        }

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlSequenceSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public SqlSequenceSetting(IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // its commands.
            container.Add(this);

            InitializeComponent();
        }

        #endregion コンストラクタ

        #region インスタンスメソッド

        /// <summary>
        /// 全ての順序情報を取得し、CollectionSequenceSettingModelsに格納します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void SequenceListExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.SequenceListExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // A fresh collection is assigned instead of clearing the old one, so lists handed out
            // earlier are not emptied.
            _collectionSequenceSettingModels = new Collection<SequenceSettingModel>();

            // 1行が1つの順序項目で、同じSEQUENCE_SEQの行は並んで返る
            using (SqlDataReader reader = dbConnect.ExecQuery(this.sequenceListSql))
            {
                // Tracks the model for the current SEQUENCE_SEQ. Grouping works because the ORDER
                // BY places all rows of one SEQUENCE_SEQ next to each other. Example: rows
                // (5,A,item 1), (5,A,item 2), (3,B,null) give two models, the first with two items
                // and the second with none.
                SequenceSettingModel sequence = null;
                while (reader.Read())
                {
                    int sequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"]);
                    // A new model starts on the first row and whenever SEQUENCE_SEQ changes from
                    // the previous row.
                    if (sequence == null || sequence.SequenceSeq != sequenceSeq)
                    {
                        sequence = new SequenceSettingModel();
                        sequence.SequenceSeq = sequenceSeq;
                        sequence.SequenceName = Convert.ToString(reader["SEQUENCE_NAME"]);
                        _collectionSequenceSettingModels.Add(sequence);
                    }

                    // LEFT JOINで項目の無いシーケンスはGROUP_SEQがNULL
                    if (!(reader["GROUP_SEQ"] is DBNull))
                    {
                        // The GROUP_SEQ checked above comes from the camera group table. An item
                        // whose camera group row is missing is therefore skipped as well. Items
                        // arrive in SEQUENCE_INFO_SEQ order, so ColSequenceSetting keeps their
                        // stored order.
                        SequenceSettingInfoModel info = new SequenceSettingInfoModel();
                        info.OrderSeq = Convert.ToInt32(reader["SEQUENCE_INFO_SEQ"]);
                        info.CameraGroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                        info.GroupName = Convert.ToString(reader["GROUP_NAME"]);
                        info.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);
                        sequence.ColSequenceSetting.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// SequenceSettingModelsと同じ名称の他の順序情報の数をRepetitionCountに格納します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void RepetitionSequenceNameCheckExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.RepetitionSequenceNameCheckExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The query excludes the sequence's own SEQUENCE_SEQ, so an update that keeps its name
            // does not count itself as a duplicate.
            this.repeatCheckSql.Parameters["@sequenceName"].Value = _sequenceSettingModels.SequenceName;
            this.repeatCheckSql.Parameters["@sequenceSeq"].Value = _sequenceSettingModels.SequenceSeq;
            _repetitionCount = ExecCount(dbConnect, this.repeatCheckSql);
        }

        /// <summary>
        /// SequenceSettingModelsを追加します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void AddSequenceDataExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.AddSequenceDataExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            this.sequenceInsertSql.Parameters["@sequenceName"].Value = _sequenceSettingModels.SequenceName;
            // SEQUENCE_SEQ is not supplied, so the database assigns it; it has to be read back
            // before the items can be inserted.
            dbConnect.ExecCommand(this.sequenceInsertSql);

            // 登録直後のシーケンスSEQを取得
            this.sequenceSelectSql.Parameters["@sequenceName"].Value = _sequenceSettingModels.SequenceName;
            // The value is the largest SEQUENCE_SEQ with this name, so it identifies the new row
            // only if the name check kept names unique or if the new row has the largest value.
            int sequenceSeq;
            using (SqlDataReader reader = dbConnect.ExecQuery(this.sequenceSelectSql))
            {
                // MAX is an aggregate and always yields exactly one row, so the result of Read is
                // not checked.
                reader.Read();
                sequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"]);
            }

            // Items are written under the SEQUENCE_SEQ that was just read, numbered from 1.
            InsertSequenceInfo(dbConnect, sequenceSeq);
        }

        /// <summary>
        /// SequenceSettingModelsで順序情報を更新します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void UpdateSequenceDataExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.UpdateSequenceDataExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            this.sequenceUpdateSql.Parameters["@sequenceName"].Value = _sequenceSettingModels.SequenceName;
            this.sequenceUpdateSql.Parameters["@sequenceSeq"].Value = _sequenceSettingModels.SequenceSeq;
            dbConnect.ExecCommand(this.sequenceUpdateSql);

            // 順序項目は削除して登録し直す
            this.sequenceInfoDeleteSql.Parameters["@sequenceSeq"].Value = _sequenceSettingModels.SequenceSeq;
            // Deleting every item before reinserting drops items that were removed or reordered.
            // It also renumbers SEQUENCE_INFO_SEQ contiguously from 1.
            dbConnect.ExecCommand(this.sequenceInfoDeleteSql);

            InsertSequenceInfo(dbConnect, _sequenceSettingModels.SequenceSeq);
        }

        /// <summary>
        /// CollectionSequenceSettingModelsの順序情報を削除します。
        /// スタートモニタとして指定しているシステム設定・ユーザのシーケンスSEQは0に戻します。
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void DeleteSequenceDataExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.DeleteSequenceDataExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The order matters. System settings and users that start on the sequence are reset to
            // 0, then controller links and items are deleted, and the T_MSEQUENCE_GRP row is
            // deleted last, so no remaining row points to a missing sequence. The resets do not
            // check START_MONITOR_STATUS, unlike the confirm query.
            SqlCommand[] commands = {
                this.systemUpdateSql,
                this.userUpdateSql,
                this.controllerSequenceDeleteSql,
                this.sequenceInfoDeleteSql,
                this.sequenceDeleteSql,
            };

            // All five commands run for each sequence in turn; an empty collection executes
            // nothing.
            foreach (SequenceSettingModel sequence in _collectionSequenceSettingModels)
            {
                foreach (SqlCommand command in commands)
                {
                    // Each of these commands declares a @sequenceSeq parameter, so one assignment
                    // serves all five.
                    command.Parameters["@sequenceSeq"].Value = sequence.SequenceSeq;
                    dbConnect.ExecCommand(command);
                }
            }
        }

        /// <summary>
        /// ScreenCountの画面分割数のグループ情報を取得し、CollectionGroupSettingModelsに格納します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void GroupListExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.GroupListExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            _collectionGroupSettingModels = new Collection<GroupSettingModel>();

            // Filters groups by screen split count; the ORDER BY returns them sorted by name, with
            // GROUP_SEQ breaking ties.
            this.groupListSql.Parameters["@screenCount"].Value = _screenCount;
            using (SqlDataReader reader = dbConnect.ExecQuery(this.groupListSql))
            {
                while (reader.Read())
                {
                    GroupSettingModel group = new GroupSettingModel();
                    group.CameraGroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                    group.GroupName = Convert.ToString(reader["GROUP_NAME"]);
                    group.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);
                    _collectionGroupSettingModels.Add(group);
                }
            }
        }

        /// <summary>
        /// CollectionSequenceSettingModelsの順序情報をスタートモニタとして使用している
        /// システム設定・ユーザの数をConfirmSequenceCountに格納します
        /// </summary>
        /// <param name="dbConnect">DBConnection管理クラスのインスタンス</param>
        public void ConfirmSequenceDataExecTrans(DBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.ConfirmSequenceDataExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Reset so that repeated calls do not accumulate. Example: if one sequence is used by
            // one system setting and two users, and another sequence by none, the result is 3 + 0
            // = 3.
            _confirmSequenceCount = 0;
            foreach (SequenceSettingModel sequence in _collectionSequenceSettingModels)
            {
                this.confirmSystemAndUserSelectSql.Parameters["@sequenceSeq"].Value = sequence.SequenceSeq;
                // Only rows whose start monitor state is "sequence" are counted, so a leftover
                // START_SEQUENCE_SEQ under another state does not count as in use.
                this.confirmSystemAndUserSelectSql.Parameters["@startMonitorStatus"].Value = START_MONITOR_STATUS_SEQUENCE;
                _confirmSequenceCount += ExecCount(dbConnect, this.confirmSystemAndUserSelectSql);
            }
        }

        /// <summary>
        /// シーケンス存在確認
        /// </summary>
        /// <param name="sequenceSeq">シーケンスSEQ</param>
        /// <param name="connection">DBConnectionのインスタンス</param>
        /// <returns>該当するシーケンスの件数</returns>
        public int ConfirmSequenceInfo(int sequenceSeq, DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlSequenceSetting.ConfirmSequenceInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            this.confirmSequenceSelectSql.Parameters["@sequenceSeq"].Value = sequenceSeq;
            // A nonzero result means a T_MSEQUENCE_GRP row with this SEQUENCE_SEQ exists.
            return ExecCount(connection, this.confirmSequenceSelectSql);
        }

        #endregion インスタンスメソッド

        #region プライベートメソッド

        /// <summary>
        /// SequenceSettingModelsの順序項目を並び順に登録します（並び順は1から）
        /// </summary>
        private void InsertSequenceInfo(DBConnection dbConnect, int sequenceSeq)
        {
            // SEQUENCE_INFO_SEQ is the list position plus 1, so three items become 1, 2 and 3. An
            // empty list inserts nothing and leaves the sequence with no items.
            for (int index = 0; index < _sequenceSettingModels.ColSequenceSetting.Count; index++)
            {
                this.sequenceInfoInsertSql.Parameters["@sequenceSeq"].Value = sequenceSeq;
                this.sequenceInfoInsertSql.Parameters["@sequenceInfoSeq"].Value = index + 1;
                this.sequenceInfoInsertSql.Parameters["@groupSeq"].Value = _sequenceSettingModels.ColSequenceSetting[index].CameraGroupSeq;
                dbConnect.ExecCommand(this.sequenceInfoInsertSql);
            }
        }

        /// <summary>
        /// COUNT列を1つ返すSQLを実行し、件数を返します
        /// </summary>
        private static int ExecCount(DBConnection dbConnect, SqlCommand command)
        {
            // Expects a single column named COUNT; if no row is returned, the method returns 0.
            using (SqlDataReader reader = dbConnect.ExecQuery(command))
            {
                int count = 0;
                if (reader.Read())
                {
                    count = Convert.ToInt32(reader["COUNT"]);
                }
                return count;
            }
        }

        #endregion プライベートメソッド

        #region Component Designer generated code

        /// <summary>
        /// Owns every SqlCommand through NewCommand, so disposing it in Dispose also disposes the
        /// commands.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Every command is bound to this connection object, which is given no connection string
        /// here; execution goes through the DBConnection passed to each method.
        /// </summary>
        private SqlConnection sqlConnection;
        private SqlCommand sequenceListSql;
        private SqlCommand repeatCheckSql;
        private SqlCommand sequenceInsertSql;
        private SqlCommand sequenceSelectSql;
        private SqlCommand sequenceUpdateSql;
        private SqlCommand sequenceInfoInsertSql;
        private SqlCommand sequenceInfoDeleteSql;
        private SqlCommand sequenceDeleteSql;
        private SqlCommand controllerSequenceDeleteSql;
        private SqlCommand systemUpdateSql;
        private SqlCommand userUpdateSql;
        private SqlCommand groupListSql;
        private SqlCommand confirmSystemAndUserSelectSql;
        private SqlCommand confirmSequenceSelectSql;

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer (disposing false), managed objects are not touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 各フィールドオブジェクトの宣言とインスタンス化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.sqlConnection = new SqlConnection();
            this.sequenceListSql = NewCommand(
                "SELECT          s.SEQUENCE_SEQ, s.SEQUENCE_NAME, i.SEQUENCE_INFO_SEQ, g.GROUP_SEQ, g.GROUP_NAME, g.SCREEN_COUNT" +
                "\r\nFROM            T_MSEQUENCE_GRP s LEFT OUTER JOIN T_MSEQUENCE_GRP_INFO i ON s.SEQUENCE_SEQ = i.SEQUENCE_SEQ" +
                "\r\n                      LEFT OUTER JOIN T_MCAMERA_GRP g ON i.GROUP_SEQ = g.GROUP_SEQ" +
                "\r\nORDER BY s.SEQUENCE_NAME, s.SEQUENCE_SEQ, i.SEQUENCE_INFO_SEQ");
            this.repeatCheckSql = NewCommand(
                "SELECT          COUNT(*) AS COUNT" +
                "\r\nFROM            T_MSEQUENCE_GRP" +
                "\r\nWHERE           (SEQUENCE_NAME = @sequenceName) AND (SEQUENCE_SEQ <> @sequenceSeq)",
                new SqlParameter("@sequenceName", SqlDbType.NVarChar, 16, "SEQUENCE_NAME"),
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
            this.sequenceInsertSql = NewCommand(
                "INSERT INTO T_MSEQUENCE_GRP" +
                "\r\n                      (SEQUENCE_NAME)" +
                "\r\nVALUES         (@sequenceName)",
                new SqlParameter("@sequenceName", SqlDbType.NVarChar, 16, "SEQUENCE_NAME"));
            this.sequenceSelectSql = NewCommand(
                "SELECT          MAX(SEQUENCE_SEQ) AS SEQUENCE_SEQ" +
                "\r\nFROM            T_MSEQUENCE_GRP" +
                "\r\nWHERE           (SEQUENCE_NAME = @sequenceName)",
                new SqlParameter("@sequenceName", SqlDbType.NVarChar, 16, "SEQUENCE_NAME"));
            this.sequenceUpdateSql = NewCommand(
                "UPDATE         T_MSEQUENCE_GRP" +
                "\r\nSET                SEQUENCE_NAME = @sequenceName" +
                "\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceName", SqlDbType.NVarChar, 16, "SEQUENCE_NAME"),
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
            this.sequenceInfoInsertSql = NewCommand(
                "INSERT INTO T_MSEQUENCE_GRP_INFO" +
                "\r\n                      (SEQUENCE_SEQ, SEQUENCE_INFO_SEQ, GROUP_SEQ)" +
                "\r\nVALUES         (@sequenceSeq,@sequenceInfoSeq,@groupSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"),
                new SqlParameter("@sequenceInfoSeq", SqlDbType.Int, 4, "SEQUENCE_INFO_SEQ"),
                new SqlParameter("@groupSeq", SqlDbType.Int, 4, "GROUP_SEQ"));
            this.sequenceInfoDeleteSql = NewCommand(
                "DELETE FROM T_MSEQUENCE_GRP_INFO" +
                "\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
            this.sequenceDeleteSql = NewCommand(
                "DELETE FROM T_MSEQUENCE_GRP" +
                "\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
            this.controllerSequenceDeleteSql = NewCommand(
                "DELETE FROM T_MCONTROLLER_SEQUENCE_INFO" +
                "\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
            this.systemUpdateSql = NewCommand(
                "UPDATE         T_MSYSTEM_SETTING" +
                "\r\nSET                START_SEQUENCE_SEQ = 0" +
                "\r\nWHERE           (START_SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "START_SEQUENCE_SEQ"));
            this.userUpdateSql = NewCommand(
                "UPDATE         T_MUSER" +
                "\r\nSET                START_SEQUENCE_SEQ = 0" +
                "\r\nWHERE           (START_SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "START_SEQUENCE_SEQ"));
            this.groupListSql = NewCommand(
                "SELECT          GROUP_SEQ, GROUP_NAME, SCREEN_COUNT" +
                "\r\nFROM            T_MCAMERA_GRP" +
                "\r\nWHERE           (SCREEN_COUNT = @screenCount)" +
                "\r\nORDER BY GROUP_NAME, GROUP_SEQ",
                new SqlParameter("@screenCount", SqlDbType.Int, 4, "SCREEN_COUNT"));
            this.confirmSystemAndUserSelectSql = NewCommand(
                "SELECT          ((SELECT COUNT(*) FROM T_MSYSTEM_SETTING" +
                "\r\n                        WHERE (START_SEQUENCE_SEQ = @sequenceSeq) AND (START_MONITOR_STATUS = @startMonitorStatus))" +
                "\r\n                 + (SELECT COUNT(*) FROM T_MUSER" +
                "\r\n                        WHERE (START_SEQUENCE_SEQ = @sequenceSeq) AND (START_MONITOR_STATUS = @startMonitorStatus))) AS COUNT",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "START_SEQUENCE_SEQ"),
                new SqlParameter("@startMonitorStatus", SqlDbType.TinyInt, 1, "START_MONITOR_STATUS"));
            this.confirmSequenceSelectSql = NewCommand(
                "SELECT          COUNT(*) AS COUNT" +
                "\r\nFROM            T_MSEQUENCE_GRP" +
                "\r\nWHERE           (SEQUENCE_SEQ = @sequenceSeq)",
                new SqlParameter("@sequenceSeq", SqlDbType.Int, 4, "SEQUENCE_SEQ"));
        }

        private SqlCommand NewCommand(string commandText, params SqlParameter[] parameters)
        {
            // Binding to sqlConnection, adding the parameters, and registering with components
            // gives every command the same connection and the same disposal.
            SqlCommand command = new SqlCommand(commandText, this.sqlConnection);
            command.Parameters.AddRange(parameters);
            this.components.Add(command);
            return command;
        }

        #endregion Component Designer generated code
    }
}

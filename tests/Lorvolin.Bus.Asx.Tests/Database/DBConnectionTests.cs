/*
 * Checks DBConnection against the shared test database. A command committed through
 * ExecTransCommand is read back with ExecLoadTable, and an insert on an open connection vanishes
 * after Rollback. A failing statement inside ExecTransCommand surfaces as SqlException with the
 * earlier insert undone. Each check of whether a row survived goes through CountGroups on a
 * separate connection, so it sees only committed rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Xunit;

namespace Lorvolin.Bus.Asx.Tests.Database
{
    /// <summary>DBConnection against the database: transactions, queries, table loads, errors.</summary>
    [Collection("Database")]
    public class DBConnectionTests
    {
        /// <summary>
        /// Builds an insert for T_MCAMERA_GRP with no connection attached and SCREEN_COUNT fixed at
        /// 4; the DBConnection that runs it through ExecCommand supplies the connection.
        /// </summary>
        private static SqlCommand InsertGroup(string name)
        {
            SqlCommand cmd = new SqlCommand("INSERT INTO T_MCAMERA_GRP (GROUP_NAME, SCREEN_COUNT) VALUES (@name, @count)");
            cmd.Parameters.Add("@name", SqlDbType.NVarChar, 16).Value = name;
            cmd.Parameters.Add("@count", SqlDbType.Int).Value = 4;
            return cmd;
        }

        private static int CountGroups(string name)
        {
            DBConnection conn = new DBConnection();
            try
            {
                conn.SqlConnection();
                SqlCommand cmd = new SqlCommand("SELECT COUNT(*) AS N FROM T_MCAMERA_GRP WHERE GROUP_NAME = @name");
                cmd.Parameters.Add("@name", SqlDbType.NVarChar, 16).Value = name;
                using (SqlDataReader reader = conn.ExecQuery(cmd))
                {
                    Assert.True(reader.Read());
                    return (int)reader["N"];
                }
            }
            finally
            {
                // Disconnect runs in finally so the connection is released even when the Read
                // assertion fails.
                conn.Disconnect();
            }
        }

        [Fact]
        public void CommittedInsertIsLoadedBackAsATable()
        {
            // ExecCommand returns the affected row count, so 1 means exactly one row was inserted
            // before ExecTransCommand commits.
            DBConnection.ExecTransCommand(conn => Assert.Equal(1, conn.ExecCommand(InsertGroup("正面玄関"))));

            DBConnection reader = new DBConnection();
            try
            {
                reader.SqlConnection();
                SqlCommand select = new SqlCommand("SELECT GROUP_SEQ, GROUP_NAME, SCREEN_COUNT FROM T_MCAMERA_GRP WHERE GROUP_NAME = @name");
                select.Parameters.Add("@name", SqlDbType.NVarChar, 16).Value = "正面玄関";
                DataTable table = reader.ExecLoadTable("GROUP", select).Tables["GROUP"];

                Assert.Equal(1, table.Rows.Count);
                Assert.Equal("正面玄関", table.Rows[0]["GROUP_NAME"]);
                Assert.Equal(4, table.Rows[0]["SCREEN_COUNT"]);
                // ExecLoadTable is expected to carry the key column over into the DataTable's
                // PrimaryKey.
                Assert.Equal("GROUP_SEQ", table.PrimaryKey[0].ColumnName);
            }
            finally
            {
                reader.Disconnect();
            }
        }

        [Fact]
        public void RolledBackInsertIsGone()
        {
            DBConnection conn = new DBConnection();
            conn.SqlConnection();
            Assert.Equal(1, conn.ExecCommand(InsertGroup("rollback")));
            // CountGroupsIn reads through the same connection, so the uncommitted row is still
            // visible here before Rollback.
            Assert.Equal(1, CountGroupsIn(conn, "rollback"));
            conn.Rollback();
            conn.Disconnect();

            // A fresh connection sees no row, so the insert had stayed inside the rolled-back
            // transaction.
            Assert.Equal(0, CountGroups("rollback"));
        }

        private static int CountGroupsIn(DBConnection conn, string name)
        {
            SqlCommand cmd = new SqlCommand("SELECT GROUP_SEQ FROM T_MCAMERA_GRP WHERE GROUP_NAME = @name");
            cmd.Parameters.Add("@name", SqlDbType.NVarChar, 16).Value = name;
            return conn.ExecLoadTable("N", cmd).Tables["N"].Rows.Count;
        }

        [Fact]
        public void FailingStatementRaisesSqlExceptionAndUndoesTheTransaction()
        {
            Assert.Throws<SqlException>(() => DBConnection.ExecTransCommand(conn =>
            {
                conn.ExecCommand(InsertGroup("undone"));
                // T_NO_SUCH_TABLE does not exist, so this statement fails after the insert has
                // already run.
                conn.ExecCommand("UPDATE T_NO_SUCH_TABLE SET A = 1");
            }));

            Assert.Equal(0, CountGroups("undone"));
        }
    }
}

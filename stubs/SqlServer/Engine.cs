// Stands in for Microsoft SQL Server (a TDS server on SQLite): this file runs the statements of
// one client session on SQLite (Mono.Data.Sqlite), one SQLite file per catalog - queries with the
// column metadata SqlClient asks for (types, nullability, identity, keys, base tables), INSERT/
// UPDATE/DELETE with row counts, CREATE/DROP TABLE, TRUNCATE TABLE, SET options (FMTONLY,
// NO_BROWSETABLE, IDENTITY_INSERT), USE, IF [NOT] EXISTS, PRINT, EXEC, BEGIN/COMMIT/ROLLBACK,
// CREATE/ALTER PROCEDURE of the procedures it knows, and the sys.columns/sysobjects catalog views.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	/// <summary>The outcome of one statement: a result set and/or a row count, and a transaction change.</summary>
	internal sealed class StmtResult
	{
		public ResultSet Rows;
		public int CurCmd;
		public long Count = -1;
		/// <summary>8 begin, 9 commit, 10 rollback (ENVCHANGE type), 0 none.</summary>
		public int TranChange;
		public string Print;
	}

	/// <summary>The catalogs (database files) of the server.</summary>
	internal sealed class Catalogs
	{
		public readonly string Folder;
		readonly Dictionary<string, int> _generation = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		public readonly object Lock = new object();

		public Catalogs(string folder)
		{
			Folder = folder;
			Directory.CreateDirectory(folder);
		}

		public string FileOf(string catalog) { return Path.Combine(Folder, catalog + ".db"); }

		public bool Exists(string catalog) { return File.Exists(FileOf(catalog)); }

		public int Generation(string catalog)
		{
			lock (Lock)
			{
				int g;
				_generation.TryGetValue(catalog, out g);
				return g;
			}
		}

		/// <summary>Puts the SQLite file source in place of the catalog; sessions reopen it.</summary>
		public void Replace(string catalog, string source)
		{
			lock (Lock)
			{
				_generation[catalog] = Generation(catalog) + 1;
				SqliteConnection.ClearAllPools();
				string target = FileOf(catalog), temp = target + ".new";
				File.Copy(source, temp, true);
				Drop(catalog);
				File.Move(temp, target);
			}
		}

		public void Drop(string catalog)
		{
			lock (Lock)
			{
				_generation[catalog] = Generation(catalog) + 1;
				foreach (string suffix in new[] { "", "-journal", "-wal", "-shm" })
				{
					if (File.Exists(FileOf(catalog) + suffix)) File.Delete(FileOf(catalog) + suffix);
				}
			}
		}

		public static SqliteConnection Open(string file)
		{
			SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Default Timeout=15");
			c.Open();
			using (SqliteCommand cmd = new SqliteCommand("PRAGMA foreign_keys = ON", c)) cmd.ExecuteNonQuery();
			return c;
		}
	}

	/// <summary>The SQL side of one client session.</summary>
	internal sealed class Engine : IDisposable
	{
		public const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

		readonly Server _server;
		SqliteConnection _conn;
		int _connGeneration;
		public string Database;
		public bool InTran, FmtOnly, Browse;
		bool _txnStarted;
		long _tranId;

		public Engine(Server server) { _server = server; }

		public byte[] TranDescriptor { get { return BitConverter.GetBytes(_tranId); } }

		public SqliteConnection Conn
		{
			get
			{
				lock (_server.Catalogs.Lock)
				{
					int g = _server.Catalogs.Generation(Database);
					if (_conn != null && g != _connGeneration)
					{
						_conn.Dispose(); _conn = null; InTran = false; _txnStarted = false;
					}
					if (_conn == null)
					{
						if (!_server.Catalogs.Exists(Database))
						{
							throw new TdsError(911, "Database '" + Database + "' does not exist. Make sure that the name is entered correctly.");
						}
						_conn = Catalogs.Open(_server.Catalogs.FileOf(Database));
						_connGeneration = g;
					}
					return _conn;
				}
			}
		}

		public void Use(string database)
		{
			if (!_server.Catalogs.Exists(database))
			{
				throw new TdsError(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
			}
			if (_conn != null && !string.Equals(database, Database, StringComparison.OrdinalIgnoreCase))
			{
				// Switching to another database here rolls back any open transaction and drops the
				// connection. SQL Server keeps the transaction open across USE, since one
				// transaction can span databases of the same instance.
				RollbackTran(); _conn.Dispose(); _conn = null;
			}
			Database = database;
		}

		public void Dispose()
		{
			if (_conn != null)
			{
				try { RollbackTran(); } catch (Exception) { }
				_conn.Dispose();
				_conn = null;
			}
		}

		#region transactions

		public void BeginTran()
		{
			// A nested BEGIN TRAN is ignored here, so the first COMMIT ends the whole transaction.
			// SQL Server instead raises @@TRANCOUNT and commits only when the outermost COMMIT
			// brings it back to zero.
			if (InTran) return;
			InTran = true;
			_tranId++;
		}

		public void CommitTran()
		{
			if (_txnStarted) Run("COMMIT");
			_txnStarted = false; InTran = false;
		}

		public void RollbackTran()
		{
			if (_txnStarted && _conn != null) Run("ROLLBACK");
			_txnStarted = false; InTran = false;
		}

		/// <summary>Reads see committed data; the first write of a transaction takes SQLite's write lock.</summary>
		void BeforeWrite()
		{
			SqliteConnection c = Conn;
			if (InTran && !_txnStarted)
			{
				Run("BEGIN IMMEDIATE");
				_txnStarted = true;
			}
		}

		void Run(string sql)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, Conn)) cmd.ExecuteNonQuery();
		}

		#endregion

		#region batches

		/// <summary>Runs a batch; each statement's outcome goes to output.</summary>
		public void ExecBatch(string sql, Dictionary<string, object> prms, Action<StmtResult> output)
		{
			foreach (List<Tok> stmt in TsqlTranslator.SplitStatements(TsqlTranslator.Tokenize(sql)))
			{
				Exec(stmt, prms ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), output);
			}
		}

		void Exec(List<Tok> t, Dictionary<string, object> prms, Action<StmtResult> output)
		{
			string first = t[0].Text.ToUpperInvariant();
			StmtResult r = new StmtResult();
			switch (first)
			{
				case "SET":
					SetOption(t);
					break;
				case "USE":
					Use(t[1].Name);
					break;
				case "PRINT":
					r.Print = Convert.ToString(Scalar(t.GetRange(1, t.Count - 1), prms), CultureInfo.InvariantCulture);
					break;
				case "BEGIN":
					if (t.Count > 1 && (t[1].Is("TRAN") || t[1].Is("TRANSACTION"))) { BeginTran(); r.TranChange = 8; break; }
					if (t.Count > 1 && t[t.Count - 1].Is("END")) { Exec(t.GetRange(1, t.Count - 2), prms, output); return; }
					throw new TdsError(102, "Incorrect syntax near 'BEGIN'.");
				case "COMMIT":
					if (FmtOnly) break;
					// COMMIT with no open transaction only clears the flags here and still reports
					// the commit change, where SQL Server raises error 3902. ROLLBACK below
					// likewise gives no error 3903.
					CommitTran(); r.TranChange = 9;
					break;
				case "ROLLBACK":
					if (FmtOnly) break;
					RollbackTran(); r.TranChange = 10;
					break;
				case "IF":
					If(t, prms, output);
					return;
				case "EXEC":
				case "EXECUTE":
					if (!FmtOnly) ExecProcedureText(t, prms);
					break;
				case "TRUNCATE":
					if (FmtOnly) break;
					BeforeWrite();
					Run("DELETE FROM " + t[2].Text);
					Run("DELETE FROM sqlite_sequence WHERE name = '" + t[2].Name.Replace("'", "''") + "'");
					break;
				case "ALTER":
				case "CREATE":
					if (t.Count > 1 && (t[1].Is("PROCEDURE") || t[1].Is("PROC")))
					{
						ProcedureText(t, first == "ALTER");
						break;
					}
					goto default;
				case "SELECT":
				case "WITH":
				case "(":
					{
						string sql = TsqlTranslator.Translate(t);
						r.Rows = Query(sql, t, prms, FmtOnly);
						r.CurCmd = CmdSelect;
						r.Count = r.Rows.Rows.Count;
						break;
					}
				default:
					{
						if (FmtOnly) break;
						string sql = TsqlTranslator.Translate(t);
						BeforeWrite();
						r.Count = NonQuery(sql, t, prms);
						r.CurCmd = first == "INSERT" ? CmdInsert : first == "DELETE" ? CmdDelete : first == "UPDATE" ? CmdUpdate : 0;
						if (r.CurCmd == 0) r.Count = -1;
						if (first == "CREATE" || first == "DROP" || first == "ALTER") _server.SchemaChanged();
						break;
					}
			}
			output(r);
		}

		void SetOption(List<Tok> t)
		{
			// Only FMTONLY and NO_BROWSETABLE change state. Any other option, NOCOUNT among them,
			// is accepted and ignored, so row counts still go to output after SET NOCOUNT ON,
			// unlike in SQL Server.
			string name = t.Count > 1 ? t[1].Text.ToUpperInvariant() : "";
			bool on = t[t.Count - 1].Is("ON");
			if (name == "FMTONLY") FmtOnly = on;
			else if (name == "NO_BROWSETABLE") Browse = on;
			// IDENTITY_INSERT: SQLite takes explicit values of an INTEGER PRIMARY KEY column at any time.
		}

		/// <summary>IF [NOT] EXISTS (...) statement / IF condition statement.</summary>
		void If(List<Tok> t, Dictionary<string, object> prms, Action<StmtResult> output)
		{
			int depth = 0, body = -1;
			string[] starts = { "DROP", "CREATE", "DELETE", "INSERT", "UPDATE", "TRUNCATE", "BEGIN", "EXEC", "EXECUTE", "SET", "PRINT", "ALTER", "SELECT", "RETURN" };
			for (int i = 1; i < t.Count && body < 0; i++)
			{
				if (t[i].Is("(")) depth++;
				else if (t[i].Is(")")) depth--;
				else if (depth == 0 && i > 1)
				{
					foreach (string s in starts) if (t[i].Is(s) && !(s == "SELECT" && t[i - 1].Is("EXISTS"))) { body = i; break; }
				}
			}
			if (body < 0) throw new TdsError(102, "Incorrect syntax near 'IF'.");
			List<Tok> cond = new List<Tok>();
			cond.Add(new Tok(TokKind.Word, "CASE WHEN", true));
			cond.AddRange(t.GetRange(1, body - 1));
			cond.Add(new Tok(TokKind.Word, "THEN 1 ELSE 0 END", true));
			if (Convert.ToInt64(Scalar(cond, prms)) == 1)
			{
				List<Tok> rest = t.GetRange(body, t.Count - body);
				if (rest[0].Is("BEGIN") && rest[rest.Count - 1].Is("END")) rest = rest.GetRange(1, rest.Count - 2);
				// A RETURN body here ends only this IF, and the batch goes on with its next
				// statement. In SQL Server, RETURN leaves the batch.
				if (rest.Count > 0 && !rest[0].Is("RETURN")) Exec(rest, prms, output);
			}
		}

		object Scalar(List<Tok> expr, Dictionary<string, object> prms)
		{
			List<Tok> t = new List<Tok>();
			t.Add(new Tok(TokKind.Word, "SELECT", false));
			t.AddRange(expr);
			ResultSet rs = Query(TsqlTranslator.Translate(t), t, prms, false);
			return rs.Rows.Count > 0 ? rs.Rows[0][0] : null;
		}

		#endregion

		#region procedures

		/// <summary>EXEC [@ret =] name [@p =] value, ...</summary>
		void ExecProcedureText(List<Tok> t, Dictionary<string, object> prms)
		{
			int i = 1;
			string retVar = null;
			if (t[i].Kind == TokKind.Param && t[i + 1].Is("=")) { retVar = t[i].Text; i += 2; }
			string name = t[i].Name;
			i++;
			while (i + 1 < t.Count && t[i].Is(".")) { name = t[i + 1].Name; i += 2; }
			List<ProcParam> args = new List<ProcParam>();
			List<List<Tok>> parts = new List<List<Tok>>();
			if (i < t.Count)
			{
				List<Tok> all = new List<Tok>();
				all.Add(new Tok(TokKind.Op, "(", false));
				all.AddRange(t.GetRange(i, t.Count - i));
				all.Add(new Tok(TokKind.Op, ")", false));
				parts = TsqlTranslator.Args(all, 0, all.Count - 1);
			}
			foreach (List<Tok> p in parts)
			{
				if (p.Count == 0) continue;
				ProcParam a = new ProcParam();
				List<Tok> e = p;
				if (p.Count > 2 && p[0].Kind == TokKind.Param && p[1].Is("=")) { a.Name = p[0].Text; e = p.GetRange(2, p.Count - 2); }
				if (e.Count > 0 && (e[e.Count - 1].Is("OUTPUT") || e[e.Count - 1].Is("OUT"))) { a.Output = true; e = e.GetRange(0, e.Count - 1); }
				a.Value = Scalar(e, prms);
				args.Add(a);
			}
			int ret = _server.Procedures.Call(this, name, args);
			if (retVar != null) prms[retVar] = (long)ret;
		}

		void ProcedureText(List<Tok> t, bool alter)
		{
			int i = 2;
			string name = t[i].Name;
			while (i + 2 < t.Count && t[i + 1].Is(".")) { i += 2; name = t[i].Name; }
			if (!_server.Procedures.Exists(name))
			{
				if (alter) throw new TdsError(208, "Invalid object name '" + name + "'.");
				throw new TdsError(2812, "The stand-in cannot create procedure '" + name + "': it runs only the procedures it knows.");
			}
			if (!alter) throw new TdsError(2714, "There is already an object named '" + name + "' in the database.");
			// The stand-in keeps its own implementation of the procedure: the new text is accepted.
		}

		#endregion

		#region SQLite

		static readonly Regex SysView = new Regex(@"\b(sys_columns|sys_objects|sys_tables|sysobjects)\b", RegexOptions.IgnoreCase);

		SqliteCommand Command(string sql, List<Tok> source, Dictionary<string, object> prms)
		{
			if (SysView.IsMatch(sql)) RefreshSysViews();
			SqliteCommand cmd = new SqliteCommand(sql, Conn);
			HashSet<string> bound = new HashSet<string>(StringComparer.Ordinal);
			foreach (Tok k in TsqlTranslator.Tokenize(sql))
			{
				if (k.Kind != TokKind.Param || k.Text.StartsWith("@@", StringComparison.Ordinal) || !bound.Add(k.Text)) continue;
				object v;
				if (!prms.TryGetValue(k.Text, out v))
				{
					throw new TdsError(137, "Must declare the scalar variable \"" + k.Text + "\".", 15);
				}
				cmd.Parameters.Add(new SqliteParameter(k.Text, ToSqlite(v)));
			}
			return cmd;
		}

		public static object ToSqlite(object v)
		{
			if (v == null) return DBNull.Value;
			if (v is bool) return (bool)v ? 1L : 0L;
			if (v is DateTime) return TsqlTranslator.FormatDate((DateTime)v);
			// Decimals are stored as double here, so digits beyond about fifteen significant ones
			// are lost. SQL Server keeps decimal values exact up to 38 digits.
			if (v is decimal) return (double)(decimal)v;
			if (v is Guid) return v.ToString();
			return v;
		}

		long NonQuery(string sql, List<Tok> source, Dictionary<string, object> prms)
		{
			try
			{
				using (SqliteCommand cmd = Command(sql, source, prms)) return cmd.ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				throw Map(e);
			}
		}

		public ResultSet Query(string sql, List<Tok> source, Dictionary<string, object> prms, bool schemaOnly)
		{
			try
			{
				using (SqliteCommand cmd = Command(sql, source, prms))
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					ResultSet rs = new ResultSet();
					List<SqlType> itemTypes = SelectItemTypes(source, prms);
					DataTable schema = reader.GetSchemaTable();
					int n = reader.FieldCount;
					if (!schemaOnly)
					{
						while (reader.Read())
						{
							object[] row = new object[n];
							for (int i = 0; i < n; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
							rs.Rows.Add(row);
						}
					}
					for (int i = 0; i < n; i++)
					{
						DataRow s = schema.Rows[i];
						ResultColumn c = new ResultColumn();
						c.Name = reader.GetName(i);
						string declared = reader.GetDataTypeName(i);
						int size = s["ColumnSize"] is int ? (int)s["ColumnSize"] : 0;
						int scale = s["NumericScale"] is int ? (int)s["NumericScale"] : (s["NumericScale"] is short ? (short)s["NumericScale"] : 0);
						c.Type = SqlType.FromName(declared, size, scale) ?? (i < itemTypes.Count ? itemTypes[i] : null);
						if (c.Type == null)
						{
							foreach (object[] row in rs.Rows) if (row[i] != null) { c.Type = SqlType.FromValue(row[i]); break; }
						}
						if (c.Type == null) c.Type = new SqlType(SqlKind.String, 4000);
						c.Expression = true.Equals(s["IsExpression"]) || string.IsNullOrEmpty(s["BaseTableName"] as string);
						if (!c.Expression)
						{
							// a NOT NULL column read through an outer join still brings NULLs
							c.Nullable = !false.Equals(s["AllowDBNull"]) || rs.Rows.Exists(r => r[i] == null);
							c.Identity = true.Equals(s["IsAutoIncrement"]);
							c.Key = true.Equals(s["IsKey"]);
							c.BaseTable = s["BaseTableName"] as string;
							c.BaseColumn = s["BaseColumnName"] as string;
						}
						foreach (object[] row in rs.Rows) row[i] = c.Type.Convert(row[i]);
						rs.Columns.Add(c);
					}
					return rs;
				}
			}
			catch (SqliteException e)
			{
				throw Map(e);
			}
		}

		#region types of select items

		// SQL Server's data type precedence, highest first.
		static readonly string[] Precedence = { "DateTime", "Float", "Decimal", "Int8", "Int4", "Int2", "Int1", "Bit", "Guid", "String", "Binary" };

		static int Rank(SqlType t)
		{
			string key = t.Kind == SqlKind.Int ? "Int" + t.Size : t.Kind.ToString();
			return Array.IndexOf(Precedence, key);
		}

		/// <summary>The types SQL Server gives the items of the statement's select list (null where the
		/// stand-in cannot tell): CASE takes the highest type of its branches, COUNT is int, MAX/MIN/SUM
		/// take their argument's type, literals and parameters their own.</summary>
		List<SqlType> SelectItemTypes(List<Tok> t, Dictionary<string, object> prms)
		{
			List<SqlType> types = new List<SqlType>();
			int start = t.FindIndex(x => x.Is("SELECT"));
			if (start < 0) return types;
			int i = start + 1, depth = 0;
			if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
			if (i < t.Count && t[i].Is("TOP")) i += t[i + 1].Is("(") ? TsqlTranslator.Close(t, i + 1) - i + 1 : 2;
			List<Tok> item = new List<Tok>();
			for (; i <= t.Count; i++)
			{
				bool end = i == t.Count || depth == 0 && (t[i].Is("FROM") || t[i].Is("UNION") || t[i].Is("WHERE") || t[i].Is("ORDER") || t[i].Is("INTO"));
				if (end || depth == 0 && t[i].Is(","))
				{
					if (item.Count == 1 && item[0].Is("*") || item.Count >= 2 && item[item.Count - 1].Is("*")) return new List<SqlType>();
					types.Add(ExprType(StripAlias(item), prms));
					item = new List<Tok>();
					if (end) break;
					continue;
				}
				if (t[i].Is("(")) depth++;
				else if (t[i].Is(")")) depth--;
				item.Add(t[i]);
			}
			return types;
		}

		static List<Tok> StripAlias(List<Tok> e)
		{
			int n = e.Count;
			if (n >= 3 && e[n - 2].Is("AS")) return e.GetRange(0, n - 2);
			if (n >= 2 && (e[n - 1].Kind == TokKind.Word || e[n - 1].Kind == TokKind.Ident || e[n - 1].Kind == TokKind.Str)
				&& (e[n - 2].Is(")") || e[n - 2].Is("END") || e[n - 2].Kind != TokKind.Op && !e[n - 2].Is(".")))
			{
				return e.GetRange(0, n - 1);
			}
			if (n >= 3 && e[1].Is("=") && e[0].Kind != TokKind.Param) return e.GetRange(2, n - 2);
			return e;
		}

		SqlType ExprType(List<Tok> e, Dictionary<string, object> prms)
		{
			while (e.Count >= 2 && e[0].Is("(") && TsqlTranslator.Close(e, 0) == e.Count - 1) e = e.GetRange(1, e.Count - 2);
			if (e.Count == 0) return null;
			if (e.Count == 1)
			{
				Tok k = e[0];
				// A numeric literal with a point is typed decimal(38,4) here. SQL Server types it
				// from its own digits, so 12.5 becomes numeric(3,1).
				if (k.Kind == TokKind.Num) return k.Text.Contains(".") ? new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = 4 } : new SqlType(SqlKind.Int, 4);
				if (k.Kind == TokKind.Str) return new SqlType(SqlKind.String, Math.Max(1, k.Text.Length));
				if (k.Kind == TokKind.Param)
				{
					object v;
					return prms.TryGetValue(k.Text, out v) && v != null ? SqlType.FromValue(v) : null;
				}
				if (k.Is("NULL")) return null;
				return _server.ColumnType(this, k.Name);
			}
			if (e.Count == 3 && e[1].Is(".")) return _server.ColumnType(this, e[2].Name);
			if (e[0].Is("CASE") && e[e.Count - 1].Is("END"))
			{
				SqlType best = null;
				int depth = 0, from = -1;
				for (int i = 1; i < e.Count; i++)
				{
					if (e[i].Is("(") || e[i].Is("CASE")) { depth++; continue; }
					if (e[i].Is(")") || e[i].Is("END") && i < e.Count - 1) { depth--; continue; }
					if (depth != 0 || !(e[i].Is("WHEN") || e[i].Is("THEN") || e[i].Is("ELSE") || e[i].Is("END"))) continue;
					if (from > 0)
					{
						SqlType bt = ExprType(e.GetRange(from, i - from), prms);
						if (bt != null && (best == null || Rank(bt) < Rank(best))) best = bt;
					}
					from = e[i].Is("THEN") || e[i].Is("ELSE") ? i + 1 : -1;
				}
				return best;
			}
			if (e.Count >= 3 && e[0].Kind == TokKind.Word && e[1].Is("(") && TsqlTranslator.Close(e, 1) == e.Count - 1)
			{
				string f = e[0].Text.ToUpperInvariant();
				List<Tok> arg = e.GetRange(2, e.Count - 3);
				if (f == "COUNT") return new SqlType(SqlKind.Int, 4);
				if (f == "COUNT_BIG") return new SqlType(SqlKind.Int, 8);
				if (f == "MAX" || f == "MIN" || f == "SUM" || f == "ISNULL" || f == "COALESCE" || f == "ABS")
				{
					List<List<Tok>> args = TsqlTranslator.Args(e, 1, e.Count - 1);
					SqlType at = ExprType(args[0], prms);
					if (at != null && f == "SUM" && at.Kind == SqlKind.Int && at.Size < 4) at = new SqlType(SqlKind.Int, 4);
					return at;
				}
				if (f == "GETDATE" || f == "DATEADD") return new SqlType(SqlKind.DateTime, 8);
				if (f == "DATEDIFF" || f == "LEN" || f == "CHARINDEX") return new SqlType(SqlKind.Int, 4);
			}
			return null;
		}

		#endregion

		static TdsError Map(SqliteException e)
		{
			string m = e.Message;
			Match x;
			if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(\S+)")).Success) return new TdsError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
			if ((x = Regex.Match(m, @"no such column: (\S+)")).Success) return new TdsError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
			if ((x = Regex.Match(m, @"near ""([^""]*)"": syntax error")).Success) return new TdsError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.", 15);
			if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\S+)")).Success) return new TdsError(2627, "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key (" + x.Groups[1].Value + ").", 14);
			if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\S+)")).Success) return new TdsError(515, "Cannot insert the value NULL into column '" + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
			if (m.Contains("FOREIGN KEY constraint failed")) return new TdsError(547, "The statement conflicted with a FOREIGN KEY constraint.");
			if (m.Contains("database is locked") || m.Contains("busy")) return new TdsError(1222, "Lock request time out period exceeded.");
			if ((x = Regex.Match(m, @"table (\S+) already exists")).Success) return new TdsError(2714, "There is already an object named '" + x.Groups[1].Value + "' in the database.");
			return new TdsError(50000, m.Replace("\r", " ").Replace("\n", " "));
		}

		/// <summary>Fills the TEMP tables that stand for sysobjects, sys.objects, sys.tables and sys.columns.</summary>
		void RefreshSysViews()
		{
			string[] create =
			{
				"CREATE TEMP TABLE IF NOT EXISTS sysobjects (id int, name nvarchar(128) COLLATE NOCASE, xtype char(2), type char(2), uid smallint)",
				"CREATE TEMP TABLE IF NOT EXISTS sys_objects (object_id int, name nvarchar(128) COLLATE NOCASE, type char(2), type_desc nvarchar(60))",
				"CREATE TEMP TABLE IF NOT EXISTS sys_tables (object_id int, name nvarchar(128) COLLATE NOCASE)",
				"CREATE TEMP TABLE IF NOT EXISTS sys_columns (object_id int, name nvarchar(128) COLLATE NOCASE, column_id int, is_identity bit, is_nullable bit, max_length smallint)",
				"DELETE FROM sysobjects", "DELETE FROM sys_objects", "DELETE FROM sys_tables", "DELETE FROM sys_columns",
			};
			foreach (string s in create) Run(s);
			// Only tables and the known procedures go into these views; SQLite views and all other
			// objects are left out. SQL Server's sys.objects also lists views, constraints and
			// other objects.
			List<string> tables = new List<string>();
			using (SqliteCommand cmd = new SqliteCommand("SELECT name, sql FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'", Conn))
			using (SqliteDataReader r = cmd.ExecuteReader())
			{
				while (r.Read()) tables.Add(r.GetString(0) + "\n" + r.GetString(1));
			}
			foreach (string entry in tables)
			{
				string name = entry.Substring(0, entry.IndexOf('\n'));
				string ddl = entry.Substring(name.Length + 1);
				long id = ObjectId(name);
				Insert("INSERT INTO sysobjects VALUES (@id, @n, 'U', 'U', 1)", id, name);
				Insert("INSERT INTO sys_objects VALUES (@id, @n, 'U', 'USER_TABLE')", id, name);
				Insert("INSERT INTO sys_tables VALUES (@id, @n)", id, name);
				using (SqliteCommand cmd = new SqliteCommand("PRAGMA main.table_info(\"" + name.Replace("\"", "\"\"") + "\")", Conn))
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					while (r.Read())
					{
						string col = r.GetString(1);
						bool identity = Regex.IsMatch(ddl, "\"?" + Regex.Escape(col) + "\"?\\s+INTEGER\\s+PRIMARY\\s+KEY\\s+AUTOINCREMENT", RegexOptions.IgnoreCase);
						SqlType type = SqlType.FromName(r.GetString(2), 0, 0);
						using (SqliteCommand ins = new SqliteCommand("INSERT INTO sys_columns VALUES (@id, @n, @c, @i, @nl, @len)", Conn))
						{
							ins.Parameters.Add(new SqliteParameter("@id", id));
							ins.Parameters.Add(new SqliteParameter("@n", col));
							ins.Parameters.Add(new SqliteParameter("@c", Convert.ToInt64(r.GetValue(0)) + 1));
							ins.Parameters.Add(new SqliteParameter("@i", identity ? 1L : 0L));
							ins.Parameters.Add(new SqliteParameter("@nl", Convert.ToInt64(r.GetValue(3)) == 0 && !identity ? 1L : 0L));
							ins.Parameters.Add(new SqliteParameter("@len", type == null ? -1L : (long)(type.Kind == SqlKind.String ? (type.Size == 0 ? -1 : type.Size * 2) : type.Size)));
							ins.ExecuteNonQuery();
						}
					}
				}
			}
			foreach (string proc in _server.Procedures.Names)
			{
				Insert("INSERT INTO sysobjects VALUES (@id, @n, 'P', 'P', 1)", ObjectId(proc), proc);
				Insert("INSERT INTO sys_objects VALUES (@id, @n, 'P', 'SQL_STORED_PROCEDURE')", ObjectId(proc), proc);
			}
		}

		void Insert(string sql, long id, string name)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, Conn))
			{
				cmd.Parameters.Add(new SqliteParameter("@id", id));
				cmd.Parameters.Add(new SqliteParameter("@n", name));
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>A stable object id for a name, as OBJECT_ID gives.</summary>
		public static long ObjectId(string name)
		{
			// Ids here come from a hash of the upper-cased name, so a table that is dropped and
			// created again keeps its id. SQL Server assigns a new id to each new object.
			uint h = 2166136261;
			foreach (char c in name.ToUpperInvariant()) { h ^= c; h *= 16777619; }
			return (h & 0x3FFFFFFF) + 1000;
		}

		/// <summary>Runs one statement for a stored procedure of the stand-in.</summary>
		public long ProcExec(string tsql, Dictionary<string, object> prms)
		{
			long count = 0;
			ExecBatch(tsql, prms, r => { if (r.Count > 0 && r.CurCmd != CmdSelect) count += r.Count; });
			return count;
		}

		/// <summary>Runs a query for a stored procedure of the stand-in.</summary>
		public ResultSet ProcQuery(string tsql, Dictionary<string, object> prms)
		{
			ResultSet rs = null;
			ExecBatch(tsql, prms, r => { if (r.Rows != null) rs = r.Rows; });
			return rs;
		}

		/// <summary>True while this session's SQLite connection holds an open write transaction.</summary>
		public bool WriteTransactionOpen { get { return _txnStarted; } }

		#endregion
	}

	/// <summary>One argument of a stored procedure call.</summary>
	internal sealed class ProcParam
	{
		public string Name;
		public object Value;
		public SqlType Type;
		public bool Output;
		public int Ordinal;
	}

	#region SQLite functions for the translated T-SQL

	[SqliteFunction(Name = "obj_name", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class ObjNameFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull) return null;
			string s = args[0].ToString();
			int dot = s.LastIndexOf('.');
			if (dot >= 0) s = s.Substring(dot + 1);
			return s.Trim().Trim('[', ']', '"');
		}
	}

	[SqliteFunction(Name = "ts_norm", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class TsNormFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			if (args[0] == null || args[0] is DBNull) return null;
			return TsqlTranslator.CanonicalDate(args[0].ToString()) ?? args[0];
		}
	}

	[SqliteFunction(Name = "ts_day", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class TsDayFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime d;
			if (args[0] == null || args[0] is DBNull || !TsqlTranslator.TryParseDate(args[0].ToString(), out d)) return null;
			return TsqlTranslator.FormatDate(d.Date);
		}
	}

	[SqliteFunction(Name = "ts_add", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal sealed class TsAddFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime d;
			if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return null;
			if (!TsqlTranslator.TryParseDate(args[0].ToString(), out d)) return null;
			double n = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
			switch (args[2].ToString())
			{
				case "year": case "yy": case "yyyy": d = d.AddYears((int)n); break;
				case "month": case "mm": case "m": d = d.AddMonths((int)n); break;
				case "week": case "wk": case "ww": d = d.AddDays(7 * n); break;
				case "hour": case "hh": d = d.AddHours(n); break;
				case "minute": case "mi": case "n": d = d.AddMinutes(n); break;
				case "second": case "ss": case "s": d = d.AddSeconds(n); break;
				case "millisecond": case "ms": d = d.AddMilliseconds(n); break;
				// Dateparts not listed above, quarter for one, add days here, while SQL Server
				// adds three months per quarter. SQL Server also truncates a fractional number,
				// where the week, hour, minute, second and millisecond cases here keep the
				// fraction.
				default: d = d.AddDays(n); break;
			}
			return TsqlTranslator.FormatDate(d);
		}
	}

	[SqliteFunction(Name = "ts_diff", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal sealed class TsDiffFunction : SqliteFunction
	{
		public override object Invoke(object[] args)
		{
			DateTime a, b;
			if (args[1] == null || args[2] == null || args[1] is DBNull || args[2] is DBNull) return null;
			if (!TsqlTranslator.TryParseDate(args[1].ToString(), out a) || !TsqlTranslator.TryParseDate(args[2].ToString(), out b)) return null;
			switch (args[0].ToString())
			{
				case "year": case "yy": case "yyyy": return (long)(b.Year - a.Year);
				case "month": case "mm": case "m": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
				// Hours, minutes and seconds are counted here as whole elapsed units, while SQL
				// Server counts boundaries crossed. From 10:59 to 11:01 it gives 1 hour where this
				// gives 0.
				case "hour": case "hh": return (long)Math.Floor((b - a).TotalHours);
				case "minute": case "mi": case "n": return (long)Math.Floor((b - a).TotalMinutes);
				case "second": case "ss": case "s": return (long)Math.Floor((b - a).TotalSeconds);
				// Weeks and every other datepart not listed fall to this day count. SQL Server
				// counts week boundaries for a week.
				default: return (long)(b.Date - a.Date).TotalDays;
			}
		}
	}

	#endregion
}

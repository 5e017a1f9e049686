// Stands in for Microsoft SQL Server (a TDS server on SQLite): this file holds the stored
// procedures of ASDB that the clients call, written for the stand-in from what their callers
// expect - numbering of equipment and camera ids (SP_SetEquipmentID), the registry-setting table
// (SP_CreateRegistryTable, SP_InsertRegistryTable, SP_DropRegistryTable), backup and restore of
// the database file with the registry settings (SP_BackUpDataBase, SP_GetBackUpVersion,
// SP_RestorDataBase, SP_RestoreTempDataBase, SP_DropTempDatabase), the log table (SP_LogInfoExport,
// SP_LogInfoImport, SP_LogInfoTruncate) and the xp_cmdshell switch (SP_XpCmdShellStateChange).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	internal sealed class StoredProcedures
	{
		delegate int Body(Engine e, Dictionary<string, object> p);

		sealed class Proc
		{
			public string[] Params;
			public Body Body;
		}

		const string BackupSetTable = "BACKUP_SET_STANDIN";
		const string RegistryTable = "T_TREGISTRY_SETTING";

		readonly Server _server;
		readonly Dictionary<string, Proc> _procs = new Dictionary<string, Proc>(StringComparer.OrdinalIgnoreCase);
		bool _xpCmdShell;

		public StoredProcedures(Server server)
		{
			_server = server;
			Add("SP_SetEquipmentID", SetEquipmentId, "@TableNum", "@OutNextId");
			Add("SP_CreateRegistryTable", CreateRegistryTable);
			Add("SP_InsertRegistryTable", InsertRegistryTable, "@language", "@dateFormat", "@hourFormat", "@colorType", "@audioLivePlay",
				"@opeMonitorMax", "@liveMonitorMax", "@hdRefreshRate", "@liveRt416Password", "@opeStartMonitor");
			Add("SP_DropRegistryTable", DropRegistryTable);
			Add("SP_BackUpDataBase", BackUpDataBase, "@filePath", "@languageValue", "@datetimeFormatValue", "@hourFormatValue", "@version",
				"@colorType", "@audioLivePlay", "@opeMonitorMax", "@liveMonitorMax", "@hdRefreshRate", "@liveRt416Password", "@opeStartMonitor");
			Add("SP_GetBackUpVersion", GetBackUpVersion, "@filePath", "@backUpName");
			Add("SP_RestorDataBase", RestorDataBase, "@filePath", "@DataBasePath");
			Add("SP_RestoreTempDataBase", RestoreTempDataBase, "@backUpFilePass", "@dataFilePass");
			Add("SP_DropTempDatabase", DropTempDatabase);
			Add("SP_LogInfoExport", LogInfoExport, "@csvFilePath", "@xmlFilePath", "@connectionString", "@bcpFilePath");
			Add("SP_LogInfoImport", LogInfoImport, "@csvFilePath", "@xmlFilePath", "@connectionString", "@bcpFilePath");
			Add("SP_LogInfoTruncate", LogInfoTruncate);
			Add("SP_XpCmdShellStateChange", XpCmdShellStateChange, "@stateFlag");
		}

		void Add(string name, Body body, params string[] prms) { _procs[name] = new Proc { Params = prms, Body = body }; }

		public bool Exists(string name) { return _procs.ContainsKey(name); }

		public IEnumerable<string> Names { get { return _procs.Keys; } }

		/// <summary>Calls a procedure; output parameters get their new values in args.</summary>
		public int Call(Engine engine, string name, List<ProcParam> args)
		{
			Proc proc;
			if (!_procs.TryGetValue(name, out proc)) throw new TdsError(2812, "Could not find stored procedure '" + name + "'.");
			Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			// A parameter the caller leaves out is null here. SQL Server uses the parameter's
			// declared default, or raises error 201 when it has none.
			foreach (string p in proc.Params) values[p] = null;
			for (int i = 0; i < args.Count; i++)
			{
				string key = args[i].Name;
				if (string.IsNullOrEmpty(key))
				{
					// A positional argument is matched to the parameter at its own index even when
					// it comes after named ones. SQL Server rejects that order with error 119 once
					// an @name = value argument has been given.
					if (i >= proc.Params.Length) throw new TdsError(8144, "Procedure or function " + name + " has too many arguments specified.");
					key = proc.Params[i];
				}
				if (!values.ContainsKey(key)) throw new TdsError(8145, key + " is not a parameter for procedure " + name + ".", 11);
				values[key] = args[i].Value;
			}
			int ret = proc.Body(engine, values);
			foreach (ProcParam a in args)
			{
				// Any argument the caller marks as output gets the value back, whether or not the
				// body writes it. SQL Server raises error 8162 when the procedure does not declare
				// that parameter OUTPUT.
				if (a.Output) a.Value = values[string.IsNullOrEmpty(a.Name) ? proc.Params[args.IndexOf(a)] : a.Name];
			}
			return ret;
		}

		static string Path_(object value)
		{
			string p = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			return Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
		}

		static Dictionary<string, object> P(params object[] kv)
		{
			Dictionary<string, object> d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			for (int i = 0; i + 1 < kv.Length; i += 2) d[(string)kv[i]] = kv[i + 1];
			return d;
		}

		#region numbering

		/// <summary>
		/// Next free id of T_MEQUIPMENT (1) or T_MCAMERA (2), -1 for another table. Equipment and camera
		/// ids are one series (the console keeps both among its equipment keys), kept in row 1 of T_MNUMBERING.
		/// </summary>
		int SetEquipmentId(Engine e, Dictionary<string, object> p)
		{
			int table = Convert.ToInt32(p["@TableNum"] ?? 0);
			if (table != 1 && table != 2) return -1;
			ResultSet last = e.ProcQuery("SELECT LAST_ID FROM T_MNUMBERING WHERE TABLE_NUM = 1", P());
			ResultSet max = e.ProcQuery("SELECT (SELECT MAX(EQUIPMENT_ID) FROM T_MEQUIPMENT) AS E, (SELECT MAX(CAMERA_ID) FROM T_MCAMERA) AS C", P());
			long next = new[] { last.Rows.Count > 0 ? last.Rows[0][0] : null, max.Rows[0][0], max.Rows[0][1] }
				.Where(v => v != null && v != DBNull.Value).Select(v => Convert.ToInt64(v)).DefaultIfEmpty(0).Max() + 1;
			if (e.ProcExec("UPDATE T_MNUMBERING SET LAST_ID = @n WHERE TABLE_NUM = 1", P("@n", next)) == 0)
			{
				e.ProcExec("INSERT INTO T_MNUMBERING (TABLE_NUM, LAST_ID) VALUES (1, @n)", P("@n", next));
			}
			p["@OutNextId"] = next;
			return 0;
		}

		#endregion

		#region registry settings

		int CreateRegistryTable(Engine e, Dictionary<string, object> p)
		{
			DropRegistryTable(e, p);
			e.ProcExec("CREATE TABLE [dbo].[" + RegistryTable + "] ([LANGUAGE] [nvarchar](100) NULL, [DATE_FORMAT] [int] NULL, [HOUR_FORMAT] [int] NULL, "
				+ "[COLOR_TYPE] [int] NULL, [AUDIO_LIVE_PLAY] [int] NULL, [OPE_MONITOR_MAX] [int] NULL, [LIVE_MONITOR_MAX] [int] NULL, "
				+ "[HD300_REFRESH_RATE] [int] NULL, [LIVE_RT416_PASSWORD] [nvarchar](255) NULL, [OPE_START_MONITOR] [int] NULL)", P());
			return 0;
		}

		int InsertRegistryTable(Engine e, Dictionary<string, object> p)
		{
			CreateRegistryTable(e, p);
			e.ProcExec("INSERT INTO " + RegistryTable + " (LANGUAGE, DATE_FORMAT, HOUR_FORMAT, COLOR_TYPE, AUDIO_LIVE_PLAY, OPE_MONITOR_MAX, "
				+ "LIVE_MONITOR_MAX, HD300_REFRESH_RATE, LIVE_RT416_PASSWORD, OPE_START_MONITOR) VALUES (@language, @dateFormat, @hourFormat, "
				+ "@colorType, @audioLivePlay, @opeMonitorMax, @liveMonitorMax, @hdRefreshRate, @liveRt416Password, @opeStartMonitor)", p);
			return 0;
		}

		int DropRegistryTable(Engine e, Dictionary<string, object> p)
		{
			e.ProcExec("IF EXISTS (SELECT 1 FROM sysobjects WHERE OBJECTPROPERTY(OBJECT_ID('" + RegistryTable + "'), 'IsUserTable') = 1) DROP TABLE " + RegistryTable, P());
			return 0;
		}

		#endregion

		#region backup and restore

		/// <summary>Copies ASDB with the registry settings in T_TREGISTRY_SETTING to @filePath; the backup set is named @version.</summary>
		int BackUpDataBase(Engine e, Dictionary<string, object> p)
		{
			string file = Path_(p["@filePath"]);
			if (e.WriteTransactionOpen) throw new TdsError(3021, "Cannot perform a backup or restore operation within a transaction.");
			int ret = InsertRegistryTable(e, P("@language", p["@languageValue"], "@dateFormat", p["@datetimeFormatValue"], "@hourFormat", p["@hourFormatValue"],
				"@colorType", p["@colorType"], "@audioLivePlay", p["@audioLivePlay"], "@opeMonitorMax", p["@opeMonitorMax"], "@liveMonitorMax", p["@liveMonitorMax"],
				"@hdRefreshRate", p["@hdRefreshRate"], "@liveRt416Password", p["@liveRt416Password"], "@opeStartMonitor", p["@opeStartMonitor"]));
			if (ret != 0)
			{
				DropRegistryTable(e, p);
				return 1;
			}
			try
			{
				WriteBackup(e.Conn, file, Convert.ToString(p["@version"], CultureInfo.InvariantCulture));
			}
			catch (Exception x)
			{
				if (x is TdsError) throw;
				throw new TdsError(3201, "Cannot open backup device '" + file + "'. " + x.Message);
			}
			finally
			{
				DropRegistryTable(e, p);
			}
			return 0;
		}

		/// <summary>Copies the catalog open on conn to file, marked as backup set name.</summary>
		public static void WriteBackup(SqliteConnection conn, string file, string name)
		{
			// An existing file is always replaced here. SQL Server's BACKUP DATABASE adds a new
			// backup set to an existing media file unless WITH INIT or FORMAT is given.
			if (File.Exists(file)) File.Delete(file);
			using (SqliteCommand cmd = new SqliteCommand("VACUUM INTO @f", conn))
			{
				cmd.Parameters.Add(new SqliteParameter("@f", file));
				cmd.ExecuteNonQuery();
			}
			using (SqliteConnection c = Catalogs.Open(file))
			using (SqliteCommand cmd = new SqliteCommand("CREATE TABLE " + BackupSetTable + " (NAME nvarchar(128)); INSERT INTO " + BackupSetTable + " VALUES (@n)", c))
			{
				cmd.Parameters.Add(new SqliteParameter("@n", name));
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>The name of the backup set in a backup file; the file must be a backup.</summary>
		static string BackupName(string file)
		{
			if (!File.Exists(file)) return null;
			try
			{
				using (SqliteConnection c = new SqliteConnection("Data Source=" + file + ";Read Only=True"))
				{
					c.Open();
					using (SqliteCommand cmd = new SqliteCommand("SELECT NAME FROM " + BackupSetTable, c))
					{
						object v = cmd.ExecuteScalar();
						return v == null || v is DBNull ? "" : v.ToString();
					}
				}
			}
			catch (SqliteException)
			{
				return null;
			}
		}

		int GetBackUpVersion(Engine e, Dictionary<string, object> p)
		{
			string name = BackupName(Path_(p["@filePath"]));
			if (name == null) return 1;
			p["@backUpName"] = name;
			return 0;
		}

		/// <summary>Brings a backup back as catalog; the backup set mark is removed from the copy.</summary>
		void Restore(string catalog, string file)
		{
			if (BackupName(file) == null)
			{
				throw new TdsError(3241, "The media family on device '" + file + "' is incorrectly formed. RESTORE DATABASE is terminating abnormally.");
			}
			_server.Catalogs.Replace(catalog, file);
			using (SqliteConnection c = Catalogs.Open(_server.Catalogs.FileOf(catalog)))
			using (SqliteCommand cmd = new SqliteCommand("DROP TABLE " + BackupSetTable, c))
			{
				cmd.ExecuteNonQuery();
			}
			_server.SchemaChanged();
		}

		int RestorDataBase(Engine e, Dictionary<string, object> p)
		{
			Restore("ASDB", Path_(p["@filePath"]));
			return 0;
		}

		int RestoreTempDataBase(Engine e, Dictionary<string, object> p)
		{
			Restore("ASDB_TEMP", Path_(p["@backUpFilePass"]));
			return 0;
		}

		int DropTempDatabase(Engine e, Dictionary<string, object> p)
		{
			if (!_server.Catalogs.Exists("ASDB_TEMP")) throw new TdsError(3701, "Cannot drop the database 'ASDB_TEMP', because it does not exist or you do not have permission.", 11);
			_server.Catalogs.Drop("ASDB_TEMP");
			return 0;
		}

		#endregion

		#region log table

		/// <summary>Writes T_TLOG_INFO to @csvFilePath: a line of column names, then one tab-separated line per row.</summary>
		int LogInfoExport(Engine e, Dictionary<string, object> p)
		{
			ResultSet rs = e.ProcQuery("SELECT * FROM T_TLOG_INFO ORDER BY LOG_SEQ", P());
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Join("\t", rs.Columns.Select(c => c.Name).ToArray())).Append("\r\n");
			foreach (object[] row in rs.Rows)
			{
				sb.Append(string.Join("\t", row.Select(v => v == null ? "" : v is DateTime ? TsqlTranslator.FormatDate((DateTime)v)
					: v is bool ? ((bool)v ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ")).ToArray())).Append("\r\n");
			}
			File.WriteAllText(Path_(p["@csvFilePath"]), sb.ToString(), Encoding.Unicode);
			return 0;
		}

		/// <summary>Adds the rows of a file written by SP_LogInfoExport to T_TLOG_INFO (new LOG_SEQ values).</summary>
		int LogInfoImport(Engine e, Dictionary<string, object> p)
		{
			string file = Path_(p["@csvFilePath"]);
			if (!File.Exists(file)) return 1;
			string[] lines = File.ReadAllLines(file, Encoding.Unicode);
			if (lines.Length == 0) return 1;
			string[] names = lines[0].Split('\t');
			List<string> cols = names.Where(n => !n.Equals("LOG_SEQ", StringComparison.OrdinalIgnoreCase)).ToList();
			string sql = "INSERT INTO T_TLOG_INFO (" + string.Join(", ", cols.ToArray()) + ") VALUES ("
				+ string.Join(", ", cols.Select((c, i) => "@p" + i).ToArray()) + ")";
			for (int l = 1; l < lines.Length; l++)
			{
				if (lines[l].Length == 0) continue;
				string[] v = lines[l].Split('\t');
				Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
				for (int i = 0; i < cols.Count; i++)
				{
					int at = Array.IndexOf(names, cols[i]);
					values["@p" + i] = at < v.Length && v[at].Length > 0 ? v[at] : null;
				}
				e.ProcExec(sql, values);
			}
			return 0;
		}

		int LogInfoTruncate(Engine e, Dictionary<string, object> p)
		{
			e.ProcExec("TRUNCATE TABLE T_TLOG_INFO", P());
			return 0;
		}

		#endregion

		/// <summary>Switches xp_cmdshell on (1) or off (0); the stand-in runs no shell commands either way.</summary>
		int XpCmdShellStateChange(Engine e, Dictionary<string, object> p)
		{
			_xpCmdShell = Convert.ToInt32(p["@stateFlag"] ?? 0) != 0;
			return 0;
		}
	}
}

// Stands in for Microsoft SQL Server (a TDS server on SQLite): this file starts the stand-in. It
// listens on 127.0.0.1 (port from -port or the Port setting), keeps one SQLite file per catalog in
// the DatabaseFolder setting (or -data), creates ASDB from the schema script when its file does
// not exist, deletes the database files first with -fresh, and serves each client on its own thread.
// With -backup FILE NAME it writes a backup of ASDB to FILE (backup set NAME, as SP_BackUpDataBase
// writes it) and ends: the build makes the programs' backup\default.bak so.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	internal sealed class Server
	{
		public Catalogs Catalogs;
		public StoredProcedures Procedures;
		public string UserId, Password, ScriptPath;
		int _schemaVersion;
		readonly Dictionary<string, Dictionary<string, SqlType>> _columnTypes = new Dictionary<string, Dictionary<string, SqlType>>();

		static string Setting(string key, string fallback)
		{
			string v = ConfigurationManager.AppSettings[key];
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		static int Main(string[] args)
		{
			string baseDir = AppDomain.CurrentDomain.BaseDirectory;
			int port = int.Parse(Setting("Port", "14330"));
			string data = Setting("DatabaseFolder", "database/data");
			bool fresh = false;
			string backup = null, backupName = null;
			for (int i = 0; i < args.Length; i++)
			{
				string a = args[i].TrimStart('-', '/').ToLowerInvariant();
				if (a == "port" && i + 1 < args.Length) port = int.Parse(args[++i]);
				else if (a == "data" && i + 1 < args.Length) data = args[++i];
				else if (a == "fresh") fresh = true;
				else if (a == "backup" && i + 2 < args.Length) { backup = args[++i]; backupName = args[++i]; }
				else { Console.Error.WriteLine("usage: SqlServerStandIn.exe [-port N] [-data FOLDER] [-fresh] [-backup FILE NAME]"); return 2; }
			}
			Server server = new Server();
			server.UserId = Setting("UserId", "sa");
			server.Password = Setting("Password", "");
			server.ScriptPath = Path.Combine(baseDir, Setting("SchemaScript", "database/ASDB.sql"));
			server.Catalogs = new Catalogs(Path.GetFullPath(Path.Combine(baseDir, data)));
			server.Procedures = new StoredProcedures(server);
			foreach (Type f in new[] { typeof(ObjNameFunction), typeof(TsNormFunction), typeof(TsDayFunction), typeof(TsAddFunction), typeof(TsDiffFunction) })
			{
				SqliteFunction.RegisterFunction(f);
			}
			if (fresh)
			{
				foreach (string file in Directory.GetFiles(server.Catalogs.Folder, "*.db*")) File.Delete(file);
			}
			server.CreateCatalogs();
			if (backup != null)
			{
				using (Engine engine = new Engine(server))
				{
					engine.Database = "ASDB";
					StoredProcedures.WriteBackup(engine.Conn, backup, backupName);
				}
				return 0;
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", databases in " + server.Catalogs.Folder);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(() => new TdsSession(server, client).Run());
				thread.IsBackground = true;
				thread.Start();
			}
		}

		/// <summary>master always exists; ASDB is made from the schema script when its file is missing.</summary>
		void CreateCatalogs()
		{
			if (!Catalogs.Exists("master")) Catalogs.Open(Catalogs.FileOf("master")).Dispose();
			if (Catalogs.Exists("ASDB")) return;
			string temp = Catalogs.FileOf("ASDB") + ".create";
			if (File.Exists(temp)) File.Delete(temp);
			Catalogs.Open(temp).Dispose();
			File.Move(temp, Catalogs.FileOf("ASDB"));
			try
			{
				using (Engine engine = new Engine(this))
				{
					engine.Database = "ASDB";
					RunScript(engine, File.ReadAllText(ScriptPath));
				}
			}
			catch (Exception)
			{
				Catalogs.Drop("ASDB");
				throw;
			}
		}

		/// <summary>Runs a T-SQL script whose batches are separated by GO lines.</summary>
		public static void RunScript(Engine engine, string script)
		{
			System.Text.StringBuilder batch = new System.Text.StringBuilder();
			foreach (string line in (script + "\nGO").Split('\n'))
			{
				if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
				{
					if (batch.ToString().Trim().Length > 0)
					{
						try
						{
							engine.ExecBatch(batch.ToString(), null, r => { });
						}
						catch (TdsError e)
						{
							throw new InvalidOperationException("schema script: " + e.Message + "\n" + batch, e);
						}
					}
					batch.Length = 0;
				}
				else
				{
					batch.Append(line).Append('\n');
				}
			}
		}

		public void SchemaChanged()
		{
			lock (_columnTypes) { _schemaVersion++; _columnTypes.Clear(); }
		}

		/// <summary>The declared type of a column of that name in the session's catalog (types of aliased expressions).</summary>
		public SqlType ColumnType(Engine engine, string column)
		{
			string key = engine.Database.ToUpperInvariant() + "#" + Catalogs.Generation(engine.Database) + "#" + _schemaVersion;
			Dictionary<string, SqlType> types;
			lock (_columnTypes)
			{
				if (!_columnTypes.TryGetValue(key, out types))
				{
					types = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
					List<string> tables = new List<string>();
					using (SqliteCommand cmd = new SqliteCommand("SELECT name FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name", engine.Conn))
					using (SqliteDataReader r = cmd.ExecuteReader())
					{
						while (r.Read()) tables.Add(r.GetString(0));
					}
					foreach (string table in tables)
					{
						using (SqliteCommand cmd = new SqliteCommand("PRAGMA main.table_info(\"" + table.Replace("\"", "\"\"") + "\")", engine.Conn))
						using (SqliteDataReader r = cmd.ExecuteReader())
						{
							while (r.Read())
							{
								string decl = r.GetString(2);
								int size = 0;
								System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(decl, @"\((\d+)");
								if (m.Success) size = int.Parse(m.Groups[1].Value);
								SqlType t = SqlType.FromName(decl, size, 0);
								if (t != null && !types.ContainsKey(r.GetString(1))) types[r.GetString(1)] = t;
							}
						}
					}
					_columnTypes[key] = types;
				}
			}
			SqlType found;
			return types.TryGetValue(column ?? "", out found) ? found : null;
		}
	}
}

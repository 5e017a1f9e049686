// Stands in for Microsoft SQL Server (a TDS server on SQLite): this file serves one client
// connection in TDS 7.4 as Mono's System.Data.SqlClient speaks it - pre-login without encryption,
// LOGIN7 with the password check, SQL batches, RPC requests (sp_executesql with parameters, and
// the stored procedures by name with input/output parameters and return values), transaction
// manager requests (begin, commit, rollback), attention, and the reset-connection flag.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
	internal sealed class TdsSession
	{
		const byte PktBatch = 1, PktRpc = 3, PktAttention = 6, PktTransaction = 14, PktLogin = 16, PktPrelogin = 18;

		static int _spidCounter = 50;
		static readonly bool Trace = Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1";

		readonly Server _server;
		readonly TcpClient _client;
		readonly Stream _stream;
		readonly Engine _engine;
		readonly int _spid;
		int _packetSize = 4096;

		public TdsSession(Server server, TcpClient client)
		{
			_server = server;
			_client = client;
			_client.NoDelay = true;
			_stream = client.GetStream();
			_engine = new Engine(server);
			_spid = System.Threading.Interlocked.Increment(ref _spidCounter);
		}

		public void Run()
		{
			try
			{
				byte type, status;
				byte[] msg;
				while ((msg = ReadMessage(out type, out status)) != null)
				{
					if (Trace) Console.Error.WriteLine("session " + _spid + ": message " + type + " status " + status + " length " + msg.Length);
					// The reset-connection flag only rolls back an open transaction here, while
					// SQL Server also resets the session's SET options, temporary objects and
					// database.
					if ((status & 0x08) != 0 && (status & 0x10) == 0) _engine.RollbackTran();
					TokenWriter w = new TokenWriter();
					switch (type)
					{
						case PktPrelogin: Prelogin(w); break;
						case PktLogin: if (!Login(msg, w)) { Send(w); return; } break;
						case PktBatch: Batch(msg, w); break;
						case PktRpc: Rpc(msg, w); break;
						case PktTransaction: Transaction(msg, w); break;
						// Attention is answered at once with DONE_ATTN. Each request runs to its
						// end before the next message is read, so nothing is cancelled.
						case PktAttention: w.Done(TokenWriter.DONE, TokenWriter.DoneAttn, 0, 0); break;
						default: return;
					}
					Send(w);
				}
			}
			catch (IOException) { }
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
			catch (Exception e)
			{
				Console.Error.WriteLine("session " + _spid + ": " + e);
			}
			finally
			{
				_engine.Dispose();
				_client.Close();
			}
		}

		#region packets

		byte[] ReadMessage(out byte type, out byte status)
		{
			MemoryStream ms = new MemoryStream();
			byte[] header = new byte[8];
			type = 0; status = 0;
			bool first = true;
			while (true)
			{
				if (!ReadFully(header, 8)) return null;
				if (first) { type = header[0]; status = header[1]; first = false; }
				int length = header[2] << 8 | header[3];
				byte[] body = new byte[length - 8];
				if (!ReadFully(body, body.Length)) return null;
				ms.Write(body, 0, body.Length);
				if ((header[1] & 0x01) != 0) return ms.ToArray();
			}
		}

		bool ReadFully(byte[] b, int n)
		{
			int got = 0;
			while (got < n)
			{
				int r = _stream.Read(b, got, n - got);
				if (r <= 0) return false;
				got += r;
			}
			return true;
		}

		void Send(TokenWriter w)
		{
			byte[] data = w.ToArray();
			int max = _packetSize - 8, pos = 0;
			byte id = 1;
			do
			{
				int n = Math.Min(max, data.Length - pos);
				byte[] p = new byte[n + 8];
				p[0] = 4;
				p[1] = (byte)(pos + n >= data.Length ? 1 : 0);
				p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
				p[4] = (byte)(_spid >> 8); p[5] = (byte)_spid;
				p[6] = id++;
				Buffer.BlockCopy(data, pos, p, 8, n);
				_stream.Write(p, 0, p.Length);
				pos += n;
			}
			while (pos < data.Length);
			_stream.Flush();
		}

		#endregion

		#region login

		/// <summary>
		/// The client's pre-login options are never read, so every client gets this same reply.
		/// </summary>
		void Prelogin(TokenWriter w)
		{
			// VERSION, ENCRYPTION (not supported: no TLS), INSTOPT, THREADID, MARS (off).
			byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
			int offset = data.Length * 5 + 1;
			for (int i = 0; i < data.Length; i++)
			{
				w.Byte(i); w.Byte(offset >> 8); w.Byte(offset); w.Byte(data[i].Length >> 8); w.Byte(data[i].Length);
				offset += data[i].Length;
			}
			w.Byte(0xFF);
			foreach (byte[] d in data) w.Bytes(d);
		}

		bool Login(byte[] msg, TokenWriter w)
		{
			TdsReader r = new TdsReader(msg);
			int requested = BitConverter.ToInt32(msg, 8);
			byte optionFlags3 = msg[27];
			string user = Field(msg, 40), database = Field(msg, 68);
			int pwOffset = BitConverter.ToUInt16(msg, 44), pwLength = BitConverter.ToUInt16(msg, 46);
			byte[] pw = new byte[pwLength * 2];
			for (int i = 0; i < pw.Length; i++)
			{
				int b = msg[pwOffset + i] ^ 0xA5;
				pw[i] = (byte)((b << 4 | b >> 4) & 0xFF);
			}
			string password = Encoding.Unicode.GetString(pw);
			if (!string.Equals(user, _server.UserId, StringComparison.OrdinalIgnoreCase) || password != _server.Password)
			{
				w.Message(true, 18456, 14, "Login failed for user '" + user + "'.", "");
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
				return false;
			}
			// An empty database name falls back to master, where SQL Server uses the login's
			// default database.
			if (string.IsNullOrEmpty(database)) database = "master";
			try
			{
				_engine.Use(database);
			}
			catch (TdsError e)
			{
				w.Message(true, e.Number, e.Class, e.Message, "");
				w.Message(true, 18456, 14, "Login failed for user '" + user + "'.", "");
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
				return false;
			}
			if (requested >= 512 && requested <= 32767) _packetSize = requested;
			w.EnvChange(1, database, "master");
			w.EnvChangeBytes(7, TokenWriter.Collation, new byte[0]);
			w.EnvChange(2, "us_english", "");
			w.Sized(0xAD, x =>
			{
				x.Byte(1);
				x.Byte(0x74); x.Byte(0x00); x.Byte(0x00); x.Byte(0x04);
				x.BVarChar("Microsoft SQL Server");
				x.Byte(11); x.Byte(0); x.Byte(0x0C); x.Byte(0x38);
			});
			w.EnvChange(4, _packetSize.ToString(), "4096");
			// FEATUREEXTACK is sent with only its terminator, so no requested feature extension is
			// acknowledged, unlike SQL Server.
			if ((optionFlags3 & 0x10) != 0) { w.Byte(0xAE); w.Byte(0xFF); }
			w.Done(TokenWriter.DONE, 0, 0, 0);
			return true;
		}

		static string Field(byte[] msg, int at)
		{
			int offset = BitConverter.ToUInt16(msg, at), length = BitConverter.ToUInt16(msg, at + 2);
			return Encoding.Unicode.GetString(msg, offset, length * 2);
		}

		#endregion

		#region requests

		void Batch(byte[] msg, TokenWriter w)
		{
			TdsReader r = new TdsReader(msg);
			r.SkipAllHeaders();
			string sql = r.Unicode((msg.Length - r.Pos) / 2);
			Responder resp = new Responder(w, _engine, TokenWriter.DONE);
			if (Trace) Console.Error.WriteLine("session " + _spid + ": batch " + sql);
			try
			{
				_engine.ExecBatch(sql, null, resp.Statement);
				resp.Finish(0);
			}
			catch (TdsError e)
			{
				resp.Error(e, "");
			}
		}

		void Rpc(byte[] msg, TokenWriter w)
		{
			TdsReader r = new TdsReader(msg);
			r.SkipAllHeaders();
			int nameLength = r.UShort();
			// Of the procedure ids, only 10 (sp_executesql) is known here. SQL Server also accepts
			// the others, such as sp_prepare and sp_execute.
			string name = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "sp_unsupported") : r.Unicode(nameLength);
			r.UShort();
			List<ProcParam> prms = new List<ProcParam>();
			Responder resp = new Responder(w, _engine, TokenWriter.DONEINPROC);
			try
			{
				while (r.More)
				{
					ProcParam p = new ProcParam();
					p.Ordinal = prms.Count;
					p.Name = r.BVarChar();
					p.Output = (r.Byte() & 0x01) != 0;
					SqlType type;
					p.Value = r.ParamValue(out type);
					p.Type = type;
					prms.Add(p);
				}
				int ret;
				string proc = name.Substring(name.LastIndexOf('.') + 1).Trim('[', ']');
				if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
				{
					Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
					for (int i = 2; i < prms.Count; i++) values[prms[i].Name] = prms[i].Value;
					if (Trace) Console.Error.WriteLine("session " + _spid + ": sp_executesql " + prms[0].Value);
					// SET options inside sp_executesql last until the call ends, as in SQL Server.
					bool fmtOnly = _engine.FmtOnly, browse = _engine.Browse;
					try
					{
						_engine.ExecBatch(Convert.ToString(prms[0].Value), values, resp.Statement);
					}
					finally
					{
						_engine.FmtOnly = fmtOnly;
						_engine.Browse = browse;
					}
					for (int i = 2; i < prms.Count; i++) prms[i].Value = values[prms[i].Name];
					ret = 0;
				}
				else
				{
					ret = _server.Procedures.Call(_engine, proc, prms);
				}
				resp.Flush();
				w.Byte(0x79); w.Int(ret);
				foreach (ProcParam p in prms)
				{
					if (!p.Output) continue;
					SqlType t = p.Type ?? SqlType.FromValue(p.Value);
					if (t.Kind == SqlKind.String && t.Size == 0) t = new SqlType(SqlKind.String, 4000);
					object v = t.Convert(p.Value);
					w.Byte(0xAC); w.UShort(p.Ordinal); w.BVarChar(p.Name); w.Byte(1); w.Int(0); w.UShort(0x1);
					w.TypeInfo(t);
					w.Value(t, v);
				}
				w.Done(TokenWriter.DONEPROC, _engine.InTran ? TokenWriter.DoneInXact : 0, 0, 0);
			}
			catch (TdsError e)
			{
				resp.Error(e, name, TokenWriter.DONEPROC);
			}
		}

		void Transaction(byte[] msg, TokenWriter w)
		{
			TdsReader r = new TdsReader(msg);
			r.SkipAllHeaders();
			int request = r.UShort();
			try
			{
				// Requests other than begin, commit and rollback, such as save, do nothing and
				// still get a plain DONE, unlike SQL Server.
				switch (request)
				{
					case 5: // begin
						_engine.BeginTran();
						w.EnvChangeBytes(8, _engine.TranDescriptor, new byte[0]);
						break;
					case 7: // commit
					case 8: // rollback
						{
							byte[] old = _engine.TranDescriptor;
							r.BVarChar();
							bool beginNew = r.More && (r.Byte() & 0x01) != 0;
							if (request == 7) _engine.CommitTran(); else _engine.RollbackTran();
							w.EnvChangeBytes(request == 7 ? 9 : 10, new byte[0], old);
							if (beginNew)
							{
								_engine.BeginTran();
								w.EnvChangeBytes(8, _engine.TranDescriptor, new byte[0]);
							}
							break;
						}
				}
				w.Done(TokenWriter.DONE, 0, 0, 0);
			}
			catch (TdsError e)
			{
				w.Message(true, e.Number, e.Class, e.Message, "");
				w.Done(TokenWriter.DONE, TokenWriter.DoneError, 0, 0);
			}
		}

		#endregion

		/// <summary>Writes statement outcomes as tokens; each DONE but the last carries DONE_MORE.</summary>
		sealed class Responder
		{
			readonly TokenWriter _w;
			readonly Engine _engine;
			readonly byte _doneToken;
			bool _pending;
			int _status, _cmd;
			long _count;

			public Responder(TokenWriter w, Engine engine, byte doneToken) { _w = w; _engine = engine; _doneToken = doneToken; }

			public void Statement(StmtResult r)
			{
				Flush();
				if (r.TranChange == 8) _w.EnvChangeBytes(8, _engine.TranDescriptor, new byte[0]);
				else if (r.TranChange != 0) _w.EnvChangeBytes(r.TranChange, new byte[0], _engine.TranDescriptor);
				if (r.Print != null) _w.Message(false, 0, 0, r.Print, "");
				if (r.Rows != null)
				{
					_w.ColMetaData(r.Rows);
					if (_engine.Browse) _w.BrowseInfo(r.Rows);
					foreach (object[] row in r.Rows.Rows) _w.Row(r.Rows, row);
				}
				_pending = true;
				_cmd = r.CurCmd;
				_count = r.Count < 0 ? 0 : r.Count;
				_status = r.Count >= 0 ? TokenWriter.DoneCount : 0;
			}

			public void Flush()
			{
				if (!_pending) return;
				_w.Done(_doneToken, _status | TokenWriter.DoneMore | (_engine.InTran ? TokenWriter.DoneInXact : 0), _cmd, _count);
				_pending = false;
			}

			public void Finish(int extra)
			{
				if (_pending) _w.Done(_doneToken, _status | extra | (_engine.InTran ? TokenWriter.DoneInXact : 0), _cmd, _count);
				else _w.Done(_doneToken, extra, 0, 0);
				_pending = false;
			}

			public void Error(TdsError e, string proc)
			{
				Flush();
				_w.Message(true, e.Number, e.Class, e.Message, proc);
				Finish(TokenWriter.DoneError);
			}

			public void Error(TdsError e, string proc, byte finalToken)
			{
				Flush();
				_w.Message(true, e.Number, e.Class, e.Message, proc);
				_w.Done(finalToken, TokenWriter.DoneError, 0, 0);
			}
		}
	}
}

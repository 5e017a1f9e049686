// Stands in for Microsoft SQL Server (a TDS server on SQLite): this file holds the TDS 7.4 wire
// formats the stand-in uses - the data types of columns, parameters and return values (INTN,
// BITN, FLTN, DECIMALN, DATETIMN, NVARCHAR, VARBINARY(max) as PLP, and the text/image/date types
// a client may send), the tokens of a response (COLMETADATA, TABNAME, COLINFO, ROW, DONE*,
// ERROR, INFO, ENVCHANGE, LOGINACK, RETURNSTATUS, RETURNVALUE) and the reading of request data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
	/// <summary>An error that goes to the client as an ERROR token (SqlException.Number, Message).</summary>
	internal sealed class TdsError : Exception
	{
		public readonly int Number;
		public readonly byte Class;

		public TdsError(int number, string message) : this(number, message, 16) { }

		public TdsError(int number, string message, byte cls) : base(message) { Number = number; Class = cls; }
	}

	internal enum SqlKind { Int, Bit, Float, Decimal, DateTime, String, Binary, Guid }

	/// <summary>A SQL Server data type as the stand-in sends it.</summary>
	internal sealed class SqlType
	{
		public SqlKind Kind;
		/// <summary>Bytes of an int (1, 2, 4, 8); characters of a string (0 = max).</summary>
		public int Size;
		public byte Precision, Scale;

		public SqlType(SqlKind kind, int size) { Kind = kind; Size = size; }

		public static SqlType FromName(string name, int size, int scale)
		{
			string n = (name ?? "").ToLowerInvariant();
			int p = n.IndexOf('(');
			if (p >= 0) n = n.Substring(0, p);
			n = n.Trim();
			switch (n)
			{
				case "int": case "integer": return new SqlType(SqlKind.Int, 4);
				case "bigint": return new SqlType(SqlKind.Int, 8);
				case "smallint": return new SqlType(SqlKind.Int, 2);
				case "tinyint": return new SqlType(SqlKind.Int, 1);
				case "bit": case "boolean": return new SqlType(SqlKind.Bit, 1);
				case "float": case "double": return new SqlType(SqlKind.Float, 8);
				case "real": return new SqlType(SqlKind.Float, 4);
				case "decimal": case "numeric": case "money": case "smallmoney":
					// money and smallmoney go out as DECIMAL(38,4) here, where SQL Server sends
					// them as its MONEY types. Every decimal column also gets precision 38,
					// whatever precision was declared.
					return new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = (byte)(n.EndsWith("money", StringComparison.Ordinal) ? 4 : Math.Max(0, Math.Min(scale, 38))) };
				// date, smalldatetime and datetime2 all go out as the 8-byte DATETIME, where SQL
				// Server sends each as its own type, so their range and precision are those of
				// datetime.
				case "datetime": case "smalldatetime": case "date": case "datetime2": return new SqlType(SqlKind.DateTime, 8);
				// timestamp becomes varbinary(max) here, unlike SQL Server, where it is an 8-byte
				// binary row version.
				case "image": case "varbinary": case "binary": case "blob": case "timestamp": return new SqlType(SqlKind.Binary, 0);
				case "uniqueidentifier": return new SqlType(SqlKind.Guid, 16);
				// Every character type goes out as NVARCHAR, char and varchar included, and text,
				// ntext and xml go out as NVARCHAR(max), where SQL Server keeps their own types
				// and code pages.
				case "char": case "varchar": case "nchar": case "nvarchar": case "sysname": case "text": case "ntext": case "xml":
					return new SqlType(SqlKind.String, n.EndsWith("text", StringComparison.Ordinal) || size <= 0 || size > 4000 ? 0 : size);
				default: return null;
			}
		}

		/// <summary>The type of a value without declared type (expressions).</summary>
		public static SqlType FromValue(object v)
		{
			if (v is long || v is int || v is short || v is byte)
			{
				long l = System.Convert.ToInt64(v);
				return new SqlType(SqlKind.Int, l < int.MinValue || l > int.MaxValue ? 8 : 4);
			}
			if (v is bool) return new SqlType(SqlKind.Bit, 1);
			if (v is double || v is float) return new SqlType(SqlKind.Float, 8);
			if (v is decimal) return new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = 4 };
			if (v is DateTime) return new SqlType(SqlKind.DateTime, 8);
			if (v is byte[]) return new SqlType(SqlKind.Binary, 0);
			if (v is Guid) return new SqlType(SqlKind.Guid, 16);
			return new SqlType(SqlKind.String, 4000);
		}

		/// <summary>Converts a SQLite value to this type, as SQL Server's implicit conversion would.</summary>
		public object Convert(object v)
		{
			if (v == null || v is DBNull) return null;
			try
			{
				switch (Kind)
				{
					case SqlKind.Int:
						if (v is string) return long.Parse(((string)v).Trim(), CultureInfo.InvariantCulture);
						if (v is double || v is decimal || v is float) return (long)Math.Round(System.Convert.ToDecimal(v));
						return System.Convert.ToInt64(v, CultureInfo.InvariantCulture);
					case SqlKind.Bit:
						if (v is string)
						{
							string s = ((string)v).Trim();
							if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
							if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
							return long.Parse(s, CultureInfo.InvariantCulture) != 0;
						}
						return System.Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
					case SqlKind.Float: return Size == 4 ? (object)System.Convert.ToSingle(v, CultureInfo.InvariantCulture) : System.Convert.ToDouble(v, CultureInfo.InvariantCulture);
					case SqlKind.Decimal: return System.Convert.ToDecimal(v, CultureInfo.InvariantCulture);
					case SqlKind.DateTime:
						if (v is DateTime) return v;
						DateTime d;
						if (TsqlTranslator.TryParseDate(v.ToString(), out d)) return d;
						throw new FormatException();
					case SqlKind.Binary:
						return v is byte[] ? v : Encoding.UTF8.GetBytes(v.ToString());
					case SqlKind.Guid:
						return v is Guid ? v : new Guid(v.ToString());
					default:
						if (v is bool) return (bool)v ? "1" : "0";
						if (v is DateTime) return TsqlTranslator.FormatDate((DateTime)v);
						if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
						if (v is byte[]) return Encoding.Unicode.GetString((byte[])v);
						return System.Convert.ToString(v, CultureInfo.InvariantCulture);
				}
			}
			catch (Exception e)
			{
				if (e is TdsError) throw;
				throw new TdsError(245, "Conversion failed when converting the value '" + v + "' to data type " + Kind.ToString().ToLowerInvariant() + ".");
			}
		}
	}

	/// <summary>A result column with what the client asks of its metadata.</summary>
	internal sealed class ResultColumn
	{
		public string Name;
		public SqlType Type;
		public bool Nullable = true, Identity, Key, Expression;
		public string BaseTable, BaseColumn;
	}

	internal sealed class ResultSet
	{
		public List<ResultColumn> Columns = new List<ResultColumn>();
		public List<object[]> Rows = new List<object[]>();
	}

	/// <summary>Builds the token stream of one response.</summary>
	internal sealed class TokenWriter
	{
		public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
		public const ushort DoneMore = 0x1, DoneError = 0x2, DoneInXact = 0x4, DoneCount = 0x10, DoneAttn = 0x20;

		readonly MemoryStream _ms = new MemoryStream();
		readonly BinaryWriter _w;

		public TokenWriter() { _w = new BinaryWriter(_ms); }

		public byte[] ToArray() { return _ms.ToArray(); }

		public long Length { get { return _ms.Length; } }

		public void Byte(int b) { _w.Write((byte)b); }
		public void UShort(int v) { _w.Write((ushort)v); }
		public void Int(int v) { _w.Write(v); }
		public void Long(long v) { _w.Write(v); }
		public void Bytes(byte[] b) { _w.Write(b); }

		public void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		/// <summary>Token with a 2-byte length: the body is written by the callback.</summary>
		public void Sized(byte token, Action<TokenWriter> body)
		{
			TokenWriter inner = new TokenWriter();
			body(inner);
			byte[] b = inner.ToArray();
			Byte(token); UShort(b.Length); Bytes(b);
		}

		public void EnvChange(int type, string newValue, string oldValue)
		{
			Sized(0xE3, w => { w.Byte(type); w.BVarChar(newValue); w.BVarChar(oldValue); });
		}

		public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
		{
			Sized(0xE3, w =>
			{
				w.Byte(type);
				w.Byte(newValue.Length); w.Bytes(newValue);
				w.Byte(oldValue.Length); w.Bytes(oldValue);
			});
		}

		public void Message(bool error, int number, byte cls, string text, string proc)
		{
			Sized(error ? (byte)0xAA : (byte)0xAB, w =>
			{
				w.Int(number); w.Byte(1); w.Byte(cls);
				// The server name in every message is fixed and the line number is always 1,
				// unlike SQL Server, which gives its instance name and the line in the batch.
				w.UsVarChar(text); w.BVarChar("SQLSTANDIN"); w.BVarChar(proc ?? ""); w.Int(1);
			});
		}

		public void Done(byte token, int status, int curCmd, long count)
		{
			Byte(token); UShort(status); UShort(curCmd); Long(count);
		}

		public void TypeInfo(SqlType t)
		{
			switch (t.Kind)
			{
				case SqlKind.Int: Byte(0x26); Byte(t.Size); break;
				case SqlKind.Bit: Byte(0x68); Byte(1); break;
				case SqlKind.Float: Byte(0x6D); Byte(t.Size); break;
				case SqlKind.Decimal: Byte(0x6A); Byte(17); Byte(t.Precision); Byte(t.Scale); break;
				case SqlKind.DateTime: Byte(0x6F); Byte(8); break;
				case SqlKind.Guid: Byte(0x24); Byte(16); break;
				case SqlKind.Binary: Byte(0xA5); UShort(0xFFFF); break;
				default: Byte(0xE7); UShort(t.Size == 0 ? 0xFFFF : t.Size * 2); Bytes(Collation); break;
			}
		}

		public void ColMetaData(ResultSet rs)
		{
			Byte(0x81); UShort(rs.Columns.Count);
			foreach (ResultColumn c in rs.Columns)
			{
				Int(0);
				int flags = (c.Nullable ? 0x1 : 0) | (c.Identity ? 0x10 : 0) | (c.Expression || c.Identity ? 0 : 0x8);
				UShort(flags);
				TypeInfo(c.Type);
				BVarChar(c.Name);
			}
		}

		/// <summary>Browse-mode metadata: the base tables and which columns are keys or expressions.</summary>
		public void BrowseInfo(ResultSet rs)
		{
			List<string> tables = new List<string>();
			foreach (ResultColumn c in rs.Columns)
			{
				if (!string.IsNullOrEmpty(c.BaseTable) && !tables.Contains(c.BaseTable)) tables.Add(c.BaseTable);
			}
			Sized(0xA4, w =>
			{
				foreach (string t in tables) { w.Byte(1); w.UsVarChar(t); }
			});
			Sized(0xA5, w =>
			{
				for (int i = 0; i < rs.Columns.Count; i++)
				{
					ResultColumn c = rs.Columns[i];
					int table = string.IsNullOrEmpty(c.BaseTable) ? 0 : tables.IndexOf(c.BaseTable) + 1;
					bool renamed = table != 0 && c.BaseColumn != null && !string.Equals(c.BaseColumn, c.Name, StringComparison.Ordinal);
					w.Byte(i + 1); w.Byte(table);
					w.Byte((table == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0) | (renamed ? 0x20 : 0));
					if (renamed) w.BVarChar(c.BaseColumn);
				}
			});
		}

		public void Row(ResultSet rs, object[] row)
		{
			Byte(0xD1);
			for (int i = 0; i < rs.Columns.Count; i++) Value(rs.Columns[i].Type, row[i], !rs.Columns[i].Nullable);
		}

		/// <summary>A value; a NOT NULL int, bit, float or datetime column goes in its fixed-length form, as the client reads it.</summary>
		public void Value(SqlType t, object v, bool notNull = false)
		{
			bool isNull = v == null || v is DBNull;
			bool fixedLen = notNull && (t.Kind == SqlKind.Int || t.Kind == SqlKind.Bit || t.Kind == SqlKind.Float || t.Kind == SqlKind.DateTime);
			if (fixedLen && isNull) { v = t.Kind == SqlKind.DateTime ? (object)new DateTime(1900, 1, 1) : 0L; isNull = false; }
			switch (t.Kind)
			{
				case SqlKind.Int:
					if (isNull) { Byte(0); break; }
					if (!fixedLen) Byte(t.Size);
					long l = System.Convert.ToInt64(v);
					if (t.Size == 1) Byte((byte)l); else if (t.Size == 2) _w.Write((short)l); else if (t.Size == 4) Int((int)l); else Long(l);
					break;
				case SqlKind.Bit:
					if (isNull) { Byte(0); break; }
					if (!fixedLen) Byte(1);
					Byte(System.Convert.ToBoolean(v) ? 1 : 0);
					break;
				case SqlKind.Float:
					if (isNull) { Byte(0); break; }
					if (!fixedLen) Byte(t.Size);
					if (t.Size == 4) _w.Write(System.Convert.ToSingle(v)); else _w.Write(System.Convert.ToDouble(v));
					break;
				case SqlKind.Decimal:
					{
						if (isNull) { Byte(0); break; }
						decimal d = Math.Round(System.Convert.ToDecimal(v), Math.Min((int)t.Scale, 28));
						for (int s = 0; s < t.Scale; s++) d *= 10;
						int[] bits = decimal.GetBits(decimal.Truncate(d));
						Byte(17); Byte(d < 0 ? 0 : 1);
						Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
						break;
					}
				case SqlKind.DateTime:
					{
						if (isNull) { Byte(0); break; }
						DateTime d = (DateTime)v;
						int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
						long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
						if (ticks >= 25920000) { ticks = 0; days++; }
						if (!fixedLen) Byte(8);
						Int(days); Int((int)ticks);
						break;
					}
				case SqlKind.Guid:
					if (isNull) { Byte(0); break; }
					Byte(16); Bytes(((Guid)v).ToByteArray());
					break;
				case SqlKind.Binary:
					Plp(isNull ? null : (byte[])v);
					break;
				default:
					{
						if (t.Size == 0) { Plp(isNull ? null : Encoding.Unicode.GetBytes((string)v)); break; }
						if (isNull) { UShort(0xFFFF); break; }
						byte[] b = Encoding.Unicode.GetBytes((string)v);
						UShort(b.Length); Bytes(b);
						break;
					}
			}
		}

		void Plp(byte[] b)
		{
			if (b == null) { Long(-1); return; }
			Long(b.Length);
			if (b.Length > 0) { Int(b.Length); Bytes(b); }
			Int(0);
		}
	}

	/// <summary>Reads the data of a request message.</summary>
	internal sealed class TdsReader
	{
		readonly byte[] _b;
		public int Pos;

		public TdsReader(byte[] b) { _b = b; }

		public bool More { get { return Pos < _b.Length; } }
		public byte Byte() { return _b[Pos++]; }
		public ushort UShort() { ushort v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
		public int Int() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
		public long Long() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
		public byte[] Bytes(int n) { byte[] r = new byte[n]; Buffer.BlockCopy(_b, Pos, r, 0, n); Pos += n; return r; }
		public string Unicode(int chars) { string s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }
		public string BVarChar() { return Unicode(Byte()); }

		/// <summary>Skips the ALL_HEADERS block of TDS 7.2 and later.</summary>
		public void SkipAllHeaders()
		{
			int start = Pos;
			int total = Int();
			Pos = start + total;
		}

		static Encoding Ansi
		{
			get
			{
				try { return Encoding.GetEncoding(1252); }
				catch (Exception) { return Encoding.GetEncoding(28591); }
			}
		}

		/// <summary>Reads TYPE_INFO and the value of an RPC parameter; returns the value (null for NULL).</summary>
		public object ParamValue(out SqlType type)
		{
			byte t = Byte();
			switch (t)
			{
				case 0x1F: type = new SqlType(SqlKind.String, 4000); return null;
				case 0x30: type = new SqlType(SqlKind.Int, 1); return (long)Byte();
				case 0x34: type = new SqlType(SqlKind.Int, 2); { short v = BitConverter.ToInt16(_b, Pos); Pos += 2; return (long)v; }
				case 0x38: type = new SqlType(SqlKind.Int, 4); return (long)Int();
				case 0x7F: type = new SqlType(SqlKind.Int, 8); return Long();
				case 0x32: type = new SqlType(SqlKind.Bit, 1); return Byte() != 0;
				case 0x3B: type = new SqlType(SqlKind.Float, 8); { float f = BitConverter.ToSingle(_b, Pos); Pos += 4; return (double)f; }
				case 0x3E: type = new SqlType(SqlKind.Float, 8); { double f = BitConverter.ToDouble(_b, Pos); Pos += 8; return f; }
				case 0x3D: type = new SqlType(SqlKind.DateTime, 8); return DateTimeValue(8);
				case 0x3A: type = new SqlType(SqlKind.DateTime, 8); return DateTimeValue(4);
				case 0x3C: type = new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = 4 }; return MoneyValue(8);
				case 0x7A: type = new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = 4 }; return MoneyValue(4);
				case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
					{
						Byte();
						int len = Byte();
						SqlKind k = t == 0x26 ? SqlKind.Int : t == 0x68 ? SqlKind.Bit : t == 0x6D ? SqlKind.Float : t == 0x6E ? SqlKind.Decimal : t == 0x6F ? SqlKind.DateTime : SqlKind.Guid;
						// Integer parameters shorter than 4 bytes are typed as int, unlike SQL
						// Server, which keeps tinyint and smallint.
						type = new SqlType(k, k == SqlKind.Int ? Math.Max(len, 4) : len);
						if (k == SqlKind.Decimal) { type.Precision = 38; type.Scale = 4; }
						if (len == 0) return null;
						switch (k)
						{
							case SqlKind.Int:
								if (len == 1) return (long)Byte();
								if (len == 2) { short s = BitConverter.ToInt16(_b, Pos); Pos += 2; return (long)s; }
								if (len == 4) return (long)Int();
								return Long();
							case SqlKind.Bit: return Byte() != 0;
							case SqlKind.Float:
								if (len == 4) { float f = BitConverter.ToSingle(_b, Pos); Pos += 4; return (double)f; }
								{ double f = BitConverter.ToDouble(_b, Pos); Pos += 8; return f; }
							case SqlKind.Decimal: return MoneyValue(len);
							case SqlKind.DateTime: return DateTimeValue(len);
							default: return new Guid(Bytes(16));
						}
					}
				case 0x6A: case 0x6C:
					{
						Byte();
						byte precision = Byte(), scale = Byte();
						// The precision the client sent is read but dropped, so the parameter
						// becomes DECIMAL(38, scale), unlike SQL Server, which keeps the declared
						// precision.
						type = new SqlType(SqlKind.Decimal, 17) { Precision = 38, Scale = scale };
						int len = Byte();
						if (len == 0) return null;
						bool positive = Byte() == 1;
						byte[] mag = Bytes(len - 1);
						byte[] full = new byte[16];
						Buffer.BlockCopy(mag, 0, full, 0, Math.Min(12, mag.Length));
						decimal d = new decimal(BitConverter.ToInt32(full, 0), BitConverter.ToInt32(full, 4), BitConverter.ToInt32(full, 8), !positive, scale);
						return d;
					}
				case 0x28:
					{
						type = new SqlType(SqlKind.DateTime, 8);
						int len = Byte();
						if (len == 0) return null;
						byte[] b = Bytes(3);
						return new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16);
					}
				case 0x29: case 0x2A: case 0x2B:
					{
						byte scale = Byte();
						// A time parameter becomes a string here, not a time value as in SQL
						// Server. For datetimeoffset the trailing offset is ignored, so the value
						// is its UTC date and time.
						type = new SqlType(t == 0x29 ? SqlKind.String : SqlKind.DateTime, t == 0x29 ? 16 : 8);
						int len = Byte();
						if (len == 0) return null;
						byte[] b = Bytes(len);
						int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
						long units = 0;
						for (int i = timeLen - 1; i >= 0; i--) units = units << 8 | b[i];
						for (int i = scale; i < 7; i++) units *= 10;
						TimeSpan time = TimeSpan.FromTicks(units);
						if (t == 0x29) return time.ToString();
						DateTime date = new DateTime(1, 1, 1).AddDays(b[timeLen] | b[timeLen + 1] << 8 | b[timeLen + 2] << 16);
						return date + time;
					}
				case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
					{
						bool chars = t != 0xA5 && t != 0xAD;
						bool unicode = t == 0xE7 || t == 0xEF;
						int max = UShort();
						// The five collation bytes are skipped, so non-Unicode text is always read
						// as code page 1252, or as Latin-1 when that code page is missing. SQL
						// Server uses the collation's code page instead.
						if (chars) Pos += 5;
						type = chars ? new SqlType(SqlKind.String, max == 0xFFFF ? 0 : (unicode ? max / 2 : max)) : new SqlType(SqlKind.Binary, 0);
						byte[] data;
						if (max == 0xFFFF) data = PlpValue();
						else
						{
							int len = UShort();
							data = len == 0xFFFF ? null : Bytes(len);
						}
						if (data == null) return null;
						if (!chars) return data;
						return unicode ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
					}
				case 0x22: case 0x23: case 0x63:
					{
						Int();
						if (t != 0x22) Pos += 5;
						type = t == 0x22 ? new SqlType(SqlKind.Binary, 0) : new SqlType(SqlKind.String, 0);
						int len = Int();
						if (len == -1) return null;
						byte[] data = Bytes(len);
						return t == 0x22 ? (object)data : t == 0x63 ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
					}
				default:
					throw new TdsError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + t.ToString("X2") + " is not supported.");
			}
		}

		byte[] PlpValue()
		{
			long total = Long();
			if (total == -1) return null;
			MemoryStream ms = new MemoryStream();
			while (true)
			{
				int chunk = Int();
				if (chunk == 0) break;
				ms.Write(_b, Pos, chunk);
				Pos += chunk;
			}
			return ms.ToArray();
		}

		DateTime DateTimeValue(int len)
		{
			if (len == 4)
			{
				int days = UShort(), minutes = UShort();
				return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes);
			}
			int d = Int();
			uint ticks = (uint)Int();
			return new DateTime(1900, 1, 1).AddDays(d).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
		}

		decimal MoneyValue(int len)
		{
			long v;
			if (len == 4) v = Int();
			else { long hi = (uint)Int(); long lo = (uint)Int(); v = hi << 32 | lo; }
			return v / 10000m;
		}
	}
}

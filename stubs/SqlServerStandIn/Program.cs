// A stand-in for Microsoft SQL Server, for ClassLibrary1's tests and example only (SQL Server can't be had here).
// It listens on 127.0.0.1 at the port given on its command line, speaks as much of SQL Server's wire protocol
// (TDS 7.4) as System.Data.SqlClient uses, and hands every statement on to one SQLite database that it builds
// at start from the schema script. Only what it says about itself (version, edition) is fixed.
// Usage: SqlServerStandIn <port> <schema.sql>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
    static string connectionString;

    // T-SQL that SQLite reads differently, and what SQLite reads instead.
    static readonly string[,] Rewrites =
    {
        { @"\[dbo\]\.", "" },
        { @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER" },
        { @"\(max\)", "" },
        { @"(?<=\))\s*\n(?=SELECT\b)", ";\n" },
        { @"\bINSERT\s+(?=\[)", "INSERT INTO " },
        { @"\bDELETE\s+(?=\[)", "DELETE FROM " },
        { @"@@ROWCOUNT", "changes()" },
        { @"\bscope_identity\(\)", "last_insert_rowid()" },
        { @"\bserverproperty\('EngineEdition'\)", "3" },
        { @"(?<![\w'])N'", "'" },
    };

    static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        string file = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + port + ".db");
        // The SQLite file and its WAL side files are deleted at every start, so stored rows never
        // outlive a restart, unlike a SQL Server database.
        foreach (var f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
        connectionString = "Data Source=" + file;
        using (var db = Open())
        {
            Exec(db, "PRAGMA journal_mode=WAL");
            Exec(db, Rewrite(File.ReadAllText(args[1])));
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static SqliteConnection Open()
    {
        var db = new SqliteConnection(connectionString);
        db.Open();
        return db;
    }

    static void Exec(SqliteConnection db, string sql)
    {
        using (var cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
    }

    static string Rewrite(string sql)
    {
        for (int i = 0; i < Rewrites.GetLength(0); i++)
            sql = Regex.Replace(sql, Rewrites[i, 0], Rewrites[i, 1], RegexOptions.IgnoreCase);
        var top = Regex.Match(sql, @"\btop\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        // Only the first TOP found becomes a LIMIT, appended to the end of the whole text, whereas
        // SQL Server applies each TOP to the query it stands in.
        return top.Success ? sql.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value : sql;
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (var db = Open())
        {
            var stream = client.GetStream();
            try
            {
                for (byte type; ;)
                {
                    var message = Receive(stream, out type);
                    if (message == null) return;
                    var output = new MemoryStream();
                    var w = new BinaryWriter(output, Encoding.Unicode);
                    var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
                    try
                    {
                        if (type == 0x12) PreLogin(w);
                        else if (type == 0x10) Login(w);
                        else
                        {
                            if (type != 0x06) r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
                            if (type == 0x01) Execute(db, Encoding.Unicode.GetString(r.ReadBytes(message.Length)), new List<KeyValuePair<string, object>>(), w, 0xFD);
                            else if (type == 0x03) Rpc(db, r, w);
                            else if (type == 0x0E) Transaction(db, r.ReadUInt16(), w);
                            else Done(w, 0xFD, 0x20, 0, 0); // attention
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        output.SetLength(0);
                        Error(w, e.Message);
                        Done(w, 0xFD, 2, 0, 0);
                    }
                    Send(stream, output.ToArray());
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] Receive(Stream s, out byte type)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = 0;
        do
        {
            if (!Fill(s, header)) return null;
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!Fill(s, body)) return null;
            message.Write(body, 0, body.Length);
        } while ((header[1] & 1) == 0);
        return message.ToArray();
    }

    static bool Fill(Stream s, byte[] buffer)
    {
        for (int n = 0, r; n < buffer.Length; n += r)
            if ((r = s.Read(buffer, n, buffer.Length - n)) == 0) return false;
        return true;
    }

    static void Send(Stream s, byte[] data)
    {
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(4088, data.Length - offset);
            var packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            s.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < data.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION 11.0.2100, ENCRYPTION not supported, INSTOPT, MARS off
        w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
            11, 0, 0x08, 0x34, 0, 0, 2, 0, 0 });
    }

    /// <summary>
    /// The Login7 message is not read, so any user, password and database name are accepted, and
    /// the client is always told it is in meltaza_test. SQL Server checks the login and switches to
    /// the database asked for.
    /// </summary>
    static void Login(BinaryWriter w)
    {
        EnvChange(w, 1, "meltaza_test", "master");
        EnvChange(w, 7, Collation, new byte[0]);
        EnvChange(w, 2, "us_english", "");
        var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + name.Length));
        w.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) });
        w.Write(name);
        w.Write(new byte[] { 11, 0, 0x08, 0x34 });
        EnvChange(w, 4, "8000", "4096");
        Done(w, 0xFD, 0, 0, 0);
    }

    static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
    {
        EnvChange(w, type, Encoding.Unicode.GetBytes(newValue), Encoding.Unicode.GetBytes(oldValue), 2);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue, int unit = 1)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write((byte)(newValue.Length / unit));
        w.Write(newValue);
        w.Write((byte)(oldValue.Length / unit));
        w.Write(oldValue);
    }

    static void Done(BinaryWriter w, byte token, int status, int command, long count)
    {
        w.Write(token);
        w.Write((ushort)status);
        w.Write((ushort)command);
        w.Write(count);
    }

    static void Error(BinaryWriter w, string message)
    {
        var body = new MemoryStream();
        var e = new BinaryWriter(body, Encoding.Unicode);
        e.Write(50000);
        e.Write((byte)1);
        e.Write((byte)16);
        e.Write((ushort)message.Length);
        e.Write(Encoding.Unicode.GetBytes(message));
        e.Write((byte)0);
        e.Write((byte)0);
        e.Write(1);
        w.Write((byte)0xAA);
        w.Write((ushort)body.Length);
        w.Write(body.ToArray());
    }

    // TM_BEGIN_XACT 5, TM_COMMIT_XACT 7, TM_ROLLBACK_XACT 8: SQLite's own transaction on this connection.
    static void Transaction(SqliteConnection db, int request, BinaryWriter w)
    {
        // The descriptor is always 1, and the isolation level and name that follow a begin request
        // are not read. SQL Server issues a new descriptor per transaction and applies the
        // isolation level.
        var descriptor = BitConverter.GetBytes(1L);
        // Any request other than 5 or 7, such as a savepoint request, runs a full ROLLBACK here.
        Exec(db, request == 5 ? "BEGIN IMMEDIATE" : request == 7 ? "COMMIT" : "ROLLBACK");
        if (request == 5) EnvChange(w, 8, descriptor, new byte[0]);
        else EnvChange(w, (byte)(request == 7 ? 9 : 10), new byte[0], descriptor);
        Done(w, 0xFD, 0, 0, 0);
    }

    // sp_executesql: @stmt, @params, then the parameters themselves.
    static void Rpc(SqliteConnection db, BinaryReader r, BinaryWriter w)
    {
        // The procedure name or number is skipped and each RPC is run as sp_executesql. Parameter
        // status flags are ignored, so no output parameter values are sent back, unlike SQL
        // Server.
        int nameLength = r.ReadUInt16();
        r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
        r.ReadUInt16();
        var parameters = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte();
            parameters.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
        }
        string sql = (string)parameters[0].Value;
        parameters.RemoveRange(0, Math.Min(2, parameters.Count));
        Execute(db, sql, parameters, w, 0xFF);
        w.Write((byte)0x79);
        w.Write(0);
        Done(w, 0xFE, 0, 0xE0, 0);
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
                {
                    r.ReadByte();
                    int n = r.ReadByte();
                    if (n == 0) return null;
                    var b = r.ReadBytes(n);
                    if (type == 0x68) return b[0] != 0;
                    if (type == 0x6D) return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    if (type == 0x6F) return Epoch1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks(BitConverter.ToUInt32(b, 4) * 100000L / 3);
                    return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                {
                    r.ReadBytes(2);
                    byte scale = r.ReadByte();
                    int n = r.ReadByte();
                    if (n == 0) return null;
                    bool negative = r.ReadByte() == 0;
                    var m = new byte[16];
                    r.Read(m, 0, n - 1);
                    return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), negative, scale);
                }
            case 0x2A: // datetime2
                {
                    int scale = r.ReadByte(), n = r.ReadByte();
                    if (n == 0) return null;
                    var b = new byte[8];
                    r.Read(b, 0, n - 3);
                    var date = r.ReadBytes(3);
                    long time = BitConverter.ToInt64(b, 0) * (long)Math.Pow(10, 7 - scale);
                    return new DateTime(0).AddDays(date[0] | date[1] << 8 | date[2] << 16).AddTicks(time);
                }
            case 0xA5: case 0xAD: case 0xE7: case 0xEF: // varbinary, binary, nvarchar, nchar
                {
                    int max = r.ReadUInt16();
                    if (type > 0xE0) r.ReadBytes(5);
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        if (r.ReadUInt64() == ulong.MaxValue) return null;
                        var plp = new MemoryStream();
                        for (int chunk; (chunk = r.ReadInt32()) != 0;) plp.Write(r.ReadBytes(chunk), 0, chunk);
                        data = plp.ToArray();
                    }
                    else
                    {
                        int n = r.ReadUInt16();
                        if (n == 0xFFFF) return null;
                        data = r.ReadBytes(n);
                    }
                    return type > 0xE0 ? Encoding.Unicode.GetString(data) : (object)data;
                }
            case 0x63: // ntext, as the statement of over 4000 characters comes
                {
                    r.ReadBytes(9);
                    int n = r.ReadInt32();
                    return n == -1 ? null : Encoding.Unicode.GetString(r.ReadBytes(n));
                }
            default:
                // Types such as varchar, uniqueidentifier and money, which SQL Server accepts, end
                // here in an error reply.
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    static void Execute(SqliteConnection db, string sql, List<KeyValuePair<string, object>> parameters, BinaryWriter w, byte done)
    {
        using (var cmd = new SqliteCommand(Rewrite(sql), db))
        {
            foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            using (var reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount > 0) Result(reader, w, done);
                } while (reader.NextResult());
                if (reader.RecordsAffected >= 0) Done(w, done, 0x11, 0xC3, reader.RecordsAffected);
            }
        }
        if (done == 0xFD) Done(w, 0xFD, 0, 0, 0);
    }

    // One result set: COLMETADATA, its ROWs, and DONE with the SELECT command (0xC1) and the row count.
    static void Result(SqliteDataReader reader, BinaryWriter w, byte done)
    {
        int count = reader.FieldCount;
        var rows = new List<object[]>();
        var types = new string[count];
        while (reader.Read())
        {
            var row = new object[count];
            reader.GetValues(row);
            if (rows.Count == 0) for (int i = 0; i < count; i++) types[i] = reader.GetDataTypeName(i).ToLowerInvariant();
            rows.Add(row);
        }
        var columns = new Column[count];
        w.Write((byte)0x81);
        w.Write((ushort)count);
        for (int i = 0; i < count; i++)
        {
            columns[i] = new Column(types[i] ?? reader.GetDataTypeName(i).ToLowerInvariant(), rows, i);
            w.Write(0);
            w.Write((ushort)1);
            columns[i].WriteType(w);
            string name = reader.GetName(i);
            w.Write((byte)name.Length);
            w.Write(Encoding.Unicode.GetBytes(name));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < count; i++) columns[i].WriteValue(w, row[i]);
        }
        Done(w, done, 0x11, 0xC1, rows.Count);
    }

    // The TDS type of a result column, from SQLite's declared type (without its length), else from the values themselves;
    // a decimal's scale is the largest of its values'.
    class Column
    {
        byte type = 0xE7, size, scale;

        public Column(string declared, List<object[]> rows, int index)
        {
            bool wide = rows.Exists(row => row[index] is long v && (v < int.MinValue || v > int.MaxValue));
            // A bigint column whose values all fit in 32 bits goes out as a 4-byte int, and
            // columns of any unmatched type go out as nvarchar(max). SQL Server describes each
            // column by its declared type and length.
            if (declared.Contains("smallint")) { type = 0x26; size = 2; }
            else if (declared.Contains("int")) { type = 0x26; size = (byte)(wide ? 8 : 4); }
            else if (declared.StartsWith("decimal") || declared.StartsWith("numeric"))
            {
                type = 0x6A;
                size = 17;
                foreach (var row in rows)
                    if (!(row[index] is DBNull)) scale = Math.Max(scale, (byte)(decimal.GetBits(Convert.ToDecimal(row[index], CultureInfo.InvariantCulture))[3] >> 16));
            }
            else if (declared.Contains("date")) { type = 0x6F; size = 8; }
            else if (declared.Contains("real") || declared.Contains("float") || declared.Contains("double")) { type = 0x6D; size = 8; }
            else if (declared.Contains("binary") || declared.Contains("blob")) type = 0xA5;
        }

        public void WriteType(BinaryWriter w)
        {
            w.Write(type);
            if (type == 0xE7 || type == 0xA5) w.Write((ushort)0xFFFF);
            else w.Write(size);
            if (type == 0x6A) { w.Write((byte)38); w.Write(scale); }
            if (type == 0xE7) w.Write(Collation);
        }

        public void WriteValue(BinaryWriter w, object value)
        {
            if (type == 0xE7 || type == 0xA5) // PLP
            {
                if (value is DBNull) { w.Write(ulong.MaxValue); return; }
                var data = value as byte[] ?? (type == 0xE7 ? Encoding.Unicode : Encoding.UTF8).GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                w.Write((ulong)data.Length);
                if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                w.Write(0);
                return;
            }
            if (value is DBNull) { w.Write((byte)0); return; }
            w.Write(size);
            if (type == 0x26 && size == 2) w.Write(Convert.ToInt16(value));
            else if (type == 0x26 && size == 4) w.Write(Convert.ToInt32(value));
            else if (type == 0x26) w.Write(Convert.ToInt64(value));
            else if (type == 0x6D) w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            else if (type == 0x6F)
            {
                var date = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
                long ticks = (long)Math.Round((date - Epoch1900).Ticks * 3 / 100000.0);
                w.Write((int)(ticks / 25920000));
                w.Write((uint)(ticks % 25920000));
            }
            else
            {
                decimal d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                var bits = decimal.GetBits(decimal.Truncate(Math.Abs(decimal.Round(d, scale)) * (decimal)Math.Pow(10, scale)));
                w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(bits[0]);
                w.Write(bits[1]);
                w.Write(bits[2]);
                w.Write(0);
            }
        }
    }
}

// SQL Server stand-in for this project's web applications; it is not SQL Server. A small TDS server on
// 127.0.0.1 that Mono's managed System.Data.SqlClient talks to: it answers PRELOGIN (no encryption),
// LOGIN7 (its database name picks the catalog), SQL batches and RPC sp_executesql, and runs the
// statements on SQLite, sending back result sets with column names and types, row counts, and errors
// as TDS error tokens. Each catalog is the file APP_DATA/<name>.sql, loaded into a fresh in-memory
// database at start. SQLite's column affinity turns quoted numbers into int columns; triggers turn
// date strings written into datetime columns into sortable ISO text, as SQL Server converts them.
// Usage: dotnet stubs/bin/SqlServer.dll PORT APP_DATA
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

/// <summary>
/// Main loads every .sql file in the folder given as the second argument into a catalog keyed by
/// file name, ignoring case. It then listens on the port given as the first argument and gives each
/// connection its own Session on a background thread. A Session loops: it reads one whole message,
/// builds the reply in a fresh buffer through w, and Send writes that reply out. Login must come
/// first, since it sets the TDS version that later replies follow and the catalog that Execute runs
/// on. The catalogs are shared by all sessions.
/// </summary>
static class SqlServer
{
    // How a datetime is stored: ISO text, which sorts and compares in time order.
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    public static readonly Dictionary<string, SqliteConnection> Catalogs = new(StringComparer.OrdinalIgnoreCase);

    static void Main(string[] args)
    {
        foreach (var file in Directory.GetFiles(args[1], "*.sql"))
            Catalogs[Path.GetFileNameWithoutExtension(file)] = Load(File.ReadAllText(file));
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + args[0] + ": " + string.Join(", ", Catalogs.Keys));
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client.GetStream()).Run()) { IsBackground = true }.Start();
        }
    }

    static SqliteConnection Load(string schema)
    {
        // Each catalog lives only in this in-memory database, so changes are lost when the process
        // ends and the .sql file is never written back, unlike SQL Server, which keeps its data.
        var db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        db.CreateFunction("todatetime", (object value) =>
            value is string text && TryDate(text, out var date) ? date.ToString(DateFormat) : value);
        var command = db.CreateCommand();
        command.CommandText = schema;
        command.ExecuteNonQuery();
        var triggers = new StringBuilder();
        command.CommandText = "select m.name, p.name from sqlite_master m, pragma_table_info(m.name) p " +
                              "where m.type = 'table' and upper(p.type) like '%DATE%'";
        using (var reader = command.ExecuteReader())
            while (reader.Read())
            {
                string table = reader.GetString(0), column = reader.GetString(1);
                foreach (var when in new[] { "insert", "update of [" + column + "]" })
                    triggers.Append($"create trigger [{table}_{column}_{when.Length}] after {when} on [{table}] begin " +
                                    $"update [{table}] set [{column}] = todatetime([{column}]) where rowid = new.rowid; end;");
            }
        command.CommandText = triggers.ToString();
        command.ExecuteNonQuery();
        return db;
    }

    public static bool TryDate(string text, out DateTime date)
    {
        return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
               || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date);
    }
}

// One client connection: reads TDS messages and writes the answers, split into 4096-byte packets.
class Session
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly Stream net;
    SqliteConnection db;
    uint version;
    MemoryStream output;
    BinaryWriter w;

    public Session(Stream net) { this.net = net; }

    bool Tds72 => version >= 0x72000000;
    bool Collations => version >= 0x71000000;

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, data) = ReadMessage();
                w = new BinaryWriter(output = new MemoryStream(), Encoding.Unicode);
                switch (type)
                {
                    case 0x12: w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 2 }); break;
                    case 0x10: Login(data); break;
                    case 0x01: Execute(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), null, false); break;
                    case 0x03: Rpc(data); break;
                    default: Done(0xFD, type == 0x06 ? 0x20 : 0, 0); break;
                }
                Send();
            }
        }
        catch (EndOfStreamException) { }
        catch (IOException) { }
        finally { net.Dispose(); }
    }

    (byte, byte[]) ReadMessage()
    {
        var message = new MemoryStream();
        byte type, status;
        do
        {
            var header = ReadExactly(8);
            type = header[0];
            status = header[1];
            message.Write(ReadExactly((header[2] << 8 | header[3]) - 8));
        } while ((status & 1) == 0);
        return (type, message.ToArray());
    }

    byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        net.ReadExactly(buffer);
        return buffer;
    }

    void Send()
    {
        var data = output.ToArray();
        byte packet = 1;
        for (int at = 0; at < data.Length || at == 0; at += 4088)
        {
            int size = Math.Min(4088, data.Length - at);
            bool last = at + size >= data.Length;
            net.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0 });
            net.Write(data, at, size);
            if (last) break;
        }
        net.Flush();
    }

    int Headers(byte[] data) => Tds72 ? BitConverter.ToInt32(data, 0) : 0;

    void Login(byte[] data)
    {
        // The login name and password in LOGIN7 are never read, so any login to a known catalog
        // succeeds, unlike SQL Server, which checks them.
        version = BitConverter.ToUInt32(data, 4);
        var name = Encoding.Unicode.GetString(data, BitConverter.ToUInt16(data, 68), 2 * BitConverter.ToUInt16(data, 70));
        if (!SqlServer.Catalogs.TryGetValue(name, out db))
        {
            Error(4060, "Cannot open database \"" + name + "\" requested by the login. The login failed.");
            Done(0xFD, 2, 0);
            return;
        }
        EnvChange(1, name, "master");
        EnvChange(4, "4096", "4096");
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
        w.Write(Collation);
        w.Write((byte)0);
        const string program = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(10 + 2 * program.Length));
        w.Write((byte)1);
        w.Write(new[] { data[7], data[6], data[5], data[4] });
        BVarChar(program);
        w.Write(new byte[] { 10, 0, 0, 0 });
        Done(0xFD, 0, 0);
    }

    void Rpc(byte[] data)
    {
        var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
        r.BaseStream.Position = Headers(data);
        int nameLength = r.ReadUInt16();
        string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(r.ReadChars(nameLength));
        r.ReadUInt16();
        var values = new List<KeyValuePair<string, object>>();
        while (r.BaseStream.Position < data.Length)
        {
            var name = new string(r.ReadChars(r.ReadByte()));
            r.ReadByte();
            values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
        }
        // Only sp_executesql is run; any other procedure name gets error 2812, whereas SQL Server
        // runs any procedure that exists.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
        {
            Error(2812, "Could not find stored procedure '" + proc + "'.");
            Done(0xFE, 2, 0);
            return;
        }
        Execute((string)values[0].Value, values.Skip(2), true);
    }

    object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x30: return (int)r.ReadByte();
            case 0x34: return (int)r.ReadInt16();
            case 0x38: return r.ReadInt32();
            case 0x7F: return r.ReadInt64();
            case 0x32: return r.ReadByte() != 0;
            case 0x3E: return r.ReadDouble();
            case 0x3D: return Date(r.ReadInt32(), r.ReadUInt32());
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:
            {
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return DBNull.Value;
                if (type == 0x68) return r.ReadByte() != 0;
                if (type == 0x6D) return length == 4 ? r.ReadSingle() : r.ReadDouble();
                if (type == 0x6F) return length == 4 ? Date(r.ReadUInt16(), r.ReadUInt16() * 18000u) : Date(r.ReadInt32(), r.ReadUInt32());
                if (type == 0x6E) return length == 4 ? r.ReadInt32() / 10000m : ((long)r.ReadInt32() << 32 | r.ReadUInt32()) / 10000m;
                return length == 1 ? r.ReadByte() : length == 2 ? r.ReadInt16() : length == 4 ? r.ReadInt32() : r.ReadInt64();
            }
            case 0x6A: case 0x6C:
            {
                r.ReadBytes(2);
                int scale = r.ReadByte(), length = r.ReadByte();
                if (length == 0) return DBNull.Value;
                bool positive = r.ReadByte() == 1;
                var magnitude = new System.Numerics.BigInteger(r.ReadBytes(length - 1).Append((byte)0).ToArray());
                return (double)(positive ? magnitude : -magnitude) / Math.Pow(10, scale);
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                r.ReadUInt16();
                if (type != 0xA5 && type != 0xAD && Collations) r.ReadBytes(5);
                int length = r.ReadUInt16();
                if (length == 0xFFFF) return DBNull.Value;
                var bytes = r.ReadBytes(length);
                return type == 0xA5 || type == 0xAD ? bytes : type >= 0xE7 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            case 0x63: case 0x23:
            {
                r.ReadInt32();
                if (Collations) r.ReadBytes(5);
                int length = r.ReadInt32();
                if (length == -1) return DBNull.Value;
                var bytes = r.ReadBytes(length);
                return type == 0x63 ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);
            }
            default: throw new IOException("TDS type 0x" + type.ToString("X2") + " is not handled by the stand-in");
        }
    }

    static DateTime Date(int days, uint ticks) => new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3));

    // Runs one batch or sp_executesql statement; inside an RPC the statement ends in DONEINPROC, the call in DONEPROC.
    void Execute(string sql, IEnumerable<KeyValuePair<string, object>> parameters, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        // Sessions on one catalog run one statement at a time under this lock, where SQL Server
        // runs them side by side.
        lock (db)
        {
            try
            {
                var command = db.CreateCommand();
                command.CommandText = sql;
                foreach (var parameter in parameters ?? Enumerable.Empty<KeyValuePair<string, object>>())
                {
                    var value = parameter.Value;
                    command.Parameters.AddWithValue(parameter.Key, value is DateTime d ? d.ToString(SqlServer.DateFormat) : value);
                }
                using var reader = command.ExecuteReader();
                bool results = false;
                do
                {
                    if (reader.FieldCount == 0) continue;
                    results = true;
                    Results(reader);
                } while (reader.NextResult());
                if (!results) Done(done, 0x10, Math.Max(reader.RecordsAffected, 0), 0xC5);
            }
            catch (SqliteException e)
            {
                // Every SQLite failure is sent as number 50000 with SQLite's own text, unlike SQL
                // Server, which gives each error its own number and message.
                Error(50000, e.Message);
                Done(done, 2, 0);
            }
        }
        if (rpc)
        {
            w.Write((byte)0x79);
            w.Write(0);
            Done(0xFE, 0, 0);
        }
    }

    void Results(SqliteDataReader reader)
    {
        int n = reader.FieldCount;
        var declared = new string[n];
        for (int i = 0; i < n; i++)
        {
            try { declared[i] = reader.GetDataTypeName(i).ToUpperInvariant(); }
            catch (Exception) { declared[i] = ""; }
        }
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        var kinds = new char[n];
        w.Write((byte)0x81);
        w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            kinds[i] = Kind(declared[i], rows, i);
            if (Tds72) w.Write(0); else w.Write((ushort)0);
            w.Write((ushort)1);
            switch (kinds[i])
            {
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                // Decimal, numeric and money columns go out as 8-byte float, so the client reads a
                // double where SQL Server would send a decimal.
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 'd': w.Write(new byte[] { 0x6F, 8 }); break;
                default:
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    if (Collations) w.Write(Collation);
                    break;
            }
            BVarChar(reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) Value(kinds[i], row[i]);
        }
        Done(0xFD, 0x10, rows.Count);
    }

    static char Kind(string declared, List<object[]> rows, int i)
    {
        var value = rows.Select(row => row[i]).FirstOrDefault(v => v is not DBNull);
        if (declared.Contains("DATE")) return 'd';
        if (declared.Contains("INT") || declared == "BIT" || (declared.Length == 0 || declared == "BLOB") && value is long)
            return declared.Contains("BIGINT") || rows.Any(row => row[i] is long l && (l > int.MaxValue || l < int.MinValue)) ? 'l' : 'i';
        if (new[] { "REAL", "FLOA", "DOUB", "DEC", "NUM", "MONEY" }.Any(declared.Contains) || declared.Length == 0 && value is double) return 'f';
        return 's';
    }

    void Value(char kind, object value)
    {
        switch (kind)
        {
            case 'i': case 'l':
                if (value is double d) value = (long)d;
                if (value is string s) value = long.TryParse(s, out var parsed) ? parsed : DBNull.Value;
                if (value is DBNull) { w.Write((byte)0); return; }
                if (kind == 'i') { w.Write((byte)4); w.Write((int)(long)value); }
                else { w.Write((byte)8); w.Write((long)value); }
                return;
            case 'f':
                if (value is DBNull || value is string && !double.TryParse((string)value, CultureInfo.InvariantCulture, out _)) { w.Write((byte)0); return; }
                w.Write((byte)8);
                w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                return;
            case 'd':
                if (!(value is string text && SqlServer.TryDate(text, out var date))) { w.Write((byte)0); return; }
                w.Write((byte)8);
                w.Write((date.Date - new DateTime(1900, 1, 1)).Days);
                w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                return;
            default:
                if (value is DBNull) { w.Write((ushort)0xFFFF); return; }
                var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                w.Write((ushort)Math.Min(bytes.Length, 8000));
                w.Write(bytes, 0, Math.Min(bytes.Length, 8000));
                return;
        }
    }

    // curCmd 0xC1 is a SELECT, whose count is no rows-affected count; 0xC5 (UPDATE) stands for any other statement.
    void Done(byte token, int status, long rows, ushort command = 0xC1)
    {
        w.Write(token);
        w.Write((ushort)status);
        w.Write(command);
        if (Tds72) w.Write(rows); else w.Write((int)rows);
    }

    void Error(int number, string message)
    {
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 1 + (Tds72 ? 4 : 2)));
        w.Write(number);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        w.Write((byte)0);
        w.Write((byte)0);
        if (Tds72) w.Write(1); else w.Write((ushort)1);
    }

    void EnvChange(byte type, string value, string old)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(3 + 2 * (value.Length + old.Length)));
        w.Write(type);
        BVarChar(value);
        BVarChar(old);
    }

    void BVarChar(string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}

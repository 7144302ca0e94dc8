// Stand-in for the ERP's SQL Server: a small TDS 7.4 listener on 127.0.0.1 that Microsoft.Data.SqlClient
// and Mono's System.Data.SqlClient log in to with SQL authentication (no encryption). It runs each SQL
// batch and each sp_executesql RPC with its parameters on an in-memory SQLite database seeded from
// seed.sql, after rewriting the T-SQL the project's own statements use (with(nolock), top N,
// @@version, declare @x int = ...). Answers: result sets (int, nvarchar), row counts, and a TDS error
// for a failing statement or login.
//   SqlServer <port>
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
// Every session shares this one in-memory SQLite connection. Rows written by any client are seen
// by all others, open transactions and temp tables are shared, and all data is gone when the
// process ends. SQL Server gives each login its own session and keeps the data in a persistent
// database.
var database = new SqliteConnection("Data Source=:memory:");
database.Open();
using (var seed = database.CreateCommand())
{
    seed.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.sql"));
    seed.ExecuteNonQuery();
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client.GetStream(), database).Run());
}

internal class Session(NetworkStream stream, SqliteConnection database)
{
    private const byte Batch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login = 0x10, PreLogin = 0x12;
    private static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    private bool _loggedIn;

    public void Run()
    {
        try
        {
            while (Read(out byte type) is byte[] message)
            {
                var reply = new MemoryStream();
                switch (type)
                {
                    case PreLogin: PreLoginReply(reply); break;
                    case Login: LoginReply(message, reply); break;
                    case Batch when _loggedIn: Execute(SkipHeaders(message, out int at) is var m ? Encoding.Unicode.GetString(m, at, m.Length - at) : null, [], reply, false); break;
                    case Rpc when _loggedIn: RpcReply(message, reply); break;
                    case Attention: Done(reply, 0xFD, 0x0020, 0); break;
                    default: return;
                }
                Write(reply.ToArray());
            }
        }
        catch (IOException) { }
        finally { stream.Dispose(); }
    }

    // ---- packets

    private byte[] Read(out byte type)
    {
        var message = new MemoryStream();
        type = 0;
        byte status;
        do
        {
            byte[] header = ReadExactly(8);
            if (header == null)
                return null;
            type = header[0];
            status = header[1];
            int length = header[2] << 8 | header[3];
            message.Write(ReadExactly(length - 8));
        } while ((status & 0x01) == 0);
        return message.ToArray();
    }

    private byte[] ReadExactly(int count)
    {
        var buffer = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0)
                return null;
            read += n;
        }
        return buffer;
    }

    private void Write(byte[] data)
    {
        const int size = 4096 - 8;
        byte packet = 1;
        for (int at = 0; at < data.Length || at == 0; at += size)
        {
            int length = Math.Min(size, data.Length - at);
            bool last = at + size >= data.Length;
            stream.Write([Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0]);
            stream.Write(data, at, length);
            if (data.Length == 0) break;
        }
    }

    // ---- login

    private static void PreLoginReply(MemoryStream reply)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then the terminator.
        byte[][] options = [[0x10, 0x00, 0x00, 0x00, 0x00, 0x00], [0x02], [0x00], [], [0x00]];
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            reply.Write([(byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length]);
            offset += options[i].Length;
        }
        reply.WriteByte(0xFF);
        foreach (byte[] option in options)
            reply.Write(option);
    }

    private void LoginReply(byte[] m, MemoryStream reply)
    {
        string Field(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        string user = Field(40), db = Field(68);
        byte[] password = new byte[BitConverter.ToUInt16(m, 46) * 2];
        for (int i = 0; i < password.Length; i++)
        {
            byte b = (byte)(m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5);
            password[i] = (byte)((b & 0x0F) << 4 | b >> 4);
        }

        string expected;
        lock (database)
        {
            using var check = database.CreateCommand();
            check.CommandText = "select dbname from _login where username = @u and password = @p";
            check.Parameters.AddWithValue("@u", user);
            check.Parameters.AddWithValue("@p", Encoding.Unicode.GetString(password));
            expected = check.ExecuteScalar() as string;
        }
        if (expected == null || (db != "" && !db.Equals(expected, StringComparison.OrdinalIgnoreCase)))
        {
            Error(reply, expected == null ? 18456 : 4060, 14,
                expected == null ? $"Login failed for user '{user}'." : $"Cannot open database \"{db}\" requested by the login. The login failed.");
            Done(reply, 0xFD, 0x0002, 0);
            return;
        }

        _loggedIn = true;
        EnvChange(reply, 1, Chars(expected), Chars("master"));
        EnvChange(reply, 7, [5, .. Collation], [0]);
        EnvChange(reply, 4, Chars("4096"), Chars("4096"));
        var ack = new MemoryStream();
        ack.Write([0x01, 0x74, 0x00, 0x00, 0x04]);
        ack.Write(Chars("Microsoft SQL Server"));
        ack.Write([16, 0, 0, 0]);
        Token(reply, 0xAD, ack.ToArray());
        Done(reply, 0xFD, 0x0000, 0);
    }

    // ---- requests

    private static byte[] SkipHeaders(byte[] m, out int at)
    {
        at = BitConverter.ToInt32(m, 0);
        return m;
    }

    private void RpcReply(byte[] m, MemoryStream reply)
    {
        SkipHeaders(m, out int at);
        int nameLength = BitConverter.ToUInt16(m, at);
        at += 2;
        if (nameLength == 0xFFFF) at += 2; else at += nameLength * 2;
        at += 2;
        var values = new List<(string Name, object Value)>();
        while (at < m.Length)
        {
            string name = Encoding.Unicode.GetString(m, at + 1, m[at] * 2);
            at += 1 + m[at] * 2 + 1;
            values.Add((name, Value(m, ref at)));
        }
        // sp_executesql: the statement, the parameter declarations, then the values.
        var parameters = values.Skip(2).Where(v => v.Name != "").ToList();
        // Every RPC is handled as sp_executesql: the procedure name or id is skipped and the first
        // parameter is run as the statement. A call to any other stored procedure is therefore not
        // executed as SQL Server would execute it.
        Execute((string)values[0].Value, parameters, reply, true);
    }

    private static object Value(byte[] m, ref int at)
    {
        byte type = m[at++];
        switch (type)
        {
            case 0xE7: case 0xA7: case 0xEF: case 0xAF:
            {
                int max = BitConverter.ToUInt16(m, at);
                at += 2 + 5;
                Encoding encoding = type is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (max == 0xFFFF)
                {
                    ulong total = BitConverter.ToUInt64(m, at);
                    at += 8;
                    if (total == ulong.MaxValue) return DBNull.Value;
                    var bytes = new MemoryStream();
                    for (int chunk; (chunk = BitConverter.ToInt32(m, at)) != 0; at += chunk)
                    {
                        at += 4;
                        bytes.Write(m, at, chunk);
                    }
                    at += 4;
                    return encoding.GetString(bytes.ToArray());
                }
                int length = BitConverter.ToUInt16(m, at);
                at += 2;
                if (length == 0xFFFF) return DBNull.Value;
                at += length;
                return encoding.GetString(m, at - length, length);
            }
            case 0x26: case 0x68: case 0x6D:
            {
                at++;
                int length = m[at++];
                at += length;
                return length switch
                {
                    0 => DBNull.Value,
                    1 => (long)m[at - 1],
                    2 => (long)BitConverter.ToInt16(m, at - 2),
                    4 when type == 0x6D => (double)BitConverter.ToSingle(m, at - 4),
                    4 => (long)BitConverter.ToInt32(m, at - 4),
                    _ when type == 0x6D => BitConverter.ToDouble(m, at - 8),
                    _ => BitConverter.ToInt64(m, at - 8),
                };
            }
            case 0x6A: case 0x6C:
            {
                at++;
                at++;
                int scale = m[at++];
                int length = m[at++];
                if (length == 0) return DBNull.Value;
                bool positive = m[at] == 1;
                var digits = new byte[17];
                Array.Copy(m, at + 1, digits, 0, length - 1);
                at += length;
                decimal value = (decimal)new System.Numerics.BigInteger(digits) / (decimal)Math.Pow(10, scale);
                return positive ? value : -value;
            }
            default:
                throw new NotSupportedException($"TDS type 0x{type:X2}");
        }
    }

    private void Execute(string sql, List<(string Name, object Value)> parameters, MemoryStream reply, bool rpc)
    {
        try
        {
            lock (database)
            {
                using var command = database.CreateCommand();
                foreach (var (name, value) in parameters)
                    command.Parameters.AddWithValue(name, value);
                command.CommandText = Rewrite(sql, command);
                using var reader = command.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0)
                        continue;
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    // Only two column types are sent. A column whose declared type contains INT,
                    // or an untyped or BLOB column whose first row holds an integer, goes out as a
                    // 4-byte int. Every other column, reals and decimals included, goes out as
                    // nvarchar text. SQL Server sends each column in its own declared type.
                    bool[] isInt = Enumerable.Range(0, reader.FieldCount).Select(i =>
                        reader.GetDataTypeName(i).Contains("INT", StringComparison.OrdinalIgnoreCase)
                        || (reader.GetDataTypeName(i) == "" || reader.GetDataTypeName(i) == "BLOB") && rows.Count > 0 && rows[0][i] is long).ToArray();
                    Columns(reply, Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(), isInt);
                    foreach (object[] row in rows)
                        Row(reply, row, isInt);
                    Done(reply, (byte)(rpc ? 0xFF : 0xFD), 0x0011, rows.Count, 0xC1);
                } while (reader.NextResult());
                if (reader.RecordsAffected >= 0)
                    Done(reply, (byte)(rpc ? 0xFF : 0xFD), 0x0011, reader.RecordsAffected, 0xC3);
            }
            Finish(reply, rpc, 0x0000);
        }
        catch (SqliteException e)
        {
            // Every SQLite failure becomes error number 50000 at severity 16, carrying SQLite's
            // message text. SQL Server reports its own error numbers and messages, such as 208 for
            // an invalid object name.
            Error(reply, 50000, 16, e.Message);
            Finish(reply, rpc, 0x0002);
        }
    }

    private static void Finish(MemoryStream reply, bool rpc, ushort status)
    {
        if (rpc)
        {
            reply.WriteByte(0x79);
            reply.Write(BitConverter.GetBytes(0));
        }
        Done(reply, (byte)(rpc ? 0xFE : 0xFD), status, 0);
    }

    /// <summary>The T-SQL of the project's statements in SQLite's words.</summary>
    private string Rewrite(string sql, SqliteCommand command)
    {
        sql = Regex.Replace(sql, @"with\s*\(\s*nolock\s*\)", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, "@@version", "'Microsoft SQL Server stand-in (BradaVex stubs/SqlServer on SQLite ' || sqlite_version() || ')'", RegexOptions.IgnoreCase);
        foreach (Match declare in Regex.Matches(sql, @"declare\s+(@\w+)\s+\w+\s*=\s*(.+?)\s*(?:;|\r?\n|$)", RegexOptions.IgnoreCase))
        {
            using var value = database.CreateCommand();
            foreach (SqliteParameter p in command.Parameters)
                value.Parameters.AddWithValue(p.ParameterName, p.Value);
            value.CommandText = "select " + Rewrite(declare.Groups[2].Value, value);
            command.Parameters.AddWithValue(declare.Groups[1].Value, value.ExecuteScalar() ?? DBNull.Value);
            sql = sql.Replace(declare.Value, "");
        }
        Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
        if (top.Success)
            sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ").TrimEnd().TrimEnd(';') + " limit " + top.Groups[1].Value;
        return sql;
    }

    // ---- tokens

    private static byte[] Chars(string text) => [(byte)text.Length, .. Encoding.Unicode.GetBytes(text)];

    private static void Token(MemoryStream reply, byte token, byte[] data)
    {
        reply.WriteByte(token);
        reply.Write(BitConverter.GetBytes((ushort)data.Length));
        reply.Write(data);
    }

    private static void EnvChange(MemoryStream reply, byte type, byte[] value, byte[] old) => Token(reply, 0xE3, [type, .. value, .. old]);

    private static void Error(MemoryStream reply, int number, byte severity, string text)
    {
        var data = new MemoryStream();
        data.Write(BitConverter.GetBytes(number));
        data.Write([1, severity]);
        data.Write(BitConverter.GetBytes((ushort)text.Length));
        data.Write(Encoding.Unicode.GetBytes(text));
        data.Write(Chars("BRADAVEX-STUB"));
        data.Write(Chars(""));
        data.Write(BitConverter.GetBytes(1));
        Token(reply, 0xAA, data.ToArray());
    }

    /// <summary>DONE, DONEPROC or DONEINPROC; SqlClient counts rows only for a command other than SELECT (0xC1).</summary>
    private static void Done(MemoryStream reply, byte token, ushort status, long count, ushort command = 0xC1)
    {
        reply.WriteByte(token);
        reply.Write(BitConverter.GetBytes(status));
        reply.Write(BitConverter.GetBytes(command));
        reply.Write(BitConverter.GetBytes(count));
    }

    private static void Columns(MemoryStream reply, string[] names, bool[] isInt)
    {
        reply.WriteByte(0x81);
        reply.Write(BitConverter.GetBytes((ushort)names.Length));
        for (int i = 0; i < names.Length; i++)
        {
            reply.Write([0, 0, 0, 0, 0x09, 0x00]);
            if (isInt[i])
                reply.Write([0x26, 4]);
            else
            {
                reply.Write([0xE7, 0x40, 0x1F]);
                reply.Write(Collation);
            }
            reply.Write(Chars(names[i]));
        }
    }

    private static void Row(MemoryStream reply, object[] row, bool[] isInt)
    {
        reply.WriteByte(0xD1);
        for (int i = 0; i < row.Length; i++)
        {
            if (isInt[i])
            {
                if (row[i] is DBNull) reply.WriteByte(0);
                else { reply.WriteByte(4); reply.Write(BitConverter.GetBytes(Convert.ToInt32(row[i]))); }
            }
            else if (row[i] is DBNull)
                reply.Write([0xFF, 0xFF]);
            else
            {
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture));
                reply.Write(BitConverter.GetBytes((ushort)text.Length));
                reply.Write(text);
            }
        }
    }
}

// Part of the SQL Server stand-in: encodes TDS 7.4 reply tokens and decodes the typed
// parameter values that SqlClient sends in RPC requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace TdsServer
{
    internal class TdsWriter
    {
        public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
        /// <summary>SQL_Latin1_General_CP1_CI_AS</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);
        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter w;

        public TdsWriter() { w = new BinaryWriter(buffer, Encoding.Unicode); }

        public byte[] ToArray() { return buffer.ToArray(); }

        public void PreLoginReply()
        {
            // options: VERSION (6 bytes), ENCRYPTION = not supported, INSTOPT, THREADID, MARS off
            byte[] opts = { 0, 1, 2, 3, 4 };
            // Because encryption is refused, SqlClient sends the login and all later traffic in
            // clear, where SQL Server can offer or require TLS.
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Write(opts[i]);
                w.Write(new[] { (byte)(off >> 8), (byte)off, (byte)(data[i].Length >> 8), (byte)data[i].Length });
                off += data[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] d in data) w.Write(d);
        }

        public void LoginAck()
        {
            Sized(0xAD, b =>
            {
                b.Write((byte)1); // T-SQL
                b.Write(new byte[] { 0x74, 0, 0, 0x04 }); // TDS 7.4
                BVarChar(b, "TdsServer");
                b.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
        }

        public void EnvChange(byte type, string now, string old)
        {
            Sized(0xE3, b => { b.Write(type); BVarChar(b, now); BVarChar(b, old); });
        }

        public void EnvChangeBytes(byte type, byte[] now, byte[] old)
        {
            Sized(0xE3, b => { b.Write(type); b.Write((byte)now.Length); b.Write(now); b.Write((byte)old.Length); b.Write(old); });
        }

        public void Error(string message)
        {
            Sized(0xAA, b =>
            {
                b.Write(50000); // number
                b.Write((byte)1); // state
                b.Write((byte)16); // class
                b.Write((ushort)message.Length);
                b.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(b, "TdsServer");
                BVarChar(b, "");
                b.Write(1); // line
            });
        }

        public void Done(byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        public void ReturnStatus(int value)
        {
            w.Write((byte)0x79);
            w.Write(value);
        }

        /// <summary>Writes COLMETADATA and a ROW per row; returns the row count.</summary>
        public int ResultSet(SqliteDataReader r)
        {
            List<object[]> rows = new List<object[]>();
            Type[] types = new Type[r.FieldCount];
            while (r.Read())
            {
                object[] row = new object[r.FieldCount];
                r.GetValues(row);
                rows.Add(row);
                for (int i = 0; i < types.Length; i++)
                    if (types[i] == null && !(row[i] is DBNull)) types[i] = r.GetFieldType(i);
            }
            byte[] scales = new byte[types.Length];
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                // A column holding only nulls, or a result with no rows, goes out as nvarchar(max)
                // here, whatever its declared type.
                if (types[i] == null) types[i] = typeof(string); // no value to type the column by
                if (types[i] == typeof(decimal))
                    foreach (object[] row in rows)
                        if (row[i] is decimal) scales[i] = Math.Max(scales[i], (byte)(decimal.GetBits((decimal)row[i])[3] >> 16 & 0xFF));
                w.Write(0); // user type
                w.Write((ushort)1); // nullable
                TypeInfo(types[i], scales[i]);
                string name = r.GetName(i) ?? "";
                BVarChar(w, name.Length > 128 ? name.Substring(0, 128) : name);
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++) Value(types[i], scales[i], row[i]);
            }
            return rows.Count;
        }

        private void TypeInfo(Type t, byte scale)
        {
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write(new byte[] { 0x68, 1 }); break;
                case TypeCode.Byte: w.Write(new byte[] { 0x26, 1 }); break;
                case TypeCode.Int16: w.Write(new byte[] { 0x26, 2 }); break;
                case TypeCode.Int32: w.Write(new byte[] { 0x26, 4 }); break;
                case TypeCode.Int64: w.Write(new byte[] { 0x26, 8 }); break;
                case TypeCode.Single:
                case TypeCode.Double: w.Write(new byte[] { 0x6D, 8 }); break;
                // Decimal columns always declare precision 38 and the largest scale among their
                // values, e.g. 1.5 and 2.25 give scale 2; SQL Server sends the precision and scale
                // of the column.
                case TypeCode.Decimal: w.Write(new byte[] { 0x6A, 17, 38, scale }); break;
                case TypeCode.DateTime: w.Write(new byte[] { 0x6F, 8 }); break;
                default:
                    if (t == typeof(Guid)) w.Write(new byte[] { 0x24, 16 });
                    else if (t == typeof(byte[])) w.Write(new byte[] { 0xA5, 0xFF, 0xFF }); // varbinary(max)
                    else { w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); } // nvarchar(max)
                    break;
            }
        }

        private void Value(Type t, byte scale, object v)
        {
            bool isNull = v is DBNull || v == null;
            if (!isNull && v.GetType() != t && t != typeof(string) && t != typeof(byte[]))
                v = Convert.ChangeType(v, t, System.Globalization.CultureInfo.InvariantCulture);
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean: w.Write((byte)(isNull ? 0 : 1)); if (!isNull) w.Write((bool)v); return;
                case TypeCode.Byte: w.Write((byte)(isNull ? 0 : 1)); if (!isNull) w.Write((byte)v); return;
                case TypeCode.Int16: w.Write((byte)(isNull ? 0 : 2)); if (!isNull) w.Write((short)v); return;
                case TypeCode.Int32: w.Write((byte)(isNull ? 0 : 4)); if (!isNull) w.Write((int)v); return;
                case TypeCode.Int64: w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write((long)v); return;
                case TypeCode.Single:
                case TypeCode.Double: w.Write((byte)(isNull ? 0 : 8)); if (!isNull) w.Write(Convert.ToDouble(v)); return;
                case TypeCode.Decimal:
                    w.Write((byte)(isNull ? 0 : 17));
                    if (isNull) return;
                    decimal d = (decimal)v;
                    w.Write((byte)(d < 0 ? 0 : 1));
                    decimal units = Math.Abs(decimal.Round(d, scale));
                    for (int i = 0; i < scale; i++) units *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(units));
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    return;
                case TypeCode.DateTime:
                    w.Write((byte)(isNull ? 0 : 8));
                    if (isNull) return;
                    DateTime dt = (DateTime)v;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    int days = (dt.Date - SqlEpoch).Days;
                    if (ticks >= 300L * 86400) { ticks -= 300L * 86400; days++; }
                    w.Write(days); w.Write((uint)ticks);
                    return;
            }
            if (t == typeof(Guid)) { w.Write((byte)(isNull ? 0 : 16)); if (!isNull) w.Write(((Guid)v).ToByteArray()); return; }
            // PLP: total length, one chunk, terminator
            if (isNull) { w.Write(ulong.MaxValue); return; }
            byte[] data = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
            w.Write((ulong)data.Length);
            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
            w.Write(0);
        }

        private void Sized(byte token, Action<BinaryWriter> body)
        {
            MemoryStream m = new MemoryStream();
            body(new BinaryWriter(m, Encoding.Unicode));
            w.Write(token);
            w.Write((ushort)m.Length);
            w.Write(m.ToArray());
        }

        private static void BVarChar(BinaryWriter b, string s)
        {
            b.Write((byte)s.Length);
            b.Write(Encoding.Unicode.GetBytes(s));
        }
    }

    internal static class TdsReader
    {
        /// <summary>
        /// varchar and text parameters are decoded as code page 1252 whatever collation the client
        /// declares; SQL Server decodes them by that collation.
        /// </summary>
        private static readonly Encoding Ansi = Encoding.GetEncoding(1252); // the collation's code page

        public static string BVarChar(byte[] b, ref int p)
        {
            int n = b[p++];
            string s = Encoding.Unicode.GetString(b, p, n * 2);
            p += n * 2;
            return s;
        }

        /// <summary>Reads TYPE_INFO and the value after it.</summary>
        public static object Value(byte[] b, ref int p)
        {
            byte type = b[p++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // INTN BITN FLTN MONEYN DATETIMN GUID
                    {
                        p++; // max length
                        int len = b[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return null;
                        switch (type)
                        {
                            case 0x26: return len == 1 ? b[at] : len == 2 ? BitConverter.ToInt16(b, at) : len == 4 ? BitConverter.ToInt32(b, at) : (object)BitConverter.ToInt64(b, at);
                            case 0x68: return b[at] != 0;
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(b, at) : (object)BitConverter.ToDouble(b, at);
                            case 0x6E: return (len == 4 ? BitConverter.ToInt32(b, at) : (long)BitConverter.ToInt32(b, at) << 32 | BitConverter.ToUInt32(b, at + 4)) / 10000m;
                            case 0x6F:
                                return len == 4
                                    ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, at)).AddMinutes(BitConverter.ToUInt16(b, at + 2))
                                    : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, at)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, at + 4) * (double)TimeSpan.TicksPerSecond / 300));
                            default: byte[] g = new byte[16]; Array.Copy(b, at, g, 0, 16); return new Guid(g);
                        }
                    }
                case 0x6A: case 0x6C: // DECIMALN NUMERICN
                    {
                        p += 2; // max length, precision
                        byte scale = b[p++];
                        int len = b[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return null;
                        int[] parts = new int[3];
                        for (int i = 0; i < Math.Min(12, len - 1); i++) parts[i / 4] |= b[at + 1 + i] << (8 * (i % 4));
                        return new decimal(parts[0], parts[1], parts[2], b[at] == 0, scale);
                    }
                case 0x28: // DATE
                    {
                        int len = b[p++];
                        p += len;
                        return len == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(b[p - 3] | b[p - 2] << 8 | b[p - 1] << 16);
                    }
                case 0x2A: // DATETIME2
                    {
                        byte scale = b[p++];
                        int len = b[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return null;
                        long units = 0;
                        for (int i = len - 4; i >= 0; i--) units = units << 8 | b[at + i];
                        for (int i = scale; i < 7; i++) units *= 10;
                        return new DateTime(1, 1, 1).AddDays(b[p - 3] | b[p - 2] << 8 | b[p - 1] << 16).AddTicks(units);
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: // n/var/char, var/binary
                    {
                        int max = BitConverter.ToUInt16(b, p); p += 2;
                        if (type != 0xA5 && type != 0xAD) p += 5; // collation
                        byte[] data;
                        if (max == 0xFFFF) data = Plp(b, ref p);
                        else
                        {
                            int len = BitConverter.ToUInt16(b, p); p += 2;
                            if (len == 0xFFFF) return null;
                            data = new byte[len];
                            Array.Copy(b, p, data, 0, len);
                            p += len;
                        }
                        return Decode(type, data);
                    }
                case 0x63: case 0x23: case 0x22: // NTEXT TEXT IMAGE
                    {
                        p += 4; // max length
                        if (type != 0x22) p += 5; // collation
                        int len = BitConverter.ToInt32(b, p); p += 4;
                        if (len == -1) return null;
                        byte[] data = new byte[len];
                        Array.Copy(b, p, data, 0, len);
                        p += len;
                        return Decode(type, data);
                    }
            }
            // Types not handled above, such as time, datetimeoffset, xml or table-valued
            // parameters, end here; SQL Server accepts them.
            throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported");
        }

        private static object Decode(byte type, byte[] data)
        {
            if (data == null) return null;
            if (type == 0xE7 || type == 0xEF || type == 0x63) return Encoding.Unicode.GetString(data);
            if (type == 0xA7 || type == 0xAF || type == 0x23) return Ansi.GetString(data);
            return data;
        }

        private static byte[] Plp(byte[] b, ref int p)
        {
            ulong total = BitConverter.ToUInt64(b, p); p += 8;
            if (total == ulong.MaxValue) return null;
            MemoryStream m = new MemoryStream();
            for (int len; (len = BitConverter.ToInt32(b, p)) != 0; p += len)
            {
                p += 4;
                m.Write(b, p, len);
            }
            p += 4;
            return m.ToArray();
        }
    }
}

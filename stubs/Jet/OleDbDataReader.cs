// Stand-in for System.Data.OleDb.OleDbDataReader of the Jet/ACE OLE DB provider: reads a SQLite
// result and gives each column the .NET type Jet gives for its declared type (INTEGER Int32,
// CURRENCY Decimal, BIT Boolean, DATETIME DateTime, VARCHAR/TEXT String). A computed column takes
// the type of the column it names (COUNT gives Int32).
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbDataReader : IDataReader
    {
        private static readonly Regex Aggregate = new Regex(@"^(\w+)\s*\(\s*(?:\w+\.)?\[?([^\s\[\]()]+?)\]?\s*\)$");
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;
        private readonly OleDbConnection connection;
        private Type[] types;

        internal OleDbDataReader(SqliteCommand command, OleDbConnection connection)
        {
            this.command = command;
            inner = command.ExecuteReader();
            this.connection = connection;
            TypeColumns();
        }

        private void TypeColumns()
        {
            types = new Type[inner.FieldCount];
            for (int i = 0; i < types.Length; i++)
                types[i] = JetType(inner.GetDataTypeName(i)) ?? Computed(inner.GetName(i), connection);
        }

        /// <summary>The .NET type Jet gives for a declared column type; null when none is declared.</summary>
        internal static Type JetType(string declared)
        {
            string t = (declared ?? "").ToUpperInvariant();
            if (t.StartsWith("INT") || t == "LONG" || t == "COUNTER" || t == "AUTOINCREMENT") return typeof(int);
            if (t == "CURRENCY" || t == "MONEY" || t.StartsWith("DECIMAL") || t.StartsWith("NUMERIC")) return typeof(decimal);
            if (t == "BIT" || t == "YESNO" || t == "BOOLEAN") return typeof(bool);
            if (t == "DATETIME" || t == "DATE") return typeof(DateTime);
            if (t.StartsWith("VARCHAR") || t.StartsWith("CHAR") || t == "TEXT" || t == "MEMO") return typeof(string);
            if (t == "DOUBLE" || t == "FLOAT" || t == "REAL") return typeof(double);
            return null;
        }

        private static Type Computed(string name, OleDbConnection connection)
        {
            Type type = connection.ColumnType(name);
            Match m = Aggregate.Match(name);
            if (type != null || !m.Success)
                return type;
            string fn = m.Groups[1].Value.ToUpperInvariant();
            if (fn == "COUNT")
                return typeof(int);
            type = connection.ColumnType(m.Groups[2].Value);
            return fn == "AVG" && type == typeof(int) ? typeof(double) : type;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (type == null)
                type = value is long ? typeof(int) : value.GetType();
            if (value.GetType() == type)
                return value;
            if (type == typeof(decimal))
                return Math.Round(System.Convert.ToDecimal(value, CultureInfo.InvariantCulture), 4);
            if (type == typeof(bool))
                return System.Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            if (type == typeof(DateTime) && value is string)
                return JetSql.ParseDate((string)value, CultureInfo.InvariantCulture);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public object GetValue(int i)
        {
            return Convert(inner.GetValue(i), types[i]);
        }

        public Type GetFieldType(int i)
        {
            return types[i] ?? (inner.GetFieldType(i) == typeof(long) ? typeof(int) : inner.GetFieldType(i));
        }

        public int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        // Typed getters cast as OLE DB's do: a wrong type or a null throws InvalidCastException.
        public bool GetBoolean(int i) { return (bool)GetValue(i); }
        public byte GetByte(int i) { return (byte)GetValue(i); }
        public char GetChar(int i) { return (char)GetValue(i); }
        public DateTime GetDateTime(int i) { return (DateTime)GetValue(i); }
        public decimal GetDecimal(int i) { return (decimal)GetValue(i); }
        public double GetDouble(int i) { return (double)GetValue(i); }
        public float GetFloat(int i) { return (float)GetValue(i); }
        public Guid GetGuid(int i) { return (Guid)GetValue(i); }
        public short GetInt16(int i) { return (short)GetValue(i); }
        public int GetInt32(int i) { return (int)GetValue(i); }
        public long GetInt64(int i) { return (long)GetValue(i); }
        public string GetString(int i) { return (string)GetValue(i); }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return inner.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return inner.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
        public IDataReader GetData(int i) { return inner.GetData(i); }
        /// <summary>
        /// Gives the .NET type name, such as Int32 or String, where OleDbDataReader gives the OLE
        /// DB type name, such as DBTYPE_I4 or DBTYPE_WVARCHAR.
        /// </summary>
        public string GetDataTypeName(int i) { return GetFieldType(i).Name; }
        public string GetName(int i) { return inner.GetName(i); }
        public int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public bool IsDBNull(int i) { return inner.IsDBNull(i); }
        public int FieldCount { get { return inner.FieldCount; } }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        /// <summary>
        /// Passes on the SQLite schema table, so its types follow SQLite rather than the Jet types
        /// GetFieldType reports here; OleDbDataReader builds this table from the OLE DB provider's
        /// column information.
        /// </summary>
        public DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public bool NextResult()
        {
            if (!inner.NextResult())
                return false;
            TypeColumns();
            return true;
        }

        public bool Read() { return inner.Read(); }
        public void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public void Dispose() { Close(); }
        public bool IsClosed { get { return inner.IsClosed; } }
        public int Depth { get { return 0; } }
        public int RecordsAffected { get { return inner.RecordsAffected; } }
    }
}

// Stand-in for System.Data.OleDb.OleDbCommand of the Jet/ACE OLE DB provider: runs the Access SQL,
// translated by JetSql, on SQLite. Parameters bind by position to the "?" and "@name" markers.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbCommand
    {
        private readonly string text;
        private readonly OleDbConnection connection;

        public OleDbCommand(string text, OleDbConnection connection)
        {
            this.text = text;
            this.connection = connection;
            Parameters = new List<OleDbParameter>();
        }

        public CommandType CommandType { get; set; }
        public List<OleDbParameter> Parameters { get; private set; }
        public OleDbTransaction Transaction { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Prepare(), connection);
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
                return reader.Read() ? reader.GetValue(0) : null;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare())
                return cmd.ExecuteNonQuery();
        }

        private SqliteCommand Prepare()
        {
            // A stored procedure of an Access file is a saved query.
            string sql = CommandType == CommandType.StoredProcedure ? "SELECT * FROM [" + text + "]" : text;
            int markers;
            SqliteCommand cmd = new SqliteCommand(JetSql.Translate(sql, out markers), connection.Inner);
            if (markers > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < markers; i++)
            {
                object value = Parameters[i].Value;
                if (value == null)
                    throw new InvalidOperationException("Parameter ?_" + (i + 1) + " has no default value.");
                cmd.Parameters.Add(new SqliteParameter("@p" + i, Store(value)));
            }
            return cmd;
        }

        /// <summary>The form a value is stored in: dates as text, Yes/No as 1/0, Currency as a number.</summary>
        private static object Store(object value)
        {
            if (value is DateTime)
                return JetSql.DateText((DateTime)value);
            if (value is bool)
                return (bool)value ? 1 : 0;
            if (value is decimal)
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToInt32(value);
            return value;
        }
    }
}

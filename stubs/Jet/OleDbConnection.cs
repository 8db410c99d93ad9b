// Stand-in for System.Data.OleDb.OleDbConnection of the Jet/ACE OLE DB provider (Mono's throws
// NotImplementedException). It opens the file named by "Data Source=" as a SQLite database through
// Mono.Data.Sqlite; a relative path is taken from the program's folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal class OleDbConnection : IDisposable
    {
        private readonly string path;
        private Dictionary<string, Type> columnTypes;
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(eq + 1).Trim().Trim('"');
            }
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("Data Source missing in the connection string.");
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            Inner = new SqliteConnection("Data Source=" + path + ";Version=3");
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            // Jet never creates the database file on open.
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>
        /// The declared type of a column name, where every table that has the name agrees on it;
        /// used to type computed columns such as "SUM(金额) AS 金额".
        /// </summary>
        internal Type ColumnType(string name)
        {
            if (columnTypes == null)
            {
                columnTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                var conflicts = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                var tables = new List<string>();
                using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type='table'", Inner))
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) tables.Add(r.GetString(0));
                foreach (string table in tables)
                    using (var cmd = new SqliteCommand("PRAGMA table_info([" + table + "])", Inner))
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            string col = r.GetString(1);
                            Type t = OleDbDataReader.JetType(r.GetString(2)), known;
                            if (conflicts.Contains(col))
                                continue;
                            if (!columnTypes.TryGetValue(col, out known))
                                columnTypes[col] = t;
                            else if (known != t)
                            {
                                columnTypes.Remove(col);
                                conflicts.Add(col);
                            }
                        }
            }
            Type type;
            return columnTypes.TryGetValue(name, out type) ? type : null;
        }
    }
}

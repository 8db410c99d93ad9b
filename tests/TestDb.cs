using System;
using System.IO;
using Mono.Data.Sqlite;
using ValriZo.Data;

namespace Tests
{
    /// <summary>
    /// Fresh databases for tests: each is a new file made from ClothingSales/db/schema.sql in a
    /// temp folder, opened as the program opens its Access file.
    /// </summary>
    public static class TestDb
    {
        /// <summary>A connection to a fresh database, through ConnectionFactory as the program makes it.</summary>
        public static IConnection Create()
        {
            string path;
            return Create(out path);
        }

        public static IConnection Create(out string path)
        {
            path = NewFile();
            return ConnectionFactory.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path, false);
        }

        /// <summary>Makes a fresh database file from schema.sql and returns its path.</summary>
        public static string NewFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ClothingSalesTests");
            Directory.CreateDirectory(dir);
            // Files of earlier runs go once they are a day old.
            foreach (string old in Directory.GetFiles(dir, "*.mdb"))
                if (File.GetCreationTimeUtc(old) < DateTime.UtcNow.AddDays(-1))
                    File.Delete(old);
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".mdb");
            using (var conn = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                conn.Open();
                using (var cmd = new SqliteCommand(File.ReadAllText(SchemaPath), conn))
                    cmd.ExecuteNonQuery();
            }
            return path;
        }

        public static string SchemaPath
        {
            get
            {
                // The tests run from tests/bin/...; schema.sql sits in the repository above.
                for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    string file = Path.Combine(dir.FullName, "ClothingSales", "db", "schema.sql");
                    if (File.Exists(file))
                        return file;
                }
                throw new FileNotFoundException("ClothingSales/db/schema.sql not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
        }
    }
}

// Part of the SQL Server stand-in: splits a T-SQL batch into statements and rewrites only what
// SQLite lacks: @@IDENTITY / SCOPE_IDENTITY() -> last_insert_rowid(), SELECT TOP n -> LIMIT n,
// INT IDENTITY(..) PRIMARY KEY -> INTEGER PRIMARY KEY AUTOINCREMENT. String literals stay as written.
// (stubs/Jet's JetSql is for Access SQL: it renumbers @name markers by position and reads #..# as
// dates, which T-SQL's named parameters and #temp names must not get.)
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TdsServer
{
    internal static class TSql
    {
        public static List<string> Statements(string batch)
        {
            List<string> literals = new List<string>();
            string code = Regex.Replace(batch, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "'" + (literals.Count - 1) + "'"; });
            List<string> result = new List<string>();
            foreach (string part in code.Split(';'))
            {
                string s = part.Trim();
                if (s.Length == 0) continue;
                s = Regex.Replace(s, @"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
                s = Regex.Replace(s, @"\b\w*INT\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s+(NOT\s+NULL\s+)?PRIMARY\s+KEY",
                    "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
                Match top = Regex.Match(s, @"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
                if (top.Success)
                    s = "SELECT " + top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
                result.Add(Regex.Replace(s, @"'(\d+)'", m => literals[int.Parse(m.Groups[1].Value)]));
            }
            return result;
        }
    }
}

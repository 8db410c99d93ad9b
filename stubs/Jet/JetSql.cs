// Part of the stand-in for the Jet/ACE OLE DB provider: turns Access SQL into SQLite SQL. Only what
// Access has and SQLite lacks is changed: "TOP n" becomes LIMIT n, CBool(x) becomes (x)<>0,
// CDate('text') and #date# become the stored date text, @@IDENTITY becomes last_insert_rowid(), and
// the positional markers "?" and "@name" become @p0, @p1... in the order they appear. As in Jet, a
// command holds one statement: text after a ";" is refused.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal class JetSql
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        private static readonly Regex Top = new Regex(@"\G\s+(\d+)\b");
        private readonly string sql;
        private readonly StringBuilder output = new StringBuilder();
        // LIMIT owed by a TOP, per parenthesis depth.
        private readonly Dictionary<int, string> limits = new Dictionary<int, string>();
        private int pos, depth, markers;

        private JetSql(string sql, int markers)
        {
            this.sql = sql;
            this.markers = markers;
        }

        public static string Translate(string sql, out int markers)
        {
            JetSql t = new JetSql(sql, 0);
            t.Run();
            markers = t.markers;
            return t.output.ToString();
        }

        public static string DateText(DateTime value)
        {
            return value.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime ParseDate(string text, CultureInfo first)
        {
            DateTime value;
            if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, first, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                return value;
            throw new FormatException("Data type mismatch in criteria expression: '" + text + "' is no date.");
        }

        private void Run()
        {
            while (pos < sql.Length)
            {
                char c = sql[pos];
                // Quoted text is copied unchanged, so a "..." string reaches SQLite as written.
                // SQLite reads it as a column name when one matches and only otherwise as text,
                // while Jet reads it as text.
                if (c == '\'' || c == '"' || c == '[')
                    output.Append(Quoted());
                else if (c == '?')
                {
                    output.Append("@p").Append(markers++);
                    pos++;
                }
                else if (c == '@' && At("@@IDENTITY"))
                {
                    output.Append("last_insert_rowid()");
                    pos += "@@IDENTITY".Length;
                }
                else if (c == '@' && pos + 1 < sql.Length && IsWord(sql[pos + 1]))
                {
                    output.Append("@p").Append(markers++);
                    pos = WordEnd(pos + 1);
                }
                else if (c == '#' && sql.IndexOf('#', pos + 1) > 0)
                {
                    int end = sql.IndexOf('#', pos + 1);
                    // Access writes date literals in US form, #m/d/yyyy#.
                    output.Append('\'').Append(DateText(ParseDate(sql.Substring(pos + 1, end - pos - 1), CultureInfo.InvariantCulture))).Append('\'');
                    pos = end + 1;
                }
                else if (c == '(')
                {
                    depth++;
                    output.Append(c);
                    pos++;
                }
                else if (c == ';' && sql.Substring(pos + 1).Trim().Length > 0)
                    throw new InvalidOperationException("Characters found after end of SQL statement.");
                else if (c == ')' || c == ';')
                {
                    EndStatement();
                    if (c == ')') depth--;
                    output.Append(c);
                    pos++;
                }
                else if (IsWord(c))
                    Word();
                else
                {
                    output.Append(c);
                    pos++;
                }
            }
            EndStatement();
        }

        private void Word()
        {
            int end = WordEnd(pos);
            string word = sql.Substring(pos, end - pos);
            string upper = word.ToUpperInvariant();
            Match top = Top.Match(sql, end);
            if (upper == "TOP" && top.Success && Regex.IsMatch(output.ToString(), @"\b(SELECT|DISTINCT)\s+$", RegexOptions.IgnoreCase))
            {
                // Jet's TOP n also returns rows tied with the last one in the ORDER BY. LIMIT n
                // cuts at exactly n rows.
                limits[depth] = top.Groups[1].Value;
                pos = top.Index + top.Length;
                return;
            }
            if ((upper == "CBOOL" || upper == "CDATE") && Next(end) == '(')
            {
                string inner = Argument(sql.IndexOf('(', end));
                string literal = inner.Trim();
                if (upper == "CBOOL")
                    output.Append("((").Append(Sub(inner)).Append(")<>0)");
                else if (literal.Length > 1 && literal[0] == '\'' && literal.EndsWith("'"))
                    // The text may be in the current culture's form, as DateTime.ToString() gives.
                    output.Append('\'').Append(DateText(ParseDate(literal.Substring(1, literal.Length - 2).Replace("''", "'"), CultureInfo.CurrentCulture))).Append('\'');
                else
                    output.Append('(').Append(Sub(inner)).Append(')');
                return;
            }
            output.Append(word);
            pos = end;
        }

        /// <summary>Translates a nested piece, going on with this statement's marker count.</summary>
        private string Sub(string piece)
        {
            JetSql t = new JetSql(piece, markers);
            t.Run();
            markers = t.markers;
            return t.output.ToString();
        }

        /// <summary>The text between the parenthesis at open and its match; moves past the match.</summary>
        private string Argument(int open)
        {
            int level = 0;
            pos = open;
            while (pos < sql.Length)
            {
                char c = sql[pos];
                if (c == '\'' || c == '"' || c == '[')
                {
                    Quoted();
                    continue;
                }
                if (c == '(') level++;
                if (c == ')' && --level == 0)
                    break;
                pos++;
            }
            if (pos >= sql.Length)
                throw new InvalidOperationException("Syntax error: missing ) in '" + sql + "'.");
            pos++;
            return sql.Substring(open + 1, pos - open - 2);
        }

        private string Quoted()
        {
            char close = sql[pos] == '[' ? ']' : sql[pos];
            int start = pos++;
            while (pos < sql.Length)
            {
                if (sql[pos++] == close)
                {
                    // A doubled quote stays inside the literal.
                    if (close != ']' && pos < sql.Length && sql[pos] == close)
                        pos++;
                    else
                        break;
                }
            }
            return sql.Substring(start, pos - start);
        }

        private void EndStatement()
        {
            string n;
            if (limits.TryGetValue(depth, out n))
            {
                output.Append(" LIMIT ").Append(n);
                limits.Remove(depth);
            }
        }

        private bool At(string token)
        {
            return string.Compare(sql, pos, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (pos + token.Length >= sql.Length || !IsWord(sql[pos + token.Length]));
        }

        private char Next(int from)
        {
            while (from < sql.Length && char.IsWhiteSpace(sql[from])) from++;
            return from < sql.Length ? sql[from] : '\0';
        }

        private int WordEnd(int from)
        {
            while (from < sql.Length && IsWord(sql[from])) from++;
            return from;
        }

        private static bool IsWord(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}

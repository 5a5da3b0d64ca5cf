// Stand-in for the vendor framework Concevis (data layer): PostgreSQL stands in for SQL Server, so the T-SQL idioms
// that the program's SQL text uses are rewritten for PostgreSQL before a command runs: TOP n, ISNULL, GETDATE(),
// DATEDIFF(dy, a, b), DATEPART(yyyy, x), CONVERT(type, x[, 104]), VARCHAR(MAX), LIKE (case-insensitive as in SQL Server),
// a number run into the next word (100AND), a column alias in quotes (AS 'name').
// String '+' concatenation, datetime + days, YEAR() and the dbo. functions are defined in the schema (src/Database).
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Concevis.Data.Common
{
    internal static class TSqlRewriter
    {
        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            sql = Functions(sql);
            sql = Words(sql);
            return Top(sql);
        }

        // ISNULL, GETDATE, DATEDIFF, DATEPART, CONVERT (arguments rewritten first)
        private static string Functions(string sql)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                int skip = SkipQuoted(sql, i);
                if (skip > i)
                {
                    sb.Append(sql, i, skip - i);
                    i = skip;
                    continue;
                }
                if (IsWordStart(sql, i))
                {
                    int end = i;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_' || sql[end] == '.' || sql[end] == '@' || sql[end] == '#'))
                    {
                        end++;
                    }
                    string word = sql.Substring(i, end - i);
                    int open = end;
                    while (open < sql.Length && char.IsWhiteSpace(sql[open]))
                    {
                        open++;
                    }
                    string name = word.ToUpperInvariant();
                    if (open < sql.Length && sql[open] == '(' && (name == "ISNULL" || name == "GETDATE" || name == "DATEDIFF" || name == "DATEPART" || name == "CONVERT"))
                    {
                        int close = MatchingParen(sql, open);
                        List<string> args = SplitArgs(sql.Substring(open + 1, close - open - 1));
                        for (int a = 0; a < args.Count; a++)
                        {
                            args[a] = Functions(args[a]);
                        }
                        sb.Append(Replace(name, args, sql.Substring(i, close + 1 - i)));
                        i = close + 1;
                        continue;
                    }
                    sb.Append(word);
                    i = end;
                    continue;
                }
                sb.Append(sql[i]);
                i++;
            }
            return sb.ToString();
        }

        private static string Replace(string name, List<string> args, string original)
        {
            switch (name)
            {
                case "ISNULL":
                    // Unlike ISNULL in SQL Server, which takes exactly two arguments and gives its
                    // result the first argument's type (so a longer replacement is cut to that
                    // column's length), COALESCE here takes any number of arguments and takes its
                    // type from all of them.
                    return "COALESCE(" + string.Join(",", args) + ")";
                case "GETDATE":
                    // In PostgreSQL, LOCALTIMESTAMP gives the start time of the current
                    // transaction, so every statement in one transaction reads the same time,
                    // unlike GETDATE in SQL Server, which reads the clock for each statement.
                    return "LOCALTIMESTAMP";
                case "DATEDIFF":
                    if (args.Count == 3 && IsDayUnit(args[0]))
                    {
                        return "(CAST(" + args[2] + " AS date) - CAST(" + args[1] + " AS date))";
                    }
                    // DATEDIFF with a unit other than days, such as month or hour, is left as
                    // written, where SQL Server would count the boundaries of that unit.
                    break;
                case "DATEPART":
                    if (args.Count == 2)
                    {
                        string unit = args[0].Trim().ToLowerInvariant();
                        // dy and y name dayofyear in SQL Server, where DATEPART gives the day of
                        // the year (1 to 366); here they map to DAY and give the day of the month,
                        // as dd and d do. Any other unit, such as hour or week, leaves the call as
                        // written.
                        string field = unit == "yyyy" || unit == "yy" || unit == "year" ? "YEAR" : unit == "mm" || unit == "m" || unit == "month" ? "MONTH" : IsDayUnit(unit) ? "DAY" : null;
                        if (field != null)
                        {
                            return "CAST(EXTRACT(" + field + " FROM " + args[1] + ") AS integer)";
                        }
                    }
                    break;
                case "CONVERT":
                    if (args.Count >= 2)
                    {
                        string type = args[0].Trim().ToLowerInvariant().Replace(" ", "");
                        bool german = args.Count == 3 && args[2].Trim() == "104";
                        if (type.StartsWith("varchar") || type.StartsWith("nvarchar") || type.StartsWith("char") || type.StartsWith("nchar"))
                        {
                            if (german)
                            {
                                return "to_char(" + args[1] + ", 'DD.MM.YYYY')";
                            }
                            // A character type without a length becomes text here, where SQL
                            // Server's CONVERT to varchar without a length cuts the value to 30
                            // characters.
                            return "CAST(" + args[1] + " AS " + (type.Contains("(max)") || !type.Contains("(") ? "text" : "varchar" + type.Substring(type.IndexOf('('))) + ")";
                        }
                        if (type == "datetime" || type == "smalldatetime" || type == "date" || type == "datetime2")
                        {
                            string target = type == "date" ? "date" : "timestamp";
                            return german ? "CAST(to_timestamp(" + args[1] + ", 'DD.MM.YYYY') AS " + target + ")" : "CAST(" + args[1] + " AS " + target + ")";
                        }
                        // bit becomes integer here, so CONVERT(bit, 5) gives 5, where SQL Server
                        // gives 1 for any nonzero value.
                        return "CAST(" + args[1] + " AS " + (type == "int" ? "integer" : type == "bit" ? "integer" : args[0].Trim()) + ")";
                    }
                    break;
            }
            return original;
        }

        private static bool IsDayUnit(string unit)
        {
            unit = unit.Trim().ToLowerInvariant();
            return unit == "dy" || unit == "dd" || unit == "d" || unit == "day" || unit == "y";
        }

        // VARCHAR(MAX) -> text, LIKE -> ILIKE, outside string literals
        private static string Words(string sql)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                int skip = SkipQuoted(sql, i);
                if (skip > i)
                {
                    sb.Append(sql, i, skip - i);
                    i = skip;
                    continue;
                }
                Match m = s_word.Match(sql, i);
                if (m.Success && m.Index == i && IsWordStart(sql, i))
                {
                    string word = m.Value.ToUpperInvariant();
                    // a column alias in quotes (AS 'name') is a quoted identifier
                    sb.Append(word.StartsWith("LIKE") ? "ILIKE" : word.StartsWith("NOT") ? "NOT ILIKE" : word.StartsWith("AS") ? "AS \"" + m.Value.Substring(m.Value.IndexOf('\'') + 1).TrimEnd('\'') + "\"" : "text");
                    i += m.Length;
                    continue;
                }
                // a number that runs into the next word: T-SQL reads "100AND" as 100 AND, PostgreSQL refuses it
                m = s_numberBeforeWord.Match(sql, i);
                if (m.Success && m.Index == i && (i == 0 || !IsWordChar(sql[i - 1])))
                {
                    sb.Append(m.Value).Append(' ');
                    i += m.Length;
                    continue;
                }
                sb.Append(sql[i]);
                i++;
            }
            return sb.ToString();
        }

        private static readonly Regex s_word = new Regex(@"\G(N?VARCHAR\s*\(\s*MAX\s*\)|NOT\s+LIKE\b|LIKE\b|AS\s+'[^']*')", RegexOptions.IgnoreCase);
        private static readonly Regex s_numberBeforeWord = new Regex(@"\G\d+(?=[A-Za-z_])");
        private static readonly Regex s_top = new Regex(@"\G(SELECT\s+(DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);

        // SELECT TOP n ... -> SELECT ... LIMIT n, at the end of the statement or of the enclosing parenthesis
        private static string Top(string sql)
        {
            for (int i = 0; i < sql.Length; i++)
            {
                int skip = SkipQuoted(sql, i);
                if (skip > i)
                {
                    i = skip - 1;
                    continue;
                }
                Match m = s_top.Match(sql, i);
                if (!m.Success || !IsWordStart(sql, i))
                {
                    continue;
                }
                int end = ScopeEnd(sql, i + m.Length);
                string inner = sql.Substring(i + m.Length, end - i - m.Length).TrimEnd();
                string replaced = m.Groups[1].Value + inner + " LIMIT " + m.Groups[3].Value;
                sql = sql.Substring(0, i) + replaced + sql.Substring(i + m.Length + (end - i - m.Length));
            }
            return sql;
        }

        private static int ScopeEnd(string sql, int start)
        {
            int depth = 0;
            int i = start;
            while (i < sql.Length)
            {
                int skip = SkipQuoted(sql, i);
                if (skip > i)
                {
                    i = skip;
                    continue;
                }
                char c = sql[i];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    if (depth == 0)
                    {
                        return i;
                    }
                    depth--;
                }
                else if (c == ';' && depth == 0)
                {
                    return i;
                }
                i++;
            }
            return sql.Length;
        }

        private static bool IsWordStart(string sql, int i)
        {
            return (char.IsLetter(sql[i]) || sql[i] == '_') && (i == 0 || !IsWordChar(sql[i - 1]));
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '@' || c == '#';
        }

        // end of a quoted literal or identifier starting at i ('...', "...", [...]), or i when none starts there
        private static int SkipQuoted(string sql, int i)
        {
            char c = sql[i];
            char close = c == '\'' ? '\'' : c == '"' ? '"' : c == '[' ? ']' : '\0';
            if (close == '\0')
            {
                return i;
            }
            int j = i + 1;
            while (j < sql.Length)
            {
                if (sql[j] == close)
                {
                    if (close == '\'' && j + 1 < sql.Length && sql[j + 1] == '\'')
                    {
                        j += 2;
                        continue;
                    }
                    return j + 1;
                }
                j++;
            }
            return sql.Length;
        }

        private static int MatchingParen(string sql, int open)
        {
            int close = ScopeEnd(sql, open + 1);
            if (close >= sql.Length || sql[close] != ')')
            {
                throw new ArgumentException("Unbalanced parenthesis in SQL: " + sql);
            }
            return close;
        }

        private static List<string> SplitArgs(string text)
        {
            List<string> args = new List<string>();
            int depth = 0;
            int start = 0;
            int i = 0;
            while (i < text.Length)
            {
                int skip = SkipQuoted(text, i);
                if (skip > i)
                {
                    i = skip;
                    continue;
                }
                char c = text[i];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                }
                else if (c == ',' && depth == 0)
                {
                    args.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
                i++;
            }
            if (text.Trim().Length > 0 || args.Count > 0)
            {
                args.Add(text.Substring(start));
            }
            return args;
        }
    }
}

// SQL Server's dialect, as the Solvatec service writes it, turned into SQLite's, and the SQL Server
// functions that its queries call, as SQLite functions. Part of the stand-in for SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>One statement in SQLite's dialect, with the SQL Server types that CONVERT gave its columns.</summary>
    public class Statement
    {
        public string Sql;
        public Dictionary<string, string> Converted = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The expressions of its first select list, for typing the columns that SQLite leaves untyped.</summary>
        public List<string> Expressions = new List<string>();
    }

    public static class Dialect
    {
        /// <summary>How datetimes are kept in SQLite.</summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] EnglishMonths = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames;
        private static readonly string[] SpanishMonths = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };

        private const char Mark = '\u0001';
        private static readonly Regex Literal = new Regex(@"(?:(?<!\w)N)?'((?:[^']|'')*)'");
        private static readonly Regex Placeholder = new Regex(Mark + @"(\d+)" + Mark);
        private static readonly Regex SetLanguage = new Regex(@"^\s*SET\s+LANGUAGE\s+\[?(\w+)\]?\s*;?", RegexOptions.IgnoreCase);
        private static readonly Regex Word = new Regex(@"[A-Za-z_]\w*|[();]");
        private static readonly Regex Schema = new Regex(@"(\[dbo\]|\bdbo)\.", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
        private static readonly Regex DatePart = new Regex(@"\b(datename|datepart)\s*\(\s*(\w+)\s*,", RegexOptions.IgnoreCase);
        private static readonly Regex ConvertCall = new Regex(@"\bCONVERT\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex Alias = new Regex(@"^\s+AS\s+\[?(\w+)\]?", RegexOptions.IgnoreCase);
        private static readonly Regex Identity = new Regex(@"\bSCOPE_IDENTITY\s*\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex Day = new Regex(@"^\d{4}-\d{2}-\d{2}$");

        /// <summary>
        /// The statements of a batch in SQLite's dialect. A leading SET LANGUAGE is kept for the
        /// session and taken out.
        /// </summary>
        public static List<Statement> Translate(string batch, Session session)
        {
            List<string> literals = new List<string>();
            string masked = Literal.Replace(batch, m => { literals.Add(m.Groups[1].Value); return Mark + (literals.Count - 1).ToString() + Mark; });
            // Only a SET LANGUAGE that opens the batch is taken out, whereas SQL Server accepts
            // one at any statement.
            Match language = SetLanguage.Match(masked);
            if (language.Success)
            {
                session.Language = language.Groups[1].Value;
                masked = masked.Substring(language.Length);
            }

            List<Statement> statements = new List<Statement>();
            foreach (string text in Split(masked))
            {
                Statement statement = new Statement();
                string sql = Schema.Replace(text, "");
                string limit = null;
                // Only the first TOP of each statement becomes a LIMIT, and it is placed at the
                // end of the statement; SQL Server applies TOP to its own SELECT, subqueries
                // included.
                sql = Top.Replace(sql, m => { limit = m.Groups[2].Value + m.Groups[3].Value; return "SELECT" + m.Groups[1].Value; }, 1);
                sql = DatePart.Replace(sql, "$1('$2',");
                sql = Identity.Replace(sql, "last_insert_rowid()");
                sql = ReplaceConverts(sql, statement.Converted);
                if (limit != null) sql = sql.TrimEnd() + " LIMIT " + limit;
                statement.Expressions = SelectList(sql);
                statement.Sql = Placeholder.Replace(sql, m =>
                {
                    string value = literals[int.Parse(m.Groups[1].Value)];
                    // Every literal shaped yyyy-MM-dd gets a midnight time appended, even when it
                    // is used as plain text, whereas SQL Server leaves string literals as written.
                    return "'" + (Day.IsMatch(value) ? value + " 00:00:00" : value) + "'";
                });
                statements.Add(statement);
            }
            return statements;
        }

        /// <summary>
        /// Splits a batch where SQL Server sees a new statement: at a semicolon, or where INSERT,
        /// UPDATE, DELETE or a SELECT that continues nothing begins outside parentheses.
        /// </summary>
        private static List<string> Split(string sql)
        {
            List<string> statements = new List<string>();
            int depth = 0, start = 0;
            string first = null, previous = null;
            bool values = false;
            foreach (Match m in Word.Matches(sql))
            {
                string word = m.Value.ToUpperInvariant();
                if (word == "(") depth++;
                else if (word == ")") depth--;
                else if (depth == 0)
                {
                    bool begins = word == "INSERT" || word == "UPDATE" || word == "DELETE"
                        || (word == "SELECT" && previous != "UNION" && previous != "ALL" && previous != "EXCEPT" && previous != "INTERSECT"
                            && (first != "INSERT" || values) && first != "CREATE");
                    if (word == ";" || (begins && first != null))
                    {
                        Add(statements, sql.Substring(start, m.Index - start));
                        start = word == ";" ? m.Index + 1 : m.Index;
                        first = null;
                        values = false;
                    }
                    if (word != ";" && first == null) first = word;
                    if (word == "VALUES") values = true;
                }
                previous = word;
            }
            Add(statements, sql.Substring(start));
            return statements;
        }

        /// <summary>The items of the first SELECT's list, up to its FROM, split at the commas outside parentheses.</summary>
        private static List<string> SelectList(string sql)
        {
            List<string> items = new List<string>();
            int depth = 0, start = -1;
            sql += " FROM";
            foreach (Match m in Word.Matches(sql))
            {
                string word = m.Value.ToUpperInvariant();
                if (word == "(") depth++;
                else if (word == ")") depth--;
                else if (depth == 0 && start < 0 && word == "SELECT") start = m.Index + m.Length;
                else if (depth == 0 && start >= 0 && word == "FROM")
                {
                    for (int i = start, level = 0; i <= m.Index; i++)
                    {
                        char c = i < m.Index ? sql[i] : ',';
                        if (c == '(') level++;
                        else if (c == ')') level--;
                        else if (c == ',' && level == 0)
                        {
                            items.Add(sql.Substring(start, i - start).Trim());
                            start = i + 1;
                        }
                    }
                    break;
                }
            }
            return items;
        }

        private static void Add(List<string> statements, string statement)
        {
            if (statement.Trim().Length > 0) statements.Add(statement);
        }

        /// <summary>CONVERT(type, x) as CAST(x AS type), innermost first; the type is kept for its alias.</summary>
        private static string ReplaceConverts(string sql, Dictionary<string, string> converted)
        {
            for (MatchCollection matches = ConvertCall.Matches(sql); matches.Count > 0; matches = ConvertCall.Matches(sql))
            {
                Match m = matches[matches.Count - 1];
                int depth = 0, comma = -1, end = m.Index + m.Length;
                for (; depth >= 0; end++)
                {
                    char c = sql[end];
                    if (c == '(') depth++;
                    else if (c == ')') depth--;
                    else if (c == ',' && depth == 0 && comma < 0) comma = end;
                }
                string type = sql.Substring(m.Index + m.Length, comma - m.Index - m.Length).Trim();
                string value = sql.Substring(comma + 1, end - comma - 2);
                Match alias = Alias.Match(sql.Substring(end));
                if (alias.Success) converted[alias.Groups[1].Value] = type;
                sql = sql.Substring(0, m.Index) + "CAST(" + value + " AS " + type + ")" + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>SQL Server's functions as SQLite functions on one connection.</summary>
        public static void Register(SqliteConnection connection, Session session)
        {
            connection.CreateFunction("datepart", (string part, object value) => value == null || value is DBNull ? null : (object)DatePartOf(part, ToDateTime(value)));
            connection.CreateFunction("datename", (string part, object value) =>
            {
                if (value == null || value is DBNull) return null;
                DateTime date = ToDateTime(value);
                if (IsPart(part, "mm", "m", "month"))
                    return (session.Language.Equals("spanish", StringComparison.OrdinalIgnoreCase) || session.Language.Equals("español", StringComparison.OrdinalIgnoreCase) ? SpanishMonths : EnglishMonths)[date.Month - 1];
                return (object)DatePartOf(part, date).ToString(CultureInfo.InvariantCulture);
            });
            Functions.Register(connection);
        }

        private static bool IsPart(string part, params string[] names)
        {
            return Array.Exists(names, n => n.Equals(part, StringComparison.OrdinalIgnoreCase));
        }

        private static int DatePartOf(string part, DateTime date)
        {
            if (IsPart(part, "yy", "yyyy", "year")) return date.Year;
            if (IsPart(part, "mm", "m", "month")) return date.Month;
            if (IsPart(part, "ww", "wk", "week")) return Week(date);
            // Only year, month and week are known here, and other parts such as day throw, whereas
            // SQL Server accepts them.
            throw new ArgumentException("date part " + part);
        }

        /// <summary>SQL Server's week number: weeks start on Sunday, and week 1 holds 1 January.</summary>
        public static int Week(DateTime date)
        {
            // Weeks always start on Sunday here; in SQL Server SET LANGUAGE also sets DATEFIRST,
            // so under spanish its weeks start on Monday.
            int offset = (int)new DateTime(date.Year, 1, 1).DayOfWeek;
            return (date.DayOfYear - 1 + offset) / 7 + 1;
        }

        public static DateTime ToDateTime(object value)
        {
            return DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(object value)
        {
            if (value is double) return (decimal)(double)value;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }
    }
}

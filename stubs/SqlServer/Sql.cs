// Stands in for SQL Server: the T-SQL that the program sends, translated for SQLite and run there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    static class Sql
    {
        public const string DefaultLanguage = "en-US";
        public static SqliteConnection Db;
        static readonly Dictionary<string, string> Languages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "us_english", "en-US" }, { "English", "en-US" }, { "Turkish", "tr-TR" }
        };

        public static void Open(string file, string schema)
        {
            bool created = !File.Exists(file);
            foreach (var f in new[] { typeof(GetDate), typeof(DateDiff), typeof(DateName), typeof(CaseInsensitive) })
                SqliteFunction.RegisterFunction(f);
            Db = new SqliteConnection("Data Source=" + file + ";Synchronous=Off");
            Db.Open();
            if (created && schema != null)
                foreach (var st in Split(File.ReadAllText(schema)))
                    using (var cmd = new SqliteCommand(Translate(st, DefaultLanguage), Db))
                        cmd.ExecuteNonQuery();
        }

        public static IEnumerable<string> Split(string sql)
        {
            var st = new StringBuilder();
            foreach (Match m in Regex.Matches(sql + ";", @"'(?:[^']|'')*'?|\[[^\]]*\]?|""[^""]*""?|--.*|[^'\[""\-;]+|[\s\S]"))
                if (m.Value != ";")
                    st.Append(m.Value);
                else
                {
                    if (st.ToString().Trim() != "")
                        yield return st.ToString();
                    st.Clear();
                }
        }

        public static string Translate(string st, string culture)
        {
            st = Code(st, @"\[dbo\]\.|\bdbo\.", m => "");
            st = Code(st, @"\bDATEDIFF\s*\(\s*day\s*,", m => "DATEDIFF(");
            st = Code(st, @"\bDATENAME\s*\(\s*(MONTH|YEAR)\s*,", m => "DATENAME('" + m.Groups[1].Value.ToUpperInvariant() + "','" + culture + "',");
            if (Regex.IsMatch(st, @"^\s*CREATE\s+TABLE\b", RegexOptions.IgnoreCase))
            {
                st = Code(st, @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s*PRIMARY\s+KEY\b", m => "INTEGER PRIMARY KEY AUTOINCREMENT");
                st = Code(st, @"\bNVARCHAR\s*\(\s*\d+\s*\)", m => m.Value + " COLLATE CI");
            }
            return st;
        }

        static string Code(string st, string pattern, MatchEvaluator f)
        {
            return Regex.Replace(st, "'(?:[^']|'')*'|" + pattern, m => m.Value[0] == '\'' ? m.Value : f(m), RegexOptions.IgnoreCase);
        }

        public static string Language(string st)
        {
            var m = Regex.Match(st, @"^\s*SET\s+LANGUAGE\s+\[?'?([^\s'\]]+)'?\]?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                return null;
            string culture;
            if (!Languages.TryGetValue(m.Groups[1].Value, out culture))
                throw new ArgumentException("'" + m.Groups[1].Value + "' is not an official language name.");
            return culture;
        }

        public static bool Changes(string st)
        {
            return Regex.IsMatch(st, @"^\s*(INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);
        }

        public static string Format(DateTime d)
        {
            return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static bool IsDate(string s)
        {
            return Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");
        }

        public static DateTime? Date(object v)
        {
            DateTime d;
            return v is string s && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;
        }
    }

    [SqliteFunction(Name = "GETDATE", Arguments = 0)]
    class GetDate : SqliteFunction
    {
        public override object Invoke(object[] a) { return Sql.Format(DateTime.Now); }
    }

    // DATEDIFF(day, a, b) after translation: the midnights crossed from a to b.
    [SqliteFunction(Name = "DATEDIFF", Arguments = 2)]
    class DateDiff : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            DateTime? from = Sql.Date(a[0]), to = Sql.Date(a[1]);
            return from == null || to == null ? (object)DBNull.Value : (long)(to.Value.Date - from.Value.Date).Days;
        }
    }

    // DATENAME(part, culture of the session's language, date) after translation.
    [SqliteFunction(Name = "DATENAME", Arguments = 3)]
    class DateName : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            var d = Sql.Date(a[2]);
            if (d == null)
                return DBNull.Value;
            return (string)a[0] == "YEAR" ? d.Value.Year.ToString(CultureInfo.InvariantCulture) : new CultureInfo((string)a[1]).DateTimeFormat.GetMonthName(d.Value.Month);
        }
    }

    // Text columns compare as SQL Server's default collation does: case-insensitively.
    [SqliteFunction(Name = "CI", FuncType = FunctionType.Collation)]
    class CaseInsensitive : SqliteFunction
    {
        public override int Compare(string a, string b) { return CultureInfo.InvariantCulture.CompareInfo.Compare(a, b, CompareOptions.IgnoreCase); }
    }
}

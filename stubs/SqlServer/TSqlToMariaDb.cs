// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    /// <summary>
    /// The one place where the module's T-SQL is put into MariaDB's dialect, and only for what the
    /// module's SQL uses and MariaDB lacks. Quoted string literals are left untouched.
    /// </summary>
    internal static class TSqlToMariaDb
    {
        // A T-SQL string literal: '...' with '' for a quote inside. Captured so Split keeps it.
        private static readonly Regex Literal = new Regex(@"('(?:[^']|'')*')");

        // DELETE <table> WHERE ...  ->  DELETE FROM <table> WHERE ...
        private static readonly Regex DeleteWithoutFrom = new Regex(@"\bDELETE\s+(?!FROM\b)(\w+)(?=\s+WHERE\b)", RegexOptions.IgnoreCase);

        // IsNull(a, b)  ->  IFNULL(a, b)
        private static readonly Regex IsNull = new Regex(@"\bISNULL(?=\s*\()", RegexOptions.IgnoreCase);

        // dbo.fn(...)  ->  fn(...)
        private static readonly Regex DboBeforeFunction = new Regex(@"\bdbo\.(?=\w+\s*\()", RegexOptions.IgnoreCase);

        // [Key]  ->  `Key`
        private static readonly Regex BracketQuoted = new Regex(@"\[([^\[\]]+)\]");

        internal static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;

            string[] parts = Literal.Split(sql);
            // Split puts the captured literals at the odd indices.
            for (int i = 0; i < parts.Length; i += 2)
            {
                string part = parts[i];
                part = DeleteWithoutFrom.Replace(part, "DELETE FROM $1");
                part = IsNull.Replace(part, "IFNULL");
                part = DboBeforeFunction.Replace(part, "");
                part = BracketQuoted.Replace(part, "`$1`");
                parts[i] = part;
            }
            return string.Concat(parts);
        }
    }
}

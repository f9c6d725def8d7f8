// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
// Sessions run with NO_BACKSLASH_ESCAPES: a backslash in a literal is kept as typed, as on SQL Server.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A connection to the database; the connection string is MySqlConnector's own, with its
    /// No Backslash Escapes option set. Each opened session adds NO_BACKSLASH_ESCAPES to its sql_mode.
    /// </summary>
    public sealed class SqlConnection : IDisposable
    {
        internal MySqlConnection Inner { get; }

        public SqlConnection(string connectionString)
        {
            // Parameter values are then sent without backslash escaping, as the session's mode reads them.
            Inner = new MySqlConnection(new MySqlConnectionStringBuilder(connectionString) { NoBackslashEscapes = true }.ConnectionString);
        }

        public void Open()
        {
            Inner.Open();
            using (var command = new MySqlCommand("SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')", Inner))
                command.ExecuteNonQuery();
        }

        public void Close() => Inner.Close();

        public SqlTransaction BeginTransaction() => new SqlTransaction(Inner.BeginTransaction());

        public void Dispose() => Inner.Dispose();
    }
}

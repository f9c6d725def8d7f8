// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>A connection to the database; the connection string is MySqlConnector's own and is passed through as is.</summary>
    public sealed class SqlConnection : IDisposable
    {
        internal MySqlConnection Inner { get; }

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public void Open() => Inner.Open();

        public void Close() => Inner.Close();

        public SqlTransaction BeginTransaction() => new SqlTransaction(Inner.BeginTransaction());

        public void Dispose() => Inner.Dispose();
    }
}

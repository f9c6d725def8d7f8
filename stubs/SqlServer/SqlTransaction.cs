// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>A transaction begun by <see cref="SqlConnection.BeginTransaction"/>; disposing it uncommitted rolls it back.</summary>
    public sealed class SqlTransaction : IDisposable
    {
        internal MySqlTransaction Inner { get; }

        internal SqlTransaction(MySqlTransaction inner)
        {
            Inner = inner;
        }

        public void Commit() => Inner.Commit();

        public void Rollback() => Inner.Rollback();

        public void Dispose() => Inner.Dispose();
    }
}

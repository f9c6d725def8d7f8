// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System;
using System.Data.SqlTypes;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>Forward-only rows returned by <see cref="SqlCommand.ExecuteReader"/>, read by column ordinal.</summary>
    public sealed class SqlDataReader
    {
        private readonly MySqlDataReader inner;

        internal SqlDataReader(MySqlDataReader inner)
        {
            this.inner = inner;
        }

        public bool HasRows => inner.HasRows;

        public bool Read() => inner.Read();

        public bool IsDBNull(int i) => inner.IsDBNull(i);

        public object GetValue(int i) => inner.GetValue(i);

        public Guid GetGuid(int i) => inner.GetGuid(i);

        public int GetInt32(int i) => inner.GetInt32(i);

        public string GetString(int i) => inner.GetString(i);

        public SqlInt32 GetSqlInt32(int i) => inner.IsDBNull(i) ? SqlInt32.Null : new SqlInt32(inner.GetInt32(i));
    }
}

// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>Fills a <see cref="DataSet"/> with one table per result set of its select command.</summary>
    public sealed class SqlDataAdapter : IDisposable
    {
        private readonly SqlCommand selectCommand;
        private readonly MySqlDataAdapter inner = new MySqlDataAdapter();

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            inner.SelectCommand = selectCommand.ToMySql();
            return inner.Fill(dataSet);
        }

        public void Dispose() => inner.Dispose();
    }
}

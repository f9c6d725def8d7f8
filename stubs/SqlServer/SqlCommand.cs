// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>
    /// A statement or stored procedure call. A Text command's T-SQL is put into MariaDB's dialect
    /// (<see cref="TSqlToMariaDb"/>) each time it runs; a StoredProcedure command is handed on as is,
    /// its name cut to the 64 characters that MariaDB allows.
    /// </summary>
    public sealed class SqlCommand : IDisposable
    {
        private readonly MySqlCommand inner = new MySqlCommand();
        private SqlConnection connection;
        private SqlTransaction transaction;

        public SqlCommand()
        {
            Parameters = new SqlParameterCollection(inner.Parameters);
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public SqlConnection Connection
        {
            get => connection;
            set { connection = value; inner.Connection = value?.Inner; }
        }

        public SqlTransaction Transaction
        {
            get => transaction;
            set { transaction = value; inner.Transaction = value?.Inner; }
        }

        public CommandType CommandType { get; set; } = CommandType.Text;

        public string CommandText { get; set; }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery() => ToMySql().ExecuteNonQuery();

        public object ExecuteScalar() => ToMySql().ExecuteScalar();

        public SqlDataReader ExecuteReader() => new SqlDataReader(ToMySql().ExecuteReader());

        public void Dispose() => inner.Dispose();

        /// <summary>The MySqlConnector command, with this command's type and (rewritten) text.</summary>
        internal MySqlCommand ToMySql()
        {
            inner.CommandType = CommandType;
            inner.CommandText = CommandType == CommandType.Text ? TSqlToMariaDb.Rewrite(CommandText)
                : CommandText.Length > 64 ? CommandText.Substring(0, 64) : CommandText;
            return inner;
        }
    }
}

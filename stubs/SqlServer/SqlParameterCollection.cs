// Stand-in for SQL Server's System.Data.SqlClient, handing on to MariaDB via MySqlConnector.
using MySqlConnector;

namespace System.Data.SqlClient
{
    /// <summary>The parameters of a <see cref="SqlCommand"/>; names are kept as given, leading @ included.</summary>
    public sealed class SqlParameterCollection
    {
        private readonly MySqlParameterCollection inner;

        internal SqlParameterCollection(MySqlParameterCollection inner)
        {
            this.inner = inner;
        }

        public void AddWithValue(string parameterName, object value) => inner.AddWithValue(parameterName, value);
    }
}

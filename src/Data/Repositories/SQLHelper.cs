/*
 * Runs raw ADO.NET commands against SQL Server using the single connection string given at
 * construction. Each of the three execute methods opens its own connection and builds a command of
 * the given type. It then adds every dictionary entry as a parameter, runs the command and
 * disposes everything before returning, so no connection or transaction is shared between calls.
 */
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Valvovo.PosSmartDevice.Data.Repositories
    {
    public class SQLHelper
        {
            string DbConnectionStr;

            /// <summary>
            /// A null or empty string is rejected here, so the execute methods can rely on a
            /// connection string being set.
            /// </summary>
            public SQLHelper(string dbConnectionStr)
            {
                if (string.IsNullOrEmpty(dbConnectionStr))
                    throw new ArgumentNullException("dbConnectionStr");

                DbConnectionStr = dbConnectionStr;
            }

            /// <summary>
            /// Fill adds one table to the returned DataSet for each result set the command
            /// produces, so a command with two SELECTs yields Tables[0] and Tables[1].
            /// </summary>
            public DataSet ExecuteDataSet(string sqlCmd, CommandType cmdtype, Dictionary<string, object> paramList)
            {
                DataSet dataSet = new DataSet();
                using (SqlConnection conn = new SqlConnection(DbConnectionStr))
                {
                    conn.Open();
                    using (SqlCommand scom = new SqlCommand())
                    {
                        scom.Connection = conn;
                        scom.CommandType = cmdtype;
                        scom.CommandText = sqlCmd;

                        if (paramList != null)
                        {
                            foreach (var param in paramList)
                            {
                                // AddWithValue infers the SQL type from the runtime type of the
                                // value; a null value sends no parameter at all, so pass
                                // DBNull.Value to mean SQL NULL.
                                scom.Parameters.AddWithValue(param.Key, param.Value);
                            }
                        }

                        using (SqlDataAdapter sda = new SqlDataAdapter(scom))
                        {
                            sda.Fill(dataSet);
                        }
                    }

                    conn.Close();
                }
                return dataSet;
            }

            public int ExecuteNonQuery(string sqlCmd, CommandType cmdtype, Dictionary<string, object> paramList)
            {
                int affectedRows = 0;
                using (SqlConnection conn = new SqlConnection(DbConnectionStr))
                {
                    conn.Open();
                    using (SqlCommand scom = new SqlCommand())
                    {
                        scom.Connection = conn;
                        scom.CommandType = cmdtype;
                        scom.CommandText = sqlCmd;

                        if (paramList != null)
                        {
                            foreach (var param in paramList)
                            {
                                scom.Parameters.AddWithValue(param.Key, param.Value);
                            }
                        }

                        // Returns the number of rows changed by INSERT, UPDATE or DELETE; other
                        // statements, or SET NOCOUNT ON, give -1.
                        affectedRows = scom.ExecuteNonQuery();
                    }

                    conn.Close();
                }
                return affectedRows;
            }

            public object ExecuteScalar(string sqlCmd, CommandType cmdtype, Dictionary<string, object> paramList)
            {
                object returnVal = null;
                using (SqlConnection conn = new SqlConnection(DbConnectionStr))
                {
                    conn.Open();
                    using (SqlCommand scom = new SqlCommand())
                    {
                        scom.Connection = conn;
                        scom.CommandType = cmdtype;
                        scom.CommandText = sqlCmd;

                        if (paramList != null)
                        {
                            foreach (var param in paramList)
                            {
                                scom.Parameters.AddWithValue(param.Key, param.Value);
                            }
                        }

                        // Yields the first column of the first row; an empty result gives null and
                        // a SQL NULL gives DBNull.Value, so callers must check for both.
                        returnVal = scom.ExecuteScalar();
                    }

                    conn.Close();
                }
                return returnVal;
            }
        }
    }

/*
 * Keeps print layouts in POSSDPrintDesign000 with parameterized SQL, opening a new connection from
 * the application-wide connection string in every method. GetAll builds a PrintDesign subclass for
 * each row based on its Type column, while Get always builds a SalesPrintDesign. New layout
 * numbers come from CreateNewPrintDesignNumber, and Find checks whether a number is already taken.
 * IsPrintDesignUsed and IsGCCSystemEnabled each run a single-value query. Most methods report
 * exceptions in a localized message box, but Delete, DeleteWithDetails and
 * CreateNewPrintDesignNumber let them propagate to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using static Valvovo.Net.App;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Model.DriverOrdersSummary;
using Valvovo.PosSmartDevice.Model.SalesOrders;
using System.Reflection;

namespace Valvovo.PosSmartDevice.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]

    public class PrintDesignRepository : IPrintDesignRepository
    {
        /// <summary>
        /// Inserts one layout row. The column order in this statement is the order the readers
        /// below use by ordinal: GUID, Number, Name, LatinName, Type, LanguageType. Returns true
        /// once the statement runs, whatever row count it reports, and false only when an exception
        /// is caught.
        /// </summary>
        public bool Add(PrintDesign layoutInfo)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("INSERT INTO POSSDPrintDesign000 (GUID, Number , Name, LatinName, Type, LanguageType) VALUES(@p1, @p2, @p3, @p4, @p5, @p6)", sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;
                        sqlCommand.Parameters.AddWithValue("@p1", layoutInfo.Id);
                        sqlCommand.Parameters.AddWithValue("@p2", layoutInfo.Number);
                        sqlCommand.Parameters.AddWithValue("@p3", layoutInfo.Name);
                        sqlCommand.Parameters.AddWithValue("@p4", layoutInfo.LatinName);
                        sqlCommand.Parameters.AddWithValue("@p5", layoutInfo.Type);
                        sqlCommand.Parameters.AddWithValue("@p6", layoutInfo.PrintLanguage);

                        // The connection opens only after all parameters are bound. The using
                        // blocks close it on both the return path and the exception path.
                        sqlConnection.Open();
                        sqlCommand.ExecuteNonQuery();

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Deletes only the layout row itself, with no error handling, so database errors reach the
        /// caller. DeleteWithDetails goes through a stored procedure instead.
        /// </summary>
        public void Delete(Guid id)
        {
            using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
            {
                using (SqlCommand sqlCommand = new SqlCommand("DELETE POSSDPrintDesign000 WHERE GUID = @P1", sqlConnection))
                {
                    sqlCommand.CommandType = System.Data.CommandType.Text;
                    sqlCommand.Parameters.AddWithValue("@p1", id);

                    sqlConnection.Open();
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        public void DeleteWithDetails(Guid id)
        {
            using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
            {
                using (SqlCommand sqlCommand = new SqlCommand("prcPOSSD_PrintDesign_Delete", sqlConnection))
                {
                    sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@GUID", id);

                    sqlConnection.Open();
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Overwrites every column except GUID for the row with layoutInfo.Id. The result is true
        /// even when no row has that GUID, because the affected-row count is not checked.
        /// </summary>
        public bool Update(PrintDesign layoutInfo)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("UPDATE POSSDPrintDesign000 SET Number = @p2 , Name = @p3 , LatinName = @p4, Type = @p5, LanguageType = @p6 WHERE GUID = @p1", sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;
                        sqlCommand.Parameters.AddWithValue("@p1", layoutInfo.Id);
                        sqlCommand.Parameters.AddWithValue("@p2", layoutInfo.Number);
                        sqlCommand.Parameters.AddWithValue("@p3", layoutInfo.Name);
                        sqlCommand.Parameters.AddWithValue("@p4", layoutInfo.LatinName);
                        sqlCommand.Parameters.AddWithValue("@p5", layoutInfo.Type);
                        sqlCommand.Parameters.AddWithValue("@p6", layoutInfo.PrintLanguage);

                        sqlConnection.Open();
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads every layout ordered by Number. If reading fails partway, the message is shown and
        /// the layouts read so far are returned.
        /// </summary>
        public IEnumerable<PrintDesign> GetAll()
        {
            List<PrintDesign> printDesigns = new List<PrintDesign>();
            PrintDesignType printDesignType = PrintDesignType.Sales;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT * FROM  POSSDPrintDesign000 ORDER BY Number", sqlConnection))
                    {
                        sqlConnection.Open();
                        var dataReader = sqlCommand.ExecuteReader();
                        while (dataReader.Read())
                        {
                            PrintDesign printDesign;
                            // The Type column is read here before the switch, without a null
                            // check. A NULL Type therefore raises an exception, and the catch
                            // below stops the loop.
                            printDesignType = (PrintDesignType)dataReader.GetSqlInt32(4).Value;
                            // Rows whose type matches none of these four cases, such as
                            // PrintDesignType.None, are left out of the result.
                            switch (printDesignType)
                            {
                                case PrintDesignType.Sales:
                                    // All four branches fill the same six fields by ordinal and
                                    // differ only in the subclass they create.
                                    printDesign = new SalesPrintDesign()
                                    {
                                        Id = dataReader.GetGuid(0),
                                        Number = dataReader.GetInt32(1),
                                        Name = dataReader.GetString(2),
                                        LatinName = dataReader.GetString(3),
                                        Type = dataReader.IsDBNull(4) ? PrintDesignType.None : (PrintDesignType)dataReader.GetSqlInt32(4).Value,
                                        PrintLanguage = (LanguageType)dataReader.GetSqlInt32(5).Value
                                    };
                                    printDesigns.Add(printDesign);
                                    break;
                                case PrintDesignType.SalesReturnCoupon:
                                    printDesign = new Model.SalesReturnCoupon.SalesReturnCouponPrintDesign()
                                    {
                                        Id = dataReader.GetGuid(0),
                                        Number = dataReader.GetInt32(1),
                                        Name = dataReader.GetString(2),
                                        LatinName = dataReader.GetString(3),
                                        Type = dataReader.IsDBNull(4) ? PrintDesignType.None : (PrintDesignType)dataReader.GetSqlInt32(4).Value,
                                        PrintLanguage = (LanguageType)dataReader.GetSqlInt32(5).Value
                                    };
                                    printDesigns.Add(printDesign);
                                    break;
                                case PrintDesignType.SalesOrder:
                                    printDesign = new SalesOrderPrintDesign()
                                    {
                                        Id = dataReader.GetGuid(0),
                                        Number = dataReader.GetInt32(1),
                                        Name = dataReader.GetString(2),
                                        LatinName = dataReader.GetString(3),
                                        Type = dataReader.IsDBNull(4) ? PrintDesignType.None : (PrintDesignType)dataReader.GetSqlInt32(4).Value,
                                        PrintLanguage = (LanguageType)dataReader.GetSqlInt32(5).Value
                                    };
                                    printDesigns.Add(printDesign);
                                    break;
                                case PrintDesignType.DriverOrdersSummary:
                                    printDesign = new DriverOrdersSummaryPrintDesign()
                                    {
                                        Id = dataReader.GetGuid(0),
                                        Number = dataReader.GetInt32(1),
                                        Name = dataReader.GetString(2),
                                        LatinName = dataReader.GetString(3),
                                        Type = dataReader.IsDBNull(4) ? PrintDesignType.None : (PrintDesignType)dataReader.GetSqlInt32(4).Value,
                                        PrintLanguage = (LanguageType)dataReader.GetSqlInt32(5).Value
                                    };
                                    printDesigns.Add(printDesign);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return printDesigns;
        }

        /// <summary>
        /// True when at least one layout has this number, which lets callers reject duplicate
        /// numbers before Add. An error also counts as false.
        /// </summary>
        public bool Find(int number)
        {
            if (LayoutNumberExists(number))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first layout with this number, always as a SalesPrintDesign whatever its
        /// stored type. The Type is converted through ConverterHelper, and NULL maps to None.
        /// Returns null when no row matches or an error occurs.
        /// </summary>
        public PrintDesign Get(int number)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT * FROM  POSSDPrintDesign000 WHERE Number = @p1", sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;
                        sqlCommand.Parameters.AddWithValue("@p1", number);
                        sqlConnection.Open();
                        var dataReader = sqlCommand.ExecuteReader();
                        if (dataReader.Read())
                        {
                            var printDesign = new SalesPrintDesign()
                            {
                                Id = dataReader.GetGuid(0),
                                Number = dataReader.GetInt32(1),
                                Name = dataReader.GetString(2),
                                LatinName = dataReader.GetString(3)
                            };
                            printDesign.Type = dataReader.IsDBNull(4) ? PrintDesignType.None : ConverterHelper.ConvertToPrintDesignType(dataReader.GetInt32(4));
                            printDesign.PrintLanguage = (LanguageType)dataReader.GetSqlInt32(5).Value;
                            // Closes the command and connection before returning from inside the
                            // using blocks. Disposing them again at the end of the blocks has no
                            // further effect.
                            sqlCommand.Dispose();
                            sqlConnection.Close();
                            return printDesign;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return null;
        }

        /// <summary>
        /// Only checks whether the reader has rows; the row contents are never read. A query
        /// failure shows a message and reports false.
        /// </summary>
        private bool LayoutNumberExists(int number)
        {
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT * FROM  POSSDPrintDesign000 WHERE Number = @p1 ORDER BY NUMBER", sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;
                        sqlCommand.Parameters.AddWithValue("@p1", number);
                        sqlConnection.Open();
                        var dataReader = sqlCommand.ExecuteReader();
                        if (dataReader != null && dataReader.HasRows)
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return false;
        }

        PrintDesign IRepository<PrintDesign>.Find(Guid id)
        {
            throw new NotImplementedException();
        }

        public List<PrintDesign> GetAll(Guid guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Proposes the next layout number as the highest existing Number plus one. Example: with
        /// numbers 1, 2 and 5 stored, it returns 6. On an empty table IsNull turns the NULL maximum
        /// into 0, so it returns 1.
        /// </summary>
        public int CreateNewPrintDesignNumber()
        {
            using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
            {
                using (SqlCommand sqlCommand = new SqlCommand("SELECT  IsNull(Max(Number), 0) + 1   AS Number FROM  POSSDPrintDesign000 ", sqlConnection))
                {
                    sqlConnection.Open();
                    var dataReader = sqlCommand.ExecuteReader();
                    if (dataReader.Read())
                    {
                        return dataReader.GetInt32(0);
                    }
                    // An aggregate query with no GROUP BY returns one row, so this fallback only
                    // runs if Read finds nothing.
                    return 1;
                }
            }
        }

        /// <summary>
        /// A layout counts as used when any station layout link, return-coupon setting or
        /// additional-copy header refers to it, or when the check fails.
        /// </summary>
        public bool IsPrintDesignUsed(Guid guid)
        {
            // The same GUID is bound to three separate parameters, one for each alternative in the
            // WHERE clause. The LEFT JOINs can produce several rows per layout, so the count is
            // only compared with zero. Example: a layout linked to one station and nothing else
            // counts 1, so it is used. The join to the related-setting table only multiplies rows
            // and adds no condition of its own.
            const string usageCountSql = "SELECT COUNT(PD.GUID) FROM POSSDPrintDesign000 AS PD " +
                                   "LEFT JOIN  POSSDStationPrintDesign000 AS SPD ON (SPD.PrintDesignGUID = PD.GUID) " +
                                   "LEFT JOIN POSSDStationReturnCouponSettings000 AS SRCS ON(SRCS.PrintDesignTypeGUID = PD.GUID) " +
                                   "LEFT JOIN POSSDAdditionalCopyPrintSettingHeader000 AS CPS ON(CPS.PrintDesignGUID = PD.GUID) " +
                                   "LEFT JOIN  POSSDRelatedAdditionalCopyPrintSetting000 AS RCPS ON (CPS.GUID = RCPS.AdditionalCopyPSGUID) " +
                                   "WHERE(SPD.PrintDesignGUID = @p1 OR SRCS.PrintDesignTypeGUID = @p2 OR (CPS.PrintDesignGUID = @p3)); ";

            bool res = false;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand(usageCountSql, sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;
                        sqlCommand.Parameters.AddWithValue("@p1", guid);
                        sqlCommand.Parameters.AddWithValue("@p2", guid);
                        sqlCommand.Parameters.AddWithValue("@p3", guid);

                        sqlConnection.Open();

                        res = Convert.ToInt32(sqlCommand.ExecuteScalar()) > 0;
                    }
                }
            }
            catch { res = true; }

            return res;
        }

        /// <summary>
        /// Reads the GCC tax option through fnOption_GetValue and returns true only when it
        /// converts to exactly 1. Any failure, including a value that does not convert to an
        /// integer, is swallowed silently and reported as false.
        /// </summary>
        public bool IsGCCSystemEnabled()
        {
            var enableGCCTaxSysSqlCommand = "SELECT DBO.fnOption_GetValue('ValvovoCfg_EnableGCCTaxSystem',0); ";

            bool res = false;
            try
            {
                using (SqlConnection sqlConnection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand sqlCommand = new SqlCommand(enableGCCTaxSysSqlCommand, sqlConnection))
                    {
                        sqlCommand.CommandType = System.Data.CommandType.Text;

                        sqlConnection.Open();

                        res = Convert.ToInt32(sqlCommand.ExecuteScalar()) == 1;
                    }
                }
            }
            catch { }

            return res;
        }
    }
}

/*
 * Reads and writes the sections of print designs, one row per section in
 * POSSDPrintDesignSection000, tied to its design through the ParentGuid column. Add, Update and
 * Delete each open their own connection and run one parameterized statement. They catch any
 * exception and show it in a localized error message box instead of throwing, and Add and Update
 * also report it by returning false. GetAll joins the section rows to their parent design to learn
 * the design type, then picks a concrete section class from the pair of section type and design
 * type and fills it and a default layout from the same row. The repository keeps no state between
 * calls, so its methods need no particular call order.
 */
namespace Valvovo.PosSmartDevice.Data
{
    using static Valvovo.Net.App;
    using Valvovo.Net.Interop;
    using Valvovo.PosSmartDevice.Data.Repositories;
    using Valvovo.PosSmartDevice.Enum;
    using Valvovo.PosSmartDevice.Helpers;
    using Valvovo.PosSmartDevice.Model;
    using Valvovo.PosSmartDevice.Model.DriverOrdersSummary.Sections;
    using Valvovo.PosSmartDevice.Model.SalesOrder.SectionLayouts;
    using Valvovo.PosSmartDevice.Model.SalesOrder.Sections;
    using Valvovo.PosSmartDevice.Model.SalesOrders.Sections;
    using Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections;
    using Valvovo.PosSmartDevice.Model.Transaction;
    using Valvovo.PosSmartDevice.Model.Transaction.SectionLayouts;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Reflection;

    /// <summary>
    /// Has no fields. Every method builds a fresh SqlConnection from FileInfo.ConnectionString, so
    /// each call reads the connection string current at that moment and shares no connection or
    /// transaction with any other call.
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PrintSectionRepository : IPrintSectionRepository
    {
        /// <summary>
        /// Inserts one section row. Returns true once the INSERT has run, and false after showing
        /// the error box if anything throws, such as a failed open, a key clash on GUID, or a null
        /// DefaultSectionLayout.
        /// </summary>
        public bool Add(PrintSection section)
        {
            try
            {
                // The using block disposes the connection on every exit path, including the early
                // return below and any exception that jumps to the catch.
                using (SqlConnection connection = new SqlConnection(FileInfo.ConnectionString))
                {
                    // GetAll reads these seven columns back by ordinal 0 to 6 in this same order
                    // through PDS.*, so the table's column order has to follow this list.
                    // ParentGuid receives DesignId, the value GetAll filters on.
                    using (SqlCommand command = new SqlCommand("INSERT INTO POSSDPrintDesignSection000 (GUID, ParentGuid, Number , IsRepeated, Type, RowsCount, ColumnsCount) " +
                                                                      "VALUES(@p1, @p2, @p3, @p4, @p5, @p6, @p7)", connection))
                    {
                        command.CommandType = CommandType.Text;
                        // Id becomes the row's GUID, which Update and Delete later use to find the
                        // row again.
                        command.Parameters.AddWithValue("@p1", section.Id);
                        command.Parameters.AddWithValue("@p2", section.DesignId);
                        command.Parameters.AddWithValue("@p3", section.Number);
                        command.Parameters.AddWithValue("@p4", section.IsRepeated);
                        // SectionType is the integer GetAll later casts back to PrintSectionType
                        // and switches on to choose the section class.
                        command.Parameters.AddWithValue("@p5", section.SectionType);
                        // Rows and columns come from the section's default layout, so
                        // DefaultSectionLayout must be set before calling Add. A null here throws
                        // a NullReferenceException, which the catch turns into the error box and a
                        // false result.
                        command.Parameters.AddWithValue("@p6", section.DefaultSectionLayout.RowsCount);
                        command.Parameters.AddWithValue("@p7", section.DefaultSectionLayout.ColumnsCount);

                        // The connection opens only after all parameters are bound, so it stays
                        // open for just the single statement.
                        connection.Open();
                        command.ExecuteNonQuery();
                        command.Dispose();
                        connection.Close();
                    }

                    // The result does not depend on how many rows the INSERT affected. Any outcome
                    // that does not throw counts as success.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Shows the localized save-error text with the exception message as detail. The
                // false result on the next line is the caller's only sign that nothing was stored.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Changes only the layout size of an existing section row. Returns true when the statement
        /// runs without throwing, and false after showing the error box otherwise.
        /// </summary>
        public bool Update(PrintSection section)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(FileInfo.ConnectionString))
                {
                    // Only RowsCount and ColumnsCount are written. Number, IsRepeated and Type
                    // keep their stored values no matter what the passed section holds.
                    using (SqlCommand command = new SqlCommand("UPDATE POSSDPrintDesignSection000 SET RowsCount=@p3, ColumnsCount= @p4 " +
                                                                      "WHERE GUID = @p1 AND ParentGuid = @p2", connection))
                    {
                        command.CommandType = CommandType.Text;
                        // The row must match on both GUID and ParentGuid. If the section's
                        // DesignId differs from the stored parent, no row is updated, yet the
                        // method still returns true because the affected-row count is ignored.
                        command.Parameters.AddWithValue("@p1", section.Id);
                        command.Parameters.AddWithValue("@p2", section.DesignId);
                        // As in Add, a null DefaultSectionLayout throws here, ending in the error
                        // box and a false result.
                        command.Parameters.AddWithValue("@p3", section.DefaultSectionLayout.RowsCount);
                        command.Parameters.AddWithValue("@p4", section.DefaultSectionLayout.ColumnsCount);

                        connection.Open();
                        command.ExecuteNonQuery();
                        command.Dispose();
                        connection.Close();
                    }
                    // True means the statement ran, not that a row changed. With zero matching
                    // rows the result is still true.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes a section row by its GUID alone, whatever design it belongs to. Returns nothing,
        /// so a caller cannot tell success from a failure that was only shown to the user.
        /// </summary>
        public void Delete(Guid id)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(FileInfo.ConnectionString))
                {
                    // A GUID that matches no row is not an error. The DELETE affects zero rows and
                    // the method returns normally.
                    using (SqlCommand command = new SqlCommand("DELETE FROM  POSSDPrintDesignSection000 WHERE GUID = @p1", connection))
                    {
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@p1", id);
                        connection.Open();
                        command.ExecuteNonQuery();
                        command.Dispose();
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported with the same save-error text and then swallowed, so
                // execution continues in the caller as if the delete had worked.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
        }

        /// <summary>
        /// Loads every section of one design, ordered by Number, as concrete PrintSection
        /// subclasses. Rows whose section type has no class for the design's type are left out. On
        /// an error it returns the sections read before the failure, or an empty list.
        /// </summary>
        public List<PrintSection> GetAll(Guid layoutGuid)
        {
            var sections = new List<PrintSection>();

            // PD.Type follows the seven PDS columns, so it arrives at ordinal 7. ORDER BY Number
            // puts the list in Number order; rows that are skipped leave gaps in that order rather
            // than renumbering it.
            var query = "SELECT PDS.* , PD.Type FROM  POSSDPrintDesignSection000 AS PDS INNER JOIN POSSDPrintDesign000 AS PD ON (PD.GUID = PDS.ParentGUID) WHERE PDS.ParentGuid = @p1 ORDER BY PDS.NUMBER";

            PrintSection section;

            // The starting value is replaced on every row by the design type read at ordinal 7, so
            // it never decides which class is built.
            PrintDesignType printDesignType = PrintDesignType.Sales;

            // Read once per GetAll and passed to every section and layout constructor below. This
            // call sits outside the try, so an exception from it reaches the caller instead of the
            // error box.
            bool isGCCEnabled = new PrintDesignRepository().IsGCCSystemEnabled();

            try
            {
                using (SqlConnection connection = new SqlConnection(FileInfo.ConnectionString))
                {
                    using (SqlCommand command = new SqlCommand(query, connection))
                    {
                        connection.Open();
                        command.CommandType = CommandType.Text;
                        command.Parameters.AddWithValue("@p1", layoutGuid);
                        // The reader is read forward only. Each row is fully consumed inside one
                        // loop pass before Read moves on.
                        SqlDataReader reader = command.ExecuteReader();

                        while (reader.Read())
                        {
                            // Reset on each row, so a section/design pair with no matching case
                            // leaves null and the check after the switch drops the row instead of
                            // adding the previous row's section again.
                            section = null;

                            // GetSqlInt32(7).Value throws SqlNullValueException when the design's
                            // Type is NULL. The catch then stops the loop, and only the sections
                            // already collected are returned.
                            printDesignType = (PrintDesignType)reader.GetSqlInt32(7).Value;

                            // The section type comes straight from the integer at ordinal 4. A
                            // value with no case below, or a NULL that makes GetInt32 throw,
                            // produces no section for that row.
                            switch ((PrintSectionType)reader.GetInt32(4))
                            {
                                // Header sections exist for all four design types handled here.
                                // Sales, SalesOrder and DriverOrdersSummary share
                                // HeaderPrintSection, while SalesReturnCoupon gets its own class.
                                case PrintSectionType.Header:

                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.Sales:
                                            // Every branch fills the same fields in the same way:
                                            // ordinal 0 as Id, 2 as Number, 3 as IsRepeated
                                            // through Convert.ToBoolean, 4 as SectionType through
                                            // ConverterHelper, and 5 and 6 as the layout's rows
                                            // and columns. DesignId comes from the argument, which
                                            // the WHERE clause makes equal to the row's
                                            // ParentGuid.
                                            section = new HeaderPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                ResourceText = LocalizationHelper.GetTextValue("HeaderInfo"),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new HeaderPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;

                                        // ReturnCouponHeaderPrintSection takes no isGCCEnabled
                                        // argument, but its default layout still gets the flag
                                        // like every other layout.
                                        case PrintDesignType.SalesReturnCoupon:
                                            section = new ReturnCouponHeaderPrintSection
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                ResourceText = LocalizationHelper.GetTextValue("HeaderInfo"),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new HeaderPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                        // A SalesOrder header is built exactly like a Sales
                                        // header. Only the design type that led here differs.
                                        case PrintDesignType.SalesOrder:
                                            section = new HeaderPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                ResourceText = LocalizationHelper.GetTextValue("HeaderInfo"),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new HeaderPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                        // DriverOrdersSummary also reuses HeaderPrintSection. Its
                                        // own header-like class is built under DeliveryInfo
                                        // further down.
                                        case PrintDesignType.DriverOrdersSummary:
                                            section = new HeaderPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                ResourceText = LocalizationHelper.GetTextValue("HeaderInfo"),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new HeaderPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                    }

                                    break;
                                // TicketInfo rows produce a section only for Sales and
                                // SalesReturnCoupon designs. For SalesOrder or
                                // DriverOrdersSummary, section stays null and the row is dropped.
                                case PrintSectionType.TicketInfo:

                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.Sales:
                                            // The resource text is the localized "TicketInfo"
                                            // string, set per instance here rather than chosen
                                            // inside the section class.
                                            section = new TicketInfoPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("TicketInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new TicketInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;

                                        // The return-coupon variant has no isGCCEnabled argument.
                                        // It reuses TicketInfoPrintSectionLayout, the same layout
                                        // the Sales variant uses.
                                        case PrintDesignType.SalesReturnCoupon:
                                            section = new ReturnCouponTicketInfoPrintSection
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("TicketInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new TicketInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                    }


                                    break;
                                // Materials rows produce a section only for Sales and SalesOrder
                                // designs. The other design types get nothing for this section
                                // type.
                                case PrintSectionType.Materials:

                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.Sales:
                                            section = new MaterialInfoPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("MaterialsInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new MaterialInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                        // Same class as the Sales case but with isOrder set to
                                        // true and the "OrderItemInfo" text. For example, a
                                        // SalesOrder design stored as Header (1), TicketInfo (2),
                                        // Materials (3) loads as a HeaderPrintSection and this
                                        // order-flavored materials section, with TicketInfo
                                        // dropped.
                                        case PrintDesignType.SalesOrder:
                                            section = new MaterialInfoPrintSection(isGCCEnabled, isOrder: true)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("OrderItemInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new MaterialInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                    }

                                    break;
                                // Totals get a different class for each of Sales, SalesOrder and
                                // DriverOrdersSummary, all sharing TotalPrintSectionLayout. A
                                // SalesReturnCoupon design has no Totals case, so such a row is
                                // skipped.
                                case PrintSectionType.Totals:

                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.Sales:
                                            section = new TicketTotalPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new TotalPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                },
                                                ResourceText = LocalizationHelper.GetTextValue("Totals")
                                            };
                                            break;
                                        // SalesOrderTotalPrintSection replaces
                                        // TicketTotalPrintSection for order designs. Layout and
                                        // text are identical to the Sales case.
                                        case PrintDesignType.SalesOrder:
                                            section = new SalesOrderTotalPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new TotalPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                },
                                                ResourceText = LocalizationHelper.GetTextValue("Totals")
                                            };
                                            break;
                                        // DriverOrdersSummaryTotalPrintSection is the third totals
                                        // class. It also uses the localized "Totals" text.
                                        case PrintDesignType.DriverOrdersSummary:
                                            section = new DriverOrdersSummaryTotalPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new TotalPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                },
                                                ResourceText = LocalizationHelper.GetTextValue("Totals")
                                            };
                                            break;
                                    }

                                    break;
                                // DeliveryInfo applies only to SalesOrder and DriverOrdersSummary
                                // designs. Sales and SalesReturnCoupon designs skip these rows.
                                case PrintSectionType.DeliveryInfo:

                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.SalesOrder:
                                            section = new DeliveryInfoPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new DeliveryInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                },
                                                ResourceText = LocalizationHelper.GetTextValue("DeliveryInfo")
                                            };
                                            break;
                                        // For driver order summaries this stored section type
                                        // becomes DriverOrdersSummaryHeaderPrintSection. It keeps
                                        // the DeliveryInfo layout and the "DeliveryInfo" resource
                                        // text.
                                        case PrintDesignType.DriverOrdersSummary:
                                            section = new DriverOrdersSummaryHeaderPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new DeliveryInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                },
                                                ResourceText = LocalizationHelper.GetTextValue("DeliveryInfo")
                                            };
                                            break;
                                    }

                                    break;
                                // Footer is the one section type with a case for every one of the
                                // four design types, so footer rows of those designs are never
                                // skipped.
                                case PrintSectionType.Footer:
                                    switch(printDesignType)
                                    {
                                        case PrintDesignType.Sales:
                                            section = new FooterPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("FooterInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new FooterPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;

                                        // Return coupons get their own footer class, built without
                                        // the isGCCEnabled argument.
                                        case PrintDesignType.SalesReturnCoupon:
                                            section = new ReturnCouponFooterPrintSection
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("FooterInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new FooterPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                        // SalesOrder and DriverOrdersSummary share
                                        // TicketFooterPrintSection, while Sales uses
                                        // FooterPrintSection. All four footer cases use
                                        // FooterPrintSectionLayout.
                                        case PrintDesignType.SalesOrder:
                                            section = new TicketFooterPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("FooterInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new FooterPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                        case PrintDesignType.DriverOrdersSummary:
                                            section = new TicketFooterPrintSection(isGCCEnabled)
                                            {
                                                Id = reader.GetGuid(0),
                                                DesignId = layoutGuid,
                                                ResourceText = LocalizationHelper.GetTextValue("FooterInfo"),
                                                Number = reader.GetInt32(2),
                                                IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                                SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                                DefaultSectionLayout = new FooterPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                                {
                                                    RowsCount = reader.GetInt32(5),
                                                    ColumnsCount = reader.GetInt32(6)
                                                }
                                            };
                                            break;
                                    }


                                    break;
                                // OrderInfo is honored only in SalesOrder designs. In any other
                                // design the row yields null and is dropped.
                                case PrintSectionType.OrderInfo:

                                    if (printDesignType == PrintDesignType.SalesOrder)
                                    {
                                        // Uses TicketInfoPrintSectionLayout as its default layout
                                        // rather than a layout class of its own.
                                        section = new SalesOrderInfoPrintSection(isGCCEnabled)
                                        {
                                            Id = reader.GetGuid(0),
                                            DesignId = layoutGuid,
                                            ResourceText = LocalizationHelper.GetTextValue("OrderInfo"),
                                            Number = reader.GetInt32(2),
                                            IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                            SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                            DefaultSectionLayout = new TicketInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                            {
                                                RowsCount = reader.GetInt32(5),
                                                ColumnsCount = reader.GetInt32(6)
                                            }
                                        };
                                    }

                                    break;
                                // DriverOrdersSummaryInfo is honored only in DriverOrdersSummary
                                // designs. It also uses TicketInfoPrintSectionLayout and the
                                // localized "DriverOrdersSummary" text.
                                case PrintSectionType.DriverOrdersSummaryInfo:

                                    if (printDesignType == PrintDesignType.DriverOrdersSummary)
                                    {
                                        section = new DriverOrdersSummaryInfoPrintSection(isGCCEnabled)
                                        {
                                            Id = reader.GetGuid(0),
                                            DesignId = layoutGuid,
                                            ResourceText = LocalizationHelper.GetTextValue("DriverOrdersSummary"),
                                            Number = reader.GetInt32(2),
                                            IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                            SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                            DefaultSectionLayout = new TicketInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                            {
                                                RowsCount = reader.GetInt32(5),
                                                ColumnsCount = reader.GetInt32(6)
                                            }
                                        };
                                    }

                                    break;
                                // CustomerInfo does not check the design type, so a row of this
                                // section type always yields a section whichever design it belongs
                                // to.
                                case PrintSectionType.CustomerInfo:

                                    // The class and its layout are named with the full Model.Sales
                                    // path because neither namespace is imported at the top of the
                                    // file.
                                    section = new Model.Sales.Sections.CustomerInfoPrintSection(isGCCEnabled)
                                    {
                                        Id = reader.GetGuid(0),
                                        DesignId = layoutGuid,
                                        ResourceText = LocalizationHelper.GetTextValue("CustomerInfo"),
                                        Number = reader.GetInt32(2),
                                        IsRepeated = Convert.ToBoolean(reader.GetValue(3)),
                                        SectionType = (reader.IsDBNull(4)) ? PrintSectionType.Header : ConverterHelper.ConvertToPrintSectionType(reader.GetInt32(4)),
                                        DefaultSectionLayout = new Model.Sales.SectionLayouts.CustomerInfoPrintSectionLayout(null, string.Empty, isGCCEnabled)
                                        {
                                            RowsCount = reader.GetInt32(5),
                                            ColumnsCount = reader.GetInt32(6)
                                        }
                                    };
                                    break;
                            }

                            // Null marks a section/design pair with no case above. Skipping it
                            // keeps unsupported rows out of the list without failing the whole
                            // load.
                            if (section != null)
                            {
                                sections.Add(section);
                            }
                        }

                        // Both are disposed again when their using blocks end. The reader is never
                        // closed explicitly, so it stays open until the connection closes here.
                        command.Dispose();
                        connection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while connecting or reading shows the error box and ends the loop.
                // Sections added before the failure stay in the list.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }

            // Never null. A design with no rows, or a failure before the first row, returns an
            // empty list.
            return sections;
        }


    }
}

/*
 * Stores print-design section items in a SQL Server table through ADO.NET and rebuilds them from
 * it. Each database method opens its own connection from Net.App.FileInfo.ConnectionString, runs
 * one parameterized command, and closes the connection, so no connection state is shared between
 * calls. Add and Update write the item's identity, parent section, grid cell and style XML from
 * StyleHelper.WrietXml. GetAll reads rows back by section and turns them into typed items through
 * PrintSectionItemFactory and StyleHelper.ReadXml, reading columns by the position Add writes them
 * in. Each database method catches every exception and shows it in a message box rather than
 * rethrowing, then returns false, the items read so far, or nothing.
 */
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;

namespace Valvovo.PosSmartDevice.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]

    public partial class PrintSectionItemRepository : IPrintSectionItemRepository, IRepository<PrintSectionItem>
    {
        /// <summary>
        /// Inserts one new row and returns true if the command ran. Section and ItemLayout must be
        /// set, because they are dereferenced while the parameters are built. A null there throws,
        /// the exception is caught, and the method returns false.
        /// </summary>
        public bool Add(PrintSectionItem item)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("INSERT INTO POSSDPrintDesignSectionItem000 (GUID, ParentGuid, Number , [Key], Value, Type, RowNumber, ColumnNumber, RowSpan, ColumnSpan, Style) " +
                                                                                        "VALUES(@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", con))
                    {
                        cmd.CommandType = CommandType.Text;
                        // Parameters @p1 to @p11 match the INSERT column list by position: for
                        // example, @p7 becomes RowNumber and @p10 becomes ColumnSpan.
                        cmd.Parameters.AddWithValue("@p1", item.Id);
                        cmd.Parameters.AddWithValue("@p2", item.Section.Id);
                        cmd.Parameters.AddWithValue("@p3", item.Number);
                        cmd.Parameters.AddWithValue("@p4", item.Key);
                        cmd.Parameters.AddWithValue("@p5", item.Value);
                        cmd.Parameters.AddWithValue("@p6", item.Type);
                        cmd.Parameters.AddWithValue("@p7", item.ItemLayout.Row);
                        cmd.Parameters.AddWithValue("@p8", item.ItemLayout.Column);
                        cmd.Parameters.AddWithValue("@p9", item.ItemLayout.RowSpan);
                        cmd.Parameters.AddWithValue("@p10", item.ItemLayout.ColumnSpan);
                        // Style stores the text that StyleHelper.WrietXml produces for the item.
                        // GetAll passes the same column back to StyleHelper.ReadXml.
                        cmd.Parameters.AddWithValue("@p11", StyleHelper.WrietXml(item));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        con.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Connection, parameter and execution failures all end here. The user sees the
                // localized save error with the exception message, and the caller only sees false.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds a bm000 row that pairs a name with an item GUID. Because the method returns
        /// nothing, a failure is visible only through the message box.
        /// </summary>
        public void SaveImage(String imageUrl, Guid itemGuid)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("INSERT INTO bm000 (Name, GUID) VALUES(@p1, @p2)", con))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@p1", imageUrl);
                        cmd.Parameters.AddWithValue("@p2", itemGuid);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
        }

        public bool SaveImageUrl()
        {
            return true;
        }

        /// <summary>
        /// Rewrites an existing row's value, type, grid cell and style, matching on both GUID and
        /// ParentGuid. Number and Key are not in the SET list, so they keep the values Add wrote.
        /// The affected-row count is not checked, so the method returns true even when no row
        /// matches.
        /// </summary>
        public bool Update(PrintSectionItem item)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("UPDATE POSSDPrintDesignSectionItem000 SET  Value = @p3, Type = @p4, RowNumber = @p5, ColumnNumber = @p6, RowSpan = @p7, ColumnSpan= @p8, Style = @p9 " +
                                                                                                                " WHERE GUID = @p1 AND ParentGuid = @p2", con))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@p1", item.Id);
                        // Filtering on ParentGuid means an item whose Section now has a different
                        // Id matches no row.
                        cmd.Parameters.AddWithValue("@p2", item.Section.Id);
                        cmd.Parameters.AddWithValue("@p3", item.Value);
                        cmd.Parameters.AddWithValue("@p4", item.Type);
                        cmd.Parameters.AddWithValue("@p5", item.ItemLayout.Row);
                        cmd.Parameters.AddWithValue("@p6", item.ItemLayout.Column);
                        cmd.Parameters.AddWithValue("@p7", item.ItemLayout.RowSpan);
                        cmd.Parameters.AddWithValue("@p8", item.ItemLayout.ColumnSpan);
                        cmd.Parameters.AddWithValue("@p9", StyleHelper.WrietXml(item));
                        con.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        con.Close();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes the row by GUID alone, whatever section it belongs to. An unknown id deletes
        /// nothing and raises no error.
        /// </summary>
        public void Delete(Guid id)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("DELETE POSSDPrintDesignSectionItem000 WHERE Guid = @p1", con))
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@p1", id);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
        }

        /// <summary>
        /// Returns true when at least one row has this GUID. It returns false both when no row has
        /// it and when the query throws, so false alone does not show which case happened.
        /// </summary>
        public bool Find(Guid id)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("SELECT * FROM  POSSDPrintDesignSectionItem000 WHERE Guid = @p1", con))
                    {
                        con.Open();
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@p1", id);

                        SqlDataReader reader = cmd.ExecuteReader();

                        if (reader.Read())
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Loads every item whose ParentGuid is the given section's Id, in the order the reader
        /// returns rows. If no row matches, the list is empty.
        /// </summary>
        public List<PrintSectionItem> GetAll(PrintSection section)
        {
            var printSectionItems = new List<PrintSectionItem>();

            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("SELECT * FROM  POSSDPrintDesignSectionItem000 WHERE ParentGuid = @p1", con))
                    {
                        con.Open();
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.AddWithValue("@p1", section.Id);

                        var dataReader = cmd.ExecuteReader();
                        PrintSectionItem itemToAdd = null;

                        while (dataReader.Read())
                        {
                            // The integer in column 5 decides which concrete item class the
                            // factory creates. The section is passed in the argument array, so
                            // each item is bound to the section it was loaded for.
                            itemToAdd = PrintSectionItemFactory.GetPrintSectionItem(ConverterHelper.ConvertToPrintSectionItemType(dataReader.GetInt32(5)), new object[] { section });
                            itemToAdd.Id = dataReader.GetGuid(0);
                            // Every item loaded here is marked as selected.
                            itemToAdd.IsSelected = true;
                            itemToAdd.Number = dataReader.GetInt32(2);
                            // A null Key column falls back to PrintSectionItemKey.Normal.
                            // Otherwise the stored string is converted to a key.
                            itemToAdd.Key = dataReader.IsDBNull(3) ? PrintSectionItemKey.Normal : ConverterHelper.ConvertToPrintItemKey(dataReader.GetString(3));
                            itemToAdd.Value = dataReader.GetString(4);
                            itemToAdd.Type = dataReader.IsDBNull(5) ? PrintSectionItemType.Text : ConverterHelper.ConvertToPrintSectionItemType(dataReader.GetInt32(5));
                            // Column positions follow Add's column list: 0 GUID, 1 ParentGuid, 2
                            // Number, 3 Key, 4 Value, 5 Type, 6 to 9 the grid cell, and 10 Style.
                            itemToAdd.ItemLayout = new PrintSectionItemLayout { Row = dataReader.GetInt32(6), Column = dataReader.GetInt32(7), RowSpan = dataReader.GetInt32(8), ColumnSpan = dataReader.GetInt32(9) };
                            // ReadXml gets the item itself and the Style text from column 10, so
                            // it is the step that gives the loaded item its style.
                            StyleHelper.ReadXml(itemToAdd, dataReader.GetString(10));

                            printSectionItems.Add(itemToAdd);
                        }
                        cmd.Dispose();
                        con.Close();
                    }
                }
                return printSectionItems;
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
                // Items read before the exception are kept. If the third row throws, for example,
                // the caller receives the first two items.
                return printSectionItems;
            }
        }

        /// <summary>
        /// Renames the bm000 row whose GUID matches. If no row matches, nothing changes and no
        /// error is shown.
        /// </summary>
        public void UpdateImage(String imageUrl, Guid itemGuid)
        {
            try
            {
                using (var con = new SqlConnection(Net.App.FileInfo.ConnectionString))
                {
                    using (var cmd = new SqlCommand("UPDATE bm000 SET Name = @p1 WHERE GUID = @p2", con))
                    {
                        cmd.CommandType = CommandType.Text;

                        cmd.Parameters.AddWithValue("@p1", imageUrl);
                        cmd.Parameters.AddWithValue("@p2", itemGuid);

                        con.Open();
                        cmd.ExecuteNonQuery();
                        cmd.Dispose();
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
        }
    }
}

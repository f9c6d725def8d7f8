/*
 * Saves and loads additional-copy print settings, each a header with a list of material groups and
 * a list of station links, in SQL Server. Add and Update write the header, groups and stations in
 * one transaction on one connection. Each step runs as one batched statement built from the
 * models' ToSQL methods, and the transaction commits only when every step's affected-row count
 * passes its check. Find and GetAll(Guid) call stored procedures that return three result sets,
 * which LoadData joins back into headers with their child lists. Caught errors show a localized
 * message box and become false or null instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;
using static Valvovo.Net.App;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;

namespace Valvovo.PosSmartDevice.Data
{

    [Obfuscation(Exclude = true, ApplyToMembers = true)]

    public class AdditionalCopyPrintSettingRepository : IAdditionalCopyPrintSettingRespository
    {
        /// <summary>
        /// Connection string shared by every method of the instance; it is set once in a
        /// constructor and never changed afterwards.
        /// </summary>
        string DbConnectionStr;
        /// <summary>
        /// Uses the connection string the application exposes globally.
        /// </summary>
        public AdditionalCopyPrintSettingRepository()
        {

            DbConnectionStr = Valvovo.Net.App.FileInfo.ConnectionString;
        }
        /// <summary>
        /// Lets the caller choose the database instead of the application-wide connection string.
        /// </summary>
        public AdditionalCopyPrintSettingRepository(string connectionStr)
        {
            this.DbConnectionStr = connectionStr;
        }
        /// <summary>
        /// Inserts the header, then all material groups, then all station links, and commits only
        /// if the header insert affects exactly one row and each child batch affects exactly one
        /// row per item. Example: with 3 groups and 2 stations, the three ExecuteNonQuery calls
        /// must return 1, 3 and 2; a group batch returning 2 sets ret to false and the whole insert
        /// is rolled back. Returns true only after a commit.
        /// </summary>
        public bool Add(AdditionalCopyPrintSetting model)
        {
            StringBuilder sb = new StringBuilder();
            bool ret = true;

            try
            {
                using (SqlConnection connection = new SqlConnection(DbConnectionStr))
                {
                    connection.Open();

                    // One transaction spans all three steps, so a failure in a later step also
                    // undoes the header row written in an earlier step.
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                cmd.Connection = connection;
                                cmd.Transaction = transaction;
                                cmd.CommandType = CommandType.Text;

                                // The same builder is reused for every step, which is why it is
                                // cleared before each batch; otherwise earlier statements would be
                                // sent again.
                                sb.Append(model.ToSQLInsert());

                                cmd.CommandText = sb.ToString();
                                ret = cmd.ExecuteNonQuery() == 1;

                                if (ret)
                                {
                                    // A null or empty group list skips this step and leaves ret
                                    // true, so a header with no groups can still be saved.
                                    if (model.PrintSettingMatGroups != null && model.PrintSettingMatGroups.Count > 0)
                                    {
                                        sb.Clear();

                                        foreach (var detailData in model.PrintSettingMatGroups)
                                        {
                                            // All group inserts are joined into one command. The
                                            // count ExecuteNonQuery returns covers the whole
                                            // batch, so every insert has to affect exactly one row
                                            // for the equality check to hold.
                                            sb.Append(detailData.ToSQLInsert());
                                        }

                                        cmd.CommandText = sb.ToString();
                                        var detailsRes = cmd.ExecuteNonQuery();
                                        if (detailsRes != model.PrintSettingMatGroups.Count)
                                        {
                                            ret = false;
                                        }
                                    }

                                    if (ret)
                                    {
                                        sb.Clear();

                                        // Unlike the group list, the station list is read without
                                        // a null check, so callers must supply a non-null
                                        // collection.
                                        foreach (var selectedStation in model.StationAdditionalCopyPrintSettings)
                                        {
                                            sb.Append(selectedStation.ToSQLInsert());
                                        }

                                        cmd.CommandText = sb.ToString();
                                        var detailsRes = cmd.ExecuteNonQuery();
                                        if (detailsRes != model.StationAdditionalCopyPrintSettings.Count)
                                        {
                                            ret = false;
                                        }

                                    }

                                }

                                // Reached when no exception occurred. Commit or rollback depends
                                // only on the row-count checks above.
                                if (ret)
                                {
                                    transaction.Commit();
                                }
                                else
                                {
                                    transaction.Rollback();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rolls back whatever part of the batch already ran before reporting
                            // the error, so no partial setting stays in the database.
                            transaction.Rollback();
                            ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                            ret = false;
                        }

                    }

                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction, such as opening the connection or
                // starting the transaction.
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                ret = false;
            }

            return ret;
        }
        /// <summary>
        /// Removes a setting through a stored procedure keyed by the model's GUID. Returns true
        /// when the procedure reports at least one affected row. Zero rows, for example an unknown
        /// GUID, gives false, and so does an exception after its message is shown.
        /// </summary>
        public bool Delete(AdditionalCopyPrintSetting model)
        {
            string sql = "prcPOSSD_AdditionalCopyPrintSetting_Delete";
            bool ret = true;

            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("@additionalCopyPSGUID", model.GUID);

                var sqlHelper = new SQLHelper(this.DbConnectionStr);
                var result = sqlHelper.ExecuteNonQuery(sql, CommandType.StoredProcedure, dictionary);

                if (result > 0)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                ret = false;
            }

            return ret;
        }
        public void Delete(Guid id)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Loads one setting with its groups and stations by GUID. Returns null when nothing
        /// matches, when the procedure's result does not have the three expected tables, or after
        /// an error. If several headers came back, only the first is used.
        /// </summary>
        public AdditionalCopyPrintSetting Find(Guid id)
        {
            List<AdditionalCopyPrintSetting> psDataList = null;
            DataSet psData = new DataSet();

            Dictionary<string, object> dictionary;
            AdditionalCopyPrintSetting printSetting = null;

            string sql = "prcPOSSD_AdditionalCopyPrintSetting_Get";

            try
            {
                dictionary = new Dictionary<string, object>();
                dictionary.Add("@PSGUID", id);

                var sqlHelper = new SQLHelper(this.DbConnectionStr);

                psData = sqlHelper.ExecuteDataSet(sql, CommandType.StoredProcedure, dictionary);

                psDataList = LoadData(psData);
                if (psDataList != null && psDataList.Count > 0)
                {
                    printSetting = psDataList[0];
                }

            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return printSetting;
        }
        /// <summary>
        /// Rewrites an existing setting in one transaction. The header update must affect exactly
        /// one row. The groups are replaced by a delete-by-parent followed by fresh inserts in one
        /// batch. Each station link is written as a delete followed by an insert. Because the
        /// deletes add to the reported row count, the child checks only require at least one row
        /// per item. Example: a header that had 4 groups and is saved with 2 reports 4 + 2 = 6,
        /// which passes because 6 is not below 2.
        /// </summary>
        public bool Update(AdditionalCopyPrintSetting model)
        {
            StringBuilder sb = new StringBuilder();
            bool ret = true;

            try
            {
                using (SqlConnection connection = new SqlConnection(DbConnectionStr))
                {
                    connection.Open();

                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            using (SqlCommand cmd = new SqlCommand())
                            {
                                cmd.Connection = connection;
                                cmd.Transaction = transaction;
                                cmd.CommandType = CommandType.Text;

                                sb.Append(model.ToSQLUpdate());

                                cmd.CommandText = sb.ToString();
                                ret = cmd.ExecuteNonQuery() == 1;

                                if (ret)
                                {
                                    // A null group list skips the replacement entirely, so the
                                    // stored groups stay as they are. Compare the empty-list case
                                    // described below.
                                    if (model.PrintSettingMatGroups != null)
                                    {
                                        sb.Clear();
                                        // The delete-by-parent statement clears every group of the
                                        // header before re-inserting, so an empty list removes
                                        // them all.
                                        sb.Append(new AdditionalCopyPrintSettingDetail { AdditionalCopyPrintSettingGUID = model.GUID }.ToSQLDeleteByParent());

                                        foreach (var detailData in model.PrintSettingMatGroups)
                                        {
                                            sb.Append(detailData.ToSQLInsert());
                                        }

                                        cmd.CommandText = sb.ToString();
                                        var detailsRes = cmd.ExecuteNonQuery();
                                        if (detailsRes < model.PrintSettingMatGroups.Count)
                                        {
                                            ret = false;
                                        }
                                    }

                                    if (ret)
                                    {
                                        sb.Clear();

                                        // Every station adds a delete and an insert to the same
                                        // batch. As with the groups, the station list must not be
                                        // null here.
                                        foreach (var selectedStation in model.StationAdditionalCopyPrintSettings)
                                        {
                                            sb.Append(selectedStation.ToSQLDelete());
                                            sb.Append(selectedStation.ToSQLInsert());
                                        }

                                        cmd.CommandText = sb.ToString();
                                        var detailsRes = cmd.ExecuteNonQuery();
                                        if (detailsRes < model.StationAdditionalCopyPrintSettings.Count)
                                        {
                                            ret = false;
                                        }
                                    }
                                }

                                if (ret)
                                {
                                    transaction.Commit();
                                }
                                else
                                {
                                    transaction.Rollback();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // There is no explicit rollback in this catch. The transaction was not
                            // committed, and disposing it at the end of its using block rolls it
                            // back.
                            ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                            ret = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
                ret = false;
            }

            return ret;
        }
        public IEnumerable<AdditionalCopyPrintSetting> GetAll()
        {
            return new List<AdditionalCopyPrintSetting>();
        }
        /// <summary>
        /// Turns a three-table result into settings: table 0 holds headers, table 1 holds material
        /// groups and table 2 holds station links. Children are attached to a header when their
        /// AdditionalCopyPSGUID equals that header's GUID. Example: a header G with two matching
        /// rows in table 1 and one in table 2 becomes one setting with 2 groups and 1 station. A
        /// null data set or any other table count returns null rather than an empty list.
        /// </summary>
        List<AdditionalCopyPrintSetting> LoadData(DataSet dataSet)
        {
            List<AdditionalCopyPrintSetting> psDataList = null;
            AdditionalCopyPrintSetting psData = null;

            DataTable detailTable = null;
            DataTable stationTable = null;

            DataRow[] rows;

            if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count == 3)
            {
                psDataList = new List<AdditionalCopyPrintSetting>();

                var data = dataSet.Tables[0];
                detailTable = dataSet.Tables[1];
                stationTable = dataSet.Tables[2];

                foreach (DataRow dr in data.Rows)
                {
                    psData = new AdditionalCopyPrintSetting();
                    // Load must fill GUID first, because the two child filters below are built
                    // from it.
                    psData.Load(dr);

                    // DataTable.Select filters in memory on a string expression with the GUID
                    // quoted as text. The child collections are appended to directly, so a newly
                    // constructed setting must already hold non-null lists.
                    rows = detailTable.Select("AdditionalCopyPSGUID = '" + psData.GUID + "'");
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (DataRow dr2 in rows)
                        {
                            var psdetailData = new AdditionalCopyPrintSettingDetail();
                            psdetailData.Load(dr2);
                            psData.PrintSettingMatGroups.Add(psdetailData);
                        }
                    }

                    rows = stationTable.Select("AdditionalCopyPSGUID = '" + psData.GUID + "'");
                    if (rows != null && rows.Length > 0)
                    {
                        foreach (DataRow dr2 in rows)
                        {
                            var stationData = new StationAdditionalCopyPrintSetting();
                            stationData.Load(dr2);
                            psData.StationAdditionalCopyPrintSettings.Add(stationData);
                        }
                    }

                    psDataList.Add(psData);
                }

            }
            return psDataList;

        }

        /// <summary>
        /// Copies settings to one station from the stations named in sourceStationGuidList. The
        /// list is passed as a single string, in whatever format the import procedure expects.
        /// Returns true only when the procedure reports affected rows; zero rows or an error gives
        /// false.
        /// </summary>
        public bool Import(Guid destinationStationGuid, string sourceStationGuidList)
        {
            bool ret = false;
            Dictionary<string, object> parametersDict;
            string sql = "prcPOSSDAdditionalCopyPrintSetting_import";

            try
            {
                parametersDict = new Dictionary<string, object>();
                parametersDict.Add("@DestinationStationGUID", destinationStationGuid);
                parametersDict.Add("@SourceStationGuidList", sourceStationGuidList);

                var sqlHelper = new SQLHelper(this.DbConnectionStr);

                var result = sqlHelper.ExecuteNonQuery(sql, CommandType.StoredProcedure, parametersDict);
                if (result > 0)
                {
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return ret;
        }

        /// <summary>
        /// Lists the POS stations the association procedure returns, leaving out
        /// excludeStationGuid. The result must contain exactly one table. Any other shape, or an
        /// error, returns null, while an empty table gives an empty list.
        /// </summary>
        public List<POSStation> GetAssociatedPOSList(Guid excludeStationGuid)
        {
            List<POSStation> posStationList = null;

            DataSet psData = new DataSet();

            Dictionary<string, object> dictionary;

            string sql = "prcPOSSDRelatedAdditionalCopyPrintSetting_GetAssociatedPOSStation";

            try
            {
                dictionary = new Dictionary<string, object>();
                dictionary.Add("@ExcludeStationGUID", excludeStationGuid);

                var sqlHelper = new SQLHelper(this.DbConnectionStr);

                psData = sqlHelper.ExecuteDataSet(sql, CommandType.StoredProcedure, dictionary);
                if (psData != null && psData.Tables != null && psData.Tables.Count == 1)
                {
                    posStationList = new List<POSStation>();
                    foreach (DataRow dr in psData.Tables[0].Rows)
                    {
                        var posStation = new POSStation();
                        posStation.Load(dr);
                        posStationList.Add(posStation);
                    }
                }

            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return posStationList;
        }

        /// <summary>
        /// Lists every setting for the given station using the same three-table format that
        /// LoadData expects. Returns null on error or when the result has an unexpected shape.
        /// </summary>
        public List<AdditionalCopyPrintSetting> GetAll(Guid stationGuid)
        {
            List<AdditionalCopyPrintSetting> psDataList = null;

            DataSet psData = new DataSet();

            Dictionary<string, object> dictionary;

            string sql = "prcPOSSD_AdditionalCopyPrintSetting_GetAll";

            try
            {
                dictionary = new Dictionary<string, object>();
                dictionary.Add("@StationGUID", stationGuid);

                var sqlHelper = new SQLHelper(this.DbConnectionStr);

                psData = sqlHelper.ExecuteDataSet(sql, CommandType.StoredProcedure, dictionary);

                psDataList = LoadData(psData);

            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk($"{LocalizationHelper.GetTextValue("SqlSaveErrorMessage")}", $"{ex.Message}");
            }

            return psDataList;
        }

    }
}

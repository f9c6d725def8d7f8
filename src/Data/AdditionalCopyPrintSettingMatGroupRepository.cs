/*
 * Reads AdditionalCopyPrintSettingMatGroup rows from the database and turns each row into a model
 * object. The connection string is fixed per instance: the parameterless constructor takes the
 * application's FileInfo.ConnectionString, and the other takes one from the caller. One GetAll
 * overload runs query text built by the model with a station filter. The other runs a stored
 * procedure with five parameters. Both hand each DataRow to the model's Load, and database errors
 * are shown to the user in a message box instead of being thrown.
 */
using static Valvovo.Net.App;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Valvovo.PosSmartDevice.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class AdditionalCopyPrintSettingMatGroupRepository : IAdditionalCopyPrintSettingMatGroupRepository
    {
        /// <summary>
        /// Set once by a constructor and used for every SQLHelper created by the query methods.
        /// </summary>
        private string DbConnectionStr;
        public AdditionalCopyPrintSettingMatGroupRepository()
        {
            DbConnectionStr = FileInfo.ConnectionString;
        }

        public AdditionalCopyPrintSettingMatGroupRepository(string connectionStr)
        {
            DbConnectionStr = connectionStr;
        }

        public bool Delete(AdditionalCopyPrintSettingMatGroup model)
        {
            return true;
        }

        public IEnumerable<AdditionalCopyPrintSettingMatGroup> GetAll()
        {
            return new List<AdditionalCopyPrintSettingMatGroup>();
        }

        /// <summary>
        /// Returns null when the query yields no table or fails before the list is created. Returns
        /// an empty list when the table exists but has no rows.
        /// </summary>
        public List<AdditionalCopyPrintSettingMatGroup> GetAll(Guid stationGuid)
        {
            List<AdditionalCopyPrintSettingMatGroup> matGroups = null;
            DataSet ds = new DataSet();
            AdditionalCopyPrintSettingMatGroup matGroup = new AdditionalCopyPrintSettingMatGroup();
            // The station GUID is written into the filter text in its hyphenated string form
            // inside quotes. ToSQLGetAll returns the query text run below.
            string query = matGroup.ToSQLGetAll("StationGUID = '" + stationGuid + "'");
            try
            {
                SQLHelper sqlHelper = new SQLHelper(DbConnectionStr);
                ds = sqlHelper.ExecuteDataSet(query, CommandType.Text, null);

                if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                {
                    matGroups = new List<AdditionalCopyPrintSettingMatGroup>();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // A new model per row is needed; reusing one instance would fill the list
                        // with references to the same object, holding the last row.
                        matGroup = new AdditionalCopyPrintSettingMatGroup();
                        matGroup.Load(dr);
                        matGroups.Add(matGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                // If Load throws partway through, the list created above is returned with the rows
                // loaded so far, not null.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
            return matGroups;
        }

        public List<AdditionalCopyPrintSettingMatGroup> GetAll(Guid stationGuid, Guid additionalCopyPSGuid, Guid pdGuid, int operationType, string groupGuidList)
        {            
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            List<AdditionalCopyPrintSettingMatGroup> matGroups = null;
            DataSet ds = new DataSet();
            AdditionalCopyPrintSettingMatGroup matGroup = new AdditionalCopyPrintSettingMatGroup();
            string storeProcedureName = "prcPOSSDAdditionalCopyPrintSetting_GetUsedGroup";
            try
            {
                parameters.Add("@StationGuid", stationGuid);
                parameters.Add("@AdditionalCopyPSGUID", additionalCopyPSGuid);
                parameters.Add("@PDGuid", pdGuid);
                parameters.Add("@OperationType", operationType);
                parameters.Add("@GRGuidList", groupGuidList);

                SQLHelper sqlHelper = new SQLHelper(DbConnectionStr);
                ds = sqlHelper.ExecuteDataSet(storeProcedureName, CommandType.StoredProcedure, parameters);

                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    matGroups = new List<AdditionalCopyPrintSettingMatGroup>();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        matGroup = new AdditionalCopyPrintSettingMatGroup();
                        matGroup.Load(dr);
                        matGroups.Add(matGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
            return matGroups;
        }

 
    }

}

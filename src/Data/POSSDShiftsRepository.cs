/*
 * Reads shifts, and stores or reads the default layout state of the shift grid. Each operation
 * runs one stored procedure through SQLHelper on the application's FileInfo.ConnectionString.
 * Saved grid state is text: SaveAsDefault trims the last character of each column-state string
 * before storing it, and ReadcolumnsStateDefaultValue splits a stored state on commas back into a
 * list. Database errors are shown in a message box, after which each method returns what it has so
 * far: an empty or partial list, or false.
 */
using static Valvovo.Net.App;
using Valvovo.Net.Interop;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace Valvovo.PosSmartDevice.Data
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class POSSDShiftsRepository : IPOSSDShiftsRepository
    {
        #region IPOSSDShiftsRepository Members

        /// <summary>
        /// The returned list is never null. It is empty when the procedure returns no rows or the
        /// call fails.
        /// </summary>
        public List<Shift> GetShifts(DateTime shiftStartDate)
        {
            var shifts = new List<Shift>();
            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            DataSet ds = new DataSet();
            string storeProcName = "prcPOSSD_Shift_GetShifts";
            parameterList.Add("@ShiftStartDate", shiftStartDate);



            try
            {

                SQLHelper sqlHelper = new SQLHelper(FileInfo.ConnectionString);
                ds = sqlHelper.ExecuteDataSet(storeProcName, CommandType.StoredProcedure, parameterList);

                if (ds != null && ds.Tables != null && ds.Tables.Count > 0
                    && ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        Shift shift = new Shift();
                        shift.Load(dr);
                        shifts.Add(shift);
                    }
                }
            }
            catch (Exception ex)
            {
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
            return shifts;
        }

        /// <summary>
        /// Each column-state string is expected to end in a separator, which is dropped:
        /// "Name,Qty,Price," is stored as "Name,Qty,Price". The order and visibility strings must
        /// not be null or empty, because Remove(Length - 1) then throws. That code runs before the
        /// try block, so the exception reaches the caller.
        /// </summary>
        public bool SaveAsDefault(string columnsOrderState, string columnsVisibilityState, string columnsGroupingState, string columnsFixedState, int filterState)
        {
            int count = 0;
            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            string storeProcName = "prcPOSSD_Shift_SaveShiftGridDefaultState";
            parameterList.Add("@ColumnsOrderState", columnsOrderState.Remove(columnsOrderState.Length - 1));
            parameterList.Add("@ColumnsVisibilityState", columnsVisibilityState.Remove(columnsVisibilityState.Length - 1));
            // Grouping and fixed states may be empty, meaning none, and are passed on as empty
            // strings.
            parameterList.Add("@ColumnsGroupingState", columnsGroupingState == string.Empty ? string.Empty : columnsGroupingState.Remove(columnsGroupingState.Length - 1));
            parameterList.Add("@ColumnsFixedState", columnsFixedState == string.Empty ? string.Empty : columnsFixedState.Remove(columnsFixedState.Length - 1));
            parameterList.Add("@FilterState", filterState.ToString());


            try
            {
                SQLHelper sqlHelper = new SQLHelper(FileInfo.ConnectionString);
                // The method returns true only when the reported affected-row count is positive. A
                // failure leaves count at zero, so the method returns false.
                count = sqlHelper.ExecuteNonQuery(storeProcName, CommandType.StoredProcedure, parameterList);
            }
            catch (Exception ex)
            {
               ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);
            }
            return count > 0;
        }

        /// <summary>
        /// stateType chooses which saved state to read. The result is empty when none is stored,
        /// apart from the filter case handled below.
        /// </summary>
        public List<string> ReadcolumnsStateDefaultValue(int stateType)
        {
            List<string> defaultReadList = new List<string>();

            Dictionary<string, object> parameterList = new Dictionary<string, object>();
            DataSet ds = new DataSet();
            string storeProcName = "prcPOSSD_Shift_GetShiftGridDefaultState";
            parameterList.Add("@StateType", stateType);


            try
            {
                SQLHelper sqlHelper = new SQLHelper(FileInfo.ConnectionString);
                ds = sqlHelper.ExecuteDataSet(storeProcName, CommandType.StoredProcedure, parameterList);
                string columnState = string.Empty;
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0
                    && ds.Tables[0].Rows.Count > 0)
                {
                    // Only the State column of the first row is used.
                    columnState = ds.Tables[0].Rows[0]["State"].ToString();
                    if (columnState != string.Empty)
                    {
                        // Splitting keeps empty entries: "A,,B" gives three items, the middle one
                        // empty.
                        defaultReadList = columnState.Split(new char[] { ',' }).ToList();
                    }
                }
                // When no filter state has been saved, ShiftFromDate is returned so the caller always
                // receives a value to apply.
                if (ds.Tables[0].Rows.Count == 0 && stateType == (int)ShiftGridColumnsStateType.ShiftFilter)
                    defaultReadList.Add(((int)FilterShiftState.ShiftFromDate).ToString());
            }
            catch (Exception ex)
            {
                // After an error the list holds whatever was added before it.
                ValvovoMessageBox.ErrOk(LocalizationHelper.GetTextValue("SqlSaveErrorMessage"), ex.Message);

            }
            return defaultReadList;
        }


        #endregion
    }
}

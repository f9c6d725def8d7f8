/*
 * Builds the DevExpress grid columns for the shifts view and turns the grid's column layout into
 * comma-separated lists of fixed numeric column IDs, and back. The Get*State methods read a live
 * column collection and write ID lists for order, grouping, pinning and visibility. The four
 * public list fields carry such lists back in and must be set before PrepareColumns, which creates
 * each column and asks the private lookups for its position, visibility, group level and fixed
 * style. Field names map to IDs and localized headers through switches over the same string
 * constants.
 */
using Valvovo.Net.Localization;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Helpers
{
    /// <summary>
    /// Instances keep the state lists between calls, so one helper loaded with saved state can
    /// rebuild the columns repeatedly.
    /// </summary>
    internal class ShiftsGridColumnsHelper
    {
        #region "Fields"

        /// <summary>
        /// Field names serve both as each column's FieldName and as keys for the ID and header
        /// lookups, so they must match what the grid binds to.
        /// </summary>
        private const string STATION_NAME = "StationName";
        private const string EMPLOYEE_NAME = "EmployeeName";
        private const string CODE = "Code";
        private const string STATE_STR = "StateStr";
        private const string OPEN_DATE = "OpenDate";
        private const string CLOSE_DATE = "CloseDate";
        private const string OPENING_CASH = "OpeningCash";
        private const string SALES_COUNT = "SalesCount";
        private const string SALES_TOTAL = "SalesTotal";
        private const string RETURN_SALES_COUNT = "ReturnSalesCount";
        private const string RETURN_SALES_TOTAL = "ReturnSalesTotal";
        private const string RECEIVE_OPERATION_COUNT = "ReceiveOperationCount";
        private const string RECEIVE_OPERATION_TOTAL = "ReceiveOperationTotal";
        private const string PAYMENT_OPERATION_COUNT = "PaymentOperationCount";
        private const string PAYMENT_OPERATION_TOTAL = "PaymentOperationTotal";
        private const string EXTERNAL_OPERATION_AMOUNT = "ExternalOperationAmount";
        private const string PAY_CENTRAL_BOX = "PayCentralBox";
        private const string DEFICIT_SURPLUS = "DeficitSurplus";
        private const string CASH = "Cash";
        private const string FLOAT_CASH = "FloatCash";

        /// <summary>
        /// These IDs are what the state strings store, so renumbering one would make saved layouts
        /// point at other columns. The numbering does not follow the PrepareColumns order; for
        /// example, ExternalOperationAmount is 11 but is created after PaymentOperationTotal.
        /// </summary>
        private const int STATION_NAME_ID = 1;
        private const int EMPLOYEE_NAME_ID = 2;
        private const int CODE_ID = 3;
        private const int STATE_STR_ID = 4;
        private const int OPEN_DATE_ID = 5;
        private const int CLOSE_DATE_ID = 6;
        private const int SALES_COUNT_ID = 7;
        private const int SALES_TOTAL_ID = 8;
        private const int RETURN_SALES_COUNT_ID = 9;
        private const int RETURN_SALES_TOTAL_ID = 10;
        private const int EXTERNAL_OPERATION_AMOUNT_ID = 11;
        private const int RECEIVE_OPERATION_COUNT_ID = 12;
        private const int RECEIVE_OPERATION_TOTAL_ID = 13;
        private const int PAYMENT_OPERATION_COUNT_ID = 14;
        private const int PAYMENT_OPERATION_TOTAL_ID = 15;
        private const int OPENING_CASH_ID = 16;
        private const int PAY_CENTRAL_BOX_ID = 17;
        private const int DEFICIT_SURPLUS_ID = 18;
        private const int CASH_ID = 19;
        private const int FLOAT_CASH_ID = 20;
        
        /// <summary>
        /// Each list holds column IDs as strings, such as the entries of a state string split on
        /// commas. OrderState and VisibleState may be null or empty to mean defaults. GroupingState
        /// and FixedState are read with no null check, so they must be set before PrepareColumns.
        /// </summary>
        public List<string> OrderState;
        public List<string> VisibleState;
        public List<string> GroupingState;
        public List<string> FixedState;

        #endregion


        /// <summary>
        /// Returns the order of the grid columns as string
        /// </summary>
        /// <param name="columns"></param>
        public string GetOrderState(GridColumnCollection columns)
        {
            string ordersState = string.Empty;
            foreach (GridColumn col in columns.OrderBy(col => col.VisibleIndex))
            {
                // Takes the columns by visible index, and every ID gets a trailing comma. For
                // example, Code at 0 and StationName at 1 give "3,1,".
                ordersState += GetColumnID(col.FieldName) + ",";
            }

            // A non-empty result always ends with a comma, and an empty collection gives an empty
            // string.
            return ordersState;
        }
        /// <summary>
        /// Lists grouped column IDs by group level. On restore, a column's position in this list
        /// becomes its group level.
        /// </summary>
        public string GetGroupingState(GridColumnCollection columns)
        {
            // Sorting by GroupIndex before filtering with IsGrouped puts the grouped columns in
            // level order. For example, OpenDate grouped at level 0 and EmployeeName at level 1
            // give "5,2,".
            string groupState = string.Empty;
            foreach (GridColumn col in columns.OrderBy(col => col.GroupIndex))
            {
                groupState += col.IsGrouped ? GetColumnID(col.FieldName) + "," : string.Empty;
            }

            return groupState;
        }
        /// <summary>
        /// Records every column pinned to either side, in collection order. On restore, each listed
        /// column is pinned left.
        /// </summary>
        public string GetFixedState(GridColumnCollection columns)
        {
            string fixedState = string.Empty;
            foreach (GridColumn col in columns)
            {
                fixedState += col.Fixed != FixedStyle.None ? GetColumnID(col.FieldName) + "," : string.Empty;
            }
            return fixedState;
        }
        /// <summary>
        /// Lists the IDs of visible columns in collection order. On restore, only membership
        /// counts, not position.
        /// </summary>
        public string GetVisibilityState(GridColumnCollection columns)
        {
            string visibilityState = string.Empty;
            foreach (GridColumn col in columns)
            {
                visibilityState += col.Visible ? GetColumnID(col.FieldName) + "," : string.Empty;
            }

            return visibilityState;
        }

        /// <summary>
        /// Creates the 20 columns, each with its layout taken from the state lists. Grid position
        /// comes from VisibleIndex, not from this list order.
        /// </summary>
        public ObservableCollection<GridColumn> PrepareColumns()
        {
            return new ObservableCollection<GridColumn> {
                CreateColumn(STATION_NAME),
                CreateColumn(EMPLOYEE_NAME),
                CreateColumn(CODE),
                CreateColumn(STATE_STR),
                CreateColumn(OPEN_DATE),
                CreateColumn(CLOSE_DATE),
                CreateColumn(OPENING_CASH),
                CreateColumn(SALES_COUNT),
                CreateColumn(SALES_TOTAL),
                CreateColumn(RETURN_SALES_COUNT),
                CreateColumn(RETURN_SALES_TOTAL),
                CreateColumn(RECEIVE_OPERATION_COUNT),
                CreateColumn(RECEIVE_OPERATION_TOTAL),
                CreateColumn(PAYMENT_OPERATION_COUNT),
                CreateColumn(PAYMENT_OPERATION_TOTAL),
                CreateColumn(EXTERNAL_OPERATION_AMOUNT),
                CreateColumn(PAY_CENTRAL_BOX),
                CreateColumn(DEFICIT_SURPLUS),
                CreateColumn(CASH),
                CreateColumn(FLOAT_CASH)
            };
        }

        private GridColumn CreateColumn(string fieldName)
        {
            // The ID is looked up once and used for all four state lookups, while the field name
            // itself drives only the header.
            int fieldId = GetColumnID(fieldName);
            GridColumn column = new GridColumn
            {
                FieldName = fieldName,
                Header = GetHeaderText(fieldName),
                VisibleIndex = GetColumnVisibleIndex(fieldId),
                Visible = GetColumnVisibility(fieldId),
                GroupIndex = GetColumnGroupLevel(fieldId),
                Fixed = GetColumnFixedStyle(fieldId)
            };

            // Every column gets a plain text editor with default horizontal alignment.
            TextEditSettings settings = new TextEditSettings()
            {
                HorizontalContentAlignment = DevExpress.Xpf.Editors.Settings.EditSettingsHorizontalAlignment.Default
            };
            column.EditSettings = settings;
            return column;
        }

        private int GetColumnVisibleIndex(int fieldId)
        {
            // With no saved order, each column takes its index from
            // OrginalShiftGridColumnOrderIndex.
            if (OrderState == null || OrderState.Count == 0)
            {
                return GetColumnOriginalOrderIndex(fieldId);
            }
            // The saved position is the ID's index in the list; for example, OrderState "3","1"
            // puts Code at 0 and StationName at 1. Matching compares text, so "03" would not match
            // 3. An ID missing from the list falls back to its original index.
            int visibleIndex = OrderState.FindIndex(s => s == fieldId.ToString());
            if (visibleIndex == -1)
            {
                return GetColumnOriginalOrderIndex(fieldId);
            }

            return visibleIndex;
        }
        private bool GetColumnVisibility(int fieldId)
        {
            // With no saved visibility, all columns are shown; otherwise a column is shown only if
            // its ID is listed as plain decimal text.
            if (VisibleState == null || VisibleState.Count == 0)
            {
                return true;
            }

            return VisibleState.FirstOrDefault(s => s == fieldId.ToString()) != null;
        }
        private int GetColumnGroupLevel(int fieldId)
        {
            // A column's group level is its position in GroupingState, and -1 leaves it ungrouped.
            // For example, "5","2" groups by OpenDate first, then EmployeeName. Entries are parsed
            // with Convert.ToInt32 until a match is found, which throws FormatException on
            // non-numeric text.
            for (int gIndex = 0; gIndex < GroupingState.Count; gIndex++)
            {
                if (fieldId == Convert.ToInt32(GroupingState[gIndex]))
                {
                    return gIndex;
                }
            }
            return -1;
        }
        private FixedStyle GetColumnFixedStyle(int fieldId)
        {
            // Any listed column is pinned left, whichever side it was pinned on when saved.
            // Entries are parsed with Convert.ToInt32 as in the grouping lookup.
            for (int fIndex = 0; fIndex < FixedState.Count; fIndex++)
            {
                if (fieldId == Convert.ToInt32(FixedState[fIndex]))
                {
                    return FixedStyle.Left;
                }
            }
            return FixedStyle.None;
        }
        private int GetColumnOriginalOrderIndex(int fieldId)
        {
            // Maps each ID to its default position from OrginalShiftGridColumnOrderIndex, and an
            // unknown ID gives 0.
            switch (fieldId)
            {
                case STATION_NAME_ID: return (int)OrginalShiftGridColumnOrderIndex.StationName;
                case EMPLOYEE_NAME_ID: return (int)OrginalShiftGridColumnOrderIndex.EmployeeName;
                case CODE_ID: return (int)OrginalShiftGridColumnOrderIndex.Code;
                case STATE_STR_ID: return (int)OrginalShiftGridColumnOrderIndex.StateStr;
                case OPEN_DATE_ID: return (int)OrginalShiftGridColumnOrderIndex.OpenDate;
                case CLOSE_DATE_ID: return (int)OrginalShiftGridColumnOrderIndex.CloseDate;
                case OPENING_CASH_ID: return (int)OrginalShiftGridColumnOrderIndex.OpeningCash;
                case SALES_COUNT_ID: return (int)OrginalShiftGridColumnOrderIndex.SalesCount;
                case SALES_TOTAL_ID: return (int)OrginalShiftGridColumnOrderIndex.SalesTotal;
                case RETURN_SALES_COUNT_ID: return (int)OrginalShiftGridColumnOrderIndex.ReturnSalesCount;
                case RETURN_SALES_TOTAL_ID: return (int)OrginalShiftGridColumnOrderIndex.ReturnSalesTotal;
                case EXTERNAL_OPERATION_AMOUNT_ID: return (int)OrginalShiftGridColumnOrderIndex.ExternalOperationAmount;
                case RECEIVE_OPERATION_COUNT_ID: return (int)OrginalShiftGridColumnOrderIndex.ReceiveOperationCount;
                case RECEIVE_OPERATION_TOTAL_ID: return (int)OrginalShiftGridColumnOrderIndex.ReceiveOperationTotal;
                case PAYMENT_OPERATION_COUNT_ID: return (int)OrginalShiftGridColumnOrderIndex.PaymentOperationCount;
                case PAYMENT_OPERATION_TOTAL_ID: return (int)OrginalShiftGridColumnOrderIndex.PaymentOperationTotal;
                case CASH_ID: return (int)OrginalShiftGridColumnOrderIndex.Cash;
                case DEFICIT_SURPLUS_ID: return (int)OrginalShiftGridColumnOrderIndex.DeficitSurplus;
                case PAY_CENTRAL_BOX_ID: return (int)OrginalShiftGridColumnOrderIndex.PayCentralBox;
                case FLOAT_CASH_ID: return (int)OrginalShiftGridColumnOrderIndex.FloatCash;
                default: return 0;
            }
        }

        private int GetColumnID(string fieldName)
        {
            // Uses an exact, case-sensitive match on the field name. Unknown names give 0, which
            // matches none of the defined IDs.
            switch (fieldName)
            {
                case STATION_NAME: return STATION_NAME_ID;
                case EMPLOYEE_NAME: return EMPLOYEE_NAME_ID;
                case CODE: return CODE_ID;
                case STATE_STR: return STATE_STR_ID;
                case OPEN_DATE: return OPEN_DATE_ID;
                case CLOSE_DATE: return CLOSE_DATE_ID;
                case OPENING_CASH: return OPENING_CASH_ID;
                case SALES_COUNT: return SALES_COUNT_ID;
                case SALES_TOTAL: return SALES_TOTAL_ID;
                case RETURN_SALES_COUNT: return RETURN_SALES_COUNT_ID;
                case RETURN_SALES_TOTAL: return RETURN_SALES_TOTAL_ID;
                case RECEIVE_OPERATION_COUNT: return RECEIVE_OPERATION_COUNT_ID;
                case RECEIVE_OPERATION_TOTAL: return RECEIVE_OPERATION_TOTAL_ID;
                case PAYMENT_OPERATION_COUNT: return PAYMENT_OPERATION_COUNT_ID;
                case PAYMENT_OPERATION_TOTAL: return PAYMENT_OPERATION_TOTAL_ID;
                case EXTERNAL_OPERATION_AMOUNT: return EXTERNAL_OPERATION_AMOUNT_ID;
                case PAY_CENTRAL_BOX: return PAY_CENTRAL_BOX_ID;
                case DEFICIT_SURPLUS: return DEFICIT_SURPLUS_ID;
                case CASH: return CASH_ID;
                case FLOAT_CASH: return FLOAT_CASH_ID;
                default: return 0;
            }
        }
        private string GetHeaderText(string fieldName)
        {
            // Headers come straight from Localizer, not LocalizationHelper, so null results or
            // exceptions pass through to the caller. Resource keys are used exactly as spelled
            // here, and an unknown field gets an empty header.
            switch (fieldName)
            {
                case STATION_NAME: return Localizer.GetString("ShfitStationName", null);
                case EMPLOYEE_NAME: return Localizer.GetString("ShfitEmployeeName", null);
                case CODE: return Localizer.GetString("ShfitCode", null);
                case STATE_STR: return Localizer.GetString("ShiftStateStr", null);
                case OPEN_DATE: return Localizer.GetString("ShfitOpenDate", null);
                case CLOSE_DATE: return Localizer.GetString("ShfitCloseDate", null);
                case OPENING_CASH: return Localizer.GetString("ShfitOpeningCash", null);
                case SALES_COUNT: return Localizer.GetString("ShfitSalesCount", null);
                case SALES_TOTAL: return Localizer.GetString("ShfitSalesTotal", null);
                case RETURN_SALES_COUNT: return Localizer.GetString("ShfitReturnSalesCount", null);
                case RETURN_SALES_TOTAL: return Localizer.GetString("ShfitReturnSalesTotal", null);
                case RECEIVE_OPERATION_COUNT: return Localizer.GetString("ShfitReceiveOperationCount", null);
                case RECEIVE_OPERATION_TOTAL: return Localizer.GetString("ShfitReceiveOperationTotal", null);
                case PAYMENT_OPERATION_COUNT: return Localizer.GetString("ShfitPaymentOperationCount", null);
                case PAYMENT_OPERATION_TOTAL: return Localizer.GetString("ShfitPaymentOperationTotal", null);
                case EXTERNAL_OPERATION_AMOUNT: return Localizer.GetString("ShfitExternalOperationAmount", null);
                case DEFICIT_SURPLUS: return Localizer.GetString("ShiftDeficitSurplus", null);
                case PAY_CENTRAL_BOX: return Localizer.GetString("ShfitPayCentralBox", null);
                case CASH: return Localizer.GetString("ShiftCash", null);
                case FLOAT_CASH: return Localizer.GetString("ShfitFloatCash", null);
                default: return string.Empty;
            }
        }
    }
}

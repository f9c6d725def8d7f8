/*
 * Holds one cash-register shift: its station, employee, code, state, open and close dates, and the
 * sales, returns, receipts, payments and cash figures. Load copies these values from a DataRow,
 * reading each column by name and converting it. It also derives the localized StateStr from the
 * numeric state.
 */
using System;
using System.Data;
using System.Text;
using Valvovo.Net.Localization;

namespace Valvovo.PosSmartDevice.Model
{
    public class Shift : ViewModel.ViewModelBase
    {
        #region Properties

        public Guid GUID { get; set; }

        public Guid StationGUID { get; set; }

        public Guid EmployeeGUID { get; set; }

        public string StationName { get; set; }

        public string EmployeeName { get; set; }

        public string Code { get; set; }

        public int State { get; set; }

        public string StateStr { get; set; }

        public DateTime OpenDate { get; set; }

        public DateTime CloseDate { get; set; }

        public int SalesCount { get; set; }

        public double SalesTotal { get; set; }

        public int ReturnSalesCount { get; set; }

        public double ReturnSalesTotal { get; set; }

        public double ReceiveOperationCount { get; set; }

        public double ReceiveOperationTotal { get; set; }

        public double PaymentOperationCount { get; set; }

        public double PaymentOperationTotal { get; set; }

        public double ExternalOperationAmount { get; set; }

        public double OpeningCash { get; set; }

        public double DeficitSurplus { get; set; }

        /// <summary>
        /// Read with Convert.ToBoolean, so the column must hold a boolean or a value convertible to
        /// one.
        /// </summary>
        public bool CashType { get; set; }

        public double PayCentralBox { get; set; }

        public double Cash { get; set; }

        public double FloatCash { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// A null row leaves every property unchanged. Otherwise every listed column must exist and
        /// hold a convertible value. A DBNull value makes Convert throw, and a badly formatted GUID
        /// string makes the Guid constructor throw. Properties assigned before the failing column
        /// keep their new values.
        /// </summary>
        public void Load(DataRow data)
        {
            if (data != null)
            {
                GUID = new Guid(data["GUID"].ToString());
                StationGUID = new Guid(data["StationGUID"].ToString());
                EmployeeGUID = new Guid(data["EmployeeGUID"].ToString());

                StationName = data["StationName"].ToString();
                EmployeeName = data["EmployeeName"].ToString();
                Code = data["Code"].ToString();

                State = Convert.ToInt32(data["State"]);
                // Only state 1 maps to the closed-state text; every other state value shows the
                // open-state text.
                StateStr = (State == 1) ? Localizer.GetString("ShiftCloseState") : Localizer.GetString("ShfitOpenState");
                OpenDate = Convert.ToDateTime(data["OpenDate"]);
                CloseDate = Convert.ToDateTime(data["CloseDate"]);

                OpeningCash = Convert.ToDouble(data["OpeningCash"]);
                SalesCount = Convert.ToInt32(data["SalesCount"]);
                SalesTotal = Convert.ToDouble(data["SalesTotal"]);
                ReturnSalesCount = Convert.ToInt32(data["ReturnSalesCount"]);
                ReturnSalesTotal = Convert.ToDouble(data["ReturnSalesTotal"]);
                // The receive and payment counts are read as doubles, matching the property types,
                // unlike the integer sales counts.
                ReceiveOperationCount = Convert.ToDouble(data["ReceiveOperationCount"]);
                ReceiveOperationTotal = Convert.ToDouble(data["ReceiveOperationTotal"]);
                PaymentOperationCount = Convert.ToDouble(data["PaymentOperationCount"]);
                PaymentOperationTotal = Convert.ToDouble(data["PaymentOperationTotal"]);
                ExternalOperationAmount = Convert.ToDouble(data["ExternalOperationAmount"]);
                CashType = Convert.ToBoolean(data["CashType"]);
                DeficitSurplus = Convert.ToDouble(data["DeficitSurplus"]);
                PayCentralBox = Convert.ToDouble(data["PayCentralBox"]);
                Cash = Convert.ToDouble(data["Cash"]);
                FloatCash = Convert.ToDouble(data["FloatCash"]);
            }
        }

        #endregion
    }
}

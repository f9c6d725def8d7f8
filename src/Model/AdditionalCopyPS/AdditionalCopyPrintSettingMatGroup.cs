namespace Valvovo.PosSmartDevice.Model.AdditionalCopyPS
{
    using Valvovo.PosSmartDevice.ViewModel;
    using System;
    using System.Text;
    using Valvovo.PosSmartDevice.Enum;

    /// <summary>Print setting mat group</summary>
    public class AdditionalCopyPrintSettingMatGroup : ViewModelBase
    {
        /// <summary>
        /// Read-side model of a material group: ToSQL builds only Read and ReadAll statements.
        /// </summary>
        public int? Number { get; set; }

        /// <summary>Gets or sets the code.</summary>
        /// <value>The code.</value>
        public string Code { get; set; }

        /// <summary>Gets or sets the name.</summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        /// <value>The notes.</value>
        public string Notes { get; set; }

        /// <summary>Gets or sets the security.</summary>
        /// <value>The security.</value>
        public int? Security { get; set; }

        /// <summary>Gets or sets the GUID.</summary>
        /// <value>The GUID.</value>
        public Guid GUID { get; set; }

        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public int? Type { get; set; }

        /// <summary>Gets or sets the vat.</summary>
        /// <value>The vat.</value>
        public double? VAT { get; set; }

        /// <summary>Gets or sets the name of the latin.</summary>
        /// <value>The name of the latin.</value>
        public string LatinName { get; set; }
        public Guid? ParentGUID { get; set; }
        public byte? Kind { get; set; }
        public long? branchMask { get; set; }
        public Guid? PictureGUID { get; set; }

        #region DB field
        /// <summary>
        /// Read queries gr000 directly. ReadAll joins gr000 to POSSDStationGroup000 on GroupGUID,
        /// so only groups linked there are returned, once per link.
        /// </summary>
        private string DBTABLE_NAME = "POSSDStationGroup000";
        private string DBTABLE_GR_NAME = "gr000";
        private string DBFLD_GUID = "GUID";
        private string DBFLD_CODE = "Code";
        private string DBFLD_NUMBER = "Number";
        private string DBFLD_NAME = "Name";
        private string DBFLD_LNAME = "LatinName";
        #endregion

        public AdditionalCopyPrintSettingMatGroup()
        {
        }

        #region SQL MatTypeIntialization
        /// <summary>Tos the SQL.</summary>
        /// <param name="operation">The operation.</param>
        /// <param name="withChild">if set to <c>true</c> [with child].</param>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        private string ToSQL(OperationType operation, bool withChild = false, string condition = "")
        {
            // Any operation other than Read or ReadAll returns an empty string.
            string strSQL = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            switch (operation)
            {
                case Valvovo.PosSmartDevice.Enum.OperationType.Read:
                    strSQL = "SELECT * FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_GR_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.ReadAll:
                    // condition is appended as raw SQL after the join. Without a condition no
                    // semicolon is added.
                    strSQL = "SELECT {0}.* FROM {1} INNER JOIN {2} ON ({3}.GroupGUID = {4}.GUID)";
                    strBuilder.AppendFormat(strSQL, DBTABLE_GR_NAME, DBTABLE_NAME, DBTABLE_GR_NAME, DBTABLE_NAME, DBTABLE_GR_NAME);
                    if (!string.IsNullOrEmpty(condition))
                        strBuilder.Append("WHERE " + condition + ";");
                    break;
                default:
                    break;
            }
            return strBuilder.ToString();
        }

        /// <summary>Tos the SQL get.</summary>
        /// <returns></returns>
        public string ToSQLGet()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Read, false, "");
        }

        /// <summary>Tos the SQL get all.</summary>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        public string ToSQLGetAll(string condition = "")
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.ReadAll, false, condition);
        }



        #endregion



        /// <summary>Loads the specified data.</summary>
        /// <param name="data">The data.</param>
        public void Load(System.Data.DataRow data)
        {
            // Only GUID, Code, Name, Number and LatinName are read; the other properties keep
            // their defaults. Convert.ToInt32 throws on DBNull, so Number always has a value after
            // a successful Load.
            if (data != null)
            {
                GUID = new Guid(data[DBFLD_GUID].ToString());
                Code = data[DBFLD_CODE].ToString();
                Name = Convert.ToString(data[DBFLD_NAME]);
                Number = Convert.ToInt32(data[DBFLD_NUMBER]);
                LatinName = Convert.ToString(data[DBFLD_LNAME]);
            }
        }
    }

    /// <summary>
    /// Row-only station model with no SQL builders. Isselected is not read from the row and stays
    /// false after Load.
    /// </summary>
    public class POSStation
    {
        public int? Number { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string LatinName { get; set; }
        public Guid GUID { get; set; }
        public bool Isselected { get; set; }

        #region DB field
        private string DBFLD_GUID = "GUID";
        private string DBFLD_CODE = "Code";
        private string DBFLD_NUMBER = "Number";
        private string DBFLD_NAME = "Name";
        private string DBFLD_LNAME = "LatinName";
        #endregion

        public POSStation()
        {
        }

        /// <summary>Loads the specified data.</summary>
        /// <param name="data">The data.</param>
        public void Load(System.Data.DataRow data)
        {
            if (data != null)
            {
                GUID = new Guid(data[DBFLD_GUID].ToString());
                Code = data[DBFLD_CODE].ToString();
                Name = Convert.ToString(data[DBFLD_NAME]);
                Number = Convert.ToInt32(data[DBFLD_NUMBER]);
                LatinName = Convert.ToString(data[DBFLD_LNAME]);
            }
        }
    }
}

/*
 * Holds one additional-copy print setting header: the print design to use, the material operation
 * and print language it applies to, its material-group details and its station links. ToSQL turns
 * the current property values into one SQL string for insert, update, delete, read or read-all,
 * and the public ToSQL* wrappers each pick one operation. Nothing here runs the SQL. Load fills
 * the object from a DataRow that carries both the header columns and the print design's PD*
 * columns. InitPrintSettingMatGroups stamps this header's GUID and a sequence number onto every
 * detail, and each detail's own insert statement then writes those values out.
 */
namespace Valvovo.PosSmartDevice.Model.AdditionalCopyPS
{
    using Valvovo.PosSmartDevice.Constants;
    using Valvovo.PosSmartDevice.Enum;
    using Valvovo.PosSmartDevice.Helpers;
    using Valvovo.PosSmartDevice.ViewModel;
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;
    using System.Text;

    /// <summary>
    /// Additional Copy Print Setting
    /// </summary>
    public class AdditionalCopyPrintSetting : ViewModelBase
    {
        /// <summary>Gets or sets the GUID.</summary>
        /// <value>The GUID.</value>
        public Guid GUID { get; set; }

        /// <summary>Gets or sets the print design GUID.</summary>
        /// <value>The print design GUID.</value>
        [Required(ErrorMessageResourceType = typeof(DevExpress.Xpf.LayoutControl.Resources),
            ErrorMessageResourceName = "PrintDesignModelIsNone")]
        public Guid? PrintDesignGUID
        {
            // The Required attribute above marks a null value as invalid and reports the
            // PrintDesignModelIsNone resource message.
            get { return GetProperty(() => PrintDesignGUID); }
            set { SetProperty(() => PrintDesignGUID, value); }
        }

        /// <summary>Gets or sets the number.</summary>
        /// <value>The number.</value>
        public int Number { get; set; }

        /// <summary>Gets or sets the name.</summary>
        /// <value>The name.</value>
        [Required(AllowEmptyStrings = false, ErrorMessageResourceType = typeof(DevExpress.Xpf.LayoutControl.Resources),
            ErrorMessageResourceName = "FieldIsRequired")]
        public string Name
        {
            // Because AllowEmptyStrings is false, a null, empty or whitespace-only Name fails the
            // Required check with the FieldIsRequired message.
            get { return GetProperty(() => Name); }
            set { SetProperty(() => Name, value); }
        }

        /// <summary>Gets or sets the name of the latin.</summary>
        /// <value>The name of the latin.</value>
        public string LatinName
        {
            get { return GetProperty(() => LatinName); }
            set { SetProperty(() => LatinName, value); }
        }

        /// <summary>Gets or sets the type of the operation.</summary>
        /// <value>The type of the operation.</value>
        public MaterialOperationType OperationType
        {
            get { return GetProperty(() => OperationType); }
            set { SetProperty(() => OperationType, value); }
        }

        /// <summary>
        /// Gives a localized label for OperationType by looking up one resource key per case. Any
        /// value outside the six listed cases returns an empty string rather than throwing.
        /// </summary>
        public string OperationTypeDesc
        {
            get
            {
                string strOpType = string.Empty;
                switch (OperationType)
                {
                    case MaterialOperationType.Sales:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypeSales); break;
                    case MaterialOperationType.ReturnedSales:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypeSalesReturn);
                        break;
                    case MaterialOperationType.Purchases:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypePurchase);
                        break;
                    case MaterialOperationType.ReturnedPurchases:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypePurchaseReturn);
                        break;
                    case MaterialOperationType.SalesOrderDelivery:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypeSalesOrderDelivery);
                        break;
                    case MaterialOperationType.SalesOrderPickUp:
                        strOpType = LocalizationHelper.GetTextValue(Constants.ResourceKeyMTOperationTypeSalesOrderPickUp);
                        break;

                }
                return strOpType;
            }
        }

        /// <summary>Gets or sets the print design gin model.</summary>
        /// <value>The print design gin model.</value>
        public PrintDesign PrintDesginModel { get; set; }

        /// <summary>Gets or sets the print setting mat groups.</summary>
        /// <value>The print setting mat groups.</value>
        public ObservableCollection<AdditionalCopyPrintSettingDetail> PrintSettingMatGroups { get; set; }

        /// <summary>Gets or sets the station additional copy print settings.</summary>
        /// <value>The station additional copy print settings.</value>
        public ObservableCollection<StationAdditionalCopyPrintSetting> StationAdditionalCopyPrintSettings { get; set; }

        /// <summary>Gets or sets the print language type.</summary>
        /// <value>The print language type.</value>
        public LanguageType PrintLanguageType
        {
            get { return GetProperty(() => PrintLanguageType); }
            set { SetProperty(() => PrintLanguageType, value); }
        }

        /// <summary>
        /// Gets or sets the print language type text.
        /// </summary>
        /// <value>
        /// The print language type text.
        /// </value>
        public string PrintLanguageTypeText
        {
            // Returns a label only once a print design model is attached, for example after Load.
            // If PrintDesginModel is null, or the language is neither Arabic nor English, the
            // result is an empty string.
            get
            {
                if (PrintDesginModel != null)
                {
                    switch (PrintLanguageType)
                    {
                        case LanguageType.Arabic: return LocalizationHelper.GetTextValue(Constants.ResourceKeyArabicLanguage);
                        case LanguageType.English: return LocalizationHelper.GetTextValue(Constants.ResourceKeyEnglishLanguage);
                        default: return string.Empty;
                    }
                }
                else
                    return string.Empty;
            }
            set
            {
                SetProperty(() => PrintLanguageTypeText, value);
            }
        }

        #region DB field
        /// <summary>
        /// ToSQL and Load share these table and column names, so renaming a database column means
        /// changing it here once for both.
        /// </summary>
        private string DBTABLE_NAME = "POSSDAdditionalCopyPrintSettingHeader000";
        private string DBFLD_GUID = "GUID";
        private string DBFLD_PDGUID = "PrintDesignGUID";
        private string DBFLD_NUMBER = "Number";
        private string DBFLD_NAME = "Name";
        private string DBFLD_LNAME = "LatinName";
        private string DBFLD_OPTYPE = "OperationType";
        private string DBFLD_LANGUAGETYPE = "LanguageType";

        /// <summary>
        /// ToSQL never writes these print design columns, but Load requires them in its row
        /// alongside the header columns.
        /// </summary>
        private string DBFLD_PDNUMBER = "PDNumber";
        private string DBFLD_PDNAME = "PDName";
        private string DBFLD_PDLNAME = "PDLatinName";
        #endregion

        /// <summary>
        /// A new setting gets a fresh GUID, Sales as its operation, Arabic as its print language
        /// and empty child collections, so callers can add details and station links straight away.
        /// </summary>
        public AdditionalCopyPrintSetting()
        {
            GUID = Guid.NewGuid();
            OperationType = MaterialOperationType.Sales;
            PrintSettingMatGroups = new ObservableCollection<AdditionalCopyPrintSettingDetail>();
            StationAdditionalCopyPrintSettings = new ObservableCollection<StationAdditionalCopyPrintSetting>();
            PrintLanguageType = LanguageType.Arabic;
        }

        /// <summary>
        /// Copies the scalar values and rebuilds both child collections from new detail and station
        /// objects made by their own copy constructors. Adding or removing children on the copy
        /// therefore leaves the source's collections untouched. A null argument throws
        /// ArgumentNullException.
        /// </summary>
        public AdditionalCopyPrintSetting(AdditionalCopyPrintSetting model)
        {
            if (model == null)
                throw new ArgumentNullException("model");
            else
            {
                this.GUID = model.GUID;
                this.Name = model.Name;
                this.LatinName = model.LatinName;
                this.Number = model.Number;
                this.PrintDesignGUID = model.PrintDesignGUID;
                this.OperationType = model.OperationType;
                this.PrintLanguageType = model.PrintLanguageType;

                PrintSettingMatGroups = new ObservableCollection<AdditionalCopyPrintSettingDetail>();
                StationAdditionalCopyPrintSettings = new ObservableCollection<StationAdditionalCopyPrintSetting>();


                if (model.PrintSettingMatGroups != null && model.PrintSettingMatGroups.Count > 0)
                {
                    foreach (var mat in model.PrintSettingMatGroups)
                    {
                        // Each detail copy still points at the same Group object as its source
                        // detail, because that constructor assigns the reference.
                        PrintSettingMatGroups.Add(new AdditionalCopyPrintSettingDetail(mat));
                    }
                }

                if (model.StationAdditionalCopyPrintSettings != null && model.StationAdditionalCopyPrintSettings.Count > 0)
                {
                    foreach (var st in model.StationAdditionalCopyPrintSettings)
                    {
                        StationAdditionalCopyPrintSettings.Add(new StationAdditionalCopyPrintSetting(st));
                    }
                }
            }
        }

        #region SQL operation
        /// <summary>Tos the SQL.</summary>
        /// <param name="operation">The operation.</param>
        /// <param name="withChild">if set to <c>true</c> [with child].</param>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        private string ToSQL(OperationType operation, bool withChild = false, string condition = "")
        {
            // Builds one statement, or a batch for a delete with children, by formatting the
            // column-name fields and current values into a template. Text and GUID values go
            // inside single quotes with every ' doubled, so Cafe's becomes Cafe''s. Number and the
            // two enums go in unquoted as integers. An operation with no case here returns an
            // empty string.
            string strSQL = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            switch (operation)
            {
                case Valvovo.PosSmartDevice.Enum.OperationType.Create:
                    // Placeholder order matters: {1}-{7} are the column names and {8}-{14} the
                    // matching values, so a new column needs both a name slot and a value slot at
                    // the same position. For example, Number 5, Name Main and no LatinName give
                    // ...,5,'Main','',<op int>,<lang int>. A null or empty Name or LatinName is
                    // written as ''.
                    strSQL = "INSERT INTO {0}({1},{2},{3},{4},{5},{6}, {7}) VALUES('{8}','{9}',{10},'{11}','{12}',{13}, {14});";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, DBFLD_PDGUID, DBFLD_NUMBER, DBFLD_NAME, DBFLD_LNAME, DBFLD_OPTYPE, DBFLD_LANGUAGETYPE,
                        GUID.ToString().Replace("'", "''"), PrintDesignGUID.ToString().Replace("'", "''"), Number, string.IsNullOrEmpty(Name) ? string.Empty : Name.Replace("'", "''"), string.IsNullOrEmpty(LatinName) ? string.Empty : LatinName.Replace("'", "''"), ((int)OperationType), ((int)PrintLanguageType));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Update:
                    // Every column except GUID is overwritten from the current values. GUID only
                    // selects the row, so the statement changes nothing unless a row with this
                    // GUID already exists.
                    strSQL = "UPDATE {0}  SET {1}= '{2}', {3} = {4}, {5} = '{6}', {7} = '{8}', {9} = {10} , {11} = {12} WHERE {13} = '{14}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_PDGUID, PrintDesignGUID.ToString().Replace("'", "''"),
                        DBFLD_NUMBER, Number, DBFLD_NAME, string.IsNullOrEmpty(Name) ? string.Empty : Name.Replace("'", "''"), DBFLD_LNAME, string.IsNullOrEmpty(LatinName) ? string.Empty : LatinName.Replace("'", "''"),
                        DBFLD_OPTYPE, ((int)OperationType), DBFLD_LANGUAGETYPE, ((int)PrintLanguageType),
                        DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Delete:
                    // When withChild is true, one DELETE per detail and one per station link are
                    // emitted ahead of the header DELETE, all in one string, so rows that point at
                    // this header go first. Each child delete is keyed on the child's own GUID, so
                    // only the children currently in the collections are removed.
                    if (withChild)
                    {
                        if (PrintSettingMatGroups != null && PrintSettingMatGroups.Count > 0)
                        {
                            foreach (var matgroup in PrintSettingMatGroups)
                            {
                                strBuilder.Append(matgroup.ToSQLDelete());
                            }
                        }
                        if (StationAdditionalCopyPrintSettings != null && StationAdditionalCopyPrintSettings.Count > 0)
                        {
                            foreach (var station in StationAdditionalCopyPrintSettings)
                            {
                                strBuilder.Append(station.ToSQLDelete());
                            }
                        }
                    }
                    strSQL = "DELETE FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Read:
                    strSQL = "SELECT * FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.ReadAll:
                    // The caller's condition is appended as-is after WHERE; for example, "Number =
                    // 3" gives SELECT * FROM <table> WHERE Number = 3;. Without a condition the
                    // statement has no trailing semicolon.
                    strSQL = "SELECT * FROM {0}";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME);
                    if (!string.IsNullOrEmpty(condition))
                        strBuilder.Append(" WHERE " + condition + ";");
                    break;
                default:
                    break;
            }
            return strBuilder.ToString();
        }

        /// <summary>Tos the SQL insert.</summary>
        /// <returns></returns>
        public string ToSQLInsert()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Create, false, "");
        }

        /// <summary>Tos the SQL update.</summary>
        /// <returns></returns>
        public string ToSQLUpdate()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Update, false, "");
        }

        /// <summary>Tos the SQL delete.</summary>
        /// <param name="withChild">if set to <c>true</c> [with child].</param>
        /// <returns></returns>
        public string ToSQLDelete(bool withChild = false)
        {
            // withChild defaults to false, which deletes only the header row.
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Delete, withChild, "");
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

        /// <summary>
        /// Initializes the print setting mat groups.
        /// </summary>
        public void InitPrintSettingMatGroups()
        {
            // Numbers the details 1, 2, 3 and so on in collection order and sets each one's parent
            // GUID to this header's GUID. For example, after the middle of three details is
            // removed, running this again renumbers the remaining two as 1 and 2. Station links
            // are not touched, and a null or empty collection does nothing.
            if (PrintSettingMatGroups != null && PrintSettingMatGroups.Count > 0)
            {
                int i = 1;
                foreach (AdditionalCopyPrintSettingDetail item in PrintSettingMatGroups)
                {
                    item.AdditionalCopyPrintSettingGUID = GUID;
                    item.Number = i;
                    i++;
                }
            }
        }

        /// <summary>Loads the specified data.</summary>
        /// <param name="data">The data.</param>
        public void Load(System.Data.DataRow data)
        {
            if (data != null)
            {
                // Each GUID column is read through ToString, so a DBNull becomes an empty string
                // and the Guid constructor throws FormatException. Convert.ToInt32 on DBNull
                // throws too, while Convert.ToString turns DBNull into an empty string. A column
                // missing from the row makes the indexer throw.
                GUID = new Guid(data[DBFLD_GUID].ToString());
                PrintDesignGUID = new Guid(data[DBFLD_PDGUID].ToString());
                Name = Convert.ToString(data[DBFLD_NAME]);
                Number = Convert.ToInt32(data[DBFLD_NUMBER]);
                LatinName = Convert.ToString(data[DBFLD_LNAME]);
                // The enum columns are parsed from their string form. Enum.Parse accepts either a
                // member name or a number, which matches the integers ToSQL writes.
                OperationType = (MaterialOperationType)Enum.Parse(typeof(MaterialOperationType), Convert.ToString(data[DBFLD_OPTYPE]));
                PrintLanguageType = (LanguageType)Enum.Parse(typeof(LanguageType), Convert.ToString(data[DBFLD_LANGUAGETYPE]));

                // The attached print design is always a SalesPrintDesign filled from the PD*
                // columns, whatever OperationType holds. Its presence is what lets
                // PrintLanguageTypeText return a label.
                PrintDesginModel = new SalesPrintDesign();
                PrintDesginModel.Id = PrintDesignGUID.HasValue ? PrintDesignGUID.Value : Guid.Empty;
                PrintDesginModel.Name = Convert.ToString(data[DBFLD_PDNAME]);
                PrintDesginModel.Number = Convert.ToInt32(data[DBFLD_PDNUMBER]);
                PrintDesginModel.LatinName = Convert.ToString(data[DBFLD_PDLNAME]);
            }
        }

        /// <summary>
        /// Gets the type of the print design.
        /// </summary>
        /// <param name="matOpType">Type of the mat op.</param>
        /// <returns></returns>
        public static PrintDesignType GetPrintDesignType_MaOperation(MaterialOperationType matOpType)
        {
            // Sales, Purchases and both return operations map to the Sales design type, the two
            // sales-order operations map to SalesOrder, and any other value falls through to None.
            PrintDesignType printDesignType = PrintDesignType.None;
            switch (matOpType)
            {
                case MaterialOperationType.Sales:
                case MaterialOperationType.Purchases:
                case MaterialOperationType.ReturnedSales:
                case MaterialOperationType.ReturnedPurchases:
                    printDesignType = PrintDesignType.Sales;
                    break;
                case MaterialOperationType.SalesOrderDelivery:
                    printDesignType = PrintDesignType.SalesOrder;
                    break;
                case MaterialOperationType.SalesOrderPickUp:
                    printDesignType = PrintDesignType.SalesOrder;
                    break;
                default:
                    break;
            }
            return printDesignType;
        }
    }
}

/*
 * Links one POS station to one additional-copy print setting, with a flag for whether the
 * station's POS printer uses it. ToSQL builds single insert, update, delete, read or read-all
 * strings from the current values, and the header's delete with children calls ToSQLDelete for
 * each link. Load reads a row back into the object.
 */
namespace Valvovo.PosSmartDevice.Model.AdditionalCopyPS
{
    using Valvovo.PosSmartDevice.ViewModel;
    using System;
    using System.Text;
    using Valvovo.PosSmartDevice.Enum;

    /// <summary>Station and AdditionalCopyPrintSetting relation</summary>
    public class StationAdditionalCopyPrintSetting
    {
        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>
        /// The GUID.
        /// </value>
        public Guid GUID { get; set; }

        /// <summary>Gets or sets the station GUID.</summary>
        /// <value>The station GUID.</value>
        public Guid StationGUID { get; set; }

        /// <summary>Gets or sets the additional copy print setting GUID.</summary>
        /// <value>The additional copy print setting GUID.</value>
        public Guid AdditionalCopyPrintSettingGUID { get; set; }
        public AdditionalCopyPrintSetting AdditionalCopyPS { get; set; }
        /// <summary>
        /// ToSQL writes 1 only when this is true and writes 0 for both false and null, so a null
        /// value read back through Load becomes false.
        /// </summary>
        public bool? UsedByPOSPrinter { get; set; }

        #region DB field
        private string DBTABLE_NAME = "POSSDRelatedAdditionalCopyPrintSetting000";
        private string DBFLD_GUID = "GUID";
        private string DBFLD_ACPDGUID = "AdditionalCopyPSGUID";
        private string DBFLD_STATIONGUID = "StationGUID";
        private string DBFLD_USEDBYPOS = "UsedByPOSPrinter";
        #endregion

        /// <summary>
        /// Starts with a fresh GUID; StationGUID and the parent GUID keep their defaults until they
        /// are set.
        /// </summary>
        public StationAdditionalCopyPrintSetting()
        {
            GUID = Guid.NewGuid();
        }

        /// <summary>
        /// A null model throws NullReferenceException. Only the four stored values GUID,
        /// AdditionalCopyPrintSettingGUID, StationGUID and UsedByPOSPrinter are taken from the
        /// source.
        /// </summary>
        public StationAdditionalCopyPrintSetting(StationAdditionalCopyPrintSetting model)
        {
            this.GUID = model.GUID;
            this.AdditionalCopyPrintSettingGUID = model.AdditionalCopyPrintSettingGUID;
            this.StationGUID = model.StationGUID;
            this.UsedByPOSPrinter = model.UsedByPOSPrinter;
        }

        #region SQL operation
        /// <summary>Tos the SQL.</summary>
        /// <param name="operation">The operation.</param>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        private string ToSQL(OperationType operation, string condition = "")
        {
            // Uses the same quoting scheme as the other models. ReadAll takes no condition here
            // and always selects the whole table.
            string strSQL = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            switch (operation)
            {
                case Valvovo.PosSmartDevice.Enum.OperationType.Create:
                    // For example, UsedByPOSPrinter true gives VALUES('<guid>','<station
                    // guid>','<setting guid>',1).
                    strSQL = "INSERT INTO {0} ({1},{2},{3},{4})  VALUES('{5}','{6}','{7}',{8});";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, DBFLD_STATIONGUID, DBFLD_ACPDGUID, DBFLD_USEDBYPOS,
                        GUID.ToString().Replace("'", "''"), StationGUID.ToString().Replace("'", "''"), AdditionalCopyPrintSettingGUID.ToString().Replace("'", "''"),
                        UsedByPOSPrinter != null && UsedByPOSPrinter == true ? 1 : 0);
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Update:
                    // Overwrites the station, the setting link and the flag; GUID only selects the
                    // row.
                    strSQL = "UPDATE {0}  SET {1} = '{2}', {3} = '{4}', {5} = {6} WHERE {7} = '{8}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_STATIONGUID, StationGUID.ToString().Replace("'", "''"),
                        DBFLD_ACPDGUID, AdditionalCopyPrintSettingGUID.ToString().Replace("'", "''"),
                        DBFLD_USEDBYPOS, UsedByPOSPrinter != null && UsedByPOSPrinter == true ? 1 : 0, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Delete:
                    strSQL = "DELETE FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Read:
                    strSQL = "SELECT * FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.ReadAll:
                    strSQL = "SELECT * FROM {0};";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME);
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
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Create, "");
        }

        /// <summary>Tos the SQL update.</summary>
        /// <returns></returns>
        public string ToSQLUpdate()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Update, "");
        }

        /// <summary>Tos the SQL delete.</summary>
        /// <returns></returns>
        public string ToSQLDelete()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Delete, "");
        }

        /// <summary>Tos the SQL get.</summary>
        /// <returns></returns>
        public string ToSQLGet()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Read, "");
        }

        /// <summary>Tos the SQL get all.</summary>
        /// <returns></returns>
        public string ToSQLGetAll()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.ReadAll, "");
        }
        #endregion

        /// <summary>Loads the specified data.</summary>
        /// <param name="data">The data.</param>
        public void Load(System.Data.DataRow data)
        {
            if (data != null)
            {
                // The row must carry all four columns. A missing column makes the indexer throw,
                // and a DBNull GUID makes the Guid constructor throw FormatException.
                GUID = new Guid(data[DBFLD_GUID].ToString());
                AdditionalCopyPrintSettingGUID = new Guid(data[DBFLD_ACPDGUID].ToString());
                StationGUID = new Guid(data[DBFLD_STATIONGUID].ToString());
                // Convert.ToBoolean reads a bool value directly and treats any non-zero number as
                // true, so the 1 or 0 that ToSQL writes maps back to true or false. A DBNull
                // column throws InvalidCastException.
                UsedByPOSPrinter = Convert.ToBoolean(data[DBFLD_USEDBYPOS]);
            }
        }
    }
}

/*
 * Represents one material-group row under an additional-copy print setting. It links to its header
 * through AdditionalCopyPrintSettingGUID and to a group through GroupGUID. ToSQL formats the
 * current values into single SQL strings, with one public wrapper per operation. The header's
 * InitPrintSettingMatGroups sets the parent GUID and Number, and the header's delete with children
 * calls ToSQLDelete on each detail. Load fills the detail and also builds a new group object from
 * the GR* columns in the same row.
 */
namespace Valvovo.PosSmartDevice.Model.AdditionalCopyPS
{
    using Valvovo.PosSmartDevice.Enum;
    using Valvovo.PosSmartDevice.ViewModel;
    using System;
    using System.Text;

    /// <summary>
    /// Print setting Group detail
    /// </summary>
    /// <seealso cref="Valvovo.PosSmartDevice.ViewModel.ViewModelBase" />
    public class AdditionalCopyPrintSettingDetail : ViewModelBase
    {
        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>
        /// The GUID.
        /// </value>
        public Guid GUID { get; set; }

        /// <summary>Gets or sets the additional copy print setting GUID.</summary>
        /// <value>The additional copy print setting GUID.</value>
        public Guid AdditionalCopyPrintSettingGUID { get; set; }

        /// <summary>Gets or sets the group GUID.</summary>
        /// <value>The group GUID.</value>
        public Guid GroupGUID { get; set; }

        /// <summary>Gets or sets the number.</summary>
        /// <value>The number.</value>
        public int Number { get; set; }

        public AdditionalCopyPrintSetting AdditionalCopyPS { get; set; }

        /// <summary>Gets or sets the group.</summary>
        /// <value>The group.</value>
        public AdditionalCopyPrintSettingMatGroup Group { get; set; }

        #region DB field
        /// <summary>
        /// Only Load reads GRName, GRCode and GRLatinName, to build Group; ToSQL never writes them.
        /// </summary>
        private string DBTABLE_NAME = "POSSDAdditionalCopyPrintSettingDetail000";
        private string DBFLD_GUID = "GUID";
        private string DBFLD_ACPDGUID = "AdditionalCopyPSGUID";
        private string DBFLD_GROUPGUID = "GroupGUID";
        private string DBFLD_NUMBER = "Number";
        private string DBFLD_GROUPNAME = "GRName";
        private string DBFLD_GROUPCODE = "GRCode";
        private string DBFLD_GROUPLNAME = "GRLatinName";
        #endregion

        /// <summary>
        /// Only a new GUID is set here. The parent GUID and Number keep their defaults until
        /// InitPrintSettingMatGroups or Load fills them.
        /// </summary>
        public AdditionalCopyPrintSettingDetail()
        {
            GUID = Guid.NewGuid();
        }

        /// <summary>
        /// There is no null check, so a null model throws NullReferenceException on the first read.
        /// Group ends up as the same object as the source's, not a new one.
        /// </summary>
        public AdditionalCopyPrintSettingDetail(AdditionalCopyPrintSettingDetail model)
        {
            this.GUID = model.GUID;
            this.AdditionalCopyPrintSettingGUID = model.AdditionalCopyPrintSettingGUID;
            this.GroupGUID = model.GroupGUID;
            this.Number = model.Number;
            this.Group = model.Group;
        }

        #region SQL operation
        /// <summary>Tos the SQL.</summary>
        /// <param name="operation">The operation.</param>
        /// <param name="condition">The condition.</param>
        /// <returns></returns>
        private string ToSQL(OperationType operation, string condition = "")
        {
            // Uses the same scheme as the header: GUIDs are quoted with ' doubled, Number is
            // written unquoted, and an unhandled operation returns an empty string.
            string strSQL = string.Empty;
            StringBuilder strBuilder = new StringBuilder();
            switch (operation)
            {
                case Valvovo.PosSmartDevice.Enum.OperationType.Create:
                    // For example, Number 2 gives VALUES ('<own guid>','<header guid>','<group
                    // guid>',2).
                    strSQL = "INSERT INTO {0} ({1}, {2}, {3}, {4}) VALUES ('{5}','{6}','{7}',{8});";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, DBFLD_ACPDGUID, DBFLD_GROUPGUID, DBFLD_NUMBER,
                        GUID.ToString().Replace("'", "''"), AdditionalCopyPrintSettingGUID.ToString().Replace("'", "''"), GroupGUID.ToString().Replace("'", "''"), Number);
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Update:
                    strSQL = "UPDATE {0}  SET {1} = '{2}', {3} = '{4}', {5} = {6} WHERE {7} = '{8}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_ACPDGUID, AdditionalCopyPrintSettingGUID.ToString().Replace("'", "''"),
                        DBFLD_GROUPGUID, GroupGUID.ToString().Replace("'", "''"), DBFLD_NUMBER, Number,
                        DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Delete:
                    strSQL = "DELETE FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                // Deletes every detail row of the parent setting in one statement, keyed on
                // AdditionalCopyPSGUID rather than this row's own GUID. Unlike the header's
                // per-child deletes, this also removes rows that were never loaded into memory.
                case Valvovo.PosSmartDevice.Enum.OperationType.DeleteByParent:
                    strSQL = "DELETE FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_ACPDGUID, AdditionalCopyPrintSettingGUID.ToString().Replace("'", "''"));
                    break;
                case Valvovo.PosSmartDevice.Enum.OperationType.Read:
                    strSQL = "SELECT * FROM {0} WHERE {1} = '{2}';";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME, DBFLD_GUID, GUID.ToString().Replace("'", "''"));
                    break;
                // Unlike the header's read-all, the semicolon is appended whether or not a
                // condition is given.
                case Valvovo.PosSmartDevice.Enum.OperationType.ReadAll:
                    strSQL = "SELECT * FROM {0}";
                    strBuilder.AppendFormat(strSQL, DBTABLE_NAME);
                    if (!string.IsNullOrEmpty(condition))
                        strBuilder.Append(" WHERE " + condition);
                    strBuilder.Append(";");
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

        /// <summary>Tos the SQL delete by parent.</summary>
        /// <returns></returns>
        public string ToSQLDeleteByParent()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.DeleteByParent, "");
        }

        /// <summary>Tos the SQL get.</summary>
        /// <returns></returns>
        public string ToSQLGet()
        {
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.Read, "");
        }

        /// <summary>Tos the SQL get all.</summary>
        /// <returns></returns>
        public string ToSQLGetAll(string condition)
        {
            // The condition has no default here, so callers must pass one; null or empty simply
            // gives an unfiltered query.
            return this.ToSQL(Valvovo.PosSmartDevice.Enum.OperationType.ReadAll, condition);
        }
        #endregion

        /// <summary>Loads the specified data.</summary>
        /// <param name="data">The data.</param>
        public void Load(System.Data.DataRow data)
        {
            if (data != null)
            {
                // A missing or DBNull GUID column makes the Guid constructor throw. Group is
                // always replaced with a new object whose GUID equals GroupGUID.
                GUID = new Guid(data[DBFLD_GUID].ToString());
                Number = Convert.ToInt32(data[DBFLD_NUMBER]);
                AdditionalCopyPrintSettingGUID = new Guid(data[DBFLD_ACPDGUID].ToString());
                GroupGUID = new Guid(data[DBFLD_GROUPGUID].ToString());

                Group = new AdditionalCopyPrintSettingMatGroup();
                Group.GUID = GroupGUID;
                Group.Code = Convert.ToString(data[DBFLD_GROUPCODE]);
                Group.Name = Convert.ToString(data[DBFLD_GROUPNAME]);
                Group.LatinName = Convert.ToString(data[DBFLD_GROUPLNAME]);
            }
        }
    }
}

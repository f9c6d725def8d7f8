/*
 * Extends the generic repository for PrintDesign with a method that returns a new design number.
 */
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Model;
using System.Data.SqlClient;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IPrintDesignRepository : IRepository<PrintDesign>
    {
        int CreateNewPrintDesignNumber();
    }
}

/*
 * Supplies PrintSectionItemRepository's IRepository<PrintSectionItem> members; Find is explicit,
 * so it is reached only through that interface and can sit beside a public Find(Guid) of another
 * return type.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Model;

namespace Valvovo.PosSmartDevice.Data
{
    public partial class PrintSectionItemRepository
    {
        public IEnumerable<PrintSectionItem> GetAll()
        {
            throw new NotImplementedException();
        }

        PrintSectionItem IRepository<PrintSectionItem>.Find(Guid id)
        {
            throw new NotImplementedException();
        }

        public List<PrintSectionItem> GetAll(Guid guid)
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Declares PrintSection storage: add and update report success as bool, delete by Guid, and list
 * by a layout Guid.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Model;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IPrintSectionRepository
    {
        bool Add(PrintSection section);
        bool Update(PrintSection section);
        void Delete(Guid id);
        List<PrintSection> GetAll(Guid layoutGuid);
    }
}

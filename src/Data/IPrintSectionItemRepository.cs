/*
 * Declares PrintSectionItem storage: add and update, delete by Guid, a Find that answers with a
 * bool, listing by PrintSection, and saving or updating an item's image URL.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Model;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IPrintSectionItemRepository
    {
        bool Add(PrintSectionItem item);
        bool Update(PrintSectionItem item);
        void Delete(Guid id);
        bool Find(Guid id);
        List<PrintSectionItem> GetAll(PrintSection section);
        void SaveImage(string imageUrl, Guid itemGuid);
        void UpdateImage(string imageUrl, Guid itemGuid);
    }
}

/*
 * Extends IRepository<AdditionalCopyPrintSetting> with deletion, an import into one station from
 * source stations given as one string, and a POSStation list that leaves out one station.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Data.Repositories;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IAdditionalCopyPrintSettingRespository : IRepository<AdditionalCopyPrintSetting>
    {
        bool Delete(AdditionalCopyPrintSetting model);
        bool Import(Guid destinationStationGuid, string sourceStationGuidList);
        List<POSStation> GetAssociatedPOSList(Guid excludeStationGuid);
    }
}

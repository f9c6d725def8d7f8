/*
 * Declares the repository for AdditionalCopyPrintSettingMatGroup records: deleting one, reading
 * them all, reading by station, or reading by station with four more filters.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Model.AdditionalCopyPS;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IAdditionalCopyPrintSettingMatGroupRepository
    {
        bool Delete(AdditionalCopyPrintSettingMatGroup model);
        IEnumerable<AdditionalCopyPrintSettingMatGroup> GetAll();
        List<AdditionalCopyPrintSettingMatGroup> GetAll(Guid stationGuid);
        /// <summary>
        /// groupGuidList is passed as one string, not as a collection of Guid values.
        /// </summary>
        List<AdditionalCopyPrintSettingMatGroup> GetAll(Guid stationGuid, Guid additionalCopyPSGuid, Guid pdGuid, int operationType, string groupGuidList);
    }
}

/*
 * Declares shift data access: shifts from a start date, saving four column-state strings and a
 * filter state as defaults, and reading stored defaults by state type.
 */
using System;
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Model;

namespace Valvovo.PosSmartDevice.Data
{
    public interface IPOSSDShiftsRepository
    {
        List<Shift> GetShifts(DateTime shiftStartDate);
        bool SaveAsDefault(string columnsOrderState, string columnsVisibilityState, string columnsGroupingState, string columnsFixedState, int filterState);
        List<string> ReadcolumnsStateDefaultValue(int stateType);
    }
}

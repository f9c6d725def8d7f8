/*
 * Picks a shift filter mode, either from a date or open shifts only; zero matches no member.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    internal enum FilterShiftState
    {
        ShiftFromDate = 1,
        OnlyOpenShift = 2,
    }
}

/*
 * Names the stored shift grid column state kinds, numbered 1 to 5, so zero matches no kind.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    internal enum ShiftGridColumnsStateType
    {
        Order =1,
        Visible =2,
        Grouping=3,
        Fixed=4,
        ShiftFilter=5,
    }
}

/*
 * Names line drawing patterns numbered 1 to 5, so the default zero matches no member.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum LinePattern
    {
        Solid = 1,
        Dash = 2,
        Dot = 3,
        DashDot = 4,
        Wide = 5
    }
}

/*
 * Sets scroll bar visibility, with Auto as zero and so the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum ScrollBarVisibility
    {
        Auto = 0,
        Disabled = 1,
        Hidden = 2,
        Visible = 3
    }
}

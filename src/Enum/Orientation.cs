/*
 * Names a layout direction, with Horizontal as zero and so the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }
}

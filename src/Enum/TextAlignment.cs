/*
 * Sets horizontal text alignment, with Left as zero and so the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum TextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}

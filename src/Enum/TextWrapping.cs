/*
 * Sets text wrapping behaviour, with Wrap as zero and so the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum TextWrapping
    {
        Wrap = 0,
        NoWrap = 1,
        WrapWithOverflow = 2
    }
}

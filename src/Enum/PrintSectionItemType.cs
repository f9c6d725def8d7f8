/*
 * Names the kinds of print section items. Values start at 1 and None is 10, so the default zero
 * matches no member.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum PrintSectionItemType
    {
        Bool = 1,
        Text = 2,
        Image = 3,
        MultiLineText = 4,
        LineBreak = 5,
        LineBreakForItems = 6,
        Barcode = 7,
        InternalImage = 8,
        TotalItem = 9,
        None = 10,
        BoolCenter=11,
    }
}

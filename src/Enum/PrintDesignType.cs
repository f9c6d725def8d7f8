/*
 * Selects a print layout kind, where None is zero and the default value.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum PrintDesignType
    {
        None = 0,
        Sales = 1,
        SalesReturnCoupon = 2,
        SalesOrder = 3,
        DriverOrdersSummary = 4,
    }
}

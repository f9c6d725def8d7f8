/*
 * Gives each shift grid column an explicit one-based position, running from StationName at 1
 * through FloatCash at 20 with no gaps or repeats, so the default zero matches no column and
 * inserting a column means renumbering every later member.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    internal enum OrginalShiftGridColumnOrderIndex
    {
        StationName = 1,
        EmployeeName = 2,
        Code = 3,
        StateStr = 4,
        OpenDate = 5,
        CloseDate = 6,
        OpeningCash = 7,
        SalesCount = 8,
        SalesTotal = 9,
        ReturnSalesCount = 10,
        ReturnSalesTotal = 11,
        ReceiveOperationCount = 12,
        ReceiveOperationTotal = 13,
        PaymentOperationCount = 14,
        PaymentOperationTotal = 15,
        ExternalOperationAmount = 16,
        Cash = 17,
        DeficitSurplus = 18,
        PayCentralBox = 19,
        FloatCash = 20
    }
}

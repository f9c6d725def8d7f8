/*
 * Names the printed layout sections, numbered 1 to 9, so the default zero matches no section.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum PrintSectionType
    {
        Header = 1,
        TicketInfo =2,
        Materials =3,
        Totals =4,
        Footer =5,
        OrderInfo=6,
        CustomerInfo=7,
        DeliveryInfo =8,
        DriverOrdersSummaryInfo =9,
    }
}

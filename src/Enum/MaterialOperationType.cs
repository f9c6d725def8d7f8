/*
 * Classifies material operations, from sales and purchases to their returns and sales order
 * delivery or pick-up.
 */
namespace Valvovo.PosSmartDevice.Enum
{
    public enum MaterialOperationType
    {
        Sales = 0,
        Purchases = 1,
        ReturnedSales = 2,
        ReturnedPurchases = 3,
        SalesOrderDelivery = 4,
        SalesOrderPickUp = 5,
    }
}

/*
 * Builds the list of material operation types, each paired with its localized name for display.
 */
using Valvovo.PosSmartDevice.Constants;
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Helpers
{
    public static class MaterialOperationTypeHelper
    {
        public static Dictionary<MaterialOperationType, string> GetMaterialOperationTypeList()
        {
            // Six operation types are listed. The dictionary is rebuilt on each call, so each
            // caller gets its own copy to change freely. A missing resource key yields an empty
            // name because LocalizationHelper absorbs failures.
            return new Dictionary<MaterialOperationType, string>() {
                {MaterialOperationType.Sales,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSales)},
                {MaterialOperationType.ReturnedSales,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesReturn)},
                {MaterialOperationType.Purchases,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypePurchase)},
                {MaterialOperationType.ReturnedPurchases,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypePurchaseReturn)},
                {MaterialOperationType.SalesOrderDelivery,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesOrderDelivery)},
                {MaterialOperationType.SalesOrderPickUp,LocalizationHelper.GetTextValue(Constants.Constants.ResourceKeyMTOperationTypeSalesOrderPickUp)}
            };
        }
    }
}

/*
 * Maps a PrintDesignType to a concrete print design model and creates it by reflection, so callers
 * get a new default-constructed object on each call.
 */
using System;
using Valvovo.PosSmartDevice.Model;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice
{
    public static class PrintDesignFactory
    {
         /// <summary>
        ///     Get PrintDesign reference by PrintDesignType
        /// </summary>
        /// <param name="layoutType"></param>
        /// <returns></returns>
        public static PrintDesign GetPrintDesign(PrintDesignType layoutType)
        {

            // Fallback for any type without a case below, such as None: the base PrintDesign
            // itself is created.
            Type type = typeof(PrintDesign);

            switch (layoutType)
            {
                case PrintDesignType.Sales:
                    type = typeof(SalesPrintDesign);
                    break;
                case PrintDesignType.SalesReturnCoupon:
                    type = typeof(Model.SalesReturnCoupon.SalesReturnCouponPrintDesign);
                    break;
                case PrintDesignType.SalesOrder:
                    type = typeof(Model.SalesOrders.SalesOrderPrintDesign);
                    break;
                case PrintDesignType.DriverOrdersSummary:
                    type = typeof(Model.DriverOrdersSummary.DriverOrdersSummaryPrintDesign);
                    break;
            }

            // Activator needs a public parameterless constructor on the chosen type and throws
            // MissingMethodException without one.
            return (PrintDesign)Activator.CreateInstance(type);
        }
    }
}

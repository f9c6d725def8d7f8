/*
 * Builds the sales order totals section. The constructor titles it from the "Totals" resource,
 * marks it as Totals and attaches a SalesOrderTotalPrintSectionLayout over its Items. LoadItems
 * adds thirteen totals through AddTotalItem, followed by a separator. The order of the calls
 * matches rows 0 to 13 assigned by the layout, from ItemsTotal to LineBreakForTotal.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using Valvovo.PosSmartDevice.Model.SalesOrders.SectionLayouts;

namespace Valvovo.PosSmartDevice.Model.SalesOrders.Sections
{
    /// <summary>
    /// SalesOrder total section
    /// </summary>
    class SalesOrderTotalPrintSection : PrintSection
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SalesOrderTotalPrintSection(bool isGCCEnabled = false) :
            base(LocalizationHelper.GetTextValue("Totals"), isGCCEnabled)
        {
            ResourceId = "Totals";
            SectionType = PrintSectionType.Totals;
            // The layout reads base.Items when it is built and puts each known key in its own row
            // of a single column.
            DefaultSectionLayout = new SalesOrderTotalPrintSectionLayout(base.Items, string.Empty, isGCCEnabled);
        }

        /// <summary>
        /// override LoadItems
        /// </summary>
        protected override void LoadItems()
        {
            // All thirteen totals pass true, false as their last two flags, and most reuse their
            // resource text as the value argument.
            AddTotalItem(PrintSectionItemKey.ItemsTotal, "ItemsTotal",
               "ItemsTotal", "ItemsTotalExample", true, false);
            AddTotalItem(PrintSectionItemKey.ItemsDiscountTotal, "ItemsDiscountTotal",
                "ItemsDiscountTotal", "ItemsDiscountTotalExample", true, false);
            AddTotalItem(PrintSectionItemKey.TicketDiscount, "TicketDiscount",
              "TicketDiscount", "TicketDiscountExample", true, false);
            AddTotalItem(PrintSectionItemKey.TotalDiscount, "TotalDiscount",
               "TotalDiscount", "TotalDiscountExample", true, false);
            AddTotalItem(PrintSectionItemKey.ItemsAdditionTotal, "ItemsAdditionTotal",
                "ItemsAdditionTotal", "ItemsAdditionTotalExample", true, false);
            AddTotalItem(PrintSectionItemKey.TicketAddition, "TicketAddition",
                "TicketAddition", "TicketAdditionExample", true, false);
            AddTotalItem(PrintSectionItemKey.TotalAddition, "TotalAddition",
                "TotalAddition", "TotalAdditionExample", true, false);
            AddTotalItem(PrintSectionItemKey.TotalTax, "TotalTax",
                "TotalTax", "TotalTaxExample", true, false);
            AddTotalItem(PrintSectionItemKey.ItemsValueNet, "ItemsValueNet",
                "ItemsValueNet", "ItemsValueNetExample", true, false);
            AddTotalItem(PrintSectionItemKey.ItemsCount, "ItemsCount",
                "ItemsCount", "ItemsCountExample", true, false);
            AddTotalItem(PrintSectionItemKey.ItemsQtyTotal, "ItemsQtyTotal",
                "ItemsQtyTotal", "ItemsQtyTotalExample", true, false);
            // DownPayment and DeliveryFee pass separate Label resources as the value argument,
            // unlike the totals above, and take rows 11 and 12.
            AddTotalItem(PrintSectionItemKey.DownPayment, "DownPayment",
                "DownPaymentLabel", "DownPaymentExample", true, false);
            AddTotalItem(PrintSectionItemKey.DeliveryFee, "DeliveryFee",
                "DeliveryFeeLabel", "DeliveryFeeExample", true, false);
            // The separator is added last and sits in row 13.
            AddLineBreakItem(PrintSectionItemKey.LineBreakForTotal);
        }
    }
}

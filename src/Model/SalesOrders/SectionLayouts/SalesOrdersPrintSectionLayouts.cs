/*
 * Holds the two grid layouts for sales order sections. SalesOrderInfoPrintSectionLayout puts the
 * order info items on a 9-row, 2-column grid. It pairs short fields side by side and gives long
 * ones the full width. SalesOrderTotalPrintSectionLayout stacks the totals in a single column, one
 * item per row. Both constructors set the grid size and position items only when handed a non-null
 * list, and both write into each item's ItemLayout in place, keyed by PrintSectionItemKey.
 */
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.SalesOrders.SectionLayouts
{
    /// <summary>
    /// SalesOrder section layout
    /// </summary>
    class SalesOrderInfoPrintSectionLayout : PrintSectionLayout
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SalesOrderInfoPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) :
            base(resourceText, isGCCEnabled)
        {
            // With a null list, the grid size is not set here and no item is positioned.
            if (items != null)
            {
                // Nine rows cover rows 0 to 8; the last row holds the LineBreakForTicketInfo
                // separator.
                RowsCount = 9;
                // Two columns: POS_Num and POS_Name share row 0, one per column.
                ColumnsCount = 2;
                SetPositionOfItem(items);
            }

        }

        /// <summary>
        /// override SetPositionOfItem
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            // Position depends only on the key, not on list order; keys without a case keep their
            // layout.
            foreach (var item in items)
            {
                switch (item.Key)
                {
                    // POS_Num and POS_Name set ColumnSpan 1 explicitly, so each stays in its own
                    // half of row 0 even if a wider span was set before.
                    case PrintSectionItemKey.POS_Num:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 1;
                        break;
                    case PrintSectionItemKey.POS_Name:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 1;
                        item.ItemLayout.ColumnSpan = 1;
                        break;
                    // The paired rows from here (1, 2, 3 and 5) set only Row and Column, so
                    // ColumnSpan keeps whatever value the item already had.
                    case PrintSectionItemKey.OrderType:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketNumber:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.TicketDate:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketTime:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.ShiftCode:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.PosUser:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 1;
                        break;

                    // TicketNote takes all of row 4, between the shift/user pair and the delivery
                    // pair.
                    case PrintSectionItemKey.TicketNote:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;

                    case PrintSectionItemKey.TicketDeliveryDate:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketDeliveryTime:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 1;
                        break;

                    // The address, barcode and separator each span both columns, in rows 6, 7 and
                    // 8.
                    case PrintSectionItemKey.TicketAddressName:
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketNumberBarcode:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2; 
                        break;
                    case PrintSectionItemKey.LineBreakForTicketInfo:
                        item.ItemLayout.Row = 8;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    default:
                        break;
                }

            }
        }
    }

    /// <summary>
    /// SalesOrder total section layout
    /// </summary>
    class SalesOrderTotalPrintSectionLayout : PrintSectionLayout
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SalesOrderTotalPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) :
            base(resourceText, isGCCEnabled)
        {
            // As in the info layout, a null list skips the grid size and all positioning.
            if (items != null)
            {
                // Fifteen rows in one column. Each case below sets only Row, so Column and
                // ColumnSpan stay as the item already had them.
                RowsCount = 15;
                ColumnsCount = 1;
                SetPositionOfItem(items);
            }

        }

        /// <summary>
        /// override SetPositionOfItem
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            // Rows follow the order in which the totals section adds its items. Discounts (rows 1
            // to 3) come before additions (rows 4 to 6), then tax, net value, counts, down payment
            // and delivery fee.
            foreach (var item in items)
            {
                switch (item.Key)
                {
                    case PrintSectionItemKey.ItemsTotal:
                        item.ItemLayout.Row = 0;
                        break;
                    case PrintSectionItemKey.ItemsDiscountTotal:
                        item.ItemLayout.Row = 1;
                        break;
                    case PrintSectionItemKey.TicketDiscount:
                        item.ItemLayout.Row = 2;
                        break;
                    case PrintSectionItemKey.TotalDiscount:
                        item.ItemLayout.Row = 3;
                        break;
                    case PrintSectionItemKey.ItemsAdditionTotal:
                        item.ItemLayout.Row = 4;
                        break;
                    case PrintSectionItemKey.TicketAddition:
                        item.ItemLayout.Row = 5;
                        break;
                    case PrintSectionItemKey.TotalAddition:
                        item.ItemLayout.Row = 6;
                        break;
                    case PrintSectionItemKey.TotalTax:
                        item.ItemLayout.Row = 7;
                        break;
                    case PrintSectionItemKey.ItemsValueNet:
                        item.ItemLayout.Row = 8;
                        break;
                    case PrintSectionItemKey.ItemsCount:
                        item.ItemLayout.Row = 9;
                        break;
                    case PrintSectionItemKey.ItemsQtyTotal:
                        item.ItemLayout.Row = 10;
                        break;
                    case PrintSectionItemKey.DownPayment:
                        item.ItemLayout.Row = 11;
                        break;
                    case PrintSectionItemKey.DeliveryFee:
                        item.ItemLayout.Row = 12;
                        break;
                    // The separator takes row 13, right after DeliveryFee in row 12.
                    case PrintSectionItemKey.LineBreakForTotal:
                        item.ItemLayout.Row = 13;
                        break;

                    default:
                        break;
                }

            }
        }
    }

}

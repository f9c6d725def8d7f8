/*
 * Stacks the receipt totals in a one-column, thirteen-row grid. The items total comes first. The
 * discount group (items, ticket, total) fills rows 1 to 3, and the addition group fills rows 4 to
 * 6. Tax is on row 7 and the exchange/return net on row 8. Net value is on row 9, item count and
 * quantity total on rows 10 and 11, and a line break on row 12.
 */
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.Transaction
{
    public class TotalPrintSectionLayout : PrintSectionLayout
    {
        public TotalPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) : base(resourceText, isGCCEnabled)
        {
            // A null list leaves the grid size unset and positions nothing. An empty list sets 13
            // rows by 1 column and places no items.
            if (items != null)
            {
                RowsCount = 13;
                ColumnsCount = 1;
                SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (var item in items)
            {
                // Only Row is written, so Column and ColumnSpan keep whatever values the item
                // already holds, as do the rows of unlisted keys.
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
                    case PrintSectionItemKey.ExchangeSalesReturnNet:
                        item.ItemLayout.Row = 8;
                        break;
                    case PrintSectionItemKey.ItemsValueNet:
                        item.ItemLayout.Row = 9;
                        break;
                    case PrintSectionItemKey.ItemsCount:
                        item.ItemLayout.Row = 10;
                        break;
                    case PrintSectionItemKey.ItemsQtyTotal:
                        item.ItemLayout.Row = 11;
                        break;
                    case PrintSectionItemKey.LineBreakForTotal:
                        // The line break takes the last row, index 12, which is RowsCount minus
                        // one.
                        item.ItemLayout.Row = 12;
                        break;
                }
            }
        }
    }
}

/*
 * Arranges the ticket information block as a twelve-row, two-column grid. Short paired values sit
 * side by side: type and number, date and time, code and shift. Single values such as the order
 * number and the user take column 0 alone. Notes, salesman details, the two barcodes and the
 * closing line break span both columns on rows 6 to 11. Positions are fixed and do not depend on
 * the GCC flag.
 */
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.Transaction.SectionLayouts
{
    public class TicketInfoPrintSectionLayout : PrintSectionLayout
    {
        public TicketInfoPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) : base(resourceText, isGCCEnabled)
        {
            // With null items neither dimension is set and no item is positioned.
            if (items != null)
            {
                RowsCount = 12;
                // Two columns: POS_Num and POS_Name share row 0, one per column.
                ColumnsCount = 2;
                SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (var item in items)
            {
                // Keys not listed keep the item's layout untouched, and so do the OrderType and
                // PosCode branches. Branches that omit ColumnSpan keep the item's existing span.
                switch (item.Key)
                {
                    case PrintSectionItemKey.POS_Num:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        // Span 1 is set explicitly so that each item of the pair stays in its own
                        // column.
                        item.ItemLayout.ColumnSpan = 1;
                        break;
                    case PrintSectionItemKey.POS_Name:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 1;
                        item.ItemLayout.ColumnSpan = 1;
                        break;
                    case PrintSectionItemKey.TicketType:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketNumber:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 1;
                        break;
                    // OrderType is recognised but receives no row in this grid.
                    case PrintSectionItemKey.OrderType:
                        break;
                    case PrintSectionItemKey.TicketOrderNumber:
                        // The order number sits alone in column 0 of row 2, and no item is given
                        // column 1 of that row.
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketDate:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketTime:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.TicketCode:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.ShiftCode:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.PosUser:
                        // PosUser likewise occupies only column 0 of row 5.
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.TicketNote:
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 0;
                        // A span of 2 covers the full width of the two-column grid, and rows 6 to
                        // 11 all use it.
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketSalesmanName:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketSalesmanCostCenterName:
                        item.ItemLayout.Row = 8;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketCodeBarcode:
                        // The ticket code and ticket number barcodes each get their own full-width
                        // row, 9 and 10.
                        item.ItemLayout.Row = 9;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketNumberBarcode:
                        item.ItemLayout.Row = 10;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.LineBreakForTicketInfo:
                        item.ItemLayout.Row = 11;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    // PosCode is recognised but left unpositioned.
                    case PrintSectionItemKey.PosCode:
                        break;
                }
            }
        }
    }
}

/*
 * Places each item of the driver orders summary info section on a 15-row, 2-column grid according
 * to its key. The constructor sets the grid size and then positions the items in the given list.
 * When that list is null, neither the grid size nor any position is set here. Items are changed in
 * place through their ItemLayout, so the section that owns the list sees the new positions through
 * the same item objects.
 */
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary.SectionLayouts
{
    /// <summary>
    /// Section layout class to represent the label positions of each item in the info section
    /// </summary>
    class DriverOrdersSummaryInfoPrintSectionLayout:PrintSectionLayout
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="items"></param>
        /// <param name="resourceText"></param>
        public DriverOrdersSummaryInfoPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) :
            base(resourceText, isGCCEnabled)
        {
            // A null list skips the whole setup, so RowsCount and ColumnsCount keep whatever the
            // base constructor left.
            if (items != null)
            {
                // Fifteen rows cover rows 0 to 14; row 14, the highest, goes to
                // LineBreakForTicketInfo below.
                RowsCount = 15;
                ColumnsCount = 2;
                SetPositionOfItem(items);
            }

        }

        /// <summary>
        /// set position of items based on item key
        /// </summary>
        /// <param name="items"></param>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            // Each item is positioned by its key alone, not by its place in the list. If two items
            // share a key, both get the same cell.
            foreach (var item in items)
            {
                switch (item.Key)
                {
                    // TicketNumber and ItemsValueNet share row 0, in the left and right columns.
                    // Neither sets ColumnSpan, so each keeps the span it already had.
                    case PrintSectionItemKey.TicketNumber:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.ItemsValueNet:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 1;
                        break;
                    // From here on, every key takes a row of its own, rows 1 through 14. Column 0
                    // with ColumnSpan 2 covers both columns.
                    case PrintSectionItemKey.CustomerName:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketAddressName:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.CustomerArea:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.CustomerMobile:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.CustomerPhone1:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.CustomerPhone2:
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketDate:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketTime:
                        item.ItemLayout.Row = 8;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketNote:
                        item.ItemLayout.Row = 9;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketDeliveryDate:
                        item.ItemLayout.Row = 10;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketDeliveryTime:
                        item.ItemLayout.Row = 11;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.TicketNumberBarcode:
                        item.ItemLayout.Row = 12;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;

                    // Row 13 holds LineBreakForItems and row 14 holds LineBreakForTicketInfo, so
                    // both separators print below the barcode at the end of the section.
                    case PrintSectionItemKey.LineBreakForItems:
                        item.ItemLayout.Row = 13;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;

                    case PrintSectionItemKey.LineBreakForTicketInfo:
                        item.ItemLayout.Row = 14;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    // Any other key is left where it was, including one added to the section
                    // without a case here.
                    default:
                        break;
                }

            }
        }
    }
}

/*
 * Positions the three items of the driver orders summary totals section on a 3-row, 2-column grid.
 * OrdersValue goes in row 0, OrdersCount in row 1 and the LineBreakOrdersSummary separator in row
 * 2, each spanning both columns. Positions are set only when the constructor receives a non-null
 * list.
 */
using Valvovo.PosSmartDevice.Enum;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary.SectionLayouts
{
    /// <summary>
    /// Section layout class to represent the label positions of each item in the total section
    /// </summary>
    class DriverOrdersSummaryTotalPrintSectionLayout : PrintSectionLayout
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DriverOrdersSummaryTotalPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) :
            base(resourceText, isGCCEnabled)
        {
            if (items != null)
            {
                // Three rows cover rows 0 to 2 used below; the second column is only reached
                // through ColumnSpan 2.
                RowsCount = 3;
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
            // Items are updated in place, one at a time, in list order.
            foreach (var item in items)
            {
                switch (item.Key)
                {
                    case PrintSectionItemKey.OrdersValue:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.OrdersCount:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.LineBreakOrdersSummary:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    // Keys other than these three keep their existing layout.
                    default:
                        break;
                }

            }
        }

     
    }
}

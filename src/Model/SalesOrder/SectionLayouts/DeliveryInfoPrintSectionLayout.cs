/*
 * Places the delivery-info items on a three-row, two-column grid by key. Driver name goes at row 0
 * and delivery number at row 1, both in column 0, and a line break spans both columns at row 2.
 * The grid is sized and items placed only when the list is not null.
 */
using System.Collections.Generic;


namespace Valvovo.PosSmartDevice.Model.SalesOrder.SectionLayouts
{ 
    class DeliveryInfoPrintSectionLayout : PrintSectionLayout
    {
        public DeliveryInfoPrintSectionLayout(List<PrintSectionItem> items,
                                              string resourceText, 
                                              bool isGCCEnabled = false)
            : base(resourceText, isGCCEnabled)
        {

            // The GCC flag goes only to the base; unlike the customer-info layout, the row count
            // stays 3 either way.
            if (items != null)
            {
                this.RowsCount = 3;
                this.ColumnsCount = 2;
                this.SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (PrintSectionItem item in items)
            {
                switch (item.Key)
                {
                    case Enum.PrintSectionItemKey.TicketDriverName:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.TicketDeliveryNumber:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        break;
                    // Column 1 of rows 0 and 1 is left empty, and any other key keeps its current
                    // layout.
                    case Enum.PrintSectionItemKey.LineBreakDelivery:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                }
            }
        }

    }
}

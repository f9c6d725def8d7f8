/*
 * Layout for the return-coupon footer: one column of two rows, with the card-location image at row
 * 0 and extra text at row 1. Items are placed only if the list is not null.
 */
using System;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.SectionLayouts
{
    public class ReturnCouponFooterPrintSectionLayout : PrintSectionLayout
    {
        public ReturnCouponFooterPrintSectionLayout(List<PrintSectionItem> items, string resourceText) : base(resourceText)
        {
            if(items != null)
            {
                this.RowsCount = 2;
                this.ColumnsCount = 1;
                this.SetPositionOfItem(items);
            }
        }

        /// <summary>
        /// Only Row is set here. Column and ColumnSpan keep their values, and other keys are left
        /// as they are.
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                PrintSectionItem item = items[i];

                switch (item.Key)
                {
                    case Enum.PrintSectionItemKey.PosCardLocationImage:
                        item.ItemLayout.Row = 0;
                        break;
                    case Enum.PrintSectionItemKey.ExtraText:
                        item.ItemLayout.Row = 1;
                        break;
                }
            }
        }
    }
}

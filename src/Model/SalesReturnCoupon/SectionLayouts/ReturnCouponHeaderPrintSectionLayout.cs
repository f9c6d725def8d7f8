/*
 * Layout for the return-coupon header: a single column of four rows holding the logo, the name,
 * extra text and a line break, in that order. The constructor sizes the grid and places items only
 * for a non-null list.
 */
using System;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.SectionLayouts
{
    public class ReturnCouponHeaderPrintSectionLayout : PrintSectionLayout
    {
        public ReturnCouponHeaderPrintSectionLayout(List<PrintSectionItem> items, string resourceText) : base(resourceText)
        {
            if(items != null)
            {
                this.RowsCount = 4;
                this.ColumnsCount = 1;
                this.SetPositionOfItem(items);
            }
        }

        /// <summary>
        /// Repeats the null check and also skips an empty list. Any item whose ItemLayout is null
        /// is passed over rather than dereferenced, and only Row is assigned because the grid has a
        /// single column.
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            PrintSectionItemLayout layout = null;

            if (items != null && items.Count > 0)
            {
                foreach (PrintSectionItem item in items)
                {
                    layout = item.ItemLayout;
                    if (layout == null) continue;

                    switch (item.Key)
                    {
                        case Enum.PrintSectionItemKey.PosLogo:
                            layout.Row = 0;
                            break;
                        case Enum.PrintSectionItemKey.PosName:
                            layout.Row = 1;
                            break;
                        case Enum.PrintSectionItemKey.ExtraText:
                            layout.Row = 2;
                            break;
                        case Enum.PrintSectionItemKey.LineBreakForHeader:
                            layout.Row = 3;
                            break;

                    }

                }

            }
        }
    }
}

/*
 * Layout for the return-coupon ticket info: a nine-row, two-column grid in which each item's cell
 * is chosen by its key. Short fields share rows in pairs, while the barcode, expiry date, extra
 * text and line break take both columns on rows of their own. The constructor sizes the grid and
 * places items only for a non-null list, and SetPositionOfItem also ignores an empty list. Keys
 * not named here keep their existing layout.
 */
using System;
using System.Collections.Generic;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.SectionLayouts
{
    public class ReturnCouponTicketInfoPrintSectionLayout : PrintSectionLayout
    {
        public ReturnCouponTicketInfoPrintSectionLayout(List<PrintSectionItem> items, string resourceText) : base(resourceText)
        {
            if(items != null)
            {
                this.RowsCount = 9;
                this.ColumnsCount = 2;
                this.SetPositionOfItem(items);
            }
        }


        /// <summary>
        /// Rows in use: 0 date and time, 1 ticket number alone in column 0, 2 barcode, 3 sales
        /// person and POS code, 4 shift code and coupon value, 5 expiry days, 6 expiry date, 7
        /// extra text, 8 line break. RowsCount 9 therefore covers rows 0 to 8.
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            if (items != null && items.Count > 0)
            {
                foreach (PrintSectionItem item in items)
                {

                    switch (item.Key)
                    {
                        case Enum.PrintSectionItemKey.TicketDate:
                            item.ItemLayout.Row = 0;
                            item.ItemLayout.Column = 0;
                            break;
                        case Enum.PrintSectionItemKey.TicketTime:
                            item.ItemLayout.Row = 0;
                            item.ItemLayout.Column = 1;
                            break;
                        case Enum.PrintSectionItemKey.TicketNumber:
                            item.ItemLayout.Row = 1;
                            item.ItemLayout.Column = 0;
                            break;
                        // ColumnSpan 2 lets the barcode take both columns of row 2, leaving no
                        // second item in that row.
                        case Enum.PrintSectionItemKey.TicketCodeBarcode:
                            item.ItemLayout.Row = 2;
                            item.ItemLayout.Column = 0;
                            item.ItemLayout.ColumnSpan = 2;
                            break;
                        case Enum.PrintSectionItemKey.SalesPerson:
                            item.ItemLayout.Row = 3;
                            item.ItemLayout.Column = 0;
                            break;
                        case Enum.PrintSectionItemKey.PosCode:
                            item.ItemLayout.Row = 3;
                            item.ItemLayout.Column = 1;
                            break;
                        case Enum.PrintSectionItemKey.ShiftCode:
                            item.ItemLayout.Row = 4;
                            item.ItemLayout.Column = 0;
                            break;
                        case Enum.PrintSectionItemKey.SRCouponValue:
                            item.ItemLayout.Row = 4;
                            item.ItemLayout.Column = 1;
                            break;
                        // Expiry days is the only item placed in row 5.
                        case Enum.PrintSectionItemKey.SRCouponExpiryDays:
                            item.ItemLayout.Row = 5;
                            item.ItemLayout.Column = 0;
                            item.ItemLayout.ColumnSpan = 0;
                            break;
                        case Enum.PrintSectionItemKey.SRCouponExpiryDate:
                            item.ItemLayout.Row = 6;
                            item.ItemLayout.Column = 0;
                            item.ItemLayout.ColumnSpan = 2;
                            break;
                        case Enum.PrintSectionItemKey.ExtraText:
                            item.ItemLayout.Row = 7;
                            item.ItemLayout.Column = 0;
                            item.ItemLayout.ColumnSpan = 2;
                            break;
                        // The line break fills the last row, 8. Adding a row above it means
                        // raising RowsCount and moving this index.
                        case Enum.PrintSectionItemKey.LineBreakForTicketInfo:
                            item.ItemLayout.Row = 8;
                            item.ItemLayout.Column = 0;
                            item.ItemLayout.ColumnSpan = 2;
                            break;
                    }
                }

            }
        }
    }
}

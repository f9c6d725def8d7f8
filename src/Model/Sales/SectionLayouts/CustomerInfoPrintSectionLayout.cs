/*
 * Assigns each customer-info print item a cell on a two-column grid, chosen by the item's key
 * rather than by its place in the list. The constructor sizes the grid and then calls
 * SetPositionOfItem, but only when the item list is not null. A null list leaves RowsCount and
 * ColumnsCount as the base class set them. Fields are paired two per row in a fixed order, and the
 * line break item spans both columns in the last row. The GCC flag adds one row, which holds the
 * tax code item, and pushes the line break down by one.
 */
using System;
using System.Collections.Generic;


namespace Valvovo.PosSmartDevice.Model.Sales.SectionLayouts
{ 
    internal class CustomerInfoPrintSectionLayout : PrintSectionLayout
    {
        public CustomerInfoPrintSectionLayout(List<PrintSectionItem> items,
                                              string resourceText,
                                              bool isGCCEnabled = false)
            : base(resourceText, isGCCEnabled)
        {

            if (items != null)
            {
                // With GCC the grid has 16 rows: rows 0 to 14 for fields and row 15 for the line
                // break. Without GCC it has 15 rows: rows 0 to 13 for fields and the line break at
                // row 14.
                this.RowsCount = ( isGCCEnabled ? 16 : 15 );
                this.ColumnsCount = 2;
                this.SetPositionOfItem(items);
            }

        }

        /// <summary>
        /// Writes Row and Column straight into each item's ItemLayout, so the list passed in is
        /// changed in place and nothing is returned. Keys with no case here keep whatever
        /// ItemLayout values they already had. A key that appears twice in the list puts both items
        /// on the same cell.
        /// </summary>
        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (PrintSectionItem item in items)
            {
                switch (item.Key)
                {
                    case Enum.PrintSectionItemKey.CustomerName:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerLatinName:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerPrefix:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerSuffix:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 1;
                        break;

                    // Account fields fill row 2 and the first cell of row 3, so the address name
                    // that follows takes the second cell of row 3.
                    case Enum.PrintSectionItemKey.CustomerAccountCode:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerAccountName:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerAccountLatinName:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 0;
                        break;

                    // Address name is placed before nationality, at (3,1) and (4,0), even though
                    // CustomerInfoPrintSection adds nationality first; only the key decides the
                    // cell.
                    case Enum.PrintSectionItemKey.CustomerAddressName:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerNationality:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerNotes:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 1;
                        break;

                    case Enum.PrintSectionItemKey.CustomerCountry:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerCity:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerArea:
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerStreet:
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerZipCode:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerPOBox:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 1;
                        break;

                    case Enum.PrintSectionItemKey.CustomerBulidingNumber:
                        item.ItemLayout.Row = 8;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerFloorNumber:
                        item.ItemLayout.Row = 8;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerDetails:
                        item.ItemLayout.Row = 9;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerPhone1:
                        item.ItemLayout.Row = 9;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerPhone2:
                        item.ItemLayout.Row = 10;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerMobile:
                        item.ItemLayout.Row = 10;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerPager:
                        item.ItemLayout.Row = 11;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerFax:
                        item.ItemLayout.Row = 11;
                        item.ItemLayout.Column = 1;
                        break;
                    case Enum.PrintSectionItemKey.CustomerTelex:
                        item.ItemLayout.Row = 12;
                        item.ItemLayout.Column = 0;
                        break;
                    case Enum.PrintSectionItemKey.CustomerEmail:
                        item.ItemLayout.Row = 12;
                        item.ItemLayout.Column = 1;
                        break;

                    // Tax location (13,0), tax number (13,1) and tax code (14,0) close the field
                    // rows. CustomerInfoPrintSection adds tax location and tax code only when
                    // isGCCEnabled is true, so without GCC row 13 holds just the tax number, in
                    // its second column.
                    case Enum.PrintSectionItemKey.CustomerTaxLocation:
                        item.ItemLayout.Row = 13;
                        item.ItemLayout.Column = 0;
                        break;

                    case Enum.PrintSectionItemKey.CustomerTaxNum:
                        item.ItemLayout.Row = 13;
                        item.ItemLayout.Column = 1;
                        break;

                    case Enum.PrintSectionItemKey.CustomerTaxCode:
                        item.ItemLayout.Row = 14;
                        item.ItemLayout.Column = 0;
                        break;

                    // This isGCCEnabled is the base-class member, not the constructor parameter,
                    // which is out of scope here. With GCC the line break goes to row 15, below
                    // the tax code in row 14; without GCC, row 14 is free and takes the line
                    // break. ColumnSpan 2 stretches it across both columns, while Column is not
                    // set and keeps its existing value.
                    case Enum.PrintSectionItemKey.LineBreakCustomer:
                        (item.ItemLayout.Row) = (isGCCEnabled ? 15 : 14);
                        (item.ItemLayout.ColumnSpan) = 2;
                        break;
                }


            }
        }

    }
}

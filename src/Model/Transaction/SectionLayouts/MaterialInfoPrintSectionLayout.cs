/*
 * Lays out each sold item's lines on the receipt as an eight-row, four-column grid. Code and tax
 * code go on row 0, and name and net amount on row 1. Quantity, unit, price and value run across
 * row 2, and addition, discount and tax across row 3. Serial numbers and composite parts take rows
 * 4 and 5, and two full-width line breaks come last. Positions are fixed, except that the item
 * code's width follows the inherited GCC flag.
 */
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.Transaction.SectionLayouts
{
    public class MaterialInfoPrintSectionLayout : PrintSectionLayout
    {
        public MaterialInfoPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) : base(resourceText, isGCCEnabled)
        {
            // A null list skips both the grid size and positioning, while an empty list sets the
            // size and places nothing.
            if (items != null)
            {
                RowsCount = 8;
                ColumnsCount = 4;
                SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (var item in items)
            {
                // Keys not matched here keep their layout values as they already were on the item.
                // So does ColumnSpan in the branches that do not set it.
                switch (item.Key)
                {
                    case PrintSectionItemKey.ItemCode:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 0;
                        // With GCC on, the code takes columns 0 and 1 so that ItemTaxCode fits in
                        // columns 2 and 3. With it off, the code spans the full four-column width
                        // of row 0.
                        item.ItemLayout.ColumnSpan = isGCCEnabled ? 2 : 4;
                        break;
                    case PrintSectionItemKey.ItemTaxCode:
                        item.ItemLayout.Row = 0;
                        item.ItemLayout.Column = 2;
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.ItemName:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 0;
                        // The name spans columns 0 to 2, which leaves column 3 of the same row for
                        // ItemNet.
                        item.ItemLayout.ColumnSpan = 3;
                        break;
                    case PrintSectionItemKey.ItemNet:
                        item.ItemLayout.Row = 1;
                        item.ItemLayout.Column = 3;
                        break;
                    case PrintSectionItemKey.ItemQty:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.ItemUnit:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.ItemPrice:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 2;
                        break;
                    case PrintSectionItemKey.ItemValue:
                        item.ItemLayout.Row = 2;
                        item.ItemLayout.Column = 3;
                        break;
                    case PrintSectionItemKey.ItemAddition:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 0;
                        break;
                    case PrintSectionItemKey.ItemDiscount:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 1;
                        break;
                    case PrintSectionItemKey.ItemTax:
                        item.ItemLayout.Row = 3;
                        item.ItemLayout.Column = 2;
                        // Tax starts at column 2 and spans 2, reaching the last column (2 + 2 =
                        // 4).
                        item.ItemLayout.ColumnSpan = 2;
                        break;
                    case PrintSectionItemKey.ItemSerialNumbers:
                        item.ItemLayout.Row = 4;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2; //Min is here 2
                        break;
                    case PrintSectionItemKey.ItemComposite:
                        item.ItemLayout.Row = 5;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 2;//Min is here 2
                        break;                    
                    case PrintSectionItemKey.LineBreakForItems:
                        // Both line-break rows span all four columns.
                        item.ItemLayout.Row = 6;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 4;
                        break;
                    case PrintSectionItemKey.LineBreakForMaterialInfo:
                        item.ItemLayout.Row = 7;
                        item.ItemLayout.Column = 0;
                        item.ItemLayout.ColumnSpan = 4;
                        break;
                    // POS_Num and POS_Name are matched but given no position in this section.
                    case PrintSectionItemKey.POS_Num:
                        break;
                    case PrintSectionItemKey.POS_Name:
                        break;
                }
            }
        }
    }
}

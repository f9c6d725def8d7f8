/*
 * Places header receipt items in a one-column grid whose height depends on the GCC flag: six rows
 * when it is on, four when off. The constructor sets the grid size and then calls
 * SetPositionOfItem. That method reads the inherited isGCCEnabled member rather than the
 * constructor argument. With the flag on, extra text and the line break move down to rows 4 and 5.
 */
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.Transaction
{
    public class HeaderPrintSectionLayout : PrintSectionLayout
    {
        public HeaderPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) :
            base(resourceText, isGCCEnabled)
        {
            if (items != null)
            {
                RowsCount = isGCCEnabled ? 6 : 4;
                ColumnsCount = 1;
                SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (var item in items)
            {
                switch (item.Key)
                {
                    case PrintSectionItemKey.PosLogo:
                        item.ItemLayout.Row = 0;
                        break;
                    case PrintSectionItemKey.PosName:
                        item.ItemLayout.Row = 1;
                        break;
                    // The tax rows 2 and 3 are assigned whatever the flag. With GCC off, ExtraText
                    // and the line break go onto these same two rows.
                    case PrintSectionItemKey.TaxNo:
                        item.ItemLayout.Row = 2;
                        break;
                    case PrintSectionItemKey.TaxNoCode:
                        item.ItemLayout.Row = 3;
                        break;
                    case PrintSectionItemKey.ExtraText:
                        item.ItemLayout.Row = isGCCEnabled ? 4 : 2;
                        break;
                    case PrintSectionItemKey.LineBreakForHeader:
                        item.ItemLayout.Row = isGCCEnabled ? 5 : 3;
                        break;
                }
            }
        }
    }
}

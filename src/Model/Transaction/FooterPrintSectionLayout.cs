/*
 * Assigns grid rows to footer receipt items in a one-column, three-row grid: the address goes on
 * row 0, the location image on row 1 and extra text on row 2.
 */
using System.Collections.Generic;
using Valvovo.PosSmartDevice.Enum;

namespace Valvovo.PosSmartDevice.Model.Transaction
{
    public class FooterPrintSectionLayout : PrintSectionLayout
    {
        public FooterPrintSectionLayout(List<PrintSectionItem> items, string resourceText, bool isGCCEnabled = false) : base(resourceText, isGCCEnabled)
        {
            // A null list leaves RowsCount and ColumnsCount at whatever the base constructor set,
            // and positions nothing.
            if (items != null)
            {
                RowsCount = 3;
                ColumnsCount = 1;
                SetPositionOfItem(items);
            }
        }

        protected override void SetPositionOfItem(List<PrintSectionItem> items)
        {
            foreach (var item in items)
            {
                // Only Row is written, so every other layout value, and any unlisted key, keeps
                // what it already had.
                switch (item.Key)
                {
                    case PrintSectionItemKey.PosCardLocationImage:
                        item.ItemLayout.Row = 1;
                        break;
                    case PrintSectionItemKey.ExtraText:
                        item.ItemLayout.Row = 2;
                        break;
                    case PrintSectionItemKey.PosCardAddress:
                        item.ItemLayout.Row = 0;
                        break;
                }
            }
        }
    }
}

/*
 * Builds the totals section of the driver orders summary. The constructor titles it from the
 * "Totals" resource, marks it as a Totals section and attaches a layout over its Items list.
 * LoadItems adds the orders value and orders count, both bold at size 12, followed by a separator
 * line.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.DriverOrdersSummary.SectionLayouts;

namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary.Sections
{
    /// <summary>
    /// Section class to represent the total section of the report
    /// </summary>
    class DriverOrdersSummaryTotalPrintSection : PrintSection
    {
        /// <summary>
        /// Constructor sets items styles and Position layout for each section item
        /// </summary>
        public DriverOrdersSummaryTotalPrintSection(bool isGCCEnabled = false) : base(
            LocalizationHelper.GetTextValue("Totals"), isGCCEnabled)
        {
            ResourceId = "Totals";
            SectionType = PrintSectionType.Totals;
            DefaultSectionLayout = new DriverOrdersSummaryTotalPrintSectionLayout(base.Items, "", isGCCEnabled);
        }

        /// <summary>
        /// override LoadItems
        /// </summary>
        protected override void LoadItems()
        {
            // Both totals pass true, false as their two flags and are styled before being added.
            AddItemsWithStyle(PrintSectionItemKey.OrdersValue, "OrdersValue",
               "OrdersValueLabel", "OrdersValueExample", true, false);
            AddItemsWithStyle(PrintSectionItemKey.OrdersCount, "OrdersCount",
                "OrdersCountLabel", "OrdersCountExample", true, false);
            AddLineBreakItem(PrintSectionItemKey.LineBreakOrdersSummary);
        }

        /// <summary>
        /// AddItemsWithStyle method creates the itemsecitem and sets style to it
        /// </summary>
        protected void AddItemsWithStyle(PrintSectionItemKey key, string resourceText, string value = "",
            string defValue = "", bool isOptional = true, bool isSelectd = false)
        {
            // The item is built first so the style change lands before AddSectionItem. The
            // parameters pass straight through to GetBoolSectionItem.
            PrintSectionItem item = GetBoolSectionItem(key, resourceText, value, defValue,
                isOptional, isSelectd);
            SetStyle(ref item);
            AddSectionItem(item);
        }

        /// <summary>
        /// Virtual so a subclass can restyle; the item and its label get the same style object.
        /// </summary>
        protected virtual void SetStyle(ref PrintSectionItem PosItem)
        {
            PrintSectionItemStyle style = GetDefaultItemStyle();
            style.FontWeight = "Bold";
            style.IsBold = true;
            style.FontSize = 12;
            PosItem.ChangeItemStyle(style);
            PosItem.ChangeLableStyle(style);
        }
    }
}

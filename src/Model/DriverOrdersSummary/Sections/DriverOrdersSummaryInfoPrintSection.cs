/*
 * Builds the order info section of the driver orders summary. The constructor names the section
 * from the "OrderInfo" resource, sets its type and attaches a layout over the Items list.
 * LoadItems fills that list with order, customer, date, delivery, barcode and separator items.
 * Date and time items get sample defaults taken from the current clock. The first two items are
 * made bold at size 12 through SetStyle; the rest keep the default style.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.DriverOrdersSummary.SectionLayouts;
using System;

namespace Valvovo.PosSmartDevice.Model.DriverOrdersSummary.Sections
{
    /// <summary>
    /// Section class to represent the info section of the report
    /// </summary>

    class DriverOrdersSummaryInfoPrintSection : PrintSection
    {
        /// <summary>
        /// Constructor sets items styles and Position layout for each section item
        /// </summary>
        public DriverOrdersSummaryInfoPrintSection(bool isGCCEnabled = false) : base(LocalizationHelper.GetTextValue("OrderInfo"), isGCCEnabled)
        {
            // ResourceId repeats the key passed to GetTextValue above, so both point to the same
            // resource.
            ResourceId = "OrderInfo";
            SectionType = PrintSectionType.DriverOrdersSummaryInfo;
            // The layout gets base.Items and positions the items that list holds at that moment; a
            // null list leaves it unpositioned.
            DefaultSectionLayout = new DriverOrdersSummaryInfoPrintSectionLayout(base.Items, "", isGCCEnabled);
        }

        /// <summary>
        /// override LoadItems
        /// </summary>
        protected override void LoadItems()
        {
            // The sample time follows the current culture's short time pattern, for example "3:45
            // PM".
            string sampleTime = DateTime.Now.ToShortTimeString();
            // For Arabic, the Latin AM/PM markers are swapped for Arabic ones, so "3:45 PM"
            // becomes "3:45 م". Replace is case-sensitive, so forms such as "am" are left
            // unchanged.
            if (Net.App.Language == "ar")
            {
                sampleTime = sampleTime.Replace("AM", "ص").Replace("PM", "م");
            }

            // TicketNumber and ItemsValueNet are built first instead of being added directly, so
            // SetStyle applies before they join the section.
            PrintSectionItem secItem = GetBoolSectionItem(PrintSectionItemKey.TicketNumber, "OrderNumber",
                 "TicketOrderNumberLabel", "TicketNumberExample", true, false);
            SetStyle(ref secItem);
            AddSectionItem(secItem);
            // The last two flags here are false, true, the reverse of every other bool item in
            // this method.
            secItem = GetBoolSectionItem(PrintSectionItemKey.ItemsValueNet, "ItemsValueNet",
                "ItemsValueNet", "ItemsValueNetExample", false, true);
            SetStyle(ref secItem);
            AddSectionItem(secItem);

            AddBoolItem(PrintSectionItemKey.CustomerName, "CustomerName", "CustomerNameLabel",
                "CustomerNameExample", true, false);
            AddBoolItem(PrintSectionItemKey.TicketAddressName, "TicketAddressNameTime", "TicketAddressNameLabel",
                "TicketAddressNameExample", true, false);
            AddBoolItem(PrintSectionItemKey.CustomerArea, "CustomerArea", "CustomerAreaLabel", "CustomerAreaExample", true, false);

            AddBoolItem(PrintSectionItemKey.CustomerMobile, "CustomerMobile", "CustomerMobileLabel", "CustomerMobileExample", true, false);
            AddBoolItem(PrintSectionItemKey.CustomerPhone1, "CustomerPhone1", "CustomerPhone1Label", "CustomerPhone1Example", true, false);
            AddBoolItem(PrintSectionItemKey.CustomerPhone2, "CustomerPhone2", "CustomerPhone2Label", "CustomerPhone2Example", true, false);

            PrintSectionItem dateSecItem = GetBoolSectionItem(PrintSectionItemKey.TicketDate, "OrderDate", "Date", "", true, false);
            // The default shows today as a two-digit day, two-digit month and four-digit year
            // inside square brackets.
            dateSecItem.DefaultVal = string.Format("[{0}]", DateTime.Now.ToString("dd-MM-yyyy"));
            AddSectionItem(dateSecItem);

            PrintSectionItem timeSecItem = GetBoolSectionItem(PrintSectionItemKey.TicketTime, "OrderTime", "Time", "", true, false);
            // Only this time item gets ResourceDefaultValueId; the delivery time below does not.
            timeSecItem.ResourceDefaultValueId = "OrderTime";
           
            timeSecItem.DefaultVal = string.Format("[{0}]", sampleTime);
            AddSectionItem(timeSecItem);
            AddBoolItem(PrintSectionItemKey.TicketNote, "OrderNote", "OrderInfoLabel", "OrderInfoExample", true, false);
            /*****Delivery Info******/
            PrintSectionItem deliveryDateItem = GetBoolSectionItem(PrintSectionItemKey.TicketDeliveryDate, "TicketDeliveryDate", "TicketDeliveryDateLabel",
               "", true, false);
            // Delivery date and time reuse the same sample values as the order date and time.
            deliveryDateItem.DefaultVal = string.Format("[{0}]", DateTime.Now.ToString("dd-MM-yyyy"));
            AddSectionItem(deliveryDateItem);

            PrintSectionItem deliveryTimeItem = GetBoolSectionItem(PrintSectionItemKey.TicketDeliveryTime, "TicketDeliveryTime", "TicketDeliveryTimeLabel",
               "", true, false);
            deliveryTimeItem.DefaultVal = string.Format("[{0}]", sampleTime);
            AddSectionItem(deliveryTimeItem);
            /*****Delivery Info******/

            AddBarcodeItem(PrintSectionItemKey.TicketNumberBarcode, "OrderNumberBarcode", "/PosSmartDeviceCore;component/Images/barcode.png");
            AddLineBreakForOrders();
            // The layout puts LineBreakForTicketInfo in row 14, the last row of the section.
            AddLineBreakItem(PrintSectionItemKey.LineBreakForTicketInfo);
        }

        /// <summary>
        /// Applies one bold, size-12 style to both the item and its label. The method is virtual,
        /// so a subclass can change how the first two items look.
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

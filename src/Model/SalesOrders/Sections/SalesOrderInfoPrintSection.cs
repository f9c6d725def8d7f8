/*
 * Builds the sales order info section. The constructor titles it from the "OrderInfo" resource,
 * sets the OrderInfo type and attaches a SalesOrderInfoPrintSectionLayout over its Items.
 * LoadItems adds station, order, shift, user, note, delivery, address, barcode and separator
 * items, in the same order as layout rows 0 to 8. Date and time items carry sample defaults built
 * from the current clock.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Helpers;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using Valvovo.PosSmartDevice.Model.SalesOrders.SectionLayouts;
using System;

namespace Valvovo.PosSmartDevice.Model.SalesOrders.Sections
{
    /// <summary>
    /// SalesOrder section
    /// </summary>
    class SalesOrderInfoPrintSection : PrintSection
    {
        /// <summary>
        /// constructor
        /// </summary>
        public SalesOrderInfoPrintSection(bool isGCCEnabled = false) :
            base(LocalizationHelper.GetTextValue("OrderInfo"), isGCCEnabled)
        {
            ResourceId = "OrderInfo";
            SectionType = PrintSectionType.OrderInfo;
            // The layout gets base.Items and positions whatever items that list holds at that
            // moment.
            DefaultSectionLayout = new SalesOrderInfoPrintSectionLayout(base.Items, string.Empty, isGCCEnabled);
        }

        /// <summary>
        /// override LoadItems
        /// </summary>
        protected override void LoadItems()
        {
            // Short time in the current culture, for example "3:45 PM". For Arabic, the AM and PM
            // markers become Arabic ones, so that example prints "3:45 م".
            string sampleTime = DateTime.Now.ToShortTimeString();
            if (Net.App.Language == "ar")
            {
                sampleTime = sampleTime.Replace("AM", "ص").Replace("PM", "م");
            }

            // Every bool item in this method passes true, false as its last two flags.
            AddBoolItem(PrintSectionItemKey.POS_Num, "StationNumber", "StationNumberLabel",
                "StationNumberExample", true, false);
            AddBoolItem(PrintSectionItemKey.POS_Name, "StationName", "StationNameLabel",
                "StationNameExample", true, false);
            AddBoolItem(PrintSectionItemKey.OrderType, "OrderType", "OrderTypeLabel",
                "OrderTypeExample", true, false);
            AddBoolItem(PrintSectionItemKey.TicketNumber, "OrderNumber", "OrderNumberLabel",
                "TicketNumberExample", true, false);
            PrintSectionItem item = GetBoolSectionItem(PrintSectionItemKey.TicketDate, "OrderDate", "Date",
               "", true, false);
            // The default is today's date as dd-MM-yyyy in square brackets, the same format as the
            // delivery date below.
            item.DefaultVal = string.Format("[{0}]", DateTime.Now.ToString("dd-MM-yyyy"));
            AddSectionItem(item);
            PrintSectionItem timeItem = GetBoolSectionItem(PrintSectionItemKey.TicketTime, "OrderTime", "Time",
               "", true, false);
            // Only the order time sets ResourceDefaultValueId; the delivery time does not.
            timeItem.ResourceDefaultValueId = "OrderTime";
            timeItem.DefaultVal = string.Format("[{0}]", sampleTime);
            AddSectionItem(timeItem);
            AddBoolItem(PrintSectionItemKey.ShiftCode, "ShiftCode", "ShiftCodeLabel",
                "ShiftCodeExample", true, false);
            AddBoolItem(PrintSectionItemKey.PosUser, "PosUser", "PosUserLabel",
                "PosUserExample", true, false);
            AddBoolItem(PrintSectionItemKey.TicketNote, "OrderNote", "OrderInfoLabel",
               "OrderInfoExample", true, false);

            PrintSectionItem deliveryDateItem = GetBoolSectionItem(PrintSectionItemKey.TicketDeliveryDate, "TicketDeliveryDate", "TicketDeliveryDateLabel",
               "", true, false);
            deliveryDateItem.DefaultVal = string.Format("[{0}]", DateTime.Now.ToString("dd-MM-yyyy"));
            AddSectionItem(deliveryDateItem);

            PrintSectionItem deliveryTimeItem = GetBoolSectionItem(PrintSectionItemKey.TicketDeliveryTime, "TicketDeliveryTime", "TicketDeliveryTimeLabel",
               "", true, false);
            // Delivery time reuses the same sample time, so order and delivery times look alike in
            // the sample.
            deliveryTimeItem.DefaultVal = string.Format("[{0}]", sampleTime);
            AddSectionItem(deliveryTimeItem);

            AddBoolItem(PrintSectionItemKey.TicketAddressName, "TicketAddressNameTime", "TicketAddressNameLabel",
                "TicketAddressNameExample", true, false);

            AddBarcodeItem(PrintSectionItemKey.TicketNumberBarcode, "OrderNumberBarcode", "/PosSmartDeviceCore;component/Images/barcode.png");
            AddLineBreakItem(PrintSectionItemKey.LineBreakForTicketInfo);
        }
    }
}

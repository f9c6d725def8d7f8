/*
 * Builds the ticket-info section of a return coupon. ReturnCouponPageHeaderPrintSection loads the
 * items: date and time samples taken from the clock, the coupon number and a barcode. It continues
 * with sales person, POS and shift codes, coupon value and expiry days, then a centered expiry
 * date, extra text and a line break. ReturnCouponTicketInfoPrintSection adds the ResourceId and
 * attaches ReturnCouponTicketInfoPrintSectionLayout over those items.
 */
using Valvovo.PosSmartDevice.Enum;
using Valvovo.PosSmartDevice.Model.Sales.Sections;
using System;

namespace Valvovo.PosSmartDevice.Model.SalesReturnCoupon.Sections
{
    public class ReturnCouponPageHeaderPrintSection : PrintSection
    {

        public ReturnCouponPageHeaderPrintSection() : base(Helpers.LocalizationHelper.GetTextValue("TicketInfo"))
        {
            this.SectionType = Enum.PrintSectionType.TicketInfo;
        }

        protected override void LoadItems()
        {
            // The fifth and sixth arguments, in the positions where DeliveryInfoPrintSection
            // passes isOptional and isSelectd, are both true. The char '[' plus a string
            // concatenates to a string, so DefaultVal reads as today's date in dd-MM-yyyy form
            // inside brackets, fixed at the moment LoadItems runs.
            PrintSectionItem dateItem = GetBoolSectionItem(Enum.PrintSectionItemKey.TicketDate, "TicketDate",
    "Date", string.Empty, true, true);
            dateItem.DefaultVal = '[' + DateTime.Now.ToString("dd-MM-yyyy") + ']';
            this.AddSectionItem(dateItem);
            PrintSectionItem timeItem = GetBoolSectionItem(Enum.PrintSectionItemKey.TicketTime, "TicketTime",
                "Time", string.Empty, true, true);
            string sampleTime = DateTime.Now.ToShortTimeString();
            // ToShortTimeString follows the current culture. When the app language is "ar", the AM
            // and PM markers in the sample are replaced with Arabic ones.
            if (Valvovo.Net.App.Language == "ar")
                sampleTime = sampleTime.Replace("AM", "ص").Replace("PM", "م");
            timeItem.ResourceDefaultValueId = "TicketTime";
            timeItem.DefaultVal = '[' + sampleTime + ']';
            this.AddSectionItem(timeItem);
            // Coupon number and coupon value pass false then true in those two argument positions,
            // unlike the date and time items, which pass true twice.
            PrintSectionItem couponNumberItem = GetBoolSectionItem(Enum.PrintSectionItemKey.TicketNumber, "SRTicketCode",
                "SRTicketCodeLabel", "SRTicketCodeExample", false, true);
            this.AddSectionItem(couponNumberItem);

            AddBarcodeItem(Enum.PrintSectionItemKey.TicketCodeBarcode, "TicketCodeBarcode",
                "/PosSmartDeviceCore;component/Images/barcode.png", true);
            this.AddBoolItem(Enum.PrintSectionItemKey.SalesPerson, "SalesPerson", "SalesPersonLabel",
                "SalesPersonExample");
            this.AddBoolItem(Enum.PrintSectionItemKey.PosCode, "PosCode", "PosCodeLabel",
    "PosCodeExample");
            this.AddBoolItem(Enum.PrintSectionItemKey.ShiftCode, "ShiftCode", "ShiftCodeLabel",
                "ShiftCodeExample");
            PrintSectionItem couponValueItem = GetBoolSectionItem(Enum.PrintSectionItemKey.SRCouponValue, "SRCouponAmount",
                "SRCouponAmountLabel", "SRCouponAmountExample", false, true);
            this.AddSectionItem(couponValueItem);
            this.AddBoolItem(Enum.PrintSectionItemKey.SRCouponExpiryDays, "SRCouponExpiryDays",
                "SRCouponExpiryDaysLabel", "SRCouponExpiryDaysExample");
            // The expiry date uses the BoolCenter type and only a text and label resource id. Its
            // sample is today's date in brackets, in the same format as the ticket date. Value and
            // label each get their own default style, both centered.
            PrintSectionItem expiryDateItem = GetSectionItemByType(Enum.PrintSectionItemType.BoolCenter, Enum.PrintSectionItemKey.SRCouponExpiryDate,
                "SRCouponExpiryDate", "SRCouponExpiryDateLabel");
            expiryDateItem.DefaultVal = '[' + DateTime.Now.ToString("dd-MM-yyyy") + ']';
            PrintSectionItemStyle expDateStyle = this.GetDefaultItemStyle();
            expDateStyle.Alignment = Enum.TextAlignment.Center;
            expiryDateItem.ChangeItemStyle(expDateStyle);
            PrintSectionItemStyle expDateLabelStyle = this.GetDefaultItemStyle();
            expDateLabelStyle.Alignment = Enum.TextAlignment.Center;
            expiryDateItem.ChangeLableStyle(expDateLabelStyle);
            this.AddSectionItem(expiryDateItem);
            // Add Extra Text item
            this.AddExtraTextItem();
            this.AddLineBreakItem(Enum.PrintSectionItemKey.LineBreakForTicketInfo);

        }
    }

    /// <summary>
    /// Sets ResourceId, which the base class leaves unset, and attaches the layout after the base
    /// constructor has run.
    /// </summary>
    public class ReturnCouponTicketInfoPrintSection : ReturnCouponPageHeaderPrintSection
    {

        public ReturnCouponTicketInfoPrintSection() : base()
        {
            this.ResourceId = "TicketInfo";
            this.DefaultSectionLayout = new SectionLayouts.ReturnCouponTicketInfoPrintSectionLayout(this.Items, "");
        }
    }
}
